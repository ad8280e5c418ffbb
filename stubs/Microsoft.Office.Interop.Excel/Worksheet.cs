// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program that no package registry
// serves); only what the accounting program calls.
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>What the program calls through a variable typed <c>_Worksheet</c>.</summary>
    public interface _Worksheet
    {
        string Name { get; set; }
        bool DisplayRightToLeft { get; set; }
        Range Cells { get; }
    }

    /// <summary>One sheet of a <see cref="Workbook"/>.</summary>
    public class Worksheet : _Worksheet
    {
        // The size of an Excel sheet.
        internal const int MaxRows = 1048576;
        internal const int MaxColumns = 16384;

        internal readonly Workbook Parent;
        internal readonly IXLWorksheet Sheet;

        internal Worksheet(Workbook parent, IXLWorksheet sheet)
        {
            Parent = parent;
            Sheet = sheet;
        }

        public string Name
        {
            get { lock (Parent.Sync) return Sheet.Name; }
            set
            {
                lock (Parent.Sync) Sheet.Name = value;
                Parent.Changed();
            }
        }

        public bool DisplayRightToLeft
        {
            get { lock (Parent.Sync) return Sheet.RightToLeft; }
            set
            {
                lock (Parent.Sync) Sheet.RightToLeft = value;
                Parent.Changed();
            }
        }

        /// <summary>Every cell of the sheet; <c>Cells[row, column]</c> is one cell.</summary>
        public Range Cells => new Range(this, 1, 1, MaxRows, MaxColumns);

        /// <summary>The rectangle from the first to the last cell that holds something (A1 on an
        /// empty sheet).</summary>
        public Range UsedRange
        {
            get
            {
                lock (Parent.Sync)
                {
                    IXLRange used = Sheet.RangeUsed();
                    if (used == null) return new Range(this, 1, 1, 1, 1);
                    return new Range(this,
                        used.RangeAddress.FirstAddress.RowNumber, used.RangeAddress.FirstAddress.ColumnNumber,
                        used.RangeAddress.LastAddress.RowNumber, used.RangeAddress.LastAddress.ColumnNumber);
                }
            }
        }
    }
}
