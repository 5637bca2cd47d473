/*
 * Compares each fund's value on two days: one grouped pass sums units times NAV on @FromDate and
 * on @ToDate, and the outer query derives the change and its percentage.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// AUM of each fund on FromDate and on ToDate, and its growth
    /// </summary>
    public class AUMGrowthReportBL
    {
        private DataLib dataLibrary = null;

        public AUMGrowthReportBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The two CASE sums pick the holdings live on each day, and IFNULL turns a sum with no
            // matching rows into 0. NULLIF gives a null percent when the opening value is 0.
            // Example: opening 1000 and closing 1250 give Growth 250 and GrowthPercent 25. Funds
            // worth 0 on both days are dropped.
            return dataLibrary.ExecuteQuery("AUMGrowthReport", @"WITH a AS (SELECT s.FundName, ROUND(IFNULL(SUM(CASE WHEN @FromDate >= h.FromDate AND @FromDate < h.NextDate THEN h.Units * o.NAV END), 0), 2) AS OpeningAUM,
                ROUND(IFNULL(SUM(CASE WHEN @ToDate >= h.FromDate AND @ToDate < h.NextDate THEN h.Units * c.NAV END), 0), 2) AS ClosingAUM
                FROM Holding h JOIN Scheme s ON s.SchemeCode = h.SchemeCode LEFT JOIN NAVSpan o ON o.SchemeCode = h.SchemeCode AND @FromDate >= o.NAVDate AND @FromDate < o.NextDate
                LEFT JOIN NAVSpan c ON c.SchemeCode = h.SchemeCode AND @ToDate >= c.NAVDate AND @ToDate < c.NextDate GROUP BY s.FundName)
                SELECT FundName, OpeningAUM, ClosingAUM, ROUND(ClosingAUM - OpeningAUM, 2) AS Growth, ROUND((ClosingAUM - OpeningAUM) * 100 / NULLIF(OpeningAUM, 0), 2) AS GrowthPercent
                FROM a WHERE OpeningAUM > 0 OR ClosingAUM > 0 ORDER BY FundName", parameters);
        }
    }
}
