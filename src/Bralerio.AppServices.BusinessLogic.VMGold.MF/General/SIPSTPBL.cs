/*
 * Lists the SIP and STP plans that run on at least one day between @FromDate and @ToDate.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// SIPs and STPs running on some day of the period
    /// </summary>
    public class SIPSTPBL
    {
        private DataLib dataLibrary = null;

        public SIPSTPBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The two tests form an overlap check: a plan starting on @ToDate or ending on
            // @FromDate still counts, and one spanning the whole period is included.
            return dataLibrary.ExecuteQuery("SIPSTP", @"SELECT PlanType, PlanId, ClientName, SchemeName, ToSchemeName, Amount, StartDate, EndDate FROM PlanDetail
                WHERE PlanType IN ('SIP', 'STP') AND StartDate <= @ToDate AND EndDate >= @FromDate ORDER BY PlanType, PlanId", parameters);
        }
    }
}
