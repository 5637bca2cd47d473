/*
 * Passes report parameters to a premium due business logic object and returns the DataMembers it
 * produces. CreateBLInstance builds that object once from the stored data library and keeps it in
 * a field. ProcessData calls it first on every request, so the field is set before it is used.
 * Failures of the application's own Exception type pass through as the same object. Any other
 * exception is wrapped in that type with a message naming the method.
 */
using System;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.AppServices.Exception;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    public class PremiumDueBridgeMI : IReportProcess
    {
        private DataLib dataLibrary = null;
        private PremiumDueBLMI premiumDueBL = null;

        /// <summary>
        /// Leaves dataLibrary null, so the business logic object is later built with a null data
        /// library.
        /// </summary>
        public PremiumDueBridgeMI()
        {
        }

        public PremiumDueBridgeMI(DataLib dataLib)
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
                //Create business logic instance for PremiumDue
                this.CreateBLInstance();

                //Process data of PremiumDue and return data member
                return premiumDueBL.ProcessData(parameters);
            }
            catch (Bralerio.AppServices.Exception.Exception custException)
            {
                // The application's Exception type is caught ahead of System.Exception, so it is
                // rethrown as the same object instead of being wrapped a second time.
                throw custException;
            }
            catch (System.Exception sysException)
            {
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorBridge.VMGold.MI.PremiumDueBridge.ProcessData() " + sysException.Message, sysException);
            }
        }
        #endregion

        #region User define methods

        /// <summary>
        /// Create business logic instance for PremiumDue
        /// </summary>
        private void CreateBLInstance()
        {
            try
            {
                if (premiumDueBL == null)
                {
                    premiumDueBL = new PremiumDueBLMI(this.dataLibrary);
                }
            }
            catch (Bralerio.AppServices.Exception.Exception custException)
            {
                throw custException;
            }
            catch (System.Exception sysException)
            {
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM exception occured in Bralerio.AppServices.MediatorLayer.VMGold.MI.PremiumDueBL.CreateBLInstance() " + sysException.Message, sysException);
            }
        }
        #endregion
    }
}
