/*
 * Lists settled purchase and SIP transactions in the period with an upfront rate, and the
 * brokerage each should earn.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// Upfront brokerage receivable on the business in the period
    /// </summary>
    public class UpfrontBrokerageReceivableBL
    {
        private DataLib dataLibrary = null;

        public UpfrontBrokerageReceivableBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Rows with a zero or null UpfrontRate fail the > 0 test. Example: an amount of 20000
            // at a rate of 0.5 gives Receivable 100.
            return dataLibrary.ExecuteQuery("UpfrontBrokerageReceivable", @"SELECT TranDate, TranId, FolioNo, SchemeName, Amount, UpfrontRate, ROUND(Amount * UpfrontRate / 100, 2) AS Receivable FROM Tran
                WHERE Status = 'OK' AND TranType IN ('PUR', 'SIP') AND UpfrontRate > 0 AND TranDate BETWEEN @FromDate AND @ToDate ORDER BY TranDate, TranId", parameters);
        }
    }
}
