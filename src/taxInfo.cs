/*
 * Loads tax settings from the first row of taxSettings into static fields when constructed. Any
 * failure is swallowed, leaving the fields at their earlier values.
 */
using System;
using System.Linq;

namespace accounting
{
    class taxInfo
    {
        public taxInfo()
        {
            // Clearing the cached table first keeps Fill from adding rows beside old ones, so
            // Rows[0] is the row just read.
            if (data.ds.Tables.Contains("taxSettings"))
                data.ds.Tables["taxSettings"].Clear();
            try
            {
                using (data.da = new System.Data.SqlClient.SqlDataAdapter("select * from taxSettings", data.con))
                {
                    data.da.Fill(data.ds, "taxSettings");
                    if (data.ds.Tables["taxSettings"].Rows.Count > 0)
                    {
                        memoryId = data.ds.Tables["taxSettings"].Rows[0]["code"].ToString();
                        privateKeyFile = data.ds.Tables["taxSettings"].Rows[0]["privateCode"].ToString();
                        certificateFile = data.ds.Tables["taxSettings"].Rows[0]["stamp"].ToString();
                        // Convert.ToBoolean on a null cell throws, which the empty catch absorbs
                        // after the three strings above were already set.
                        status = Convert.ToBoolean(data.ds.Tables["taxSettings"].Rows[0]["status"]);
                    }
                }
            }
            catch { }
        }
        public static string memoryId = "";
        public static string privateKeyFile = "";
        public static string certificateFile = "";
        public static bool status = false;
    }
}
