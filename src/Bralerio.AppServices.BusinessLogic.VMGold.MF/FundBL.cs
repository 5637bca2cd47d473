/*
 * Totals each fund's money in and out over the period from settled transactions, using each row's
 * Sign to tell the direction.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Inflow and outflow of each fund in the period
    /// </summary>
    public class FundBL
    {
        private DataLib dataLibrary = null;

        public FundBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Only rows with Status OK and a fund name count. Example with signs 1 and -1: amounts
            // of 100 in and 40 out give Inflow 100, Outflow 40 and NetInflow 60. A row with Sign 0
            // falls in neither column.
            return dataLibrary.ExecuteQuery("Fund", @"SELECT FundName, ROUND(SUM(CASE WHEN Sign > 0 THEN Amount ELSE 0 END), 2) AS Inflow, ROUND(SUM(CASE WHEN Sign < 0 THEN Amount ELSE 0 END), 2) AS Outflow,
                ROUND(SUM(Sign * Amount), 2) AS NetInflow FROM Tran WHERE Status = 'OK' AND TranDate BETWEEN @FromDate AND @ToDate AND FundName IS NOT NULL
                GROUP BY FundName ORDER BY FundName", parameters);
        }
    }
}
