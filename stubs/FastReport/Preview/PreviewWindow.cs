// Stand-in for FastReport, a report renderer that no package registry serves; only what the
// accounting program calls. The preview window that Report.Show() opens: the report's plain
// rendering, and a button that prints it as Report.Print() does.
using System.Drawing;
using System.Windows.Forms;
using FastReport.Utils;

namespace FastReport.Preview
{
    internal class PreviewWindow : Form
    {
        internal PreviewWindow(Report report)
        {
            Name = "previewWindow";
            Text = "پیش نمایش چاپ";
            ClientSize = new Size(760, 520);
            StartPosition = FormStartPosition.CenterScreen;

            var page = new TextBox
            {
                Name = "reportText",
                Multiline = true,
                ReadOnly = true,
                WordWrap = false,
                ScrollBars = ScrollBars.Both,
                Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 10f),
                Text = ForDisplay(ReportText.Render(report)),
            };
            page.Select(0, 0);

            var print = new Button { Name = "printButton", Text = "چاپ", Dock = DockStyle.Bottom, Height = 32 };
            print.Click += (s, e) => report.Print();

            Controls.Add(page);
            Controls.Add(print);
        }

        // Each line and each cell starts with a left-to-right mark, so a row that mixes numbers
        // and Persian text keeps its cells in column order, left to right like the other lines.
        private static string ForDisplay(string rendering)
        {
            string[] lines = rendering.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < lines.Length; i++)
                if (lines[i].Length > 0) lines[i] = "\u200E" + lines[i].Replace(" | ", " \u200E|\u200E ");
            return string.Join("\r\n", lines);
        }
    }
}
