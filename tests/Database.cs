using System.Data.SqlServerCe;
using System.IO;
using JalmeTro.MobileLibrary.Configuration;

namespace Tests
{
    /// <summary>A fresh database file made from the shipped schema.</summary>
    public static class Database
    {
        public static string Create()
        {
            Configuration.LoadConfig("app.config");
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sdf");
            string connectionString = "Data Source=" + path;
            using (var connection = new SqlCeConnection(connectionString))
            using (var command = new SqlCeCommand(File.ReadAllText(Path.Combine(Configuration.AppPath, "schema.sql")), connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            return connectionString;
        }

        public static void Execute(string connectionString, string sql, params object[] values)
        {
            using (var connection = new SqlCeConnection(connectionString))
            using (var command = new SqlCeCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.Add(new SqlCeParameter("p" + i, values[i]));
                }
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
