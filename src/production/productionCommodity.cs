using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using accounting.operations;
using accounting.treasury;

namespace accounting.production
{
    /// <summary>
    /// Just-in-time production, on the goods note's lines: a product and its counts, the date, the
    /// warehouse the inputs leave and the one the product enters, and the inputs typed in. Kept
    /// unfinished (button8) its input rows wait in detailProductionRecent; finished (button4) they
    /// are checked by checkingBeforProductionCommodity and, when it finds no error, moved into
    /// detailProduction: the inputs leave stock at their average cost and the product enters at
    /// their summed cost, all under the production's trackingCode. No accounting document is
    /// posted: the value goes from inventory to inventory. Set trackingCode before Show to continue
    /// or edit a production; delete (button5) takes its stock back. productionWithFormula (inputs
    /// from a formula) and productionFormula (the formula itself) are this form through the
    /// protected constructor.
    /// </summary>
    public class productionCommodity : stockNote
    {
        /// <summary>The formula the production follows; in productionFormula, set before Show to
        /// open that formula.</summary>
        public int formulaCode;

        protected DataTable unit;
        private int productionCode;
        private string status = "";
        protected Label label7, label8;
        protected TextBox textBox6, textBox7, textBox8;
        protected Button button7, button8;

        public productionCommodity() : this("تولید بهنگام محصول", "commodity")
        {
        }

        /// <param name="type">"commodity" inputs typed in, "formula" inputs from a formula,
        /// "definition" the formula itself (no date, warehouses or counts of the product)</param>
        protected productionCommodity(string text, string type) : base(text, type, type == "definition" ? "عنوان فرمول:" : "شرح:")
        {
            // The product's row goes above the note's rows, laid out as its goods row (which the
            // form has already scaled to its font).
            int row = textBox4.Top - textBox3.Top;
            foreach (Control control in Controls)
                control.Top += row;
            label1.Text = "انبار مواد:";
            label2.Text = "انبار محصول:";
            label5.Text = "ماده اولیه:";
            label7 = new Label { AutoSize = true, Text = "محصول:" };
            textBox6 = new TextBox { ReadOnly = type == "formula" };
            button7 = new Button { Text = "...", UseVisualStyleBackColor = true };
            textBox7 = new TextBox { ReadOnly = true };
            label8 = new Label { AutoSize = true, Text = "تعداد:" };
            textBox8 = new TextBox();
            button8 = new Button { Text = "ذخیره موقت", UseVisualStyleBackColor = true, Visible = type == "commodity" };
            Control[] added = { label7, textBox6, button7, textBox7, label8, textBox8 }, like = { label5, textBox1, button1, textBox2, label6, textBox5 };
            for (int i = 0; i < added.Length; i++)
                added[i].SetBounds(like[i].Left, like[i].Top - 3 * row, like[i].Width, like[i].Height);
            button8.SetBounds(2 * button6.Left - button5.Left, button6.Top, button6.Width, button6.Height);
            button7.Click += button7_Click;
            button8.Click += (sender, e) => save(false);
            textBox8.TextChanged += textBox8_TextChanged;
            Load += (sender, e) => dataGridView1.Columns["remaining"].Visible = type != "definition";
            Controls.AddRange(added);
            Controls.Add(button8);
            ClientSize = new Size(ClientSize.Width, ClientSize.Height + row);
            foreach (Control control in new Control[] { label1, comboBox1, label2, comboBox2, label3, textBox3, label8, textBox8 })
                control.Visible = type != "definition";
            foreach (Control control in new Control[] { label5, textBox1, button1, textBox2, label6, textBox5, button2, button3 })
                control.Visible = type != "formula";
        }

        /// <summary>The active goods of that code; null when there is none.</summary>
        protected static DataRow product(string code)
        {
            int value;
            DataTable found = treasuryData.read("select code,name from commodity where storeCode=@storeCode and status=1 and code=@p0", int.TryParse(code.Trim(), out value) ? value : -1);
            return found.Rows.Count > 0 ? found.Rows[0] : null;
        }

        /// <summary>Reads the production of trackingCode (none for a new one) into the form.</summary>
        protected override void load()
        {
            DataTable head = treasuryData.read("select * from production where storeCode=@storeCode and trackingCode=@p0", trackingCode);
            status = head.Rows.Count > 0 ? head.Rows[0]["status"].ToString() : "";
            lines = treasuryData.read("select commadityCode as commodityCode,commodityName as commodity,counts,(select cast(coalesce(sum(m.remaining),0) as float) from middleCommodityAndRepositoryAndCount m where m.storeCode=d.storeCode and m.repositoryCode=d.repositoryCode and m.commodityCode=d.commadityCode) as remaining from " +
                (status == "0" ? "detailProductionRecent" : "detailProduction") + " d where storeCode=@storeCode and trackingCode=@p0 order by id", trackingCode);
            if (status == "")
                return;
            DataRow row = head.Rows[0];
            productionCode = Convert.ToInt32(row["productionCode"]);
            formulaCode = Convert.ToInt32(row["formulaCode"]);
            textBox6.Text = row["commodityProduct"].ToString();
            textBox7.Text = row["productName"].ToString();
            textBox8.Text = row["counts"].ToString();
            textBox3.Text = row["history"].ToString();
            comboBox1.SelectedValue = row["repositoryCode"].ToString();
            comboBox2.SelectedValue = row["repositoryProduct"].ToString();
            textBox4.Text = row["info"].ToString();
            if (type == "formula")
                unit = formula(formulaCode);
            button8.Visible = type == "commodity" && status == "0";
            button5.Visible = true;
        }

        /// <summary>The inputs of a formula, the counts for one unit of its product.</summary>
        protected static DataTable formula(int code)
        {
            return treasuryData.read("select commodityCode,commodity,counts,0.0 as remaining,title,commodityProduct,productName from productionFormula where storeCode=@storeCode and formulaCode=@p0 order by id", code);
        }

        /// <summary>With a formula, the inputs are its lines times the counts of the product.</summary>
        private void textBox8_TextChanged(object sender, EventArgs e)
        {
            double counts;
            if (unit == null || !double.TryParse(textBox8.Text.Trim(), out counts))
                return;
            lines.Clear();
            foreach (DataRow row in unit.Rows)
                lines.Rows.Add(row["commodityCode"], row["commodity"], Convert.ToDouble(row["counts"]) * counts, data.checkingCommodityRemaining(store.storeCode, Convert.ToString(comboBox1.SelectedValue), row["commodityCode"].ToString(), ""));
        }

        /// <summary>Picks the product, or with a formula the formula, which brings its product and
        /// inputs.</summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (type != "formula")
            {
                accountingMenuList.code = "";
                LastestValueToCommodityMenu.LastestValue = "";
                using (Form picker = new menu.commodityMenu())
                    picker.ShowDialog(this);
                DataRow found = product(accountingMenuList.code);
                if (found != null)
                {
                    textBox6.Text = found["code"].ToString();
                    textBox7.Text = found["name"].ToString();
                }
                return;
            }
            menuProduction.code = "";
            using (listOfProductionFormula list = new listOfProductionFormula())
                list.ShowDialog(this);
            if (menuProduction.code == "")
                return;
            formulaCode = Convert.ToInt32(menuProduction.code);
            textBox6.Text = menuProduction.commodityCode;
            textBox7.Text = menuProduction.commodityName;
            unit = formula(formulaCode);
            textBox8.Text = "";
            textBox8.Text = "1";
        }

        protected override void button4_Click(object sender, EventArgs e)
        {
            save(true);
        }

        /// <summary>Writes the input rows under the production's trackingCode; finished, they pass
        /// the check and replace the production's earlier rows and stock movements.</summary>
        protected virtual void save(bool finish)
        {
            DataRow made = product(textBox6.Text);
            string history = textBox3.Text.Trim(), from = Convert.ToString(comboBox1.SelectedValue), to = Convert.ToString(comboBox2.SelectedValue);
            double counts;
            if (made == null || !double.TryParse(textBox8.Text.Trim(), out counts) || counts <= 0 || lines.Rows.Count == 0 || from == "" || to == "")
            {
                message("محصول، تعداد آن، انبارها و مواد تولید را کامل و درست وارد کنید");
                return;
            }
            if (!treasuryData.inYear(history))
            {
                message("تاریخ در سال مالی جاری نیست");
                return;
            }
            if (trackingCode == "")
            {
                trackingCode = new historys().trackingCode(userAccount.userId);
                productionCode = Convert.ToInt32(treasuryData.read("select coalesce(max(productionCode),0)+1 from production where storeCode=@storeCode").Rows[0][0]);
            }
            string sortTimeStream = commodityStock.sortTimeStream(history), times = DateTime.Now.ToString("HH:mm:ss"), recent = "detailProductionRecent where storeCode=@storeCode and trackingCode=@p0";
            treasuryData.run("delete from " + recent, trackingCode);
            foreach (DataRow line in lines.Rows)
                treasuryData.run("insert into detailProductionRecent (storeCode,productionCode,trackingCode,sortTimeStream,history,times,commodityProduct,repositoryProduct,repositoryCode,repositoryName,commadityCode,commodityName,counts,kindCode,kind,counts2,kindCode2,kind2,RatioKinds,info,userEntry,historyEntry) " +
                    "select @storeCode,@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,code,name,@p10,kindCode,kind,@p10*coalesce(RatioKinds,0),kindCode2,kind2,RatioKinds,'',@userEntry,@historyEntry from commodity where storeCode=@storeCode and code=@p9",
                    productionCode, trackingCode, sortTimeStream, history, times, made["code"], to, from, comboBox1.Text, line["commodityCode"], line["counts"]);
            if (finish)
            {
                using (checkingBeforProductionCommodity check = new checkingBeforProductionCommodity { trackingCode = trackingCode, editStatus = status == "1" ? "1" : "0", history = history, times = times })
                {
                    check.ShowDialog(this);
                    if (check.error != 0)
                    {
                        if (status != "0")
                            treasuryData.run("delete from " + recent, trackingCode);
                        return;
                    }
                }
                treasuryData.run("delete from detailProduction where storeCode=@storeCode and trackingCode=@p0", trackingCode);
                treasuryData.run("insert into detailProduction select * from " + recent, trackingCode);
                treasuryData.run("delete from " + recent, trackingCode);
            }
            treasuryData.run("delete from production where storeCode=@storeCode and trackingCode=@p0", trackingCode);
            treasuryData.run("insert into production (storeCode,trackingCode,productionCode,type,formulaCode,history,commodityProduct,productName,repositoryProduct,repositoryCode,counts,totalCostOf,pricedTotalCostOf,status,info,userEntry,historyEntry) values (@storeCode,@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,(select coalesce(sum(totalCostOf),0) from detailProduction where storeCode=@storeCode and trackingCode=@p0),0,@p10,@p11,@userEntry,@historyEntry)",
                trackingCode, productionCode, type, formulaCode, history, made["code"], made["name"], to, from, counts, finish ? "1" : "0", textBox4.Text.Trim());
            if (finish)
                post(trackingCode, "totalCostOf");
            saved(string.Format(finish ? ".تولید شماره {0} با موفقیت ثبت شد" : ".تولید شماره {0} به صورت موقت ذخیره شد", productionCode));
        }

        /// <summary>Says so and closes an opened record, or clears the form for the next one.</summary>
        protected void saved(string text)
        {
            MessageBox.Show(this, text, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (button5.Visible)
            {
                Close();
                return;
            }
            trackingCode = status = "";
            lines.Clear();
            textBox4.Text = "";
        }

        /// <summary>Takes back the production's stock movements and makes them anew at its
        /// sortTimeStream: the inputs leave at their average cost, the product enters at the
        /// production's value (the column value of production: totalCostOf as made,
        /// pricedTotalCostOf as priced) over its counts.</summary>
        public static void post(string trackingCode, string value)
        {
            commodityStock.remove(trackingCode);
            DataTable rows = treasuryData.read("select d.repositoryCode,d.commadityCode,d.counts,d.history,d.sortTimeStream,p.repositoryProduct,p.commodityProduct,p.counts as product,p." + value + " as value from detailProduction d join production p on p.storeCode=d.storeCode and p.trackingCode=d.trackingCode where d.storeCode=@storeCode and d.trackingCode=@p0 order by d.id", trackingCode);
            foreach (DataRow row in rows.Rows)
                commodityStock.move(row["repositoryCode"].ToString(), Convert.ToInt32(row["commadityCode"]), -Convert.ToDouble(row["counts"]), 0, trackingCode, row["history"].ToString(), row["sortTimeStream"].ToString(), "production");
            DataRow first = rows.Rows[0];
            double counts = Convert.ToDouble(first["product"]);
            commodityStock.move(first["repositoryProduct"].ToString(), Convert.ToInt32(first["commodityProduct"]), counts, Convert.ToDouble(first["value"]) / counts, trackingCode, first["history"].ToString(), first["sortTimeStream"].ToString(), "production");
        }

        /// <summary>Deletes the record opened: a production's stock is taken back.</summary>
        protected virtual void delete()
        {
            commodityStock.remove(trackingCode);
            foreach (string table in new[] { "detailProduction", "detailProductionRecent", "production" })
                treasuryData.run("delete from " + table + " where storeCode=@storeCode and trackingCode=@p0", trackingCode);
        }

        protected override void button5_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, ".آیا از حذف اطمینان دارید؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            delete();
            MessageBox.Show(this, ".حذف با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }
    }
}
