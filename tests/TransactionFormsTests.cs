/*
 * Exercises the daily transaction forms end to end. Each test seeds master rows with plain SQL
 * through the shared Util, opens a form, and drives its controls and private Click handlers
 * through the Ui helper. It then reads the tables back as pipe-joined strings to check what was
 * written. Refusals are checked through Ui.Answer, whose returned texts show that a box appeared.
 * Several tests end with the same query the program's mail or SMS code runs, so the stored rows
 * are checked as those readers see them.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TorveLix.Tests
{
    // The daily transaction forms against the SQL Server stand-in. Master data (employees, departments, leave types,
    // shifts) is test data written with plain SQL, not through the master-data forms.
    public class TransactionFormsTests
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test works with the Util
        /// returned by its own Db.NewDatabase call.
        /// </summary>
        private readonly Util ut = Db.NewDatabase();

        private void Seed(string sql)
        {
            // A seed statement that returns false fails the test at once with the SQL as the
            // message, so a bad seed is not taken for a form fault.
            Assert.True(ut.Execute(sql), sql);
        }

        private string[] Rows(string sql)
        {
            DataTable dt = ut.getTable(sql);
            // Each row becomes its ItemArray values joined by '|'; DBNull prints as empty, so a
            // null column leaves a trailing '|', as in "E02|9000.50|0.00|0.00|". A null table
            // gives an empty array, which compares as no rows.
            return dt == null ? new string[0] : dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        private static T Open<T>(T f) where T : Form
        {
            // Showing the form runs its Load handler, and the DoEvents pass lets the combo boxes
            // and grids finish binding before a test touches them.
            f.Show();
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void LeaveIsKeptOneRowAnEmployeeAndDay()
        {
            // Two active employees in level A; only E02 is used, with the second leave code.
            Seed("insert into student (studentcode,studentname,enrollnumber,levelcode,active) values (N'E01',N'สมชาย',1,N'A',1),(N'E02',N'สมหญิง',2,N'A',1)");
            Seed("insert into leave (leavecode,leavename) values (N'ลก',N'ลากิจ'),(N'ลป',N'ลาป่วย')");
            using (FrmTranLeave f = Open(new FrmTranLeave(ut)))
            {
                // The same steps (Add, fill the controls, Save) are reused below to try a
                // duplicate entry.
                Action add = () =>
                {
                    Ui.Click(f, "btnAdd_Click");
                    Ui.Get<ComboBox>(f, "cbStudent").SelectedValue = "E02";
                    Ui.Get<ComboBox>(f, "cbLeave").SelectedValue = "ลป";
                    Ui.Get<DateTimePicker>(f, "dtLeave").Value = new DateTime(2024, 5, 2);
                    // Only the end time is set, so the 08:00 start in the expected row comes from
                    // the form itself.
                    Ui.Get<MaskedTextBox>(f, "endTime").Text = "12:00";
                    Ui.Get<TextBox>(f, "txtReason").Text = "ไม่สบาย";
                    Ui.Click(f, "btnSave_Click");
                };
                add();
                Assert.Equal(new[] { "E02|2024-05-02|ลป|08:00|12:00|ไม่สบาย" }, Rows("select studentcode,leavedate,leavecode,starttime,endtime,reason from tranleave"));
                // The grid shows the one saved row.
                Assert.Equal(1, Ui.Get<DataGridView>(f, "gv").Rows.Count);
                // the same employee and day again is refused: the reports join one leave a day
                Assert.Contains("แล้ว", string.Join(" ", Ui.Answer(add)));
                // Cancelling after the refused save writes nothing more, so the table still holds
                // one row.
                Ui.Click(f, "btnCancel_Click");
                Assert.Single(Rows("select id from tranleave"));
            }
            // as the daily mail counts it
            Assert.Equal("1", ut.haveData("select count(*) from TranLeave a left outer join student b on a.studentcode=b.studentcode where a.leavedate = '2024-05-02' and a.leavecode=N'ลป' and b.levelcode=N'A'"));
        }

        [Fact]
        public void EditedDaySheetKeepsTheOriginalTimesAndTheScans()
        {
            Seed("insert into student (studentcode,studentname,enrollnumber,active) values (N'E07',N'สมศรี',7,1)");
            // Three scans for enrollnumber 7, already marked recordtostudent=1; flgEditTime is not
            // given, and the check after the refused save expects all three to read 0.
            Seed("insert into transcantime (enrollnumber,machineno,datetimescan,recordtostudent) values (7,1,'2024-05-02 08:01:00',1),(7,1,'2024-05-02 12:00:00',1),(7,1,'2024-05-02 17:30:00',1)");
            // FrmMain's recordToStudent pivots these scans into the day sheet like this
            Seed("insert into studenttime (enrollnumber,tdate,time01,time02,time03,time21,time22,time23) values (7,N'2024-05-02',N'08:01:00',N'12:00:00',N'17:30:00',N'08:01:00',N'12:00:00',N'17:30:00')");
            using (FrmEditStudenTime f = Open(new FrmEditStudenTime(ut)))
            {
                // Setting the date loads that day's sheet into the grid with one row per time
                // slot; row 1 is time02, the 12:00:00 scan.
                Ui.Get<DateTimePicker>(f, "dtDate").Value = new DateTime(2024, 5, 2);
                DataGridView gv = Ui.Get<DataGridView>(f, "gv");
                Assert.Equal("12:00:00", gv.Rows[1].Cells["scantime"].Value);
                // a wrong time is refused and nothing is written
                gv.Rows[1].Cells["scantime"].Value = "25:00";
                Assert.NotEmpty(Ui.Answer(() => Ui.Click(f, "btnSave_Click")));
                // All three scans still have flgEditTime 0, so the time check runs before any row
                // is changed.
                Assert.Equal(3, Rows("select id from transcantime where flgEditTime=0").Length);
                // Slot 1 becomes 07:59, slot 2 is cleared, slot 3 keeps 17:30, and slots 4 and 5
                // get 20:00 and 21:00:30. The saved sheet closes up the cleared slot and adds
                // seconds where missing, giving 07:59:00, 17:30:00, 20:00:00 and 21:00:30 in
                // time01–time04 and an empty time05.
                gv.Rows[0].Cells["scantime"].Value = "07:59";
                gv.Rows[1].Cells["scantime"].Value = "";
                gv.Rows[3].Cells["scantime"].Value = "20:00";
                gv.Rows[4].Cells["scantime"].Value = "21:00:30";
                Ui.Get<TextBox>(f, "txtReason").Text = "ลืมสแกน";
                Ui.Click(f, "btnSave_Click");
            }
            // time21–time23 still hold the three machine scans as first recorded, and the reason
            // is stored on the sheet row.
            Assert.Equal(new[] { "07:59:00|17:30:00|20:00:00|21:00:30||08:01:00|12:00:00|17:30:00|ลืมสแกน" },
                Rows("select time01,time02,time03,time04,time05,time21,time22,time23,editreason from studenttime"));
            // The scan table follows the sheet. Times typed by hand are scans with flgEditTime 1,
            // and the untouched 17:30 keeps 0. The 08:01 and 12:00 scans are no longer among the
            // recordtostudent=1 rows.
            Assert.Equal(new[] { "2024-05-02 07:59:00|1", "2024-05-02 17:30:00|0", "2024-05-02 20:00:00|1", "2024-05-02 21:00:30|1" },
                Rows("select datetimescan,isnull(flgEditTime,0) from transcantime where enrollnumber=7 and recordtostudent=1 order by datetimescan"));
        }

        [Fact]
        public void ShiftPlanHoldsOneShiftAnEmployeeAndDay()
        {
            // Two shifts; the plan uses 99 first, then 01 to overwrite one day.
            Seed("insert into shift (shiftcode,shiftname,starttime,endtime) values (N'01',N'กะงานปกติ',N'08:00',N'17:00'),(N'99',N'กะวันหยุด',N'00:00',N'00:00')");
            Seed("insert into student (studentcode,studentname,enrollnumber,active) values (N'E01',N'ก',1,1),(N'E02',N'ข',2,1)");
            using (FrmStudentShift f = Open(new FrmStudentShift(ut)))
            {
                DataGridView gs = Ui.Get<DataGridView>(f, "gvStudent");
                DateTimePicker from = Ui.Get<DateTimePicker>(f, "dtFrom"), to = Ui.Get<DateTimePicker>(f, "dtTo");
                // Saving applies the chosen shift to every selected employee for each day from
                // dtFrom to dtTo.
                Action plan = () =>
                {
                    Ui.Get<ComboBox>(f, "cbShift").SelectedValue = "99";
                    Ui.Click(f, "btnSave_Click");
                };
                // an end before the start is refused
                from.Value = new DateTime(2024, 5, 5);
                to.Value = new DateTime(2024, 5, 4);
                // With both employees selected, a valid save writes 2 employees × 2 days = 4 rows.
                gs.Rows[0].Selected = gs.Rows[1].Selected = true;
                Assert.NotEmpty(Ui.Answer(plan));
                // The refused range wrote nothing.
                Assert.Empty(Rows("select id from studentshift"));
                from.Value = new DateTime(2024, 5, 4);
                to.Value = new DateTime(2024, 5, 5);
                plan();
                gs.ClearSelection();
                gs.Rows[0].Selected = true;
                // Only employee 1 is re-planned, for 2024-05-05 only, with shift 01. The expected
                // rows show that the day's 99 row is replaced rather than joined by a second row,
                // and employee 2 keeps 99 on both days.
                from.Value = to.Value;
                Ui.Get<ComboBox>(f, "cbShift").SelectedValue = "01";
                Ui.Click(f, "btnSave_Click");
            }
            Assert.Equal(new[] { "1|2024-05-04|99", "1|2024-05-05|01", "2|2024-05-04|99", "2|2024-05-05|99" },
                Rows("select enrollnumber,tdate,shiftcode from studentshift order by enrollnumber,tdate"));
            // as Util.sendSms finds the day's shift
            Assert.Equal("01", ut.haveData("declare @vdate nvarchar(10) = '2024-05-05' select isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = 1), (select shiftcode from student where enrollnumber = 1)) as shiftcode"));
        }

        [Fact]
        public void DepartmentMonitorCountsTodaysHeads()
        {
            // The invariant culture keeps yyyy-MM-dd with a Gregorian year on any machine; a Thai
            // culture would otherwise give a Buddhist-era year.
            string today = DateTime.Today.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            Seed("insert into level (levelcode,levelname) values (N'A',N'ผลิต'),(N'B',N'บัญชี'),(N'C',N'ว่าง')");
            // E04 is inactive, so level B has one head (E03) and level A has two; level C has
            // none.
            Seed("insert into student (studentcode,studentname,enrollnumber,levelcode,active) values (N'E01',N'ก',1,N'A',1),(N'E02',N'ข',2,N'A',1),(N'E03',N'ค',3,N'B',1),(N'E04',N'ง',4,N'B',0)");
            // Today E01 scans twice and E03 once; E02's only scan is on an old date and does not
            // count for today.
            Seed("insert into transcantime (enrollnumber,machineno,datetimescan) values (1,1,'" + today + " 07:50:00'),(1,1,'" + today + " 12:00:00'),(3,1,'" + today + " 08:10:00'),(2,1,'2000-01-01 08:00:00')");
            // E02 has a leave row for today instead.
            Seed("insert into tranleave (studentcode,leavedate,leavecode,starttime,endtime,reason) values (N'E02',N'" + today + "',N'ลป',N'08:00',N'17:30',N'')");
            // Opening the monitor counts each level. A has 2 heads and 1 come (E01, once despite
            // two scans), which is 50.00 percent, with a 1 in the next column that only E02 can
            // account for. B has 1 head and 1 come, which is 100.00.
            using (FrmDeptMonitor f = Open(new FrmDeptMonitor(ut)))
            {
                // a department without employees is not shown
                Assert.Equal(new[] { "บัญชี|B|1|1|100.00|0|0|0|0|0|0", "ผลิต|A|2|1|50.00|1|0|1|0|0|0" },
                    ((DataTable)Ui.Get<DataGridView>(f, "gv").DataSource).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).OrderBy(s => s, StringComparer.Ordinal).ToArray());
                // One panel per level shown, so the empty level C adds none.
                Assert.Equal(2, Ui.Get<FlowLayoutPanel>(f, "flowDept").Controls.Count);
            }
            // The counts are also written back to the level table, including zeros for C, which
            // the grid leaves out.
            Assert.Equal(new[] { "A|2|1", "B|1|1", "C|0|0" }, Rows("select levelcode,fullqty,comeqty from level order by levelcode"));
        }

        [Fact]
        public void PayrollKeepsEachEmployeesRowOfThePeriod()
        {
            // E03 is inactive and gets no payroll row, so the grid shows two rows.
            Seed("insert into student (studentcode,studentname,enrollnumber,salary,active) values (N'E01',N'ก',1,15000,1),(N'E02',N'ข',2,9000.50,1),(N'E03',N'ค',3,8000,0)");
            using (FrmPayroll f = Open(new FrmPayroll(ut)))
            {
                // The period is the month of this date; rows are stored under caldatecode 2024-05.
                Ui.Get<DateTimePicker>(f, "dtPeriod").Value = new DateTime(2024, 5, 1);
                DataGridView gv = Ui.Get<DataGridView>(f, "gv");
                Assert.Equal(2, gv.Rows.Count);
                // Only E01's overtime, tax and description are edited; E02 is saved with its
                // salary and zeros, and its null description reads back empty.
                gv.Rows[0].Cells["ot15amt"].Value = 1200m;
                gv.Rows[0].Cells["minustax"].Value = 300m;
                gv.Rows[0].Cells["otherincomedesc"].Value = "ค่ากะ";
                Ui.Click(f, "btnSave_Click");
                Assert.Equal(new[] { "E01|15000.00|1200.00|300.00|ค่ากะ", "E02|9000.50|0.00|0.00|" },
                    Rows("select empcode,salwage,ot15amt,minustax,otherincomedesc from transpay where caldatecode=N'2024-05' and active=1 order by empcode"));
                // text for an amount is refused and nothing is written
                gv.Rows[0].Cells["salwage"].Value = "abc";
                Assert.NotEmpty(Ui.Answer(() => Ui.Click(f, "btnSave_Click")));
                // E01's stored salary is still the 15000.00 from the first save.
                Assert.Equal("15000.00", ut.haveData("select salwage from transpay where empcode=N'E01'"));
                // A valid amount typed as text is accepted and saved over the same period row.
                gv.Rows[0].Cells["salwage"].Value = "16000";
                Ui.Click(f, "btnSave_Click");
                // Moving the current cell to a salary shows that amount in words in lbBaht, here
                // the thaiBaht text for 16000.
                gv.CurrentCell = gv.Rows[0].Cells["salwage"];
                Assert.EndsWith("(หนึ่งหมื่นหกพันบาทถ้วน)", Ui.Get<Label>(f, "lbBaht").Text);
            }
            // Over all periods and states, each employee still has only one row.
            Assert.Equal(new[] { "E01|16000", "E02|9000.50" }, Rows("select empcode,salwage from transpay order by empcode"));
        }
    }
}
