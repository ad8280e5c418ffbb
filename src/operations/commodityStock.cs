using System;
using System.Data;
using System.Data.SqlClient;

namespace accounting.operations
{
    /// <summary>
    /// Moves goods in and out of warehouses. The stock row of a goods in a warehouse
    /// (middleCommodityAndRepositoryAndCount) keeps the count on hand, its value (totalPrice) and
    /// its moving-average unit cost (costOf); every movement is also kept in costOfCommodity under
    /// the trackingCode of the operation, so that it can be taken back, priced and reported.
    /// </summary>
    public static class commodityStock
    {
        /// <summary>The sortTimeStream of a movement dated history and entered now: the date's
        /// digits, then the time, so that movements sort by date and then in the order entered.</summary>
        public static string sortTimeStream(string history)
        {
            return history.Replace("/", "") + DateTime.Now.ToString("HHmmssfff");
        }

        /// <summary>
        /// Moves counts of the goods into (counts above 0) or out of (below 0) the warehouse and
        /// returns the unit value it moved at: fee for an entry, which also moves the average cost;
        /// the average cost at that moment for an exit.
        /// </summary>
        public static double move(string repositoryCode, int commodityCode, double counts, double fee, string trackingCode, string history, string sortTimeStream, string movementType)
        {
            bool opened = data.con.State == ConnectionState.Closed;
            data.open();
            try
            {
                double costOf = stockRow(repositoryCode, commodityCode)[1];
                if (counts < 0)
                    fee = costOf;
                change(repositoryCode, commodityCode, counts, fee);
                SqlCommand command = new SqlCommand("insert into costOfCommodity (storeCode,repository,Commodity,sortTimeStream,trackingCode,history,movementType,counts,fee,costOF,userEntry,historyEntry) values (@storeCode,@repository,@Commodity,@sortTimeStream,@trackingCode,@history,@movementType,@counts,@fee,@costOF,@userEntry,@historyEntry)", data.con);
                command.Parameters.AddWithValue("@storeCode", store.storeCode);
                command.Parameters.AddWithValue("@repository", repositoryCode);
                command.Parameters.AddWithValue("@Commodity", commodityCode);
                command.Parameters.AddWithValue("@sortTimeStream", sortTimeStream);
                command.Parameters.AddWithValue("@trackingCode", trackingCode);
                command.Parameters.AddWithValue("@history", history);
                command.Parameters.AddWithValue("@movementType", movementType);
                command.Parameters.AddWithValue("@counts", counts);
                command.Parameters.AddWithValue("@fee", fee);
                command.Parameters.AddWithValue("@costOF", 0);
                command.Parameters.AddWithValue("@userEntry", userAccount.userId);
                command.Parameters.AddWithValue("@historyEntry", historys.historyFull);
                command.ExecuteNonQuery();
                return fee;
            }
            finally
            {
                if (opened)
                    data.close();
            }
        }

        /// <summary>Takes back every movement recorded under trackingCode, latest first, and
        /// deletes them: used when an operation is edited or deleted.</summary>
        public static void remove(string trackingCode)
        {
            bool opened = data.con.State == ConnectionState.Closed;
            data.open();
            try
            {
                DataTable movements = new DataTable();
                SqlDataAdapter adapter = new SqlDataAdapter("select repository,Commodity,counts,fee from costOfCommodity where storeCode=@storeCode and trackingCode=@trackingCode order by id desc", data.con);
                adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
                adapter.SelectCommand.Parameters.AddWithValue("@trackingCode", trackingCode);
                adapter.Fill(movements);
                foreach (DataRow row in movements.Rows)
                    change(row["repository"].ToString(), Convert.ToInt32(row["Commodity"]), -Convert.ToDouble(row["counts"]), Convert.ToDouble(row["fee"]));
                SqlCommand command = new SqlCommand("delete from costOfCommodity where storeCode=@storeCode and trackingCode=@trackingCode", data.con);
                command.Parameters.AddWithValue("@storeCode", store.storeCode);
                command.Parameters.AddWithValue("@trackingCode", trackingCode);
                command.ExecuteNonQuery();
            }
            finally
            {
                if (opened)
                    data.close();
            }
        }

        /// <summary>Adds counts at fee to the stock row (made when missing). The average cost
        /// becomes value over count while something is on hand; a movement at the average cost
        /// leaves it as it is.</summary>
        private static void change(string repositoryCode, int commodityCode, double counts, double fee)
        {
            double[] row = stockRow(repositoryCode, commodityCode);
            double remaining = row[0] + counts, totalPrice = row[2] + counts * fee, costOf = row[1];
            if (remaining > 0)
            {
                if (fee != costOf)
                    costOf = totalPrice / remaining;
            }
            else if (counts > 0)
                costOf = fee;
            SqlCommand command = new SqlCommand("update middleCommodityAndRepositoryAndCount set remaining=@remaining,costOf=@costOf,totalPrice=@totalPrice where id=@id", data.con);
            command.Parameters.AddWithValue("@remaining", remaining);
            command.Parameters.AddWithValue("@costOf", costOf);
            command.Parameters.AddWithValue("@totalPrice", (long)Math.Round(totalPrice));
            command.Parameters.AddWithValue("@id", (int)row[3]);
            command.ExecuteNonQuery();
        }

        /// <summary>remaining, costOf, totalPrice and id of the stock row, which is made with
        /// nothing on hand when the goods has none in that warehouse.</summary>
        private static double[] stockRow(string repositoryCode, int commodityCode)
        {
            SqlCommand command = new SqlCommand("select remaining,costOf,totalPrice,id from middleCommodityAndRepositoryAndCount where storeCode=@storeCode and repositoryCode=@repositoryCode and commodityCode=@commodityCode", data.con);
            command.Parameters.AddWithValue("@storeCode", store.storeCode);
            command.Parameters.AddWithValue("@repositoryCode", repositoryCode);
            command.Parameters.AddWithValue("@commodityCode", commodityCode);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                    return new[] { value(reader[0]), value(reader[1]), value(reader[2]), value(reader[3]) };
            }
            int id = data.idNumber("middleCommodityAndRepositoryAndCount");
            command = new SqlCommand("insert into middleCommodityAndRepositoryAndCount (id,storeCode,commodityCode,repositoryCode,remaining,costOf,totalPrice) values (@id,@storeCode,@commodityCode,@repositoryCode,0,0,0)", data.con);
            command.Parameters.AddWithValue("@id", id);
            command.Parameters.AddWithValue("@storeCode", store.storeCode);
            command.Parameters.AddWithValue("@commodityCode", commodityCode);
            command.Parameters.AddWithValue("@repositoryCode", repositoryCode);
            command.ExecuteNonQuery();
            data.idNumberUpdate("middleCommodityAndRepositoryAndCount", id);
            return new double[] { 0, 0, 0, id };
        }

        private static double value(object field)
        {
            return field == DBNull.Value ? 0 : Convert.ToDouble(field);
        }
    }
}
