/*
 * Lists the STP plans whose run covers @AsOnDate, read from PlanDetail and ordered by plan id.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// STPs running on AsOnDate
    /// </summary>
    public class ActiveSTPBL
    {
        private DataLib dataLibrary = null;

        public ActiveSTPBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Both ends count: a plan whose StartDate or EndDate equals @AsOnDate is listed.
            return dataLibrary.ExecuteQuery("ActiveSTP", @"SELECT PlanId, ClientName, FolioNo, SchemeName AS FromScheme, ToSchemeName AS ToScheme, Amount, StartDate, EndDate FROM PlanDetail
                WHERE PlanType = 'STP' AND StartDate <= @AsOnDate AND @AsOnDate <= EndDate ORDER BY PlanId", parameters);
        }
    }
}
