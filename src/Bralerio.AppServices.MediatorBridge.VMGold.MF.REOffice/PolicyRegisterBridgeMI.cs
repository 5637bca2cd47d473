using System;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.AppServices.Exception;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Summary description for PolicyRegisterBridgeMI.
    /// </summary>
    public class PolicyRegisterBridgeMI : IReportProcess
    {

        private DataLib dataLibrary = null;
        /// <summary>
        /// Created lazily on the first ProcessData call, then reused for the lifetime of this
        /// instance.
        /// </summary>
        private PolicyRegisterBLMI policyRegisterBL = null;

        /// <summary>
        /// dataLibrary stays null here, so the cached PolicyRegisterBLMI is built with a null
        /// DataLib.
        /// </summary>
        public PolicyRegisterBridgeMI()
        {
        }

        public PolicyRegisterBridgeMI(DataLib dataLib)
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
                //Create business logic instance for PolicyRegister
                this.CreateBLInstance();

                //Process data of PolicyRegister and return data member
                return policyRegisterBL.ProcessData(parameters);
            }
            catch (Bralerio.AppServices.Exception.Exception custException)
            {
                // Application exceptions pass through without a second layer of wrapping.
                throw custException;
            }
            catch (System.Exception sysException)
            {
                // Anything else becomes an application exception carrying the original message,
                // with the original as inner exception.
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorBridge.VMGold.MI.PolicyRegisterBridge.ProcessData() " + sysException.Message, sysException);
            }
        }
        #endregion

        #region User define methods

        /// <summary>
        /// Create business logic instance for PolicyRegister
        /// </summary>
        private void CreateBLInstance()
        {
            try
            {
                if (policyRegisterBL == null)
                {
                    // If the constructor throws, the field stays null and the next call retries.
                    policyRegisterBL = new PolicyRegisterBLMI(this.dataLibrary);
                }
            }
            catch (Bralerio.AppServices.Exception.Exception custException)
            {
                throw custException;
            }
            catch (System.Exception sysException)
            {
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM exception occured in Bralerio.AppServices.MediatorLayer.VMGold.MI.PolicyRegisterBridge.CreateBLInstance() " + sysException.Message, sysException);
            }
        }
        #endregion
    }
}
