/*
 * Finds the first commodity where any of five barcode columns equals a scanned value, and copies
 * that row into shared static fields that other code reads as the current commodity. The query
 * result goes into the shared DataSet table "commodityBybarcode", which is cleared before each
 * lookup. When nothing matches, the fields are reset to "" or false, so a caller can test code for
 * "" to detect a miss.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace accounting
{
    class commoditysMenu
    {
        /// <summary>
        /// Prices, rates and discounts are kept as the raw text of their cells, so callers parse
        /// them themselves.
        /// </summary>
        public static string code = "",  title = "",  kindCode ="",
             kind = "",  kindCode2 = "",  kind2 = "",  RatioKinds = "",
             remaining = "",  taxRate = "",  tollRate = "";
        /// <summary>
        /// Read from columns that must not be null, because Convert.ToBoolean does not accept
        /// DBNull.
        /// </summary>
        public static bool taxStatusSale = false, tollStatusSale = false, taxStatusBuy=false,tollStatusBuy=false;
        public static string barcodeOne = "", barcodeTwo = "", barcodeThree = "", barcodeFour = "", barcodeFive = "";
        public static bool salable = false, status = false;
        public static string sstid = "", sstt = "";
        public static string newPriceOne = "", newPriceTwo = "", newPriceThree = "",discountOne="", discountTwo="", discountThree="";
        public static string groupCode = "";

        /// <summary>
        /// An instance method that writes only static fields, so any instance updates the same
        /// shared state.
        /// </summary>
        public void barcodeCammodity(string barcodeKey)
        {
            // Clearing the existing table stops Fill from adding a second row, which would leave
            // Rows[0] pointing at the earlier commodity.
            if (data.ds.Tables.Contains("commodityBybarcode"))
            {
                data.ds.Tables["commodityBybarcode"].Clear();
            }
            // With top 1 and no ORDER BY, a barcode that several commodities share returns just
            // one of them, with no set order deciding which.
            using (data.da = new SqlDataAdapter("select top 1 * from commodity where barcodeOne=@barcode or barcodeTwo=@barcode " +
                "or barcodeThree=@barcode or barcodeFour=@barcode " +
                "or barcodeFive=@barcode", data.con))
            {
                // One parameter serves all five comparisons; a null key is sent as "", so rows
                // with an empty barcode column can match.
                data.da.SelectCommand.Parameters.AddWithValue("@barcode", barcodeKey ?? "");
                data.da.Fill(data.ds, "commodityBybarcode");
            }
            // With no match every static is emptied, so code is "" and no earlier item is used.
            if (data.ds.Tables["commodityBybarcode"].Rows.Count > 0)
            {
                // Text columns go through ToString, so a NULL cell becomes "" rather than
                // throwing.
                code = data.ds.Tables["commodityBybarcode"].Rows[0]["code"].ToString();
                title = data.ds.Tables["commodityBybarcode"].Rows[0]["name"].ToString();
                kindCode = data.ds.Tables["commodityBybarcode"].Rows[0]["kindCode"].ToString();
                kind = data.ds.Tables["commodityBybarcode"].Rows[0]["kind"].ToString();
                kindCode2 = data.ds.Tables["commodityBybarcode"].Rows[0]["kindCode2"].ToString();
                kind2 = data.ds.Tables["commodityBybarcode"].Rows[0]["kind2"].ToString();
                RatioKinds = data.ds.Tables["commodityBybarcode"].Rows[0]["RatioKinds"].ToString();
                newPriceOne = data.ds.Tables["commodityBybarcode"].Rows[0]["newPriceOne"].ToString();
                newPriceTwo = data.ds.Tables["commodityBybarcode"].Rows[0]["newPriceTwo"].ToString();
                newPriceThree = data.ds.Tables["commodityBybarcode"].Rows[0]["newPriceThree"].ToString();
                discountOne = data.ds.Tables["commodityBybarcode"].Rows[0]["discountOne"].ToString();
                discountTwo = data.ds.Tables["commodityBybarcode"].Rows[0]["discountTwo"].ToString();
                discountThree = data.ds.Tables["commodityBybarcode"].Rows[0]["discountThree"].ToString();
                taxRate = data.ds.Tables["commodityBybarcode"].Rows[0]["taxRate"].ToString();
                tollRate = data.ds.Tables["commodityBybarcode"].Rows[0]["tollRate"].ToString();
                taxStatusSale = Convert.ToBoolean(data.ds.Tables["commodityBybarcode"].Rows[0]["taxStatusSale"]);
                tollStatusSale = Convert.ToBoolean(data.ds.Tables["commodityBybarcode"].Rows[0]["tollStatusSale"]);
                taxStatusBuy = Convert.ToBoolean(data.ds.Tables["commodityBybarcode"].Rows[0]["taxStatusBuy"]);
                tollStatusBuy = Convert.ToBoolean(data.ds.Tables["commodityBybarcode"].Rows[0]["tollStatusBuy"]);
                barcodeOne = data.ds.Tables["commodityBybarcode"].Rows[0]["barcodeOne"].ToString();
                barcodeTwo = data.ds.Tables["commodityBybarcode"].Rows[0]["barcodeTwo"].ToString();
                barcodeThree = data.ds.Tables["commodityBybarcode"].Rows[0]["barcodeThree"].ToString();
                barcodeFour = data.ds.Tables["commodityBybarcode"].Rows[0]["barcodeFour"].ToString();
                barcodeFive = data.ds.Tables["commodityBybarcode"].Rows[0]["barcodeFive"].ToString();
                salable = Convert.ToBoolean(data.ds.Tables["commodityBybarcode"].Rows[0]["salable"]);
                status = Convert.ToBoolean(data.ds.Tables["commodityBybarcode"].Rows[0]["status"]);
                sstid = data.ds.Tables["commodityBybarcode"].Rows[0]["sstid"].ToString();
                sstt = data.ds.Tables["commodityBybarcode"].Rows[0]["sstt"].ToString();

            }
            else
            {
                // groupCode is neither set nor cleared by this method.
                code = title = kindCode = kind = kindCode2 = kind2 = RatioKinds = taxRate = tollRate = "";
                newPriceOne = newPriceTwo = newPriceThree = discountOne = discountTwo = discountThree = "";
                barcodeOne = barcodeTwo = barcodeThree = barcodeFour = barcodeFive = sstid = sstt = "";
                taxStatusSale = tollStatusSale = taxStatusBuy = tollStatusBuy = salable = status = false;
            }
        }
    }
}
