using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
/**
		 * This class implements the Bridge Pattern
		 */
    public class FolioListBridge : IReportProcess
    {

        private DataLib dataLibrary = null;

        public FolioListBridge(DataLib datalib)
        {
            try
            {
                // Stores the DataLib as passed; any exception reaching the catch is rethrown
                // unchanged.
                dataLibrary = datalib;
            }
            catch
            {
                throw;
            }

        }

        #region IReportProcess Members

        /**
               * This method process the data right from the business logic level and return it back to the reporting agent
               */

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            FolioListBL folioListBL = null;
            // Each call builds its own FolioListBL, so no state carries between report runs.
            try
            {
                //to call it process data.

                folioListBL = new FolioListBL(dataLibrary);
                return folioListBL.ProcessData(parameters);

            }
            catch
            {
                throw;
            }
            finally
            {
                // Clearing the local happens after the return value is taken and does not change
                // it.
                folioListBL = null;
            }


        }

        #endregion

    }
}
