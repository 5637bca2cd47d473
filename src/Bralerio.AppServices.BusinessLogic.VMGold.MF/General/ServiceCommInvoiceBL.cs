/*
 * Bills each client a service fee on the value of its holdings on the last day of @ProcMont's
 * month, for one client or for all when @TempCustomer is null.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// Service fee invoice of each client (TempCustomer, or all when null) on the AUM at the end of the month of ProcMont
    /// </summary>
    public class ServiceCommInvoiceBL
    {
        private DataLib dataLibrary = null;

        public ServiceCommInvoiceBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The CTE turns any day into its month's last day: start of month, plus one month,
            // minus one day, so a day in April gives the 30th. Inner joins drop holdings without a
            // NAV that day. Example: value 120000 at a rate of 1.2 gives 120000 * 1.2 / 1200 =
            // 120. Clients with a zero rate or zero value are left out.
            return dataLibrary.ExecuteQuery("ServiceCommInvoice", @"WITH m AS (SELECT date(@ProcMont, 'start of month', '+1 month', '-1 day') AS D)
                SELECT c.ClientCode, c.ClientName, c.Address, ROUND(SUM(h.Units * n.NAV), 2) AS AUM, c.ServiceFeeRate, ROUND(SUM(h.Units * n.NAV) * c.ServiceFeeRate / 1200, 2) AS Fee
                FROM m JOIN Holding h ON m.D >= h.FromDate AND m.D < h.NextDate JOIN NAVSpan n ON n.SchemeCode = h.SchemeCode AND m.D >= n.NAVDate AND m.D < n.NextDate
                JOIN Client c ON c.ClientCode = h.ClientCode WHERE c.ServiceFeeRate > 0 AND (@TempCustomer IS NULL OR c.ClientCode = @TempCustomer)
                GROUP BY c.ClientCode HAVING ROUND(SUM(h.Units * n.NAV), 2) > 0 ORDER BY c.ClientCode", parameters);
        }
    }
}
