/*
 * Maintains the shift table through a read-only grid and an edit panel that share one set of
 * fields. On load it inserts the fixed shifts "01" and "99" if they are missing, then fills the
 * grid. Entering a grid row copies that row into the edit fields and records oldcode and oldname.
 * Add and Edit switch to edit mode by setting addedit, hiding the grid and unlocking the fields.
 * Save checks every time field in a fixed order, then checks for duplicates, then runs an insert,
 * or an update that also renames the code in the student and studentshift tables. Cancel, which is
 * also the last step of a successful save, returns to browse mode and reloads the grid on oldcode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TorveLix
{
    public partial class FrmShift : Form
    {
        /// <summary>
        /// Helper passed in by the constructor; every query, message box, language choice and
        /// default time on this form goes through it.
        /// </summary>
        Util ut;
        /// <summary>
        /// Scratch buffer for SQL text shared by all methods; each method overwrites it before use,
        /// so it carries no state between calls.
        /// </summary>
        string sql = "";
        /// <summary>
        /// Mode flag: "" while browsing, "add" or "edit" while the edit panel is active.
        /// FrmShift_KeyDown, enableTxt and btnSave_Click all branch on it.
        /// </summary>
        string addedit = "";
        /// <summary>
        /// Code of the grid row last entered. Delete and the update's WHERE clause target this
        /// value rather than the text box, which lets a user change the code itself. After a
        /// successful save it is set to the saved code, so the reload reselects that row.
        /// </summary>
        string oldcode = "";
        /// <summary>
        /// Description of the grid row last entered; when editing, the name duplicate check runs
        /// only if the typed name differs from this value.
        /// </summary>
        string oldname = "";
        /// <summary>
        /// InitializeComponent must run before the helper is stored; nothing here reads ut until
        /// the Load event.
        /// </summary>
        public FrmShift(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside an N'...' literal, for example
        /// O'Neil becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string sqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        /// <summary>
        /// Centres the function buttons over the grid; with the designer sizes the grid is 498 wide
        /// and the panel 290, so Left = (498 - 290) / 2 = 104.
        /// </summary>
        private void FrmShift_Load(object sender, EventArgs e)
        {
            pnFunction.Left = (gv.Width - pnFunction.Width) / 2;
            //
            sql = "select top 1 shiftcode from shift";
            // A result of length 0 means the table has no rows at all, so the default shift "01"
            // is seeded only into a completely empty table.
            if (ut.haveData(sql).Length == 0)
            {
                // Seeds every time column with fixed values; flgShift and breaktime are not
                // listed, so they are left to the table, and getData reads null there as '0'.
                sql = "insert into shift (shiftcode, shiftname, starttime, endtime, bst, bet, lst, let, est, eet, botst, botet, otst, otet)";
                sql += " values(N'01', N'กะงานปกติ', N'08:00', N'17:00', N'06:00', N'08:00', N'12:01', N'12:30', N'12:02', N'13:00', N'17:30', N'18:00', N'18:00', N'22:00')";
                ut.Execute(sql, 0);
            }
            //
            sql = "select shiftcode from shift where shiftcode=N'99'";
            // Checked apart from the empty-table test, so shift "99" is recreated even when other
            // shifts exist.
            if (ut.haveData(sql).Length == 0)
            {
                sql = "insert into shift (shiftcode, shiftname, starttime, endtime, bst, bet, lst, let, est, eet, botst, botet, otst, otet)";
                sql += " values(N'99', N'กะวันหยุด', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00')";
                ut.Execute(sql, 0);
            }
            //
            addedit = "";
            // Browse mode is set up before getData, so the fields are already read-only when the
            // first row fills them.
            lbCaption.Text = "ข้อมูลกะ";
            enableTxt(0);
            getData();
            //
            ut.changeLange(this);
        }
        /// <summary>
        /// Any value other than 0 selects edit mode. Browse mode locks every field, shows the
        /// Add/Edit/Delete buttons and enables the grid. Edit mode unlocks the fields, shows
        /// Save/Cancel and disables the grid.
        /// </summary>
        private void enableTxt(int en=0)
        {
            if (en == 0)
            {
                txtCode.ReadOnly = true;
                txtName.ReadOnly = true;
                startTime.ReadOnly = true;
                endTime.ReadOnly = true;
                lStartTime.ReadOnly = true;
                lEndTime.ReadOnly = true;
                eStartTime.ReadOnly = true;
                eEndTime.ReadOnly = true;
                bOtStartTime.ReadOnly = true;
                bOtEndTime.ReadOnly = true;
                otStartTime.ReadOnly = true;
                otEndTime.ReadOnly = true;
                pnFunction.Visible = true;
                pnSave.Visible = false;
                gv.Enabled = true;
                cb_shift.Enabled = false;
                //
                txt_break.ReadOnly = true;
                bStartTime.ReadOnly = true;
                bEndTime.ReadOnly = true;
            }
            else
            {
                // At this point txtCode still shows the selected row's code. Editing shift "01" or
                // "99" keeps the code box locked, so those fixed codes cannot be renamed. In add
                // mode the box is always unlocked.
                if (addedit == "edit" && (txtCode.Text == "01" || txtCode.Text == "99"))
                {
                    txtCode.ReadOnly = true;
                }
                else
                {
                    txtCode.ReadOnly = false;
                }
                txtName.ReadOnly = false;
                startTime.ReadOnly = false;
                endTime.ReadOnly = false;
                lStartTime.ReadOnly = false;
                lEndTime.ReadOnly = false;
                eStartTime.ReadOnly = false;
                eEndTime.ReadOnly = false;
                bOtStartTime.ReadOnly = false;
                bOtEndTime.ReadOnly = false;
                otStartTime.ReadOnly = false;
                otEndTime.ReadOnly = false;
                pnFunction.Visible = false;
                pnSave.Visible = true;
                // Disabling the grid while editing stops a row change from firing gv_RowEnter,
                // which would overwrite the fields and oldcode in the middle of an edit.
                gv.Enabled = false;
                cb_shift.Enabled = true;
                //
                txt_break.ReadOnly = false;
                bStartTime.ReadOnly = false;
                bEndTime.ReadOnly = false;
            }

        }
        /// <summary>
        /// Blanks every field, including the break minutes; btnSave_Click later treats an empty
        /// break as "0" and an empty mask as an empty time.
        /// </summary>
        private void clearTxt()
        {
            txtCode.Text = "";
            txtName.Text = "";
            startTime.Text = "";
            endTime.Text = "";
            //
            bStartTime.Text = "";
            bEndTime.Text = "";
            lStartTime.Text = "";
            lEndTime.Text = "";
            eStartTime.Text = "";
            eEndTime.Text = "";
            bOtStartTime.Text = "";
            bOtEndTime.Text = "";
            otStartTime.Text = "";
            otEndTime.Text = "";
            //
            txt_break.Text = "";
        }
        /// <summary>
        /// oc is the shift code to reselect after the reload; an empty string leaves the grid's
        /// default row current.
        /// </summary>
        private void getData(string oc = "")
        {
            // row_number numbers the rows 1, 2, 3... in shiftcode order for the visible item
            // column. The final ORDER BY uses the same key, so the numbers run down the grid in
            // sequence.
            sql = "select row_number() over (order by shiftcode) as item,";
            sql += "shiftcode,shiftname,starttime,endtime,";
            // isnull turns a null time column into '' and a null flgShift or breaktime into '0'.
            // This is why gv_RowEnter can call ToString on these cells and load a blank or "0"
            // into the fields.
            sql += "isnull(bst,'') as bstarttime,isnull(bet,'') as bendtime,";
            sql += "isnull(lst,'') as lstarttime,isnull(let,'') as lendtime,";
            sql += "isnull(est,'') as estarttime,isnull(eet,'') as eendtime,";
            sql += "isnull(botst,'') as botstarttime,isnull(botet,'') as botendtime,";
            sql += "isnull(otst,'') as otstarttime,isnull(otet,'') as otendtime,";
            sql += "isnull(flgShift,'0') as flgShift,";
            sql += "isnull(breaktime,'0') as breaktime ";
            //
            sql += " from shift";
            sql += " order by shiftcode";
            // The columns bound to the grid take their names from the SQL aliases, and gvFormat
            // and gv_RowEnter look columns up by exactly those names.
            DataTable dt = ut.getTable(sql);
            gv.DataSource = dt;
            // Must follow the binding because it formats the columns the binding just created.
            gvFormat();
            //
            if (oc.Length > 0)
            {
                // A null table adds no rows to search, so the reselect loop is skipped.
                if (dt != null)
                {
                    // Linear search for the first row whose shiftcode equals oc. Making that row
                    // current moves the grid onto it, which raises RowEnter and refills the edit
                    // fields and oldcode from the saved data.
                    int cntrow = gv.Rows.Count;
                    for (int i = 0; i < cntrow; i++)
                    {
                        if (gv["shiftcode", i].Value.ToString() == oc)
                        {
                            gv.Rows[i].Selected = true;
                            gv.CurrentCell = gv.Rows[i].Cells["shiftcode"];
                            break;
                        }
                    }
                }
            }
            //
            gv.Focus();
            // Focus returns to the grid so the F2, F3 and F4 keys act on the list at once.
            gv.Select();
            if (dt != null)
            {
                dt.Dispose();
            }
            dt = null;
        }
        /// <summary>
        /// Does nothing when the grid has no rows, so an empty table leaves the raw column names as
        /// headers. Each visible column gets a header in the current language, and its Tag holds
        /// both captions joined by a colon.
        /// </summary>
        private void gvFormat()
        {
            int cntrow = gv.Rows.Count;
            if (cntrow > 0)
            {
                gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                gv.Columns["item"].Tag = "ลำดับ:Item";
                gv.Columns["item"].Width = 60;
                gv.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["shiftcode"].HeaderText = ut.Language == "th" ? "รหัส" : "Code";
                gv.Columns["shiftcode"].Tag = "รหัส:Code";
                gv.Columns["shiftcode"].Width = 60;
                //
                gv.Columns["shiftname"].HeaderText = ut.Language == "th" ? "คำอธิบาย" : "Description";
                gv.Columns["shiftname"].Tag = "คำอธิบาย:Description";
                gv.Columns["shiftname"].Width = 130;
                //
                gv.Columns["starttime"].HeaderText = ut.Language == "th" ? "เริ่มกะ" : "Start Time";
                gv.Columns["starttime"].Tag = "เริ่มกะ:Start Time";
                gv.Columns["starttime"].Width = 70;
                gv.Columns["starttime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["endtime"].HeaderText = ut.Language == "th" ? "จบกะ" : "End Time";
                gv.Columns["endtime"].Tag = "จบกะ:End Time";
                gv.Columns["endtime"].Width = 70;
                gv.Columns["endtime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //
                gv.Columns["bstarttime"].Visible = false;
                gv.Columns["bendtime"].Visible = false;
                //
                gv.Columns["lstarttime"].Visible = false;
                gv.Columns["lendtime"].Visible = false;
                //
                gv.Columns["estarttime"].Visible = false;
                gv.Columns["eendtime"].Visible = false;
                //
                gv.Columns["botstarttime"].Visible = false;
                gv.Columns["botendtime"].Visible = false;
                //
                gv.Columns["otstarttime"].Visible = false;
                gv.Columns["otendtime"].Visible = false;
                //
                gv.Columns["flgShift"].Visible = false;
                gv.Columns["breaktime"].Visible = false;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the fields and moves the edit panel up to the grid's top while hiding the grid,
        /// so the panel takes the grid's place. addedit is set to "add" before enableTxt(1) so the
        /// code box is left unlocked. The start and end times come from the helper's defaults;
        /// lunch defaults to 12:00 to 13:00 and the break to 0 minutes.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            clearTxt();
            panel1.Visible = true;
            panel1.Top = gv.Top;
            gv.Visible = false;
            addedit = "add";
            lbCaption.Text = ut.Language == "th" ? "กำลังเพิ่มข้อมูล" : "Adding...";
            //
            startTime.Text = ut.starttime;
            endTime.Text = ut.endtime;
            enableTxt(1);
            //
            lStartTime.Text = "12:00";
            lEndTime.Text = "13:00";
            //
            txt_break.Text = "0";
            //
            txtCode.Focus();
        }

        /// <summary>
        /// Does nothing when the grid is empty. It keeps the values gv_RowEnter loaded. addedit is
        /// set before enableTxt(1) so the lock on codes "01" and "99" applies.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gv.Rows.Count > 0)
            {
                panel1.Visible = true;
                panel1.Top = gv.Top;
                gv.Visible = false;
                addedit = "edit";
                lbCaption.Text = ut.Language == "th" ? "กำลังแก้ไขข้อมูล" : "Editing...";
                enableTxt(1);
                //
                txtCode.Focus();
            }
        }

        /// <summary>
        /// Refuses codes "01" and "99"; in browse mode txtCode holds the same value as oldcode
        /// because gv_RowEnter sets both. Otherwise it checks whether any student row uses the
        /// code, asks for confirmation, deletes by oldcode and reloads without a code to reselect.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (gv.Rows.Count > 0)
            {
                if (txtCode.Text == "01" || txtCode.Text == "99")
                {
                    ut.showMsg2((ut.Language == "th" ? "รหัสนี้ถูกสร้างโดยระบบไม่อนุญาตให้ลบ..." : "This code is generated by system so do not allow to be deleted..."));
                    gv.Focus();
                }
                else
                {
                    // Any student row that still refers to the shift blocks the delete; the
                    // message names oldcode.
                    sql = "select top 1 shiftcode from student where shiftcode=N'" + sqlText(oldcode) + "'";
                    if (ut.haveData(sql).Length > 0)
                    {
                        ut.showMsg((ut.Language == "th" ? "มีการนำรหัสกะ " : "This code ") + oldcode + (ut.Language == "th" ? " ไปใช้งานแล้ว\nจึงไม่อนุญาตให้ลบรายการนี้..." : " is in use\nDo not allow to delete it"));
                        gv.Focus();
                    }
                    else
                    {
                        if (ut.confirm((ut.Language == "th" ? "คุณต้องการลบข้อมูลหรือไม่ [ " : "Do you want to delete ? [ ") + txtName.Text + " ]"))
                        {
                            sql = "delete from shift where shiftcode=N'" + sqlText(oldcode) + "'";
                            ut.Execute(sql, 0);
                            //
                            getData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects and trims every field, validates the times, checks that code and name are
        /// given, checks for duplicates, then runs a single SQL batch. Any failing check shows a
        /// message, focuses the field concerned and stays in edit mode.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text;
            string name = txtName.Text;
            string st = startTime.Text.Trim();
            string et = endTime.Text.Trim();
            string bst = bStartTime.Text.Trim();
            string bet = bEndTime.Text.Trim();
            string lst = lStartTime.Text.Trim();
            string let = lEndTime.Text.Trim();
            string est = eStartTime.Text.Trim();
            string eet = eEndTime.Text.Trim();
            string botst = bOtStartTime.Text.Trim();
            string botet = bOtEndTime.Text.Trim();
            string otst = otStartTime.Text.Trim();
            string otet = otEndTime.Text.Trim();
            string txtbreak = txt_break.Text.Trim();
            string flgShift = "0";
            //
            if (cb_shift.Checked) flgShift = "1";
            // A blank 00:00 mask reads as ":" after trimming; each such field is saved as an empty
            // string.
            if (st == ":") st = "";
            if (et == ":") et = "";
            if (bst == ":") bst = "";
            if (bet == ":") bet = "";
            // A blank lunch range falls back to 12:00 and 13:00 instead of being saved empty,
            // matching the defaults set in btnAdd_Click.
            if (lst == ":") lst = "12:00";
            if (let == ":") let = "13:00";
            if (est == ":") est = "";
            if (eet == ":") eet = "";
            if (botst == ":") botst = "";
            if (botet == ":") botet = "";
            if (otst == ":") otst = "";
            if (otet == ":") otet = "";
            // A blank break field is saved as 0 minutes.
            if (txtbreak == string.Empty) txtbreak = "0";
            //
            string errmsg = ut.Language == "th" ? "กรุณาป้อนเวลาให้อยู่ในรูป hh:mm เช่น 07:05 หรือ 18:00" : "Please input time in format hh:mm as 07:05 or 18:00";
            //
            if (st.Length > 0 && st.Length < 5)
            {
                // Example: typing only "08:5" leaves a length of 4, which is neither empty nor a
                // full hh:mm value, so the format message is shown.
                ut.showMsg(errmsg);
                startTime.Focus();
            }
            else
            {
                // Once the length passes, chkTimeVal checks the value; a blank field passes the
                // length test and reaches chkTimeVal as an empty string. The same two-step check
                // then repeats for each field in a fixed order, and the first failure stops the
                // save.
                if (!ut.chkTimeVal(st))
                {
                    ut.showMsg(ut.Language == "th" ? "ชั่วโมงต้องไม่เกิน 23 และ นาทีต้องไม่เกิน 59" : "Invalid hour (Max=23) or minute (Max=59)");
                    startTime.Focus();
                }
                else
                {
                    if (et.Length > 0 && et.Length < 5)
                    {
                        ut.showMsg(errmsg);
                        endTime.Focus();
                    }
                    else
                    {
                        if (!ut.chkTimeVal(et))
                        {
                            ut.showMsg(ut.Language == "th" ? "ชั่วโมงต้องไม่เกิน 23 และ นาทีต้องไม่เกิน 59" : "Invalid hour (Max=23) or minute (Max=59)");
                            endTime.Focus();
                        }
                        else
                        {
                            if (bst.Length > 0 && bst.Length < 5)
                            {
                                ut.showMsg(errmsg);
                                bStartTime.Focus();
                            }
                            else
                            {
                                if (!ut.chkTimeVal(bst))
                                {
                                    ut.showMsg(ut.Language == "th" ? "ชั่วโมงต้องไม่เกิน 23 และ นาทีต้องไม่เกิน 59" : "Invalid hour (Max=23) or minute (Max=59)");
                                    bStartTime.Focus();
                                }
                                else
                                {
                                    if (bet.Length > 0 && bet.Length < 5)
                                    {
                                        ut.showMsg(errmsg);
                                        bEndTime.Focus();
                                    }
                                    else
                                    {
                                        if (!ut.chkTimeVal(bet))
                                        {
                                            ut.showMsg(ut.Language == "th" ? "ชั่วโมงต้องไม่เกิน 23 และ นาทีต้องไม่เกิน 59" : "Invalid hour (Max=23) or minute (Max=59)");
                                            bEndTime.Focus();
                                        }
                                        else
                                        {
                                            // The lunch fields can never be blank here because of
                                            // the 12:00 and 13:00 fallback, so only the format and
                                            // range checks apply to them.
                                            if (lst.Length > 0 && lst.Length < 5)
                                            {
                                                ut.showMsg(errmsg);
                                                lStartTime.Focus();
                                            }
                                            else
                                            {
                                                if (!ut.chkTimeVal(lst))
                                                {
                                                    ut.showMsg(ut.Language == "th" ? "ชั่วโมงต้องไม่เกิน 23 และ นาทีต้องไม่เกิน 59" : "Invalid hour (Max=23) or minute (Max=59)");
                                                    lStartTime.Focus();
                                                }
                                                else
                                                {
                                                    if (let.Length > 0 && let.Length < 5)
                                                    {
                                                        ut.showMsg(errmsg);
                                                        lEndTime.Focus();
                                                    }
                                                    else
                                                    {
                                                        if (!ut.chkTimeVal(let))
                                                        {
                                                            ut.showMsg(ut.Language == "th" ? "ชั่วโมงต้องไม่เกิน 23 และ นาทีต้องไม่เกิน 59" : "Invalid hour (Max=23) or minute (Max=59)");
                                                            lEndTime.Focus();
                                                        }
                                                        else
                                                        {
                                                            if (est.Length > 0 && est.Length < 5)
                                                            {
                                                                ut.showMsg(errmsg);
                                                                eStartTime.Focus();
                                                            }
                                                            else
                                                            {
                                                                if (!ut.chkTimeVal(est))
                                                                {
                                                                    ut.showMsg(ut.Language == "th" ? "ชั่วโมงต้องไม่เกิน 23 และ นาทีต้องไม่เกิน 59" : "Invalid hour (Max=23) or minute (Max=59)");
                                                                    eStartTime.Focus();
                                                                }
                                                                else
                                                                {
                                                                    if (eet.Length > 0 && eet.Length < 5)
                                                                    {
                                                                        ut.showMsg(errmsg);
                                                                        eEndTime.Focus();
                                                                    }
                                                                    else
                                                                    {
                                                                        if (!ut.chkTimeVal(eet))
                                                                        {
                                                                            ut.showMsg(ut.Language == "th" ? "ชั่วโมงต้องไม่เกิน 23 และ นาทีต้องไม่เกิน 59" : "Invalid hour (Max=23) or minute (Max=59)");
                                                                            eEndTime.Focus();
                                                                        }
                                                                        else
                                                                        {
                                                                            // The OT window fields follow the same pattern;
                                                                            // every one must pass before the code and name
                                                                            // checks are reached.
                                                                            if (botst.Length > 0 && botst.Length < 5)
                                                                            {
                                                                                ut.showMsg(errmsg);
                                                                                bOtStartTime.Focus();
                                                                            }
                                                                            else
                                                                            {
                                                                                if (!ut.chkTimeVal(botst))
                                                                                {
                                                                                    ut.showMsg(ut.Language == "th" ? "ชั่วโมงต้องไม่เกิน 23 และ นาทีต้องไม่เกิน 59" : "Invalid hour (Max=23) or minute (Max=59)");
                                                                                    bOtStartTime.Focus();
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (botet.Length > 0 && botet.Length < 5)
                                                                                    {
                                                                                        ut.showMsg(errmsg);
                                                                                        bOtEndTime.Focus();
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (!ut.chkTimeVal(botet))
                                                                                        {
                                                                                            ut.showMsg(ut.Language == "th" ? "ชั่วโมงต้องไม่เกิน 23 และ นาทีต้องไม่เกิน 59" : "Invalid hour (Max=23) or minute (Max=59)");
                                                                                            bOtEndTime.Focus();
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (otst.Length > 0 && otst.Length < 5)
                                                                                            {
                                                                                                ut.showMsg(errmsg);
                                                                                                otStartTime.Focus();
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (!ut.chkTimeVal(otst))
                                                                                                {
                                                                                                    ut.showMsg(ut.Language == "th" ? "ชั่วโมงต้องไม่เกิน 23 และ นาทีต้องไม่เกิน 59" : "Invalid hour (Max=23) or minute (Max=59)");
                                                                                                    otStartTime.Focus();
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (otet.Length > 0 && otet.Length < 5)
                                                                                                    {
                                                                                                        ut.showMsg(errmsg);
                                                                                                        otEndTime.Focus();
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (!ut.chkTimeVal(otet))
                                                                                                        {
                                                                                                            ut.showMsg(ut.Language == "th" ? "ชั่วโมงต้องไม่เกิน 23 และ นาทีต้องไม่เกิน 59" : "Invalid hour (Max=23) or minute (Max=59)");
                                                                                                            otEndTime.Focus();
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            // txt records which field gets focus when dup is
                                                                                                            // set; strsql collects the insert or update batch
                                                                                                            // that runs only when dup stays false.
                                                                                                            string msg = "";
                                                                                                            string strsql = "";
                                                                                                            TextBox txt = null;
                                                                                                            bool dup = false;
                                                                                                            //
                                                                                                            if (code.Length == 0)
                                                                                                            {
                                                                                                                // Code and name are required, and they are checked
                                                                                                                // only after all time fields have passed.
                                                                                                                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนรหัสก่อนบันทึกข้อมูล" : "Please fill in the code before save...");
                                                                                                                txtCode.Focus();
                                                                                                            }
                                                                                                            else if (name.Length == 0)
                                                                                                            {
                                                                                                                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนคำอธิบายกะก่อนบันทึกข้อมูล" : "Please fill in description before save...");
                                                                                                                txtName.Focus();
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                //ตรวจสอบ dup
                                                                                                                sql = "select top 1 shiftcode,shiftname from shift where shiftcode=N'" + sqlText(code) + "' or shiftname=N'" + sqlText(name) + "'";
                                                                                                                // In add mode a row matching either the code or the
                                                                                                                // name counts as a duplicate. In edit mode only the
                                                                                                                // code is looked up here, because the row being
                                                                                                                // edited would always match its own name; the name
                                                                                                                // is checked separately below.
                                                                                                                if (addedit == "edit")
                                                                                                                {
                                                                                                                    sql = "select top 1 shiftcode,shiftname from shift where shiftcode=N'" + sqlText(code) + "'";
                                                                                                                }
                                                                                                                // The following branches treat any non-null table as
                                                                                                                // "a matching row exists".
                                                                                                                DataTable dt = ut.getTable(sql);
                                                                                                                //
                                                                                                                if (addedit == "add")
                                                                                                                {
                                                                                                                    // A hit on either code or name rejects the new
                                                                                                                    // shift, and the message focuses the code box in
                                                                                                                    // both cases.
                                                                                                                    if (dt != null)
                                                                                                                    {
                                                                                                                        dup = true;
                                                                                                                        //
                                                                                                                        msg = ut.Language == "th" ? "ข้อมูลซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate data...";
                                                                                                                        txt = txtCode;
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        // The new row also stores flgShift and the break
                                                                                                                        // minutes, which the seeded rows from the Load event
                                                                                                                        // leave out.
                                                                                                                        strsql = "insert into shift (shiftcode,shiftname,starttime,endtime,bst,bet,lst,let,est,eet,botst,botet,otst,otet,flgShift,breaktime)";
                                                                                                                        strsql += " values (N'" + sqlText(code) + "',N'" + sqlText(name) + "',N'" + st + "',N'" + et + "',N'" + bst + "',N'";
                                                                                                                        strsql += bet + "',N'" + lst + "',N'" + let + "',N'" + est + "',N'" + eet + "',N'";
                                                                                                                        strsql += botst + "',N'" + botet + "',N'" + otst + "',N'" + otet + "',N'" + flgShift + "',N'" + sqlText(txtbreak) + "'";
                                                                                                                        strsql += ")";
                                                                                                                    }
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    // Finding the code while it still equals oldcode
                                                                                                                    // means the lookup found the row being edited, which
                                                                                                                    // is not a duplicate. Only a changed code that
                                                                                                                    // already exists is rejected.
                                                                                                                    if ((dt != null) && (oldcode != code))
                                                                                                                    {
                                                                                                                        dup = true;
                                                                                                                        //
                                                                                                                        msg = ut.Language == "th" ? "รหัสข้อมูลซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate data...";
                                                                                                                        txt = txtCode;
                                                                                                                    }
                                                                                                                    //
                                                                                                                    if (!dup)
                                                                                                                    {
                                                                                                                        // The name is checked only when it was changed.
                                                                                                                        // Renaming shift A to the description of shift B
                                                                                                                        // sets dup and focuses the name box.
                                                                                                                        if (oldname != name)
                                                                                                                        {
                                                                                                                            sql = "select top 1 shiftname from shift where shiftname=N'" + sqlText(name) + "'";
                                                                                                                            //
                                                                                                                            dt = ut.getTable(sql);
                                                                                                                            if (dt != null)
                                                                                                                            {
                                                                                                                                dup = true;
                                                                                                                                //
                                                                                                                                msg = ut.Language == "th" ? "คำอธิบายข้อมูลซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate description....";
                                                                                                                                txt = txtName;
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                    //
                                                                                                                    strsql = "update shift set shiftcode=N'" + sqlText(code) + "',shiftname=N'" + sqlText(name) + "',starttime=N'" + st + "',endtime=N'" + et + "'";
                                                                                                                    // The update text is built even when dup is set, but
                                                                                                                    // it is executed only in the branch where dup is
                                                                                                                    // false.
                                                                                                                    strsql += ",bst=N'" + bst + "',bet=N'" + bet + "',lst=N'" + lst + "',let=N'" + let + "',est=N'" + est + "'";
                                                                                                                    strsql += ",eet=N'" + eet + "',botst=N'" + botst + "',botet=N'" + botet + "',otst=N'" + otst + "',otet=N'" + otet + "',flgShift=N'" + flgShift + "',breaktime=N'" + sqlText(txtbreak) + "'";
                                                                                                                    // The row is matched on oldcode, so the code column
                                                                                                                    // itself can be changed; for example, editing "05"
                                                                                                                    // into "06" updates the row whose code is "05".
                                                                                                                    strsql += " where shiftcode=N'" + sqlText(oldcode) + "'";
                                                                                                                    strsql += ";";
                                                                                                                    // In the same batch, student and studentshift rows
                                                                                                                    // still pointing at the old code are moved to the
                                                                                                                    // new one; when the code is unchanged these updates
                                                                                                                    // set the same value.
                                                                                                                    strsql += "update student set shiftcode=N'" + sqlText(code) + "' where shiftcode=N'" + sqlText(oldcode) + "'";
                                                                                                                    strsql += ";";
                                                                                                                    strsql += "update studentshift set shiftcode=N'" + sqlText(code) + "' where shiftcode=N'" + sqlText(oldcode) + "'";
                                                                                                                }
                                                                                                                if (dup)
                                                                                                                {
                                                                                                                    ut.showMsg(msg);
                                                                                                                    txt.Focus();
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    // Only a successful Execute leaves edit mode. On
                                                                                                                    // failure the form stays in edit mode with the
                                                                                                                    // user's input intact.
                                                                                                                    if (ut.Execute(strsql, 0))
                                                                                                                    {
                                                                                                                        // Storing the saved code makes the reload inside
                                                                                                                        // btnCancel_Click reselect the row just inserted or
                                                                                                                        // edited.
                                                                                                                        oldcode = code;
                                                                                                                        btnCancel_Click(sender, e);
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the edit panel back below the grid (with the designer sizes 39 + 289 + 3 = 332),
        /// shows the grid again, clears the mode and locks the fields. The reload on oldcode then
        /// refills the fields from the stored row, which discards any unsaved edits.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            panel1.Top = gv.Top + gv.Height + 3;
            gv.Visible = true;
            clearTxt();
            addedit = "";
            lbCaption.Text = ut.Language == "th" ? "ข้อมูลกะ" : "Shifts";
            enableTxt(0);
            getData(oldcode);
        }

        /// <summary>
        /// Upper-cases the code after each key. Resetting Text would move the caret, so the caret
        /// position is saved first and restored afterwards.
        /// </summary>
        private void txtCode_KeyUp(object sender, KeyEventArgs e)
        {
            int curpos = txtCode.SelectionStart;
            txtCode.Text = txtCode.Text.ToUpper();
            txtCode.SelectionStart = curpos;
        }


        /// <summary>
        /// Runs before the focused control gets the key because the form has KeyPreview set. Browse
        /// mode maps Esc, F2, F3 and F4 to close, add, edit and delete; edit mode maps Esc to
        /// cancel and F9 to save. KeyData includes modifier keys, so for example Shift+F2 matches
        /// nothing.
        /// </summary>
        private void FrmShift_KeyDown(object sender, KeyEventArgs e)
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

        private void FrmShift_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is turned into Tab so the user can move from field to field with the Enter
            // key.
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// A negative row index is ignored. The fields are cleared first so that no value from the
        /// previous row is left over, then filled from the row, including the hidden columns.
        /// oldcode and oldname are recorded here for delete, update and the duplicate checks.
        /// </summary>
        private void gv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                clearTxt();
                //
                oldcode = gv["shiftcode", e.RowIndex].Value.ToString();
                txtCode.Text = oldcode;
                //
                oldname = gv["shiftname", e.RowIndex].Value.ToString();
                txtName.Text = oldname;
                //
                startTime.Text = (gv["starttime", e.RowIndex].Value).ToString();
                endTime.Text = (gv["endtime", e.RowIndex].Value).ToString();
                bStartTime.Text = (gv["bstarttime", e.RowIndex].Value).ToString();
                bEndTime.Text = (gv["bendtime", e.RowIndex].Value).ToString();
                lStartTime.Text = (gv["lstarttime", e.RowIndex].Value).ToString();
                lEndTime.Text = (gv["lendtime", e.RowIndex].Value).ToString();
                eStartTime.Text = (gv["estarttime", e.RowIndex].Value).ToString();
                eEndTime.Text = (gv["eendtime", e.RowIndex].Value).ToString();
                bOtStartTime.Text = (gv["botstarttime", e.RowIndex].Value).ToString();
                bOtEndTime.Text = (gv["botendtime", e.RowIndex].Value).ToString();
                otStartTime.Text = (gv["otstarttime", e.RowIndex].Value).ToString();
                otEndTime.Text = (gv["otendtime", e.RowIndex].Value).ToString();
                // Any stored value other than "1" leaves the overnight checkbox unchecked; getData
                // supplies '0' when the column is null.
                if (gv["flgShift", e.RowIndex].Value.ToString() == "1")
                {
                    cb_shift.Checked = true;
                }
                else
                {
                    cb_shift.Checked = false;
                }
                //
                txt_break.Text = gv["breaktime", e.RowIndex].Value.ToString();
            }

        }

        /// <summary>
        /// Shared Enter handler for most of the masked time boxes: it puts the caret at the first
        /// mask position so typing overwrites from the start.
        /// </summary>
        private void startTime_Enter(object sender, EventArgs e)
        {
            ((MaskedTextBox)sender).SelectionStart = 0;
            SendKeys.Send("{Home}");
        }

        /// <summary>
        /// Handles only the end time box and always acts on endTime, whatever the sender is.
        /// </summary>
        private void endTime_Enter(object sender, EventArgs e)
        {
            endTime.SelectionStart = 0;
            SendKeys.Send("{Home}");
        }

        private void startTime_MouseClick(object sender, MouseEventArgs e)
        {
            // BeginInvoke queues the select-all so it runs after the click has been handled,
            // rather than being undone by the caret placement of that same click.
            this.BeginInvoke(new Action(() =>
            {
                ut.SetMaskedTextBoxSelectAll((MaskedTextBox)sender);
            }));
            ((MaskedTextBox)sender).Focus();
        }

        /// <summary>
        /// Blocks every key except control keys such as Backspace, digits and the period, so the
        /// break field accepts only numbers typed by key.
        /// </summary>
        private void txt_break_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
    }
}
