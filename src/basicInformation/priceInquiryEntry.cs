/*
 * Records a price quoted by an account party for a goods item and lists the quotes already saved
 * for that item. On load, both drop-downs are filled from the current store's rows with status 1
 * and left with nothing chosen, and the grid is filled. Choosing a goods item reloads the grid for
 * that item. Saving checks the two choices and the price, inserts one priceInquiry row through the
 * shared data.com and data.con, clears the two text boxes and reloads the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.basicInformation;

/// <summary>
/// Records a price quoted by an account party (usually a supplier) for a goods item, in table
/// priceInquiry, and lists the inquiries recorded for the chosen item.
/// </summary>
public class priceInquiryEntry : Form
{
	private GroupBox groupBox1;

	private Label label1, label2, label3, label4;

	private ComboBox comboBox1, comboBox2;

	private TextBox textBox1, textBox2;

	private Button button1;

	private Button button2;

	private DataGridView dataGridView1;

	private IContainer components = null;

	public priceInquiryEntry()
	{
		InitializeComponent();
	}

	private void priceInquiryEntry_Load(object sender, EventArgs e)
	{
		if (setting.formsColor != "")
		{
			BackColor = Color.FromName(setting.formsColor);
		}
		// Goods items bind code as the value and name as the text; account parties bind id and
		// fullName.
		list(comboBox1, "code", "name", "select code,name from commodity where storeCode=@storeCode and status=1 order by name");
		list(comboBox2, "id", "fullName", "select id,fullName from accountSide where storeCode=@storeCode and status=1 order by fullName");
		grid();
	}

	private void list(ComboBox comboBox, string value, string display, string sql)
	{
		DataTable table = new DataTable();
		using (SqlDataAdapter adapter = new SqlDataAdapter(sql, data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			adapter.Fill(table);
		}
		comboBox.DisplayMember = display;
		comboBox.ValueMember = value;
		comboBox.DataSource = table;
		comboBox.SelectedIndex = -1;
	}

	/// <summary>
	/// Lists the inquiries of the chosen goods item, newest first.
	/// </summary>
	private void grid()
	{
		DataTable table = new DataTable();
		using (SqlDataAdapter adapter = new SqlDataAdapter("select history,accountSideName,price,info from priceInquiry where storeCode=@storeCode and commodityCode=@commodityCode order by id desc", data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			// With nothing chosen, 0 is bound, so grid can run from Load and from the clearing in
			// list without reading SelectedValue.
			adapter.SelectCommand.Parameters.AddWithValue("@commodityCode", comboBox1.SelectedIndex < 0 ? 0 : Convert.ToInt32(comboBox1.SelectedValue));
			adapter.Fill(table);
		}
		dataGridView1.DataSource = table;
		// These column names must match the names in the select above, or the indexer finds no
		// column.
		dataGridView1.Columns["history"].HeaderText = "تاریخ";
		dataGridView1.Columns["accountSideName"].HeaderText = "طرف حساب";
		dataGridView1.Columns["price"].HeaderText = "قیمت";
		// N0 shows whole numbers with group separators: under a culture that groups with commas,
		// 1250000 shows as 1,250,000.
		dataGridView1.Columns["price"].DefaultCellStyle.Format = "N0";
		dataGridView1.Columns["info"].HeaderText = "توضیحات";
	}

	private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Skips selection events raised while the value column is still unnamed. Once list has set
		// ValueMember, every change reloads the grid.
		if (comboBox1.ValueMember != "")
		{
			grid();
		}
	}

	private void button1_Click(object sender, EventArgs e)
	{
		// The single | evaluates all three checks. An empty choice, or a price that is empty after
		// simicalon.remove, stops the save with a warning.
		if (comboBox1.SelectedIndex < 0 | comboBox2.SelectedIndex < 0 | simicalon.remove(textBox1.Text.Trim()) == "")
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! برخی فیلد ها برای ثبت استعلام قیمت تکمیل نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// The same cleaned text must parse as a long above zero, so "0", "-5" or text with letters
		// is refused.
		if (!long.TryParse(simicalon.remove(textBox1.Text.Trim()), out long price) || price <= 0)
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! قیمت به درستی وارد نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		data.com = new SqlCommand("insert into priceInquiry (storeCode,commodityCode,commodityName,accountSide,accountSideName,price,history,info,userEntry,historyEntry) values (@storeCode,@commodityCode,@commodityName,@accountSide,@accountSideName,@price,@history,@info,@userEntry,@historyEntry)", data.con);
		data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
		data.com.Parameters.AddWithValue("@commodityCode", Convert.ToInt32(comboBox1.SelectedValue));
		// Names are stored beside the codes, so the grid shows them as they were when the quote
		// was saved.
		data.com.Parameters.AddWithValue("@commodityName", comboBox1.Text);
		data.com.Parameters.AddWithValue("@accountSide", Convert.ToInt32(comboBox2.SelectedValue));
		data.com.Parameters.AddWithValue("@accountSideName", comboBox2.Text);
		data.com.Parameters.AddWithValue("@price", price);
		data.com.Parameters.AddWithValue("@history", historys.historyFull);
		data.com.Parameters.AddWithValue("@info", textBox2.Text.Trim());
		data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
		data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
		data.open();
		data.com.ExecuteNonQuery();
		data.close();
		MessageBox.Show(this, ".ثبت استعلام قیمت با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		// Only the price and the note are cleared. The chosen item and party stay, so further
		// quotes can follow, and grid then shows the new row first.
		textBox1.ResetText();
		textBox2.ResetText();
		grid();
	}

	private void textBox1_TextChanged(object sender, EventArgs e)
	{
		simicalon.space(textBox1);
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
		label1 = new Label(); label2 = new Label(); label3 = new Label(); label4 = new Label();
		comboBox1 = new ComboBox();
		comboBox2 = new ComboBox();
		textBox1 = new TextBox();
		textBox2 = new TextBox();
		button1 = new Button();
		button2 = new Button();
		dataGridView1 = new DataGridView();
		groupBox1.SuspendLayout();
		((ISupportInitialize)dataGridView1).BeginInit();
		SuspendLayout();
		groupBox1.Controls.AddRange(new Control[] { label1, label2, label3, label4, comboBox1, comboBox2, textBox1, textBox2 });
		groupBox1.Location = new Point(9, 2);
		groupBox1.Name = "groupBox1";
		groupBox1.RightToLeft = RightToLeft.Yes;
		groupBox1.Size = new Size(562, 128);
		groupBox1.TabStop = false;
		groupBox1.Text = "استعلام قیمت";
		label1.AutoSize = true;
		label1.Location = new Point(470, 22);
		label1.Text = "کالا:";
		comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
		comboBox1.Location = new Point(20, 19);
		comboBox1.Name = "comboBox1";
		comboBox1.Size = new Size(440, 21);
		comboBox1.TabIndex = 0;
		comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
		label2.AutoSize = true;
		label2.Location = new Point(470, 48);
		label2.Text = "طرف حساب:";
		comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
		comboBox2.Location = new Point(20, 45);
		comboBox2.Name = "comboBox2";
		comboBox2.Size = new Size(440, 21);
		comboBox2.TabIndex = 1;
		label3.AutoSize = true;
		label3.Location = new Point(470, 74);
		label3.Text = "قیمت:";
		textBox1.Location = new Point(300, 71);
		textBox1.MaxLength = 20;
		textBox1.Name = "textBox1";
		textBox1.Size = new Size(160, 21);
		textBox1.TabIndex = 2;
		textBox1.TextChanged += textBox1_TextChanged;
		label4.AutoSize = true;
		label4.Location = new Point(470, 100);
		label4.Text = "توضیحات:";
		textBox2.Location = new Point(20, 97);
		textBox2.MaxLength = 250;
		textBox2.Name = "textBox2";
		textBox2.Size = new Size(440, 21);
		textBox2.TabIndex = 3;
		button1.Location = new Point(310, 136);
		button1.Name = "button1";
		button1.Size = new Size(261, 25);
		button1.TabIndex = 4;
		button1.Text = "ثبت استعلام قیمت";
		button1.UseVisualStyleBackColor = true;
		button1.Click += button1_Click;
		button2.Location = new Point(9, 136);
		button2.Name = "button2";
		button2.Size = new Size(101, 25);
		button2.TabIndex = 5;
		button2.Text = "انصراف/خروج";
		button2.UseVisualStyleBackColor = true;
		button2.Click += button2_Click;
		dataGridView1.AllowUserToAddRows = false;
		dataGridView1.AllowUserToDeleteRows = false;
		dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		dataGridView1.BackgroundColor = Color.White;
		dataGridView1.Location = new Point(9, 167);
		dataGridView1.Name = "dataGridView1";
		dataGridView1.ReadOnly = true;
		dataGridView1.RightToLeft = RightToLeft.Yes;
		dataGridView1.Size = new Size(562, 200);
		dataGridView1.TabIndex = 6;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.Azure;
		ClientSize = new Size(580, 375);
		Controls.Add(groupBox1);
		Controls.Add(button1);
		Controls.Add(button2);
		Controls.Add(dataGridView1);
		Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "priceInquiryEntry";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = "ثبت استعلام قیمت";
		Load += priceInquiryEntry_Load;
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		((ISupportInitialize)dataGridView1).EndInit();
		ResumeLayout(false);
	}
}
