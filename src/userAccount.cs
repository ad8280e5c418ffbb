/*
 * Checks a login against the users table and, on success, stores the user's store, code, name and
 * type in static fields for the rest of the program. loginUser returns an empty string when the
 * user may enter and a message to show otherwise.
 */
using System;
using System.Linq;

namespace accounting
{
    class userAccount
    {

        public static string loginUser(string store, string username, string password)
        {
            // Clearing first stops Fill from appending to rows left by an earlier attempt, so
            // Rows[0] is a row matching this one.
            if (data.ds.Tables.Contains("loginUser"))
            {
                data.ds.Tables["loginUser"].Clear();
            }
            // Username, password and store code are passed as parameters, with null sent as empty
            // text; all three must match a row.
            data.da = new System.Data.SqlClient.SqlDataAdapter("select * from users where username=@username and  password=@password and storeCode=@storeCode", data.con);
            data.da.SelectCommand.Parameters.AddWithValue("@username", username ?? "");
            data.da.SelectCommand.Parameters.AddWithValue("@password", password ?? "");
            data.da.SelectCommand.Parameters.AddWithValue("@storeCode", store ?? "");
            data.da.Fill(data.ds, "loginUser");
            if (data.ds.Tables["loginUser"].Rows.Count > 0)
            {
                // A matching row whose status is false is refused, and the static fields keep
                // whatever an earlier successful login stored; Convert.ToBoolean on a null status
                // throws.
                if (Convert.ToBoolean(data.ds.Tables["loginUser"].Rows[0]["status"]))
                {
                    storeCode = data.ds.Tables["loginUser"].Rows[0]["storeCode"].ToString();
                    userId = data.ds.Tables["loginUser"].Rows[0]["code"].ToString();
                    fullName = data.ds.Tables["loginUser"].Rows[0]["fullName"].ToString();
                    userTypeCode = data.ds.Tables["loginUser"].Rows[0]["userTypeCode"].ToString();
                    userType = data.ds.Tables["loginUser"].Rows[0]["userType"].ToString(); 
                    return "";
                }
                else
                    return "کاربر مورد نظر مجوز ورود به سیستم را ندارد";
            }
            else
                return ".نام کاربری و رمز عبور وارد شده صحیح نمی باشد";

        }
    
        public static string storeCode = "";
        public static string userId = "";
        public static string fullName = "";
        public static string userTypeCode = "";
        public static string userType = "";

    }
}
