/*
 * Shows the active employees whose card number is numeric, each with a Send checkbox, and writes
 * the ticked cards to one attendance machine. Upload reads the machine's number and password from
 * the machine table by the ip and port in Tag, then connects and gets a handle. For each ticked
 * row it puts the card bytes and the name on the machine, then inserts or updates the matching
 * StudentMachine row. Finally it saves the enroll data on the machine, disconnects and reports the
 * counts of cards sent and failed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TorveLix
{
    // Writes the employees' card numbers to the FK machine whose "ip:port" is in Tag, each as a card record
    // (backup number 11) built by Util.getCard, and keeps the record in StudentMachine.
    public partial class FrmUploadCard : Form
    {
        private Util ut;
        string sql = "";

        public FrmUploadCard(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Doubles single quotes so that the value can sit inside an N'...' SQL literal.
        /// </summary>
        private static string sqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        private void FrmUploadCard_Load(object sender, EventArgs e)
        {
            ut.changeLange(this);
            // Tag must already hold "ip:port" when the form loads; it is shown here and split
            // again on upload.
            lbMachine.Text += " " + this.Tag.ToString();
            lbStatus.Text = "";
            // convert(bit,1) yields a boolean column that is already true, so the grid shows a
            // checkbox column with every row ticked.
            sql = "select convert(bit,1) as upflg,enrollnumber,isnull(studentcode,'') as studentcode,isnull(studentname,'') as studentname,cardno";
            sql += " from student where active=1 and isnull(cardno,'') <> '' order by enrollnumber";
            DataTable dt = ut.getTable(sql, 3000, false, false);
            if (dt != null)
            {
                // dt.Select() returns an array of the rows, so rows can be removed from the table
                // during the loop; enumerating dt.Rows while removing would throw.
                foreach (DataRow r in dt.Select())
                {
                    if (!FKAttendDLL.IsNumeric(r["cardno"].ToString().Trim())) dt.Rows.Remove(r);   // the camera markers are no cards
                }
                // The computed column is unlocked so that the grid can toggle its checkboxes.
                dt.Columns["upflg"].ReadOnly = false;
            }
            gv.DataSource = dt;
            // With no table or no rows, the named columns below are not formatted.
            if (dt == null || gv.Rows.Count == 0) return;
            gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gv.Columns["upflg"].HeaderText = ut.Language == "th" ? "ส่ง" : "Send";
            gv.Columns["upflg"].Tag = "ส่ง:Send";
            gv.Columns["upflg"].Width = 50;
            gv.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "เลขที่พนง." : "Enroll#";
            gv.Columns["enrollnumber"].Tag = "เลขที่พนง.:Enroll#";
            gv.Columns["enrollnumber"].Width = 90;
            gv.Columns["studentcode"].HeaderText = ut.Language == "th" ? "รหัสพนง." : "Emp.Code";
            gv.Columns["studentcode"].Tag = "รหัสพนง.:Emp.Code";
            gv.Columns["studentcode"].Width = 90;
            gv.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อพนง." : "Emp.Name";
            gv.Columns["studentname"].Tag = "ชื่อพนง.:Emp.Name";
            gv.Columns["studentname"].Width = 180;
            gv.Columns["cardno"].HeaderText = ut.Language == "th" ? "เลขที่บัตร" : "Card#";
            gv.Columns["cardno"].Tag = "เลขที่บัตร:Card#";
            gv.Columns["cardno"].Width = 110;
            // Starting at 1 keeps only column 0 editable, which relies on upflg being first in the
            // select.
            for (int i = 1; i < gv.Columns.Count; i++) gv.Columns[i].ReadOnly = true;
        }

        private void gv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && gv.Columns[e.ColumnIndex].Name == "upflg")
            {
                // Commits the checkbox edit at once, so the cell Value already holds the new state
                // when upload reads it.
                gv.EndEdit();
            }
        }

        private void cbAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in gv.Rows)
            {
                r.Cells["upflg"].Value = cbAll.Checked;
            }
        }

        private void FrmUploadCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
            else if (e.KeyData == Keys.F9) btnUpload_Click(sender, e);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // Tag must contain a ':'. ipport[0] is the ip and ipport[1] the port, used both in the
            // lookup and in the connection.
            string[] ipport = this.Tag.ToString().Split(':');
            sql = "select machineno,isnull(password,'0') as password from machine where ip=N'" + sqlText(ipport[0]) + "' and port=N'" + sqlText(ipport[1]) + "'";
            DataTable mt = ut.getTable(sql, 3000, false, false);
            // Nothing is sent when the machine lookup fails or the grid has no rows.
            if (mt == null || gv.Rows.Count == 0)
            {
                ut.showMsg(ut.Language == "th" ? "ไม่มีเครื่องบันทึกเวลาหรือหมายเลขบัตรที่จะส่ง" : "No machine or card to upload");
                return;
            }
            string mno = mt.Rows[0]["machineno"].ToString();
            lbStatus.Text = ut.Language == "th" ? "กำลังเชื่อมต่อ..." : "Connecting...";
            // Lets the label repaint before the blocking connect call.
            Application.DoEvents();
            int h = FKAttendDLL.FK_ConnectNet(Convert.ToInt32(mno), ipport[0], Convert.ToInt32(ipport[1]), 5000, 0, (int)FKAttendDLL.GetInt(mt.Rows[0]["password"].ToString()), 1261);
            // A handle of zero or less means the connection failed, and the result code is
            // printed. A positive handle is passed to every later machine call and released by
            // FK_DisConnect.
            if (h <= 0)
            {
                lbStatus.Text = (ut.Language == "th" ? "ไม่สามารถเชื่อมต่อเครื่องบันทึกเวลาได้ : " : "Cannot connect to the machine : ") + FKAttendDLL.ReturnResultPrint(h);
                return;
            }
            int n = 0, ret, err = 0;
            foreach (DataGridViewRow r in gv.Rows)
            {
                // The checkbox value is compared as text, so unticked rows ("False") are skipped.
                if (r.Cells["upflg"].Value.ToString() != "True") continue;
                uint enroll = Convert.ToUInt32(r.Cells["enrollnumber"].Value);
                byte[] card = ut.getCard(r.Cells["cardno"].Value.ToString().Trim());
                // On a failed put, the row counts as an error and no name or database record is
                // written for it.
                ret = FKAttendDLL.FK_PutEnrollData(h, enroll, 11, 0, card, 0);
                if (ret != FKAttendDLL.RUN_SUCCESS)
                {
                    err++;
                    continue;
                }
                FKAttendDLL.FK_SetUserName(h, enroll, r.Cells["studentname"].Value.ToString());
                // Looks for an existing record for this employee, this machine and backup number
                // 11. An empty id leads to an insert; otherwise only fpdata is updated. The card
                // bytes go in as a parameter, not as SQL text.
                string id = ut.haveData("select id from studentmachine where enrollnumber=" + enroll + " and machineno=" + mno + " and fingerno=11");
                sql = id.Length == 0 ? "insert into studentmachine (enrollnumber,machineno,fingerno,privilege,password,fpdata) values (" + enroll + "," + mno + ",11,0,0,@fpda)"
                    : "update studentmachine set fpdata=@fpda where id=" + id;
                using (SqlCommand cmd = new SqlCommand(sql, ut.Con()))
                {
                    cmd.Parameters.AddWithValue("@fpda", card);
                    // The connection closes even when the command throws, and the exception still
                    // leaves the loop.
                    try { cmd.ExecuteNonQuery(); }
                    finally { cmd.Connection.Close(); }
                }
                n++;
                lbStatus.Text = (ut.Language == "th" ? "กำลังส่งบัตร " : "Uploading card ") + n;
                Application.DoEvents();
            }
            // The saved result is reported only when it is not RUN_SUCCESS. For example, n=3 and
            // err=1 with a successful save shows "Cards uploaded 3, failed 1".
            ret = FKAttendDLL.FK_SaveEnrollData(h);
            FKAttendDLL.FK_DisConnect(h);
            lbStatus.Text = (ut.Language == "th" ? "ส่งบัตรสำเร็จ " : "Cards uploaded ") + n + (err > 0 ? (ut.Language == "th" ? ", ไม่สำเร็จ " : ", failed ") + err : "")
                + (ret == FKAttendDLL.RUN_SUCCESS ? "" : " " + FKAttendDLL.ReturnResultPrint(ret));
        }
    }
}
