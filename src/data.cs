using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace accounting
{
    /// <summary>
    /// Shared connection, command, adapter and data set, and the lookups the forms call.
    /// Every helper works on data.con as it is at the moment of the call: it opens a closed
    /// connection for itself and closes it again, and leaves an open one open. Table and field
    /// names come from code and are written into the SQL; values always go in as parameters.
    /// </summary>
    static class data
    {
        public static SqlConnection con = new SqlConnection();
        public static SqlCommand com = new SqlCommand();
        public static SqlDataAdapter da = new SqlDataAdapter();
        public static readonly DataSet ds = new DataSet();
        public static DataTable tExist = new DataTable();

        /// <summary>
        /// Opens data.con unless it is already open; a broken connection is closed first.
        /// </summary>
        public static void open()
        {
            openIfClosed();
        }

        /// <summary>
        /// Closes data.con if it is not closed. It is not disposed, because callers go on using
        /// the same connection right after.
        /// </summary>
        public static void close()
        {
            if (con.State != ConnectionState.Closed)
                con.Close();
        }

        /// <summary>
        /// Refills ds.Tables[dsTable] with the result of sql and returns that table. The rows are
        /// cleared first, so a name always maps to the same DataTable instance.
        /// </summary>
        public static DataTable dAdapter(string dsTable, string sql)
        {
            if (ds.Tables.Contains(dsTable))
                ds.Tables[dsTable].Clear();
            // Fill opens and closes a closed connection itself and leaves an open one open.
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, con))
                adapter.Fill(ds, dsTable);
            return ds.Tables[dsTable];
        }

        /// <summary>
        /// Same as dAdapter(dsTable, sql); dbTable only names the table the query reads.
        /// </summary>
        public static DataTable dAdapter(string dsTable, string dbTable, string sql)
        {
            return dAdapter(dsTable, sql);
        }

        /// <summary>
        /// Fills ds.Tables[dsTable] with the first row of table where whereField = value and
        /// returns its returnField as text, or "0" when there is no such row.
        /// </summary>
        public static string dAdapterEnter(string dsTable, string table, string whereField, string returnField, string value)
        {
            if (ds.Tables.Contains(dsTable))
                ds.Tables[dsTable].Clear();
            using (SqlDataAdapter adapter = new SqlDataAdapter("select top 1 " + name(returnField) + " from " + name(table) + " where " + name(whereField) + "=@value", con))
            {
                adapter.SelectCommand.Parameters.AddWithValue("@value", value ?? "");
                adapter.Fill(ds, dsTable);
            }
            if (ds.Tables[dsTable].Rows.Count > 0)
                return ds.Tables[dsTable].Rows[0][returnField].ToString();
            return "0";
        }

        /// <summary>
        /// returnField of the first row of table where whereField = value, or "0" when none.
        /// </summary>
        public static string existItem(string table, string whereField, string returnField, string value)
        {
            return firstValue("select top 1 " + name(returnField) + " from " + name(table) + " where " + name(whereField) + "=@v1", value);
        }

        /// <summary>
        /// returnField of the first row where all three fields match, or "0" when none.
        /// </summary>
        public static string existItem(string table, string fieldOne, string fieldTwo, string fieldThree, string returnField, string valueOne, string valueTwo, string valueThree)
        {
            return firstValue("select top 1 " + name(returnField) + " from " + name(table) + " where " + name(fieldOne) + "=@v1 and " + name(fieldTwo) + "=@v2 and " + name(fieldThree) + "=@v3", valueOne, valueTwo, valueThree);
        }

        /// <summary>
        /// returnField of the first row where fieldOne matches and either fieldTwo or fieldThree
        /// matches, or "0" when none. The import uses it to find a commodity of the same store
        /// that already has the sub-code or the name.
        /// </summary>
        public static string existCommodityInImportExcel(string table, string fieldOne, string fieldTwo, string fieldThree, string returnField, string valueOne, string valueTwo, string valueThree)
        {
            return firstValue("select top 1 " + name(returnField) + " from " + name(table) + " where " + name(fieldOne) + "=@v1 and (" + name(fieldTwo) + "=@v2 or " + name(fieldThree) + "=@v3)", valueOne, valueTwo, valueThree);
        }

        /// <summary>
        /// The next free id of table: the last id recorded in idNumbers plus one, or 1 when the
        /// table has no counter yet. The counter moves only through idNumberUpdate.
        /// </summary>
        public static int idNumber(string table)
        {
            object lastId = scalar("select lastId from idNumbers where tableName=@tableName", new SqlParameter("@tableName", table ?? ""));
            if (lastId == null || lastId == DBNull.Value)
                return 1;
            return Convert.ToInt32(lastId) + 1;
        }

        /// <summary>
        /// Records id as the last used id of table, adding the counter row when it is missing.
        /// </summary>
        public static void idNumberUpdate(string table, int id)
        {
            using (SqlCommand update = new SqlCommand("update idNumbers set lastId=@lastId where tableName=@tableName", con))
            using (SqlCommand insert = new SqlCommand("insert into idNumbers (tableName,lastId) values (@tableName,@lastId)", con))
            {
                update.Parameters.AddWithValue("@lastId", id);
                update.Parameters.AddWithValue("@tableName", table ?? "");
                insert.Parameters.AddWithValue("@tableName", table ?? "");
                insert.Parameters.AddWithValue("@lastId", id);
                bool opened = openIfClosed();
                try
                {
                    if (update.ExecuteNonQuery() == 0)
                        insert.ExecuteNonQuery();
                }
                finally
                {
                    if (opened)
                        con.Close();
                }
            }
        }

        /// <summary>
        /// "1" when the user holds accessCode in usersAccess with status 1, otherwise "0".
        /// </summary>
        public static string userAccess(string userId, string accessCode)
        {
            object count = scalar("select count(*) from usersAccess where userCode=@userCode and accessCode=@accessCode and status=1",
                new SqlParameter("@userCode", userId ?? ""), new SqlParameter("@accessCode", accessCode ?? ""));
            return Convert.ToInt64(count) > 0 ? "1" : "0";
        }

        /// <summary>
        /// returnField (the unit cost "costOf") of the commodity's stock row in that store and
        /// repository, 0 when there is no row or no value.
        /// </summary>
        public static double costOfCommodity(string returnField, string storeCode, string repositoryCode, string commodityCode)
        {
            return number(scalar("select top 1 " + name(returnField) + " from middleCommodityAndRepositoryAndCount where storeCode=@storeCode and repositoryCode=@repositoryCode and commodityCode=@commodityCode",
                new SqlParameter("@storeCode", storeCode ?? ""), new SqlParameter("@repositoryCode", repositoryCode ?? ""), new SqlParameter("@commodityCode", commodityCode ?? "")));
        }

        /// <summary>
        /// Quantity of the commodity on hand in that store and repository as of sortTimeStream: the
        /// stock row's quantity less the movements (costOfCommodity) recorded after that point, so
        /// that later movements do not count; the quantity now when sortTimeStream is empty. 0 when
        /// it has no stock row.
        /// </summary>
        public static double checkingCommodityRemaining(string storeCode, string repositoryCode, string commodityCode, string sortTimeStream)
        {
            return number(scalar("select sum(remaining)-(select coalesce(sum(counts),0) from costOfCommodity where storeCode=@storeCode and repository=@repositoryCode and Commodity=@commodityCode and sortTimeStream>@sortTimeStream and @sortTimeStream<>'') from middleCommodityAndRepositoryAndCount where storeCode=@storeCode and repositoryCode=@repositoryCode and commodityCode=@commodityCode",
                new SqlParameter("@storeCode", storeCode ?? ""), new SqlParameter("@repositoryCode", repositoryCode ?? ""), new SqlParameter("@commodityCode", commodityCode ?? ""), new SqlParameter("@sortTimeStream", sortTimeStream ?? "")));
        }

        //-------------------------------------------------------------------------کمکی

        private static string name(string identifier)
        {
            return "[" + identifier.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Opens data.con when it is closed and tells whether it did, so the caller closes only
        /// what it opened.
        /// </summary>
        private static bool openIfClosed()
        {
            if (con.State == ConnectionState.Broken)
                con.Close();
            if (con.State != ConnectionState.Closed)
                return false;
            con.Open();
            return true;
        }

        private static object scalar(string sql, params SqlParameter[] values)
        {
            using (SqlCommand command = new SqlCommand(sql, con))
            {
                command.Parameters.AddRange(values);
                bool opened = openIfClosed();
                try
                {
                    return command.ExecuteScalar();
                }
                finally
                {
                    if (opened)
                        con.Close();
                }
            }
        }

        /// <summary>
        /// The first column of the first row as text ("" for NULL), or "0" when no row matched.
        /// The values bind to @v1, @v2, @v3 in order.
        /// </summary>
        private static string firstValue(string sql, params string[] values)
        {
            SqlParameter[] parameters = new SqlParameter[values.Length];
            for (int i = 0; i < values.Length; i++)
                parameters[i] = new SqlParameter("@v" + (i + 1), values[i] ?? "");
            object value = scalar(sql, parameters);
            return value == null ? "0" : value.ToString();
        }

        private static double number(object value)
        {
            if (value == null || value == DBNull.Value)
                return 0;
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }
}
