/*
 * Removes the fingerprint enrollments of selected employees from the attendance machines the user
 * flags. On load, the employee grid is filled by getEmp and the machine grid by a Machine query
 * whose series depends on FrmMachine.ckes; that query adds a status column and a delete flag
 * column. Typing in the search box reruns getEmp on every change. btnDel_Click checks that at
 * least one machine is flagged, asks for confirmation twice and then a password. It then walks the
 * flagged machines, looks up each selected employee's finger numbers in studentmachine, and
 * deletes them one by one through SBXPCDLL or FKAttendDLL.
 */
using sbxpc;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TorveLix
{
    public partial class FrmDelRegister : Form
    {
        /// <summary>
        /// Database helper passed in by the caller; every query, message box, confirmation and
        /// language switch on this form goes through it.
        /// </summary>
        private Util ut = null;
        /// <summary>
        /// Shared scratch buffer for SQL text: getEmp, the load handler and the delete loop each
        /// rebuild it from scratch before using it.
        /// </summary>
        private String sql = "";

        public FrmDelRegister(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Turns a value into text for a single-quoted SQL literal by doubling each apostrophe, so
        /// O'Neil becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string sqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rebinds gvEmp to all student rows, numbered by enrollnumber, with null code, name and
        /// level shown as empty strings. An empty search string leaves out the where clause;
        /// otherwise the text must appear in code, name, the studentnamee column, level or
        /// enrollnumber.
        /// </summary>
        private void getEmp(string ts = "")
        {
            sql = "select row_number() over (order by enrollnumber) as item,enrollnumber,isnull(studentcode,'') as studentcode,isnull(studentname,'') as studentname,isnull(levelcode,'') as levelcode";
            sql += " from student";
            if (ts.Length > 0)
            {
                ts = sqlText(ts);
                // The N prefix makes the pattern a Unicode literal, so Thai search text matches
                // the name columns.
                sql += " where (studentcode like N'%" + ts + "%' ";
                sql += " or studentname like N'%" + ts + "%' ";
                sql += " or studentnamee like N'%" + ts + "%' ";
                sql += " or levelcode like N'%" + ts + "%' ";
                sql += " or enrollnumber like '%" + ts + "%')";
            }
            sql += " order by enrollnumber";
            // The grid binds to whatever getTable returns, so a failed query leaves the grid with
            // no source.
            gvEmp.DataSource = ut.getTable(sql, 3000, false, false);
        }

        /// <summary>
        /// Sets up the SDK, applies the user's language, and fills both grids. The caller must set
        /// this form's Tag to a machine number before showing it, because Tag.ToString() here and
        /// in btnDel_Click would throw on null.
        /// </summary>
        private void FrmDelRegister_Load(object sender, EventArgs e)
        {
            sbxpc.SBXPCDLL.DotNET();
            sbxpc.SBXPCDLL._DisableTranseiveCallback(); //-----สำหรับเครื่อง  sbx cloud ต้อง disable การตรวจสอบและโต้ตอบ Callback พารามิเตอร์
            this.ut.changeLange(this);  //------change Language

            lbMachine.Text += " " + this.Tag.ToString();
            this.getEmp("");    //------get Emp ทั้งหมด
            // Column captions are set only when rows came back; with no students, the grid keeps
            // its raw column names.
            if (gvEmp.Rows.Count > 0)
            {
                gvEmp.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gvEmp.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                // Each column Tag holds the Thai and the English caption separated by a colon.
                gvEmp.Columns["item"].Tag = "ลำดับ:Item";
                gvEmp.Columns["item"].Width = 70;
                gvEmp.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gvEmp.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "เลขที่พนง." : "Enroll#";
                gvEmp.Columns["enrollnumber"].Tag = "เลขที่พนง.:Enroll#";
                gvEmp.Columns["enrollnumber"].Width = 90;
                gvEmp.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gvEmp.Columns["studentcode"].HeaderText = ut.Language == "th" ? "รหัสพนง." : "Emp.Code";
                gvEmp.Columns["studentcode"].Tag = "รหัสพนง.:Emp.Code";
                gvEmp.Columns["studentcode"].Width = 90;
                gvEmp.Columns["studentcode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gvEmp.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อพนง." : "Emย.Name";
                gvEmp.Columns["studentname"].Tag = "ชื่อพนง.:Emp.Name";
                gvEmp.Columns["studentname"].Width = 150;

                gvEmp.Columns["levelcode"].HeaderText = ut.Language == "th" ? "แผนก" : "Dept.";
                gvEmp.Columns["levelcode"].Tag = "แผนก:Dept.";
                gvEmp.Columns["levelcode"].Width = 90;
            }


            // ckes 0 selects series "S" and ckes 1 selects series "H"; any other value leaves k
            // empty, so only machines with an empty series string are listed.
            String k = "";
            if (FrmMachine.ckes == 0)
            {
                k = "S";
            }
            else if (FrmMachine.ckes == 1)   // SBox
            {
                k = "H";
            }

            sql = "select machineno,isnull(machinename,'') as machinename,isnull(ip,'') as ip,isnull(port,'') as port,isnull(password,'0') as password,";
            sql += "'Disconnect' as constatus,";
            // constatus starts as the text "Disconnect" and delflg as bit false, so every machine
            // starts unflagged and shown as disconnected.
            sql += "convert(bit,'0') as delflg from Machine where series = '" + k + "' order by machineno";
            DataTable dt = ut.getTable(sql, 3000, false, false);

            if (dt != null)
            {
                // Opening these two columns for writes lets the click handler toggle delflg and
                // the delete loop write connection status into constatus.
                dt.Columns["constatus"].ReadOnly = false;
                dt.Columns["delflg"].ReadOnly = false;
            }

            gvMachine.DataSource = dt;

            if (dt != null && gvMachine.Rows.Count > 0)
            {
                gvMachine.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // The password stays in the row for FK_ConnectNet but is hidden from view.
                gvMachine.Columns["password"].Visible = false;

                gvMachine.Columns["machineno"].HeaderText = ut.Language == "th" ? "เลขที่เครื่อง" : "Machine#";
                gvMachine.Columns["machineno"].Tag = "เลขที่เครื่อง:Machine#";
                gvMachine.Columns["machineno"].Width = 70;
                gvMachine.Columns["machineno"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gvMachine.Columns["machinename"].HeaderText = ut.Language == "th" ? "ชื่อเครื่อง" : "Description";
                gvMachine.Columns["machinename"].Tag = "ชื่อเครื่อง:Description";
                gvMachine.Columns["machinename"].Width = 100;

                gvMachine.Columns["port"].HeaderText = "Port";


                gvMachine.Columns["ip"].HeaderText = "IP Address";
                gvMachine.Columns["ip"].Tag = "IP Address:IP Address";
                gvMachine.Columns["ip"].Width = 110;
                gvMachine.Columns["ip"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gvMachine.Columns["port"].HeaderText = "Port";
                gvMachine.Columns["port"].Tag = "Port:Port";
                gvMachine.Columns["port"].Width = 50;
                gvMachine.Columns["port"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gvMachine.Columns["constatus"].HeaderText = ut.Language == "th" ? "สถานะ" : "Status";
                gvMachine.Columns["constatus"].Tag = "สถานะ:Status";
                gvMachine.Columns["constatus"].Width = 90;

                gvMachine.Columns["delflg"].HeaderText = ut.Language == "th" ? "ลบที่เครื่องนี้" : "Delete here";
                gvMachine.Columns["delflg"].Tag = "ลบที่เครื่องนี้:Delete here";
                gvMachine.Columns["delflg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gvMachine.Columns["delflg"].ReadOnly = false;
            }
        }

        /// <summary>
        /// Colours the status cell green when its text is exactly "Connect" (black otherwise) and
        /// makes it bold 12 pt. The colour is updated only while the delete column formats, but the
        /// bold font is checked on every cell of the row.
        /// </summary>
        private void gvMachine_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (gvMachine.Columns[e.ColumnIndex].Name == "delflg")   //---- ลบ
            {
                gvMachine["constatus", e.RowIndex].Style.ForeColor = gvMachine["constatus", e.RowIndex].Value.ToString() == "Connect" ? Color.Green : Color.Black;
            }
            if (gvMachine["constatus", e.RowIndex].Value.ToString() == "Connect")
            {
                gvMachine["constatus", e.RowIndex].Style.Font = new Font(this.Font.FontFamily, 12, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Toggles a machine's delete flag when its checkbox is clicked: a current value of True
        /// writes 0, anything else writes 1, and the bit column stores these as False and True.
        /// </summary>
        private void gvMachine_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (gvMachine.Columns[e.ColumnIndex].Name == "delflg")   //---- ลบ
            {
                gvMachine["delflg", e.RowIndex].Value = gvMachine["delflg", e.RowIndex].Value.ToString() == "True" ? 0 : 1;
            }
        }

        /// <summary>
        /// A hand cursor over the delete column shows it is clickable; any other cell restores the
        /// default cursor.
        /// </summary>
        private void gvMachine_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (gvMachine.Columns[e.ColumnIndex].Name == "delflg")   //---- ลบ
            {
                gvMachine.Cursor = Cursors.Hand;
            }
            else
            {
                gvMachine.Cursor = Cursors.Default;
            }
        }

        private void FrmDelRegister_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key code 27 is Escape; KeyPreview is on, so this fires even when a grid has focus.
            if (e.KeyChar == 27) this.Close();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Clearing the text fires TextChanged, which reloads the full employee list.
            txtSearch.Text = "";
            txtSearch.Focus();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Moving the caret to the end keeps typing continuous after the grid reload.
            int charCode = txtSearch.Text.Length;
            txtSearch.SelectionStart = charCode;
            getEmp(txtSearch.Text);
        }

        /// <summary>
        /// Runs a FrmScatch window with its own message loop on the calling thread; Application.Run
        /// blocks until that window closes.
        /// </summary>
        private void Splash()
        {
            FrmScatch frm = new FrmScatch(ut);  //---- Splash 
            Application.Run(frm);
        }

        /// <summary>
        /// Flow: validate, confirm twice, check the password, then process each flagged machine in
        /// grid order. Only rows selected in gvEmp at click time are deleted. Progress goes to
        /// lbEmpCaption, and DoEvents lets the label repaint during the blocking SDK calls.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            sbxpc.SBXPCDLL.DotNET();
            sbxpc.SBXPCDLL._DisableTranseiveCallback(); //-----สำหรับเครื่อง  sbx cloud ต้อง disable การตรวจสอบและโต้ตอบ Callback พารามิเตอร์
            if (gvMachine.Rows.Count == 0) return;
            Int32 s = 0;
            foreach (DataGridViewRow r in gvMachine.Rows)
            {
                // Stops at the first flagged machine; s only records whether any was found.
                if (r.Cells["delflg"].Value.ToString().ToLower() == "true")
                {
                    s = 1;
                    break;
                }
            }
            if (s == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกเครื่องบันทึกเวลาอย่างน้อยหนึ่งเครื่องที่ต้องการจะลบข้อมูลผู้ใช้" : "Please select at least one Time Attendace Machine you want to Management", "");
                gvMachine.Focus();
                return;
            }

            if (!ut.confirm(ut.Language == "th" ? "คุณต้องการลบรายการผู้ใช้จากเครื่องบันทึกเวลาตามรายการที่เลือกหรือไม่" : "Do you want to delete Registered user from Time Attendance Machine\n as the seleted Employee List?", "")) return;
            if (!ut.confirm(ut.Language == "th" ? "คุณต้องการลบผู้ใช้ตามรายการที่เลือกออกจากเครื่องบันทึกเวลาหรือไม่ [ถามครั้งสุดท้าย]" : "Do you want to delete as you selected list ? [Last time confirm]", "")) return;

            FrmAskPass fm = new FrmAskPass();  //-------ถาม password
            fm.ShowDialog(this);
            String k = fm.Tag.ToString();
            // FrmAskPass reports its result through its Tag. The value "nook" closes this whole
            // form, not just the delete step.
            if (k.ToLower() == "nook") { Close(); return; }   //----User ใส่ password ไม่ถูกต้อง หรือ กด Esc 

            // Hiding the button blocks a second run while DoEvents lets clicks through. The
            // caption's normal text is saved in its Tag and restored at the end.
            btnDel.Visible = false;
            lbEmpCaption.Tag = lbEmpCaption.Text;
            Int32 i = 0;
            Int32 m = gvMachine.Rows.Count;
            Int32 n = 0, z = gvEmp.SelectedRows.Count;
            String emcode = "", fingerno = "", machineno = this.Tag.ToString(), ip = "", port = "", password = "";
            Int32 ct = 5000, sys = 0, nport = 1261;

            foreach (DataGridViewRow r in gvMachine.Rows)
            {
                // i counts every machine row, flagged or not, so i - 1 is always the grid index of
                // r. For example, skipping row 0 and processing row 1 gives i = 2 and index 1.
                i++;
                if (r.Cells["delflg"].Value.ToString().ToLower() != "true") continue;
                machineno = r.Cells["machineno"].Value.ToString();
                lbEmpCaption.Text = (ut.Language == "th" ? "กำลังทำงานกับเครื่องที่ " : "Working at Machine # ") + machineno + " [ " + i.ToString() + "/" + m.ToString() + " ]";
                System.Windows.Forms.Application.DoEvents();

                ip = r.Cells["ip"].Value.ToString();
                port = r.Cells["port"].Value.ToString();
                password = r.Cells["password"].Value.ToString();
                // SBox path: uses the enrollnumber column straight from the grid and addresses the
                // device by machine number, with no separate connect step.
                if (FrmMachine.ckes == 1)   // SBox
                {
                    System.Windows.Forms.Application.DoEvents();
                    // Saves the status cell's background so it can be restored after this machine
                    // is finished.
                    Color cl = gvMachine["constatus", i - 1].Style.BackColor;
                    gvMachine["constatus", i - 1].Value = "Connected";
                    gvMachine["constatus", i - 1].Style.BackColor = Color.Green;
                    gvMachine["constatus", i - 1].Style.ForeColor = Color.White;
                    gvMachine.Refresh();
                    System.Windows.Forms.Application.DoEvents();

                    foreach (DataGridViewRow v in gvEmp.SelectedRows)
                    {
                        n++;
                        lbEmpCaption.Text = (ut.Language == "th" ? "ระบบกำลังลบรายการตามที่ได้เลือกลำดับที่ " : "Deleting the item of  ") + n.ToString() + "/" + z.ToString() + (ut.Language == "th" ? " จากเครื่องที่" : " from Machine ") + i.ToString() + "/" + m.ToString();
                        System.Windows.Forms.Application.DoEvents();
                        emcode = v.Cells["enrollnumber"].Value.ToString();
                        sql = "select fingerno from studentmachine where enrollnumber = '" + sqlText(emcode) + "' and machineno = '" + sqlText(machineno) + "'";
                        DataTable dt = ut.getTable(sql, 3000, false, false);
                        if (dt != null)

                        {
                            foreach (DataRow d in dt.Rows)
                            {
                                fingerno = d["fingerno"].ToString();
                                bool nn;
                                if (fingerno.Length > 0)
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                    // Each finger first disables the device; if that fails, this
                                    // finger is skipped and the next one is tried.
                                    nn = SBXPCDLL.EnableDevice(Convert.ToInt32(machineno), 0);

                                    if (!nn) continue;
                                    nn = SBXPCDLL.SetLastBigUserId_AsString1(Convert.ToInt32(machineno), emcode, true);
                                    nn = SBXPCDLL.DeleteEnrollData(Convert.ToInt32(machineno), Convert.ToInt32(emcode), Convert.ToInt32(machineno), Convert.ToInt32(fingerno));
                                }
                            }
                        }
                    }
                    // Re-enables the device once every selected employee has been handled on this
                    // machine.
                    sbxpc.SBXPCDLL.EnableDevice(Convert.ToInt32(machineno), 1); //--------- ปล่อย Disconnect เครื่อง

                    gvMachine["constatus", i - 1].Value = "Disconnect";
                    gvMachine["constatus", i - 1].Style.BackColor = cl;
                    gvMachine["constatus", i - 1].Style.ForeColor = Color.Black;
                    gvMachine.Refresh();
                    System.Windows.Forms.Application.DoEvents();
                }
                else if (FrmMachine.ckes == 0)  // Console HF Scanner
                {
                    // HF Scanner path: drops any previous connection held in the shared handle,
                    // then opens a new one with this row's IP, port and password. A handle above
                    // zero means the connection succeeded.
                    FKAttendDLL.FK_DisConnect(FKAttendDLL.nCommHandleIndex);  //----- Refesh
                    FKAttendDLL.nCommHandleIndex = FKAttendDLL.FK_ConnectNet(Convert.ToInt32(machineno), ip, Convert.ToInt32(port), ct, sys, Convert.ToInt32(password), nport);
                    if (FKAttendDLL.nCommHandleIndex > 0)
                    {
                        Color cl = gvMachine["constatus", i - 1].Style.BackColor;
                        gvMachine["constatus", i - 1].Value = "Connected";
                        gvMachine["constatus", i - 1].Style.BackColor = Color.Green;
                        gvMachine["constatus", i - 1].Style.ForeColor = Color.White;
                        gvMachine.Refresh();
                        System.Windows.Forms.Application.DoEvents();

                        foreach (DataGridViewRow v in gvEmp.SelectedRows)
                        {
                            n++;
                            lbEmpCaption.Text = (ut.Language == "th" ? "ระบบกำลังลบรายการตามที่ได้เลือกลำดับที่ " : "Deleting the item of  ") + n.ToString() + "/" + z.ToString() + (ut.Language == "th" ? " จากเครื่องที่" : " from Machine ") + i.ToString() + "/" + m.ToString();
                            System.Windows.Forms.Application.DoEvents();
                            // This path reads studentcode and resolves it back to enrollnumber;
                            // rows whose code finds no student are skipped.
                            emcode = v.Cells["studentcode"].Value.ToString();

                            String xql = " select enrollnumber from Student where  studentcode = '" + sqlText(emcode) + "'";
                            DataTable xt = ut.getTable(xql, 3000, false, false);
                            if (xt == null || xt.Rows.Count == 0) continue;
                            emcode = xt.Rows[0][0].ToString();

                            sql = "select fingerno from studentmachine where enrollnumber = '" + sqlText(emcode) + "' and machineno = '" + sqlText(machineno) + "'";
                            DataTable dt = ut.getTable(sql, 3000, false, false);
                            if (dt != null)
                            {
                                foreach (DataRow d in dt.Rows)
                                {
                                    fingerno = d["fingerno"].ToString();
                                    Int32 control = 0;
                                    uint userIDint = 0;
                                    if (fingerno.Length > 0)
                                    {
                                        control = FKAttendDLL.FK_EnableDevice(FKAttendDLL.nCommHandleIndex, 0);  //----  Disable  devece HF Scanner Console 

                                        if (control != 1) continue;
                                        // The enroll number is converted to an unsigned ID.
                                        // Devices that support string IDs get that number as text;
                                        // other devices get the number itself.
                                        userIDint = FKAttendDLL.GetInt(emcode);
                                        if (FKAttendDLL.FK_GetIsSupportStringID(FKAttendDLL.nCommHandleIndex) == 1)//----ส่วนนี้ จะ delete fingerprint HF ด้วย Console
                                        {
                                            control = FKAttendDLL.FK_DeleteEnrollData_StringID(FKAttendDLL.nCommHandleIndex, userIDint.ToString(), Convert.ToInt32(fingerno));
                                        }
                                        else
                                        {
                                            control = FKAttendDLL.FK_DeleteEnrollData(FKAttendDLL.nCommHandleIndex, userIDint, Convert.ToInt32(fingerno));
                                        }
                                        // A failed delete shows the SDK's result text in a
                                        // blocking message box, and the loop goes on to the next
                                        // finger.
                                        if (control != 1)
                                        {
                                            MessageBox.Show(FKAttendDLL.ReturnResultPrint(control) + "  ไม่สามารถลบข้อมูลได้");
                                        }
                                    }
                                }
                            }
                          // Marks the student with level code 9999. This runs for every resolved
                          // employee on this path, even if no finger was found or a delete failed.
                          sql = " update   Student set levelcode = '9999' where enrollnumber = '" + sqlText(emcode) + "'";
                          ut.Execute(sql, 0);
                        }
                        FKAttendDLL.FK_EnableDevice(FKAttendDLL.nCommHandleIndex, 1);  //----  Enable devece HF Scanner Console

                        gvMachine["constatus", i - 1].Value = "Disconnect";
                        gvMachine["constatus", i - 1].Style.BackColor = cl;
                        gvMachine["constatus", i - 1].Style.ForeColor = Color.Black;
                        gvMachine.Refresh();
                        System.Windows.Forms.Application.DoEvents();
                    }
                    else // Cannot Conect Machine
                    {
                        // When the connection fails, the machine's status cell is left untouched
                        // and only the caption reports it.
                        lbEmpCaption.Text = (ut.Language == "th" ? "ไม่สามารถติดต่อเครื่องที่ " : "Cannot Connect to Machine # ") + machineno;
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }
            // Reloads the full employee list, which drops any search filter and shows the updated
            // level codes.
            getEmp("");
            lbEmpCaption.Text = lbEmpCaption.Tag.ToString();
            ut.showMsg2(ut.Language == "th" ? "ระบบได้ทำการลบข้อมูลจากเครื่องบันทึกเวลาเรียบร้อยแล้ว..." : "Finish delete regestered user from time attendace machine...", "");
            gvEmp.ClearSelection();
            btnExit.Focus();
            btnDel.Visible = true;
        }
    }
}
