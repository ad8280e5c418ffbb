/*
 * Holds the active financial year's start and end dates and the catalog database name as shared
 * text, and tests whether a slash-separated date falls inside those bounds.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace accounting
{
     class FinancialYear
    {
        public static string beginHistoryOfFinancialYear = "", endHistoryOffFinancialYear = "", financialYear = "", CatalogDataBase = "accounting";
        
        public static bool CheckHistory(string his)
        {
            // Dates are compared as integers once the slashes are removed, e.g. "1402/01/05"
            // becomes 14020105; this orders dates correctly when month and day are two digits, and
            // both bounds must be set before the call or the conversion throws.
            int beginHis = Convert.ToInt32(beginHistoryOfFinancialYear.Replace("/", ""));
            int endHis = Convert.ToInt32(endHistoryOffFinancialYear.Replace("/", ""));
            int hisMiddle = Convert.ToInt32(his.Replace("/", ""));
            if (hisMiddle >= beginHis && hisMiddle <= endHis) return true;
            else return false;
        }
       
    }
}
