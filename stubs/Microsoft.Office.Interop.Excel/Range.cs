// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program that no package registry
// serves); only what the accounting program calls.
using System;
using System.Globalization;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>A rectangle of cells on a <see cref="Worksheet"/>.</summary>
    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int firstRow, firstColumn, lastRow, lastColumn;
        private readonly bool asRows;

        internal Range(Worksheet sheet, int firstRow, int firstColumn, int lastRow, int lastColumn, bool asRows = false)
        {
            this.sheet = sheet;
            this.firstRow = firstRow;
            this.firstColumn = firstColumn;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
            this.asRows = asRows;
        }

        /// <summary>
        /// The cell at a 1-based row and column counted from this range's top-left corner. Reading
        /// gives that cell as a Range; assigning stores the value in the cell (typed object, as
        /// Excel's variant, so both <c>Cells[r, c] as Range</c> and <c>Cells[r, c] = value</c>
        /// compile).
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = firstRow + Convert.ToInt32(RowIndex) - 1;
                int column = firstColumn + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(sheet, row, column, row, column);
            }
            set
            {
                int row = firstRow + Convert.ToInt32(RowIndex) - 1;
                int column = firstColumn + Convert.ToInt32(ColumnIndex) - 1;
                lock (sheet.Parent.Sync)
                    sheet.Sheet.Cell(row, column).Value = ToCellValue(value);
                sheet.Parent.Changed();
            }
        }

        /// <summary>The same cells seen as rows: its Count is the number of rows.</summary>
        public Range Rows => new Range(sheet, firstRow, firstColumn, lastRow, lastColumn, true);

        /// <summary>The number of cells, or of rows for <see cref="Rows"/>.</summary>
        public int Count
        {
            get
            {
                long rows = lastRow - firstRow + 1;
                return (int)(asRows ? rows : rows * (lastColumn - firstColumn + 1));
            }
        }

        /// <summary>The text the top-left cell displays, through its number format.</summary>
        public object Text
        {
            get
            {
                lock (sheet.Parent.Sync)
                    return sheet.Sheet.Cell(firstRow, firstColumn).GetFormattedString();
            }
        }

        /// <summary>The value the top-left cell holds, not its display: a double for a number,
        /// null for an empty cell, else its text.</summary>
        public object Value2
        {
            get
            {
                lock (sheet.Parent.Sync)
                {
                    XLCellValue value = sheet.Sheet.Cell(firstRow, firstColumn).Value;
                    if (value.IsBlank) return null;
                    return value.IsNumber ? value.GetNumber() : (object)value.ToString();
                }
            }
        }

        private static XLCellValue ToCellValue(object value)
        {
            switch (value)
            {
                case null:
                case DBNull _:
                    return Blank.Value;
                case Range other:
                    lock (other.sheet.Parent.Sync)
                        return other.sheet.Sheet.Cell(other.firstRow, other.firstColumn).Value;
                case string text:
                    // Excel leaves a cell given an empty string empty.
                    return text == "" ? Blank.Value : text;
                case bool flag:
                    return flag;
                case DateTime date:
                    return date;
                case TimeSpan time:
                    return time;
                case sbyte _: case byte _: case short _: case ushort _: case int _: case uint _:
                case long _: case ulong _: case float _: case double _: case decimal _:
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }
}
