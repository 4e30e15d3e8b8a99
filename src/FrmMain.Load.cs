/*
 * Runs the main form's startup: it first finishes a pending database creation flagged by a marker
 * file, then lays out the window, reads connection settings from an ini file split on '$', and
 * branches on whether ut.Con() returns null. On null it offers the settings dialog or a SQL Server
 * Express install, and it may re-enter FrmMain_Load. Otherwise it checks that the student table
 * exists, shows the login form, adds any missing columns and tables, loads the first school row,
 * and builds the status labels and toolbar items. Most loaded settings are written into fields on
 * ut. Last come background workers for some machine series, the database size label and the
 * timers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

using System.Diagnostics;
using System.Data.SqlClient;

namespace TorveLix
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Form Load handler. It can call itself again after the database settings dialog closes,
        /// so every step before the connection check runs once more on each such pass, including
        /// adding a new waiting label.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            CreateFolder();
            try
            {
                // The marker file sqlcre.txt is written further down, right after the SQL Server
                // Express installer is launched. Finding it here means the database still has to
                // be created on the local .\sqlexpress instance.
                if (System.IO.File.Exists(Application.StartupPath + "\\sqlcre.txt"))
                {
                    // This is an exact comparison: the file must hold just "1", with no newline or
                    // spaces, or creation is skipped and the marker stays. The writer below uses
                    // Write("1"), so the two match.
                    string cfset = System.IO.File.ReadAllText(Application.StartupPath + "\\sqlcre.txt");
                    string sget;
                    // Connects to master with Windows authentication. The target database does not
                    // exist yet, and the ini file has not been read at this point.
                    string strConn2 = @"Data Source= .\sqlexpress;Initial Catalog=master;Integrated Security=True;";
                    if (cfset == "1")
                    {
                        SqlConnection con = new SqlConnection(strConn2);
                        try
                        {
                            // Fixed database name, used both for the CREATE and for the DROP on
                            // failure.
                            string vdb = "Lanrobex";
                            sget = "create database " + vdb;
                            con.Open();
                            using (SqlCommand command = new SqlCommand(sget, con))
                            {
                                command.CommandText = sget;
                                command.ExecuteNonQuery();
                                Application.DoEvents();
                                // The text returned by FrmNewDB.dbStructure(vdb) replaces the
                                // CREATE statement in sget. The inserts are then appended after a
                                // "; " separator, so structure and seed data run as one batch.
                                sget = FrmNewDB.dbStructure(vdb);

                                sget = sget + "; ";
                                // Seeds machinemodel. Each row gives a model code, four 0/1 flags
                                // (fingerflg, cardflg, faceflg, doorflg), a qtyrecord of 160000 or
                                // 200000, and a series label. For example, 'CiF69TS' sets all four
                                // flags with qtyrecord 200000, while 'CMQ101' sets only faceflg.
                                // These rows only reach databases created through this block.
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('Ci100S', 0, 1, 0, 1, 160000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('Ci690S', 1, 1, 0, 1, 160000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('Ci680S', 1, 1, 0, 1, 160000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('Ci691S', 1, 1, 0, 1, 160000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('Ci691TS', 1, 1, 0, 1, 160000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CiF69S', 1, 1, 1, 1, 160000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CiF69TS', 1, 1, 1, 1, 200000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMi681S', 1, 1, 0, 0, 160000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMi682S', 1, 1, 0, 0, 160000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMi683S', 1, 1, 0, 0, 160000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMiF63S', 1, 1, 1, 0, 200000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMiF65S', 1, 1, 1, 0, 200000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMiF66S', 1, 1, 1, 0, 200000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMiF68S', 1, 1, 1, 0, 200000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMQ101', 0, 0, 1, 0, 200000,N'Camera'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('H22', 0, 1, 1, 0, 200000,N'H'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMi671S', 1, 1, 0, 0, 200000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMi58S', 1, 1, 1, 0, 200000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMiF75S', 1, 1, 1, 0, 160000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CiF76S', 1, 1, 1, 0, 160000,N'S'); ";
                                sget = sget + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CiF77S', 1, 1, 1, 0, 200000,N'S'); ";
                                // The same command object is reused and stays bound to the open
                                // connection; only its CommandText changes.
                                command.CommandText = sget;
                                try
                                {
                                    // On success the marker is deleted, so later starts skip this
                                    // whole block.
                                    command.ExecuteNonQuery();
                                    Application.DoEvents();
                                    System.IO.File.Delete(Application.StartupPath + "\\sqlcre.txt");
                                }
                                catch (Exception)
                                {
                                    // If the structure or seed batch fails, the new database is
                                    // dropped. The next start still finds the marker and can
                                    // create it again from scratch. If the drop itself throws, the
                                    // outer empty catch absorbs it and startup continues.
                                    command.CommandText = "drop database " + vdb;
                                    command.ExecuteNonQuery();
                                }
                            }
                        }
                        finally
                        {
                            // The connection is disposed whether creation worked or not; the using
                            // block covers only the command.
                            con.Dispose();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Startup reaches this point after any failure above, because the surrounding catch is
            // empty. The tray icon and both auto-download timers are handed to ut here, and the
            // same timers are assigned again after the connection succeeds.
            ut.xnotify = notifyIcon1;
            ut.setDateFomat("dd-MM-yyyy");
            ut.timeAuto1 = timerAutoLoad;
            ut.timeAuto2 = timerAutoLoad2;

            //กำหนดค่าพุื้นฐาน
            splitContainer2.SplitterDistance = 0;
            // Panel1 of splitContainer2 is collapsed to zero and fixed, so resizing changes only
            // Panel2. The other split containers stay hidden until the connection result is known.
            splitContainer2.FixedPanel = FixedPanel.Panel1;
            splitContainer1.Visible = false;
            splitContainer4.Visible = false;

            // Sizes the form to the primary screen's working area, which leaves out the taskbar.
            Size = Screen.PrimaryScreen.WorkingArea.Size;
            menuStrip1.Cursor = Cursors.Hand;
            pn.Visible = false;

            //ใส่ไว้ก่อนที่ main จะปรากฎ  เพื่อแจ้งว่า กำลังติดต่อฐานข้อมูล
            Label ll = new Label();
            // Temporary waiting label. It is disposed once ut.Con() has returned.
            ll.Font = new Font("tahoma", 15);
            ll.BackColor = Color.Transparent;

            ll.AutoSize = true;
            // The text is chosen from ut.Language as it stands here, before the saved language
            // setting is read below.
            ll.Text = ut.Language == "th" ? "กรุณารอสักครู่... กำลังติดต่อฐานข้อมูล" : "Connecting Database wait for a while, Please...";
            // Centres the label and then shifts it up 300 px and left 140 px. For example, a form
            // height of 1040 with a 30 px label gives Top = (1040 - 30) / 2 - 300 = 205.
            ll.Top = (this.Height - ll.Height) / 2 - 300;
            ll.Left = (this.Width - ll.Width) / 2 - 140;
            this.Controls.Add(ll);

            Activate();

            // A missing or empty saved language defaults to Thai and is saved, so the next start
            // reads "th". A saved value is lowercased first, so "EN" and "en" behave alike.
            if (ppt.Lang == null || ppt.Lang.Length == 0)
            {
                ppt.Lang = "th";
                ppt.Save();
                ut.Language = "th";
            }
            else
            {
                ut.Language = ppt.Lang.ToString().ToLower();
            }



            try
            {
                // Reading AutoDnTime is wrapped so that any exception while reading it leaves
                // auto-download off.
                ut.autoDnFlg = ppt.AutoDnTime;
            }
            catch
            {
                ut.autoDnFlg = false;
            }


            lbCurDate.Visible = false;
            lbClose.Visible = false;



            calEmpPicSize();

            lbMonitor.Visible = false;
            gvMonitor.Visible = false;


            ut.DeleteShortCut("LANROBEX4.0 New Version");

            splitContainer3.Visible = false;
            lbCurDate.Visible = false;

            // lbCurDate spans the pn panel minus 22 px and starts at 1 px. lbClose is later placed
            // at its right end.
            lbCurDate.Width = pn.Width - 22;
            lbCurDate.Left = 1;

            //load db เดิม

            if (!File.Exists(Application.StartupPath.ToString() + "\\schcare.ini"))
            {
                // Without schcare.ini there are no connection settings, so the user is told and
                // exit is requested. All remaining work sits in the else branch, so nothing
                // further runs in this method.
                ut.showMsg2(ut.Language == "th" ? "กรุณาติดต่อเจ้าหน้าที่...ไม่พบแหล่งข้อมูลที่จะติดต่อกับระบบงาน" : "No database source found...", "");
                Application.Exit();
            }
            else
            {
                // The ini holds fields joined by '$': server, database, user, password, system
                // key, and an optional sixth authentication flag. For example,
                // "SRV$AttDb$u1$p1$K1$1" gives svname "SRV", dbname "AttDb" and Authen "1".
                StreamReader f = new StreamReader(Application.StartupPath.ToString() + "\\schcare.ini");
                string dbszlg = f.ReadToEnd();
                f.Close();
                f.Dispose();
                string[] dbget = dbszlg.Split('$');
                // Fields 0 to 4 are read by position, so their order in the file must not change.
                if (dbget != null)
                {
                    ut.svname = dbget[0];
                    ut.dbname = dbget[1];
                    ut.usr = dbget[2];
                    ut.paword = dbget[3];
                    ut.SystemKey = dbget[4];

                    // The authentication flag is optional. With only five fields, ut.Authen keeps
                    // whatever value it already held.
                    if (dbget.Length >= 6)
                    {
                        ut.Authen = dbget[5];
                    }



                    // Authen "1" selects a SQL login with uid and password; any other value
                    // selects Integrated Security. For example, svname "SRV", dbname "AttDb" and
                    // Authen "0" give "server=SRV;database=AttDb;Integrated Security=true;".
                    if (ut.Authen == "1")
                    {
                        ut.strCon = string.Format("server={0};database={1};uid={2};password={3}", ut.svname, ut.dbname, ut.usr, ut.paword);
                    }
                    else
                    {
                        ut.strCon = string.Format("server={0};database={1};Integrated Security=true;", ut.svname, ut.dbname);
                    }
                    lbServerName.Text = "Server  Name : " + ut.svname;
                }
                // The result of ut.Con() is judged only as null or not null. Null leads to the
                // setup dialogs; anything else leads to the normal start.
                SqlConnection cn = ut.Con();


                // The waiting label is removed now that the connection attempt has returned.
                ll.Dispose();
                splitContainer1.Visible = true;

                if (cn == null)
                {
                    try
                    {
                        // A "SOFTWARE\Microsoft\Microsoft SQL Server" key under HKLM is taken to
                        // mean SQL Server is installed. In that case the user only picks settings
                        // in FrmSetDb.
                        RegistryKey installed_versions = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft SQL Server");
                        if (installed_versions != null)
                        {
                            FrmSetDb fset = new FrmSetDb(ut);
                            fset.ShowDialog(this);
                            // FrmSetDb reports back through its Tag. "out", in any letter case,
                            // exits. Any other value re-runs FrmMain_Load from the top, so the ini
                            // file is read again and ut.Con() is retried.
                            string stx = fset.Tag.ToString();
                            fset.Dispose();

                            if (stx.ToLower() == "out")
                            {
                                Application.Exit();
                            }
                            else
                            {
                                FrmMain_Load(sender, e);
                            }
                        }
                        else
                        {
                            // Without the registry key, the user is asked whether to install SQL
                            // Server. Yes launches the bundled installer; No falls back to the
                            // settings dialog.
                            if (ut.confirm(ut.Language == "th" ? "เครื่องของคุณไม่มีการติดตั้งโปรแกรม SQL SERVER คุณต้องการติดตั้งหรือไม่  (ถ้าติดปัญหาในการติดตั้ง SQL แนะนำให้โหลดจะเว็บแล้วติดตั้ง) ?" : "Your machine is not installed with SQL Server. Do you want to install it ?", ""))
                            {
                                Process pun = new Process();
                                var pxz = new ProcessStartInfo();
                                // The installer runs from the install folder under the startup
                                // path with quiet-setup arguments. They name the SQLexpress
                                // instance, which matches the ".\sqlexpress" data source used for
                                // database creation at the top of this method.
                                pxz.FileName = Application.StartupPath + "\\install\\SQLEXPR_x86_ENU";
                                pxz.Arguments = "/qs  /ACTION=Install /FEATURES=SQL,TOOLS  /INSTANCENAME=SQLexpress  /INSTANCEID=SQLexpress /AGTSVCACCOUNT= PC\\Administrator /AGTSVCPASSWORD= 1234 /IAcceptSQLServerLicenseTerms ";
                                pun.StartInfo = pxz;
                                pun.Start();

                                // Writes the "1" marker checked at the top of this method, so the
                                // database is created on the next start.
                                StreamWriter s2 = new StreamWriter(File.Create(Application.StartupPath + "\\sqlcre.txt"));
                                s2.Write("1");
                                s2.Close();
                                s2.Dispose();

                                // Ends every process matching the name given to
                                // GetProcessesByName, which stops this run right after the
                                // installer starts. The marker is handled on the next start.
                                foreach (Process process in Process.GetProcessesByName("TorveLix"))
                                {
                                    process.Kill();
                                }
                            }
                            else
                            {
                                // Same as the settings path above, except that "out" also closes
                                // this form before exiting.
                                FrmSetDb fset = new FrmSetDb(ut);
                                fset.ShowDialog(this);
                                string stf = fset.Tag.ToString();
                                fset.Dispose();

                                if (stf.ToLower() == "out")
                                {
                                    Close();
                                    Application.Exit();
                                }
                                else
                                {
                                    FrmMain_Load(sender, e);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    // Connected branch: the flag is set and the test connection closed at once.
                    // Later queries below are issued through ut.
                    ut.ConnectOkFlg = true;
                    cn.Close();

                    // A flat array of alternating pairs, each an enumBackupNumberType value
                    // followed by its display text, 17 pairs in all. Index 2k is a value and 2k+1
                    // its text. For example, index 20 is BACKUP_PSW and index 21 is "Pass", after
                    // the ten fingerprint pairs.
                    ut.mListBoxItemBackupNumber = new object[] {
                            enumBackupNumberType.BACKUP_FP_0, "Fp-0",
                            enumBackupNumberType.BACKUP_FP_1, "Fp-1",
                            enumBackupNumberType.BACKUP_FP_2, "Fp-2",
                            enumBackupNumberType.BACKUP_FP_3, "Fp-3",
                            enumBackupNumberType.BACKUP_FP_4, "Fp-4",
                            enumBackupNumberType.BACKUP_FP_5, "Fp-5",
                            enumBackupNumberType.BACKUP_FP_6, "Fp-6",
                            enumBackupNumberType.BACKUP_FP_7, "Fp-7",
                            enumBackupNumberType.BACKUP_FP_8, "Fp-8",
                            enumBackupNumberType.BACKUP_FP_9, "Fp-9",
                            enumBackupNumberType.BACKUP_PSW, "Pass",
                            enumBackupNumberType.BACKUP_CARD, "Card",
                            enumBackupNumberType.BACKUP_FACE, "Face",
                            enumBackupNumberType.BACKUP_PALMVEIN_0, "PmVein-0",
                            enumBackupNumberType.BACKUP_PALMVEIN_1, "PmVein-1",
                            enumBackupNumberType.BACKUP_PALMVEIN_2, "PmVein-2",
                            enumBackupNumberType.BACKUP_PALMVEIN_3, "PmVein-3"};

                    btnDelLog.Visible = false;

                    pnPassword.Visible = false;

                    lbSchoolName.Text = "";
                    lbAddress1.Text = "";
                    lbAddress2.Text = "";

                    lbCurDate.Text = "";
                    lbUser.Text = "";

                    // Stores the label's starting width and left position in Tag as "width,left"
                    // text, for example "400,120".
                    lbSchoolName.Tag = lbSchoolName.Width.ToString() + "," + lbSchoolName.Left.ToString();

                    // Keeps the top panel 2 px taller than the menu strip and fixes its height
                    // when the form resizes.
                    splitContainer3.SplitterDistance = menuStrip1.Height + 2;
                    splitContainer3.FixedPanel = FixedPanel.Panel1;

                    // Centres the change-date panel horizontally within splitContainer3.
                    pnChangeDate.Left = (splitContainer3.Width - pnChangeDate.Width) / 2;

                    ut.addNode(tv);

                    // The left panel is fixed at the monitor grid's width plus 42 px.
                    splitContainer1.SplitterDistance = gvMonitor.Width + 42;
                    splitContainer1.FixedPanel = FixedPanel.Panel1;





                    // Rebuilds the connection string from the same ini values as above and calls
                    // ut.Con() again. A null result shows a message, offers a guide and opens the
                    // settings dialog.
                    if (ut.Authen == "1")
                    {
                        ut.strCon = string.Format("server={0};database={1};uid={2};password={3}", ut.svname, ut.dbname, ut.usr, ut.paword);
                    }
                    else
                    {
                        ut.strCon = string.Format("server={0};database={1};Integrated Security=true;", ut.svname, ut.dbname);
                    }
                    cn = ut.Con();
                    if (cn == null)
                    {
                        ut.showMsg(ut.Language == "th" ? "ไม่สามารถติดฐานข้อมูลได้...." : "Can not connect to Database", "");
                        // Choosing Yes opens sqlm.pdf from the startup folder through
                        // Process.Start, which hands the file to its default program.
                        DialogResult res = MessageBox.Show("คู่มือSQL", "คุณต้องการดูคู่มือการดาวโหลด/การติดตั้งโปรแกรม SQL SERVER หรือไม่", MessageBoxButtons.YesNo);
                        if (res == DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start(Application.StartupPath + "\\sqlm.pdf");
                        }


                        // The dialog's Tag is not read here and the method does not re-run.
                        // Execution continues with the timer, label and toolbar setup further
                        // down, without the school data having been loaded.
                        FrmSetDb fset = new FrmSetDb(ut);
                        fset.ShowDialog();
                        fset.Dispose();
                    }
                    else
                    {
                        cn.Close();


                        cre();

                        //ตรวจสอบว่าฐานข้อมูลมี table ตามที่โปรแกรมใช้งานหรือไม่
                        sql = "declare @ok nvarchar(5) = '0'; ";
                        // The batch returns '1' only when dbo.student exists as a user table
                        // ('U'), otherwise '0'. This is how a database of the wrong kind is
                        // recognised.
                        sql += "IF OBJECT_ID('dbo.student', 'U') IS NOT NULL ";
                        sql += "set @ok = '1'; ";
                        sql += "select @ok";
                        // Any result other than "1", an empty string included, rejects the
                        // database.
                        string okch = ut.haveData(sql);
                        if (okch != "1")
                        {
                            // Before the settings dialog, cmpcutminute is zeroed and closeMonitor
                            // runs. Exit is then requested and the method returns, whatever the
                            // user did in the dialog.
                            ut.cmpcutminute = 0;
                            ut.showMsg2(ut.Language == "th" ? "ฐานข้อมูลที่เลือกไม่ใช่ข้อมูลที่จะใช้กับระบบ LanroBex4.0 กรุณาเลือกฐานข้อมูลใหม่..." : "Database is not match for LanroBex4.0....", "");

                            closeMonitor();

                            FrmSetDb fset = new FrmSetDb(ut);
                            fset.ShowDialog();
                            fset.Dispose();
                            Application.Exit();
                            return;
                        }
                        // normalopen stays true when the users table returns no usercode, so a
                        // database without users opens with no login.
                        bool normalopen = true;
                        //ตรวจสอบผู้ที่จะเข้าใช้งาน
                        if (ut.haveData("select top 1 usercode from users").Length > 0)
                        {

                            // The main form hides while the modal login is shown. ut.userName and
                            // ut.usertype are read right after the login closes.
                            this.Hide();
                            FrmLogin frm_login = new FrmLogin(ut);
                            int x = Screen.PrimaryScreen.Bounds.Width;
                            // Centres the login horizontally on the primary screen at a fixed 350
                            // px from the top. For example, a 1920 px screen and a 400 px login
                            // give X = 760.
                            frm_login.Location = new Point((x - frm_login.Width) / 2, 350);

                            frm_login.ShowDialog();
                            frm_login.Dispose();
                            lbUser.Text = (ut.Language == "th" ? "ยินดีต้อนรับ คุณ" : "Welcome ") + ut.userName;

                            //กรณีที่ return กลับมา = -2 คือ กดยกเลิก
                            if (ut.usertype == -2)
                            {
                                normalopen = false;
                            }

                            this.Show();
                        }

                        // A cancelled login (-2) requests exit. Application.Exit does not leave
                        // this method, so the steps below still run on this pass.
                        if (normalopen == false)
                        {
                            Application.Exit();
                        }


                        // usertype 0 hides the database, user, reuse and query menus, their
                        // separators and MenuData. Any other value shows them again, except
                        // MenuData, which this branch does not touch.
                        if (ut.usertype == 0)
                        {
                            menuNewDatabase.Visible = false;
                            menuSetUser.Visible = false;
                            menuReUse.Visible = false;
                            toolStripSeparator28.Visible = false;
                            toolStripSeparator30.Visible = false;
                            MenuQuery.Visible = false;
                            MenuData.Visible = false;
                        }
                        else
                        {
                            menuNewDatabase.Visible = true;
                            menuSetUser.Visible = true;
                            menuReUse.Visible = true;
                            toolStripSeparator28.Visible = true;
                            toolStripSeparator30.Visible = true;
                            MenuQuery.Visible = true;
                        }
                        // usertype -1 also hides logout and its separator and keeps the query menu
                        // visible.
                        if (ut.usertype == -1)
                        {
                            MenuLogout.Visible = false;
                            toolStripSeparator3.Visible = false;
                            MenuQuery.Visible = true;
                        }
                        //ตรววสอบว่ามีเวอร์ชั่นใหม่หรือไม่
                        if (ut.newVersion())
                        {
                            // Yes launches newVersion.exe from the startup folder. Startup
                            // continues in this process either way.
                            if (ut.confirm(ut.Language == "th" ? "มีเวอร์ชั่นใหม่ คุณต้องการ Upgrade เป็นเวอร์ชั่นใหม่หรือไม่\nหากมีข้อผิดพลาดหลังจากการ Upgrade แนะนำให้ดาวน์โหลดโปรแกรมที่ใช้ในการติดตั้ง แล้วทำการติดตั้งใหม่" : "New version is available do you want to upgrade to the new version ?", ""))
                            {
                                System.Diagnostics.Process.Start(Application.StartupPath + "\\newVersion.exe");
                            }
                        }

                        // Each block below alters the table only if COL_LENGTH reports the tested
                        // column missing, so running on every start changes nothing once the
                        // columns exist. Blocks that add several columns test only the first one.
                        sql = "if COL_LENGTH('student','levelcode2') is null ";
                        sql += "begin ";
                        sql += "alter table student add levelcode2 nvarchar(50); ";
                        sql += "end; ";
                        ut.Execute(sql, 0);

                        sql = "if COL_LENGTH('school','smsonlyfirstlastlfg') is null ";
                        sql += "begin ";
                        sql += "alter table school add smsonlyfirstlastlfg int default 1; ";
                        sql += "end; ";
                        ut.Execute(sql, 0);


                        // Only monwork is tested; tuework through friwork are added in the same
                        // batch, all with default 1.
                        sql = "if COL_LENGTH('school','monwork') is null ";
                        sql += "begin ";
                        sql += "alter table school add monwork int default 1; ";
                        sql += "alter table school add tuework int default 1; ";
                        sql += "alter table school add wedwork int default 1; ";
                        sql += "alter table school add thuwork int default 1; ";
                        sql += "alter table school add friwork int default 1; ";
                        sql += "end; ";
                        ut.Execute(sql, 0);


                        // The cutminute test guards six school columns: cutminute defaults to 0,
                        // and the five mail-related text columns default to ''.
                        sql = "if COL_LENGTH('school','cutminute') is null ";
                        sql += "begin ";
                        sql += "alter table school add cutminute int default 0; ";
                        sql += "alter table school add sendemail nvarchar(250) default ''; ";
                        sql += "alter table school add sendemailpassword nvarchar(250) default ''; ";
                        sql += "alter table school add recvemail nvarchar(250) default ''; ";
                        sql += "alter table school add lastsendmail nvarchar(25) default ''; ";
                        sql += "alter table school add smtpserver nvarchar(250) default ''; ";
                        sql += "end; ";
                        ut.Execute(sql, 0);
                        // Same pattern for Transcantime.flgEditTime, with default 0.
                        sql = "if COL_LENGTH('Transcantime','flgEditTime') is null ";

                        sql += "begin ";
                        sql += "alter table Transcantime add flgEditTime int DEFAULT 0; ";
                        sql += "end; ";
                        ut.Execute(sql, 0);

                        //flgShift
                        sql = "if COL_LENGTH('Shift','flgShift') is null ";

                        sql += "begin ";
                        sql += "alter table Shift add flgShift int DEFAULT 0; ";
                        sql += "end; ";
                        ut.Execute(sql, 0);

                        //breaktime
                        sql = "if COL_LENGTH('Shift','breaktime') is null ";

                        sql += "begin ";
                        // breaktime is an nvarchar(10) column whose default is written as the
                        // number 0.
                        sql += "alter table Shift add breaktime nvarchar(10) DEFAULT 0; ";
                        sql += "end; ";
                        ut.Execute(sql, 0);

                        sql = "if COL_LENGTH('student','pic') is null ";
                        sql += "begin ";
                        sql += "alter table student add pic  nvarchar(MAX); ";
                        sql += "end; ";
                        ut.Execute(sql, 0);

                        sql = "if COL_LENGTH('Transcantime','pic') is null ";
                        sql += "begin ";
                        sql += "alter table Transcantime add pic  nvarchar(MAX); ";
                        sql += "end; ";
                        ut.Execute(sql, 0);

                        sql = "if COL_LENGTH('school','chkrestart') is null ";
                        sql += "begin ";
                        sql += "alter table school add chkrestart  int DEFAULT 0; ";
                        sql += "end; ";
                        ut.Execute(sql, 0);

                        sql = "if COL_LENGTH('ExportFormat','timeformat') is null ";
                        sql += "begin ";
                        sql += "alter table ExportFormat add timeformat  nvarchar(50); ";
                        sql += "end; ";
                        ut.Execute(sql, 0);

                        sql = "if COL_LENGTH('ExportFormat','ScantimeType') is null ";
                        sql += "begin ";
                        sql += "alter table ExportFormat add ScantimeType  int  DEFAULT 0; ; ";
                        sql += "end; ";
                        ut.Execute(sql, 0);

                        sql = "if COL_LENGTH('ExportFormat','symbol1') is null ";
                        sql += "begin ";
                        sql += "alter table ExportFormat add symbol1  nvarchar(50); ";
                        sql += "end; ";
                        ut.Execute(sql, 0);

                        sql = "if COL_LENGTH('ExportFormat','usesymbolflg1') is null ";
                        sql += "begin ";
                        sql += "alter table ExportFormat add usesymbolflg1  int DEFAULT 0; ";
                        sql += "end; ";
                        ut.Execute(sql, 0);

                        sql = "if COL_LENGTH('ExportFormat','fixcol_oneflg') is null ";
                        sql += "begin ";
                        sql += "alter table ExportFormat add fixcol_oneflg  int DEFAULT 0; ";
                        sql += "end; ";
                        ut.Execute(sql, 0);

                        // SetExportFormat is created only when sys.tables lists no user table of
                        // that name. Its Id is an identity starting at 1 and stepping by 1.
                        sql = "IF  NOT EXISTS (SELECT * FROM sys.tables WHERE name = N'SetExportFormat' AND type = 'U')";
                        sql += " BEGIN ";
                        sql += " CREATE TABLE  [dbo].[SetExportFormat] (";
                        sql += " [Id] [int] IDENTITY(1,1) NOT NULL,";
                        sql += " [idcol] [nvarchar](50) NULL,";
                        sql += " [colname] [nvarchar](50) NULL,";
                        sql += " [colwidth] [int] NULL,";
                        sql += " [colformat] [nvarchar](50) NULL,";
                        sql += " [colchkflg] [int] NULL,";
                        sql += " [colrdflg] [int] NULL,";
                        sql += " [coltxtsysbol] [nvarchar](50) NULL,";
                        sql += " [colqty] [int] NULL,";
                        sql += " [coltypeflg] [int] NULL";
                        sql += " )  end";
                        ut.Execute(sql, 0);
                        // Reads the first school row. emppictpath and smsonlyfirstlastlfg are
                        // null-replaced under the aliases emppictp and smsonlyfirstlastlfg, and
                        // every other column comes through *.
                        DataTable bs = ut.getTable("select top 1 isnull(emppictpath,'') as emppictp,isnull(smsonlyfirstlastlfg,0) as smsonlyfirstlastlfg,* from school", 3000, false, false);

                        // Loops until a school row is read. A null table leads to inserting a
                        // default row and reading again. A non-null table fills the labels and ut,
                        // then breaks.
                        while (true)
                        {
                            if (bs != null)
                            {
                                // Both accessible properties get the same school name. The status
                                // labels below instead hold Thai text in AccessibleDescription and
                                // English in AccessibleName.
                                lbSchoolName.Text = bs.Rows[0]["schoolname"].ToString();
                                lbSchoolName.AccessibleDescription = lbSchoolName.Text;
                                lbSchoolName.AccessibleName = lbSchoolName.Text;
                                lbAddress1.Text = bs.Rows[0]["address1"].ToString();
                                lbAddress2.Text = bs.Rows[0]["address2"].ToString() + " " +
                                                    bs.Rows[0]["province"].ToString() + " " + bs.Rows[0]["zipcode"].ToString();
                                // The text "1" gives true; anything else, including a DBNull that
                                // converts to empty, gives false.
                                ut.autoSMSFlg = bs.Rows[0]["autosendsms"].ToString() == "1" ? true : false;
                                // Convert.ToInt32 throws on empty text. smsonlyfirstlastlfg is
                                // never empty thanks to the isnull in the query, but smslimittime,
                                // sendaslevel and intervaltime must hold numbers.
                                ut.sendFirstLast = Convert.ToInt32(bs.Rows[0]["smsonlyfirstlastlfg"].ToString());
                                ut.sendPicFlg = bs.Rows[0]["sendpicflg"].ToString() == "1" ? true : false;
                                ut.sendPhotoSms = Convert.ToInt32(bs.Rows[0]["usephotosendsms"].ToString());
                                ut.smsPrefix = bs.Rows[0]["smsprefix"].ToString();
                                ut.lineTKA = bs.Rows[0]["linetokenaccess"].ToString();

                                ut.smsLimitTimes = Convert.ToInt32(bs.Rows[0]["smslimittime"].ToString());

                                ut.SystemName = bs.Rows[0]["systemname"].ToString();
                                ut.CompName = bs.Rows[0]["schoolname"].ToString();
                                ut.CompAddr1 = bs.Rows[0]["address1"].ToString();
                                ut.CompAddr2 = bs.Rows[0]["address2"].ToString() + " " +
                                                    bs.Rows[0]["province"].ToString() + " " + bs.Rows[0]["zipcode"].ToString();

                                ut.satWork = bs.Rows[0]["satwork"].ToString();
                                ut.sunWork = bs.Rows[0]["sunwork"].ToString();

                                ut.MonWork = bs.Rows[0]["monwork"].ToString();
                                ut.TueWork = bs.Rows[0]["tuework"].ToString();
                                ut.WedWork = bs.Rows[0]["wedwork"].ToString();
                                ut.ThuWork = bs.Rows[0]["thuwork"].ToString();
                                ut.FriWork = bs.Rows[0]["friwork"].ToString();


                                // ut.localFolder receives the stored path. When it returns empty,
                                // the school row is updated to a fixed folder on drive C and that
                                // folder is used instead.
                                ut.empPictPath = ut.localFolder(bs.Rows[0]["emppictp"].ToString());
                                if (ut.empPictPath == string.Empty)
                                {
                                    string ppp = "update  school set emppictpath =N'C:\\TALVOVEX_IMAGE'";
                                    ut.Execute(ppp, 0);
                                    ut.empPictPath = ut.localFolder("C:\\TALVOVEX_IMAGE");
                                }
                                ut.smsAsLevel = Convert.ToInt32(bs.Rows[0]["sendaslevel"].ToString());
                                // Stored in seconds, kept in milliseconds. For example,
                                // intervaltime 30 gives 30000, which both auto-load timers take as
                                // their interval below.
                                ut.intervaltime = Convert.ToInt32(bs.Rows[0]["intervaltime"].ToString()) * 1000;
                                // A DBNull value converts to an empty string, so only non-empty
                                // column values replace the current settings on ut.
                                if (bs.Rows[0]["cutminute"] != null && bs.Rows[0]["cutminute"].ToString().Length > 0)
                                {
                                    ut.cmpcutminute = Convert.ToInt32(bs.Rows[0]["cutminute"].ToString());
                                }
                                if (bs.Rows[0]["sendemail"] != null && bs.Rows[0]["sendemail"].ToString().Length > 0)
                                {
                                    ut.cmpsendemail = bs.Rows[0]["sendemail"].ToString();
                                }
                                if (bs.Rows[0]["sendemailpassword"] != null && bs.Rows[0]["sendemailpassword"].ToString().Length > 0)
                                {
                                    ut.cmpsendemailpassword = bs.Rows[0]["sendemailpassword"].ToString();
                                }
                                if (bs.Rows[0]["recvemail"] != null && bs.Rows[0]["recvemail"].ToString().Length > 0)
                                {
                                    ut.cmprecvemail = bs.Rows[0]["recvemail"].ToString();
                                }
                                if (bs.Rows[0]["smtpserver"] != null && bs.Rows[0]["smtpserver"].ToString().Length > 0)
                                {
                                    ut.cmpmailserver = bs.Rows[0]["smtpserver"].ToString();
                                }
                                timerAutoLoad.Interval = ut.intervaltime;
                                timerAutoLoad2.Interval = ut.intervaltime;

                                // starttime and endtime are taken only when their trimmed text has
                                // at least five characters, as in "08:00". Shorter values leave
                                // ut's current times in place.
                                if (bs.Rows[0]["starttime"].ToString().Trim().Length >= 5)
                                {
                                    ut.starttime = bs.Rows[0]["starttime"].ToString();
                                }
                                if (bs.Rows[0]["endtime"].ToString().Trim().Length >= 5)
                                {
                                    ut.endtime = bs.Rows[0]["endtime"].ToString();
                                }
                                break;
                            }
                            else
                            {
                                // Default school row: fixed times 08:00 and 17:30, an empty
                                // picture path, and both SMS photo flags 0. On the next pass, the
                                // empty path takes the fixed-folder branch above.
                                sql = "insert into school (systemname,schoolcode,schoolname,address1,address2,province,zipcode,starttime,endtime,emppictpath,usephotosendsms,smsonlyfirstlastlfg) values ('TALVOVEX Time 4.0','TALVOVEX','Example Trading Co., Ltd.','1 Example Road','Example District','Bankok','10000','08:00','17:30','',0,0)";
                                ut.Execute(sql, 0);
                                bs = ut.getTable("select top 1 isnull(emppictpath,'') as emppictp,isnull(smsonlyfirstlastlfg,0) as smsonlyfirstlastlfg,* from school", 3000, false, false);
                            }
                        }
                        // The title comes from systemname here and is replaced by a fixed title
                        // before the method ends.
                        this.Text = ut.SystemName;
                        lbCurDate.Visible = true;
                        bs.Dispose();
                        updateStudentQty();
                        UpdateComeQty("");
                    }

                    ut.timeAuto1 = timerAutoLoad; // the auto-download timers the machine and camera forms stop while they work
                    ut.timeAuto2 = timerAutoLoad2;
                    // Both timers run only when the saved auto-download setting is on.
                    timerAutoLoad.Enabled = ut.autoDnFlg;
                    timerAutoLoad2.Enabled = ut.autoDnFlg;
                    // With no picture folder, photo sending is switched off, but only when
                    // sendPhotoSms is 1 and sendPicFlg is true together.
                    if (ut.empPictPath.Length <= 0 && ut.sendPhotoSms == 1 && ut.sendPicFlg)
                    {
                        ut.sendPicFlg = false;
                        ut.sendPhotoSms = 0;
                    }
                    splitContainer3.Visible = true;
                    splitContainer3.Panel2.Refresh();


                    machineMonitor();


                    lbClose.Visible = true;
                    // Aligns lbClose's right edge with the right end of lbCurDate.
                    lbClose.Left = lbCurDate.Width - lbClose.Width;
                    menuOut.Alignment = ToolStripItemAlignment.Right;

                    //เพิ่มตัวอักษร ตำแหน่ง shorline
                    Label lbw = new Label();
                    // The text follows the current language. AccessibleDescription holds the Thai
                    // caption and AccessibleName the English one, the same pairing used by lb3 to
                    // lb8.
                    lbw.Text = ut.Language == "th" ? "สำหรับซีรีย์ เอส" : "For S Series";
                    lbw.AccessibleDescription = "สำหรับซีรีย์ เอส";
                    lbw.AccessibleName = "For S Series";
                    lbw.Name = "lbseries";
                    lbw.TextAlign = ContentAlignment.MiddleLeft;
                    // Tag first gets lbClose.Left and is replaced below by the language button's
                    // left edge.
                    lbw.Tag = lbClose.Left;
                    lbw.Top = lbClose.Top + 2;
                    lbw.Left = 0;
                    lbw.AutoSize = true;

                    pn.Controls.Add(lbw);
                    lbSeries = lbw;
                    // The lbSeries field now refers to this label, and its Name changes from
                    // "lbseries" to "-", so lookups by name must use "-".
                    lbSeries.Name = "-";

                    //ภาษา
                    Button btn;
                    btn = new Button();
                    btn.Visible = true;
                    // The button takes lbClose's size plus 5 px of width and sits 1 px to its
                    // left. For example, lbClose at Left 900 and 60 px wide gives a 65 px button
                    // at Left 834.
                    btn.Size = lbClose.Size;
                    btn.Width = btn.Width + 5;
                    btn.TextAlign = ContentAlignment.MiddleCenter;
                    btn.Cursor = Cursors.Hand;
                    btn.AutoSize = false;
                    // Tag keeps the language code that was active when the button was built.
                    btn.Tag = ut.Language;
                    btn.Left = lbClose.Left - btn.Width - 1;
                    lbSeries.Tag = btn.Left;
                    btn.Top = lbClose.Top;
                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    btn.TabStop = false;

                    btn.BackColor = lbClose.BackColor;
                    btn.ForeColor = lbClose.ForeColor;
                    // Reuses lbClose's hover handlers, so both controls react to the mouse the
                    // same way.
                    btn.MouseEnter += new EventHandler(lbClose_MouseEnter);
                    btn.MouseLeave += new EventHandler(lbClose_MouseLeave);
                    btn.Name = "lbLang";
                    // Both branches load the same icon. Reading all bytes first means
                    // Image.FromStream works from memory rather than from the open file. A failure
                    // shows the exception text and leaves the button without a background image.
                    try
                    {
                        if (ut.Language == "th")
                        {
                            btn.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(Application.StartupPath + "\\icon\\Icon0013.png")));
                        }
                        else
                        {
                            btn.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(Application.StartupPath + "\\icon\\Icon0013.png")));
                        }
                    }
                    catch (Exception ex)
                    {
                        ut.showMsg(ex.ToString() + "\n Line : 1036", "");
                    }
                    btn.Click += new EventHandler(changeLang);
                    pn.Controls.Add(btn);
                    // Adds one toolbar item labelled "Eng" when Thai is active and "Thai"
                    // otherwise, with the icon above the text. In the non-Thai case the same
                    // expression also replaces btn.BackgroundImage. The next lines reach this item
                    // as the last one in the list and wire it to changeLang2.
                    toolStrip1.Items.Add(ut.Language == "th" ? "Eng" : "Thai", ut.Language == "th" ? Image.FromStream(new MemoryStream(File.ReadAllBytes(Application.StartupPath + "\\icon\\Icon0013.png"))) : (btn.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(Application.StartupPath + "\\icon\\Icon0013.png"))))).TextImageRelation = TextImageRelation.TextAboveImage;
                    toolStrip1.Items[toolStrip1.Items.Count - 1].AutoSize = false;
                    toolStrip1.Items[toolStrip1.Items.Count - 1].Click += new EventHandler(changeLang2);
                    toolStrip1.Items[toolStrip1.Items.Count - 1].Name = "menuChangeLang";
                    toolStrip1.Cursor = Cursors.Hand;

                    toolStrip1.Items.Add(new ToolStripSeparator());

                    // The second added item is the emergency print button, wired to inPersonPrint
                    // and followed by a separator. Its caption and tooltip follow the current
                    // language.
                    Image imgg = Image.FromStream(new MemoryStream(File.ReadAllBytes(Application.StartupPath + "\\icon\\Icon0014.gif")));
                    toolStrip1.Items.Add(imgg).ToolTipText = ut.Language == "th" ? "กรณีฉุกเฉินพิมพ์ผู้ที่อยู่ในโรงานแบบอัตโนมัติ" : "Emergency Print in person working to the default Printer";
                    toolStrip1.Items[toolStrip1.Items.Count - 1].AutoSize = true;
                    toolStrip1.Items[toolStrip1.Items.Count - 1].Text = ut.Language == "th" ? "พิมพ์ฉุกเฉิน" : "Emergency";
                    toolStrip1.Items[toolStrip1.Items.Count - 1].TextImageRelation = TextImageRelation.TextAboveImage;

                    toolStrip1.Items[toolStrip1.Items.Count - 1].Click += new EventHandler(inPersonPrint);
                    toolStrip1.Items[toolStrip1.Items.Count - 1].Name = "menuPrintInPerson";
                    toolStrip1.Items.Add(new ToolStripSeparator());

                    // Six labels form three rows at the top right: lb3, lb5 and lb7 are
                    // right-aligned captions, and lb4, lb6 and lb8 hold the server name, database
                    // name and auto-download state. All are anchored top-right, so they follow the
                    // right edge when the form resizes.
                    Label lb3 = new Label();
                    lb3.Font = xfont;

                    Label lb4 = new Label();
                    lb4.Font = xfont;

                    Label lb5 = new Label();
                    lb5.Font = xfont;
                    Label lb6 = new Label();
                    lb6.Font = xfont;
                    Label lb7 = new Label();
                    lb7.Font = xfont;

                    Label lb8 = new Label();
                    lb8.Font = xfont;

                    this.Controls.Add(lb3);
                    this.Controls.Add(lb4);
                    this.Controls.Add(lb5);
                    this.Controls.Add(lb6);
                    this.Controls.Add(lb7);
                    this.Controls.Add(lb8);

                    lb3.Name = "lbSvName";
                    lb3.TextAlign = ContentAlignment.MiddleRight;
                    lb3.Visible = true;

                    lb3.AccessibleDescription = "ชื่อเซิร์ฟเวอร์ที่เก็บข้อมูล :";
                    lb3.AccessibleName = "Server Name :";
                    lb3.Top = 1;
                    lb3.Width = 160;
                    // Left = Width - 160 * 3 + 120, which is Width - 360. On a 1920 px form that
                    // gives 1560, with the value labels starting at 1720 and 100 px wide.
                    lb3.Left = this.Width - lb3.Width * 3 + 120;
                    lb3.BackColor = Color.FromArgb(248, 248, 248);
                    lb3.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
                    lb3.ForeColor = Color.Blue;
                    lb3.BringToFront();

                    lb4.Name = "lbSvName2";
                    lb4.Width = lb3.Width - 60;
                    lb4.Top = lb3.Top;
                    lb4.Left = lb3.Left + lb3.Width;
                    lb4.BackColor = lb3.BackColor;
                    lb4.TextAlign = ContentAlignment.MiddleLeft;
                    lb4.Text = ut.svname;
                    lb4.Visible = true;
                    lb4.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
                    lb4.BringToFront();

                    lb5.Name = "lbDbName";
                    lb5.Width = lb3.Width;
                    // Each row steps down by the label height minus 4 px, so rows overlap
                    // slightly. A 23 px height gives rows at 1, 20 and 39.
                    lb5.Top = lb3.Top + lb5.Height - 4;
                    lb5.Left = lb3.Left;
                    lb5.BackColor = lb3.BackColor;
                    lb5.TextAlign = ContentAlignment.MiddleRight;
                    lb5.AccessibleDescription = "ชื่อฐานข้อมูล :";
                    lb5.AccessibleName = "Database Name :";

                    lb5.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
                    lb5.ForeColor = Color.Blue;

                    lb5.Visible = true;

                    lb5.BringToFront();

                    lb6.Name = "lbDbName2";
                    lb6.Width = lb3.Width - 60;
                    lb6.Top = lb5.Top;
                    lb6.Left = lb3.Left + lb3.Width;
                    lb6.BackColor = lb3.BackColor;
                    lb6.TextAlign = ContentAlignment.MiddleLeft;
                    lb6.Text = ut.dbname;
                    lb6.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
                    lb6.Visible = true;
                    lb6.BringToFront();

                    lb7.Name = "lbAuDn";

                    lb7.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);

                    lb7.Width = lb3.Width;
                    lb7.Top = lb6.Top + lb6.Height - 4;
                    lb7.Left = lb3.Left;
                    lb7.BackColor = lb3.BackColor;
                    lb7.TextAlign = ContentAlignment.MiddleRight;
                    lb7.AccessibleDescription = "ดาวน์โหลดการบันทึกเวลาทันที :";
                    lb7.AccessibleName = "Auto Download Log :";
                    lb7.ForeColor = Color.Blue;
                    lb7.Visible = true;
                    lb7.BringToFront();

                    lb8.Name = "lbAuDn2";

                    lb8.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
                    lb8.Width = lb3.Width - 60;
                    lb8.Top = lb7.Top;
                    lb8.Left = lb3.Left + lb3.Width;
                    lb8.BackColor = lb3.BackColor;
                    lb8.TextAlign = ContentAlignment.MiddleLeft;

                    // Only "en" gets "Yes"/"No"; any other language value shows the Thai pair.
                    if (ut.Language == "en")
                    {
                        lb8.Text = ut.autoDnFlg ? "Yes" : "No";
                    }
                    else
                    {
                        lb8.Text = ut.autoDnFlg ? "ใช่" : "ไม่ใช่";
                    }


                    lb8.Visible = true;
                    lb8.BringToFront();
                    // Runs changeLang once, with the new language button as sender, after all
                    // labels and toolbar items exist.
                    changeLang(btn, e);
                    btnClose.Visible = true;


                    //เพิ่มฟิลด์ เวลาว่าง
                    sql = "if COL_LENGTH('studenttime','time21') is null ";
                    // Adds twenty nvarchar(50) columns, time21 through time40, to studenttime in
                    // one ALTER. Only time21 is tested.
                    sql += "begin ";

                    sql += "alter table studenttime ";
                    sql += "add time21 nvarchar(50) ";
                    sql += ",time22 nvarchar(50) ";
                    sql += ",time23 nvarchar(50) ";
                    sql += ",time24 nvarchar(50) ";
                    sql += ",time25 nvarchar(50) ";
                    sql += ",time26 nvarchar(50) ";
                    sql += ",time27 nvarchar(50) ";
                    sql += ",time28 nvarchar(50) ";
                    sql += ",time29 nvarchar(50) ";
                    sql += ",time30 nvarchar(50) ";

                    sql += ",time31 nvarchar(50) ";
                    sql += ",time32 nvarchar(50) ";
                    sql += ",time33 nvarchar(50) ";
                    sql += ",time34 nvarchar(50) ";
                    sql += ",time35 nvarchar(50) ";
                    sql += ",time36 nvarchar(50) ";
                    sql += ",time37 nvarchar(50) ";
                    sql += ",time38 nvarchar(50) ";
                    sql += ",time39 nvarchar(50) ";
                    sql += ",time40 nvarchar(50) ";
                    sql += "end; ";
                    ut.Execute(sql, 0);


                    this.Activate();
                    splitContainer4.Visible = true;
                    // For any user type other than 0, the first tree node is scrolled into view,
                    // selected and focused, so tv must hold at least one node here.
                    if (ut.usertype != 0)
                    {
                        tv.Nodes[0].EnsureVisible();
                        tv.SelectedNode = tv.Nodes[0];
                        tv.Focus();
                        tv.Refresh();
                    }

                    // The mail timer starts only when cmpcutminute is positive and both the sender
                    // and receiver addresses are non-empty.
                    if (Convert.ToInt32(ut.cmpcutminute) > 0 && ut.cmpsendemail.Length > 0 && ut.cmprecvemail.Length > 0)
                    {
                        ut.callTimerSendMail(notifyIcon1);
                    }
                    hideTree();
                }


                try
                {
                    // The value compared is the first matching id, not a count. An empty result
                    // makes Convert.ToInt32 throw, and the catch then leaves the worker unstarted.
                    // The worker receives 500 as its argument.
                    sql = "select id from Machine where series = 'CIF718'";
                    int wq = Convert.ToInt32(ut.haveData(sql));
                    if (wq > 0)
                    {
                        Util.timer718 = true;
                        backgroundWorker1.RunWorkerAsync(500);
                    }
                }
                catch (Exception)
                {
                }
                try
                {
                    // Same pattern for series CIF712, with 1000 as the worker argument. Both
                    // checks run whether or not the connection branch above succeeded.
                    string sq = "select id from Machine where series = 'CIF712'";
                    int qe = Convert.ToInt32(ut.haveData(sq));
                    if (qe > 0)
                    {
                        Util.timer712 = true;
                        backgroundWorker2.RunWorkerAsync(1000);
                    }
                }
                catch (Exception)
                {
                }




                // A fixed title replaces the one set from systemname.
                this.Text = "TALVOVEX Time 4.0 (Build 05/10/2021 )";

                // sys.master_files counts size in 8 KB pages, so size * 8 / 1024 gives whole MB,
                // and dividing by 1024 again gives GB. For example, 262144 pages give 2048 MB,
                // shown as "2.00 Gb". Quotes in the database name are doubled, and only the first
                // returned file is shown.
                string s = "SELECT DB_NAME(database_id) AS DatabaseName,Name AS Logical_Name,Physical_Name, (size*8)/1024 SizeMB FROM sys.master_files WHERE DB_NAME(database_id) = '" + (ut.dbname ?? "").Replace("'", "''") + "' ";
                DataTable dt = ut.getTable(s, 3000, false, false);
                if (dt != null)
                {
                    decimal size = (Convert.ToDecimal(dt.Rows[0]["SizeMB"]) / 1024);
                    label1.Text = "Database size : " + size.ToString("0.00") + " Gb";
                }

                // timer1 and Util.timercke are switched on only after all setup above has
                // finished.
                timer1.Enabled = true;

                Util.timercke = true;

            }

        }



    }
}
