/*
 * Edits or deletes one row of the cash table, found by the store code in store.storeCode and the
 * cash code taken when the form loads. Callers fill the public text boxes before showing the form.
 * Load then copies textBox5 as the row key and textBox4 as the display name. The two picker
 * buttons pass values through the shared accountingMenuList fields around modal dialogs.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.basicInformation;

public class editCash : Form
{
	private GroupBox groupBox1;

	private Label label4;

	private Label label3;

	private Label label5;

	private Label label1;

	public TextBox textBox6;

	private Button button5;

	public TextBox textBox2;

	public TextBox textBox5;

	private Button button1;

	public TextBox textBox1;

	private Button button2;

	private Button button4;

	private Button button3;

	public TextBox textBox4;

	private Label label6;

	public TextBox textBox7;

	public CheckBox checkBox1;

	private Label label2;

	private Label label15;

	/// <summary>
	/// Name shown in the confirmation prompts. It is copied from textBox4 at load, so button5
	/// rewriting textBox4 later does not change it.
	/// </summary>
	private string cashkFullName = "";

	private string exist = "0";

	/// <summary>
	/// Key of the row being edited. Load overwrites it with textBox5, so any value assigned before
	/// the form is shown is replaced.
	/// </summary>
	public string code = "0";

	private IContainer components = null;

	public editCash()
	{
		InitializeComponent();
	}

	private void button3_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void button4_Click(object sender, EventArgs e)
	{
		if (DialogResult.Yes == MessageBox.Show(this, " آیا می خواهید صندوق " + cashkFullName + " را حذف کنید ؟ ", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign))
		{
			// Deletion goes ahead only when existItem returns "0". Any other result shows the
			// refusal message and leaves the row in place.
			exist = data.existItem("detailDocumentAccounting", "storeCode", "detailCode", "floatStatus", "detailCode", store.storeCode, code, "3");
			if (exist == "0")
			{
				// The WHERE clause uses store.storeCode, not textBox1, so the store shown in this
				// form does not decide which row is deleted.
				data.com = new SqlCommand("delete cash  where storeCode=@whereStoreCode and code =@whereCode", data.con);
				data.com.Parameters.AddWithValue("@whereStoreCode", (object)store.storeCode ?? DBNull.Value);
				data.com.Parameters.AddWithValue("@whereCode", (object)code ?? DBNull.Value);
				data.open();
				data.com.ExecuteNonQuery();
				data.close();
				MessageBox.Show(this, ".حذف  صندوق با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				Close();
			}
			else
			{
				MessageBox.Show(this, ".به دلیل داشتن سند حسابداری امکان حذف میسر نمی باشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}

	private void button2_Click(object sender, EventArgs e)
	{
		if (DialogResult.Yes != MessageBox.Show(this, " آیا می خواهید صندوق " + cashkFullName + " را ویرایش کنید ؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign))
		{
			return;
		}
		// Both the store code and the cash code must be non-blank after trimming; the title and
		// info fields may be empty.
		if (textBox1.Text.Trim() != "" & textBox5.Text.Trim() != "")
		{
			// SET writes the code and store code currently in the form, while WHERE matches the
			// values from load, so the row can be re-keyed. For example, with code 5 at load and 7
			// in textBox5, row 5 becomes row 7.
			data.com = new SqlCommand("update cash set code=@code,storeCode=@storeCode,titleCash=@titleCash,info=@info,status=@status,userEntry=@userEntry,historyEntry=@historyEntry where storeCode=@whereStoreCode and code =@whereCode", data.con);
			data.com.Parameters.AddWithValue("@code", textBox5.Text.Trim());
			data.com.Parameters.AddWithValue("@storeCode", textBox1.Text.Trim());
			data.com.Parameters.AddWithValue("@titleCash", textBox4.Text.Trim());
			data.com.Parameters.AddWithValue("@info", textBox7.Text.Trim());
			data.com.Parameters.AddWithValue("@status", checkBox1.Checked);
			data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
			data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
			data.com.Parameters.AddWithValue("@whereStoreCode", (object)store.storeCode ?? DBNull.Value);
			data.com.Parameters.AddWithValue("@whereCode", (object)code ?? DBNull.Value);
			data.open();
			data.com.ExecuteNonQuery();
			data.close();
			MessageBox.Show(this, ".ویرایش  صندوق با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			Close();
		}
		else
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! برخی فیلد ها برای ویرایش صندوق تکمیل نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void button5_Click(object sender, EventArgs e)
	{
		textBox4.ResetText();
		// The shared fields are cleared first, so a dialog closed without a choice leaves blanks
		// rather than an earlier selection.
		accountingMenuList.code = "";
		accountingMenuList.title = "";
		new accounting.menu.usersMenu().ShowDialog();
		textBox5.Text = accountingMenuList.code;
		textBox6.Text = accountingMenuList.title;
		// The name is rebuilt only when a user came back; otherwise textBox4 stays cleared from
		// the first line.
		if (textBox5.Text != "")
		{
			textBox4.Text = "صندوق:" + textBox5.Text + " " + textBox6.Text;
		}
	}

	private void button1_Click(object sender, EventArgs e)
	{
		accountingMenuList.code = "";
		accountingMenuList.title = "";
		new accounting.menu.storyMenu().ShowDialog();
		textBox1.Text = accountingMenuList.code;
		textBox2.Text = accountingMenuList.title;
		// Focus moves on to the cash code when a store title came back, and otherwise returns to
		// the store picker.
		if (textBox2.Text.Trim() != "")
		{
			textBox5.Select();
		}
		else
		{
			button1.Select();
		}
	}

	private void editCash_Load(object sender, EventArgs e)
	{
		if (setting.formsColor != "")
		{
			// A non-empty setting replaces the Azure colour set in InitializeComponent.
			BackColor = Color.FromName(setting.formsColor);
		}
		cashkFullName = textBox4.Text;
		code = textBox5.Text;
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
	/// textBox1, textBox2, textBox4, textBox5 and textBox6 are read-only, so their values come from
	/// the caller or the picker dialogs. Only textBox7 and checkBox1 take direct input.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(editCash));
		groupBox1 = new GroupBox();
		textBox7 = new TextBox();
		checkBox1 = new CheckBox();
		label4 = new Label();
		label6 = new Label();
		label3 = new Label();
		textBox4 = new TextBox();
		label5 = new Label();
		label1 = new Label();
		textBox6 = new TextBox();
		button5 = new Button();
		textBox2 = new TextBox();
		textBox5 = new TextBox();
		button1 = new Button();
		textBox1 = new TextBox();
		label2 = new Label();
		label15 = new Label();
		button2 = new Button();
		button4 = new Button();
		button3 = new Button();
		groupBox1.SuspendLayout();
		SuspendLayout();
		groupBox1.Controls.Add(textBox7);
		groupBox1.Controls.Add(checkBox1);
		groupBox1.Controls.Add(label4);
		groupBox1.Controls.Add(label6);
		groupBox1.Controls.Add(label3);
		groupBox1.Controls.Add(textBox4);
		groupBox1.Controls.Add(label5);
		groupBox1.Controls.Add(label1);
		groupBox1.Controls.Add(textBox6);
		groupBox1.Controls.Add(button5);
		groupBox1.Controls.Add(textBox2);
		groupBox1.Controls.Add(textBox5);
		groupBox1.Controls.Add(button1);
		groupBox1.Controls.Add(textBox1);
		groupBox1.Controls.Add(label2);
		groupBox1.Controls.Add(label15);
		groupBox1.Location = new Point(9, 2);
		groupBox1.Name = "groupBox1";
		groupBox1.RightToLeft = RightToLeft.Yes;
		groupBox1.Size = new Size(639, 161);
		groupBox1.TabIndex = 29;
		groupBox1.TabStop = false;
		groupBox1.Text = "مشخصات صندوق";
		textBox7.Location = new Point(78, 90);
		textBox7.MaxLength = 250;
		textBox7.Multiline = true;
		textBox7.Name = "textBox7";
		textBox7.Size = new Size(429, 43);
		textBox7.TabIndex = 12;
		checkBox1.AutoSize = true;
		checkBox1.Checked = true;
		checkBox1.CheckState = CheckState.Checked;
		checkBox1.Location = new Point(460, 138);
		checkBox1.Name = "checkBox1";
		checkBox1.Size = new Size(47, 17);
		checkBox1.TabIndex = 11;
		checkBox1.Text = "فعال";
		checkBox1.UseVisualStyleBackColor = true;
		label4.AutoSize = true;
		label4.Location = new Point(526, 136);
		label4.Name = "label4";
		label4.Size = new Size(45, 13);
		label4.TabIndex = 10;
		label4.Text = "وضعیت:";
		label6.AutoSize = true;
		label6.Location = new Point(520, 93);
		label6.Name = "label6";
		label6.Size = new Size(51, 13);
		label6.TabIndex = 10;
		label6.Text = "توضیحات:";
		label3.AutoSize = true;
		label3.Location = new Point(510, 68);
		label3.Name = "label3";
		label3.Size = new Size(61, 13);
		label3.TabIndex = 10;
		label3.Text = "نام صندوق:";
		textBox4.Location = new Point(78, 65);
		textBox4.Name = "textBox4";
		textBox4.ReadOnly = true;
		textBox4.Size = new Size(429, 21);
		textBox4.TabIndex = 9;
		label5.AutoSize = true;
		label5.Location = new Point(540, 45);
		label5.Name = "label5";
		label5.Size = new Size(31, 13);
		label5.TabIndex = 7;
		label5.Text = "کاربر:";
		label1.AutoSize = true;
		label1.Location = new Point(520, 20);
		label1.Name = "label1";
		label1.Size = new Size(51, 13);
		label1.TabIndex = 7;
		label1.Text = "فروشگاه:";
		textBox6.Location = new Point(78, 41);
		textBox6.Name = "textBox6";
		textBox6.ReadOnly = true;
		textBox6.Size = new Size(290, 21);
		textBox6.TabIndex = 6;
		button5.Enabled = false;
		button5.Location = new Point(368, 40);
		button5.Name = "button5";
		button5.Size = new Size(39, 23);
		button5.TabIndex = 5;
		button5.Text = "...";
		button5.UseVisualStyleBackColor = true;
		button5.Click += button5_Click;
		textBox2.Location = new Point(78, 16);
		textBox2.Name = "textBox2";
		textBox2.ReadOnly = true;
		textBox2.Size = new Size(290, 21);
		textBox2.TabIndex = 6;
		textBox5.Location = new Point(407, 41);
		textBox5.Name = "textBox5";
		textBox5.ReadOnly = true;
		textBox5.Size = new Size(100, 21);
		textBox5.TabIndex = 4;
		button1.Enabled = false;
		button1.Location = new Point(368, 15);
		button1.Name = "button1";
		button1.Size = new Size(39, 23);
		button1.TabIndex = 5;
		button1.Text = "...";
		button1.UseVisualStyleBackColor = true;
		button1.Click += button1_Click;
		textBox1.Location = new Point(407, 16);
		textBox1.Name = "textBox1";
		textBox1.ReadOnly = true;
		textBox1.Size = new Size(100, 21);
		textBox1.TabIndex = 4;
		label2.AutoSize = true;
		label2.ForeColor = Color.Red;
		label2.Location = new Point(507, 46);
		label2.Name = "label2";
		label2.Size = new Size(13, 13);
		label2.TabIndex = 37;
		label2.Text = "*";
		label15.AutoSize = true;
		label15.ForeColor = Color.Red;
		label15.Location = new Point(507, 22);
		label15.Name = "label15";
		label15.Size = new Size(13, 13);
		label15.TabIndex = 37;
		label15.Text = "*";
		button2.Location = new Point(187, 165);
		button2.Name = "button2";
		button2.Size = new Size(254, 25);
		button2.TabIndex = 30;
		button2.Text = "ویرایش صندوق";
		button2.UseVisualStyleBackColor = true;
		button2.Click += button2_Click;
		button4.Location = new Point(440, 165);
		button4.Name = "button4";
		button4.Size = new Size(76, 25);
		button4.TabIndex = 32;
		button4.Text = "حذف";
		button4.UseVisualStyleBackColor = true;
		button4.Click += button4_Click;
		button3.Location = new Point(87, 165);
		button3.Name = "button3";
		button3.Size = new Size(101, 25);
		button3.TabIndex = 31;
		button3.Text = "انصراف/خروج";
		button3.UseVisualStyleBackColor = true;
		button3.Click += button3_Click;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.Azure;
		ClientSize = new Size(660, 195);
		Controls.Add(groupBox1);
		Controls.Add(button2);
		Controls.Add(button4);
		Controls.Add(button3);
		Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		Icon = (Icon)resources.GetObject("$this.Icon");
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "editCash";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = "ویرایش صندوق";
		Load += editCash_Load;
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		ResumeLayout(false);
	}
}
