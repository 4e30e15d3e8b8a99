// Stand-in for Microsoft.Office.Interop.Excel (Excel automation; Excel is a host program that can't be had here).
// Only the members src/ calls. Workbooks are real files: the work is handed on to EPPlus (OfficeOpenXml),
// which writes and reads the Office Open XML workbook format whatever the file's extension.
using System.IO;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode { xlExclusive = 3 }

    public partial class Application
    {
        public Workbooks Workbooks = new Workbooks();

        /// <summary>
        /// Does nothing here. Excel's Quit ends the Excel process.
        /// </summary>
        public void Quit() { }
    }

    public partial class Workbooks
    {
        /// <summary>
        /// The template argument is ignored: every new workbook has one sheet named Sheet1, unlike
        /// Excel, which uses the template or its default sheet count.
        /// </summary>
        public Workbook Add(object template)
        {
            ExcelPackage p = new ExcelPackage();
            p.Workbook.Worksheets.Add("Sheet1");
            return new Workbook(p);
        }
    }

    public partial class Workbook
    {
        private readonly ExcelPackage package;

        public Workbook(ExcelPackage p) { package = p; }

        public Sheets Sheets { get { return new Sheets(package); } }

        public object ActiveSheet { get { return new Worksheet(package.Workbook.Worksheets[1]); } }

        /// <summary>
        /// Only the file name is used. The format, passwords and access mode are ignored, and the
        /// file is always written in the Office Open XML format whatever its extension.
        /// </summary>
        public void SaveAs(object filename, object fileFormat, object password, object writeResPassword, object readOnlyRecommended,
            object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage,
            object textVisualLayout, object local)
        {
            package.SaveAs(new FileInfo(filename.ToString()));
        }

        /// <summary>
        /// Closes without saving, whatever saveChanges says, where Excel can save or prompt.
        /// </summary>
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

    public partial class Worksheet
    {
        private readonly ExcelWorksheet sheet;

        public Worksheet(ExcelWorksheet s) { sheet = s; }

        public Range Cells { get { return new Range(sheet, 1, 1); } }
    }

    public partial class Range
    {
        private readonly ExcelWorksheet sheet;
        private readonly int row, col;

        public Range(ExcelWorksheet s, int r, int c) { sheet = s; row = r; col = c; }

        public dynamic this[object rowIndex, object columnIndex]
        {
            get { return new Range(sheet, row - 1 + System.Convert.ToInt32(rowIndex), col - 1 + System.Convert.ToInt32(columnIndex)); }
            set { sheet.Cells[row - 1 + System.Convert.ToInt32(rowIndex), col - 1 + System.Convert.ToInt32(columnIndex)].Value = Entered(value); }
        }
    }

    // FrmExport (ExportText "xls") holds them by their _Application/_Workbook/_Worksheet views; Visible, Name, NumberFormat.
    public interface _Application { Workbooks Workbooks { get; } bool Visible { get; set; } void Quit(); }

    public interface _Workbook
    {
        dynamic Sheets { get; }
        dynamic ActiveSheet { get; }
        void SaveAs(object filename, object fileFormat, object password, object writeResPassword, object readOnlyRecommended,
            object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage,
            object textVisualLayout, object local);
    }

    public interface _Worksheet { string Name { get; set; } Range Cells { get; } }

    public partial class Application : _Application
    {
        Workbooks _Application.Workbooks { get { return Workbooks; } }

        public bool Visible { get; set; }
    }

    public partial class Workbook : _Workbook
    {
        dynamic _Workbook.Sheets { get { return Sheets; } }

        dynamic _Workbook.ActiveSheet { get { return ActiveSheet; } }
    }

    public partial class Worksheet : _Worksheet
    {
        public string Name { get { return sheet.Name; } set { sheet.Name = value; } }
    }

    public partial class Range
    {
        public object NumberFormat
        {
            get { return sheet.Cells[row, col].Style.Numberformat.Format; }
            set { sheet.Cells[row, col].Style.Numberformat.Format = value.ToString(); }
        }

        // As Excel enters a value: a leading apostrophe marks text and is not part of it.
        private static object Entered(object value)
        {
            string s = value as string;
            return s != null && s.StartsWith("'") ? s.Substring(1) : value;
        }
    }
}

// FrmExcelimport: a workbook opened from a file, read through its first sheet's used range.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform { xlWindows = 2 }

    public partial class Workbooks
    {
        public Workbook Open(string filename, object updateLinks, object readOnly, object format, object password, object writeResPassword,
            object ignoreReadOnlyRecommended, object origin, object delimiter, object editable, object notify, object converter,
            object addToMru, object local, object corruptLoad)
        {
            return new Workbook(new ExcelPackage(new FileInfo(filename)));
        }
    }

    public partial class Workbook
    {
        public Sheets Worksheets { get { return new Sheets(package); } }

        public void Close(object saveChanges) { package.Dispose(); }
    }

    public partial class Worksheet
    {
        public Range UsedRange
        {
            get { return sheet.Dimension == null ? new Range(sheet, 1, 1) : new Range(sheet, sheet.Dimension.Start.Row, sheet.Dimension.Start.Column); }
        }
    }

    public partial class Range
    {
        public Range Cells { get { return this; } }

        public object Value { get { return sheet.Cells[row, col].Value; } }

        public object value { get { return Value; } }

        /// <summary>
        /// Gives the same as Value. In Excel, Value2 differs from Value for dates and currency.
        /// </summary>
        public object value2 { get { return Value; } }
    }
}
