// Stands in for Spire.Xls (the commercial Excel library src was written against), over ClosedXML.
// Only the members src calls: Workbook, its Worksheets, Worksheet.Range and a cell's Value2/Value.
using System;
using System.Globalization;
using ClosedXML.Excel;

namespace Spire.Xls
{
    public class Workbook : IDisposable
    {
        XLWorkbook book = new XLWorkbook();

        /// <summary>A new workbook has one empty sheet, "Sheet1".</summary>
        public Workbook() { book.AddWorksheet("Sheet1"); }

        public WorksheetsCollection Worksheets => new WorksheetsCollection(book);

        public void LoadFromFile(string fileName)
        {
            book.Dispose();
            book = new XLWorkbook(fileName);
        }

        public void SaveToFile(string fileName) => book.SaveAs(fileName);

        public void CalculateAllValue() => book.RecalculateAllFormulas();

        public void Dispose() => book.Dispose();
    }

    public class WorksheetsCollection
    {
        readonly XLWorkbook book;

        internal WorksheetsCollection(XLWorkbook book) { this.book = book; }

        /// <summary>Null when the workbook has no sheet of that name.</summary>
        public Worksheet this[string name] => book.TryGetWorksheet(name, out IXLWorksheet sheet) ? new Worksheet(sheet) : null;

        /// <summary>By position, 0 = the first sheet.</summary>
        public Worksheet this[int index] => new Worksheet(book.Worksheet(index + 1));
    }

    public class Worksheet
    {
        readonly IXLWorksheet sheet;

        internal Worksheet(IXLWorksheet sheet) { this.sheet = sheet; }

        public string Name => sheet.Name;

        /// <summary>The sheet's cells: Range[row, column] (1-based) or Range["A2"].</summary>
        public XlsRange Range => new XlsRange(sheet.Cell(1, 1));
    }

    public class XlsRange
    {
        readonly IXLCell cell;

        internal XlsRange(IXLCell cell) { this.cell = cell; }

        public XlsRange this[int row, int column] => new XlsRange(cell.Worksheet.Cell(row, column));

        public XlsRange this[string address] => new XlsRange(cell.Worksheet.Cell(address));

        /// <summary>Null for an empty cell, else its number (double), text or boolean.</summary>
        public object Value2
        {
            get
            {
                XLCellValue v = cell.Value;
                switch (v.Type)
                {
                    case XLDataType.Blank: return null;
                    case XLDataType.Number: return v.GetNumber();
                    case XLDataType.Boolean: return v.GetBoolean();
                    case XLDataType.Text: return v.GetText();
                    default: return v.ToString();
                }
            }
            set { cell.Value = XLCellValue.FromObject(value); }
        }

        /// <summary>Text as typed into the cell: a number is stored as a number, anything else as text.</summary>
        public string Value
        {
            set
            {
                if (double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out double number)) cell.Value = number;
                else cell.Value = value;
            }
        }
    }
}
