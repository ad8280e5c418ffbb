// Stand-in for FastReport, a report renderer that no package registry serves. This library does
// only what the accounting program calls. It draws no report layout: a report here is its
// parameters, its pictures and its registered data, which Show() lists in a plain preview window
// and Print() writes as the same plain text into a "print" folder beside the program.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using FastReport.Preview;
using FastReport.Utils;

namespace FastReport
{
    /// <summary>A report, placed on a form by the designer code.</summary>
    public class Report : Component, ISupportInitialize
    {
        private static int printCount;

        // Kept in the order first set, so the rendering lists them in the order the program
        // gave them.
        private readonly List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
        private readonly List<PictureObject> objects = new List<PictureObject>();
        private readonly List<KeyValuePair<string, DataTable>> data = new List<KeyValuePair<string, DataTable>>();

        public Report()
        {
            PrintSettings = new PrintSettings();
        }

        /// <summary>Kept only; the stand-in has nothing to refresh.</summary>
        public bool NeedRefresh { get; set; }

        /// <summary>The report template as the designer stored it. Kept only: the stand-in
        /// renders no layout, so it needs no template.</summary>
        public string ReportResourceString { get; set; }

        public object Tag { get; set; }

        /// <summary>How <see cref="Print"/> prints.</summary>
        public PrintSettings PrintSettings { get; }

        /// <summary>Sets a report parameter, adding it if the report has none of that name.</summary>
        public void SetParameterValue(string complexName, object value)
        {
            for (int i = 0; i < parameters.Count; i++)
            {
                if (parameters[i].Key == complexName)
                {
                    parameters[i] = new KeyValuePair<string, object>(complexName, value);
                    return;
                }
            }
            parameters.Add(new KeyValuePair<string, object>(complexName, value));
        }

        /// <summary>
        /// The report object of that name. The stand-in has no template, so the only objects it
        /// holds are the pictures the program asks for: the first call with a name creates a
        /// picture of that name, and later calls return it.
        /// </summary>
        public object FindObject(string name)
        {
            foreach (PictureObject picture in objects)
                if (picture.Name == name) return picture;
            var created = new PictureObject { Name = name };
            objects.Add(created);
            return created;
        }

        /// <summary>Registers a table as the report's data source of that name (replacing one
        /// registered before under the same name).</summary>
        public void RegisterData(DataTable data, string name)
        {
            for (int i = 0; i < this.data.Count; i++)
            {
                if (this.data[i].Key == name)
                {
                    this.data[i] = new KeyValuePair<string, DataTable>(name, data);
                    return;
                }
            }
            this.data.Add(new KeyValuePair<string, DataTable>(name, data));
        }

        /// <summary>Opens the preview window (not modal) showing the report's plain rendering.</summary>
        public void Show()
        {
            new PreviewWindow(this).Show();
        }

        /// <summary>
        /// Prints without a printer: writes the plain rendering, once per copy, to a new text
        /// file in the "print" folder beside the program. No dialog is shown, whatever
        /// <see cref="FastReport.PrintSettings.ShowDialog"/> says.
        /// </summary>
        public void Print()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print");
            Directory.CreateDirectory(folder);
            string title = data.Count > 0 ? data[0].Key : "report";
            string stamp = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff");
            string path;
            do
            {
                int number = System.Threading.Interlocked.Increment(ref printCount);
                path = Path.Combine(folder, title + "-" + stamp + "-" + number + ".txt");
            } while (File.Exists(path));

            string page = ReportText.Render(this);
            var text = new StringBuilder();
            int copies = Math.Max(1, PrintSettings.Copies);
            for (int copy = 0; copy < copies; copy++)
            {
                if (copy > 0) text.Append('\f').AppendLine();
                text.Append(page);
            }
            File.WriteAllText(path, text.ToString(), new UTF8Encoding(true));
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        internal IEnumerable<KeyValuePair<string, object>> Parameters => parameters;

        internal IEnumerable<PictureObject> Pictures => objects;

        internal IEnumerable<KeyValuePair<string, DataTable>> Data => data;
    }

    /// <summary>The settings <see cref="Report.Print"/> reads.</summary>
    public class PrintSettings
    {
        /// <summary>Whether the print dialog is shown; the stand-in never shows one.</summary>
        public bool ShowDialog { get; set; } = true;

        /// <summary>How many copies one Print() writes.</summary>
        public int Copies { get; set; } = 1;
    }

    /// <summary>A picture in a report.</summary>
    public class PictureObject
    {
        public string Name { get; set; }

        public System.Drawing.Image Image { get; set; }
    }
}
