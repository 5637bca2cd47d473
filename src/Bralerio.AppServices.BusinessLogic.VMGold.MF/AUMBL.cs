/*
 * Values each scheme's holdings on one day: the query sums the units held on @AsOnDate per scheme,
 * prices them at that day's NAV and returns the rows the DataLib gives back.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// AUM of each scheme whose units are held on AsOnDate
    /// </summary>
    public class AUMBL
    {
        private DataLib dataLibrary = null;

        public AUMBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // A holding or NAV row covers FromDate or NAVDate up to, not including, NextDate, so a
            // day matches one span each. A scheme with no NAV still appears, with null NAV and
            // AUM. Example: 10.5 units at NAV 20 give AUM 210.
            return dataLibrary.ExecuteQuery("AUM", @"SELECT s.FundName, s.SchemeName, ROUND(SUM(h.Units), 4) AS Units, n.NAV, ROUND(SUM(h.Units) * n.NAV, 2) AS AUM
                FROM Holding h JOIN Scheme s ON s.SchemeCode = h.SchemeCode LEFT JOIN NAVSpan n ON n.SchemeCode = h.SchemeCode AND @AsOnDate >= n.NAVDate AND @AsOnDate < n.NextDate
                WHERE @AsOnDate >= h.FromDate AND @AsOnDate < h.NextDate GROUP BY s.SchemeCode HAVING ROUND(SUM(h.Units), 4) > 0 ORDER BY s.FundName, s.SchemeName", parameters);
        }
    }
}
