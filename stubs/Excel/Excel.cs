// Stand-in for Microsoft.Office.Interop.Excel (Excel automation; Excel is a host program that can't be had here).
// Only the members src/ calls. Workbooks are real files: the work is handed on to EPPlus (OfficeOpenXml),
// which writes and reads the Office Open XML workbook format whatever the file's extension.
using System.IO;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode { xlExclusive = 3 }

    public class Application
    {
        public Workbooks Workbooks = new Workbooks();

        public bool Visible { get; set; }

        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Add(object template)
        {
            ExcelPackage p = new ExcelPackage();
            p.Workbook.Worksheets.Add("Sheet1");
            return new Workbook(p);
        }
    }

    public interface _Workbook
    {
        object ActiveSheet { get; }
    }

    public interface _Worksheet
    {
        Range Cells { get; }
    }

    public class Workbook : _Workbook
    {
        private readonly ExcelPackage package;

        public Workbook(ExcelPackage p) { package = p; }

        public Sheets Sheets { get { return new Sheets(package); } }

        public object ActiveSheet { get { return new Worksheet(package.Workbook.Worksheets[1]); } }

        public void SaveAs(object filename, object fileFormat, object password, object writeResPassword, object readOnlyRecommended,
            object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage,
            object textVisualLayout, object local)
        {
            package.SaveAs(new FileInfo(filename.ToString()));
        }

        public void Close(object saveChanges, object filename, object routeWorkbook)
        {
            package.Dispose();
        }
    }

    public class Sheets
    {
        private readonly ExcelPackage package;

        public Sheets(ExcelPackage p) { package = p; }

        public object this[object index]
        {
            get
            {
                return new Worksheet(index is string ? package.Workbook.Worksheets[(string)index] : package.Workbook.Worksheets[(int)index]);
            }
        }
    }

    public class Worksheet : _Worksheet
    {
        private readonly ExcelWorksheet sheet;

        public Worksheet(ExcelWorksheet s) { sheet = s; }

        public Range Cells { get { return new Range(sheet, 1, 1); } }
    }

    public class Range
    {
        private readonly ExcelWorksheet sheet;
        private readonly int row, col;

        public Range(ExcelWorksheet s, int r, int c) { sheet = s; row = r; col = c; }

        public dynamic this[object rowIndex, object columnIndex]
        {
            get { return new Range(sheet, row - 1 + System.Convert.ToInt32(rowIndex), col - 1 + System.Convert.ToInt32(columnIndex)); }
            set { sheet.Cells[row - 1 + System.Convert.ToInt32(rowIndex), col - 1 + System.Convert.ToInt32(columnIndex)].Value = value; }
        }
    }
}
