// Stand-in for the maker's data layer (valreza.Data), on SQLite in place of SQL Server, which cannot
// run here. The connection string stays SQL Server's: its Data Source names the stand-in server, a
// folder, and its Initial Catalog the database, the SQLite file "<Initial Catalog>.db" in that folder.
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace valreza.Data {
    public class DBConnectionFactory {
        private string _connectionString;

        public DBConnectionFactory Setup(string connectionString) {
            _connectionString = connectionString;
            return this;
        }

        public DBConnection Create() => new DBConnection(_connectionString);
    }

    public class DBConnection {
        public IDbConnection Connection { get; }

        public DBConnection(string connectionString) {
            var builder = new SqlConnectionStringBuilder(connectionString);
            // Like SQL Server, a database that does not exist is not created.
            var sqliteBuilder = new SqliteConnectionStringBuilder {
                DataSource = GetDatabaseFile(builder.DataSource, builder.InitialCatalog),
                FailIfMissing = true
            };
            Connection = new SqliteConnection(sqliteBuilder.ConnectionString);
        }

        public void Open() => Connection.Open();

        /// <summary>
        /// The file of a database on the stand-in server; the SMO stand-in uses the same rule.
        /// </summary>
        public static string GetDatabaseFile(string server, string database) => Path.Combine(server, database + ".db");
    }

    public static class Statics {
        private static readonly Regex SelectTop = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// T-SQL's "SELECT TOP n ..." becomes SQLite's "SELECT ... LIMIT n"; any other SQL is passed
        /// as it is.
        /// </summary>
        public static IDbCommand GetCommand(string sql, IDbConnection connection) {
            var command = connection.CreateCommand();
            command.CommandText = SelectTop.Replace(sql, "SELECT $2 LIMIT $1");
            return command;
        }
    }
}
