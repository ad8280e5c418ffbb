/*
 * Collects a ticket subject and text, refuses either when blank, and posts both as JSON, together
 * with the store code and name, the user's id and full name and historys.historyFull, to the
 * "ticket" path under the support address. When taxpayerSystem.call returns an answer, its
 * "ticket" value is shown and the form closes.
 */
using System;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using accounting.Taxpayer;

namespace accounting.notice;

/// <summary>
/// A support ticket: a subject and a text, sent with the store and the user as JSON to the
/// support desk's address (taxSettings.supportAddress, set in the taxpayer-system settings).
/// </summary>
public class sendingNotice : Form
{
	private Label label1, label2;
	private TextBox textBox1, textBox2;
	private Button button1, button2;

	public sendingNotice()
	{
		InitializeComponent();
	}

	private void sendingNotice_Load(object sender, EventArgs e)
	{
		// An empty setting keeps the Azure background set in InitializeComponent.
		if (setting.formsColor != "")
		{
			BackColor = Color.FromName(setting.formsColor);
		}
	}

	private void button1_Click(object sender, EventArgs e)
	{
		// Trimming makes a subject or text of only spaces count as missing, and the trimmed values
		// are the ones sent.
		if (textBox1.Text.Trim() == "" || textBox2.Text.Trim() == "")
		{
			MessageBox.Show(this, ".لطفاً موضوع و متن تیکت را بنویسید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// The JSON keys built here are the field names the support desk receives.
		JObject ticket = new JObject { ["subject"] = textBox1.Text.Trim(), ["text"] = textBox2.Text.Trim(), ["storeCode"] = store.storeCode, ["storeName"] = store.storeName,
			["userCode"] = userAccount.userId, ["userName"] = userAccount.fullName, ["history"] = historys.historyFull };
		JObject answer = taxpayerSystem.call(this, HttpMethod.Post, taxpayerSystem.address("taxSettings", "supportAddress") + "ticket", new StringContent(ticket.ToString(), Encoding.UTF8, "application/json"));
		// On a null answer the form stays open with its text kept, so the ticket can be sent
		// again.
		if (answer != null)
		{
			MessageBox.Show(this, ".تیکت با شماره " + answer["ticket"] + " ارسال شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			Close();
		}
	}

	private void button2_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void InitializeComponent()
	{
		label1 = new Label { AutoSize = true, Location = new Point(400, 15), Text = "موضوع:" };
		textBox1 = new TextBox { Location = new Point(12, 12), Size = new Size(380, 21), MaxLength = 150 };
		label2 = new Label { AutoSize = true, Location = new Point(400, 45), Text = "متن:" };
		textBox2 = new TextBox { Location = new Point(12, 42), Size = new Size(380, 200), Multiline = true, ScrollBars = ScrollBars.Vertical };
		button1 = new Button { Location = new Point(272, 252), Size = new Size(120, 25), Text = "ارسال" };
		button2 = new Button { Location = new Point(146, 252), Size = new Size(120, 25), Text = "انصراف/خروج" };
		SuspendLayout();
		button1.Click += button1_Click;
		button2.Click += button2_Click;
		Controls.AddRange(new Control[] { label1, textBox1, label2, textBox2, button1, button2 });
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.Azure;
		ClientSize = new Size(460, 290);
		Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		Name = "sendingNotice";
		RightToLeft = RightToLeft.Yes;
		StartPosition = FormStartPosition.CenterScreen;
		Text = "ارسال تیکت";
		Load += sendingNotice_Load;
		ResumeLayout(false);
		PerformLayout();
	}
}
