/*
 * Lists cheques due in the date range, sharing checkOperation's query and headers, and adds a
 * second grid under the first for one cheque's status history. The flag chooses between the paid
 * and received sets: the status codes allowed, the title and the history table. Double-clicking a
 * cheque runs pick, which fills the lower grid from that table.
 */
using System.Drawing;
using System.Windows.Forms;
using accounting.treasury;

namespace accounting.reports
{
    /// <summary>
    /// The received cheques due in the range, filtered by number or party, with their current
    /// status and place; a double-click shows the chosen cheque's status history under them.
    /// reportCheckPeymentToAccountSide is the same report of the paid cheques.
    /// </summary>
    public class reportCheckReceivedFromAccountSide : reportForm
    {
        /// <summary>
        /// This holds the name of the history table that pick reads, set once by the constructor.
        /// </summary>
        private readonly string statuses;
        protected Label label4;
        protected DataGridView dataGridView2;

        public reportCheckReceivedFromAccountSide() : this(false)
        {
        }

        /// <summary>
        /// Paid cheques are limited to the status codes '0' to '2', received ones to '0' to '10'.
        /// The list is passed into the query text as it stands, and rows are ordered by dueDate.
        /// </summary>
        protected reportCheckReceivedFromAccountSide(bool paid)
            : base(paid ? "گزارش چک های پرداختی" : "گزارش چک های دریافتی", checkOperation.query(paid, paid ? "'0','1','2'" : "'0','1','2','3','4','5','6','7','8','9','10'", "dueDate"),
                "چک/طرف حساب:", true, new[] { "amount" }, checkOperation.headers)
        {
            statuses = paid ? "checkStatusDetailsPeyment" : "checkStatusDetailsRecevid";
            // The form grows 140 pixels and the main grid shrinks by the same amount, so the grid
            // keeps its place and the space below it is freed.
            ClientSize = new Size(ClientSize.Width, ClientSize.Height + 140);
            dataGridView1.Height -= 140;
            label4 = new Label { AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Text = "سابقه وضعیت چک (دوبار کلیک روی چک):" };
            // The label is right-aligned to the main grid's right edge, 4 pixels below it.
            label4.Location = new Point(dataGridView1.Right - label4.PreferredWidth, dataGridView1.Bottom + 4);
            // The history grid sits 22 pixels below the main grid and is 115 high, which fits
            // within the 140 pixels freed above.
            dataGridView2 = new DataGridView { Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, Bounds = new Rectangle(dataGridView1.Left, dataGridView1.Bottom + 22, dataGridView1.Width, 115), RightToLeft = RightToLeft.Yes, BackgroundColor = Color.White, ReadOnly = true, AllowUserToAddRows = false };
            Controls.Add(label4);
            Controls.Add(dataGridView2);
        }

        protected override void pick(DataGridViewRow row)
        {
            // The chosen cheque's checkCode is passed as @p0, and the history is shown in
            // insertion order by id.
            dataGridView2.DataSource = table("select history as [تاریخ],actionTitle as [عملیات],detailTitle as [محل],documentCode as [شماره سند],info as [شرح] from " + statuses + " where storeCode=@storeCode and checkCode=@p0 order by id", row.Cells["checkCode"].Value.ToString());
        }
    }
}
