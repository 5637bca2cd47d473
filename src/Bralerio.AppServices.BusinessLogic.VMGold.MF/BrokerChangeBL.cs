/*
 * Lists folio broker changes dated within the period, naming the old and new broker and the client
 * of the folio.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Broker changes of folios in the period
    /// </summary>
    public class BrokerChangeBL
    {
        private DataLib dataLibrary = null;

        public BrokerChangeBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Every join is a LEFT JOIN, so a change is still listed when its folio, client or
            // either broker code is not found; the unknown names come back null. BETWEEN includes
            // both end dates.
            return dataLibrary.ExecuteQuery("BrokerChange", @"SELECT b.ChangeDate, b.FolioNo, c.ClientName, o.BrokerName AS OldBroker, n.BrokerName AS NewBroker
                FROM BrokerChange b LEFT JOIN Folio f ON f.FolioNo = b.FolioNo LEFT JOIN Client c ON c.ClientCode = f.ClientCode
                LEFT JOIN Broker o ON o.BrokerCode = b.OldBrokerCode LEFT JOIN Broker n ON n.BrokerCode = b.NewBrokerCode
                WHERE b.ChangeDate BETWEEN @FromDate AND @ToDate ORDER BY b.ChangeDate", parameters);
        }
    }
}
