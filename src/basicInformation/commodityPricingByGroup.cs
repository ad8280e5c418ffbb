/*
 * Fills a combo with the current store's goods groups. Choosing one lists that group's goods with
 * their three current prices, shown with group separators. Applying a percent validates it and
 * asks for confirmation. It then runs one update over all goods of the group, reports how many
 * rows changed and rebuilds the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.basicInformation;

/// <summary>
/// Raises (or with a negative percent lowers) the three sale prices newPriceOne..Three of every
/// goods item of one group by a percent, rounded down to whole rials. As in commodityPricing the
/// previous prices move to priceOne..Three and updatePriceHistory records the date.
/// </summary>
public class commodityPricingByGroup : Form
{
	private GroupBox groupBox1;

	private Label label1, label2;

	private ComboBox comboBox1;

	private TextBox textBox1;

	private Button button1;

	private Button button2;

	private DataGridView dataGridView1;

	private IContainer components = null;

	public commodityPricingByGroup()
	{
		InitializeComponent();
	}

	private void commodityPricingByGroup_Load(object sender, EventArgs e)
	{
		if (setting.formsColor != "")
		{
			BackColor = Color.FromName(setting.formsColor);
		}
		DataTable groups = new DataTable();
		using (SqlDataAdapter adapter = new SqlDataAdapter("select code,title from commodityGroup where storeCode=@storeCode order by code", data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			adapter.Fill(groups);
		}
		comboBox1.DisplayMember = "title";
		comboBox1.ValueMember = "code";
		comboBox1.DataSource = groups;
		// Clearing the selection raises SelectedIndexChanged, so grid() already runs here with no
		// group chosen.
		comboBox1.SelectedIndex = -1;
	}

	/// <summary>
	/// Lists the goods of the chosen group with their sale prices.
	/// </summary>
	private void grid()
	{
		DataTable table = new DataTable();
		using (SqlDataAdapter adapter = new SqlDataAdapter("select code,name,newPriceOne,newPriceTwo,newPriceThree from commodity where storeCode=@storeCode and groupCode=@groupCode order by name", data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			// With nothing selected, SelectedValue is not read, since it holds no value then.
			adapter.SelectCommand.Parameters.AddWithValue("@groupCode", comboBox1.SelectedIndex < 0 ? "" : comboBox1.SelectedValue.ToString());
			adapter.Fill(table);
		}
		dataGridView1.DataSource = table;
		dataGridView1.Columns["code"].HeaderText = "کد کالا";
		dataGridView1.Columns["name"].HeaderText = "نام کالا";
		dataGridView1.Columns["newPriceOne"].HeaderText = "قیمت فروش اول";
		dataGridView1.Columns["newPriceTwo"].HeaderText = "قیمت فروش دوم";
		dataGridView1.Columns["newPriceThree"].HeaderText = "قیمت فروش سوم";
		// N0 shows whole numbers with the culture's group separators and no decimals.
		dataGridView1.Columns["newPriceOne"].DefaultCellStyle.Format = "N0";
		dataGridView1.Columns["newPriceTwo"].DefaultCellStyle.Format = "N0";
		dataGridView1.Columns["newPriceThree"].DefaultCellStyle.Format = "N0";
	}

	private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
	{
		grid();
	}

	private void button1_Click(object sender, EventArgs e)
	{
		// Both a group and a percent are required.
		if (comboBox1.SelectedIndex < 0 | textBox1.Text.Trim() == "")
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! برخی فیلد ها برای تعیین قیمت فروش گروهی تکمیل نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// Zero is refused as no change, and -100 or lower would make the factor 100+percent zero
		// or negative. The box allows four characters, so the accepted range is -99 to 9999
		// without 0.
		if (!int.TryParse(textBox1.Text.Trim(), out int percent) || percent == 0 || percent <= -100)
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! درصد تغییر قیمت به درستی وارد نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// No is the default button, so pressing Enter cancels.
		if (DialogResult.Yes != MessageBox.Show(this, " آیا می خواهید قیمت فروش کالاهای گروه " + comboBox1.Text + " را " + percent + " درصد تغییر دهید ؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign))
		{
			return;
		}
		// Each price becomes price*(100+percent)/100; with 10 percent, 12345 becomes 1357950/100,
		// that is 13579. SQL Server reads the old newPrice values on the right of every SET, so
		// priceOne..Three keep the prices from before this change.
		data.com = new SqlCommand("update commodity set priceOne=newPriceOne,priceTwo=newPriceTwo,priceThree=newPriceThree,newPriceOne=newPriceOne*(100+@percent)/100,newPriceTwo=newPriceTwo*(100+@percent)/100,newPriceThree=newPriceThree*(100+@percent)/100,updatePriceHistory=@updatePriceHistory,userEntry=@userEntry,historyEntry=@historyEntry where storeCode=@storeCode and groupCode=@groupCode", data.con);
		data.com.Parameters.AddWithValue("@percent", percent);
		data.com.Parameters.AddWithValue("@updatePriceHistory", historys.historyFull);
		data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
		data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
		data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
		// Read directly, because the check above guarantees a group is selected.
		data.com.Parameters.AddWithValue("@groupCode", comboBox1.SelectedValue.ToString());
		data.open();
		// ExecuteNonQuery returns the number of rows the update touched, which is the goods in the
		// group.
		int count = data.com.ExecuteNonQuery();
		data.close();
		MessageBox.Show(this, "قیمت فروش " + count + " کالا تغییر کرد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
		groupBox1.Controls.AddRange(new Control[] { label1, label2, comboBox1, textBox1 });
		groupBox1.Location = new Point(9, 2);
		groupBox1.Name = "groupBox1";
		groupBox1.RightToLeft = RightToLeft.Yes;
		groupBox1.Size = new Size(562, 75);
		groupBox1.TabStop = false;
		groupBox1.Text = "تغییر قیمت فروش گروه کالا";
		label1.AutoSize = true;
		label1.Location = new Point(470, 22);
		label1.Text = "گروه کالا:";
		comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
		comboBox1.Location = new Point(260, 19);
		comboBox1.Name = "comboBox1";
		comboBox1.Size = new Size(200, 21);
		comboBox1.TabIndex = 0;
		comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
		label2.AutoSize = true;
		label2.Location = new Point(470, 48);
		label2.Text = "درصد تغییر قیمت:";
		textBox1.Location = new Point(380, 45);
		textBox1.MaxLength = 4;
		textBox1.Name = "textBox1";
		textBox1.Size = new Size(80, 21);
		textBox1.TabIndex = 1;
		button1.Location = new Point(310, 83);
		button1.Name = "button1";
		button1.Size = new Size(261, 25);
		button1.TabIndex = 2;
		button1.Text = "اعمال تغییر قیمت";
		button1.UseVisualStyleBackColor = true;
		button1.Click += button1_Click;
		button2.Location = new Point(9, 83);
		button2.Name = "button2";
		button2.Size = new Size(101, 25);
		button2.TabIndex = 3;
		button2.Text = "انصراف/خروج";
		button2.UseVisualStyleBackColor = true;
		button2.Click += button2_Click;
		dataGridView1.AllowUserToAddRows = false;
		dataGridView1.AllowUserToDeleteRows = false;
		dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		dataGridView1.BackgroundColor = Color.White;
		dataGridView1.Location = new Point(9, 114);
		dataGridView1.Name = "dataGridView1";
		dataGridView1.ReadOnly = true;
		dataGridView1.RightToLeft = RightToLeft.Yes;
		dataGridView1.Size = new Size(562, 250);
		dataGridView1.TabIndex = 4;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.Azure;
		ClientSize = new Size(580, 372);
		Controls.Add(groupBox1);
		Controls.Add(button1);
		Controls.Add(button2);
		Controls.Add(dataGridView1);
		Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "commodityPricingByGroup";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = "تعیین قیمت فروش گروهی";
		Load += commodityPricingByGroup_Load;
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		((ISupportInitialize)dataGridView1).EndInit();
		ResumeLayout(false);
	}
}
