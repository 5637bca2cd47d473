/*
 * Hands each report request to a commission payable statement business logic object and returns
 * what it produces. That object is built from the data library given at construction and kept in a
 * field, so later calls on the same bridge reuse it.
 */
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.Report;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;


namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    public class CommissionPayableStmtBridgeMI : IReportProcess
    {
        private DataLib dataLibrary = null;
        /// <summary>
        /// Stays null until CreateBLInstance first runs; from then on every ProcessData call on
        /// this bridge uses the same object.
        /// </summary>
        private CommissionPayableStmtBLMI commPayaStmtBL = null;

        public CommissionPayableStmtBridgeMI(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region IReportProcess Members

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            try
            {
                //Create business logic instance for Commission Payable Statement.
                this.CreateBLInstance();

                //Process data of Commission Payable Statement and return data member
                return commPayaStmtBL.ProcessData(parameters);
            }
            catch
            {
                // throw; rethrows the caught exception with its original stack trace, so callers
                // see the business logic failure as it was raised.
                throw;
            }
            finally
            {
            }
        }

        #endregion

        #region User defined methods

        /// <summary>
        /// Create business logic instance for CommissionPayableStatement
        /// </summary>
        private void CreateBLInstance()
        {
            try
            {
                if (commPayaStmtBL == null)
                {
                    commPayaStmtBL = new CommissionPayableStmtBLMI(this.dataLibrary);
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion
    }
}
