/*
 * Owns the one SQL server process of the "db" collection and the program's static connection
 * state. server, FinancialYear and data.con are process-wide, so every class in that collection
 * shares them and xUnit runs those classes one after another. Run and Scalar open a new connection
 * per call from ConnectionString, which needs server.serverName set by the constructor first.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace accounting.Tests
{
    // Starts the SQL Server stand-in on a free port with a fresh folder, creates FinancialYears the
    // way Form1_Load does and the year catalog from database/accounting.sql, seeds a store, the
    // settings and a user, and sets what the licence check and the login would have set.
    public class Database : IDisposable
    {
        /// <summary>
        /// Catalog is "accounting" with Year appended; both match the financialAppYears row
        /// inserted below.
        /// </summary>
        public const string Year = "1403", Catalog = "accounting1403";
        readonly Process process;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "accounting-" + Guid.NewGuid().ToString("N"));

        public Database()
        {
            int port = FreePort();
            Directory.CreateDirectory(Folder);
            string dll = Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../../stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll"));
            process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" " + port + " \"" + Folder + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Waits for the server's first output line, so no statement is sent before it is up.
            process.StandardOutput.ReadLine();
            // "host,port" is how SqlClient takes a port in Data Source.
            server.serverName = "127.0.0.1," + port;
            server.databaseName = "accounting";
            server.localServerStatus = "no";
            Run(null, "CREATE DATABASE [FinancialYears]");
            Run("FinancialYears", "ALTER DATABASE [FinancialYears]\r\n COLLATE Persian_100_CI_AS_KS_WS");
            Run("FinancialYears", "CREATE TABLE [dbo].[financialAppYears](\r\n\t[id] [int] IDENTITY(1,1) NOT NULL,\r\n\t[databaseApp] [varchar](50) NULL,\r\n\t[storeCode] [varchar](10) NULL,\r\n\t[year] [varchar](10) NULL,\r\n\t[name] [varchar](100) NULL,\r\n\t[fromYear] [varchar](10) NULL,\r\n\t[toYear] [varchar](10) NULL,\r\n\t[info] [varchar](250) NULL,\r\n\t[status] [bit] NULL,\r\n\t[userEntry] [varchar](10) NULL,\r\n\t[historyEntry] [varchar](10) NULL\r\n) ON [PRIMARY] ");
            Run("FinancialYears", "insert into financialAppYears (databaseApp, storeCode, year, name, fromYear, toYear, status) values ('accounting', '1', '1403', N'سال 1403', '1403/01/01', '1403/12/29', 1)");
            Run(null, "CREATE DATABASE [" + Catalog + "]");
            // The script is split at lines starting with GO because GO separates batches for the
            // tools and is not T-SQL. Pieces that are only whitespace are skipped.
            foreach (string batch in File.ReadAllText(Path.Combine(Application.StartupPath, "database", "accounting.sql")).Split(new[] { "\nGO" }, StringSplitOptions.RemoveEmptyEntries))
                if (batch.Trim() != "") Run(Catalog, batch);
            Run(Catalog, "insert into story (code, name, phone, mobile) values ('1', N'فروشگاه نمونه', '021-1234', '0912-1234')");
            Run(Catalog, "insert into settings default values");
            Run(Catalog, "insert into users (code, storeCode, username, password, fullName, userTypeCode, userType, status) values ('1', '1', 'admin', '1234', N'مدیر', '1', N'مدیر', 1)");
            // These match the financialAppYears row: year 1403 over its whole financial year.
            FinancialYear.CatalogDataBase = Catalog;
            FinancialYear.financialYear = Year;
            FinancialYear.beginHistoryOfFinancialYear = "1403/01/01";
            FinancialYear.endHistoryOffFinancialYear = "1403/12/29";
            Login();
        }

        public static int FreePort()
        {
            // Port 0 lets the operating system pick a free loopback port; the listener is stopped
            // so the child process can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// A null catalog leaves out Initial Catalog, which the CREATE DATABASE calls need.
        /// Connection Timeout=5 makes an unreachable server fail within five seconds.
        /// </summary>
        public static string ConnectionString(string catalog) =>
            "Data Source=" + server.serverName + (catalog == null ? "" : ";Initial Catalog=" + catalog) + ";Persist Security Info=True;User ID=accounting;Password=YOUR_DB_PASSWORD;Connection Timeout=5";

        // What the login and Form1_Load set after a valid key.
        public static void Login()
        {
            // data.con is the program's shared connection. loginUser returns an empty string only
            // for a valid login, and store and setting are constructed to load their static
            // fields.
            data.con = new SqlConnection(ConnectionString(Catalog));
            Assert.Equal("", userAccount.loginUser("1", "admin", "1234"));
            new store();
            new setting();
        }

        public static void Run(string catalog, string sql, params object[] values)
        {
            using (var con = new SqlConnection(ConnectionString(catalog)))
            using (var com = new SqlCommand(sql, con))
            {
                // Values bind to @p0, @p1 and so on by position.
                for (int i = 0; i < values.Length; i++) com.Parameters.AddWithValue("@p" + i, values[i]);
                con.Open();
                com.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Always runs on Catalog, and returns null when the query yields no rows.
        /// </summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (var con = new SqlConnection(ConnectionString(Catalog)))
            using (var com = new SqlCommand(sql, con))
            {
                for (int i = 0; i < values.Length; i++) com.Parameters.AddWithValue("@p" + i, values[i]);
                con.Open();
                return com.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            // data.con is replaced and the pools are cleared so no pooled connection points at the
            // server that is about to be killed.
            data.con = new SqlConnection();
            SqlConnection.ClearAllPools();
            process.Kill();
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// Binds the "db" name to one Database, built once for every class marked [Collection("db")]
    /// and disposed after the last one.
    /// </summary>
    [CollectionDefinition("db")]
    public class DatabaseCollection : ICollectionFixture<Database> { }
}
