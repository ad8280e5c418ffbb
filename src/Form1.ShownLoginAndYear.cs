/*
 * Main MDI form logic covering menu handlers, startup decoration, hardware-key menu gating,
 * logging in again and switching the financial year. Most menu handlers follow one pattern: ask
 * data.userAccess for the current user's permission code, then open a form owned by this one or
 * show an access error. Form1_Shown builds the optional side menu, clocks and cached store logo,
 * installs a staged updater, and finally calls keyAccessCotrols. The login-page handler resets
 * user and year state, fills comboBox1 and dataGridView1 from the FinancialYears catalog, and
 * rebuilds data.con for the newest year. The year combo's selection handler later reads those same
 * rows back by index, so the two must be filled together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace accounting
{
    public partial class Form1 : Form
    {
        //========================================================================Run

        #region
        //---------------------------------------برگشت سندهای تمام شده
        private void برگشتسندبهایتمامشدهToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Permission gate: userAccess is compared with the string "0", so any other returned
            // value counts as allowed and only "0" blocks the user.
            if (data.userAccess(userAccount.userId, "0814") != "0")
            {

                // The form is shown modeless with this form as owner, so the main window stays
                // usable and the child closes when the main form does.
                accounting.accountings.costOfDocumentListForDelete i = new accounting.accountings.costOfDocumentListForDelete();
                i.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //--------------------------------------تخصیص سرفصل های به جدول سود و زیان
        private void تخصیصسرفصلهابهجدولسودوزیانToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same gate as above under its own permission code; only the code and the form type
            // differ between these handlers.
            if (data.userAccess(userAccount.userId, "0802") != "0")
            {

                accounting.accountings.allocationOfHeadingsToTheProfitAndLossTable i = new accounting.accountings.allocationOfHeadingsToTheProfitAndLossTable();
                i.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //-------------------------------------------------------------------برروزرسانی
        private void بروزرسانیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The message is informational only; the user cannot cancel, and the launch and Close
            // below always follow it.
            MessageBox.Show(this, "بعد از اجرای بروز رسانی برنامه بسته شده و بعد از پایان بروز رسانی برنامه مجدد اجرا می شود", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The updater is started from the application folder, which is the same update.exe
            // that Form1_Shown replaces from the update subfolder at startup.
            System.Diagnostics.Process.Start(Application.StartupPath+"\\"+"update.exe");
            // Closing the main form ends the application, leaving the updater running on its own.
            Close();
        }
        //#################################################################براوزرسانی
        private void SetBackColorForAllSubMenus(ToolStripMenuItem menu, Color color) 
        {
            // OfType keeps only real menu items, so separators and other ToolStrip items in a
            // drop-down are skipped instead of breaking the cast.
            foreach (ToolStripMenuItem item in menu.DropDownItems.OfType<ToolStripMenuItem>()) 
            { 
               item.BackColor = color;
               // The method recurses into every nested level, so one call on a top-level menu
               // colors its whole tree.
               if (item.HasDropDownItems)
                    SetBackColorForAllSubMenus(item, color);
            }
        }
        //-------------------------------------------------------------------متن امن برای درج در دستور SQL
        private static string sqlText(object value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; for
            // example O'Neil becomes O''Neil. A null object becomes an empty string through
            // Convert.ToString.
            return Convert.ToString(value).Replace("'", "''");
        }
        //-------------------------------------------------------------------فعال و غیر فعال ساسی آیتم های منو اصلی حسب کلید سخت افزاری
        public void keyAccessCotrols() 
        {
            //قیمت گذاری کالا
            ثبتاستعلامقیمتToolStripMenuItem.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "8");
            // keyAccessCotrols sets Enabled on each gated menu item and toolbar button from
            // accessKeyControls.accessControls for the key version and a feature code. Controls
            // that share a code, such as the pricing items on "8", are switched on or off
            // together, and every call evaluates the check again.
            قیمتگذاریکالاToolStripMenuItem.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "8");
            تعیینقیمتفروشکالابهصورتگروهیToolStripMenuItem.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "8");
            // Toolbar shortcuts are gated by the same code as their menu items, so a feature
            // cannot be reached from the toolbar once its menu entry is disabled.
            toolStripButton5.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "8");

            //چاپ بارکد
            چاپبارکدکالاToolStripMenuItem.Enabled= accessKeyControls.accessControls(keyManager.IDKeyVersion, "9");

            //ثبت فروش/خرید
            ثبتفروشToolStripMenuItem.Enabled= accessKeyControls.accessControls(keyManager.IDKeyVersion, "12");
            ثبتخریدToolStripMenuItem.Enabled =accessKeyControls.accessControls(keyManager.IDKeyVersion, "12");
            toolStripButton12.Enabled= accessKeyControls.accessControls(keyManager.IDKeyVersion, "12");
            toolStripButton13.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "12");

            //ثبت فروش/خرید خدمات
            ثبتفروشخدماتToolStripMenuItem.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "14");
            ثبتخریدخدماتToolStripMenuItem.Enabled= accessKeyControls.accessControls(keyManager.IDKeyVersion, "14");
            toolStripButton14.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "14");
            toolStripButton15.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "14");

            //ثبت فاکتور امانی
            ثبتفاکتورامانیToolStripMenuItem.Enabled= accessKeyControls.accessControls(keyManager.IDKeyVersion, "17");

            //انبارداری
            انبارگردانیToolStripMenuItem.Enabled= accessKeyControls.accessControls(keyManager.IDKeyVersion, "18");

            //بایگانی اسناد
            بایگانیاسنادToolStripMenuItem.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "21");

            //کالاهای اسقاطی
            کالاهایاسقاطیToolStripMenuItem.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "22");

            //حقوق و دستمزد
            حقوقدستمزدToolStripMenuItem.Enabled=accessKeyControls.accessControls(keyManager.IDKeyVersion, "25");

            //اتوماسیون اداری
            اتوماسیوناداریToolStripMenuItem.Enabled= accessKeyControls.accessControls(keyManager.IDKeyVersion, "26");

            //حسابداری
            حسابداریToolStripMenuItem.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "27");
            toolStripButton18.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "27");
            toolStripButton19.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "27");
            toolStripButton20.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "27");

            //صدور دفترچه اقساط
            صدوردفترچهاقساطToolStripMenuItem.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "28");

            //گزارش مرور حساب 
            گزارشمرورحسابToolStripMenuItem.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "29");
            toolStripButton21.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "29");

            //تایید اسناد حسابداری
            تاییداسنادحسابداریToolStripMenuItem.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "30");

            //سیستم بهای تمام شده
            سیستمبهایابیخوکارToolStripMenuItem.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "31");
            صدورسندبهایتمامشدهToolStripMenuItem.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "31");

            //مدیریت تیکت
            مدیریتتیکتToolStripMenuItem.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "32");

            //مدیریت تعمیرات
            toolStripMenuItem14.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "33");

            //گزارشهای پیشرفته
            گزارشهایپیشرفتهToolStripMenuItem.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "35");

            // These two items follow the same rule with codes "37" and "39"; they have no heading
            // comment in the list above.
            بهایتمامشدهکالایخریداریشدهToolStripMenuItem1.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "37");
            تیکتToolStripMenuItem.Enabled = accessKeyControls.accessControls(keyManager.IDKeyVersion, "39");
        }
        //----------------------------------------------------------------------برنامه اصلی
        private void Form1_Shown(object sender, EventArgs e)
        {
            //وضعیت مالیاتی فروشگاه از نظر مالیاتی
            #region taxStatusInfo
            taxInfo f2;
            taxSharifInfo f3;
            #endregion
            ////منوی ایستا
            if (setting.displayVerticalMenu)
            {
                // When the vertical menu setting is on, the menu is created as an MDI child so it
                // lives inside the main window. Form1_Shown runs in this order: vertical menu,
                // logo cache, updater swap, horizontal menu or clocks, sub-menu colors, then key
                // gating.
                menus f = new menus();
                f.MdiParent = this;

                f.Top = 0;
                // Anchors the menu at the right edge: with a main width of 1366 it sits at Left
                // 1065. Its height is 60 pixels shorter than the main form.
                f.Left = this.Width - 301;
                f.Height = this.Height - 60;

                #region color
                // Color settings apply only when they are neither empty nor "0"; otherwise the
                // designer colors stay. The non-short-circuit & evaluates both comparisons, which
                // gives the same result here.
                if (setting.cascadingMenuColor != "" & setting.cascadingMenuColor != "0")
                {
                    f.BackColor = Color.FromName(setting.cascadingMenuColor);
                  
                }
                // The same title color goes to every listed header button, so a button added to
                // the menu form stays uncolored unless it is added here.
                if (setting.cascadingTitleMenuColor != "" & setting.cascadingTitleMenuColor != "0")
                {
                    f.button1.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                    f.button13.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                    f.button19.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                    f.button25.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                    f.button34.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                    f.button49.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                    f.button50.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                    f.button60.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                    f.button71.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                }
                #endregion

                f.Show();
            }

            //شناسان دیداری
            if (File.Exists(Application.StartupPath + "\\image.jpg"))
            {
            }
            else
            {
                // The logo is fetched from the database only when image.jpg is missing from the
                // application folder; the store code is quote-escaped before it is spliced into
                // the query.
                dataGridView2.DataSource = data.dAdapter("storeImage", "select * from storeImage where storeCode='" + sqlText(store.storeCode) + "'");
                // This guard keeps Rows[0] below from running on an empty result when the store
                // has no image row.
                if (dataGridView2.Rows.Count >= 1)
                {
                    byte[] dataimage;
                    // The bytes are read from the shared data.ds table named in the dAdapter call,
                    // not from the grid; only the first row is used.
                    dataimage = (byte[])data.ds.Tables["storeImage"].Rows[0]["image"];
                    using (MemoryStream ms = new MemoryStream(dataimage))
                    {
                        Image newImage = Image.FromStream(ms);
                        // Decoded bytes are written back as JPEG, so the next startup finds the
                        // file and skips the query.
                        newImage.Save(Application.StartupPath + "\\image.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                }
            }
            //به روز رسانی نرم افزار
            if (File.Exists(Application.StartupPath + "\\update\\update.exe"))
            {
                // An existing update.exe is deleted first because File.Move will not overwrite a
                // destination file.
                if (File.Exists(Application.StartupPath + "\\update.exe"))
                {
                    File.Delete(Application.StartupPath + "\\update.exe");
                }
                // Moving the staged copy out of the update subfolder makes it the updater that the
                // update menu item launches.
                File.Move(Application.StartupPath + "\\update\\update.exe", Application.StartupPath + "\\update.exe");
            }

            #region horizontalMenu
            //منوی افقی
            if (setting.displayHorizontalMenu)
            {
                horizontalMenu f2Pro = new horizontalMenu();
                f2Pro.MdiParent = this;

                // The horizontal menu is pinned to the left edge and given the full form height.
                f2Pro.Top = 0;
                f2Pro.Left = 0;
                f2Pro.Height = this.Height;
                // A usable color is used for both the menu and the status group box; in the else
                // branch Azure is used for both, and in either case the text turns black to stay
                // readable.
                if (setting.horizontalMenuColor!="" & setting.horizontalMenuColor!="0")
                {
                    f2Pro.BackColor = Color.FromName(setting.horizontalMenuColor);

                    label4.ForeColor = Color.Black;
                    label5.ForeColor = Color.Black;
                    label6.ForeColor = Color.Black;
                    label7.ForeColor = Color.Black;
                    groupBox1.BackColor = Color.FromName(setting.horizontalMenuColor);
                    groupBox1.ForeColor = Color.Black;
                    label8.ForeColor = Color.Black;
                    label8.BackColor = Color.FromName(setting.horizontalMenuColor);
                }
                else
                {
                    label4.ForeColor = Color.Black;
                    label5.ForeColor = Color.Black;
                    label6.ForeColor = Color.Black;
                    label7.ForeColor = Color.Black;
                    groupBox1.BackColor = Color.Azure;
                    groupBox1.ForeColor = Color.Black;
                    label8.ForeColor = Color.Black;
                    label8.BackColor = Color.Azure;
                }
                f2Pro.Show();
            }
            //ساعت دیجیتال و آنالوگ
            else
            {
                // Clocks are shown only when the horizontal menu is off, because both occupy the
                // left edge.
                if (setting.analogClock)
                {
                    analogClock f4 = new analogClock();
                    f4.MdiParent = this;

                    f4.Top = 20;
                    f4.Left = 0;
                    f4.Show();
                }
                if (setting.digitalClock)
                {
                    // With both clocks on, the digital clock moves down to Top 150 so it sits
                    // below the analog one at Top 20; alone, it takes Top 20.
                    if (setting.analogClock)
                    {
                        digitalClock f5 = new digitalClock();
                        f5.MdiParent = this;

                        f5.Top = 150;
                        f5.Left = 0;
                        f5.Show();
                    }
                    else
                    {
                        digitalClock f5 = new digitalClock();
                        f5.MdiParent = this;

                        f5.Top = 20;
                        f5.Left = 0;
                        f5.Show();
                    }
                }
            }
            #endregion

            f2 = new taxInfo();
            f3 = new taxSharifInfo();

            if (setting.subMenuColor != "" & setting.subMenuColor != "0")
            {
                foreach (ToolStripMenuItem menuItem in menuStrip1.Items)
                {
                    // Every top-level menu is recolored recursively. The key gating call right
                    // after this loop runs last, so it decides which items are finally enabled.
                    SetBackColorForAllSubMenus(menuItem, Color.FromName(setting.subMenuColor));
                }
            }

            //سطح دسترسی قفل سخت افزار
            keyAccessCotrols();
        }
        //------------------------------------------------------------------------------تخصیص سرفصل ها به جدول صورت وضعیت مالی
        private void تخصیصسرفصلهابهجدولصورتوضعیتمالیToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Same permission-gate pattern as the other allocation handler, under code 0803.
            if (data.userAccess(userAccount.userId, "0803") != "0")
            {
                accounting.accountings.allocationOfHeadingsToTheFinancialStatementsTable i = new accounting.accountings.allocationOfHeadingsToTheFinancialStatementsTable();
                i.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //------------------------------------------------------------گزارش سفارشات
        private void گزارشسفارشاتToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Opens the orders report only for users whose 1130 permission is not "0".
            if (data.userAccess(userAccount.userId, "1130") != "0")
            {
                accounting.reports.vOrdersForCommodity f2 = new accounting.reports.vOrdersForCommodity();
                f2.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //----------------------------------------------حذف فعالیت چک
        private void حذفعملیاتچکToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region accessControl
            // Check-operation removal follows the same gate under code 0617.
            if (data.userAccess(userAccount.userId, "0617") != "0")
            {
                accounting.treasury.removeOfCheckStatus f2 = new accounting.treasury.removeOfCheckStatus();
                f2.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }
        #endregion
        //#########################################################################Run

        //=================================================================Event
        #region
        //----------------------------------------------رفتن به صفحه ورود
        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            // ToList takes a snapshot because closing a form removes it from
            // Application.OpenForms, which would break a live enumeration. Only this form is kept
            // open.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form != this & !form.IsDisposed)
                {
                    form.Close();
                }
            }
            // Status labels go back to white on a transparent box, the look used when no
            // horizontal menu is shown; the branch after login recolors them again.
            label4.ForeColor = Color.White;
            label5.ForeColor = Color.White;
            label6.ForeColor = Color.White;
            label7.ForeColor = Color.White;
            groupBox1.BackColor = Color.Transparent;
            groupBox1.ForeColor = Color.White;
            // Clearing exitStatus and userId here means that if the login dialog below is
            // cancelled, userId stays empty and the application exits.
            exitStatus.status = 0;

            userAccount.userId = "";
            if (comboBox1.Items.Count > 0)
            {
                // The counter never increments: each pass removes the item at index 0, so the loop
                // runs until the list is empty.
                for (int i = 0; i < comboBox1.Items.Count;)
                {
                    comboBox1.Items.Remove(comboBox1.Items[i]);
                }
            }
            // The connection first points at the FinancialYears catalog, which stores the year
            // list for every application database.
            data.con=new System.Data.SqlClient.SqlConnection("Data Source=" + server.serverName + ";Initial Catalog=FinancialYears;Persist Security Info=True;User ID=accounting;Password=DB_PASSWORD_PLACEHOLDER;Connection Timeout=5");
            // Rows are sorted by year, so the last row is the newest year; that row is what gets
            // selected below.
            dataGridView1.DataSource = data.dAdapter("financialAppYears", "select * from financialAppYears where databaseApp='"+sqlText(server.databaseName)+"' order by year");
            if (dataGridView1.Rows.Count > 0)
            {
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    // The combo items are added in the same order as the grid rows, which is what
                    // lets the year-change handler map SelectedIndex back to a grid row.
                    comboBox1.Items.Add(dataGridView1.Rows[i].Cells["year"].Value.ToString());
                }
                if (versionControl.demostatus!=true)
                {
                    // Outside demo mode each year has its own catalog named from the database name
                    // plus the year; for example database acc and year 1402 give acc1402.
                    FinancialYear.CatalogDataBase = server.databaseName+dataGridView1.Rows[dataGridView1.RowCount - 1].Cells["year"].Value.ToString();
                    FinancialYear.financialYear = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells["year"].Value.ToString();
                    FinancialYear.beginHistoryOfFinancialYear = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells["fromYear"].Value.ToString();
                    FinancialYear.endHistoryOffFinancialYear = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells["toYear"].Value.ToString();
                    comboBox1.Text = FinancialYear.financialYear;
                }
                else
                {
                    // In demo mode every year uses the base database itself; only the year label
                    // and date range change.
                    FinancialYear.CatalogDataBase = server.databaseName;
                    FinancialYear.financialYear = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells["year"].Value.ToString();
                    FinancialYear.beginHistoryOfFinancialYear = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells["fromYear"].Value.ToString();
                    FinancialYear.endHistoryOffFinancialYear = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells["toYear"].Value.ToString();
                    comboBox1.Text = FinancialYear.financialYear;
                }

                // data.con is rebuilt for the chosen year's catalog before the login form opens,
                // so that the login checks run against that catalog.
                data.con = new System.Data.SqlClient.SqlConnection("Data Source=" + server.serverName + ";Initial Catalog=" + FinancialYear.CatalogDataBase + ";Persist Security Info=True;User ID=accounting;Password=DB_PASSWORD_PLACEHOLDER;Connection Timeout=5");
                login f4 = new login();
                // The login dialog is modal. A non-empty userId afterwards is the only signal of
                // success that this handler checks.
                f4.ShowDialog();
                if (userAccount.userId != "")
                {
                    #region Language Turn
                    // Each installed layout named farsi or persian becomes current when found; if
                    // both exist, the one that comes later in the list wins.
                    foreach (InputLanguage lan in InputLanguage.InstalledInputLanguages)
                    {
                        if (lan.LayoutName.ToLower() == "farsi")
                        {
                            InputLanguage.CurrentInputLanguage = lan;
                        }
                        if (lan.LayoutName.ToLower() == "persian")
                        {
                            InputLanguage.CurrentInputLanguage = lan;
                        }
                    }
                    #endregion
                    
                    // The store and setting instances are created before any setting values below
                    // are read.
                    store s = new store();

                    setting st = new setting();
                    // The toolbar strip follows showHorizontalMenu, which is a separate setting
                    // from displayHorizontalMenu used for the horizontal menu form.
                    toolStrip1.Visible = setting.showHorizontalMenu;


                    #region color
                    // The main menu and toolbar share one color and are left unchanged when the
                    // setting is empty or "0".
                    if (setting.menuColor != "" & setting.menuColor != "0")
                    {
                        menuStrip1.BackColor = Color.FromName(setting.menuColor);
                        toolStrip1.BackColor = Color.FromName(setting.menuColor);
                    }

                    if (setting.subMenuColor != "" & setting.subMenuColor != "0")
                    {
                        foreach (ToolStripMenuItem menuItem in menuStrip1.Items)
                        {
                            SetBackColorForAllSubMenus(menuItem, Color.FromName(setting.subMenuColor));
                        }
                    }
                    #endregion


                    #region Vertical
                    // This rebuilds the vertical menu the same way Form1_Shown does, because all
                    // forms except this one were closed before login.
                    if (setting.displayVerticalMenu)
                    {
                        menus f = new menus();
                        f.MdiParent = this;

                        f.Top = 0;
                        f.Left = this.Width - 301;
                        f.Height = this.Height - 60;
                        #region color
                        if (setting.cascadingMenuColor != "" & setting.cascadingMenuColor != "0")
                        {
                            f.BackColor = Color.FromName(setting.cascadingMenuColor);

                        }
                        if (setting.cascadingTitleMenuColor != "" & setting.cascadingTitleMenuColor != "0")
                        {
                            f.button1.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                            f.button13.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                            f.button19.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                            f.button25.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                            f.button34.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                            f.button49.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                            f.button50.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                            f.button60.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                            f.button71.BackColor = Color.FromName(setting.cascadingTitleMenuColor);
                        }
                        #endregion
                        f.Show();
                    }
                    #endregion

                    
                    // The overdue-check notice opens when either count setting is positive; the
                    // single | evaluates both sides, with the same result as ||.
                    if (setting.showPastDueChecksReceived > 0 | setting.displayOfOverdueStoreChecks > 0)
                    {
                        reciveCheckNotive f6 = new reciveCheckNotive();
                        f6.MdiParent = this;
                        f6.Show();
                    }

                    #region horizontalMenu
                    //منوی افقی
                    if (setting.displayHorizontalMenu)
                    {
                        // Same layout and coloring as at startup: the horizontal menu is pinned to
                        // the left at full height.
                        horizontalMenu f2Pro = new horizontalMenu();
                        f2Pro.MdiParent = this;

                        f2Pro.Top = 0;
                        f2Pro.Left = 0;
                        f2Pro.Height = this.Height;

                        if (setting.horizontalMenuColor != "" & setting.horizontalMenuColor != "0")
                        {
                            f2Pro.BackColor = Color.FromName(setting.horizontalMenuColor);

                            label4.ForeColor = Color.Black;
                            label5.ForeColor = Color.Black;
                            label6.ForeColor = Color.Black;
                            label7.ForeColor = Color.Black;
                            groupBox1.BackColor = Color.FromName(setting.horizontalMenuColor);
                            groupBox1.ForeColor = Color.Black;
                            label8.ForeColor = Color.Black;
                            label8.BackColor = Color.FromName(setting.horizontalMenuColor);
                        }
                        else
                        {
                            label4.ForeColor = Color.Black;
                            label5.ForeColor = Color.Black;
                            label6.ForeColor = Color.Black;
                            label7.ForeColor = Color.Black;
                            groupBox1.BackColor = Color.Azure;
                            groupBox1.ForeColor = Color.Black;
                            label8.ForeColor = Color.Black;
                            label8.BackColor = Color.Azure;
                        }
                        f2Pro.Show();
                    }
                    //ساعت دیجیتال و آنالوگ
                    else
                    {
                        if (setting.analogClock)
                        {
                            analogClock f4Clock = new analogClock();
                            f4Clock.MdiParent = this;

                            f4Clock.Top = 20;
                            f4Clock.Left = 0;
                            f4Clock.Show();
                        }
                        if (setting.digitalClock)
                        {
                            if (setting.analogClock)
                            {
                                digitalClock f5 = new digitalClock();
                                f5.MdiParent = this;

                                f5.Top = 150;
                                f5.Left = 0;
                                f5.Show();
                            }
                            else
                            {
                                digitalClock f5 = new digitalClock();
                                f5.MdiParent = this;

                                f5.Top = 20;
                                f5.Left = 0;
                                f5.Show();
                            }
                        }
                        // Without the horizontal menu, the labels return to white on a transparent
                        // box, matching the reset done before login.
                        label4.ForeColor = Color.White;
                        label5.ForeColor = Color.White;
                        label6.ForeColor = Color.White;
                        label7.ForeColor = Color.White;
                        groupBox1.BackColor = Color.Transparent;
                        groupBox1.ForeColor = Color.White;
                    }
                    #endregion
                    //selected year     
                    comboBox1.Left = statusStrip1.Left + 50;
                    // The year combo is overlaid on the status strip, 50 pixels in from its left
                    // edge, and label1 is placed 5 pixels to its right.
                    comboBox1.Top = statusStrip1.Top;
                    label1.Left = comboBox1.Left + comboBox1.Width + 5;
                    label1.Top = comboBox1.Top + 2;

                    // The leading spaces pad each status text away from the previous panel.
                    toolStripStatusLabel1.Text = "       " + store.storeName;
                    toolStripStatusLabel8.Text = "    کاربر:" + userAccount.fullName;
                    toolStripStatusLabel2.Text = "     تاریخ:" + historys.historyFull;

                    statusStrip1.Visible = true;
                    comboBox1.Visible = true;
                    label1.Visible = true;
                }
                else
                {
                    // A cancelled or failed login ends the whole application instead of leaving a
                    // main window with no user.
                    Application.Exit();
                }
            }
            else
            {
                // Reached when the FinancialYears catalog has no row for this database; the user
                // stays logged out with the combo empty.
                MessageBox.Show(this, ".سال مالی برای دیتابیس (فروشگاه/شرکت) فوق یافت نشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //---------------------------------------------------------------------
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        //----------------------------------------------کلیک درجعبه سال انتخاب سال مالی
        private void comboBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // The index is saved before the drop-down changes it, so a refused or blocked change
            // can restore the previous year.
            previousYearIndex = comboBox1.SelectedIndex;
        }
        //-----------------------------------------------تغییر سال مالی
        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {

            // Answering No restores the previous selection in the else branch at the bottom.
            if (DialogResult.Yes == MessageBox.Show(this, "آیا می خواهید سال مالی را تغییر دهید؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                #region بستن تمامی فرم ها بجز فرم اصلی
                int i = 0;
                // Titles of blocking forms are gathered in a fixed array of 30 entries, and i
                // counts how many were found.
                string[] stackValue = new string[30];
            FormCollection fc = Application.OpenForms;
                foreach (Form frm in fc)
                {
                    // Windows are excluded by their Name property, so the menus and clocks never
                    // block a year change, while any other open form does.
                    if (frm.Name != "Form1" & frm.Name != "menus" & frm.Name != "digitalClock" & frm.Name != "analogClock" & frm.Name!="horizontalMenu")
                    {
                        stackValue.SetValue(frm.Text, i);
                        i = i + 1;
                    }
                }
                if (i > 0)
                {
                    // The alert lists the open forms; the year is then put back, so the user must
                    // close those forms and choose the year again.
                    openedFormsAlirt f = new openedFormsAlirt(stackValue);
                    f.ShowDialog();
                    comboBox1.Text = comboBox1.Items[previousYearIndex].ToString();
                }
                else
                {
                    // The catalog rule matches login: in demo mode it is the base database,
                    // otherwise the database name plus the selected year.
                    if (versionControl.demostatus)
                    {
                        FinancialYear.CatalogDataBase = server.databaseName;
                    }
                    else
                    {
                        // The grid row is found by the combo index, which works only while both
                        // were filled from the same ordered query.
                        FinancialYear.CatalogDataBase = server.databaseName + dataGridView1.Rows[comboBox1.SelectedIndex].Cells["year"].Value.ToString();
                    }
                        
                    FinancialYear.beginHistoryOfFinancialYear = dataGridView1.Rows[comboBox1.SelectedIndex].Cells["fromYear"].Value.ToString();
                    FinancialYear.endHistoryOffFinancialYear = dataGridView1.Rows[comboBox1.SelectedIndex].Cells["toYear"].Value.ToString();
                    // The year label comes from the combo item itself, while the date range comes
                    // from the matching grid row.
                    FinancialYear.financialYear = comboBox1.SelectedItem.ToString();
                    // Replacing data.con is the actual switch; queries that use data.con
                    // afterwards go to the new year's catalog.
                    data.con = new System.Data.SqlClient.SqlConnection("Data Source=" + server.serverName + ";Initial Catalog=" + FinancialYear.CatalogDataBase + ";Persist Security Info=True;User ID=accounting;Password=DB_PASSWORD_PLACEHOLDER;Connection Timeout=5");
                    MessageBox.Show(this, ".سال مالی به : " + comboBox1.SelectedItem + " با موفقیت تغییر یافت", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                #endregion
            }
            else
            {
                // Declining the question reverts the combo text to the item saved on mouse click.
                comboBox1.Text = comboBox1.Items[previousYearIndex].ToString();
            }
        }
        //--------------------------------------------واسطه
        private void واسطهToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Opens the account-side report under permission code 1108, fixed to type "4" before
            // it is shown.
            if (data.userAccess(userAccount.userId, "1108") != "0")
            {
                accounting.reports.accountSideReports f2 = new accounting.reports.accountSideReports();
                f2.type = "4";
                f2.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

         //صدور سند استقرار
        private void صدورسندحسابداریاستقرارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Issuing an establishment document needs permission 0213 and then passes four checks
            // in order; the first check that fails shows its own error message.
            if (data.userAccess(userAccount.userId, "0213") != "0")
            {
                #region permission
                // A result other than "0" for this store's code in establishmentDocument means an
                // establishment document was already issued, which blocks issuing another.
                if (data.existItem("establishmentDocument", "storeCode", "storeCode", store.storeCode) == "0")
                {
                    #region repositoryClosed
                    // The exist field is reused for each check; each table must return "0" for the
                    // store before the next check is made.
                    exist = data.existItem("repositoryClosed", "storeCode", "trackingCode", store.storeCode);
                    if (exist == "0")
                    {
                        #region treasuryClosed
                        // The treasury check runs only after the warehouse check has passed.
                        exist = data.existItem("documentsClosed", "storeCode", "trackingCode", store.storeCode);
                        if (exist == "0")
                        {
                            #region recentClosed
                            // The last check is the temporary-document table; only when all four
                            // checks return "0" does the issuing form open.
                            exist = data.existItem("accountingRecentClosed", "storeCode", "documentCode", store.storeCode);
                            if (exist == "0")
                            {
                                accounting.establishment.IssuanceOfEstablishmentAccountingDocument f2 = new accounting.establishment.IssuanceOfEstablishmentAccountingDocument();
                                f2.Show(this);
                            }
                            else
                            {
                                MessageBox.Show(this, ".لطفاً دقت کنید!  به دلیل بسته بودن سند های موقت صدور سند استقرار امکان پذیر نمی باشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            #endregion
                        }
                        else
                        {
                            MessageBox.Show(this, ".لطفاً دقت کنید!  به دلیل بسته بودن اسناد خزانه داری صدور سند استقرار امکان پذیر نمی باشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        #endregion
                    }
                    else
                    {
                        MessageBox.Show(this, ".لطفاً دقت کنید!  به دلیل بسته بودن انبار صدور سند استقرار امکان پذیر نمی باشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    #endregion
                }
                else
                {
                    // This is the message for an already issued establishment document, reached
                    // from the first check above.
                    MessageBox.Show(this, ".لطفاً دقت کنید!  برای استقرار سند حسابداری قبلا صادر شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                #endregion
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        //#################################################################برنامه اصلی
    }
}
