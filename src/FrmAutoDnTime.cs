/*
 * Keeps the list of daily hh:mm times in autoloadtime and the on/off switch for automatic log
 * download. The form has a browse mode and an edit mode, switched by enableTxt, and addedit
 * records which mode is active ("" for browse, "add" or "edit"), which also routes the function
 * keys. oldcode follows the selected row through gv_RowEnter; edit and delete act on that time,
 * and getData selects it again after a reload. Save checks the format, the hour and minute range
 * and duplicates, then inserts or updates; on success it goes through Cancel, which returns to
 * browse mode and reloads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TorveLix
{
    public partial class FrmAutoDnTime : Form
    {
        Util ut;
        string sql = "";
        /// <summary>
        /// "" means browsing; "add" or "edit" means the entry panel is open. KeyDown and btnSave
        /// branch on this value.
        /// </summary>
        string addedit = "";
        /// <summary>
        /// The loadtime of the row last entered. It is the key for update and delete, and the row
        /// to reselect after a reload.
        /// </summary>
        string oldcode = "";
        public FrmAutoDnTime(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        private static string sqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        private void FrmAutoDnTime_Load(object sender, EventArgs e)
        {
            cbAutoDn.Checked = ut.autoDnFlg;
            //
            addedit = "";
            lbCaption.Text = "ตั้งเวลาดึงข้อมูลจากเครื่องบันทึกเวลา";
            enableTxt(0);
            getData();
            //
            ut.changeLange(this);
        }
        /// <summary>
        /// en 0 is browse mode: text read-only, function panel, grid and checkbox usable. Any other
        /// value is edit mode: only the save panel is shown and the rest is locked.
        /// </summary>
        private void enableTxt(int en = 0)
        {
            txtTime.ReadOnly = en == 0;
            pnFunction.Visible = en == 0;
            pnSave.Visible = en != 0;
            gv.Enabled = en == 0;
            cbAutoDn.Enabled = en == 0;
        }
        private void clearTxt()
        {
            txtTime.Text = "";
        }
        private void getData(string oc = "")
        {
            // loadtime is sorted as text, so only zero-padded times sort in clock order: "07:05"
            // comes before "18:00", but "7:05" would sort after it. row_number numbers the rows 1,
            // 2, ... in that same order.
            sql = "select row_number() over (order by loadtime) as item,loadtime";
            sql += " from autoloadtime";
            sql += " order by loadtime";
            DataTable dt = ut.getTable(sql);
            gv.DataSource = dt;
            gvFormat();
            //
            if (dt == null)
            {
                // With no table, the remembered selection is cleared along with the text box.
                oldcode = "";
                clearTxt();
            }
            else if (oc.Length > 0)
            {
                // Reselects the row whose text equals oc exactly; without a match the grid keeps
                // its default current row.
                for (int i = 0; i < gv.Rows.Count; i++)
                {
                    if (gv["loadtime", i].Value.ToString() == oc)
                    {
                        gv.CurrentCell = gv.Rows[i].Cells["loadtime"];
                        break;
                    }
                }
            }
            gv.Focus();
        }
        private void gvFormat()
        {
            // Column formatting is skipped when the list is empty.
            if (gv.Rows.Count > 0)
            {
                gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                gv.Columns["item"].Tag = "ลำดับ:Item";
                gv.Columns["item"].Width = 60;
                gv.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["loadtime"].HeaderText = ut.Language == "th" ? "เวลาดึงข้อมูล" : "Get Log At";
                gv.Columns["loadtime"].Tag = "เวลาดึงข้อมูล:Get Log At";
                gv.Columns["loadtime"].Width = 120;
                gv.Columns["loadtime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        //ดึงข้อมูลอัตโนมัติ: จำไว้ใน Settings.AutoDnTime ที่ FrmMain อ่านตอนเริ่มโปรแกรม
        private void cbAutoDn_Click(object sender, EventArgs e)
        {
            // The choice is saved to the user settings and applied at once to both Util timers.
            ut.autoDnFlg = cbAutoDn.Checked;
            Properties.Settings ppt = new Properties.Settings();
            ppt.AutoDnTime = ut.autoDnFlg;
            ppt.Save();
            ut.timeAuto1.Enabled = ut.autoDnFlg;
            ut.timeAuto2.Enabled = ut.autoDnFlg;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            clearTxt();
            // The entry panel moves up into the grid's place and the grid is hidden; btnCancel
            // moves it back below the grid.
            panel1.Top = gv.Top;
            gv.Visible = false;
            addedit = "add";
            lbCaption.Text = ut.Language == "th" ? "กำลังเพิ่มข้อมูล" : "Adding...";
            enableTxt(1);
            txtTime.Focus();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Editing needs a row; txtTime already holds that row's time from gv_RowEnter.
            if (gv.Rows.Count > 0)
            {
                panel1.Top = gv.Top;
                gv.Visible = false;
                addedit = "edit";
                lbCaption.Text = ut.Language == "th" ? "กำลังแก้ไขข้อมูล" : "Editing...";
                enableTxt(1);
                txtTime.Focus();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (gv.Rows.Count > 0)
            {
                // The delete acts on oldcode, the row last entered.
                if (ut.confirm((ut.Language == "th" ? "คุณต้องการลบข้อมูลหรือไม่ [ " : "Do you want to delete ? [ ") + oldcode + " ]"))
                {
                    sql = "delete from autoloadtime where loadtime=N'" + sqlText(oldcode) + "'";
                    ut.Execute(sql, 0);
                    getData();
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string code = txtTime.Text.Trim();
            //
            if (code.Length < 5)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนเวลาให้อยู่ในรูป hh:mm เช่น 07:05 หรือ 18:00" : "Please input time in format hh:mm as 07:05 or 18:00");
                txtTime.Focus();
            }
            else if (!ut.chkTimeVal(code))
            {
                ut.showMsg(ut.Language == "th" ? "ชั่วโมงต้องไม่เกิน 23 และ นาทีต้องไม่เกิน 59" : "Invalid hour (Max=23) or minute (Max=59)");
                txtTime.Focus();
            }
            else if ((addedit == "add" || code != oldcode) && ut.haveData("select top 1 loadtime from autoloadtime where loadtime=N'" + sqlText(code) + "'").Length > 0)
            {
                ut.showMsg(ut.Language == "th" ? "เวลาซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate time...");
                txtTime.Focus();
            }
            else
            {
                if (addedit == "add")
                {
                    sql = "insert into autoloadtime (loadtime) values (N'" + sqlText(code) + "')";
                }
                else
                {
                    // The update finds the row by its old time, because the time is the only key
                    // used here.
                    sql = "update autoloadtime set loadtime=N'" + sqlText(code) + "' where loadtime=N'" + sqlText(oldcode) + "'";
                }
                // On success oldcode takes the new time so the reload selects the saved row. On
                // failure the form stays in edit mode with the input kept.
                if (ut.Execute(sql, 0))
                {
                    oldcode = code;
                    btnCancel_Click(sender, e);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Also used after a successful save. It puts the panel 3 pixels below the grid,
            // returns to browse mode and reloads with oldcode selected.
            panel1.Top = gv.Top + gv.Height + 3;
            gv.Visible = true;
            clearTxt();
            addedit = "";
            lbCaption.Text = ut.Language == "th" ? "ตั้งเวลาดึงข้อมูลจากเครื่องบันทึกเวลา" : "Get Log Time Schedule";
            enableTxt(0);
            getData(oldcode);
        }

        private void FrmAutoDnTime_KeyDown(object sender, KeyEventArgs e)
        {
            // In browse mode Esc closes the form and F2, F3 and F4 add, edit and delete. In edit
            // mode Esc cancels and F9 saves.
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

        private void FrmAutoDnTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter moves focus to the next control, like Tab.
                SendKeys.Send("{Tab}");
            }
        }

        private void gv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Keeps oldcode and the text box in step with the current row, so that Edit and
                // Delete always act on the visible selection.
                oldcode = gv["loadtime", e.RowIndex].Value.ToString();
                txtTime.Text = oldcode;
            }
        }
    }
}
