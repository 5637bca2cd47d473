/*
 * Lists the annuity payouts due between @FromDate and @ToDate, each joined to its policy and,
 * where one exists, its client.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Annuity payouts in the period
    /// </summary>
    public class AnnuityStatementBLMI
    {
        private DataLib dataLibrary = null;

        public AnnuityStatementBLMI(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The schedule's Id is matched to a policy number, so a schedule row without a policy
            // is dropped, while a missing client only leaves ClientName null. BETWEEN includes
            // both end dates.
            return dataLibrary.ExecuteQuery("AnnuityStatement", @"SELECT d.DueDate AS PayoutDate, p.PolicyNo, c.ClientName, p.Company, p.PlanName, p.AnnuityAmount
                FROM Schedule d JOIN Policy p ON p.PolicyNo = d.Id LEFT JOIN Client c ON c.ClientCode = p.ClientCode
                WHERE d.Kind = 'ANNUITY' AND d.DueDate BETWEEN @FromDate AND @ToDate ORDER BY d.DueDate, p.PolicyNo", parameters);
        }
    }
}
