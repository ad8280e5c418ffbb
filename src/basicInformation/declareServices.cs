/*
 * Creates the store's services, or updates them in edit mode, each with a name, sale price,
 * description and active flag. The public constructor gives insert mode. The protected one sets
 * edit, makes the code read-only and hooks row clicks that copy a row into the fields. grid lists
 * the rows and either proposes the next code (insert) or clears it (edit). button1_Click validates
 * the fields, runs an insert or an update through the shared data.com and data.con, then calls
 * grid again. The price box accepts only digits and is reformatted by simicalon.space as it
 * changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.basicInformation;

/// <summary>
/// Services offered by the store (table services): code, name and sale price. Codes run 1, 2,
/// … per store. editServices is its edit mode: a click on a row loads that service into the
/// fields and saving updates it.
/// </summary>
public class declareServices : Form
{
	private GroupBox groupBox1;

	private Label label1;

	private Label label2;

	private TextBox textBox1;

	private TextBox textBox2;

	private Label label3;

	private TextBox textBox3;

	private Label label4;

	private TextBox textBox4;

	private CheckBox checkBox1;

	private Button button1;

	private Button button2;

	private DataGridView dataGridView1;

	private IContainer components = null;

	/// <summary>
	/// True only through the protected constructor. It chooses update over insert, skips the
	/// duplicate-code check, and leaves the code empty until a row is clicked.
	/// </summary>
	private readonly bool edit;

	public declareServices()
	{
		InitializeComponent();
	}

	protected declareServices(string text) : this()
	{
		edit = true;
		// Name becomes the runtime type's name, so a subclass does not keep the "declareServices"
		// name set in InitializeComponent.
		Name = GetType().Name;
		Text = button1.Text = text;
		textBox1.ReadOnly = true;
		// Row clicks are hooked only here, so in insert mode clicking the list loads nothing.
		dataGridView1.CellClick += dataGridView1_CellClick;
	}

	private void declareServices_Load(object sender, EventArgs e)
	{
		if (setting.formsColor != "")
		{
			BackColor = Color.FromName(setting.formsColor);
		}
		grid();
	}

	/// <summary>
	/// Lists the store's services and proposes the next free code.
	/// </summary>
	private void grid()
	{
		DataTable table = new DataTable();
		using (SqlDataAdapter adapter = new SqlDataAdapter("select code,name,price,info,status from services where storeCode=@storeCode order by code", data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			adapter.Fill(table);
		}
		dataGridView1.DataSource = table;
		dataGridView1.Columns["code"].HeaderText = "کد";
		dataGridView1.Columns["name"].HeaderText = "نام خدمت";
		dataGridView1.Columns["price"].HeaderText = "مبلغ فروش";
		dataGridView1.Columns["price"].DefaultCellStyle.Format = "N0";
		dataGridView1.Columns["info"].HeaderText = "توضیحات";
		dataGridView1.Columns["status"].HeaderText = "فعال";
		// The next code is the highest numeric code plus one: codes 1, 2 and 5 give 6, and an
		// empty list gives 1. In edit mode the box is cleared instead, so saving is refused until
		// a row is clicked.
		int max = 0;
		foreach (DataRow row in table.Rows)
		{
			if (int.TryParse(row["code"].ToString(), out int number) && number > max)
			{
				max = number;
			}
		}
		textBox1.Text = edit ? "" : (max + 1).ToString();
		textBox2.ResetText();
		// Price starts at "0" rather than blank, so a service saved without touching it is priced
		// zero.
		textBox3.Text = "0";
		textBox4.ResetText();
		checkBox1.Checked = true;
	}

	private void button1_Click(object sender, EventArgs e)
	{
		// The price is tested after simicalon.remove, and each | evaluates both sides.
		if (textBox1.Text.Trim() == "" | textBox2.Text.Trim() == "" | simicalon.remove(textBox3.Text.Trim()) == "")
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! برخی فیلد ها برای ثبت خدمت تکمیل نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// This check is skipped in edit mode because the code identifies the row being updated.
		if (!edit && data.existItem("services", "storeCode", "code", "code", "code", store.storeCode, textBox1.Text.Trim(), textBox1.Text.Trim()) != "0")
		{
			MessageBox.Show(this, ".کد خدمت وارد شده قبلاً ثبت شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		string same = data.existItem("services", "storeCode", "name", "name", "code", store.storeCode, textBox2.Text.Trim(), textBox2.Text.Trim());
		// A name match is allowed when it belongs to the code in textBox1, so a service can be
		// saved under its own name. Any other code holding the name blocks the save.
		if (same != "0" && same != textBox1.Text.Trim())
		{
			MessageBox.Show(this, ".خدمتی با این نام قبلاً ثبت شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// The update touches only the row with this store and code, and the code itself never
		// changes.
		data.com = new SqlCommand(edit ? "update services set name=@name,price=@price,info=@info,status=@status,userEntry=@userEntry,historyEntry=@historyEntry where storeCode=@storeCode and code=@code" : "insert into services (code,storeCode,name,price,info,status,userEntry,historyEntry) values (@code,@storeCode,@name,@price,@info,@status,@userEntry,@historyEntry)", data.con);
		data.com.Parameters.AddWithValue("@code", textBox1.Text.Trim());
		data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
		data.com.Parameters.AddWithValue("@name", textBox2.Text.Trim());
		// The price is stored as a whole number: the text left after simicalon.remove goes through
		// Convert.ToInt64.
		data.com.Parameters.AddWithValue("@price", Convert.ToInt64(simicalon.remove(textBox3.Text)));
		data.com.Parameters.AddWithValue("@info", textBox4.Text.Trim());
		data.com.Parameters.AddWithValue("@status", checkBox1.Checked);
		data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
		data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
		data.open();
		data.com.ExecuteNonQuery();
		data.close();
		MessageBox.Show(this, (edit ? ".ویرایش" : ".ثبت") + " خدمت با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		// grid resets the fields; in edit mode this clears the code, so the next save needs a new
		// row click.
		grid();
	}

	private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
	{
		// Clicks on the column header arrive with RowIndex -1.
		if (e.RowIndex < 0)
		{
			return;
		}
		DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
		textBox1.Text = row.Cells["code"].Value.ToString();
		textBox2.Text = row.Cells["name"].Value.ToString();
		// The price is copied unformatted, and textBox3_TextChanged then applies simicalon.space
		// to it.
		textBox3.Text = row.Cells["price"].Value.ToString();
		textBox4.Text = row.Cells["info"].Value.ToString();
		checkBox1.Checked = Convert.ToBoolean(row.Cells["status"].Value);
	}

	private void textBox3_TextChanged(object sender, EventArgs e)
	{
		simicalon.space(textBox3);
	}

	private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
	{
		// Only digits and backspace; the thousands separators come from simicalon.space.
		if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
		{
			e.Handled = true;
		}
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
	/// textBox3's TextChanged and KeyPress handlers are wired here for both modes, while the grid's
	/// CellClick is left to the edit constructor.
	/// </summary>
	private void InitializeComponent()
	{
		groupBox1 = new GroupBox();
		label1 = new Label();
		label2 = new Label();
		textBox1 = new TextBox();
		textBox2 = new TextBox();
		label3 = new Label();
		textBox3 = new TextBox();
		label4 = new Label();
		textBox4 = new TextBox();
		checkBox1 = new CheckBox();
		button1 = new Button();
		button2 = new Button();
		dataGridView1 = new DataGridView();
		groupBox1.SuspendLayout();
		((ISupportInitialize)dataGridView1).BeginInit();
		SuspendLayout();
		groupBox1.Controls.Add(label1);
		groupBox1.Controls.Add(label2);
		groupBox1.Controls.Add(textBox1);
		groupBox1.Controls.Add(textBox2);
		groupBox1.Controls.Add(label3);
		groupBox1.Controls.Add(textBox3);
		groupBox1.Controls.Add(label4);
		groupBox1.Controls.Add(textBox4);
		groupBox1.Controls.Add(checkBox1);
		groupBox1.Location = new Point(9, 2);
		groupBox1.Name = "groupBox1";
		groupBox1.RightToLeft = RightToLeft.Yes;
		groupBox1.Size = new Size(442, 152);
		groupBox1.TabStop = false;
		groupBox1.Text = "مشخصات خدمت";
		label1.AutoSize = true;
		label1.Location = new Point(380, 22);
		label1.Name = "label1";
		label1.Text = "کد خدمت:";
		textBox1.Location = new Point(260, 19);
		textBox1.MaxLength = 10;
		textBox1.Name = "textBox1";
		textBox1.Size = new Size(110, 21);
		textBox1.TabIndex = 0;
		label2.AutoSize = true;
		label2.Location = new Point(380, 48);
		label2.Name = "label2";
		label2.Text = "نام خدمت:";
		textBox2.Location = new Point(20, 45);
		textBox2.MaxLength = 50;
		textBox2.Name = "textBox2";
		textBox2.Size = new Size(350, 21);
		textBox2.TabIndex = 1;
		label3.AutoSize = true;
		label3.Location = new Point(380, 74);
		label3.Name = "label3";
		label3.Text = "مبلغ فروش:";
		textBox3.Location = new Point(220, 71);
		textBox3.MaxLength = 20;
		textBox3.Name = "textBox3";
		textBox3.Size = new Size(150, 21);
		textBox3.TabIndex = 2;
		textBox3.TextChanged += textBox3_TextChanged;
		textBox3.KeyPress += textBox3_KeyPress;
		label4.AutoSize = true;
		label4.Location = new Point(380, 100);
		label4.Name = "label4";
		label4.Text = "توضیحات:";
		textBox4.Location = new Point(20, 97);
		textBox4.MaxLength = 250;
		textBox4.Name = "textBox4";
		textBox4.Size = new Size(350, 21);
		textBox4.TabIndex = 3;
		checkBox1.AutoSize = true;
		checkBox1.Checked = true;
		checkBox1.Location = new Point(320, 124);
		checkBox1.Name = "checkBox1";
		checkBox1.TabIndex = 2;
		checkBox1.Text = "فعال";
		button1.Location = new Point(190, 158);
		button1.Name = "button1";
		button1.Size = new Size(261, 25);
		button1.TabIndex = 3;
		button1.Text = "ثبت خدمت";
		button1.UseVisualStyleBackColor = true;
		button1.Click += button1_Click;
		button2.Location = new Point(9, 158);
		button2.Name = "button2";
		button2.Size = new Size(101, 25);
		button2.TabIndex = 4;
		button2.Text = "انصراف/خروج";
		button2.UseVisualStyleBackColor = true;
		button2.Click += button2_Click;
		dataGridView1.AllowUserToAddRows = false;
		dataGridView1.AllowUserToDeleteRows = false;
		dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		dataGridView1.BackgroundColor = Color.White;
		dataGridView1.Location = new Point(9, 189);
		dataGridView1.Name = "dataGridView1";
		dataGridView1.ReadOnly = true;
		dataGridView1.RightToLeft = RightToLeft.Yes;
		dataGridView1.Size = new Size(442, 200);
		dataGridView1.TabIndex = 5;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.Azure;
		ClientSize = new Size(460, 397);
		Controls.Add(groupBox1);
		Controls.Add(button1);
		Controls.Add(button2);
		Controls.Add(dataGridView1);
		Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "declareServices";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = "تعریف اولیه خدمات";
		Load += declareServices_Load;
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		((ISupportInitialize)dataGridView1).EndInit();
		ResumeLayout(false);
	}
}
