using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /**
         * This class implements the Bridge Pattern
        */
    public class SIPOutstandingBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        /// <summary>
        /// Keeps the DataLib reference as passed for each SIPOutstandingBL built later.
        /// </summary>
        public SIPOutstandingBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region IReportProcess Members

        /// <summary>
        ///This method process the data right from the business logic level and return it back to the reporting agent
        /// </summary>

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            SIPOutstandingBL sipOutstandingBL = null;

            try
            {
                // Built anew on every call, so no state survives from an earlier run.
                sipOutstandingBL = new SIPOutstandingBL(dataLibrary);
                return sipOutstandingBL.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs after the return value is taken, so the result is unaffected.
                sipOutstandingBL = null;
            }
        }

        #endregion


    }
}
