/*
 * Edits the store's account parties through a searchable list, a row click that loads one party
 * into the fields, and a save that updates it after confirmation. grid re-queries on load, after
 * each save and on every change of the search box. Its results are filtered by store and, when
 * type is set, by that type. The clicked row's id is kept in a field and keys the update, which
 * runs through the shared data.com and data.con. The public constructor shows all types with a
 * changeable type list; the protected one fixes the type and disables the list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.basicInformation;

/// <summary>
/// Picks an account party of the store from the list (a click loads it into the fields), edits
/// it, or deactivates it by clearing «فعال» (status 0 hides it from the pickers). customerEdit,
/// providerEdit and employeeEdit are this editor limited to one party type.
/// </summary>
public class editAccountSides : Form
{
	private GroupBox groupBox1;

	private Label label1;

	private Label label2;

	private Label label3;

	private Label label4;

	private Label label5;

	private Label label6;

	private Label label7;

	private ComboBox comboBox1;

	private TextBox textBox1;

	private TextBox textBox2;

	private TextBox textBox3;

	private TextBox textBox4;

	private TextBox textBox5;

	private TextBox textBox6;

	private CheckBox checkBox1;

	private Button button1;

	private Button button2;

	private Label label8;

	private TextBox textBox7;

	private DataGridView dataGridView1;

	/// <summary>
	/// Key of the row last clicked; empty means nothing has been chosen, and button1_Click refuses
	/// to save then. It is not reset after a save, so the same party stays selected.
	/// </summary>
	private string id = "";

	private readonly string type = "";

	private IContainer components = null;

	public editAccountSides()
	{
		InitializeComponent();
	}

	/// <param name="type">the party type listed and kept: "1" customer, "2" supplier, "3" employee</param>
	protected editAccountSides(string type, string text) : this()
	{
		this.type = type;
		Name = GetType().Name;
		Text = text;
		// With the list disabled, the type loaded from the clicked row is written back unchanged.
		comboBox1.Enabled = false;
	}

	private void editAccountSides_Load(object sender, EventArgs e)
	{
		if (setting.formsColor != "")
		{
			BackColor = Color.FromName(setting.formsColor);
		}
		grid();
	}

	/// <summary>
	/// Lists the store's parties whose name or code contains the search text.
	/// </summary>
	private void grid()
	{
		DataTable table = new DataTable();
		using (SqlDataAdapter adapter = new SqlDataAdapter("select id,type,fullName,maliCode,phone,mobile,addriss,info,status from accountSide where storeCode=@storeCode and (@type='' or type=@type) and (fullName like @search or id like @search) order by id", data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			adapter.SelectCommand.Parameters.AddWithValue("@type", type);
			// The search text is wrapped in % so it matches anywhere in the name or code. An empty
			// box lists every row of the store and type.
			adapter.SelectCommand.Parameters.AddWithValue("@search", "%" + textBox7.Text.Trim() + "%");
			adapter.Fill(table);
		}
		dataGridView1.DataSource = table;
		dataGridView1.Columns["id"].HeaderText = "کد";
		// The type column stays in the table so the row-click handler can read it, but it is not
		// shown.
		dataGridView1.Columns["type"].Visible = false;
		dataGridView1.Columns["fullName"].HeaderText = "نام و نام خانوادگی";
		dataGridView1.Columns["maliCode"].HeaderText = "کد ملی/اقتصادی";
		dataGridView1.Columns["phone"].HeaderText = "تلفن";
		dataGridView1.Columns["mobile"].HeaderText = "موبایل";
		dataGridView1.Columns["addriss"].HeaderText = "آدرس";
		dataGridView1.Columns["info"].HeaderText = "توضیحات";
		dataGridView1.Columns["status"].HeaderText = "فعال";
	}

	private void textBox7_TextChanged(object sender, EventArgs e)
	{
		// Runs the query again on every keystroke in the search box.
		grid();
	}

	private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
	{
		if (e.RowIndex < 0)
		{
			return;
		}
		DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
		id = row.Cells["id"].Value.ToString();
		// A type that doesn't parse becomes 0. Types 1 to 4 select list items 0 to 3, and anything
		// else clears the selection, so the save is refused until a type is picked.
		int.TryParse(row.Cells["type"].Value.ToString(), out int type);
		comboBox1.SelectedIndex = type >= 1 && type <= 4 ? type - 1 : -1;
		textBox1.Text = row.Cells["fullName"].Value.ToString();
		textBox2.Text = row.Cells["maliCode"].Value.ToString();
		textBox3.Text = row.Cells["phone"].Value.ToString();
		textBox4.Text = row.Cells["mobile"].Value.ToString();
		textBox5.Text = row.Cells["addriss"].Value.ToString();
		textBox6.Text = row.Cells["info"].Value.ToString();
		checkBox1.Checked = Convert.ToBoolean(row.Cells["status"].Value);
	}

	private void button1_Click(object sender, EventArgs e)
	{
		if (id == "")
		{
			MessageBox.Show(this, ".لطفاً ابتدا طرف حساب مورد نظر را از لیست انتخاب کنید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		if (comboBox1.SelectedIndex < 0 | textBox1.Text.Trim() == "")
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! برخی فیلد ها برای ویرایش طرف حساب تکمیل نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// Any result other than "0" counts as a party with this name in the store. It is allowed
		// only when it is the party being edited, e.g. other "12" with id "12".
		string other = data.existItem("accountSide", "storeCode", "fullName", "fullName", "id", store.storeCode, textBox1.Text.Trim(), textBox1.Text.Trim());
		if (other != "0" && other != id)
		{
			MessageBox.Show(this, ".طرف حسابی با این نام قبلاً ثبت شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// No is the default button, so pressing Enter cancels the edit.
		if (DialogResult.Yes != MessageBox.Show(this, " آیا می خواهید طرف حساب " + textBox1.Text.Trim() + " را ویرایش کنید ؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign))
		{
			return;
		}
		data.com = new SqlCommand("update accountSide set type=@type,fullName=@fullName,maliCode=@maliCode,phone=@phone,mobile=@mobile,addriss=@addriss,info=@info,status=@status,userEntry=@userEntry,historyEntry=@historyEntry where storeCode=@storeCode and id=@id", data.con);
		// The list position plus one gives the stored type, e.g. the third item saves "3".
		data.com.Parameters.AddWithValue("@type", (comboBox1.SelectedIndex + 1).ToString());
		data.com.Parameters.AddWithValue("@fullName", textBox1.Text.Trim());
		data.com.Parameters.AddWithValue("@maliCode", textBox2.Text.Trim());
		data.com.Parameters.AddWithValue("@phone", textBox3.Text.Trim());
		data.com.Parameters.AddWithValue("@mobile", textBox4.Text.Trim());
		data.com.Parameters.AddWithValue("@addriss", textBox5.Text.Trim());
		data.com.Parameters.AddWithValue("@info", textBox6.Text.Trim());
		data.com.Parameters.AddWithValue("@status", checkBox1.Checked);
		data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
		data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
		data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
		// id came from the grid's id column as text and is converted back to an int for the where
		// clause.
		data.com.Parameters.AddWithValue("@id", Convert.ToInt32(id));
		data.open();
		data.com.ExecuteNonQuery();
		data.close();
		MessageBox.Show(this, ".ویرایش طرف حساب با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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

	/// <summary>
	/// The type list holds four items whose position plus one is the stored type, matching the
	/// mapping in dataGridView1_CellClick and button1_Click.
	/// </summary>
	private void InitializeComponent()
	{
		groupBox1 = new GroupBox();
		label1 = new Label();
		label2 = new Label();
		label3 = new Label();
		label4 = new Label();
		label5 = new Label();
		label6 = new Label();
		label7 = new Label();
		comboBox1 = new ComboBox();
		textBox1 = new TextBox();
		textBox2 = new TextBox();
		textBox3 = new TextBox();
		textBox4 = new TextBox();
		textBox5 = new TextBox();
		textBox6 = new TextBox();
		checkBox1 = new CheckBox();
		label8 = new Label();
		textBox7 = new TextBox();
		dataGridView1 = new DataGridView();
		button1 = new Button();
		button2 = new Button();
		groupBox1.SuspendLayout();
		((ISupportInitialize)dataGridView1).BeginInit();
		SuspendLayout();
		groupBox1.Controls.AddRange(new Control[] { label1, label2, label3, label4, label5, label6, label7, comboBox1, textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, checkBox1 });
		groupBox1.Location = new Point(9, 2);
		groupBox1.Name = "groupBox1";
		groupBox1.RightToLeft = RightToLeft.Yes;
		groupBox1.Size = new Size(442, 232);
		groupBox1.TabStop = false;
		groupBox1.Text = "مشخصات طرف حساب";
		label1.AutoSize = true;
		label1.Location = new Point(345, 22);
		label1.Text = "نوع طرف حساب:";
		comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
		comboBox1.Items.AddRange(new object[] { "مشتری", "تامین کننده", "کارمند", "واسطه" });
		comboBox1.Location = new Point(195, 19);
		comboBox1.Name = "comboBox1";
		comboBox1.Size = new Size(140, 21);
		comboBox1.TabIndex = 0;
		label2.AutoSize = true;
		label2.Location = new Point(345, 48);
		label2.Text = "نام و نام خانوادگی:";
		textBox1.Location = new Point(20, 45);
		textBox1.MaxLength = 150;
		textBox1.Name = "textBox1";
		textBox1.Size = new Size(315, 21);
		textBox1.TabIndex = 1;
		label3.AutoSize = true;
		label3.Location = new Point(345, 74);
		label3.Text = "کد ملی/اقتصادی:";
		textBox2.Location = new Point(195, 71);
		textBox2.MaxLength = 20;
		textBox2.Name = "textBox2";
		textBox2.Size = new Size(140, 21);
		textBox2.TabIndex = 2;
		label4.AutoSize = true;
		label4.Location = new Point(345, 100);
		label4.Text = "تلفن:";
		textBox3.Location = new Point(195, 97);
		textBox3.MaxLength = 20;
		textBox3.Name = "textBox3";
		textBox3.Size = new Size(140, 21);
		textBox3.TabIndex = 3;
		label5.AutoSize = true;
		label5.Location = new Point(160, 100);
		label5.Text = "موبایل:";
		textBox4.Location = new Point(20, 97);
		textBox4.MaxLength = 20;
		textBox4.Name = "textBox4";
		textBox4.Size = new Size(130, 21);
		textBox4.TabIndex = 4;
		label6.AutoSize = true;
		label6.Location = new Point(345, 126);
		label6.Text = "آدرس:";
		textBox5.Location = new Point(20, 123);
		textBox5.MaxLength = 250;
		textBox5.Name = "textBox5";
		textBox5.Size = new Size(315, 21);
		textBox5.TabIndex = 5;
		label7.AutoSize = true;
		label7.Location = new Point(345, 152);
		label7.Text = "توضیحات:";
		textBox6.Location = new Point(20, 149);
		textBox6.MaxLength = 250;
		textBox6.Multiline = true;
		textBox6.Name = "textBox6";
		textBox6.Size = new Size(315, 45);
		textBox6.TabIndex = 6;
		checkBox1.AutoSize = true;
		checkBox1.Checked = true;
		checkBox1.Location = new Point(310, 202);
		checkBox1.Name = "checkBox1";
		checkBox1.TabIndex = 7;
		checkBox1.Text = "فعال";
		button1.Location = new Point(190, 240);
		button1.Name = "button1";
		button1.Size = new Size(261, 25);
		button1.TabIndex = 8;
		button1.Text = "ویرایش طرف حساب";
		button1.UseVisualStyleBackColor = true;
		button1.Click += button1_Click;
		button2.Location = new Point(9, 240);
		button2.Name = "button2";
		button2.Size = new Size(101, 25);
		button2.TabIndex = 9;
		button2.Text = "انصراف/خروج";
		button2.UseVisualStyleBackColor = true;
		button2.Click += button2_Click;
		label8.AutoSize = true;
		label8.Location = new Point(395, 275);
		label8.Text = "جستجو:";
		textBox7.Location = new Point(9, 272);
		textBox7.Name = "textBox7";
		textBox7.Size = new Size(380, 21);
		textBox7.TabIndex = 10;
		textBox7.TextChanged += textBox7_TextChanged;
		dataGridView1.AllowUserToAddRows = false;
		dataGridView1.AllowUserToDeleteRows = false;
		dataGridView1.BackgroundColor = Color.White;
		dataGridView1.Location = new Point(9, 299);
		dataGridView1.Name = "dataGridView1";
		dataGridView1.ReadOnly = true;
		dataGridView1.RightToLeft = RightToLeft.Yes;
		dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		dataGridView1.Size = new Size(442, 200);
		dataGridView1.TabIndex = 11;
		dataGridView1.CellClick += dataGridView1_CellClick;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.Azure;
		ClientSize = new Size(460, 507);
		Controls.Add(groupBox1);
		Controls.Add(button1);
		Controls.Add(button2);
		Controls.Add(label8);
		Controls.Add(textBox7);
		Controls.Add(dataGridView1);
		Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "editAccountSides";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = "ویرایش طرف حساب ها";
		Load += editAccountSides_Load;
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		((ISupportInitialize)dataGridView1).EndInit();
		ResumeLayout(false);
	}
}
