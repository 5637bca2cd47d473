/*
 * Lists settled purchase and SIP transactions up to @AsOnDate that carry an upfront rate but have
 * no upfront brokerage received by that day.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// Upfront brokerage receivable on business up to AsOnDate and not received by then
    /// </summary>
    public class UBOutstandingBL
    {
        private DataLib dataLibrary = null;

        public UBOutstandingBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Brokerage is matched by TranId, and only receipts on or before @AsOnDate settle a
            // transaction, so one received later still shows as outstanding. Example: 50000 at a
            // rate of 1 leaves 500 receivable.
            return dataLibrary.ExecuteQuery("UBOutstanding", @"SELECT t.TranDate, t.TranId, t.FolioNo, t.SchemeName, t.Amount, ROUND(t.Amount * t.UpfrontRate / 100, 2) AS Receivable FROM Tran t
                WHERE t.Status = 'OK' AND t.TranType IN ('PUR', 'SIP') AND t.TranDate <= @AsOnDate AND t.UpfrontRate > 0 AND NOT EXISTS (SELECT 1 FROM Brokerage b
                WHERE b.BrokerageType = 'UPFRONT' AND b.TranId = t.TranId AND b.ReceivedOn <= @AsOnDate) ORDER BY t.TranDate, t.TranId", parameters);
        }
    }
}
