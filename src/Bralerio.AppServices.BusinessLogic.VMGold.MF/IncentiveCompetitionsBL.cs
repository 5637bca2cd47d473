/*
 * Lists competitions that overlap the requested period with their summed business, and pays an
 * incentive only where that business reaches the target, using one query on the DataLib given to
 * the constructor.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Competitions overlapping the period, with their business and incentive
    /// </summary>
    public class IncentiveCompetitionsBL
    {
        private DataLib dataLibrary = null;

        public IncentiveCompetitionsBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // A competition counts if it runs on any day of the period, and one with no business
            // rows gets 0.0. Business 120000 against TargetAmount 100000 at IncentiveRate 1.5
            // gives 1800.00, while Business 90000 gives 0.0.
            return dataLibrary.ExecuteQuery("IncentiveCompetitions", @"SELECT CompName, FundName, FromDate, ToDate, TargetAmount, ROUND(Business, 2) AS Business, Business >= TargetAmount AS Achieved,
                CASE WHEN Business >= TargetAmount THEN ROUND(Business * IncentiveRate / 100, 2) ELSE 0.0 END AS Incentive
                FROM (SELECT m.*, IFNULL((SELECT SUM(b.Business) FROM CompetitionBusiness b WHERE b.CompId = m.CompId), 0.0) AS Business FROM Competition m
                WHERE m.FromDate <= @ToDate AND m.ToDate >= @FromDate) ORDER BY FromDate, CompName", parameters);
        }
    }
}
