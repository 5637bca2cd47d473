/*
 * Lists SIP instalments due by AsOnDate and not received by then, with plan details, ordered by
 * due date and then by plan, through DataLib.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// SIP instalments due on or before AsOnDate and not received by then
    /// </summary>
    public class SIPOutstandingBL
    {
        private DataLib dataLibrary = null;

        public SIPOutstandingBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // An instalment received after AsOnDate stays outstanding: one due 5 Dec and received
            // 6 Dec is listed for 5 Dec but not for 31 Dec.
            return dataLibrary.ExecuteQuery("SIPOutstanding", @"SELECT p.PlanId, p.ClientName, p.SchemeName, i.DueDate, p.Amount FROM SIPInstalment i JOIN PlanDetail p ON p.PlanId = i.PlanId
                WHERE i.DueDate <= @AsOnDate AND (i.ReceivedOn IS NULL OR i.ReceivedOn > @AsOnDate) ORDER BY i.DueDate, p.PlanId", parameters);
        }
    }
}
