/*
 * Lists 'PUR' transactions with status 'OK' in the period, with amount, units, NAV and broker
 * name, from one query on the DataLib passed in.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Purchases in the period
    /// </summary>
    public class PurchaseBL
    {
        private DataLib dataLibrary = null;

        public PurchaseBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The LEFT JOIN keeps a purchase with no matching broker, with a null BrokerName.
            // TranId breaks ties within a day, so the row order is fixed.
            return dataLibrary.ExecuteQuery("Purchase", @"SELECT t.TranDate, t.FolioNo, t.ClientName, t.SchemeName, t.Amount, t.Units, t.NAV, b.BrokerName FROM Tran t LEFT JOIN Broker b ON b.BrokerCode = t.BrokerCode
                WHERE t.Status = 'OK' AND t.TranType = 'PUR' AND t.TranDate BETWEEN @FromDate AND @ToDate ORDER BY t.TranDate, t.TranId", parameters);
        }
    }
}
