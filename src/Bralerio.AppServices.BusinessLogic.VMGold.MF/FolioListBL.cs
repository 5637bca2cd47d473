/*
 * Lists folios with client and broker names, for one client or for every client, ordered by client
 * name and folio number.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Folios of the client, or of all clients when ClientCode is null
    /// </summary>
    public class FolioListBL
    {
        private DataLib dataLibrary = null;

        public FolioListBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // When @ClientCode is null the first test is true for every row, so the filter is
            // dropped and all folios return; otherwise only exact code matches remain.
            return dataLibrary.ExecuteQuery("FolioList", @"SELECT f.FolioNo, f.ClientCode, c.ClientName, b.BrokerName FROM Folio f LEFT JOIN Client c ON c.ClientCode = f.ClientCode LEFT JOIN Broker b ON b.BrokerCode = f.BrokerCode
                WHERE @ClientCode IS NULL OR f.ClientCode = @ClientCode ORDER BY c.ClientName, f.FolioNo", parameters);
        }
    }
}
