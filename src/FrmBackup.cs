/*
 * Backs up the application database to a .bak file or restores it from one, in a single dialog
 * whose mode comes from Tag: "B" means backup, and anything else means restore. The user picks a
 * path with btnFolder and confirms with btnOK. Backup sends one BACKUP DATABASE statement through
 * Util. Restore asks for a password, then opens its own SqlConnection and runs a fixed sequence:
 * switch to master, create the database if it is missing, set it to single-user, restore, and set
 * it back to multi-user. Util's autoDnFlg is saved on Load and put back on the cancel paths.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TorveLix
{
    public partial class FrmBackup : Form
    {
        /// <summary>
        /// Shared helper passed in by the caller; it supplies the language, connection string,
        /// database name, message boxes and autoDnFlg.
        /// </summary>
        Util ut;
        /// <summary>
        /// Value of ut.autoDnFlg captured in FrmBackup_Load so it can be written back after restore
        /// mode has cleared it.
        /// </summary>
        bool oldAutoDn;

        public FrmBackup(Util u)
        {
            InitializeComponent();

            ut = u;
        }

        /// <summary>
        /// Writes the saved flag back before closing, undoing the false that restore mode set on
        /// Load.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            ut.autoDnFlg = oldAutoDn;
            
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty path is refused before anything is run; txtFolder is read-only, so it can
            // only be filled through btnFolder.
            if (txtFolder.Text.Length == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกตำแหน่ง ที่ต้องการเก็บข้อมูลที่จะสำรอง" : "Please specify the location for the backup file", "");
                this.txtFolder.Focus();
            }
            else if (txtFolder.Text.ToLower().Contains("desktop"))
            {
                // Any path containing "desktop" in any letter case is refused, for example
                // C:\Users\x\Desktop\a.bak.
                ut.showMsg2(ut.Language == "th" ? "ไม่อนุญาตให้ทำการใด ๆ ที่ตำแหน่งของ DeskTop\nกรุณาระบุเป็นตำแหน่งอื่น" : "Do not allow to work in DeskTop location\nPlease specify to new location", "");
                this.txtFolder.Focus();
            }
            else
            {
                // The buttons stay hidden while the work runs, which prevents a second click; each
                // failure path below makes them visible again.
                btnExit.Visible = false;
                btnOK.Visible = false;

                string fileName = "";
                string sSqlIn = "";
                fileName = this.txtFolder.Text;

                if (this.Tag.ToString() == "B")
                {
                    // Single quotes in the path are doubled for the T-SQL literal, so D:\O'B\x.bak
                    // becomes 'D:\O''B\x.bak'.
                    sSqlIn = "BACKUP DATABASE [" + ut.dbname + "] TO  DISK = '" + fileName.Replace("'", "''") + "'";
                }
                else
                {
                    if (System.IO.File.Exists(fileName))
                    {
                        // Restore continues only if the password dialog leaves "OK" in its Tag.
                        FrmAskPass f = new FrmAskPass();
                        f.ShowDialog();
                        string oKflg = f.Tag.ToString();
                        f.Dispose();

                        if (oKflg == "OK")
                        {
                            int ret = 0;
                            // Shows the blinking wait label, and DoEvents paints it before the
                            // blocking SQL calls start.
                            timer1.Enabled = true;
                            lbWait.Visible = true;
                            Application.DoEvents();

                            //restore to data base
                            string connection_string = ut.strCon;

                            string strDbName = ut.dbname;
                            string strFilePath = fileName;

                            using (SqlConnection con = new SqlConnection(connection_string))
                            {
                                con.Open();
                                // Switches the connection to master so that this session does not
                                // hold the database being replaced.
                                string query = "USE master";
                                SqlCommand cm = new SqlCommand(query, con);
                                cm.ExecuteNonQuery();

                                int dbcnt = 0;
                                // Counts the databases with the target name; 0 means it does not
                                // exist yet on the server.
                                query = "SET NOCOUNT OFF; SELECT COUNT(*) FROM master.dbo.sysdatabases where name=@name";
                                using (SqlCommand cm2 = new SqlCommand(query, con))
                                {
                                    cm2.Parameters.AddWithValue("@name", strDbName ?? "");
                                    dbcnt = Convert.ToInt32(cm2.ExecuteScalar());
                                }

                                // Creates an empty database first so the ALTER and RESTORE
                                // statements below have a target.
                                if (dbcnt == 0)
                                {
                                    SqlCommand cm0 = con.CreateCommand();
                                    cm0.CommandText = "CREATE DATABASE " + strDbName;
                                    cm0.ExecuteNonQuery();
                                }

                                //restore
                                query = "ALTER DATABASE [" + strDbName + "] SET Single_User WITH Rollback Immediate";
                                // Single-user mode with immediate rollback disconnects other
                                // sessions so the restore can take the database; if this fails,
                                // ret is set but the restore is still attempted.
                                SqlCommand cm1 = new SqlCommand(query, con);
                                try
                                {
                                    cm1.ExecuteNonQuery();
                                }
                                catch (Exception er)
                                {
                                    ret = 1;
                                    ut.showMsg2(er.ToString(), "");
                                }


                                // FILE = 1 takes the first backup set in the file, REPLACE
                                // overwrites the existing database, and STATS = 10 reports
                                // progress every 10 percent.
                                query = "RESTORE Database [" + strDbName + "] FROM DISK = @path" + 
                                    " WITH  FILE = 1,  NOUNLOAD,  REPLACE,  STATS = 10";
                                SqlCommand cm3 = new SqlCommand(query, con);
                                cm3.Parameters.AddWithValue("@path", strFilePath);
                                try
                                {
                                    cm3.ExecuteNonQuery();
                                }
                                catch (Exception er)
                                {
                                    // A failed restore is the only error here that stops the wait
                                    // label and brings the buttons back.
                                    ret = 1;
                                    timer1.Enabled = false;
                                    lbWait.Visible = false;
                                    btnOK.Visible = true;
                                    btnExit.Visible = true;
                                    ut.showMsg(er.Message, "");
                                }

                                // Multi-user is set back whether or not the restore worked, so the
                                // database is not left in single-user mode.
                                query = "ALTER DATABASE [" + strDbName + "] SET Multi_User";
                                SqlCommand cm4 = new SqlCommand(query, con);
                                try
                                {
                                    cm4.ExecuteNonQuery();
                                }
                                catch (Exception er)
                                {
                                    ret = 1;
                                    ut.showMsg2(er.ToString(), "");
                                }

                                // When ret is still 0, every step succeeded; the whole application
                                // then exits, because the data it has loaded no longer matches the
                                // database.
                                if (ret == 0)
                                {
                                    ut.showMsg2(ut.Language == "th" ? "ได้นำข้อมูลที่สำรองกลับมาใช้งานแล้ว ... \nกรุณาออกจากระบบเพื่อเข้าระบบงานใหม่" :
                                        "Restore is finished...\nPlease exit the system and call it again", "");
                                    Application.Exit();
                                }
                            }

                        }
                        else
                        {
                            // A declined password closes the form the same way the cancel button
                            // does.
                            ut.autoDnFlg = oldAutoDn;

                            Close();
                        }
                    }
                    else
                    {
                        ut.showMsg2((ut.Language == "th" ? "ไม่พบข้อมูลที่สำรองไว้ในตำแหน่งที่คุณเลือก " : "Not found the backup file in the loacation ") +
                            fileName + (ut.Language == "th" ? "\nกรุณาเลือกตำแหน่งข้อมูลใหม่" : "\nPlease correct the location"), "");
                        // The chosen restore file is missing, so focus goes to the picker and the
                        // buttons come back for another try.
                        this.btnFolder.Focus();

                        btnOK.Visible = true;
                        btnExit.Visible = true;
                    }
                }

                // sSqlIn is filled only on the backup path; the restore path leaves it empty and
                // skips this block.
                if (sSqlIn.Length > 0)
                {
                    try
                    { 
                        timer1.Enabled = true;

                        ut.Execute(sSqlIn, 0);

                        if (this.Tag.ToString() == "B")
                        {
                            ut.showMsg2((ut.Language == "th" ? "สำรองข้อมูลเสร็จสมบูรณ์ ...\n" : "Backup complete...\n") +
                                    (ut.Language == "th" ? "ข้อมูลที่สำรองเก็บไว้ที่ " : "The backup file is in ") + fileName, "");
                        }

                        Close();
                    }
                    catch (Exception e2)
                    {
                        // On a backup error the form stays open with the buttons visible again so
                        // the user can retry.
                        ut.showMsg(e2.Message.ToString(), "");
                        btnOK.Visible = true;
                        btnExit.Visible = true;

                    }
                }

            }
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            // Backup picks a folder and uses a fixed file name inside it; restore picks an
            // existing .bak file.
            if (this.Tag.ToString() == "B")
            {
                FolderBrowserDialog ff = new FolderBrowserDialog();
                if (ff.ShowDialog() == DialogResult.OK)
                {
                    string MSF = ff.SelectedPath.ToString();

                    if (MSF.Length > 0)
                    {
                        // Adds a separator only when one is missing: D:\ gives D:\ plus the file
                        // name, and D:\Data gives D:\Data\ plus the file name.
                        if (MSF.Substring(MSF.Length - 1, 1) == "\\")
                        {
                            this.txtFolder.Text = MSF + "TALVOVEXTime4.bak";
                        }
                        else
                        {
                            this.txtFolder.Text = MSF + "\\TALVOVEXTime4.bak";
                        }
                    }
                }
                ff.Dispose();
                ff = null;
            }
            else
            {
                OpenFileDialog of = new OpenFileDialog();
                of.Filter = "(*.bak) | *.bak";    
                if (of.ShowDialog() == DialogResult.OK)
                {
                    this.txtFolder.Text = of.FileName.ToString();
                }
                of.Dispose();
                of = null;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each timer tick toggles the wait label, which makes it blink while the timer is
            // enabled.
            lbWait.Visible = !lbWait.Visible;
            Application.DoEvents();
        }

        private void FrmBackup_Load(object sender, EventArgs e)
        {
            // Saves the flag before restore mode clears it.
            oldAutoDn = ut.autoDnFlg;

            lbWait.Visible = false;
            lbWarning.Visible = false;
            timer1.Enabled = false;
            ut.changeLange(this);

            // A form with no Tag defaults to backup mode.
            if (this.Tag == null)
            {
                this.Tag = "B";
            }

            if (this.Tag.ToString() == "B")
            {
                this.Text = ut.Language == "th" ? "สำรองข้อมูล" : "Backup";
                lbCaption.Text = ut.Language == "th" ? "สำรองข้อมูล" : "Backup Database";
                lbFolder.Text = ut.Language == "th" ? "สำรองข้อมูลไว้ที่ :" : "Backup location :";
                lbWait.Text = ut.Language == "th" ? "กรุณารอสักครู่...กำลังสำรองข้อมูล" : "Wait for a while... Backup is processing";
            }
            else
            {
                this.Text = ut.Language == "th" ? "นำข้อมูลที่สำรองกลับมาใช้" : "Restore";
                lbCaption.Text = ut.Language == "th" ? "นำข้อมูลที่สำรองไว้ กลับมาใช้งาน" : "Restore Database";
                lbFolder.Text = ut.Language == "th" ? "ตำแหน่งที่สำรองข้อมูลไว้ :" : "Backup file location :";
                lbWait.Text = ut.Language == "th" ? "กรุณารอสักครู่...กำลังนำข้อมูลที่สำรองกลับมาใช้" : "Wait for a while... Restore is processing";
                // Restore mode turns autoDnFlg off for as long as the form is open and shows the
                // warning that current data will be replaced.
                ut.autoDnFlg = false;
                lbWarning.Visible = true;
            }
            this.txtFolder.Focus();
        }

        private void FrmBackup_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape, which closes the form directly.
            if(e.KeyChar == 27)
            {
                Close();
            }
        }
    }
}
