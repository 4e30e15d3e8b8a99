/*
 * Imports attendance scan records from a file picked by the user. In decrypt mode, records are
 * read through the FKAttendDLL device library; otherwise the file is parsed as tab-separated text.
 * Each accepted record goes to recordToTranScan, which inserts it into transcantime unless an
 * identical row exists and may send a message through ut.smsLine. adduser_student then creates a
 * student row if none exists. After the file is done, recordToStudent moves every unprocessed
 * transcantime row into per-day time slots of studenttime in one transaction. All database work
 * and settings come from the Util instance, and the methods share the sql field as a scratch
 * buffer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace TorveLix
{
    public class FrmFromUSB : Form
    {
        #region Constructor

        /// <summary>
        /// Supplied by the constructor and used for every query, message box, setting and outgoing
        /// message on this form.
        /// </summary>
        private Util ut;
        private System.Windows.Forms.Label lbWait;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Label lbLocation;
        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.CheckBox cbDecrypt;
        private System.Windows.Forms.Label lbMachine;
        private System.Windows.Forms.ComboBox cbbMachine;
        /// <summary>
        /// Holds the statement being built; adduser_student, recordToTranScan and recordToStudent
        /// each overwrite it before use, so no value carries meaning between calls.
        /// </summary>
        private string sql = "";
        private System.ComponentModel.IContainer components = null;

        public FrmFromUSB(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        #endregion

        /// <summary>
        /// Starts with the progress list, wait label and machine picker hidden; the picker only
        /// appears when cbDecrypt is checked.
        /// </summary>
        private void FrmFromUSB_Load(object sender, EventArgs e)
        {
            listBox1.Visible = false;
            lbWait.Visible = false;
            lbMachine.Visible = false;
            cbbMachine.Visible = false;

            // The display text joins machine number, name and model code, so the decrypt path can
            // later test cbbMachine.Text for a model string; snno is selected but not bound to the
            // combo.
            sql = "select machineno,convert(varchar(50),machineno) +' '+ isnull(machinename,'')+' -> Series '+modelcode as machinename,isnull(snno,'') as snno ";
            sql += "from machine ";
            sql += " order by machineno";
            // DisplayMember and ValueMember are set before DataSource, so SelectedValue later
            // yields machineno rather than the whole row.
            cbbMachine.BeginUpdate();
            cbbMachine.DisplayMember = "machinename";
            cbbMachine.ValueMember = "machineno";
            cbbMachine.EndUpdate();
            DataTable br = ut.getTable(sql, 3000, false, false);
            cbbMachine.DataSource = br;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// txtFolder is read-only, so this dialog is the only way to fill the path that btnOK_Click
        /// checks.
        /// </summary>
        private void btnFolder_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = " Text File (*.txt) |*.txt|All File (*.*)|*.*";
            if (fd.ShowDialog() == DialogResult.OK)
            {
                txtFolder.Text = fd.FileName.ToString();
            }
        }

        /// <summary>
        /// Closes on Esc (char 27); this works from any control because KeyPreview is set in
        /// InitializeComponent.
        /// </summary>
        private void FrmFromUSB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)27)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Runs the whole import: validates the path, reads records by one of two paths, records
        /// each through recordToTranScan and adduser_student, then calls recordToStudent once at
        /// the end.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty path shows a prompt, puts focus back on the path box and stops before any
            // file access.
            if (txtFolder.Text.Length == 0)
            {
                ut.showMsg("กรุณาเลือกไฟล์ ที่ต้องการนำข้อมูลมาใช้", "");
                txtFolder.Focus();
                return;
            }

            string strFileName = txtFolder.Text;
            if (File.Exists(strFileName))
            {
                lbWait.Visible = true;
                listBox1.Items.Clear();
                listBox1.Visible = true;

                // ri counts decoded records in decrypt mode but counts every line, headers
                // included, in text mode; the final report and the recordToStudent call depend on
                // it.
                int ret = 0;
                int ri = 0;
                string strOrder = "";
                string a = "";
                string[] words;
                string gi = "";
                string st_enrollnumber = "0";
                uint si_EMachineNumber = 0;
                string en_MachineNumber = "0";
                int si_VerifyMode = 0;
                int si_InOutMode = 0;
                int si_Day = 0;
                string temp = "";
                DateTime tst;
                tst = DateTime.MinValue;
                bool bl = false;

                if (cbDecrypt.Checked)
                {
                    // The library loads the whole log file first; a return of 1 is taken as
                    // success, and the loop below reads records one at a time while each call
                    // returns 1.
                    ret = FKAttendDLL.FK_USBLoadGeneralLogDataFromFile(0, strFileName);
                    if (ret == 1)
                    {
                        listBox1.Items.Clear();
                        // In this mode the machine number comes from the selected combo entry, not
                        // from the file; every record in the file is stored under it.
                        en_MachineNumber = cbbMachine.SelectedValue.ToString();

                        String mcname = cbbMachine.Text;

                        while (ret == 1)
                        {
                            // Out values are reset on each pass so a failed read cannot reuse the
                            // previous record's values.
                            si_EMachineNumber = 0;
                            si_VerifyMode = 0;
                            si_InOutMode = 0;
                            tst = DateTime.MinValue;

                            // Only these model strings, matched case-sensitively in the combo
                            // text, use the string-ID read; every other model uses the numeric
                            // read.
                            if (mcname.Contains("CiF77S") || mcname.Contains("CiF77s") || mcname.Contains("CiF76S") || mcname.Contains("CiF76s"))
                            {
                                // A 32-space buffer is passed by ref for the library to fill with
                                // the ID text.
                                temp = new string(' ', 32);
                                ret = FKAttendDLL.FK_GetGeneralLogData_StringID_Workcode(0, ref temp, ref si_VerifyMode, ref si_InOutMode, ref tst, ref si_Day);
                                temp = temp.Trim();
                                // Only the first space-separated token is kept, and an empty token
                                // becomes "0" before conversion; for example, "  1234 5  " trims
                                // to "1234 5" and yields 1234.
                                words = temp.Split(' ');
                                temp = words[0];
                                if (temp == string.Empty) temp = "0";
                                si_EMachineNumber = Convert.ToUInt32(temp);
                            }
                            else
                            {
                                ret = FKAttendDLL.FK_GetGeneralLogData(0, ref si_EMachineNumber,
                                    ref si_VerifyMode, ref si_InOutMode, ref tst);
                            }
                            // The read that returns something other than 1 ends the loop without
                            // recording anything, so only successful reads count toward ri.
                            if (ret == 1)
                            {
                                // The column header is added only before the first record.
                                if (ri == 0)
                                {
                                    listBox1.Items.Add("      ลำดับ            เครื่องที่          เลขที่พนักงาน            ประเภท             วันที่-เวลา");
                                }

                                ri++;
                                // The scan row is written before the student row is checked, so a
                                // scan from an unknown enroll number still reaches transcantime.
                                this.recordToTranScan(si_EMachineNumber.ToString(), en_MachineNumber, si_VerifyMode, tst);
                                adduser_student(si_EMachineNumber.ToString());

                                // Sequence and enroll number are zero-padded to 10 digits, so ri 7
                                // shows as 0000000007.
                                strOrder = ri.ToString().PadLeft(10, '0') + "            " + en_MachineNumber + "                " +
                                    si_EMachineNumber.ToString().PadLeft(10, '0') + "                " + si_VerifyMode.ToString() +
                                    "          " +
                                    tst.ToString("dd-MM-yyyy hh:mm:ss");
                                listBox1.Items.Add(strOrder);
                                lbWait.Text = "โปรรอสักครู่ กำลังทำงาน รายการที่ " + ri.ToString();
                                // Lets the form repaint the list and counter during a long loop on
                                // the UI thread.
                                Application.DoEvents();
                            }
                        }
                    }
                }
                else
                {
                    // strFileName is reused as the current line once reading starts.
                    StreamReader reader = new StreamReader(strFileName);
                    while ((strFileName = reader.ReadLine()) != null)
                    {
                        ri++;
                        listBox1.Items.Add(strFileName);
                        listBox1.TopIndex = listBox1.Items.Count - 1;
                        Application.DoEvents();
                        if (ri > 2)
                        {
                            bl = false;
                            // A line needs at least 7 tab-separated fields: field 1 is the machine
                            // number, 2 the enroll number, 4 the verify mode and 6 the date-time.
                            words = strFileName.Split('\t');
                            if (words.Length > 6)
                            {
                                st_enrollnumber = words[2].ToString();
                                if (st_enrollnumber.Trim() == "")
                                    st_enrollnumber = "0";
                                // Round-tripping through Int32 strips leading zeros, so "0003"
                                // becomes "3".
                                en_MachineNumber = System.Convert.ToInt32(words[1].ToString()).ToString();
                            }

                            // bl turns true only when a full line was parsed; shorter lines are
                            // shown in the list but not recorded.
                            if (words.Length > 6)
                            {
                                if (words[4].ToString().Trim() == "")
                                {
                                    si_VerifyMode = 0;
                                }
                                else
                                {
                                    si_VerifyMode = Convert.ToInt32(words[4].ToString());
                                }

                                tst = Convert.ToDateTime(words[6].ToString());
                                bl = true;
                            }

                            // The enroll number must parse as a long, because recordToTranScan
                            // places it into SQL without quotes.
                            long enrollCheck;
                            if (!long.TryParse(st_enrollnumber, out enrollCheck))
                            {
                                bl = false;
                            }

                            if (bl)
                            {
                                recordToTranScan(st_enrollnumber, en_MachineNumber, si_VerifyMode, tst);
                                adduser_student(st_enrollnumber);
                            }
                        }
                        lbWait.Text = "โปรรอสักครู่ กำลังทำงาน รายการที่ " + ri.ToString();
                        Application.DoEvents();
                    }
                    reader.Close();
                    reader.Dispose();
                }

                lbWait.Visible = false;
                // recordToStudent runs only when more than one row was counted, and the reported
                // count is ri minus one. It processes every unprocessed transcantime row, not just
                // those from this file.
                if (ri > 1)
                {
                    recordToStudent();
                    this.ut.showMsg("การทำงานสำเร็จ " + (ri - 1).ToString() + " รายการ", "");
                }
            }
            else
            {
                ut.showMsg("ไม่พบไฟล์ข้อมูลที่ต้องการ", "");
            }
            btnExit.Focus();
        }

        /// <summary>
        /// Adds a student whose enroll number is also used as the student code, but only when no
        /// row with that enroll number exists; a zero-length haveData result is treated as no row.
        /// </summary>
        private void adduser_student(string iduser)
        {
            // Single quotes are doubled so the value can sit inside the quoted literals below.
            string safeId = iduser.Replace("'", "''");
            sql = " select enrollnumber from student where enrollnumber ='" + safeId + "' ";
            if (ut.haveData(sql).Length == 0)
            {
                sql = "insert into student (enrollnumber,studentcode) values ('" + safeId + "','" + safeId + "')";
                ut.Execute(sql, 0);
            }
        }

        /// <summary>
        /// Inserts one scan unless an identical one exists, then decides whether to send a message
        /// for it and records the outcome on the newest transcantime row.
        /// </summary>
        private void recordToTranScan(string strenrollno, string mcno, int verify, DateTime vDate)
        {
            string res = "";
            string sdate = "";
            sdate = vDate.ToString("yyyy-MM-dd");
            // This is the stored form of the scan time: 24-hour time followed by an AM/PM
            // designator in the invariant culture. The duplicate check below matches this exact
            // string.
            string sdatetimescan = vDate.ToString("yyyy-MM-dd HH:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture);
            int count = 0;
            string timetype = "";
            string smscontent = "";
            string studentname = "";
            bool b_sms = false;

            // A scan counts as a duplicate only when enroll number, machine, verify mode and
            // formatted time all match; a duplicate skips the insert and all messaging.
            sql = "select machineno from transcantime where enrollnumber=" + strenrollno + " and machineno=" + mcno + " and verifymode=" + verify + " and datetimescan=N'" + sdatetimescan + "'";
            if (ut.haveData(sql).Length == 0)
            {
                sql = "insert into transcantime (enrollnumber,machineno,verifymode,verifymodestr,datetimescan,sendsmsflg) values (";
                sql += strenrollno + "," + mcno + "," + verify + ",'" + ut.getVerifymodeToString(verify) + "','" + sdatetimescan + "',0";
                sql += ")";
                ut.Execute(sql, 0);

                // Counts IN messages already sent to this person on the scan's day; characters 1
                // to 10 of datetimescan are the yyyy-MM-dd prefix written above.
                sql = "select count(id) from transcantime where timetype=N'IN' and sendsmsflg=1 and enrollnumber=" + strenrollno;
                sql = sql + " and substring(datetimescan,1,10)=N'" + sdate + "'";
                count = System.Convert.ToInt32(ut.haveData(sql));
                res = " -> สำเร็จ";
                // Messaging is attempted only when auto-send is on, a token is configured and the
                // internet check passes; otherwise the new row keeps sendsmsflg 0 and no remark.
                if (ut.autoSMSFlg && ut.lineTKA.Length > 0 && ut.IsInternetAvailable())
                {
                    string late = "";
                    // Once the day's IN count reaches smsLimitTimes, no message is sent and the
                    // limit is written to the row's remark.
                    if (count < ut.smsLimitTimes)   // limit count
                    {
                        // In level mode the token is replaced by the one on the student's level
                        // and stays in ut.lineTKA for later calls; a student with no level token
                        // yields an empty string.
                        if (ut.smsAsLevel == 1)
                        {
                            sql = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                            sql = sql + " left outer join level b on a.levelcode = b.levelcode";
                            sql = sql + " where a.enrollnumber = " + strenrollno;
                            ut.lineTKA = ut.haveData(sql);
                        }

                        if (ut.lineTKA.Length > 0)
                        {
                            // The message number is count + 1, so the first message of a day is
                            // SMS-1.
                            smscontent = ut.smsPrefix + " (SMS-" + (count + 1).ToString();
                            // With no IN sent yet today, this scan is treated as the IN scan and
                            // lateness is computed for it.
                            if (count == 0)
                            {
                                b_sms = true;
                                timetype = "IN";

                                // The batch takes the start time of the shift from StudentShift
                                // for that day, falling back to the student's own shift. It then
                                // returns lateness as text, using only the scan's hour and minute.
                                // For example, 75 minutes late gives 1 hour 15 minutes, and 20
                                // minutes late gives 20 minutes; on time or early gives an empty
                                // string.
                                sql = "declare @stamptime datetime = convert(datetime,'" + vDate.ToString("HH:mm") + "')";
                                sql += " declare @vdate nvarchar(10) = N'" + vDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "'";
                                sql += " declare @st datetime";

                                sql += " select @st = convert(datetime, isnull(b.starttime, ''))";
                                sql += " from student a";
                                sql += ",(";
                                sql += "select s.starttime,t.* from (";
                                sql = sql + "select  isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = " + strenrollno + ")";
                                sql = sql + ", (select shiftcode from student where enrollnumber = " + strenrollno + ")";
                                sql += ") as shiftcode ";
                                sql += ") t left join shift s on t.shiftcode = s.shiftcode) b";
                                sql = sql + " where a.enrollnumber = " + strenrollno;

                                sql += " select case when datediff(minute, @st, @stamptime) > 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                                sql += " case when datediff(minute, @st, @stamptime) > 60 then convert(varchar(50), datediff(minute, @st, @stamptime) / 60) + N' ชั่วโมง ' + convert(varchar(50), datediff(minute, @st, @stamptime) - (60 * (datediff(minute, @st, @stamptime) / 60))) + N' นาที'";
                                sql += " else ";
                                sql += " convert(varchar(50), datediff(minute, @st, @stamptime) - (60 * (datediff(minute, @st, @stamptime) / 60))) + N' นาที'";
                                sql += " end";
                                sql += " else '' end as late";

                                late = ut.haveData(sql);
                                smscontent += " IN";
                            }
                            else
                            {
                                // After an IN exists, OUT is considered only if no OUT message was
                                // sent yet today. If one was, timetype stays empty and nothing is
                                // sent.
                                sql = "select count(id) from transcantime where timetype=N'OUT' and sendsmsflg=1 and enrollnumber=" + strenrollno;
                                sql = sql + " and substring(datetimescan,1,10)=N'" + sdate + "'";
                                count = System.Convert.ToInt32(ut.haveData(sql));
                                if (count == 0)
                                {
                                    // Returns 'OUT' when the scan time is at or after the shift
                                    // end on the student's default shift, and an empty string
                                    // otherwise. An empty result leaves b_sms false.
                                    sql = "declare @stamptime datetime = convert(datetime,'" + vDate.ToString("HH:mm") + "')";
                                    sql += " declare @st datetime";

                                    sql += " select @st = convert(datetime, isnull(b.endtime, ''))";
                                    sql = sql + " from student a left outer join shift b on a.shiftcode = b.shiftcode where a.enrollnumber = " + strenrollno;

                                    sql += " select case when datediff(minute, @st, @stamptime) >= 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                                    sql += " 'OUT'";
                                    sql += " else '' end as late";
                                    timetype = ut.haveData(sql);
                                    if (timetype.Length > 0)
                                    {
                                        b_sms = true;
                                    }
                                    smscontent += " OU";
                                }
                            }
                            smscontent += ")";
                            smscontent += System.Environment.NewLine;

                            // Uses the student's name with the level code in brackets, and falls
                            // back to the bare enroll number when no student row matches.
                            studentname = ut.haveData("select studentname+ ' ['+isnull(levelcode,'')+']' as studentname from student where enrollnumber=" + strenrollno);
                            if (studentname.Length == 0)
                            {
                                studentname = strenrollno;
                            }
                            smscontent += "สวัสดีค่ะ " + studentname + System.Environment.NewLine + "คุณบันทึกเวลาด้วยเครื่องที่ " + mcno + System.Environment.NewLine;
                            smscontent += "วันที่ " + vDate.ToString("dd-MM-yyyy").Substring(0, 10) + System.Environment.NewLine + "เวลา " + vDate.ToString("HH:mm:ss");
                            // A suffix is added for Face, Fp and Card modes only; other modes add
                            // nothing.
                            if (ut.getVerifymodeToString(verify) == "Face")
                                smscontent += " (Face)";
                            else if (ut.getVerifymodeToString(verify) == "Fp")
                                smscontent += " (Finger)";
                            else if (ut.getVerifymodeToString(verify) == "Card")
                                smscontent += " (Card)";

                            // late is set only on the IN path, so the lateness line appears only
                            // on IN messages.
                            if (late.Length > 0)
                            {
                                smscontent += System.Environment.NewLine + "คุณเข้างานสาย " + late;
                            }

                            // Both the success and failure updates target the row with the highest
                            // id. This relies on that being the row inserted above.
                            try
                            {
                                res = " -> สำเร็จ";
                                if (b_sms)
                                {
                                    // The third argument to smsLine is 1 when sendPicFlg is set
                                    // and 0 otherwise.
                                    if (ut.sendPicFlg)
                                    {
                                        ut.smsLine(smscontent, strenrollno + ":" + mcno.ToString(), 1);
                                    }
                                    else
                                        ut.smsLine(smscontent, strenrollno + ":" + mcno.ToString(), 0);
                                }

                                // sendsmsflg is set to 1 even when b_sms is false. A row with an
                                // empty timetype is not matched by the IN and OUT counts above.
                                sql = "update transcantime set sendsmsflg=1,timetype=N'" + timetype;
                                sql += "',sentsmsdate=getdate(),sentremark=N'" + res;
                                sql += "' where id  in(select top 1 id from transcantime order by id desc)";
                                ut.Execute(sql, 0);
                            }
                            catch (Exception e)
                            {
                                res = " -> ไม่สำเร็จ";
                                sql = "update transcantime set sentremark = N'" + e.Message.ToString().Replace("'", "''") + "'";
                                sql += " where id in(select top 1 id from transcantime order by id desc)";
                                ut.Execute(sql, 0);
                            }
                        }
                        else
                        {
                            // Reached when level mode cleared the token; the remark records that
                            // no token exists for the student's level.
                            res = " -> ไม่สำเร็จ";
                            sql = "update transcantime set sentremark = N'ไม่มี Line Token ในชั้นหรือแผนกที่สังกัด'";
                            sql += " where id in(select top 1 id from transcantime order by id desc)";
                            ut.Execute(sql, 0);
                        }
                    }
                    else
                    {
                        res = " -> ไม่สำเร็จ";
                        sql = "update transcantime set sentremark = N'เกินจำนวนครั้งที่กำหนดไว้ให้ส่งแค่ " + count.ToString() + "'";
                        sql += " where id in(select top 1 id from transcantime order by id desc)";
                        ut.Execute(sql, 0);
                    }
                }
            }
        }

        /// <summary>
        /// For each transcantime row not yet recorded, writes its time into the first empty slot
        /// among time01 to time10 of that person's studenttime row for the day. The same time is
        /// copied into the matching slot from time21 to time30. If there is no row for that day, a
        /// new one is inserted. Everything runs in one transaction.
        /// </summary>
        private void recordToStudent()
        {
            DataTable dt = new DataTable();
            // Characters 1 to 10 of datetimescan give the date, and characters 12 to 19 give
            // HH:mm:ss.
            sql = "select id,enrollnumber, substring(datetimescan,1,10) as sdate, substring(datetimescan,12,8) as stime from transcantime where recordtostudent=0 or recordtostudent is null";
            DataTable d1 = ut.getTable(sql, 3000, false, false);
            if (d1 != null)
            {
                string id = "";
                string time01, time02, time03, time04, time05, time06, time07, time08, time09, time10;
                string pr = "";
                string transID = "0";
                string strenrollnumber = "0";
                string sdate = "";
                string stime = "";
                string msg = "";
                int error = 0;

                SqlCommand cmd = new SqlCommand();
                try
                {
                    // BeginTransaction needs an open connection, so this code relies on ut.Con()
                    // returning one already open.
                    cmd.Connection = ut.Con();
                    SqlTransaction sqlTran;
                    sqlTran = cmd.Connection.BeginTransaction();
                    cmd.Transaction = sqlTran;

                    foreach (DataRow dr in d1.Rows)
                    {
                        transID = dr["id"].ToString();
                        strenrollnumber = dr["enrollnumber"].ToString();
                        sdate = dr["sdate"].ToString();
                        stime = dr["stime"].ToString();

                        sql = "select top 1 id,enrollnumber,tdate,";
                        sql += "isnull(time01,'') as time01,isnull(time02,'') as time02,isnull(time03,'') as time03,";
                        sql += "isnull(time04,'') as time04,isnull(time05,'') as time05,isnull(time06,'') as time06,";
                        sql += "isnull(time07,'') as time07,isnull(time08,'') as time08,isnull(time09,'') as time09,isnull(time10,'') as time10";
                        sql = sql + " from studenttime where tdate=N'" + sdate + "' and enrollnumber=" + strenrollnumber;

                        // One DataTable is reused for every row and cleared first, so the previous
                        // row's result cannot be mistaken for this one.
                        if (dt != null)
                        {
                            dt.Clear();
                        }
                        cmd.CommandText = sql;
                        cmd.CommandType = CommandType.Text;

                        // The reader is closed before the next command runs on the same
                        // connection, since a connection allows only one open reader at a time by
                        // default.
                        SqlDataReader sr = cmd.ExecuteReader();
                        if (sr.HasRows)
                        {
                            dt.Load(sr);
                        }
                        sr.Close();
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            id = dt.Rows[0]["id"].ToString();
                            time01 = dt.Rows[0]["time01"].ToString();
                            time02 = dt.Rows[0]["time02"].ToString();
                            time03 = dt.Rows[0]["time03"].ToString();
                            time04 = dt.Rows[0]["time04"].ToString();
                            time05 = dt.Rows[0]["time05"].ToString();
                            time06 = dt.Rows[0]["time06"].ToString();
                            time07 = dt.Rows[0]["time07"].ToString();
                            time08 = dt.Rows[0]["time08"].ToString();
                            time09 = dt.Rows[0]["time09"].ToString();
                            time10 = dt.Rows[0]["time10"].ToString();

                            // Slots are filled in order, so scans fill a day's slots in the order
                            // transcantime returns them.
                            sql = "update studenttime set ";
                            if (time01.Length == 0)
                            {
                                sql = sql + "time01=N'" + stime + "',time21=N'" + stime + "'";
                            }
                            else if (time02.Length == 0)
                            {
                                sql = sql + "time02=N'" + stime + "',time22=N'" + stime + "'";
                            }
                            else if (time03.Length == 0)
                            {
                                sql = sql + "time03=N'" + stime + "',time23=N'" + stime + "'";
                            }
                            else if (time04.Length == 0)
                            {
                                sql = sql + "time04=N'" + stime + "',time24=N'" + stime + "'";
                            }
                            else if (time05.Length == 0)
                            {
                                sql = sql + "time05=N'" + stime + "',time25=N'" + stime + "'";
                            }
                            else if (time06.Length == 0)
                            {
                                sql = sql + "time06=N'" + stime + "',time26=N'" + stime + "'";
                            }
                            else if (time07.Length == 0)
                            {
                                sql = sql + "time07=N'" + stime + "',time27=N'" + stime + "'";
                            }
                            else if (time08.Length == 0)
                            {
                                sql = sql + "time08=N'" + stime + "',time28=N'" + stime + "'";
                            }
                            else if (time09.Length == 0)
                            {
                                sql = sql + "time09=N'" + stime + "',time29=N'" + stime + "'";
                            }
                            else if (time10.Length == 0)
                            {
                                sql = sql + "time10=N'" + stime + "',time30=N'" + stime + "'";
                            }
                            else
                            {
                                // When all ten slots are full, no time is written and the scan is
                                // marked with status 2 below instead of 1.
                                sql = "";
                            }

                            if (sql.Length > 0)
                            {
                                sql = sql + " where id = " + id;
                            }
                        }
                        else
                        {
                            sql = "insert into studenttime (enrollnumber,tdate,time01,time21) values (";
                            sql = sql + strenrollnumber + ",N'" + sdate + "',N'" + stime + "',N'" + stime + "'";
                            sql += ")";
                        }

                        // The slot write and the status update run as one batch, so a row is
                        // marked 1 only in the same command that stored its time.
                        if (sql.Length > 0)
                        {
                            sql += ";";
                            sql = sql + "update transcantime set recordtostudent = 1 where id = " + transID;
                        }
                        else
                        {
                            sql = "update transcantime set recordtostudent = 2 where id = " + transID;
                        }

                        try
                        {
                            cmd.CommandText = sql;
                            cmd.CommandType = CommandType.Text;
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                            ut.showMsg(e.ToString(), "");
                            error = 1;
                            break;
                        }
                    }

                    if (error == 0)
                    {
                        sqlTran.Commit();
                    }
                    else
                    {
                        sqlTran.Rollback();
                    }

                    // The connection is closed after the commit or rollback; the finally block
                    // only disposes the command.
                    if (cmd.Connection.State == ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                    sqlTran.Dispose();

                }
                finally
                {
                    if (cmd != null) ((IDisposable)cmd).Dispose();
                }
            }
            if (d1 != null)
            {
                d1.Dispose();
            }
            if (dt != null)
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// The machine picker matters only in decrypt mode, where it supplies the machine number
        /// and the model name test.
        /// </summary>
        private void cbDecrypt_CheckedChanged(object sender, EventArgs e)
        {
            if (cbDecrypt.Checked)
            {
                lbMachine.Visible = true;
                cbbMachine.Visible = true;
            }
            else
            {
                lbMachine.Visible = false;
                cbbMachine.Visible = false;
            }
        }

        /// <summary>
        /// Disposes the designer components container when disposing is true, then lets the base
        /// Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls. txtFolder is read-only, KeyPreview is on so Esc reaches
        /// the form handler, and the Load and KeyPress handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFromUSB));
            this.lbWait = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnFolder = new System.Windows.Forms.Button();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.lbLocation = new System.Windows.Forms.Label();
            this.lbCaption = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.cbDecrypt = new System.Windows.Forms.CheckBox();
            this.lbMachine = new System.Windows.Forms.Label();
            this.cbbMachine = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lbWait
            // 
            this.lbWait.Location = new System.Drawing.Point(154, 130);
            this.lbWait.Name = "lbWait";
            this.lbWait.Size = new System.Drawing.Size(377, 21);
            this.lbWait.TabIndex = 47;
            this.lbWait.Text = "กรุณารอสักครู่ ... กำลังทำงาน";
            this.lbWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbWait.Visible = false;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnExit.Location = new System.Drawing.Point(353, 96);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(91, 30);
            this.btnExit.TabIndex = 46;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "Esc - ออก";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnOK.Location = new System.Drawing.Point(255, 96);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(91, 30);
            this.btnOK.TabIndex = 45;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "ตกลง";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnFolder
            // 
            this.btnFolder.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFolder.Location = new System.Drawing.Point(539, 38);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(35, 23);
            this.btnFolder.TabIndex = 44;
            this.btnFolder.TabStop = false;
            this.btnFolder.Text = "...";
            this.btnFolder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFolder.UseVisualStyleBackColor = false;
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(215, 39);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new System.Drawing.Size(323, 22);
            this.txtFolder.TabIndex = 43;
            // 
            // lbLocation
            // 
            this.lbLocation.Location = new System.Drawing.Point(41, 35);
            this.lbLocation.Name = "lbLocation";
            this.lbLocation.Size = new System.Drawing.Size(172, 27);
            this.lbLocation.TabIndex = 42;
            this.lbLocation.Text = "ตำแหน่งข้อมูล :";
            this.lbLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCaption
            // 
            this.lbCaption.ForeColor = System.Drawing.Color.Blue;
            this.lbCaption.Location = new System.Drawing.Point(171, 4);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(377, 28);
            this.lbCaption.TabIndex = 41;
            this.lbCaption.Text = "นำข้อมูลการบันทึกเวลาจาก USB เข้าระบบงาน";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listBox1
            // 
            this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 14;
            this.listBox1.Location = new System.Drawing.Point(14, 156);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(644, 298);
            this.listBox1.TabIndex = 48;
            this.listBox1.TabStop = false;
            // 
            // cbDecrypt
            // 
            this.cbDecrypt.AutoSize = true;
            this.cbDecrypt.Location = new System.Drawing.Point(33, 65);
            this.cbDecrypt.Name = "cbDecrypt";
            this.cbDecrypt.Size = new System.Drawing.Size(69, 18);
            this.cbDecrypt.TabIndex = 49;
            this.cbDecrypt.TabStop = false;
            this.cbDecrypt.Text = "Decrypt";
            this.cbDecrypt.UseVisualStyleBackColor = true;
            this.cbDecrypt.CheckedChanged += new System.EventHandler(this.cbDecrypt_CheckedChanged);
            // 
            // lbMachine
            // 
            this.lbMachine.Location = new System.Drawing.Point(110, 60);
            this.lbMachine.Name = "lbMachine";
            this.lbMachine.Size = new System.Drawing.Size(103, 27);
            this.lbMachine.TabIndex = 50;
            this.lbMachine.Text = "จากเครื่องที่ :";
            this.lbMachine.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbbMachine
            // 
            this.cbbMachine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbbMachine.FormattingEnabled = true;
            this.cbbMachine.Location = new System.Drawing.Point(215, 62);
            this.cbbMachine.Name = "cbbMachine";
            this.cbbMachine.Size = new System.Drawing.Size(323, 21);
            this.cbbMachine.TabIndex = 51;
            // 
            // FrmFromUSB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 462);
            this.Controls.Add(this.cbbMachine);
            this.Controls.Add(this.lbMachine);
            this.Controls.Add(this.cbDecrypt);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.lbWait);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.lbLocation);
            this.Controls.Add(this.lbCaption);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmFromUSB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "นำเข้อมูลเข้าระบบจาก USB";
            this.Load += new System.EventHandler(this.FrmFromUSB_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmFromUSB_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
