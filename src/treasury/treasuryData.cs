using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace accounting.treasury
{
    /// <summary>
    /// The queries of the treasury screens: @storeCode, @userEntry and @historyEntry are bound to
    /// the store, the user and today, and @p0, @p1, … to the values given.
    /// </summary>
    static class treasuryData
    {
        static SqlCommand command(string sql, object[] values)
        {
            SqlCommand command = new SqlCommand(sql, data.con);
            command.Parameters.AddWithValue("@storeCode", store.storeCode);
            command.Parameters.AddWithValue("@userEntry", userAccount.userId);
            command.Parameters.AddWithValue("@historyEntry", historys.historyFull);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] ?? "");
            return command;
        }

        public static DataTable read(string sql, params object[] values)
        {
            DataTable result = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(command(sql, values)))
                adapter.Fill(result);
            return result;
        }

        public static void run(string sql, params object[] values)
        {
            data.com = command(sql, values);
            data.open();
            data.com.ExecuteNonQuery();
            data.close();
        }

        /// <summary>An amount typed with or without separators; 0 when it is not a number.</summary>
        public static long amount(object text)
        {
            long.TryParse(simicalon.remove(Convert.ToString(text)).Trim(), out long value);
            return value;
        }

        /// <summary>A date of the open financial year, else false.</summary>
        public static bool inYear(string history)
        {
            return history.Length == 10 && toDate(history) != null && FinancialYear.CheckHistory(history);
        }

        /// <summary>A Persian "yyyy/MM/dd" date as a DateTime; null when it is not one.</summary>
        public static DateTime? toDate(string history)
        {
            string[] parts = history.Trim().Split('/');
            try
            {
                return historys.farsi.ToDateTime(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), 0, 0, 0, 0);
            }
            catch
            {
                return null;
            }
        }

        public static string toHistory(DateTime date)
        {
            return historys.farsi.GetYear(date) + "/" + historys.months(historys.farsi.GetMonth(date).ToString()) + "/" + historys.days(historys.farsi.GetDayOfMonth(date).ToString());
        }

        /// <summary>Says so and returns true when the operation's document is confirmed or the
        /// treasury is closed (documentsClosed): such an operation is neither edited nor
        /// deleted.</summary>
        public static bool locked(Form owner, int documentCode)
        {
            if (!accountings.accountingDocument.confirmed(documentCode) && data.existItem("documentsClosed", "storeCode", "trackingCode", store.storeCode) == "0")
                return false;
            MessageBox.Show(owner, ".لطفاً دقت کنید! سند این عملیات تایید شده یا خزانه داری بسته است، ویرایش و حذف امکان پذیر نمی باشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return true;
        }

        /// <summary>Picks a floating detail of the heading (cash box, bank account, party…; every
        /// kind for ""), left in accountingMenuList; false when nothing was chosen.</summary>
        public static bool pick(string heading)
        {
            accountingMenuList.code = "";
            accountingMenuList.title = "";
            new menu.manualFlatHeaderCodeAccountingMenu { codingAccountingDelegate = heading }.ShowDialog();
            return accountingMenuList.code != "";
        }

        /// <summary>The same, into the code and title boxes.</summary>
        public static bool pick(string heading, TextBox code, TextBox title)
        {
            if (!pick(heading))
                return false;
            code.Text = accountingMenuList.code;
            title.Text = accountingMenuList.title;
            return true;
        }
    }
}
