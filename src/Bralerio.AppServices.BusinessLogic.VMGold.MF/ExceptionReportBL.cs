/*
 * Finds transactions in the period whose folio number has no row in Folio, ordered by date and id.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Transactions in the period whose folio is unknown
    /// </summary>
    public class ExceptionReportBL
    {
        private DataLib dataLibrary = null;

        public ExceptionReportBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // NOT EXISTS also catches a transaction with a null FolioNo, since an equality with
            // null never matches a folio. BETWEEN includes both end dates.
            return dataLibrary.ExecuteQuery("ExceptionReport", @"SELECT t.TranDate, t.TranId, t.FolioNo, t.SchemeName, t.TranType, t.Amount FROM Tran t
                WHERE t.TranDate BETWEEN @FromDate AND @ToDate AND NOT EXISTS (SELECT 1 FROM Folio f WHERE f.FolioNo = t.FolioNo) ORDER BY t.TranDate, t.TranId", parameters);
        }
    }
}
