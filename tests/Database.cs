/*
 * Builds a throwaway database for each test and runs SQL against it. Create picks a random temp
 * file path, loads app.config, stores the path in the Database setting and runs the schema script.
 * It returns the connection string that Execute and the tests then use.
 */
using System.Data.SqlServerCe;
using System.IO;
using JalmeTro.MobileLibrary.Configuration;

namespace Tests
{
    /// <summary>A fresh database file made from the shipped schema.</summary>
    public static class Database
    {
        /// <summary>Makes the database and points the Database setting at it.</summary>
        public static string Create()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sdf");
            Configuration.LoadConfig("app.config");
            Configuration.AppSettings["Database"] = path;
            string connectionString = "Data Source=" + path;
            Execute(connectionString, File.ReadAllText(Path.Combine(Configuration.AppPath, "schema.sql")));
            return connectionString;
        }

        public static void Execute(string connectionString, string sql, params object[] values)
        {
            using (var connection = new SqlCeConnection(connectionString))
            using (var command = new SqlCeCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    // Values bind by position as p0, p1 and so on, and the SQL text refers to them
                    // by those names.
                    command.Parameters.Add(new SqlCeParameter("p" + i, values[i]));
                }
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
