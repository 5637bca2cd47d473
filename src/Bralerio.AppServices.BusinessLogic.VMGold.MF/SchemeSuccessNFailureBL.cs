/*
 * Counts, for each scheme, the transactions in the period with status 'OK' and those with status
 * 'REJECTED' or 'REVERSED', in one grouped query on the stored DataLib.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Successful and failed transactions of each scheme in the period
    /// </summary>
    public class SchemeSuccessNFailureBL
    {
        private DataLib dataLibrary = null;

        public SchemeSuccessNFailureBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Each comparison yields 1 or 0, so SUM counts the matches, and any other status falls
            // in neither column. Rows with a null SchemeName are skipped, and rows are grouped by
            // SchemeCode.
            return dataLibrary.ExecuteQuery("SchemeSuccessNFailure", @"SELECT SchemeName, SUM(Status = 'OK') AS Successful, SUM(Status IN ('REJECTED', 'REVERSED')) AS Failed FROM Tran
                WHERE TranDate BETWEEN @FromDate AND @ToDate AND SchemeName IS NOT NULL GROUP BY SchemeCode ORDER BY SchemeName", parameters);
        }
    }
}
