/*
 * Flags 'PUR' and 'SIP' transactions of 50000 or more in the period whose client has a null or
 * empty PAN, in one query on the stored DataLib.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Business of 50000 or more in the period by clients with no PAN
    /// </summary>
    public class SEBIComplianceBL
    {
        private DataLib dataLibrary = null;

        public SEBIComplianceBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // IFNULL(c.PAN, '') = '' treats a null PAN and an empty PAN alike. An amount of 49999
            // is left out and 50000 is kept. The inner join drops a transaction whose ClientCode
            // has no Client row.
            return dataLibrary.ExecuteQuery("SEBICompliance", @"SELECT t.TranDate, t.FolioNo, t.ClientName, t.SchemeName, t.Amount FROM Tran t JOIN Client c ON c.ClientCode = t.ClientCode
                WHERE t.Status = 'OK' AND t.TranType IN ('PUR', 'SIP') AND t.Amount >= 50000 AND IFNULL(c.PAN, '') = ''
                AND t.TranDate BETWEEN @FromDate AND @ToDate ORDER BY t.TranDate, t.TranId", parameters);
        }
    }
}
