/*
 * Finds clients who took more money out through redemptions and SWPs than they put in through
 * purchases and SIPs during the period.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Clients who redeemed more than they invested in the period
    /// </summary>
    public class GrowyourbussinessBL
    {
        private DataLib dataLibrary = null;

        public GrowyourbussinessBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The inner query sums each client's settled redeemed and invested amounts; the outer
            // query keeps only clients who redeemed more and sorts the largest gap first. Example:
            // Redeemed 5000 and Invested 2000 give NotReinvested 3000.
            return dataLibrary.ExecuteQuery("Growyourbussiness", @"SELECT ClientName, Phone, Redeemed, Invested, ROUND(Redeemed - Invested, 2) AS NotReinvested FROM (SELECT c.ClientName, c.Phone,
                ROUND(SUM(CASE WHEN t.TranType IN ('RED', 'SWP') THEN t.Amount ELSE 0 END), 2) AS Redeemed, ROUND(SUM(CASE WHEN t.TranType IN ('PUR', 'SIP') THEN t.Amount ELSE 0 END), 2) AS Invested
                FROM Tran t JOIN Client c ON c.ClientCode = t.ClientCode WHERE t.Status = 'OK' AND t.TranDate BETWEEN @FromDate AND @ToDate GROUP BY c.ClientCode)
                WHERE Redeemed > Invested ORDER BY NotReinvested DESC", parameters);
        }
    }
}
