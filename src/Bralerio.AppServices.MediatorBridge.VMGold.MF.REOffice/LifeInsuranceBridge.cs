using System;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.AppServices.Exception;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Summary description for LifeInsuranceBridge.
    /// </summary>
    public class LifeInsuranceBridge : IReportProcess
    {
        private DataLib dataLibrary = null;
        /// <summary>
        /// Created on first use and then reused for every later ProcessData call on this instance.
        /// </summary>
        private LifeInsuranceBL lifeInsuBL = null;

        /// <summary>
        /// Leaves dataLibrary null; the LifeInsuranceBL created later then receives a null DataLib.
        /// </summary>
        public LifeInsuranceBridge()
        {
        }

        public LifeInsuranceBridge(DataLib dataLib)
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
                //Create business logic instance for LifeInsurance
                this.CreateBLInstance();

                //Process data of LifeInsurance and return data member
                return lifeInsuBL.ProcessData(parameters);
            }
            catch (System.Exception sysException)
            {
                // Exceptions are passed on as the same object, without wrapping.
                throw sysException;
            }
        }

        #endregion

        #region User define methods

        /// <summary>
        /// Create business logic instance for LifeInsurance
        /// </summary>
        private void CreateBLInstance()
        {
            try
            {
                if (lifeInsuBL == null)
                {
                    // A failed construction leaves the field null, so creation is tried again on
                    // the next call.
                    lifeInsuBL = new LifeInsuranceBL(this.dataLibrary);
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
