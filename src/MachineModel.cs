/*
 * Maintains the machinemodel table: the grid lists every model, and the edit panel adds, changes
 * or deletes one model with its finger, card, face and door flags and its maximum log count. On
 * load it adds the doorflg and series columns if they are missing, seeds the table through
 * ut.genMachineModel when it is empty, and then fills the grid. Entering a grid row copies that
 * row into the edit panel and records oldid and oldcode, which the edit, delete and save handlers
 * all depend on. The addedit field holds the mode: empty while browsing, "add" or "edit" while the
 * panel is unlocked. Both keyboard handlers branch on that mode.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TorveLix
{
    public partial class FrmMachineModel : Form
    {
        /// <summary>
        /// Every query, message and language check in this form goes through this shared instance,
        /// which the constructor receives.
        /// </summary>
        private Util ut;
        /// <summary>
        /// sql is scratch text reused for each statement. oldcode is the model code of the selected
        /// row. It is the WHERE key for update and delete, and the code reselected after a refresh.
        /// </summary>
        private string sql = string.Empty, addedit = string.Empty, oldcode = string.Empty, oldname = string.Empty;
        /// <summary>
        /// Id of the selected row. Ids below 14 are refused for edit and delete. It starts at 0, so
        /// both are refused until a row has been entered.
        /// </summary>
        private int oldid = 0;
        public FrmMachineModel(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Returns "" for null and otherwise doubles each apostrophe, so O'Neil becomes O''Neil and
        /// fits inside the N'...' literals built below.
        /// </summary>
        private static string esc(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        private void FrmMachineModel_Load(object sender, EventArgs e)
        {
            // COL_LENGTH is null only when the column is absent, so the ALTER runs once and later
            // loads skip it. This must run before getData, which selects doorflg.
            sql = "if COL_LENGTH('machinemodel','doorflg') is null ";
            sql += "begin ";
            sql += "alter table machinemodel add doorflg int default 0; ";
            sql += "end; ";
            ut.Execute(sql);

            sql = "if COL_LENGTH('machinemodel','series') is null ";
            sql += "begin ";
            sql += "alter table machinemodel add series nvarchar(50) default 0; ";
            sql += "end; ";
            ut.Execute(sql);

            // When the probe for any row comes back with zero length, the table is treated as
            // empty and default models are generated.
            sql = "select top 1 * from machinemodel";
            if (ut.haveData(sql).Length == 0)
            {
                ut.genMachineModel();
            }
            addedit = "";
            lbCaption.Text = (ut.Language == "th" ? "รุ่นเครื่องบันทึกเวลา" : "Time Attendance Model");
            // Centres the button panel in the left pane. For example, a pane width of 264 and a
            // panel width of 244 give Left = 10.
            pnFunction.Left = (splitContainer1.Panel1.Width - pnFunction.Width) / 2;
            enableTxt();
            getData();
            ut.changeLange(this);
        }

        /// <summary>
        /// An argument of 0 locks the fields and shows the Add/Edit/Delete buttons. Any other value
        /// unlocks the fields, shows Save/Cancel and disables the grid, so entering another row
        /// cannot overwrite values while they are being edited.
        /// </summary>
        private void enableTxt(int en = 0)
        {
            if (en == 0)
            {
                txtCode.ReadOnly = true;
                chkBoxFinger.Enabled = false;
                chkBoxCard.Enabled = false;
                chkBoxFace.Enabled = false;
                chkBoxDoor.Enabled = false;
                txtQty.ReadOnly = true;
                pnFunction.Visible = true;
                pnSave.Visible = false;
                gv.Enabled = true;
            }
            else
            {
                txtCode.ReadOnly = false;
                chkBoxFinger.Enabled = true;
                chkBoxCard.Enabled = true;
                chkBoxFace.Enabled = true;
                chkBoxDoor.Enabled = true;
                txtQty.ReadOnly = false;
                pnFunction.Visible = false;
                pnSave.Visible = true;
                gv.Enabled = false;
            }
        }

        private void clearTxt()
        {
            txtCode.Text = "";
            // A new model starts with a maximum log count of 160000.
            txtQty.Text = "160000";
            chkBoxFinger.Checked = false;
            chkBoxCard.Checked = false;
            chkBoxFace.Checked = false;
            chkBoxDoor.Checked = false;
        }

        /// <summary>
        /// Reloads every model ordered by code. The item column is a 1-based row number. The flag
        /// columns are converted to bit, so the grid shows them as booleans and gv_RowEnter can
        /// compare their text with "True".
        /// </summary>
        private void getData(string oc = "")
        {
            sql = "select row_number() over (order by modelcode) as item,";
            sql += "modelcode,";
            sql += "CONVERT(bit,fingerflg) as fingerflg,";
            sql += "CONVERT(bit,cardflg) as cardflg,";
            sql += "CONVERT(bit,faceflg) as faceflg,";
            sql += "CONVERT(bit,doorflg) as doorflg,";
            sql += "qtyrecord,id";
            sql += " from machinemodel";
            sql += " order by modelcode";
            DataTable dtb = ut.getTable(sql);
            gv.DataSource = dtb;
            gvFormat();
            // Only when a code is passed is the grid scanned for that row. The scan stops at the
            // first match.
            if (oc.Length > 0 && dtb != null)
            {
                int rowcnt = gv.Rows.Count;
                for (int i = 0; i < rowcnt; i++)
                {
                    if (gv["modelcode", i].Value.ToString() == oc)
                    {
                        gv.Rows[i].Selected = true;
                        // Moving CurrentCell changes the current row, which raises RowEnter, so
                        // the fields, oldid and oldcode follow the reselected row.
                        gv.CurrentCell = gv.Rows[i].Cells["modelcode"];
                        break;
                    }
                }
            }
            gv.Focus();
            gv.Select();
            dtb?.Dispose();
            dtb = null;
        }
        /// <summary>
        /// Formatting is skipped when the grid has no rows. Each Tag stores the Thai and English
        /// header texts separated by a colon.
        /// </summary>
        private void gvFormat()
        {
            int cnt = gv.Rows.Count;
            if (cnt > 0)
            {
                gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gv.Columns["id"].Visible = false;
                gv.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                gv.Columns["item"].Tag = "ลำดับ:Item";
                gv.Columns["item"].Width = 40;
                gv.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gv.Columns["modelcode"].HeaderText = ut.Language == "th" ? "รหัส" : "Code";
                gv.Columns["modelcode"].Tag = "รหัส:Code";
                gv.Columns["modelcode"].Width = 70;
                gv.Columns["fingerflg"].HeaderText = ut.Language == "th" ? "อ่านนิ้วมือ" : "Finger";
                gv.Columns["fingerflg"].Tag = "อ่านนิ้วมือ:Finger";
                gv.Columns["cardflg"].HeaderText = ut.Language == "th" ? "อ่านบัตร" : "Card";
                gv.Columns["cardflg"].Tag = "อ่านบัตร:Card";
                gv.Columns["faceflg"].HeaderText = ut.Language == "th" ? "อ่านใบหน้า" : "Face";
                gv.Columns["faceflg"].Tag = "อ่านใบหน้า:Face";
                gv.Columns["doorflg"].HeaderText = ut.Language == "th" ? "ไทม์โซน" : "TimeZone";
                gv.Columns["doorflg"].Tag = "ไทม์โซน:TimeZone";
                gv.Columns["qtyrecord"].HeaderText = ut.Language == "th" ? "จำนวนบันทึกเวลา" : "Max Log Qty";
                gv.Columns["qtyrecord"].Tag = "จำนวนบันทึกเวลา:Max Log Qty";
            }
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Starts add mode with blank fields. oldcode keeps the previously selected code, so Cancel
        /// returns to that row.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            clearTxt();
            addedit = "add";
            lbCaption.Text = ut.Language == "th" ? "กำลังเพิ่มข้อมูล" : "Adding ";
            enableTxt(1);
            txtCode.Focus();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gv.Rows.Count > 0)
            {
                // Rows whose id is below 14 are reserved, so editing them stops here with a
                // message.
                if (oldid < 14)
                {
                    ut.showMsg(ut.Language == "th" ? "ขอสงวน ข้อมูลรุ่นของเครื่องบันทึกเวลาที่ระบบได้สร้างขึ้น เพื่อความถูกตัองของการทำงาน" : "Reserved for system use not allow to modify");
                    gv.Focus();
                    return;
                }
                addedit = "edit";
                lbCaption.Text = ut.Language == "th" ? "กำลังแก้ไขข้อมูล" : "Editing";
                enableTxt(1);
                txtCode.Focus();
            }
        }

        /// <summary>
        /// Deletes only after three checks: the row is not reserved, no machine row uses its model
        /// code, and the user confirms. The confirm text shows txtCode, which in browse mode equals
        /// oldcode.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (gv.Rows.Count > 0)
            {
                if (oldid < 14)
                {
                    ut.showMsg(ut.Language == "th" ? "ขอสงวน ข้อมูลรุ่นของเครื่องบันทึกเวลาที่ระบบได้สร้างขึ้น เพื่อความถูกตัองของการทำงาน" : "Reserved for system use not allow to delete");
                    gv.Focus();
                }
                else if (ut.haveData("select top 1 modelcode from machine where modelcode=N'" + esc(oldcode) + "'").Length > 0)
                {
                    ut.showMsg((ut.Language == "th" ? "มีการนำรหัสรุ่น " : "This model ") + oldcode + (ut.Language == "th" ? " ไปใช้งานแล้ว\nจึงไม่อนุญาตให้ลบรายการนี้..." : " is refered by other transaction\n Can not be deleted"));
                    gv.Focus();
                }
                else
                {
                    if (ut.confirm((ut.Language == "th" ? "คุณต้องการลบข้อมูลหรือไม่ [ " : "Do you want to delete ? [ ") + txtCode.Text + " ]"))
                    {
                        // The delete is keyed on oldcode, not on the text box. Reloading with no
                        // code leaves no particular row reselected.
                        sql = "delete from machinemodel where modelcode=N'" + esc(oldcode) + "'";
                        ut.Execute(sql);
                        getData();
                    }
                }
            }
        }

        /// <summary>
        /// Validates in order: the quantity must parse as an int, must not be negative, and the
        /// code must not be empty. Only then is the duplicate check run and the SQL built. For
        /// example, "abc" fails the parse, "-5" is rejected, and "0" passes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text, qty = txtQty.Text;
            string fingerflg = "0", cardflg = "0", faceflg = "0", doorflg = "0";
            int qt = 0;
            if (!int.TryParse(qty, out qt))
            {
                ut.showMsg(ut.Language == "th" ? "จำนวนรายการบันทึกเวลาต้องเป็นตัวเลข" : "Maximum Log Qty should be filled in numberic charecture");
                txtQty.Text = "0";
                txtQty.Focus();
            }
            else
            {
                if (qt < 0)
                {
                    ut.showMsg(ut.Language == "th" ? "จำนวนรายการบันทึกเวลาต้องเป็นตัวเลขที่มีค่ามากกว่าศูนย์" : "Maximnu Log Qty should be more than Zero");
                    txtQty.Text = "0";
                    txtQty.Focus();
                }
                else
                {
                    if (chkBoxFinger.Checked) fingerflg = "1";
                    if (chkBoxFace.Checked) faceflg = "1";
                    if (chkBoxCard.Checked) cardflg = "1";
                    if (chkBoxDoor.Checked) doorflg = "1";
                    string msg = "", t = "";
                    TextBox focustxt = null;
                    bool error = false;
                    if (code.Length == 0)
                    {
                        ut.showMsg(ut.Language == "th" ? "กรุณาป้อนรหัสก่อนบันทึกข้อมูล" : "Please fill in model code");
                        txtCode.Focus();
                    }
                    else
                    {
                        // The branches below treat a non-null result as "this code already
                        // exists".
                        sql = "select top 1 modelcode from machinemodel where modelcode=N'" + esc(code) + "'";
                        DataTable dtb = ut.getTable(sql);
                        if (addedit == "add")
                        {
                            if (dtb != null)
                            {
                                error = true;
                                msg = ut.Language == "th" ? "ข้อมูลซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate Data...";
                                focustxt = txtCode;
                            }
                            else
                                t = "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord) values (N'" + esc(code) + "'," + fingerflg + "," + cardflg + "," + faceflg + "," + doorflg + "," + qty + ")";
                        }
                        else
                        {
                            // In edit mode a match is an error only when the code was changed to a
                            // different existing code. Saving A unchanged finds its own row, but
                            // oldcode equals code, so there is no error.
                            if (dtb != null)
                            {
                                if (oldcode != code)
                                {
                                    error = true;
                                    msg = ut.Language == "th" ? "รหัสข้อมูลซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate Code...";
                                    focustxt = txtCode;
                                }
                            }
                            // The update is keyed on the old code. The same batch renames the code
                            // in the machine table, so machines keep pointing at the renamed
                            // model.
                            t = "update machinemodel set modelcode=N'" + esc(code) + "',fingerflg=" + fingerflg + ",cardflg=" + cardflg + ",faceflg=" + faceflg + ",doorflg=" + doorflg + ",qtyrecord=" + qty;
                            t += " where modelcode=N'" + esc(oldcode) + "'";
                            t += ";";
                            t += "update machine set modelcode=N'" + esc(code) + "' where modelcode=N'" + esc(oldcode) + "'";
                        }
                        if (error)
                        {
                            ut.showMsg(msg);
                            focustxt.Focus();
                        }
                        else
                        {
                            // Only after a successful Execute does oldcode take the saved code, so
                            // the cancel path reselects the saved row. On failure the form stays
                            // in add or edit mode.
                            if (ut.Execute(t))
                            {
                                oldcode = code;
                                btnCancel_Click(sender, e);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Returns to browse mode. Reloading with oldcode reselects that row, and its RowEnter
        /// refills the fields that clearTxt just emptied.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            clearTxt();
            addedit = "";
            lbCaption.Text = ut.Language == "th" ? "ข้อมูลรุ่นของเครื่องบันทึกเวลา" : "Time attendance Model";
            enableTxt(0);
            getData(oldcode);
        }

        /// <summary>
        /// Negative row indexes are ignored. The fields are cleared first, so each flag box ends up
        /// checked only when its column reads "True", which is the text of a true bit value.
        /// </summary>
        private void gv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                clearTxt();
                // The id column is hidden by gvFormat but still read here for the reserved-row
                // check.
                oldid = Convert.ToInt32(gv["id", e.RowIndex].Value.ToString());
                oldcode = gv["modelcode", e.RowIndex].Value.ToString();
                txtCode.Text = oldcode;
                if (gv["fingerflg", e.RowIndex].Value.ToString() == "True")
                    chkBoxFinger.Checked = true;
                if (gv["cardflg", e.RowIndex].Value.ToString() == "True")
                    chkBoxCard.Checked = true;
                if (gv["faceflg", e.RowIndex].Value.ToString() == "True")
                    chkBoxFace.Checked = true;
                if (gv["doorflg", e.RowIndex].Value.ToString() == "True")
                    chkBoxDoor.Checked = true;
                txtQty.Text = gv["qtyrecord", e.RowIndex].Value.ToString();
            }
        }

        /// <summary>
        /// The form's KeyPreview lets it see keys before the focused control. In add or edit mode,
        /// Enter is turned into Tab to move to the next field.
        /// </summary>
        private void FrmMachineModel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (addedit.Length > 0)
            {
                if (e.KeyChar == '\r')
                {
                    SendKeys.Send("{tab}");
                }
            }
        }

        /// <summary>
        /// In browse mode, Esc closes the form and F2, F3 and F4 run add, edit and delete. In add
        /// or edit mode, only Esc (cancel) and F9 (save) act, so the function keys cannot start
        /// another action mid-edit.
        /// </summary>
        private void FrmMachineModel_KeyDown(object sender, KeyEventArgs e)
        {
            if (addedit == "")
            {
                if (e.KeyData == Keys.Escape)
                    Close();
                else if (e.KeyData == Keys.F2)
                    btnAdd_Click(sender, e);
                else if (e.KeyData == Keys.F3)
                    btnEdit_Click(sender, e);
                else if (e.KeyData == Keys.F4)
                    btnDel_Click(sender, e);
            }
            else
            {
                if (e.KeyData == Keys.Escape)
                    btnCancel_Click(sender, e);
                else if (e.KeyData == Keys.F9)
                    btnSave_Click(sender, e);
            }

        }
    }
}
