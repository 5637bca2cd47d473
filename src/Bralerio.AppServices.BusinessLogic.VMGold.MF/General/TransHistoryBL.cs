/*
 * Shows every transaction of @FolioNo, whatever its status, with the folio's running unit balance
 * in that scheme after each row.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// All transactions of the folio with the units held in their scheme after each
    /// </summary>
    public class TransHistoryBL
    {
        private DataLib dataLibrary = null;

        public TransHistoryBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The window sum runs per SchemeCode in date and id order, adding Sign * Units only
            // for OK rows. Other rows show up but leave the balance unchanged. Example: buying 10
            // units and then redeeming 4 gives 10 and then 6.
            return dataLibrary.ExecuteQuery("TransHistory", @"SELECT TranDate, SchemeName, TranType, Status, Amount, Units, NAV,
                ROUND(SUM(CASE WHEN Status = 'OK' THEN Sign * Units ELSE 0 END) OVER (PARTITION BY SchemeCode ORDER BY TranDate, TranId), 4) AS Balance
                FROM Tran WHERE FolioNo = @FolioNo ORDER BY TranDate, TranId", parameters);
        }
    }
}
