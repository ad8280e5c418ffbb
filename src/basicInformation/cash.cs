/*
 * Creates one cash box per user of the current store and lists the existing ones. On load, the
 * user picker is filled from table users with code as the value and full name as the text, and
 * grid lists the cash table. Saving uses the picked user's code as the cash box code, refuses a
 * user who already has a box, and stores an active row whose title joins "صندوق:", the code and
 * the user's name. Double-clicking a row hands its values to the editCash dialog, and grid reloads
 * once that modal dialog closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.basicInformation;

/// <summary>
/// Cash boxes of the store (table cash). A cash box belongs to a user: its code is the user's
/// code and its title is "صندوق:" + code + " " + name, as editCash builds it. A double-click on
/// a row opens editCash filled with that row; the list is read again when it closes.
/// </summary>
public class cash : Form
{
	private GroupBox groupBox1;

	private Label label1;

	private Label label2;

	private ComboBox comboBox1;

	private TextBox textBox1;

	private Button button1;

	private Button button2;

	private DataGridView dataGridView1;

	private IContainer components = null;

	public cash()
	{
		InitializeComponent();
	}

	private void cash_Load(object sender, EventArgs e)
	{
		if (setting.formsColor != "")
		{
			BackColor = Color.FromName(setting.formsColor);
		}
		DataTable users = new DataTable();
		using (SqlDataAdapter adapter = new SqlDataAdapter("select code,fullName from users where storeCode=@storeCode order by code", data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			adapter.Fill(users);
		}
		// Binding selects the first user, but grid runs right after and sets SelectedIndex to -1,
		// so nothing is picked until the user chooses.
		comboBox1.DataSource = users;
		comboBox1.DisplayMember = "fullName";
		comboBox1.ValueMember = "code";
		grid();
	}

	/// <summary>
	/// Lists the store's cash boxes and clears the entry fields.
	/// </summary>
	private void grid()
	{
		DataTable table = new DataTable();
		using (SqlDataAdapter adapter = new SqlDataAdapter("select code,titleCash,info,status from cash where storeCode=@storeCode order by code", data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			adapter.Fill(table);
		}
		dataGridView1.DataSource = table;
		dataGridView1.Columns["code"].HeaderText = "کد";
		dataGridView1.Columns["titleCash"].HeaderText = "نام صندوق";
		dataGridView1.Columns["info"].HeaderText = "توضیحات";
		dataGridView1.Columns["status"].HeaderText = "فعال";
		dataGridView1.Columns["titleCash"].Width = 250;
		// Clearing the pick means button1 refuses to save again until a user is chosen.
		comboBox1.SelectedIndex = -1;
		textBox1.ResetText();
	}

	private void button1_Click(object sender, EventArgs e)
	{
		if (comboBox1.SelectedIndex < 0)
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! برخی فیلد ها برای ثبت صندوق تکمیل نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// SelectedValue holds the user's code, because ValueMember is code.
		string code = comboBox1.SelectedValue.ToString();
		// A cash code already in the store means this user has a box, so there is at most one box
		// per user.
		if (data.existItem("cash", "storeCode", "code", "code", "code", store.storeCode, code, code) != "0")
		{
			MessageBox.Show(this, ".برای این کاربر قبلاً صندوق ثبت شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		data.com = new SqlCommand("insert into cash (code,storeCode,titleCash,info,status,userEntry,historyEntry) values (@code,@storeCode,@titleCash,@info,@status,@userEntry,@historyEntry)", data.con);
		data.com.Parameters.AddWithValue("@code", code);
		data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
		// For code "5", the title is "صندوق:5 " followed by the full name shown in the picker.
		data.com.Parameters.AddWithValue("@titleCash", "صندوق:" + code + " " + comboBox1.Text);
		data.com.Parameters.AddWithValue("@info", textBox1.Text.Trim());
		data.com.Parameters.AddWithValue("@status", true);
		data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
		data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
		data.open();
		data.com.ExecuteNonQuery();
		data.close();
		MessageBox.Show(this, ".ثبت صندوق با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		grid();
	}

	private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
	{
		// A double-click on the header row gives RowIndex -1, which is ignored.
		if (e.RowIndex < 0)
		{
			return;
		}
		DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
		editCash editCash = new editCash();
		editCash.textBox1.Text = store.storeCode;
		editCash.textBox2.Text = store.storeName;
		editCash.textBox5.Text = row.Cells["code"].Value.ToString();
		// The user's name is fetched again from users through data.existItem, matched on code;
		// this relies on a cash box code being its user's code.
		editCash.textBox6.Text = data.existItem("users", "code", "fullName", row.Cells["code"].Value.ToString());
		editCash.textBox4.Text = row.Cells["titleCash"].Value.ToString();
		editCash.textBox7.Text = row.Cells["info"].Value.ToString();
		// The status cell is converted to bool for the dialog's active check box.
		editCash.checkBox1.Checked = Convert.ToBoolean(row.Cells["status"].Value);
		// ShowDialog blocks until editCash closes, so grid reloads only afterwards and shows
		// whatever the dialog changed.
		editCash.ShowDialog(this);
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
		comboBox1 = new ComboBox();
		textBox1 = new TextBox();
		button1 = new Button();
		button2 = new Button();
		dataGridView1 = new DataGridView();
		groupBox1.SuspendLayout();
		((ISupportInitialize)dataGridView1).BeginInit();
		SuspendLayout();
		groupBox1.Controls.Add(label1);
		groupBox1.Controls.Add(comboBox1);
		groupBox1.Controls.Add(label2);
		groupBox1.Controls.Add(textBox1);
		groupBox1.Location = new Point(9, 2);
		groupBox1.Name = "groupBox1";
		groupBox1.RightToLeft = RightToLeft.Yes;
		groupBox1.Size = new Size(639, 100);
		groupBox1.TabIndex = 0;
		groupBox1.TabStop = false;
		groupBox1.Text = "مشخصات صندوق";
		label1.AutoSize = true;
		label1.Location = new Point(540, 23);
		label1.Name = "label1";
		label1.Text = "کاربر:";
		comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
		comboBox1.Location = new Point(227, 20);
		comboBox1.Name = "comboBox1";
		comboBox1.Size = new Size(280, 21);
		comboBox1.TabIndex = 1;
		label2.AutoSize = true;
		label2.Location = new Point(520, 50);
		label2.Name = "label2";
		label2.Text = "توضیحات:";
		textBox1.Location = new Point(78, 47);
		textBox1.MaxLength = 250;
		textBox1.Multiline = true;
		textBox1.Name = "textBox1";
		textBox1.Size = new Size(429, 43);
		textBox1.TabIndex = 2;
		button1.Location = new Point(187, 106);
		button1.Name = "button1";
		button1.Size = new Size(254, 25);
		button1.TabIndex = 3;
		button1.Text = "ثبت صندوق";
		button1.UseVisualStyleBackColor = true;
		button1.Click += button1_Click;
		button2.Location = new Point(87, 106);
		button2.Name = "button2";
		button2.Size = new Size(101, 25);
		button2.TabIndex = 4;
		button2.Text = "انصراف/خروج";
		button2.UseVisualStyleBackColor = true;
		button2.Click += button2_Click;
		dataGridView1.AllowUserToAddRows = false;
		dataGridView1.AllowUserToDeleteRows = false;
		dataGridView1.BackgroundColor = Color.White;
		dataGridView1.Location = new Point(9, 137);
		dataGridView1.Name = "dataGridView1";
		dataGridView1.ReadOnly = true;
		dataGridView1.RightToLeft = RightToLeft.Yes;
		dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		dataGridView1.Size = new Size(639, 250);
		dataGridView1.TabIndex = 5;
		dataGridView1.CellMouseDoubleClick += dataGridView1_CellMouseDoubleClick;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.Azure;
		ClientSize = new Size(660, 395);
		Controls.Add(groupBox1);
		Controls.Add(button1);
		Controls.Add(button2);
		Controls.Add(dataGridView1);
		Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		Name = "cash";
		StartPosition = FormStartPosition.CenterScreen;
		Text = "تعریف صندوق";
		Load += cash_Load;
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		((ISupportInitialize)dataGridView1).EndInit();
		ResumeLayout(false);
	}
}
