// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program that no package registry
// serves); only what the accounting program calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>What the program calls through a variable typed <c>_Workbook</c>.</summary>
    public interface _Workbook
    {
        Sheets Sheets { get; }
        Worksheet ActiveSheet { get; }
    }

    /// <summary>
    /// One workbook, held in memory as a ClosedXML workbook. While its Application is visible,
    /// the workbook stands in Excel's window: it is saved as &lt;title&gt;.xlsx beside the program,
    /// at once and again a moment after each change (and when the program exits).
    /// </summary>
    public class Workbook : _Workbook
    {
        // How long after the last change a shown workbook is saved again, so that filling many
        // cells costs one save, not one per cell.
        private const int SaveDelayMilliseconds = 150;

        private static readonly List<Workbook> shown = new List<Workbook>();
        private static bool exitHooked;

        private readonly Workbooks owner;
        private readonly string openedFrom;
        private readonly Dictionary<IXLWorksheet, Worksheet> sheets = new Dictionary<IXLWorksheet, Worksheet>();
        private Timer saveTimer;
        private bool dirty;
        private bool closed;

        internal readonly object Sync = new object();
        internal readonly XLWorkbook Book;
        internal readonly string Title;

        internal Workbook(Workbooks owner, XLWorkbook book, string title, string openedFrom)
        {
            this.owner = owner;
            Book = book;
            Title = title;
            this.openedFrom = openedFrom;
            Sheets = new Sheets(this);
        }

        public Sheets Sheets { get; }

        /// <summary>The sheet whose tab is active, else the first one.</summary>
        public Worksheet ActiveSheet
        {
            get
            {
                lock (Sync)
                {
                    IXLWorksheet sheet = Book.Worksheets.FirstOrDefault(s => s.TabActive) ?? Book.Worksheets.First();
                    return Wrap(sheet);
                }
            }
        }

        /// <summary>
        /// Closes the workbook. When <paramref name="SaveChanges"/> is true it is first saved to
        /// <paramref name="Filename"/>, or else to the file it was opened from (a new workbook
        /// goes beside the program).
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (closed) return;
            if (SaveChanges is bool save && save)
            {
                string target = Filename as string;
                if (string.IsNullOrEmpty(target)) target = openedFrom ?? ShownPath;
                lock (Sync) Book.SaveAs(Path.GetFullPath(target));
            }
            // The window's last state stays on disk as it was shown.
            FlushShown();
            lock (shown) shown.Remove(this);
            closed = true;
            owner.Closed(this);
        }

        /// <summary>The file that stands for this workbook's window.</summary>
        internal string ShownPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Title + ".xlsx");

        internal Worksheet Wrap(IXLWorksheet sheet)
        {
            lock (Sync)
            {
                if (!sheets.TryGetValue(sheet, out Worksheet wrapper))
                {
                    wrapper = new Worksheet(this, sheet);
                    sheets.Add(sheet, wrapper);
                }
                return wrapper;
            }
        }

        /// <summary>Called by the Application when it is shown or hidden, and when this workbook
        /// is added to it.</summary>
        internal void VisibilityChanged()
        {
            if (closed || !owner.Application.Visible) return;
            lock (shown)
            {
                if (!shown.Contains(this)) shown.Add(this);
                if (!exitHooked)
                {
                    exitHooked = true;
                    AppDomain.CurrentDomain.ProcessExit += (s, e) => { foreach (Workbook w in ShownNow()) w.FlushShown(); };
                }
            }
            lock (Sync) dirty = true;
            FlushShown();
        }

        /// <summary>Called after every change to a cell or sheet.</summary>
        internal void Changed()
        {
            if (closed || !owner.Application.Visible) return;
            lock (Sync)
            {
                dirty = true;
                if (saveTimer == null) saveTimer = new Timer(_ => FlushShown());
                saveTimer.Change(SaveDelayMilliseconds, Timeout.Infinite);
            }
        }

        private void FlushShown()
        {
            lock (Sync)
            {
                if (!dirty || !owner.Application.Visible) return;
                dirty = false;
                try
                {
                    Book.SaveAs(ShownPath);
                }
                catch (Exception ex)
                {
                    // Runs on a timer thread too, where an exception would end the program.
                    Console.Error.WriteLine("Excel stand-in: could not save " + ShownPath + ": " + ex.Message);
                }
            }
        }

        private static Workbook[] ShownNow()
        {
            lock (shown) return shown.ToArray();
        }
    }
}
