using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF.General
{
    /// <summary>
    /// Instalments of the plan due on or before AsOnDate and the transactions that received them
    /// </summary>
    public class SIPReconciliationDetailPageBL
    {
        private DataLib dataLibrary = null;

        public SIPReconciliationDetailPageBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            return dataLibrary.ExecuteQuery("SIPReconciliationDetailPage", @"SELECT DueDate, ReceivedOn, Amount FROM SIPInstalment WHERE PlanId = @PlanId AND DueDate <= @AsOnDate ORDER BY DueDate", parameters);
        }
    }
}
