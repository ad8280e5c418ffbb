/*
 * Shows the line items of one purchase factor, or of one return against a purchase factor, in a
 * read-only grid, adds up six money columns into the boxes under it and prints the factor through
 * one of five report templates. The caller sets the public fields (type, codeFactor or
 * trackingCode, the account side and info) before showing the form. The Load handler uses them to
 * pick the table and filter, binds the grid, then calls grid() to relabel and format the columns
 * and sum() to fill the totals. Double-clicking a row opens detileUltimateBuyFactor for that item.
 * The print button reads the rows again by trackingCode, fills the chosen template's parameters
 * from store, setting and the account side, and previews or prints it.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace accounting.reports
{
    public partial class detileBuyFactorReport : Form
    {
        /// <summary>
        /// InitializeComponent only builds the controls and the five report objects. The grid stays
        /// empty until the Load handler binds it, so the public fields can still be set after
        /// construction and before the form is shown.
        /// </summary>
        public detileBuyFactorReport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Factor code used as the row filter only when trackingCode is empty; it defaults to "0".
        /// </summary>
        public string codeFactor = "0";
        /// <summary>
        /// Running totals filled by sum(). Every call resets them to zero first, so they always
        /// reflect the rows currently in the grid.
        /// </summary>
        long totalFactor = 0;
        long TotalDiscount = 0;
        long totalCarrier = 0;
        long totalTax = 0;
        long totalToll = 0;
        long totalAllFactor = 0;
        /// <summary>
        /// When non-empty, this replaces codeFactor as the filter in the Load handler. The print
        /// queries always filter by it, whichever key loaded the grid.
        /// </summary>
        public string trackingCode = "";
        /// <summary>
        /// "0" selects the purchase tables. Any other value, including the empty default, selects
        /// the returned tables in Load and in every print query.
        /// </summary>
        public string type = "";
        /// <summary>
        /// Key passed to the three data.dAdapterEnter lookups that supply the account side's mali
        /// code, address and mobile to the report. accountSideName is printed exactly as given.
        /// </summary>
        public string accountSideCode = "";
        public string accountSideName = "";
        /// <summary>
        /// Set to the logo path only when that file exists at print time; otherwise it keeps its
        /// last value.
        /// </summary>
        String imageLogoPath = "";
        /// <summary>
        /// Passed unchanged as the "info" report parameter in every print branch.
        /// </summary>
        public String info = "";

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal in the
        /// concatenated queries. For example ab'c becomes ab''c, and null becomes an empty string.
        /// </summary>
        private static string sqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs once, when the form loads: applies the configured colour, binds the grid, then lays
        /// it out and adds up the totals.
        /// </summary>
        private void detileBuyFactorReport_Load(object sender, EventArgs e)
        {
            // An empty setting keeps the Azure back colour set in the designer.
            if (setting.formsColor != "")
            {
                this.BackColor = System.Drawing.Color.FromName(setting.formsColor);
            }
            // Both branches follow the same pattern and differ only in the table or view queried
            // and the window title.
            if (type == "0")
            {
                // An empty trackingCode falls back to filtering by factorCode; otherwise the
                // tracking code alone decides which rows appear.
                if (trackingCode == "")
                    dataGridView1.DataSource = data.dAdapter("detileBuyFactorReport", "select * from detileBuyFactor where factorCode='" + sqlValue(codeFactor) + "'");
                else
                    dataGridView1.DataSource = data.dAdapter("detileBuyFactorReport", "select * from detileBuyFactor where trackingCode='" + sqlValue(trackingCode) + "'");
                this.Text = "جزئیات فاکتور خرید";
            }
            else
            {
                if (trackingCode == "")
                    dataGridView1.DataSource = data.dAdapter("detileBuyFactorReturned", "select * from detileBuyFactorReturned where factorCode='" + sqlValue(codeFactor) + "'");
                else
                    dataGridView1.DataSource = data.dAdapter("detileBuyFactorReturned", "select * from detileBuyFactorReturned where trackingCode='" + sqlValue(trackingCode) + "'");
                this.Text = "جزئیات برگشت از فاکتور خرید";
            }
            // grid() must run after binding, because the column names it looks up exist only once
            // the DataSource has generated the columns. If the query returns no rows, the columns
            // still exist, and sum() then leaves every total at zero.
            grid();
            sum();
        }

        /// <summary>
        /// Adds up six money columns over every grid row and writes the results into the read-only
        /// boxes under the grid. It reads raw cell values, so the display formats set in grid() do
        /// not affect it.
        /// </summary>
        public void sum() 
        {
            TotalDiscount = 0;
            totalFactor = 0;
            totalCarrier = 0;
            totalTax = 0;
            totalToll = 0;
            totalAllFactor = 0;
            // AllowUserToAddRows is false, so Rows.Count covers only data rows and there is no
            // empty new-row placeholder to skip.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Convert.ToInt64 rounds fractional values to the nearest even integer, so 2.5
                // becomes 2 and 3.5 becomes 4. A null reference converts to 0, while a DBNull cell
                // throws InvalidCastException. Example: two rows with total 1000 and 2500 give
                // totalFactor 3500.
                totalFactor = totalFactor + Convert.ToInt64(dataGridView1.Rows[i].Cells["total"].Value);
                TotalDiscount = TotalDiscount + Convert.ToInt64(dataGridView1.Rows[i].Cells["discount"].Value);
                totalCarrier = totalCarrier + Convert.ToInt64(dataGridView1.Rows[i].Cells["carrierPrice"].Value);
                totalTax = totalTax + Convert.ToInt64(dataGridView1.Rows[i].Cells["taxPrice"].Value);
                totalToll = totalToll + Convert.ToInt64(dataGridView1.Rows[i].Cells["tollPrice"].Value);
                totalAllFactor = totalAllFactor + Convert.ToInt64(dataGridView1.Rows[i].Cells["totalPrice"].Value);
            }
            // Each assignment raises that box's TextChanged handler. Box to total mapping:
            // textBox13 grand total, 14 toll, 15 tax, 16 carrier, 17 item sum, textBox1 discount.
            textBox13.Text = totalAllFactor.ToString();
            textBox14.Text = totalToll.ToString();
            textBox15.Text = totalTax.ToString();
            textBox16.Text = totalCarrier.ToString();
            textBox17.Text = totalFactor.ToString();
            textBox1.Text = TotalDiscount.ToString();
        }
       
        /// <summary>
        /// Sets Persian headers, widths, visibility and number formats on the bound columns. It
        /// expects every named column to be present in the loaded result.
        /// </summary>
        public void grid()
        {
            // Columns["name"] returns null for a column the result lacks, and the property access
            // on it then throws. So every column named here must come back from both the purchase
            // and the returned tables.
            dataGridView1.Columns["code"].HeaderText = "کد";
            dataGridView1.Columns["trackingCode"].HeaderText = "کد رهگیری";
            dataGridView1.Columns["factorCode"].HeaderText = "کد فاکتور";
            dataGridView1.Columns["numberFactor"].HeaderText = "شماره فاکتور";
            dataGridView1.Columns["history"].HeaderText = "تاریخ";
            dataGridView1.Columns["times"].HeaderText = "زمان";
            dataGridView1.Columns["repositoryCode"].HeaderText = "کد انبار";
            dataGridView1.Columns["repository"].HeaderText = "نام انبار";
            dataGridView1.Columns["commodityCode"].HeaderText = "کد کالا";
            dataGridView1.Columns["commodity"].HeaderText = "نام کالا";
            dataGridView1.Columns["counts"].HeaderText = "تعداد";
            dataGridView1.Columns["counts2"].HeaderText = "تعداد فرعی";
            dataGridView1.Columns["kindCode"].HeaderText = "کد واحد";
            dataGridView1.Columns["kind"].HeaderText = "واحد";
            dataGridView1.Columns["kindCode2"].HeaderText = "کد واحد فرعی";
            dataGridView1.Columns["kind2"].HeaderText = "واحد فرعی";
            dataGridView1.Columns["fee"].HeaderText = "فی";
            dataGridView1.Columns["total"].HeaderText = "جمع";
            dataGridView1.Columns["percents"].HeaderText = "درصد";
            dataGridView1.Columns["discount"].HeaderText = "تخفیف";
            dataGridView1.Columns["carrierPrice"].HeaderText = "هزینه حمل";
            dataGridView1.Columns["taxPrice"].HeaderText = "مالیات";
            dataGridView1.Columns["tollPrice"].HeaderText = "عوارض";
            dataGridView1.Columns["costOF"].HeaderText = "بهای تمام شده";
            dataGridView1.Columns["recommendedPrice"].HeaderText = "قیمت پیشنهادی";
            dataGridView1.Columns["totalPrice"].HeaderText = "جمع کل";
            dataGridView1.Columns["info"].HeaderText = "توضیحات";

            // AllowUserToResizeColumns is false, so these widths are what the user sees and cannot
            // be changed at run time.
            dataGridView1.Columns["code"].Width = 70;
            dataGridView1.Columns["trackingCode"].Width = 180;
            dataGridView1.Columns["factorCode"].Width = 80;
            dataGridView1.Columns["numberFactor"].Width = 80;
            dataGridView1.Columns["history"].Width = 80;
            dataGridView1.Columns["times"].Width = 80;
            dataGridView1.Columns["repositoryCode"].Width = 80;
            dataGridView1.Columns["repository"].Width = 200;
            dataGridView1.Columns["commodityCode"].Width = 80;
            dataGridView1.Columns["commodity"].Width = 200;
            dataGridView1.Columns["counts"].Width = 90;
            dataGridView1.Columns["counts2"].Width = 90;
            dataGridView1.Columns["kindCode"].Width = 90;
            dataGridView1.Columns["kind"].Width = 90;
            dataGridView1.Columns["kindCode2"].Width = 90;
            dataGridView1.Columns["kind2"].Width = 90;
            dataGridView1.Columns["fee"].Width = 80;
            dataGridView1.Columns["total"].Width = 100;
            dataGridView1.Columns["percents"].Width = 700;
            dataGridView1.Columns["discount"].Width = 100;
            dataGridView1.Columns["carrierPrice"].Width = 80;
            dataGridView1.Columns["taxPrice"].Width = 80;
            dataGridView1.Columns["tollPrice"].Width = 80;
            dataGridView1.Columns["costOF"].Width = 100;
            dataGridView1.Columns["recommendedPrice"].Width = 100;
            dataGridView1.Columns["totalPrice"].Width = 80;
            dataGridView1.Columns["info"].Width = 300;

            // The only column checked before use, so the layout works whether or not the loaded
            // table has it.
            if (dataGridView1.Columns.Contains("beforBuyFactorCode"))
                dataGridView1.Columns["beforBuyFactorCode"].Visible = false;
            // Hidden columns keep their values in each row. The double-click handler reads history
            // from one of them.
            dataGridView1.Columns["factorCode"].Visible = false;
            dataGridView1.Columns["numberFactor"].Visible = false;
            dataGridView1.Columns["history"].Visible = false;
            dataGridView1.Columns["times"].Visible = false;
            dataGridView1.Columns["accountSide"].Visible = false;
            dataGridView1.Columns["storeCode"].Visible = false;
            dataGridView1.Columns["userEntry"].Visible = false;
            dataGridView1.Columns["historyEntry"].Visible = false;
            dataGridView1.Columns["sortTimeStream"].Visible = false;
            dataGridView1.Columns["trackingCode"].Visible = false;
            dataGridView1.Columns["kindCode"].Visible = false;
            dataGridView1.Columns["kindCode2"].Visible = false;
            // "N" uses the culture's default number of decimal digits, so 12.5 shows as 12.50
            // under a two-digit culture. "N0" rounds for display, so 12.5 shows as 13. Both add
            // group separators.
            if (setting.showCountsAsDecimal)
            {
                dataGridView1.Columns["counts"].DefaultCellStyle.Format = "N";
                dataGridView1.Columns["counts2"].DefaultCellStyle.Format = "N";
            }
            else
            {
                dataGridView1.Columns["counts"].DefaultCellStyle.Format = "N0";
                dataGridView1.Columns["counts2"].DefaultCellStyle.Format = "N0";
            }
            // Money columns always show without decimals, for example 1234567 becomes 1,234,567 in
            // the invariant culture. These formats apply only to numeric cells and change only the
            // display.
            dataGridView1.Columns["fee"].DefaultCellStyle.Format = "N0";
            dataGridView1.Columns["total"].DefaultCellStyle.Format = "N0";
            dataGridView1.Columns["discount"].DefaultCellStyle.Format = "N0";
            dataGridView1.Columns["carrierPrice"].DefaultCellStyle.Format = "N0";
            dataGridView1.Columns["taxPrice"].DefaultCellStyle.Format = "N0";
            dataGridView1.Columns["tollPrice"].DefaultCellStyle.Format = "N0";
            dataGridView1.Columns["costOF"].DefaultCellStyle.Format = "N0";
            dataGridView1.Columns["recommendedPrice"].DefaultCellStyle.Format = "N0";
            dataGridView1.Columns["totalPrice"].DefaultCellStyle.Format = "N0";
        }
        
        /// <summary>
        /// Writes the result of simicalon.space back into the item-sum box. Setting Text raises
        /// TextChanged again whenever the text actually changes, so this handler also runs on its
        /// own output.
        /// </summary>
        private void textBox17_TextChanged(object sender, EventArgs e)
        {
            textBox17.Text = simicalon.space(textBox17);
        }

        /// <summary>
        /// Same write-back as above, for the carrier-cost total.
        /// </summary>
        private void textBox16_TextChanged(object sender, EventArgs e)
        {
            textBox16.Text = simicalon.space(textBox16);
        }

        /// <summary>
        /// Same write-back, for the tax total.
        /// </summary>
        private void textBox15_TextChanged(object sender, EventArgs e)
        {
            textBox15.Text = simicalon.space(textBox15);
        }

        /// <summary>
        /// Same write-back, for the toll total.
        /// </summary>
        private void textBox14_TextChanged(object sender, EventArgs e)
        {
            textBox14.Text = simicalon.space(textBox14);
        }

        /// <summary>
        /// Same write-back, for the grand total.
        /// </summary>
        private void textBox13_TextChanged(object sender, EventArgs e)
        {
            textBox13.Text = simicalon.space(textBox13);
        }

        /// <summary>
        /// Opens the per-item detail dialog for the double-clicked row, passing on this form's type
        /// so it uses the same purchase or returned data.
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 when the header row is clicked, so this skips header double-clicks.
            if (e.RowIndex >= 0)
            {
                accounting.detileUltimateBuyFactor dubf = new accounting.detileUltimateBuyFactor();
                dubf.type = type;
                dubf.commodityCode = dataGridView1.Rows[e.RowIndex].Cells["commodityCode"].Value.ToString();
                dubf.code = dataGridView1.Rows[e.RowIndex].Cells["code"].Value.ToString();
                // history is a hidden column, but its value is still in the row and can be read
                // here.
                dubf.history = dataGridView1.Rows[e.RowIndex].Cells["history"].Value.ToString();
                // Modal: this form waits until the dialog closes. The grid and totals are not
                // reloaded afterwards.
                dubf.ShowDialog();
            }
        }

        /// <summary>
        /// Chooses one of five templates from three settings, fills the same fifteen parameters,
        /// attaches the logo and the rows, then previews or prints. printerSettings 0 with the
        /// second-kind flag off gives buyFactorWithOutKind2AndCount2, or its WithOutDecimal version
        /// when counts are not decimal. With the flag on it gives buyFactor or
        /// buyFactorWithOutDecimal. Any other printerSettings value gives buyFishPrint.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Any value other than 0 skips both flags below and uses buyFishPrint.
            if (setting.printerSettings == 0)
            {
                // With this flag off, the templates used leave out the second unit and second
                // count.
                if (!setting.showSecondKindAndSecondCountInBuyFactorPrint)
                {
                    if (setting.showCountsAsDecimal)
                    {
                        // Parameters come from the store fields, this form's info and account side
                        // name, and three account side lookups. repositoryName is always set to an
                        // empty string.
                        buyFactorWithOutKind2AndCount2.SetParameterValue("storeCode", store.maliCode);
                        buyFactorWithOutKind2AndCount2.SetParameterValue("storeName", store.storeName);
                        buyFactorWithOutKind2AndCount2.SetParameterValue("storeInfo", store.storeInfo);
                        buyFactorWithOutKind2AndCount2.SetParameterValue("phone", store.phone);
                        buyFactorWithOutKind2AndCount2.SetParameterValue("fax", store.fax);
                        buyFactorWithOutKind2AndCount2.SetParameterValue("mobile", store.mobile);
                        buyFactorWithOutKind2AndCount2.SetParameterValue("address", store.address);
                        buyFactorWithOutKind2AndCount2.SetParameterValue("storeSite", store.site);
                        buyFactorWithOutKind2AndCount2.SetParameterValue("info", info);
                        buyFactorWithOutKind2AndCount2.SetParameterValue("accountside", accountSideName);
                        // The three accountSide lookups differ only in the column requested
                        // (maliCode, addriss, mobile), and each runs again on every print.
                        buyFactorWithOutKind2AndCount2.SetParameterValue("accountsideMaliCode", data.dAdapterEnter("accountsideMaliCode", "accountSide", "id", "maliCode", accountSideCode));
                        buyFactorWithOutKind2AndCount2.SetParameterValue("accountsideAddriss", data.dAdapterEnter("accountsideAddriss", "accountSide", "id", "addriss", accountSideCode));
                        buyFactorWithOutKind2AndCount2.SetParameterValue("accountSideMobile", data.dAdapterEnter("accountSideMobile", "accountSide", "id", "mobile", accountSideCode));
                        buyFactorWithOutKind2AndCount2.SetParameterValue("storeSide", store.manager);
                        buyFactorWithOutKind2AndCount2.SetParameterValue("repositoryName", "");
                        // The "as" cast gives null when the template has no object named Picture1
                        // or it is another type. The template must contain a PictureObject with
                        // that name whenever the logo file exists.
                        FastReport.PictureObject Picture1 = buyFactorWithOutKind2AndCount2.FindObject("Picture1") as FastReport.PictureObject;
                        // The logo is image.jpg in the application's startup folder. When the file
                        // is absent, the template's own picture is left unchanged.
                        if (File.Exists(Application.StartupPath + "\\image.jpg"))
                        {
                            imageLogoPath = Application.StartupPath + "\\image.jpg";
                            // Copying into a new Bitmap makes an image that does not depend on the
                            // file. The using block then disposes the loaded image and releases
                            // the file, while the report keeps the copy.
                            using (System.Drawing.Image bitmpa = System.Drawing.Image.FromFile(imageLogoPath))
                            {
                                Picture1.Image = new System.Drawing.Bitmap(bitmpa);
                            }
                        }
                        // The rows are registered under the name detileBuyFactor for both tables,
                        // so one template serves purchases and returns. The filter is
                        // trackingCode, not codeFactor.
                        buyFactorWithOutKind2AndCount2.RegisterData(data.dAdapter("detileBuyFactor", "select * from " + (type == "0" ? "detileBuyFactor" : "detileBuyFactorReturned") + " where trackingCode='" + sqlValue(trackingCode) + "'"), "detileBuyFactor");
                        // With preview enabled, the report opens in a preview window and printing
                        // is left to the user there.
                        if (setting.showPreviewPrint)
                            buyFactorWithOutKind2AndCount2.Show();
                        else
                        {
                            // Prints one copy straight away, without showing the print dialog.
                            buyFactorWithOutKind2AndCount2.PrintSettings.ShowDialog = false;
                            buyFactorWithOutKind2AndCount2.PrintSettings.Copies = 1;
                            buyFactorWithOutKind2AndCount2.Print();
                        }
                    }
                    else
                    {
                        // Same sequence as the branch above; only the template differs, the one
                        // without decimals in counts.
                        buyFactorWithOutKind2AndCount2WithOutDecimal.SetParameterValue("storeCode", store.maliCode);
                        buyFactorWithOutKind2AndCount2WithOutDecimal.SetParameterValue("storeName", store.storeName);
                        buyFactorWithOutKind2AndCount2WithOutDecimal.SetParameterValue("storeInfo", store.storeInfo);
                        buyFactorWithOutKind2AndCount2WithOutDecimal.SetParameterValue("phone", store.phone);
                        buyFactorWithOutKind2AndCount2WithOutDecimal.SetParameterValue("fax", store.fax);
                        buyFactorWithOutKind2AndCount2WithOutDecimal.SetParameterValue("mobile", store.mobile);
                        buyFactorWithOutKind2AndCount2WithOutDecimal.SetParameterValue("address", store.address);
                        buyFactorWithOutKind2AndCount2WithOutDecimal.SetParameterValue("storeSite", store.site);
                        buyFactorWithOutKind2AndCount2WithOutDecimal.SetParameterValue("info", info);
                        buyFactorWithOutKind2AndCount2WithOutDecimal.SetParameterValue("accountside", accountSideName);
                        buyFactorWithOutKind2AndCount2WithOutDecimal.SetParameterValue("accountsideMaliCode", data.dAdapterEnter("accountsideMaliCode", "accountSide", "id", "maliCode", accountSideCode));
                        buyFactorWithOutKind2AndCount2WithOutDecimal.SetParameterValue("accountsideAddriss", data.dAdapterEnter("accountsideAddriss", "accountSide", "id", "addriss", accountSideCode));
                        buyFactorWithOutKind2AndCount2WithOutDecimal.SetParameterValue("accountSideMobile", data.dAdapterEnter("accountSideMobile", "accountSide", "id", "mobile", accountSideCode));
                        buyFactorWithOutKind2AndCount2WithOutDecimal.SetParameterValue("storeSide", store.manager);
                        buyFactorWithOutKind2AndCount2WithOutDecimal.SetParameterValue("repositoryName", "");
                        FastReport.PictureObject Picture1 = buyFactorWithOutKind2AndCount2WithOutDecimal.FindObject("Picture1") as FastReport.PictureObject;
                        if (File.Exists(Application.StartupPath + "\\image.jpg"))
                        {
                            imageLogoPath = Application.StartupPath + "\\image.jpg";
                            using (System.Drawing.Image bitmpa = System.Drawing.Image.FromFile(imageLogoPath))
                            {
                                Picture1.Image = new System.Drawing.Bitmap(bitmpa);
                            }
                        }
                        buyFactorWithOutKind2AndCount2WithOutDecimal.RegisterData(data.dAdapter("detileBuyFactor", "select * from " + (type == "0" ? "detileBuyFactor" : "detileBuyFactorReturned") + " where trackingCode='" + sqlValue(trackingCode) + "'"), "detileBuyFactor");
                        if (setting.showPreviewPrint)
                            buyFactorWithOutKind2AndCount2WithOutDecimal.Show();
                        else
                        {
                            buyFactorWithOutKind2AndCount2WithOutDecimal.PrintSettings.ShowDialog = false;
                            buyFactorWithOutKind2AndCount2WithOutDecimal.PrintSettings.Copies = 1;
                            buyFactorWithOutKind2AndCount2WithOutDecimal.Print();
                        }
                    }
                }
                else
                {
                    // The second unit and second count are shown; the decimal setting picks
                    // between the two full templates.
                    if (setting.showCountsAsDecimal)
                    {
                        // Same parameters, logo and data as the other branches, applied to the
                        // full template with decimal counts.
                        buyFactor.SetParameterValue("storeCode", store.maliCode);
                        buyFactor.SetParameterValue("storeName", store.storeName);
                        buyFactor.SetParameterValue("storeInfo", store.storeInfo);
                        buyFactor.SetParameterValue("phone", store.phone);
                        buyFactor.SetParameterValue("fax", store.fax);
                        buyFactor.SetParameterValue("mobile", store.mobile);
                        buyFactor.SetParameterValue("address", store.address);
                        buyFactor.SetParameterValue("storeSite", store.site);
                        buyFactor.SetParameterValue("info", info);
                        buyFactor.SetParameterValue("accountside", accountSideName);
                        buyFactor.SetParameterValue("accountsideMaliCode", data.dAdapterEnter("accountsideMaliCode", "accountSide", "id", "maliCode", accountSideCode));
                        buyFactor.SetParameterValue("accountsideAddriss", data.dAdapterEnter("accountsideAddriss", "accountSide", "id", "addriss", accountSideCode));
                        buyFactor.SetParameterValue("accountSideMobile", data.dAdapterEnter("accountSideMobile", "accountSide", "id", "mobile", accountSideCode));
                        buyFactor.SetParameterValue("storeSide", store.manager);
                        buyFactor.SetParameterValue("repositoryName", "");
                        FastReport.PictureObject Picture1 = buyFactor.FindObject("Picture1") as FastReport.PictureObject;
                        if (File.Exists(Application.StartupPath + "\\image.jpg"))
                        {
                            imageLogoPath = Application.StartupPath + "\\image.jpg";
                            using (System.Drawing.Image bitmpa = System.Drawing.Image.FromFile(imageLogoPath))
                            {
                                Picture1.Image = new System.Drawing.Bitmap(bitmpa);
                            }
                        }
                        buyFactor.RegisterData(data.dAdapter("detileBuyFactor", "select * from " + (type == "0" ? "detileBuyFactor" : "detileBuyFactorReturned") + " where trackingCode='" + sqlValue(trackingCode) + "'"), "detileBuyFactor");
                        if (setting.showPreviewPrint)
                            buyFactor.Show();
                        else
                        {
                            buyFactor.PrintSettings.ShowDialog = false;
                            buyFactor.PrintSettings.Copies = 1;
                            buyFactor.Print();
                        }
                    }
                    else
                    {
                        // Same sequence, for the full template without decimal counts.
                        buyFactorWithOutDecimal.SetParameterValue("storeCode", store.maliCode);
                        buyFactorWithOutDecimal.SetParameterValue("storeName", store.storeName);
                        buyFactorWithOutDecimal.SetParameterValue("storeInfo", store.storeInfo);
                        buyFactorWithOutDecimal.SetParameterValue("phone", store.phone);
                        buyFactorWithOutDecimal.SetParameterValue("fax", store.fax);
                        buyFactorWithOutDecimal.SetParameterValue("mobile", store.mobile);
                        buyFactorWithOutDecimal.SetParameterValue("address", store.address);
                        buyFactorWithOutDecimal.SetParameterValue("storeSite", store.site);
                        buyFactorWithOutDecimal.SetParameterValue("info", info);
                        buyFactorWithOutDecimal.SetParameterValue("accountside", accountSideName);
                        buyFactorWithOutDecimal.SetParameterValue("accountsideMaliCode", data.dAdapterEnter("accountsideMaliCode", "accountSide", "id", "maliCode", accountSideCode));
                        buyFactorWithOutDecimal.SetParameterValue("accountsideAddriss", data.dAdapterEnter("accountsideAddriss", "accountSide", "id", "addriss", accountSideCode));
                        buyFactorWithOutDecimal.SetParameterValue("accountSideMobile", data.dAdapterEnter("accountSideMobile", "accountSide", "id", "mobile", accountSideCode));
                        buyFactorWithOutDecimal.SetParameterValue("storeSide", store.manager);
                        buyFactorWithOutDecimal.SetParameterValue("repositoryName", "");
                        FastReport.PictureObject Picture1 = buyFactorWithOutDecimal.FindObject("Picture1") as FastReport.PictureObject;
                        if (File.Exists(Application.StartupPath + "\\image.jpg"))
                        {
                            imageLogoPath = Application.StartupPath + "\\image.jpg";
                            using (System.Drawing.Image bitmpa = System.Drawing.Image.FromFile(imageLogoPath))
                            {
                                Picture1.Image = new System.Drawing.Bitmap(bitmpa);
                            }
                        }
                        buyFactorWithOutDecimal.RegisterData(data.dAdapter("detileBuyFactor", "select * from " + (type == "0" ? "detileBuyFactor" : "detileBuyFactorReturned") + " where trackingCode='" + sqlValue(trackingCode) + "'"), "detileBuyFactor");
                        if (setting.showPreviewPrint)
                            buyFactorWithOutDecimal.Show();
                        else
                        {
                            buyFactorWithOutDecimal.PrintSettings.ShowDialog = false;
                            buyFactorWithOutDecimal.PrintSettings.Copies = 1;
                            buyFactorWithOutDecimal.Print();
                        }
                    }
                }
            }
            else
            {
                // The buyFishPrint branch ignores both the second-kind and the decimal-count
                // settings but fills the same parameters and data.
                buyFishPrint.SetParameterValue("storeCode", store.maliCode);
                buyFishPrint.SetParameterValue("storeName", store.storeName);
                buyFishPrint.SetParameterValue("storeInfo", store.storeInfo);
                buyFishPrint.SetParameterValue("phone", store.phone);
                buyFishPrint.SetParameterValue("fax", store.fax);
                buyFishPrint.SetParameterValue("mobile", store.mobile);
                buyFishPrint.SetParameterValue("address", store.address);
                buyFishPrint.SetParameterValue("storeSite", store.site);
                buyFishPrint.SetParameterValue("info", info);
                buyFishPrint.SetParameterValue("accountside", accountSideName);
                buyFishPrint.SetParameterValue("accountsideMaliCode", data.dAdapterEnter("accountsideMaliCode", "accountSide", "id", "maliCode", accountSideCode));
                buyFishPrint.SetParameterValue("accountsideAddriss", data.dAdapterEnter("accountsideAddriss", "accountSide", "id", "addriss", accountSideCode));
                buyFishPrint.SetParameterValue("accountSideMobile", data.dAdapterEnter("accountSideMobile", "accountSide", "id", "mobile", accountSideCode));
                buyFishPrint.SetParameterValue("storeSide", store.manager);
                buyFishPrint.SetParameterValue("repositoryName", "");
                FastReport.PictureObject Picture1 = buyFishPrint.FindObject("Picture1") as FastReport.PictureObject;
                if (File.Exists(Application.StartupPath + "\\image.jpg"))
                {
                    imageLogoPath = Application.StartupPath + "\\image.jpg";
                    using (System.Drawing.Image bitmpa = System.Drawing.Image.FromFile(imageLogoPath))
                    {
                        Picture1.Image = new System.Drawing.Bitmap(bitmpa);
                    }
                }
                buyFishPrint.RegisterData(data.dAdapter("detileBuyFactor", "select * from " + (type == "0" ? "detileBuyFactor" : "detileBuyFactorReturned") + " where trackingCode='" + sqlValue(trackingCode) + "'"), "detileBuyFactor");
                if (setting.showPreviewPrint)
                    buyFishPrint.Show();
                else
                {
                    buyFishPrint.PrintSettings.ShowDialog = false;
                    buyFishPrint.PrintSettings.Copies = 1;
                    buyFishPrint.Print();
                }
            }
        }

        /// <summary>
        /// Same write-back as the other total boxes, for the discount total. It is hooked to
        /// textBox1's TextChanged in the designer.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            textBox1.Text = simicalon.space(textBox1);
        }
    }
}
