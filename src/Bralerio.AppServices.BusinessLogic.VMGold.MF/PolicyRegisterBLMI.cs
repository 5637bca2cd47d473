/*
 * Lists every policy of any PolicyType whose StartDate falls in the period, joined to its client
 * and broker names, in one query on the DataLib held from the constructor.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Policies starting in the period
    /// </summary>
    public class PolicyRegisterBLMI
    {
        private DataLib dataLibrary = null;

        public PolicyRegisterBLMI(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // BETWEEN includes both @FromDate and @ToDate. The LEFT JOINs set ClientName or
            // BrokerName to null instead of dropping a policy that has no match.
            return dataLibrary.ExecuteQuery("PolicyRegister", @"SELECT p.StartDate, p.PolicyNo, p.PolicyType, c.ClientName, p.Company, p.PlanName, p.SumAssured, p.Premium, b.BrokerName
                FROM Policy p LEFT JOIN Client c ON c.ClientCode = p.ClientCode LEFT JOIN Broker b ON b.BrokerCode = p.BrokerCode
                WHERE p.StartDate BETWEEN @FromDate AND @ToDate ORDER BY p.StartDate, p.PolicyNo", parameters);
        }
    }
}
