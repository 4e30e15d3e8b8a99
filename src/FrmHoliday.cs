/*
 * Maintains the holiday table, one date and reason per row, in a window that switches between
 * browsing a grid and editing one record. gv_RowEnter loads the current row into dtDate, txtName
 * and oldcode, and addedit tracks the mode for saving and for the key handler. Save and delete
 * locate rows through oldcode. Dates travel as yyyy-MM-dd text and are matched through
 * cast(holdate as date), so any time of day in holdate is ignored when matching.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TorveLix
{
    public partial class FrmHoliday : Form
    {
        Util ut;
        string sql = "";
        string addedit = "";
        /// <summary>
        /// yyyy-MM-dd text of the row last entered or saved; it is the where-key for update and
        /// delete and the value getData reselects.
        /// </summary>
        string oldcode = "";
        public FrmHoliday(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Doubles single quotes for use inside N'...'; here it is applied to the reason text,
        /// while dates are formatted values.
        /// </summary>
        private static string sqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        private void FrmHoliday_Load(object sender, EventArgs e)
        {
            addedit = "";
            lbCaption.Text = "ข้อมูลวันหยุดประจำปี";
            enableTxt(0);
            getData();
            //
            ut.changeLange(this);
        }
        private void enableTxt(int en = 0)
        {
            // en 0 browses: picker and name locked, grid usable. Any other value edits and
            // disables the grid so the current row stays put.
            dtDate.Enabled = en != 0;
            txtName.ReadOnly = en == 0;
            pnFunction.Visible = en == 0;
            pnSave.Visible = en != 0;
            gv.Enabled = en == 0;
        }
        private void clearTxt()
        {
            // Add starts from today's date and an empty name.
            dtDate.Value = DateTime.Today;
            txtName.Text = "";
        }
        private void getData(string oc = "")
        {
            sql = "select row_number() over (order by holdate) as item,";
            // holdate is shown as dd-mm-yyyy (style 105); hdate, hidden, is style 120 cut to 10
            // characters, i.e. yyyy-mm-dd, the form used for oldcode and the where clauses.
            sql += "convert(varchar(10),holdate,105) as holdate,holreason,convert(varchar(10),holdate,120) as hdate";
            sql += " from holiday";
            sql += " order by holdate";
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
                // Reselects the row whose hdate equals oc; moving CurrentCell raises gv_RowEnter,
                // which reloads the picker, name and oldcode.
                for (int i = 0; i < gv.Rows.Count; i++)
                {
                    if (gv["hdate", i].Value.ToString() == oc)
                    {
                        gv.CurrentCell = gv.Rows[i].Cells["holdate"];
                        break;
                    }
                }
            }
            gv.Focus();
        }
        private void gvFormat()
        {
            // Formatting applies only when rows exist; hdate stays a hidden key column.
            if (gv.Rows.Count > 0)
            {
                gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                gv.Columns["item"].Tag = "ลำดับ:Item";
                gv.Columns["item"].Width = 60;
                gv.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["holdate"].HeaderText = ut.Language == "th" ? "วันที่" : "Date";
                gv.Columns["holdate"].Tag = "วันที่:Date";
                gv.Columns["holdate"].Width = 90;
                gv.Columns["holdate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["holreason"].HeaderText = ut.Language == "th" ? "วันหยุด" : "Holiday";
                gv.Columns["holreason"].Tag = "วันหยุด:Holiday";
                gv.Columns["holreason"].Width = 300;
                //
                gv.Columns["hdate"].Visible = false;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            clearTxt();
            // The edit panel moves up over the hidden grid; btnCancel_Click moves it back.
            panel1.Top = gv.Top;
            gv.Visible = false;
            addedit = "add";
            lbCaption.Text = ut.Language == "th" ? "กำลังเพิ่มข้อมูล" : "Adding...";
            enableTxt(1);
            dtDate.Focus();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Edit keeps the fields loaded by gv_RowEnter and only unlocks them.
            if (gv.Rows.Count > 0)
            {
                panel1.Top = gv.Top;
                gv.Visible = false;
                addedit = "edit";
                lbCaption.Text = ut.Language == "th" ? "กำลังแก้ไขข้อมูล" : "Editing...";
                enableTxt(1);
                dtDate.Focus();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (gv.Rows.Count > 0)
            {
                // There is no in-use check here: after confirming by the reason text, every
                // holiday row on oldcode's day is deleted.
                if (ut.confirm((ut.Language == "th" ? "คุณต้องการลบข้อมูลหรือไม่ [ " : "Do you want to delete ? [ ") + txtName.Text + " ]"))
                {
                    sql = "delete from holiday where cast(holdate as date)='" + oldcode + "'";
                    ut.Execute(sql, 0);
                    getData();
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Formatted with ut.CT as yyyy-MM-dd to match oldcode and the SQL date text.
            string code = dtDate.Value.ToString("yyyy-MM-dd", ut.CT);
            string name = txtName.Text.Trim();
            //
            if (name.Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนชื่อวันหยุดก่อนบันทึกข้อมูล" : "Please fill in the holiday before save...");
                txtName.Focus();
            }
            else if ((addedit == "add" || code != oldcode) && ut.haveData("select top 1 holreason from holiday where cast(holdate as date)='" + code + "'").Length > 0)
            {
                // The duplicate check above runs on add or when an edit moves the date; keeping
                // the same date skips it, so the row doesn't match itself.
                ut.showMsg(ut.Language == "th" ? "วันที่ซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate date...");
                dtDate.Focus();
            }
            else
            {
                if (addedit == "add")
                {
                    sql = "insert into holiday (holdate,holreason) values ('" + code + "',N'" + sqlText(name) + "')";
                }
                else
                {
                    // Moves the row found by the old date to the new date and reason.
                    sql = "update holiday set holdate='" + code + "',holreason=N'" + sqlText(name) + "'";
                    sql += " where cast(holdate as date)='" + oldcode + "'";
                }
                // Only on true from ut.Execute does oldcode take the saved date, so the reload
                // lands on that row.
                if (ut.Execute(sql, 0))
                {
                    oldcode = code;
                    btnCancel_Click(sender, e);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Puts the panel back 3 pixels below the grid.
            panel1.Top = gv.Top + gv.Height + 3;
            gv.Visible = true;
            clearTxt();
            addedit = "";
            lbCaption.Text = ut.Language == "th" ? "ข้อมูลวันหยุดประจำปี" : "Yearly Holidays";
            enableTxt(0);
            // Reloads and reselects oldcode, the saved date after a save or the current row after
            // a plain cancel.
            getData(oldcode);
        }

        private void FrmHoliday_KeyDown(object sender, KeyEventArgs e)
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

        private void FrmHoliday_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus on to the next control as Tab would.
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void gv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // hdate is yyyy-MM-dd text, so ParseExact with ut.CT turns it back into the
                // picker's date while oldcode keeps the text.
                oldcode = gv["hdate", e.RowIndex].Value.ToString();
                dtDate.Value = DateTime.ParseExact(oldcode, "yyyy-MM-dd", ut.CT);
                txtName.Text = gv["holreason", e.RowIndex].Value.ToString();
            }
        }
    }
}
