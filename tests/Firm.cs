/*
 * Builds one temporary firm database shared by all tests and runs a bridge the way the reporting
 * agent does, flattening its single table into lines. Folder is created first; DataLib then reads
 * web.config from it and queries FM00001.db there.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.Report;
using Microsoft.Data.Sqlite;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// The firm FM00001 of the tests in a temporary folder: web.config, and FM00001.db made from VMGoldMF.sql and Seed.sql
    /// </summary>
    static class Firm
    {
        public static readonly string Folder = Create();

        /// <summary>
        /// Must follow Folder, because static fields initialise in textual order and this
        /// constructor reads web.config from Folder.
        /// </summary>
        public static readonly DataLib DataLib = new DataLib("VMGSys", Folder) { DBInUse = "FM00001" };

        private static string Create()
        {
            string folder = Directory.CreateTempSubdirectory("VMGoldMF").FullName;
            // The connection string gives DataLib its folder; setting DBInUse sends every query to
            // FM00001.db beside it instead.
            File.WriteAllText(Path.Combine(folder, "web.config"),
                "<configuration><connectionStrings><add name=\"VMGSys\" connectionString=\"Data Source=VMGSys.db\" /></connectionStrings></configuration>");
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(folder, "FM00001.db")))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                // The schema and then the seed data are joined into one command text, which runs
                // all their statements in order.
                command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "VMGoldMF.sql")) + File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Seed.sql"));
                command.ExecuteNonQuery();
            }
            return folder;
        }

        /// <summary>
        /// Runs the bridge as the reporting agent does: its table's name and columns, then each row, values joined by |
        /// </summary>
        public static string[] Run(IReportProcess bridge, params object[] nameValues)
        {
            ProcessParameters parameters = new ProcessParameters();
            // Arguments alternate between name and value; an odd count throws at the missing
            // value.
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                parameters.Add(new ProcessParameter((string)nameValues[i], nameValues[i + 1]));
            }
            // Single throws unless the bridge returns exactly one table.
            DataTable table = bridge.ProcessData(parameters).Tables.Cast<DataTable>().Single();
            // Convert.ToString gives an empty string for DBNull, so a null value shows as an empty
            // field between bars.
            return new[] { table.TableName + ": " + string.Join("|", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) }
                .Concat(table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture))))).ToArray();
        }
    }
}
