using System;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.repository
{
    /// <summary>The cartable of pending issue notes: a double-click opens one, and confirming it
    /// lowers stock. «حواله جدید» writes an issue note by hand.</summary>
    public class repositoryDraft : noteList
    {
        protected readonly Button button4 = new Button { Anchor = AnchorStyles.Bottom | AnchorStyles.Right, TabIndex = 8, Text = "حواله جدید" };

        public repositoryDraft() : base("کارتابل حواله انبار", "draft", "0")
        {
            // Beside button3, which the form has already scaled to its font.
            button4.Location = new Point(2 * button3.Left - button2.Left, button3.Top);
            button4.Size = button3.Size;
            button4.Click += button4_Click;
            Controls.Add(button4);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            using (repositoryNote note = new repositoryNote("draft"))
                note.ShowDialog(this);
            grid();
        }
    }
}
