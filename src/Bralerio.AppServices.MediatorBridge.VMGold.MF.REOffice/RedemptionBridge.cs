using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /**
  * This class implements the Bridge Pattern
  */
    public class RedemptionBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        /// <summary>
        /// Stores the DataLib as passed for each RedemptionBL built later.
        /// </summary>
        public RedemptionBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }
        #region IReportProcess Members

        /**
         * This method process the data right from the business logic level and return it back to the reporting agent
         */

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            RedemptionBL redemptionbl = null;

            try
            {
                // A fresh RedemptionBL per call, so runs share no state.
                redemptionbl = new RedemptionBL(dataLibrary);
                return redemptionbl.ProcessData(parameters);

            }
            catch
            {
                throw;
            }

            finally
            {
                // Happens after the return value is taken and does not change it.
                redemptionbl = null;
            }
        }
        #endregion

    }
}
