/*
 * Counts, per SIP plan started by AsOnDate, the instalments due by then, those received by then
 * and the shortfall, in one grouped query run through DataLib.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// Instalments of each SIP due, received and missed on or before AsOnDate
    /// </summary>
    public class SIPReconciliationBL
    {
        private DataLib dataLibrary = null;

        public SIPReconciliationBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The due-date filter sits in ON rather than WHERE, so a plan with nothing due still
            // keeps its row with Due 0. On 5 Dec, an instalment due 5 Dec but received 6 Dec
            // counts as missed.
            return dataLibrary.ExecuteQuery("SIPReconciliation", @"SELECT p.PlanId, p.ClientName, p.SchemeName, COUNT(i.DueDate) AS Due, COUNT(CASE WHEN i.ReceivedOn <= @AsOnDate THEN 1 END) AS Received, COUNT(i.DueDate) - COUNT(CASE WHEN i.ReceivedOn <= @AsOnDate THEN 1 END) AS Missed
                FROM PlanDetail p LEFT JOIN SIPInstalment i ON i.PlanId = p.PlanId AND i.DueDate <= @AsOnDate
                WHERE p.PlanType = 'SIP' AND p.StartDate <= @AsOnDate GROUP BY p.PlanId ORDER BY p.PlanId", parameters);
        }
    }
}
