using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.AppServices.BusinessLogic.VMGold.MF.General;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// This class implements the Bridge Pattern
    /// </summary>
    public class ServiceCommInvoiceBridge : IReportProcess
    {
        /// <summary>
        /// The DataLib is kept as passed and shared by every ServiceCommInvoiceBL built here.
        /// </summary>
        private DataLib dataLibrary = null;

        public ServiceCommInvoiceBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }
        #region IReportProcess Members

        /// <summary>
        /// This method process the data right from the business logic level and return it back to the reporting agent
        /// </summary>
        public DataMembers ProcessData(ProcessParameters parameters)
        {
            ServiceCommInvoiceBL servCommInvBL = null;

            try
            {
                // A fresh instance per call, so report runs share no state.
                servCommInvBL = new ServiceCommInvoiceBL(dataLibrary);
                return servCommInvBL.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs after the return value is taken and does not change it.
                servCommInvBL = null;
            }
        }
        #endregion

    }
}
