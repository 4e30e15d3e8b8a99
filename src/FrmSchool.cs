/*
 * Shows and edits the company settings kept in the school table, and pushes them into the shared
 * Util object and two timers handed in by the caller. getData reads the first row with fallbacks
 * for null columns, inserts a starter row when getSchool returns null, and fills the controls,
 * while enableTxt locks or unlocks them. btnSave checks the name, the two times and the interval,
 * then writes every field in one update. After a successful write, setUtil reads the row back so
 * the running program uses the new values, and btnCancel returns to view mode with a fresh load.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TorveLix
{
    public partial class FrmSchool : Form
    {
        Util ut;
        /// <summary>
        /// Both timers belong to the caller; after a save, setUtil changes their interval and
        /// whether they run.
        /// </summary>
        Timer timerAutoLoad;
        Timer timerAutoLoad2;
        string sql = "";
        /// <summary>
        /// Holds "" in view mode and "edit" while editing; FrmSchool_KeyDown picks its keys by it.
        /// </summary>
        string addedit = "";
        public FrmSchool(Util u, ref Timer t1, ref Timer t2)
        {
            InitializeComponent();
            ut = u;
            timerAutoLoad = t1;
            timerAutoLoad2 = t2;
        }

        /// <summary>
        /// Doubles each apostrophe so the value can sit inside an N'...' literal; null gives an
        /// empty string.
        /// </summary>
        private static string sqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        private void FrmSchool_Load(object sender, EventArgs e)
        {
            DataTable dtf = new DataTable();
            dtf.Columns.Add("code");
            dtf.Columns.Add("name");
            // The codes 0, 1 and 2 are stored as smsonlyfirstlastlfg, read back into
            // ut.sendFirstLast, and matched by getData when it selects the option.
            dtf.Rows.Add("0", ut.Language == "th" ? "ทุกครั้งที่บันทึกเวลา" : "Every scan");
            dtf.Rows.Add("1", ut.Language == "th" ? "เข้างานครั้งแรก และออกงาน" : "First IN and OUT");
            dtf.Rows.Add("2", ut.Language == "th" ? "เข้างานครั้งแรก และออกหลังเลิกโอที" : "First IN and OUT after OT");
            cbFirstLast.DataSource = dtf;
            cbFirstLast.ValueMember = "code";
            cbFirstLast.DisplayMember = "name";
            //
            addedit = "";
            lbCaption.Text = "ข้อมูลบริษัท";
            enableTxt(0);
            getData();
            //
            ut.changeLange(this);
        }
        private void enableTxt(int en = 0)
        {
            // Only direct children of pnEdit are touched. Text boxes go read-only rather than
            // disabled, so their text stays readable and selectable in view mode; check boxes and
            // combo boxes are disabled.
            foreach (Control c in pnEdit.Controls)
            {
                if (c is TextBoxBase)
                {
                    ((TextBoxBase)c).ReadOnly = en == 0;
                }
                else if (c is CheckBox || c is ComboBox)
                {
                    c.Enabled = en != 0;
                }
            }
            pnFunction.Visible = en == 0;
            pnSave.Visible = en != 0;
        }
        private DataTable getSchool()
        {
            // Each null column gets a fallback: Monday to Friday count as working days and
            // Saturday and Sunday don't. The interval falls back to 10 seconds, the message limit
            // to 2, cut minutes to 0 and text columns to ''.
            sql = "select top 1 isnull(systemname,'') as systemname,isnull(schoolcode,'') as schoolcode,isnull(schoolname,'') as schoolname,";
            sql += "isnull(address1,'') as address1,isnull(address2,'') as address2,isnull(province,'') as province,isnull(zipcode,'') as zipcode,";
            sql += "isnull(starttime,'') as starttime,isnull(endtime,'') as endtime,";
            sql += "isnull(monwork,1) as monwork,isnull(tuework,1) as tuework,isnull(wedwork,1) as wedwork,isnull(thuwork,1) as thuwork,";
            sql += "isnull(friwork,1) as friwork,isnull(satwork,0) as satwork,isnull(sunwork,0) as sunwork,";
            sql += "isnull(intervaltime,10) as intervaltime,isnull(emppictpath,'') as emppictpath,";
            sql += "isnull(autosendsms,0) as autosendsms,isnull(linetokenaccess,'') as linetokenaccess,isnull(sendaslevel,0) as sendaslevel,";
            sql += "isnull(sendpicflg,0) as sendpicflg,isnull(usephotosendsms,0) as usephotosendsms,isnull(smsonlyfirstlastlfg,0) as smsonlyfirstlastlfg,";
            sql += "isnull(smsprefix,'') as smsprefix,isnull(smslimittime,2) as smslimittime,isnull(cutminute,0) as cutminute,";
            sql += "isnull(sendemail,'') as sendemail,isnull(sendemailpassword,'') as sendemailpassword,isnull(recvemail,'') as recvemail,isnull(smtpserver,'') as smtpserver";
            sql += " from school";
            // getData treats a null result as a missing company row.
            return ut.getTable(sql);
        }
        private void getData()
        {
            DataTable dt = getSchool();
            if (dt == null)
            {
                //ค่าเริ่มต้นเดียวกับที่ FrmMain_Load สร้าง
                sql = "insert into school (systemname,schoolcode,schoolname,address1,address2,province,zipcode,starttime,endtime,emppictpath,usephotosendsms,smsonlyfirstlastlfg) values ('TALVOVEX Time 4.0','TALVOVEX','Example Trading Co., Ltd.','1 Example Road','Example District','Bankok','10000','08:00','17:30','',0,0)";
                ut.Execute(sql, 0);
                dt = getSchool();
            }
            if (dt != null)
            {
                // Only the first row is shown.
                DataRow r = dt.Rows[0];
                txtSystemName.Text = r["systemname"].ToString();
                txtCode.Text = r["schoolcode"].ToString();
                txtName.Text = r["schoolname"].ToString();
                txtAddress1.Text = r["address1"].ToString();
                txtAddress2.Text = r["address2"].ToString();
                txtProvince.Text = r["province"].ToString();
                txtZipcode.Text = r["zipcode"].ToString();
                startTime.Text = r["starttime"].ToString();
                endTime.Text = r["endtime"].ToString();
                // A flag counts as set only when its text is "1".
                cbMon.Checked = r["monwork"].ToString() == "1";
                cbTue.Checked = r["tuework"].ToString() == "1";
                cbWed.Checked = r["wedwork"].ToString() == "1";
                cbThu.Checked = r["thuwork"].ToString() == "1";
                cbFri.Checked = r["friwork"].ToString() == "1";
                cbSat.Checked = r["satwork"].ToString() == "1";
                cbSun.Checked = r["sunwork"].ToString() == "1";
                txtInterval.Text = r["intervaltime"].ToString();
                txtPictPath.Text = r["emppictpath"].ToString();
                cbAutoSms.Checked = r["autosendsms"].ToString() == "1";
                txtToken.Text = r["linetokenaccess"].ToString();
                cbSendAsLevel.Checked = r["sendaslevel"].ToString() == "1";
                cbSendPic.Checked = r["sendpicflg"].ToString() == "1";
                cbUsePhoto.Checked = r["usephotosendsms"].ToString() == "1";
                // Selects the option whose code equals the stored value.
                cbFirstLast.SelectedValue = r["smsonlyfirstlastlfg"].ToString();
                txtPrefix.Text = r["smsprefix"].ToString();
                txtLimit.Text = r["smslimittime"].ToString();
                txtCutMinute.Text = r["cutminute"].ToString();
                txtSendEmail.Text = r["sendemail"].ToString();
                txtEmailPassword.Text = r["sendemailpassword"].ToString();
                txtRecvEmail.Text = r["recvemail"].ToString();
                txtSmtp.Text = r["smtpserver"].ToString();
            }
        }

        //ค่าที่ FrmMain_Load อ่านจาก school ไปใช้ในโปรแกรม ตั้งใหม่ทันทีหลังบันทึก
        private void setUtil()
        {
            DataTable dt = getSchool();
            if (dt == null)
            {
                return;
            }
            DataRow r = dt.Rows[0];
            // Values come from the stored row, not from the controls, so ut receives them exactly
            // as saved, with getSchool's fallbacks applied.
            ut.autoSMSFlg = r["autosendsms"].ToString() == "1";
            ut.sendFirstLast = Convert.ToInt32(r["smsonlyfirstlastlfg"].ToString());
            ut.sendPicFlg = r["sendpicflg"].ToString() == "1";
            ut.sendPhotoSms = Convert.ToInt32(r["usephotosendsms"].ToString());
            ut.smsPrefix = r["smsprefix"].ToString();
            ut.lineTKA = r["linetokenaccess"].ToString();
            ut.smsLimitTimes = Convert.ToInt32(r["smslimittime"].ToString());
            ut.SystemName = r["systemname"].ToString();
            ut.CompName = r["schoolname"].ToString();
            ut.CompAddr1 = r["address1"].ToString();
            // The second address line joins address2, province and zip code with single spaces.
            ut.CompAddr2 = r["address2"].ToString() + " " + r["province"].ToString() + " " + r["zipcode"].ToString();
            ut.satWork = r["satwork"].ToString();
            ut.sunWork = r["sunwork"].ToString();
            ut.MonWork = r["monwork"].ToString();
            ut.TueWork = r["tuework"].ToString();
            ut.WedWork = r["wedwork"].ToString();
            ut.ThuWork = r["thuwork"].ToString();
            ut.FriWork = r["friwork"].ToString();
            ut.empPictPath = ut.localFolder(r["emppictpath"].ToString());
            ut.smsAsLevel = Convert.ToInt32(r["sendaslevel"].ToString());
            // Seconds are stored and milliseconds are kept here, so 10 becomes 10000.
            ut.intervaltime = Convert.ToInt32(r["intervaltime"].ToString()) * 1000;
            ut.cmpcutminute = Convert.ToInt32(r["cutminute"].ToString());
            ut.cmpsendemail = r["sendemail"].ToString();
            ut.cmpsendemailpassword = r["sendemailpassword"].ToString();
            ut.cmprecvemail = r["recvemail"].ToString();
            ut.cmpmailserver = r["smtpserver"].ToString();
            ut.starttime = r["starttime"].ToString();
            ut.endtime = r["endtime"].ToString();
            //
            timerAutoLoad.Interval = ut.intervaltime;
            timerAutoLoad2.Interval = ut.intervaltime;
            timerAutoLoad.Enabled = ut.autoDnFlg;
            timerAutoLoad2.Enabled = ut.autoDnFlg;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            addedit = "edit";
            lbCaption.Text = ut.Language == "th" ? "กำลังแก้ไขข้อมูล" : "Editing...";
            enableTxt(1);
            txtName.Focus();
        }

        private static string flg(CheckBox cb)
        {
            // Turns a check box into the "1" or "0" written to the flag columns.
            return cb.Checked ? "1" : "0";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string st = startTime.Text.Trim();
            string et = endTime.Text.Trim();
            string pictpath = txtPictPath.Text.Trim();
            int interval = 0;
            int limit = 0;
            int cutminute = 0;
            //
            if (txtName.Text.Trim().Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนชื่อบริษัทก่อนบันทึกข้อมูล" : "Please fill in the company name before save...");
                txtName.Focus();
            }
            else if (st.Length < 5 || !ut.chkTimeVal(st))
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนเวลาให้อยู่ในรูป hh:mm เช่น 07:05 หรือ 18:00" : "Please input time in format hh:mm as 07:05 or 18:00");
                startTime.Focus();
            }
            else if (et.Length < 5 || !ut.chkTimeVal(et))
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนเวลาให้อยู่ในรูป hh:mm เช่น 07:05 หรือ 18:00" : "Please input time in format hh:mm as 07:05 or 18:00");
                endTime.Focus();
            }
            else if (!int.TryParse(txtInterval.Text.Trim(), out interval) || interval <= 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนเวลาดึงข้อมูลเป็นวินาที มากกว่า 0" : "Please fill in the get log interval in seconds (more than 0)");
                txtInterval.Focus();
            }
            else
            {
                // Text that doesn't parse as a limit or cut minutes is written as 0, since
                // TryParse sets its output to 0 on failure.
                int.TryParse(txtLimit.Text.Trim(), out limit);
                int.TryParse(txtCutMinute.Text.Trim(), out cutminute);
                // A blank picture folder is replaced by a fixed default path.
                if (pictpath.Length == 0)
                {
                    pictpath = "C:\\TALVOVEX_IMAGE";
                }
                // All fields go into one update. Text is trimmed and passed through sqlText, while
                // flags and numbers are written bare.
                sql = "update school set systemname=N'" + sqlText(txtSystemName.Text.Trim()) + "',schoolcode=N'" + sqlText(txtCode.Text.Trim()) + "'";
                sql += ",schoolname=N'" + sqlText(txtName.Text.Trim()) + "',address1=N'" + sqlText(txtAddress1.Text.Trim()) + "',address2=N'" + sqlText(txtAddress2.Text.Trim()) + "'";
                sql += ",province=N'" + sqlText(txtProvince.Text.Trim()) + "',zipcode=N'" + sqlText(txtZipcode.Text.Trim()) + "',starttime=N'" + st + "',endtime=N'" + et + "'";
                sql += ",monwork=" + flg(cbMon) + ",tuework=" + flg(cbTue) + ",wedwork=" + flg(cbWed) + ",thuwork=" + flg(cbThu) + ",friwork=" + flg(cbFri);
                sql += ",satwork=" + flg(cbSat) + ",sunwork=" + flg(cbSun) + ",intervaltime=" + interval + ",emppictpath=N'" + sqlText(pictpath) + "'";
                sql += ",autosendsms=" + flg(cbAutoSms) + ",linetokenaccess=N'" + sqlText(txtToken.Text.Trim()) + "',sendaslevel=" + flg(cbSendAsLevel);
                sql += ",sendpicflg=" + flg(cbSendPic) + ",usephotosendsms=" + flg(cbUsePhoto) + ",smsonlyfirstlastlfg=" + cbFirstLast.SelectedValue.ToString();
                sql += ",smsprefix=N'" + sqlText(txtPrefix.Text.Trim()) + "',smslimittime=" + limit + ",cutminute=" + cutminute;
                // The password is the only text that isn't trimmed, so leading or trailing spaces
                // are kept.
                sql += ",sendemail=N'" + sqlText(txtSendEmail.Text.Trim()) + "',sendemailpassword=N'" + sqlText(txtEmailPassword.Text) + "'";
                sql += ",recvemail=N'" + sqlText(txtRecvEmail.Text.Trim()) + "',smtpserver=N'" + sqlText(txtSmtp.Text.Trim()) + "'";
                // ut and the timers are refreshed from the stored row only after the write has
                // gone through.
                if (ut.Execute(sql, 0))
                {
                    setUtil();
                    btnCancel_Click(sender, e);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Also runs after a save: it leaves edit mode and reloads the controls from the table,
            // discarding unsaved edits.
            addedit = "";
            lbCaption.Text = ut.Language == "th" ? "ข้อมูลบริษัท" : "Company";
            enableTxt(0);
            getData();
        }

        private void FrmSchool_KeyDown(object sender, KeyEventArgs e)
        {
            // In view mode Esc closes and F3 edits; in edit mode Esc cancels and F9 saves.
            if (addedit == "")
            {
                if (e.KeyData == Keys.Escape)
                {
                    Close();
                }
                else if (e.KeyData == Keys.F3)
                {
                    btnEdit_Click(sender, e);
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

        private void FrmSchool_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus on as Tab would.
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Drops typed characters other than digits and control keys such as Backspace.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
