/*
 * Lists settled SIP transactions between @FromDate and @ToDate with units and NAV, ordered by date
 * and then transaction id.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// SIP transactions in the period
    /// </summary>
    public class SIPTransactionBL
    {
        private DataLib dataLibrary = null;

        public SIPTransactionBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Only Status OK rows count. Sorting on TranId after TranDate keeps the order of
            // same-day rows fixed.
            return dataLibrary.ExecuteQuery("SIPTransaction", @"SELECT TranDate, PlanId, FolioNo, ClientName, SchemeName, Amount, Units, NAV FROM Tran
                WHERE Status = 'OK' AND TranType = 'SIP' AND TranDate BETWEEN @FromDate AND @ToDate ORDER BY TranDate, TranId", parameters);
        }
    }
}
