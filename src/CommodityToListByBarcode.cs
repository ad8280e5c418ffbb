/*
 * Looks up one row in a named table by two field/value pairs, copies that row's quantity and money
 * columns into shared static fields, and returns one chosen column of it as text, or "0" when no
 * row matches. On a miss the static fields keep the values of the previous match, so callers
 * should read them only after a result other than "0".
 */
using System;

namespace accounting
{
    class CommodityToListByBarcode
    {
        /// <summary>
        /// Set only by existCommodityByBarcods from the first matching row and not reset when
        /// nothing matches.
        /// </summary>
        public static double count = 0, count2 = 0;
        public static long fee = 0, totalSum = 0, descount = 0, tax = 0, toll = 0, remaining = 0, totalAllsum = 0;
        /// <summary>
        /// The table and field names are joined into the SQL text, while the two values go in as
        /// parameters; a null value is sent as "".
        /// </summary>
        public static string existCommodityByBarcods(string table, string fieldOne, string fieldTwo, string returnField, string valueOne, string valueTwo)
        {

            // tExist is shared, so it is cleared first; otherwise Fill would add rows to those of
            // an earlier call and Rows[0] could belong to that earlier lookup.
            data.tExist.Clear();
            using (data.da = new System.Data.SqlClient.SqlDataAdapter("select * from " + table + " where " + fieldOne + "=@valueOne and " + fieldTwo + "=@valueTwo", data.con))
            {
                data.da.SelectCommand.Parameters.AddWithValue("@valueOne", valueOne ?? "");
                data.da.SelectCommand.Parameters.AddWithValue("@valueTwo", valueTwo ?? "");
                data.da.Fill(data.tExist);
                if (data.tExist.Rows.Count > 0)
                {
                    // These columns must hold numbers, since an empty cell gives "" and the
                    // conversion throws.
                    count = Convert.ToDouble(data.tExist.Rows[0]["counts"].ToString());
                    count2 = Convert.ToDouble(data.tExist.Rows[0]["counts2"].ToString());

                    fee = Convert.ToInt64(data.tExist.Rows[0]["fee"].ToString());
                    totalSum = Convert.ToInt64(data.tExist.Rows[0]["totalAmount"].ToString());
                    descount = Convert.ToInt64(data.tExist.Rows[0]["discount"].ToString());
                    tax = Convert.ToInt64(data.tExist.Rows[0]["tax"].ToString());
                    toll = Convert.ToInt64(data.tExist.Rows[0]["toll"].ToString());
                    remaining = Convert.ToInt64(data.tExist.Rows[0]["remainingAmount"].ToString());
                    totalAllsum = Convert.ToInt64(data.tExist.Rows[0]["payAmount"].ToString());

                    return data.tExist.Rows[0][returnField].ToString();
                }
                else return "0";
            }
        }
    }
}
