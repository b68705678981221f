// Stand-in for Microsoft.Office.Interop.Excel (Excel driven over COM): the members the Selledor
// import calls (Workbooks.Open, Sheets, UsedRange.Rows, Range.Count, the row indexer,
// Cells[r, c].Value2), reading the .xlsx file with ClosedXML.
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform
    {
        xlWindows = 2
    }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        /// <summary>Opens the workbook; the further arguments of Excel's Open are not needed here.</summary>
        public Workbook Open(string filename, params object[] options)
        {
            return new Workbook(new XLWorkbook(filename));
        }
    }

    public class Workbook
    {
        private readonly XLWorkbook _workbook;

        internal Workbook(XLWorkbook workbook)
        {
            _workbook = workbook;
        }

        public Sheets Sheets => new Sheets(_workbook);
    }

    public class Sheets
    {
        private readonly XLWorkbook _workbook;

        internal Sheets(XLWorkbook workbook)
        {
            _workbook = workbook;
        }

        /// <summary>Sheets count from 1, as in Excel.</summary>
        public Worksheet this[int index] => new Worksheet(_workbook.Worksheet(index));
    }

    public class Worksheet
    {
        private readonly IXLWorksheet _sheet;

        internal Worksheet(IXLWorksheet sheet)
        {
            _sheet = sheet;
        }

        public Range UsedRange => new Range(_sheet.RangeUsed());
    }

    public class Range
    {
        private readonly IXLRange _range;

        internal Range(IXLRange range)
        {
            _range = range;
        }

        public Range Rows => this;

        public Range Cells => this;

        /// <summary>The number of rows.</summary>
        public int Count => _range == null ? 0 : _range.RowCount();

        /// <summary>Row number <paramref name="row"/> (from 1).</summary>
        public Range this[int row] => new Range(_range.Row(row).AsRange());

        public Range this[int row, int column] => new Range(_range.Cell(row, column).AsRange());

        /// <summary>The value of the first cell: a number as double, text as string, empty as null.</summary>
        public dynamic Value2
        {
            get
            {
                var cell = _range.FirstCell();
                if (cell.IsEmpty()) return null;
                return cell.DataType == XLDataType.Number ? (object)cell.GetDouble() : cell.GetString();
            }
        }
    }
}
