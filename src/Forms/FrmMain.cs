/*
 * Runs the main window's event handlers and the background loops that poll scanning devices. UI
 * handlers open child forms through showForm, run read-only queries typed into a query panel,
 * animate a bouncing label and show or hide menus by user type. The worker methods read device
 * rows from the Machine table. They connect to each device, write an Online or offline cell into
 * gvMonitor on the UI thread through Invoke, and store new scan records. The sql field is reused
 * by many handlers and workers. Machine.result holds, per camera device, the index of the next log
 * entry to read, and FaceRagGetScan advances it after each entry it gets.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Net.Http;
using Newtonsoft.Json;

namespace TorveLix
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Finds txtQuery and gvQuery by searching the clicked button's parent recursively. That
        /// parent must therefore contain both controls, or the cast result is null and the property
        /// access on it throws.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            sql = ((TextBox)((Button)sender).Parent.Controls.Find("txtQuery", true).FirstOrDefault()).Text;
            // Empty text does nothing, so the grid keeps its last result.
            if (sql.Length > 0)
            {
                // Lowercasing makes the keyword test case-insensitive. The lowered text is also
                // what gets executed, so string literals in the query are lowercased too.
                sql = sql.ToLower();
                // Plain substring test, not a word test. For example, "select username from t"
                // contains "user" and "select * from updates" contains "update", so both are
                // refused along with real write statements.
                if (sql.Contains("delete") || sql.Contains("update") || sql.Contains("truncate") || sql.Contains("alter")
                    || sql.Contains("create") || sql.Contains("user") || sql.Contains("drop")
                    || sql.Contains("insert") || sql.Contains("exec") || sql.Contains("merge") || sql.Contains("into"))
                {
                    // The refusal text is picked by ut.Language, and focus goes back to the query
                    // box so the text can be edited.
                    ut.showMsg2(ut.Language == "th" ? "คำสั่งที่อาจเป็นอันตรายกับระบบงาน ไม่อนุญาตให้ใช้ค่ะ..." : "Sorry, Maybe dangerous statement is not allowed in the system...", "");
                    ((TextBox)((Button)sender).Parent.Controls.Find("txtQuery", true).FirstOrDefault()).Focus();
                }
                else
                {
                    // The returned table replaces the grid's DataSource, so each run shows only
                    // the latest result. Focus then moves to the grid.
                    DataTable dt = ut.getTable(sql, 3000, false, false);
                    ((DataGridView)((Button)sender).Parent.Controls.Find("gvQuery", true).FirstOrDefault()).DataSource = dt;
                    ((DataGridView)((Button)sender).Parent.Controls.Find("gvQuery", true).FirstOrDefault()).Focus();
                }
            }
        }

        /// <summary>
        /// Disposing the panel found under splitContainer3.Panel2 removes it from the screen.
        /// Showing MenuQuery again lets the user open a new query panel.
        /// </summary>
        private void btnExitQuery_Click(object sender, EventArgs e)
        {
            ((Panel)splitContainer3.Panel2.Controls.Find("pnQuery", true).FirstOrDefault()).Dispose();
            MenuQuery.Visible = true;
        }

        private void menuStrip1_ItemClicked_1(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Moves lbSeries back and forth. The label's Name holds the direction: "-" moves left and
        /// anything else moves right. Its Tag holds the right-hand limit as a number string.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {

            // Nothing happens until lbSeries has been created.
            if (lbSeries != null)
            {
                // Each tick shifts the label by 2 pixels in the current direction.
                if (lbSeries.Name.ToString() == "-") lbSeries.Left -= 2; else lbSeries.Left += 2;

                // If the end of the label reaches the left, change direction.
                if (lbSeries.Left <= 0)
                {
                    // Setting Name to "+" makes later ticks move right. Left is reset to 1 so the
                    // label never stays at a negative offset.
                    lbSeries.Name = "+"; lbSeries.Left = 1;
                }

                // If the end of the label reaches the right, change direction.
                if (lbSeries.Left + lbSeries.Width >= Convert.ToInt32(lbSeries.Tag.ToString()))
                {
                    // Worked example: Tag "500", Width 120, Left 382. Then 382+120 is at least
                    // 500, so Name becomes "-" and Left is clamped to 380, putting the right edge
                    // exactly on the limit.
                    lbSeries.Name = "-"; lbSeries.Left = Convert.ToInt32(lbSeries.Tag.ToString()) - lbSeries.Width;
                }
            }
        }

        /// <summary>
        /// Repeats the date dialog and the report until a dialog closes without setting
        /// ut.selecteDate. The user can therefore run several reports in a row.
        /// </summary>
        private void menuRepShift_Click(object sender, EventArgs e)
        {
            bool dFlg = true;
            do
            {
                // recordToStudent runs again before every date dialog, not only before the first.
                recordToStudent();
                FrmSelectDate f = new FrmSelectDate(ut);
                // The Tag carries the report title into the date dialog. Afterwards the dialog's
                // Tag is copied to the report form.
                f.Tag = "รายงานการบันทึกเวลาตามกะ";
                f.ShowDialog();
                f.Dispose();
                if (ut.selecteDate)
                {
                    FrmReport frm = new FrmReport(ut); ;
                    frm.Tag = f.Tag;
                    // The flag is cleared before the report opens, so the next pass only shows a
                    // report if the next dialog sets it again.
                    ut.selecteDate = false;
                    frm.ShowDialog();
                    frm.Dispose();
                }
                else
                {
                    // Clearing dFlg and breaking both end the loop; either one alone would be
                    // enough.
                    dFlg = false;
                    break;
                }
            } while (dFlg == true);
        }

        private void menuDeptMonitor_Click(object sender, EventArgs e)
        {
            FrmDeptMonitor frm = new FrmDeptMonitor(ut);
            showForm(frm, true);
        }

        /// <summary>
        /// Character 27 is Escape; the branch for it has no statements.
        /// </summary>
        private void FrmMain_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)27)
            {
            }
        }

        /// <summary>
        /// Fills with a vertical gradient from white to light blue at 90 degrees. The rectangle is
        /// the form's ClientRectangle, while drawing goes through the panel's Graphics, so only the
        /// part inside the panel appears.
        /// </summary>
        private void splitContainer3_Panel2_Paint(object sender, PaintEventArgs e)
        {
            LinearGradientBrush b = new LinearGradientBrush(ClientRectangle, Color.White, Color.FromArgb(175, 203, 236), 90F);
            e.Graphics.FillRectangle(b, ClientRectangle);
        }

        /// <summary>
        /// Has no body. It is also called from FrmMain_Shown when ut.RegOcxFlg is set.
        /// </summary>
        private void menuRemotRealtime_Click(object sender, EventArgs e)
        {
        }

        private void splitContainer2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            FrmMachineModel frm = new FrmMachineModel(ut);
            showForm(frm, true);
        }

        /// <summary>
        /// Opens FrmDemo modeless, with this form as owner, so the main window stays usable.
        /// </summary>
        private void splitContainer3_Panel2_DoubleClick(object sender, EventArgs e)
        {

            FrmDemo frm = new FrmDemo(ut);
            frm.Show(this);
        }

        /// <summary>
        /// highlightMenu receives the clicked item before the import form opens.
        /// </summary>
        private void MenuImportUP_Click(object sender, EventArgs e)
        {
            highlightMenu(sender);
            FrmExcelimport frm = new FrmExcelimport(ut);
            showForm(frm, true);
        }

        /// <summary>
        /// Runs only when ut.autoDnFlg is set. ut.RegOcxFlg is read after regOcx has run, so that
        /// call comes first.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            if (ut.autoDnFlg)
            {
                regOcx();
                if (ut.RegOcxFlg) menuRemotRealtime_Click(sender, e);
            }
        }
        /// <summary>
        /// Tries to create the ckenamepc table. Every exception from ut.Executecre is swallowed, so
        /// when SQL Server refuses because the table already exists, the method ends quietly.
        /// </summary>
        private void cre()
        {

            try
            {
                string sql = @" CREATE TABLE[dbo].[ckenamepc]([namepc] [nvarchar](150) NULL,[status] [int] NULL)";
                ut.Executecre(sql, 0);

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// closeMonitor runs before the payroll form opens.
        /// </summary>
        private void menuPayroll_Click(object sender, EventArgs e)
        {
            closeMonitor();
            FrmPayroll frm = new FrmPayroll(ut);
            showForm(frm, false);
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread, so every gvMonitor change goes through Invoke. When
        /// Util.timercke is set, it reads camera logs, and during the 23:00 minute it also clears
        /// each camera's device log. The status of the devices in the second series is refreshed on
        /// every run, followed by the two image steps.
        /// </summary>
        private void backgroundWorker3_DoWork(object sender, DoWorkEventArgs e)
        {
            if (Util.timercke == true)
            {
                FaceRagGetScan();
                // Seconds are forced to 00, so any run during that minute matches. For example,
                // 23:00:42 formats to "23:00:00". Several runs in that minute each repeat the
                // cleanup.
                string ttime = string.Format("{0:HH:mm:00}", DateTime.Now);
                if (ttime == "23:00:00")
                {
                    sql = "select ip from Machine where series = 'camera'";
                    DataTable dt2 = ut.getTable(sql, 3000, false, false);
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        face.cleanLog(dt2.Rows[i]["ip"].ToString());
                        // Setting result to NULL makes FaceRagGetScan read it as 0, so log reading
                        // starts again from the first entry after the device log is cleaned.
                        sql = "update  Machine set result = NULL where ip = '" + dt2.Rows[i]["ip"].ToString().Replace("'", "''") + "'";
                        ut.Execute(sql, 0);
                    }
                }
            }
            string sqlm = "select machineno,machinename,ip from Machine where series = 'CIF712'";
            DataTable dt = ut.getTable(sqlm, 3000, false, false);
            // A null table skips the status loop, but the image steps below still run.
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {

                        // Each device gets its own try, so one that fails to connect or throws
                        // does not stop the loop for the others.
                        if (face.ConnectFace(dt.Rows[i]["ip"].ToString(), 0))
                        {
                            string xmachineno = dt.Rows[i]["machineno"].ToString().Trim();
                            // Invoke runs the delegate on the UI thread and waits for it to
                            // finish, so the worker never touches the grid directly.
                            gvMonitor.Invoke((MethodInvoker)delegate
                            {
                                for (int j = 0; j < gvMonitor.Rows.Count; j++)
                                {
                                    // Rows are matched by the trimmed machineno text. Column index
                                    // 3 is the status cell, and every matching row is updated.
                                    if (gvMonitor.Rows[j].Cells["machineno"].Value.ToString() == xmachineno)
                                    {
                                        gvMonitor.Rows[j].Cells[3].Value = "Online";
                                        gvMonitor.Rows[j].Cells[3].Style.BackColor = Color.Green;
                                        gvMonitor.Rows[j].Cells[3].Style.ForeColor = Color.White;
                                    }
                                }
                            });
                        }
                        else
                        {
                            string xmachineno = dt.Rows[i]["machineno"].ToString().Trim();
                            gvMonitor.Invoke((MethodInvoker)delegate
                            {
                                for (int j = 0; j < gvMonitor.Rows.Count; j++)
                                {
                                    if (gvMonitor.Rows[j].Cells["machineno"].Value.ToString() == xmachineno)
                                    {
                                        gvMonitor.Rows[j].Cells[3].Value = "offline";
                                        gvMonitor.Rows[j].Cells[3].Style.BackColor = Color.Red;
                                        gvMonitor.Rows[j].Cells[3].Style.ForeColor = Color.White;
                                    }
                                }
                            });
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

            }

            // Image conversion and path update run on every pass, whether or not Util.timercke is
            // set.
            convertBase64_To_JPG();
            update_Path_image();
        }
        private void tv_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }
        /// <summary>
        /// Starts the external program at a fixed path unless a mutex with the same name already
        /// exists.
        /// </summary>
        private void wiegand_Click(object sender, EventArgs e)
        {
            try
            {
                bool ok;
                // With initial ownership requested, ok comes back false when a mutex of this name
                // already exists on the machine. That case is treated as the program already
                // running.
                Mutex m = new Mutex(true, "N3000.exe", out ok);
                if (!ok)
                {
                    MessageBox.Show("โปรแกรม WIEGANG เปิดทำการเปิดแล้ว");
                    return;
                }
                // Process.Start throws when the file cannot be started. The catch below turns that
                // into a message instead of an exception.
                Process.Start(@"C:\AccessControl\N3000.exe");
                // GC.KeepAlive keeps m reachable at least until this point, so the collector
                // cannot release the mutex while the process is being started.
                GC.KeepAlive(m);
            }
            catch (Exception)
            {
                ut.showMsg(ut.Language == "th" ? "ไม่สามารถเปิดโปรแกรม Wiegand ได้กรุณาตรวจสอบ...." : "Can not connect Wiegand ", "");
            }
        }
        /// <summary>
        /// The catch rethrows with the original stack, so errors from creating or showing the form
        /// still reach the caller.
        /// </summary>
        private void camaraicon_Click(object sender, EventArgs e)
        {
            try
            {
                faceragfrom frm = new faceragfrom(ut);
                showForm(frm, false);
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void facetab_Click(object sender, EventArgs e)
        {
            // The second constructor argument "facetab" is the only difference from
            // camaraicon_Click.
            faceragfrom frm = new faceragfrom(ut, "facetab");
            showForm(frm, false);
        }
        /// <summary>
        /// Ping completion callback. UserState carries the target address as a string. On a
        /// successful reply it resolves the host name and counts the host as up. It signals
        /// countdown once on every path, so a waiter sees one signal per ping whatever the outcome.
        /// </summary>
        static void p_PingCompleted(object sender, PingCompletedEventArgs e)
        {

            string ip = (string)e.UserState;
            if (e.Reply != null && e.Reply.Status == IPStatus.Success)
            {
                bool resolve = true;
                string hostname;
                try
                {
                    // A DNS failure raises SocketException and the name becomes "?". The host is
                    // still counted as up, because the ping itself succeeded.
                    IPHostEntry hst = Dns.GetHostEntry(ip);
                    hostname = hst.HostName;
                }
                catch (SocketException)
                {
                    hostname = "?";
                }
                Console.WriteLine(
                "{0} ({1}) is up: ({2} ms)",
                ip,
                hostname,
                e.Reply.RoundtripTime);
                // Completions can run on several threads at once, so upCount is only incremented
                // under lockObj.
                lock (lockObj)
                {
                    upCount++;

                }
            }
            else if (e.Reply == null)
            {
                // A non-null reply whose status is not Success prints nothing but still reaches
                // the Signal call below.
                Console.WriteLine("Pinging {0} failed. (Null Reply object?)", ip);
            }
            countdown.Signal();
        }
        /// <summary>
        /// Reads at most one log entry per camera device per call. For each device it takes the
        /// stored result as the log index, checks the connection and updates gvMonitor. If the
        /// device is online it sets its time and fetches the entry at that index. It then maps the
        /// id to a student and saves the record. Finally it advances result in Machine so the next
        /// call asks for the following entry.
        /// </summary>
        public void FaceRagGetScan()
        {


            bool Onlineflg = false;
            // Passed by ref to ut.faceinsert together with recno, so those calls can change both
            // values.
            string resultstr = " -> สำเร็จ";
            int recno = 0, newresult = 0;
            sql = "select machineno,machinename,ip,result from Machine where series = 'camera'";
            DataTable dt = ut.getTable(sql, 3000, false, false);
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        // A NULL result reads as "", because DBNull.ToString gives an empty
                        // string, and it starts at index 0. This is the state the 23:00 cleanup
                        // leaves behind.
                        if (dt.Rows[i]["result"].ToString() == "")
                            newresult = 0;
                        else
                        {
                            // Non-numeric text throws here. The outer catch then skips this device
                            // for this call without changing its result.
                            newresult = Convert.ToInt32(dt.Rows[i]["result"]);
                        }
                        try
                        {
                            if (face.ConnectFace(dt.Rows[i]["ip"].ToString(), 0))
                            {
                                string xmachineno = dt.Rows[i]["machineno"].ToString().Trim();

                                // Onlineflg is set inside the Invoke delegate. Invoke waits for
                                // the delegate to finish, so the value is ready by the time it is
                                // checked below.
                                gvMonitor.Invoke((MethodInvoker)delegate
                                {
                                    for (int j = 0; j < gvMonitor.Rows.Count; j++)
                                    {
                                        if (gvMonitor.Rows[j].Cells["machineno"].Value.ToString() == xmachineno)
                                        {
                                            Onlineflg = true;
                                            gvMonitor.Rows[j].Cells[3].Value = "Online";
                                            gvMonitor.Rows[j].Cells[3].Style.BackColor = Color.Green;
                                            gvMonitor.Rows[j].Cells[3].Style.ForeColor = Color.White;
                                        }
                                    }
                                });
                            }
                            else
                            {
                                string xmachineno = dt.Rows[i]["machineno"].ToString().Trim();
                                gvMonitor.Invoke((MethodInvoker)delegate
                                {
                                    for (int j = 0; j < gvMonitor.Rows.Count; j++)
                                    {
                                        if (gvMonitor.Rows[j].Cells["machineno"].Value.ToString() == xmachineno)
                                        {
                                            Onlineflg = false;
                                            gvMonitor.Rows[j].Cells[3].Value = "offline";
                                            gvMonitor.Rows[j].Cells[3].Style.BackColor = Color.Red;
                                            gvMonitor.Rows[j].Cells[3].Style.ForeColor = Color.White;
                                        }
                                    }
                                });
                            }
                        }
                        catch (Exception)
                        {
                        }
                        if (Onlineflg == true)
                        {
                            // The device time is set before its log is read.
                            face.settime(dt.Rows[i]["ip"].ToString());
                            bool getdflg = true;
                            // The fetched entry is split on '*'. For example, "1001*T" gives
                            // ["1001","T"]: element 0 is the id, element 1 is the scan time text,
                            // and an optional element 2 exists when the text has two asterisks.
                            string[] splitstr = face.getLogScan(dt.Rows[i]["ip"].ToString(), newresult).Split(new Char[] { '*' });
                            // Address, id and date from this read are stored on ut before the
                            // entry is processed.
                            ut.Gip = dt.Rows[i]["ip"].ToString();
                            ut.Gid = face.Gfaceid;
                            ut.Gdate = face.GfaceDate;
                            string rr = ut.Gresult;


                            // An empty first element means no entry came back. No record is
                            // written and result is not advanced, so the same index is requested
                            // on the next call.
                            if (splitstr[0] != "success*" && splitstr[0] != "")
                            {
                                // "NoID" writes no record but still falls through to the
                                // increment, so that index is passed over from then on.
                                if (splitstr[0] != "NoID")
                                {
                                    string res = "";
                                    string res1 = "";
                                    // Doubling single quotes keeps the id inside the SQL string
                                    // literal. The id counts as an enrollnumber only when the
                                    // query returns exactly the same text.
                                    res = ut.haveData("select enrollnumber from Student where enrollnumber ='" + splitstr[0].Replace("'", "''") + "'");
                                    if (res == splitstr[0])
                                    {
                                        // splitstr[1] is a string, so the date pattern in
                                        // string.Format leaves it unchanged. Substring(0,10) and
                                        // Convert.ToDateTime need at least ten characters and
                                        // parseable text. Otherwise the outer catch skips the
                                        // device before result is advanced.
                                        ut.faceinsert(splitstr[0], Convert.ToInt32(dt.Rows[i]["machineno"]), 99, string.Format("{0:yyyy-MM-dd HH:mm:ss}", splitstr[1]),
                                             splitstr[1].Substring(0, 10), Convert.ToDateTime(splitstr[1]), ref recno, ref resultstr, newresult);
                                    }
                                    else
                                    {
                                        // Second lookup through webusercode. With no match the raw
                                        // device id is stored; with a match the mapped
                                        // enrollnumber is stored.
                                        res1 = ut.haveData("select enrollnumber from Student where webusercode ='" + splitstr[0].Replace("'", "''") + "'");
                                        if (res1 == "" || res1 == null)
                                        {
                                            ut.faceinsert(splitstr[0], Convert.ToInt32(dt.Rows[i]["machineno"]), 99, string.Format("{0:yyyy-MM-dd HH:mm:ss}", splitstr[1]),
                                           splitstr[1].Substring(0, 10), Convert.ToDateTime(splitstr[1]), ref recno, ref resultstr, newresult);
                                        }
                                        else
                                        {
                                            ut.faceinsert(res1, Convert.ToInt32(dt.Rows[i]["machineno"]), 99, string.Format("{0:yyyy-MM-dd HH:mm:ss}", splitstr[1]),
                                           splitstr[1].Substring(0, 10), Convert.ToDateTime(splitstr[1]), ref recno, ref resultstr, newresult);
                                        }
                                    }

                                }
                                // The index is advanced and saved whether or not a record was
                                // written, as long as an entry came back. For example, result 5
                                // becomes 6 after reading entry 5.
                                newresult++;
                                sql = "update  Machine set result = '" + newresult + "' where ip = '" + dt.Rows[i]["ip"].ToString().Replace("'", "''") + "'";
                                ut.Execute(sql, 0);
                                ut.GRellog = newresult.ToString();
                                // ut.Gresult takes the last element for two-part or three-part
                                // entries. Any other part count leaves it as it was.
                                if (splitstr.Length == 2)
                                {
                                    ut.Gresult = splitstr[1].ToString();
                                }
                                else if (splitstr.Length == 3)
                                {
                                    ut.Gresult = splitstr[2].ToString();
                                }
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
        }
        /// <summary>
        /// For usertype 0, removes three top-level tree nodes and cuts the tool strip and menu down
        /// to a few named items. Any other user type shows every item again.
        /// </summary>
        private void hideTree()
        {
            try
            {
                if (ut.usertype == 0)
                {

                    TreeNode[] treeNodeArr;
                    // Nodes.Find matches the node's Name key, so these language-dependent texts
                    // must equal the node names. A node that is not found is simply skipped.
                    treeNodeArr = tv.Nodes.Find(ut.Language == "th" ? "ข้อมูลหลัก" : "Database", true);
                    if (treeNodeArr.Length != 0) tv.Nodes.Remove((TreeNode)treeNodeArr[0]);
                    treeNodeArr = tv.Nodes.Find(ut.Language == "th" ? "ข้อมูลประจำวัน" : "Daily Transcation", true);
                    if (treeNodeArr.Length != 0) tv.Nodes.Remove((TreeNode)treeNodeArr[0]);
                    treeNodeArr = tv.Nodes.Find(ut.Language == "th" ? "อื่น ๆ" : "Others", true);
                    if (treeNodeArr.Length != 0) tv.Nodes.Remove((TreeNode)treeNodeArr[0]);
                    foreach (object item in toolStrip1.Items)
                    {
                        try
                        {
                            if (item is ToolStripButton)
                            {
                                // Only the buttons named menuOut and menuChangeLang stay visible.
                                // Every other button and every separator is hidden, and items of
                                // other types are left as they are.
                                if (((ToolStripButton)item).Name.ToString() == "menuOut"
                                         || ((ToolStripButton)item).Name.ToString() == "menuChangeLang")
                                    ((ToolStripButton)item).Visible = true;
                                else
                                    ((ToolStripButton)item).Visible = false;
                            }
                            else
                            {
                                if (item is ToolStripSeparator) ((ToolStripSeparator)item).Visible = false;
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                    foreach (object item in menuStrip1.Items)
                    {
                        if (item is ToolStripMenuItem)
                        {
                            // Only MenuReport and MenuExit stay visible among the top-level menu
                            // items.
                            if (((ToolStripMenuItem)item).Name.ToString() == "MenuReport" || ((ToolStripMenuItem)item).Name.ToString() == "MenuExit")
                                ((ToolStripMenuItem)item).Visible = true;
                            else
                                ((ToolStripMenuItem)item).Visible = false;
                        }
                    }
                }
                else
                {
                    foreach (object item in toolStrip1.Items)
                    {
                        try
                        {
                            // Any item that is not a button is cast to ToolStripSeparator. Other
                            // item types throw InvalidCastException, which the per-item catch
                            // absorbs, so they keep their current visibility.
                            if (item is ToolStripButton)
                                ((ToolStripButton)item).Visible = true;
                            else
                                ((ToolStripSeparator)item).Visible = true;
                        }
                        catch (Exception)
                        {

                        }
                    }
                    foreach (object item in menuStrip1.Items)
                    {
                        if (item is ToolStripMenuItem) ((ToolStripMenuItem)item).Visible = true;
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// For each shift whose otet matches the current minute, it checks every student on that
        /// shift. It counts OUT scans with sendsmsflg=1 between today's otst and otet. Example:
        /// otst "17:00" and otet "20:00" give a window from today 17:00:00 to 20:00:00, and the
        /// check only runs when the clock formats to "20:00:00".
        /// </summary>
        public void reckeout()
        {
            try
            {
                sql = "select shiftcode,otet,otst from Shift";
                DataTable dt = ut.getTable(sql, 3000, false, false);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string ttime = string.Format("{0:HH:mm:00}", DateTime.Now);
                    // otet is expected as "HH:mm" text. Appending ":00" makes it comparable to the
                    // seconds-zeroed current time.
                    string ettime = dt.Rows[i]["otet"].ToString() + ":00";
                    if (ettime == ttime)
                    {
                        sql = @"select enrollnumber from Student where shiftcode = '" + dt.Rows[i]["shiftcode"].ToString().Replace("'", "''") + "'";
                        DataTable dt2 = ut.getTable(sql, 3000, false, false);
                        for (int j = 0; j < dt2.Rows.Count; j++)
                        {
                            sql = @"select count(id) from transcantime where timetype=N'OUT' and sendsmsflg=1 and enrollnumber= '" + dt2.Rows[j][0].ToString().Replace("'", "''") + "' and datetimescan BETWEEN   '" + string.Format("{0:yyyy-MM-dd}", DateTime.Now) + " " + dt.Rows[i]["otst"] + ":00' AND '" + string.Format("{0:yyyy-MM-dd}", DateTime.Now) + " " + dt.Rows[i]["otet"] + ":00'";
                            // The query result is converted with Convert.ToInt32. Non-numeric text
                            // throws, and the catch below rethrows it to the caller.
                            int ck = Convert.ToInt32(ut.haveData(sql));
                            if (ck == 0)
                            {

                                sql = @"   select top 1 id from transcantime  where  sendsmsflg=1 and enrollnumber= '" + dt2.Rows[j][0].ToString().Replace("'", "''") + "' and datetimescan BETWEEN   '" + string.Format("{0:yyyy-MM-dd}", DateTime.Now) + " " + dt.Rows[i]["otst"] + ":00' AND '" + string.Format("{0:yyyy-MM-dd}", DateTime.Now) + " " + dt.Rows[i]["otet"] + ":00' order by id desc";
                                // The query selects an id, so ck1 holds that id value rather than
                                // a row count.
                                int ck1 = Convert.ToInt32(ut.haveData(sql));
                                if (ck1 == 1)
                                {
                                    DataTable dt3 = ut.getTable(sql, 3000, false, false);
                                }
                            }
                        }
                    }
                }
            }

            catch (Exception)
            {

                throw;
            }
        }


        private void ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            FrmLevelstudent frm = new FrmLevelstudent(ut);
            showForm(frm, false);
        }
        private void facetem_Click(object sender, EventArgs e)
        {
            frmreal712 frm = new frmreal712(ut);
            showForm(frm, false);

        }

        private void face718_Click(object sender, EventArgs e)
        {
            frmreal718 frm = new frmreal718(ut);
            showForm(frm, false);
        }

        /// <summary>
        /// Loops for as long as Util.timer718 stays true. Each exception is swallowed so the loop
        /// keeps running, and getlog718 is only called when the first selected id is greater than
        /// zero.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            while (Util.timer718 == true)
            {
                try
                {
                    sql = "select id from Machine where series = 'CIF718'";
                    // The query returns an id, so count is the first matching id, not the number
                    // of rows.
                    int count = Convert.ToInt32(ut.haveData(sql));
                    if (count > 0)
                    {
                        getlog718();
                        sql = "select machineno,machinename,ip,result from Machine where series = 'CIF718'";
                        DataTable dt = ut.getTable(sql, 3000, false, false);
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                        }
                    }

                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// For each device, ordered by machineno, it connects with ip and port and finds the newest
        /// scan time already stored for that machine. It then fetches logs day by day from that
        /// point up to today, saves each scan photo once, and writes each record unless a record
        /// with the same second and user already exists.
        /// </summary>
        private void getlog712()
        {
            DateTime scanDatetime = System.DateTime.MinValue;
            try
            {
                string sqlc = "";
                sqlc = "select ip,port,machineno from Machine where series = 'CIF712' order by machineno";
                DataTable ips = ut.QueryDataTable(sqlc);
                if (ips != null)
                {
                    DateTime stdate = System.DateTime.MinValue;
                    for (int i = 0; i < ips.Rows.Count; i++)
                    {

                        if (face.ConnectFace712(ips.Rows[i][0].ToString(), Convert.ToInt32(ips.Rows[i][1])))
                        {
                            sqlc = " select top 1 datetimescan from Transcantime where machineno = " + ips.Rows[i]["machineno"] + " order by datetimescan desc";
                            DataTable dtTrans = ut.getTable(sqlc, 3000, false, false);
                            if (dtTrans == null)
                            {
                                // With no earlier table, the start is the fixed time written into
                                // the format pattern.
                                stdate = Convert.ToDateTime(string.Format("{0:2020/08/01 05:00:01}", DateTime.Now));

                            }
                            else
                            {
                                // Seconds are forced to 01 and the minute is kept. For example, a
                                // last stored scan at 08:15:37 gives a start of 08:15:01 on that
                                // day.
                                string bd = string.Format("{0:yyyy/MM/dd HH:mm:01}", Convert.ToDateTime(dtTrans.Rows[0][0])).ToString();
                                stdate = Convert.ToDateTime(bd);
                            }
                            try
                            {
                                ip712 = ips.Rows[i][0].ToString() + ":" + ips.Rows[i][1].ToString();
                                TimeSpan day = DateTime.Now - stdate;
                                int allday = day.Days;
                                // day.Days counts whole days, and the loop includes it. For
                                // example, a start three days back at 08:15:01 with the clock at
                                // 10:00 gives Days 3, so four windows are read, j from 0 to 3.
                                for (int j = 0; j <= day.Days; j++)
                                {
                                    string format = "dd/MM/yyyy";

                                    // en-US formatting gives Gregorian dd/MM/yyyy digits for the
                                    // window bounds whatever the machine's culture is.
                                    CultureInfo culture = new CultureInfo("en-US", true);
                                    CultureInfo cultureTH = new CultureInfo("th-TH", true);
                                    string dis = stdate.AddDays(j).ToString(format, culture);

                                    string oe = "";
                                    if (dtTrans == null)
                                    {
                                        oe = DateTime.Now.ToString(format, culture);
                                    }
                                    else { oe = stdate.AddDays(j + 1).ToString(format, culture); }
                                    // Each window starts at the start date plus j days, at the
                                    // start time of day. D2 pads single digits, for example hour 8
                                    // becomes "08".
                                    DataTable checkscanLog = face712.GetLog(ip712, dis + " " + stdate.Hour.ToString("D2") + ":" + stdate.Minute.ToString("D2") + ":" + stdate.Second.ToString("D2"), oe + " 23:59:59");
                                    string mask = "";
                                    if (checkscanLog != null)
                                    {
                                        for (int k = 0; k < checkscanLog.Rows.Count; k++)
                                        {
                                            try
                                            {
                                                // signTime is passed as a number to
                                                // UnixTimeStampToDateTime. Its result goes through
                                                // ToString and Convert.ToDateTime again.
                                                scanDatetime = Convert.ToDateTime(UnixTimeStampToDateTime(Convert.ToDouble(checkscanLog.Rows[k]["signTime"])
                                            ).ToString());
                                                string userid = checkscanLog.Rows[k]["userid"].ToString();
                                                string pathImg = checkscanLog.Rows[k]["signAvatar"].ToString();

                                                string convertDateIMG = scanDatetime.ToString("dd-MM-yyyy");
                                                // Example: user 1001 scanned at 14:05:09 gives the
                                                // path empPictPath\<dd-MM-yyyy>\140509_1001.jpg.
                                                string savepatIMG = ut.empPictPath + "\\" + convertDateIMG + "\\" + scanDatetime.ToString("HHmmss") + "_" + userid + ".jpg";
                                                // The folder for the day is created on demand before
                                                // the photo is written.
                                                if (!Directory.Exists(ut.empPictPath + "\\" + convertDateIMG))
                                                {
                                                    Directory.CreateDirectory(ut.empPictPath + "\\" + convertDateIMG);
                                                }
                                                // An existing photo is never overwritten, so records
                                                // fetched again in overlapping windows do not
                                                // rewrite images.
                                                if (!File.Exists(savepatIMG))
                                                {

                                                    File.WriteAllBytes(savepatIMG, Convert.FromBase64String(pathImg));
                                                }

                                                // Reading a missing wearMask column throws. The
                                                // catch leaves mask at its previous value for this
                                                // window.
                                                try
                                                {
                                                    mask = checkscanLog.Rows[k]["wearMask"].ToString();
                                                }
                                                catch (Exception)
                                                {
                                                }
                                                // The temperature is required. A missing or
                                                // non-numeric value throws, and the catch below logs
                                                // the record and moves on.
                                                double tem = Convert.ToDouble(checkscanLog.Rows[k]["temperature"]);
                                                tem = Math.Round(tem, 2);
                                                // A blank userid, or one not found in student, is
                                                // stored under enrollnumber "0".
                                                if (checkscanLog.Rows[k]["userid"].ToString() != "")
                                                {
                                                    string chkenrol = "select enrollnumber from student where enrollnumber='" + checkscanLog.Rows[k]["userid"].ToString().Replace("'", "''") + "'";
                                                    if (ut.haveData(chkenrol).Length > 0)
                                                    {
                                                        // Duplicates are detected by the exact second
                                                        // together with the user. The ToString calls use the
                                                        // invariant culture so the SQL text has the same
                                                        // format on every machine.
                                                        string checkenrollnumber = "select id from Transcantime where datetimescan = '" + scanDatetime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and   enrollnumber='" + checkscanLog.Rows[k]["userid"].ToString().Replace("'", "''") + "'";
                                                        if (ut.haveData(checkenrollnumber).Length == 0)
                                                        {
                                                            ut.sendline712(checkscanLog.Rows[k]["userid"].ToString(), Convert.ToInt32(ips.Rows[i]["machineno"]), 12, scanDatetime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                                                                                       , scanDatetime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), scanDatetime, ref additem, ref fflg, tem.ToString(), mask, savepatIMG, "", "");
                                                        }
                                                    }
                                                    else {
                                                        // Unknown users are all stored under 0, so two
                                                        // unknown scans in the same second count as one.
                                                        string checkenrollnumber = "select id from Transcantime where datetimescan = '" + scanDatetime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and   enrollnumber=0";
                                                        if (ut.haveData(checkenrollnumber).Length == 0)
                                                        {
                                                            ut.sendline712("0", Convert.ToInt32(ips.Rows[i]["machineno"]), 12, scanDatetime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                                                                                       , scanDatetime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), scanDatetime, ref additem, ref fflg, tem.ToString(), mask, savepatIMG, "", "");
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    string checkenrollnumber = "select id from Transcantime where datetimescan = '" + scanDatetime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and   enrollnumber=0";
                                                    if (ut.haveData(checkenrollnumber).Length == 0)
                                                    {
                                                        ut.sendline712("0", Convert.ToInt32(ips.Rows[i]["machineno"]), 12, scanDatetime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                                                                                       , scanDatetime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), scanDatetime, ref additem, ref fflg, tem.ToString(), mask, savepatIMG, "", "");
                                                    }
                                                }
                                            }
                                            catch (Exception e2)
                                            {
                                                // File.AppendText creates err712.txt when it does
                                                // not exist, so both branches below append the
                                                // exception text the same way.
                                                string fpatherr = Application.StartupPath + "\\err712.txt";
                                                if (!System.IO.File.Exists(fpatherr))
                                                {
                                                    using (System.IO.StreamWriter sw = System.IO.File.AppendText(fpatherr))
                                                    {
                                                        sw.WriteLine(e2.ToString());

                                                    }
                                                }
                                                else if (System.IO.File.Exists(fpatherr))
                                                {
                                                    using (System.IO.StreamWriter sw = System.IO.File.AppendText(fpatherr))
                                                    {
                                                        sw.WriteLine(e2.ToString());
                                                    }
                                                }
                                            }


                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Decodes a base64 picture and writes it as an .ico on the Desktop, named after the id. It
        /// builds an Icon from that file and shows a tray balloon with the student name, scan time
        /// and machine number. The temporary file is deleted afterwards. Any exception, such as bad
        /// base64 or a missing student row, is swallowed, so nothing is shown.
        /// </summary>
        public void popupwin(string id, DateTime vdate, string pic, int mc)
        {
            try
            {
                string stuname = "";
                byte[] bytes = Convert.FromBase64String(pic);
                using (MemoryStream ms = new MemoryStream(bytes, 0, bytes.Length))
                {
                    image = System.Drawing.Image.FromStream(ms, true);
                    // The decoded image stays in the image field after the stream is closed.
                    image.Save(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\" + id + ".ico", System.Drawing.Imaging.ImageFormat.Icon);
                }
                if (id == "0")
                {
                    // Id "0" is the placeholder written for unknown users, so a fixed text
                    // replaces the name lookup.
                    stuname = "ผู้ใช้ไม่มีในระบบ";
                }
                else
                {
                    DataTable dtstu = ut.getTable("select studentname from  Student where enrollnumber = '" + id.Replace("'", "''") + "'", 3000, false, false);
                    if (dtstu != null)
                    {
                        // Only a non-null table is read. A table with no rows throws here and is
                        // absorbed by the catch.
                        stuname = dtstu.Rows[0][0].ToString();
                    }
                }

                Icon icon = Icon.ExtractAssociatedIcon(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\" + id + ".ico");

                Bitmap posterBitmap = icon.ToBitmap();

                System.ComponentModel.IContainer components = new System.ComponentModel.Container();
                NotifyIcon notifyIcon1 = new NotifyIcon(components);
                notifyIcon1.Visible = true;
                notifyIcon1.Icon = icon;

                // The tray icon is then replaced with SystemIcons.Application, which is the icon
                // that stays shown.
                notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
                notifyIcon1.BalloonTipText = "รหัส : " + id + " " + "ชื่อ : " + stuname + Environment.NewLine + " เวลาสแกน :" + vdate + Environment.NewLine + " เครื่องสแกน :" + mc;
                // Both handlers dispose the tray icon when the balloon closes or is clicked, so it
                // does not stay in the notification area.
                notifyIcon1.BalloonTipClosed += (s, a) => notifyIcon1.Dispose();
                notifyIcon1.BalloonTipClicked += (s, a) => notifyIcon1.Dispose();
                // 2000 is the timeout in milliseconds that ShowBalloonTip takes as a hint.
                notifyIcon1.ShowBalloonTip(2000);
                // The Icon was already loaded from the file, so deleting it here still leaves the
                // icon in memory.
                System.IO.File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\" + id + ".ico");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Calls getlog712 again and again while Util.timer712 is true. Each exception is swallowed
        /// so the loop keeps going.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {

            while (Util.timer712 == true)
            {
                try
                {
                    getlog712();
                }
                catch (Exception)
                {
                }
            }
        }

        private void timer2_Tick_1(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The true flag passed to showForm is the same one used for the monitor and machine
            // model forms.
            FrmRealTime frm = new FrmRealTime( ut);
            showForm(frm, true);
        }
    }
}
