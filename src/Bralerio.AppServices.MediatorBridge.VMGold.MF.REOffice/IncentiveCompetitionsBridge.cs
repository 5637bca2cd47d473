using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// This class implements the Bridge Pattern
    /// </summary>
    public class IncentiveCompetitionsBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        /// <summary>
        /// The DataLib is stored as passed and handed to every IncentiveCompetitionsBL created
        /// here.
        /// </summary>
        public IncentiveCompetitionsBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region IReportProcess Members

        /// <summary>
        /// This method process the data right from the business logic level and return it back to the reporting agent
        /// </summary>
        public DataMembers ProcessData(ProcessParameters parameters)
        {
            IncentiveCompetitionsBL incentiveCompetitionsBL = null;

            try
            {
                // Built anew on each call, so no state carries from one run to the next.
                incentiveCompetitionsBL = new IncentiveCompetitionsBL(dataLibrary);
                return incentiveCompetitionsBL.ProcessData(parameters);
            }
            catch
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
            finally
            {
                incentiveCompetitionsBL = null;
            }
        }

        #endregion
    }
}
