/*
 * Lists premium receipts whose PaidOn falls in the period, adding the policy's company and the
 * client's name through LEFT JOINs, in one query on the stored DataLib.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Premiums paid in the period
    /// </summary>
    public class PremiumDepositRegisterBLMI
    {
        private DataLib dataLibrary = null;

        public PremiumDepositRegisterBLMI(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // A receipt whose PolicyNo has no Policy row still appears, with null Company and
            // ClientName, because the client join goes through the policy. Rows sort by payment
            // date, then by receipt number.
            return dataLibrary.ExecuteQuery("PremiumDepositRegister", @"SELECT pp.PaidOn, pp.ReceiptNo, pp.PolicyNo, c.ClientName, p.Company, pp.DueDate, pp.Amount
                FROM PremiumPaid pp LEFT JOIN Policy p ON p.PolicyNo = pp.PolicyNo LEFT JOIN Client c ON c.ClientCode = p.ClientCode
                WHERE pp.PaidOn BETWEEN @FromDate AND @ToDate ORDER BY pp.PaidOn, pp.ReceiptNo", parameters);
        }
    }
}
