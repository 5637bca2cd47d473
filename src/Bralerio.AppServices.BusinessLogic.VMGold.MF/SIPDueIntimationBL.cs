/*
 * Lists 'SIP' schedule rows due in the period with the plan's client name, address, scheme and
 * amount, in one query on the stored DataLib.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// SIP instalments due in the period
    /// </summary>
    public class SIPDueIntimationBL
    {
        private DataLib dataLibrary = null;

        public SIPDueIntimationBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Schedule.Id is matched to PlanId, so a plan appears once for each of its due rows in
            // range, ordered by due date and then by plan.
            return dataLibrary.ExecuteQuery("SIPDueIntimation", @"SELECT s.DueDate, p.PlanId, p.ClientName, p.Address, p.SchemeName, p.Amount FROM Schedule s JOIN PlanDetail p ON p.PlanId = s.Id
                WHERE s.Kind = 'SIP' AND s.DueDate BETWEEN @FromDate AND @ToDate ORDER BY s.DueDate, p.PlanId", parameters);
        }
    }
}
