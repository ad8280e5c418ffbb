/*
 * Lists the opening document's accounting lines for one tracking code and can delete that document
 * along with the cheques it created. The grid query runs through rows() with sortTimeStream as
 * @p0, so the field must be set before the form loads its rows. The delete button first checks the
 * document and both cheque tables, then asks for confirmation. It then removes the accounting
 * document, the cheques and the establishment rows, in that order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using accounting.accountings;
using accounting.treasury;

namespace accounting.establishment
{
    /// <summary>
    /// Shows the opening document whose trackingCode is sortTimeStream (set by Form1 before Show)
    /// and deletes it with its establishmentDocument row and the treasury cheques it made, so that
    /// the opening balances can be edited and the document issued again. Refused when the
    /// document is confirmed or one of its cheques has taken a step.
    /// </summary>
    public class returnedEstablishmentDocuments : reports.reportForm
    {
        public string sortTimeStream;
        private Button button4;

        public returnedEstablishmentDocuments() : base("حذف سند حسابداری استقرار", "select documentCode,history,headingCode,detailTitle,debtor,creditor,info from detailDocumentAccounting where storeCode=@storeCode and trackingCode=@p0 order by id",
            null, false, new[] { "debtor", "creditor" }, "documentCode", "شماره سند", "history", "تاریخ", "headingCode", "سرفصل", "detailTitle", "تفصیلی", "debtor", "بدهکار", "creditor", "بستانکار", "info", "شرح")
        {
            // Placed 200 pixels left of button3 with a width of 190, which leaves a 10 pixel gap,
            // and anchored like button3 so both move together on resize.
            button4 = new Button { Anchor = button3.Anchor, Bounds = new Rectangle(button3.Left - 200, button3.Top, 190, button3.Height), Text = "حذف سند استقرار", UseVisualStyleBackColor = true };
            button4.Click += button4_Click;
            Controls.Add(button4);
        }

        protected override DataTable rows()
        {
            return table(query, sortTimeStream ?? "");
        }

        private void button4_Click(object sender, EventArgs e)
        {
            int documentCode = accountingDocument.documentCodeOf(sortTimeStream);
            string message = null;
            if (accountingDocument.confirmed(documentCode))
                message = ".لطفاً دقت کنید! سند استقرار تایید شده است و حذف آن امکان پذیر نمی باشد";
            // Runs after the confirmation check and overwrites message. So when the document is
            // confirmed and a cheque also has a non-zero statusCode, the cheque message is the one
            // shown.
            foreach (string cheques in new[] { "receivedCheckFromAccountSide", "peymentCheckFromAccountSide" })
                if (treasuryData.read("select checkCode from " + cheques + " where storeCode=@storeCode and trackingCode=@p0 and statusCode<>'0'", sortTimeStream).Rows.Count > 0)
                    message = ".لطفاً دقت کنید! برای چک های استقرار عملیات ثبت شده است و حذف سند استقرار امکان پذیر نمی باشد";
            if (message != null)
            {
                MessageBox.Show(this, message, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Nothing is deleted unless the user answers Yes.
            if (DialogResult.Yes != MessageBox.Show(this, "آیا می خواهید سند حسابداری استقرار حذف شود؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            accountingDocument.remove(documentCode);
            foreach (string table in new[] { "receivedCheckFromAccountSide", "peymentCheckFromAccountSide" })
                treasuryData.run("delete from " + table + " where storeCode=@storeCode and trackingCode=@p0", sortTimeStream);
            // This delete filters only by storeCode, so it clears every establishmentDocument row
            // of the current store.
            treasuryData.run("delete from establishmentDocument where storeCode=@storeCode");
            MessageBox.Show(this, ".سند حسابداری استقرار با موفقیت حذف شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }
    }
}
