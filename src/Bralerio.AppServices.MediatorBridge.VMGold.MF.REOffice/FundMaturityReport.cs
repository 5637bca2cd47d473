using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /**
	 * This class implements the Bridge Pattern
	 */
    public class FundMaturityReport : IReportProcess
    {
        private DataLib dataLibrary = null;

        /// <summary>
        /// Stores the DataLib for each FundMaturityBL; the class itself holds no report logic.
        /// </summary>
        public FundMaturityReport(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region IReportProcess Members

        /**
         * This method process the data right from the business logic level and return it back to the reporting agent
         */

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            FundMaturityBL fund = null;
            try
            {
                // Created per call, so no state from an earlier run is reused.
                fund = new FundMaturityBL(dataLibrary);
                return fund.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                fund = null;
            }
        }

        #endregion

    }

}
