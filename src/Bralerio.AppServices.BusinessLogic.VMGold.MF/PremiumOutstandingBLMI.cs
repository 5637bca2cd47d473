/*
 * Lists each life premium due by AsOnDate and not paid by then, with policy and client details, in
 * due-date order, through DataLib.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Life premiums due on or before AsOnDate and unpaid by then
    /// </summary>
    public class PremiumOutstandingBLMI
    {
        private DataLib dataLibrary = null;

        public PremiumOutstandingBLMI(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // A premium paid after AsOnDate still counts as unpaid, so an earlier date can list
            // more rows than a later one. The LEFT JOIN keeps a premium whose client row is
            // absent.
            return dataLibrary.ExecuteQuery("PremiumOutstanding", @"SELECT l.PolicyNo, c.ClientName, p.Company, l.DueDate, p.Premium
                FROM LifePremium l JOIN Policy p ON p.PolicyNo = l.PolicyNo LEFT JOIN Client c ON c.ClientCode = p.ClientCode
                WHERE l.DueDate <= @AsOnDate AND (l.PaidOn IS NULL OR l.PaidOn > @AsOnDate) ORDER BY l.DueDate, l.PolicyNo", parameters);
        }
    }
}
