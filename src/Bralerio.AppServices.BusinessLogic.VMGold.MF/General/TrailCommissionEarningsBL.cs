/*
 * Totals, per fund, the trail brokerage received between @FromDate and @ToDate.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// Trail brokerage received from each fund in the period
    /// </summary>
    public class TrailCommissionEarningsBL
    {
        private DataLib dataLibrary = null;

        public TrailCommissionEarningsBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The inner join drops brokerage rows whose scheme code has no scheme. Only
            // BrokerageType TRAIL counts, and the dates are inclusive.
            return dataLibrary.ExecuteQuery("TrailCommissionEarnings", @"SELECT s.FundName, ROUND(SUM(b.Amount), 2) AS Amount FROM Brokerage b JOIN Scheme s ON s.SchemeCode = b.SchemeCode
                WHERE b.BrokerageType = 'TRAIL' AND b.ReceivedOn BETWEEN @FromDate AND @ToDate GROUP BY s.FundName ORDER BY s.FundName", parameters);
        }
    }
}
