/*
 * Drives the program's machine, time-zone, USB and Excel forms as a user would, then checks what
 * reached the database and each terminal's text file. Every test gets a fresh temporary folder
 * from the constructor, which points TORVELIX_TERMINALS at it, and Dispose removes it. NewUt seeds
 * the machine rows and Terminal writes a terminal's lines. Open embeds a form in a shared host
 * window and Row selects a grid row. The form's handlers are then invoked by name through Ui, and
 * the tests assert on SQL results and on the file that Memory reads back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;

namespace TorveLix.Tests
{
    // The time-clock terminals' jobs through the program's forms, against terminal files seeded in a folder of
    // their own (TORVELIX_TERMINALS) and the SQL Server stand-in.
    public class TerminalTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test writes its terminal files to its
        /// own uniquely named folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "terminals-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Static, so all tests in the class share one host window; Open recreates it only when it
        /// is missing or disposed.
        /// </summary>
        private static Form host;

        public TerminalTests()
        {
            Directory.CreateDirectory(dir);
            // The variable is process-wide, so it is set again for every instance; xUnit runs the
            // tests of one class one at a time, so it names the current test's folder.
            Environment.SetEnvironmentVariable("TORVELIX_TERMINALS", dir);
        }

        public void Dispose()
        {
            // Recursive delete, so it also removes files that the forms themselves wrote into the
            // folder.
            Directory.Delete(dir, true);
        }

        // A database with the machines given ("no,model,ip,port,series"), joined as FrmMain_Load joins it: its auto
        // download timers and the list of enroll data kinds.
        private static Util NewUt(params string[] machines)
        {
            Util ut = Db.NewDatabase();
            ut.timeAuto1 = new Timer();
            ut.timeAuto2 = new Timer();
            List<object> kinds = new List<object>();
            string[] names = { "Fp-0", "Fp-1", "Fp-2", "Fp-3", "Fp-4", "Fp-5", "Fp-6", "Fp-7", "Fp-8", "Fp-9", "Pass", "Card", "Face", "PmVein-0", "PmVein-1", "PmVein-2", "PmVein-3" };
            // The list is flattened as value, name, value, name; the position i is the enum value,
            // so kind 10 is Pass, 11 Card, 12 Face and 0–9 the fingers, matching the data kinds in
            // the terminal lines below.
            for (int i = 0; i < names.Length; i++) { kinds.Add((enumBackupNumberType)i); kinds.Add(names[i]); }
            ut.mListBoxItemBackupNumber = kinds.ToArray();
            foreach (string m in machines)
            {
                string[] f = m.Split(',');
                ut.Execute("insert into machine (machineno,machinename,ip,port,password,modelcode,autodownloadtype,series) values (" + f[0] + ",N'M" + f[0] + "',N'" + f[2] + "',N'" + f[3] + "',N'0',N'" + f[1] + "',0,N'" + f[4] + "')");
            }
            return ut;
        }

        private string Terminal(string name, params string[] lines)
        {
            string path = Path.Combine(dir, name + ".txt");
            File.WriteAllLines(path, lines);
            return path;
        }

        private string[] Memory(string name)
        {
            // Reads the same file after the forms have changed it, so assertions see what the
            // terminal now holds.
            return File.ReadAllLines(Path.Combine(dir, name + ".txt"));
        }

        private static byte[] Bytes(int length, int seed)
        {
            byte[] b = new byte[length];
            // Deterministic pattern that wraps past 255: with seed 1 the bytes run 1, 8, 15, … and
            // i = 37 gives 260, stored as 4. Different seeds make arrays that the assertions can
            // tell apart.
            for (int i = 0; i < length; i++) b[i] = (byte)(i * 7 + seed);
            return b;
        }

        private static string B64(byte[] b)
        {
            return Convert.ToBase64String(b);
        }

        // As FrmMain.showForm embeds a form.
        private static T Open<T>(T f) where T : Form
        {
            // The host is shown so that embedded forms are laid out for real, which the hit test
            // on the show-password button relies on.
            if (host == null || host.IsDisposed) { host = new Form { Width = 1280, Height = 900 }; host.Show(); }
            // WinForms refuses to add a top-level form to another control's Controls, so TopLevel
            // must be cleared before the Add below.
            f.TopLevel = false;
            f.FormBorderStyle = FormBorderStyle.None;
            f.Dock = DockStyle.Fill;
            host.Controls.Add(f);
            f.Show();
            return f;
        }

        private static void Row(Form f, string grid, int row)
        {
            // Calls the form's own row-enter handler for column 0 of the given row, which is how
            // the form learns which record the next buttons act on.
            Ui.Call(f, grid + "_RowEnter", Ui.Get<DataGridView>(f, grid), new DataGridViewCellEventArgs(0, row));
        }

        private static FrmMachine Connected(Util ut, int row)
        {
            FrmMachine f = Open(new FrmMachine(ut));
            Row(f, "gv", row);
            // Connect acts on the machine chosen by the Row call just before it.
            Ui.Click(f, "menuConnect_Click");
            return f;
        }

        private static string Items(Form f, string list)
        {
            // Joins the items with "|" so that a whole sequence of lines can be checked with a
            // single Contains.
            return string.Join("|", Ui.Get<ListBox>(f, list).Items.Cast<object>());
        }

        [Fact]
        public void MachineIsAddedEditedAndDeleted()
        {
            Util ut = NewUt();
            using (FrmMachine f = Open(new FrmMachine(ut)))
            {
                Ui.Click(f, "btnAdd_Click");
                Ui.Get<TextBox>(f, "txtName").Text = "Front door";
                Ui.Get<ComboBox>(f, "cbbModel").SelectedValue = "H22";
                Ui.Get<TextBox>(f, "txtIP").Text = "127.0.0.1";
                Ui.Click(f, "btnSave_Click");
                // Only name, model and IP were typed; the save fills in port 5005, password 0,
                // autodownloadtype 0 and series H for model H22.
                Assert.Equal("1 Front door 127.0.0.1 5005 0 H22 0 H", ut.haveData("select convert(varchar,machineno)+' '+machinename+' '+ip+' '+port+' '+password+' '+modelcode+' '+convert(varchar,autodownloadtype)+' '+series from machine"));

                Ui.Click(f, "btnAdd_Click");
                Ui.Get<TextBox>(f, "txtName").Text = "Other";
                Ui.Get<ComboBox>(f, "cbbModel").SelectedValue = "CiF69S";
                Ui.Get<TextBox>(f, "txtIP").Text = "127.0.0.1";
                Assert.Contains(Ui.Answer(() => Ui.Click(f, "btnSave_Click")), m => m.Contains("IP Address ซ้ำ"));
                Assert.Equal("1", ut.haveData("select count(*) from machine"));
                // Cancel leaves the refused add before the first row is selected for editing.
                Ui.Click(f, "btnCancel_Click");

                Row(f, "gv", 0);
                Ui.Click(f, "btnEdit_Click");
                // the show-password button can be pressed, beside the password box
                Button show = Ui.Get<Button>(f, "btnShowPassword");
                // Hit-testing the button's centre must return the button itself, so no other
                // control overlaps it.
                Assert.Same(show, show.Parent.GetChildAtPoint(new System.Drawing.Point(show.Left + show.Width / 2, show.Top + show.Height / 2)));
                Ui.Get<TextBox>(f, "txtName").Text = "Back door";
                Ui.Get<ComboBox>(f, "cbbModel").SelectedValue = "CiF69S";
                Ui.Click(f, "btnSave_Click");
                // Changing the model to CiF69S also changes the stored series to S.
                Assert.Equal("Back door S", ut.haveData("select machinename+' '+series from machine where machineno=1"));

                Row(f, "gv", 0);
                // The delete confirmation is answered Yes; without an answer no row is removed.
                Ui.Answer(() => Ui.Click(f, "btnDel_Click"), DialogResult.Yes);
                Assert.Equal("0", ut.haveData("select count(*) from machine"));
            }
        }

        [Fact]
        public void ConnectShowsTheTerminalAndSetsItsClockOrFailsWithoutIt()
        {
            Util ut = NewUt("1,CiF69S,127.0.0.1,5005,S", "2,CiF69S,127.0.0.2,5005,S");
            // One user with data kinds 0 and 11 and one scan; the info list below counts these as
            // one fingerprint, one card and one scan.
            Terminal("127.0.0.1_5005", "serial FK-0001", "number 1", "clock 3600", "user 1 1 1 Ann", "data 1 0 0 -", "data 1 11 0 -", "log 1 1 0 2024-01-02 08:00:00");
            using (FrmMachine f = Connected(ut, 0))
            {
                Assert.True(Ui.Get<Panel>(f, "pnTab").Visible);
                // Connecting copies the terminal's serial into the machine row.
                Assert.Equal("FK-0001", ut.haveData("select snno from machine where machineno=1"));
                Assert.Contains("S/N : FK-0001|เลขที่เครื่อง : 1|ผู้ใช้ : 1|ผู้ดูแล : 1|ลายนิ้วมือ : 1|รหัสผ่าน : 0|บัตร : 1|ใบหน้า : 0|บันทึกเวลา : 1", Items(f, "lBox"));

                Ui.Click(f, "btnSetTime_Click");
                // After setting the time, the seeded clock 3600 line must have been rewritten to
                // -1, 0 or 1, which allows for a second passing between the set and the read.
                Assert.Contains(Memory("127.0.0.1_5005"), l => l == "clock 0" || l == "clock 1" || l == "clock -1");

                Ui.Click(f, "menuDisConnect_Click");
                Row(f, "gv", 1);
                List<string> seen = Ui.Answer(() => Ui.Click(f, "menuConnect_Click"));
                Assert.Contains("No Open Comm", seen.Single());
                Assert.False(Ui.Get<Panel>(f, "pnTab").Visible);
                Assert.False(ut.MachineConected);
            }
        }

        [Fact]
        public void ScansAreDownloadedOnceAndNotTwice()
        {
            Util ut = NewUt("1,CiF69S,127.0.0.1,5005,S");
            string t = Terminal("127.0.0.1_5005", "log 5 1 0 2024-01-02 08:00:00", "log 5 20 0 2024-01-02 17:05:00");
            using (FrmMachine f = Connected(ut, 0))
            {
                string rows = "select convert(varchar,enrollnumber)+' '+convert(varchar,machineno)+' '+convert(varchar,verifymode)+' '+verifymodestr+' '+datetimescan from transcantime order by id";
                Ui.Click(f, "btnDownloadRecord_Click");
                DataTable dt = ut.getTable(rows);
                // Mode 1 is stored as Fp and mode 20 as Face, and the scan time text carries an AM
                // or PM suffix.
                Assert.Equal(new[] { "5 1 1 Fp 2024-01-02 08:00:00 AM", "5 1 20 Face 2024-01-02 17:05:00 PM" }, dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()));

                // A second download with nothing new leaves the count at 2 and only changes the
                // status label.
                Ui.Click(f, "btnDownloadRecord_Click");
                Assert.Equal("ไม่มีข้อมูลใหม่", Ui.Get<Label>(f, "lbStatus").Text);
                Assert.Equal("2", ut.haveData("select count(*) from transcantime"));

                // a terminal that forgot what it gave: only the new scan comes in
                File.WriteAllLines(t, File.ReadAllLines(t).Where(l => !l.StartsWith("logmark")).Concat(new[] { "log 6 3 0 2024-01-03 08:01:00" }));
                Ui.Click(f, "btnDownloadRecord_Click");
                Assert.Equal("3", ut.haveData("select count(*) from transcantime"));
                Assert.Equal("Card", ut.haveData("select verifymodestr from transcantime where enrollnumber=6"));
            }
        }

        [Fact]
        public void UsersFingerprintsCardsAndPhotosAreDownloaded()
        {
            Util ut = NewUt("1,CiF69S,127.0.0.1,5005,S");
            byte[] fp = Bytes(1680, 1), face = Bytes(20080, 2), photo = Bytes(900, 3);
            // The card payload is the ASCII text IDC_HS1:123456; the download keeps only the
            // number after the colon as the employee's card number.
            Terminal("127.0.0.1_5005", "user 7 1 1 Somchai", "data 7 0 0 " + B64(fp), "data 7 11 0 " + B64(Encoding.ASCII.GetBytes("IDC_HS1:123456")),
                "data 7 12 0 " + B64(face), "photo 7 " + B64(photo));
            using (FrmMachine f = Connected(ut, 0))
            {
                Ui.Click(f, "btnGetEnrollinfo_Click");
                // The three data lines for user 7 (kinds 0, 11 and 12) show up as three checked
                // kinds.
                Assert.Equal(3, Ui.Get<CheckedListBox>(f, "clb").CheckedItems.Count);
                Ui.Click(f, "btnDownloadEnrallinfo_Click");
            }
            Assert.Equal("123456", ut.haveData("select cardno from student where enrollnumber=7"));
            // Each downloaded kind gets its own studentmachine row, and all three carry privilege
            // 1 from the user line.
            Assert.Equal("0 1|11 1|12 1", string.Join("|", ut.getTable("select convert(varchar,fingerno)+' '+convert(varchar,privilege) from studentmachine where enrollnumber=7 and machineno=1 order by fingerno").Rows.Cast<DataRow>().Select(r => r[0])));
            byte[] back = new byte[0];
            // The fingerprint is stored in a converted form, and this conversion must give back
            // the exact bytes sent; face data is stored unchanged.
            ut.convFpDataAfterReadFromDbForCompatibility(ut.getByteData("select fpdata from studentmachine where fingerno=0"), ref back);
            Assert.Equal(fp, back);
            Assert.Equal(face, ut.getByteData("select fpdata from studentmachine where fingerno=12"));
            // The photo lands in the face column of the kind-12 row.
            Assert.Equal(photo, ut.getByteData("select face from studentmachine where fingerno=12"));
        }

        [Fact]
        public void EmployeesAndCardsUploadedAreReadBackFromTheTerminal()
        {
            Util ut = NewUt("1,CiF69S,127.0.0.1,5005,S", "2,CiF69S,127.0.0.2,5005,S");
            Terminal("127.0.0.2_5005", "serial B");
            byte[] fp = Bytes(1680, 4);
            // getFpData(0) reads from mbytCurEnrollData, so the fingerprint is copied there first
            // to produce the stored form that is inserted below.
            Array.Copy(fp, ut.mbytCurEnrollData, fp.Length);
            ut.Execute("insert into student (studentcode,enrollnumber,studentname,cardno,active) values (N'E7',7,N'Somchai',N'123456',1)");
            using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("insert into studentmachine (enrollnumber,machineno,fingerno,privilege,password,fpdata) values (7,1,0,0,0,@fp)", ut.Con()))
            {
                cmd.Parameters.AddWithValue("@fp", ut.getFpData(0));
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
            using (FrmMachine f = Connected(ut, 1))
            {
                // Uploading enrollments asks a question, answered Yes; uploading cards opens a
                // dialog whose own upload button is pressed before it is closed.
                Ui.Answer(() => Ui.Click(f, "btnUploadEnroll_Click"), DialogResult.Yes);
                Ui.Answer(() => Ui.Click(f, "btnUploadCard_Click"), (Action<Form>)(c => { Ui.Click(c, "btnUpload_Click"); c.Close(); }));
            }
            string[] mem = Memory("127.0.0.2_5005");
            // The user goes up with the privilege 0 stored in studentmachine.
            Assert.Contains("user 7 0 1 Somchai", mem);
            Assert.Contains("data 7 0 0 " + B64(fp), mem);
            // The card is sent as the bytes getCard makes from 123456, as data kind 11.
            Assert.Contains("data 7 11 0 " + B64(ut.getCard("123456")), mem);
            // The upload records kinds 0 and 11 against machine 2 as well.
            Assert.Equal("0|11", string.Join("|", ut.getTable("select fingerno from studentmachine where machineno=2 order by fingerno").Rows.Cast<DataRow>().Select(r => r[0])));
        }

        [Fact]
        public void RegisteredUsersAreDeletedFromTheTerminal()
        {
            Util ut = NewUt("1,CiF69S,127.0.0.1,5005,S", "2,CiF69S,127.0.0.2,5005,S");
            // Terminal 1 holds users 7, 8 and 9 and terminal 2 holds 8 and 9. In the database, 7
            // is registered on machine 1 (kinds 0 and 11) and 8 on both machines.
            Terminal("127.0.0.1_5005", "user 7 0 1 A", "data 7 0 0 -", "data 7 11 0 -", "user 8 0 1 B", "data 8 0 0 -", "user 9 0 1 C", "data 9 0 0 -");
            Terminal("127.0.0.2_5005", "user 8 0 1 B", "data 8 0 0 -", "user 9 0 1 C", "data 9 0 0 -");
            foreach (int n in new[] { 7, 8, 9 })
                ut.Execute("insert into student (studentcode,enrollnumber,studentname,levelcode) values (N'E" + n + "'," + n + ",N'X',N'01')");
            ut.Execute("insert into studentmachine (enrollnumber,machineno,fingerno) values (7,1,0); insert into studentmachine (enrollnumber,machineno,fingerno) values (7,1,11); insert into studentmachine (enrollnumber,machineno,fingerno) values (8,1,0)");
            ut.Execute("insert into studentmachine (enrollnumber,machineno,fingerno) values (8,2,0)");
            List<string> seen = new List<string>();
            using (FrmMachine f = Open(new FrmMachine(ut)))
            {
                Row(f, "gv", 0);
                Ui.Answer(() => Ui.Click(f, "btnDelOneUser_Click"), (Action<Form>)(d =>
                {
                    // Both machines are ticked for deletion, and the first two employee rows are
                    // selected.
                    Ui.Get<DataGridView>(d, "gvMachine")["delflg", 0].Value = true;
                    Ui.Get<DataGridView>(d, "gvMachine")["delflg", 1].Value = true; // the second terminal too
                    DataGridView emp = Ui.Get<DataGridView>(d, "gvEmp");
                    emp.ClearSelection();
                    emp.Rows[0].Selected = true;
                    emp.Rows[1].Selected = true;
                    // Two confirmations are answered Yes, then the password prompt gets 1234 and
                    // OK; the three answered prompts are counted below.
                    seen = Ui.Answer(() => Ui.Click(d, "btnDel_Click"), DialogResult.Yes, DialogResult.Yes,
                        (Action<Form>)(p => { Ui.Get<TextBox>(p, "txtAskPassword").Text = "1234"; Ui.Click(p, "btnOk_Click"); }));
                    d.Close();
                }));
            }
            Assert.Equal(3, seen.Count);
            string[] mem = Memory("127.0.0.1_5005");
            // Terminal 1 keeps only user 9 and its single data line.
            Assert.Equal(new[] { "user 9 0 1 C" }, mem.Where(l => l.StartsWith("user")));
            Assert.Equal(1, mem.Count(l => l.StartsWith("data")));
            Assert.Equal(new[] { "user 9 0 1 C" }, Memory("127.0.0.2_5005").Where(l => l.StartsWith("user")));
            // The deleted employees keep their rows but get level code 9999, while 9 keeps 01.
            Assert.Equal("9999|9999|01", string.Join("|", ut.getTable("select levelcode from student order by enrollnumber").Rows.Cast<DataRow>().Select(r => r[0])));
        }

        [Fact]
        public void SBoxGivesItsScansAndDeletesUsers()
        {
            Util ut = NewUt("3,H22,127.0.0.3,5005,H");
            // The H22 machine is reached through the file sbxpc_3 rather than an ip_port name.
            Terminal("sbxpc_3", "user 5 0 1 C", "data 5 11 0 -", "log 5 3 1 2024-01-02 08:00:00");
            ut.Execute("insert into student (studentcode,enrollnumber,studentname) values (N'E5',5,N'C')");
            ut.Execute("insert into studentmachine (enrollnumber,machineno,fingerno) values (5,3,11)");
            using (FrmMachine f = Connected(ut, 0))
            {
                // Connecting to this machine leaves FrmMachine.ckes at 1.
                Assert.Equal(1, FrmMachine.ckes);
                Ui.Click(f, "btnDownloadRecord_Click");
                // The scan with mode 3 and third field 1 is stored as verifymode 259 with text
                // Card, and its time has no AM/PM suffix, unlike the S-series scans.
                Assert.Equal("259 Card 2024-01-02 08:00:00", ut.haveData("select convert(varchar,verifymode)+' '+verifymodestr+' '+datetimescan from transcantime where enrollnumber=5 and machineno=3"));
                Ui.Answer(() => Ui.Click(f, "btnDelOneUser_Click"), (Action<Form>)(d =>
                {
                    Ui.Get<DataGridView>(d, "gvMachine")["delflg", 0].Value = true;
                    Ui.Get<DataGridView>(d, "gvEmp").Rows[0].Selected = true;
                    Ui.Answer(() => Ui.Click(d, "btnDel_Click"), DialogResult.Yes, DialogResult.Yes,
                        (Action<Form>)(p => { Ui.Get<TextBox>(p, "txtAskPassword").Text = "1234"; Ui.Click(p, "btnOk_Click"); }));
                    d.Close();
                }));
            }
            // Deleting user 5 from this terminal removes its card data line.
            Assert.DoesNotContain(Memory("sbxpc_3"), l => l.StartsWith("data 5"));
        }

        [Fact]
        public void DoorTimeZonesAndWeekPassTimesReachTheTerminal()
        {
            Util ut = NewUt("1,CiF69S,127.0.0.1,5005,S");
            Terminal("127.0.0.1_5005", "user 7 0 1 A", "data 7 0 0 -");
            ut.Execute("insert into student (studentcode,enrollnumber,studentname) values (N'E7',7,N'A')");
            using (FrmTimeZone f = Open(new FrmTimeZone(ut)))
            {
                Row(f, "gvMachine", 0);
                // The set-2 button is passed as the sender, so the range being edited is time zone
                // 2.
                Button tz2 = (Button)f.Controls.Find("btn2", true)[0];
                Ui.Call(f, "getTimeRange", tz2, EventArgs.Empty);
                Ui.Click(f, "btnEdit_Click");
                string[] times = { "08:00", "12:00", "13:00", "17:30", "00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "00:00" };
                // The twelve boxes are six start/end pairs; the first four make 08:00-12:00 and
                // 13:00-17:30.
                for (int i = 0; i < 12; i++) Ui.Get<MaskedTextBox>(f, "txtTime" + (i + 1)).Text = times[i];
                Ui.Click(f, "btnSaveTimeZone_Click");
                Assert.Contains("timezone 2 08:00-12:00 13:00-17:30 00:00-00:00 00:00-00:00 00:00-00:00 00:00-00:00", Memory("127.0.0.1_5005"));
                // The fourth box is stored as the end of the second range.
                Assert.Equal("17:30", ut.haveData("select endtime2 from timezone where machineno=1 and timezoneno=N'2'"));

                Row(f, "gvEmp", 0);
                Ui.Get<DataGridView>(f, "gvEmp").Rows[0].Selected = true;
                // The day parts must match the combo box names exactly as spelled, or Get finds no
                // control.
                foreach (string day in new[] { "Sunday", "Monday", "Tueday", "Wensday", "Thurday", "Friday", "Saturday" })
                    Ui.Get<ComboBox>(f, "cbb" + day + "Tz").SelectedIndex = day == "Sunday" ? 0 : 1;
                Ui.Click(f, "btnSaveTimeZoneEmp_Click");
                Assert.Contains("weekpass 7 1 2 2 2 2 2 2", Memory("127.0.0.1_5005"));
                Assert.Equal("1 2", ut.haveData("select suntimezoneno+' '+montimezoneno from studenttimezone where enrollnumber=7"));

                // The Sunday box is moved away on purpose; Read must bring back the saved value,
                // shown as the text for set 1.
                Ui.Get<ComboBox>(f, "cbbSundayTz").SelectedIndex = 4;
                Ui.Click(f, "btnRead_Click");
                Assert.Equal("ชุด-1", Ui.Get<ComboBox>(f, "cbbSundayTz").Text);
            }
        }

        [Fact]
        public void UsbLogFilesBecomeScansAndDaySheets()
        {
            Util ut = NewUt("1,CiF69S,127.0.0.1,5005,S");
            string usb = Path.Combine(dir, "usb.txt");
            // The decrypt box is ticked for this space-separated file; the second file is
            // tab-separated, with a header and a blank line.
            File.WriteAllLines(usb, new[] { "9 1 0 2024-01-02 08:00:00", "9 1 0 2024-01-02 17:00:00" });
            string plain = Path.Combine(dir, "plain.txt");
            File.WriteAllLines(plain, new[] { "No\tMchn\tEnNo\tName\tMode\tIOMd\tDateTime", "", "1\t1\t10\tX\t3\t0\t2024-01-03 08:10:00" });
            List<string> seen = new List<string>();
            using (FrmFromUSB f = Open(new FrmFromUSB(ut)))
            {
                Ui.Get<CheckBox>(f, "cbDecrypt").Checked = true;
                Ui.Get<TextBox>(f, "txtFolder").Text = usb;
                seen.AddRange(Ui.Answer(() => Ui.Click(f, "btnOK_Click")));
                Ui.Get<CheckBox>(f, "cbDecrypt").Checked = false;
                Ui.Get<TextBox>(f, "txtFolder").Text = plain;
                seen.AddRange(Ui.Answer(() => Ui.Click(f, "btnOK_Click")));
            }
            Assert.Contains("การทำงานสำเร็จ", string.Join("|", seen));
            // Scans from both files arrive in order, and each time keeps its AM or PM suffix.
            Assert.Equal("9 2024-01-02 08:00:00 AM|9 2024-01-02 17:00:00 PM|10 2024-01-03 08:10:00 AM", string.Join("|", ut.getTable("select convert(varchar,enrollnumber)+' '+datetimescan from transcantime order by id").Rows.Cast<DataRow>().Select(r => r[0])));
            // Enroll numbers 9 and 10 did not exist, so the import creates a student for each.
            Assert.Equal("2", ut.haveData("select count(*) from student where enrollnumber in (9,10)"));
            // The day sheet for 2024-01-02 holds 08:00:00 and 17:00:00 in both time01/time02 and
            // time21/time22.
            Assert.Equal("08:00:00 17:00:00 08:00:00 17:00:00", ut.haveData("select time01+' '+time02+' '+time21+' '+time22 from studenttime where enrollnumber=9 and tdate='2024-01-02'"));
        }

        [Fact]
        public void ExcelEmployeesAreImportedAndUploadedToAnEmptiedTerminal()
        {
            Util ut = NewUt("1,CiF69S,127.0.0.1,5005,S");
            // Old user 99 and its scan must be gone after an upload that deletes first.
            Terminal("127.0.0.1_5005", "user 99 0 1 Old", "data 99 0 0 -", "log 99 1 0 2024-01-02 08:00:00");
            byte[] fp = Bytes(1680, 5);
            Array.Copy(fp, ut.mbytCurEnrollData, fp.Length);
            using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("insert into studentmachine (enrollnumber,machineno,fingerno,fpdata) values (1,1,0,@fp)", ut.Con()))
            {
                cmd.Parameters.AddWithValue("@fp", ut.getFpData(0));
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
            string xls = Path.Combine(dir, "emp.xlsx");
            // card numbers typed as numbers; the end row lies past the last employee
            object[,] cells = { { "Enroll", "Name", "Dept", "Dept name", "Card" }, { 101, "Ann", "D1", "Sales", 555 }, { 102, "Bob", "D1", "Sales", 556 },
                { 103, "Cid", null, "Sales", 557 }, { 104, "Dee", "D1", "Sales", 558 }, { "x", "Eve", "D1", "Sales", 559 } };
            // Only the header, Ann and Bob are written, while the end row is later set to 5, so
            // rows 4 and 5 are empty.
            Sheet(xls, cells, 3);
            using (FrmExcelimport f = Open(new FrmExcelimport(ut)))
            {
                Ui.Get<TextBox>(f, "txtFileName").Text = xls;
                // Column AA is rejected; the message names the A-to-Z range and the terminal is
                // left untouched.
                string[] fields = { "txtColEnrollNumber", "A", "txtColName", "B", "txtColDeptCode", "C", "txtColDeptName", "D", "txtColCardNo", "AA", "txtStartRow", "2", "txtEndRow", "5" };
                for (int i = 0; i < fields.Length; i += 2) Ui.Get<TextBox>(f, fields[i]).Text = fields[i + 1];
                Ui.Get<ComboBox>(f, "cbbMachine").SelectedIndex = 1;
                Ui.Get<CheckBox>(f, "cb1").Checked = true;
                Assert.Contains("A ถึง Z", string.Join("|", Ui.Answer(() => Ui.Click(f, "btnUpload_Click"))));
                Assert.Contains("user 99 0 1 Old", Memory("127.0.0.1_5005"));
                Ui.Get<TextBox>(f, "txtColCardNo").Text = "E";
                // With the card column fixed, the question is answered Yes and the form itself
                // then shows the password box.
                Ui.Answer(() => Ui.Click(f, "btnUpload_Click"), DialogResult.Yes);
                Ui.Get<TextBox>(f, "txtAskPassword").Text = "1234";
                Assert.Empty(Ui.Answer(() => Ui.Click(f, "btnOk_Click"))); // the empty rows up to the end row pass without a word
                Assert.Equal("อัพโหลดสำเร็จ", Ui.Get<Label>(f, "lbStatus").Text);
                string[] mem = Memory("127.0.0.1_5005");
                // Only the two imported users remain on the terminal; the seeded fingerprint goes
                // up with Bob.
                Assert.Equal(new[] { "user 101 0 1 Ann", "user 102 0 1 Bob" }, mem.Where(l => l.StartsWith("user")));
                Assert.Contains("data 102 0 0 " + B64(fp), mem);
                Assert.DoesNotContain(mem, l => l.StartsWith("log "));
                Assert.Equal("Ann D1|Bob D1", string.Join("|", ut.getTable("select studentname+' '+levelcode from student order by enrollnumber").Rows.Cast<DataRow>().Select(r => r[0])));
                // Importing creates department D1 with the name from column D.
                Assert.Equal("Sales", ut.haveData("select levelname from level where levelcode=N'D1'"));

                // declining the deletion uploads without it; a row without its department is left out, and a row
                // that can't be read stops the import, but what came before it is saved on the terminal
                File.AppendAllLines(Path.Combine(dir, "127.0.0.1_5005.txt"), new[] { "user 99 0 1 Old" });
                ut.Execute("delete from studentmachine"); // no fingerprint to copy: the users go up without one
                // Now six rows: Cid has no department, Dee is valid, and row 6 has the unreadable
                // enroll x.
                Sheet(xls, cells, 6);
                Ui.Get<TextBox>(f, "txtEndRow").Text = "7";
                // No declines the deletion, and the error message names row 6.
                Assert.Contains("แถว 6", string.Join("|", Ui.Answer(() => Ui.Click(f, "btnUpload_Click"), DialogResult.No)));
                ut.timer1.Stop(); // showMsgTime's timer, to close the box that showMsg2 never shows
                // After the stop, the upload button is shown again.
                Assert.True(Ui.Get<Button>(f, "btnUpload").Visible);
            }
            // 99 stays because nothing was deleted; Cid is skipped, Dee is added, and the x row
            // adds nothing.
            Assert.Equal(new[] { "user 99 0 1 Old", "user 101 0 1 Ann", "user 102 0 1 Bob", "user 104 0 1 Dee" }, Memory("127.0.0.1_5005").Where(l => l.StartsWith("user")));
            Assert.Equal("Ann D1|Bob D1|Dee D1", string.Join("|", ut.getTable("select studentname+' '+levelcode from student order by enrollnumber").Rows.Cast<DataRow>().Select(r => r[0])));
        }

        private static void Sheet(string xls, object[,] cells, int rows)
        {
            // The old file is removed so that each call starts a fresh workbook.
            File.Delete(xls);
            using (ExcelPackage p = new ExcelPackage())
            {
                ExcelWorksheet ws = p.Workbook.Worksheets.Add("Sheet1");
                // Writes the first rows rows of cells at 1-based positions; rows = 3 writes the
                // header, Ann and Bob.
                for (int r = 0; r < rows; r++) for (int c = 0; c < 5; c++) ws.Cells[r + 1, c + 1].Value = cells[r, c];
                p.SaveAs(new FileInfo(xls));
            }
        }
    }
}
