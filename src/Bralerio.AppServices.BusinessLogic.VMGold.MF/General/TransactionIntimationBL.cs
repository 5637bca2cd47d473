/*
 * Lists settled transactions in the period with the client's address and email, grouped by client
 * for sending notices.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// Transactions in the period, for intimating each client
    /// </summary>
    public class TransactionIntimationBL
    {
        private DataLib dataLibrary = null;

        public TransactionIntimationBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The inner join on ClientCode drops a transaction whose client has no row. Within
            // each client, rows run in date and then id order.
            return dataLibrary.ExecuteQuery("TransactionIntimation", @"SELECT t.ClientName, c.Address, c.Email, t.TranDate, t.FolioNo, t.SchemeName, t.TranType, t.Amount, t.Units, t.NAV FROM Tran t JOIN Client c ON c.ClientCode = t.ClientCode
                WHERE t.Status = 'OK' AND t.TranDate BETWEEN @FromDate AND @ToDate ORDER BY t.ClientName, t.TranDate, t.TranId", parameters);
        }
    }
}
