using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /**
  * This class implements the Bridge Pattern
  */
    public class BrokerChangeBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        /// <summary>
        /// Keeps the DataLib reference as passed; every BrokerChangeBL built here shares it.
        /// </summary>
        public BrokerChangeBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }
        #region IReportProcess Members

        /**
         * This method process the data right from the business logic level and return it back to the reporting agent
         */

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            BrokerChangeBL brokerChangeBL = null;

            try
            {

                // Built fresh per call, so nothing from a previous run is reused.
                brokerChangeBL = new BrokerChangeBL(dataLibrary);
                return brokerChangeBL.ProcessData(parameters);

            }
            catch
            {
                // Rethrown unchanged, with the original stack trace.
                throw;
            }
            finally
            {
                brokerChangeBL = null;
            }
        }
        #endregion
    }
}
