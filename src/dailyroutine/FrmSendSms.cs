/*
 * Lists time-scan rows from transcantime that have no message sent yet (sendsmsflg=0) in a checked
 * list, and lets the user send a LINE message for each checked row or just mark it as sent.
 * FrmSendSms_Load builds the list, and txtSearch_TextChanged calls it again to filter it. Each
 * list line starts with the row id, and both action handlers split the line on ':' to get that id
 * back. All database access, settings and messaging go through the shared Util instance, whose
 * lineTKA value the send loop changes for each row and then restores.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TorveLix
{
    public partial class FrmSendSms : Form
    {
        /// <summary>
        /// Shared Util passed in by the caller; it supplies language, SMS settings, the LINE token
        /// and query helpers used by every handler.
        /// </summary>
        private Util ut;       
        /// <summary>
        /// Query text reused by every handler; each one overwrites it before use.
        /// </summary>
        string sql = "";
      
        public FrmSendSms(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Rebuilds the whole list each time it runs, because the search box calls it on every
        /// edit, so it starts by clearing items and hiding the sent-results panel.
        /// </summary>
        private void FrmSendSms_Load(object sender, EventArgs e)
        {
            lbSendSms.Visible    = false;
            lvSentSms.Visible = false;
            clb.Items.Clear();
            ut.changeLange(this);
            if (ut.Language == "th")
                label1.Text = "          ลำดับ       รหัสพนักงาน         วันที่               เวลาบันทึก              ชื่อพนักงาน";
            else
                label1.Text = "          Item      Emp.Code           Date                Time               Emp.Name";

            sql = "select a.id,b.studentcode,isnull(b.studentname,'') as studentname,a.datetimescan,isnull(sentremark,'') as sr";
            sql += " from transcantime a ";
            sql += " left outer join student b on a.enrollnumber = b.enrollnumber";
            sql += " where a.sendsmsflg=0";
            // Search text is matched against student code, name and scan time, with single quotes
            // doubled so the text stays inside the N'...' literals.
            if (txtSearch.Text.Length > 0)
            {
                string c = txtSearch.Text.Replace("'", "''");
                sql += " and (";
                sql += " (b.studentcode like N'%" + c + "%' )";
                sql += " or (b.studentname like N'%" + c + "%' )";
                sql += " or (a.datetimescan like N'%" + c + "%' )";
                sql += ")";
            }

            sql += " order by a.datetimescan desc, a.enrollnumber";
            // A null table switches the form to the empty-state layout below; a non-null table
            // with no rows still shows the action buttons.
            DataTable dt = ut.getTable(sql, 3000, false, false);
            if (dt != null)
            {
                string s = null;
                foreach (DataRow d in dt.Rows)
                {
                    // Line layout is id padded to 10 digits, code, date, time, name and remark,
                    // separated by colons. For id 42 the line starts "0000000042   :   ". The date
                    // is the first 10 characters of datetimescan and the time is everything after
                    // index 11, so the text must be at least 11 characters long.
                    s = d["id"].ToString().PadLeft(10, '0') +
                        "   :   " +
                        d["studentcode"].ToString() +
                        "   :   " +
                        d["datetimescan"].ToString().Substring(0, 10) +
                        "   :   " +
                        d["datetimescan"].ToString().Substring(11) +
                        "   :   " +
                        d["studentname"].ToString() + " : " + d["sr"].ToString();

                    clb.Items.Add(s);
                }
                btnChangeStatus.Visible = true;
                btnSendSms.Visible = true;
                btnSelectAll.Visible = true;
                btnUnSelect.Visible = true;
                // Places Exit just to the right of the send button when the actions are visible.
                btnExit.Left = btnSendSms.Left + btnSendSms.Width+5;
                btnExit.Top = btnSendSms.Top ;

            }
            else
            {
                btnChangeStatus.Visible = false;
                btnSendSms.Visible = false;
                btnSelectAll.Visible = false;
                btnUnSelect.Visible = false;
                // With no actions to offer, Exit is centred under the list, and blank lines pad
                // the message vertically.
                btnExit.Left = clb.Left + ((clb.Width - btnExit.Width) / 2);
                clb.Items.Add("");
                clb.Items.Add("");
                clb.Items.Add("");

                if (ut.Language == "th")
                    clb.Items.Add("                      ไม่มีรายการของการบันทึกการเข้า-ออกขาย ที่ยังไม่ได้ส่ง SMS        ");
                else
                    clb.Items.Add("                      No user time log detail does not send to user      ");
                clb.Items.Add("");
                clb.Items.Add("");
                clb.Items.Add("");

            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clb.Items.Count; i++)
            {
                clb.SetItemChecked(i, true);
            }
        }

        private void btnUnSelect_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clb.Items.Count; i++)
            {
                clb.SetItemChecked(i, false);
            }
        }

        private void FrmSendSms_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key 27 is Escape; KeyPreview is on, so the form receives it even when a child
            // control has focus.
            if (e.KeyChar == (char)27)
                this.Close();
        }

        private void btnSendSms_Click(object sender, EventArgs e)
        {
            if (ut.IsInternetAvailable() == false)
            {
                ut.showMsg("ไม่สามารถติดต่อ Internet โปรดตรวจสอบ", "");
                return;
            }
            // Only the count of checked items is needed here, to stop before any layout change
            // when nothing is checked.
            int k = 0;
            foreach (var vSms in clb.CheckedItems)
                k++;
            if (k == 0)
            {
                ut.showMsg2((ut.Language == "th" ? "กรุณาเลือกรายการที่ต้องการจะส่ง SMS" : "Select item to send SMS..."), "");
                return;
            }

            btnSendSms.Visible = false;
            btnChangeStatus.Visible = false;
            btnExit.Left = clb.Left + ((clb.Width - btnExit.Width) / 2);
            lvSentSms.Items.Clear();
            lbSendSms.Visible = true;
            lvSentSms.Visible = true;
            // The results list takes the same height and top as the checked list so the two sit
            // side by side.
            lvSentSms.Height = clb.Height;
            lvSentSms.Top = clb.Top;
            string cardno, msgUser, deviceno, enrollno;
            int verifymode, existSms, itemNo;
            DateTime dtm;
            string[] ss;
            string dt;

            cardno = "";
            msgUser = "";
            enrollno = "";
            itemNo = 0;
            deviceno = "";
            dt = "";
            verifymode = 0;
            existSms = 0;
            k = 0;
            string status;
            // Saves the global token, because level mode replaces ut.lineTKA for each row; it is
            // reset at the start of every pass so one row's level token never decides the next
            // row.
            string sharedTKA = ut.lineTKA;
            foreach (var vSms in clb.CheckedItems)
            {
                ut.lineTKA = sharedTKA;
                status = " -> ไม่สำเร็จ";
                ss = vSms.ToString().Split(':');
                // ss[0] is the zero-padded id with trailing spaces, which Convert.ToInt32 accepts,
                // so "0000000042   " gives 42. ss[2] is the date part, because the time's own
                // colons only shift the later pieces.
                itemNo = Convert.ToInt32(ss[0]);
                cardno = itemNo.ToString();
                dt = ss[2].Trim();
                sql = "select top 1 verifymode,enrollnumber,machineno,datetimescan from transcantime where id=" + cardno;
                DataTable dtSms = ut.getTable(sql, 3000, false, false);
                enrollno = dtSms.Rows[0]["enrollnumber"].ToString();
                verifymode = Convert.ToInt32(dtSms.Rows[0]["verifymode"].ToString());
                deviceno = dtSms.Rows[0]["machineno"].ToString();
                dtm = Convert.ToDateTime(dtSms.Rows[0]["datetimescan"].ToString());
                // Counts rows for the same person already flagged as sent on the same date,
                // comparing against the first 10 characters of datetimescan.
                sql = "select count(id) from transcantime where sendsmsflg=1 and enrollnumber=" + enrollno + " and substring(datetimescan,1,10)=N'" + dt + "'";
                existSms = Convert.ToInt32(ut.haveData(sql));                

                // If auto-send is off or no token is set, no row is updated and the item is listed
                // with the failure status.
                if ((ut.autoSMSFlg) && (ut.lineTKA.Length > 0))
                {
                    // The limit is a per-day count. With smsLimitTimes 3 and two already sent,
                    // this message goes out labelled "(SMS-3)"; with three sent it is refused and
                    // the count is stored in the remark.
                    if (existSms < ut.smsLimitTimes)
                    {

                        // Level mode 1 replaces the token with the one from the student's level,
                        // which may be empty and then leads to the missing-token remark.
                        if (ut.smsAsLevel == 1)
                        {
                            sql = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                            sql += " left outer join level b on a.levelcode = b.levelcode";
                            sql += " where a.enrollnumber = " + enrollno;
                            ut.lineTKA = ut.haveData(sql);
                        }

                        if (ut.lineTKA.Length > 0)
                        {
                            msgUser = ut.smsPrefix + " (SMS-" + ( existSms + 1).ToString() + ")";
                            msgUser += "\nสวัสดีค่ะ " + ut.haveData("select studentname from student where enrollnumber=" + enrollno) + System.Environment.NewLine +
                                 "คุณบันทึกเวลาด้วยเครื่อง " + deviceno + System.Environment.NewLine +
                                 "วันที่ " + dtm.ToString("dd-MM-yyyy").Substring(0, 10) + System.Environment.NewLine +
                                 "เวลา " + dtm.ToString("HH:mm:ss");
                            if (ut.getVerifymodeToString(verifymode) == "Face") msgUser += " (Face)";
                            if (ut.getVerifymodeToString(verifymode) == "Fp") msgUser += " (Finger)";
                            if (ut.getVerifymodeToString(verifymode) == "Card") msgUser += " (Card)";
                            try
                            {
                                // Status is set to success before sending; if smsLine or the
                                // update throws, the catch resets it and stores the exception text
                                // with quotes doubled. sendsmsflg becomes 1 only on this path.
                                status = " -> สำเร็จ";
                                ut.smsLine(msgUser, enrollno + ":" + deviceno.ToString(), 0);
                                sql = "update transcantime set sendsmsflg=1,sentsmsdate=getdate(),sentremark=N'" + status + "'"
                                    + "  where id = " + cardno;
                                ut.Execute(sql, 0);
                            }
                            catch (Exception ee)
                            {
                                status = " -> ไม่สำเร็จ";
                                sql = "update transcantime set sentremark = N'" + ee.Message.ToString().Replace("'", "''") + "' where id = " + cardno;
                                ut.Execute(sql, 0);
                            }
                        }
                        else
                        { 
                            status = " -> ไม่สำเร็จ";
                            sql = "update transcantime set sentremark = N'ไม่มี Line Token แผนกที่สังกัด' where id = " + cardno;
                            ut.Execute(sql, 0);
                        }
                    }
                    else
                    {
                        status = " -> ไม่สำเร็จ";
                        sql = "update transcantime set sentremark = N'เกินจำนวนครั้งที่กำหนดไว้ให้ส่งแค่ " + existSms.ToString() + "' where id  = " + cardno;
                        ut.Execute(sql, 0);
                    }
                }
                lvSentSms.Items.Add(vSms + status);
                // Lets the results list repaint after each row while the loop keeps the UI thread
                // busy.
                Application.DoEvents();
                // k now counts only successful sends, and that count goes into the final message.
                if (status == " -> สำเร็จ") k++;
            }
            // Restores the saved token so other code sees the global value again.
            ut.lineTKA = sharedTKA;

            ut.showMsg2((ut.Language == "th" ? "ส่ง SMS เรียบร้อย ... \nทั้งหมด " : "SMS already is sent ") + k.ToString() + (ut.Language == "th" ? " รายการ" : " items"), "");
        }

        /// <summary>
        /// Marks checked rows as sent with a fixed remark and sends nothing. The checked list is
        /// not reloaded afterwards, so the rows stay visible until the next reload.
        /// </summary>
        private void btnChangeStatus_Click(object sender, EventArgs e)
        {
            int k = 0;
            foreach (var vSms in clb.CheckedItems)
                k++;
            if (k == 0)
            {
                ut.showMsg2((ut.Language == "th" ? "กรุณาเลือกรายการที่ต้องการจะเปลี่ยนสถานการส่ง SMS" : "Please select recorde from the list that want to change status"), "");
                return;
            }

            btnSendSms.Visible = false;
            btnChangeStatus.Visible = false;
            btnExit.Left = clb.Left + ((clb.Width - btnExit.Width) / 2);
            string cardno;
            string[] ss;
            cardno = "";
            k = 0;
            foreach (var vSms in clb.CheckedItems)
            {
                ss = vSms.ToString().Split(':');
                int itemNo = Convert.ToInt32(ss[0]);
                cardno = itemNo.ToString();
                sql = "update transcantime set sendsmsflg=1,sentsmsdate=getdate(),sentremark=N'User เปลี่ยนสถานะการส่ง SMS ไปเป็นแบบส่งแล้ว'"
                      + "  where id = " + cardno;
                ut.Execute(sql, 0);
                k++;
            }

            ut.showMsg2((ut.Language == "th" ? "เปลี่ยนสถานะการส่ง SMS ให้เป็นส่งแล้ว ... \nทั้งหมด " : "Already change status ") + k.ToString() + (ut.Language == "th" ? " รายการ" : " items"), "");
        }

        /// <summary>
        /// Clearing the text raises TextChanged, which reloads the unfiltered list.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
            txtSearch.Focus();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Load does not touch the search box, but focus and caret position are saved and put
            // back after the reload so typing continues where it was.
            int selStart = txtSearch.SelectionStart;
            this.FrmSendSms_Load(sender, e);
            txtSearch.SelectionStart = selStart;
            txtSearch.Focus();
        }
    }
}
