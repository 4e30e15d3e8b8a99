/*
 * Load binds the shift combo and lists active employees whose enrollnumber is above 0, then
 * getData shows the current employee's plan for the dtFrom..dtTo range. That plan refreshes
 * whenever the current cell or the start date changes. Save and delete run only after chkInput
 * accepts the dates and the selection. Each acts on every selected employee over the whole range,
 * builds one batch of statements, sends it in a single Execute, and then refreshes. Dates are
 * stored as invariant yyyy-MM-dd text, so string comparison and between give calendar order.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace TorveLix
{
    // ตั้งกะให้พนักงาน = Employee shift schedule: the shift of each selected employee on each day of a date range, one
    // StudentShift row (enrollnumber, tdate 'yyyy-MM-dd', shiftcode) an employee and day, as the reports, Util.sendSms and
    // resend() read it by tdate. Shift '99' is the day off.
    public partial class FrmStudentShift : Form
    {
        /// <summary>
        /// Util instance supplied by the caller, used for queries, messages and the language
        /// setting.
        /// </summary>
        Util ut;
        string sql = "";
        public FrmStudentShift(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// The invariant culture keeps the Gregorian year and ASCII digits whatever the current
        /// culture is. The result is always ten zero-padded characters, which is why string order
        /// equals day order.
        /// </summary>
        private static string sqlDate(DateTime d)
        {
            return d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        private void FrmStudentShift_Load(object sender, EventArgs e)
        {
            // The shift combo's value is shiftcode; the display joins the code and name, with a
            // missing name shown as empty.
            DataTable dt = ut.getTable("select shiftcode, shiftcode + ' - ' + isnull(shiftname,'') as sname from shift order by shiftcode");
            cbShift.DisplayMember = "sname";
            cbShift.ValueMember = "shiftcode";
            cbShift.DataSource = dt;
            //
            dtFrom.Value = DateTime.Today;
            dtTo.Value = DateTime.Today;
            sql = "select a.enrollnumber, isnull(a.studentcode,'') as studentcode, isnull(a.studentname,'') as studentname, isnull(b.levelname,'') as levelname";
            sql += " from student a left outer join level b on a.levelcode = b.levelcode";
            sql += " where a.active = 1 and a.enrollnumber > 0";
            sql += " order by a.levelcode, a.enrollnumber";
            gvStudent.DataSource = ut.getTable(sql);
            if (gvStudent.Rows.Count > 0)
            {
                // Each entry holds the column name, a "thai:english" caption kept in Tag, and a
                // width. The header takes caption part 0 for "th" and part 1 otherwise.
                string[,] cols = { { "enrollnumber", "รหัสที่เครื่อง:Enroll#", "70" }, { "studentcode", "รหัสพนักงาน:Emp.Code", "80" },
                    { "studentname", "ชื่อพนักงาน:Emp.Name", "150" }, { "levelname", "แผนก:Department", "110" } };
                for (int i = 0; i < cols.GetLength(0); i++)
                {
                    gvStudent.Columns[cols[i, 0]].Tag = cols[i, 1];
                    gvStudent.Columns[cols[i, 0]].HeaderText = cols[i, 1].Split(':')[ut.Language == "th" ? 0 : 1];
                    gvStudent.Columns[cols[i, 0]].Width = Convert.ToInt32(cols[i, 2]);
                }
            }
            getData();
            //
            ut.changeLange(this);
        }

        // the plan of the current employee over the date range
        private void getData()
        {
            // With no current employee, dt stays null and the plan grid is unbound. between is
            // inclusive at both ends, so both picked days are listed.
            DataTable dt = null;
            if (gvStudent.CurrentRow != null)
            {
                sql = "select a.tdate, a.shiftcode, isnull(b.shiftname,'') as shiftname, isnull(b.starttime,'') as starttime, isnull(b.endtime,'') as endtime";
                sql += " from studentshift a left outer join shift b on a.shiftcode = b.shiftcode";
                sql += " where a.enrollnumber = " + gvStudent.CurrentRow.Cells["enrollnumber"].Value;
                sql += " and a.tdate between N'" + sqlDate(dtFrom.Value) + "' and N'" + sqlDate(dtTo.Value) + "'";
                sql += " order by a.tdate";
                dt = ut.getTable(sql);
            }
            gv.DataSource = dt;
            if (dt != null)
            {
                string[,] cols = { { "tdate", "วันที่:Date", "90" }, { "shiftcode", "รหัสกะ:Shift", "60" }, { "shiftname", "คำอธิบาย:Description", "130" },
                    { "starttime", "เริ่มกะ:Start Time", "70" }, { "endtime", "จบกะ:End Time", "70" } };
                for (int i = 0; i < cols.GetLength(0); i++)
                {
                    gv.Columns[cols[i, 0]].Tag = cols[i, 1];
                    gv.Columns[cols[i, 0]].HeaderText = cols[i, 1].Split(':')[ut.Language == "th" ? 0 : 1];
                    gv.Columns[cols[i, 0]].Width = Convert.ToInt32(cols[i, 2]);
                }
            }
        }

        /// <summary>
        /// Shows the plan of whichever employee becomes current.
        /// </summary>
        private void gvStudent_CurrentCellChanged(object sender, EventArgs e)
        {
            getData();
        }

        private void dtFrom_ValueChanged(object sender, EventArgs e)
        {
            getData();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // checks the range and the selection; null when the user must correct something
        private DataGridViewSelectedRowCollection chkInput()
        {
            // Compares only the date parts, so the time of day held by the pickers cannot make an
            // equal-day range fail.
            if (dtFrom.Value.Date > dtTo.Value.Date)
            {
                ut.showMsg(ut.Language == "th" ? "วันที่เริ่มต้องไม่มากกว่าวันที่สิ้นสุด" : "The start date must not be after the end date");
                dtFrom.Focus();
                return null;
            }
            if (gvStudent.SelectedRows.Count == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาเลือกพนักงาน" : "Please select employees");
                gvStudent.Focus();
                return null;
            }
            return gvStudent.SelectedRows;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // chkInput has already shown its own message when it returns null.
            DataGridViewSelectedRowCollection rows = chkInput();
            if (rows == null) return;
            // SelectedValue is null when the shift table is empty or nothing is chosen.
            if (cbShift.SelectedValue == null)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาเลือกกะ" : "Please select a shift");
                cbShift.Focus();
                return;
            }
            string code = cbShift.SelectedValue.ToString().Replace("'", "''");
            sql = "";
            foreach (DataGridViewRow r in rows)
            {
                string en = r.Cells["enrollnumber"].Value.ToString();
                // Deletes, then inserts, for each selected employee and each day from start to end
                // inclusive, so every day ends with exactly one row carrying the chosen shift. For
                // example, 2 employees over 3 days give 12 statements in one batch.
                for (DateTime d = dtFrom.Value.Date; d <= dtTo.Value.Date; d = d.AddDays(1))
                {
                    sql += "delete from studentshift where enrollnumber=" + en + " and tdate=N'" + sqlDate(d) + "';";
                    sql += "insert into studentshift (enrollnumber,tdate,shiftcode) values (" + en + ",N'" + sqlDate(d) + "',N'" + code + "');";
                }
            }
            // The plan grid is refreshed whatever Execute returns.
            ut.Execute(sql, 0);
            getData();
        }

        /// <summary>
        /// After confirmation, builds one inclusive range delete per selected employee and sends
        /// them together.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection rows = chkInput();
            if (rows == null) return;
            if (ut.confirm(ut.Language == "th" ? "คุณต้องการลบกะของพนักงานที่เลือกในช่วงวันที่นี้หรือไม่" : "Do you want to delete the shifts of the selected employees in this date range ?"))
            {
                sql = "";
                foreach (DataGridViewRow r in rows)
                {
                    sql += "delete from studentshift where enrollnumber=" + r.Cells["enrollnumber"].Value + " and tdate between N'" + sqlDate(dtFrom.Value) + "' and N'" + sqlDate(dtTo.Value) + "';";
                }
                ut.Execute(sql, 0);
                getData();
            }
        }

        /// <summary>
        /// Esc closes, F4 deletes and F9 saves; the form has no separate edit mode.
        /// </summary>
        private void FrmStudentShift_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyData == Keys.F4)
            {
                btnDel_Click(sender, e);
            }
            else if (e.KeyData == Keys.F9)
            {
                btnSave_Click(sender, e);
            }
        }
    }
}
