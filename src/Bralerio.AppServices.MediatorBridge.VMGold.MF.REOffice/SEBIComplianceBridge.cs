/*
 * Forwards SEBI compliance report parameters to a new business logic object created for each call
 * and returns its result. Only the data library is kept between calls.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    public class SEBIComplianceBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public SEBIComplianceBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region IReportProcess Members

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            SEBIComplianceBL sebiComplianceBL = null;

            try
            {
                sebiComplianceBL = new SEBIComplianceBL(dataLibrary);
                return sebiComplianceBL.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs after the return value is already computed, so clearing the local does not
                // change what is returned.
                sebiComplianceBL = null;
            }
        }

        #endregion
    }
}
