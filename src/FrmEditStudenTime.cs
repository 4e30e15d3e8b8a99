/*
 * Loads one employee's sheet for the chosen day into a 20-row grid and saves edits back. getData
 * reads the sheet into the grid and remembers its id in oldid. btnSave_Click validates and sorts
 * the grid's times, reconciles them with that day's scans, writes the scans and the sheet in one
 * batch, then reloads. Choosing another employee or pressing Cancel reloads from the database and
 * drops unsaved grid edits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TorveLix
{
    // แก้ไขข้อมูลการบันทึกเวลา เข้า-ออก = Modify stamped in/out times. The day sheet StudentTime holds the times of one
    // employee and day in time01-20 (the reports read these) and, as recordToStudent wrote them, a copy in time21-40 that
    // this form leaves as it is (the original times). The day's scans in Transcantime are kept equal to the edited
    // sheet, the changed and added ones marked flgEditTime=1, so the reports that read Transcantime show the same times
    // and a later recordToStudent of that day rebuilds the same sheet. FrmMain runs recordToStudent before opening it.
    public partial class FrmEditStudenTime : Form
    {
        Util ut;
        string sql = "";
        /// <summary>
        /// Id of the loaded sheet row, or "" when none exists; it decides between update and insert
        /// on save.
        /// </summary>
        string oldid = "";
        public FrmEditStudenTime(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        private void FrmEditStudenTime_Load(object sender, EventArgs e)
        {
            // Only enrollnumbers above 0 are listed, shown as number - name; SelectedValue gives
            // the enrollnumber.
            DataTable dt = ut.getTable("select enrollnumber, convert(nvarchar(20),enrollnumber) + ' - ' + isnull(studentname,'') as sname from student where enrollnumber > 0 order by enrollnumber");
            cbStudent.DisplayMember = "sname";
            cbStudent.ValueMember = "enrollnumber";
            cbStudent.DataSource = dt;
            dtDate.Value = DateTime.Today;
            getData();
            //
            ut.changeLange(this);
        }

        /// <summary>
        /// Selected enrollnumber as text, or "" with nothing selected, which getData and save treat
        /// as no employee.
        /// </summary>
        private string enroll()
        {
            return cbStudent.SelectedValue == null ? "" : cbStudent.SelectedValue.ToString();
        }

        /// <summary>
        /// Formats the date as yyyy-MM-dd in the invariant culture, so the text matches the tdate
        /// column and the first 10 characters of datetimescan under any Windows culture.
        /// </summary>
        private string tdate()
        {
            return dtDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        private void getData()
        {
            // A fresh 20-row table is built on each load, so unsaved edits in the grid are
            // dropped.
            DataTable tb = new DataTable();
            tb.Columns.Add("item");
            tb.Columns.Add("scantime");
            tb.Columns.Add("orgtime");
            DataTable dt = null;
            oldid = "";
            txtReason.Text = "";
            if (enroll().Length > 0)
            {
                dt = ut.getTable("select top 1 * from studenttime where enrollnumber=" + enroll() + " and tdate=N'" + tdate() + "'");
            }
            if (dt != null)
            {
                oldid = dt.Rows[0]["id"].ToString();
                txtReason.Text = dt.Rows[0]["editreason"].ToString();
            }
            // Row i shows timeNN (time01 to time20) as the editable time and time(i+20) (time21 to
            // time40) as the grey original; e.g. row 03 pairs time03 with time23. Without a sheet
            // all cells are blank.
            for (int i = 1; i <= 20; i++)
            {
                tb.Rows.Add(i.ToString("00"), dt == null ? "" : dt.Rows[0]["time" + i.ToString("00")].ToString(),
                    dt == null ? "" : dt.Rows[0]["time" + (i + 20)].ToString());
            }
            gv.DataSource = tb;
            gv.Columns["item"].Tag = "ลำดับ:Item";
            gv.Columns["item"].ReadOnly = true;
            gv.Columns["item"].Width = 60;
            gv.Columns["scantime"].Tag = "เวลาบันทึก:Log Time";
            gv.Columns["scantime"].Width = 110;
            gv.Columns["orgtime"].Tag = "เวลาเดิม:Original Time";
            gv.Columns["orgtime"].ReadOnly = true;
            gv.Columns["orgtime"].Width = 110;
            gv.Columns["orgtime"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            // Headers come from the Thai:English tags by ut.Language; sorting is off so row order
            // stays 01 to 20.
            foreach (DataGridViewColumn c in gv.Columns)
            {
                c.HeaderText = c.Tag.ToString().Split(':')[ut.Language == "th" ? 0 : 1];
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        private void cbStudent_SelectedIndexChanged(object sender, EventArgs e)
        {
            getData();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            getData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits the cell still being typed so its value is read below.
            gv.EndEdit();
            string en = enroll();
            string td = tdate();
            if (en.Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาเลือกพนักงาน" : "Please select an employee");
                cbStudent.Focus();
                return;
            }
            // the sheet's times, as HH:mm:ss in time order
            List<string> times = new List<string>();
            foreach (DataGridViewRow r in gv.Rows)
            {
                // Blank rows are skipped, so gaps between times close up on save. hh:mm gets :00
                // appended, e.g. 07:05 becomes 07:05:00; the text must then be exactly dd:dd:dd,
                // pass ut.chkTimeVal and have seconds no more than 59.
                string t = (r.Cells["scantime"].Value ?? "").ToString().Trim();
                if (t.Length == 0) continue;
                if (t.Length == 5) t += ":00";
                if (!Regex.IsMatch(t, @"^\d\d:\d\d:\d\d$") || !ut.chkTimeVal(t) || Convert.ToInt32(t.Substring(6, 2)) > 59)
                {
                    ut.showMsg(ut.Language == "th" ? "กรุณาป้อนเวลาให้อยู่ในรูป hh:mm หรือ hh:mm:ss เช่น 07:05 หรือ 18:00:10" : "Please input time in format hh:mm or hh:mm:ss as 07:05 or 18:00:10");
                    gv.CurrentCell = r.Cells["scantime"];
                    gv.Focus();
                    return;
                }
                times.Add(t);
            }
            // Fixed-width HH:mm:ss text sorts ordinally in time order, e.g. 18:00:10, 07:05:00
            // becomes 07:05:00, 18:00:10. Equal times stay as separate entries.
            times.Sort(StringComparer.Ordinal);
            // the day's scans: those that keep their time stay, the others take the changed times, then the rest is added or removed
            List<string> added = new List<string>(times);
            List<string> gone = new List<string>();
            // Characters 12 to 19 of datetimescan are the time in yyyy-MM-dd HH:mm:ss text, and
            // the first 10 are the date.
            DataTable scans = ut.getTable("select id, substring(datetimescan,12,8) as stime from transcantime where enrollnumber=" + en + " and substring(datetimescan,1,10)=N'" + td + "' order by datetimescan");
            if (scans != null)
            {
                foreach (DataRow r in scans.Rows)
                {
                    // E.g. sheet 07:05:00, 12:00:00, 17:30:00 and scans 07:05:00, 11:58:20: the
                    // first scan matches and stays, the second goes into gone, leaving added =
                    // 12:00:00, 17:30:00.
                    if (!added.Remove(r["stime"].ToString()))
                    {
                        gone.Add(r["id"].ToString());
                    }
                }
            }
            sql = "";
            int n = 0;
            // Pairs reuse unmatched scan rows before any insert or delete. In the example, scan
            // 11:58:20 is rewritten to 12:00:00 and flagged, then 17:30:00 is inserted, and
            // nothing is deleted.
            for (; n < added.Count && n < gone.Count; n++)
            {
                sql += "update transcantime set datetimescan=N'" + td + " " + added[n] + "',flgEditTime=1 where id=" + gone[n] + ";";
            }
            for (int i = n; i < added.Count; i++)
            {
                // New scans get machineno 0, verifymodestr Edit, recordtostudent 1 and flgEditTime
                // 1.
                sql += "insert into transcantime (enrollnumber,machineno,verifymode,verifymodestr,datetimescan,sendsmsflg,sentremark,recordtostudent,flgEditTime)";
                sql += " values (" + en + ",0,0,N'Edit',N'" + td + " " + added[i] + "',1,N'แก้ไขเวลา',1,1);";
            }
            for (int i = n; i < gone.Count; i++)
            {
                sql += "delete from transcantime where id=" + gone[i] + ";";
            }
            string reason = txtReason.Text.Trim().Replace("'", "''");
            string cols = "", vals = "", set = "";
            // Sorted times fill time01 upward and the rest become NULL, e.g. three times fill
            // time01 to time03 and clear time04 to time20. Neither statement touches time21 to
            // time40. The grid has 20 rows, so there are at most 20 times.
            for (int i = 1; i <= 20; i++)
            {
                string v = i <= times.Count ? "N'" + times[i - 1] + "'" : "NULL";
                cols += ",time" + i.ToString("00");
                vals += "," + v;
                set += "time" + i.ToString("00") + "=" + v + ",";
            }
            // oldid from getData selects either an update of the loaded sheet or an insert of a
            // new one for this employee and date.
            if (oldid.Length > 0)
            {
                sql += "update studenttime set " + set + "editreason=N'" + reason + "' where id=" + oldid + ";";
            }
            else
            {
                sql += "insert into studenttime (enrollnumber,tdate" + cols + ",editreason) values (" + en + ",N'" + td + "'" + vals + ",N'" + reason + "');";
            }
            // Scan changes and the sheet go in one Execute call; the grid reloads only when it
            // returns true, otherwise the typed values stay.
            if (ut.Execute(sql, 0))
            {
                getData();
            }
        }

        private void FrmEditStudenTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                // Esc first drops a cell edit in progress; only a second Esc closes the form.
                if (gv.IsCurrentCellInEditMode)
                {
                    gv.CancelEdit();
                }
                else
                {
                    Close();
                }
            }
            else if (e.KeyData == Keys.F9)
            {
                btnSave_Click(sender, e);
            }
        }
    }
}
