/*
 * Shared invoice entry: subclasses pass the caption, type, stock direction and headings. Load
 * fills the warehouses, then the saved header and lines, or a source invoice's lines, into lines,
 * which the grid shows. A line is entered by find, which holds the goods' values in static fields
 * through hold, then added by button3_Click, which computes the amounts from the held values;
 * totals refreshes the footer after every change. save validates, checks locks and stock, takes
 * back an edited invoice, then writes the header, every line with its stock move, and the
 * document. Other forms use the static read, execute, locked and takeBack.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using accounting.accountings;

namespace accounting.operations
{
    /// <summary>
    /// The invoice entry form that the goods purchase, sale, return and pro-forma screens share;
    /// they differ only in caption, type, stock direction and posting, given to the protected
    /// constructor. The header (party, warehouse, date, number, description) goes into factors
    /// and the lines into the line table of the type (lineTables). A line is goods with counts in
    /// the first and second unit, fee, discount percent, carrier cost, and tax and toll from the
    /// goods' flags and rates. Saving moves stock (commodityStock.move) and posts the document
    /// (accountingDocument.register); keeping it unfinished writes only header and lines, with
    /// status "0". Set trackingCode before Show to open a saved invoice: saving it again takes
    /// back its stock and document and writes them anew under the same document number, and
    /// deleting takes them back; both are refused when its document is confirmed or the period
    /// is closed.
    /// </summary>
    public class factorForm : Form
    {
        /// <summary>The line table of each invoice type.</summary>
        public static readonly Dictionary<string, string> lineTables = new Dictionary<string, string>
        {
            { "buy", "detileBuyFactor" }, { "buyReturned", "detileBuyFactorReturned" }, { "sale", "detileSaleFactor" },
            { "saleReturned", "detileSaleFactorReturned" }, { "preInvoice", "detilePreInvoice" }, { "serviceBuy", "detileServiceFactor" },
            { "serviceSale", "detileServiceFactor" }, { "trustSend", "detileTrustFactor" }, { "trustGet", "detileTrustFactor" }
        };

        /// <summary>Edit mode: the trackingCode of the saved invoice to open.</summary>
        public string trackingCode = "";
        /// <summary>The trackingCode of the invoice this one is made from: the invoice returned,
        /// or the pro-forma a sale finalizes. Its party, warehouse and lines are taken over.</summary>
        public string beforFactorCode = "";

        /// <summary>
        /// The controls are protected, so subclasses can reach them.
        /// </summary>
        protected Label label1, label2, label3, label4, label5, label6, label7, label8, label9, label10, label11, label12, label13;
        protected TextBox textBox1, textBox2, textBox3, textBox4, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13;
        protected ComboBox comboBox1, comboBox2;
        protected Button button1, button2, button3, button4, button5, button6, button7, button8, button9, button10;
        protected DataGridView dataGridView1;
        private IContainer components = null;

        /// <summary>
        /// These are set once by the constructor. table is always the lineTables value of type.
        /// </summary>
        protected readonly string type, table, partyHeading, goodsHeading, sourceType;
        /// <summary>
        /// The sign multiplies each line's counts in move: 1 adds stock, -1 removes it, and 0 makes
        /// save skip move.
        /// </summary>
        protected readonly int stock;
        protected readonly bool partyDebit;
        /// <summary>
        /// The working copy of the invoice lines, with all of table's columns. save inserts its
        /// rows. Until then nothing in it is written.
        /// </summary>
        protected DataTable lines;
        /// <summary>
        /// The per-type invoice number. It is empty for an unsaved invoice and set from the header
        /// or by save.
        /// </summary>
        protected string factorCode = "";
        /// <summary>
        /// The goods row chosen by find for the line being entered. It is null when none is chosen,
        /// and button3_Click then refuses to add a line.
        /// </summary>
        private DataRow goods;
        /// <summary>
        /// Set at Load when a saved or source invoice is opened. save then closes the form instead
        /// of clearing it for another invoice.
        /// </summary>
        private bool fromList;

        /// <summary>
        /// Column name and header in pairs: a name at an even index, its header right after. For
        /// example, "fee" at 12 has its header at 13. Grid columns not listed here are hidden.
        /// </summary>
        private static readonly string[] captions = { "commodityCode", "کد کالا", "commodity", "نام کالا", "counts", "تعداد", "kind", "واحد", "counts2", "تعداد فرعی",
            "kind2", "واحد فرعی", "fee", "فی", "total", "جمع", "percents", "درصد تخفیف", "discount", "تخفیف", "carrierPrice", "هزینه حمل", "taxPrice", "مالیات",
            "tollPrice", "عوارض", "totalPrice", "جمع کل" };

        /// <param name="type">the invoice type, a key of lineTables, kept in factors.type</param>
        /// <param name="stock">1 when the goods come in, -1 when they go out, 0 when stock stays</param>
        /// <param name="partyHeading">the party's heading (payable or receivable)</param>
        /// <param name="goodsHeading">the other side's heading; null posts no document</param>
        /// <param name="partyDebit">true when the party is debited (sale, purchase return)</param>
        /// <param name="sourceType">for a return, the type of the invoices it picks from</param>
        protected factorForm(string text, string type, int stock, string partyHeading, string goodsHeading, bool partyDebit, string sourceType = null)
        {
            InitializeComponent();
            Name = GetType().Name;
            Text = text;
            this.type = type;
            // A type that lineTables lacks throws a KeyNotFoundException here.
            table = lineTables[type];
            this.stock = stock;
            this.partyHeading = partyHeading;
            this.goodsHeading = goodsHeading;
            this.partyDebit = partyDebit;
            this.sourceType = sourceType;
            // Only returns have the button that picks the invoice they are made from.
            button10.Visible = sourceType != null;
            // The keep-unfinished button is offered for invoices that are not returns and that
            // move stock or are services. A pro-forma, with stock 0 and no services heading, has
            // none.
            button6.Visible = sourceType == null && (stock != 0 || services);
            // Carrier cost can be entered only on invoices that are not sales.
            label11.Visible = textBox12.Visible = !sale;
            // Services invoices have no warehouse, and save does not require one for them.
            label2.Visible = comboBox1.Visible = !services;
        }

        /// <summary>Sales, their returns and pro-formas: the goods' sale flags, prices and
        /// discounts and the sale settings apply.</summary>
        protected bool sale
        {
            // Whether an invoice is a sale depends only on the party heading being receivable.
            get { return partyHeading == accountingDocument.receivable; }
        }

        /// <summary>Services invoices: a service has its price and no stock or cost.</summary>
        protected bool services
        {
            get { return goodsHeading == accountingDocument.servicesIncome || goodsHeading == accountingDocument.servicesExpense; }
        }

        /// <summary>Runs sql with @storeCode and @p0, @p1, … bound to values.</summary>
        public static DataTable read(string sql, params object[] values)
        {
            // Values are bound in order, so values[0] becomes @p0. Fill opens and closes a closed
            // connection itself and leaves an open one open.
            DataTable result = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, data.con))
            {
                adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
                for (int i = 0; i < values.Length; i++)
                    adapter.SelectCommand.Parameters.AddWithValue("@p" + i, values[i]);
                adapter.Fill(result);
            }
            return result;
        }

        public static void execute(string sql, params object[] values)
        {
            SqlCommand command = new SqlCommand(sql, data.con);
            command.Parameters.AddWithValue("@storeCode", store.storeCode);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            // The connection is closed again only when this call opened it. A connection kept open
            // by the caller, as in save's line loop, stays open.
            bool opened = data.con.State == ConnectionState.Closed;
            data.open();
            try
            {
                command.ExecuteNonQuery();
            }
            finally
            {
                if (opened)
                    data.close();
            }
        }

        private static double number(string sql, params object[] values)
        {
            // The first cell of the first row. The queries passed here are aggregates with count
            // or coalesce, so a row exists and its value is not null.
            return Convert.ToDouble(read(sql, values).Rows[0][0]);
        }

        /// <summary>True, after the program's message, when the invoice may be neither edited nor
        /// deleted: its document is confirmed, the period is closed, or the pro-forma is already
        /// a sale.</summary>
        public static bool locked(IWin32Window owner, string trackingCode)
        {
            // A document code of 0 means the invoice has no posted document, so the confirmation
            // check is skipped.
            int documentCode = accountingDocument.documentCodeOf(trackingCode);
            string text = null;
            // The checks run in order and only the first hit is shown. Status '2' in factors marks
            // a pro-forma already made into a sale.
            if (documentCode != 0 && accountingDocument.confirmed(documentCode))
                text = ".سند حسابداری این فاکتور تایید شده است و ویرایش یا حذف آن ممکن نیست";
            else if (data.existItem("documentsClosed", "storeCode", "trackingCode", store.storeCode) != "0")
                text = ".اسناد این دوره بسته شده است و ویرایش یا حذف فاکتور ممکن نیست";
            else if (number("select count(*) from factors where storeCode=@storeCode and trackingCode=@p0 and status='2'", trackingCode) > 0)
                text = ".این پیش فاکتور قطعی شده است و ویرایش یا حذف آن ممکن نیست";
            if (text != null)
                MessageBox.Show(owner, text, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return text != null;
        }

        /// <summary>Takes back the invoice's stock movements and document and deletes its header
        /// and its lines in table.</summary>
        public static void takeBack(string trackingCode, string table)
        {
            // The document is found through documentCodeOf. table is joined into the SQL text, so
            // it must be a table name such as a lineTables value or "costs".
            commodityStock.remove(trackingCode);
            accounting.repository.repositoryNote.drop(trackingCode);
            accountingDocument.remove(accountingDocument.documentCodeOf(trackingCode));
            execute("delete from " + table + " where storeCode=@storeCode and trackingCode=@p0", trackingCode);
            execute("delete from factors where storeCode=@storeCode and trackingCode=@p0", trackingCode);
        }

        public static bool validDate(string text)
        {
            int value;
            // For example, "1402/05/01" has length 10 and "14020501" parses, so
            // FinancialYear.CheckHistory then decides. "1402/5/1" fails on length.
            return text.Length == 10 && int.TryParse(text.Replace("/", ""), out value) && FinancialYear.CheckHistory(text);
        }

        private static double parse(string text)
        {
            double value;
            // Empty or unreadable text gives 0, which the callers' count and amount checks treat
            // as missing.
            return double.TryParse(simicalon.remove(text.Trim()), out value) ? value : 0;
        }

        private void message(string text)
        {
            MessageBox.Show(this, text, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void factorForm_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            // Only warehouses with status 1 are offered, ordered by code.
            comboBox1.DataSource = read("select code,title from repository where storeCode=@storeCode and status=1 order by code");
            comboBox1.DisplayMember = "title";
            comboBox1.ValueMember = "code";
            if (setting.displayInfoFactor)
                comboBox2.Items.AddRange(setting.infoFactor.Split(','));
            textBox3.Text = historys.historyFull;
            // lines always takes the full column set of table. The grid setup, button3_Click and
            // save's insert rely on those columns.
            lines = read("select * from " + table + " where storeCode=@storeCode and trackingCode=@p0", trackingCode);
            // This is computed before trackingCode and beforFactorCode change below, so it
            // reflects how the form was opened.
            fromList = trackingCode != "" || beforFactorCode != "";
            if (trackingCode != "")
            {
                DataRow header = read("select * from factors where storeCode=@storeCode and trackingCode=@p0", trackingCode).Rows[0];
                party(header["accountSide"].ToString(), header["accountSideName"].ToString());
                comboBox1.SelectedValue = header["repositoryCode"].ToString();
                textBox3.Text = header["history"].ToString();
                textBox4.Text = header["numberFactor"].ToString();
                comboBox2.Text = header["info"].ToString();
                factorCode = header["factorCode"].ToString();
                // Reading the source code from the header keeps a resaved return tied to the
                // invoice it returns.
                beforFactorCode = header["beforFactorCode"].ToString();
            }
            else if (beforFactorCode != "")
                source(beforFactorCode);
            dataGridView1.DataSource = lines;
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                int at = Array.IndexOf(captions, column.Name);
                // A column is shown only when its name is at an even index of captions.
                column.Visible = at >= 0 && at % 2 == 0;
                if (column.Visible)
                    column.HeaderText = captions[at + 1];
                // Every listed column except commodityCode gets a number format. counts and
                // counts2 show decimals when setting.showCountsAsDecimal is on, and the rest show
                // whole numbers.
                if (at > 1)
                    column.DefaultCellStyle.Format = column.Name.StartsWith("counts") && setting.showCountsAsDecimal ? "N" : "N0";
            }
            // On sales, the discount columns show only when the setting asks for them.
            dataGridView1.Columns["discount"].Visible = dataGridView1.Columns["percents"].Visible = !sale || setting.displayDiscountColumnInSaleFactor;
            dataGridView1.Columns["carrierPrice"].Visible = !sale;
            // Delete is offered only for an invoice that has already been saved.
            button7.Visible = trackingCode != "";
            totals();
        }

        /// <summary>Takes over the party, warehouse and lines of the invoice it is made from.</summary>
        private void source(string from)
        {
            DataRow header = read("select * from factors where storeCode=@storeCode and trackingCode=@p0", from).Rows[0];
            party(header["accountSide"].ToString(), header["accountSideName"].ToString());
            comboBox1.SelectedValue = header["repositoryCode"].ToString();
            comboBox2.Text = header["info"].ToString();
            // Setting beforFactorCode here ties a later save to this source, and it also satisfies
            // save's check that a return has a source.
            beforFactorCode = from;
            // Clearing first means picking another source replaces the lines instead of adding to
            // them.
            lines.Clear();
            // The source's lines come from the table of its own type. Only columns that both
            // tables share are copied, and code is skipped.
            foreach (DataRow row in read("select * from " + lineTables[header["type"].ToString()] + " where storeCode=@storeCode and trackingCode=@p0", from).Rows)
            {
                DataRow line = lines.NewRow();
                foreach (DataColumn column in row.Table.Columns)
                    if (column.ColumnName != "code" && lines.Columns.Contains(column.ColumnName))
                        line[column.ColumnName] = row[column];
                lines.Rows.Add(line);
            }
            totals();
        }

        protected void party(string code, string name)
        {
            textBox1.Text = code;
            textBox2.Text = name;
            // The party's balance (sum of debtor minus creditor over its floatStatus '0' lines) is
            // shown only on sales, with the setting on and a party chosen. Otherwise the label is
            // cleared.
            label9.Text = sale && setting.displayAccountSideRemainingInSaleFactor && code != "" ? string.Format("مانده حساب طرف حساب: {0:N0}",
                number("select coalesce(sum(debtor-creditor),0) from detailDocumentAccounting where storeCode=@storeCode and floatStatus='0' and detailCode=@p0", code)) : "";
        }

        /// <summary>Party picker: a floating detail (account party) of the party's heading.</summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Clearing first means a cancelled picker leaves code empty and the party unchanged.
            accountingMenuList.code = "";
            accountingMenuList.title = "";
            using (menu.manualFlatHeaderCodeAccountingMenu picker = new menu.manualFlatHeaderCodeAccountingMenu())
            {
                picker.codingAccountingDelegate = partyHeading;
                picker.ShowDialog(this);
            }
            // Only a pick of flatStatus "0" is taken as the party.
            if (accountingMenuList.code != "" && accountingMenuList.flatStatus == "0")
                party(accountingMenuList.code, accountingMenuList.title);
        }

        /// <summary>Goods picker, starting from the text typed in the goods box.</summary>
        private void button2_Click(object sender, EventArgs e)
        {
            accountingMenuList.code = "";
            // When the setting is on, the picker receives the typed goods text.
            LastestValueToCommodityMenu.LastestValue = setting.showLastestValueToCommodityMenu ? textBox6.Text.Trim() : "";
            using (Form picker = goodsPicker())
                picker.ShowDialog(this);
            if (accountingMenuList.code != "")
                find(accountingMenuList.code);
        }

        private void textBox6_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && textBox6.Text.Trim() != "")
                find(textBox6.Text.Trim());
        }

        /// <summary>The goods row (commodity's columns) of a code, else of any of its barcodes;
        /// null when there is none. An invoice of other items overrides it.</summary>
        protected virtual DataRow goodsRow(string text)
        {
            int code;
            string sql = "select * from commodity where storeCode=@storeCode and status=1 and code=@p0";
            // Text that is not a number looks up code -1, which finds nothing, so the barcode
            // lookup runs.
            DataTable rows = read(sql, int.TryParse(text, out code) ? code : -1);
            if (rows.Rows.Count == 0)
            {
                // barcodeCammodity fills data.ds's commodityBybarcode table and
                // commoditysMenu.code, which are read next.
                new commoditysMenu().barcodeCammodity(text);
                if (data.ds.Tables["commodityBybarcode"].Rows.Count > 0)
                    rows = read(sql, Convert.ToInt32(commoditysMenu.code));
            }
            return rows.Rows.Count > 0 ? rows.Rows[0] : null;
        }

        /// <summary>The picker of the goods box; it leaves its choice in accountingMenuList.code.</summary>
        protected virtual Form goodsPicker()
        {
            return new menu.commodityMenu();
        }

        /// <summary>Makes the goods of that code or barcode the line being entered, held in
        /// detailSaleFactors or detailBuyFactors by side.</summary>
        protected void find(string text)
        {
            goods = goodsRow(text);
            if (goods == null)
            {
                message(".کالایی با این کد یا بارکد یافت نشد");
                return;
            }
            // side picks the sale or buy tax and toll flag columns of the goods, and the same
            // side's static class in hold.
            string side = sale ? "Sale" : "Buy";
            hold("commodityCode", goods["code"].ToString());
            hold("commodityName", goods["name"].ToString());
            hold("kindCode", goods["kindCode"].ToString());
            hold("kind", goods["kind"].ToString());
            hold("kindCode2", goods["kindCode2"].ToString());
            hold("kind2", goods["kind2"].ToString());
            hold("RatioKinds", goods["RatioKinds"].ToString());
            // A null tax or toll rate is held as 0.
            hold("taxRate", goods["taxRate"] == DBNull.Value ? 0 : Convert.ToInt32(goods["taxRate"]));
            hold("tollRate", goods["tollRate"] == DBNull.Value ? 0 : Convert.ToInt32(goods["tollRate"]));
            hold("taxStatus", goods["taxStatus" + side].ToString());
            hold("tollStatus", goods["tollStatus" + side].ToString());
            textBox6.Text = goods["code"].ToString();
            textBox7.Text = goods["name"].ToString();
            textBox8.Text = "1";
            textBox9.Text = "";
            string repository = Convert.ToString(comboBox1.SelectedValue);
            // Services have no cost. Goods take data.costOfCommodity for the chosen warehouse.
            double costOf = services ? 0 : data.costOfCommodity("costOf", store.storeCode, repository, goods["code"].ToString());
            // Sales and services start the fee at the goods' newPriceOne. Purchases and other
            // invoices start it at the rounded cost.
            textBox10.Text = (sale || services ? parse(goods["newPriceOne"].ToString()) : Math.Round(costOf)).ToString();
            textBox11.Text = "0";
            // A sale starts the discount at the percent of the goods' active discount row, or 0
            // when there is none. The row's title and group are kept in menuDiscount.
            if (sale)
            {
                menuDiscount.code = goods["discountCode"].ToString();
                DataTable discount = read("select title,groupCustomerCode,discountPercent,status from discount where storeCode=@storeCode and code=@p0 and status=1", menuDiscount.code);
                menuDiscount.discountPercent = discount.Rows.Count > 0 ? discount.Rows[0]["discountPercent"].ToString() : "0";
                menuDiscount.title = discount.Rows.Count > 0 ? discount.Rows[0]["title"].ToString() : "";
                menuDiscount.groupCustomerCode = discount.Rows.Count > 0 ? discount.Rows[0]["groupCustomerCode"].ToString() : "";
                textBox11.Text = menuDiscount.discountPercent;
            }
            // The label shows the units, the ratio and the remaining stock. The cost is added
            // unless it is a sale with the setting off.
            label8.Text = services ? "" : string.Format("واحد: {0} / {1} ({2})   موجودی: {3:#,0.##}", goods["kind"], goods["kind2"], goods["RatioKinds"],
                data.checkingCommodityRemaining(store.storeCode, repository, goods["code"].ToString(), "")) +
                (!sale || setting.showCostOfCommadityInFactorSilling ? string.Format("   بهای تمام شده: {0:N0}", costOf) : "");
            // The focus moves to the count box, ready for the next input.
            textBox8.Select();
        }

        /// <summary>
        /// hold and held use reflection on public static fields. A field name missing from
        /// detailSaleFactors or detailBuyFactors makes GetField return null and the call throw.
        /// </summary>
        private void hold(string field, object value)
        {
            (sale ? typeof(detailSaleFactors) : typeof(detailBuyFactors)).GetField(field).SetValue(null, value);
        }

        private string held(string field)
        {
            // Held values come back as strings. A bit flag's ToString gives "True" or "False",
            // which button3_Click compares with "True".
            return Convert.ToString((sale ? typeof(detailSaleFactors) : typeof(detailBuyFactors)).GetField(field).GetValue(null));
        }

        /// <summary>Adds the line being entered; without duplicates allowed, the goods' line
        /// already in the invoice takes the counts instead.</summary>
        private void button3_Click(object sender, EventArgs e)
        {
            double counts = parse(textBox8.Text), counts2 = parse(textBox9.Text), ratio = parse(held("RatioKinds")), carrier = parse(textBox12.Text);
            if (goods == null)
            {
                message(".لطفاً ابتدا کالا را انتخاب کنید");
                return;
            }
            // With no count but a second-unit count and a ratio, the count is derived. For
            // example, counts2 24 and ratio 12 give counts 2.
            if (counts <= 0 && counts2 > 0 && ratio > 0)
                counts = counts2 / ratio;
            // A zero or negative count is refused, and so is a fraction unless decimal amounts are
            // allowed.
            if (counts <= 0 || (!setting.possibilityOfDecimalAmountsForBuyingAndSelling && counts != Math.Floor(counts)))
            {
                message(".تعداد کالا معتبر نیست");
                return;
            }
            // held commodityCode must be an integer, because it is joined into the Select filter.
            DataRow same = lines.Select("commodityCode=" + Convert.ToInt32(held("commodityCode"))).FirstOrDefault();
            // Unless duplicates are allowed, the existing line is removed and merged: its count
            // and carrier are added, and its fee and percent replace the typed ones. For example,
            // 3 already there plus 2 entered gives one line of 5 at the old fee.
            if (same != null && !(services ? setting.allowDuplicatesServiceInSellingFactor : setting.allowDuplicatesCommodityInSellingFactor))
            {
                counts += Convert.ToDouble(same["counts"]);
                carrier += Convert.ToDouble(same["carrierPrice"]);
                textBox10.Text = same["fee"].ToString();
                textBox11.Text = same["percents"].ToString();
                lines.Rows.Remove(same);
            }
            double fee = parse(textBox10.Text), percent = parse(textBox11.Text);
            // For example, counts 5, fee 120000 and 10 percent give total 600000, discount 60000
            // and net 540000. A 9 percent tax then gives 48600.
            long total = (long)Math.Round(counts * fee), discount = (long)Math.Round(total * percent / 100), net = total - discount;
            long tax = held("taxStatus") == "True" ? (long)Math.Round(net * parse(held("taxRate")) / 100) : 0;
            long toll = held("tollStatus") == "True" ? (long)Math.Round(net * parse(held("tollRate")) / 100) : 0;
            DataRow line = lines.NewRow();
            line["commodityCode"] = Convert.ToInt32(held("commodityCode"));
            line["commodity"] = held("commodityName");
            line["counts"] = counts;
            // With a ratio, counts2 is recomputed from counts. Without one, the typed second count
            // is kept.
            line["counts2"] = ratio > 0 ? counts * ratio : counts2;
            foreach (string kind in new[] { "kindCode", "kind", "kindCode2", "kind2" })
                line[kind] = held(kind);
            line["fee"] = (long)Math.Round(fee);
            line["total"] = total;
            line["percents"] = percent.ToString();
            line["discount"] = discount;
            line["carrierPrice"] = (long)Math.Round(carrier);
            line["taxPrice"] = tax;
            line["tollPrice"] = toll;
            // Continuing the example, with carrier 20000 and no toll: 540000 + 20000 + 48600 =
            // 608600.
            line["totalPrice"] = net + (long)Math.Round(carrier) + tax + toll;
            if (!sale)
                line["costOF"] = net + (long)Math.Round(carrier);
            line["recommendedPrice"] = parse(goods["newPriceOne"].ToString());
            lines.Rows.Add(line);
            // goods is cleared, so another click without a new pick is refused.
            goods = null;
            foreach (TextBox box in new[] { textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12 })
                box.Text = "";
            label8.Text = "";
            totals();
            textBox6.Select();
        }

        /// <summary>Takes the chosen line out of the invoice and back into the entry boxes, to be
        /// changed and added again.</summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
                return;
            // The line's values are written after find, because find resets the count, fee and
            // discount boxes.
            DataRow line = ((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Row;
            find(line["commodityCode"].ToString());
            textBox8.Text = line["counts"].ToString();
            textBox10.Text = line["fee"].ToString();
            textBox11.Text = line["percents"].ToString();
            textBox12.Text = line["carrierPrice"].ToString();
            lines.Rows.Remove(line);
            totals();
        }

        private long sum(string column)
        {
            object value = lines.Compute("sum(" + column + ")", "");
            // Compute gives DBNull on an empty table, which counts as 0.
            return value == DBNull.Value ? 0 : Convert.ToInt64(value);
        }

        private void totals()
        {
            textBox13.Text = string.Format("جمع: {0:N0}    تخفیف: {1:N0}    هزینه حمل: {2:N0}    مالیات: {3:N0}    عوارض: {4:N0}    جمع کل: {5:N0}",
                sum("total"), sum("discount"), sum("carrierPrice"), sum("taxPrice"), sum("tollPrice"), sum("totalPrice"));
        }

        private void button5_Click(object sender, EventArgs e)
        {
            save("1");
        }

        private void button6_Click(object sender, EventArgs e)
        {
            save("0");
        }

        /// <summary>Refuses a sale past stock (unless negative sales are allowed) and a return of
        /// more than the invoice had, less what its other returns took.</summary>
        private bool allowed(string repository)
        {
            // Each goods code is checked once, against its counts summed over all its lines.
            foreach (string code in lines.Rows.Cast<DataRow>().Select(row => row["commodityCode"].ToString()).Distinct())
            {
                double counts = Convert.ToDouble(lines.Compute("sum(counts)", "commodityCode=" + code));
                string name = lines.Select("commodityCode=" + code)[0]["commodity"].ToString();
                // available is the warehouse remainder less the counts costOfCommodity holds under
                // this invoice's trackingCode in that warehouse.
                double available = data.checkingCommodityRemaining(store.storeCode, repository, code, "") - number("select coalesce(sum(counts),0) from costOfCommodity where storeCode=@storeCode and trackingCode=@p0 and Commodity=@p1 and repository=@p2", trackingCode, Convert.ToInt32(code), repository);
                // A return may take at most the source invoice's count less the counts of other
                // returns from the same source. For example, 10 on the invoice and 4 already
                // returned allows 6.
                if (sourceType != null && counts > number("select (select coalesce(sum(counts),0) from " + lineTables[sourceType] + " where storeCode=@storeCode and trackingCode=@p0 and commodityCode=@p1) - (select coalesce(sum(l.counts),0) from " + table + " l join factors f on f.trackingCode=l.trackingCode where f.storeCode=@storeCode and f.beforFactorCode=@p0 and l.commodityCode=@p1 and l.trackingCode<>@p2)", beforFactorCode, Convert.ToInt32(code), trackingCode))
                {
                    message(string.Format(".تعداد برگشتی کالای {0} بیش از تعداد آن در فاکتور است", name));
                    return false;
                }
                // The stock check applies only when goods go out, and only when negative sales are
                // not allowed.
                if (stock < 0 && !setting.possibilityOfNegativeSales && counts > available)
                {
                    message(string.Format(".موجودی کالای {0} کافی نیست. موجودی: {1:#,0.##}", name, available));
                    return false;
                }
            }
            return true;
        }

        /// <summary>Moves the line's goods in at its cost per unit (a sales return at the average
        /// cost) or out at the average cost, which becomes a sale line's cost. With
        /// setting.draftCommodityByHandle a sale or purchase leaves a pending warehouse note instead.</summary>
        protected virtual void move(DataRow line, string repository, string history)
        {
            // With the setting on, a sale or purchase moves no stock now. repositoryNote.pending
            // records the line for the warehouse instead.
            if (setting.draftCommodityByHandle && (type == "sale" || type == "buy"))
            {
                accounting.repository.repositoryNote.pending(trackingCode, stock, line, repository, history, Text + " شماره " + factorCode);
                return;
            }
            int code = Convert.ToInt32(line["commodityCode"]);
            double counts = Convert.ToDouble(line["counts"]);
            // Outgoing goods pass fee 0. A sales return comes in at the current cost. Other
            // incoming goods come in at costOF / counts, for example 560000 / 5 = 112000.
            double fee = stock < 0 ? 0 : sale ? data.costOfCommodity("costOf", store.storeCode, repository, code.ToString()) : Convert.ToDouble(line["costOF"]) / counts;
            // stock * counts signs the quantity. The fee returned by move becomes costOF for
            // sale-side lines, sales returns included.
            fee = commodityStock.move(repository, code, stock * counts, fee, trackingCode, history, line["sortTimeStream"].ToString(), type);
            if (sale)
                line["costOF"] = (long)Math.Round(fee * counts);
        }

        /// <summary>Writes the invoice with status "0" (kept unfinished) or "1" (saved: stock
        /// moved and document posted).</summary>
        protected void save(string status)
        {
            // A party, lines, a warehouse (except for services) and, for a return, a source
            // invoice are required.
            if (textBox1.Text == "" || (!services && comboBox1.SelectedIndex < 0) || lines.Rows.Count == 0 || (sourceType != null && beforFactorCode == ""))
            {
                message(".لطفاً دقت کنید ! برخی فیلد ها برای ثبت فاکتور تکمیل نشده است");
                return;
            }
            if (!validDate(textBox3.Text))
            {
                message(".تاریخ فاکتور در سال مالی جاری نیست");
                return;
            }
            string repository = Convert.ToString(comboBox1.SelectedValue), history = textBox3.Text;
            // The lock check runs before anything changes. Stock and return limits are checked
            // only for a final save.
            if ((trackingCode != "" && locked(this, trackingCode)) || (status == "1" && !allowed(repository)))
                return;
            // 0 makes register assign a new document number.
            int documentCode = 0;
            if (trackingCode == "")
            {
                trackingCode = new historys().trackingCode(userAccount.userId);
                // The next number within the type: a maximum of 41 gives 42, and the first invoice
                // gets 1.
                factorCode = number("select coalesce(max(factorCode),0)+1 from factors where storeCode=@storeCode and type=@p0", type).ToString();
            }
            else
            {
                // The document number is read before takeBack removes the document, so the
                // rewritten one keeps it. factorCode stays as loaded.
                documentCode = accountingDocument.documentCodeOf(trackingCode);
                takeBack(trackingCode, table);
            }
            execute("insert into factors (storeCode,type,trackingCode,factorCode,numberFactor,history,accountSide,accountSideName,repositoryCode,totalPrice,status,beforFactorCode,info,userEntry,historyEntry) values (@storeCode,@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13)",
                type, trackingCode, Convert.ToInt32(factorCode), textBox4.Text.Trim(), history, Convert.ToInt32(textBox1.Text), textBox2.Text, repository, sum("totalPrice"), status, beforFactorCode, comboBox2.Text.Trim(), userAccount.userId, historys.historyFull);
            // Every column except code is inserted, each bound by name, so table's column names
            // must be plain identifiers.
            string[] columns = lines.Columns.Cast<DataColumn>().Select(column => column.ColumnName).Where(name => name != "code").ToArray();
            string insert = "insert into " + table + " (" + string.Join(",", columns) + ") values (" + string.Join(",", columns.Select(name => "@" + name)) + ")";
            // The connection stays open for the whole loop. Calls inside move that go through
            // execute or read find it open and leave it open.
            data.open();
            try
            {
                foreach (DataRow line in lines.Rows)
                {
                    line["trackingCode"] = trackingCode;
                    line["factorCode"] = factorCode;
                    line["numberFactor"] = textBox4.Text.Trim();
                    line["history"] = history;
                    line["times"] = DateTime.Now.ToString("HH:mm:ss");
                    line["repositoryCode"] = repository;
                    line["repository"] = comboBox1.Text;
                    line["info"] = comboBox2.Text.Trim();
                    line["accountSide"] = Convert.ToInt32(textBox1.Text);
                    line["storeCode"] = store.storeCode;
                    line["userEntry"] = userAccount.userId;
                    line["historyEntry"] = historys.historyFull;
                    // sortTimeStream is set before move, because move reads it.
                    line["sortTimeStream"] = commodityStock.sortTimeStream(history);
                    if (lines.Columns.Contains("beforBuyFactorCode"))
                        line["beforBuyFactorCode"] = beforFactorCode;
                    // move runs before the insert, so a sale line's costOF is written.
                    if (status == "1" && stock != 0)
                        move(line, repository, history);
                    SqlCommand command = new SqlCommand(insert, data.con);
                    foreach (string name in columns)
                        command.Parameters.AddWithValue("@" + name, line[name]);
                    command.ExecuteNonQuery();
                }
            }
            finally
            {
                data.close();
            }
            // Continuing the example, a sale posts the party debited 608600, the goods heading
            // credited 560000 and taxAndToll credited 48600. When partyDebit is false, the sides
            // are swapped.
            if (status == "1" && goodsHeading != null)
            {
                long all = sum("totalPrice"), tax = sum("taxPrice") + sum("tollPrice");
                List<accountingDocument.line> document = new List<accountingDocument.line>
                {
                    partyDebit ? accountingDocument.debit(partyHeading, all, "0", textBox1.Text, textBox2.Text) : accountingDocument.credit(partyHeading, all, "0", textBox1.Text, textBox2.Text),
                    partyDebit ? accountingDocument.credit(goodsHeading, all - tax) : accountingDocument.debit(goodsHeading, all - tax),
                    partyDebit ? accountingDocument.credit(accountingDocument.taxAndToll, tax) : accountingDocument.debit(accountingDocument.taxAndToll, tax)
                };
                accountingDocument.register(document, history, Text + " شماره " + factorCode + " " + textBox2.Text, trackingCode, "1", documentCode);
            }
            MessageBox.Show(this, string.Format(".{0} شماره {1} {2}", Text, factorCode, status == "1" ? "با موفقیت ثبت شد" : "به صورت موقت ذخیره شد"), "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The settings can open the received screen after a final sale or services sale.
            if (status == "1" && ((type == "sale" && setting.showReceivedAfterCommoditySelling) || (type == "serviceSale" && setting.showReceivedAfterServiceSelling)))
                new received.received().Show();
            // An invoice opened from a list closes. A new one is cleared for the next invoice,
            // keeping the warehouse and date.
            if (fromList)
            {
                Close();
                return;
            }
            trackingCode = beforFactorCode = factorCode = "";
            lines.Clear();
            textBox4.Text = comboBox2.Text = "";
            party("", "");
            totals();
        }

        /// <summary>Deletes the saved invoice: its stock and document are taken back.</summary>
        private void button7_Click(object sender, EventArgs e)
        {
            // The confirmation comes first, so locked and its message appear only after Yes.
            if (MessageBox.Show(this, ".آیا از حذف این فاکتور اطمینان دارید؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes || locked(this, trackingCode))
                return;
            takeBack(trackingCode, table);
            MessageBox.Show(this, ".فاکتور با موفقیت حذف شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }

        /// <summary>Prints the invoice on screen through FastReport (a preview when
        /// setting.showPreviewPrint is set).</summary>
        private void button8_Click(object sender, EventArgs e)
        {
            // The report gets the header values and the footer text as parameters, and the lines
            // registered under table's name.
            FastReport.Report report = new FastReport.Report();
            report.SetParameterValue("title", Text);
            report.SetParameterValue("storeName", store.storeName);
            report.SetParameterValue("factorCode", factorCode);
            report.SetParameterValue("history", textBox3.Text);
            report.SetParameterValue("accountside", textBox2.Text);
            report.SetParameterValue("info", comboBox2.Text);
            report.SetParameterValue("sum", textBox13.Text);
            report.RegisterData(lines, table);
            reports.reportForm.print(report);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>A return picks the saved invoice it is of and takes over its lines.</summary>
        private void button10_Click(object sender, EventArgs e)
        {
            // The list offers only invoices of sourceType with status "1". picked is empty when
            // nothing is chosen.
            using (factorList list = new factorList("انتخاب فاکتور", sourceType, "1"))
            {
                list.ShowDialog(this);
                if (list.picked != "")
                    source(list.picked);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private T place<T>(T control, int x, int y, int width, string text = "") where T : Control
        {
            control.Location = new Point(x, y);
            control.Text = text;
            // Every placed control reads right to left.
            control.RightToLeft = RightToLeft.Yes;
            Label label = control as Label;
            if (label != null)
                label.AutoSize = true;
            else
            {
                control.Width = width;
                // Tab order follows the order of placing. For example, textBox1 gets 1, because
                // label1 was added before it.
                control.TabIndex = Controls.Count;
            }
            Controls.Add(control);
            return control;
        }

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView();
            ((ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            label1 = place(new Label(), 820, 14, 0, "طرف حساب:");
            textBox1 = place(new TextBox { ReadOnly = true }, 750, 11, 65);
            textBox2 = place(new TextBox { ReadOnly = true }, 560, 11, 185);
            button1 = place(new Button(), 525, 10, 30, "...");
            label2 = place(new Label(), 485, 14, 0, "انبار:");
            comboBox1 = place(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 330, 11, 150);
            label3 = place(new Label(), 290, 14, 0, "تاریخ:");
            textBox3 = place(new TextBox { MaxLength = 10 }, 200, 11, 85);
            label4 = place(new Label(), 120, 14, 0, "شماره فاکتور:");
            textBox4 = place(new TextBox(), 10, 11, 105);
            label5 = place(new Label(), 820, 43, 0, "شرح فاکتور:");
            comboBox2 = place(new ComboBox(), 330, 40, 485);
            label9 = place(new Label(), 170, 43, 0);
            button10 = place(new Button(), 10, 39, 150, "انتخاب فاکتور");
            label6 = place(new Label(), 845, 75, 0, "کالا:");
            textBox6 = place(new TextBox(), 760, 72, 80);
            button2 = place(new Button(), 725, 71, 30, "...");
            textBox7 = place(new TextBox { ReadOnly = true }, 530, 72, 190);
            label7 = place(new Label(), 490, 75, 0, "تعداد:");
            textBox8 = place(new TextBox(), 430, 72, 55);
            label10 = place(new Label(), 370, 75, 0, "تعداد فرعی:");
            textBox9 = place(new TextBox(), 310, 72, 55);
            label12 = place(new Label(), 280, 75, 0, "فی:");
            textBox10 = place(new TextBox(), 190, 72, 85);
            label13 = place(new Label(), 120, 75, 0, "تخفیف %:");
            textBox11 = place(new TextBox(), 70, 72, 45);
            label11 = place(new Label(), 810, 104, 0, "هزینه حمل:");
            textBox12 = place(new TextBox(), 720, 101, 85);
            label8 = place(new Label(), 330, 104, 0);
            button3 = place(new Button(), 170, 100, 150, "درج سطر");
            button4 = place(new Button(), 10, 100, 150, "حذف/ویرایش سطر");
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.Location = new Point(10, 132);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RightToLeft = RightToLeft.Yes;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(880, 320);
            Controls.Add(dataGridView1);
            textBox13 = place(new TextBox { ReadOnly = true }, 10, 460, 880);
            button5 = place(new Button(), 770, 492, 120, "ثبت نهایی");
            button6 = place(new Button(), 640, 492, 120, "ذخیره موقت");
            button7 = place(new Button(), 510, 492, 120, "حذف فاکتور");
            button8 = place(new Button(), 380, 492, 120, "چاپ");
            button9 = place(new Button(), 250, 492, 120, "انصراف/خروج");
            textBox6.KeyDown += textBox6_KeyDown;
            button1.Click += button1_Click;
            button2.Click += button2_Click;
            button3.Click += button3_Click;
            button4.Click += button4_Click;
            button5.Click += button5_Click;
            button6.Click += button6_Click;
            button7.Click += button7_Click;
            button8.Click += button8_Click;
            button9.Click += button9_Click;
            button10.Click += button10_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(900, 525);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            StartPosition = FormStartPosition.CenterScreen;
            Load += factorForm_Load;
            ((ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
