using System;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.AppServices.Exception;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Summary description for PremiumDepositRegisterBridgeMI.
    /// </summary>
    public class PremiumDepositRegisterBridgeMI : IReportProcess
    {

        private DataLib dataLibrary = null;
        /// <summary>
        /// Null until the first ProcessData call; the same object then serves every later call on
        /// this instance.
        /// </summary>
        private PremiumDepositRegisterBLMI premiumDepositRegisterBL = null;

        /// <summary>
        /// Leaves dataLibrary null, so the cached PremiumDepositRegisterBLMI is then built with a
        /// null DataLib.
        /// </summary>
        public PremiumDepositRegisterBridgeMI()
        {
        }

        public PremiumDepositRegisterBridgeMI(DataLib dataLib)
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
                //Create business logic instance for PremiumDepositRegister
                this.CreateBLInstance();

                //Process data of PremiumDepositRegister and return data member
                return premiumDepositRegisterBL.ProcessData(parameters);
            }
            catch (Bralerio.AppServices.Exception.Exception custException)
            {
                // Application exceptions are rethrown as they are, so they are never wrapped
                // twice.
                throw custException;
            }
            catch (System.Exception sysException)
            {
                // Other exceptions are wrapped in the application type; the message is appended
                // and the original kept as inner exception.
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorBridge.VMGold.MI.PremiumDepositRegisterBridge.ProcessData() " + sysException.Message, sysException);
            }
        }
        #endregion

        #region User define methods

        /// <summary>
        /// Create business logic instance for PremiumDepositRegister
        /// </summary>
        private void CreateBLInstance()
        {
            try
            {
                if (premiumDepositRegisterBL == null)
                {
                    // A throwing constructor leaves the field null, so the next call tries again.
                    premiumDepositRegisterBL = new PremiumDepositRegisterBLMI(this.dataLibrary);
                }
            }
            catch (Bralerio.AppServices.Exception.Exception custException)
            {
                throw custException;
            }
            catch (System.Exception sysException)
            {
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM exception occured in Bralerio.AppServices.MediatorLayer.VMGold.MI.PremiumDepositRegisterBridge.CreateBLInstance() " + sysException.Message, sysException);
            }
        }
        #endregion
    }
}
