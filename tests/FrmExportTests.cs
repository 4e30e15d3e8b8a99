/*
 * Checks FrmExport against a small seeded month: one department, one machine, two employees with
 * scans on 1 Oct 2024 and one leave on 2 Oct. Open builds the form for a layout and picks columns
 * by moving them from lBox1 to lBox2, then points the export at a temp folder; Export presses the
 * file type, save, show and export buttons in that order, and Column sets per-column widths and
 * separators. Each test then reads back what was written: the saved format in a new form, the
 * preview grid, the text, CSV, Excel and PDF files, and the three payroll text files. The form
 * changes the thread culture, so Dispose restores it and removes the folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;

namespace TorveLix.Tests
{
    // FrmExport's jobs on seeded scans: the saved export format, the preview, and each kind of export file, read back.
    public class FrmExportTests : IDisposable
    {
        /// <summary>
        /// Read before any form is built, so Dispose can put back the culture the test run started
        /// with.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        private readonly Util ut = Db.NewDatabase();
        private readonly string dir = Path.Combine(Path.GetTempPath(), "export" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Kept in a field so Dispose can close whichever form a test opened last.
        /// </summary>
        private FrmExport f;

        public FrmExportTests()
        {
            Directory.CreateDirectory(dir);
            // Employee 7 has three scans on 1 Oct, employee 8 one; neither scans on 2 Oct, where 8
            // has a leave with reason Flu and 7 has none, which gives one absence row and one
            // leave row.
            string scan = "insert into transcantime (enrollnumber,machineno,verifymode,adddate,datetimescan) values ";
            string[] seed =
            {
                "insert into level (levelcode,levelname) values (N'L1',N'Sales')",
                "insert into machine (machineno,machinename) values (3,N'Gate')",
                "insert into student (studentcode,studentname,levelcode,enrollnumber,active) values (N'1001',N'Anan',N'L1',7,1)",
                "insert into student (studentcode,studentname,levelcode,enrollnumber,active) values (N'1002',N'Boon',N'L1',8,1)",
                "insert into tranleave (studentcode,leavedate,leavecode,starttime,endtime,reason) values (N'1002',N'2024-10-02',N'SICK',N'08:00',N'17:00',N'Flu')",
                scan + "(7,3,1,getdate(),N'2024-10-01 08:01:05')", scan + "(7,3,1,getdate(),N'2024-10-01 12:00:00')",
                scan + "(7,3,1,getdate(),N'2024-10-01 17:02:10')", scan + "(8,3,1,getdate(),N'2024-10-01 08:30:00')"
            };
            // The statement itself is the assertion message, so a failed seed names its SQL.
            foreach (string s in seed) Assert.True(ut.Execute(s, 0), s);
        }

        public void Dispose()
        {
            if (f != null) f.Dispose();
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture; // FrmExport_Load sets the thread's culture
            Directory.Delete(dir, true);
        }

        // Opens the form on a layout for 1-2 Oct 2024, picks the columns (lBox1 -> lBox2) and the folder.
        private void Open(int layout, params string[] columns)
        {
            // The layout index picks the kind of export; the chosen dates cover the two seeded
            // days.
            f = new FrmExport(ut);
            f.Show();
            Ui.Get<ComboBox>(f, "cbbScantimeType").SelectedIndex = layout;
            Ui.Get<DateTimePicker>(f, "dtFrom").Value = new DateTime(2024, 10, 1);
            Ui.Get<DateTimePicker>(f, "dtTo").Value = new DateTime(2024, 10, 2);
            ListBox all = Ui.Get<ListBox>(f, "lBox1");
            foreach (string c in columns)
            {
                // Items carry a two-digit number and a dot before the name, so Substring(3)
                // compares the bare name; First throws if a name is not offered for this layout.
                all.SelectedItem = all.Items.Cast<string>().First(i => i.Substring(3) == c);
                // Columns are moved one at a time, so lBox2 keeps them in the order given, which
                // is the order of the exported columns.
                Ui.Click(f, "btnNext_Click");
            }
            Ui.Get<CheckBox>(f, "chkBoxView").Checked = false; // this machine has no viewer to open the file with
            // The folder goes into the Tag, not the Text; after saving, the Text shows the folder
            // with the file name appended.
            Ui.Get<TextBox>(f, "txtFolder").Tag = dir;
        }

        // Chooses the file type, saves the format, shows the data and exports it, as the buttons do; returns the boxes shown.
        private List<string> Export(string fileType)
        {
            // Setting Checked does not raise Click, so the radio button's click handler is called
            // by name right after.
            Ui.Get<RadioButton>(f, fileType).Checked = true;
            Ui.Click(f, fileType + "_Click");
            Ui.Click(f, "btnSave_Click");
            // Showing the data fills the grid and enables btnExport before the export is pressed.
            Ui.Click(f, "bt_showdata_Click");
            return Ui.Answer(() => Ui.Click(f, "btnExport_Click"));
        }

        // Gives one column its own width and, with tabs, its own separator (lBox3, group 3).
        private void Column(int index, string width, string tabs)
        {
            // The group 3 box is ticked only when a separator is given; without one the symbol is
            // set to "0".
            Ui.Get<ListBox>(f, "lBox3").SelectedIndex = index;
            Ui.Get<CheckBox>(f, "chk_gp3").Checked = tabs != null;
            Ui.Get<RadioButton>(f, "rdg3_tab").Checked = true;
            Ui.Get<TextBox>(f, "txtSymbol_g3").Text = tabs ?? "0";
            Ui.Get<TextBox>(f, "txtwidth").Text = width;
        }

        // Answers a file dialog with a file name and its Save button.
        private static Action<Form> SaveAs(string path)
        {
            // The exact type test skips combo box subclasses, and the last plain one takes the
            // path before Save is pressed.
            return d =>
            {
                All(d).OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = path;
                All(d).OfType<Button>().First(b => b.Text == "Save").PerformClick();
            };
        }

        private static IEnumerable<Control> All(Control c)
        {
            // Walks the control tree depth first, each parent before its children.
            foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; }
        }

        private void Set(string textBox, string text)
        {
            Ui.Get<TextBox>(f, textBox).Text = text;
        }

        [Fact]
        public void SavedFormatIsLoadedBackPerLayout()
        {
            Open(0, "รหัสพนักงาน", "วันที่", "เวลาบันทึก1");
            Ui.Get<RadioButton>(f, "rdg1_tab").Checked = true;
            Set("txtSymbol_g1", "2");
            Set("txtDateFormat", "yyyyMMdd");
            Set("txtTimeFormat", "HHmm");
            Ui.Get<CheckBox>(f, "cbShowSecond").Checked = true;
            Ui.Get<RadioButton>(f, "rdBCSVFile").Checked = true;
            Ui.Click(f, "rdBCSVFile_Click");
            // Saving, then disposing and reopening, proves the format comes back from storage and
            // not from the open form.
            Ui.Click(f, "btnSave_Click");
            f.Dispose();

            f = new FrmExport(ut);
            f.Show();
            Assert.True(Ui.Get<RadioButton>(f, "rdBCSVFile").Checked);
            Assert.Equal(dir + "\\ExportCsv.Csv", Ui.Get<TextBox>(f, "txtFolder").Text);
            Assert.True(Ui.Get<RadioButton>(f, "rdg1_tab").Checked);
            Assert.Equal("2 yyyyMMdd HHmm", Ui.Get<TextBox>(f, "txtSymbol_g1").Text + " " + Ui.Get<TextBox>(f, "txtDateFormat").Text + " " + Ui.Get<TextBox>(f, "txtTimeFormat").Text);
            Assert.True(Ui.Get<CheckBox>(f, "cbShowSecond").Checked);
            ListBox picked = Ui.Get<ListBox>(f, "lBox2");
            // The picked columns come back with their list numbers, 03, 05 and 06, in the order
            // picked.
            Assert.Equal(new[] { "03.รหัสพนักงาน", "05.วันที่", "06.เวลาบันทึก1" }, picked.Items.Cast<string>());
            Ui.Get<ComboBox>(f, "cbbScantimeType").SelectedIndex = 3;
            // Layout 3 has no saved format, so its picked list is empty: formats are kept per
            // layout.
            Assert.Empty(picked.Items);
        }

        [Fact]
        public void PreviewPivotsEachDaysScansWithLeaveAndAbsence()
        {
            Open(0);
            Ui.Click(f, "bt_showdata_Click");
            DataGridView gv = Ui.Get<DataGridView>(f, "gv");
            string[] cols = { "enrollnumber", "rep04", "1", "2", "3", "rep12" };
            // One row per employee per day: 7 has three scans on 1 Oct, on 2 Oct 7 is marked
            // absent and 8 shows the leave reason, and missing scan cells are empty.
            Assert.Equal(new[] { "7 01-10-2024 08:01 12:00 17:02 ", "7 02-10-2024    ขาดงาน", "8 01-10-2024 08:30   ", "8 02-10-2024    Flu" },
                gv.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", cols.Select(c => r.Cells[c].Value.ToString()))));
            // The scan columns are named 1, 2, 3 by count, while their headers carry the visible
            // titles.
            Assert.Equal("เวลาบันทึก3", gv.Columns["3"].HeaderText);
            // With three scans the most on any day, the third scan column is item 08 in lBox1.
            Assert.Equal("08.เวลาบันทึก3", Ui.Get<ListBox>(f, "lBox1").Items[7]);
            // Showing the data enables the export button.
            Assert.True(Ui.Get<Button>(f, "btnExport").Enabled);
        }

        [Fact]
        public void TextFileHasTheSavedWidthsSeparatorsAndFormats()
        {
            // Group 1 puts "|" after every column, group 2 is set for empty values, and each
            // column can have its own width.
            Open(0, "รหัสพนักงาน", "วันที่", "เวลาบันทึก1", "ชื่อพนักงาน");
            Ui.Get<RadioButton>(f, "rdg1_all").Checked = true;
            Set("txtSymbol_g1", "|");
            Ui.Get<CheckBox>(f, "chk_gp2").Checked = true;
            Ui.Get<RadioButton>(f, "rdg2_null").Checked = true;
            Set("txtSymbol_g2", "2");
            Set("txtDateFormat", "yyyyMMdd");
            Set("txtTimeFormat", "HHmm");
            Ui.Get<CheckBox>(f, "chkBoxEachColumn").Checked = true;
            // Column 0 gets width 6 and a tab after it, and column 3 width 8 with no separator of
            // its own.
            Column(0, "6", "1");
            Column(3, "8", null);
            Assert.Contains(Export("rdBTextFile"), s => s.Contains("Export สำเร็จ"));
            // Only the 1 Oct rows appear: the code is zero-padded to 001001 and followed by a tab,
            // the date and time use the set formats, and the name is padded to 8 characters.
            Assert.Equal(new[] { "รหัสพนักงาน|วันที่|เวลาบันทึก1|ชื่อพนักงาน|", "  001001\t20241001|0801|Anan    ", "  001002\t20241001|0830|Boon    " },
                File.ReadAllLines(Path.Combine(dir, "ExportText.Txt")));
        }

        [Fact]
        public void CsvFileHasFirstAndLastScanWithSeconds()
        {
            // Layout 1 gives one row per day with the first and last scan, so employee 8 with a
            // single scan has the same time in and out.
            Open(1, "รหัสที่เครื่อง", "วันที่", "เวลาเข้า", "เวลาออก");
            Ui.Get<CheckBox>(f, "cbShowSecond").Checked = true;
            Set("txtDateFormat", "dd/MM/yyyy");
            Set("txtTimeFormat", "HH:mm:ss");
            Export("rdBCSVFile");
            // The header ends with a comma, and no row is written for 2 Oct.
            Assert.Equal(new[] { "รหัสที่เครื่อง,วันที่,เวลาเข้า,เวลาออก,", "7,01/10/2024,08:01:05,17:02:10", "8,01/10/2024,08:30:00,08:30:00" },
                File.ReadAllLines(Path.Combine(dir, "ExportCsv.Csv")));
        }

        [Fact]
        public void ExcelWorkbookHasEveryScanAsText()
        {
            // Layout 5 lists every scan as its own row, plus a row without time or machine for
            // each day without scans.
            Open(5, "รหัสพนักงาน", "วันที่", "เวลา", "เครื่อง");
            Set("txtDateFormat", "yyyy-MM-dd");
            Export("rdBExcelFile");
            using (ExcelPackage p = new ExcelPackage(new FileInfo(Path.Combine(dir, "ExportExcel.Xls"))))
            {
                ExcelWorksheet ws = p.Workbook.Worksheets["Export"];
                Func<int, string> row = r => string.Join("|", Enumerable.Range(1, 4).Select(c => Convert.ToString(ws.Cells[r, c].Value)));
                Assert.Equal("รหัสพนักงาน|วันที่|เวลา|เครื่อง", row(1));
                // Rows are sorted ordinally because the test does not rely on their order in the
                // sheet.
                Assert.Equal(new[] { "1001|2024-10-01|08:01|3", "1001|2024-10-01|12:00|3", "1001|2024-10-01|17:02|3", "1001|2024-10-02||", "1002|2024-10-01|08:30|3", "1002|2024-10-02||" },
                    Enumerable.Range(2, ws.Dimension.End.Row - 1).Select(row).OrderBy(s => s, StringComparer.Ordinal));
                // The date and time cells use the "@" text format, so the sheet keeps them as
                // typed strings.
                Assert.Equal("@ @", ws.Cells[2, 2].Style.Numberformat.Format + " " + ws.Cells[2, 3].Style.Numberformat.Format);
            }
        }

        // The all-scans layout numbers its columns from the data: with three scans a day the remark and machine are items 9
        // and 10, and every reader cuts the item's first three characters.
        [Fact]
        public void ExcelWorkbookKeepsTheRemarkAndMachineWithFewScanColumns()
        {
            Open(0, "รหัสพนักงาน", "วันที่", "หมายเหตุ", "เครื่อง");
            Export("rdBExcelFile");
            using (ExcelPackage p = new ExcelPackage(new FileInfo(Path.Combine(dir, "ExportExcel.Xls"))))
            {
                ExcelWorksheet ws = p.Workbook.Worksheets["Export"];
                Func<int, string> row = r => string.Join("|", Enumerable.Range(1, ws.Dimension.End.Column).Select(c => Convert.ToString(ws.Cells[r, c].Value)));
                Assert.Equal("รหัสพนักงาน|วันที่|หมายเหตุ|เครื่อง", row(1));
                // The remark column carries the absence text for employee 1001 and the leave
                // reason Flu for 1002 on 2 Oct; days without scans have no machine.
                Assert.Equal(new[] { "1001|01-10-2024||3", "1001|02-10-2024|ขาดงาน|", "1002|01-10-2024||3", "1002|02-10-2024|Flu|" },
                    Enumerable.Range(2, ws.Dimension.End.Row - 1).Select(row).OrderBy(r => r, StringComparer.Ordinal));
            }
        }

        [Fact]
        public void PdfFileHasTheTableUnderTheCompanyName()
        {
            Open(1, "ลำดับ", "รหัสพนักงาน", "ชื่อพนักงาน", "วันที่", "เวลาเข้า", "เวลาออก");
            Set("txtDateFormat", "dd.MM.yyyy");
            Export("rdBPDFFile");
            // The PDF is turned into text keeping its layout and written to standard output for
            // reading here.
            ProcessStartInfo pdftotext = new ProcessStartInfo("pdftotext", "-layout \"" + Path.Combine(dir, "ExportPdf.Pdf") + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            string text = Process.Start(pdftotext).StandardOutput.ReadToEnd();
            Assert.Contains("รหัสพนักงาน", text); // the column titles, in the Thai font the PDF embeds
            // The company name must come before the first data row, whose first field is its row
            // number.
            Assert.Matches(ut.CompName + @"[\s\S]*\d\s+1001\s+Anan\s+01\.10\.2024\s+08:01\s+17:02", text);
            Assert.Matches(@"\d\s+1002\s+Boon\s+01\.10\.2024\s+08:30\s+08:30", text);
            // Employee 1002's 2 Oct row is there although it has no scan times.
            Assert.Matches(@"\d\s+1002\s+Boon\s+02\.10\.2024\s", text);
        }

        [Fact]
        public void PayrollTimeFileHasEveryScan()
        {
            Open(0);
            string path = Path.Combine(dir, "time.txt");
            try { Ui.Answer(() => Ui.Click(f, "btnpayroll_Click"), SaveAs(path)); }
            catch (Win32Exception) { } // it then opens the file with the desktop's viewer, which this machine has none of
            // Each line's first field is dropped before comparing; the rest is machine, enroll
            // number, name, mode, department and the scan time with seconds, one line per scan.
            Assert.Equal(new[] { "Mchn\tEnNo\tName \t  Mode\t        department\t   DateTime", "3\t7\tAnan\t1\tSales\t2024/10/01 08:01:05\t",
                "3\t7\tAnan\t1\tSales\t2024/10/01 12:00:00\t", "3\t7\tAnan\t1\tSales\t2024/10/01 17:02:10\t", "3\t8\tBoon\t1\tSales\t2024/10/01 08:30:00\t" },
                File.ReadAllLines(path).Select(l => l.Substring(l.IndexOf('\t') + 1)));
        }

        [Fact]
        public void PayrollLeaveFileHasTheLeaveByEmployeeCode()
        {
            Open(0);
            string path = Path.Combine(dir, "leave.txt");
            Ui.Answer(() => Ui.Click(f, "btnl_Click"), SaveAs(path));
            // Each leave field is followed by four spaces and a tab, and the department name
            // closes the row.
            Assert.Equal(new[] { "studentcode\tleavedate\tleavecode\tstarttime \tendtime\treason\tแผนก", "1002    \t2024-10-02    \tSICK    \t08:00    \t17:00    \tFlu    \tSales    \t" },
                File.ReadAllLines(path));
        }

        [Fact]
        public void BangnaFileHasOneFixedLinePerScan()
        {
            Open(0);
            string path = Path.Combine(dir, "bangna.txt");
            Ui.Answer(() => Ui.Click(f, "btnTOA_Click"), SaveAs(path));
            // One line per scan: enroll number padded to 7 digits, then date, HHmm time and
            // machine number padded to 4 digits.
            Assert.Equal(new[] { "0000007    20241001 0801 0003", "0000007    20241001 1200 0003", "0000007    20241001 1702 0003", "0000008    20241001 0830 0003" },
                File.ReadAllLines(path));
        }
    }
}
