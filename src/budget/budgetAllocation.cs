/*
 * Gives a subsidiary heading a budget amount for a period inside the financial year. On load, the
 * form fills the combo box from choicesQuery and gives each row a display caption built with
 * captionExpression. Save checks the heading, the amount and both dates in button1_Click, then
 * hands the amount to the virtual register. register writes through run, which binds every value
 * on the screen to a fresh data.com. A subclass can supply its own captions and query and override
 * register, and the validation and closing steps are reused unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.budget;

/// <summary>
/// Allocates an amount to a subsidiary heading for a period (budgetAllocation). A heading has
/// one allocation for a period; more goes through the supplement, which is this form over the
/// allocations (supplementHistoryAllocation).
/// </summary>
public class budgetAllocation : Form
{
	protected Label label1, label2, label3, label4, label5;
	protected ComboBox comboBox1;
	protected TextBox textBox1, textBox2, textBox3, textBox4;
	protected Button button1, button2;
	/// <summary>
	/// Both are set once by the constructor and read when the form loads, so a subclass decides
	/// which rows are offered and how each one is shown.
	/// </summary>
	private readonly string choicesQuery, captionExpression;

	public budgetAllocation() : this("تخصیص بودجه", "سرفصل:", "مبلغ بودجه:",
		"select code,title from codingAccounting where level=3 order by code", "code + ' ' + title")
	{
	}

	/// <param name="choicesQuery">rows of the combo box, with a code column (@storeCode bound)</param>
	/// <param name="captionExpression">the DataColumn expression each row shows</param>
	protected budgetAllocation(string text, string choiceCaption, string amountCaption, string choicesQuery, string captionExpression)
	{
		InitializeComponent();
		// Uses the runtime type, so a subclass form gets its own Name and not budgetAllocation.
		Name = GetType().Name;
		Text = text;
		label1.Text = choiceCaption;
		label4.Text = amountCaption;
		this.choicesQuery = choicesQuery;
		this.captionExpression = captionExpression;
	}

	private void budgetAllocation_Load(object sender, EventArgs e)
	{
		if (setting.formsColor != "")
		{
			BackColor = Color.FromName(setting.formsColor);
		}
		// These year bounds are set before the combo box is bound at the end of this method, so a
		// SelectedIndexChanged handler that fires on binding can overwrite them.
		textBox1.Text = FinancialYear.beginHistoryOfFinancialYear;
		textBox2.Text = FinancialYear.endHistoryOffFinancialYear;
		DataTable rows = new DataTable();
		using (SqlDataAdapter adapter = new SqlDataAdapter(choicesQuery, data.con))
		{
			// @storeCode is always bound, even when the query does not use it, so any query passed
			// in may filter by store.
			adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
			adapter.Fill(rows);
		}
		// A computed column must be added after Fill so the columns named in the expression
		// already exist; the combo box shows this column.
		rows.Columns.Add("caption", typeof(string), captionExpression);
		comboBox1.DisplayMember = "caption";
		comboBox1.ValueMember = "code";
		// The DataSource is assigned last, after DisplayMember and ValueMember, so the list binds
		// with both in place.
		comboBox1.DataSource = rows;
	}

	private void textBox3_TextChanged(object sender, EventArgs e)
	{
		// Reformats the amount box on every edit; button1_Click passes the text back through
		// simicalon.remove before parsing.
		simicalon.space(textBox3);
	}

	/// <summary>
	/// A date counts as in the year only if it is exactly 10 characters long and
	/// FinancialYear.CheckHistory accepts it; a FormatException from that check also counts as
	/// outside. The fixed length lets button1_Click compare two dates as plain ordinal strings.
	/// </summary>
	private static bool inYear(string history)
	{
		try
		{
			return history.Length == 10 && FinancialYear.CheckHistory(history);
		}
		catch (FormatException)
		{
			return false;
		}
	}

	private void button1_Click(object sender, EventArgs e)
	{
		long amount;
		// A blank amount is read as "0". Negative or unparsable amounts are refused, and so is a
		// start that sorts after the end. A zero amount is left for register to decide.
		if (comboBox1.SelectedValue == null || !long.TryParse(simicalon.remove(textBox3.Text.Trim() == "" ? "0" : textBox3.Text.Trim()), out amount) || amount < 0
			|| !inYear(textBox1.Text.Trim()) || !inYear(textBox2.Text.Trim()) || string.CompareOrdinal(textBox1.Text.Trim(), textBox2.Text.Trim()) > 0)
		{
			MessageBox.Show(this, ".لطفاً دقت کنید ! سرفصل، مبلغ و دوره ای در سال مالی لازم است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// register returns the refusal text, or null after it has written.
		string refusal = register(amount);
		if (refusal != null)
		{
			MessageBox.Show(this, refusal, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		MessageBox.Show(this, "." + Text + " با موفقیت ثبت شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		// The form closes only after a successful write, so any refusal keeps the entry on screen.
		Close();
	}

	/// <summary>Writes the entry; returns why it was refused, or null.</summary>
	protected virtual string register(long amount)
	{
		if (amount == 0)
			return ".مبلغ بودجه را وارد کنید";
		// Two periods overlap when the stored start is not after the new end and the stored end is
		// not before the new start. For example, a stored period 01/01–06/31 and a new one
		// 06/01–12/29 overlap, so the insert is refused.
		if (Convert.ToInt32(run("select count(*) from budgetAllocation where storeCode=@storeCode and headingCode=@code and fromHistory<=@toHistory and toHistory>=@fromHistory", amount)) > 0)
			return ".برای این سرفصل در این دوره بودجه تخصیص داده شده است؛ افزودن به آن با متمم بودجه است";
		run("insert into budgetAllocation (storeCode,headingCode,fromHistory,toHistory,amount,info,userEntry,historyEntry) values (@storeCode,@code,@fromHistory,@toHistory,@amount,@info,@userEntry,@historyEntry)", amount);
		return null;
	}

	/// <summary>Runs sql with the screen's values: @code (the choice), @fromHistory, @toHistory,
	/// @amount, @info, @storeCode, @userEntry, @historyEntry.</summary>
	protected object run(string sql, long amount)
	{
		data.com = new SqlCommand(sql, data.con);
		// The selected value is a heading code here, and whatever the subclass query puts in its
		// code column there.
		data.com.Parameters.AddWithValue("@code", comboBox1.SelectedValue);
		data.com.Parameters.AddWithValue("@fromHistory", textBox1.Text.Trim());
		data.com.Parameters.AddWithValue("@toHistory", textBox2.Text.Trim());
		data.com.Parameters.AddWithValue("@amount", amount);
		data.com.Parameters.AddWithValue("@info", textBox4.Text.Trim());
		data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
		data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
		data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
		data.open();
		object result = data.com.ExecuteScalar();
		data.close();
		return result;
	}

	private void button2_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// The amount label and the combo box label are left without text here, because the constructor
	/// fills them from its arguments.
	/// </summary>
	private void InitializeComponent()
	{
		label1 = new Label { AutoSize = true, Location = new Point(330, 15) };
		comboBox1 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Size = new Size(310, 21) };
		label2 = new Label { AutoSize = true, Location = new Point(330, 45), Text = "از تاریخ:" };
		textBox1 = new TextBox { Location = new Point(222, 42), MaxLength = 10, Size = new Size(100, 21) };
		label3 = new Label { AutoSize = true, Location = new Point(150, 45), Text = "تا تاریخ:" };
		textBox2 = new TextBox { Location = new Point(12, 42), MaxLength = 10, Size = new Size(100, 21) };
		label4 = new Label { AutoSize = true, Location = new Point(330, 75) };
		textBox3 = new TextBox { Location = new Point(12, 72), Size = new Size(310, 21) };
		label5 = new Label { AutoSize = true, Location = new Point(330, 105), Text = "توضیحات:" };
		textBox4 = new TextBox { Location = new Point(12, 102), Size = new Size(310, 21), MaxLength = 250 };
		button1 = new Button { Location = new Point(202, 138), Size = new Size(120, 25), Text = "ثبت" };
		button2 = new Button { Location = new Point(76, 138), Size = new Size(120, 25), Text = "انصراف/خروج" };
		SuspendLayout();
		textBox3.TextChanged += textBox3_TextChanged;
		button1.Click += button1_Click;
		button2.Click += button2_Click;
		Controls.AddRange(new Control[] { label1, comboBox1, label2, textBox1, label3, textBox2, label4, textBox3, label5, textBox4, button1, button2 });
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.Azure;
		ClientSize = new Size(420, 176);
		Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		RightToLeft = RightToLeft.Yes;
		StartPosition = FormStartPosition.CenterScreen;
		Load += budgetAllocation_Load;
		ResumeLayout(false);
		PerformLayout();
	}
}
