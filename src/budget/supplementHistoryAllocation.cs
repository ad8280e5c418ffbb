/*
 * Amends an existing allocation: adds an amount to it and moves its end later. It reuses the base
 * form with the store's allocations as the choices, keyed by their id. Picking an allocation loads
 * its period into the date boxes. register first records the change in budgetSupplement and then
 * updates budgetAllocation.
 */
using System;
using System.Data;

namespace accounting.budget;

/// <summary>
/// The budget supplement: adds an amount to an allocation or moves the end of its period
/// later, and keeps what it changed in budgetSupplement.
/// </summary>
public class supplementHistoryAllocation : budgetAllocation
{
	/// <summary>
	/// The code column is the allocation id; it is converted to a string so that + joins it into
	/// the caption instead of adding numbers.
	/// </summary>
	public supplementHistoryAllocation() : base("متمم بودجه", "بودجه:", "مبلغ متمم:",
		"select b.id as code,c.title,b.fromHistory,b.toHistory from budgetAllocation b left join codingAccounting c on c.code=b.headingCode where b.storeCode=@storeCode order by b.id",
		"Convert(code, 'System.String') + ' - ' + title + ' (' + fromHistory + ' - ' + toHistory + ')'")
	{
		// The start of the period cannot be edited; only the end can move.
		textBox1.ReadOnly = true;
		label3.Text = "پایان دوره:";
		comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
	}

	/// <summary>
	/// This also fires when the base Load binds the list, so the first allocation's period replaces
	/// the financial-year defaults.
	/// </summary>
	private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (comboBox1.SelectedItem is DataRowView row)
		{
			textBox1.Text = row["fromHistory"].ToString();
			textBox2.Text = row["toHistory"].ToString();
		}
	}

	protected override string register(long amount)
	{
		// The current end comes from the row as it was loaded, not from a new read.
		string end = ((DataRowView)comboBox1.SelectedItem)["toHistory"].ToString();
		if (string.CompareOrdinal(textBox2.Text.Trim(), end) < 0)
			return ".پایان دوره بودجه را نمی توان زودتر کرد";
		// A zero amount is accepted only when the end moves; with neither change there is nothing
		// to write.
		if (amount == 0 && textBox2.Text.Trim() == end)
			return ".مبلغ متمم یا پایان تازه دوره را وارد کنید";
		// The history row is inserted before the update so that oldToHistory takes the end as it
		// was before this change.
		run("insert into budgetSupplement (storeCode,allocationId,amount,oldToHistory,toHistory,info,userEntry,historyEntry) select storeCode,id,@amount,toHistory,@toHistory,@info,@userEntry,@historyEntry from budgetAllocation where storeCode=@storeCode and id=@code", amount);
		run("update budgetAllocation set amount=amount+@amount,toHistory=@toHistory where storeCode=@storeCode and id=@code", amount);
		return null;
	}
}
