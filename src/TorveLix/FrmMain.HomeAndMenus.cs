/*
 * Drives the main form's home screen, its scan-time monitor, the per-department head count and the
 * menu and tray handlers. showScanRealtime turns a day into SQL over transcantime and student,
 * fills the grid gv through ut.getTable, and gv_RowEnter then loads the face and photo images for
 * whichever row is entered. updateStudentQty, UpdateComeQty and showStudent run as a chain: they
 * rewrite level.fullqty and level.comeqty with server-side cursors, then redraw one button per
 * department. Most methods share the form-level sql field as a scratch buffer and the ut helper
 * for data access, language and user type. Several handlers read btnClose.Visible as the sign that
 * the monitor view is open and close it before opening another screen.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing.Imaging;
using Microsoft.Win32;


namespace TorveLix
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Fills gv with either the day's scan records (rdbScan checked) or the active employees
        /// with no scan that day, optionally limited to one department code. vdate must be
        /// "dd?MM?yyyy" with any one-character separators, because the year, month and day are cut
        /// out by fixed positions. An empty vdate takes today's date from the database server in
        /// style 103 (dd/MM/yyyy), which has the same layout.
        /// </summary>
        private void showScanRealtime(string vdate  = "",string xDept="")
        {
            string vd = "";
            if (vdate.Length == 0)
            {
                vd = ut.haveData("select convert(varchar(50), getdate(),103)");
            }
            else
            {
                vd = vdate;                
            }

            // If the monitor panel is hidden, the grid is shown and pending window messages are
            // pumped so it paints before the query runs.
            if (!pnOtherView.Visible)
            {
                gv.Visible = true;
                Application.DoEvents();
            }
            // The grid is unbound first, so an empty or failed query never leaves the previous
            // day's rows on screen.
            gv.DataSource = null;
            if (rdbScan.Checked)//ข้อมูลที่มีการบันทึกเวลา
            {
                lbOtherViewCaption.Text = (ut.Language == "th" ? "ข้อมูลการบันทึกเวลาเข้า-ออก ณ วันที่ " : "Detail of time stamp as at ") + vd;
                lbOtherViewCaption.AccessibleDescription = "ข้อมูลการบันทึกเวลาเข้า-ออก ณ วันที่ " + vd;
                lbOtherViewCaption.AccessibleName = "Detail of time stamp as at " + vd;

                // Column 0 is a running row number and column 1 is the enroll number, which
                // gv_RowEnter checks by header text; the column names are the headers the grid
                // shows.
                sql = "select row_number() over (order by a.datetimescan) item,a.enrollnumber as เลขที่ในเครื่อง,isnull(b.studentname,'') as ชื่อนามสกุล,isnull(b.levelcode,'') as แผนก,machineno as บันทึกที่เครื่อง,";
                // datetimescan is text in "yyyy-MM-dd HH:mm..." form, and it is rearranged for
                // display: "2024-03-15 08:30:00" becomes "15" + "-03-" + "2024" + " " + "08:30" =
                // "15-03-2024 08:30".
                sql += "verifymodestr as ประเภท,substring(datetimescan,9,2) + substring(datetimescan,5,4) + substring(datetimescan,1,4) + ' ' + substring(datetimescan,12,5)  as วันเวลาที่บันทึก,adddate as วันเวลาที่ดึงข้อมูลเข้าระบบ,";
                sql += "case when sendsmsflg=0 then N'ยังไม่ส่ง' else N'ส่งแล้ว' end as การส่งSMS,sentsmsdate as วันเวลาส่งSMS,isnull(a.sentremark,'') as sentremark";
                sql += " from transcantime a ";
                sql += " left outer join student b on a.enrollnumber = b.enrollnumber";
                // The date is rebuilt as yyyy-MM-dd and compared with the first ten characters of
                // datetimescan: "15/03/2024" gives Substring(6,4)="2024", Substring(3,2)="03" and
                // Substring(0,2)="15", so "2024-03-15".
                sql += " where substring(a.datetimescan,1,10) = '" + vd.Substring(6, 4) + "-" + vd.Substring(3, 2) + "-" + vd.Substring(0, 2) + "'";
                // Because this test is on the left-joined student row, scans whose enroll number
                // has no student row get a null b.active and are dropped as well.
                sql += " and b.active=1";
                if (xDept.Length > 0)
                {
                    // Single quotes in the department code are doubled so the value stays inside
                    // the N'...' literal.
                    sql += " and b.levelcode=N'" + xDept.Replace("'", "''") + "'";
                }

                sql += " order by a.datetimescan desc";
            }
            else
            {
                lbOtherViewCaption.Text = (ut.Language == "th" ? "ข้อมูลพนักงานที่ยังไม่มีการบันทึกเวลาเข้า-ออก ณ วันที่ " : "No have time stamp employee as at ") + vd;
                lbOtherViewCaption.AccessibleDescription = "ข้อมูลพนักงานที่ยังไม่มีการบันทึกเวลาเข้า-ออก ณ วันที่ " + vd;
                lbOtherViewCaption.AccessibleName = "No have time stamp employee as at " + vd;

                //no have time stamp
                sql = "select row_number() over (order by a.enrollnumber) as item,a.enrollnumber,isnull(a.studentname,'') as studentname,isnull(a.levelcode,'') as levelcode";
                sql += " from student a";
                // Employees in department 'NA' and inactive ones are left out, and anyone whose
                // enroll number appears in transcantime for the chosen date counts as having
                // scanned.
                sql += " where a.levelcode!=N'NA' and a.active=1 and a.enrollnumber not in(select distinct enrollnumber from transcantime";
                sql += " where substring(datetimescan,1,10) = '" + vd.Substring(6, 4) + "-" + vd.Substring(3, 2) + "-" + vd.Substring(0, 2) + "')";

                if (xDept.Length > 0)
                {
                    sql += " and a.levelcode=N'" + xDept.Replace("'", "''") + "'";
                }

                sql += " order by a.enrollnumber";
            }

            DataTable dt = new DataTable();
            // The query runs with a 3000 timeout. A null result means the call did not yield a
            // table, while an empty table means the query ran and found no rows.
            dt = ut.getTable(sql, 3000, false, false);

            // The panel and close button appear whenever a table came back, even an empty one; the
            // empty case then hides the grid and caption below.
            if (dt != null)
            {
                pnOtherView.Visible = true;
                gv.Visible = true;
                btnClose.Visible = true;
            }


            if (dt != null && dt.Rows.Count > 0)
            {
                gv.DataSource = dt;
            }
            else
            {
                // With no rows there is no selected employee, so both picture boxes are cleared.
                pictureBox1.Image = null;
                pictureBox2.Image = null;
            }
            if (gv.DataSource != null && gv.Rows.Count > 0)
            {
                // User type 0 never gets the delete-log button in this view.
                if (ut.usertype == 0)
                {
                    btnDelLog.Visible = false;
                }
                pnOtherView.Visible = true;
                pnOtherView.Dock = DockStyle.Fill;
                lbOtherViewCaption.Visible = true;
                gv.Visible = true;
                btnClose.Visible = true;

                gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gvColumnTxt();
                gv.Focus();
            }
            else
            {
                lbOtherViewCaption.Visible = false;
                gv.Visible = false;
                btnDelLog.Visible = false;
                string mess = ut.Language == "th" ? "ไม่มีข้อมูลการบันทึกเวลาของวันที่ " : "No have user Log data on date ";
                // A miss is always reported once firstDisplay is false. While it is still true,
                // the message appears only when a date was passed in, so the empty-vdate call
                // stays silent.
                if (!firstDisplay)
                {
                    if (!rdbScan.Checked)
                    {
                        mess = ut.Language == "th" ? "ไม่มีข้อมูล ของการไม่ บันทึกเวลาของวันที่ " : "No have none stamp time data on date ";
                    }

                    ut.showMsg(mess + vd, "");
                    dtp.Focus();
                }
                else
                {

                    if (gv.Rows.Count <= 0 && vdate.Length != 0)
                    {
                        if (!rdbScan.Checked)
                        {
                            mess = ut.Language == "th" ? "ไม่มีข้อมูล ของการไม่ บันทึกเวลาของวันที่ " : "No have none stamp time data on date ";
                        }

                        ut.showMsg(mess + vd, "");
                        dtp.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Recounts the active employees per department into level.fullqty and zeroes comeqty, then
        /// refreshes the present counts and the home-screen buttons. Departments with no active
        /// employee are not in the cursor, so their fullqty keeps its old value, and showStudent
        /// hides them only if that value is 0.
        /// </summary>
        private void updateStudentQty()
        {
            // The whole batch runs as one server-side script: a cursor walks the grouped counts
            // and updates the matching level row for each department.
            sql = "declare @mycursor cursor;";
            sql += "declare @level nvarchar(50);";
            sql += "declare @fullqty int;";
            sql += "set @mycursor = cursor for ";
            sql += "select count(enrollnumber) as fullqty, levelcode from student where active = 1 group by levelcode;";
            sql += "open @mycursor;";
            sql += "fetch next from @mycursor into @fullqty, @level;";
            sql += "while @@FETCH_STATUS = 0";
            sql += "begin;";
            sql += "update level set fullqty = @fullqty,comeqty=0 where levelcode = @level;";
            sql += "fetch next from @mycursor into @fullqty,@level;";
            sql += "end;";
            sql += "close @mycursor;";
            sql += "deallocate @mycursor;";

            // UpdateComeQty must follow, because comeqty has just been reset to 0 for every
            // department the cursor touched.
            ut.Execute(sql);
            UpdateComeQty();
            showStudent();
        }

        /// <summary>
        /// Sets level.comeqty to the number of distinct employees per department with at least one
        /// scan today, then redraws the home-screen buttons.
        /// </summary>
        private void UpdateComeQty(string xd="")
        {

            // This date string is matched against the first ten characters of datetimescan, the
            // same yyyy-MM-dd prefix that showScanRealtime builds.
            string vD = DateTime.Today.ToString("yyyy-MM-dd");
            sql = "declare @mycursor cursor;";
            sql += "declare @level nvarchar(50);";
            sql += "declare @comeqty int;";
            sql += "set @mycursor = cursor for ";
            sql += "select levelcode, count(levelcode) as comeqty from(";
            // Employees without a scan today get enroll number 0 from isnull, and the outer
            // "enrollnumber > 0" filter drops them. For example, 25 of 30 employees in a
            // department scanned, so the group count gives comeqty = 25.
            sql += "select a.levelcode, isnull(b.enrollnumber, 0) as enrollnumber from student a";
            sql += " left join";
            sql += " (";
            sql += "select distinct enrollnumber from transcantime where substring(datetimescan, 1, 10) = '" + vD + "'";
            sql += ") b on a.enrollnumber = b.enrollnumber";
            // A department where nobody scanned produces no group row, so its comeqty is not
            // touched here and keeps whatever was stored before; updateStudentQty zeroes it first.
            sql += ") a where a.enrollnumber > 0 group by levelcode;";


            sql += " open @mycursor;";
            sql += "fetch next from @mycursor into @level,@comeqty;";
            sql += "while @@FETCH_STATUS = 0";
            sql += "begin;";
            sql += "update level set comeqty = @comeqty where levelcode = @level;";
            sql += "fetch next from @mycursor into @level,@comeqty;";
            sql += "end;";
            sql += "close @mycursor;";
            sql += "deallocate @mycursor;";

            ut.Execute(sql);
            showStudent();
        }

        void DeptClick(object sender, EventArgs e)
        {
        }

        // หน้าแรก: จำนวนพนักงานแต่ละแผนก มา/ขาด (home screen head count per department from Level.fullqty/comeqty)
        private void showStudent()
        {
            // The head-count panel is created on first use and found by name afterwards, so the
            // panel and its visibility handler are set up only once.
            Control p = splitContainer3.Panel2.Controls["pnStudentQty"];
            if (p == null)
            {
                p = new FlowLayoutPanel { Name = "pnStudentQty", Dock = DockStyle.Bottom, Height = 130, AutoScroll = true, BackColor = Color.Transparent };
                splitContainer3.Panel2.Controls.Add(p);
                // The panel's visibility follows lbSchoolName from then on, so anything that shows
                // or hides that label also shows or hides the head count.
                lbSchoolName.VisibleChanged += (s, e) => p.Visible = lbSchoolName.Visible;
            }
            while (p.Controls.Count > 0) p.Controls[0].Dispose();
            // Disposing a child also removes it from the panel, which is what lets the loop above
            // run until Controls is empty before the buttons are rebuilt. Only active departments
            // with fullqty above 0 get a button.
            DataTable dt = ut.getTable("select levelname,isnull(fullqty,0) as fullqty,isnull(comeqty,0) as comeqty from level where active=1 and fullqty>0 order by levelcode", 3000, false, false);
            if (dt == null) return;
            foreach (DataRow r in dt.Rows)
            {
                Button b = new Button { Size = new Size(170, 56), BackColor = Color.White };
                // Absent is fullqty minus comeqty: a department with fullqty 30 and comeqty 25
                // shows "Present [25]  Absent [5]".
                b.Text = r["levelname"] + "\n" + (ut.Language == "th" ? "มา [" : "Present [") + r["comeqty"] + "]  " + (ut.Language == "th" ? "ขาด [" : "Absent [") + (Convert.ToInt32(r["fullqty"]) - Convert.ToInt32(r["comeqty"])) + "]";
                b.Click += DeptClick;
                p.Controls.Add(b);
            }
        }

        /// <summary>
        /// Cancels the password prompt and gives control back to the grid with its buttons visible.
        /// </summary>
        private void btnEscape_Click(object sender, EventArgs e)
        {
            pnPassword.Visible = false;
            btnClose.Visible = true;
            btnDelLog.Visible = true;
            gv.Enabled = true;
            gv.Focus();
        }

        /// <summary>
        /// Handles the password prompt in front of the delete-all-scans action. An empty entry just
        /// closes the prompt. The matching entry needs two confirmations before anything is
        /// deleted, and any other entry closes both the prompt and the monitor view.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtAskPassword.Text.Length == 0)
            {
                pnPassword.Visible = false;
                // gv.Tag must hold the grid's saved height as an integer string, otherwise
                // Convert.ToInt32 throws.
                gv.Height = Convert.ToInt32(gv.Tag.ToString());
            }
            else
            {
                // The entered text is trimmed before it is compared with the fixed value.
                if (txtAskPassword.Text.Trim() == "1234")
                {
                    if (ut.confirm(ut.Language == "th" ? "คุณต้องการลบข้อมูลดิบการบันทึกเวลาทั้งหมดแน่หรือ ?" : "Do you want to delete all time stamp records ?"))
                    {
                        if (ut.confirm(ut.Language == "th" ? "คุณต้องการลบข้อมูลดิบการบันทึกเวลาทั้งหมดแน่หรือ [ถามครั้งสุดท้าย] ?" : "Do you want to delete all time stamp records ? [ Last time question ]"))
                        {
                            pnPassword.Visible = false;

                            // Every scan row is copied into transcantimebk before the truncate
                            // below. Reversing the two steps would lose the rows with no copy
                            // kept.
                            sql = "insert into transcantimebk (enrollnumber,machineno,verifymode,verifymodestr,datetimescan,adddate,sendsmsflg,sentsmsdate,sentremark,recordtostudent)";
                            sql += " select enrollnumber,machineno,verifymode,verifymodestr,datetimescan,adddate,sendsmsflg,sentsmsdate,sentremark,recordtostudent from transcantime";
                            ut.Execute(sql);

                            // Today's present counts are reset together with the truncate, so the
                            // redrawn buttons show everyone as absent.
                            ut.Execute("truncate table transcantime;update level set comeqty =0");

                            showStudent();

                            Application.DoEvents();

                            ut.showMsg(ut.Language == "th" ? "ทำงานสำเร็จ..." : "Complete to be deleted all employee scan time data...");

                            gv.DataSource = null;
                            pnOtherView.Visible = false;
                        }
                        else
                        {
                            pnPassword.Visible = false;
                            btnDelLog.Visible = true;
                            btnClose.Visible = true;
                            gv.Height = Convert.ToInt32(gv.Tag.ToString());
                            gv.Focus();
                        }
                    }
                    else
                    {
                        pnPassword.Visible = false;
                        btnDelLog.Visible = true;
                        btnClose.Visible = true;
                        gv.Height = Convert.ToInt32(gv.Tag.ToString());
                        gv.Focus();
                    }
                }
                else
                {
                    pnOtherView.Visible = false;
                    pnPassword.Visible = false;
                    btnDelLog.Visible = true;
                    btnClose.Visible = true;
                }
            }
        }

        /// <summary>
        /// Enter ('\r') confirms the password and Escape (27) cancels it, by calling the two button
        /// handlers directly.
        /// </summary>
        private void txtAskPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnOk_Click(sender, new EventArgs());
            }
            else
            {
                if (e.KeyChar == 27)
                {
                    btnEscape_Click(sender, new EventArgs());
                }
            }
        }

        /// <summary>
        /// On close it shuts any child form, stops both auto-download timers, and disconnects from
        /// the attendance device if one is connected. It then starts ut.delay on its own thread,
        /// lets it run for one second and aborts it.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (activeForm != null)
            {
                activeForm.Close();
            }

            ut.autoDnFlg = false;
            timerAutoLoad.Enabled = ut.autoDnFlg;
            timerAutoLoad2.Enabled = ut.autoDnFlg;
            if (ut.MachineConected)
                FKAttendDLL.FK_DisConnect(ut.machineHandle);

            Thread t = new Thread(ut.delay);
            t.Start();
            System.Threading.Thread.Sleep(1000);
            t.Abort();
        }

        /// <summary>
        /// User type -1 cannot log out. Everyone else gets the navigation tree cleared and the form
        /// load routine run again, which rebuilds the screen for the next login.
        /// </summary>
        private void MenuLogout_Click(object sender, EventArgs e)
        {
            if (ut.usertype == -1) return;

            tv.Nodes.Clear();
            FrmMain_Load(sender, e);
        }

        /// <summary>
        /// Minimizing asks whether to move to the tray. If yes, the form is hidden and a balloon
        /// shows the auto modes, for example "In Auto Download Scan Time\nAnd Auto Send SMS Mode"
        /// when both flags are set.
        /// </summary>
        private void FrmMain_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                if (ut.confirm(ut.Language == "th" ? "ต้องการเก็บโปรแกรมไว้ที่ Tray หรือไม่":"Do you want hide the system in the Tray?"))
                {
                    this.Hide();
                    notifyIcon1.Visible = true;
                    notifyIcon1.BalloonTipTitle = "Attendance Monitor 4.0";
                    if (ut.autoDnFlg)
                    {
                        notifyIcon1.BalloonTipText = "In Auto Download Scan Time";
                        if (ut.autoSMSFlg)
                        {
                            notifyIcon1.BalloonTipText += "\nAnd Auto Send SMS";
                        }
                        notifyIcon1.BalloonTipText += " Mode";
                    }
                    else
                    {
                        notifyIcon1.BalloonTipText = "Be not Auto Download Scan Time Mode";
                    }
                    notifyIcon1.ShowBalloonTip(1000);
                }
                else
                {
                    ShowInTaskbar = true;
                }
            }
        }

        /// <summary>
        /// Restores the form from the tray. When the users table has any row, the login dialog must
        /// first set its Tag to "ok"; with no users at all the form comes back straight away.
        /// </summary>
        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            string ret = "";
            if (ut.haveData("select top 1 id from users").Length > 0)
            {
                FrmLogin lo = new FrmLogin(ut);
                int screenWidth = Screen.PrimaryScreen.Bounds.Width;
                // The login dialog is centered horizontally on the primary screen, at a fixed
                // height of 350 pixels.
                lo.Location = new Point((screenWidth - lo.Width) / 2, 350);
                lo.Focus();
                lo.ShowDialog();
                // The login form's Tag is read after ShowDialog, so FrmLogin has to leave a
                // non-null Tag or ToString throws.
                ret = lo.Tag.ToString();
                lo.Dispose();
            }
            else
            {
                ret = "ok";
            }
            if (ret == "ok")
            {
                this.Show();
                WindowState = FormWindowState.Maximized;
                notifyIcon1.Visible = false;
            }
        }

        /// <summary>
        /// The reset-data screen is refused while auto download is on. The message is in Thai
        /// unless the language is exactly "en".
        /// </summary>
        private void menuReUse_Click(object sender, EventArgs e)
        {
            if (ut.autoDnFlg)
            {
                string mes = "ระบบงาน ถูกตั้งให้มีการ ดึงข้อมูลจากเครื่องบันทึกเวลา เป็นแบบอัตโนม้ติ\nหากต้องการดำเนินการล้างข้อมูล ต้องไปปิดการใช้ Auto Down ข้อมูลก่อน";
                if (ut.Language == "en")
                {
                    mes = "Auto Download Time Stamp is set to be working\nYou have to change this function to be not auto download first";

                }
                ut.showMsg2(mes);
                return;
            }
            FrmResetData fm = new FrmResetData(ut);
            fm.ShowDialog();
            fm.Dispose();
        }

        /// <summary>
        /// Moving the mouse over the right panel brings back the header labels, and through the
        /// handler set up in showStudent it also brings back the head-count panel.
        /// </summary>
        private void splitContainer3_Panel2_MouseMove(object sender, MouseEventArgs e)
        {
            lbSchoolName.Visible = true;
            lbAddress1.Visible = true;
            lbAddress2.Visible = true;
            lbUser.Visible = true;
        }

        /// <summary>
        /// Only user types -1 and 1 can open the new-database dialog; other users get no response.
        /// </summary>
        private void menuNewDatabase_Click(object sender, EventArgs e)
        {
            if (ut.usertype == -1 || ut.usertype == 1)
            {
                FrmNewDB nd = new FrmNewDB(ut);
                nd.Location = new Point(300, 180);
                nd.ShowDialog();
            }
        }
        private void menuStudentShift_Click(object sender, EventArgs e)
        {
            FrmStudentShift ns = new FrmStudentShift(ut);
            showForm(ns);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The date is formatted with the invariant culture as dd-MM-yyyy so showScanRealtime's
            // fixed Substring positions find the year, month and day.
            showScanRealtime(dtp.Value.ToString("dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
        }

        private void highlightMenu(object xobj)
        {
            if (xobj == null)
            {
                foreach (ToolStripMenuItem n in menuStrip1.Items)
                {
                }
            }
            else
            {
                ToolStripMenuItem div = (ToolStripMenuItem)xobj;
                foreach (ToolStripMenuItem n in menuStrip1.Items)
                {
                    if (n.Name == div.Name)
                    {
                    }
                    else
                    {
                    }
                }
            }
        }

        private void menuExport_Click(object sender, EventArgs e)
        {
            highlightMenu(sender);
            FrmExport fm = new FrmExport(ut);
            showForm(fm);
        }

        private void rdbScan_CheckedChanged(object sender, EventArgs e)
        {
            showScanRealtime(dtp.Value.ToString("dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
        }

        private void rdbNoScan_CheckedChanged(object sender, EventArgs e)
        {
            showScanRealtime(dtp.Value.ToString("dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
        }

        private void menuFromPT_Click(object sender, EventArgs e)
        {
            FrmAccessImport fm = new FrmAccessImport(ut);
            fm.ShowDialog();
            fm.Dispose();
        }

        private void menuBackup_Click(object sender, EventArgs e)
        {
            FrmBackup fb = new FrmBackup(ut);
            // The Tag value is the only thing that differs from menuRestore_Click, so FrmBackup
            // must read it to choose between backup ("B") and restore ("R").
            fb.Tag = "B";
            fb.ShowDialog();
            fb.Dispose();
        }

        private void menuRestore_Click(object sender, EventArgs e)
        {
            FrmBackup fb = new FrmBackup(ut);
            fb.Tag = "R";
            fb.ShowDialog();
            fb.Dispose();
            if (IsDisposed) Program.End(); // the restore's Application.Exit() closed every window; Mono ends only the dialog's loop
        }

        private void menuDatFromUSB_Click(object sender, EventArgs e)
        {
            closeMonitor();
            FrmFromUSB fm = new FrmFromUSB(ut);
            showForm(fm);
        }

        /// <summary>
        /// btnClose.Visible doubles as the flag for an open monitor view, so calling the close
        /// handler here hides the view before another screen opens.
        /// </summary>
        private void closeMonitor()
        {
            if (btnClose.Visible)
            {
                btnClose_Click(new object(), new EventArgs());
            }
        }

        private void pnOtherView_VisibleChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the selected employee's images next to the grid when the rows come from the scan
        /// view. That view is recognised by the header text of column 1, and column 1 supplies the
        /// enroll number.
        /// </summary>
        private void gv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            pictureBox1.Image = null;
            pictureBox2.Image = null;
            if (gv.DataSource != null && gv.Rows.Count > 0)
            {
                // The no-scan view's columns carry other names, so rows from that view leave both
                // pictures empty.
                if (gv.Columns[1].HeaderText.ToString() == "เลขที่ในเครื่อง")
                {
                    string studid = gv[1, e.RowIndex].Value.ToString();
                    if (gv.Columns.Count >= 5)
                    {
                        // Column 4 is the machine number. The face image is looked up only when
                        // that column carries either of the two accepted headers.
                        if (gv.Columns[4].HeaderText.ToString() == "บันทึกที่เครื่อง" || gv.Columns[4].HeaderText.ToString()=="Machine")
                        {
                            string machineNo = gv[4, e.RowIndex].Value.ToString();
                            // The face image is the studentmachine row with finger number 12 for
                            // this employee and machine, read through parameters rather than text
                            // concatenation.
                            sql = "select face from studentmachine where enrollnumber=@enrollnumber and machineno=@machineno and fingerno=12";
                            using (var command = new SqlCommand(sql))
                            {
                                command.Parameters.AddWithValue("@enrollnumber", studid);
                                command.Parameters.AddWithValue("@machineno", machineNo);
                                command.Connection = ut.Con();
                                try
                                {
                                    Object imageData = command.ExecuteScalar();
                                    // When no row matches, ExecuteScalar returns null and the
                                    // MemoryStream constructor throws; the outer empty catch
                                    // swallows that and pictureBox1 stays cleared.
                                    MemoryStream ms = new MemoryStream((Byte[])imageData);
                                    var image1 = Image.FromStream(ms);
                                    try
                                    {
                                        pictureBox1.Image = image1;
                                    }
                                    catch (Exception ex)
                                    {
                                        ut.showMsg(ex.ToString() + "\n Line : 3068");

                                    }

                                    ms.Dispose();
                                }
                                catch { } finally { command.Connection.Close(); }
                            }


                        }
                    }
                    // The photo file name is the enroll number plus "_1.png" in ut.empPictPath,
                    // for example "1025_1.png".
                    string fName = ut.empPictPath + "\\" + studid + "_1.png";
                    if (File.Exists(fName))
                    {
                        // The file is read fully into memory before the Image is built, so the
                        // picture box never holds the file open.
                        pictureBox2.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(fName)));
                    }
                    else
                    {
                        pictureBox2.Image = null;
                    }
                }
            }
        }



        private void splitContainer5_Panel2_Resize(object sender, EventArgs e)
        {
            calEmpPicSize();
        }

        private void MenuReport_Click(object sender, EventArgs e)
        {
            highlightMenu(sender);
        }

        private void MenuData_Click(object sender, EventArgs e)
        {
            highlightMenu(sender);
        }

        private void MenuTrans_Click(object sender, EventArgs e)
        {
            highlightMenu(sender);
        }

        private void MenuOthers_Click(object sender, EventArgs e)
        {
            highlightMenu(sender);
        }

        private void toolStrip1_Click(object sender, EventArgs e)
        {
            highlightMenu(null);
        }

        /// <summary>
        /// A click on the menu bar clears the button highlight and closes the monitor view if it is
        /// open.
        /// </summary>
        private void menuStrip1_Click(object sender, EventArgs e)
        {
            highlightButton(null);
            if (btnClose.Visible)
            {
                btnClose_Click(sender, e);
            }
        }

        /// <summary>
        /// Key handler for the ad hoc password box built in lbCurDate_Click. Enter copies the text
        /// into the host form's Tag and closes it; Escape stores "" and closes. The host's Tag
        /// starts as "", so closing it any other way also reads as empty.
        /// </summary>
        private void tpsKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ((TextBox)sender).Parent.Tag = ((TextBox)sender).Text;
                ((Form)(((TextBox)sender).Parent)).Close();
            }
            else
            {
                if (e.KeyChar == 27)
                {
                    ((TextBox)sender).Parent.Tag = "";
                    ((Form)(((TextBox)sender).Parent)).Close();
                }
            }
        }

        /// <summary>
        /// Builds a small password dialog on the fly. If the entry matches a code computed on the
        /// database server from today's date, FrmMachineModel opens, but only while the left panel
        /// is wider than 50 pixels.
        /// </summary>
        private void lbCurDate_Click(object sender, EventArgs e)
        {
            string retx = "";
            System.Windows.Forms.Form ask = new System.Windows.Forms.Form();
            ask.Width = 300;
            ask.Height = 200;
            ask.MinimizeBox = false;
            ask.MaximizeBox = false;
            ask.Text = "Input Password ylmldlyl";
            ask.Tag = "";
            System.Windows.Forms.TextBox tps = new System.Windows.Forms.TextBox();
            tps.PasswordChar = Convert.ToChar("*");
            tps.Top = 50;
            tps.Left = 120;
            tps.KeyPress += new KeyPressEventHandler(tpsKeyPress);
            System.Windows.Forms.Label lbps = new System.Windows.Forms.Label();
            lbps.Text = "Password :";
            lbps.Top = tps.Top - 2;
            lbps.Left = tps.Left - lbps.Width;
            lbps.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ask.Controls.Add(tps);
            ask.Controls.Add(lbps);
            tps.Focus();
            ask.KeyPreview = true;
            ask.StartPosition = FormStartPosition.CenterScreen;
            ask.Icon = null;
            ask.ShowDialog(this);
            // The dialog's Tag is read after it closes, and tpsKeyPress is the only code shown
            // that changes it from "".
            retx = ask.Tag.ToString();
            ask.Dispose();
            bool cancel = false;
            if (retx.Length > 0)
            {
                // convert(char, n) with no length pads with trailing spaces and len ignores them,
                // so each substring takes the last digit of the year, month, day, and year plus
                // 543. For example, 15 March 2024 gives "4", "3", "5" and the last digit of 2567,
                // "7", so the code is "4357".
                sql = "select substring(convert(char,year( getdate())),len(convert(char,year( getdate()))),1)+ \r\n                substring(convert(char,month( getdate())),len(convert(char,month( getdate()))),1)+\r\n                substring(convert(char,day( getdate())),len(convert(char,day( getdate()))),1)+\r\n                substring(convert(char,year( getdate())+543),len(convert(char,year( getdate()))),1)";
                if(retx == ut.haveData(sql))
                {
                    cancel = true;
                }
                
            }
            if (cancel)
                if (splitContainer2.Panel1.Width > 50)
                {
                    FrmMachineModel sendTextMess = new FrmMachineModel(ut);
                    showForm(sendTextMess);
                }

        }

        /// <summary>
        /// Toggles the side panels between collapsed and restored. Before collapsing, both splitter
        /// widths are saved in lbClose.Tag as "panel2Width:panel1Width", for example "250:300", and
        /// restoring splits that string on ':' to put them back.
        /// </summary>
        private void lbClose_Click(object sender, EventArgs e)
        {
            if (lbClose.Text == "X")
            {
                lbClose.Tag = splitContainer2.Panel1.Width + ":" + splitContainer1.Panel1.Width.ToString();
                // Collapsed, each left panel is just 20 pixels wider than the toggle label, and
                // the label text ">>" marks that state for the next click.
                splitContainer2.SplitterDistance = lbClose.Width + 20;
                splitContainer2.FixedPanel = FixedPanel.Panel1;
                lbClose.Left = 1;
                lbClose.Text = ">>";
                splitContainer1.SplitterDistance = lbClose.Width + 20;
                splitContainer1.FixedPanel = FixedPanel.Panel1;
            }
            else
            {
                lbClose.Text = "X";
                splitContainer2.SplitterDistance = Convert.ToInt32(lbClose.Tag.ToString().Split(':')[0]);
                splitContainer2.FixedPanel = FixedPanel.Panel1;
                lbClose.Left = lbCurDate.Width - lbClose.Width;
                splitContainer1.SplitterDistance = Convert.ToInt32(lbClose.Tag.ToString().Split(':')[1]);
                splitContainer1.FixedPanel = FixedPanel.Panel1;
            }
        }

        /// <summary>
        /// This hover handler and the leave handler below are shared by buttons and labels. Any
        /// other sender type is ignored.
        /// </summary>
        private void lbClose_MouseEnter(object sender, EventArgs e)
        {
            if (sender is Button)
            {
                ((Button)sender).BackColor = Color.FromArgb(179, 215, 243);
            }
            else
            {
                if (sender is Label)
                {
                    ((Label)sender).BackColor = Color.FromArgb(179, 215, 243);
                }
            }
        }

        private void lbClose_MouseLeave(object sender, EventArgs e)
        {
            if (sender is Button)
            {
                ((Button)sender).BackColor = Color.FromArgb(255, 255, 192);
            }
            else
            {
                if (sender is Label)
                {
                    ((Label)sender).BackColor = Color.FromArgb(255, 255, 192);
                }
            }
        }

        /// <summary>
        /// A right-click on the panel opens the FrmUtil utility dialog, the same as right-clicking
        /// the grid, the monitor panel or the date panel below.
        /// </summary>
        private void splitContainer3_Panel2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                FrmUtil utFrm = new FrmUtil(ut);
                utFrm.ShowDialog(this);
                utFrm.Dispose();
            }
        }

        private void MenuAbout_Click(object sender, EventArgs e)
        {
            closeMonitor();
            FrmAbout fm = new FrmAbout(ut);
            fm.ShowDialog(this);
            fm.Dispose();
        }

        private void gv_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                FrmUtil utFrm = new FrmUtil(ut);
                utFrm.ShowDialog(this);
                utFrm.Dispose();
            }
        }

        private void pnOtherView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                FrmUtil utFrm = new FrmUtil(ut);
                utFrm.ShowDialog(this);
                utFrm.Dispose();
            }
        }

        private void pnChangeDate_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                FrmUtil utFrm = new FrmUtil(ut);
                utFrm.ShowDialog(this);
                utFrm.Dispose();
            }
        }

        /// <summary>
        /// A right-click on this menu deletes today's scan rows and today's studenttime rows after
        /// one confirmation. The test on the server name is not case-sensitive, and a server named
        /// "server1" skips it entirely.
        /// </summary>
        private void menuOut_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if(ut.svname.ToLower() != "server1")
                {
                    string vd = DateTime.Now.Date.ToString("dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    if (ut.confirm("คุณต้องการลบข้อมูล ของการดึงข้อมูล ณ วันที่ " + vd + " หรือไม่ ?"))
                    {
                        // "15-03-2024" becomes "2024-03-15". Since the compared substring is
                        // exactly ten characters, the LIKE with a trailing % matches only that
                        // date.
                        vd = vd.Substring(6, 4) + "-" + vd.Substring(3, 2) + "-" + vd.Substring(0, 2);
                        sql = "delete from transcantime where substring(datetimescan,1,10) like '" + vd + "%'";
                        sql += "; ";
                        sql += "delete from studenttime where tdate = '" + vd + "'";
                        ut.Execute(sql);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike MenuTimeZone_Click, this path closes the monitor view before opening the
        /// time-zone screen.
        /// </summary>
        private void btnTimeZone_Click(object sender, EventArgs e)
        {
            closeMonitor();
            FrmTimeZone b = new FrmTimeZone(ut);
            showForm(b);
        }

        private void MenuTimeZone_Click(object sender, EventArgs e)
        {
            FrmTimeZone b = new FrmTimeZone(ut);
            showForm(b);
        }

        private void tv_Click(object sender, EventArgs e)
        {
            if (btnClose.Visible)
            {
                btnClose_Click(sender, e);
            }

        }


        /// <summary>
        /// Escape only hides the query panel built by MenuQuery_Click and shows the menu item again
        /// so it can be reopened.
        /// </summary>
        private void txtQuery_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                ((TextBox)sender).Parent.Visible = false;
                MenuQuery.Visible = true;
            }
        }

        /// <summary>
        /// Builds an ad hoc query screen that covers the right panel: a multiline input box, OK and
        /// Exit buttons wired to btnQuery_Click and btnExitQuery_Click, and a read-only-row grid
        /// named gvQuery. The menu item stays hidden until Escape in the input box brings it back.
        /// </summary>
        private void MenuQuery_Click(object sender, EventArgs e)
        {
            MenuQuery.Visible = false;
            Panel p = new Panel();
            splitContainer3.Panel2.Controls.Add(p);
            p.AutoScroll = true;
            p.Height = splitContainer3.Panel2.Height;
            p.Width = splitContainer3.Panel2.Width;
            p.Name = "pnQuery";
            p.Left = 0;
            p.Top = 0;
            p.BringToFront();

            TextBox startInput = new TextBox();
            startInput.Name = "txtQuery";
            startInput.Top = 3;
            startInput.Width = 780;
            startInput.Height = 100;
            startInput.Multiline = true;
            startInput.Left = 10;
            startInput.Focus();
            startInput.ScrollBars = ScrollBars.Both;
            startInput.KeyPress += new KeyPressEventHandler(txtQuery_KeyPress);
            p.Controls.Add(startInput);
            startInput.Focus();

            //Button
            Button btnOkPress = new Button();
            p.Controls.Add(btnOkPress);
            btnOkPress.Name = "btnQuery";
            btnOkPress.Text = ut.Language == "th" ? "ตกลง" : "OK";
            btnOkPress.Click += new EventHandler(btnQuery_Click);
            btnOkPress.Height = 30;
            btnOkPress.Width = 100;
            btnOkPress.Top = 10;
            // Both buttons sit just right of the 780-pixel input box at x = 790, with OK at the
            // top and Exit 30 pixels below.
            btnOkPress.Left = startInput.Left + startInput.Width;
            btnOkPress.Cursor = Cursors.Hand;

            //Exit Button
            btnOkPress = new Button();
            p.Controls.Add(btnOkPress);
            btnOkPress.Name = "btnExit";
            btnOkPress.Text = ut.Language == "th" ? "ออก" : "Exit";
            btnOkPress.Click += new EventHandler(btnExitQuery_Click);
            btnOkPress.Height = 30;
            btnOkPress.Width = 100;
            btnOkPress.Top = 40;
            btnOkPress.Left = startInput.Left + startInput.Width;
            btnOkPress.Cursor = Cursors.Hand;

            //Gridview List
            DataGridView gv1 = new DataGridView();
            p.Controls.Add(gv1);
            gv1.ScrollBars = ScrollBars.Both;
            gv1.Name = "gvQuery";
            gv1.Top = startInput.Top + startInput.Height + 2;
            gv1.Width = p.Width - 50;
            // The grid starts 2 pixels under the 100-pixel input box and fills the rest of the
            // panel, less a 50-pixel margin in each direction.
            gv1.Height = p.Height - startInput.Height - 50;
            gv1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gv1.BackgroundColor = SystemColors.Control;
            gv1.RowHeadersWidth = 25;
            gv1.Left = 10;
            gv1.AllowUserToDeleteRows = false;
            gv1.AllowUserToAddRows = false;
            gv1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


        }

    }
}
