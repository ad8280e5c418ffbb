/*
 * A dialog that only displays data; the caller fills the public boxes before showing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.production
{
    /// <summary>One input row of a production, shown read-only; checkingBeforProductionCommodity
    /// fills its boxes before ShowDialog.</summary>
    public class detailcommodityRowInFormulaForm : Form
    {
        public TextBox textBox7, textBox8, textBox10, textBox32, textBox26;
        public ComboBox comboBox8, comboBox9, comboBox11;
        private Button button1;

        public detailcommodityRowInFormulaForm()
        {
            InitializeComponent();
        }

        private void detailcommodityRowInFormulaForm_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
                BackColor = Color.FromName(setting.formsColor);
        }

        /// <summary>
        /// The eight controls are laid out two per row: even indexes on the right at x 250 and odd
        /// ones on the left at x 12, with rows 28 pixels apart. For example, index 3 sits at (12,
        /// 40). Text boxes are made read-only and combos disabled.
        /// </summary>
        private void InitializeComponent()
        {
            textBox7 = new TextBox();
            textBox8 = new TextBox();
            textBox10 = new TextBox();
            textBox32 = new TextBox();
            textBox26 = new TextBox();
            comboBox8 = new ComboBox();
            comboBox9 = new ComboBox();
            comboBox11 = new ComboBox();
            button1 = new Button { Text = "بستن", Location = new Point(12, 130), Size = new Size(120, 25), UseVisualStyleBackColor = true };
            SuspendLayout();
            string[] captions = { "کد کالا:", "نام کالا:", "تعداد:", "واحد:", "تعداد فرعی:", "واحد فرعی:", "کد انبار:", "انبار:" };
            Control[] boxes = { textBox7, textBox8, textBox10, comboBox9, textBox32, comboBox11, textBox26, comboBox8 };
            for (int i = 0; i < boxes.Length; i++)
            {
                int x = i % 2 == 0 ? 250 : 12, y = 12 + i / 2 * 28;
                boxes[i].Location = new Point(x, y);
                boxes[i].Size = new Size(150, 21);
                if (boxes[i] is TextBox box)
                    box.ReadOnly = true;
                else
                    boxes[i].Enabled = false;
                Controls.Add(new Label { AutoSize = true, Location = new Point(x + 158, y + 3), Text = captions[i] });
                Controls.Add(boxes[i]);
            }
            button1.Click += (sender, e) => Close();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(480, 165);
            Controls.Add(button1);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "مشخصات ردیف تولید";
            Load += detailcommodityRowInFormulaForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
