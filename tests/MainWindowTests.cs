/*
 * Tests FrmMain by writing schcare.ini for a fresh database, opening the window through Start,
 * then calling its private handlers by name and answering every window they open. The constructor
 * and Dispose bracket each test. The icon folder is copied beside the program only if it is
 * absent, and removed again. The ini's earlier text is restored or the file deleted, Util's static
 * timer flags are cleared and the window disposed. Start stops timer1, so the day sheet, export
 * and camera polls run only when a test calls them. Checks read the SQL tables, the forms embedded
 * in splitContainer3.Panel2 and files in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TorveLix.Tests
{
    // The main window's own jobs through FrmMain's code: its start-up from schcare.ini, menus, toolbar and tree,
    // language, logout, query panel, daily timer, auto download and camera pollers, against the SQL Server stand-in
    // (and the terminal files and camera stand-in the other tests use).
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// FrmMain reads its connection from schcare.ini in the program's folder, so the test
        /// writes that same file there.
        /// </summary>
        private static readonly string Ini = Application.StartupPath + "\\schcare.ini";
        private static readonly string Icons = Path.Combine(Application.StartupPath, "icon");
        private static readonly string Port = Cameras.Port;
        /// <summary>
        /// The ini's text from before the test, or null when there was none; Dispose restores it or
        /// deletes the file.
        /// </summary>
        private readonly string before = File.Exists(Ini) ? File.ReadAllText(Ini) : null;
        /// <summary>
        /// True when no icon folder exists yet. Then the constructor creates and fills it and
        /// Dispose removes it; a folder that already exists is left alone.
        /// </summary>
        private readonly bool installed = !Directory.Exists(Icons);
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "main" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly Util ut = Db.NewDatabase();
        /// <summary>
        /// Set by Start; it stays null in a test that never starts the window, which Dispose
        /// checks.
        /// </summary>
        private FrmMain main;

        // The images the start-up loads from the program's folder (icon\...), which the build puts beside TorveLix.exe:
        // put in the test host's folder, the program's folder here, while the tests run.
        public MainWindowTests()
        {
            if (!installed) return;
            Directory.CreateDirectory(Icons);
            // The icons are copied from the test host's own icon folder.
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "icon")))
                File.Copy(f, Path.Combine(Icons, Path.GetFileName(f)));
        }

        public void Dispose()
        {
            // timer712 and timer718 are static on Util, so they are cleared before the next test
            // opens a window.
            Util.timer712 = Util.timer718 = false;
            if (main != null) main.Dispose();
            if (installed) Directory.Delete(Icons, true);
            if (before == null) File.Delete(Ini); else File.WriteAllText(Ini, before);
            Directory.Delete(folder, true);
            Ui.CloseLeftovers();
        }

        // Opens the main window on database db as the program does (schcare.ini beside it, as FrmSetDb writes it),
        // answering the windows its start-up opens; its one-second timer is stopped so that a test runs its jobs itself.
        private List<string> Start(string db, params object[] answers)
        {
            // The ini is one line of $-separated fields: server, database name, user sa, password,
            // then -1 and 1 as written.
            File.WriteAllText(Ini, Db.Server + "$" + db + "$sa$" + Db.Password + "$-1$1");
            main = new FrmMain();
            // Show runs the start-up, and each window it opens is answered from answers in order;
            // the returned list holds what was seen and is empty when nothing opened.
            List<string> seen = Ui.Answer(() => main.Show(), answers);
            // timer1 is stopped at once, so its jobs run only when a test calls timer1_Tick.
            Ui.Get<Timer>(main, "timer1").Enabled = false;
            return seen;
        }

        private static Action<Form> Login(string user, string password)
        {
            // Answers a login window: types the user code and password and presses OK.
            return f => { Ui.Get<TextBox>(f, "txtUserCode").Text = user; Ui.Get<TextBox>(f, "txtPassword").Text = password; Ui.Click(f, "btnOk_Click"); };
        }

        private T Get<T>(string name)
        {
            return Ui.Get<T>(main, name);
        }

        // Runs a menu item's or button's Click handler as its click would (the item is the sender).
        private List<string> Click(string handler, params object[] answers)
        {
            // The sender is the form field named by the handler's text before "_Click", e.g.
            // MenuBranch for MenuBranch_Click and ToolStripMenuItem for ToolStripMenuItem_Click_1.
            // A handler without "_Click" makes Substring throw, and a missing field leaves
            // GetField null.
            object item = main.GetType().GetField(handler.Substring(0, handler.IndexOf("_Click")), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(main);
            return Ui.Answer(() => Ui.Call(main, handler, item, EventArgs.Empty), answers);
        }

        private string Rows(string sql)
        {
            // Rows are joined with "|" and columns with a space, e.g. "100 4" for one row of two
            // values.
            return string.Join("|", ut.getTable(sql).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
        }

        private string[] Embedded()
        {
            // Gives the type names of the forms embedded in the work area, splitContainer3's
            // second panel.
            return Get<SplitContainer>("splitContainer3").Panel2.Controls.OfType<Form>().Select(f => f.GetType().Name).ToArray();
        }

        [Fact]
        public void StartsWithoutLoginAndAddsTheMissingColumns()
        {
            // Enumerable.Range(21, 20) drops time21 to time40, so the start-up has them to add
            // back.
            ut.Execute("alter table studenttime drop column " + string.Join(",", Enumerable.Range(21, 20).Select(i => "time" + i)));
            ut.Execute("alter table school drop column cutminute,sendemail,sendemailpassword,recvemail,lastsendmail,smtpserver");
            // With no users in the table no login window opens, and usertype stays -1.
            Assert.Empty(Start(ut.dbname));
            Assert.True(main.Visible);
            Assert.Equal(-1, main.ut.usertype);
            Assert.Equal("Example Trading Co., Ltd.", Get<Label>("lbSchoolName").Text);
            Assert.Equal("Server  Name : " + Db.Server, Get<Label>("lbServerName").Text);
            // A full-access start shows four top-level tree nodes.
            Assert.Equal(4, Get<TreeView>("tv").Nodes.Count);
            // COL_LENGTH is non-null only for an existing column, so both dropped columns are
            // back: time40 with 100 bytes and cutminute with 4.
            Assert.Equal("100 4", Rows("select COL_LENGTH('studenttime','time40'),COL_LENGTH('school','cutminute')"));
            Assert.True(Get<ToolStripMenuItem>("MenuData").Available);
        }

        [Fact]
        public void AUserLogsInAndALimitedUserSeesOnlyTheReports()
        {
            // u2 has usertype 0, the limited kind this test checks.
            ut.Execute("insert into users (usercode,username,usertype,userusertype,password) values (N'u2',N'Somsri',N'0',N'1',N'Pw2')");
            // The one window at start-up is the login, answered as u2.
            Assert.Single(Start(ut.dbname, Login("u2", "Pw2")));
            Assert.Equal(new object[] { 0, "Somsri" }, new object[] { main.ut.usertype, main.ut.userName });
            Assert.EndsWith("Somsri", Get<Label>("lbUser").Text);
            Assert.False(Get<ToolStripMenuItem>("MenuData").Available);
            Assert.True(Get<ToolStripMenuItem>("MenuReport").Available);
            // Only the reports node is left in the tree.
            Assert.Equal(new[] { "รายงาน" }, Get<TreeView>("tv").Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void ADatabaseWithoutTheProgramsTablesIsRefused()
        {
            // A database named e plus 12 hex digits, created through master, so it holds none of
            // the program's tables.
            string name = "e" + Guid.NewGuid().ToString("N").Substring(0, 12);
            new Util { strCon = string.Format("server={0};database=master;uid=sa;password={1}", Db.Server, Db.Password) }.Execute("create database " + name);
            string setDb = null;
            // Load ends with Application.Exit(), which under Mono may dispose the window before Show has made it (Program.Main
            // takes that as the end), and leaves a quit message for the next modal loop
            try { Start(name, (Action<Form>)(f => { setDb = f.GetType().Name; f.DialogResult = DialogResult.Cancel; })); }
            catch (ObjectDisposedException) { }
            // Runs the pending messages before the checks.
            Application.DoEvents();
            // The start-up offered FrmSetDb, which was cancelled.
            Assert.Equal("FrmSetDb", setDb);
            Assert.False(main.Visible);
            Assert.Equal("0", new Util { strCon = string.Format("server={0};database={1};uid=sa;password={2}", Db.Server, name, Db.Password) }.haveData("select count(*) from ckenamepc"));
        }

        [Fact]
        public void MenusToolbarAndTreeOpenTheirForms()
        {
            Start(ut.dbname);
            string[,] embedded =
            {
                { "MenuSchool_Click", "FrmSchool" }, { "MenuBranch_Click", "FrmBranch" }, { "MenuClass_Click", "FrmLevel" },
                { "MenuStudent_Click", "FrmStudent" }, { "ToolStripMenuItem_Click_1", "FrmLevelstudent" }, { "menuShift_Click", "FrmShift" },
                { "menuHoliday_Click", "FrmHoliday" }, { "menuLeave_Click", "FrmLeave" }, { "btnMachine_Click", "FrmMachine" },
                { "menuAutoDnTime_Click", "FrmAutoDnTime" }, { "menuTranLeave_Click", "FrmTranLeave" }, { "menuEditTime_Click", "FrmEditStudenTime" },
                { "menuStudentShift_Click", "FrmStudentShift" }, { "menuExport_Click", "FrmExport" }, { "menuPayroll_Click", "FrmPayroll" },
                { "menuSetUser_Click", "FrmUser" }, { "btnSetTime_Click", "FrmSendSms" }, { "btnTimeZone_Click", "FrmTimeZone" },
                { "menuDeptMonitor_Click", "FrmDeptMonitor" }, { "menuRawScanData_Click", "FrmShowRealTimeScan" },
                { "MenuImportUP_Click", "FrmExcelimport" }, { "menuDatFromUSB_Click", "FrmFromUSB" },
                { "menuViewErrorLog_Click", "FrmShowRealTimeScan" }, { "MenuTimeZone_Click", "FrmTimeZone" },
                { "camaraicon_Click", "faceragfrom" }, { "facetab_Click", "faceragfrom" }, { "facetem_Click", "frmreal712" }
            };
            // Each click answers Yes to any question about closing the earlier form; exactly one
            // form is embedded afterwards, so each new form replaces the last.
            for (int i = 0; i < embedded.GetLength(0); i++)
            {
                Click(embedded[i, 0], DialogResult.Yes); // Yes: close the form shown before if it asks
                Assert.Equal(new[] { embedded[i, 1] }, Embedded());
            }
            Ui.Answer(() => Get<ToolStripButton>("btnFace718").PerformClick(), DialogResult.Yes); // the CIF718 button (its field name face718 is the camera client's)
            Assert.Equal(new[] { "frmreal718" }, Embedded());

            // each tree node that embeds a form opens the same one as its menu twin
            Dictionary<string, string> byTag = new Dictionary<string, string>
            {
                { "1", "FrmSchool" }, { "9", "FrmBranch" }, { "2", "FrmLevel" }, { "4", "FrmStudent" }, { "99", "FrmLevelstudent" },
                { "3", "FrmShift" }, { "5", "FrmHoliday" }, { "6", "FrmLeave" }, { "7", "FrmMachine" }, { "8", "FrmAutoDnTime" },
                { "21", "FrmTranLeave" }, { "22", "FrmEditStudenTime" }, { "23", "FrmStudentShift" }, { "41", "FrmShowRealTimeScan" },
                { "42", "FrmTimeZone" }, { "43", "FrmShowRealTimeScan" }, { "44", "FrmDeptMonitor" }
            };
            // Only second-level nodes are searched, and their count must equal the 17 tags in
            // byTag; tags 41 and 43 both open FrmShowRealTimeScan, as their menu twins do.
            List<TreeNode> nodes = Get<TreeView>("tv").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Where(n => n.Tag != null && byTag.ContainsKey((string)n.Tag)).ToList();
            Assert.Equal(byTag.Count, nodes.Count);
            foreach (TreeNode node in nodes)
            {
                // The double-click is sent with the node, the left button and a click count of 2.
                Ui.Answer(() => Ui.Call(main, "tv_NodeMouseDoubleClick", main, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0)), DialogResult.Yes);
                Assert.Equal(new[] { byTag[(string)node.Tag] }, Embedded());
            }

            List<string> modal = new List<string>();
            // Records each modal window by type and cancels it.
            Action<Form> close = f => { modal.Add(f.GetType().Name); f.DialogResult = DialogResult.Cancel; };
            // menuBackup and menuRestore both open FrmBackup, so it appears twice in the expected
            // list.
            foreach (string handler in new[] { "MenuAbout_Click", "btnSetDb_Click", "menuBackup_Click", "menuRestore_Click", "menuReUse_Click", "menuNewDatabase_Click", "menuFromPT_Click" }) Click(handler, close);
            // A right-click in the work area opens FrmUtil, the last entry.
            Ui.Answer(() => Ui.Call(main, "splitContainer3_Panel2_MouseClick", main, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)), close);
            Assert.Equal(new[] { "FrmAbout", "FrmSetDb", "FrmBackup", "FrmBackup", "FrmResetData", "FrmNewDB", "FrmAccessImport", "FrmUtil" }, modal);

            // A double-click on splitContainer2 embeds FrmMachineModel.
            Ui.Call(main, "splitContainer2_MouseDoubleClick", main, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            Assert.Equal(new[] { "FrmMachineModel" }, Embedded());
        }

        // A mouse move over the work area shows the home screen's labels and department tiles again: the open form stays above them.
        [Fact]
        public void AnEmbeddedFormStaysAboveTheHomeScreen()
        {
            // A level row, so the home screen has a department tile in pnStudentQty.
            ut.Execute("insert into level (levelcode,levelname,active,fullqty,comeqty) values (N'L1',N'Office',1,2,1)");
            Start(ut.dbname);
            Click("MenuBranch_Click");
            Ui.Call(main, "splitContainer3_Panel2_MouseMove", main, new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
            Control.ControlCollection work = Get<SplitContainer>("splitContainer3").Panel2.Controls;
            Form form = work.OfType<Form>().Single();
            Assert.True(Get<Label>("lbSchoolName").Visible && work["pnStudentQty"].Visible);
            // In a WinForms control collection a lower child index is nearer the front, so the
            // form's index must be below each label's and the tile's.
            Assert.All(new[] { Get<Label>("lbSchoolName"), Get<Label>("lbAddress1"), Get<Label>("lbUser"), work["pnStudentQty"] },
                c => Assert.True(work.GetChildIndex(form) < work.GetChildIndex(c)));
        }

        // อื่น ๆ -> ข้อมูล Auto Download Error Log: the AutoLoadErr rows, not the day's scans.
        [Fact]
        public void TheErrorLogViewKeepsItsRows()
        {
            // One AutoLoadErr row; the view must show its errmsg.
            ut.Execute("insert into AutoLoadErr (machineno,errmsg,machinename,errcode) values (3,N'Connect failed',N'PC1',N'-7')");
            ut.Execute("insert into level (levelcode,levelname,active) values (N'L1',N'Office',1)");
            Start(ut.dbname);
            Click("menuViewErrorLog_Click");
            DataGridView gv = Ui.Get<DataGridView>(Get<SplitContainer>("splitContainer3").Panel2.Controls.OfType<Form>().Single(), "gv");
            Assert.Equal(new[] { "Connect failed" }, gv.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["errmsg"].Value)));
        }

        // The report menus: the dates first (FrmSelectDate), then the report, embedded or in its own window; the shift
        // report asks for dates again until the user leaves.
        [Fact]
        public void TheReportMenusAskForTheDatesThenShowTheReport()
        {
            ut.Execute("insert into level (levelcode,levelname,active) values (N'L1',N'Office',1)"); // the date window lists departments and employees
            ut.Execute("insert into student (studentcode,enrollnumber,studentname,levelcode,active) values (N'S1',1,N'Somchai',N'L1',1)");
            Start(ut.dbname);
            List<Form> shown = new List<Form>();
            // In each date window, picks the first scan-time type and presses OK.
            Action<Form> dates = f =>
            {
                // A window answered more than once is recorded once.
                if (!shown.Contains(f)) shown.Add(f);
                Ui.Get<ComboBox>(f, "cbbScantimeType").SelectedIndex = 0;
                Ui.Click(f, "btnOk_Click");
            };
            // The in/out report is embedded after its dates are chosen.
            Click("menuRepInOut_Click", dates);
            Assert.Equal(new[] { "FrmShowReport" }, Embedded());

            Action<Form> leave = f =>
            {
                if (!shown.Contains(f)) shown.Add(f);
                if (f is FrmSelectDate) Ui.Click(f, "btnExit_Click"); else f.DialogResult = DialogResult.Cancel;
            };
            // Only the first date window gets dates. Every later window gets leave: a date window
            // is exited and any other window cancelled.
            Click("menuRepShift_Click", dates, leave, leave, leave);
            string[] kinds = shown.Select(f => f.GetType().Name).ToArray();
            // shown is shared with the in/out report, so its first entry is that report's date
            // window and its second is the shift report's.
            Assert.Equal(new[] { "FrmSelectDate", "FrmSelectDate" }, kinds.Take(2));
            Assert.Contains("FrmReport", kinds);
            // The shift report ends on a date window, the one closed with btnExit.
            Assert.Equal("FrmSelectDate", kinds.Last());
        }

        [Fact]
        public void TheLanguageButtonSwitchesTheTextsToEnglishAndBack()
        {
            ut.Execute("insert into level (levelcode,levelname,active) values (N'L1',N'Office',1)");
            ut.Execute("insert into student (studentcode,enrollnumber,studentname,levelcode,active) values (N'S1',1,N'Somchai',N'L1',1)");
            Start(ut.dbname);
            // Find with false searches only the toolstrip's own items.
            ToolStripItem lang = Get<ToolStrip>("toolStrip1").Items.Find("menuChangeLang", false).Single();
            Control counts = Get<SplitContainer>("splitContainer3").Panel2.Controls["pnStudentQty"];
            ToolStripMenuItem data = Get<ToolStripMenuItem>("MenuData");

            // The first call switches to English; the button then names the other language.
            Ui.Answer(() => Ui.Call(main, "changeLang2", lang, EventArgs.Empty));
            Assert.Equal(new[] { "en", "Thai", "Database", "Emergency" }, new[] { main.ut.Language, lang.Text, data.Text, Get<ToolStrip>("toolStrip1").Items["menuPrintInPerson"].Text });
            // With one active employee in Office and no scans today, the tile reads 0 present and
            // 1 absent.
            Assert.Equal("Office\nPresent [0]  Absent [1]", counts.Controls[0].Text);

            // A second call switches back to Thai.
            Ui.Answer(() => Ui.Call(main, "changeLang2", lang, EventArgs.Empty));
            Assert.Equal(new[] { "th", "Eng", "ข้อมูลหลัก" }, new[] { main.ut.Language, lang.Text, data.Text });
            Assert.StartsWith("Office\nมา [0]", counts.Controls[0].Text);
        }

        [Fact]
        public void LogoutLogsInAgain()
        {
            // u1 has usertype 1 and u2 usertype 0; the window starts as u2, with one tree node.
            ut.Execute("insert into users (usercode,username,usertype,userusertype,password) values (N'u1',N'Somchai',N'1',N'1',N'Pw1')");
            ut.Execute("insert into users (usercode,username,usertype,userusertype,password) values (N'u2',N'Somsri',N'0',N'1',N'Pw2')");
            Start(ut.dbname, Login("u2", "Pw2"));
            Assert.Single(Get<TreeView>("tv").Nodes);

            // Logout opens the login window again, answered as u1.
            Click("MenuLogout_Click", Login("u1", "Pw1"));
            Assert.Equal(new object[] { 1, "Somchai" }, new object[] { main.ut.usertype, main.ut.userName });
            Assert.True(main.Visible);
            // After u1 logs in, the tree and menus are rebuilt for full access.
            Assert.Equal(4, Get<TreeView>("tv").Nodes.Count);
            Assert.True(Get<ToolStripMenuItem>("MenuData").Available);
            Assert.True(Get<ToolStripItem>("btnStudent").Available);
        }

        // In the tray (where FrmMain_Resize puts the minimised window; minimising and maximising need a window manager, which Xvfb has not),
        // a click on the icon asks for a login and brings the window back.
        [Fact]
        public void TheTrayIconAsksForALoginAndBringsTheWindowBack()
        {
            ut.Execute("insert into users (usercode,username,usertype,userusertype,password) values (N'u1',N'Somchai',N'1',N'1',N'Pw1')");
            Start(ut.dbname, Login("u1", "Pw1"));
            NotifyIcon tray = Get<NotifyIcon>("notifyIcon1");
            // Hiding the window and showing the icon set up the tray state by hand.
            main.Hide();
            tray.Visible = true;

            // Clicking the icon opens exactly one window, the login.
            Assert.Single(Ui.Answer(() => Ui.Call(main, "notifyIcon1_Click", tray, EventArgs.Empty), Login("u1", "Pw1")));
            Assert.True(main.Visible);
            // The icon is hidden again once the window is back.
            Assert.False(tray.Visible);
        }

        // Emergency print: who scanned in today, printed through the report (Crystal stand-in: a text file).
        [Fact]
        public void TheEmergencyButtonPrintsWhoIsInToday()
        {
            ut.Execute("insert into level (levelcode,levelname,active) values (N'L1',N'Office',1)");
            ut.Execute("insert into student (studentcode,enrollnumber,studentname,levelcode,active) values (N'S1',1,N'Somchai',N'L1',1)");
            ut.Execute("insert into student (studentcode,enrollnumber,studentname,levelcode,active) values (N'S2',2,N'Somsri',N'L1',1)");
            // Only S1 has a scan today, marked IN.
            ut.Execute("insert into transcantime (enrollnumber,machineno,verifymode,datetimescan,adddate,timetype) values (1,1,1,N'" + DateTime.Today.ToString("yyyy-MM-dd") + " 08:00:00',getdate(),N'IN')");
            Start(ut.dbname);
            // The start time is taken a second early so a print file stamped within that second is
            // not missed.
            DateTime started = DateTime.Now.AddSeconds(-1);
            ToolStripItem button = Get<ToolStrip>("toolStrip1").Items["menuPrintInPerson"];
            // The print confirmation is answered OK.
            Ui.Answer(() => Ui.Call(main, "inPersonPrint", button, EventArgs.Empty), DialogResult.OK);
            // The printed output is the single file in the printer folder written since the start.
            string printed = File.ReadAllText(new DirectoryInfo(CrystalDecisions.CrystalReports.Engine.ReportDocument.PrinterFolder).GetFiles().Single(f => f.LastWriteTime >= started).FullName);
            Assert.Contains("Somchai", printed);
            Assert.DoesNotContain("Somsri", printed);
        }

        [Fact]
        public void TheQueryPanelRunsSelectsAndRefusesChanges()
        {
            Start(ut.dbname);
            Click("MenuQuery_Click");
            Control panel = Get<SplitContainer>("splitContainer3").Panel2.Controls["pnQuery"];
            Button run = (Button)panel.Controls["btnQuery"];
            panel.Controls["txtQuery"].Text = "select schoolname from school";
            // btnQuery_Click is called with the run button as sender.
            Ui.Answer(() => Ui.Call(main, "btnQuery_Click", run, EventArgs.Empty));
            Assert.Equal("Example Trading Co., Ltd.", ((DataGridView)panel.Controls["gvQuery"]).Rows[0].Cells[0].Value);

            // A delete, an insert and an exec that builds its statement from two strings are run
            // in turn.
            foreach (string change in new[] { "DELETE from school", "insert into school (schoolname) values (N'Second')", "exec ('ins' + 'ert school (schoolname) values (''Second'')')" })
            {
                panel.Controls["txtQuery"].Text = change;
                Ui.Answer(() => Ui.Call(main, "btnQuery_Click", run, EventArgs.Empty));
            }
            // None of them changed the table: school still has its one row.
            Assert.Equal("1", ut.haveData("select count(*) from school"));
            // The grid still holds the one row of the earlier select.
            Assert.Single(((DataGridView)panel.Controls["gvQuery"]).Rows);
        }

        [Fact]
        public void RightClickOnExitDeletesTodaysScansAfterAsking()
        {
            // One scan and one day sheet for today, and the same for 2 January 2024.
            string today = DateTime.Today.ToString("yyyy-MM-dd"), old = "2024-01-02";
            foreach (string d in new[] { today, old })
            {
                ut.Execute("insert into transcantime (enrollnumber,machineno,verifymode,datetimescan,adddate) values (1,1,1,N'" + d + " 08:00:00',getdate())");
                ut.Execute("insert into studenttime (enrollnumber,tdate,time01) values (1,N'" + d + "',N'08:00:00')");
            }
            Start(ut.dbname);
            MouseEventArgs right = new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0);
            // Answering No keeps both scans.
            Ui.Answer(() => Ui.Call(main, "menuOut_MouseDown", main, right), DialogResult.No);
            Assert.Equal("2", ut.haveData("select count(*) from transcantime"));

            // The question names today's date as dd-MM-yyyy, and answering Yes deletes.
            Assert.Contains(DateTime.Today.ToString("dd-MM-yyyy"), Ui.Answer(() => Ui.Call(main, "menuOut_MouseDown", main, right), DialogResult.Yes).Single());
            // Only today's rows are deleted, in transcantime and studenttime alike.
            Assert.Equal(old + " 08:00:00", Rows("select datetimescan from transcantime"));
            Assert.Equal(old, Rows("select tdate from studenttime"));
        }

        [Fact]
        public void TheTimerFillsTheDaySheetsAndExportsTheScans()
        {
            ut.Execute("insert into machine (machineno,machinename,ip,port,password,modelcode,autodownloadtype,series) values (1,N'M1',N'127.0.0.1',N'5005',N'0',N'CiF69S',0,N'S')");
            // Scans are exported as text into the temp folder.
            ut.Execute("insert into exportformat (filetype,symbol,qty,usesymbolflg,saveflg,savelocation,dateformat,openflg) values (N'T',N',',1,1,1,N'" + folder + "',N'dd-MM-yyyy',1)");
            foreach (string t in new[] { "08:00:00", "12:01:00", "17:05:00" })
                ut.Execute("insert into transcantime (enrollnumber,machineno,verifymode,datetimescan,adddate,recordtostudent) values (5,1,1,N'2024-01-02 " + t + "',getdate(),0)");
            Start(ut.dbname);
            Click("menuExport_Click"); // the export settings, whose window adds Transcantime.export
            // One tick runs the daily jobs without showing any window.
            Assert.Empty(Ui.Answer(() => Ui.Click(main, "timer1_Tick")));
            // The three scans fill time01 to time03 of the 2 January sheet; time21 takes the first
            // (08:00) and time23 the last (17:05).
            Assert.Equal("08:00:00 12:01:00 17:05:00 08:00:00 17:05:00", Rows("select time01,time02,time03,time21,time23 from studenttime where enrollnumber=5 and tdate='2024-01-02'"));
            // Every scan is marked as recorded to the sheet.
            Assert.Equal("1", ut.haveData("select distinct recordtostudent from transcantime"));
            // The file is named yyyyMMdd.txt after the scan day. Each line starts with the enroll
            // number padded to seven digits (5 gives 0000005), then the date and HHmm.
            Assert.Equal(new[] { "0000005    20240102 0800 0001", "0000005    20240102 1201 0001", "0000005    20240102 1705 0001" },
                File.ReadAllLines(Path.Combine(folder, "20240102.txt")));

            Ui.Click(main, "timer1_Tick");
            // A second tick adds no lines, so each scan is exported once.
            Assert.Equal(3, File.ReadAllLines(Path.Combine(folder, "20240102.txt")).Length);
        }

        [Fact]
        public void AutoDownloadTakesTheScansOfBothTerminalSeries()
        {
            // Terminal data is read from files in this folder. The series S terminal's file is
            // named by address and port, and the series H one as sbxpc_ plus its machine number.
            Environment.SetEnvironmentVariable("TORVELIX_TERMINALS", folder);
            File.WriteAllLines(Path.Combine(folder, "127.0.0.1_5005.txt"), new[] { "log 5 1 0 2024-01-02 08:00:00" });
            File.WriteAllLines(Path.Combine(folder, "sbxpc_3.txt"), new[] { "log 6 3 1 2024-01-02 09:00:00" });
            ut.Execute("insert into machine (machineno,machinename,ip,port,password,modelcode,autodownloadtype,series) values (1,N'M1',N'127.0.0.1',N'5005',N'0',N'CiF69S',1,N'S')");
            ut.Execute("insert into machine (machineno,machinename,ip,port,password,modelcode,autodownloadtype,series) values (3,N'M3',N'127.0.0.3',N'5005',N'0',N'H22',1,N'H')");
            Start(ut.dbname);
            main.ut.autoDnFlg = true;
            Ui.Click(main, "timerAutoLoad2_Tick"); // the every-time download group: a tick starts its thread
            System.Threading.Thread download = Get<System.Threading.Thread>("THR2");
            // Waits for the download thread, pumping messages every 50 ms so the window thread
            // keeps running meanwhile.
            Ui.Answer(() => { while (download.IsAlive) { Application.DoEvents(); System.Threading.Thread.Sleep(50); } });
            // Both terminals' scans are stored: 5 from machine 1 and 6 from machine 3.
            Assert.Equal("5 1 2024-01-02 08:00:00 AM|6 3 2024-01-02 09:00:00", Rows("select enrollnumber,machineno,datetimescan from transcantime order by enrollnumber"));
        }

        [Fact]
        public void TheCameraPollerTakesOneScanATime()
        {
            // The facereg camera's address is kept as ip:port in one column.
            string ip = "127.0.0.1:" + Port;
            ut.Execute("ALTER TABLE Machine ADD [result] nvarchar(10)"); // as Frmcamera's Load adds them
            ut.Execute("ALTER TABLE Transcantime ADD [result] nvarchar(10)");
            ut.Execute("insert into Machine (machineno,machinename,ip,modelcode,series) values (1,N'Cam1',N'" + ip + "',N'CMQ101',N'camera')");
            ut.Execute("insert into student (studentcode,enrollnumber,studentname,active) values (N'7',7,N'Somchai',1)");
            // One scan of employee 7 and one of a faceId that matches no employee.
            Cameras.State("facereg", "{persons:[{faceId:'7',username:'Somchai',idcard:'7'}],records:[{faceId:'7',datetime:'2024-05-02 08:01:00'},{faceId:'0123456789abcdef0123456789',datetime:'2024-05-02 08:02:00'}]}");
            Start(ut.dbname);
            Ui.Answer(() => main.FaceRagGetScan());
            // After one poll only 7's 08:01 scan is stored.
            Assert.Equal("7 2024-05-02 08:01:00", Rows("select enrollnumber,datetimescan from transcantime"));
            // The monitor grid's fourth column shows the camera as Online.
            Assert.Equal("Online", Get<DataGridView>("gvMonitor").Rows[0].Cells[3].Value);
            Ui.Answer(() => main.FaceRagGetScan());
            // The second poll takes the unmatched record and stores nothing, so one row remains,
            // and the Machine row's result reads 2.
            Assert.Equal("1|2", Rows("select count(*) from transcantime") + "|" + ut.haveData("select result from Machine"));
        }

        // the columns frmreal712/frmreal718's Load adds for the temperature cameras
        private void TemperatureColumns()
        {
            ut.Execute("ALTER TABLE Transcantime ADD [mask] nvarchar(10)");
            ut.Execute("ALTER TABLE Transcantime ADD [tem] nvarchar(10)");
            // Employee 7 gives the camera's person 7 a student row.
            ut.Execute("insert into student (studentcode,enrollnumber,studentname,active) values (N'7',7,N'Somchai',1)");
        }

        [Fact]
        public void TheCif712PollerTakesTheScansSinceTheLastOne()
        {
            TemperatureColumns();
            string day = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            // An earlier scan on machine 1 at 07:00 yesterday; both camera scans come later that
            // same day.
            ut.Execute("insert into transcantime (enrollnumber,machineno,verifymode,datetimescan,adddate) values (9,1,12,N'" + day + " 07:00:00',getdate())");
            Start(ut.dbname); // the photos go to the program's own folder, C:\TALVOVEX_IMAGE, set at start-up
            // The machine is added after start-up.
            ut.Execute("insert into Machine (machineno,machinename,ip,port,modelcode,series) values (1,N'Gate',N'127.0.0.1',N'" + Port + "',N'CIF712',N'CIF712')");
            Cameras.State("cif712", "{persons:[{userId:'7',userType:1,name:'7'}],records:[{userId:'7',signTime:'" + day + " 08:01:00',temperature:36.5,wearMask:1,signAvatar:'"
                + Convert.ToBase64String(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "icon", "noimage.png"))) + "'},{userId:'',signTime:'" + day + " 08:02:00',temperature:37.8,wearMask:0}]}");
            Ui.Answer(() => Ui.Call(main, "getlog712"));
            // Two polls still give each of the two camera scans once.
            Ui.Answer(() => Ui.Call(main, "getlog712"));
            // enrollnumber<>9 leaves out the seeded row; the stranger is stored as 0.
            Assert.Equal(day + " 08:01:00 7 36.5 1|" + day + " 08:02:00 0 37.8 0", Rows("select datetimescan,enrollnumber,tem,mask from transcantime where enrollnumber<>9 order by datetimescan"));
            string photo = "C:/TALVOVEX_IMAGE/" + DateTime.Today.AddDays(-1).ToString("dd-MM-yyyy") + "/080100_7.jpg"; // in the working folder (README)
            // The file at the stored pic path holds exactly the avatar bytes that were sent.
            Assert.Equal(File.ReadAllBytes(photo), File.ReadAllBytes(ut.haveData("select pic from transcantime where enrollnumber=7")));
            // Removes the image folder set at start-up, with its day folders.
            Directory.Delete(main.ut.empPictPath, true);
        }

        [Fact]
        public void TheCif718PollerTakesTheScansWithTheirPhotos()
        {
            TemperatureColumns();
            Start(ut.dbname);
            // Photos go to the temp folder for this test.
            main.ut.empPictPath = folder;
            ut.Execute("insert into Machine (machineno,machinename,ip,port,modelcode,series) values (1,N'Cam718',N'127.0.0.1',N'" + Port + "',N'CIF718',N'CIF718')");
            Cameras.State("cif718", "{persons:[{id:'7',name:'Somchai'}],records:[{id:1,personId:'7',time:'2024-05-02 08:01:00',temperature:36.5,mask:1},"
                + "{id:2,personId:'STRANGER',time:'2024-05-02 08:02:00',temperature:38.1,mask:0}]}");
            // a second camera, polled after the first one's last page
            ut.Execute("insert into Machine (machineno,machinename,ip,port,modelcode,series) values (2,N'Cam718b',N'127.0.0.3',N'" + Port + "',N'CIF718',N'CIF718')");
            // The second camera's state file sits next to the first camera's folder, under
            // 127.0.0.3.
            string second = Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(Cameras.Data), "127.0.0.3")).FullName;
            File.WriteAllText(Path.Combine(second, "cif718.json"), "{\"persons\":[{\"id\":\"7\",\"name\":\"Somchai\"}],\"records\":[{\"id\":1,\"personId\":\"7\",\"time\":\"2024-05-02 08:05:00\",\"temperature\":36.6,\"mask\":1}]}");
            // ip712 is set to another camera and must be unchanged after getlog718.
            Ui.Set(main, "ip712", "127.0.0.2:8899"); // the CIF712 camera that getlog712, on its own thread, is polling meanwhile
            Ui.Answer(() => Ui.Call(main, "getlog718"));
            Ui.Answer(() => Ui.Call(main, "getlog718"));
            // Both cameras' scans are stored, with STRANGER stored as 0.
            Assert.Equal("2024-05-02 08:01:00 7 36.5|2024-05-02 08:02:00 0 38.1|2024-05-02 08:05:00 7 36.6", Rows("select datetimescan,enrollnumber,tem from transcantime order by datetimescan"));
            Assert.Equal("127.0.0.2:8899", Ui.Get<string>(main, "ip712"));
            // The photo is named from the time and the record id: 08:01:00 and id 1 give
            // 080100_1.jpg, not the person's 7.
            Assert.True(File.Exists(Path.Combine(folder, "02-05-2024", "080100_1.jpg")));
        }
    }
}
