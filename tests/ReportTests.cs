/*
 * Seeds one week of attendance into a new database, runs the report forms through their own
 * dialogs, and compares what their grids or report viewers hold with expected strings. SelectDate
 * fills FrmSelectDate and leaves the chosen range in Util. ShowReport passes that range to
 * FrmShowReport. Viewer opens a report form and takes the DataTable behind its viewer. Rows
 * flattens chosen columns into "a|b|c" strings. Before any report runs, Util is set to English
 * with Monday to Friday as workdays. The camera-scan tests alter tables and add face scans for a
 * separate Monday through CameraScans.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace TorveLix.Tests
{
    // The report jobs as FrmMain runs them: FrmSelectDate, then FrmShowReport or FrmReport, on data seeded here.
    // Mon 2024-03-04 .. Fri 2024-03-08 (some reports run to Sun 03-10; weekends off), shift 01 = 08:00-17:00 (in-window 06:00-10:00, lunch 11:00-13:00).
    //   emp 1 (code 1): Mon 07:55-17:05, Tue 08:10-17:00 (10 min late), Wed sick leave, Thu holiday, Fri 08:25-16:30 (25 late, 30 early)
    //   emp 2 (code 2): Mon 08:00-17:00, Tue and Fri absent, Wed 08:05 only (5 late, no out scan)
    public class ReportTests
    {
        /// <summary>
        /// Tags handed to FrmSelectDate and FrmShowReport along with the report request.
        /// </summary>
        private const string Inout = "รายงานการบันทึกเวลาเข้า-ออก", Stats = "รายงานสถิติการ ขาด ลา มาสาย (จำนวนครั้ง)", ByShift = "รายงานการบันทึกเวลาตามกะ";
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own database and seed.
        /// </summary>
        private readonly Util ut = Db.NewDatabase();

        public ReportTests()
        {
            // The school row marks Monday to Friday as workdays. Shift 01 also sets the out-time
            // and overtime windows, and the sick leave covers the whole of employee 1's Wednesday.
            Seed("insert into level (levelcode,levelname,active) values ('L1',N'Office',1)",
                "insert into branch (branchcode,branchname,active) values ('B1',N'Head office',1)",
                "insert into school (schoolname,satwork,sunwork,monwork,tuework,wedwork,thuwork,friwork) values (N'Sample',0,0,1,1,1,1,1)",
                "insert into shift (shiftcode,shiftname,starttime,endtime,bst,bet,lst,let,est,eet,botst,botet,otst,otet,flgShift,breaktime)"
                + " values ('01',N'Day','08:00','17:00','06:00','10:00','11:00','13:00','12:00','13:30','17:00','17:30','17:30','20:00',0,'60')",
                "insert into student (studentcode,studentname,levelcode,enrollnumber,branchcode,shiftcode,shiftflg,active,mobile) values ('1',N'Anan','L1',1,'B1','01',0,1,'081')",
                "insert into student (studentcode,studentname,levelcode,enrollnumber,branchcode,shiftcode,shiftflg,active,mobile) values ('2',N'Boon','L1',2,'B1','01',0,1,'082')",
                "insert into leave (leavecode,leavename) values ('S',N'Sick')",
                "insert into tranleave (studentcode,leavedate,leavecode,starttime,endtime,reason) values ('1','2024-03-06','S','08:00','17:00','')",
                "insert into holiday (holdate,holreason) values ('2024-03-07',N'Makha Bucha')");
            // One row per scan time. The reports do their own pairing, which is why 17:05 comes
            // out as O in the first report although every row is stored as IN.
            Scan(1, "2024-03-04 07:55:00", "2024-03-04 17:05:00", "2024-03-05 08:10:00", "2024-03-05 17:00:00", "2024-03-08 08:25:00", "2024-03-08 16:30:00");
            Scan(2, "2024-03-04 08:00:00", "2024-03-04 17:00:00", "2024-03-06 08:05:00");
            // The language and workday flags are set on Util in memory, in addition to the school
            // row.
            ut.Language = "en";
            ut.MonWork = ut.TueWork = ut.WedWork = ut.ThuWork = ut.FriWork = "1";
        }

        private void Seed(params string[] sql)
        {
            // Each statement must make Execute(s, 0) return true. The SQL is the assertion
            // message, so a failing seed names itself.
            foreach (string s in sql) Assert.True(ut.Execute(s, 0), s);
        }

        private void Scan(int enroll, params string[] times)
        {
            // Each time becomes one transcantime row on machine 1 with verify text FP and type IN.
            foreach (string t in times)
                Seed("insert into transcantime (enrollnumber,machineno,verifymode,verifymodestr,datetimescan,adddate,timetype) values ("
                    + enroll + ",1,1,'FP','" + t + "',getdate(),'IN')");
        }

        // FrmSelectDate as the user fills it: the report's dates and kind of report, then OK.
        private void SelectDate(string tag, int type, int lastDay = 8)
        {
            // ShowDialog blocks, so Ui.Answer runs the action on the dialog. The action sets the
            // range from 4 March to lastDay March, chooses the scan-type index and clicks OK.
            FrmSelectDate f = new FrmSelectDate(ut) { Tag = tag };
            Ui.Answer(() => f.ShowDialog(), (Action<Form>)(d =>
            {
                Ui.Get<DateTimePicker>(d, "dtFrom").Value = new DateTime(2024, 3, 4);
                Ui.Get<DateTimePicker>(d, "dtTo").Value = new DateTime(2024, 3, lastDay);
                Ui.Get<ComboBox>(d, "cbbScantimeType").SelectedIndex = type;
                Ui.Click(d, "btnOk_Click");
            }));
            f.Dispose();
            // selecteDate being true shows that OK was accepted. The dates and times read from
            // Util afterwards come from this dialog.
            Assert.True(ut.selecteDate);
        }

        // FrmShowReport as FrmMain.menuRepInOut_Click / menuRepStatic_Click open it.
        private FrmShowReport ShowReport(string tag, int type, int gchkreport, int lastDay = 8)
        {
            SelectDate(tag, type, lastDay);
            FrmShowReport f = new FrmShowReport(ut) { Tag = tag, dtform = ut.dateFrom, dtend = ut.dateTo, tform = ut.timeFrom, tend = ut.timeTo, Gchkreport = gchkreport };
            f.Show();
            return f;
        }

        private static string[] Rows(DataTable t, params string[] cols)
        {
            // Convert.ToString turns DBNull into "", so empty cells appear as nothing between the
            // bars.
            return t.Rows.Cast<DataRow>().Select(r => string.Join("|", cols.Select(c => Convert.ToString(r[c])))).ToArray();
        }

        // A report form opened as its caller opens it (Load runs; a "no data" box is answered), then the rows its report viewer shows.
        private static DataTable Viewer(Form r)
        {
            // Shown under Ui.Answer so that a message box raised during Load is answered instead
            // of blocking.
            Ui.Answer(() => r.Show());
            // The rows are read from the DataGridView named gvReport inside the viewer control,
            // not from the rendered report.
            DataTable shown = (DataTable)Ui.Get<DataGridView>(Ui.Get<CrystalReportViewer>(r, "rpView"), "gvReport").DataSource;
            r.Close();
            return shown;
        }

        private static DataTable Grid(Form f, string grid)
        {
            return (DataTable)Ui.Get<DataGridView>(f, grid).DataSource;
        }

        [Fact]
        public void InOutPairsPerDay()
        {
            FrmShowReport f = ShowReport(Inout, 3, 0);
            Assert.Equal(new[] { "1|2024-03-04 07:55:00|I", "1|2024-03-04 17:05:00|O", "1|2024-03-05 08:10:00|I", "1|2024-03-05 17:00:00|O",
                "1|2024-03-08 08:25:00|I", "1|2024-03-08 16:30:00|O", "2|2024-03-04 08:00:00|I", "2|2024-03-04 17:00:00|O", "2|2024-03-06 08:05:00|I" },
                Rows(Grid(f, "gvshow"), "enrollnumber", "date/time", "inout"));
            f.Close();
        }

        // First/last scan of each day with late and early minutes; days without scans say absent, leave or holiday,
        // and the last day adds up the late minutes.
        [Fact]
        public void InOutFirstLastWithLateAndAbsence()
        {
            FrmShowReport f = ShowReport(Inout, 1, 0);
            // Worked: employee 1's Tuesday 08:10 against 08:00 is 00:10 late; Friday 08:25 is
            // 00:25 late and 16:30 is 00:30 early. The last day adds up 10 + 25 = 35 late minutes.
            // The sick Wednesday has no remark in this layout, while the holiday shows its name.
            Assert.Equal(new[] {
                "1|04-03-2024|07:55|17:05|||", "1|05-03-2024|08:10|17:00|00:10||", "1|06-03-2024|||||", "1|07-03-2024|||||Makha Bucha",
                "1|08-03-2024|08:25|16:30|00:25|00:30|สายรวม 35 นาที",
                "2|04-03-2024|08:00|17:00|||", "2|05-03-2024|||||ขาดงาน.", "2|06-03-2024|08:05||00:05||ไม่ได้สแกนออก.", "2|07-03-2024|||||Makha Bucha",
                "2|08-03-2024|||||ขาดงาน.สายรวม 5 นาที" },
                Rows(Grid(f, "gvshow"), "enrollnumber", "thedate", "FirstScanTime", "LastScanTime", "LateTime", "OutTime", "detail1"));
            f.Close();
        }

        // All scans of a day side by side (dynamic PIVOT), with the remark for days without scans, to Sunday (weekend days off).
        [Fact]
        public void InOutAllScansPivoted()
        {
            // Run to Sunday the 10th. Columns "1" and "2" hold the first and second scans of a
            // day. Saturday and Sunday get day-name remarks, and the leave day shows the leave's
            // name, unlike in the first/last layout.
            FrmShowReport f = ShowReport(Inout, 0, 0, 10);
            Assert.Equal(new[] { "1|04-03-2024|07:55|17:05|", "1|05-03-2024|08:10|17:00|", "1|06-03-2024|||Sick", "1|07-03-2024|||Makha Bucha",
                "1|08-03-2024|08:25|16:30|", "1|09-03-2024|||เสาร์", "1|10-03-2024|||อาทิตย์", "2|04-03-2024|08:00|17:00|", "2|05-03-2024|||ขาดงาน",
                "2|06-03-2024|08:05||", "2|07-03-2024|||Makha Bucha", "2|08-03-2024|||ขาดงาน", "2|09-03-2024|||เสาร์", "2|10-03-2024|||อาทิตย์" },
                Rows(Grid(f, "gvshow"), "enrollnumber", "tdate", "1", "2", "detail1"));
            f.Close();
        }

        // Absence / leave / late statistics from Monday to Sunday: 7 days, 4 working days (weekend and holiday off).
        [Fact]
        public void AbsenceLateLeaveStatistics()
        {
            FrmShowReport f = ShowReport(Stats, 1, 1, 10);
            // Employee 1: 7 days, 4 workdays (Thursday is the holiday), 3 worked, 1 leave, 0
            // absent, 35 late minutes over 2 lates, and 30 early minutes once. Employee 2: 2
            // worked, 2 absent (Tuesday and Friday), and 5 late minutes once.
            Assert.Equal(new[] { "1|7|4|3|1|0|35|2|30|1|5|0", "2|7|4|2|0|2|5|1|0|0|0|0" },
                Rows(Grid(f, "gvshow"), "studentcode", "totalday", "totalworkdayshif", "totalworkday", "leave", "absence", "Late", "CountLate",
                    "Firstleave", "CountFirstleave", "FirstOT", "LastOT"));
            f.Close();
            // With type 0, the statistics report lists the leave rows instead, and only employee
            // 1's sick day appears.
            f = ShowReport(Stats, 0, 1);
            Assert.Equal(new[] { "1|Anan|Sick|2024-03-06" }, Rows(Grid(f, "gvshow"), "studentcode", "studentname", "leavename", "stdate"));
            f.Close();
        }

        // The shift report: FrmSelectDate then FrmReport, which works the day's times out of StudentTime (the table the
        // program fills from the scans) against the day's shift, and shows them in the report viewer.
        [Fact]
        public void ShiftReportInFrmReport()
        {
            // StudentShift gives employee 1 shift 01 on each weekday. StudentTime holds the first
            // two times of the days employee 1 scanned.
            foreach (string d in new[] { "2024-03-04", "2024-03-05", "2024-03-06", "2024-03-07", "2024-03-08" })
                Seed("insert into studentshift (enrollnumber,tdate,shiftcode) values (1,'" + d + "','01')");
            Seed("insert into studenttime (enrollnumber,tdate,time01,time02) values (1,'2024-03-04','07:55:00','17:05:00')",
                "insert into studenttime (enrollnumber,tdate,time01,time02) values (1,'2024-03-05','08:10:00','17:00:00')",
                "insert into studenttime (enrollnumber,tdate,time01,time02) values (1,'2024-03-08','08:25:00','16:30:00')");
            SelectDate(ByShift, 1);
            // For this report with type 1, FrmSelectDate leaves repIndicator at 3.
            Assert.Equal(3, ut.repIndicator);
            DataTable shown = Viewer(new FrmReport(ut) { Tag = ByShift });
            // rep16 is the 9:00 span of 08:00–17:00 less the late and early minutes: 9:00 on
            // Monday, 9:00 − 0:10 = 8:50 on Tuesday, and 9:00 − 0:25 − 0:30 = 8:05 on Friday.
            // Wednesday has no times and no remark, and Thursday carries the holiday with a
            // prefix.
            Assert.Equal(new[] { "1|04-03-2024|07:55|||08:00-17:00|09:00", "1|05-03-2024|08:10|00:10||08:00-17:00|08:50", "1|06-03-2024|||||",
                "1|07-03-2024||||หยุดMakha Bucha|", "1|08-03-2024|08:25|00:25|00:30|08:00-17:00|08:05" },
                Rows(shown, "rep02", "rep04", "rep05", "rep11", "rep12", "rep14", "rep16"));
        }

        // Excel and PDF exports of the report grid, written where the save dialog points and read back.
        [Fact]
        public void ExportsToExcelAndPdf()
        {
            FrmShowReport f = ShowReport(Inout, 3, 0);
            // GUID file names in the temp folder. The PDF shares the name with the extension
            // changed.
            string xlsx = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            string pdf = Path.ChangeExtension(xlsx, ".pdf");
            // The click opens a save dialog that SaveAs fills, and OK answers what follows. What
            // Ui.Answer returns becomes the assertion message if no file appears.
            var seen = Ui.Answer(() => Ui.Click(f, "ToolStripMenuItem7_Click_1"), SaveAs(xlsx), DialogResult.OK);
            Assert.True(File.Exists(xlsx), string.Join("\n", seen));
            using (OfficeOpenXml.ExcelPackage p = new OfficeOpenXml.ExcelPackage(new FileInfo(xlsx)))
            {
                OfficeOpenXml.ExcelWorksheet ws = p.Workbook.Worksheets[1];
                Assert.Equal("thedate", ws.Cells[1, 5].Text);
                // A header row plus the nine scans makes 10 rows. The last scan, employee 2's
                // Wednesday 08:05, is in row 10, column 5, under the thedate header.
                Assert.Equal(10, ws.Dimension.End.Row);
                Assert.Equal("2024-03-06 08:05:00", ws.Cells[10, 5].Text);
            }
            Ui.Answer(() => Ui.Click(f, "ExportToPDFFileToolStripMenuItem_Click_1"), SaveAs(pdf), DialogResult.OK);
            using (UglyToad.PdfPig.PdfDocument doc = UglyToad.PdfPig.PdfDocument.Open(pdf))
            {
                UglyToad.PdfPig.Content.Page page = doc.GetPage(1);
                // A landscape page. PdfPig's page text runs the cells of employee 2's row together
                // without separators.
                Assert.True(page.Width > page.Height);
                Assert.Contains("22BoonOffice2024-03-06 08:05:001IHead officeFP", page.Text);
            }
            f.Close();
        }

        // Fills the save dialog's file name and presses its Save button.
        private static Action<Form> SaveAs(string file)
        {
            return d =>
            {
                // The file-name box is the first combo whose text has a dot but no parenthesis,
                // which skips the file-type filter. The first button whose text contains Save
                // confirms.
                ComboBox name = All(d).OfType<ComboBox>().First(c => c.Text.Contains(".") && !c.Text.Contains("("));
                name.Text = file;
                All(d).OfType<Button>().First(b => b.Text.Contains("Save")).PerformClick();
            };
        }

        /// <summary>
        /// Walks every nested control depth-first, each parent before its children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        // FrmUtil: who scanned in today and is still inside (once, however often they scanned in), and that list printed
        // (the stand-in printer writes a file).
        [Fact]
        public void EmergencyListOfWhoIsInsideAndItsPrint()
        {
            // Today's scans: employee 1 twice IN on two machines, employee 2 once OUT. The list
            // must show employee 1 once and not show employee 2.
            Seed("insert into transcantime (enrollnumber,machineno,verifymodestr,datetimescan,adddate,timetype) values (1,1,'FP',convert(nvarchar(19),getdate(),120),getdate(),'IN')",
                "insert into transcantime (enrollnumber,machineno,verifymodestr,datetimescan,adddate,timetype) values (1,2,'FP',convert(nvarchar(19),getdate(),120),getdate(),'IN')",
                "insert into transcantime (enrollnumber,machineno,verifymodestr,datetimescan,adddate,timetype) values (2,1,'FP',convert(nvarchar(19),getdate(),120),getdate(),'OUT')");
            FrmUtil f = new FrmUtil(ut);
            f.Show();
            Ui.Click(f, "btn1_Click");
            // Name and mobile come back padded with one trailing space.
            Assert.Equal(new[] { "1|Office|Anan |081 " }, Rows(Grid(f, "gv"), "item", "department", "studentname", "mobile"));
            // One second back, so a file written in the same second still counts. The newest
            // matching "report4 *.txt" is taken as this print.
            DateTime before = DateTime.Now.AddSeconds(-1);
            Ui.Click(f, "btnPrint_Click");
            string printed = File.ReadAllText(new DirectoryInfo(ReportDocument.PrinterFolder).GetFiles("report4 *.txt")
                .Where(x => x.LastWriteTime >= before).OrderBy(x => x.LastWriteTime).Last().FullName);
            Assert.Contains("In Person Woking List", printed);
            Assert.Contains("1\tOffice\tAnan \t081 \tPresent\tAbsent", printed);
            f.Close();
        }

        // The camera scan reports (face terminals with mask and temperature; Mon 2024-03-11): frmreal712/718 open them for a period
        // and filters, after adding the mask/tem columns as they do.
        private string CameraScans(bool filePaths)
        {
            // Execute(…, 0) adds the mask and tem columns. exportformat.tem 37.5 is the bound the
            // rows are judged against: the 36.x readings below it and 38.0 above it.
            ut.Execute("alter table transcantime add mask nvarchar(10), tem nvarchar(10)", 0);
            ut.Execute("alter table exportformat add tem nvarchar(max)", 0);
            Seed("insert into exportformat (tem) values ('37.5')", "insert into machine (machineno,machinename) values (1,N'Gate')");
            string png = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(4, 4)) b.Save(png, System.Drawing.Imaging.ImageFormat.Jpeg);
            // filePaths decides what pic holds: the JPEG's path, or its bytes as Base64.
            string pic = filePaths ? png : Convert.ToBase64String(File.ReadAllBytes(png));
            // Enroll number 0 has no student row, so it appears as the unknown person with no
            // department. Mask "0" shows as NO.
            Seed("insert into transcantime (enrollnumber,machineno,verifymodestr,datetimescan,adddate,mask,tem,pic) values (1,1,'Face','2024-03-11 08:00:00',getdate(),'1','36.5','" + pic + "')",
                "insert into transcantime (enrollnumber,machineno,verifymodestr,datetimescan,adddate,mask,tem,pic) values (0,1,'Face','2024-03-11 08:01:00',getdate(),'0','38.0','" + pic + "')");
            ut.dateFrom = "2024-03-11";
            ut.dateTo = "2024-03-11";
            return png;
        }


        [Fact]
        public void CameraScanReport712()
        {
            CameraScans(false);
            // scans without a photo: the empty file getlog712 saves then, and none at all
            string empty = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");
            // A zero-byte file for one scan, and an empty pic for the other.
            File.WriteAllBytes(empty, new byte[0]);
            Seed("insert into transcantime (enrollnumber,machineno,verifymodestr,datetimescan,adddate,mask,tem,pic) values (1,1,'Face','2024-03-11 08:02:00',getdate(),'1','36.6','" + empty + "')",
                "insert into transcantime (enrollnumber,machineno,verifymodestr,datetimescan,adddate,mask,tem,pic) values (1,1,'Face','2024-03-11 08:03:00',getdate(),'1','36.7','')");
            // which show the program's icon\noimage.png: put in the test host's folder, the program's folder here
            string icons = Path.Combine(Application.StartupPath, "icon");
            // The icon folder is removed afterwards only if this code created it.
            bool made = !Directory.Exists(icons);
            if (made) Directory.CreateDirectory(icons);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "icon", "noimage.png"), Path.Combine(icons, "noimage.png"), true);
            DataTable t;
            try
            {
                t = Viewer(new FrmReport712(ut) { Tag = "712" });
            }
            finally
            {
                if (made) Directory.Delete(icons, true);
            }
            Assert.Equal(new[] { "1|Anan|11-03-2024 08:00:00|Office|Gate|yes|36.5 C|ปกติ", "0|ไม่มีในระบบ|11-03-2024 08:01:00||Gate|NO|38.0 C|เกินกำหนด",
                "1|Anan|11-03-2024 08:02:00|Office|Gate|yes|36.6 C|ปกติ", "1|Anan|11-03-2024 08:03:00|Office|Gate|yes|36.7 C|ปกติ" },
                Rows(t, "rep01", "rep02", "rep03", "rep08", "rep04", "rep05", "rep06", "rep09"));
            // Row 0's photo column holds bytes. Rows 2 and 3 (the empty file and the empty pic)
            // get identical bytes.
            Assert.True(((byte[])t.Rows[0]["rep07"]).Length > 0);
            Assert.Equal((byte[])t.Rows[2]["rep07"], (byte[])t.Rows[3]["rep07"]);
        }

        [Fact]
        public void CameraScanReport718OnlyOverTemperature()
        {
            string png = CameraScans(true);
            // combotem 2 limits the 718 report to the scans over the bound, so only the 38.0 row
            // remains.
            ut.combotem = 2;
            DataTable t = Viewer(new FrmReport718(ut));
            Assert.Equal(new[] { "0|NO|38.0 C|เกินกำหนด" }, Rows(t, "rep01", "rep05", "rep06", "rep09"));
            // With a path in pic, the image column holds that file's own bytes.
            Assert.Equal(File.ReadAllBytes(png), (byte[])t.Rows[0]["rep07"]);
        }
    }
}
