using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// This class implements the Bridge Pattern
    /// </summary>
    public class IncentiveCompPayablesBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        /// <summary>
        /// Keeps the DataLib reference as passed, without a null check.
        /// </summary>
        public IncentiveCompPayablesBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }
        #region IReportProcess Members

        /// <summary>
        /// This method process the data right from the business logic level and return it back to the reporting agent
        /// </summary>
        public DataMembers ProcessData(ProcessParameters parameters)
        {
            IncentiveCompPayablesBL incentiveCompPayablesBL;

            try
            {
                // A fresh IncentiveCompPayablesBL per call keeps report runs independent.
                incentiveCompPayablesBL = new IncentiveCompPayablesBL(dataLibrary);
                return incentiveCompPayablesBL.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs after the return value is taken, so the result reaching the caller is
                // unchanged.
                incentiveCompPayablesBL = null;
            }
        }

        #endregion

    }
}
