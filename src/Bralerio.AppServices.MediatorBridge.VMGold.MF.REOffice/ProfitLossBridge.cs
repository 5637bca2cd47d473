using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /**
* This class implements the Bridge Pattern
*/
    public class ProfitLossBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        /// <summary>
        /// Stores the DataLib reference as passed for each ProfitLossBL created later.
        /// </summary>
        public ProfitLossBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region IReportProcess Members

        /**
         * This method process the data right from the business logic level and return it back to the reporting agent
         */

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            ProfitLossBL profitLossBL = null;

            try
            {
                // Built fresh on each call, so runs do not share state.
                profitLossBL = new ProfitLossBL(dataLibrary);
                return profitLossBL.ProcessData(parameters);

            }
            catch
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }
        #endregion


    }
}
