/*
 * Adds discount groups for the current store and lists those already stored. Load applies the form
 * color and fills comboBox1 with the store's active customer groups, showing the title and keeping
 * the code as value. It then calls grid, which binds the store's discount rows and resets the
 * inputs with a proposed code. button1_Click validates the fields and the percentage, tests the
 * code against the store, inserts the row as active and calls grid again to reload the list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace accounting.basicInformation;

/// <summary>
/// Discount groups of the store (table discount): a percentage given to one customer group.
/// listOfDiscountForAllocation assigns the groups to goods. The next free code is proposed; a code
/// already used in the store, an empty field or a percentage outside 0 to 100 is refused.
/// </summary>
public class declareDiscount : Form
{
	private GroupBox groupBox1;

	private Label label1;

	private Label label2;

	private Label label3;

	private Label label4;

	private TextBox textBox1;

	private ComboBox comboBox1;

	private TextBox textBox2;

	private TextBox textBox3;

	private TextBox textBox4;

	private Label label5;

	private Button button1;

	private Button button2;

	private DataGridView dataGridView1;

	private IContainer components = null;

	public declareDiscount()
	{
		InitializeComponent();
	}

	private void declareDiscount_Load(object sender, EventArgs e)
	{
		if (setting.formsColor != "")
		{
			BackColor = Color.FromName(setting.formsColor);
		}
		DataTable groups = new DataTable();
		// Only customer groups with status=1 are offered, so this form ties a discount to an
		// active group only.
		using (SqlDataAdapter adapter = new SqlDataAdapter("select code,title from customersGroup where storeCode=@storeCode and status=1 order by code", data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			adapter.Fill(groups);
		}
		// Binding selects the first group by itself; grid later clears that selection.
		comboBox1.DataSource = groups;
		comboBox1.DisplayMember = "title";
		comboBox1.ValueMember = "code";
		grid();
	}

	/// <summary>
	/// Lists the store's discount groups and proposes the next free code.
	/// </summary>
	private void grid()
	{
		DataTable table = new DataTable();
		using (SqlDataAdapter adapter = new SqlDataAdapter("select code,title,groupCustomerCode,discountPercent,info,status from discount where storeCode=@storeCode order by code", data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			adapter.Fill(table);
		}
		dataGridView1.DataSource = table;
		dataGridView1.Columns["code"].HeaderText = "کد";
		dataGridView1.Columns["title"].HeaderText = "عنوان تخفیف";
		dataGridView1.Columns["groupCustomerCode"].HeaderText = "کد گروه مشتری";
		dataGridView1.Columns["discountPercent"].HeaderText = "درصد تخفیف";
		dataGridView1.Columns["info"].HeaderText = "توضیحات";
		dataGridView1.Columns["status"].HeaderText = "فعال";
		dataGridView1.Columns["title"].Width = 200;
		// The code is not zero-padded here. Codes 1, 2, 9 give a max of 9 and propose "10", and no
		// rows propose "1". Non-numeric codes are ignored.
		int max = 0;
		foreach (DataRow row in table.Rows)
		{
			if (int.TryParse(row["code"].ToString(), out int number) && number > max)
			{
				max = number;
			}
		}
		textBox1.Text = (max + 1).ToString();
		// A SelectedIndex of -1 leaves no customer group chosen, so the user must pick one before
		// saving.
		comboBox1.SelectedIndex = -1;
		textBox2.ResetText();
		textBox3.ResetText();
		textBox4.ResetText();
	}

	private void button1_Click(object sender, EventArgs e)
	{
		// All four checks are evaluated; only the description in textBox3 is optional.
		if (textBox1.Text.Trim() == "" | comboBox1.SelectedIndex < 0 | textBox2.Text.Trim() == "" | textBox4.Text.Trim() == "")
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! برخی فیلد ها برای ثبت گروه تخفیف تکمیل نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// Parsing uses the invariant culture, so the decimal mark is "." and "12,5" fails. "0" is
		// refused and "100" accepted, so the valid range is above zero up to 100. Example: "12.5"
		// is stored as 12.5.
		if (!double.TryParse(textBox4.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double percent) || percent <= 0 || percent > 100)
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! درصد تخفیف باید عددی بیشتر از صفر و حداکثر 100 باشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// Only the code is tested for duplicates; a result other than "0" stops the save. Titles
		// are not tested.
		if (data.existItem("discount", "storeCode", "code", "code", "code", store.storeCode, textBox1.Text.Trim(), textBox1.Text.Trim()) != "0")
		{
			MessageBox.Show(this, ".کد گروه تخفیف وارد شده قبلاً ثبت شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		data.com = new SqlCommand("insert into discount (code,storeCode,title,groupCustomerCode,discountPercent,info,status,userEntry,historyEntry) values (@code,@storeCode,@title,@groupCustomerCode,@discountPercent,@info,@status,@userEntry,@historyEntry)", data.con);
		data.com.Parameters.AddWithValue("@code", textBox1.Text.Trim());
		data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
		data.com.Parameters.AddWithValue("@title", textBox2.Text.Trim());
		// SelectedValue holds the code column of the chosen customer group. The SelectedIndex
		// check above guarantees a row is selected.
		data.com.Parameters.AddWithValue("@groupCustomerCode", comboBox1.SelectedValue.ToString());
		data.com.Parameters.AddWithValue("@discountPercent", percent);
		data.com.Parameters.AddWithValue("@info", textBox3.Text.Trim());
		// New discount groups are always stored active, because this form has no control for
		// status.
		data.com.Parameters.AddWithValue("@status", true);
		data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
		data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
		// The shared data.com runs between data.open and data.close, so the connection is held
		// only for the insert.
		data.open();
		data.com.ExecuteNonQuery();
		data.close();
		MessageBox.Show(this, ".ثبت گروه تخفیف با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		// Reloading shows the new row, proposes the next code, and clears the group, title,
		// description and percentage.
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
		label4 = new Label();
		textBox1 = new TextBox();
		comboBox1 = new ComboBox();
		textBox2 = new TextBox();
		textBox3 = new TextBox();
		textBox4 = new TextBox();
		label5 = new Label();
		button1 = new Button();
		button2 = new Button();
		dataGridView1 = new DataGridView();
		groupBox1.SuspendLayout();
		((ISupportInitialize)dataGridView1).BeginInit();
		SuspendLayout();
		groupBox1.Controls.Add(label1);
		groupBox1.Controls.Add(textBox1);
		groupBox1.Controls.Add(label2);
		groupBox1.Controls.Add(comboBox1);
		groupBox1.Controls.Add(label3);
		groupBox1.Controls.Add(textBox2);
		groupBox1.Controls.Add(label4);
		groupBox1.Controls.Add(textBox3);
		groupBox1.Controls.Add(label5);
		groupBox1.Controls.Add(textBox4);
		groupBox1.Location = new Point(9, 2);
		groupBox1.Name = "groupBox1";
		groupBox1.RightToLeft = RightToLeft.Yes;
		groupBox1.Size = new Size(639, 152);
		groupBox1.TabIndex = 0;
		groupBox1.TabStop = false;
		groupBox1.Text = "مشخصات گروه تخفیف";
		label1.AutoSize = true;
		label1.Location = new Point(545, 23);
		label1.Name = "label1";
		label1.Text = "کد:";
		textBox1.Location = new Point(407, 20);
		textBox1.MaxLength = 10;
		textBox1.Name = "textBox1";
		textBox1.Size = new Size(100, 21);
		textBox1.TabIndex = 1;
		label5.AutoSize = true;
		label5.Location = new Point(330, 23);
		label5.Name = "label5";
		label5.Text = "درصد تخفیف:";
		textBox4.Location = new Point(227, 20);
		textBox4.MaxLength = 6;
		textBox4.Name = "textBox4";
		textBox4.Size = new Size(100, 21);
		textBox4.TabIndex = 1;
		label2.AutoSize = true;
		label2.Location = new Point(510, 50);
		label2.Name = "label2";
		label2.Text = "گروه مشتری:";
		comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
		comboBox1.Location = new Point(227, 47);
		comboBox1.Name = "comboBox1";
		comboBox1.Size = new Size(280, 21);
		comboBox1.TabIndex = 2;
		label3.AutoSize = true;
		label3.Location = new Point(510, 77);
		label3.Name = "label3";
		label3.Text = "عنوان تخفیف:";
		textBox2.Location = new Point(227, 74);
		textBox2.MaxLength = 100;
		textBox2.Name = "textBox2";
		textBox2.Size = new Size(280, 21);
		textBox2.TabIndex = 3;
		label4.AutoSize = true;
		label4.Location = new Point(520, 104);
		label4.Name = "label4";
		label4.Text = "توضیحات:";
		textBox3.Location = new Point(78, 101);
		textBox3.MaxLength = 250;
		textBox3.Multiline = true;
		textBox3.Name = "textBox3";
		textBox3.Size = new Size(429, 43);
		textBox3.TabIndex = 4;
		button1.Location = new Point(187, 158);
		button1.Name = "button1";
		button1.Size = new Size(254, 25);
		button1.TabIndex = 5;
		button1.Text = "ثبت گروه تخفیف";
		button1.UseVisualStyleBackColor = true;
		button1.Click += button1_Click;
		button2.Location = new Point(87, 158);
		button2.Name = "button2";
		button2.Size = new Size(101, 25);
		button2.TabIndex = 6;
		button2.Text = "انصراف/خروج";
		button2.UseVisualStyleBackColor = true;
		button2.Click += button2_Click;
		dataGridView1.AllowUserToAddRows = false;
		dataGridView1.AllowUserToDeleteRows = false;
		dataGridView1.BackgroundColor = Color.White;
		dataGridView1.Location = new Point(9, 189);
		dataGridView1.Name = "dataGridView1";
		dataGridView1.ReadOnly = true;
		dataGridView1.RightToLeft = RightToLeft.Yes;
		dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		dataGridView1.Size = new Size(639, 250);
		dataGridView1.TabIndex = 7;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.Azure;
		ClientSize = new Size(660, 447);
		Controls.Add(groupBox1);
		Controls.Add(button1);
		Controls.Add(button2);
		Controls.Add(dataGridView1);
		Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		Name = "declareDiscount";
		StartPosition = FormStartPosition.CenterScreen;
		Text = "ایجاد گروه تخفیف";
		Load += declareDiscount_Load;
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		((ISupportInitialize)dataGridView1).EndInit();
		ResumeLayout(false);
	}
}
