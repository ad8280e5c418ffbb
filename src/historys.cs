/*
 * Builds Persian-calendar date strings for display, backup names and tracking codes, and formats
 * numeric text with thousands separators. The static date fields are computed once, when the class
 * is first used, from the clock at that moment. Only trackingCode refreshes History, and toHistory
 * counts days from whatever History last held.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System;
using System.Linq;

namespace accounting
{
    class historys
    {
        public static DateTime History = DateTime.Now;
        public static System.Globalization.PersianCalendar farsi = new System.Globalization.PersianCalendar();
        /// <summary>
        /// Static fields start in the order they are written, so year, month and day must stay
        /// below History and farsi.
        /// </summary>
        public static string year = farsi.GetYear(History).ToString();
        public static string month = farsi.GetMonth(History).ToString();
        public static string day = farsi.GetDayOfMonth(History).ToString();
        /// <summary>
        /// Example: year 1402, month "5" and day "9" give "1402/05/09".
        /// </summary>
        public static string historyFull = year + "/" + months(month) + "/" + days(day);
        /// <summary>
        /// The time parts are not padded, so 10:05:07 appends "1057".
        /// </summary>
        public static string history_backup = year + "_" + months(month) + "_" + days(day) + History.Hour.ToString() + History.Minute.ToString() + History.Second.ToString();
        /// <summary>
        /// Pads a one-character month to two characters, e.g. "5" becomes "05"; longer text comes
        /// back unchanged.
        /// </summary>
        public static string months(string month)
        {
            if (month.Length == 1)
                month = "0" + month;

            return month;
        }
        public static string days(string day)
        {
            if (day.Length == 1)
                day = "0" + day;

            return day;
        }
        /// <summary>
        /// History is refreshed here, and the code carries its date and its padded time.
        /// </summary>
        public string trackingCode(string accountUser)
        {
            History = DateTime.Now;
            // Example: 1402/05/09 at 14:03:07.045 with user "12" gives "1402050914030704512".
            return farsi.GetYear(History).ToString() + months(farsi.GetMonth(History).ToString()) + days(farsi.GetDayOfMonth(History).ToString()) + History.Hour.ToString("00") + History.Minute.ToString("00") + History.Second.ToString("00") + History.Millisecond.ToString("000") + accountUser;

        }
        /// <summary>
        /// Adds day (negative for earlier dates) to History rather than to the current clock, so
        /// the result depends on when History was last set.
        /// </summary>
        public static string toHistory(int day)
        {

            var nxtDay = History.AddDays(day);
            return farsi.GetYear(nxtDay).ToString() + "/" + months(farsi.GetMonth(nxtDay).ToString()) + "/" + days(farsi.GetDayOfMonth(nxtDay).ToString());
        }
    }
    class dates
    {
        /// <summary>
        /// Fixed to the long time string at the moment the class is first used.
        /// </summary>
        public static string date = DateTime.Now.ToLongTimeString();
    }
    class simicalon
    {
        /// <summary>
        /// Strips thousands commas, e.g. "1,250,000" becomes "1250000".
        /// </summary>
        public static string remove(string ss)
        {

            ss = ss.Replace(",", "");
            return ss;
        }
        /// <summary>
        /// Text that parses is reformatted with N0, which rounds away any fraction and uses the
        /// current culture's group separator, and the caret moves to the end; text that does not
        /// parse is left unchanged.
        /// </summary>
        public static string space(TextBox tt)
        {
            decimal value;
            if (decimal.TryParse(tt.Text.Trim(), out value))
            {
                tt.Text = string.Format("{0:N0}", value);
                tt.SelectionStart = tt.Text.Length;
            }
            return tt.Text;
        }
        public static string space(ComboBox tt)
        {
            decimal value;
            if (decimal.TryParse(tt.Text.Trim(), out value))
            {
                tt.Text = string.Format("{0:N0}", value);
                tt.SelectionStart = tt.Text.Length;
            }
            return tt.Text;
        }
        public static string space(string tt)
        {
            decimal value;
            if (decimal.TryParse(tt.Trim(), out value))
            {
                tt = string.Format("{0:N0}", value);

            }
            return tt;
        }
        /// <summary>
        /// Returns "1" when str has at most one dot, because both searches then agree (both -1 when
        /// there is no dot), and "0" for two or more; the optional parameters are overwritten.
        /// </summary>
        public static string dotChecking(string str, int first = 0, int secend = 0)
        {
            first = str.IndexOf('.');
            secend = str.LastIndexOf(".");
            if (first == secend)
            {
                return "1";
            }
            else return "0";
        }
        /// <summary>
        /// Puts a comma after every three digits of the integer part: "1234567.891" splits into
        /// "1234567" and ".891", the integer part is reversed to "7654321", grouped as "765,432,1",
        /// reversed back to "1,234,567" and then ".891" is added. The optional parameters serve
        /// only as working variables.
        /// </summary>
        public static string countSpliter(string str, char[] reverse = null, char[] orginalString = null,
            int enumberator = 0, int dot = 0,string beforDot="",string afterDot="")
        {
            str = str.Replace(",", "");
            dot = str.IndexOf(".");
            // A leading dot such as ".5" is handled like no dot: the whole string, dot included,
            // is reversed and grouped.
            if (dot == 0 || dot == -1)
            {
                reverse = str.Reverse().ToArray();
            }
            else
            {
                if (setting.roundingValueAfterTwoDecimalPlaces)
                {
                    str = Convert.ToString(Math.Round(Convert.ToDouble(str), 2));
                    // Rounding can add a digit or drop the dot, so the dot is found again.
                    dot = str.IndexOf(".") == -1 ? str.Length : str.IndexOf(".");
                }
                beforDot = str.Substring(0, dot);
                afterDot = str.Substring(dot, str.Length - dot);
                reverse = beforDot.Reverse().ToArray();
            }
           
            str = "";

            foreach (var c in reverse)
            {
                if (enumberator < 3)
                {
                    enumberator++;

                    str += c.ToString();
                }
                else
                {

                    str = str + "," + c.ToString();
                    enumberator = 1;
                }
            }


            orginalString = str.Reverse().ToArray();
            return String.Join("", orginalString) + afterDot;
        }
    }

}
