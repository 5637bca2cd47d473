/*
 * Lists life policies whose oldest premium due by AsOnDate is still unpaid more than 30 days
 * later, with the count of such premiums, through one query run by DataLib.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Life policies whose earliest unpaid premium is overdue on AsOnDate
    /// </summary>
    public class LapsePolicyStatementBLMI
    {
        private DataLib dataLibrary = null;

        public LapsePolicyStatementBLMI(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Dates are yyyy-MM-dd text, so they compare as strings: unpaid since 2010-07-10 plus
            // 30 days gives 2010-08-09, which lapses on 10 Aug but not on 9 Aug.
            return dataLibrary.ExecuteQuery("LapsePolicyStatement", @"SELECT p.PolicyNo, c.ClientName, p.Company, p.PlanName, p.Premium, u.UnpaidSince, u.UnpaidDues
                FROM (SELECT PolicyNo, MIN(DueDate) AS UnpaidSince, COUNT(*) AS UnpaidDues FROM LifePremium WHERE DueDate <= @AsOnDate AND (PaidOn IS NULL OR PaidOn > @AsOnDate) GROUP BY PolicyNo) u
                JOIN Policy p ON p.PolicyNo = u.PolicyNo LEFT JOIN Client c ON c.ClientCode = p.ClientCode
                WHERE date(u.UnpaidSince, '+30 days') < @AsOnDate ORDER BY p.PolicyNo", parameters);
        }
    }
}
