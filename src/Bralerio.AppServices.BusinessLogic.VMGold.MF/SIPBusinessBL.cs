/*
 * Lists SIP plans registered in the period with the number of 'SIP' schedule rows each has and the
 * amount those instalments commit, in one grouped query.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// SIPs registered in the period and the business they commit
    /// </summary>
    public class SIPBusinessBL
    {
        private DataLib dataLibrary = null;

        public SIPBusinessBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Grouping by PlanId counts each plan's schedule rows, and the inner join drops a plan
            // that has none. Amount 2000 with 12 rows gives Installments 12 and Commitment
            // 24000.00.
            return dataLibrary.ExecuteQuery("SIPBusiness", @"SELECT p.PlanId, p.ClientName, p.SchemeName, p.Amount, p.StartDate, p.EndDate, COUNT(*) AS Installments, ROUND(p.Amount * COUNT(*), 2) AS Commitment
                FROM PlanDetail p JOIN Schedule s ON s.Kind = 'SIP' AND s.Id = p.PlanId
                WHERE p.PlanType = 'SIP' AND p.RegisteredOn BETWEEN @FromDate AND @ToDate GROUP BY p.PlanId ORDER BY p.PlanId", parameters);
        }
    }
}
