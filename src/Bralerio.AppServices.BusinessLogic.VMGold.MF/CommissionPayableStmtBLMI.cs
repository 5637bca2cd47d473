/*
 * Computes the commission on each premium paid in the month of @ProcMont, grouped for reading by
 * broker and then payment date.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Commission on the premiums paid in the month of ProcMont
    /// </summary>
    public class CommissionPayableStmtBLMI
    {
        private DataLib dataLibrary = null;

        public CommissionPayableStmtBLMI(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Comparing the first seven characters of YYYY-MM-DD text dates matches year and
            // month, so any day of the month in @ProcMont selects the whole month. Example: a
            // premium of 5000 at a rate of 2 earns 100.
            return dataLibrary.ExecuteQuery("CommissionPayableStmt", @"SELECT b.BrokerName, p.PolicyNo, c.ClientName, pp.PaidOn, pp.Amount, p.CommissionRate, ROUND(pp.Amount * p.CommissionRate / 100, 2) AS Commission
                FROM PremiumPaid pp JOIN Policy p ON p.PolicyNo = pp.PolicyNo LEFT JOIN Client c ON c.ClientCode = p.ClientCode LEFT JOIN Broker b ON b.BrokerCode = p.BrokerCode
                WHERE substr(pp.PaidOn, 1, 7) = substr(@ProcMont, 1, 7) ORDER BY b.BrokerName, pp.PaidOn", parameters);
        }
    }
}
