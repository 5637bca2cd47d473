/*
 * Values the holdings of each scheme that matures in the period, taking both the holding and the
 * NAV on the scheme's own maturity day.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Holdings of the schemes maturing in the period, valued on their maturity day
    /// </summary>
    public class FundMaturityBL
    {
        private DataLib dataLibrary = null;

        public FundMaturityBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The holding and NAV spans are matched on s.MaturityDate rather than a parameter, so
            // each scheme is priced on its own day. Units that round to 0 at four places are left
            // out, and a missing NAV leaves NAV and Value null.
            return dataLibrary.ExecuteQuery("FundMaturity", @"SELECT s.MaturityDate, s.SchemeName, h.FolioNo, c.ClientName, ROUND(h.Units, 4) AS Units, n.NAV, ROUND(h.Units * n.NAV, 2) AS Value
                FROM Scheme s JOIN Holding h ON h.SchemeCode = s.SchemeCode AND s.MaturityDate >= h.FromDate AND s.MaturityDate < h.NextDate
                LEFT JOIN Client c ON c.ClientCode = h.ClientCode LEFT JOIN NAVSpan n ON n.SchemeCode = h.SchemeCode AND s.MaturityDate >= n.NAVDate AND s.MaturityDate < n.NextDate
                WHERE s.MaturityDate BETWEEN @FromDate AND @ToDate AND ROUND(h.Units, 4) > 0 ORDER BY s.MaturityDate, h.FolioNo", parameters);
        }
    }
}
