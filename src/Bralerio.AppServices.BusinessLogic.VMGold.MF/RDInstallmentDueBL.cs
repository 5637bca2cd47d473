/*
 * Lists 'RD' schedule rows due in the period with the deposit's number, company and amount and the
 * client's name, using one query on the stored DataLib.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Recurring deposit instalments due in the period
    /// </summary>
    public class RDInstallmentDueBL
    {
        private DataLib dataLibrary = null;

        public RDInstallmentDueBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Schedule.Id is matched to DepositNo, and the inner join drops a schedule row that
            // has no deposit. The deposit's Amount repeats on each of its due rows.
            return dataLibrary.ExecuteQuery("RDInstallmentDue", @"SELECT s.DueDate, d.DepositNo, c.ClientName, d.Company, d.Amount FROM Schedule s JOIN Deposit d ON d.DepositNo = s.Id LEFT JOIN Client c ON c.ClientCode = d.ClientCode
                WHERE s.Kind = 'RD' AND s.DueDate BETWEEN @FromDate AND @ToDate ORDER BY s.DueDate, d.DepositNo", parameters);
        }
    }
}
