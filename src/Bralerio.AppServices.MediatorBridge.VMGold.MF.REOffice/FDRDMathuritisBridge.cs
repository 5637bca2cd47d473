using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// This class implements the Bridge Pattern
    /// </summary>
    public class FDRDMathuritisBridge : IReportProcess
    {
        private DataLib dataLibrary = null;
        /// <summary>
        /// The DataLib reference is kept as passed; it is not checked for null.
        /// </summary>
        public FDRDMathuritisBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }
        #region IReportProcess Members

        /// <summary>
        /// This method process the data right from the business logic level and return it back to the reporting agent
        /// </summary>
        public DataMembers ProcessData(ProcessParameters parameters)
        {
            FDRDMathuritisBL fdrdMathuritisBL;

            try
            {
                // Built fresh on each call, so no state survives between runs.
                fdrdMathuritisBL = new FDRDMathuritisBL(dataLibrary);
                return fdrdMathuritisBL.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs after the return value is fixed; the caller's result is unaffected.
                fdrdMathuritisBL = null;
            }
        }

        #endregion



    }
}
