/*
 * Runs the main form's startup. It fixes the thread culture and reads a license key from key.pdb
 * (full) or key.pem (demo) in the startup folder, then checks it through keyManager. Next it loads
 * the financial years for this database from the FinancialYears catalog, points data.con at the
 * active year's catalog and shows the login dialog; the status bar is revealed only after that. In
 * the full branch, SQL error 4060 on that first query starts database setup: local files are
 * attached or restored, or FinancialYears and its table are created on a remote server, and the
 * financial year setup dialog opens. Other failures show a Persian message and call
 * Application.Exit. State passes through static members of server, data, FinancialYear,
 * versionControl, setting, store and userAccount, and through the form fields con, com and sqlstr,
 * which every setup step reuses.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Security.AccessControl;
using System.Threading;
using System.Windows.Forms;

namespace accounting {
    partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Escapes a value for use inside a single-quoted T-SQL string literal by doubling each
        /// apostrophe, so "O'Neil" becomes "O''Neil" and the quote cannot end the literal early. It
        /// adds no surrounding quotes; callers write those into the SQL text themselves. A null
        /// input is returned as null and an empty string comes back empty.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Escapes a value for use between square brackets as a T-SQL identifier by doubling each
        /// closing bracket, so "a]b" becomes "a]]b". Opening brackets and all other characters are
        /// left as they are, and null is returned unchanged. Callers supply the enclosing brackets,
        /// as in the RESTORE DATABASE statement further down.
        /// </summary>
        private static string SqlIdentifier(string value)
        {
            return value == null ? value : value.Replace("]", "]]");
        }

        /// <summary>
        /// Both license branches have the same shape but differ in three ways. The full branch uses
        /// a per-year catalog name and builds missing databases on error 4060. The demo branch uses
        /// the database name alone as catalog, reads its document limit from a file, and only
        /// reports missing data before exiting.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The current culture is cloned because the culture taken from user settings is
            // read-only. The modified clone is assigned to this thread, so all later number
            // formatting and parsing on the UI thread uses "." as the decimal separator, whatever
            // the Windows regional settings are.
            CultureInfo culture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            culture.NumberFormat.NumberDecimalSeparator = ".";
            // Pattern 1 writes negative numbers with a leading minus and no space, so minus twelve
            // and a half prints as "-12.5" rather than in parentheses or with a trailing sign.
            culture.NumberFormat.NumberNegativePattern = 1;
            Thread.CurrentThread.CurrentCulture = culture;
            // The UI culture is set to the same clone, so both thread cultures agree for the rest
            // of the session.
            Thread.CurrentThread.CurrentUICulture = culture;
            // The status strip, the year selector and its label stay hidden until a login
            // succeeds. They are made visible again only at the end of the two login branches.
            this.statusStrip1.Visible = false;
            this.comboBox1.Visible = false;
            this.label1.Visible = false;
            // Places the group box 120 pixels above the form's bottom edge, using the height at
            // load time. Later resizing is not tracked by this line.
            this.groupBox1.Top = this.Height - 120;
            // key.pdb selects the full-license branch. When it exists, key.pem is never looked at.
            fileKeyPath = Application.StartupPath + "\\key.pdb";

            if (File.Exists(fileKeyPath))
            {
                // Any exception not handled by the inner connection handler ends in the catch at
                // the bottom of this branch, which reports it and exits. Examples are a short key
                // file, a failing key check, or an error raised from a dialog.
                try
                {
                    using (StreamReader reader = new StreamReader(fileKeyPath))
                    {
                        // The instance is not used afterwards. Everything that follows reads
                        // static members of server.
                        server serverInfo = new server();
                        // The first seven lines of the key file are skipped, and only the eighth
                        // line carries the key. With fewer than eight lines, ReadLine returns null
                        // and the Substring call below throws, which the outer catch reports.
                        reader.ReadLine();
                        reader.ReadLine();
                        reader.ReadLine();
                        reader.ReadLine();
                        reader.ReadLine();
                        reader.ReadLine();
                        reader.ReadLine();
                        // The key length depends on the database name. With server.databaseName
                        // "shop" (4 characters), the key is the first 14 characters of the eighth
                        // line. A line shorter than that makes Substring throw
                        // ArgumentOutOfRangeException, which the outer catch also handles.
                        key = reader.ReadLine().Substring(0, 10 + server.databaseName.Length);
                        // An empty or null key leads to the key-not-found message and an exit.
                        if (key != null & key != "")
                        {
                            // A false result from keyManager.IsUsbKeyPresent shows the
                            // hardware-lock message and exits. Nothing touches the database before
                            // this check passes.
                            if (keyManager.IsUsbKeyPresent(key))
                            {
                                // The full license sets the document limit to 20,000,000. The demo
                                // branch instead reads its limit from maxDocument.dll, with 50 as
                                // the fallback.
                                versionControl.maxDocument = 20000000;
                                version("");
                                // The two labels show which server and database this session is
                                // bound to.
                                this.label6.Text = server.serverName;
                                this.label7.Text = server.databaseName;
                                try
                                {
                                    // The first connection targets the shared FinancialYears
                                    // catalog, which lists the financial years of every company
                                    // database. The 5-second timeout makes an unreachable server
                                    // fall quickly into the catch below.
                                    data.con = new SqlConnection("Data Source=" + server.serverName + ";Initial Catalog=FinancialYears;Persist Security Info=True;User ID=accounting;Password=YOUR_DB_PASSWORD;Connection Timeout=5");
                                    // Only rows whose databaseApp equals this installation's
                                    // database name are loaded, ordered by year. Because year is
                                    // stored as varchar, the ordering is textual: same-length
                                    // values such as "1401" and "1402" sort in numeric order.
                                    this.dataGridView1.DataSource = data.dAdapter("financialAppYears", "select * from financialAppYears where databaseApp='" + SqlLiteral(server.databaseName) + "' order by year");
                                    // An empty result means the server and catalog answered but no
                                    // year exists yet for this database. That case leads to the
                                    // setup dialog in the else branch.
                                    if (this.dataGridView1.Rows.Count > 0)
                                    {
                                        // Every loaded year goes into the selector, in the query's
                                        // order.
                                        for (int i = 0; i < this.dataGridView1.RowCount; i++)
                                        {
                                            this.comboBox1.Items.Add(this.dataGridView1.Rows[i].Cells["year"].Value.ToString());
                                        }
                                        // The last row is the latest year by that ordering, and it
                                        // becomes the active year. With rows "1401" and "1402" and
                                        // database name "shop", financialYear becomes "1402" and
                                        // CatalogDataBase becomes "shop1402".
                                        int lastRow = this.dataGridView1.RowCount - 1;
                                        FinancialYear.CatalogDataBase = server.databaseName + this.dataGridView1.Rows[lastRow].Cells["year"].Value.ToString();
                                        FinancialYear.financialYear = this.dataGridView1.Rows[lastRow].Cells["year"].Value.ToString();
                                        // fromYear and toYear hold the start and end of that year
                                        // as stored text, and they are copied unchanged.
                                        FinancialYear.beginHistoryOfFinancialYear = this.dataGridView1.Rows[lastRow].Cells["fromYear"].Value.ToString();
                                        FinancialYear.endHistoryOffFinancialYear = this.dataGridView1.Rows[lastRow].Cells["toYear"].Value.ToString();
                                        this.comboBox1.Text = FinancialYear.financialYear;
                                        // data.con is replaced before the login dialog opens. From
                                        // here on, code using data.con targets the active year's
                                        // catalog instead of FinancialYears.
                                        data.con = new SqlConnection("Data Source=" + server.serverName + ";Initial Catalog=" + FinancialYear.CatalogDataBase + ";Persist Security Info=True;User ID=accounting;Password=YOUR_DB_PASSWORD;Connection Timeout=5");
                                        login loginForm = new login();
                                        loginForm.ShowDialog();
                                        // userAccount.userId is read after the modal login closes.
                                        // An empty id counts as a failed or cancelled login, and
                                        // the application exits without revealing the main screen.
                                        if (userAccount.userId != "")
                                        {
                                            // Switches the keyboard to an installed layout named
                                            // "farsi" or "persian", compared in lower case. If
                                            // both are present, the one later in the installed
                                            // list wins. If neither is, the current layout stays.
                                            foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
                                            {
                                                if (language.LayoutName.ToLower() == "farsi")
                                                {
                                                    InputLanguage.CurrentInputLanguage = language;
                                                }
                                                if (language.LayoutName.ToLower() == "persian")
                                                {
                                                    InputLanguage.CurrentInputLanguage = language;
                                                }
                                            }
                                            // store and setting are instantiated before their
                                            // static members are read below. The instances
                                            // themselves are not used again here.
                                            store storeInfo = new store();
                                            setting settings = new setting();
                                            // setting.showHorizontalMenu decides whether the tool
                                            // strip is shown at all.
                                            this.toolStrip1.Visible = setting.showHorizontalMenu;
                                            // An empty or "0" menu colour keeps the designer
                                            // colours. Any other value is treated as a colour name
                                            // and applied to both the menu strip and the tool
                                            // strip, so they always match.
                                            if (setting.menuColor != "" & setting.menuColor != "0")
                                            {
                                                this.menuStrip1.BackColor = System.Drawing.Color.FromName(setting.menuColor);
                                                this.toolStrip1.BackColor = System.Drawing.Color.FromName(setting.menuColor);
                                            }
                                            // The overdue-cheque notice opens as an MDI child of
                                            // this form when either setting is greater than zero.
                                            // When both are zero or less, no notice appears.
                                            if (setting.showPastDueChecksReceived > 0 | setting.displayOfOverdueStoreChecks > 0)
                                            {
                                                reciveCheckNotive checkNotice = new reciveCheckNotive();
                                                checkNotice.MdiParent = this;
                                                checkNotice.Show();
                                            }
                                            // The year selector is laid over the status strip, 50
                                            // pixels from its left edge and level with its top.
                                            // label1 sits 5 pixels to the right of the selector
                                            // and 2 pixels lower.
                                            this.comboBox1.Left = this.statusStrip1.Left + 50;
                                            this.comboBox1.Top = this.statusStrip1.Top;
                                            this.label1.Left = this.comboBox1.Left + this.comboBox1.Width + 5;
                                            this.label1.Top = this.comboBox1.Top + 2;
                                            // The leading spaces pad the status texts. The store
                                            // name, the user's full name and historys.historyFull
                                            // fill the three labels, with Persian captions before
                                            // the user and date.
                                            this.toolStripStatusLabel1.Text = "       " + store.storeName;
                                            this.toolStripStatusLabel8.Text = "    کاربر:" + userAccount.fullName;
                                            this.toolStripStatusLabel2.Text = "     تاریخ:" + historys.historyFull;
                                            // The controls hidden at the start of the handler are
                                            // shown only on this successful-login path.
                                            this.statusStrip1.Visible = true;
                                            this.comboBox1.Visible = true;
                                            this.label1.Visible = true;
                                        }
                                        else
                                        {
                                            Application.Exit();
                                        }
                                    }
                                    else
                                    {
                                        // The user is told that no financial year exists, and the
                                        // financial year setup dialog opens modally. After it
                                        // closes, loading ends with no login and the status bar
                                        // still hidden.
                                        MessageBox.Show(this, ".سال مالی مربوط به شرکت/فروشگاه ایجاد یا یافت نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        establishment.financialYearInitialization initForm = new establishment.financialYearInitialization();
                                        initForm.ShowDialog();
                                    }
                                }
                                catch (Exception connectionError)
                                {
                                    // SqlException errors are split by their Number below. Any
                                    // other exception type shows its message and exits.
                                    SqlException sqlError = connectionError as SqlException;
                                    if (sqlError != null)
                                    {
                                        // Number 4060 is the only error answered by building
                                        // databases instead of exiting. A message first tells the
                                        // user that setup is starting.
                                        if (sqlError.Number == 4060)
                                        {
                                            MessageBox.Show(this, ".برنامه درحال ایجاد دیتابیس برنامه برای راه اندازی می باشد ", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            try
                                            {
                                                if (server.serverName == "." | server.serverName == "127.0.0.1" | server.serverName == "localhost" | server.localServerStatus == "yes")
                                                {
                                                    // The local path connects to master with Windows
                                                    // authentication instead of the accounting SQL
                                                    // login. The form field con is reused by every
                                                    // statement that follows, opened just before each
                                                    // one and closed after it.
                                                    con = new SqlConnection("Server=" + server.serverName + "; Database=master;Integrated Security=True;");
                                                    // An existing accounting.mdf is attached. Without
                                                    // it, a restore from bank.bak is tried instead.
                                                    if (File.Exists(Application.StartupPath + "\\data\\accounting.mdf"))
                                                    {
                                                        string account = Environment.UserDomainName + "\\" + Environment.UserName;
                                                        try
                                                        {
                                                            FileSecurity security = File.GetAccessControl(Application.StartupPath + "\\data\\accounting.mdf");
                                                            security.AddAccessRule(new FileSystemAccessRule(account, FileSystemRights.FullControl, AccessControlType.Allow));
                                                            File.SetAccessControl(Application.StartupPath + "\\data\\accounting.mdf", security);
                                                            security = File.GetAccessControl(Application.StartupPath + "\\data\\accounting_log.ldf");
                                                            security.AddAccessRule(new FileSystemAccessRule(account, FileSystemRights.FullControl, AccessControlType.Allow));
                                                            File.SetAccessControl(Application.StartupPath + "\\data\\accounting_log.ldf", security);
                                                        }
                                                        catch (Exception aclError)
                                                        {
                                                            MessageBox.Show(this, ".برنامه با خطایی " + aclError.Message + " روبرو شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                        }
                                                        try
                                                        {
                                                            // Attaches the existing data and log files as
                                                            // database [accounting]. The startup path goes
                                                            // through SqlLiteral because it sits inside quoted
                                                            // FILENAME literals, so a folder name containing an
                                                            // apostrophe still yields valid SQL.
                                                            sqlstr = "  \r\n                                                CREATE DATABASE [accounting]  \r\n                                                ON (FILENAME = '" + SqlLiteral(Application.StartupPath) + "\\data\\accounting.mdf'),  \r\n                                                (FILENAME = '" + SqlLiteral(Application.StartupPath) + "\\data\\accounting_log.ldf')  \r\n                                                FOR ATTACH;";
                                                            com = new SqlCommand(sqlstr, con);
                                                            // The connection is opened only if closed and is
                                                            // closed again on success. On failure, the catch
                                                            // closes it and shows the error, and setup moves on
                                                            // to FinancialYears either way.
                                                            if (con.State == ConnectionState.Closed)
                                                            {
                                                                con.Open();
                                                            }
                                                            com.ExecuteNonQuery();
                                                            if (con.State == ConnectionState.Open)
                                                            {
                                                                con.Close();
                                                            }
                                                        }
                                                        catch (Exception setupError)
                                                        {
                                                            con.Close();
                                                            MessageBox.Show(this, ".برنامه با خطایی " + setupError.Message + " روبرو شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // bank.bak in the startup folder is the backup
                                                        // restored when no attachable accounting files
                                                        // exist. If it is missing, the user is told and
                                                        // setup still continues with FinancialYears.
                                                        if (File.Exists(Application.StartupPath + "\\bank.bak"))
                                                        {
                                                            try
                                                            {
                                                                // Restores backup set 1 into a database named
                                                                // server.databaseName followed by the selector's
                                                                // current text. The backup's logical files
                                                                // 'accounting' and 'accounting_log' are moved into
                                                                // the data folder. For "shop" and "1402" that gives
                                                                // [shop1402] with data\shop1402.mdf and
                                                                // data\shop1402_log.ldf. SqlIdentifier guards the
                                                                // bracketed name, SqlLiteral guards the quoted
                                                                // paths, and STATS = 5 makes the server report
                                                                // progress every five percent.
                                                                sqlstr = "\r\n                                                    RESTORE DATABASE [" + SqlIdentifier(server.databaseName + this.comboBox1.Text) + "] FROM  DISK = N'" + SqlLiteral(Application.StartupPath) + "\\bank.bak' WITH  FILE = 1,  \r\n                                                    MOVE N'accounting' TO N'" + SqlLiteral(Application.StartupPath + "\\data\\" + server.databaseName + this.comboBox1.Text) + ".mdf',\r\n                                                    MOVE N'accounting_log' TO N'" + SqlLiteral(Application.StartupPath + "\\data\\" + server.databaseName + this.comboBox1.Text) + "_log.ldf',  NOUNLOAD,  STATS = 5";
                                                                com = new SqlCommand(sqlstr, con);
                                                                if (con.State == ConnectionState.Closed)
                                                                {
                                                                    con.Open();
                                                                }
                                                                com.ExecuteNonQuery();
                                                                if (con.State == ConnectionState.Open)
                                                                {
                                                                    con.Close();
                                                                }
                                                            }
                                                            catch (Exception setupError)
                                                            {
                                                                con.Close();
                                                                MessageBox.Show(this, ".برنامه با خطایی " + setupError.Message + " روبرو شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            MessageBox.Show(this, "فایل بکاپ نمونه جهت ایجاد دیتابیس برنامه یافت نشده است", "پیام برنامه ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                        }
                                                    }
                                                    // The FinancialYears catalog follows the same rule:
                                                    // attach its existing files after adding
                                                    // permissions, or else create it from scratch.
                                                    if (File.Exists(Application.StartupPath + "\\data\\FinancialYears.mdf"))
                                                    {
                                                        // This is the same permission step as for
                                                        // accounting.mdf, applied to the FinancialYears data
                                                        // and log files. Errors are shown, and the attach is
                                                        // still tried.
                                                        string account = Environment.UserDomainName + "\\" + Environment.UserName;
                                                        try
                                                        {
                                                            FileSecurity security = File.GetAccessControl(Application.StartupPath + "\\data\\FinancialYears.mdf");
                                                            security.AddAccessRule(new FileSystemAccessRule(account, FileSystemRights.FullControl, AccessControlType.Allow));
                                                            File.SetAccessControl(Application.StartupPath + "\\data\\FinancialYears.mdf", security);
                                                            security = File.GetAccessControl(Application.StartupPath + "\\data\\FinancialYears_log.ldf");
                                                            security.AddAccessRule(new FileSystemAccessRule(account, FileSystemRights.FullControl, AccessControlType.Allow));
                                                            File.SetAccessControl(Application.StartupPath + "\\data\\FinancialYears_log.ldf", security);
                                                        }
                                                        catch (Exception aclError)
                                                        {
                                                            MessageBox.Show(this, ".برنامه با خطایی " + aclError.Message + " روبرو شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                        }
                                                        try
                                                        {
                                                            // Attaches the existing FinancialYears files from
                                                            // the data folder, with the path escaped as in the
                                                            // accounting attach.
                                                            sqlstr = "  \r\n                                                CREATE DATABASE [FinancialYears]  \r\n                                                ON (FILENAME = '" + SqlLiteral(Application.StartupPath) + "\\data\\FinancialYears.mdf'),  \r\n                                                (FILENAME = '" + SqlLiteral(Application.StartupPath) + "\\data\\FinancialYears_log.ldf')  \r\n                                                FOR ATTACH;";
                                                            com = new SqlCommand(sqlstr, con);
                                                            if (con.State == ConnectionState.Closed)
                                                            {
                                                                con.Open();
                                                            }
                                                            com.ExecuteNonQuery();
                                                            if (con.State == ConnectionState.Open)
                                                            {
                                                                con.Close();
                                                            }
                                                        }
                                                        catch (Exception setupError)
                                                        {
                                                            con.Close();
                                                            MessageBox.Show(this, ".برنامه با خطایی " + setupError.Message + " روبرو شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            // Creates FinancialYears in the data folder. The
                                                            // data file starts at 4 MB and grows by 1 MB without
                                                            // limit, and the log starts at 1 MB and grows by 10%
                                                            // up to 2048 GB. Errors are swallowed, so the
                                                            // collation and table steps still run, for example
                                                            // when the database already exists.
                                                            sqlstr = "CREATE DATABASE [FinancialYears]\r\n                                                 CONTAINMENT = NONE\r\n                                                 ON  PRIMARY \r\n                                                ( NAME = N'FinancialYears', FILENAME = N'" + SqlLiteral(Application.StartupPath) + "\\data\\FinancialYears.mdf' , SIZE = 4096KB , MAXSIZE = UNLIMITED, FILEGROWTH = 1024KB )\r\n                                                 LOG ON \r\n                                                ( NAME = N'FinancialYears_log', FILENAME = N'" + SqlLiteral(Application.StartupPath) + "\\data\\FinancialYears_log.ldf' , SIZE = 1024KB , MAXSIZE = 2048GB , FILEGROWTH = 10%)";
                                                            com = new SqlCommand(sqlstr, con);
                                                            if (con.State == ConnectionState.Closed)
                                                            {
                                                                con.Open();
                                                            }
                                                            com.ExecuteNonQuery();
                                                            if (con.State == ConnectionState.Open)
                                                            {
                                                                con.Close();
                                                            }
                                                        }
                                                        catch
                                                        {
                                                        }
                                                        // Pauses two seconds between creating the database
                                                        // and altering it. The remote path below waits five
                                                        // seconds at the matching point.
                                                        Thread.Sleep(2000);
                                                        try
                                                        {
                                                            // Sets the database collation to
                                                            // Persian_100_CI_AS_KS_WS: Persian rules that are
                                                            // case-insensitive, accent-sensitive,
                                                            // kana-type-sensitive and width-sensitive. A failure
                                                            // is ignored.
                                                            sqlstr = "ALTER DATABASE [FinancialYears]\r\n                                                COLLATE Persian_100_CI_AS_KS_WS";
                                                            com = new SqlCommand(sqlstr, con);
                                                            if (con.State == ConnectionState.Closed)
                                                            {
                                                                con.Open();
                                                            }
                                                            com.ExecuteNonQuery();
                                                            if (con.State == ConnectionState.Open)
                                                            {
                                                                con.Close();
                                                            }
                                                        }
                                                        catch
                                                        {
                                                        }
                                                        try
                                                        {
                                                            // The connection is still on master, so the batch
                                                            // starts with "use FinancialYears;" to create
                                                            // financialAppYears in the right catalog. Its
                                                            // columns match what the startup query reads:
                                                            // databaseApp filters by installation, year fills
                                                            // the selector, and fromYear and toYear give the
                                                            // period. Errors are ignored, for example when the
                                                            // table already exists.
                                                            sqlstr = " use FinancialYears;  CREATE TABLE [dbo].[financialAppYears](\r\n\t                                                [id] [int] IDENTITY(1,1) NOT NULL,\r\n\t                                                [databaseApp] [varchar](50) NULL,\r\n\t                                                [storeCode] [varchar](10) NULL,\r\n\t                                                [year] [varchar](10) NULL,\r\n\t                                                [name] [varchar](100) NULL,\r\n\t                                                [fromYear] [varchar](10) NULL,\r\n\t                                                [toYear] [varchar](10) NULL,\r\n\t                                                [info] [varchar](250) NULL,\r\n\t                                                [status] [bit] NULL,\r\n\t                                                [userEntry] [varchar](10) NULL,\r\n\t                                                [historyEntry] [varchar](10) NULL\r\n                                                ) ON [PRIMARY] ";
                                                            com = new SqlCommand(sqlstr, con);
                                                            if (con.State == ConnectionState.Closed)
                                                            {
                                                                con.Open();
                                                            }
                                                            com.ExecuteNonQuery();
                                                            if (con.State == ConnectionState.Open)
                                                            {
                                                                con.Close();
                                                            }
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }
                                                    // The financial year setup dialog opens modally
                                                    // after the local steps, whatever their individual
                                                    // outcome.
                                                    establishment.financialYearInitialization localInitForm = new establishment.financialYearInitialization();
                                                    localInitForm.ShowDialog();
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        // The remote path uses the accounting SQL login with
                                                        // no Initial Catalog. The database is therefore
                                                        // created with the server's default file settings
                                                        // and collation, and any error, such as the database
                                                        // already existing, is ignored.
                                                        con = new SqlConnection("Data Source=" + server.serverName + ";Persist Security Info=True;User ID=accounting;Password=YOUR_DB_PASSWORD;Connection Timeout=5");
                                                        sqlstr = "CREATE DATABASE [FinancialYears]";
                                                        com = new SqlCommand(sqlstr, con);
                                                        if (con.State == ConnectionState.Closed)
                                                        {
                                                            con.Open();
                                                        }
                                                        com.ExecuteNonQuery();
                                                        if (con.State == ConnectionState.Open)
                                                        {
                                                            con.Close();
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    // Waits five seconds before reconnecting with
                                                    // FinancialYears as the initial catalog. Both
                                                    // following statements rely on that catalog, which
                                                    // is why the CREATE TABLE below needs no "use"
                                                    // prefix, unlike the local path.
                                                    Thread.Sleep(5000);
                                                    con = new SqlConnection("Data Source=" + server.serverName + ";Initial Catalog=FinancialYears;Persist Security Info=True;User ID=accounting;Password=YOUR_DB_PASSWORD;Connection Timeout=5");
                                                    try
                                                    {
                                                        // Applies the same Persian collation as the local
                                                        // path. A failure is ignored.
                                                        sqlstr = "ALTER DATABASE [FinancialYears]\r\n                                                COLLATE Persian_100_CI_AS_KS_WS";
                                                        com = new SqlCommand(sqlstr, con);
                                                        if (con.State == ConnectionState.Closed)
                                                        {
                                                            con.Open();
                                                        }
                                                        com.ExecuteNonQuery();
                                                        if (con.State == ConnectionState.Open)
                                                        {
                                                            con.Close();
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    try
                                                    {
                                                        // Creates financialAppYears with the same columns as
                                                        // in the local path, in the catalog the connection
                                                        // opened on. Errors are ignored.
                                                        sqlstr = "CREATE TABLE [dbo].[financialAppYears](\r\n\t                                                [id] [int] IDENTITY(1,1) NOT NULL,\r\n\t                                                [databaseApp] [varchar](50) NULL,\r\n\t                                                [storeCode] [varchar](10) NULL,\r\n\t                                                [year] [varchar](10) NULL,\r\n\t                                                [name] [varchar](100) NULL,\r\n\t                                                [fromYear] [varchar](10) NULL,\r\n\t                                                [toYear] [varchar](10) NULL,\r\n\t                                                [info] [varchar](250) NULL,\r\n\t                                                [status] [bit] NULL,\r\n\t                                                [userEntry] [varchar](10) NULL,\r\n\t                                                [historyEntry] [varchar](10) NULL\r\n                                                ) ON [PRIMARY] ";
                                                        com = new SqlCommand(sqlstr, con);
                                                        if (con.State == ConnectionState.Closed)
                                                        {
                                                            con.Open();
                                                        }
                                                        com.ExecuteNonQuery();
                                                        if (con.State == ConnectionState.Open)
                                                        {
                                                            con.Close();
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    // As on the local path, the financial year setup
                                                    // dialog opens once the remote steps have run.
                                                    establishment.financialYearInitialization remoteInitForm = new establishment.financialYearInitialization();
                                                    remoteInitForm.ShowDialog();
                                                }
                                            }
                                            catch (Exception setupError)
                                            {
                                                // Reached only by exceptions outside the swallowed
                                                // steps, such as one raised from a dialog. The
                                                // message is shown and the application exits.
                                                MessageBox.Show(this, setupError.Message, "پبام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                Application.Exit();
                                            }
                                        }
                                        else if (sqlError.Number == 64)
                                        {
                                            MessageBox.Show(this, ".سرور یا سرویس آن  ممکن است خاموش یا راه\u200Cاندازی نشده باشد\n .نام سرور یا آی\u200Cپی سرور نادرست وارد شده است\n .فایروال ویندوز یا فایروال شبکه، بر روی پورت سرور (پیش\u200Cفرض 1433) بسته است\n .اتصال شبکه قطع شده است یا شبکه\u200Cی داخلی مشکل دارد\n .پورت موردنظر در سرور باز نیست یا مسدود شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            Application.Exit();
                                        }
                                        else if (sqlError.Number == -1 || sqlError.Number == 53)
                                        {
                                            MessageBox.Show(this, "!عدم اتصال به سرور یا مشکل در شبکه یا رشته اتصال با دیتابیس می باشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            Application.Exit();
                                        }
                                        else
                                        {
                                            // Any other SQL error number shows the server's own
                                            // message text and exits.
                                            MessageBox.Show(this, "خطای SQL: " + sqlError.Message, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            Application.Exit();
                                        }
                                    }
                                    else
                                    {
                                        // Non-SQL exceptions raised while loading years or running
                                        // the login path end here with their message and an exit.
                                        MessageBox.Show(this, "خطای SQL: " + connectionError.Message, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        Application.Exit();
                                    }
                                }
                            }
                            else
                            {
                                // The key was read but keyManager rejected it. No database access
                                // has happened at this point.
                                MessageBox.Show(this, ".قفل سخت\u200Cافزاری شناسایی نشد. دسترسی امکان پذیر نیست", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                Application.Exit();
                            }
                        }
                        else
                        {
                            // Shown when the key text is empty or null.
                            MessageBox.Show(this, ".کلید قفل سخت افزاری یافت نشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            Application.Exit();
                        }
                    }
                }
                catch (Exception loadError)
                {
                    // Catches failures of the key file itself, such as a missing line or a short
                    // key line, along with anything else the inner handler did not catch.
                    MessageBox.Show(this, ".برنامه با خطایی " + loadError.Message + " روبرو شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Application.Exit();
                }
            }
            else if (File.Exists(Application.StartupPath + "\\key.pem"))
            {
                fileKeyPath = Application.StartupPath + "\\key.pem";
                try
                {
                    using (StreamReader reader = new StreamReader(fileKeyPath))
                    {
                        server serverInfo = new server();
                        reader.ReadLine();
                        reader.ReadLine();
                        reader.ReadLine();
                        reader.ReadLine();
                        reader.ReadLine();
                        reader.ReadLine();
                        reader.ReadLine();
                        // The same eighth-line rule applies here: the key length is 10 plus the
                        // length of server.databaseName.
                        key = reader.ReadLine().Substring(0, 10 + server.databaseName.Length);
                        if (key != null & key != "")
                        {
                            // The demo check uses keyManager.IsUsbKeyDemoPresent. A false result
                            // shows the same hardware-lock message and exits.
                            if (keyManager.IsUsbKeyDemoPresent(key))
                            {
                                version("");
                                this.label6.Text = server.serverName;
                                this.label7.Text = server.databaseName;
                                // demostatus is set before any data access, so it stays true even
                                // if loading fails later. The check at the end of the handler
                                // reads it to show labels 2 and 3.
                                versionControl.demostatus = true;
                                try
                                {
                                    data.con = new SqlConnection("Data Source=" + server.serverName + ";Initial Catalog=FinancialYears;Persist Security Info=True;User ID=accounting;Password=YOUR_DB_PASSWORD;Connection Timeout=5");
                                    this.dataGridView1.DataSource = data.dAdapter("financialAppYears", "select * from financialAppYears where databaseApp='" + SqlLiteral(server.databaseName) + "' order by year");
                                    if (this.dataGridView1.Rows.Count > 0)
                                    {
                                        // The first line of maxDocument.dll, parsed as a 32-bit
                                        // integer, becomes the demo document limit. A missing or
                                        // non-numeric line falls back to 50. If the file does not
                                        // exist, maxDocument keeps whatever value it had before.
                                        if (File.Exists(Application.StartupPath + "\\maxDocument.dll"))
                                        {
                                            try
                                            {
                                                StreamReader limitReader = new StreamReader(Application.StartupPath + "\\maxDocument.dll");
                                                versionControl.maxDocument = Convert.ToInt32(limitReader.ReadLine());
                                            }
                                            catch
                                            {
                                                versionControl.maxDocument = 50;
                                            }
                                        }
                                        for (int i = 0; i < this.dataGridView1.RowCount; i++)
                                        {
                                            this.comboBox1.Items.Add(this.dataGridView1.Rows[i].Cells["year"].Value.ToString());
                                        }
                                        int lastRow = this.dataGridView1.RowCount - 1;
                                        // Unlike the full branch, the demo uses the database name
                                        // itself as the catalog with no year suffix. Every listed
                                        // year therefore maps onto the same database, while the
                                        // selector still shows the years.
                                        FinancialYear.CatalogDataBase = server.databaseName;
                                        FinancialYear.financialYear = this.dataGridView1.Rows[lastRow].Cells["year"].Value.ToString();
                                        FinancialYear.beginHistoryOfFinancialYear = this.dataGridView1.Rows[lastRow].Cells["fromYear"].Value.ToString();
                                        FinancialYear.endHistoryOffFinancialYear = this.dataGridView1.Rows[lastRow].Cells["toYear"].Value.ToString();
                                        this.comboBox1.Text = FinancialYear.financialYear;
                                        // As in the full branch, data.con is switched to the
                                        // catalog chosen above before the login dialog opens.
                                        data.con = new SqlConnection("Data Source=" + server.serverName + ";Initial Catalog=" + FinancialYear.CatalogDataBase + ";Persist Security Info=True;User ID=accounting;Password=YOUR_DB_PASSWORD;Connection Timeout=5");
                                        login loginForm = new login();
                                        loginForm.ShowDialog();
                                        // The same rule applies as in the full branch: an empty
                                        // userId after the modal login closes makes the
                                        // application exit.
                                        if (userAccount.userId != "")
                                        {
                                            foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
                                            {
                                                if (language.LayoutName.ToLower() == "farsi")
                                                {
                                                    InputLanguage.CurrentInputLanguage = language;
                                                }
                                                if (language.LayoutName.ToLower() == "persian")
                                                {
                                                    InputLanguage.CurrentInputLanguage = language;
                                                }
                                            }
                                            store storeInfo = new store();
                                            setting settings = new setting();
                                            this.toolStrip1.Visible = setting.showHorizontalMenu;
                                            // An empty or "0" colour keeps the designer colours,
                                            // and any other value is applied to both strips.
                                            if (setting.menuColor != "" & setting.menuColor != "0")
                                            {
                                                this.menuStrip1.BackColor = System.Drawing.Color.FromName(setting.menuColor);
                                                this.toolStrip1.BackColor = System.Drawing.Color.FromName(setting.menuColor);
                                            }
                                            // The overdue-cheque notice opens as an MDI child when
                                            // either setting is positive, as in the full branch.
                                            if (setting.showPastDueChecksReceived > 0 | setting.displayOfOverdueStoreChecks > 0)
                                            {
                                                reciveCheckNotive checkNotice = new reciveCheckNotive();
                                                checkNotice.MdiParent = this;
                                                checkNotice.Show();
                                            }
                                            // Uses the same status-strip layout as the full
                                            // branch: 50 pixels in for the selector, and label1 5
                                            // pixels to its right and 2 pixels lower.
                                            this.comboBox1.Left = this.statusStrip1.Left + 50;
                                            this.comboBox1.Top = this.statusStrip1.Top;
                                            this.label1.Left = this.comboBox1.Left + this.comboBox1.Width + 5;
                                            this.label1.Top = this.comboBox1.Top + 2;
                                            this.toolStripStatusLabel1.Text = "       " + store.storeName;
                                            this.toolStripStatusLabel8.Text = "    کاربر:" + userAccount.fullName;
                                            this.toolStripStatusLabel2.Text = "     تاریخ:" + historys.historyFull;
                                            this.statusStrip1.Visible = true;
                                            this.comboBox1.Visible = true;
                                            this.label1.Visible = true;
                                        }
                                        else
                                        {
                                            Application.Exit();
                                        }
                                    }
                                    else
                                    {
                                        // The demo cannot create a financial year. When none
                                        // exists, the user gets the no-year message and the
                                        // demo-restriction message, and then the application
                                        // exits.
                                        MessageBox.Show(this, ".سال مالی مربوط به شرکت/فروشگاه ایجاد یا یافت نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        MessageBox.Show(this, "!شما در نسخه دمو هستید و امکان ایحاد سال مالی را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        Application.Exit();
                                    }
                                }
                                catch (SqlException sqlError)
                                {
                                    // Number 64 shows the same list of network causes as the full
                                    // branch and requests exit.
                                    if (sqlError.Number == 64)
                                    {
                                        MessageBox.Show(this, ".سرور یا سرویس آن  ممکن است خاموش یا راه\u200Cاندازی نشده باشد\n .نام سرور یا آی\u200Cپی سرور نادرست وارد شده است\n .فایروال ویندوز یا فایروال شبکه، بر روی پورت سرور (پیش\u200Cفرض 1433) بسته است\n .اتصال شبکه قطع شده است یا شبکه\u200Cی داخلی مشکل دارد\n .پورت موردنظر در سرور باز نیست یا مسدود شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        Application.Exit();
                                    }
                                    // In the demo, 4060 builds nothing here. The user is told that
                                    // the database was not found, the crateNewDatabase dialog
                                    // opens modally, and the application exits after it closes.
                                    if (sqlError.Number == 4060)
                                    {
                                        MessageBox.Show(this, "!دیتابیس مورد نظر پیدا نشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        crateNewDatabase newDatabaseForm = new crateNewDatabase();
                                        newDatabaseForm.ShowDialog();
                                        Application.Exit();
                                    }
                                    else if (sqlError.Number == -1 || sqlError.Number == 53)
                                    {
                                        // Numbers -1 and 53 show the connection message and exit,
                                        // as in the full branch.
                                        MessageBox.Show(this, "!عدم اتصال به سرور یا مشکل در شبکه یا رشته اتصال با دیتابیس می باشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        Application.Exit();
                                    }
                                    else
                                    {
                                        // Any other SQL error number shows the server's message
                                        // text and exits.
                                        MessageBox.Show(this, "خطای SQL: " + sqlError.Message, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        Application.Exit();
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show(this, ".قفل سخت\u200Cافزاری شناسایی نشد. دسترسی امکان پذیر نیست", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                Application.Exit();
                            }
                        }
                        else
                        {
                            // Shown when the key text read from key.pem is empty or null.
                            MessageBox.Show(this, ".کلید قفل سخت افزاری یافت نشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            Application.Exit();
                        }
                    }
                }
                catch (Exception loadError)
                {
                    // Catches key-file read failures and non-SQL exceptions from the demo loading
                    // path.
                    MessageBox.Show(this, ".برنامه با خطایی " + loadError.Message + " روبرو شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Application.Exit();
                }
            }
            else
            {
                // Neither key.pdb nor key.pem exists in the startup folder, so the application
                // cannot start.
                MessageBox.Show(this, ".فایل کلید قفل سخت افزاری یافت نشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Application.Exit();
            }
            // This check runs after every branch, including those that called Application.Exit.
            // Exit only asks the message loops to end and does not return from this method. In
            // demo mode, labels 2 and 3 are made visible.
            if (versionControl.demostatus)
            {
                this.label2.Visible = true;
                this.label3.Visible = true;
            }
        }

        private void ایجادکدینگحسابداریToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
    }
}
