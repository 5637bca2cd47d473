/*
 * Works out each broker's upfront payable: its purchase and SIP business in the period, the
 * upfront earned on it, and the broker's share of that.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// Upfront brokerage payable to each broker on its business in the period
    /// </summary>
    public class UpfrontBrokeragePayableBL
    {
        private DataLib dataLibrary = null;

        public UpfrontBrokeragePayableBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // A null UpfrontRate counts as 0, so the transaction adds to Business but not to
            // Upfront. Example: Business 100000 at a rate of 1 gives Upfront 1000, and an
            // UpfrontShare of 60 gives Payable 600.
            return dataLibrary.ExecuteQuery("UpfrontBrokeragePayable", @"SELECT BrokerName, Business, Upfront, UpfrontShare, ROUND(Upfront * UpfrontShare / 100, 2) AS Payable FROM (SELECT b.BrokerName, b.UpfrontShare,
                ROUND(SUM(t.Amount), 2) AS Business, ROUND(SUM(t.Amount * IFNULL(t.UpfrontRate, 0) / 100), 2) AS Upfront FROM Tran t JOIN Broker b ON b.BrokerCode = t.BrokerCode
                WHERE t.Status = 'OK' AND t.TranType IN ('PUR', 'SIP') AND t.TranDate BETWEEN @FromDate AND @ToDate GROUP BY b.BrokerCode) ORDER BY BrokerName", parameters);
        }
    }
}
