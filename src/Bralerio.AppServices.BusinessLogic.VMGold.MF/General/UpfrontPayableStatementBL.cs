/*
 * Lists, transaction by transaction, the upfront brokerage on @BrokerCode's settled purchase and
 * SIP business in the period, and the broker's share of it.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// Upfront brokerage payable to the broker on each transaction of its business in the period
    /// </summary>
    public class UpfrontPayableStatementBL
    {
        private DataLib dataLibrary = null;

        public UpfrontPayableStatementBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Payable is rounded once at the end, not from the rounded Upfront. A null rate counts
            // as 0. Example: 20000 at a rate of 1 gives Upfront 200, and an UpfrontShare of 50
            // gives Payable 100.
            return dataLibrary.ExecuteQuery("UpfrontPayableStatement", @"SELECT t.TranDate, t.FolioNo, t.ClientName, t.SchemeName, t.Amount, ROUND(t.Amount * IFNULL(t.UpfrontRate, 0) / 100, 2) AS Upfront,
                ROUND(t.Amount * IFNULL(t.UpfrontRate, 0) / 100 * b.UpfrontShare / 100, 2) AS Payable FROM Tran t JOIN Broker b ON b.BrokerCode = t.BrokerCode
                WHERE t.BrokerCode = @BrokerCode AND t.Status = 'OK' AND t.TranType IN ('PUR', 'SIP') AND t.TranDate BETWEEN @FromDate AND @ToDate ORDER BY t.TranDate, t.TranId", parameters);
        }
    }
}
