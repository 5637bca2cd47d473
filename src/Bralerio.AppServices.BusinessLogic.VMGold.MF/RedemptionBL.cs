/*
 * Lists 'RED' transactions with status 'OK' in the period, reading client and scheme names
 * straight from Tran, in one query on the stored DataLib.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Redemptions in the period
    /// </summary>
    public class RedemptionBL
    {
        private DataLib dataLibrary = null;

        public RedemptionBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // BETWEEN includes both ends of the period, and TranId orders rows that share a day.
            return dataLibrary.ExecuteQuery("Redemption", @"SELECT TranDate, FolioNo, ClientName, SchemeName, Amount, Units, NAV FROM Tran
                WHERE Status = 'OK' AND TranType = 'RED' AND TranDate BETWEEN @FromDate AND @ToDate ORDER BY TranDate, TranId", parameters);
        }
    }
}
