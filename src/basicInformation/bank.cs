/*
 * Lists the rows of one code-and-title table for the current store and adds new ones. The public
 * constructor binds the form to table bank and column titleBank. The protected constructor takes
 * any table, title column and caption word, so derived forms reuse the same loading, listing and
 * saving. grid reads the rows, labels the columns and proposes one more than the highest numeric
 * code. button1_Click checks the fields, refuses a code the store already has, inserts the row as
 * active, and calls grid again, so the list and the proposed code move forward.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.basicInformation;

/// <summary>
/// Banks of the store (table bank); declaerBankAccount opens accounts in them. The next free
/// code is proposed; a code already used in the store is refused. The cost centres, funds and
/// customer groups are the same screen over their own table, through the protected constructor.
/// </summary>
public class bank : Form
{
	private GroupBox groupBox1;

	private Label label1;

	private Label label2;

	private Label label3;

	private TextBox textBox1;

	private TextBox textBox2;

	private TextBox textBox3;

	private Button button1;

	private Button button2;

	private DataGridView dataGridView1;

	private IContainer components = null;

	/// <summary>
	/// table and titleColumn go into the SQL text itself, because identifiers cannot be passed as
	/// parameters; only the constructors set them.
	/// </summary>
	private readonly string table, titleColumn, subject;

	public bank() : this("bank", "titleBank", "بانک", "تعریف بانک")
	{
	}

	/// <param name="subject">what one row is called in the captions and messages</param>
	protected bank(string table, string titleColumn, string subject, string text)
	{
		this.table = table;
		this.titleColumn = titleColumn;
		this.subject = subject;
		InitializeComponent();
		// Taken from the runtime type, so each derived form carries its own class name rather than
		// "bank".
		Name = GetType().Name;
		Text = text;
		groupBox1.Text = "مشخصات " + subject;
		label2.Text = "نام " + subject + ":";
		button1.Text = "ثبت " + subject;
	}

	private void bank_Load(object sender, EventArgs e)
	{
		if (setting.formsColor != "")
		{
			BackColor = Color.FromName(setting.formsColor);
		}
		grid();
	}

	/// <summary>
	/// Lists the store's rows and proposes the next free code.
	/// </summary>
	private void grid()
	{
		DataTable rows = new DataTable();
		// Only storeCode is a parameter; the table and title column are joined into the text from
		// the constructor's values.
		using (SqlDataAdapter adapter = new SqlDataAdapter("select code," + titleColumn + ",info,status from " + table + " where storeCode=@storeCode order by code", data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			adapter.Fill(rows);
		}
		dataGridView1.DataSource = rows;
		// These lookups by column name depend on the select list above; renaming a selected column
		// breaks them.
		dataGridView1.Columns["code"].HeaderText = "کد";
		dataGridView1.Columns[titleColumn].HeaderText = "نام " + subject;
		dataGridView1.Columns["info"].HeaderText = "توضیحات";
		dataGridView1.Columns["status"].HeaderText = "فعال";
		dataGridView1.Columns[titleColumn].Width = 250;
		int max = 0;
		foreach (DataRow row in rows.Rows)
		{
			// Codes that do not parse as integers are skipped; with codes "1", "2", "7" and "A"
			// the proposal is 8, and an empty table proposes 1.
			if (int.TryParse(row["code"].ToString(), out int number) && number > max)
			{
				max = number;
			}
		}
		textBox1.Text = (max + 1).ToString();
		textBox2.ResetText();
		textBox3.ResetText();
	}

	private void button1_Click(object sender, EventArgs e)
	{
		if (textBox1.Text.Trim() == "" | textBox2.Text.Trim() == "")
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! برخی فیلد ها برای ثبت " + subject + " تکمیل نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// The check uses the code now in the box, not the proposal, because the user can overwrite
		// textBox1.
		if (data.existItem(table, "storeCode", "code", "code", "code", store.storeCode, textBox1.Text.Trim(), textBox1.Text.Trim()) != "0")
		{
			MessageBox.Show(this, ".کد " + subject + " وارد شده قبلاً ثبت شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		data.com = new SqlCommand("insert into " + table + " (code,storeCode," + titleColumn + ",info,status,userEntry,historyEntry) values (@code,@storeCode,@title,@info,@status,@userEntry,@historyEntry)", data.con);
		data.com.Parameters.AddWithValue("@code", textBox1.Text.Trim());
		data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
		data.com.Parameters.AddWithValue("@title", textBox2.Text.Trim());
		data.com.Parameters.AddWithValue("@info", textBox3.Text.Trim());
		// New rows are always stored as active, since this screen has no status box.
		data.com.Parameters.AddWithValue("@status", true);
		data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
		data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
		data.open();
		data.com.ExecuteNonQuery();
		data.close();
		MessageBox.Show(this, ".ثبت " + subject + " با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		// Reloading after the insert moves the proposed code past the one just saved and clears
		// the title and notes.
		grid();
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

	private void InitializeComponent()
	{
		groupBox1 = new GroupBox();
		label1 = new Label();
		label2 = new Label();
		label3 = new Label();
		textBox1 = new TextBox();
		textBox2 = new TextBox();
		textBox3 = new TextBox();
		button1 = new Button();
		button2 = new Button();
		dataGridView1 = new DataGridView();
		groupBox1.SuspendLayout();
		((ISupportInitialize)dataGridView1).BeginInit();
		SuspendLayout();
		groupBox1.Controls.Add(label1);
		groupBox1.Controls.Add(textBox1);
		groupBox1.Controls.Add(label2);
		groupBox1.Controls.Add(textBox2);
		groupBox1.Controls.Add(label3);
		groupBox1.Controls.Add(textBox3);
		groupBox1.Location = new Point(9, 2);
		groupBox1.Name = "groupBox1";
		groupBox1.RightToLeft = RightToLeft.Yes;
		groupBox1.Size = new Size(639, 125);
		groupBox1.TabIndex = 0;
		groupBox1.TabStop = false;
		label1.AutoSize = true;
		label1.Location = new Point(545, 23);
		label1.Name = "label1";
		label1.Text = "کد:";
		textBox1.Location = new Point(407, 20);
		textBox1.MaxLength = 10;
		textBox1.Name = "textBox1";
		textBox1.Size = new Size(100, 21);
		textBox1.TabIndex = 1;
		label2.AutoSize = true;
		label2.Location = new Point(520, 50);
		label2.Name = "label2";
		textBox2.Location = new Point(78, 47);
		textBox2.MaxLength = 100;
		textBox2.Name = "textBox2";
		textBox2.Size = new Size(429, 21);
		textBox2.TabIndex = 2;
		label3.AutoSize = true;
		label3.Location = new Point(520, 77);
		label3.Name = "label3";
		label3.Text = "توضیحات:";
		textBox3.Location = new Point(78, 74);
		textBox3.MaxLength = 250;
		textBox3.Multiline = true;
		textBox3.Name = "textBox3";
		textBox3.Size = new Size(429, 43);
		textBox3.TabIndex = 3;
		button1.Location = new Point(187, 131);
		button1.Name = "button1";
		button1.Size = new Size(254, 25);
		button1.TabIndex = 4;
		button1.UseVisualStyleBackColor = true;
		button1.Click += button1_Click;
		button2.Location = new Point(87, 131);
		button2.Name = "button2";
		button2.Size = new Size(101, 25);
		button2.TabIndex = 5;
		button2.Text = "انصراف/خروج";
		button2.UseVisualStyleBackColor = true;
		button2.Click += button2_Click;
		dataGridView1.AllowUserToAddRows = false;
		dataGridView1.AllowUserToDeleteRows = false;
		dataGridView1.BackgroundColor = Color.White;
		dataGridView1.Location = new Point(9, 162);
		dataGridView1.Name = "dataGridView1";
		dataGridView1.ReadOnly = true;
		dataGridView1.RightToLeft = RightToLeft.Yes;
		dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		dataGridView1.Size = new Size(639, 250);
		dataGridView1.TabIndex = 6;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.Azure;
		ClientSize = new Size(660, 420);
		Controls.Add(groupBox1);
		Controls.Add(button1);
		Controls.Add(button2);
		Controls.Add(dataGridView1);
		Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		StartPosition = FormStartPosition.CenterScreen;
		Load += bank_Load;
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		((ISupportInitialize)dataGridView1).EndInit();
		ResumeLayout(false);
	}
}
