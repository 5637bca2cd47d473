/*
 * Lists settled switch-out and switch-in transactions between @FromDate and @ToDate, ordered by
 * date and id.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// Switches out and in in the period
    /// </summary>
    public class SwitchBL
    {
        private DataLib dataLibrary = null;

        public SwitchBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Both legs, SWO and SWI, come from one query, so a switch shows as two rows and is
            // not paired here.
            return dataLibrary.ExecuteQuery("Switch", @"SELECT TranDate, FolioNo, ClientName, SchemeName, TranType, Amount, Units FROM Tran
                WHERE Status = 'OK' AND TranType IN ('SWO', 'SWI') AND TranDate BETWEEN @FromDate AND @ToDate ORDER BY TranDate, TranId", parameters);
        }
    }
}
