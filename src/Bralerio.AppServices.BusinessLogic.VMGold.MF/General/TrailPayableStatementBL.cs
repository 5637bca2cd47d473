/*
 * Works out each broker's share of trail on the value its holdings had on the last day of
 * @ProcMont's month.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// Trail payable to each broker on the AUM of its folios at the end of the month of ProcMont
    /// </summary>
    public class TrailPayableStatementBL
    {
        private DataLib dataLibrary = null;

        public TrailPayableStatementBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The inner query computes each holding's trail and sums the results per broker. The
            // outer query applies the broker's TrailShare to that rounded total. Example: Trail
            // 120 with TrailShare 50 gives Payable 60. Units that round to 0 at four places and
            // schemes without a rate are skipped.
            return dataLibrary.ExecuteQuery("TrailPayableStatement", @"WITH m AS (SELECT date(@ProcMont, 'start of month', '+1 month', '-1 day') AS D)
                SELECT BrokerName, AUM, Trail, TrailShare, ROUND(Trail * TrailShare / 100, 2) AS Payable FROM (SELECT b.BrokerName, b.TrailShare, ROUND(SUM(h.Units * n.NAV), 2) AS AUM,
                ROUND(SUM(h.Units * n.NAV * s.TrailRate / 1200), 2) AS Trail FROM m JOIN Holding h ON m.D >= h.FromDate AND m.D < h.NextDate
                JOIN NAVSpan n ON n.SchemeCode = h.SchemeCode AND m.D >= n.NAVDate AND m.D < n.NextDate JOIN Scheme s ON s.SchemeCode = h.SchemeCode
                JOIN Broker b ON b.BrokerCode = h.BrokerCode WHERE s.TrailRate > 0 AND ROUND(h.Units, 4) > 0 GROUP BY b.BrokerCode) ORDER BY BrokerName", parameters);
        }
    }
}
