/*
 * Lists the users and lets the operator add, edit or delete one, together with the levels
 * (departments) that user may see. Load fills the user-type combo and the level checklist, then
 * getData binds the grid. Entering a row copies it into the fields and sets oldcode, the key that
 * delete and update match on. Add and Edit switch to edit mode through addedit and enableTxt(1).
 * Save sends one SQL batch, and on success btnCancel_Click returns to view mode and reselects the
 * saved code.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TorveLix
{
    public partial class FrmUser : Form
    {
        Util ut;
        string sql = "";
        /// <summary>
        /// Holds "" in view mode, and "add" or "edit" while the fields are editable. btnSave_Click
        /// and FrmUser_KeyDown branch on it.
        /// </summary>
        string addedit = "";
        /// <summary>
        /// The usercode of the row last entered in the grid, or of the row just saved. Delete and
        /// update match on it, so an edit may also rename the code itself.
        /// </summary>
        string oldcode = "";
        public FrmUser(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Doubles each single quote so the value fits inside an N'...' literal: O'Neil becomes
        /// O''Neil. A null value gives "".
        /// </summary>
        private static string sqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        private void FrmUser_Load(object sender, EventArgs e)
        {
            //ประเภทผู้ใช้ที่ FrmMain ใช้: 0 = ผู้ใช้งานทั่วไป (ดูรายงานเฉพาะแผนกที่กำหนด), 1 = ผู้ดูแลระบบ
            DataTable dtt = new DataTable();
            // The type values are the strings "0" and "1", the same form that clearTxt and
            // gv_RowEnter assign to SelectedValue.
            dtt.Columns.Add("usertype");
            dtt.Columns.Add("typename");
            dtt.Rows.Add("0", ut.Language == "th" ? "ผู้ใช้งานทั่วไป" : "User");
            dtt.Rows.Add("1", ut.Language == "th" ? "ผู้ดูแลระบบ" : "Administrator");
            cbType.DataSource = dtt;
            cbType.ValueMember = "usertype";
            cbType.DisplayMember = "typename";
            //
            DataTable dtl = ut.getTable("select levelcode,levelname from level order by levelcode");
            // When the level query gives null, the checklist stays unbound and setLevel has no
            // items to loop over.
            if (dtl != null)
            {
                clbLevel.DataSource = dtl;
                clbLevel.ValueMember = "levelcode";
                clbLevel.DisplayMember = "levelname";
            }
            //
            addedit = "";
            lbCaption.Text = "ข้อมูลผู้ใช้งาน";
            enableTxt(0);
            getData();
            //
            ut.changeLange(this);
        }
        /// <summary>
        /// An en of 0 means view mode and any other value means edit mode. The grid is disabled
        /// while editing, so entering a row cannot overwrite fields that are being typed in.
        /// </summary>
        private void enableTxt(int en = 0)
        {
            txtCode.ReadOnly = en == 0;
            txtName.ReadOnly = en == 0;
            txtPassword.ReadOnly = en == 0;
            cbType.Enabled = en != 0;
            clbLevel.Enabled = en != 0;
            pnFunction.Visible = en == 0;
            pnSave.Visible = en != 0;
            gv.Enabled = en == 0;
        }
        private void clearTxt()
        {
            txtCode.Text = "";
            txtName.Text = "";
            txtPassword.Text = "";
            cbType.SelectedValue = "0";
            setLevel("");
        }
        //แผนกที่ผู้ใช้ดูรายงานได้ (useraccesslevel ที่ FrmSelectDate และ FrmShowReport ใช้)
        private void setLevel(string usercode)
        {
            // One query per call reads every level this user holds.
            DataTable dt = ut.getTable("select levelcode from useraccesslevel where usercode=N'" + sqlText(usercode) + "'");
            for (int i = 0; i < clbLevel.Items.Count; i++)
            {
                string lc = ((DataRowView)clbLevel.Items[i])["levelcode"].ToString();
                // An item is checked only when its levelcode is among the user's rows. When the
                // query fails (dt is null), every item is unchecked.
                clbLevel.SetItemChecked(i, dt != null && dt.Select("levelcode='" + sqlText(lc) + "'").Length > 0);
            }
        }
        private void getData(string oc = "")
        {
            sql = "select row_number() over (order by usercode) as item,";
            // Null usertype and password come back as '0' and '', so gv_RowEnter can call ToString
            // on them.
            sql += "usercode,username,isnull(usertype,'0') as usertype,isnull(password,'') as password";
            sql += " from users";
            sql += " order by usercode";
            DataTable dt = ut.getTable(sql);
            gv.DataSource = dt;
            gvFormat();
            //
            if (dt == null)
            {
                oldcode = "";
                clearTxt();
            }
            else if (oc.Length > 0)
            {
                for (int i = 0; i < gv.Rows.Count; i++)
                {
                    if (gv["usercode", i].Value.ToString() == oc)
                    {
                        gv.CurrentCell = gv.Rows[i].Cells["usercode"];
                        break;
                    }
                }
            }
            gv.Focus();
        }
        private void gvFormat()
        {
            // Column setup is skipped when there are no rows.
            if (gv.Rows.Count > 0)
            {
                gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                // Tag keeps the Thai and English captions together, split by a colon.
                gv.Columns["item"].Tag = "ลำดับ:Item";
                gv.Columns["item"].Width = 60;
                gv.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["usercode"].HeaderText = ut.Language == "th" ? "รหัสผู้ใช้" : "User Code";
                gv.Columns["usercode"].Tag = "รหัสผู้ใช้:User Code";
                gv.Columns["usercode"].Width = 100;
                //
                gv.Columns["username"].HeaderText = ut.Language == "th" ? "ชื่อผู้ใช้" : "User Name";
                gv.Columns["username"].Tag = "ชื่อผู้ใช้:User Name";
                gv.Columns["username"].Width = 250;
                //
                gv.Columns["usertype"].Visible = false;
                gv.Columns["password"].Visible = false;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            clearTxt();
            // The edit panel moves up into the hidden grid's place; btnCancel_Click puts it back
            // just below the grid.
            panel1.Top = gv.Top;
            gv.Visible = false;
            addedit = "add";
            lbCaption.Text = ut.Language == "th" ? "กำลังเพิ่มข้อมูล" : "Adding...";
            enableTxt(1);
            txtCode.Focus();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Does nothing on an empty grid. Otherwise the fields already hold the entered row,
            // and oldcode keeps its original code.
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
                if (ut.confirm((ut.Language == "th" ? "คุณต้องการลบข้อมูลหรือไม่ [ " : "Do you want to delete ? [ ") + txtName.Text + " ]"))
                {
                    // Deletes the user and that user's level rows in one batch, keyed on oldcode,
                    // the row last entered.
                    sql = "delete from users where usercode=N'" + sqlText(oldcode) + "'";
                    sql += ";";
                    sql += "delete from useraccesslevel where usercode=N'" + sqlText(oldcode) + "'";
                    ut.Execute(sql, 0);
                    getData();
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text.Trim();
            string name = txtName.Text.Trim();
            string pws = txtPassword.Text;
            string utype = cbType.SelectedValue.ToString();
            //
            if (code.Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนรหัสก่อนบันทึกข้อมูล" : "Please fill in the code before save...");
                txtCode.Focus();
            }
            else if (name.Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนชื่อผู้ใช้ก่อนบันทึกข้อมูล" : "Please fill in the user name before save...");
                txtName.Focus();
            }
            else if ((addedit == "add" || code != oldcode) && ut.haveData("select top 1 usercode from users where usercode=N'" + sqlText(code) + "'").Length > 0)
            {
                ut.showMsg(ut.Language == "th" ? "รหัสข้อมูลซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate data...");
                txtCode.Focus();
            }
            else
            {
                if (addedit == "add")
                {
                    // The chosen type is written to both usertype and userusertype.
                    sql = "insert into users (usercode,username,usertype,userusertype,password) values (N'" + sqlText(code) + "',N'" + sqlText(name) + "',N'" + utype + "',N'" + utype + "',N'" + sqlText(pws) + "')";
                }
                else
                {
                    // The update matches on oldcode and may change usercode itself. It then
                    // removes the old level rows, and the loop below inserts them again under the
                    // new code.
                    sql = "update users set usercode=N'" + sqlText(code) + "',username=N'" + sqlText(name) + "',usertype=N'" + utype + "',userusertype=N'" + utype + "',password=N'" + sqlText(pws) + "'";
                    sql += " where usercode=N'" + sqlText(oldcode) + "'";
                    sql += ";";
                    sql += "delete from useraccesslevel where usercode=N'" + sqlText(oldcode) + "'";
                }
                // Adds one insert to the batch for each checked level, using the new code. The add
                // path has no delete step ahead of these inserts.
                foreach (DataRowView item in clbLevel.CheckedItems)
                {
                    sql += ";";
                    sql += "insert into useraccesslevel (usercode,levelcode) values (N'" + sqlText(code) + "',N'" + sqlText(item["levelcode"].ToString()) + "')";
                }
                // Only on success does the form leave edit mode; on failure the fields stay as
                // typed.
                if (ut.Execute(sql, 0))
                {
                    // Set before btnCancel_Click so that its getData call reselects the saved
                    // user.
                    oldcode = code;
                    btnCancel_Click(sender, e);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Puts the panel back 3 pixels below the grid, undoing the move made by btnAdd_Click
            // and btnEdit_Click.
            panel1.Top = gv.Top + gv.Height + 3;
            gv.Visible = true;
            clearTxt();
            addedit = "";
            lbCaption.Text = ut.Language == "th" ? "ข้อมูลผู้ใช้งาน" : "Users";
            enableTxt(0);
            // Rebinds the grid and moves to oldcode's row. After a cancel with no save, this is
            // the row that was entered before editing.
            getData(oldcode);
        }

        private void FrmUser_KeyDown(object sender, KeyEventArgs e)
        {
            // In view mode: Esc closes, F2 adds, F3 edits and F4 deletes. In edit mode: Esc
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

        private void FrmUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter acts as Tab and moves focus to the next control.
                SendKeys.Send("{Tab}");
            }
        }

        private void gv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex below 0 is ignored.
            if (e.RowIndex >= 0)
            {
                oldcode = gv["usercode", e.RowIndex].Value.ToString();
                txtCode.Text = oldcode;
                txtName.Text = gv["username", e.RowIndex].Value.ToString();
                txtPassword.Text = gv["password", e.RowIndex].Value.ToString();
                // Any stored type other than "1" is shown as the ordinary user type "0".
                cbType.SelectedValue = gv["usertype", e.RowIndex].Value.ToString() == "1" ? "1" : "0";
                setLevel(oldcode);
            }
        }
    }
}
