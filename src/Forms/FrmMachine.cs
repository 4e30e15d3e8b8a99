/*
 * Manages the S and H series rows of the machine table and drives a live connection to the machine
 * selected. Entering a grid row loads it into the edit boxes and the old* fields and sets the
 * static ckes series flag. Add and Edit switch enableTxt into edit mode; Save validates, writes,
 * then returns through btnCancel_Click. Connect opens an SBXPCDLL or FKAttendDLL session, keeps
 * the FK handle in nhMc, and stops Util's auto-download timers until Disconnect restores the value
 * saved at load. The download, query and upload handlers all assume that session is open and fill
 * transcantime, student and studentmachine.
 */
using sbxpc;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TorveLix
{
    // Time attendance machines of the "S" (Console HF scanner, FKAttendDLL) and "H" (SBox, SBXPCDLL) series: the list,
    // and the work on the machine selected. The camera forms (Frmcamera, Frmcamera712, Frmcamera718, Frmcameratab) are
    // per-camera copies of this form.
    public partial class FrmMachine : Form
    {
        /// <summary>
        /// Static, so the value of the last row entered stays visible to other forms after this one
        /// closes.
        /// </summary>
        public static int ckes = 0;   // series of the machine selected: 0 "S", 1 "H" (FrmDelRegister reads it)
        private Util ut;
        string sql = "";
        /// <summary>
        /// Mode flag: "" while browsing, "add" or "edit" while editing; KeyDown and Save branch on
        /// it.
        /// </summary>
        string addedit = "";
        /// <summary>
        /// oldcode, oldname and oldip hold the row last entered. Save compares against them so an
        /// unchanged value does not count as a duplicate of itself, and Delete and Update find the
        /// row by oldcode.
        /// </summary>
        string oldcode = "";
        string oldname = "";
        string oldip = "";
        /// <summary>
        /// The model's finger, card and face flags; 0 makes the enroll download skip that kind of
        /// data.
        /// </summary>
        int fingerflg = 0;
        int cardflg = 0;
        int faceflg = 0;
        /// <summary>
        /// Util's auto-download setting captured at load, restored after a disconnect or a failed
        /// connect.
        /// </summary>
        bool autoDnflg = false;
        /// <summary>
        /// FK session handle, 0 when none is open; SBox calls name the machine by its number
        /// instead.
        /// </summary>
        int nhMc = 0;

        public FrmMachine(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Doubles single quotes for use inside N'' literals; null becomes "".
        /// </summary>
        private static string sqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        private void FrmMachine_Load(object sender, EventArgs e)
        {
            // Captured before any connect turns Util's auto download off.
            autoDnflg = ut.autoDnFlg;
            ut.changeLange(this);
            // Only S and H models are listed; a null series counts as S.
            sql = "select modelcode from machinemodel where isnull(series,'S') in ('S','H') order by modelcode";
            cbbModel.DataSource = ut.getTable(sql, 3000, false, false);
            cbbModel.DisplayMember = "modelcode";
            cbbModel.ValueMember = "modelcode";
            // The item order matches autodownloadtype 0, 1 and 2, which gv_RowEnter and Save map
            // straight to and from SelectedIndex.
            cbbDnType.Items.AddRange(ut.Language == "th" ? new object[] { "ตามเวลาที่กำหนด", "อัตโนมัติ", "ดึงเอง" } : new object[] { "Schedule", "Automatic", "Manual" });
            pnTab.Visible = false;
            enableTxt();
            clearTxt();
            getData("");
        }

        /// <summary>
        /// en 0 is browse mode: boxes read-only, function and connect panels and grid usable. en 1
        /// is edit mode: the reverse, with the save panel shown.
        /// </summary>
        private void enableTxt(int en = 0)
        {
            txtCode.ReadOnly = en == 0;
            txtName.ReadOnly = en == 0;
            txtIP.ReadOnly = en == 0;
            txtPort.ReadOnly = en == 0;
            txtPassword.ReadOnly = en == 0;
            cbbModel.Enabled = en == 1;
            cbbDnType.Enabled = en == 1;
            cbDns.Enabled = en == 1;
            pnFunction.Visible = en == 0;
            pnSave.Visible = en == 1;
            pnConnect.Visible = en == 0;
            gv.Enabled = en == 0;
        }

        private void clearTxt()
        {
            txtCode.Text = "";
            txtName.Text = "";
            txtIP.Text = "";
            txtPort.Text = "";
            txtPassword.Text = "";
            cbbModel.SelectedIndex = -1;
            cbbDnType.SelectedIndex = -1;
            cbDns.Checked = false;
            lbStatus.Text = "";
            lbHeader.Text = "";
            clb.Items.Clear();
            lBox.Items.Clear();
        }

        private void getData(string oc = "")
        {
            // row_number numbers the rows for the Item column; a null password reads as '0'.
            sql = "select row_number() over (order by a.machineno) as item,a.machineno,a.machinename,a.modelcode,a.ip,a.port,isnull(a.password,'0') as password";
            // A null autodownloadtype counts as 2, Manual; 0 is Schedule and 1 is Automatic.
            sql += ",case isnull(a.autodownloadtype,2) when 0 then 'Schedule' else case isnull(a.autodownloadtype,2) when 1 then 'Automatic' else 'Manual' end end as autodesc";
            sql += ",isnull(a.autodownloadtype,2) as autodownloadtype,isnull(a.dnsflg,0) as dnsflg,isnull(a.series,'S') as series";
            sql += " from machine a where isnull(a.series,'S') in ('S','H') order by a.machineno";
            DataTable dg = ut.getTable(sql, 3000, false, false);
            gv.DataSource = dg;
            gvFormat();
            // Reselects the row whose machineno string equals oc, so a row keeps focus after a
            // save or cancel.
            if (oc.Length > 0 && dg != null)
            {
                for (int k = 0; k < gv.Rows.Count; k++)
                {
                    if (gv["machineno", k].Value.ToString() == oc)
                    {
                        gv.Rows[k].Selected = true;
                        gv.CurrentCell = gv.Rows[k].Cells["machineno"];
                        break;
                    }
                }
            }
            gv.Focus();
        }

        private void gvFormat()
        {
            // With no rows the columns are left unformatted; the column names here must match the
            // aliases in getData.
            if (gv.Rows.Count == 0) return;
            gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gv.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
            // Tag keeps both header texts as "Thai:English".
            gv.Columns["item"].Tag = "ลำดับ:Item";
            gv.Columns["item"].Width = 45;
            gv.Columns["machineno"].HeaderText = ut.Language == "th" ? "เครื่องที่" : "Machine";
            gv.Columns["machineno"].Tag = "เครื่องที่:Machine";
            gv.Columns["machineno"].Width = 60;
            gv.Columns["machinename"].HeaderText = ut.Language == "th" ? "ชื่อเครื่อง" : "Mac.Name";
            gv.Columns["machinename"].Tag = "ชื่อเครื่อง:Mac.Name";
            gv.Columns["machinename"].Width = 110;
            gv.Columns["modelcode"].HeaderText = ut.Language == "th" ? "รุ่น" : "Model";
            gv.Columns["modelcode"].Tag = "รุ่น:Model";
            gv.Columns["modelcode"].Width = 70;
            gv.Columns["ip"].HeaderText = "IP Address";
            gv.Columns["ip"].Width = 100;
            gv.Columns["port"].HeaderText = ut.Language == "th" ? "พอร์ต" : "Port";
            gv.Columns["port"].Tag = "พอร์ต:Port";
            gv.Columns["port"].Width = 50;
            gv.Columns["autodesc"].HeaderText = ut.Language == "th" ? "ดึงข้อมูล" : "D/L Type";
            gv.Columns["autodesc"].Tag = "ดึงข้อมูล:D/L Type";
            gv.Columns["autodesc"].Width = 80;
            gv.Columns["password"].Visible = false;
            gv.Columns["autodownloadtype"].Visible = false;
            gv.Columns["dnsflg"].Visible = false;
            gv.Columns["series"].Visible = false;
        }

        private void gv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Clearing first leaves the boxes blank when the event has no usable row.
            clearTxt();
            if (gv.Rows.Count == 0 || e.RowIndex < 0) return;
            oldcode = gv["machineno", e.RowIndex].Value.ToString();
            txtCode.Text = oldcode;
            oldname = gv["machinename", e.RowIndex].Value.ToString();
            txtName.Text = oldname;
            cbbModel.Text = gv["modelcode", e.RowIndex].Value.ToString();
            txtIP.Text = gv["ip", e.RowIndex].Value.ToString();
            oldip = txtIP.Text;
            txtPort.Text = gv["port", e.RowIndex].Value.ToString();
            txtPassword.Text = gv["password", e.RowIndex].Value.ToString();
            // Relies on the cbbDnType item order matching autodownloadtype 0 to 2.
            cbbDnType.SelectedIndex = Convert.ToInt32(gv["autodownloadtype", e.RowIndex].Value);
            cbDns.Checked = gv["dnsflg", e.RowIndex].Value.ToString() == "1";
            // Set on every row entry, so Connect and every handler follow the series of the row
            // selected.
            ckes = gv["series", e.RowIndex].Value.ToString() == "H" ? 1 : 0;

            sql = "select isnull(fingerflg,0) as fingerflg,isnull(cardflg,0) as cardflg,isnull(faceflg,0) as faceflg from machinemodel where modelcode=N'" + sqlText(cbbModel.Text) + "'";
            DataTable md = ut.getTable(sql, 3000, false, false);
            // When the model lookup gives no table, all three flags become 1 and nothing is
            // skipped.
            fingerflg = md == null ? 1 : Convert.ToInt32(md.Rows[0]["fingerflg"]);
            cardflg = md == null ? 1 : Convert.ToInt32(md.Rows[0]["cardflg"]);
            faceflg = md == null ? 1 : Convert.ToInt32(md.Rows[0]["faceflg"]);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            clearTxt();
            addedit = "add";
            lbCaption.Text = ut.Language == "th" ? "กำลังเพิ่มข้อมูล" : "Adding...";
            enableTxt(1);
            // The next number is max + 1; an empty table gives 1.
            txtCode.Text = ut.haveData("select isnull(max(machineno),0)+1 from machine");
            // New machines default to port 5005 and password 0.
            txtPort.Text = "5005";
            txtPassword.Text = "0";
            cbbDnType.SelectedIndex = 0;
            txtCode.Focus();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gv.Rows.Count == 0) return;
            addedit = "edit";
            lbCaption.Text = ut.Language == "th" ? "กำลังแก้ไขข้อมูล" : "Editing...";
            enableTxt(1);
            txtCode.Focus();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (gv.Rows.Count == 0) return;
            if (ut.confirm((ut.Language == "th" ? "คุณต้องการลบข้อมูลหรือไม่ [ " : "Do you want to delete? [ ") + txtName.Text + " ]"))
            {
                // Deletes only the machine row by oldcode, then reloads the grid without
                // reselecting.
                ut.Execute("delete from machine where machineno=N'" + sqlText(oldcode) + "'");
                getData("");
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel also closes any session and reselects oldcode; Save calls it after success to
            // return to browse mode.
            menuDisConnect_Click(sender, e);
            clearTxt();
            addedit = "";
            lbCaption.Text = ut.Language == "th" ? "ข้อมูลเครื่องบันทึกเวลา" : "Time Attendance Machines";
            enableTxt();
            getData(oldcode);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text.Trim();
            string name = txtName.Text.Trim();
            string ip = txtIP.Text.Trim();
            string port = txtPort.Text.Trim();
            // A blank password is stored as "0", the same value getData shows for a null password.
            string password = txtPassword.Text.Trim().Length == 0 ? "0" : txtPassword.Text.Trim();
            string model = cbbModel.Text;
            // Math.Max turns "nothing selected" (-1) into 0, Schedule.
            string dn = Math.Max(cbbDnType.SelectedIndex, 0).ToString();
            string dns = cbDns.Checked ? "1" : "0";
            string nm = "";
            Control cNext = null;
            int n;
            // Checks run in order and the first failure wins, so one message and one control to
            // focus are shown at a time.
            if (code.Length == 0 || !int.TryParse(code, out n))
            {
                nm = ut.Language == "th" ? "กรุณาป้อนเลขที่เครื่องให้ถูกต้องก่อนบันทึกข้อมูล" : "Please specify a correct machine number";
                cNext = txtCode;
            }
            else if (name.Length == 0)
            {
                nm = ut.Language == "th" ? "กรุณาป้อนชื่อเครื่องก่อนบันทึกข้อมูล" : "Please specify the name";
                cNext = txtName;
            }
            else if (model.Length == 0)
            {
                nm = ut.Language == "th" ? "กรุณาเลือกรุ่นของเครื่องบันทึกเวลา" : "Please specify the model";
                cNext = cbbModel;
            }
            else if (ip.Length == 0)
            {
                nm = ut.Language == "th" ? "กรุณาป้อน IP Address ก่อนบันทึกข้อมูล" : "Please specify the IP Address before Save...";
                cNext = txtIP;
            }
            else if (!int.TryParse(port, out n))
            {
                nm = ut.Language == "th" ? "กรุณาป้อนค่า Port ให้ถูกต้อง... ก่อนบันทึกข้อมูล" : "Input a correct Port Value, Please";
                cNext = txtPort;
            }
            else if (!int.TryParse(password, out n))
            {
                nm = ut.Language == "th" ? "รหัสผ่านของเครื่องต้องเป็นตัวเลข" : "The machine password must be a number";
                cNext = txtPassword;
            }
            else if (ut.haveData("select top 1 machineno from machine where machineno=" + code).Length > 0 && (addedit == "add" || oldcode != code))
            {
                nm = ut.Language == "th" ? "เลขที่เครื่องซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate machine Number...";
                cNext = txtCode;
            }
            else if ((addedit == "add" || oldname != name) && ut.haveData("select top 1 machinename from machine where machinename=N'" + sqlText(name) + "'").Length > 0)
            {
                nm = ut.Language == "th" ? "ชื่อข้อมูลซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate Data...";
                cNext = txtName;
            }
            else if ((addedit == "add" || oldip != ip) && ut.haveData("select top 1 machinename from machine where ip=N'" + sqlText(ip) + "'").Length > 0)
            {
                nm = ut.Language == "th" ? "ข้อมูล IP Address ซ้ำ... กรุณาป้อนข้อมูลใหม่" : "Duplicate IP Address...";
                cNext = txtIP;
            }
            if (cNext != null)
            {
                ut.showMsg(nm);
                cNext.Focus();
                return;
            }

            // The series comes from the model; anything but "H" is stored as "S".
            string series = ut.haveData("select isnull(series,'S') from machinemodel where modelcode=N'" + sqlText(model) + "'");
            if (series != "H") series = "S";
            if (addedit == "add")
            {
                sql = "insert into machine (machineno,machinename,ip,port,password,modelcode,autodownloadtype,snno,dnsflg,series) values (" + code;
                sql += ",N'" + sqlText(name) + "',N'" + sqlText(ip) + "',N'" + port + "',N'" + password + "',N'" + sqlText(model) + "'," + dn + ",N''," + dns + ",N'" + series + "')";
            }
            else
            {
                sql = "update machine set machineno=" + code + ",machinename=N'" + sqlText(name) + "',ip=N'" + sqlText(ip) + "',port=N'" + port + "',password=N'" + password;
                sql += "',modelcode=N'" + sqlText(model) + "',autodownloadtype=" + dn + ",dnsflg=" + dns + ",series=N'" + series + "' where machineno=N'" + sqlText(oldcode) + "'";
                ut.MachineQty2 = 0;
            }
            // Only on success: oldcode takes the new number so btnCancel_Click reselects the saved
            // row.
            if (ut.Execute(sql))
            {
                oldcode = code;
                btnCancel_Click(sender, e);
            }
        }

        /// <summary>
        /// Browse keys are Esc close, F2 add, F3 edit, F4 delete and F12 regenerate models; edit
        /// keys are Esc cancel and F9 save.
        /// </summary>
        private void FrmMachine_KeyDown(object sender, KeyEventArgs e)
        {
            if (addedit == "")
            {
                if (e.KeyData == Keys.Escape) Close();
                else if (e.KeyData == Keys.F2) btnAdd_Click(sender, e);
                else if (e.KeyData == Keys.F3) btnEdit_Click(sender, e);
                else if (e.KeyData == Keys.F4) btnDel_Click(sender, e);
                else if (e.KeyData == Keys.F12 && ut.confirm(ut.Language == "th" ? "คุณต้องการให้ระบบสร้างรุ่นของเครื่องบันทึกเวลาใหม่หรือไม่ ?" : "Do you want to allow system regenerate machine model ?"))
                    ut.genMachineModel();
            }
            else if (e.KeyData == Keys.Escape) btnCancel_Click(sender, e);
            else if (e.KeyData == Keys.F9) btnSave_Click(sender, e);
        }

        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace (char 8) are let through as keystrokes; the same filter
            // guards port and password.
            e.Handled = !(Char.IsDigit(e.KeyChar) || (int)e.KeyChar == 8);
        }

        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(Char.IsDigit(e.KeyChar) || (int)e.KeyChar == 8);
        }

        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(Char.IsDigit(e.KeyChar) || (int)e.KeyChar == 8);
        }

        private void btnShowPassword_MouseDown(object sender, MouseEventArgs e)
        {
            // '\0' shows the password as plain text while the button is held; MouseUp masks it
            // again.
            txtPassword.PasswordChar = '\0';
        }

        private void btnShowPassword_MouseUp(object sender, MouseEventArgs e)
        {
            txtPassword.PasswordChar = '*';
        }

        private void menuConnect_Click(object sender, EventArgs e)
        {
            // Needs a grid row and an IP; otherwise nothing happens.
            if (gv.Rows.Count == 0 || txtIP.Text.Trim().Length == 0) return;
            // Closes any earlier session before opening a new one.
            menuDisConnect_Click(sender, e);
            // Auto download stays off while a session is open here, until a disconnect or a failed
            // connect restores autoDnflg.
            ut.autoDnFlg = false;
            ut.timeAuto1.Enabled = ut.autoDnFlg;
            ut.timeAuto2.Enabled = ut.autoDnFlg;

            // With the DNS box checked, the IP box holds a host name that ut.urlToIP resolves.
            string sIP = cbDns.Checked ? ut.urlToIP(txtIP.Text.Trim()) : txtIP.Text.Trim();
            int dwPort = Convert.ToInt32(txtPort.Text);
            int dwMachineNumber = (int)FKAttendDLL.GetInt(txtCode.Text);
            int dwPassword = (int)FKAttendDLL.GetInt(txtPassword.Text);
            lbStatus.Text = ut.Language == "th" ? "กำลังเชื่อมต่อ..." : "Connecting...";
            // Lets the "Connecting..." status repaint before the blocking connect call.
            Application.DoEvents();
            bool ok;
            long ret = 0;
            nhMc = 0;
            if (ckes == 1)   // SBox
            {
                // An SBox connects by machine number and returns only true or false; later SBox
                // calls use that number.
                SBXPCDLL.DotNET();
                SBXPCDLL._DisableTranseiveCallback();
                ok = SBXPCDLL.ConnectTcpip(dwMachineNumber, sIP, dwPort, dwPassword);
            }
            else   // Console HF Scanner
            {
                // A positive return is the session handle. Anything else is an error code that
                // ReturnResultPrint turns into text below.
                FKAttendDLL.nCommHandleIndex = FKAttendDLL.FK_ConnectNet(dwMachineNumber, sIP, dwPort, 5000, 0, dwPassword, 1261);
                ret = FKAttendDLL.nCommHandleIndex;
                ok = ret > 0;
                if (ok)
                {
                    nhMc = FKAttendDLL.nCommHandleIndex;
                    string sMsg = "";
                    // The serial number is written to snno on each successful connect.
                    if (FKAttendDLL.FK_GetProductData(nhMc, (int)DEVICE_PIN_NUM.SN, ref sMsg) == FKAttendDLL.RUN_SUCCESS)
                    {
                        ut.Execute("update machine set snno = N'" + sqlText(sMsg) + "' where machineno = " + dwMachineNumber);
                    }
                }
            }
            if (ok)
            {
                ut.MachineConected = true;
                // machineHandle holds the machine number, not the FK handle; the SBox disconnect
                // uses it.
                ut.machineHandle = dwMachineNumber;
                lbStatus.Text = ut.Language == "th" ? "เชื่อมต่อแล้ว" : "Connected";
                pnTab.Visible = true;
                gv.Enabled = false;
                pnFunction.Enabled = false;
                foreach (Button b in new Button[] { bntGetInfo, btnSetTime, btnGetEnrollinfo, btnDownloadEnrollinfo, btnUploadEnroll, btnUploadCard, btnSelAll, btnUnSelAll })
                {
                    b.Visible = ckes == 0;   // an SBox gives its logs and deletes users only
                }
                clb.Visible = ckes == 0;
                if (ckes == 0) getMachineInfo();
            }
            else
            {
                lbStatus.Text = ut.Language == "th" ? "ไม่สามารถเชื่อมต่อเครื่องได้" : "Can not Connect";
                ut.autoDnFlg = autoDnflg;
                ut.timeAuto1.Enabled = ut.autoDnFlg;
                ut.timeAuto2.Enabled = ut.autoDnFlg;
                // For S machines the message is the text for ret; for an SBox it is the status
                // line.
                MessageBox.Show(ckes == 1 ? lbStatus.Text : FKAttendDLL.ReturnResultPrint(ret), "error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void menuDisConnect_Click(object sender, EventArgs e)
        {
            if (ut.MachineConected)
            {
                // Clears the shared enroll buffer that the download and upload handlers fill.
                Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                if (ckes == 1)
                {
                    // Re-enables the SBox before dropping the link, since the log download
                    // disables it while reading.
                    SBXPCDLL.EnableDevice(ut.machineHandle, 1);
                    SBXPCDLL.Disconnect(ut.machineHandle);
                }
                else
                {
                    FKAttendDLL.FK_DisConnect(nhMc);
                }
                nhMc = 0;
                lbStatus.Text = ut.Language == "th" ? "ตัดการเชื่อมต่อแล้ว" : "Disconnected";
                ut.MachineConected = false;
                ut.machineHandle = 0;
                pnTab.Visible = false;
                gv.Enabled = true;
                pnFunction.Enabled = true;
                gv.Focus();
            }
            // Runs even when nothing was connected, so the timers always go back to the setting
            // from load.
            ut.autoDnFlg = autoDnflg;
            ut.timeAuto1.Enabled = ut.autoDnFlg;
            ut.timeAuto2.Enabled = ut.autoDnFlg;
        }

        private void FrmMachine_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the form always ends the session and restores auto download.
            menuDisConnect_Click(sender, e);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // While processing, each tick flips the status label's visibility so it blinks;
            // otherwise it is forced visible.
            lbStatus.Visible = !ut.processing || !lbStatus.Visible;
        }

        private void getMachineInfo()
        {
            // FKAttendDLL keeps the handle in a static field, so each FK action sets it to nhMc
            // first.
            FKAttendDLL.nCommHandleIndex = nhMc;
            lBox.Items.Clear();
            int ret;
            string sn = "";
            int value = 0;
            DateTime dt = DateTime.Now;
            ret = FKAttendDLL.FK_GetProductData(nhMc, (int)DEVICE_PIN_NUM.SN, ref sn);
            if (ret == FKAttendDLL.RUN_SUCCESS) lBox.Items.Add("S/N : " + sn);
            ret = FKAttendDLL.FK_GetDeviceInfo(nhMc, (int)DEVICE_SETTINGS_MAIN.DEVICE_NUMBER, ref value);
            if (ret == FKAttendDLL.RUN_SUCCESS) lBox.Items.Add((ut.Language == "th" ? "เลขที่เครื่อง : " : "Device# : ") + value);
            DEVICE_SETTINGS_EXT[] idx = { DEVICE_SETTINGS_EXT.USER_AMOUNT, DEVICE_SETTINGS_EXT.MANAGER_AMOUNT, DEVICE_SETTINGS_EXT.FP_AMOUNT,
                DEVICE_SETTINGS_EXT.PASSWORD_AMOUNT, DEVICE_SETTINGS_EXT.RFCARD_AMOUNT, DEVICE_SETTINGS_EXT.FACE_AMOUNT, DEVICE_SETTINGS_EXT.ATTLOG_AMOUNT };
            string[] names = { "ผู้ใช้:Users", "ผู้ดูแล:Managers", "ลายนิ้วมือ:Fingerprints", "รหัสผ่าน:Passwords", "บัตร:Cards", "ใบหน้า:Faces", "บันทึกเวลา:Logs" };
            // The loop stops at the first failed read. ret then carries that error to the status
            // line and the clock read is skipped.
            for (int i = 0; i < idx.Length && ret == FKAttendDLL.RUN_SUCCESS; i++)
            {
                ret = FKAttendDLL.FK_GetDeviceStatus(nhMc, (int)idx[i], ref value);
                // Picks the Thai half (index 0) or the English half (index 1) of each
                // "Thai:English" label.
                if (ret == FKAttendDLL.RUN_SUCCESS) lBox.Items.Add(names[i].Split(':')[ut.Language == "th" ? 0 : 1] + " : " + value);
            }
            if (ret == FKAttendDLL.RUN_SUCCESS) ret = FKAttendDLL.FK_GetDeviceTime(nhMc, ref dt);
            if (ret == FKAttendDLL.RUN_SUCCESS) lBox.Items.Add((ut.Language == "th" ? "เวลาเครื่อง : " : "Device time : ") + dt.ToString("dd-MM-yyyy HH:mm:ss"));
            lbStatus.Text = ret == FKAttendDLL.RUN_SUCCESS ? (ut.Language == "th" ? "อ่านค่าสำเร็จ" : "Read success") : FKAttendDLL.ReturnResultPrint(ret);
        }

        private void bntGetInfo_Click(object sender, EventArgs e)
        {
            getMachineInfo();
        }

        private void btnSetTime_Click(object sender, EventArgs e)
        {
            FKAttendDLL.nCommHandleIndex = nhMc;
            // Sets the device clock to the PC's local time, then rereads the info on success.
            int ret = FKAttendDLL.FK_SetDeviceTime(nhMc, DateTime.Now);
            lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
            if (ret == FKAttendDLL.RUN_SUCCESS) getMachineInfo();
        }

        // The kind of an SBox scan as FrmMain's auto download names it: "--" (a face) -> face, Card/Password on duty off.
        private string sbxVerifyType(int vmode)
        {
            // Bits 0 to 7 give mode, bits 8 to 15 must be 1, and bits 16 to 31 give ap. vmode
            // 0x103 gives mode 3, ap 0 and bits 8 to 15 equal to 1, and 3 % 50 == 3 gives "Card".
            // 0x102 gives "Password", and mode 53 also gives Card. A mode outside the listed
            // ranges, such as 8, gives "face". ap 1 or 3 returns "" before any other test.
            int mode = vmode & 0xff;
            bool known = (mode >= 1 && mode <= 7) || (mode >= 10 && mode <= 14) || (mode >= 20 && mode <= 23) || (mode >= 30 && mode <= 34)
                || (mode >= 51 && mode <= 53) || (mode >= 101 && mode <= 103) || (mode >= 151 && mode <= 153);
            int ap = (vmode >> 16) & 0xffff;
            if (ap == 1 || ap == 3) return "";
            if (!known) return "face";
            if (((vmode >> 8) & 0xff) != 1) return "";
            return mode % 50 == 3 ? "Card" : mode % 50 == 2 ? "Password" : "";
        }

        private void btnDownloadRecord_Click(object sender, EventArgs e)
        {
            lBox.Items.Clear();
            // The SBox calls name the machine by this number.
            int mno = Convert.ToInt32(txtCode.Text);
            int addCount = 0, readCount = 0;
            string fflg = " -> สำเร็จ";
            string sdate, stime, senroll;
            bool have = false;
            string err = "";
            ut.processing = true;
            timer1.Enabled = true;
            lbStatus.Text = ut.Language == "th" ? "กำลังดึงข้อมูล..." : "Processing...";
            Application.DoEvents();
            if (ckes == 1)   // SBox
            {
                int tmno, seno, smno, vmode, yr, mon, day, hr, min, sec;
                string sid;
                // The SBox is disabled while its logs are read and re-enabled after the loop.
                SBXPCDLL.EnableDevice(mno, 0);
                have = SBXPCDLL.ReadGeneralLogData(mno, 1);
                while (have && SBXPCDLL.GetGeneralLogData(mno, out tmno, out seno, out smno, out vmode, out yr, out mon, out day, out hr, out min, out sec))
                {
                    SBXPCDLL.GetLastBigUserId_AsString1(mno, out sid, true);
                    // Log entries with enroll number 0 are skipped without being counted.
                    if (seno == 0) continue;
                    readCount++;
                    stime = string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", yr, mon, day, hr, min, sec);
                    // A scan counts as new only if no transcantime row has the same enroll,
                    // machine, verify mode and time string. Only new scans go to sendSms and the
                    // list.
                    sql = "select machineno from transcantime where enrollnumber=" + seno + " and machineno=" + smno + " and verifymode=" + vmode + " and datetimescan=N'" + stime + "'";
                    if (ut.haveData(sql).Length == 0)
                    {
                        // Passes series "H" and the scan kind from sbxVerifyType.
                        ut.sendSms(seno.ToString(), smno, vmode, stime, stime.Substring(0, 10), Convert.ToDateTime(stime, CultureInfo.InvariantCulture), ref addCount, ref fflg, "H", sbxVerifyType(vmode));
                        lBox.Items.Add(seno.ToString().PadLeft(10) + "   " + stime);
                    }
                }
                SBXPCDLL.EnableDevice(mno, 1);
            }
            else   // Console HF Scanner
            {
                FKAttendDLL.nCommHandleIndex = nhMc;
                int ret = FKAttendDLL.FK_LoadGeneralLogData(nhMc, 1);
                have = ret == FKAttendDLL.RUN_SUCCESS;
                // A load result of -8 is not reported, so the status falls through to "No new
                // data".
                if (!have && ret != -8) err = FKAttendDLL.ReturnResultPrint(ret);
                uint idwEnrollNumber = 0;
                int idwVerifyMode = 0, idwInOutMode = 0;
                DateTime lastdatetime = DateTime.MinValue;
                // Whether the device gives string IDs is asked once and chooses the read call for
                // every record.
                int supportStringID = have ? FKAttendDLL.FK_GetLogDataIsSupportStringID(nhMc) : 0;
                while (have)
                {
                    senroll = "0";
                    if (supportStringID == 1)
                    {
                        ret = FKAttendDLL.FK_GetGeneralLogData_StringID(nhMc, ref senroll, ref idwVerifyMode, ref idwInOutMode, ref lastdatetime);
                        senroll = senroll.Trim();
                    }
                    else
                    {
                        ret = FKAttendDLL.FK_GetGeneralLogData(nhMc, ref idwEnrollNumber, ref idwVerifyMode, ref idwInOutMode, ref lastdatetime);
                        senroll = idwEnrollNumber.ToString();
                    }
                    if (ret != FKAttendDLL.RUN_SUCCESS)
                    {
                        // Any failed read ends the loop; a -7 result ends it without an error
                        // message.
                        if (ret != -7) err = FKAttendDLL.ReturnResultPrint(ret);
                        break;
                    }
                    readCount++;
                    sdate = lastdatetime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                    // A scan at 14:05 gives "yyyy-MM-dd 14:05:00 PM"; the duplicate query below
                    // compares datetimescan with this exact string.
                    stime = lastdatetime.ToString("yyyy-MM-dd HH:mm:ss tt", CultureInfo.InvariantCulture);
                    sql = "select machineno from transcantime where enrollnumber=" + senroll + " and machineno=" + mno + " and verifymode=" + idwVerifyMode + " and datetimescan=N'" + stime + "'";
                    if (ut.haveData(sql).Length == 0)
                    {
                        ut.sendSms(senroll, mno, idwVerifyMode, stime, sdate, lastdatetime, ref addCount, ref fflg, "S", "");
                        lBox.Items.Add(senroll.PadLeft(10) + "   " + ut.getVerifymodeToString(idwVerifyMode).PadRight(12) + lastdatetime.ToString("dd-MM-yyyy HH:mm:ss"));
                    }
                }
            }
            lBox.Items.Add("---------------------------------------------------------------------------");
            lBox.Items.Add((ut.Language == "th" ? "อ่านได้ : " : "Read : ") + readCount + (ut.Language == "th" ? ", เพิ่มเข้าระบบ : " : ", Added : ") + addCount);
            // The status shows the error text if there is one, else "Finished" when the load
            // succeeded, else "No new data".
            lbStatus.Text = err.Length > 0 ? err : have ? (ut.Language == "th" ? "ดาวน์โหลดสำเร็จ" : "Finished") : (ut.Language == "th" ? "ไม่มีข้อมูลใหม่" : "No new data");
            ut.processing = false;
            timer1.Enabled = false;
            lbStatus.Visible = true;
        }

        private void btnGetEnrollinfo_Click(object sender, EventArgs e)
        {
            clb.Items.Clear();
            lBox.Items.Clear();
            lbHeader.Text = ut.Language == "th" ? "    เลขที่พนง.     ประเภทข้อมูล     ประเภทผู้ใช้         ใช้งาน   บัตร#" : "    Enroll#         Data Type       User Type       Acitve    Card#";
            FKAttendDLL.nCommHandleIndex = nhMc;
            lbStatus.Text = ut.Language == "th" ? "กำลังดึงข้อมูล..." : "Processing";
            Application.DoEvents();
            // ReadAllUserID loads the user list; FK_GetAllUserID then steps through it until a
            // non-success result.
            int ret = FKAttendDLL.FK_ReadAllUserID(nhMc);
            if (ret != FKAttendDLL.RUN_SUCCESS)
            {
                lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
                return;
            }
            ut.processing = true;
            timer1.Enabled = true;
            uint enrollid = 0;
            int dwBackupNumber = 0, dwPrivilege = 0, dwEnabled = 0, iC = 0;
            string dotdot = "       :       ";
            string EN;
            while (true)
            {
                ret = FKAttendDLL.FK_GetAllUserID(nhMc, ref enrollid, ref dwBackupNumber, ref dwPrivilege, ref dwEnabled);
                if (ret != FKAttendDLL.RUN_SUCCESS)
                {
                    // Running out of entries (NO_ENROLLDATA) counts as a normal end of the list.
                    if (ret == (int)RESULT.RESULT.NO_ENROLLDATA) ret = FKAttendDLL.RUN_SUCCESS;
                    break;
                }
                EN = "";
                if (dwBackupNumber == (int)RESULT.ENUM_BACKUPNUMBER.RFIDCARD)
                {
                    // Card entries read their enroll data into the shared buffer. The UTF-8 text
                    // minus its first 8 characters, trimmed, is shown as the card number; a text
                    // of 8 characters or fewer shows nothing.
                    Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                    FKAttendDLL.FK_GetEnrollData(nhMc, enrollid, dwBackupNumber, ref dwPrivilege, ut.mbytCurEnrollData, ref iC);
                    EN = FKAttendDLL.ByteArrayUtf8ToString(ut.getFpData(dwBackupNumber));
                    EN = EN.Length > 8 ? EN.Substring(8).Trim() : "";
                }
                // The ':' separators matter: the enroll download splits each line, reading the
                // enroll number from part 0 and the data type name from part 1.
                clb.Items.Add("    " + enrollid.ToString().PadLeft(5, ' ') + dotdot + ut.FuncStringFromBackupNumber(dwBackupNumber).Trim() + dotdot + (dwPrivilege == 1 ? "Admin" : "User") + dotdot + (dwEnabled == 1 ? "E" : "D") + "  : " + EN);
                clb.TopIndex = clb.Items.Count - 1;
                Application.DoEvents();
            }
            if (ret == FKAttendDLL.RUN_SUCCESS)
            {
                lbStatus.Text = ut.Language == "th" ? "ดึงข้อมูลสำเร็จ" : "Finished";
                // A finished query checks every line so the whole list can be downloaded at once.
                btnSelAll_Click(sender, e);
            }
            else
            {
                lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
            }
            ut.processing = false;
            timer1.Enabled = false;
            lbStatus.Visible = true;
        }

        private void btnSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clb.Items.Count; i++)
            {
                clb.SetItemChecked(i, true);
            }
            clb.Select();
        }

        private void btnUnSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clb.Items.Count; i++)
            {
                clb.SetItemChecked(i, false);
            }
            clb.Select();
        }

        private void btnDownloadEnrallinfo_Click(object sender, EventArgs e)
        {
            lBox.Items.Clear();
            if (clb.Items.Count == 0)
            {
                ut.showMsg(ut.Language == "th" ? "คุณยังไม่ได้สอบถามข้อมูลผู้ใช้จากเครื่องบันทึกเวลา" : "Please inquiery enroll detail from Time Attendance Machine First");
                return;
            }
            if (clb.CheckedItems.Count == 0)
            {
                ut.showMsg(ut.Language == "th" ? "คุณยังไม่ได้เลือกรายการที่ต้องการจะดาวน์โหลด" : "Please selecte data that you want from the list");
                return;
            }
            ut.processing = true;
            timer1.Enabled = true;
            lbStatus.Text = ut.Language == "th" ? "กำลังดึงข้อมูล..." : "Processing...";
            Application.DoEvents();
            FKAttendDLL.nCommHandleIndex = nhMc;
            lBox.Items.Add(ut.Language == "th" ? "เลขที่พนง.     ประเภทข้อมูล     ประเภทผู้ใช้     ใช้งาน" : "Enroll#      Data Type     User Type    Active");
            lBox.Items.Add("---------------------------------------------------------------------------");
            string mno = txtCode.Text;
            int n = 0, nFpData = 0, nCard = 0, nFace = 0, nPass = 0;
            int ret, dwPrivilege = 0, Password = 0, iCEnroll;
            uint enrollid;
            foreach (string item in clb.CheckedItems)
            {
                string[] isplit = item.Split(':');
                enrollid = FKAttendDLL.GetInt(isplit[0]);
                iCEnroll = ut.nBackupNumber(isplit[1].Trim());
                // Backup numbers 0 to 9 (fingerprints), 11 (card) and 12 (face) are skipped when
                // the model's matching flag is 0.
                if ((iCEnroll >= 0 && iCEnroll <= 9 && fingerflg == 0) || (iCEnroll == 11 && cardflg == 0) || (iCEnroll == 12 && faceflg == 0)) continue;
                Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                ret = FKAttendDLL.FK_GetEnrollData(nhMc, enrollid, iCEnroll, ref dwPrivilege, ut.mbytCurEnrollData, ref Password);
                if (ret != FKAttendDLL.RUN_SUCCESS)
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
                    continue;
                }
                byte[] fpdata = ut.getFpData(iCEnroll);
                string cardN = "";
                if (iCEnroll == 11)
                {
                    cardN = FKAttendDLL.ByteArrayUtf8ToString(fpdata);
                    cardN = cardN.Length > 8 ? cardN.Substring(8).Trim() : "";
                }
                // A missing student is created with its code, number and name all set to the
                // enroll number; an existing one only gets its card number updated.
                if (ut.haveData("select enrollnumber from student where enrollnumber=" + enrollid).Length == 0)
                {
                    ut.Execute("insert into student (studentcode,enrollnumber,studentname,cardno) values (N'" + enrollid + "'," + enrollid + ",N'" + enrollid + "',N'" + sqlText(cardN) + "')");
                }
                else if (iCEnroll == 11)
                {
                    ut.Execute("update student set cardno=N'" + sqlText(cardN) + "' where enrollnumber=" + enrollid);
                }
                byte[] picture = new byte[0];
                string msg = "";
                if (iCEnroll == 12)
                {
                    int len = 0;
                    // Two calls: the first, with an empty buffer, returns the length; the second
                    // fills a buffer of that size. Any failure leaves an empty photo and a note on
                    // the line.
                    ret = FKAttendDLL.FK_GetEnrollPhoto(nhMc, enrollid, picture, ref len);
                    if (ret == FKAttendDLL.RUN_SUCCESS)
                    {
                        picture = new byte[len];
                        ret = FKAttendDLL.FK_GetEnrollPhoto(nhMc, enrollid, picture, ref len);
                    }
                    if (ret != FKAttendDLL.RUN_SUCCESS)
                    {
                        picture = new byte[0];
                        msg = ut.Language == "th" ? "     โหลดภาพไม่ได้" : "     Load photo fail";
                    }
                }
                // Keeps one studentmachine row per enroll number, machine and backup number:
                // update if found, else insert.
                string id = ut.haveData("select id from studentmachine where enrollnumber=" + enrollid + " and machineno=" + mno + " and fingerno=" + iCEnroll);
                if (id.Length == 0)
                {
                    sql = "insert into studentmachine (enrollnumber,machineno,fingerno,privilege,password,fpdata,face) values (";
                    sql += enrollid + "," + mno + "," + iCEnroll + "," + dwPrivilege + "," + Password + ",@fpda,@face)";
                }
                else
                {
                    sql = "update studentmachine set privilege=" + dwPrivilege + ",password=" + Password + ",fpdata=@fpda,face=@face where id=" + id;
                }
                // The binary fpdata and face go as parameters. The connection is closed in finally
                // whether the write works or not, and a failure only shows a message.
                using (SqlCommand cmd = new SqlCommand(sql, ut.Con()))
                {
                    cmd.Parameters.AddWithValue("@fpda", fpdata);
                    cmd.Parameters.AddWithValue("@face", picture);
                    try
                    {
                        cmd.ExecuteNonQuery();
                        lBox.Items.Add(item + msg);
                        n++;
                        // Counts come from words in the list line: the text from
                        // FuncStringFromBackupNumber containing Fp, Card, Face or Pass. Only
                        // successful writes are counted.
                        if (item.Contains("Fp")) nFpData++;
                        if (item.Contains("Card")) nCard++;
                        if (item.Contains("Face")) nFace++;
                        if (item.Contains("Pass")) nPass++;
                    }
                    catch (Exception ex)
                    {
                        ut.showMsg(ex.ToString() + "\n" + sql);
                    }
                    finally
                    {
                        cmd.Connection.Close();
                    }
                }
                lBox.TopIndex = lBox.Items.Count - 1;
                Application.DoEvents();
            }
            lBox.Items.Add("---------------------------------------------------------------------------");
            // Selected counts every checked line, including skipped kinds; Inserted counts only
            // rows written.
            lBox.Items.Add("Selected : " + clb.CheckedItems.Count + ", Inserted : " + n + ", Fp : " + nFpData + ",Pass : " + nPass + ", Card : " + nCard + ", Face : " + nFace);
            lbStatus.Text = ut.Language == "th" ? "ดาวน์โหลดสำเร็จ" : "Finished";
            ut.processing = false;
            timer1.Enabled = false;
            lbStatus.Visible = true;
        }

        // Sends every active employee's enroll data (the newest of each kind kept in StudentMachine) and name to the machine.
        private void btnUploadEnroll_Click(object sender, EventArgs e)
        {
            if (!ut.confirm(ut.Language == "th" ? "คุณต้องการส่งข้อมูลพนักงานไปที่เครื่องบันทึกเวลาเครื่องที่ " + txtCode.Text + " หรือไม่" : "Do you want to upload the employees to machine# " + txtCode.Text + " ?")) return;
            lBox.Items.Clear();
            string mno = txtCode.Text;
            sql = "select a.id,a.enrollnumber,a.fingerno,isnull(a.privilege,0) as privilege,isnull(a.password,0) as password,a.fpdata,isnull(b.studentname,'') as studentname";
            sql += " from studentmachine a inner join student b on a.enrollnumber = b.enrollnumber";
            // max(id) per enroll number and backup number picks the newest row across all
            // machines; only active students are sent.
            sql += " where b.active = 1 and a.id in (select max(id) from studentmachine group by enrollnumber,fingerno) order by a.enrollnumber,a.fingerno";
            DataTable dt = ut.getTable(sql, 3000, false, false);
            // A null table means there is nothing to send.
            if (dt == null)
            {
                ut.showMsg(ut.Language == "th" ? "ไม่มีข้อมูลลายนิ้วมือ บัตร หรือใบหน้าของพนักงานในระบบ" : "No enroll data of the employees");
                return;
            }
            FKAttendDLL.nCommHandleIndex = nhMc;
            ut.processing = true;
            timer1.Enabled = true;
            int n = 0, ret = 0;
            foreach (DataRow r in dt.Rows)
            {
                uint enroll = Convert.ToUInt32(r["enrollnumber"]);
                int fingerno = Convert.ToInt32(r["fingerno"]);
                // A DBNull fpdata becomes an empty array.
                byte[] fpdata = r["fpdata"] as byte[] ?? new byte[0];
                Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                // Fingerprints are converted to FP_DATA_SIZE bytes; other kinds are copied as
                // stored, cut to the buffer length.
                if (fingerno >= 0 && fingerno <= 9)
                {
                    byte[] data = new byte[ut.FP_DATA_SIZE];
                    ut.convFpDataAfterReadFromDbForCompatibility(fpdata, ref data);
                    Array.Copy(data, ut.mbytCurEnrollData, ut.FP_DATA_SIZE);
                }
                else
                {
                    Array.Copy(fpdata, ut.mbytCurEnrollData, Math.Min(fpdata.Length, ut.mbytCurEnrollData.Length));
                }
                ret = FKAttendDLL.FK_PutEnrollData(nhMc, enroll, fingerno, Convert.ToInt32(r["privilege"]), ut.mbytCurEnrollData, Convert.ToInt32(r["password"]));
                if (ret != FKAttendDLL.RUN_SUCCESS)
                {
                    lBox.Items.Add(enroll.ToString().PadLeft(10) + "   " + ut.FuncStringFromBackupNumber(fingerno) + "   " + FKAttendDLL.ReturnResultPrint(ret));
                    continue;
                }
                // The name is set only after the device has accepted the enroll data.
                FKAttendDLL.FK_SetUserName(nhMc, enroll, r["studentname"].ToString());
                // Copies the source row for this machine when missing, so studentmachine also
                // lists the data now on this machine.
                if (ut.haveData("select id from studentmachine where enrollnumber=" + enroll + " and machineno=" + mno + " and fingerno=" + fingerno).Length == 0)
                {
                    ut.Execute("insert into studentmachine (enrollnumber,machineno,fingerno,privilege,password,fpdata,face) select enrollnumber," + mno + ",fingerno,privilege,password,fpdata,face from studentmachine where id=" + r["id"]);
                }
                n++;
                lBox.Items.Add(enroll.ToString().PadLeft(10) + "   " + ut.FuncStringFromBackupNumber(fingerno) + "   " + r["studentname"]);
                lBox.TopIndex = lBox.Items.Count - 1;
                Application.DoEvents();
            }
            // Saved once after the loop; the status shows this save's result, while failed puts
            // are listed line by line above.
            ret = FKAttendDLL.FK_SaveEnrollData(nhMc);
            lBox.Items.Add("---------------------------------------------------------------------------");
            lBox.Items.Add((ut.Language == "th" ? "ส่งสำเร็จ : " : "Uploaded : ") + n + " / " + dt.Rows.Count);
            lbStatus.Text = ret == FKAttendDLL.RUN_SUCCESS ? (ut.Language == "th" ? "อัพโหลดสำเร็จ" : "Upload finished") : FKAttendDLL.ReturnResultPrint(ret);
            ut.processing = false;
            timer1.Enabled = false;
            lbStatus.Visible = true;
        }

        private void btnUploadCard_Click(object sender, EventArgs e)
        {
            FrmUploadCard f = new FrmUploadCard(ut);
            // FrmUploadCard receives the target as "ip:port" in its Tag.
            f.Tag = txtIP.Text + ":" + txtPort.Text;
            f.ShowDialog();
            f.Dispose();
        }

        private void btnDelOneUser_Click(object sender, EventArgs e)
        {
            if (ckes == 0) menuDisConnect_Click(sender, e);   // FrmDelRegister connects to the FK machines itself; it works on the open SBox
            FrmDelRegister f = new FrmDelRegister(ut);
            // FrmDelRegister receives the machine number in its Tag.
            f.Tag = txtCode.Text;
            f.ShowDialog();
            f.Dispose();
        }
    }
}
