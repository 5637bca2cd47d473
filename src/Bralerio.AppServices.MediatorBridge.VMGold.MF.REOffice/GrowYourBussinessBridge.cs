using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /**
         * This class implements the Bridge Pattern
        */
    public class GrowyourbussinessBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        /// <summary>
        /// The DataLib is kept as passed and is shared by each GrowyourbussinessBL built here.
        /// </summary>
        public GrowyourbussinessBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region IReportProcess Members

        /// <summary>
        ///This method process the data right from the business logic level and return it back to the reporting agent
        /// </summary>

        public DataMembers ProcessData(ProcessParameters parameters)
        {

            GrowyourbussinessBL growyourbussinessBL = null;

            try
            {
                // A new instance on every call, so runs never share business logic state.
                growyourbussinessBL = new GrowyourbussinessBL(dataLibrary);
                return growyourbussinessBL.ProcessData(parameters);
            }
            catch
            {
                // Bare throw keeps the original stack trace.
                throw;
            }
            finally
            {
                growyourbussinessBL = null;
            }

        }

        #endregion
    }
}
