using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /**
		 * This class implements the Bridge Pattern
		 */
    public class SIPDueIntimationBridge : IReportProcess
    {
        private DataLib dataLibrary = null;
        /// <summary>
        /// Stores the DataLib as passed; each SIPDueIntimationBL built here shares it.
        /// </summary>
        public SIPDueIntimationBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }
        #region IReportProcess Members

        /**
         *This method process the data right from the business logic level and return it back to the reporting agent
         */

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            SIPDueIntimationBL sipDueIntimationBL = null;

            try
            {
                // Created per call, so report runs never share business logic state.
                sipDueIntimationBL = new SIPDueIntimationBL(dataLibrary);
                return sipDueIntimationBL.ProcessData(parameters);

            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs after the return value is taken, leaving it unchanged.
                sipDueIntimationBL = null;
            }
        }
        #endregion



    }
}
