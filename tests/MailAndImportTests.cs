/*
 * Tests the daily summary mail and the Access import. The mail test seeds a School row,
 * departments, employees, scans and leaves, copies the School settings into Util as FrmMain_Load
 * does, starts the mail timer and pumps messages until one mail for this database's recipient
 * arrives. It then checks that exactly one mail was sent, that lastsendmail holds today's send
 * time, and reads the attached workbook out of the .eml file to check each department's counts.
 * The import test feeds FrmAccessImport a file that is not an Access database and checks that
 * nothing changed and the form closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;

namespace TorveLix.Tests
{
    // The daily summary mail (Util.callTimerSendMail / sendMail / SendEmail) against the SQL Server and SMTP stand-ins,
    // and FrmAccessImport, whose Jet (Access) engine can't be had here.
    public class MailAndImportTests
    {
        /// <summary>
        /// The invariant culture keeps the date as yyyy-MM-dd whatever culture another test left on
        /// the thread.
        /// </summary>
        private static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        private static void Sql(Util ut, string sql)
        {
            Assert.True(ut.Execute(sql), sql);
        }

        [Fact]
        public void SummaryMailIsSentOnceAtStartTimePlusCutminute()
        {
            Util ut = Db.NewDatabase();
            // Old charts are removed so the checks below see only charts this send drew.
            File.Delete("chSales.png");
            File.Delete("chStore.png");
            // The database name in the recipient lets the test pick its own mail from a folder
            // other tests also write to.
            string to = "boss-" + ut.dbname + "@example.com";
            ut.Execute("delete from school");
            // Start 00:00 plus a cut of 1 minute puts the send at 00:01; the empty lastsendmail
            // means nothing was sent today.
            Sql(ut, "insert into school (systemname,schoolname,starttime,endtime,cutminute,sendemail,sendemailpassword,recvemail,smtpserver,lastsendmail)"
                + " values ('TALVOVEX Time 4.0','Example','00:00','17:30',1,'hr@example.com','secret','" + to + "','" + Environment.GetEnvironmentVariable("TORVELIX_SMTP_HOST") + "','')");
            Sql(ut, "insert into level (levelcode,levelname) values ('001','Sales'),('002','Store')");
            Sql(ut, "insert into student (enrollnumber,studentcode,studentname,levelcode,active) values (1,'E1','A','001',1),(2,'E2','B','001',1),(3,'E3','C','001',1),(4,'E4','D','002',1),(5,'E5','E','002',1)");
            // E1 twice and E2 before the cut (00:01), E3 after it, E4 before it; E3 on sick leave, E5 on maternity leave.
            Sql(ut, "insert into transcantime (enrollnumber,machineno,datetimescan) values (1,1,'" + Today + " 00:00:10'),(1,1,'" + Today + " 00:00:40'),"
                + "(2,1,'" + Today + " 00:00:20'),(3,1,'" + Today + " 00:30:00'),(4,1,'" + Today + " 00:00:50')");
            Sql(ut, "insert into tranleave (studentcode,leavedate,leavecode) values ('E3','" + Today + "',N'ลป'),('E5','" + Today + "',N'ลค')");

            // As FrmMain_Load reads the School row and starts the timer.
            DataRow s = ut.getTable("select * from school").Rows[0];
            ut.starttime = s["starttime"].ToString();
            ut.cmpcutminute = Convert.ToInt32(s["cutminute"]);
            ut.cmpsendemail = s["sendemail"].ToString();
            ut.cmpsendemailpassword = s["sendemailpassword"].ToString();
            ut.cmprecvemail = s["recvemail"].ToString();
            ut.cmpmailserver = s["smtpserver"].ToString();
            string mailDir = Environment.GetEnvironmentVariable("TORVELIX_SMTP_MAIL");
            // Counts only the mails addressed to this test's recipient.
            Func<string[]> mails = () => Directory.GetFiles(mailDir, "*.eml").Where(f => File.ReadAllText(f).Contains(to)).ToArray();
            using (NotifyIcon icon = new NotifyIcon())
            {
                // The timer fires on the UI thread, so the loop below pumps messages for up to 20
                // seconds until a mail arrives.
                ut.callTimerSendMail(icon);
                DateTime end = DateTime.Now.AddSeconds(20);
                while (DateTime.Now < end && mails().Length == 0) Pump(100);
                Pump(2500); // one more tick: it must not send again
                ut.timerSendMail.Stop();
            }

            // The send time stored is start plus cutminute, 00:00 + 1 = 00:01.
            Assert.Equal(Today + " 00:01", ut.haveData("select lastsendmail from school"));
            string[] sent = mails();
            Assert.Single(sent);
            string eml = File.ReadAllText(sent[0]);
            foreach (string dept in new[] { "Sales", "Store" })
            {
                // Each department gets its own chart image, 250 pixels wide, named in the mail.
                using (Image chart = Image.FromFile("ch" + dept + ".png")) Assert.Equal(250, chart.Width);
                Assert.Contains("ch" + dept + ".png", eml);
            }

            // The workbook, as the mail carries it: per department headcount, present, %, absent and the leave columns.
            Match xlsx = Regex.Match(eml, "name=\"?[^\"\\r\\n]*" + Today + "\\.xlsx\"?[\\s\\S]*?\\r\\n\\r\\n([A-Za-z0-9+/=\\r\\n]+)");
            Assert.True(xlsx.Success, "no workbook attached");
            using (ExcelPackage p = new ExcelPackage(new MemoryStream(Convert.FromBase64String(xlsx.Groups[1].Value))))
            {
                ExcelWorksheet ws = p.Workbook.Worksheets[1];
                // The title date is rebuilt as dd-MM-yyyy: "2024-10-01" gives "01" + "-10-" +
                // "2024".
                Assert.StartsWith("รายงาน ณ วันที่ " + Today.Substring(8, 2) + Today.Substring(4, 4) + Today.Substring(0, 4) + " 00:01", ws.Cells[1, 1].Text);
                // Columns are found by their header in row 2, so the test does not fix their
                // order.
                string[] head = Enumerable.Range(1, 10).Select(c => ws.Cells[2, c].Text).ToArray();
                Func<int, string, string> cell = (r, h) => ws.Cells[r, Array.IndexOf(head, h) + 1].Text;
                string[] cols = { "department", "fullqty", "comeqty", "absent", "personalleave", "sick", "vocation", "ordination", "maternity" };
                // Sales: of 3, E1 and E2 scanned before the cut, E3 scanned after it and is
                // counted absent and on sick leave.
                Assert.Equal(new[] { "Sales", "3", "2", "1", "0", "1", "0", "0", "0" }, cols.Select(h => cell(3, h)));
                // Store: of 2, E4 came, and E5 is absent and on maternity leave.
                Assert.Equal(new[] { "Store", "2", "1", "1", "0", "0", "0", "0", "1" }, cols.Select(h => cell(4, h)));
                // Present over headcount for Sales: 2 / 3 × 100 = 66.67.
                Assert.StartsWith("66.67", cell(3, "come(%)"));
            }
            File.Delete(Application.StartupPath + "/" + Today + ".xlsx"); // the program writes it beside itself: here, the test host
        }

        private static void Pump(int ms)
        {
            // Sleeps in 20 ms steps between DoEvents calls so timer ticks run while the test
            // waits.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
        }

        [Fact]
        public void AccessImportWithoutJetImportsNothingAndCloses()
        {
            Util ut = Db.NewDatabase();
            Sql(ut, "insert into student (enrollnumber,studentcode,studentname,levelcode,active) values (1,'E1','Old','001',1)");
            string mdb = Path.Combine(Path.GetTempPath(), ut.dbname + ".mdb");
            // The file exists but is not an Access database, so the import cannot read it.
            File.WriteAllText(mdb, "not an Access file");
            // Shift and level counts are taken before the import to prove it added nothing.
            string before = ut.haveData("select count(*) from shift") + "," + ut.haveData("select count(*) from level");
            FrmAccessImport f = new FrmAccessImport(ut);
            f.Show();
            Ui.Get<TextBox>(f, "txtFile").Text = mdb;
            List<string> shown = Ui.Answer(() => Ui.Click(f, "btnImport_Click"));
            File.Delete(mdb);

            // No message box is shown; the form just closes, and the existing employee and the
            // counts stay as they were.
            Assert.Empty(shown);
            Assert.True(f.IsDisposed);
            Assert.Equal("Old", ut.haveData("select studentname from student where enrollnumber=1"));
            Assert.Equal(before, ut.haveData("select count(*) from shift") + "," + ut.haveData("select count(*) from level"));
        }
    }
}
