/*
 * Lists, adds, moves and removes the employees attached to one department. A student row can hold
 * a department in either of two columns, and the grid's slot of 1 or 2 says which column matched.
 * The form switches between a browse mode, where the department picker and grid are live, and an
 * entry mode, where the employee and slot pickers are live, through addedit and enableTxt.
 * gv_RowEnter records the selected row in oldenroll and oldslot. Delete, edit, save and the
 * reselection after cancel all rely on that pair being current.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TorveLix
{
    // พนักงานในแต่ละแผนก: แผนกหลัก (student.levelcode) หรือแผนกที่ 2 (student.levelcode2 ที่ Util ใช้ส่ง LINE ให้แผนกนั้นด้วย)
    public partial class FrmLevelstudent : Form
    {
        Util ut;
        string sql = "";
        /// <summary>
        /// Holds "" in browse mode, and "add" or "edit" while an entry is open. Key handling and
        /// department reloads test it.
        /// </summary>
        string addedit = "";
        /// <summary>
        /// oldenroll and oldslot hold the enroll number and slot ("1" or "2") of the last grid row
        /// entered or the last entry saved.
        /// </summary>
        string oldenroll = "";
        string oldslot = "";
        public FrmLevelstudent(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Doubles each apostrophe so the value can sit inside an N'...' literal; null gives an
        /// empty string.
        /// </summary>
        private static string sqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        private void FrmLevelstudent_Load(object sender, EventArgs e)
        {
            DataTable dts = new DataTable();
            dts.Columns.Add("slot");
            dts.Columns.Add("slotname");
            // The slot values "1" and "2" are what btnSave and btnDel test to pick levelcode or
            // levelcode2. They must match the slot literals in getData's query.
            dts.Rows.Add("1", ut.Language == "th" ? "แผนกหลัก" : "Main department");
            dts.Rows.Add("2", ut.Language == "th" ? "แผนกที่ 2 (รับข้อความ LINE)" : "2nd department (LINE message)");
            cbSlot.DataSource = dts;
            cbSlot.ValueMember = "slot";
            cbSlot.DisplayMember = "slotname";
            //
            addedit = "";
            lbCaption.Text = "ข้อมูลแผนกพนักงาน";
            enableTxt(0);
            // Each department shows as its code followed by its name; a missing name leaves the
            // code and a trailing space.
            DataTable dt = ut.getTable("select levelcode,levelcode + ' ' + isnull(levelname,'') as levelname from level order by levelcode");
            cbDept.DisplayMember = "levelname";
            cbDept.ValueMember = "levelcode";
            cbDept.DataSource = dt;
            getData();
            //
            ut.changeLange(this);
        }
        private string dept()
        {
            // Convert.ToString turns a null selection into "", which getData and btnAdd read as no
            // department chosen.
            return Convert.ToString(cbDept.SelectedValue);
        }
        private void enableTxt(int en = 0)
        {
            // The employee picker opens only when adding; an edit only changes which slot the
            // already chosen employee holds.
            cbStudent.Enabled = en != 0 && addedit == "add";
            cbSlot.Enabled = en != 0;
            cbDept.Enabled = en == 0;
            pnFunction.Visible = en == 0;
            pnSave.Visible = en != 0;
            gv.Enabled = en == 0;
        }
        private void clearTxt()
        {
            // Dropping the data source empties the employee picker, so a save without a fresh
            // choice fails its enroll check.
            cbStudent.DataSource = null;
            cbSlot.SelectedValue = "1";
        }
        //พนักงานที่เลือกได้: ตอนเพิ่มคือคนที่ยังไม่อยู่ในแผนกนี้ ตอนแก้ไขคือคนที่เลือกอยู่
        private void putStudent(string where)
        {
            // The where text is pasted in as a raw condition, so callers pass any text inside it
            // through sqlText first, as btnAdd does.
            DataTable dt = ut.getTable("select enrollnumber,convert(varchar(20),enrollnumber) + ' ' + isnull(studentname,'') as studentname from student where " + where + " order by enrollnumber");
            cbStudent.DisplayMember = "studentname";
            cbStudent.ValueMember = "enrollnumber";
            cbStudent.DataSource = dt;
        }
        private void getData(string oc = "")
        {
            string lv = sqlText(dept());
            // Builds one row per membership from a union of the employees holding the department
            // in levelcode (slot 1) and in levelcode2 (slot 2), numbered by enroll number. For
            // example, employee 5 in levelcode and employee 3 in levelcode2 give item 1 = 3 with
            // slot 2, then item 2 = 5 with slot 1.
            sql = "select row_number() over (order by enrollnumber) as item,* from (";
            sql += "select enrollnumber,studentcode,studentname,'1' as slot from student where levelcode=N'" + lv + "'";
            sql += " union all ";
            sql += "select enrollnumber,studentcode,studentname,'2' as slot from student where levelcode2=N'" + lv + "'";
            sql += ") a order by enrollnumber";
            // With no department chosen, no query runs and the grid is emptied.
            DataTable dt = lv.Length > 0 ? ut.getTable(sql) : null;
            gv.DataSource = dt;
            gvFormat();
            //
            if (dt == null)
            {
                // With no list, the remembered employee is forgotten and the pickers reset.
                oldenroll = "";
                clearTxt();
            }
            else if (oc.Length > 0)
            {
                // oc has the form enroll:slot, such as "5:2". The matching row becomes current,
                // which raises gv_RowEnter when the row changes. An empty oc or no match leaves
                // the grid's default selection.
                for (int i = 0; i < gv.Rows.Count; i++)
                {
                    if (gv["enrollnumber", i].Value.ToString() + ":" + gv["slot", i].Value.ToString() == oc)
                    {
                        gv.CurrentCell = gv.Rows[i].Cells["enrollnumber"];
                        break;
                    }
                }
            }
        }
        private void gvFormat()
        {
            // Setup is skipped on an empty grid, which also covers a null source where these
            // columns don't exist.
            if (gv.Rows.Count > 0)
            {
                gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                gv.Columns["item"].Tag = "ลำดับ:Item";
                gv.Columns["item"].Width = 60;
                gv.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "เลขที่ในเครื่อง" : "Enroll No.";
                gv.Columns["enrollnumber"].Tag = "เลขที่ในเครื่อง:Enroll No.";
                gv.Columns["enrollnumber"].Width = 100;
                gv.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["studentcode"].HeaderText = ut.Language == "th" ? "รหัสพนักงาน" : "Emp. Code";
                gv.Columns["studentcode"].Tag = "รหัสพนักงาน:Emp. Code";
                gv.Columns["studentcode"].Width = 100;
                //
                gv.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อ-สกุล" : "Name";
                gv.Columns["studentname"].Tag = "ชื่อ-สกุล:Name";
                gv.Columns["studentname"].Width = 220;
                //
                gv.Columns["slot"].HeaderText = ut.Language == "th" ? "แผนกที่" : "Dept. No.";
                gv.Columns["slot"].Tag = "แผนกที่:Dept. No.";
                gv.Columns["slot"].Width = 70;
                gv.Columns["slot"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        private void cbDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads only in browse mode, so the list can't be swapped while an entry is open.
            if (addedit == "")
            {
                getData();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (dept().Length > 0)
            {
                clearTxt();
                // The entry panel moves up into the grid's place while the grid is hidden;
                // btnCancel moves it back below.
                panel1.Top = gv.Top;
                gv.Visible = false;
                addedit = "add";
                lbCaption.Text = ut.Language == "th" ? "กำลังเพิ่มข้อมูล" : "Adding...";
                string lv = sqlText(dept());
                // Candidates are employees not already in this department in either slot, whose
                // active flag is 1 or unset.
                putStudent("isnull(levelcode,'')!=N'" + lv + "' and isnull(levelcode2,'')!=N'" + lv + "' and (active=1 or active is null)");
                enableTxt(1);
                cbStudent.Focus();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Editing reuses the picker contents that gv_RowEnter loaded for the selected row.
            if (gv.Rows.Count > 0)
            {
                panel1.Top = gv.Top;
                gv.Visible = false;
                addedit = "edit";
                lbCaption.Text = ut.Language == "th" ? "กำลังแก้ไขข้อมูล" : "Editing...";
                enableTxt(1);
                cbSlot.Focus();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (gv.Rows.Count > 0)
            {
                if (ut.confirm((ut.Language == "th" ? "คุณต้องการลบพนักงานออกจากแผนกนี้หรือไม่ [ " : "Do you want to remove the employee from this department ? [ ") + cbStudent.Text + " ]"))
                {
                    // Only the column for the remembered slot is cleared, so the same employee's
                    // membership in the other slot stays. For example, oldenroll 5 with oldslot
                    // "2" sets levelcode2 to NULL for employee 5.
                    sql = "update student set " + (oldslot == "2" ? "levelcode2" : "levelcode") + "=NULL where enrollnumber=" + oldenroll;
                    ut.Execute(sql, 0);
                    getData();
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string enroll = Convert.ToString(cbStudent.SelectedValue);
            string slot = cbSlot.SelectedValue.ToString();
            string lv = sqlText(dept());
            //
            if (enroll.Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาเลือกพนักงานก่อนบันทึกข้อมูล" : "Please select an employee before save...");
                cbStudent.Focus();
            }
            else
            {
                // Writes this department into the column for the chosen slot, replacing whatever
                // department that column held before.
                sql = "update student set " + (slot == "2" ? "levelcode2" : "levelcode") + "=N'" + lv + "' where enrollnumber=" + enroll;
                // Moving an employee between slots also empties the old column. For example,
                // employee 5 moved from slot 1 to slot 2 runs two updates: levelcode2 is set to
                // this department, then levelcode is set to NULL.
                if (addedit == "edit" && slot != oldslot)
                {
                    sql += ";";
                    sql += "update student set " + (oldslot == "2" ? "levelcode2" : "levelcode") + "=NULL where enrollnumber=" + enroll;
                }
                if (ut.Execute(sql, 0))
                {
                    // Remembering the saved pair lets btnCancel reselect the saved row after it
                    // reloads.
                    oldenroll = enroll;
                    oldslot = slot;
                    btnCancel_Click(sender, e);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Puts the entry panel back below the grid, 3 pixels down.
            panel1.Top = gv.Top + gv.Height + 3;
            gv.Visible = true;
            clearTxt();
            addedit = "";
            lbCaption.Text = ut.Language == "th" ? "ข้อมูลแผนกพนักงาน" : "Departments Employees";
            enableTxt(0);
            // Reloads and reselects the oldenroll:oldslot row; this runs both on cancel and at the
            // end of a save.
            getData(oldenroll + ":" + oldslot);
        }

        private void FrmLevelstudent_KeyDown(object sender, KeyEventArgs e)
        {
            // In browse mode Esc closes, F2 adds, F3 edits and F4 deletes; in entry mode Esc
            // cancels and F9 saves.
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

        private void FrmLevelstudent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus on as Tab would.
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void gv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // These two values drive delete, edit and save. They also limit the employee
                // picker to this one employee, with its slot shown.
                oldenroll = gv["enrollnumber", e.RowIndex].Value.ToString();
                oldslot = gv["slot", e.RowIndex].Value.ToString();
                putStudent("enrollnumber=" + oldenroll);
                cbSlot.SelectedValue = oldslot;
            }
        }
    }
}
