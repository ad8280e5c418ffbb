// Stand-in for FastReport, a report renderer that no package registry serves; only what the
// accounting program calls. This is the plain rendering that both the preview window
// (Report.Show) and the text file (Report.Print) show.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace FastReport.Utils
{
    internal static class ReportText
    {
        /// <summary>The report's parameters, pictures and the rows of each registered table,
        /// as lines of text.</summary>
        internal static string Render(Report report)
        {
            var text = new StringBuilder();

            text.AppendLine("Parameters");
            foreach (KeyValuePair<string, object> parameter in report.Parameters)
                text.AppendLine("  " + parameter.Key + ": " + Show(parameter.Value));

            List<PictureObject> pictures = report.Pictures.Where(p => p.Image != null).ToList();
            if (pictures.Count > 0)
            {
                text.AppendLine();
                text.AppendLine("Pictures");
                foreach (PictureObject picture in pictures)
                    text.AppendLine("  " + picture.Name + ": image " + picture.Image.Width + " x " + picture.Image.Height);
            }

            foreach (KeyValuePair<string, DataTable> source in report.Data)
            {
                DataTable table = source.Value;
                text.AppendLine();
                int rows = table == null ? 0 : table.Rows.Count;
                text.AppendLine("Data: " + source.Key + " (" + rows + (rows == 1 ? " row)" : " rows)"));
                if (table == null) continue;
                text.AppendLine("  " + string.Join(" | ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    text.AppendLine("  " + string.Join(" | ", row.ItemArray.Select(Show)));
                }
            }
            return text.ToString();
        }

        private static string Show(object value)
        {
            if (value == null || value is DBNull) return "";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
