/*
 * Finds clients whose birthday falls between @FromDate and @ToDate, even when the period crosses a
 * year end.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// Clients whose birthday falls in the period
    /// </summary>
    public class WealthMagicCRMBL
    {
        private DataLib dataLibrary = null;

        public WealthMagicCRMBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The recursive CTE yields every year from @FromDate's to @ToDate's. Each client is
            // paired with each year, and the year is prefixed to the month-day part of
            // DateOfBirth. For a period spanning two years, both years' birthdays are built, and
            // the text range test keeps those inside the period.
            return dataLibrary.ExecuteQuery("WealthMagicCRM", @"WITH RECURSIVE y(Year) AS (SELECT CAST(substr(@FromDate, 1, 4) AS INTEGER) UNION ALL SELECT Year + 1 FROM y WHERE Year < CAST(substr(@ToDate, 1, 4) AS INTEGER))
                SELECT y.Year || substr(c.DateOfBirth, 5) AS Birthday, c.ClientName, c.DateOfBirth, c.Phone, c.Email FROM y JOIN Client c
                WHERE Birthday BETWEEN @FromDate AND @ToDate ORDER BY Birthday, c.ClientName", parameters);
        }
    }
}
