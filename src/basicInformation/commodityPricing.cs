/*
 * Loads every goods item of the current store, not only active ones, into a combo. It shows the
 * chosen item's three current prices and its last price-change date, and saves new prices. Rows
 * are looked up by the combo's SelectedIndex, which works because the combo is bound to the
 * unsorted table. Each successful save reloads the list and clears the fields, so a second save
 * needs a fresh choice.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.basicInformation;

/// <summary>
/// Sets the three sale prices of one goods item. The prices in force are newPriceOne..Three
/// (the ones commoditysMenu and the invoices read); on a change the previous ones move to
/// priceOne..Three and updatePriceHistory records the date.
/// </summary>
public class commodityPricing : Form
{
	private GroupBox groupBox1;

	private Label label1, label2, label3, label4, label5;

	private ComboBox comboBox1;

	private TextBox textBox1, textBox2, textBox3;

	private Button button1;

	private Button button2;

	private DataTable commodities = new DataTable();

	private IContainer components = null;

	public commodityPricing()
	{
		InitializeComponent();
	}

	private void commodityPricing_Load(object sender, EventArgs e)
	{
		if (setting.formsColor != "")
		{
			BackColor = Color.FromName(setting.formsColor);
		}
		load();
	}

	private void load()
	{
		// A new table is made each time, so a reload doesn't append to the old rows.
		commodities = new DataTable();
		using (SqlDataAdapter adapter = new SqlDataAdapter("select code,name,newPriceOne,newPriceTwo,newPriceThree,updatePriceHistory from commodity where storeCode=@storeCode order by name", data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			adapter.Fill(commodities);
		}
		comboBox1.DisplayMember = "name";
		comboBox1.ValueMember = "code";
		comboBox1.DataSource = commodities;
		comboBox1.SelectedIndex = -1;
		// Setting DataSource can fire the selection handler and fill the boxes, so they are
		// cleared after binding.
		textBox1.Text = "";
		textBox2.Text = "";
		textBox3.Text = "";
		label5.Text = "";
	}

	private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Index -1 comes from load(), and the boxes are then left as they are.
		if (comboBox1.SelectedIndex < 0)
		{
			return;
		}
		DataRow row = commodities.Rows[comboBox1.SelectedIndex];
		textBox1.Text = row["newPriceOne"].ToString();
		textBox2.Text = row["newPriceTwo"].ToString();
		textBox3.Text = row["newPriceThree"].ToString();
		label5.Text = "آخرین تغییر قیمت: " + row["updatePriceHistory"];
	}

	private void button1_Click(object sender, EventArgs e)
	{
		// Only the first price is required; the second and third may be blank.
		if (comboBox1.SelectedIndex < 0 | simicalon.remove(textBox1.Text.Trim()) == "")
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! برخی فیلد ها برای تعیین قیمت فروش تکمیل نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// A failed parse leaves 0, so a blank second or third price is saved as 0.
		long.TryParse(simicalon.remove(textBox2.Text.Trim()), out long priceTwo);
		long.TryParse(simicalon.remove(textBox3.Text.Trim()), out long priceThree);
		// A non-numeric first price or any negative price is refused; for example, "-500" in the
		// third box stops the save.
		if (!long.TryParse(simicalon.remove(textBox1.Text.Trim()), out long priceOne) | priceOne < 0 | priceTwo < 0 | priceThree < 0)
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! قیمت ها به درستی وارد نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// SQL Server evaluates every right-hand side of SET against the row before the update, so
		// priceOne..Three receive the prices that were in force until now.
		data.com = new SqlCommand("update commodity set priceOne=newPriceOne,priceTwo=newPriceTwo,priceThree=newPriceThree,newPriceOne=@newPriceOne,newPriceTwo=@newPriceTwo,newPriceThree=@newPriceThree,updatePriceHistory=@updatePriceHistory,userEntry=@userEntry,historyEntry=@historyEntry where storeCode=@storeCode and code=@code", data.con);
		data.com.Parameters.AddWithValue("@newPriceOne", priceOne);
		data.com.Parameters.AddWithValue("@newPriceTwo", priceTwo);
		data.com.Parameters.AddWithValue("@newPriceThree", priceThree);
		data.com.Parameters.AddWithValue("@updatePriceHistory", historys.historyFull);
		data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
		data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
		data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
		// The item code is sent as an integer, taken from the combo's ValueMember.
		data.com.Parameters.AddWithValue("@code", Convert.ToInt32(comboBox1.SelectedValue));
		data.open();
		data.com.ExecuteNonQuery();
		data.close();
		MessageBox.Show(this, ".تعیین قیمت فروش کالای " + comboBox1.Text + " با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		load();
	}

	/// <summary>
	/// All three price boxes share this handler, and sender tells which box to reformat.
	/// </summary>
	private void price_TextChanged(object sender, EventArgs e)
	{
		simicalon.space((TextBox)sender);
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
		label1 = new Label(); label2 = new Label(); label3 = new Label(); label4 = new Label(); label5 = new Label();
		comboBox1 = new ComboBox();
		textBox1 = new TextBox(); textBox2 = new TextBox(); textBox3 = new TextBox();
		button1 = new Button();
		button2 = new Button();
		groupBox1.SuspendLayout();
		SuspendLayout();
		groupBox1.Controls.AddRange(new Control[] { label1, label2, label3, label4, label5, comboBox1, textBox1, textBox2, textBox3 });
		groupBox1.Location = new Point(9, 2);
		groupBox1.Name = "groupBox1";
		groupBox1.RightToLeft = RightToLeft.Yes;
		groupBox1.Size = new Size(442, 150);
		groupBox1.TabStop = false;
		groupBox1.Text = "قیمت فروش کالا";
		label1.AutoSize = true;
		label1.Location = new Point(360, 22);
		label1.Text = "کالا:";
		comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
		comboBox1.Location = new Point(20, 19);
		comboBox1.Name = "comboBox1";
		comboBox1.Size = new Size(330, 21);
		comboBox1.TabIndex = 0;
		comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
		label2.AutoSize = true;
		label2.Location = new Point(360, 48);
		label2.Text = "قیمت فروش اول:";
		textBox1.Location = new Point(200, 45);
		textBox1.Name = "textBox1";
		textBox1.Size = new Size(150, 21);
		textBox1.TabIndex = 1;
		textBox1.TextChanged += price_TextChanged;
		label3.AutoSize = true;
		label3.Location = new Point(360, 74);
		label3.Text = "قیمت فروش دوم:";
		textBox2.Location = new Point(200, 71);
		textBox2.Name = "textBox2";
		textBox2.Size = new Size(150, 21);
		textBox2.TabIndex = 2;
		textBox2.TextChanged += price_TextChanged;
		label4.AutoSize = true;
		label4.Location = new Point(360, 100);
		label4.Text = "قیمت فروش سوم:";
		textBox3.Location = new Point(200, 97);
		textBox3.Name = "textBox3";
		textBox3.Size = new Size(150, 21);
		textBox3.TabIndex = 3;
		textBox3.TextChanged += price_TextChanged;
		label5.AutoSize = true;
		label5.Location = new Point(200, 126);
		label5.Name = "label5";
		button1.Location = new Point(190, 158);
		button1.Name = "button1";
		button1.Size = new Size(261, 25);
		button1.TabIndex = 4;
		button1.Text = "ثبت قیمت فروش";
		button1.UseVisualStyleBackColor = true;
		button1.Click += button1_Click;
		button2.Location = new Point(9, 158);
		button2.Name = "button2";
		button2.Size = new Size(101, 25);
		button2.TabIndex = 5;
		button2.Text = "انصراف/خروج";
		button2.UseVisualStyleBackColor = true;
		button2.Click += button2_Click;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.Azure;
		ClientSize = new Size(460, 190);
		Controls.Add(groupBox1);
		Controls.Add(button1);
		Controls.Add(button2);
		Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "commodityPricing";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = "تعیین قیمت فروش کالا";
		Load += commodityPricing_Load;
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		ResumeLayout(false);
	}
}
