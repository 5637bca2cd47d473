/*
 * Works out each broker's client count, AUM and service fee from holdings valued on the last day
 * of @ProcMont's month. The CTE turns @ProcMont into that day, and the query then joins the
 * holdings and NAVs valid on it and sums them by broker.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Service fee on each broker's clients' AUM at the end of the month of ProcMont
    /// </summary>
    public class ServiceCommStatementBL
    {
        private DataLib dataLibrary = null;

        public ServiceCommStatementBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Any day of a month maps to that month's last day. The inner joins drop holdings with
            // no NAV, client or broker match. The fee divides ServiceFeeRate by 1200, that is by
            // 100 and by 12, so an AUM of 100000 at rate 1.2 gives 100.00. Holdings with units
            // that round to 0.0000 or a rate of 0 are left out.
            return dataLibrary.ExecuteQuery("ServiceCommStatement", @"WITH m AS (SELECT date(@ProcMont, 'start of month', '+1 month', '-1 day') AS D)
                SELECT b.BrokerName, COUNT(DISTINCT h.ClientCode) AS Clients, ROUND(SUM(h.Units * n.NAV), 2) AS AUM, ROUND(SUM(h.Units * n.NAV * c.ServiceFeeRate / 1200), 2) AS Fee
                FROM m JOIN Holding h ON m.D >= h.FromDate AND m.D < h.NextDate JOIN NAVSpan n ON n.SchemeCode = h.SchemeCode AND m.D >= n.NAVDate AND m.D < n.NextDate
                JOIN Client c ON c.ClientCode = h.ClientCode JOIN Broker b ON b.BrokerCode = h.BrokerCode
                WHERE c.ServiceFeeRate > 0 AND ROUND(h.Units, 4) > 0 GROUP BY b.BrokerCode ORDER BY b.BrokerName", parameters);
        }
    }
}
