/*
 * Works out each scheme's trail commission on the value held on the last day of @ProcMont's month.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// Trail commission of each scheme on its AUM at the end of the month of ProcMont
    /// </summary>
    public class TrailCommissionBL
    {
        private DataLib dataLibrary = null;

        public TrailCommissionBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // D is the month's last day, found as in the service fee invoice. Dividing by 1200 is
            // dividing by 100 and by 12: value 120000 at TrailRate 1.2 gives 120. Holdings without
            // a NAV that day are dropped by the inner join, and schemes with a zero rate or value
            // are left out.
            return dataLibrary.ExecuteQuery("TrailCommission", @"WITH m AS (SELECT date(@ProcMont, 'start of month', '+1 month', '-1 day') AS D)
                SELECT s.FundName, s.SchemeName, ROUND(SUM(h.Units * n.NAV), 2) AS AUM, s.TrailRate, ROUND(SUM(h.Units * n.NAV) * s.TrailRate / 1200, 2) AS Trail
                FROM m JOIN Holding h ON m.D >= h.FromDate AND m.D < h.NextDate JOIN NAVSpan n ON n.SchemeCode = h.SchemeCode AND m.D >= n.NAVDate AND m.D < n.NextDate
                JOIN Scheme s ON s.SchemeCode = h.SchemeCode WHERE s.TrailRate > 0 GROUP BY s.SchemeCode HAVING ROUND(SUM(h.Units * n.NAV), 2) > 0 ORDER BY s.FundName, s.SchemeName", parameters);
        }
    }
}
