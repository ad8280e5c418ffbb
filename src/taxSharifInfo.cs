/*
 * Loads the taxSharitSettings row, that is the tax code, client identifiers, grant type, user
 * name, password and scope, into static strings and a status flag when constructed. Only the first
 * row is used; an empty table or any error leaves every field as it was, because the empty catch
 * discards exceptions.
 */
using System;
using System.Linq;

namespace accounting
{
    class taxSharifInfo
    {
        public taxSharifInfo()
        {
            // Clearing the cached table stops Fill from appending beside rows from an earlier
            // load, so Rows[0] is the row just read.
            if (data.ds.Tables.Contains("taxSharitSettings"))
                data.ds.Tables["taxSharitSettings"].Clear();
            try
            {
                using (data.da = new System.Data.SqlClient.SqlDataAdapter("select * from taxSharitSettings", data.con))
                {
                    data.da.Fill(data.ds, "taxSharitSettings");
                    if (data.ds.Tables["taxSharitSettings"].Rows.Count > 0)
                    {
                        taxCode = data.ds.Tables["taxSharitSettings"].Rows[0]["taxCode"].ToString();
                        client_id = data.ds.Tables["taxSharitSettings"].Rows[0]["client_id"].ToString();
                        client_secret = data.ds.Tables["taxSharitSettings"].Rows[0]["client_secret"].ToString();
                        grant_type = data.ds.Tables["taxSharitSettings"].Rows[0]["grant_type"].ToString();
                        username = data.ds.Tables["taxSharitSettings"].Rows[0]["username"].ToString();
                        password = data.ds.Tables["taxSharitSettings"].Rows[0]["password"].ToString();
                        scope = data.ds.Tables["taxSharitSettings"].Rows[0]["scope"].ToString();  
                        // status is converted last; a null cell throws, the empty catch hides it,
                        // and the strings above keep their new values while status keeps its old
                        // one.
                        status = Convert.ToBoolean(data.ds.Tables["taxSharitSettings"].Rows[0]["status"]);
                    }
                }
            }
            catch { }
        }
        public static string taxCode = "";
        public static string client_id = "";
        public static string client_secret = "";
        public static string grant_type = "";
        public static string username = "";
        public static string password = "";
        public static string scope = "";
        public static bool status = false;
    }
}
