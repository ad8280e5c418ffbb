using System;
using System.Windows.Forms;

namespace accounting.production
{
    /// <summary>The production formulas; a double-click opens one to edit or delete it.</summary>
    public class listOfProductionFormulaForEdit : listOfProductionFormula
    {
        public listOfProductionFormulaForEdit() : base("ویرایش فرمول تولید")
        {
        }

        protected override void pick(DataGridViewRow row)
        {
            using (productionFormula form = new productionFormula { formulaCode = Convert.ToInt32(row.Cells["formulaCode"].Value) })
                form.ShowDialog(this);
            grid();
        }
    }
}
