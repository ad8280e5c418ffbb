/*
 * Lists the current store's goods groups in a read-only grid and registers new ones. grid()
 * reloads the list, suggests one past the highest numeric code and resets the entry fields. It
 * runs on load and again after each successful insert, so the suggestion always follows the saved
 * data. Saving checks that the fields are filled, then refuses a code or a title already used, and
 * only then inserts.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.basicInformation;

/// <summary>
/// Goods groups (table commodityGroup). declareCommodity writes the chosen group into
/// commodity.groupCode/groupName, and commodityPricingByGroup prices a whole group. Codes run
/// "01", "02", … per store, so the first group gets the code "01" that importCommodityFromExcel
/// writes.
/// </summary>
public class commodityGroup : Form
{
	private GroupBox groupBox1;

	private Label label1;

	private Label label2;

	private TextBox textBox1;

	private TextBox textBox2;

	private CheckBox checkBox1;

	private Button button1;

	private Button button2;

	private DataGridView dataGridView1;

	private IContainer components = null;

	public commodityGroup()
	{
		InitializeComponent();
	}

	private void commodityGroup_Load(object sender, EventArgs e)
	{
		if (setting.formsColor != "")
		{
			BackColor = Color.FromName(setting.formsColor);
		}
		grid();
	}

	/// <summary>
	/// Lists the store's goods groups and proposes the next free code.
	/// </summary>
	private void grid()
	{
		DataTable table = new DataTable();
		using (SqlDataAdapter adapter = new SqlDataAdapter("select code,title,status from commodityGroup where storeCode=@storeCode order by code", data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			adapter.Fill(table);
		}
		dataGridView1.DataSource = table;
		dataGridView1.Columns["code"].HeaderText = "کد";
		dataGridView1.Columns["title"].HeaderText = "عنوان گروه";
		dataGridView1.Columns["status"].HeaderText = "فعال";
		// Codes that aren't whole numbers are skipped; with codes "01", "02" and "07" the maximum
		// is 7 and the suggestion becomes "08".
		int max = 0;
		foreach (DataRow row in table.Rows)
		{
			if (int.TryParse(row["code"].ToString(), out int number) && number > max)
			{
				max = number;
			}
		}
		// Format "00" pads to two digits but never truncates, so after "99" comes "100"; a store
		// with no groups starts at "01".
		textBox1.Text = (max + 1).ToString("00");
		// The title is cleared and the status reset to active, ready for the next group.
		textBox2.ResetText();
		checkBox1.Checked = true;
	}

	private void button1_Click(object sender, EventArgs e)
	{
		// Both code and title must be non-blank after trimming.
		if (textBox1.Text.Trim() == "" | textBox2.Text.Trim() == "")
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! برخی فیلد ها برای ثبت گروه کالا تکمیل نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// Any existItem result other than "0" is treated as a match, so the code is refused.
		if (data.existItem("commodityGroup", "storeCode", "code", "code", "code", store.storeCode, textBox1.Text.Trim(), textBox1.Text.Trim()) != "0")
		{
			MessageBox.Show(this, ".کد گروه وارد شده قبلاً ثبت شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// The same check is run on the title, so a repeated group title is refused too.
		if (data.existItem("commodityGroup", "storeCode", "title", "title", "code", store.storeCode, textBox2.Text.Trim(), textBox2.Text.Trim()) != "0")
		{
			MessageBox.Show(this, ".گروهی با این عنوان قبلاً ثبت شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		data.com = new SqlCommand("insert into commodityGroup (code,storeCode,title,status,userEntry,historyEntry) values (@code,@storeCode,@title,@status,@userEntry,@historyEntry)", data.con);
		data.com.Parameters.AddWithValue("@code", textBox1.Text.Trim());
		data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
		data.com.Parameters.AddWithValue("@title", textBox2.Text.Trim());
		// Status comes straight from the check box, which grid() sets to true.
		data.com.Parameters.AddWithValue("@status", checkBox1.Checked);
		data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
		data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
		data.open();
		data.com.ExecuteNonQuery();
		data.close();
		MessageBox.Show(this, ".ثبت گروه کالا با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		// Reloading moves the suggested code past the one just saved.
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
		textBox1 = new TextBox();
		textBox2 = new TextBox();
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
		groupBox1.Controls.Add(checkBox1);
		groupBox1.Location = new Point(9, 2);
		groupBox1.Name = "groupBox1";
		groupBox1.RightToLeft = RightToLeft.Yes;
		groupBox1.Size = new Size(442, 100);
		groupBox1.TabStop = false;
		groupBox1.Text = "مشخصات گروه کالا";
		label1.AutoSize = true;
		label1.Location = new Point(380, 22);
		label1.Name = "label1";
		label1.Text = "کد گروه:";
		textBox1.Location = new Point(260, 19);
		textBox1.MaxLength = 10;
		textBox1.Name = "textBox1";
		textBox1.Size = new Size(110, 21);
		textBox1.TabIndex = 0;
		label2.AutoSize = true;
		label2.Location = new Point(380, 48);
		label2.Name = "label2";
		label2.Text = "عنوان گروه:";
		textBox2.Location = new Point(20, 45);
		textBox2.MaxLength = 100;
		textBox2.Name = "textBox2";
		textBox2.Size = new Size(350, 21);
		textBox2.TabIndex = 1;
		checkBox1.AutoSize = true;
		checkBox1.Checked = true;
		checkBox1.Location = new Point(320, 72);
		checkBox1.Name = "checkBox1";
		checkBox1.TabIndex = 2;
		checkBox1.Text = "فعال";
		button1.Location = new Point(190, 106);
		button1.Name = "button1";
		button1.Size = new Size(261, 25);
		button1.TabIndex = 3;
		button1.Text = "ثبت گروه کالا";
		button1.UseVisualStyleBackColor = true;
		button1.Click += button1_Click;
		button2.Location = new Point(9, 106);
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
		dataGridView1.Location = new Point(9, 137);
		dataGridView1.Name = "dataGridView1";
		dataGridView1.ReadOnly = true;
		dataGridView1.RightToLeft = RightToLeft.Yes;
		dataGridView1.Size = new Size(442, 200);
		dataGridView1.TabIndex = 5;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.Azure;
		ClientSize = new Size(460, 345);
		Controls.Add(groupBox1);
		Controls.Add(button1);
		Controls.Add(button2);
		Controls.Add(dataGridView1);
		Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "commodityGroup";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = "ایجاد گروه کالا";
		Load += commodityGroup_Load;
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		((ISupportInitialize)dataGridView1).EndInit();
		ResumeLayout(false);
	}
}
