/*
 * Creates a new financial year in three stages. createYear checks the input, makes sure the
 * FinancialYears catalog and its financialAppYears table exist, creates the year's catalog, runs
 * database/accounting.sql in it batch by batch, and then registers the year. Once createYear has
 * succeeded, button1_Click copies the story, settings, users and usersAccess tables from the
 * current catalog into the new one; that copy must wait, because those tables only exist after the
 * script has run. All connections are built from data.con, and the registry row takes its values
 * from server.databaseName, userAccount.userId and historys.historyFull.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace accounting.establishment
{
    /// <summary>
    /// «ایجاد سال مالی»: registers a new year in FinancialYears..financialAppYears, builds its
    /// catalog (server.databaseName + year) from database/accounting.sql and copies the store, the
    /// settings, the users and their access codes of the current year into it, so that the new
    /// year can be logged into. createYear is shared with the first-run screens.
    /// </summary>
    public class financialYear : Form
    {
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private Button button1;
        private Button button2;
        private IContainer components = null;

        public financialYear()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A connection like data.con (same server and login) to another catalog; null or ""
        /// gives a connection without a catalog.
        /// </summary>
        public static SqlConnection connection(string catalog)
        {
            // Starts from data.con's full connection string and changes only the catalog, so the
            // server and login stay the same. An empty InitialCatalog connects to the login's
            // default database, where CREATE DATABASE can run.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(data.con.ConnectionString);
            builder.InitialCatalog = catalog ?? "";
            return new SqlConnection(builder.ConnectionString);
        }

        /// <summary>
        /// Each statement gets its own connection, which is disposed even when it throws.
        /// SqlExceptions reach the caller, and createYear filters them by error number.
        /// </summary>
        private static void execute(string catalog, string sql)
        {
            using (SqlConnection con = connection(catalog))
            using (SqlCommand com = new SqlCommand(sql, con))
            {
                con.Open();
                com.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Creates the FinancialYears catalog and its table when they are missing, then the
        /// catalog of the year built from database/accounting.sql, and registers the year. Returns
        /// "" when done, otherwise the message that refuses it (bad input, catalog already there).
        /// </summary>
        public static string createYear(string catalog, string storeCode, string year, string name, string fromYear, string toYear)
        {
            // Checks only the shape of the input. "1403" passes as the year and "1403/01/01"
            // passes as a date, and the title must not be empty.
            if (!Regex.IsMatch(year, @"^\d{4}$") || name == "" || !Regex.IsMatch(fromYear, @"^\d{4}/\d{2}/\d{2}$") || !Regex.IsMatch(toYear, @"^\d{4}/\d{2}/\d{2}$"))
            {
                return ".لطفاً دقت کنید ! سال مالی (چهار رقم)، عنوان و تاریخ شروع و پایان (مانند 1403/01/01) را کامل وارد کنید";
            }
            try
            {
                // SQL Server error 1801 means the database already exists. Ignoring it lets every
                // year after the first reuse the same registry catalog.
                execute(null, "CREATE DATABASE [FinancialYears]");
            }
            catch (SqlException error) when (error.Number == 1801)
            {
            }
            try
            {
                // Error 2714 means the object already exists, so the registry table is created
                // only once.
                execute("FinancialYears", "CREATE TABLE [dbo].[financialAppYears](\r\n\t[id] [int] IDENTITY(1,1) NOT NULL,\r\n\t[databaseApp] [varchar](50) NULL,\r\n\t[storeCode] [varchar](10) NULL,\r\n\t[year] [varchar](10) NULL,\r\n\t[name] [varchar](100) NULL,\r\n\t[fromYear] [varchar](10) NULL,\r\n\t[toYear] [varchar](10) NULL,\r\n\t[info] [varchar](250) NULL,\r\n\t[status] [bit] NULL,\r\n\t[userEntry] [varchar](10) NULL,\r\n\t[historyEntry] [varchar](10) NULL\r\n) ON [PRIMARY] ");
            }
            catch (SqlException error) when (error.Number == 2714)
            {
            }
            try
            {
                // Doubling "]" keeps the name inside its bracketed identifier. Here error 1801 is
                // not ignored: an existing catalog means the year was already created, so the call
                // is refused.
                execute(null, "CREATE DATABASE [" + catalog.Replace("]", "]]") + "]");
            }
            catch (SqlException error) when (error.Number == 1801)
            {
                return ".بانک اطلاعاتی سال مالی " + year + " قبلاً ایجاد شده است";
            }
            string script = File.ReadAllText(Application.StartupPath + "\\database\\accounting.sql");
            // GO is a batch separator for client tools and is not T-SQL, so the script is split on
            // lines that hold only GO, in any case. Each piece is then sent as its own command.
            foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                // The split leaves empty or whitespace-only pieces, for example after the last GO,
                // and these are skipped.
                if (batch.Trim() != "")
                {
                    execute(catalog, batch);
                }
            }
            // The year is registered only after its catalog was built, under the base databaseName
            // rather than the year's catalog name, with status true and an empty info.
            using (SqlConnection con = connection("FinancialYears"))
            using (SqlCommand com = new SqlCommand("insert into financialAppYears (databaseApp,storeCode,year,name,fromYear,toYear,info,status,userEntry,historyEntry) values (@databaseApp,@storeCode,@year,@name,@fromYear,@toYear,@info,@status,@userEntry,@historyEntry)", con))
            {
                com.Parameters.AddWithValue("@databaseApp", server.databaseName);
                com.Parameters.AddWithValue("@storeCode", storeCode);
                com.Parameters.AddWithValue("@year", year);
                com.Parameters.AddWithValue("@name", name);
                com.Parameters.AddWithValue("@fromYear", fromYear);
                com.Parameters.AddWithValue("@toYear", toYear);
                com.Parameters.AddWithValue("@info", "");
                com.Parameters.AddWithValue("@status", true);
                com.Parameters.AddWithValue("@userEntry", userAccount.userId);
                com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
                con.Open();
                com.ExecuteNonQuery();
            }
            // An empty string means success, and every refusal returns a non-empty message.
            // button1_Click relies on this.
            return "";
        }

        /// <summary>
        /// Copies every row of table from the current year's catalog (data.con) into catalog.
        /// </summary>
        private static void copyTable(string table, string catalog)
        {
            // All rows are read into memory first through a separate connection on the current
            // catalog, then written one by one to the target.
            DataTable rows = new DataTable();
            using (SqlConnection from = new SqlConnection(data.con.ConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter("select * from " + table, from))
            {
                adapter.Fill(rows);
            }
            using (SqlConnection con = connection(catalog))
            {
                con.Open();
                foreach (DataRow row in rows.Rows)
                {
                    // A new command is built for each row, with parameters named after column
                    // ordinals. For a table with columns id and name this gives "insert into t
                    // ([id],[name]) values (@p0,@p1)".
                    string columns = "", values = "";
                    SqlCommand com = new SqlCommand("", con);
                    foreach (DataColumn column in rows.Columns)
                    {
                        columns += (columns == "" ? "" : ",") + "[" + column.ColumnName + "]";
                        values += (values == "" ? "" : ",") + "@p" + column.Ordinal;
                        com.Parameters.AddWithValue("@p" + column.Ordinal, row[column]);
                    }
                    com.CommandText = "insert into " + table + " (" + columns + ") values (" + values + ")";
                    com.ExecuteNonQuery();
                }
            }
        }

        private void financialYear_Load(object sender, EventArgs e)
        {
            // An empty setting keeps the designer's Azure background.
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string year = textBox1.Text.Trim();
            // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter cancels the
            // creation.
            if (DialogResult.Yes != MessageBox.Show(this, " آیا می خواهید سال مالی " + year + " را ایجاد کنید ؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign))
            {
                return;
            }
            // The catalog name is the base database name followed by the year, so a base of "acc"
            // and the year 1403 give "acc1403". The same name is used for the copies below.
            string message = createYear(server.databaseName + year, store.storeCode, year, textBox2.Text.Trim(), textBox3.Text.Trim(), textBox4.Text.Trim());
            if (message != "")
            {
                MessageBox.Show(this, message, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // This runs only after createYear returned "", because the target tables are created
            // by accounting.sql.
            foreach (string table in new[] { "story", "settings", "users", "usersAccess" })
            {
                copyTable(table, server.databaseName + year);
            }
            MessageBox.Show(this, ".ایجاد سال مالی " + year + " با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The year, title, from-date and to-date are typed into textBox1 to textBox4. Their
        /// MaxLength values of 4, 100, 10 and 10 match the lengths that createYear's patterns
        /// accept.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            textBox3 = new TextBox();
            textBox4 = new TextBox();
            button1 = new Button();
            button2 = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(textBox1);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(textBox2);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(textBox3);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(textBox4);
            groupBox1.Location = new Point(9, 2);
            groupBox1.Name = "groupBox1";
            groupBox1.RightToLeft = RightToLeft.Yes;
            groupBox1.Size = new Size(380, 135);
            groupBox1.TabStop = false;
            groupBox1.Text = "مشخصات سال مالی";
            label1.AutoSize = true;
            label1.Location = new Point(290, 22);
            label1.Name = "label1";
            label1.Text = "سال مالی:";
            textBox1.Location = new Point(185, 19);
            textBox1.MaxLength = 4;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(100, 21);
            textBox1.TabIndex = 0;
            label2.AutoSize = true;
            label2.Location = new Point(290, 50);
            label2.Name = "label2";
            label2.Text = "عنوان:";
            textBox2.Location = new Point(15, 47);
            textBox2.MaxLength = 100;
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(270, 21);
            textBox2.TabIndex = 1;
            label3.AutoSize = true;
            label3.Location = new Point(290, 78);
            label3.Name = "label3";
            label3.Text = "از تاریخ:";
            textBox3.Location = new Point(185, 75);
            textBox3.MaxLength = 10;
            textBox3.Name = "textBox3";
            textBox3.Size = new Size(100, 21);
            textBox3.TabIndex = 2;
            label4.AutoSize = true;
            label4.Location = new Point(290, 106);
            label4.Name = "label4";
            label4.Text = "تا تاریخ:";
            textBox4.Location = new Point(185, 103);
            textBox4.MaxLength = 10;
            textBox4.Name = "textBox4";
            textBox4.Size = new Size(100, 21);
            textBox4.TabIndex = 3;
            button1.Location = new Point(130, 143);
            button1.Name = "button1";
            button1.Size = new Size(259, 25);
            button1.TabIndex = 4;
            button1.Text = "ایجاد سال مالی";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            button2.Location = new Point(9, 143);
            button2.Name = "button2";
            button2.Size = new Size(115, 25);
            button2.TabIndex = 5;
            button2.Text = "انصراف/خروج";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(398, 175);
            Controls.Add(groupBox1);
            Controls.Add(button1);
            Controls.Add(button2);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "financialYear";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ایجاد سال مالی";
            Load += financialYear_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
