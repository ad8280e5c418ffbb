/*
 * Imports products from an Excel workbook into the product table in four steps the user drives
 * with buttons. button2 loads the first sheet into the grid, button5 checks the grid's fields,
 * button6 looks up each row's sub code and name in the database, and button7 inserts each row
 * together with a zero stock row. The grid is the only store passed between steps, and every step
 * reads cells by the column names created in the Load handler. The steps are chained by enabling:
 * loading turns button6 and button7 off, a clean button5 run turns button6 on, and a clean button6
 * run turns button7 on. button3 and button8 open new workbooks holding a template or the grid.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace accounting.basicInformation
{
    public partial class importCommodityFromExcel : Form
    {
        /// <summary>
        /// Helper threads for loading and saving. Each one only passes its method back to the
        /// window's thread with Invoke, and a new one is created on every click.
        /// </summary>
        Thread Tr,Tr2;
        /// <summary>
        /// Scratch fields shared by several handlers. importExcelFromFile fills them for each sheet
        /// row before inserting that row into the grid, and button6_Click reuses subCode and
        /// commodityName for its lookup, so after a step they hold the values of the last row it
        /// read.
        /// </summary>
        string radif = "", subCode = "";
        string commodityName = "", info1 = "", info2 = "";
        string barcodeOne = "", barcodeTwo = "", barcodeThree = "", barcodeFour = "", barcodeFive = "";
        /// <summary>
        /// value and value2 hold the two cells being compared in button5_Click, which resets both
        /// at its start.
        /// </summary>
        string commodityInRepository = "", value = "", value2 = "";
        /// <summary>
        /// Error count shared by button5_Click and button6_Click. Each resets it to 0 and enables
        /// the next step only when it is still 0 and the grid has rows.
        /// </summary>
        int error = 0;
        string saveFilePath = "";
        /// <summary>
        /// Result of the database lookup in button6_Click; the string "0" means that no existing
        /// product matched.
        /// </summary>
        string exist = "";
        /// <summary>
        /// Ids taken for the row being written in importInDataBase: the new product's code and the
        /// id of its stock row.
        /// </summary>
        int commodityId = 0, middleCommodityAndRepositoryAndCountId = 0;
        /// <summary>
        /// Amounts for one row. While loading, -1 marks a cell that could not be converted to a
        /// whole number.
        /// </summary>
        long newPriceOne = 0, newPriceTwo = 0, newPriceThree = 0, discountOne = 0, discountTwo = 0, discountThree = 0;

        public importCommodityFromExcel()
        {
            // Only the controls are built here; the grid's columns are added later, in the Load
            // handler.
            InitializeComponent();
        }

        /// <summary>
        /// Reads the file named in textBox1 into the grid, one grid row per sheet row from row 2
        /// down, with row 1 taken as the header. Sheet columns 1 to 16 map in order onto the grid's
        /// first 16 columns, and each row's status cell starts empty. Reading stops at the first
        /// row whose name cell in column 3 is blank, or at the end of the used range. If an
        /// exception ends the read, the message box shows it and the rows already inserted stay in
        /// the grid.
        /// </summary>
        public void importExcelFromFile()
        {
            button2.Enabled = false;
            groupBox1.Enabled = false;
            string fileNmae = this.textBox1.Text;
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook wb = null;
            Microsoft.Office.Interop.Excel.Worksheet ws = null;
            try
            {
                wb = excel.Workbooks.Open(fileNmae);
                // Sheets is 1-based, so this is the first sheet of the workbook, whatever its
                // name.
                ws = (Microsoft.Office.Interop.Excel.Worksheet)wb.Sheets[1];
                Microsoft.Office.Interop.Excel.Range range = ws.UsedRange;
                // This is the number of rows in the used range. It equals the number of the last
                // used row only when the used range starts at row 1.
                int rows = range.Rows.Count;
                // j starts at 2 to skip the header row. For example, with a used range of 5 rows,
                // rows 2 to 5 are read, which gives at most four products.
                for (int j = 2; j <= rows; j++)
                {
                    // Range.Text returns the cell's displayed text, not its stored value; the
                    // barcodes and amounts are read through Value2, so that a long number is not
                    // shown in scientific notation and a formatted amount still parses.
                    this.radif = Convert.ToString((ws.Cells[j, 1] as Microsoft.Office.Interop.Excel.Range).Text);
                    this.subCode = Convert.ToString((ws.Cells[j, 2] as Microsoft.Office.Interop.Excel.Range).Text);
                    this.commodityName = Convert.ToString((ws.Cells[j, 3] as Microsoft.Office.Interop.Excel.Range).Text);
                    this.info1 = Convert.ToString((ws.Cells[j, 4] as Microsoft.Office.Interop.Excel.Range).Text);
                    this.info2 = Convert.ToString((ws.Cells[j, 5] as Microsoft.Office.Interop.Excel.Range).Text);
                    this.barcodeOne = Convert.ToString((ws.Cells[j, 6] as Microsoft.Office.Interop.Excel.Range).Value2);
                    this.barcodeTwo = Convert.ToString((ws.Cells[j, 7] as Microsoft.Office.Interop.Excel.Range).Value2);
                    this.barcodeThree = Convert.ToString((ws.Cells[j, 8] as Microsoft.Office.Interop.Excel.Range).Value2);
                    this.barcodeFour = Convert.ToString((ws.Cells[j, 9] as Microsoft.Office.Interop.Excel.Range).Value2);
                    this.barcodeFive = Convert.ToString((ws.Cells[j, 10] as Microsoft.Office.Interop.Excel.Range).Value2);
                   // A blank name ends the import at this row. Products placed below a gap in
                   // column 3 are therefore never read.
                   if (!string.IsNullOrWhiteSpace(this.commodityName))
                    {
                        // A price or discount that is not a number is stored as -1, which the
                        // later checks in button5_Click report; an empty cell is 0.
                        try { newPriceOne = Convert.ToInt64((ws.Cells[j, 11] as Microsoft.Office.Interop.Excel.Range).Value2); }
                        catch { newPriceOne = -1; }

                        // Value2 of a numeric cell is a double, and Convert.ToInt64 rounds it to
                        // the nearest whole number, with halves going to the even neighbour. For
                        // example, 1250.5 becomes 1250 and 1251.5 becomes 1252. The same applies
                        // to all six amounts.
                        try { newPriceTwo = Convert.ToInt64((ws.Cells[j, 12] as Microsoft.Office.Interop.Excel.Range).Value2); }
                        catch { newPriceTwo = -1; }

                        try { newPriceThree = Convert.ToInt64((ws.Cells[j, 13] as Microsoft.Office.Interop.Excel.Range).Value2); }
                        catch { newPriceThree = -1; }

                        try { discountOne = Convert.ToInt64((ws.Cells[j, 14] as Microsoft.Office.Interop.Excel.Range).Value2); }
                        catch { discountOne = -1; }

                        try { discountTwo = Convert.ToInt64((ws.Cells[j, 15] as Microsoft.Office.Interop.Excel.Range).Value2); }
                        catch { discountTwo = -1; }

                        try { discountThree = Convert.ToInt64((ws.Cells[j, 16] as Microsoft.Office.Interop.Excel.Range).Value2); }
                        catch { discountThree = -1; }

                        // Index j - 2 equals the current row count, because the grid was emptied
                        // before loading and rows are added in order without gaps. Sheet row 2
                        // becomes grid row 0 and sheet row 3 becomes grid row 1. The array is
                        // inserted by position, so its order must match the column order created
                        // in the Load handler; the last entry is the empty status.
                        dataGridView1.Rows.Insert(j - 2, new object[] { radif, subCode, commodityName, info1, info2, barcodeOne, barcodeTwo, barcodeThree, barcodeFour, barcodeFive, newPriceOne, newPriceTwo, newPriceThree, discountOne, discountTwo, discountThree, "" });
                    }
                    else
                    {
                        break;
                    }
                }
                // This success message is shown even when the loop stopped early at a blank name.
                MessageBox.Show(this, ".بارگذاری فایل اکسل  با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
            finally
            {
                // The workbook is closed without saving and the objects are released where they
                // are COM objects, even when reading failed, so the Excel process does not stay
                // open. GC.Collect then lets the runtime drop its remaining COM wrappers.
                if (ws != null && System.Runtime.InteropServices.Marshal.IsComObject(ws)) System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
                if (wb != null)
                {
                    wb.Close(false, Type.Missing, Type.Missing);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(wb)) System.Runtime.InteropServices.Marshal.ReleaseComObject(wb);
                }
                if (excel != null)
                {
                    excel.Quit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(excel)) System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                }
                GC.Collect();
            }
            // Both controls are turned back on, after an error as well.
            button2.Enabled = true;
            groupBox1.Enabled = true;
        }       

        /// <summary>
        /// Puts the chosen path into the read-only textBox1, which button2_Click and
        /// importExcelFromFile read. The dialog's result is not checked. Instead, the designer's
        /// default FileName is the sign that no file was ever chosen, so cancelling after an
        /// earlier pick keeps the earlier path.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName != "openFileDialog1")
            {
                textBox1.Text = openFileDialog1.FileName;
            }
            else
            {
                textBox1.Text = "";
            }
        }

        /// <summary>
        /// Creates the grid's 17 columns. Their names are the keys every other handler uses to read
        /// cells, and their order matches sheet columns 1 to 16 followed by status. Both the
        /// positional row insert in importExcelFromFile and the export in button8_Click rely on
        /// that order.
        /// </summary>
        private void importCommodityFromExcel_Load(object sender, EventArgs e)
        {
            // When a colour name has been saved in the settings, it replaces the designer's
            // background colour.
            if (setting.formsColor != "")
            {
                this.BackColor = Color.FromName(setting.formsColor);
            }
            dataGridView1.Columns.Add("radif", "ردیف");
            dataGridView1.Columns.Add("subCode", "کد فرعی");
            dataGridView1.Columns.Add("commodityName", "نام کالا");
            dataGridView1.Columns.Add("info1", "مشخصات فنی 1");
            dataGridView1.Columns.Add("info2", "مشخصات فنی 2");
            dataGridView1.Columns.Add("barcodeOne", "بارکد 1");
            dataGridView1.Columns.Add("barcodeTwo", "بارکد 2");
            dataGridView1.Columns.Add("barcodeThree", "بارکد 3");
            dataGridView1.Columns.Add("barcodeFour", "بارکد 4");
            dataGridView1.Columns.Add("barcodeFive", "بارکد 5");
            dataGridView1.Columns.Add("newPriceOne", "قیمت فروش اول");
            dataGridView1.Columns.Add("newPriceTwo", "قیمت فروش دوم");
            dataGridView1.Columns.Add("newPriceThree", "قیمت فروش سوم");
            dataGridView1.Columns.Add("discountOne", "تخفیف اول");
            dataGridView1.Columns.Add("discountTwo", "تخفیف دوم");
            dataGridView1.Columns.Add("discountThree", "تخفیف سوم");
            dataGridView1.Columns.Add("status", "وضعیت");
            dataGridView1.Columns["radif"].Width = 60;
            dataGridView1.Columns["commodityName"].Width = 250;
            dataGridView1.Columns["status"].Width = 700;
            // N0 shows the six amounts with group separators and no decimals. This changes only
            // the display: the cells keep long values, and Value.ToString() in the other handlers
            // returns the plain number.
            dataGridView1.Columns["newPriceOne"].DefaultCellStyle.Format = "N0";
            dataGridView1.Columns["newPriceTwo"].DefaultCellStyle.Format = "N0";
            dataGridView1.Columns["newPriceThree"].DefaultCellStyle.Format = "N0";
            dataGridView1.Columns["discountOne"].DefaultCellStyle.Format = "N0";
            dataGridView1.Columns["discountTwo"].DefaultCellStyle.Format = "N0";
            dataGridView1.Columns["discountThree"].DefaultCellStyle.Format = "N0";
        }

        /// <summary>
        /// Removes all rows one at a time from the end. The index is recomputed from RowCount after
        /// each removal, so with 3 rows it removes index 2, then 1, then 0, and stops when RowCount
        /// - 1 is -1. On an empty grid the body never runs.
        /// </summary>
        public void rowRemove()
        {
            for (int i = dataGridView1.RowCount - 1; i >= 0; i = dataGridView1.RowCount - 1)
            {
                dataGridView1.Rows.RemoveAt(i);
            }
        }

        

        /// <summary>
        /// Starts a fresh load. It clears the grid, turns off both later steps, and loads the file
        /// named in textBox1 if one was chosen.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count > 0)
            {
                rowRemove();
            }
            // The new rows must pass both checks again before they can be saved.
            button6.Enabled = false;
            button7.Enabled = false;
            if (textBox1.Text != "")
            {
                // Reading the workbook starts from its own thread and runs on the window's thread,
                // the only one that may touch the grid, buttons and progress bar. button2 and
                // groupBox1 are turned off inside that method for its duration.
                Tr = new Thread(() => Invoke(new MethodInvoker(importExcelFromFile)));
                // Invoke blocks the helper thread until importExcelFromFile returns on the
                // window's thread, so the helper thread ends when the load ends.
                Tr.Start();
            }
            else
            {
                MessageBox.Show(this, ".لطفاً دقت کنید !  فایلی جهت بارگذاری انتخاب نشده است  ", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks each grid row's fields without touching the database. Every failed rule adds 1 to
        /// error, appends a message to the row's status and colours the row red, so a row can
        /// collect several messages. The status is cleared for each row only in the first pass; the
        /// later passes append to it.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            error = 0;
            value = "";
            value2 = "";
            groupBox1.Enabled = false; 
            // The bar has eleven steps: one at the start and one after each of the ten passes
            // below. It therefore reaches 11 exactly when the last pass ends.
            progressBar1.Maximum= 11;
            progressBar1.Value=0;
            progressBar1.Visible = true;
            progressBar1.Value++;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Cells["status"].Value = "";
                value = dataGridView1.Rows[i].Cells["subCode"].Value.ToString();
                if (value == "")
                {
                    error++;
                    dataGridView1.Rows[i].Cells["status"].Value += " کد فرعی  وارد نشد."; 
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                }
                else
                {
                    // A sub code of at most 10 characters is compared with every later row, and
                    // each match adds one error to this row only. With three rows sharing a code,
                    // the first row gets two messages, the second one and the third none, and
                    // error rises by 3.
                    if (value.Length <= 10)
                    {
                        for (int j = i+1; j < dataGridView1.Rows.Count; j++)
                        {
                            value2 = dataGridView1.Rows[j].Cells["subCode"].Value.ToString();
                            if (value == value2)
                            {
                                error++;
                                dataGridView1.Rows[i].Cells["status"].Value += " کد فرعی تکراری است."; 
                                dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                            }
                        }
                    }
                    else
                    {
                        error++;
                        dataGridView1.Rows[i].Cells["status"].Value += " کد فرعی بیش از مقدار مجاز. "; 
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }
                }
            }
            progressBar1.Value++;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Uses the same scheme as the sub code pass, with a 150-character limit. Names are
                // compared as exact strings, so a difference in case or spacing makes two names
                // count as different.
                value = dataGridView1.Rows[i].Cells["commodityName"].Value.ToString();
                if (value == "")
                {
                    error++;
                    dataGridView1.Rows[i].Cells["status"].Value += "  نام کالا  وارد نشد.";
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                }
                else
                {
                    if (value.Length <= 150)
                    {
                        for (int j = i + 1; j < dataGridView1.Rows.Count; j++)
                        {
                            value2 = dataGridView1.Rows[j].Cells["commodityName"].Value.ToString();
                            if (value == value2)
                            {
                                error++;
                                dataGridView1.Rows[i].Cells["status"].Value += " نام کالا تکراری است.";
                                dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                            }
                        }
                    }
                    else
                    {
                        error++;
                        dataGridView1.Rows[i].Cells["status"].Value += " نام کالا بیش از مقدار مجاز. ";
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }
                }
            }
            progressBar1.Value++;
            // The technical specifications are optional. Only a value longer than 50 characters
            // fails, here and in the next pass.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                value = dataGridView1.Rows[i].Cells["info1"].Value.ToString();
                if (value != "")
                {                    
                    if (value.Length > 50)
                    {
                        error++;
                        dataGridView1.Rows[i].Cells["status"].Value += " مشخصات فنی 1 بیش از مقدار مجاز. ";
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }           
                }
            }
            progressBar1.Value++;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                value = dataGridView1.Rows[i].Cells["info2"].Value.ToString();
                if (value != "")
                {                   
                    if (value.Length > 50)
                    {
                        error++;
                        dataGridView1.Rows[i].Cells["status"].Value += " مشخصات فنی 2 بیش از مقدار مجاز. ";
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }                   
                }
            }
            progressBar1.Value++;
            // Barcodes are optional and limited to 20 characters each. These passes check neither
            // uniqueness nor digits.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                value = dataGridView1.Rows[i].Cells["barcodeOne"].Value.ToString();
                if (value != "")
                {                    
                    if (value.Length > 20)
                    {
                        error++;
                        dataGridView1.Rows[i].Cells["status"].Value += " بارکد 1 بیش از مقدار مجاز. ";
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }                   
                }
            }
            progressBar1.Value++;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                value = dataGridView1.Rows[i].Cells["barcodeTwo"].Value.ToString();
                if (value != "")
                {
                    if (value.Length > 20)
                    {
                        error++;
                        dataGridView1.Rows[i].Cells["status"].Value += " بارکد 2 بیش از مقدار مجاز. ";
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }                    
                }
            }
            progressBar1.Value++;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                value = dataGridView1.Rows[i].Cells["barcodeThree"].Value.ToString();
                if (value != "")
                {
                    if (value.Length > 20)
                    {
                        error++;
                        dataGridView1.Rows[i].Cells["status"].Value += " بارکد 3 بیش از مقدار مجاز. ";
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }                   
                }
            }
            progressBar1.Value++;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                value = dataGridView1.Rows[i].Cells["barcodeFour"].Value.ToString();
                if (value != "")
                {
                    if (value.Length > 20)
                    {
                        error++;
                        dataGridView1.Rows[i].Cells["status"].Value += " بارکد 4 بیش از مقدار مجاز. ";
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }                    
                }
            }
            progressBar1.Value++;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                value = dataGridView1.Rows[i].Cells["barcodeFive"].Value.ToString();
                if (value != "")
                {
                    if (value.Length > 20)
                    {
                        error++;
                        dataGridView1.Rows[i].Cells["status"].Value += " بارکد 5 بیش از مقدار مجاز. ";
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }                  
                }
            }
            progressBar1.Value++;
            // A row's prices and its discounts are parsed in two separate try blocks, so a failure
            // among the prices still lets the discounts be checked. The -1 set while loading for
            // an unconvertible cell is caught by the < 0 tests.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                try
                {
                    newPriceOne = Convert.ToInt64(dataGridView1.Rows[i].Cells["newPriceOne"].Value.ToString());
                    if (newPriceOne < 0)
                    {
                        error++;
                        dataGridView1.Rows[i].Cells["status"].Value += " مبلغ فروش اول کالا صحیح نمی باشد. ";
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }
                    

                    newPriceTwo = Convert.ToInt64(dataGridView1.Rows[i].Cells["newPriceTwo"].Value.ToString());
                    if (newPriceTwo < 0)
                    {
                        error++;
                        dataGridView1.Rows[i].Cells["status"].Value += " مبلغ فروش دوم کالا صحیح نمی باشد. ";
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }
                    else
                        if ((newPriceTwo > 0) & (newPriceOne == 0))
                    {
                        error++;
                        dataGridView1.Rows[i].Cells["status"].Value += " برای ثبت مبلغ فروش دوم ، می بایست مبلغ فروش اول باشد . ";
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }   

                    newPriceThree = Convert.ToInt64(dataGridView1.Rows[i].Cells["newPriceThree"].Value.ToString());
                    if (newPriceThree < 0)
                    {
                        error++;
                        dataGridView1.Rows[i].Cells["status"].Value += " مبلغ فروش  سوم کالا صحیح نمی باشد. ";
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }
                    else
                        if ((newPriceThree > 0) & ((newPriceTwo) == 0))
                        {
                            error++;
                            dataGridView1.Rows[i].Cells["status"].Value += " برای ثبت مبلغ سوم ، می بایست مبلغ فروش دوم باشد . ";
                            dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                        }
                }
                catch
                {
                    // Any exception while reading the three prices lands here with one general
                    // message, and the remaining price checks for that row are skipped.
                    error++;
                    dataGridView1.Rows[i].Cells["status"].Value += " مبلغ فروش کالا صحیح نمی باشد. ";
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                }

                // Discounts are checked only for being negative; they are not compared with the
                // prices.
                try
                {
                    discountOne = Convert.ToInt64(dataGridView1.Rows[i].Cells["discountOne"].Value.ToString());
                    if (discountOne < 0)
                    {
                        error++;
                        dataGridView1.Rows[i].Cells["status"].Value += " مبلغ تخفیف اول کالا صحیح نمی باشد. ";
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }

                    discountTwo = Convert.ToInt64(dataGridView1.Rows[i].Cells["discountTwo"].Value.ToString());
                    if (discountTwo < 0)
                    {
                        error++;
                        dataGridView1.Rows[i].Cells["status"].Value += " مبلغ تخفیف دوم کالا صحیح نمی باشد. ";
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }

                   
                    discountThree = Convert.ToInt64(dataGridView1.Rows[i].Cells["discountThree"].Value.ToString());
                    if (discountThree < 0)
                    {
                        error++;
                        dataGridView1.Rows[i].Cells["status"].Value += " مبلغ تخفیف  سوم کالا صحیح نمی باشد. ";
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }
                    
                }
                catch
                {
                    error++;
                    dataGridView1.Rows[i].Cells["status"].Value += " مبلغ تخفیف کالا صحیح نمی باشد. ";
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                }
            }
            progressBar1.Value++;
            progressBar1.Visible = false; 
            groupBox1.Enabled = true;
            // With an empty grid, error is still 0 but the failure message is shown, reporting 0
            // errors.
            if ((dataGridView1.Rows.Count > 0)&(error == 0))
            {
                button6.Enabled = true;
                MessageBox.Show(this, ".بررسی کالا در فایل اکسل  با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, ".لطفاً دقت کنید ! در بررسی به عمل آمده "+error+" خطا وجود دارد","پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens a new, visible Excel workbook as a template. Row 1 holds the 16 headers in the
        /// column order importExcelFromFile reads, and row 2 holds a hint for each column. Excel is
        /// left open for the user to fill in and save, and no COM object is released here.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel._Application excel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);
            Microsoft.Office.Interop.Excel._Worksheet worksheet = null;
            excel.Visible = true;
            worksheet = workbook.Sheets["Sheet1"];
            worksheet = workbook.ActiveSheet;
            worksheet.Name = "Example";
            worksheet.DisplayRightToLeft = true;
            worksheet.Cells[1, 1] = "ردیف";
            worksheet.Cells[1, 2] = "کد فرعی";
            worksheet.Cells[1, 3] = "نام کالا";
            worksheet.Cells[1, 4] = "مشخصات فنی 1";
            worksheet.Cells[1, 5] = "مشخصات فنی 2";
            worksheet.Cells[1, 6] = "بارکد 1";
            worksheet.Cells[1, 7] = "بارکد 2";
            worksheet.Cells[1, 8] = "بارکد 3";
            worksheet.Cells[1, 9] = "بارکد 4";
            worksheet.Cells[1, 10] = "بارکد 5";
            worksheet.Cells[1, 11] = "قیمت فروش اول";
            worksheet.Cells[1, 12] = "قیمت فروش دوم";
            worksheet.Cells[1, 13] = "قیمت فروش سوم";
            worksheet.Cells[1, 14] = "تخفیف اول";
            worksheet.Cells[1, 15] = "تخفیف دوم";
            worksheet.Cells[1, 16] = "تخفیف سوم";


            // The reader starts at row 2, so this hint row is loaded as a product if it is left in
            // place. Its price cells are text, so they become -1 and are then rejected by
            // button5_Click.
            worksheet.Cells[2, 1] = "اختیاری";
            worksheet.Cells[2, 2] = "اجباری , غیر تکراری , عدد";
            worksheet.Cells[2, 3] = "اجباری , غیر تکراری";
            worksheet.Cells[2, 4] = "اختیاری";
            worksheet.Cells[2, 5] = "اختیاری";
            worksheet.Cells[2, 6] = "اختیاری , عدد";
            worksheet.Cells[2, 7] = "اختیاری , عدد";
            worksheet.Cells[2, 8] = "اختیاری , عدد";
            worksheet.Cells[2, 9] = "اختیاری , عدد";
            worksheet.Cells[2, 10] = "اختیاری , عدد";
            worksheet.Cells[2, 11] = "اختیاری , عدد";
            worksheet.Cells[2, 12] = "اختیاری , عددی , برای ثبت مبلغ فروش دوم ، می بایست مبلغ فروش اول باشد";
            worksheet.Cells[2, 13] = "اختیاری , عددی , برای ثبت مبلغ فروش سوم ، می بایست مبلغ فروش دوم باشد";
            worksheet.Cells[2, 14] = "اختیاری , عدد";
            worksheet.Cells[2, 15] = "اختیاری , عدد ";
            worksheet.Cells[2, 16] = "اختیاری , عدد";          
        }

        /// <summary>
        /// Copies the grid into a new, visible Excel workbook, with the headers in row 1 and each
        /// grid row from row 2. Indexes are shifted by one because sheet cells are 1-based. Every
        /// value is written as its ToString text, so the amounts lose the N0 display, and the
        /// status column is copied as well.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel._Application excel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);
            Microsoft.Office.Interop.Excel._Worksheet worksheet = null;
            excel.Visible = true;
            worksheet = workbook.Sheets["Sheet1"];
            worksheet = workbook.ActiveSheet;
            worksheet.Name = "Exported from gridview";
            worksheet.DisplayRightToLeft = true;
            for (int i = 1; i < dataGridView1.Columns.Count + 1; i++)
            {
                worksheet.Cells[1, i] = dataGridView1.Columns[i - 1].HeaderText;
            }
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                for (int j = 0; j < dataGridView1.Columns.Count; j++)
                {
                    worksheet.Cells[i + 2, j + 1] = dataGridView1.Rows[i].Cells[j].Value.ToString();
                }
            }
        }

        /// <summary>
        /// Starts the insert of all grid rows. The button can be clicked only after button6_Click
        /// found no clashes, because that is the only place it is turned on.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            // button7 is turned off before the worker starts, so a second click cannot start a
            // second insert thread. The insert runs on the window's thread, as the file's load does.
            button7.Enabled = false;
            Tr2 = new Thread(() => Invoke(new MethodInvoker(importInDataBase)));
            Tr2.Start();
        }

        /// <summary>
        /// Inserts each grid row as a new product plus a stock row, using one transaction per grid
        /// row. If a row fails, the rows committed before it stay in the database, the loop stops,
        /// and the remaining rows are not written. button7 stays off afterwards in either case.
        /// </summary>
        public void importInDataBase()
        {
            groupBox1.Enabled = false;
            // The bar advances by one per row before that row is written, so it is full when the
            // last row starts.
            progressBar1.Maximum = dataGridView1.Rows.Count;
            progressBar1.Value = 0;
            progressBar1.Visible = true;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                progressBar1.Value++;
                // Both ids are taken before the row is written. They are passed to idNumberUpdate
                // only after the commit, so a rolled-back row updates neither counter.
                commodityId = data.idNumber("commodity");
                middleCommodityAndRepositoryAndCountId = data.idNumber("middleCommodityAndRepositoryAndCount");

                // BeginTransaction needs an open connection, so the open comes first. The finally
                // block closes the connection after a commit or a rollback, including on the early
                // return.
                data.open();
                // Both rows of a product are written in one transaction, so a failed insert leaves
                // neither of them; the import then stops with the error.
                System.Data.SqlClient.SqlTransaction transaction = data.con.BeginTransaction();
                try
                {
                    // Only the sub code, name, specifications, barcodes, new prices and discounts
                    // come from the grid, and the amounts are passed as their ToString text. Every
                    // other column gets a fixed value, such as zero base prices and tax settings,
                    // unit code 01, group code 01, and 1 for salable and status.
                    using (data.com = new System.Data.SqlClient.SqlCommand("insert into commodity (code,storeCode,subcode,name,SpecificationsOne,SpecificationsTwo,kindCode,kind,kindCode2,kind2,RatioKinds,alirtMinimumCount,alirtMaximumCount,priceOne,priceTwo,priceThree,updatePriceHistory,newPriceOne,newPriceTwo,newPriceThree,discountOne,discountTwo,discountThree,taxRate,tollRate,taxStatusSale,tollStatusSale,taxStatusBuy,tollStatusBuy,barcodeOne,barcodeTwo,barcodeThree,barcodeFour,barcodeFive,groupCode,groupName,salable,status,sstid,sstt,userEntry,historyEntry) values(@code,@storeCode,@subcode,@name,@SpecificationsOne,@SpecificationsTwo,@kindCode,@kind,@kindCode2,@kind2,@RatioKinds,@alirtMinimumCount,@alirtMaximumCount,@priceOne,@priceTwo,@priceThree,@updatePriceHistory,@newPriceOne,@newPriceTwo,@newPriceThree,@discountOne,@discountTwo,@discountThree,@taxRate,@tollRate,@taxStatusSale,@tollStatusSale,@taxStatusBuy,@tollStatusBuy,@barcodeOne,@barcodeTwo,@barcodeThree,@barcodeFour,@barcodeFive,@groupCode,@groupName,@salable,@status,@sstid,@sstt,@userEntry,@historyEntry)", data.con, transaction))
                    {
                        data.com.Parameters.AddWithValue("@code", commodityId);
                        // The product is stored under the current store's code, the same code
                        // button6_Click used for its lookup.
                        data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
                        data.com.Parameters.AddWithValue("@subcode", dataGridView1.Rows[i].Cells["subCode"].Value.ToString());
                        data.com.Parameters.AddWithValue("@name", dataGridView1.Rows[i].Cells["commodityName"].Value.ToString());
                        data.com.Parameters.AddWithValue("@SpecificationsOne", dataGridView1.Rows[i].Cells["info1"].Value.ToString());
                        data.com.Parameters.AddWithValue("@SpecificationsTwo", dataGridView1.Rows[i].Cells["info2"].Value.ToString());
                        data.com.Parameters.AddWithValue("@kindCode", "01"); //واحد شمارش
                        data.com.Parameters.AddWithValue("@kind", "عدد");
                        data.com.Parameters.AddWithValue("@kindCode2", "01");  // واحد نمایش
                        data.com.Parameters.AddWithValue("@kind2", "عدد");
                        data.com.Parameters.AddWithValue("@RatioKinds", "1");
                        data.com.Parameters.AddWithValue("@alirtMinimumCount", "0");
                        data.com.Parameters.AddWithValue("@alirtMaximumCount", "0");
                        data.com.Parameters.AddWithValue("@priceOne", 0);
                        data.com.Parameters.AddWithValue("@priceTwo", 0);
                        data.com.Parameters.AddWithValue("@priceThree", 0);
                        // The price update history and the entry history both get the same
                        // historys.historyFull value.
                        data.com.Parameters.AddWithValue("@updatePriceHistory", historys.historyFull);
                        data.com.Parameters.AddWithValue("@newPriceOne", dataGridView1.Rows[i].Cells["newPriceOne"].Value.ToString());
                        data.com.Parameters.AddWithValue("@newPriceTwo", dataGridView1.Rows[i].Cells["newPriceTwo"].Value.ToString());
                        data.com.Parameters.AddWithValue("@newPriceThree", dataGridView1.Rows[i].Cells["newPriceThree"].Value.ToString());
                        data.com.Parameters.AddWithValue("@discountOne", dataGridView1.Rows[i].Cells["discountOne"].Value.ToString());
                        data.com.Parameters.AddWithValue("@discountTwo", dataGridView1.Rows[i].Cells["discountTwo"].Value.ToString());
                        data.com.Parameters.AddWithValue("@discountThree", dataGridView1.Rows[i].Cells["discountThree"].Value.ToString());
                        data.com.Parameters.AddWithValue("@taxRate", 0);
                        data.com.Parameters.AddWithValue("@tollRate", 0);
                        data.com.Parameters.AddWithValue("@taxStatusSale", "0");
                        data.com.Parameters.AddWithValue("@tollStatusSale", "0");
                        data.com.Parameters.AddWithValue("@taxStatusBuy", "0");
                        data.com.Parameters.AddWithValue("@tollStatusBuy", "0");
                        data.com.Parameters.AddWithValue("@barcodeOne", dataGridView1.Rows[i].Cells["barcodeOne"].Value.ToString());
                        data.com.Parameters.AddWithValue("@barcodeTwo", dataGridView1.Rows[i].Cells["barcodeTwo"].Value.ToString());
                        data.com.Parameters.AddWithValue("@barcodeThree", dataGridView1.Rows[i].Cells["barcodeThree"].Value.ToString());
                        data.com.Parameters.AddWithValue("@barcodeFour", dataGridView1.Rows[i].Cells["barcodeFour"].Value.ToString());
                        data.com.Parameters.AddWithValue("@barcodeFive", dataGridView1.Rows[i].Cells["barcodeFive"].Value.ToString());
                        data.com.Parameters.AddWithValue("@groupCode", "01");
                        data.com.Parameters.AddWithValue("@groupName", "گروه عمومي");
                        data.com.Parameters.AddWithValue("@salable", "1");
                        data.com.Parameters.AddWithValue("@status", "1");
                        data.com.Parameters.AddWithValue("@sstid", "");
                        data.com.Parameters.AddWithValue("@sstt", "");
                        data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
                        data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
                        data.com.ExecuteNonQuery();
                    }

                    // The stock row ties the new product's code to repository code 1001, with zero
                    // remaining count, cost and total.
                    using (data.com = new System.Data.SqlClient.SqlCommand("insert into middleCommodityAndRepositoryAndCount (id,storeCode,commodityCode,repositoryCode,remaining,costOf,totalPrice) values(@id,@storeCode,@commodityCode,@repositoryCode,@remaining,@costOf,@totalPrice)", data.con, transaction))
                    {
                        data.com.Parameters.AddWithValue("@id", middleCommodityAndRepositoryAndCountId);
                        data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
                        data.com.Parameters.AddWithValue("@commodityCode", commodityId);
                        data.com.Parameters.AddWithValue("@repositoryCode", "1001");
                        data.com.Parameters.AddWithValue("@remaining", 0);
                        data.com.Parameters.AddWithValue("@costOf", 0);
                        data.com.Parameters.AddWithValue("@totalPrice", 0);
                        data.com.ExecuteNonQuery();
                    }
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // The rollback undoes only this row. The controls are turned back on and the
                    // method returns at once, so this row's ids never reach idNumberUpdate.
                    transaction.Rollback();
                    groupBox1.Enabled = true;
                    progressBar1.Visible = false;
                    MessageBox.Show(this, ".برنامه با خطایی " + ex.Message + " روبرو شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    data.close();
                }
                // This runs only after a successful commit, because the catch returns before
                // reaching it.
                data.idNumberUpdate("commodity", commodityId);
                data.idNumberUpdate("middleCommodityAndRepositoryAndCount", middleCommodityAndRepositoryAndCountId);
            }
            groupBox1.Enabled = true;
            progressBar1.Visible = false;
            // button7 has been off since its click. Keeping it off here means saving again needs
            // button6_Click to pass again.
            button7.Enabled = false;
            MessageBox.Show(this, ".ایجاد کالا با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Looks up each row's sub code and name in the product table for the current store through
        /// data.existCommodityInImportExcel. Any result other than "0" counts as a clash: error
        /// rises by one, the status is overwritten with a message holding that result, and the row
        /// turns red. Rows without a clash keep the status left by button5_Click.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            error = 0;
            groupBox1.Enabled = false; 
            // The bar has one step per grid row.
            progressBar1.Maximum= dataGridView1.Rows.Count;
            progressBar1.Value=0;
            progressBar1.Visible = true;
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                progressBar1.Value++;
                // This reuses the shared subCode and commodityName fields, so after the loop they
                // hold the last row's values.
                subCode = dataGridView1.Rows[i].Cells["subCode"].Value.ToString();             
                commodityName = dataGridView1.Rows[i].Cells["commodityName"].Value.ToString();

                exist = data.existCommodityInImportExcel("commodity", "storeCode", "subcode", "name", "code", store.storeCode, subCode, commodityName);

                if (exist != "0")
                {
                    error++;
                    dataGridView1.Rows[i].Cells["status"].Value = ("کالای با نام و یا کد فرعی فوق قبلا به شماره کد " + exist + " ثبت شده است");
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                }
            }
            // With an empty grid, error stays 0 but the failure message is shown, reporting 0
            // errors, and button7 stays off.
            if ((dataGridView1.Rows.Count > 0) & (error == 0))
            {
                button7.Enabled = true;
                MessageBox.Show(this, ".بررسی کالا در دیتابیس با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, ".لطفاً دقت کنید ! در بررسی به عمل آمده در دیتابیس  " + error + " خطا وجود دارد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            progressBar1.Visible = false; 
            groupBox1.Enabled = true;
        }
    }
}
