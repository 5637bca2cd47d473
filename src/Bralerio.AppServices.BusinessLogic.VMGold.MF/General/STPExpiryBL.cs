/*
 * Lists STP plans whose end date falls in the period, with the client's phone for follow-up and
 * both schemes.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// STPs ending in the period
    /// </summary>
    public class STPExpiryBL
    {
        private DataLib dataLibrary = null;

        public STPExpiryBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // BETWEEN includes both end dates; plans on the same day are ordered by PlanId.
            return dataLibrary.ExecuteQuery("STPExpiry", @"SELECT EndDate, PlanId, ClientName, Phone, SchemeName, ToSchemeName, Amount FROM PlanDetail
                WHERE PlanType = 'STP' AND EndDate BETWEEN @FromDate AND @ToDate ORDER BY EndDate, PlanId", parameters);
        }
    }
}
