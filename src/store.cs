/*
 * On construction, loads the shop's profile from the first row of the story table into shared
 * static fields; when the table has no row it shows a message and leaves the fields as they were.
 */
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Management;

namespace accounting
{
     class store
    {
        public store()
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable dt = new DataTable();
            // This adapter replaces the one created above; the query has no filter or order, so
            // with several rows the first one returned is used.
            da = new SqlDataAdapter("select * from story", data.con);
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                maliCode = dt.Rows[0]["maliCode"].ToString();
                economicCode = dt.Rows[0]["economicCode"].ToString();
                zipCode = dt.Rows[0]["zipCode"].ToString();
                storeCode = dt.Rows[0]["code"].ToString();
                storeName = dt.Rows[0]["name"].ToString();
                storeInfo = dt.Rows[0]["info"].ToString();
                phone = dt.Rows[0]["phone"].ToString();
                // The phoneOne column is stored as fax, and the column named addriss feeds
                // address.
                fax = dt.Rows[0]["phoneOne"].ToString();
                mobile = dt.Rows[0]["mobile"].ToString();
                address = dt.Rows[0]["addriss"].ToString();
                state = dt.Rows[0]["state"].ToString();
                city = dt.Rows[0]["city"].ToString();
                site = dt.Rows[0]["webSite"].ToString();
                manager = dt.Rows[0]["mangerFullname"].ToString();
            }
            else MessageBox.Show(".فروشگاهی جهت ثبت فروش و سایر موارد ایجاد یا ثبت نشد", "پیام برنامه");
        }
        public static string maliCode = "", economicCode = "", zipCode = "", storeCode = "";
        public static string storeName = "", storeInfo = "", phone = "", fax = "", mobile = "", address = "",
                           site = "", manager = "", state = "", city = "";

        /// <summary>
        /// Not set by this constructor.
        /// </summary>
        public static byte[] image = null;
    }
}
