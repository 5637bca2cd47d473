/*
 * Lists SIP plans whose EndDate falls in the period, with the client's phone, scheme and amount,
 * in one query on the stored DataLib.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// SIPs ending in the period
    /// </summary>
    public class SIPExpiryBL
    {
        private DataLib dataLibrary = null;

        public SIPExpiryBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // BETWEEN includes both ends of the period, and only rows with PlanType 'SIP' are
            // read.
            return dataLibrary.ExecuteQuery("SIPExpiry", @"SELECT EndDate, PlanId, ClientName, Phone, SchemeName, Amount FROM PlanDetail
                WHERE PlanType = 'SIP' AND EndDate BETWEEN @FromDate AND @ToDate ORDER BY EndDate, PlanId", parameters);
        }
    }
}
