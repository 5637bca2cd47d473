/*
 * Values a client's holdings on @AsOnDate by pairing each holding row valid that day with the NAV
 * valid that day, and returns units, cost, market value and gain in one query.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// The client's holdings on AsOnDate with their cost and gain
    /// </summary>
    public class PortfolioBL
    {
        private DataLib dataLibrary = null;

        public PortfolioBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Spans are half-open (FromDate <= date < NextDate), so a row that ends on the date
            // gives way to the row after it. A missing NAV leaves NAV, Value and Gain null. 10.5
            // units at NAV 20 costing 180 give Value 210.00 and Gain 30.00. Units that round to
            // 0.0000 are dropped.
            return dataLibrary.ExecuteQuery("Portfolio", @"SELECT h.FolioNo, s.SchemeName, ROUND(h.Units, 4) AS Units, ROUND(h.Invested, 2) AS Invested, n.NAV, ROUND(h.Units * n.NAV, 2) AS Value, ROUND(h.Units * n.NAV - h.Invested, 2) AS Gain
                FROM Holding h JOIN Scheme s ON s.SchemeCode = h.SchemeCode LEFT JOIN NAVSpan n ON n.SchemeCode = h.SchemeCode AND @AsOnDate >= n.NAVDate AND @AsOnDate < n.NextDate
                WHERE h.ClientCode = @ClientCode AND @AsOnDate >= h.FromDate AND @AsOnDate < h.NextDate AND ROUND(h.Units, 4) > 0 ORDER BY h.FolioNo, s.SchemeName", parameters);
        }
    }
}
