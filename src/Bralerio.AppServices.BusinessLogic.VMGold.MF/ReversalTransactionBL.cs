/*
 * Lists transactions of any TranType with status 'REVERSED' whose TranDate is in the period, with
 * their remarks, in one query on the stored DataLib.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Transactions reversed in the period
    /// </summary>
    public class ReversalTransactionBL
    {
        private DataLib dataLibrary = null;

        public ReversalTransactionBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The period filters TranDate, the transaction's own date, and TranId orders rows that
            // share a day.
            return dataLibrary.ExecuteQuery("ReversalTransaction", @"SELECT TranDate, FolioNo, ClientName, SchemeName, TranType, Amount, Remarks FROM Tran
                WHERE Status = 'REVERSED' AND TranDate BETWEEN @FromDate AND @ToDate ORDER BY TranDate, TranId", parameters);
        }
    }
}
