/*
 * Maintains the branch table in one window that switches between browsing a grid and editing a
 * single record. gv_RowEnter copies the current row into the fields and into oldcode, which later
 * serves as the key for edit, delete and reselecting a row. addedit records whether the form is
 * browsing (empty), adding or editing, and FrmBranch_KeyDown routes keys by it. btnSave_Click
 * validates and writes, then calls btnCancel_Click to return to browsing and reload the grid on
 * the saved code. Renaming a code also rewrites the matching student rows.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TorveLix
{
    public partial class FrmBranch : Form
    {
        /// <summary>
        /// Helper given by the caller, used for the database queries, messages, confirmations and
        /// the current language.
        /// </summary>
        Util ut;
        string sql = "";
        /// <summary>
        /// Mode flag: "" while browsing, "add" or "edit" while the edit panel is open; save and the
        /// key handler branch on it.
        /// </summary>
        string addedit = "";
        /// <summary>
        /// Branch code of the row last entered in the grid or last saved; it is the where-key for
        /// update and delete, even after the user retypes txtCode.
        /// </summary>
        string oldcode = "";
        public FrmBranch(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside an N'...' literal, e.g. O'Hara
        /// becomes O''Hara; null gives an empty string.
        /// </summary>
        private static string sqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        private void FrmBranch_Load(object sender, EventArgs e)
        {
            // Starts in browse mode with the list loaded.
            addedit = "";
            lbCaption.Text = "ข้อมูลสาขา";
            enableTxt(0);
            getData();
            //
            ut.changeLange(this);
        }
        /// <summary>
        /// en 0 is browse mode: fields read-only, grid and function buttons usable. Any other value
        /// is edit mode: fields open, save panel shown, grid disabled so the current row can't
        /// change during the edit.
        /// </summary>
        private void enableTxt(int en = 0)
        {
            txtCode.ReadOnly = en == 0;
            txtName.ReadOnly = en == 0;
            cbActive.Enabled = en != 0;
            pnFunction.Visible = en == 0;
            pnSave.Visible = en != 0;
            gv.Enabled = en == 0;
        }
        private void clearTxt()
        {
            txtCode.Text = "";
            txtName.Text = "";
            // New records default to active.
            cbActive.Checked = true;
        }
        private void getData(string oc = "")
        {
            // item numbers the rows 1, 2, 3 in code order; active is folded to 0 or 1, a null
            // becoming 1, so gv_RowEnter can compare it with "1".
            sql = "select row_number() over (order by branchcode) as item,";
            sql += "branchcode,branchname,case when active=0 then 0 else 1 end as active";
            sql += " from branch";
            sql += " order by branchcode";
            DataTable dt = ut.getTable(sql);
            gv.DataSource = dt;
            gvFormat();
            //
            if (dt == null)
            {
                // No table came back, so the key is forgotten and the fields blanked.
                oldcode = "";
                clearTxt();
            }
            else if (oc.Length > 0)
            {
                // Reselects the row whose code is oc; setting CurrentCell moves the current row,
                // which raises gv_RowEnter and refills the fields and oldcode from it.
                for (int i = 0; i < gv.Rows.Count; i++)
                {
                    if (gv["branchcode", i].Value.ToString() == oc)
                    {
                        gv.CurrentCell = gv.Rows[i].Cells["branchcode"];
                        break;
                    }
                }
            }
            gv.Focus();
        }
        private void gvFormat()
        {
            // Formatting applies only when there are rows; an empty list keeps default headers and
            // leaves the active column visible.
            if (gv.Rows.Count > 0)
            {
                gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                // Tag keeps both header texts as Thai:English, separated by a colon.
                gv.Columns["item"].Tag = "ลำดับ:Item";
                gv.Columns["item"].Width = 60;
                gv.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["branchcode"].HeaderText = ut.Language == "th" ? "รหัส" : "Code";
                gv.Columns["branchcode"].Tag = "รหัส:Code";
                gv.Columns["branchcode"].Width = 80;
                //
                gv.Columns["branchname"].HeaderText = ut.Language == "th" ? "ชื่อสาขา" : "Branch Name";
                gv.Columns["branchname"].Tag = "ชื่อสาขา:Branch Name";
                gv.Columns["branchname"].Width = 250;
                //
                gv.Columns["active"].Visible = false;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Fields are cleared: unlike edit, add doesn't start from the current row.
            clearTxt();
            // The form panel moves up over the hidden grid while adding; btnCancel_Click puts it
            // back below the grid.
            panel1.Top = gv.Top;
            gv.Visible = false;
            addedit = "add";
            lbCaption.Text = ut.Language == "th" ? "กำลังเพิ่มข้อมูล" : "Adding...";
            enableTxt(1);
            txtCode.Focus();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Edit needs a current row; the fields already hold it from gv_RowEnter, so they are
            // only unlocked.
            if (gv.Rows.Count > 0)
            {
                panel1.Top = gv.Top;
                gv.Visible = false;
                addedit = "edit";
                lbCaption.Text = ut.Language == "th" ? "กำลังแก้ไขข้อมูล" : "Editing...";
                enableTxt(1);
                txtCode.Focus();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (gv.Rows.Count > 0)
            {
                // Refuses to delete a code that any student row still carries; only the student
                // table is checked.
                sql = "select top 1 branchcode from student where branchcode=N'" + sqlText(oldcode) + "'";
                if (ut.haveData(sql).Length > 0)
                {
                    ut.showMsg((ut.Language == "th" ? "มีการนำรหัสสาขา " : "This code ") + oldcode + (ut.Language == "th" ? " ไปใช้งานแล้ว\nจึงไม่อนุญาตให้ลบรายการนี้..." : " is in use\nDo not allow to delete it"));
                    gv.Focus();
                }
                else if (ut.confirm((ut.Language == "th" ? "คุณต้องการลบข้อมูลหรือไม่ [ " : "Do you want to delete ? [ ") + txtName.Text + " ]"))
                {
                    // After the delete, getData reloads with no code to reselect.
                    sql = "delete from branch where branchcode=N'" + sqlText(oldcode) + "'";
                    ut.Execute(sql, 0);
                    getData();
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Code and name are trimmed, so input of blanks only counts as empty.
            string code = txtCode.Text.Trim();
            string name = txtName.Text.Trim();
            string active = cbActive.Checked ? "1" : "0";
            //
            if (code.Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนรหัสก่อนบันทึกข้อมูล" : "Please fill in the code before save...");
                txtCode.Focus();
            }
            else if (name.Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนชื่อสาขาก่อนบันทึกข้อมูล" : "Please fill in the branch name before save...");
                txtName.Focus();
            }
            else if ((addedit == "add" || code != oldcode) && ut.haveData("select top 1 branchcode from branch where branchcode=N'" + sqlText(code) + "'").Length > 0)
            {
                // The duplicate check above runs when adding or when an edit changes the code:
                // editing B01 to B02 fails if B02 exists, while keeping B01 skips the check so the
                // row doesn't clash with itself.
                ut.showMsg(ut.Language == "th" ? "รหัสข้อมูลซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate data...");
                txtCode.Focus();
            }
            else
            {
                if (addedit == "add")
                {
                    sql = "insert into branch (branchcode,branchname,active) values (N'" + sqlText(code) + "',N'" + sqlText(name) + "'," + active + ")";
                }
                else
                {
                    // Edit updates the row found by oldcode, then in the same batch moves student
                    // rows from oldcode to the new code, so renaming B01 to B02 keeps them linked;
                    // with an unchanged code the second update writes the same value back.
                    sql = "update branch set branchcode=N'" + sqlText(code) + "',branchname=N'" + sqlText(name) + "',active=" + active;
                    sql += " where branchcode=N'" + sqlText(oldcode) + "'";
                    sql += ";";
                    sql += "update student set branchcode=N'" + sqlText(code) + "' where branchcode=N'" + sqlText(oldcode) + "'";
                }
                // The form leaves edit mode only when ut.Execute returns true; oldcode takes the
                // new code so btnCancel_Click reselects the saved row.
                if (ut.Execute(sql, 0))
                {
                    oldcode = code;
                    btnCancel_Click(sender, e);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Puts the panel back 3 pixels below the grid, undoing the move made by add and edit.
            panel1.Top = gv.Top + gv.Height + 3;
            gv.Visible = true;
            clearTxt();
            addedit = "";
            lbCaption.Text = ut.Language == "th" ? "ข้อมูลสาขา" : "Branch";
            enableTxt(0);
            // Reloads and reselects oldcode: after a save this is the saved code, after a plain
            // cancel the row that was current.
            getData(oldcode);
        }

        private void FrmBranch_KeyDown(object sender, KeyEventArgs e)
        {
            // While browsing: Esc closes, F2 adds, F3 edits, F4 deletes. While adding or editing,
            // only Esc (cancel) and F9 (save) act.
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

        private void FrmBranch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus on to the next control as Tab would.
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void gv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex below 0 is ignored. The active cell holds 0 or 1 from the query, so the
            // box is ticked only on "1".
            if (e.RowIndex >= 0)
            {
                oldcode = gv["branchcode", e.RowIndex].Value.ToString();
                txtCode.Text = oldcode;
                txtName.Text = gv["branchname", e.RowIndex].Value.ToString();
                cbActive.Checked = gv["active", e.RowIndex].Value.ToString() == "1";
            }
        }
    }
}
