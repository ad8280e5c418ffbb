// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program that no package registry
// serves); only what the accounting program calls.
using System;
using System.Runtime.InteropServices;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>The sheets of a workbook.</summary>
    public class Sheets
    {
        private readonly Workbook workbook;

        internal Sheets(Workbook workbook)
        {
            this.workbook = workbook;
        }

        /// <summary>A sheet by its 1-based position or by its name.</summary>
        public Worksheet this[object Index]
        {
            get
            {
                lock (workbook.Sync)
                {
                    IXLWorksheet sheet;
                    if (Index is string name)
                    {
                        if (!workbook.Book.Worksheets.TryGetWorksheet(name, out sheet)) throw BadIndex();
                    }
                    else
                    {
                        int position = Convert.ToInt32(Index);
                        if (position < 1 || position > workbook.Book.Worksheets.Count) throw BadIndex();
                        sheet = workbook.Book.Worksheet(position);
                    }
                    return workbook.Wrap(sheet);
                }
            }
        }

        // What Excel answers for a sheet that is not there.
        private static Exception BadIndex() => new COMException("Invalid index.", unchecked((int)0x8002000B));
    }
}
