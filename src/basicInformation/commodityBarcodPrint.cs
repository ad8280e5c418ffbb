/*
 * Lets the user pick an active goods item of the current store, then one of its non-blank
 * barcodes, shows that barcode as a Code 128 preview and sends a one-row label to the report. The
 * load fills a table whose row order matches the first combo, so selected indexes are used
 * directly as row indexes. Choosing an item refills the barcode list, which selects its first
 * entry and redraws the preview. The print button draws the picture again for the report on every
 * run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;

namespace accounting.basicInformation;

/// <summary>
/// Prints barcode labels of a goods item: one of its barcodes (barcodeOne..Five) drawn as a
/// Code 128 picture with ZXing, its name and first sale price, through a report. The number of
/// copies starts at setting.barcodeCount.
/// </summary>
public class commodityBarcodPrint : Form
{
	private GroupBox groupBox1;

	private Label label1, label2, label3;

	private ComboBox comboBox1, comboBox2;

	private TextBox textBox1;

	private PictureBox pictureBox1;

	private Button button1;

	private Button button2;

	private FastReport.Report barcodeReport;

	/// <summary>
	/// Rows are read by the first combo's SelectedIndex, so this table must stay the combo's
	/// unsorted DataSource.
	/// </summary>
	private DataTable commodities = new DataTable();

	private IContainer components = null;

	public commodityBarcodPrint()
	{
		InitializeComponent();
	}

	private void commodityBarcodPrint_Load(object sender, EventArgs e)
	{
		if (setting.formsColor != "")
		{
			BackColor = Color.FromName(setting.formsColor);
		}
		// A stored count of zero or less still shows 1; for example, barcodeCount -3 gives "1".
		textBox1.Text = Math.Max(1, setting.barcodeCount).ToString();
		using (SqlDataAdapter adapter = new SqlDataAdapter("select code,name,newPriceOne,barcodeOne,barcodeTwo,barcodeThree,barcodeFour,barcodeFive from commodity where storeCode=@storeCode and status=1 order by name", data.con))
		{
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			adapter.Fill(commodities);
		}
		comboBox1.DisplayMember = "name";
		comboBox1.ValueMember = "code";
		comboBox1.DataSource = commodities;
		// Starts with no item chosen, so the change handler only clears the barcode list.
		comboBox1.SelectedIndex = -1;
	}

	/// <summary>
	/// Offers the barcodes the chosen item has.
	/// </summary>
	private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Clearing first means a deselected item leaves no barcodes from the previous one.
		comboBox2.Items.Clear();
		if (comboBox1.SelectedIndex < 0)
		{
			return;
		}
		DataRow row = commodities.Rows[comboBox1.SelectedIndex];
		foreach (string column in new string[] { "barcodeOne", "barcodeTwo", "barcodeThree", "barcodeFour", "barcodeFive" })
		{
			if (row[column].ToString().Trim() != "")
			{
				comboBox2.Items.Add(row[column].ToString().Trim());
			}
		}
		// Selecting index 0 fires comboBox2's handler, which draws the preview; with no barcodes
		// the old picture is removed here instead.
		if (comboBox2.Items.Count > 0)
		{
			comboBox2.SelectedIndex = 0;
		}
		else
		{
			pictureBox1.Image = null;
		}
	}

	private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
	{
		pictureBox1.Image = comboBox2.SelectedIndex < 0 ? null : barcode(comboBox2.Text);
	}

	/// <summary>
	/// Each call builds a new 300 by 100 pixel bitmap with a 10 pixel margin.
	/// </summary>
	private static Bitmap barcode(string text)
	{
		BarcodeWriter writer = new BarcodeWriter
		{
			Format = BarcodeFormat.CODE_128,
			Options = new EncodingOptions { Width = 300, Height = 100, Margin = 10 }
		};
		return writer.Write(text);
	}

	private void button1_Click(object sender, EventArgs e)
	{
		// Both combos need a choice, so an item without barcodes never gets past this check.
		if (comboBox1.SelectedIndex < 0 | comboBox2.SelectedIndex < 0)
		{
			MessageBox.Show(this, ".لطفاً کالایی را که بارکد دارد انتخاب کنید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// Accepts whole numbers from 1 up; the box allows four characters, so the most is 9999.
		if (!int.TryParse(textBox1.Text.Trim(), out int copies) || copies < 1)
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! تعداد چاپ به درستی وارد نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		DataRow row = commodities.Rows[comboBox1.SelectedIndex];
		DataTable label = new DataTable();
		label.Columns.Add("code");
		label.Columns.Add("name");
		label.Columns.Add("barcode");
		label.Columns.Add("price");
		label.Rows.Add(row["code"].ToString(), row["name"].ToString(), comboBox2.Text, simicalon.space(row["newPriceOne"].ToString()));
		barcodeReport.SetParameterValue("storeName", store.storeName);
		barcodeReport.SetParameterValue("commodityName", row["name"].ToString());
		barcodeReport.SetParameterValue("barcode", comboBox2.Text);
		barcodeReport.SetParameterValue("price", simicalon.space(row["newPriceOne"].ToString()));
		FastReport.PictureObject picture = barcodeReport.FindObject("Picture1") as FastReport.PictureObject;
		// The report design must contain a picture object named Picture1, which gets a freshly
		// drawn barcode here.
		picture.Image = barcode(comboBox2.Text);
		barcodeReport.RegisterData(label, "commodityBarcode");
		if (setting.showPreviewPrint)
		{
			barcodeReport.Show();
		}
		else
		{
			barcodeReport.PrintSettings.ShowDialog = false;
			// The copy count only applies on this direct path, which also skips the printer
			// dialog.
			barcodeReport.PrintSettings.Copies = copies;
			barcodeReport.Print();
		}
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
		label1 = new Label(); label2 = new Label(); label3 = new Label();
		comboBox1 = new ComboBox();
		comboBox2 = new ComboBox();
		textBox1 = new TextBox();
		pictureBox1 = new PictureBox();
		button1 = new Button();
		button2 = new Button();
		barcodeReport = new FastReport.Report();
		groupBox1.SuspendLayout();
		((ISupportInitialize)pictureBox1).BeginInit();
		((ISupportInitialize)barcodeReport).BeginInit();
		SuspendLayout();
		groupBox1.Controls.AddRange(new Control[] { label1, label2, label3, comboBox1, comboBox2, textBox1, pictureBox1 });
		groupBox1.Location = new Point(9, 2);
		groupBox1.Name = "groupBox1";
		groupBox1.RightToLeft = RightToLeft.Yes;
		groupBox1.Size = new Size(442, 230);
		groupBox1.TabStop = false;
		groupBox1.Text = "چاپ بارکد کالا";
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
		label2.Text = "بارکد:";
		comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
		comboBox2.Location = new Point(180, 45);
		comboBox2.Name = "comboBox2";
		comboBox2.Size = new Size(170, 21);
		comboBox2.TabIndex = 1;
		comboBox2.SelectedIndexChanged += comboBox2_SelectedIndexChanged;
		label3.AutoSize = true;
		label3.Location = new Point(360, 74);
		label3.Text = "تعداد چاپ:";
		textBox1.Location = new Point(270, 71);
		textBox1.MaxLength = 4;
		textBox1.Name = "textBox1";
		textBox1.Size = new Size(80, 21);
		textBox1.TabIndex = 2;
		pictureBox1.BackColor = Color.White;
		pictureBox1.BorderStyle = BorderStyle.FixedSingle;
		pictureBox1.Location = new Point(50, 100);
		pictureBox1.Name = "pictureBox1";
		pictureBox1.Size = new Size(300, 120);
		pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
		button1.Location = new Point(190, 238);
		button1.Name = "button1";
		button1.Size = new Size(261, 25);
		button1.TabIndex = 3;
		button1.Text = "چاپ بارکد";
		button1.UseVisualStyleBackColor = true;
		button1.Click += button1_Click;
		button2.Location = new Point(9, 238);
		button2.Name = "button2";
		button2.Size = new Size(101, 25);
		button2.TabIndex = 4;
		button2.Text = "انصراف/خروج";
		button2.UseVisualStyleBackColor = true;
		button2.Click += button2_Click;
		barcodeReport.NeedRefresh = false;
		barcodeReport.Tag = null;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.Azure;
		ClientSize = new Size(460, 270);
		Controls.Add(groupBox1);
		Controls.Add(button1);
		Controls.Add(button2);
		Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "commodityBarcodPrint";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = "چاپ بارکد کالا";
		Load += commodityBarcodPrint_Load;
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		((ISupportInitialize)pictureBox1).EndInit();
		((ISupportInitialize)barcodeReport).EndInit();
		ResumeLayout(false);
	}
}
