/*
 * Drives each master-data form through its own button handlers against a new database from
 * Db.NewDatabase, then reads the tables back with Util.haveData. Open embeds a form in one shared
 * host window, Fill sets controls by name through Ui.Get, and Save clicks btnSave_Click under
 * Ui.Answer and joins what Ui.Answer returns. Most tests add a row, check that a duplicate key and
 * an empty key are refused, change the key and check that rows in other tables follow it, then
 * delete once nothing refers to the row. The host form is static, so every test in the class
 * shares it.
 */
using System;
using System.Windows.Forms;
using TorveLix;
using Xunit;

namespace TorveLix.Tests
{
    // The master-data forms, each opened as FrmMain.showForm embeds it, used through its own buttons on a new database.
    public class MasterDataTests
    {
        /// <summary>
        /// Created on first use by Open and created again only after it has been disposed, so forms
        /// from several tests can be children of the same window.
        /// </summary>
        private static Form host;

        // As FrmMain.showForm: no border, not top level, docked in the work area of the main window.
        private static T Open<T>(T f) where T : Form
        {
            // The host is shown before any child is added, so embedded forms get created inside a
            // visible window.
            if (host == null || host.IsDisposed) { host = new Form { Width = 1280, Height = 900 }; host.Show(); }
            // TopLevel has to be false before the form is added to host.Controls, because WinForms
            // refuses to add a top-level form as a child control.
            f.TopLevel = false;
            f.FormBorderStyle = FormBorderStyle.None;
            f.Dock = DockStyle.Fill;
            host.Controls.Add(f);
            f.Show();
            return f;
        }

        /// <summary>
        /// Takes pairs: nameValue[0] is a control name and nameValue[1] its value, and so on. An
        /// odd count throws on the last name. The control's type decides how the value is applied:
        /// a CheckBox takes a bool, a ComboBox takes a SelectedValue, a DateTimePicker takes a
        /// DateTime, and anything else takes its Text as a string. A value of the wrong type throws
        /// InvalidCastException.
        /// </summary>
        private static void Fill(Form f, params object[] nameValue)
        {
            for (int i = 0; i < nameValue.Length; i += 2)
            {
                object c = Ui.Get<object>(f, (string)nameValue[i]);
                object v = nameValue[i + 1];
                // The null ComboBox case comes before the SelectedValue case, so Fill(f,
                // "cbStudent", null) clears the choice through SelectedIndex -1.
                if (c is CheckBox) ((CheckBox)c).Checked = (bool)v;
                else if (c is ComboBox && v == null) ((ComboBox)c).SelectedIndex = -1;
                else if (c is ComboBox) ((ComboBox)c).SelectedValue = v;
                else if (c is DateTimePicker) ((DateTimePicker)c).Value = (DateTime)v;
                else ((Control)c).Text = (string)v;
            }
        }

        /// <summary>
        /// The tests read an empty result as a save that raised nothing to answer. Otherwise they
        /// search the '|'-joined text for a fragment of the expected message.
        /// </summary>
        private static string Save(Form f)
        {
            return string.Join("|", Ui.Answer(() => Ui.Click(f, "btnSave_Click")));
        }

        [Fact]
        public void BranchKeepsTheRowsStudentsJoin()
        {
            Util ut = Db.NewDatabase();
            using (FrmBranch f = Open(new FrmBranch(ut)))
            {
                Ui.Click(f, "btnAdd_Click");
                Fill(f, "txtCode", "B1", "txtName", "สาขา 1");
                // An empty answer means the save went through. The query then checks that the row
                // counts as active, with active either 1 or null.
                Assert.Equal("", Save(f));
                Assert.Equal("สาขา 1", ut.haveData("select branchname from branch where branchcode='B1' and (active=1 or active is null)"));

                // Adding the same code B1 again must be refused even though the name differs.
                // Blanking the code then gives the missing-code message instead, so the check uses
                // the field's current text.
                Ui.Click(f, "btnAdd_Click");
                Fill(f, "txtCode", "B1", "txtName", "อื่น");
                Assert.Contains("ซ้ำ", Save(f));
                Fill(f, "txtCode", "");
                Assert.Contains("กรุณาป้อนรหัส", Save(f));
                // Cancel ends the refused add before the saved branch is edited.
                Ui.Click(f, "btnCancel_Click");

                // This student refers to B1, so the rename below can be seen: after the code
                // changes to B2, the student row must point at B2 as well.
                ut.Execute("insert into student (studentcode,enrollnumber,branchcode) values (N'S1',1,N'B1')");
                Ui.Click(f, "btnEdit_Click");
                Fill(f, "txtCode", "B2", "cbActive", false);
                Assert.Equal("", Save(f));
                // The bit column is read through convert(int, ...), so clearing cbActive reads
                // back as "0".
                Assert.Equal("0", ut.haveData("select convert(int,active) from branch where branchcode='B2'"));
                Assert.Equal("B2", ut.haveData("select branchcode from student where studentcode='S1'"));

                // Delete is refused while a student still uses the branch. Once the students are
                // gone, answering Yes confirms the delete.
                Assert.Contains("ไปใช้งานแล้ว", string.Join("|", Ui.Answer(() => Ui.Click(f, "btnDel_Click"))));
                ut.Execute("delete from student");
                Ui.Answer(() => Ui.Click(f, "btnDel_Click"), DialogResult.Yes);
                // Removing every '0' turns a count of "0" into "", so only an empty table passes.
                // A count of "1" would stay "1".
                Assert.Equal("", ut.haveData("select count(*) from branch where branchcode='B2'").Replace("0", ""));
            }
        }

        [Fact]
        public void LevelTokenAndRenameReachStudentsAndUserRights()
        {
            Util ut = Db.NewDatabase();
            using (FrmLevel f = Open(new FrmLevel(ut)))
            {
                Ui.Click(f, "btnAdd_Click");
                // txtToken is stored with the department, and Util.findLineToken finds it by the
                // code D1.
                Fill(f, "txtCode", "D1", "txtName", "ฝ่ายผลิต", "txtToken", "tok-1");
                Assert.Equal("", Save(f));
                Assert.Equal("tok-1", ut.findLineToken("D1"));
                Ui.Click(f, "btnAdd_Click");
                Fill(f, "txtCode", "D1", "txtName", "x");
                Assert.Contains("ซ้ำ", Save(f));
                Ui.Click(f, "btnCancel_Click");

                // Both student columns (levelcode and levelcode2) and a user-rights row refer to
                // D1, so the rename to D2 can be checked in all three places.
                ut.Execute("insert into student (studentcode,enrollnumber,levelcode,levelcode2) values (N'S1',1,N'D1',N'D1');insert into useraccesslevel (usercode,levelcode) values (N'u1',N'D1')");
                Ui.Click(f, "btnEdit_Click");
                Fill(f, "txtCode", "D2");
                Assert.Equal("", Save(f));
                // "D2 D2" shows that the rename updated levelcode2 as well as levelcode.
                Assert.Equal("D2 D2", ut.haveData("select levelcode + ' ' + levelcode2 from student"));
                Assert.Equal("D2", ut.haveData("select levelcode from useraccesslevel where usercode='u1'"));
                // The rows that now refer to D2 make the delete be refused.
                Assert.Contains("ไปใช้งานแล้ว", string.Join("|", Ui.Answer(() => Ui.Click(f, "btnDel_Click"))));
            }
        }

        [Fact]
        public void LeaveTypesStartWithTheCodesTheDailySummaryCounts()
        {
            Util ut = Db.NewDatabase();
            using (FrmLeave f = Open(new FrmLeave(ut)))
            {
                // The five leave codes must already be there as soon as the form opens on a new
                // database.
                Assert.Equal("5", ut.haveData("select count(*) from leave where leavecode in (N'ลก',N'ลป',N'ลพ',N'ลค',N'ลบ')"));
                Ui.Click(f, "btnAdd_Click");
                // An empty code is refused even when a name is filled in. The code typed next is
                // saved together with the name from the same add.
                Fill(f, "txtCode", "", "txtName", "ลาอื่น ๆ");
                Assert.Contains("กรุณาป้อนรหัส", Save(f));
                Fill(f, "txtCode", "ลอ");
                Assert.Equal("", Save(f));

                // A leave transaction under ลอ. After the code is renamed, the join from tranleave
                // to Leave must still find the name, so the rename has to reach tranleave too.
                ut.Execute("insert into tranleave (studentcode,leavedate,leavecode) values (N'S1','2024-01-02',N'ลอ')");
                Ui.Click(f, "btnEdit_Click");
                Fill(f, "txtCode", "ลx");
                Assert.Equal("", Save(f));
                Assert.Equal("ลาอื่น ๆ", ut.haveData("select lv.leavename from tranleave trl left join Leave lv on lv.leavecode = trl.leavecode"));
                // The tranleave row still uses the renamed code, so delete is refused.
                Assert.Contains("ไปใช้งานแล้ว", string.Join("|", Ui.Answer(() => Ui.Click(f, "btnDel_Click"))));
            }
        }

        [Fact]
        public void HolidayIsFoundByTheReportsDateTest()
        {
            Util ut = Db.NewDatabase();
            using (FrmHoliday f = Open(new FrmHoliday(ut)))
            {
                Ui.Click(f, "btnAdd_Click");
                // The query casts holdate to a date, so whatever time of day the picker stores
                // does not affect the match.
                Fill(f, "dtDate", new DateTime(2024, 4, 13), "txtName", "สงกรานต์");
                Assert.Equal("", Save(f));
                Assert.Equal("สงกรานต์", ut.haveData("select holreason from Holiday where Cast(holdate As Date) = '2024-04-13'"));
                Ui.Click(f, "btnAdd_Click");
                Fill(f, "dtDate", new DateTime(2024, 4, 13), "txtName", "อีกวัน");
                // A second holiday on a date already taken is refused, whatever its name.
                Assert.Contains("ซ้ำ", Save(f));
                Ui.Click(f, "btnCancel_Click");

                Ui.Click(f, "btnEdit_Click");
                // Editing moves the holiday to 14 April, and its reason must move with it.
                Fill(f, "dtDate", new DateTime(2024, 4, 14));
                Assert.Equal("", Save(f));
                Assert.Equal("สงกรานต์", ut.haveData("select holreason from Holiday where Cast(holdate As Date) = '2024-04-14'"));
                Ui.Answer(() => Ui.Click(f, "btnDel_Click"), DialogResult.Yes);
                // After answering Yes to the delete, the holiday table must be empty.
                Assert.Equal("0", ut.haveData("select count(*) from holiday"));
            }
        }

        [Fact]
        public void ScheduleTimesAndTheAutoDownloadSwitch()
        {
            Util ut = Db.NewDatabase();
            // The auto-download switch enables ut.timeAuto1 and ut.timeAuto2, so both must exist
            // before the form is used.
            ut.timeAuto1 = new Timer();
            ut.timeAuto2 = new Timer();
            using (FrmAutoDnTime f = Open(new FrmAutoDnTime(ut)))
            {
                Ui.Click(f, "btnAdd_Click");
                // 2500 is refused with a message that mentions 23. 0830 is then accepted, and the
                // query after the next save finds it stored as 08:30.
                Fill(f, "txtTime", "2500");
                Assert.Contains("23", Save(f));
                Fill(f, "txtTime", "0830");
                Assert.Equal("", Save(f));
                // autoDn's test of the current time (src/FrmMain.AutoDownload.cs)
                Assert.Equal("08:30", ut.haveData("declare @tn varchar(5);set @tn = '08:30';select loadtime from autoloadtime where loadtime = @tn"));
                // The same time a second time is refused as a duplicate.
                Ui.Click(f, "btnAdd_Click");
                Fill(f, "txtTime", "0830");
                Assert.Contains("ซ้ำ", Save(f));
                Ui.Click(f, "btnCancel_Click");

                // The switch is set through Checked and then its click handler is called directly.
                // The finally block turns it off again, so AutoDnTime and the timers are left off
                // even if an assertion fails.
                CheckBox sw = Ui.Get<CheckBox>(f, "cbAutoDn");
                try
                {
                    sw.Checked = true;
                    Ui.Click(f, "cbAutoDn_Click");
                    // Switching on sets ut.autoDnFlg, enables both timers and sets the AutoDnTime
                    // setting.
                    Assert.True(ut.autoDnFlg && ut.timeAuto1.Enabled && ut.timeAuto2.Enabled);
                    Assert.True(AutoDnSetting());
                }
                finally
                {
                    sw.Checked = false;
                    Ui.Click(f, "cbAutoDn_Click");
                }
                // Switching off must disable timeAuto1 and clear the setting.
                Assert.False(ut.timeAuto1.Enabled || AutoDnSetting());
            }
        }

        // Properties.Settings.AutoDnTime as FrmMain_Load reads it at start-up (the class is internal to the program).
        private static bool AutoDnSetting()
        {
            // Creates an instance through its parameterless constructor and reads AutoDnTime by
            // reflection. A missing type or property makes this throw instead of returning false.
            object s = Activator.CreateInstance(typeof(Util).Assembly.GetType("TorveLix.Properties.Settings"));
            return (bool)s.GetType().GetProperty("AutoDnTime").GetValue(s);
        }

        [Fact]
        public void UserAndTheDepartmentsTheReportsLetThemSee()
        {
            Util ut = Db.NewDatabase();
            // Two active departments, expected in clbLevel as D1 at index 0 and D2 at index 1,
            // which the index-based checks below rely on.
            ut.Execute("insert into level (levelcode,levelname,active) values (N'D1',N'หนึ่ง',1);insert into level (levelcode,levelname,active) values (N'D2',N'สอง',1)");
            using (FrmUser f = Open(new FrmUser(ut)))
            {
                Ui.Click(f, "btnAdd_Click");
                // Type "0" is the user type whose reports the rights query limits. Only item 1 is
                // checked, so the query must return just D2.
                Fill(f, "txtCode", "u1", "txtName", "สมชาย", "txtPassword", "pw", "cbType", "0");
                Ui.Get<CheckedListBox>(f, "clbLevel").SetItemChecked(1, true);
                Assert.Equal("", Save(f));
                // usertype and userusertype both read back as 0, and the password is stored as
                // typed.
                Assert.Equal("สมชาย|0|0|pw", ut.haveData("select username + '|' + usertype + '|' + userusertype + '|' + password from users where usercode='u1'"));
                // FrmSelectDate / FrmShowReport for a user of type 0
                string rights = "select levelcode from level where levelcode in (select levelcode from useraccesslevel where usercode=N'u1') and active = 1";
                Assert.Equal("D2", ut.haveData(rights));

                Ui.Click(f, "btnAdd_Click");
                Fill(f, "txtCode", "u1", "txtName", "x");
                Assert.Contains("ซ้ำ", Save(f));
                Ui.Click(f, "btnCancel_Click");

                Ui.Click(f, "btnEdit_Click");
                // Renames the user to u2 with type 1 and swaps the checked department. The rights
                // rows must move to u2 and point at D1, with none left under u1.
                Fill(f, "txtCode", "u2", "cbType", "1");
                Ui.Get<CheckedListBox>(f, "clbLevel").SetItemChecked(1, false);
                Ui.Get<CheckedListBox>(f, "clbLevel").SetItemChecked(0, true);
                Assert.Equal("", Save(f));
                Assert.Equal("1", ut.haveData("select usertype from users where usercode='u2'"));
                Assert.Equal("D1", ut.haveData(rights.Replace("u1", "u2")));
                Assert.Equal("0", ut.haveData("select count(*) from useraccesslevel where usercode='u1'"));
                Ui.Answer(() => Ui.Click(f, "btnDel_Click"), DialogResult.Yes);
                // The users count is joined to the rights count with its zeros stripped. "0" + ""
                // gives "0" only when both tables are empty; for example, 0 users and 2 rights
                // rows would give "02".
                Assert.Equal("0", ut.haveData("select count(*) from users") + ut.haveData("select count(*) from useraccesslevel").Replace("0", ""));
            }
        }

        [Fact]
        public void EmployeeRowAndPhotoAsScansAndReportsReadThem()
        {
            Util ut = Db.NewDatabase();
            // FrmSchool takes its two timers by ref. Plain new timers are enough here because only
            // the save is used.
            Timer t1 = new Timer(), t2 = new Timer();
            using (FrmSchool s = Open(new FrmSchool(ut, ref t1, ref t2)))
            {
                // Saving the company settings once sets ut.empPictPath. FrmStudent uses that
                // folder for photos, and it is deleted at the end.
                Ui.Click(s, "btnEdit_Click");
                Assert.Equal("", Save(s)); // no photo folder given: the program's own, C:\TALVOVEX_IMAGE
            }
            string png = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            // An 8x8 PNG with a GUID name in the temp folder serves as the employee's photo.
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(8, 8)) b.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            // The department, branch and shift 01 that the new employee refers to. Shift 01 is
            // expected on the saved row although no shift is chosen in the form.
            ut.Execute("insert into level (levelcode,levelname) values (N'D1',N'หนึ่ง');insert into branch (branchcode,branchname,active) values (N'B1',N'สาขา',1);"
                + "insert into shift (shiftcode,shiftname,starttime,endtime) values (N'01',N'กะงานปกติ',N'08:00',N'17:00')");
            using (FrmStudent f = Open(new FrmStudent(ut)))
            {
                Ui.Click(f, "btnAdd_Click");
                Fill(f, "txtCode", "E001", "txtEnroll", "25", "txtName", "สมหญิง ใจดี", "cbLevel", "D1", "cbBranch", "B1", "txtCard", "0012345");
                // The photo is attached by calling setPicture through Ui.Call with the file's
                // path, with no dialog involved.
                Ui.Call(f, "setPicture", png);
                Assert.Equal("", Save(f));
                // Expected row: the department name in brackets, shift 01, shiftflg 0, active 1,
                // and the card number kept with its leading zeros.
                Assert.Equal("E001|สมหญิง ใจดี [หนึ่ง]|B1|01|0|0012345|1", ut.haveData("select s.studentcode + '|' + studentname+ ' ['+isnull(l.levelname ,'')+']' + '|' + branchcode + '|' + shiftcode + '|' "
                    + "+ convert(varchar,shiftflg) + '|' + cardno + '|' + convert(varchar,convert(int,s.active)) from student s join Level l on s.levelcode = l.levelcode where enrollnumber=25"));
                // The saved photo is named from enroll number 25 with the suffix _1 and keeps the
                // .png extension.
                Assert.True(System.IO.File.Exists("C:/TALVOVEX_IMAGE/25_1.png")); // in the working folder (README)

                Ui.Click(f, "btnAdd_Click");
                // Enroll number 25 is already taken, so the save is refused although the code E002
                // is new. An empty enroll number then gives its own message.
                Fill(f, "txtCode", "E002", "txtEnroll", "25", "txtName", "x");
                Assert.Contains("ซ้ำ", Save(f));
                Fill(f, "txtEnroll", "");
                Assert.Contains("เลขที่ในเครื่อง", Save(f));
                Ui.Click(f, "btnCancel_Click");

                // A leave row under E001 lets the rename to E009 be checked in tranleave.
                ut.Execute("insert into tranleave (studentcode,leavedate,leavecode) values (N'E001','2024-01-02',N'ลป')");
                Ui.Click(f, "btnEdit_Click");
                Fill(f, "txtCode", "E009", "cbShiftFlg", true, "cbActive", false);
                Assert.Equal("", Save(f));
                // Checking cbShiftFlg and clearing cbActive gives "1 0".
                Assert.Equal("1 0", ut.haveData("select convert(varchar,shiftflg) + ' ' + convert(varchar,convert(int,active)) from student where studentcode='E009'"));
                Assert.Equal("E009", ut.haveData("select studentcode from tranleave"));
                // Unlike branch, department and leave, the employee can be deleted while tranleave
                // still holds a row under E009.
                Ui.Answer(() => Ui.Click(f, "btnDel_Click"), DialogResult.Yes);
                Assert.Equal("0", ut.haveData("select count(*) from student"));
            }
            // Removes the whole photo folder and the temporary PNG.
            System.IO.Directory.Delete(ut.empPictPath, true);
            System.IO.File.Delete(png);
        }

        [Fact]
        public void SecondDepartmentGetsTheEmployeesLineMessages()
        {
            Util ut = Db.NewDatabase();
            // Both departments have tokens. The employee starts with D1 as the first department
            // and no second one.
            ut.Execute("insert into level (levelcode,levelname,linetokenaccess) values (N'D1',N'หนึ่ง',N'tok1');insert into level (levelcode,levelname,linetokenaccess) values (N'D2',N'สอง',N'tok2');"
                + "insert into student (studentcode,studentname,enrollnumber,levelcode,active) values (N'E1',N'ก',7,N'D1',1)");
            using (FrmLevelstudent f = Open(new FrmLevelstudent(ut)))
            {
                // D2 is chosen in cbDept before Add, and the slot chosen below decides which of
                // the employee's two department columns receives it.
                Fill(f, "cbDept", "D2");
                Ui.Click(f, "btnAdd_Click");
                // With no employee chosen, the save is refused.
                Fill(f, "cbStudent", null);
                Assert.Contains("กรุณาเลือกพนักงาน", Save(f));
                // The employee is chosen by enroll number, given as the long 7L. Slot 2 puts D2 in
                // levelcode2, so the token lookup by levelcode2 gives tok2.
                Fill(f, "cbStudent", 7L, "cbSlot", "2");
                Assert.Equal("", Save(f));
                // Util.sendSms: the token of levelcode2
                Assert.Equal("tok2", ut.haveData("select isnull(b.linetokenaccess,'') as linetokenaccess from student a left outer join level b on a.levelcode2 = b.levelcode where a.enrollnumber = 7"));

                Ui.Click(f, "btnEdit_Click");
                // Slot 1 moves D2 into levelcode and clears levelcode2, which gives "D2|".
                Fill(f, "cbSlot", "1");
                Assert.Equal("", Save(f));
                Assert.Equal("D2|", ut.haveData("select levelcode + '|' + isnull(levelcode2,'') from student"));
                // After the delete, both department columns on the student row read as empty or
                // null.
                Ui.Answer(() => Ui.Click(f, "btnDel_Click"), DialogResult.Yes);
                Assert.Equal("", ut.haveData("select isnull(levelcode,'') + isnull(levelcode2,'') from student"));
            }
        }

        [Fact]
        public void CompanySaveSetsWhatTheProgramRunsOn()
        {
            Util ut = Db.NewDatabase();
            Timer t1 = new Timer(), t2 = new Timer();
            // With autoDnFlg on, saving the interval must also set and start the two timers passed
            // in.
            ut.autoDnFlg = true;
            using (FrmSchool f = Open(new FrmSchool(ut, ref t1, ref t2)))
            {
                Assert.Equal("Example Trading Co., Ltd.", ut.haveData("select schoolname from school"));
                Ui.Click(f, "btnEdit_Click");
                // An interval of 0 is refused with a message that states 0 as the lower bound.
                Fill(f, "txtInterval", "0");
                Assert.Contains("มากกว่า 0", Save(f));
                // 0730 typed into startTime is stored as 07:30. cbFirstLast 1 and txtLimit 4 end
                // up in smsonlyfirstlastlfg and smslimittime.
                Fill(f, "txtName", "บริษัท ทดสอบ จำกัด", "startTime", "0730", "txtInterval", "30", "cbSat", true, "cbMon", false,
                    "cbAutoSms", true, "txtToken", "tok", "cbFirstLast", "1", "txtLimit", "4", "txtPictPath", "/tmp/pict", "txtCutMinute", "15");
                Assert.Equal("", Save(f));
            }
            // Read after the form is disposed, so this checks what the save wrote to the school
            // row.
            Assert.Equal("บริษัท ทดสอบ จำกัด|07:30|1|0|1|tok|1|4|30", ut.haveData("select schoolname + '|' + starttime + '|' + convert(varchar,satwork) + '|' + convert(varchar,monwork) + '|' "
                + "+ convert(varchar,autosendsms) + '|' + linetokenaccess + '|' + convert(varchar,smsonlyfirstlastlfg) + '|' + convert(varchar,smslimittime) + '|' + convert(varchar,intervaltime) from school"));
            // The save also updates Util in memory. Interval 30 becomes 30000 (30 × 1000),
            // autoSMSFlg becomes True, and the photo path and cut minutes are kept in Util, though
            // the school-row query above does not read them.
            Assert.Equal("บริษัท ทดสอบ จำกัด|07:30|1|0|True|tok|1|4|30000|/tmp/pict|15", string.Join("|", ut.CompName, ut.starttime, ut.satWork, ut.MonWork, ut.autoSMSFlg, ut.lineTKA,
                ut.sendFirstLast, ut.smsLimitTimes, ut.intervaltime, ut.empPictPath, ut.cmpcutminute));
            // Both timers get the 30000 ms interval and are enabled, because autoDnFlg was set.
            Assert.True(t1.Interval == 30000 && t2.Interval == 30000 && t1.Enabled && t2.Enabled);
        }
    }
}
