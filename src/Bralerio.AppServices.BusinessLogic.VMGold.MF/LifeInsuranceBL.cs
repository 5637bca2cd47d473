/*
 * Returns life policies with the client's name and the premium scaled to a year, for one client or
 * for every client, in one query on the injected DataLib.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Life policies of the client, or of all clients when ClientCode is null
    /// </summary>
    public class LifeInsuranceBL
    {
        private DataLib dataLibrary = null;

        public LifeInsuranceBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // The LEFT JOIN keeps a policy whose ClientCode has no Client row, with a null
            // ClientName. AnnualPremium is Premium * 12 / ModeMonths, so Premium 5000 with a
            // ModeMonths of 3 gives 20000.00.
            return dataLibrary.ExecuteQuery("LifeInsurance", @"SELECT c.ClientName, p.PolicyNo, p.Company, p.PlanName, p.SumAssured, p.Premium, p.ModeMonths, ROUND(p.Premium * 12 / p.ModeMonths, 2) AS AnnualPremium, p.StartDate, p.EndDate
                FROM Policy p LEFT JOIN Client c ON c.ClientCode = p.ClientCode
                WHERE p.PolicyType = 'LIFE' AND (@ClientCode IS NULL OR p.ClientCode = @ClientCode) ORDER BY c.ClientName, p.PolicyNo", parameters);
        }
    }
}
