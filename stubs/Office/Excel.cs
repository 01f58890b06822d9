// STAND-IN for Microsoft Excel automation (Microsoft.Office.Interop.Excel), a host program that can't be had here.
// Only the members that EvmeLia.Utility.Net calls. A workbook file is a text grid: one row a line, cells separated by tabs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }
    public enum XlDirection { xlDown = -4121, xlToLeft = -4159, xlToRight = -4161, xlUp = -4162 }
    public enum XlFileFormat { xlExcel8 = 56 }
    public enum XlSaveAsAccessMode { xlExclusive = 3, xlNoChange = 1, xlShared = 2 }

    public interface Application
    {
        bool Visible { get; set; }
        Workbooks Workbooks { get; }
        Application Application { get; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        private readonly Workbooks _workbooks;

        public ApplicationClass() { _workbooks = new Workbooks(this); }

        public bool Visible { get; set; }
        public Workbooks Workbooks { get { return _workbooks; } }
        public Application Application { get { return this; } }

        /// <summary>
        /// Does nothing in this stub, while Excel's Quit closes the Excel application.
        /// </summary>
        public void Quit() { }

        /// <summary>Runs a macro: the stand-in has no macros, so nothing happens.</summary>
        public object Run(string macro) { return null; }
    }

    public class Workbooks
    {
        private readonly Application _application;

        internal Workbooks(Application application) { _application = application; }

        /// <summary>
        /// Reads a tab-separated text file and ignores every other argument, while Excel opens
        /// workbook files and honours options such as ReadOnly and Password.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            List<List<object>> rows = File.ReadAllLines(Filename)
                .Select(line => line.Split('\t').Select(ParseCell).ToList()).ToList();
            return new Workbook(_application, new Worksheet(rows));
        }

        private static object ParseCell(string text)
        {
            double number;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return number;
            return text == "" ? null : text;
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> _sheets;

        internal Sheets(List<Worksheet> sheets) { _sheets = sheets; }

        /// <summary>Sheets are counted from 1, as in Excel.</summary>
        public object this[object index] { get { return _sheets[Convert.ToInt32(index) - 1]; } }
    }

    public partial class Workbook
    {
        private readonly Application _application;
        private readonly Sheets _worksheets;
        private readonly Worksheet _sheet;

        internal Workbook(Application application, Worksheet sheet)
        {
            _application = application;
            _sheet = sheet;
            _worksheets = new Sheets(new List<Worksheet> { sheet });
        }

        public Sheets Worksheets { get { return _worksheets; } }

        /// <summary>
        /// Does nothing in this stub, so SaveChanges is ignored, while Excel's Close can save the
        /// workbook.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            // Writes tab-separated text and ignores FileFormat and the other arguments, while
            // Excel writes the file in the format asked for.
            File.WriteAllText((string)Filename, _sheet.ToText());
        }
    }

    public class Worksheet
    {
        private readonly List<List<object>> _rows;

        internal Worksheet(List<List<object>> rows) { _rows = rows; }

        public Range get_Range(object Cell1, object Cell2) { return new Range(this, (string)Cell1, (string)Cell2 ?? (string)Cell1); }

        /// <summary>The stand-in keeps no formulas, so there is nothing to recalculate.</summary>
        public void Calculate() { }

        internal object Get(int row, int col)
        {
            return row < _rows.Count && col < _rows[row].Count ? _rows[row][col] : null;
        }

        internal void Set(int row, int col, object value)
        {
            while (_rows.Count <= row) _rows.Add(new List<object>());
            while (_rows[row].Count <= col) _rows[row].Add(null);
            _rows[row][col] = value;
        }

        internal int RowCount { get { return _rows.Count; } }

        internal int ColumnCount(int row) { return row < _rows.Count ? _rows[row].Count : 0; }

        internal string ToText()
        {
            return string.Join(Environment.NewLine, _rows.Select(r => string.Join("\t",
                r.Select(c => Convert.ToString(c, CultureInfo.InvariantCulture))))) + Environment.NewLine;
        }
    }

    public class Range
    {
        private readonly Worksheet _sheet;
        private readonly int _row1, _col1, _row2, _col2;

        internal Range(Worksheet sheet, string cell1, string cell2)
        {
            _sheet = sheet;
            ParseAddress(cell1, out _row1, out _col1);
            ParseAddress(cell2, out _row2, out _col2);
        }

        /// <summary>The value of the first cell of the range; setting it sets every cell of the range.</summary>
        public object Value2
        {
            // Excel returns a two-dimensional array of values for a multi-cell range, where this
            // stub returns one cell.
            get { return _sheet.Get(_row1, _col1); }
            set
            {
                for (int r = _row1; r <= _row2; r++)
                    for (int c = _col1; c <= _col2; c++)
                        _sheet.Set(r, c, value);
            }
        }

        /// <summary>Deletes the cells of the range, shifting the cells below (xlUp) or on the right (xlToLeft) into it.</summary>
        public object Delete(object Shift)
        {
            int height = _row2 - _row1 + 1, width = _col2 - _col1 + 1;
            if ((XlDirection)Shift == XlDirection.xlUp)
            {
                for (int c = _col1; c <= _col2; c++)
                    for (int r = _row1; r < _sheet.RowCount; r++)
                        if (c < Math.Max(_sheet.ColumnCount(r), _sheet.ColumnCount(r + height)))
                            _sheet.Set(r, c, _sheet.Get(r + height, c));
            }
            else
            {
                for (int r = _row1; r <= _row2 && r < _sheet.RowCount; r++)
                    for (int c = _col1; c < _sheet.ColumnCount(r); c++)
                        _sheet.Set(r, c, _sheet.Get(r, c + width));
            }
            return true;
        }

        /// <summary>"B12" -> row 11, column 1 (both from 0).</summary>
        private static void ParseAddress(string address, out int row, out int col)
        {
            string letters = new string(address.TakeWhile(char.IsLetter).ToArray()).ToUpperInvariant();
            col = letters.Aggregate(0, (n, ch) => n * 26 + (ch - 'A' + 1)) - 1;
            row = int.Parse(address.Substring(letters.Length), CultureInfo.InvariantCulture) - 1;
        }
    }
}
