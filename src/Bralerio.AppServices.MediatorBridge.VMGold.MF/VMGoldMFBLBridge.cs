/*
 * Adapts each report's business-logic class to the IReportProcess contract, so callers can run any
 * of these reports through one ProcessData method. Every bridge is built with a DataLib and keeps
 * it in a private field. On each ProcessData call it creates a new instance of its matching
 * business-logic class with that DataLib, passes the ProcessParameters to that object's
 * ProcessData and returns the resulting DataMembers. No bridge keeps the business object between
 * calls, so the DataLib reference is the only state that lasts across calls. The nineteen bridge
 * classes differ only in which business-logic type they create.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

#region BL
using Bralerio.AppServices.BusinessLogic.VMGold.MF.General;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
#endregion

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    #region Reports ~ Bridge classes
    #region ServiceCommInvoiceBridge class
    /// <summary>
    /// Runs the report built by ServiceCommInvoiceBL. Like each bridge below, it only passes the
    /// call through and adds no checks, logging or changes to the data of its own.
    /// </summary>
    public class ServiceCommInvoiceBridge : IReportProcess
    {
        /// <summary>
        /// Set once by the constructor and read on every ProcessData call. Nothing reassigns it, so
        /// using a different DataLib means creating a new bridge.
        /// </summary>
        private DataLib dataLibrary = null;

        /// <summary>
        /// Stores the given DataLib as is, with no null check, so a null value is handed straight
        /// to the business class on each call.
        /// </summary>
        public ServiceCommInvoiceBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        /// <summary>
        /// Builds a fresh ServiceCommInvoiceBL for every call instead of keeping one, so no state
        /// from an earlier run carries into the next. The parameters go through unchecked, null
        /// included, and the caller gets exactly the DataMembers the business class returned.
        /// </summary>
        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Declared outside the try so the finally block can reach it.
            ServiceCommInvoiceBL bl = null;

            try
            {
                bl = new ServiceCommInvoiceBL(this.dataLibrary);
                // The return value is evaluated before finally runs, so clearing bl below does not
                // change what the caller receives.
                return bl.ProcessData(parameters);
            }
            catch
            {
                // A bare throw rethrows the original exception with its stack trace intact, so
                // failures from construction or processing reach the caller unchanged.
                throw;
            }
            finally
            {
                // Runs on both the success path and the failure path. It only drops the local
                // reference and does not dispose the business object.
                bl = null;
            }
        }
    }
    #endregion

    #region SIPReconciliationDetailPageBridge class
    /// <summary>
    /// Pairs with SIPReconciliationDetailPageBL and follows the same flow as above: one new
    /// business object per call, built on the stored DataLib.
    /// </summary>
    public class SIPReconciliationDetailPageBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public SIPReconciliationDetailPageBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            SIPReconciliationDetailPageBL bl = null;

            try
            {
                bl = new SIPReconciliationDetailPageBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #region SIPReconciliationBridge class
    /// <summary>
    /// Creates SIPReconciliationBL on each call.
    /// </summary>
    public class SIPReconciliationBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public SIPReconciliationBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            SIPReconciliationBL bl = null;

            // Construction and processing share this try, so an exception from the business
            // constructor leaves the bridge unchanged and reaches the caller as is.
            try
            {
                bl = new SIPReconciliationBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #region SIPSTPBridge class
     /// <summary>
     /// Delegates to SIPSTPBL. Adding a report of this kind means changing the business type in
     /// both the local declaration and the new expression; the rest of the class stays identical.
     /// </summary>
     public class SIPSTPBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public SIPSTPBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            SIPSTPBL bl = null;

            try
            {
                bl = new SIPSTPBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #region SIPTransactionListBridge class
    /// <summary>
    /// Creates SIPTransactionBL, whose name lacks the List in this bridge's name, so a search for
    /// the business class by the bridge's name will not find it.
    /// </summary>
    public class SIPTransactionListBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public SIPTransactionListBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            SIPTransactionBL bl = null;

            try
            {
                bl = new SIPTransactionBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #region STPExpiryBridge class

    /// <summary>
    /// Delegates to STPExpiryBL using the stored DataLib.
    /// </summary>
    public class STPExpiryBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public STPExpiryBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        /// <summary>
        /// Two calls on the same bridge each get their own STPExpiryBL but share the one DataLib
        /// held in the field.
        /// </summary>
        public DataMembers ProcessData(ProcessParameters parameters)
        {
            STPExpiryBL bl = null;

            try
            {
                bl = new STPExpiryBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #region SwitchBridge class

    /// <summary>
    /// Delegates to SwitchBL.
    /// </summary>
    public class SwitchBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public SwitchBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        /// <summary>
        /// Whatever SwitchBL.ProcessData returns, null included, is handed back without inspection.
        /// </summary>
        public DataMembers ProcessData(ProcessParameters parameters)
        {
            SwitchBL bl = null;

            try
            {
                bl = new SwitchBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #region SWPExpiryBridge class

    /// <summary>
    /// Delegates to SWPExpiryBL, a type distinct from the STPExpiryBL used by the bridge above.
    /// </summary>
    public class SWPExpiryBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public SWPExpiryBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            SWPExpiryBL bl = null;

            try
            {
                bl = new SWPExpiryBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #region TrailCommissionBridge class
    /// <summary>
    /// Delegates to TrailCommissionBL.
    /// </summary>
    public class TrailCommissionBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public TrailCommissionBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            TrailCommissionBL bl = null;

            try
            {
                bl = new TrailCommissionBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #region TrailCommissionEarningsBridge class
    /// <summary>
    /// Delegates to TrailCommissionEarningsBL, a separate business class from TrailCommissionBL.
    /// The two bridges share no state beyond any DataLib passed to both.
    /// </summary>
    public class TrailCommissionEarningsBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public TrailCommissionEarningsBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            TrailCommissionEarningsBL bl = null;

            try
            {
                bl = new TrailCommissionEarningsBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #region TrailPayableStatementBridge class

    /// <summary>
    /// Delegates to TrailPayableStatementBL.
    /// </summary>
    public class TrailPayableStatementBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public TrailPayableStatementBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        /// <summary>
        /// Each call pays the cost of constructing a new TrailPayableStatementBL, because no
        /// instance is cached between calls.
        /// </summary>
        public DataMembers ProcessData(ProcessParameters parameters)
        {
            TrailPayableStatementBL bl = null;

            try
            {
                bl = new TrailPayableStatementBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #region TransactionIntimationBridge class

    /// <summary>
    /// Delegates to TransactionIntimationBL.
    /// </summary>
    public class TransactionIntimationBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public TransactionIntimationBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            TransactionIntimationBL bl = null;

            try
            {
                bl = new TransactionIntimationBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #region TransHistoryBridge class
    /// <summary>
    /// Delegates to TransHistoryBL.
    /// </summary>
    public class TransHistoryBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public TransHistoryBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            TransHistoryBL bl = null;

            try
            {
                bl = new TransHistoryBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #region UBEarningsBridge class
    /// <summary>
    /// Delegates to UBEarningsBL.
    /// </summary>
    public class UBEarningsBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public UBEarningsBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            UBEarningsBL bl = null;

            try
            {
                bl = new UBEarningsBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #region UBOutstandingBridge class
    /// <summary>
    /// Delegates to UBOutstandingBL.
    /// </summary>
    public class UBOutstandingBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public UBOutstandingBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            UBOutstandingBL bl = null;

            try
            {
                bl = new UBOutstandingBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #region UpfrontBrokeragePayableBridge class

    /// <summary>
    /// Delegates to UpfrontBrokeragePayableBL.
    /// </summary>
    public class UpfrontBrokeragePayableBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public UpfrontBrokeragePayableBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            UpfrontBrokeragePayableBL bl = null;

            try
            {
                bl = new UpfrontBrokeragePayableBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #region UpfrontBrokerageReceivableBridge class

    /// <summary>
    /// Delegates to UpfrontBrokerageReceivableBL. This is a separate type from the payable one
    /// above, even though the bridge bodies match.
    /// </summary>
    public class UpfrontBrokerageReceivableBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public UpfrontBrokerageReceivableBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            UpfrontBrokerageReceivableBL bl = null;

            try
            {
                bl = new UpfrontBrokerageReceivableBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #region UpfrontPayableStatementBridge class

    /// <summary>
    /// Delegates to UpfrontPayableStatementBL.
    /// </summary>
    public class UpfrontPayableStatementBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public UpfrontPayableStatementBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            UpfrontPayableStatementBL bl = null;

            try
            {
                bl = new UpfrontPayableStatementBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #region WealthMagicCRMBridge class

    /// <summary>
    /// Delegates to WealthMagicCRMBL, the last bridge in this set.
    /// </summary>
    public class WealthMagicCRMBridge : IReportProcess
    {
        private DataLib dataLibrary = null;

        public WealthMagicCRMBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        /// <summary>
        /// As in every bridge here, the exception handling only rethrows, so the caller handles all
        /// errors from WealthMagicCRMBL.
        /// </summary>
        public DataMembers ProcessData(ProcessParameters parameters)
        {
            WealthMagicCRMBL bl = null;

            try
            {
                bl = new WealthMagicCRMBL(this.dataLibrary);
                return bl.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                bl = null;
            }
        }
    }
    #endregion

    #endregion
}
