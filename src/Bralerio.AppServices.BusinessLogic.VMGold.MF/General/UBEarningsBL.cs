/*
 * Totals, per fund, the upfront brokerage received between @FromDate and @ToDate.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// Upfront brokerage received from each fund in the period
    /// </summary>
    public class UBEarningsBL
    {
        private DataLib dataLibrary = null;

        public UBEarningsBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Only BrokerageType UPFRONT counts. Brokerage rows whose scheme code has no scheme
            // are dropped by the inner join.
            return dataLibrary.ExecuteQuery("UBEarnings", @"SELECT s.FundName, ROUND(SUM(b.Amount), 2) AS Amount FROM Brokerage b JOIN Scheme s ON s.SchemeCode = b.SchemeCode
                WHERE b.BrokerageType = 'UPFRONT' AND b.ReceivedOn BETWEEN @FromDate AND @ToDate GROUP BY s.FundName ORDER BY s.FundName", parameters);
        }
    }
}
