using System;
using System.Windows.Forms;

namespace accounting.edit
{
    /// <summary>
    /// The pickers of «ویرایشات»: the saved records of one kind in a date range, filtered by party
    /// or number. A double-click opens the chosen record in the screen that created it, in its
    /// edit mode (open makes that screen with the record's trackingCode set); the screen refuses
    /// a confirmed record or a closed period. Each picker is a constructor call.
    /// </summary>
    public class editList : operations.factorList
    {
        private readonly Func<string, Form> open;

        /// <summary>The saved invoices of the type (factors).</summary>
        protected editList(string text, string type, Func<string, Form> open) : base(text, type, "1")
        {
            this.open = open;
        }

        /// <summary>Other records: query has a trackingCode column and may use @p0 for type.</summary>
        protected editList(string text, string type, string query, string filterCaption, string[] sums, Func<string, Form> open, params string[] headers) : base(text, type, "", query, filterCaption, sums, headers)
        {
            this.open = open;
        }

        protected override void pick(DataGridViewRow row)
        {
            using (Form form = open(row.Cells["trackingCode"].Value.ToString()))
                form.ShowDialog(this);
            grid();
        }
    }
}
