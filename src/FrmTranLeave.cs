/*
 * Lists and edits TranLeave rows one month at a time, with the month chosen in dtMonth. Load binds
 * the employee and leave-type combos, then getData lists that month's rows. Entering a row copies
 * it into the edit controls and keeps its id in oldid, the key used by edit, delete and
 * reselection. addedit holds the mode; while editing, the month picker is disabled and its change
 * event is ignored. Save checks the employee, the leave type and the hh:mm times, refuses a second
 * leave for the same employee and day, writes the row, moves dtMonth to the saved date, and
 * returns to browsing through btnCancel_Click.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace TorveLix
{
    // ข้อมูลการลา = Employee leave: one TranLeave row a day (studentcode, leavedate 'yyyy-MM-dd', leavecode, starttime,
    // endtime, reason), as the reports, the exports and Util.sendMail read it.
    public partial class FrmTranLeave : Form
    {
        Util ut;
        string sql = "";
        /// <summary>
        /// "" while browsing, "add" or "edit" while the edit panel is open; dtMonth_ValueChanged
        /// and the key handler read it.
        /// </summary>
        string addedit = "";
        /// <summary>
        /// id of the entered row, as text. Empty means no row is selected, and that blocks edit and
        /// delete.
        /// </summary>
        string oldid = "";
        public FrmTranLeave(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Doubles single quotes so the value fits inside an N'...' literal; null becomes "".
        /// </summary>
        private static string sqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        /// <summary>
        /// Same fixed ten-character invariant form as the stored leavedate text, so equality checks
        /// match stored rows.
        /// </summary>
        private static string sqlDate(DateTime d)
        {
            return d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        private void FrmTranLeave_Load(object sender, EventArgs e)
        {
            // Centres the function panel horizontally over the grid.
            pnFunction.Left = (gv.Width - pnFunction.Width) / 2;
            //
            DataTable dt = ut.getTable("select studentcode, studentcode + ' - ' + isnull(studentname,'') as sname from student where isnull(studentcode,'') != '' order by studentcode");
            cbStudent.DisplayMember = "sname";
            cbStudent.ValueMember = "studentcode";
            cbStudent.DataSource = dt;
            //
            dt = ut.getTable("select leavecode, leavecode + ' - ' + isnull(leavename,'') as lname from leave order by leavecode");
            cbLeave.DisplayMember = "lname";
            cbLeave.ValueMember = "leavecode";
            cbLeave.DataSource = dt;
            //
            addedit = "";
            lbCaption.Text = "ข้อมูลการลา";
            enableTxt(0);
            getData();
            //
            ut.changeLange(this);
        }

        /// <summary>
        /// Disables dtMonth while editing, so the listed month cannot change underneath an open
        /// edit.
        /// </summary>
        private void enableTxt(int en = 0)
        {
            bool ro = en == 0;
            cbStudent.Enabled = !ro;
            dtLeave.Enabled = !ro;
            cbLeave.Enabled = !ro;
            startTime.ReadOnly = ro;
            endTime.ReadOnly = ro;
            txtReason.ReadOnly = ro;
            pnFunction.Visible = ro;
            pnSave.Visible = !ro;
            gv.Enabled = ro;
            dtMonth.Enabled = ro;
        }

        private void clearTxt()
        {
            // SelectedIndex -1 leaves SelectedValue null, so save forces a fresh choice of
            // employee and leave type.
            cbStudent.SelectedIndex = -1;
            cbLeave.SelectedIndex = -1;
            dtLeave.Value = DateTime.Today;
            startTime.Text = "";
            endTime.Text = "";
            txtReason.Text = "";
        }

        /// <summary>
        /// Keeps rows whose first seven characters of leavedate equal dtMonth as yyyy-MM; this
        /// works because leavedate is stored as yyyy-MM-dd text. The optional oid is a row id to
        /// reselect after the reload.
        /// </summary>
        private void getData(string oid = "")
        {
            sql = "select row_number() over (order by a.leavedate, a.studentcode) as item, a.id, a.leavedate, a.studentcode,";
            sql += " isnull(b.studentname,'') as studentname, a.leavecode, isnull(c.leavename,'') as leavename,";
            sql += " isnull(a.starttime,'') as starttime, isnull(a.endtime,'') as endtime, isnull(a.reason,'') as reason";
            sql += " from tranleave a";
            sql += " left outer join student b on a.studentcode = b.studentcode";
            sql += " left outer join leave c on a.leavecode = c.leavecode";
            sql += " where substring(a.leavedate,1,7) = '" + dtMonth.Value.ToString("yyyy-MM", CultureInfo.InvariantCulture) + "'";
            sql += " order by a.leavedate, a.studentcode";
            DataTable dt = ut.getTable(sql);
            gv.DataSource = dt;
            gvFormat();
            if (dt == null)
            {
                oldid = "";
                clearTxt();
            }
            else if (oid.Length > 0)
            {
                for (int i = 0; i < gv.Rows.Count; i++)
                {
                    if (gv["id", i].Value.ToString() == oid)
                    {
                        // Selecting the row and setting its leavedate cell as current raises
                        // RowEnter, which refills the fields and oldid.
                        gv.Rows[i].Selected = true;
                        gv.CurrentCell = gv.Rows[i].Cells["leavedate"];
                        break;
                    }
                }
            }
            gv.Focus();
        }

        private void gvFormat()
        {
            if (gv.Rows.Count > 0)
            {
                gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // id is hidden but stays in the table, so gv_RowEnter can still read it.
                gv.Columns["id"].Visible = false;
                string[,] cols = {
                    { "item", "ลำดับ:Item", "50" }, { "leavedate", "วันที่ลา:Date", "85" },
                    { "studentcode", "รหัสพนักงาน:Emp.Code", "85" }, { "studentname", "ชื่อพนักงาน:Emp.Name", "160" },
                    { "leavecode", "รหัส:Code", "50" }, { "leavename", "ประเภทการลา:Leave Type", "110" },
                    { "starttime", "ตั้งแต่:From", "55" }, { "endtime", "ถึง:To", "55" }, { "reason", "เหตุผล:Reason", "180" } };
                for (int i = 0; i < cols.GetLength(0); i++)
                {
                    DataGridViewColumn c = gv.Columns[cols[i, 0]];
                    c.Tag = cols[i, 1];
                    c.HeaderText = cols[i, 1].Split(':')[ut.Language == "th" ? 0 : 1];
                    c.Width = Convert.ToInt32(cols[i, 2]);
                }
            }
        }

        private void gv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                oldid = gv["id", e.RowIndex].Value.ToString();
                cbStudent.SelectedValue = gv["studentcode", e.RowIndex].Value.ToString();
                cbLeave.SelectedValue = gv["leavecode", e.RowIndex].Value.ToString();
                DateTime d;
                // The stored text must be exactly yyyy-MM-dd; when it is not, dtLeave keeps its
                // previous value.
                if (DateTime.TryParseExact(gv["leavedate", e.RowIndex].Value.ToString(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                {
                    dtLeave.Value = d;
                }
                startTime.Text = gv["starttime", e.RowIndex].Value.ToString();
                endTime.Text = gv["endtime", e.RowIndex].Value.ToString();
                txtReason.Text = gv["reason", e.RowIndex].Value.ToString();
            }
        }

        private void dtMonth_ValueChanged(object sender, EventArgs e)
        {
            // Ignored while editing. This also covers the change made in btnSave_Click before the
            // mode is reset; btnCancel_Click does the reload instead.
            if (addedit == "")
            {
                getData();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fields are cleared after the panel is enabled, then the times are prefilled from
        /// ut.starttime and ut.endtime.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            panel1.Top = gv.Top;
            gv.Visible = false;
            addedit = "add";
            lbCaption.Text = ut.Language == "th" ? "กำลังเพิ่มข้อมูล" : "Adding...";
            enableTxt(1);
            clearTxt();
            startTime.Text = ut.starttime;
            endTime.Text = ut.endtime;
            cbStudent.Focus();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Requires an entered row, so oldid names the record that the update will target.
            if (gv.Rows.Count > 0 && oldid.Length > 0)
            {
                panel1.Top = gv.Top;
                gv.Visible = false;
                addedit = "edit";
                lbCaption.Text = ut.Language == "th" ? "กำลังแก้ไขข้อมูล" : "Editing...";
                enableTxt(1);
                cbStudent.Focus();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (gv.Rows.Count > 0 && oldid.Length > 0)
            {
                if (ut.confirm((ut.Language == "th" ? "คุณต้องการลบข้อมูลหรือไม่ [ " : "Do you want to delete ? [ ") + cbStudent.Text + " " + dtLeave.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " ]"))
                {
                    // Deletes by the hidden id of the entered row and reloads without reselecting
                    // anything.
                    ut.Execute("delete from tranleave where id=" + oldid, 0);
                    getData();
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string code = cbStudent.SelectedValue == null ? "" : cbStudent.SelectedValue.ToString();
            string lcode = cbLeave.SelectedValue == null ? "" : cbLeave.SelectedValue.ToString();
            string ldate = sqlDate(dtLeave.Value);
            string st = startTime.Text.Trim();
            string et = endTime.Text.Trim();
            // A box showing only its ":" separator counts as empty, so it fails the length check
            // below.
            if (st == ":") st = "";
            if (et == ":") et = "";
            string errtime = ut.Language == "th" ? "กรุณาป้อนเวลาให้อยู่ในรูป hh:mm เช่น 08:00 หรือ 17:30" : "Please input time in format hh:mm as 08:00 or 17:30";
            //
            if (code.Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาเลือกพนักงาน" : "Please select an employee");
                cbStudent.Focus();
            }
            else if (lcode.Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาเลือกประเภทการลา" : "Please select a leave type");
                cbLeave.Focus();
            }
            else if (st.Length < 5 || !ut.chkTimeVal(st))
            {
                ut.showMsg(errtime);
                startTime.Focus();
            }
            else if (et.Length < 5 || !ut.chkTimeVal(et))
            {
                ut.showMsg(errtime);
                endTime.Focus();
            }
            else
            {
                // the reports join TranLeave per employee and day: one leave a day
                sql = "select top 1 id from tranleave where studentcode=N'" + sqlText(code) + "' and leavedate=N'" + ldate + "'";
                // In edit mode the row's own id is excluded, so saving a leave without changing
                // its day is not counted as a duplicate.
                if (addedit == "edit")
                {
                    sql += " and id != " + oldid;
                }
                if (ut.haveData(sql).Length > 0)
                {
                    ut.showMsg(ut.Language == "th" ? "พนักงานนี้มีข้อมูลการลาในวันที่นี้แล้ว" : "This employee already has a leave on this date");
                    dtLeave.Focus();
                    return;
                }
                if (addedit == "add")
                {
                    sql = "insert into tranleave (studentcode,leavedate,leavecode,starttime,endtime,reason) values (N'" + sqlText(code) + "',N'" + ldate + "',N'";
                    sql += sqlText(lcode) + "',N'" + st + "',N'" + et + "',N'" + sqlText(txtReason.Text.Trim()) + "')";
                    ut.Execute(sql, 0);
                    // Finds the new row again by employee and day, a pair the check above keeps
                    // unique, so cancel can reselect it.
                    oldid = ut.haveData("select top 1 id from tranleave where studentcode=N'" + sqlText(code) + "' and leavedate=N'" + ldate + "'");
                }
                else
                {
                    sql = "update tranleave set studentcode=N'" + sqlText(code) + "',leavedate=N'" + ldate + "',leavecode=N'" + sqlText(lcode);
                    sql += "',starttime=N'" + st + "',endtime=N'" + et + "',reason=N'" + sqlText(txtReason.Text.Trim()) + "' where id=" + oldid;
                    ut.Execute(sql, 0);
                }
                // Moves the listed month to the saved date so the saved row is visible after the
                // reload. The resulting ValueChanged is ignored because addedit is not yet
                // cleared.
                dtMonth.Value = dtLeave.Value;
                btnCancel_Click(sender, e);
            }
        }

        /// <summary>
        /// Returns to browse mode and reloads the month. getData(oldid) reselects the row, which
        /// refills the fields, so they are not cleared here.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            panel1.Top = gv.Top + gv.Height + 3;
            gv.Visible = true;
            addedit = "";
            lbCaption.Text = ut.Language == "th" ? "ข้อมูลการลา" : "Employee Leave";
            enableTxt(0);
            getData(oldid);
        }

        /// <summary>
        /// In browse mode, Esc closes, F2 adds, F3 edits and F4 deletes. In edit mode, Esc cancels
        /// and F9 saves.
        /// </summary>
        private void FrmTranLeave_KeyDown(object sender, KeyEventArgs e)
        {
            if (addedit == "")
            {
                if (e.KeyData == Keys.Escape)
                {
                    Close();
                }
                else if (e.KeyData == Keys.F2)
                {
                    btnAdd_Click(sender, e);
                }
                else if (e.KeyData == Keys.F3)
                {
                    btnEdit_Click(sender, e);
                }
                else if (e.KeyData == Keys.F4)
                {
                    btnDel_Click(sender, e);
                }
            }
            else
            {
                if (e.KeyData == Keys.Escape)
                {
                    btnCancel_Click(sender, e);
                }
                else if (e.KeyData == Keys.F9)
                {
                    btnSave_Click(sender, e);
                }
            }
        }

        private void FrmTranLeave_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Turns Enter into Tab, moving focus to the next control.
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void startTime_MouseClick(object sender, MouseEventArgs e)
        {
            // The Util select-all call is queued with BeginInvoke so it runs after the click has
            // finished placing the caret, which would otherwise undo the selection. Every control
            // wired to this handler must be a MaskedTextBox, or the cast throws.
            this.BeginInvoke(new Action(() =>
            {
                ut.SetMaskedTextBoxSelectAll((MaskedTextBox)sender);
            }));
            ((MaskedTextBox)sender).Focus();
        }
    }
}
