/*
 * Pays each broker's incentive for competitions ending in the period whose combined business from
 * all brokers reached the target.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Incentives payable to brokers for the achieved competitions that end in the period
    /// </summary>
    public class IncentiveCompPayablesBL
    {
        private DataLib dataLibrary = null;

        public IncentiveCompPayablesBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The subquery sums business over every broker in the competition, so one broker below
            // target is still paid when the total is met. Example: with a target of 100000, 60000
            // and 50000 qualify, and a rate of 2 pays 1200 and 1000.
            return dataLibrary.ExecuteQuery("IncentiveCompPayables", @"SELECT m.CompName, r.BrokerName, ROUND(b.Business, 2) AS Business, m.IncentiveRate, ROUND(b.Business * m.IncentiveRate / 100, 2) AS Payable
                FROM CompetitionBusiness b JOIN Competition m ON m.CompId = b.CompId LEFT JOIN Broker r ON r.BrokerCode = b.BrokerCode
                WHERE m.ToDate BETWEEN @FromDate AND @ToDate AND (SELECT SUM(Business) FROM CompetitionBusiness x WHERE x.CompId = m.CompId) >= m.TargetAmount
                ORDER BY m.CompName, r.BrokerName", parameters);
        }
    }
}
