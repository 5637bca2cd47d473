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
            SIPDueIntimationBL sipduebussiness = null;

            try
            {
                sipduebussiness = new SIPDueIntimationBL(dataLibrary);
                return sipduebussiness.ProcessData(parameters);

            }
            catch
            {
                throw;
            }
            finally
            {
                sipduebussiness = null;
            }
        }
        #endregion



    }
}
