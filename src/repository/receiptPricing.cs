using System;
using System.Drawing;
using System.Windows.Forms;
using accounting.operations;

namespace accounting.repository
{
    /// <summary>
    /// The lines of receipts written by hand (goods that came in without an invoice), without a
    /// value or with one. The button or a double-click gives the chosen line the fee typed, or
    /// takes its value back, and carries its receipt out anew, so that the stock row's value and
    /// the movement's fee follow.
    /// </summary>
    public class receiptPricing : reports.reportForm
    {
        private readonly bool pricing;
        protected readonly Label label5 = new Label { AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Text = "فی:" };
        protected readonly TextBox textBox5 = new TextBox { Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Size = new Size(85, 21), TabIndex = 9 };
        protected readonly Button button4 = new Button { Anchor = AnchorStyles.Bottom | AnchorStyles.Right, TabIndex = 8 };

        /// <param name="pricing">true lists the lines without a value to price them, false the
        /// priced ones to take their value back</param>
        protected receiptPricing(string text, bool pricing) : base(text,
            "select n.id,n.trackingCode,n.noteCode,n.history,r.title,n.commodityCode,n.commodity,n.counts,n.fee,n.totalPrice from repositoryNote n join repository r on r.storeCode=n.storeCode and r.code=n.repositoryCode where n.storeCode=@storeCode and n.type='receipt' and n.status='1' and n.factorTrackingCode='' and n.fee" + (pricing ? "=0" : ">0") + " and n.history between @fromHistory and @toHistory and (r.title like @like or n.commodity like @like) order by n.noteCode,n.id",
            "انبار یا کالا:", true, new[] { "totalPrice" },
            "noteCode", "شماره رسید", "history", "تاریخ", "title", "انبار", "commodityCode", "کد کالا", "commodity", "نام کالا", "counts", "تعداد", "fee", "فی", "totalPrice", "مبلغ")
        {
            this.pricing = pricing;
            button4.Text = pricing ? "ریالی کردن" : "برگشت از ریالی";
            label5.Visible = textBox5.Visible = pricing;
            // Beside button3, which the form has already scaled to its font.
            button4.Location = new Point(2 * button3.Left - button2.Left, button3.Top);
            button4.Size = button3.Size;
            label5.Location = new Point(button4.Left - 30, button3.Top + 5);
            textBox5.Location = new Point(label5.Left - 90, button3.Top + 2);
            button4.Click += button4_Click;
            Controls.AddRange(new Control[] { label5, textBox5, button4 });
        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
                pick(dataGridView1.CurrentRow);
        }

        protected override void pick(DataGridViewRow row)
        {
            double fee = 0;
            if (pricing && (!double.TryParse(simicalon.remove(textBox5.Text.Trim()), out fee) || fee <= 0))
            {
                MessageBox.Show(this, ".لطفاً فی معتبر وارد کنید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            factorForm.execute("update repositoryNote set fee=@p0 where id=@p1", fee, row.Cells["id"].Value);
            repositoryNote.carry(row.Cells["trackingCode"].Value.ToString());
            grid();
            MessageBox.Show(this, pricing ? ".رسید با موفقیت ریالی شد" : ".ریالی رسید با موفقیت برگشت داده شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
