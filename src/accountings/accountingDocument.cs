using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace accounting.accountings
{
    /// <summary>
    /// Writes and removes accounting documents. A document is the set of detailDocumentAccounting
    /// rows that share a documentCode; every row carries the header (date, description, the
    /// trackingCode of the operation that posted it, generateStatus "0" for a document entered by
    /// hand and "1" for one posted by an operation, confirmStatus). The operations, the document
    /// screen and the establishment screens all post through register().
    /// </summary>
    public static class accountingDocument
    {
        // Subsidiary headings of the default chart (database/accounting.sql) that operations post to.
        public const string cash = "10101", bank = "10102", fund = "10103", receivable = "10201", checksReceivable = "10202",
            checksInCollection = "10203", returnedChecks = "10204", lawedChecks = "10205", otherReceivable = "10206",
            inventory = "10301", payable = "20101", checksPayable = "20102", otherPayable = "20103", taxAndToll = "20201",
            openingBalance = "30101", profitAndLoss = "30102", sales = "40101", salesReturn = "40102", servicesIncome = "40103",
            income = "40201", costOfGoodsSold = "50101", purchases = "50102", costs = "50201", servicesExpense = "50202",
            discardedCommodity = "50203";

        /// <summary>One line: a heading, its floating detail (floatStatus "0" account party,
        /// "1" bank account, "2" cost centre, "3" cash box, "5" fund; "" for none) and an amount on
        /// one side.</summary>
        public class line
        {
            public string headingCode, detailCode = "", floatStatus = "", detailTitle = "", info = "";
            public long debtor, creditor;
        }

        public static line debit(string headingCode, long amount, string floatStatus = "", string detailCode = "", string detailTitle = "", string info = "")
        {
            return new line { headingCode = headingCode, debtor = amount, floatStatus = floatStatus, detailCode = detailCode, detailTitle = detailTitle, info = info };
        }

        public static line credit(string headingCode, long amount, string floatStatus = "", string detailCode = "", string detailTitle = "", string info = "")
        {
            return new line { headingCode = headingCode, creditor = amount, floatStatus = floatStatus, detailCode = detailCode, detailTitle = detailTitle, info = info };
        }

        /// <summary>
        /// Writes the lines (those with an amount) as one document of the store and returns its
        /// number: documentCode when one is given, so that an edited operation keeps its document,
        /// otherwise the next free number. Writes nothing and returns 0 when the debits and the
        /// credits differ or come to 0.
        /// </summary>
        public static int register(List<line> lines, string history, string documentInfo, string trackingCode, string generateStatus = "1", int documentCode = 0)
        {
            long debtor = 0, creditor = 0;
            foreach (line item in lines)
            {
                debtor += item.debtor;
                creditor += item.creditor;
            }
            if (debtor != creditor || debtor <= 0)
                return 0;
            bool opened = open();
            try
            {
                if (documentCode == 0)
                    documentCode = next();
                foreach (line item in lines)
                {
                    if (item.debtor == 0 && item.creditor == 0)
                        continue;
                    SqlCommand command = new SqlCommand("insert into detailDocumentAccounting (storeCode,documentCode,history,documentInfo,generateStatus,confirmStatus,trackingCode,headingCode,detailCode,floatStatus,detailTitle,debtor,creditor,info,userEntry,historyEntry) values (@storeCode,@documentCode,@history,@documentInfo,@generateStatus,@confirmStatus,@trackingCode,@headingCode,@detailCode,@floatStatus,@detailTitle,@debtor,@creditor,@info,@userEntry,@historyEntry)", data.con);
                    command.Parameters.AddWithValue("@storeCode", store.storeCode);
                    command.Parameters.AddWithValue("@documentCode", documentCode);
                    command.Parameters.AddWithValue("@history", history);
                    command.Parameters.AddWithValue("@documentInfo", documentInfo ?? "");
                    command.Parameters.AddWithValue("@generateStatus", generateStatus);
                    command.Parameters.AddWithValue("@confirmStatus", false);
                    command.Parameters.AddWithValue("@trackingCode", trackingCode ?? "");
                    command.Parameters.AddWithValue("@headingCode", item.headingCode);
                    command.Parameters.AddWithValue("@detailCode", item.detailCode ?? "");
                    command.Parameters.AddWithValue("@floatStatus", item.floatStatus ?? "");
                    command.Parameters.AddWithValue("@detailTitle", item.detailTitle ?? "");
                    command.Parameters.AddWithValue("@debtor", item.debtor);
                    command.Parameters.AddWithValue("@creditor", item.creditor);
                    command.Parameters.AddWithValue("@info", item.info ?? "");
                    command.Parameters.AddWithValue("@userEntry", userAccount.userId);
                    command.Parameters.AddWithValue("@historyEntry", historys.historyFull);
                    command.ExecuteNonQuery();
                }
                return documentCode;
            }
            finally
            {
                if (opened)
                    data.con.Close();
            }
        }

        /// <summary>Deletes every line of the document.</summary>
        public static void remove(int documentCode)
        {
            execute("delete from detailDocumentAccounting where storeCode=@storeCode and documentCode=@documentCode", documentCode);
        }

        /// <summary>The number of the document that the operation with this trackingCode posted,
        /// 0 when it has none.</summary>
        public static int documentCodeOf(string trackingCode)
        {
            return number("select max(documentCode) from detailDocumentAccounting where storeCode=@storeCode and trackingCode=@trackingCode", "@trackingCode", trackingCode ?? "");
        }

        /// <summary>True when the document is confirmed; a confirmed document is neither edited
        /// nor deleted.</summary>
        public static bool confirmed(int documentCode)
        {
            return number("select count(*) from detailDocumentAccounting where storeCode=@storeCode and documentCode=@documentCode and confirmStatus=1", "@documentCode", documentCode) > 0;
        }

        /// <summary>The next free document number of the store.</summary>
        public static int next()
        {
            return number("select max(documentCode) from detailDocumentAccounting where storeCode=@storeCode", "@storeCode", store.storeCode) + 1;
        }

        private static bool open()
        {
            if (data.con.State != ConnectionState.Closed)
                return false;
            data.con.Open();
            return true;
        }

        private static int number(string sql, string name, object value)
        {
            SqlCommand command = new SqlCommand(sql, data.con);
            command.Parameters.AddWithValue("@storeCode", store.storeCode);
            if (name != "@storeCode")
                command.Parameters.AddWithValue(name, value);
            bool opened = open();
            try
            {
                object result = command.ExecuteScalar();
                return result == null || result == System.DBNull.Value ? 0 : System.Convert.ToInt32(result);
            }
            finally
            {
                if (opened)
                    data.con.Close();
            }
        }

        private static void execute(string sql, int documentCode)
        {
            SqlCommand command = new SqlCommand(sql, data.con);
            command.Parameters.AddWithValue("@storeCode", store.storeCode);
            command.Parameters.AddWithValue("@documentCode", documentCode);
            bool opened = open();
            try
            {
                command.ExecuteNonQuery();
            }
            finally
            {
                if (opened)
                    data.con.Close();
            }
        }
    }
}
