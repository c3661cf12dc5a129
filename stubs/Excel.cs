// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program and is not served): the
// members the main window's exports call. What the code writes is kept in an EPPlus workbook and
// saved as a real .xlsx in "<temp>/SELVAZO Excel/" half a second after the last write, the way
// a user would find it in the Excel window that the code makes visible.
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlRgbColor { rgbBlue = 0xFF0000, rgbWhite = 0xFFFFFF, rgbOrchid = 0xD670DA }

    public enum XlRangeAutoFormat { xlRangeAutoFormatClassic1 = 1 }

    public class Application
    {
        /// <summary>
        /// Only stored in this stub; in Excel, setting Visible to true shows the application
        /// window.
        /// </summary>
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        /// <summary>
        /// The template argument is ignored here, whereas Excel bases the new workbook on the
        /// template it is given.
        /// </summary>
        public Workbook Add(object template = null)
        {
            return new Workbook();
        }
    }

    public class _Workbook
    {
        public static string Folder = Path.Combine(Path.GetTempPath(), "SELVAZO Excel");
        internal readonly ExcelPackage Package = new ExcelPackage();
        private readonly Timer _save;

        public _Workbook()
        {
            Package.Workbook.Worksheets.Add("Sheet1");
            FullName = Path.Combine(Folder, "Book_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".xlsx");
            _save = new Timer(_ => Save());
        }

        public string FullName { get; }

        /// <summary>A sheet by name or by 1-based number.</summary>
        public dynamic Worksheets => new Sheets(this);

        internal void Changed()
        {
            // Each write pushes the save back to 500 ms after that write, so the book reaches disk
            // on its own; Excel saves a workbook only when asked.
            _save.Change(500, Timeout.Infinite);
        }

        public void Save()
        {
            lock (Package)
            {
                Directory.CreateDirectory(Folder);
                Package.SaveAs(new FileInfo(FullName));
            }
        }
    }

    public class Workbook : _Workbook { }

    public class Sheets
    {
        private readonly _Workbook _book;

        internal Sheets(_Workbook book) { _book = book; }

        public dynamic this[object index]
        {
            get
            {
                var ws = index is string name ? _book.Package.Workbook.Worksheets[name] : _book.Package.Workbook.Worksheets[Convert.ToInt32(index)];
                return new Worksheet(_book, ws);
            }
        }
    }

    public class _Worksheet
    {
        internal readonly _Workbook Book;
        internal readonly ExcelWorksheet Sheet;

        internal _Worksheet(_Workbook book, ExcelWorksheet sheet)
        {
            Book = book;
            Sheet = sheet;
        }

        public string Name
        {
            get { return Sheet.Name; }
            set { Sheet.Name = value; Book.Changed(); }
        }

        /// <summary>The whole sheet: index it with a row and a column, or with two corners.</summary>
        public Range Cells => new Range(this, 1, 1, ExcelPackage.MaxRows, ExcelPackage.MaxColumns);

        public Range Range => Cells;

        public Range get_Range(object cell1, object cell2 = null)
        {
            return Cells[cell1, cell2];
        }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(_Workbook book, ExcelWorksheet sheet) : base(book, sheet) { }
    }

    public class Range
    {
        private readonly _Worksheet _ws;
        private readonly int _row, _col, _toRow, _toCol;

        internal Range(_Worksheet ws, int row, int col, int toRow, int toCol)
        {
            _ws = ws;
            _row = row;
            _col = col;
            _toRow = toRow;
            _toCol = toCol;
        }

        private ExcelRange Cells => _ws.Sheet.Cells[_row, _col, _toRow, _toCol];

        private void Write(Action<ExcelRange> write)
        {
            lock (_ws.Book.Package)
                write(Cells);
            _ws.Book.Changed();
        }

        /// <summary>
        /// [row, column] from this range's corner, ["A1", "F1"] by address, or [range, range]
        /// spanning two ranges; setting it writes the value.
        /// </summary>
        public dynamic this[object first, object second = null]
        {
            get
            {
                if (first is Range a)
                {
                    var b = second as Range ?? a;
                    return new Range(_ws, Math.Min(a._row, b._row), Math.Min(a._col, b._col), Math.Max(a._toRow, b._toRow), Math.Max(a._toCol, b._toCol));
                }
                if (first is string from)
                {
                    var address = new ExcelAddress(second == null ? from : from + ":" + second);
                    return new Range(_ws, address.Start.Row, address.Start.Column, address.End.Row, address.End.Column);
                }
                int row = _row + Convert.ToInt32(first) - 1, col = _col + Convert.ToInt32(second) - 1;
                return new Range(_ws, row, col, row, col);
            }
            set
            {
                ((Range)this[first, second]).Value = value;
            }
        }

        public object Value
        {
            get { return Cells.Value; }
            set { Write(c => c.Value = value is Range ? ((Range)value).Value : value); }
        }

        public object Value2
        {
            get { return Value; }
            set { Value = value; }
        }

        public string Formula
        {
            get { return Cells.Formula; }
            set { Write(c => c.Formula = value.TrimStart('=')); }
        }

        public object NumberFormat
        {
            get { return Cells.Style.Numberformat.Format; }
            set { Write(c => c.Style.Numberformat.Format = Convert.ToString(value)); }
        }

        public Range Columns => this;

        public void AutoFit()
        {
            Write(c => c.AutoFitColumns());
        }

        public void Merge()
        {
            Write(c => c.Merge = true);
        }

        public Interior Interior => new Interior(this);

        public Font Font => new Font(this);

        /// <summary>The classic table look: a bold first row and thin borders.</summary>
        public void AutoFormat(XlRangeAutoFormat format, params object[] options)
        {
            // The format and options arguments are ignored: every call bolds the top row and gives
            // each cell thin borders, whereas Excel applies the predefined table format that was
            // chosen.
            Write(c =>
            {
                _ws.Sheet.Cells[_row, _col, _row, _toCol].Style.Font.Bold = true;
                foreach (var border in new[] { c.Style.Border.Top, c.Style.Border.Bottom, c.Style.Border.Left, c.Style.Border.Right })
                    border.Style = ExcelBorderStyle.Thin;
            });
        }

        /// <summary>An OLE colour (0xBBGGRR), as Excel takes it, or an XlRgbColor.</summary>
        internal static Color ToColor(object color)
        {
            return ColorTranslator.FromOle(Convert.ToInt32(color) & 0xFFFFFF);
        }

        internal void Style(Action<ExcelStyle> style)
        {
            Write(c => style(c.Style));
        }
    }

    public class Interior
    {
        private readonly Range _range;

        internal Interior(Range range) { _range = range; }

        public object Color
        {
            // Write-only in this stub; in Excel, Interior.Color can also be read back.
            set
            {
                _range.Style(s =>
                {
                    s.Fill.PatternType = ExcelFillStyle.Solid;
                    s.Fill.BackgroundColor.SetColor(Range.ToColor(value));
                });
            }
        }
    }

    public class Font
    {
        private readonly Range _range;

        internal Font(Range range) { _range = range; }

        public object Color
        {
            set { _range.Style(s => s.Font.Color.SetColor(Range.ToColor(value))); }
        }
    }
}
