using System;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.AppServices.Exception;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Summary description for LapsePolicyBridgeMI.
    /// </summary>
    public class LapsePolicyBridgeMI : IReportProcess
    {
        private DataLib dataLibrary = null;
        /// <summary>
        /// Cached after the first ProcessData call and reused by every later call on this instance.
        /// </summary>
        private LapsePolicyStatementBLMI lapsePolBL = null;

        /// <summary>
        /// With this constructor dataLibrary stays null, and the cached LapsePolicyStatementBLMI is
        /// built with null.
        /// </summary>
        public LapsePolicyBridgeMI()
        {
        }

        public LapsePolicyBridgeMI(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region IReportProcess Members

        /// <summary>
        /// This method process the data right from the business logic level and return it back to the reporting agent
        /// </summary>

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            try
            {
                //Create business logic instance for LapsePolicyStatement
                this.CreateBLInstance();

                //Process data of LapsePolicyStatement and return data member
                return lapsePolBL.ProcessData(parameters);
            }
            catch (System.Exception sysException)
            {
                // Any exception reaches the caller as the same object, not wrapped in the
                // application exception type.
                throw sysException;
            }
        }

        #endregion

        #region User define methods

        /// <summary>
        /// Create business logic instance for LapsePolicyStatement
        /// </summary>
        private void CreateBLInstance()
        {
            try
            {
                if (lapsePolBL == null)
                {
                    // If construction throws, the field stays null and the next call retries.
                    lapsePolBL = new LapsePolicyStatementBLMI(this.dataLibrary);
                }
            }
            catch (System.Exception sysException)
            {
                throw sysException;
            }
        }
        #endregion
    }
}
