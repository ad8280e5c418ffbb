/*
 * Loads the first row of each settings table into its group of text boxes and checks each route
 * whose row has a true status. Saving validates only the fields the checked route needs. It then
 * rewrites both tables as a single row each and creates a taxInfo and a taxSharifInfo object. The
 * direct and provider arrays pair each text box with a column by position, so an array and its
 * column list must change together.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace accounting;

/// <summary>
/// The taxpayer-system settings: the row of taxSettings (memory id, private key file,
/// certificate file, the system's address) for sending straight to the system, the row of
/// taxSharitSettings (the provider's credentials and address) for sending through a provider,
/// which of the two routes is on, and the support desk's address that sendingNotice posts to.
/// </summary>
public class taxSettings : Form
{
	private RadioButton radioButton1, radioButton2;
	private GroupBox groupBox1, groupBox2;
	private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13;
	private Button button1, button2, button3, button4;
	/// <summary>
	/// textBox13 is last in direct, so the support address is saved in the taxSettings row as
	/// supportAddress.
	/// </summary>
	private TextBox[] direct, provider;
	// The columns of each row, in the order of its text boxes.
	private const string directColumns = "code,privateCode,stamp,address,supportAddress", providerColumns = "taxCode,client_id,client_secret,grant_type,username,password,scope,address";

	public taxSettings()
	{
		InitializeComponent();
		// Must follow InitializeComponent, which creates the text boxes; before that call the
		// arrays would hold nulls.
		direct = new[] { textBox1, textBox2, textBox3, textBox4, textBox13 };
		provider = new[] { textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12 };
	}

	private void taxSettings_Load(object sender, EventArgs e)
	{
		if (setting.formsColor != "")
		{
			BackColor = Color.FromName(setting.formsColor);
		}
		show("taxSettings", directColumns, radioButton1, direct);
		show("taxSharitSettings", providerColumns, radioButton2, provider);
	}

	private void show(string table, string columns, RadioButton on, TextBox[] boxes)
	{
		// select * may return several rows, but only the first is read.
		DataTable rows = data.dAdapter(table, "select * from " + table);
		string[] names = columns.Split(',');
		// With no row the boxes keep their designer text (textBox8 keeps "password") and the route
		// stays unchecked.
		for (int i = 0; i < names.Length && rows.Rows.Count > 0; i++)
			boxes[i].Text = rows.Rows[0][names[i]].ToString();
		on.Checked = rows.Rows.Count > 0 && Convert.ToBoolean(rows.Rows[0]["status"]);
	}

	private void button1_Click(object sender, EventArgs e)
	{
		pickFile(textBox2, "کلید خصوصی|*.xml|همه فایل ها|*.*");
	}

	private void button2_Click(object sender, EventArgs e)
	{
		pickFile(textBox3, "گواهی امضا|*.crt;*.pem;*.cer|همه فایل ها|*.*");
	}

	private void pickFile(TextBox box, string filter)
	{
		using (OpenFileDialog dialog = new OpenFileDialog { Filter = filter })
		{
			if (dialog.ShowDialog(this) == DialogResult.OK)
				box.Text = dialog.FileName;
		}
	}

	private void button3_Click(object sender, EventArgs e)
	{
		// The direct route needs a memory id, an address, and both files to exist on disk. The
		// provider route needs textBox5, textBox9, textBox10 and textBox12. If neither route is
		// checked, nothing is validated.
		if (radioButton1.Checked && (textBox1.Text.Trim() == "" || !File.Exists(textBox2.Text.Trim()) || !File.Exists(textBox3.Text.Trim()) || textBox4.Text.Trim() == "")
			|| radioButton2.Checked && new[] { textBox5, textBox9, textBox10, textBox12 }.Any(box => box.Text.Trim() == ""))
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! برخی فیلد های روش ارسال روشن تکمیل نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// Both tables are always written, so the route that is off keeps its fields and is saved
		// with status false.
		save("taxSettings", directColumns, radioButton1.Checked, direct);
		save("taxSharitSettings", providerColumns, radioButton2.Checked, provider);
		// Both objects are created only after both rows have been written.
		new taxInfo();
		new taxSharifInfo();
		MessageBox.Show(this, ".تنظیمات سامانه مودیان با موفقیت ثبت شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		Close();
	}

	/// <summary>Replaces the one row of table with the boxes' texts in columns, in order.</summary>
	private void save(string table, string columns, bool status, TextBox[] boxes)
	{
		string[] names = columns.Split(',');
		// Delete and insert run in one command, leaving exactly one row; parameter names come from
		// the columns, e.g. "code,privateCode" gives @code,@privateCode. Only the values are
		// parameters; the table and column names are joined into the text.
		data.com = new SqlCommand("delete from " + table + "; insert into " + table + " (" + columns + ",status,userEntry,historyEntry) values (@" + string.Join(",@", names) + ",@status,@userEntry,@historyEntry)", data.con);
		for (int i = 0; i < names.Length; i++)
			data.com.Parameters.AddWithValue("@" + names[i], boxes[i].Text.Trim());
		data.com.Parameters.AddWithValue("@status", status);
		data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
		data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
		// The shared data.com is run on data.con, which is opened and closed around this one
		// statement.
		data.open();
		data.com.ExecuteNonQuery();
		data.close();
	}

	private void button4_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>A caption and its text box on parent, one row at a time.</summary>
	private TextBox field(Control parent, string caption, int top)
	{
		// Places controls from the right edge of parent: for a group box 460 wide, the label sits
		// at x 330 and the box spans x 20 to 320.
		Label label = new Label { AutoSize = true, Location = new Point(parent.Width - 130, top + 3), Text = caption };
		TextBox box = new TextBox { Location = new Point(parent.Width - 440, top), Size = new Size(300, 21) };
		parent.Controls.Add(label);
		parent.Controls.Add(box);
		return box;
	}

	/// <summary>
	/// The group boxes and ClientSize get their sizes before field is called, because field places
	/// controls from parent.Width. textBox2 and textBox3 are then narrowed to start at x 52,
	/// leaving room for their browse buttons at x 20.
	/// </summary>
	private void InitializeComponent()
	{
		radioButton1 = new RadioButton { AutoSize = true, Location = new Point(300, 12), Text = "ارسال مستقیم به سامانه" };
		radioButton2 = new RadioButton { AutoSize = true, Location = new Point(110, 12), Text = "ارسال از طریق شرکت معتمد" };
		groupBox1 = new GroupBox { Location = new Point(12, 40), Size = new Size(460, 140), Text = "ارسال مستقیم" };
		groupBox2 = new GroupBox { Location = new Point(12, 186), Size = new Size(460, 245), Text = "شرکت معتمد" };
		SuspendLayout();
		ClientSize = new Size(484, 510);
		textBox1 = field(groupBox1, "شناسه حافظه:", 20);
		textBox2 = field(groupBox1, "فایل کلید خصوصی:", 48);
		textBox3 = field(groupBox1, "فایل گواهی امضا:", 76);
		textBox4 = field(groupBox1, "نشانی سامانه:", 104);
		textBox5 = field(groupBox2, "کد مالیاتی:", 20);
		textBox6 = field(groupBox2, "شناسه برنامه:", 48);
		textBox7 = field(groupBox2, "رمز برنامه:", 76);
		textBox8 = field(groupBox2, "نوع مجوز:", 104);
		textBox9 = field(groupBox2, "نام کاربری:", 132);
		textBox10 = field(groupBox2, "رمز عبور:", 160);
		textBox11 = field(groupBox2, "دامنه:", 188);
		textBox12 = field(groupBox2, "نشانی سرویس:", 216);
		textBox13 = field(this, "نشانی پشتیبانی:", 440);
		textBox2.Bounds = new Rectangle(52, 48, 268, 21);
		textBox3.Bounds = new Rectangle(52, 76, 268, 21);
		textBox8.Text = "password";
		textBox10.PasswordChar = '*';
		button1 = new Button { Location = new Point(20, 47), Size = new Size(28, 23), Text = "..." };
		button2 = new Button { Location = new Point(20, 75), Size = new Size(28, 23), Text = "..." };
		button3 = new Button { Location = new Point(352, 472), Size = new Size(120, 25), Text = "ثبت" };
		button4 = new Button { Location = new Point(226, 472), Size = new Size(120, 25), Text = "انصراف/خروج" };
		button1.Click += button1_Click;
		button2.Click += button2_Click;
		button3.Click += button3_Click;
		button4.Click += button4_Click;
		groupBox1.Controls.Add(button1);
		groupBox1.Controls.Add(button2);
		Controls.AddRange(new Control[] { radioButton1, radioButton2, groupBox1, groupBox2, button3, button4 });
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.Azure;
		Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		Name = "taxSettings";
		RightToLeft = RightToLeft.Yes;
		StartPosition = FormStartPosition.CenterScreen;
		Text = "تنظیم سامانه مودیان";
		Load += taxSettings_Load;
		ResumeLayout(false);
		PerformLayout();
	}
}
