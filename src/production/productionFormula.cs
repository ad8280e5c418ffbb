/*
 * Edits one production formula, stored as one row per input that repeats the title and product.
 * Saving rewrites every row of the formula, and Load reads them back into lines.
 */
using System;
using System.Data;
using accounting.treasury;

namespace accounting.production
{
    /// <summary>A production formula: a title, a product and the inputs with their counts and
    /// units that one unit of the product takes, one row per input in productionFormula. Set
    /// formulaCode before Show to edit or delete a formula.</summary>
    public class productionFormula : productionCommodity
    {
        public productionFormula() : base("ایجاد فرمول تولید", "definition")
        {
        }

        protected override void load()
        {
            // The title and product are taken from the first row, since every row of a formula
            // repeats them.
            lines = formula(formulaCode);
            if (lines.Rows.Count == 0)
                return;
            DataRow first = lines.Rows[0];
            textBox4.Text = first["title"].ToString();
            textBox6.Text = first["commodityProduct"].ToString();
            textBox7.Text = first["productName"].ToString();
            // The delete button is shown only when a saved formula was found.
            button5.Visible = true;
        }

        protected override void save(bool finish)
        {
            DataRow made = product(textBox6.Text);
            // The product must exist, there must be at least one input line and the title must not
            // be empty.
            if (made == null || lines.Rows.Count == 0 || textBox4.Text.Trim() == "")
            {
                message("عنوان، محصول و مواد فرمول را کامل وارد کنید");
                return;
            }
            // A new formula takes the highest number plus one; for example, a highest of 7 gives
            // 8, and an empty table gives 1.
            if (formulaCode == 0)
                formulaCode = Convert.ToInt32(treasuryData.read("select coalesce(max(formulaCode),0)+1 from productionFormula where storeCode=@storeCode").Rows[0][0]);
            // The old rows are deleted before all lines are inserted again, so an edit replaces
            // the whole formula.
            delete();
            // Name and units come from the commodity table, so an input code that is not found
            // there inserts no row for that line.
            foreach (DataRow line in lines.Rows)
                treasuryData.run("insert into productionFormula (storeCode,formulaCode,title,commodityProduct,productName,commodityCode,commodity,counts,kind,kind2,userEntry,historyEntry) select @storeCode,@p0,@p1,@p2,@p3,code,name,@p5,kind,kind2,@userEntry,@historyEntry from commodity where storeCode=@storeCode and code=@p4",
                    formulaCode, textBox4.Text.Trim(), made["code"], made["name"], line["commodityCode"], line["counts"]);
            saved(string.Format(".فرمول تولید شماره {0} با موفقیت ثبت شد", formulaCode));
            // Reset to 0 so the next save starts a new formula.
            formulaCode = 0;
        }

        protected override void delete()
        {
            // Removes every row of the current formula number; save calls it before rewriting.
            treasuryData.run("delete from productionFormula where storeCode=@storeCode and formulaCode=@p0", formulaCode);
        }
    }
}
