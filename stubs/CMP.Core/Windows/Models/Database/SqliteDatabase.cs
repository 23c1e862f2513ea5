// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using CMP.Core.Windows.Helpers;
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace CMP.Core.Windows.Models.Database
{
    /// <summary>
    /// One SQLite file; each call opens its own connection.
    /// </summary>
    public class SqliteDatabase
    {
        private readonly string connectionString;

        /// <summary>
        /// The program's default database file, Data/Database/Database.db, made when missing.
        /// </summary>
        public SqliteDatabase()
        {
            Directory.CreateDirectory(DefaultFolder);
            var filePath = Path.Combine(DefaultFolder, "Database.db");
            if (!File.Exists(filePath))
                SqliteConnection.CreateFile(filePath);

            connectionString = "Data Source=" + filePath;
        }

        /// <summary>
        /// An existing database file.
        /// </summary>
        public SqliteDatabase(string filePath)
        {
            connectionString = "Data Source=" + filePath + ";FailIfMissing=True";
        }

        private static string DefaultFolder => Path.Combine(StartupHelper.DataFolder, "Database");

        public Task ExecuteNonQuery(string sql)
        {
            return Task.Run(() => Execute(sql, new Dictionary<string, object>(), command => command.ExecuteNonQuery()));
        }

        /// <summary>
        /// Inserts one row, its values as parameters, and returns the new row's id.
        /// </summary>
        public Task<long> Insert(string table, Dictionary<string, object> values)
        {
            var sql = $"INSERT INTO {table} ({string.Join(", ", values.Keys)}) VALUES ({string.Join(", ", values.Keys.Select(k => "@" + k))}); SELECT last_insert_rowid();";
            return Task.Run(() => Convert.ToInt64(Execute(sql, values, command => command.ExecuteScalar())));
        }

        public DataTable RetrieveData(string sql)
        {
            var table = new DataTable();
            Execute(sql, new Dictionary<string, object>(), command => new SqliteDataAdapter(command).Fill(table));
            return table;
        }

        public List<string> GetDatabasesFilesPaths(string folder)
        {
            return Directory.GetFiles(folder ?? DefaultFolder, "*.db").OrderBy(x => x).ToList();
        }

        private object Execute(string sql, Dictionary<string, object> parameters, Func<SqliteCommand, object> run)
        {
            using (var connection = new SqliteConnection(connectionString))
            using (var command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                foreach (var parameter in parameters)
                    command.Parameters.AddWithValue("@" + parameter.Key, parameter.Value);

                return run(command);
            }
        }
    }
}
