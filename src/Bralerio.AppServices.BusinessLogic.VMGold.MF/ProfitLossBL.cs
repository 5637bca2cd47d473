/*
 * Reports each outflow in the period with its amount as the sale value. Its cost is its units
 * times the average price of the same folio and scheme's inflows up to that date, worked out in a
 * nested query.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Gain on each redemption, switch out, STP out and withdrawal in the period, at the average cost
    /// </summary>
    public class ProfitLossBL
    {
        private DataLib dataLibrary = null;

        public ProfitLossBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Only 'OK' rows count, with Sign < 0 picking outflows and Sign > 0 inflows, and
            // earlier outflows do not enter the average. Inflows of 100 units for 1000 and 50
            // units for 600 average 1600 / 150 = 10.6667, so selling 30 units for 350 gives
            // CostValue 320.00 and Gain 30.00. With no earlier inflow, cost and gain are null.
            return dataLibrary.ExecuteQuery("ProfitLoss", @"SELECT TranDate, FolioNo, ClientName, SchemeName, TranType, Units, SaleValue, CostValue, ROUND(SaleValue - CostValue, 2) AS Gain
                FROM (SELECT t.TranDate, t.TranId, t.FolioNo, t.ClientName, t.SchemeName, t.TranType, t.Units, t.Amount AS SaleValue,
                ROUND(t.Units * (SELECT SUM(a.Amount) / SUM(a.Units) FROM Tran a WHERE a.Status = 'OK' AND a.Sign > 0 AND a.FolioNo = t.FolioNo
                AND a.SchemeCode = t.SchemeCode AND a.TranDate <= t.TranDate), 2) AS CostValue
                FROM Tran t WHERE t.Status = 'OK' AND t.Sign < 0 AND t.TranDate BETWEEN @FromDate AND @ToDate) ORDER BY TranDate, TranId", parameters);
        }
    }
}
