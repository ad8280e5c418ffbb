/*
 * Collects an account party's kind, name, tax code, phones, address, notes and active flag, and
 * inserts one row into accountSide for the current store. A save needs a kind and a name, and it
 * refuses a name the store already has, which is looked up through data.existItem. After the
 * insert, the same lookup by name returns the new row's id, and that id is shown as the party's
 * code. The fields are then cleared and the active box checked again, so the next party can be
 * entered at once.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.basicInformation;

/// <summary>
/// Registers an account party in table accountSide. The kind is stored in accountSide.type as
/// "1" customer, "2" supplier, "3" employee or "4" broker (the values reports.accountSideReports
/// filters on); the code is the identity column id, which the pickers show as the party's code.
/// </summary>
public class accountSide : Form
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

	private IContainer components = null;

	public accountSide()
	{
		InitializeComponent();
	}

	private void accountSide_Load(object sender, EventArgs e)
	{
		// The form colour is changed only when a colour name has been set; otherwise the
		// designer's Azure stays.
		if (setting.formsColor != "")
		{
			BackColor = Color.FromName(setting.formsColor);
		}
	}

	private void button1_Click(object sender, EventArgs e)
	{
		// The non-short-circuit | evaluates both tests; either a missing kind or a blank trimmed
		// name stops the save.
		if (comboBox1.SelectedIndex < 0 | textBox1.Text.Trim() == "")
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! برخی فیلد ها برای ثبت طرف حساب تکمیل نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// Any result other than "0" means the store already holds a party with this trimmed name,
		// so duplicates are refused before anything is written.
		if (data.existItem("accountSide", "storeCode", "fullName", "fullName", "id", store.storeCode, textBox1.Text.Trim(), textBox1.Text.Trim()) != "0")
		{
			MessageBox.Show(this, ".طرف حسابی با این نام قبلاً ثبت شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		data.com = new SqlCommand("insert into accountSide (storeCode,type,fullName,maliCode,phone,mobile,addriss,info,status,userEntry,historyEntry) values (@storeCode,@type,@fullName,@maliCode,@phone,@mobile,@addriss,@info,@status,@userEntry,@historyEntry)", data.con);
		data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
		// Combo index 0..3 becomes type "1".."4"; choosing the third entry (employee) stores "3".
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
		// The insert runs on the shared data.com and data.con, which are opened just for this
		// statement and closed right after it.
		data.open();
		data.com.ExecuteNonQuery();
		data.close();
		// The new id is read back by name, and this works only because the earlier check keeps
		// names unique within the store.
		string id = data.existItem("accountSide", "storeCode", "fullName", "fullName", "id", store.storeCode, textBox1.Text.Trim(), textBox1.Text.Trim());
		MessageBox.Show(this, "طرف حساب " + textBox1.Text.Trim() + " با کد " + id + " ثبت شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		comboBox1.SelectedIndex = -1;
		textBox1.ResetText();
		textBox2.ResetText();
		textBox3.ResetText();
		textBox4.ResetText();
		textBox5.ResetText();
		textBox6.ResetText();
		// Re-checked because new parties start out active, as the designer default does.
		checkBox1.Checked = true;
		comboBox1.Select();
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
		button1 = new Button();
		button2 = new Button();
		groupBox1.SuspendLayout();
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
		button1.Text = "ثبت طرف حساب";
		button1.UseVisualStyleBackColor = true;
		button1.Click += button1_Click;
		button2.Location = new Point(9, 240);
		button2.Name = "button2";
		button2.Size = new Size(101, 25);
		button2.TabIndex = 9;
		button2.Text = "انصراف/خروج";
		button2.UseVisualStyleBackColor = true;
		button2.Click += button2_Click;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.Azure;
		ClientSize = new Size(460, 272);
		Controls.Add(groupBox1);
		Controls.Add(button1);
		Controls.Add(button2);
		Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "accountSide";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = "ثبت طرف حساب";
		Load += accountSide_Load;
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		ResumeLayout(false);
	}
}
