using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;


namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /**
  * This class implements the Bridge Pattern
  */
    public class PurchaseBridge : IReportProcess
    {
        private DataLib dataLibrary = null;
        /// <summary>
        /// Keeps the DataLib as passed; every PurchaseBL built here shares it.
        /// </summary>
        public PurchaseBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region IReportProcess Members

        /**
         * This method process the data right from the business logic level and return it back to the reporting agent
         */

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            PurchaseBL purchasebl = null;

            try
            {
                // A fresh PurchaseBL per call keeps report runs independent.
                purchasebl = new PurchaseBL(dataLibrary);
                return purchasebl.ProcessData(parameters);

            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs after the return value is taken, so the result is unaffected.
                purchasebl = null;
            }
        }
        #endregion


    }
}
