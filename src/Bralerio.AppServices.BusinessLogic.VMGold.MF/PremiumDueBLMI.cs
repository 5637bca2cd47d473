/*
 * Lists LifePremium rows due in the period with the policy's company and premium, the client's
 * name and the stored PaidOn, in one query on the stored DataLib.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Life premiums due in the period and the day each was paid
    /// </summary>
    public class PremiumDueBLMI
    {
        private DataLib dataLibrary = null;

        public PremiumDueBLMI(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The inner join to Policy drops a due row whose policy is missing, while a missing
            // client only sets ClientName to null. Rows sort by due date, then by policy.
            return dataLibrary.ExecuteQuery("PremiumDue", @"SELECT l.DueDate, l.PolicyNo, c.ClientName, p.Company, p.Premium, l.PaidOn
                FROM LifePremium l JOIN Policy p ON p.PolicyNo = l.PolicyNo LEFT JOIN Client c ON c.ClientCode = p.ClientCode
                WHERE l.DueDate BETWEEN @FromDate AND @ToDate ORDER BY l.DueDate, l.PolicyNo", parameters);
        }
    }
}
