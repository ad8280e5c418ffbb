using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.basicInformation;

/// <summary>
/// Bank accounts of the store (table declareBankAccount): an account number in one of the
/// store's banks. Its title is the bank's name and the account number, which is what
/// manualFlatHeaderCodeAccountingMenu shows. The next free code is proposed; a code already used
/// in the store is refused.
/// </summary>
public class declaerBankAccount : Form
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

	private Button button1;

	private Button button2;

	private DataGridView dataGridView1;

	private IContainer components = null;

	public declaerBankAccount()
	{
		InitializeComponent();
	}

	private void declaerBankAccount_Load(object sender, EventArgs e)
	{
		if (setting.formsColor != "")
		{
			BackColor = Color.FromName(setting.formsColor);
		}
		DataTable banks = new DataTable();
		using (SqlDataAdapter adapter = new SqlDataAdapter("select code,titleBank from bank where storeCode=@storeCode and status=1 order by code", data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			adapter.Fill(banks);
		}
		comboBox1.DataSource = banks;
		comboBox1.DisplayMember = "titleBank";
		comboBox1.ValueMember = "code";
		grid();
	}

	/// <summary>
	/// Lists the store's bank accounts and proposes the next free code.
	/// </summary>
	private void grid()
	{
		DataTable table = new DataTable();
		using (SqlDataAdapter adapter = new SqlDataAdapter("select code,titleAccountBankNumber,accountNumber,info,status from declareBankAccount where storeCode=@storeCode order by code", data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			adapter.Fill(table);
		}
		dataGridView1.DataSource = table;
		dataGridView1.Columns["code"].HeaderText = "کد";
		dataGridView1.Columns["titleAccountBankNumber"].HeaderText = "عنوان حساب";
		dataGridView1.Columns["accountNumber"].HeaderText = "شماره حساب";
		dataGridView1.Columns["info"].HeaderText = "توضیحات";
		dataGridView1.Columns["status"].HeaderText = "فعال";
		dataGridView1.Columns["titleAccountBankNumber"].Width = 200;
		int max = 0;
		foreach (DataRow row in table.Rows)
		{
			if (int.TryParse(row["code"].ToString(), out int number) && number > max)
			{
				max = number;
			}
		}
		textBox1.Text = (max + 1).ToString();
		comboBox1.SelectedIndex = -1;
		textBox2.ResetText();
		textBox3.ResetText();
	}

	private void button1_Click(object sender, EventArgs e)
	{
		if (textBox1.Text.Trim() == "" | comboBox1.SelectedIndex < 0 | textBox2.Text.Trim() == "")
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! برخی فیلد ها برای ثبت حساب بانکی تکمیل نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		if (data.existItem("declareBankAccount", "storeCode", "code", "code", "code", store.storeCode, textBox1.Text.Trim(), textBox1.Text.Trim()) != "0")
		{
			MessageBox.Show(this, ".کد حساب بانکی وارد شده قبلاً ثبت شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		data.com = new SqlCommand("insert into declareBankAccount (code,storeCode,bankCode,accountNumber,titleAccountBankNumber,info,status,userEntry,historyEntry) values (@code,@storeCode,@bankCode,@accountNumber,@titleAccountBankNumber,@info,@status,@userEntry,@historyEntry)", data.con);
		data.com.Parameters.AddWithValue("@code", textBox1.Text.Trim());
		data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
		data.com.Parameters.AddWithValue("@bankCode", comboBox1.SelectedValue.ToString());
		data.com.Parameters.AddWithValue("@accountNumber", textBox2.Text.Trim());
		data.com.Parameters.AddWithValue("@titleAccountBankNumber", comboBox1.Text + " " + textBox2.Text.Trim());
		data.com.Parameters.AddWithValue("@info", textBox3.Text.Trim());
		data.com.Parameters.AddWithValue("@status", true);
		data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
		data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
		data.open();
		data.com.ExecuteNonQuery();
		data.close();
		MessageBox.Show(this, ".ثبت حساب بانکی با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
		groupBox1.Location = new Point(9, 2);
		groupBox1.Name = "groupBox1";
		groupBox1.RightToLeft = RightToLeft.Yes;
		groupBox1.Size = new Size(639, 152);
		groupBox1.TabIndex = 0;
		groupBox1.TabStop = false;
		groupBox1.Text = "مشخصات حساب بانکی";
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
		label2.Location = new Point(540, 50);
		label2.Name = "label2";
		label2.Text = "بانک:";
		comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
		comboBox1.Location = new Point(227, 47);
		comboBox1.Name = "comboBox1";
		comboBox1.Size = new Size(280, 21);
		comboBox1.TabIndex = 2;
		label3.AutoSize = true;
		label3.Location = new Point(515, 77);
		label3.Name = "label3";
		label3.Text = "شماره حساب:";
		textBox2.Location = new Point(227, 74);
		textBox2.MaxLength = 30;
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
		button1.Text = "ثبت حساب بانکی";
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
		Name = "declaerBankAccount";
		StartPosition = FormStartPosition.CenterScreen;
		Text = "تعریف حساب بانکی";
		Load += declaerBankAccount_Load;
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		((ISupportInitialize)dataGridView1).EndInit();
		ResumeLayout(false);
	}
}
