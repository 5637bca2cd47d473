// Stand-in for the maker's framework (Bralerio.Shared.DataAccess): the connection string named in web.config,
// one SQLite database a firm, and the query member that the reports call.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Bralerio.Shared.Report;
using Microsoft.Data.Sqlite;

namespace Bralerio.Shared.DataAccess
{
    public class DataLib
    {
        private string dataSource = null;

        /// <summary>
        /// The firm whose database is used (such as FM00001); null for the system database
        /// </summary>
        public string DBInUse { get; set; }

        public DataLib(string dbSourceKey, string configFilePath)
        {
            XElement entry = XDocument.Load(Path.Combine(configFilePath, "web.config")).Descendants("connectionStrings").Elements("add")
                .First(add => (string)add.Attribute("name") == dbSourceKey);
            dataSource = Path.Combine(configFilePath, new SqliteConnectionStringBuilder((string)entry.Attribute("connectionString")).DataSource);
        }

        /// <summary>
        /// Runs the SQL with the parameters bound by name (@Name) and returns its rows as one table
        /// </summary>
        public DataMembers ExecuteQuery(string tableName, string sql, ProcessParameters parameters)
        {
            string file = DBInUse == null ? dataSource : Path.Combine(Path.GetDirectoryName(dataSource), DBInUse + ".db");
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                foreach (ProcessParameter parameter in parameters)
                {
                    command.Parameters.AddWithValue("@" + parameter.Name, ToDbValue(parameter.Value));
                }
                connection.Open();
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    // columns of object keep each value as SQLite typed it, so no fraction is lost
                    DataTable table = new DataTable(tableName);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        table.Columns.Add(reader.GetName(i), typeof(object));
                    }
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        table.Rows.Add(values);
                    }
                    DataMembers dataMembers = new DataMembers();
                    dataMembers.Tables.Add(table);
                    return dataMembers;
                }
            }
        }

        /// <summary>
        /// Dates, as DateTime or as dd/MMM/yyyy, go as yyyy-MM-dd, the form the schema keeps them in
        /// </summary>
        private static object ToDbValue(object value)
        {
            DateTime date;
            if (value == null)
            {
                return DBNull.Value;
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            if (value is string && DateTime.TryParseExact((string)value, "dd/MMM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            return value;
        }
    }
}
