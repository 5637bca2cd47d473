/*
 * Lists SWP plans ending between @FromDate and @ToDate, both ends included, with the client's
 * phone.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// SWPs ending in the period
    /// </summary>
    public class SWPExpiryBL
    {
        private DataLib dataLibrary = null;

        public SWPExpiryBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Same-day plans are ordered by PlanId.
            return dataLibrary.ExecuteQuery("SWPExpiry", @"SELECT EndDate, PlanId, ClientName, Phone, SchemeName, Amount FROM PlanDetail
                WHERE PlanType = 'SWP' AND EndDate BETWEEN @FromDate AND @ToDate ORDER BY EndDate, PlanId", parameters);
        }
    }
}
