/*
 * Lists the deposits whose maturity date falls between @FromDate and @ToDate, both ends included,
 * with the client's name.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Fixed and recurring deposits maturing in the period
    /// </summary>
    public class FDRDMathuritisBL
    {
        private DataLib dataLibrary = null;

        public FDRDMathuritisBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The LEFT JOIN keeps a deposit whose client code has no client row; its ClientName
            // comes back null.
            return dataLibrary.ExecuteQuery("FDRDMathuritis", @"SELECT d.MaturityDate, d.DepositNo, d.DepositType, c.ClientName, d.Company, d.Amount, d.InterestRate, d.MaturityAmount
                FROM Deposit d LEFT JOIN Client c ON c.ClientCode = d.ClientCode WHERE d.MaturityDate BETWEEN @FromDate AND @ToDate ORDER BY d.MaturityDate", parameters);
        }
    }
}
