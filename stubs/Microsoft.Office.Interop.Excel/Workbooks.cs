// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program that no package registry
// serves); only what the accounting program calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>The workbooks open in one <see cref="Application"/>.</summary>
    public class Workbooks
    {
        private static int untitledCount;
        private readonly Application application;
        private readonly List<Workbook> open = new List<Workbook>();

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        internal Application Application => application;

        /// <summary>A new workbook with one empty sheet named "Sheet1", titled Book1, Book2, ….
        /// A file path as <paramref name="Template"/> starts it as a copy of that file.</summary>
        public Workbook Add(object Template)
        {
            XLWorkbook book;
            if (Template is string templatePath)
            {
                book = new XLWorkbook(Path.GetFullPath(templatePath));
            }
            else
            {
                book = new XLWorkbook();
                IXLWorksheet sheet = book.Worksheets.Add("Sheet1");
                sheet.SetTabActive();
            }
            string title = "Book" + Interlocked.Increment(ref untitledCount);
            return Track(new Workbook(this, book, title, null));
        }

        /// <summary>Reads the .xlsx file at <paramref name="Filename"/>.</summary>
        public Workbook Open(string Filename)
        {
            string path = Path.GetFullPath(Filename);
            XLWorkbook book;
            // Read with sharing, so a file that is open elsewhere can still be read.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                book = new XLWorkbook(stream);
            return Track(new Workbook(this, book, Path.GetFileNameWithoutExtension(path), path));
        }

        private Workbook Track(Workbook workbook)
        {
            lock (open) open.Add(workbook);
            workbook.VisibilityChanged();
            return workbook;
        }

        internal void Closed(Workbook workbook)
        {
            lock (open) open.Remove(workbook);
        }

        internal Workbook[] OpenWorkbooks()
        {
            lock (open) return open.ToArray();
        }
    }
}
