/*
 * Maintains employee records in the student table through one form that switches between browsing
 * and an add/edit mode. Load binds the three lookup combos and then calls getData. Entering a grid
 * row copies that row into the edit controls and records its studentcode and enrollnumber in
 * oldcode and oldenroll, which delete, save and reselection rely on later. The mode lives in
 * addedit, and enableTxt, the key handler and save all branch on it. Save validates the entries,
 * runs an insert or an update, writes a newly picked picture as a PNG named by the enroll number,
 * and then goes through btnCancel_Click to return to browsing with the saved row selected.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace TorveLix
{
    public partial class FrmStudent : Form
    {
        /// <summary>
        /// Util instance supplied by the caller; every query, message box, language check and the
        /// picture folder go through it.
        /// </summary>
        Util ut;
        /// <summary>
        /// Scratch buffer that each handler overwrites with the statement it builds, so it holds
        /// only the most recent query.
        /// </summary>
        string sql = "";
        /// <summary>
        /// Mode flag: "" while browsing, "add" or "edit" while the edit panel is open. btnAdd and
        /// btnEdit set it before calling enableTxt(1), and btnCancel clears it.
        /// </summary>
        string addedit = "";
        /// <summary>
        /// Studentcode of the row last entered. Save compares it with the typed code to decide
        /// whether to run the duplicate check, and the update uses it to rename the code in
        /// tranleave.
        /// </summary>
        string oldcode = "";
        /// <summary>
        /// Enroll number of the row last entered; delete uses it as the key. After a save it holds
        /// the saved enroll number, so getData can reselect that row.
        /// </summary>
        string oldenroll = "";
        /// <summary>
        /// True only after the user picks an image that loaded successfully. Save writes the file
        /// only in that case, so browsing rows never rewrites stored pictures.
        /// </summary>
        bool newpict = false;
        public FrmStudent(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside an N'...' literal; null becomes
        /// "". For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string sqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        /// <summary>
        /// The combos are bound before getData, because entering a row sets their SelectedValue,
        /// and that only matches once their tables are in place.
        /// </summary>
        private void FrmStudent_Load(object sender, EventArgs e)
        {
            putCbbData(cbLevel, "select levelcode as code,levelname as name from level order by levelcode");
            putCbbData(cbBranch, "select branchcode as code,branchname as name from branch order by branchcode");
            // isnull keeps a missing shiftname from turning the whole concatenated display text
            // null; a missing name shows just the code and a space.
            putCbbData(cbShift, "select shiftcode as code,shiftcode + ' ' + isnull(shiftname,'') as name from shift order by shiftcode");
            //
            addedit = "";
            lbCaption.Text = "ข้อมูลพนักงาน";
            enableTxt(0);
            getData();
            //
            ut.changeLange(this);
        }
        /// <summary>
        /// Binds a code/name table to a combo with a blank row inserted first. That blank row is
        /// what SelectedValue "" selects in clearTxt, and it is also what rows whose code is stored
        /// as '' select. When getTable gives null, an empty two-column table is built instead, so
        /// the combo still binds with only the blank row. The new row is filled by index, so each
        /// query must list code first and name second.
        /// </summary>
        private void putCbbData(ComboBox cb, string sqlcb)
        {
            DataTable dt = ut.getTable(sqlcb);
            if (dt == null)
            {
                dt = new DataTable();
                dt.Columns.Add("code");
                dt.Columns.Add("name");
            }
            DataRow dr = dt.NewRow();
            dr[0] = "";
            dr[1] = "";
            dt.Rows.InsertAt(dr, 0);
            cb.DataSource = dt;
            cb.ValueMember = "code";
            cb.DisplayMember = "name";
        }
        /// <summary>
        /// When en is 0 (browse), the fields are read-only, the combos, checkboxes and picture
        /// button are disabled, and the grid is usable; any other value reverses all of that.
        /// txtEnroll also stays read-only in edit mode, because the update is keyed by the enroll
        /// number in that box. Letting it change would update a different row, or none.
        /// </summary>
        private void enableTxt(int en = 0)
        {
            txtCode.ReadOnly = en == 0;
            txtEnroll.ReadOnly = en == 0 || addedit == "edit";
            txtName.ReadOnly = en == 0;
            txtNameE.ReadOnly = en == 0;
            txtCard.ReadOnly = en == 0;
            txtMobile.ReadOnly = en == 0;
            txtMobileMsg.ReadOnly = en == 0;
            txtIdCard.ReadOnly = en == 0;
            txtAddress1.ReadOnly = en == 0;
            txtAddress2.ReadOnly = en == 0;
            txtProvince.ReadOnly = en == 0;
            cbLevel.Enabled = en != 0;
            cbBranch.Enabled = en != 0;
            cbShift.Enabled = en != 0;
            cbShiftFlg.Enabled = en != 0;
            cbActive.Enabled = en != 0;
            btnPic.Enabled = en != 0;
            pnFunction.Visible = en == 0;
            pnSave.Visible = en != 0;
            gv.Enabled = en == 0;
        }
        /// <summary>
        /// Resets the fields to a blank new record. Active defaults to checked, and the picture is
        /// cleared with newpict false so no stale image gets saved.
        /// </summary>
        private void clearTxt()
        {
            txtCode.Text = "";
            txtEnroll.Text = "";
            txtName.Text = "";
            txtNameE.Text = "";
            txtCard.Text = "";
            txtMobile.Text = "";
            txtMobileMsg.Text = "";
            txtIdCard.Text = "";
            txtAddress1.Text = "";
            txtAddress2.Text = "";
            txtProvince.Text = "";
            // "" selects the blank row that putCbbData inserted.
            cbLevel.SelectedValue = "";
            cbBranch.SelectedValue = "";
            cbShift.SelectedValue = "";
            cbShiftFlg.Checked = false;
            cbActive.Checked = true;
            picEmp.Image = null;
            newpict = false;
        }
        /// <summary>
        /// Reloads every student ordered by enrollnumber, numbering the item column in that same
        /// order. isnull turns missing values into '' (or 0 for shiftflg) so gv_RowEnter gets plain
        /// text for its combos. The optional oc is an enroll number whose row is made current after
        /// the reload.
        /// </summary>
        private void getData(string oc = "")
        {
            sql = "select row_number() over (order by a.enrollnumber) as item,";
            sql += "a.studentcode,a.enrollnumber,a.studentname,isnull(b.levelname,'') as levelname,";
            sql += "isnull(a.studentnamee,'') as studentnamee,isnull(a.levelcode,'') as levelcode,";
            sql += "isnull(a.branchcode,'') as branchcode,isnull(a.shiftcode,'') as shiftcode,isnull(a.shiftflg,0) as shiftflg,";
            sql += "isnull(a.cardno,'') as cardno,isnull(a.mobile,'') as mobile,isnull(a.mobilerecvmsg,'') as mobilerecvmsg,";
            sql += "isnull(a.idcard,'') as idcard,isnull(a.address1,'') as address1,isnull(a.address2,'') as address2,";
            // Only an active of exactly 0 gives 0; null or any other value gives 1. So a row with
            // null active shows as active in the form.
            sql += "isnull(a.province,'') as province,case when a.active=0 then 0 else 1 end as active";
            sql += " from student a left outer join level b on a.levelcode = b.levelcode";
            sql += " order by a.enrollnumber";
            DataTable dt = ut.getTable(sql);
            gv.DataSource = dt;
            gvFormat();
            //
            if (dt == null)
            {
                oldcode = "";
                oldenroll = "";
                clearTxt();
            }
            else if (oc.Length > 0)
            {
                // Makes the matching row current by setting CurrentCell. That raises RowEnter,
                // which refills the edit fields. A visible column is used because a hidden cell
                // cannot be made current.
                for (int i = 0; i < gv.Rows.Count; i++)
                {
                    if (gv["enrollnumber", i].Value.ToString() == oc)
                    {
                        gv.CurrentCell = gv.Rows[i].Cells["studentcode"];
                        break;
                    }
                }
            }
            gv.Focus();
        }
        /// <summary>
        /// Runs only when rows exist. Each Tag stores the Thai and English captions as
        /// "thai:english", and HeaderText takes the one matching ut.Language.
        /// </summary>
        private void gvFormat()
        {
            if (gv.Rows.Count > 0)
            {
                gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                gv.Columns["item"].Tag = "ลำดับ:Item";
                gv.Columns["item"].Width = 60;
                gv.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["studentcode"].HeaderText = ut.Language == "th" ? "รหัสพนักงาน" : "Emp. Code";
                gv.Columns["studentcode"].Tag = "รหัสพนักงาน:Emp. Code";
                gv.Columns["studentcode"].Width = 100;
                //
                gv.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "เลขที่ในเครื่อง" : "Enroll No.";
                gv.Columns["enrollnumber"].Tag = "เลขที่ในเครื่อง:Enroll No.";
                gv.Columns["enrollnumber"].Width = 100;
                gv.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อ-สกุล" : "Name";
                gv.Columns["studentname"].Tag = "ชื่อ-สกุล:Name";
                gv.Columns["studentname"].Width = 250;
                //
                gv.Columns["levelname"].HeaderText = ut.Language == "th" ? "แผนก" : "Department";
                gv.Columns["levelname"].Tag = "แผนก:Department";
                gv.Columns["levelname"].Width = 200;
                //
                gv.Columns["shiftcode"].HeaderText = ut.Language == "th" ? "กะ" : "Shift";
                gv.Columns["shiftcode"].Tag = "กะ:Shift";
                gv.Columns["shiftcode"].Width = 60;
                gv.Columns["shiftcode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["cardno"].HeaderText = ut.Language == "th" ? "เลขที่บัตร" : "Card No.";
                gv.Columns["cardno"].Tag = "เลขที่บัตร:Card No.";
                gv.Columns["cardno"].Width = 120;
                //
                gv.Columns["studentnamee"].Visible = false;
                gv.Columns["levelcode"].Visible = false;
                gv.Columns["branchcode"].Visible = false;
                gv.Columns["shiftflg"].Visible = false;
                gv.Columns["mobile"].Visible = false;
                gv.Columns["mobilerecvmsg"].Visible = false;
                gv.Columns["idcard"].Visible = false;
                gv.Columns["address1"].Visible = false;
                gv.Columns["address2"].Visible = false;
                gv.Columns["province"].Visible = false;
                gv.Columns["active"].Visible = false;
            }
        }

        //รูปพนักงานเก็บที่ {empPictPath}\{enrollnumber}_1.png (FrmMain.gv_RowEnter และการส่ง LINE อ่านจากที่นี่)
        private string pictFile(string enroll)
        {
            return ut.empPictPath + "\\" + enroll + "_1.png";
        }
        /// <summary>
        /// Decodes the file through a stream and keeps a new Bitmap copy, then disposes the stream
        /// and the decoded image. Image.FromStream needs its stream open for the image's lifetime,
        /// so copying is what lets the file be closed and later overwritten by save. A missing file
        /// leaves the picture empty.
        /// </summary>
        private void loadPicture(string fname)
        {
            picEmp.Image = null;
            if (File.Exists(fname))
            {
                using (FileStream fs = File.OpenRead(fname))
                using (Image img = Image.FromStream(fs))
                {
                    picEmp.Image = new Bitmap(img);
                }
            }
        }

        private void btnPic_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Image Files|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    setPicture(dlg.FileName);
                }
            }
        }
        //รูปที่เลือกใหม่ บันทึกลงไฟล์ตอนกดบันทึก
        private void setPicture(string fname)
        {
            loadPicture(fname);
            newpict = picEmp.Image != null;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears first, then lays the edit panel over the grid by moving panel1 to the grid's top
        /// and hiding the grid. addedit is set before enableTxt so txtEnroll becomes editable. The
        /// shift combo is preset to code "01".
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            clearTxt();
            panel1.Top = gv.Top;
            gv.Visible = false;
            addedit = "add";
            lbCaption.Text = ut.Language == "th" ? "กำลังเพิ่มข้อมูล" : "Adding...";
            cbShift.SelectedValue = "01";
            enableTxt(1);
            txtCode.Focus();
        }

        /// <summary>
        /// Keeps the values gv_RowEnter put in the fields. Because addedit is "edit", enableTxt
        /// keeps the enroll number read-only.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Deletes the row whose enroll number was entered last. The confirmation shows the name
        /// that the same row entered into txtName. getData is then called without an argument, so
        /// no row is reselected.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (gv.Rows.Count > 0)
            {
                if (ut.confirm((ut.Language == "th" ? "คุณต้องการลบข้อมูลหรือไม่ [ " : "Do you want to delete ? [ ") + txtName.Text + " ]"))
                {
                    sql = "delete from student where enrollnumber=" + oldenroll;
                    ut.Execute(sql, 0);
                    getData();
                }
            }
        }

        /// <summary>
        /// Checks run in order, and the first one that fails shows a message, focuses its field and
        /// writes nothing. The enroll number must parse as a long above 0, so "abc", "0" and "-3"
        /// are all rejected.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text.Trim();
            string enroll = txtEnroll.Text.Trim();
            string name = txtName.Text.Trim();
            long enr = 0;
            //
            if (code.Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนรหัสก่อนบันทึกข้อมูล" : "Please fill in the code before save...");
                txtCode.Focus();
            }
            else if (!long.TryParse(enroll, out enr) || enr <= 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนเลขที่ในเครื่องเป็นตัวเลขก่อนบันทึกข้อมูล" : "Please fill in the enroll number before save...");
                txtEnroll.Focus();
            }
            else if (name.Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนชื่อพนักงานก่อนบันทึกข้อมูล" : "Please fill in the name before save...");
                txtName.Focus();
            }
            else if ((addedit == "add" || code != oldcode) && ut.haveData("select top 1 studentcode from student where studentcode=N'" + sqlText(code) + "'").Length > 0)
            {
                ut.showMsg(ut.Language == "th" ? "รหัสข้อมูลซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate data...");
                txtCode.Focus();
            }
            else if (addedit == "add" && ut.haveData("select top 1 enrollnumber from student where enrollnumber=" + enr).Length > 0)
            {
                ut.showMsg(ut.Language == "th" ? "เลขที่ในเครื่องซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate enroll number...");
                txtEnroll.Focus();
            }
            else
            {
                string lv = Convert.ToString(cbLevel.SelectedValue);
                string br = Convert.ToString(cbBranch.SelectedValue);
                string sh = Convert.ToString(cbShift.SelectedValue);
                string shflg = cbShiftFlg.Checked ? "1" : "0";
                string active = cbActive.Checked ? "1" : "0";
                if (addedit == "add")
                {
                    sql = "insert into student (studentcode,enrollnumber,studentname,studentnamee,levelcode,branchcode,shiftcode,shiftflg,cardno,";
                    sql += "mobile,mobilerecvmsg,idcard,address1,address2,province,active) values (";
                    sql += "N'" + sqlText(code) + "'," + enr + ",N'" + sqlText(name) + "',N'" + sqlText(txtNameE.Text.Trim()) + "',";
                    sql += "N'" + sqlText(lv) + "',N'" + sqlText(br) + "',N'" + sqlText(sh) + "'," + shflg + ",N'" + sqlText(txtCard.Text.Trim()) + "',";
                    sql += "N'" + sqlText(txtMobile.Text.Trim()) + "',N'" + sqlText(txtMobileMsg.Text.Trim()) + "',N'" + sqlText(txtIdCard.Text.Trim()) + "',";
                    sql += "N'" + sqlText(txtAddress1.Text.Trim()) + "',N'" + sqlText(txtAddress2.Text.Trim()) + "',N'" + sqlText(txtProvince.Text.Trim()) + "'," + active + ")";
                }
                else
                {
                    // The update is keyed by the enroll number. A second statement in the same
                    // batch moves tranleave rows from oldcode to the new code, so leave records
                    // follow a renamed employee; if the code is unchanged, it rewrites the same
                    // value.
                    sql = "update student set studentcode=N'" + sqlText(code) + "',studentname=N'" + sqlText(name) + "',studentnamee=N'" + sqlText(txtNameE.Text.Trim()) + "',";
                    sql += "levelcode=N'" + sqlText(lv) + "',branchcode=N'" + sqlText(br) + "',shiftcode=N'" + sqlText(sh) + "',shiftflg=" + shflg + ",cardno=N'" + sqlText(txtCard.Text.Trim()) + "',";
                    sql += "mobile=N'" + sqlText(txtMobile.Text.Trim()) + "',mobilerecvmsg=N'" + sqlText(txtMobileMsg.Text.Trim()) + "',idcard=N'" + sqlText(txtIdCard.Text.Trim()) + "',";
                    sql += "address1=N'" + sqlText(txtAddress1.Text.Trim()) + "',address2=N'" + sqlText(txtAddress2.Text.Trim()) + "',province=N'" + sqlText(txtProvince.Text.Trim()) + "',active=" + active;
                    sql += " where enrollnumber=" + enr;
                    sql += ";";
                    sql += "update tranleave set studentcode=N'" + sqlText(code) + "' where studentcode=N'" + sqlText(oldcode) + "'";
                }
                // The picture is written and the mode left only when Execute reports success;
                // otherwise the form stays in edit mode with the entries kept.
                if (ut.Execute(sql, 0))
                {
                    if (newpict)
                    {
                        // Creates the picture folder if it is missing. The image is then written
                        // as PNG whatever format was picked, overwriting any existing file with
                        // that enroll number's name.
                        Directory.CreateDirectory(ut.empPictPath);
                        using (FileStream fs = File.Create(pictFile(enr.ToString())))
                        {
                            picEmp.Image.Save(fs, ImageFormat.Png);
                        }
                    }
                    // Makes the cancel path reselect the saved row, including a newly added one.
                    oldenroll = enr.ToString();
                    btnCancel_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Also the last step of a successful save. It puts panel1 back 3 pixels below the grid,
        /// returns to browse mode, reloads the grid and reselects the row in oldenroll.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            panel1.Top = gv.Top + gv.Height + 3;
            gv.Visible = true;
            clearTxt();
            addedit = "";
            lbCaption.Text = ut.Language == "th" ? "ข้อมูลพนักงาน" : "Employees";
            enableTxt(0);
            getData(oldenroll);
        }

        /// <summary>
        /// Keys depend on the mode. In browse mode, Esc closes, F2 adds, F3 edits and F4 deletes.
        /// In edit mode, Esc cancels and F9 saves.
        /// </summary>
        private void FrmStudent_KeyDown(object sender, KeyEventArgs e)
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

        private void FrmStudent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Turns Enter into Tab, moving focus to the next control.
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Swallows every key that is neither a digit nor a control character; Backspace and other
        /// control keys still pass.
        /// </summary>
        private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fills the edit fields from the entered row. Checkbox values come from the query's 0/1
        /// columns and are compared with "1". The picture is loaded from the row's enroll file, and
        /// newpict is reset so browsing never triggers a write.
        /// </summary>
        private void gv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                oldcode = gv["studentcode", e.RowIndex].Value.ToString();
                oldenroll = gv["enrollnumber", e.RowIndex].Value.ToString();
                txtCode.Text = oldcode;
                txtEnroll.Text = oldenroll;
                txtName.Text = gv["studentname", e.RowIndex].Value.ToString();
                txtNameE.Text = gv["studentnamee", e.RowIndex].Value.ToString();
                cbLevel.SelectedValue = gv["levelcode", e.RowIndex].Value.ToString();
                cbBranch.SelectedValue = gv["branchcode", e.RowIndex].Value.ToString();
                cbShift.SelectedValue = gv["shiftcode", e.RowIndex].Value.ToString();
                cbShiftFlg.Checked = gv["shiftflg", e.RowIndex].Value.ToString() == "1";
                txtCard.Text = gv["cardno", e.RowIndex].Value.ToString();
                txtMobile.Text = gv["mobile", e.RowIndex].Value.ToString();
                txtMobileMsg.Text = gv["mobilerecvmsg", e.RowIndex].Value.ToString();
                txtIdCard.Text = gv["idcard", e.RowIndex].Value.ToString();
                txtAddress1.Text = gv["address1", e.RowIndex].Value.ToString();
                txtAddress2.Text = gv["address2", e.RowIndex].Value.ToString();
                txtProvince.Text = gv["province", e.RowIndex].Value.ToString();
                cbActive.Checked = gv["active", e.RowIndex].Value.ToString() == "1";
                loadPicture(pictFile(oldenroll));
                newpict = false;
            }
        }
    }
}
