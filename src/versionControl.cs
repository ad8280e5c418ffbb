/*
 * Asks a remote update database whether any published serial version is greater than this build's
 * version, and returns 1 if so and 0 otherwise.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace accounting
{
    class versionControl
    {
        SqlDataAdapter da = new SqlDataAdapter();
        SqlConnection con = new SqlConnection(@"Data Source=203.0.113.10;Initial Catalog=update_server;Persist Security Info=True;User ID=accounting;Password=<password>;Connection Timeout=5");
        DataTable dtVersion = new DataTable();
        string version = "1.00.00";
        public static bool demostatus = false;
        public static int maxDocument = 50;

        /// <summary>
        /// The ver argument is overwritten with the built-in version minus its dots, e.g. "1.00.00"
        /// becomes "10000", so the caller's value has no effect; Fill opens and closes the
        /// connection itself.
        /// </summary>
        public int versionChecking(string ver)
        {
            ver = version.Replace(".", "");
            dtVersion.Clear();
            da = new SqlDataAdapter("select serialVersion from updates where serialVersion >@ver", con);
            da.SelectCommand.Parameters.AddWithValue("@ver", ver);
            da.Fill(dtVersion);
            if (dtVersion.Rows.Count > 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }
}
