// Stand-in for Microsoft.Office.Interop.Excel. Microsoft Excel is a COM host program, and there
// is no COM and no Excel here. This is not the vendor's code: it holds only the members that
// frmMain calls, and reads and writes .xlsx files for real through the ClosedXML package.
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign { xlHAlignLeft = -4131 }
    public enum XlFileFormat { xlOpenXMLWorkbook = 51 }
    public enum XlSaveAsAccessMode { xlNoChange = 1 }
    public enum XlSaveConflictResolution { xlUserResolution = 1 }

    /// <summary>
    /// Excel itself. There is no process behind it, so Visible and Quit change nothing.
    /// </summary>
    public class _Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Application : _Application
    {
    }

    public class Workbooks
    {
        public Workbook Open(string Filename)
        {
            return new Workbook(new XLWorkbook(Filename));
        }

        public Workbook Add(object Template)
        {
            XLWorkbook book = new XLWorkbook();
            book.AddWorksheet("Sheet1");
            return new Workbook(book);
        }
    }

    public class Workbook
    {
        readonly XLWorkbook book;

        public Workbook(XLWorkbook book)
        {
            this.book = book;
            Sheets = new Sheets(book);
        }

        public Sheets Sheets { get; }
        public bool Saved { get; set; }

        /// <summary>
        /// The first sheet, which is the active one in a new workbook.
        /// </summary>
        public object ActiveSheet
        {
            get { return new Worksheet(book.Worksheet(1)); }
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru)
        {
            book.SaveAs((string)Filename);
        }

        /// <summary>
        /// Closes the workbook without saving it; frmMain always passes false for SaveChanges.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            book.Dispose();
        }
    }

    public class Sheets
    {
        readonly XLWorkbook book;

        public Sheets(XLWorkbook book)
        {
            this.book = book;
        }

        /// <summary>
        /// The sheet of that name. A name the workbook lacks throws, as in Excel.
        /// </summary>
        public Worksheet this[string name]
        {
            get { return new Worksheet(book.Worksheet(name)); }
        }
    }

    public class _Worksheet
    {
        readonly IXLWorksheet sheet;

        public _Worksheet(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public Range Rows
        {
            get { return Cells; }
        }

        public Range Columns
        {
            get { return Cells; }
        }

        public Range Cells
        {
            get { return new Range(sheet, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber); }
        }

        public bool DisplayRightToLeft
        {
            set { sheet.RightToLeft = value; }
        }

        public Range get_Range(object Cell1, object Cell2)
        {
            IXLRangeAddress address = sheet.Range((string)Cell1, (string)Cell2).RangeAddress;
            return new Range(sheet, address.FirstAddress.RowNumber, address.FirstAddress.ColumnNumber, address.LastAddress.RowNumber, address.LastAddress.ColumnNumber);
        }
    }

    public class Worksheet : _Worksheet
    {
        public Worksheet(IXLWorksheet sheet) : base(sheet)
        {
        }
    }

    /// <summary>
    /// A block of cells from (firstRow, firstColumn) to (lastRow, lastColumn), 1-based.
    /// </summary>
    public class Range
    {
        readonly IXLWorksheet sheet;
        readonly int firstRow, firstColumn, lastRow, lastColumn;

        public Range(IXLWorksheet sheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            this.firstRow = firstRow;
            this.firstColumn = firstColumn;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        public Range Cells
        {
            get { return this; }
        }

        /// <summary>
        /// The one cell at row and column, counted from this range's first cell.
        /// </summary>
        public Range this[int row, int column]
        {
            get { return new Range(sheet, firstRow + row - 1, firstColumn + column - 1, firstRow + row - 1, firstColumn + column - 1); }
        }

        /// <summary>
        /// The number of rows, which is what frmMain counts (Rows.Count).
        /// </summary>
        public int Count
        {
            get { return lastRow - firstRow + 1; }
        }

        /// <summary>
        /// The first cell's value: text, number, date or bool, and null for an empty cell.
        /// Setting null empties the cell.
        /// </summary>
        public dynamic Value
        {
            get { IXLCell cell = sheet.Cell(firstRow, firstColumn); return cell.IsEmpty() ? null : cell.Value; }
            set
            {
                if ((object)value == null)
                    sheet.Cell(firstRow, firstColumn).Clear(XLClearOptions.Contents);
                else
                    sheet.Cell(firstRow, firstColumn).Value = value;
            }
        }

        public double ColumnWidth
        {
            set { sheet.Columns(firstColumn, lastColumn).Width = value; }
        }

        public bool WrapText
        {
            set { XLRange().Style.Alignment.WrapText = value; }
        }

        public XlHAlign HorizontalAlignment
        {
            set { XLRange().Style.Alignment.Horizontal = value == XlHAlign.xlHAlignLeft ? XLAlignmentHorizontalValues.Left : XLAlignmentHorizontalValues.General; }
        }

        IXLRange XLRange()
        {
            return sheet.Range(firstRow, firstColumn, lastRow, lastColumn);
        }
    }
}
