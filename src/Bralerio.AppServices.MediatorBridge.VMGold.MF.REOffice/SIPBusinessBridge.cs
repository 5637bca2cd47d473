using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /**
       * This class implements the Bridge Pattern
       */

    public class SIPBusinessBridge : IReportProcess
    {
        private DataLib dataLibrary = null;
        /// <summary>
        /// Keeps the DataLib reference as passed, without a null check.
        /// </summary>
        public SIPBusinessBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }
        #region IReportProcess Members

        /**
         *This method process the data right from the business logic level and return it back to the reporting agent
         */

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            SIPBusinessBL sipBusiness = null;

            try
            {

                // A new SIPBusinessBL per call, so no state carries between runs.
                sipBusiness = new SIPBusinessBL(dataLibrary);
                return sipBusiness.ProcessData(parameters);

            }
            catch
            {
                // Bare throw keeps the original stack trace.
                throw;
            }
            finally
            {
                sipBusiness = null;
            }
        }

        #endregion

    }
}
