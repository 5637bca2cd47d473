using System;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.AppServices.Exception;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Summary description for AnnuityStatementBridge.
    /// </summary>
    public class AnnuityStatementBridgeMI : IReportProcess
    {

        private DataLib dataLibrary = null;
        /// <summary>
        /// Cached business logic, created on the first ProcessData call and reused by every later
        /// call on this instance.
        /// </summary>
        private AnnuityStatementBLMI annuityStatementBL = null;

        /// <summary>
        /// Leaves dataLibrary null, so the cached AnnuityStatementBLMI is built with a null
        /// DataLib.
        /// </summary>
        public AnnuityStatementBridgeMI()
        {
        }

        public AnnuityStatementBridgeMI(DataLib dataLib)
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
                //Create business logic instance for AnnuityStatement
                this.CreateBLInstance();

                //Process data of AnnuityStatement and return data member
                return annuityStatementBL.ProcessData(parameters);
            }
            catch (Bralerio.AppServices.Exception.Exception custException)
            {
                // Exceptions already of the application type pass through without a second
                // wrapper.
                throw custException;
            }
            catch (System.Exception sysException)
            {
                // Any other exception is wrapped in the application type, with its message
                // appended and the original kept as the inner exception.
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorBridge.VMGold.MI.AnnuityStatementBridge.ProcessData() " + sysException.Message, sysException);
            }
        }
        #endregion

        #region User define methods

        /// <summary>
        /// Create business logic instance for AnnuityStatement
        /// </summary>
        private void CreateBLInstance()
        {
            try
            {
                if (annuityStatementBL == null)
                {
                    // If the constructor throws, the field stays null and the next call tries
                    // again.
                    annuityStatementBL = new AnnuityStatementBLMI(this.dataLibrary);
                }
            }
            catch (Bralerio.AppServices.Exception.Exception custException)
            {
                throw custException;
            }
            catch (System.Exception sysException)
            {
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM exception occured in Bralerio.AppServices.MediatorLayer.VMGold.MI.AnnuityStatementBridge.CreateBLInstance() " + sysException.Message, sysException);
            }
        }
        #endregion
    }
}
