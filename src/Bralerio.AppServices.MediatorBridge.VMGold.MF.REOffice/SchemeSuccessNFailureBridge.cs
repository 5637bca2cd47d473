/*
 * Builds a fresh SchemeSuccessNFailureBL object from the stored data library on every ProcessData
 * call and returns whatever DataMembers it produces.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    public class SchemeSuccessNFailureBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public SchemeSuccessNFailureBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }
        #region IReportProcess Members

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            SchemeSuccessNFailureBL schemeSuccessNFailureBL = null;

            try
            {
                schemeSuccessNFailureBL = new SchemeSuccessNFailureBL(dataLibrary);
                return schemeSuccessNFailureBL.ProcessData(parameters);
            }
            catch
            {
                // Any exception from construction or processing is rethrown with throw;, so its
                // original stack trace reaches the caller.
                throw;
            }
            finally
            {
                schemeSuccessNFailureBL = null;
            }
        }

        #endregion
    }
}
