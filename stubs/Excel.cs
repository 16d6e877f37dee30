// Stand-in for Microsoft Excel's interop types (Microsoft.Office.Interop.Excel). Excel is the host
// program and cannot run here: this is a plain in-memory workbook of one sheet, with only the
// members that the add-in, the example and the tests call.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>Holds Application.Application, as Excel's own interface of that name does.</summary>
    public abstract class _Application
    {
        public Application Application { get { return (Application)this; } }
    }

    public class Application : _Application
    {
        public Application() { ActiveSheet = new Worksheet(this); }

        public object ActiveSheet { get; private set; }
        public object Selection { get; internal set; }
        public Range ActiveCell { get; internal set; }
    }

    public class Worksheet
    {
        internal readonly Dictionary<long, object> values = new Dictionary<long, object>();
        internal readonly Dictionary<long, object> fonts = new Dictionary<long, object>();

        internal Worksheet(Application application)
        {
            Application = application;
            Range a1 = Cells[1, 1] as Range;
            application.ActiveCell = a1;
            application.Selection = a1;
        }

        public Application Application { get; private set; }

        /// <summary>The key of a cell in values and fonts; UsedRange reads row and column back.</summary>
        internal static long KeyOf(int row, int column) { return ((long)row << 32) | (uint)column; }

        /// <summary>Every cell of the sheet, from A1.</summary>
        public Range Cells { get { return new Range(this, 1, 1, 1048576, 16384); } }

        /// <summary>The bounding box of the non-empty cells; A1 when there is none.</summary>
        public Range UsedRange
        {
            get
            {
                int top = int.MaxValue, left = int.MaxValue, bottom = 1, right = 1;
                foreach (long key in values.Keys)
                {
                    int row = (int)(key >> 32), col = (int)key;
                    top = Math.Min(top, row); left = Math.Min(left, col);
                    bottom = Math.Max(bottom, row); right = Math.Max(right, col);
                }
                if (top == int.MaxValue) top = left = 1;
                return new Range(this, top, left, bottom - top + 1, right - left + 1);
            }
        }

        public Range get_Range(object cell1, object cell2)
        {
            Range a = (Range)cell1, b = (Range)cell2;
            return new Range(this, a.Row, a.Column, b.Row - a.Row + 1, b.Column - a.Column + 1);
        }
    }

    public class Range
    {
        readonly Worksheet sheet;
        readonly int rowCount, columnCount;

        internal Range(Worksheet sheet, int row, int column, int rowCount, int columnCount)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
            this.rowCount = rowCount;
            this.columnCount = columnCount;
        }

        public int Row { get; private set; }
        public int Column { get; private set; }
        public Application Application { get { return sheet.Application; } }
        public Range Cells { get { return this; } }
        public Counted Rows { get { return new Counted(rowCount); } }
        public Counted Columns { get { return new Counted(columnCount); } }

        /// <summary>One cell, 1-based from this range's top-left cell; it may lie past the range.</summary>
        public object this[int row, int column]
        {
            get { return new Range(sheet, Row + row - 1, Column + column - 1, 1, 1); }
        }

        long Key { get { return Worksheet.KeyOf(Row, Column); } }

        /// <summary>The top-left cell's value; null when it is empty.</summary>
        public object Value2
        {
            get { object value; return sheet.values.TryGetValue(Key, out value) ? value : null; }
            set
            {
                if (value == null || value as string == "") sheet.values.Remove(Key);
                else sheet.values[Key] = value;
            }
        }

        /// <summary>The displayed text of the top-left cell, "" when it is empty.</summary>
        public string Text { get { return Convert.ToString(Value2); } }

        public Font Font { get { return new Font(this); } }

        public void Activate() { Application.ActiveCell = (Range)this[1, 1]; }

        public void Select()
        {
            Application.Selection = this;
            Activate();
        }

        internal IEnumerable<long> Keys
        {
            get
            {
                for (int r = 0; r < rowCount; ++r)
                    for (int c = 0; c < columnCount; ++c)
                        yield return Worksheet.KeyOf(Row + r, Column + c);
            }
        }

        internal Worksheet Sheet { get { return sheet; } }
    }

    public class Counted
    {
        internal Counted(int count) { Count = count; }
        public int Count { get; private set; }
    }

    public class Font
    {
        readonly Range range;

        internal Font(Range range) { this.range = range; }

        /// <summary>The cells' font name (Calibri unless set) when they share one, else null; setting it sets every cell's.</summary>
        public object Name
        {
            get
            {
                object name = null;
                bool first = true;
                foreach (long key in range.Keys)
                {
                    object own;
                    if (!range.Sheet.fonts.TryGetValue(key, out own)) own = "Calibri";
                    if (first) name = own;
                    else if (!Equals(name, own)) return null;
                    first = false;
                }
                return name;
            }
            set { foreach (long key in range.Keys) range.Sheet.fonts[key] = value; }
        }
    }
}
