using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.basicInformation;

/// <summary>
/// Assigns a discount group (table discount) to goods: the rows selected in the list of the
/// store's goods get the chosen group in commodity.discountCode.
/// </summary>
public class listOfDiscountForAllocation : Form
{
	private GroupBox groupBox1;

	private Label label1;

	private ComboBox comboBox1;

	private Button button1;

	private Button button2;

	private DataGridView dataGridView1;

	private IContainer components = null;

	public listOfDiscountForAllocation()
	{
		InitializeComponent();
	}

	private void listOfDiscountForAllocation_Load(object sender, EventArgs e)
	{
		if (setting.formsColor != "")
		{
			BackColor = Color.FromName(setting.formsColor);
		}
		DataTable discounts = new DataTable();
		using (SqlDataAdapter adapter = new SqlDataAdapter("select code,title from discount where storeCode=@storeCode and status=1 order by code", data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			adapter.Fill(discounts);
		}
		comboBox1.DataSource = discounts;
		comboBox1.DisplayMember = "title";
		comboBox1.ValueMember = "code";
		comboBox1.SelectedIndex = -1;
		grid();
	}

	/// <summary>
	/// Lists the store's goods with the discount group each one has.
	/// </summary>
	private void grid()
	{
		DataTable table = new DataTable();
		using (SqlDataAdapter adapter = new SqlDataAdapter("select c.code,c.name,c.discountCode,d.title as discountTitle from commodity c left join discount d on d.storeCode=c.storeCode and d.code=c.discountCode where c.storeCode=@storeCode order by c.code", data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			adapter.Fill(table);
		}
		dataGridView1.DataSource = table;
		dataGridView1.Columns["code"].HeaderText = "کد کالا";
		dataGridView1.Columns["name"].HeaderText = "نام کالا";
		dataGridView1.Columns["discountCode"].HeaderText = "کد گروه تخفیف";
		dataGridView1.Columns["discountTitle"].HeaderText = "گروه تخفیف";
		dataGridView1.Columns["name"].Width = 250;
		dataGridView1.ClearSelection();
	}

	private void button1_Click(object sender, EventArgs e)
	{
		if (comboBox1.SelectedIndex < 0 | dataGridView1.SelectedRows.Count == 0)
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! گروه تخفیف و کالاهای مورد نظر را انتخاب کنید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		data.open();
		foreach (DataGridViewRow row in dataGridView1.SelectedRows)
		{
			data.com = new SqlCommand("update commodity set discountCode=@discountCode,userEntry=@userEntry,historyEntry=@historyEntry where storeCode=@storeCode and code=@code", data.con);
			data.com.Parameters.AddWithValue("@discountCode", comboBox1.SelectedValue.ToString());
			data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
			data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
			data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
			data.com.Parameters.AddWithValue("@code", row.Cells["code"].Value);
			data.com.ExecuteNonQuery();
		}
		data.close();
		MessageBox.Show(this, ".تخصیص تخفیف به کالا با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
		comboBox1 = new ComboBox();
		button1 = new Button();
		button2 = new Button();
		dataGridView1 = new DataGridView();
		groupBox1.SuspendLayout();
		((ISupportInitialize)dataGridView1).BeginInit();
		SuspendLayout();
		groupBox1.Controls.Add(label1);
		groupBox1.Controls.Add(comboBox1);
		groupBox1.Location = new Point(9, 2);
		groupBox1.Name = "groupBox1";
		groupBox1.RightToLeft = RightToLeft.Yes;
		groupBox1.Size = new Size(639, 50);
		groupBox1.TabIndex = 0;
		groupBox1.TabStop = false;
		groupBox1.Text = "تخصیص تخفیف به کالاهای انتخاب شده";
		label1.AutoSize = true;
		label1.Location = new Point(510, 23);
		label1.Name = "label1";
		label1.Text = "گروه تخفیف:";
		comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
		comboBox1.Location = new Point(227, 20);
		comboBox1.Name = "comboBox1";
		comboBox1.Size = new Size(280, 21);
		comboBox1.TabIndex = 1;
		button1.Location = new Point(187, 56);
		button1.Name = "button1";
		button1.Size = new Size(254, 25);
		button1.TabIndex = 2;
		button1.Text = "تخصیص تخفیف";
		button1.UseVisualStyleBackColor = true;
		button1.Click += button1_Click;
		button2.Location = new Point(87, 56);
		button2.Name = "button2";
		button2.Size = new Size(101, 25);
		button2.TabIndex = 3;
		button2.Text = "انصراف/خروج";
		button2.UseVisualStyleBackColor = true;
		button2.Click += button2_Click;
		dataGridView1.AllowUserToAddRows = false;
		dataGridView1.AllowUserToDeleteRows = false;
		dataGridView1.BackgroundColor = Color.White;
		dataGridView1.Location = new Point(9, 87);
		dataGridView1.Name = "dataGridView1";
		dataGridView1.ReadOnly = true;
		dataGridView1.RightToLeft = RightToLeft.Yes;
		dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		dataGridView1.Size = new Size(639, 350);
		dataGridView1.TabIndex = 4;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.Azure;
		ClientSize = new Size(660, 445);
		Controls.Add(groupBox1);
		Controls.Add(button1);
		Controls.Add(button2);
		Controls.Add(dataGridView1);
		Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		Name = "listOfDiscountForAllocation";
		StartPosition = FormStartPosition.CenterScreen;
		Text = "تخصیص تخفیف به کالا";
		Load += listOfDiscountForAllocation_Load;
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		((ISupportInitialize)dataGridView1).EndInit();
		ResumeLayout(false);
	}
}
