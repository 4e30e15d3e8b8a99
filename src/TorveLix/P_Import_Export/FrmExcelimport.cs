/*
 * Imports employee rows from an Excel sheet into a chosen time-attendance device through
 * FKAttendDLL, and writes each row into the student and level tables. On load the form fills the
 * device list. The Upload click checks the file, column letters, row range and device, then stores
 * them in fields. It then calls pushData directly, or, on the delete-first path, waits for the
 * password panel, whose OK handler sets delUser and calls pushData. pushData pauses ut's two auto
 * timers, connects, reads each row by column letter, pushes enroll data and names, saves on the
 * device, closes Excel and restores the timers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace TorveLix
{
    public class FrmExcelimport : Form
    {

        /// <summary>
        /// Shared helper that supplies database access, message boxes, the language code, the user
        /// type, the auto-download timers and the enroll byte buffer that pushData fills for each
        /// row.
        /// </summary>
        Util ut;
        /// <summary>
        /// Scratch SQL text, overwritten before every query in this form.
        /// </summary>
        string sql = "";
        private Label label1;
        private Label label2;
        private TextBox txtFileName;
        private Button btn1;
        private Label label3;
        private Panel panel1;
        private Label label13;
        private TextBox txtEndRow;
        private Label label12;
        private TextBox txtStartRow;
        private Label label11;
        private TextBox txtColCardNo;
        private Label label10;
        private TextBox txtColDeptName;
        private Label label9;
        private TextBox txtColDeptCode;
        private Label label8;
        private TextBox txtColName;
        private Label label7;
        private TextBox txtColEnrollNumber;
        private Label label6;
        private Label label5;
        private Label label4;
        private ComboBox cbbMachine;
        private Button btnExit;
        private Button btnUpload;
        private Label lbStatus;
        private OpenFileDialog opfd;
        private Label lbStatusDetail;
        private CheckBox cb1;
        private Panel pnPassword;
        private Button btnEscape;
        private Button btnOk;
        private Label label24;
        private TextBox txtAskPassword;
        private Label label23;
        private Label label14;
        /// <summary>
        /// Set to true only by btnOk_Click after the password matches; when true, pushData empties
        /// the device's enroll and general log data before uploading.
        /// </summary>
        bool delUser=false;

        /// <summary>
        /// Copies of the inputs, taken in btnUpload_Click. pushData reads these fields rather than
        /// the text boxes, so a call that comes later from the password panel still uses the values
        /// that were checked.
        /// </summary>
        string fn = "";
        string cEnrollNumber = "";
        string cName = "";
        string cDeptCode = "";
        string cDeptName = "";
        string cCardNo = "";
        string startRow = "";
        string endRow = "";
        /// <summary>
        /// Inclusive first and last row numbers, parsed from startRow and endRow by the TryParse
        /// checks in btnUpload_Click.
        /// </summary>
        int nRow1 = 0, nRow2 = 0;

        public FrmExcelimport(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Loads the device list into cbbMachine. If getTable returns null, a message is shown and
        /// the combo stays unbound.
        /// </summary>
        private void FrmExcelimport_Load(object sender, EventArgs e)
        {
            lbStatus.Text = "";
            lbStatusDetail.Text = "";
            pnPassword.Visible = false;
            sql = "" +
            "  select machineno,isnull(machinename,'') + ', IP = ' + ip + ', Port = ' + port as machinename " +
            "from machine order by ip";
            DataTable dt = ut.getTable(sql, 3000, false, false);
            if (dt == null)
            {
                ut.showMsg2("ยังไม่มีรายการเครื่องบันทึกเวลาในระบบฐานข้อมูล\n" +
                            "กรุณาไปกำหนดค่าของเครื่องบันทึกเวลาที่เมนูข้อมูลหลักก่อน", "");
                return;
            }

            // Puts a placeholder row with value "0" at index 0; btnUpload_Click rejects
            // SelectedIndex 0, and pushData skips the device lookup for value "0".
            DataRow dr = dt.NewRow();
            dr[0] = "0";
            dr[1] = "กรุณาเลือกเครื่องบันทึกเวลา";
            dt.Rows.InsertAt(dr, 0);
            dr = null;

            // DisplayMember and ValueMember are set before DataSource, so the binding uses the
            // name text and the device number from the first call.
            cbbMachine.BeginUpdate();
            cbbMachine.DisplayMember = "machinename";
            cbbMachine.ValueMember = "machineno";
            cbbMachine.EndUpdate();

            cbbMachine.DataSource = dt;
            dt = null;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only a confirmed dialog changes the path; txtFileName is read-only, so this button is
        /// the only way to fill it.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            if (opfd.ShowDialog() != DialogResult.OK) return;
            txtFileName.Text = opfd.FileName.ToString();
        }

        /// <summary>
        /// Checks the inputs in a fixed order and stops at the first failure, showing a message and
        /// focusing the field to correct. Only when every check passes does it reach the
        /// delete-first branch or pushData.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            fn = txtFileName.Text;
            cEnrollNumber = txtColEnrollNumber.Text.Trim();
            cName = txtColName.Text.Trim();
            cDeptCode = txtColDeptCode.Text.Trim();
            cDeptName = txtColDeptName.Text.Trim();
            cCardNo = txtColCardNo.Text.Trim();
            startRow = txtStartRow.Text.Trim();
            endRow = txtEndRow.Text.Trim();
            nRow1 = 0;
            nRow2 = 0;

            if (fn.Length == 0)
            {
                ut.showMsg2("กรุณาระบุตำแหน่งของไฟล์ Excel ...", "");
                btn1.Focus();
            }
            else
            if (cEnrollNumber.Length == 0)
            {
                ut.showMsg2("กรุณาระบุลำดับตัวอักษรของคอลัมน์ ในไฟล์Excel ที่เป็นข้อมูลของเลขที่พนักงาน" +
                            "ที่จะส่งไปเครื่องบันทึกเวลา", "");
                txtColEnrollNumber.Focus();
            }
            else
            if (startRow.Length == 0)
            {
                ut.showMsg2("กรุณาระบุลำดับของแถวที่เป็นตำแหน่งเริ่มต้นของข้อมูลในไฟล์ Excel", "");
                txtStartRow.Focus();
            }
            else
            if (endRow.Length == 0)
            {
                ut.showMsg2("กรุณาระบุลำดับของแถวที่เป็นตำแหน่งสิ้นสุดของข้อมูลในไฟล์ Excel", "");
                txtEndRow.Focus();
            }
            else
            if (cbbMachine.SelectedIndex == 0)
            {
                ut.showMsg2("กรุณาเลือก เครื่องบันทึกเวลาที่ต้องการ...", "");
                cbbMachine.Focus();
            }
            else
            if (!int.TryParse(startRow, out nRow1))
            {
                ut.showMsg2("กรุณาระบุลำดับของแถวที่เป็นตำแหน่งเริ่มต้นของข้อมูลในไฟล์ Excel ให้ถูกต้อง", "");
                txtStartRow.Focus();
            }
            else if (!int.TryParse(endRow, out nRow2))
            {
                ut.showMsg2("กรุณาระบุลำดับของแถวที่เป็นตำแหน่งสิ้นสุดของข้อมูลในไฟล์ Excel ให้ถูกต้อง", "");
                txtEndRow.Focus();
            }
            else if (cbbMachine.Items.Count == 0)
            {
                ut.showMsg2("ยังไม่มีข้อมูลเครื่องบันทึกเวลาในระบบงาน ...", "");
            }
            else if (new[] { cEnrollNumber, cName, cDeptCode, cDeptName, cCardNo }.Any(c => c.Length > 0 && getColumn(c) < 0))
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาระบุคอลัมน์ในไฟล์ Excel เป็นตัวอักษร A ถึง Z" : "Please enter each Excel column as one letter from A to Z");
            }
            else if (cb1.Checked)
            {
                if (ut.confirm("คุณต้องการลบข้อมูลผู้ใช้ออกทั้งหมดออกจาเครื่องบันทึกเวลาหรือไม่ ?",""))
                {
                    // A user type of 0 cannot take the delete path and returns without uploading
                    // anything.
                    if (ut.usertype == 0)
                    {
                        ut.showMsg2(ut.Language == "th" ? "กรุณาติดต่อผู้ดูแลระบบงานนี้..." : "Please contact system Adiministrator...", "");
                        return;
                    }
                    // Hands control to the password panel; panel1 is disabled until btnOk_Click or
                    // btnEscape_Click enables it again.
                    pnPassword.Visible = true;
                    txtAskPassword.Focus();
                    panel1.Enabled=false;
                }
                else
                {
                    // Declining the delete clears delUser, so a true value left from an earlier
                    // run does not empty the device this time.
                    delUser = false;
                    pushData();
                }
            }
            else
            {
                pushData();
            }
        }

        /// <summary>
        /// Runs the whole upload on the UI thread; Application.DoEvents keeps the labels repainting
        /// between rows. The order is: look up the device, pause timers, connect, optionally empty
        /// the device, read the sheet, push rows, save, release Excel, restore timers, disconnect.
        /// </summary>
        private void pushData()
        {
            lbStatusDetail.Text = "โปรดรอสักครู่...";
            Application.DoEvents();

            int dwRet = 0;
            string machineip = "";
            string machineport = "";
            string machinepassword = "";
            // Value "0" is the placeholder; any other value is the machineno used to fetch the ip,
            // port and password.
            if (cbbMachine.SelectedValue.ToString() != "0")
            {
                sql = "select ip,port,password from machine where machineno=" + cbbMachine.SelectedValue;
                DataTable dt = ut.getTable(sql, 3000, false, false);
                machineip = dt.Rows[0]["ip"].ToString();
                machineport = dt.Rows[0]["port"].ToString();
                machinepassword = dt.Rows[0]["password"].ToString();
                dt = null;
            }

            int nCommHandleIndex = Convert.ToInt32(cbbMachine.SelectedValue.ToString());
            string lpszIPAddress = machineip.Trim();
            int nNetPort = Convert.ToInt32(machineport);
            int nTimeOut = 5000;
            int nProtocolType = 0;

            int nNetPassword = Convert.ToInt32(machinepassword);
            int TIMEOUT = 1261;
            int connected = 0;

            if (machineip.Length > 0)
            {
                // The current auto-download flag is kept, and both timers are stopped while the
                // device connection is in use. Every path after a connection attempt restores
                // them.
                bool currentAutoDn = ut.autoDnFlg;
                ut.autoDnFlg = false;
                ut.timeAuto1.Enabled = ut.autoDnFlg;
                ut.timeAuto2.Enabled = ut.autoDnFlg;

                connected = FKAttendDLL.FK_ConnectNet(nCommHandleIndex, lpszIPAddress, nNetPort, nTimeOut, nProtocolType, nNetPassword, TIMEOUT);
                // A result of zero or less means no connection; timers are restored and the method
                // returns before the buttons are hidden.
                if (connected <= 0)
                {
                    ut.showMsg2("ไม่สามารถติดต่อกับเครื่องบันทึกเวลาตามที่คุณเลือกได้.....\n" +
                        cbbMachine.Text, "");
                    ut.autoDnFlg = currentAutoDn;
                    ut.timeAuto1.Enabled = ut.autoDnFlg;
                    ut.timeAuto2.Enabled = ut.autoDnFlg;
                    return;
                }
                // Upload and Exit are hidden while rows are pushed, and panel1 is enabled again
                // after being disabled for the password panel.
                btnUpload.Visible = false;
                btnExit.Visible = false;
                panel1.Enabled = true;

                if (delUser)
                {
                    FKAttendDLL.ReturnResultPrint(FKAttendDLL.FK_EmptyEnrollData(connected));
                    FKAttendDLL.FK_EmptyGeneralLogData(connected);
                }

                Microsoft.Office.Interop.Excel.Application excel =
                new Microsoft.Office.Interop.Excel.Application();

                // The third argument opens the workbook read-only; only the first worksheet is
                // read.
                Microsoft.Office.Interop.Excel.Workbook wb =
                excel.Workbooks.Open(fn, 0, true, 5, "", "",
                true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);

                Microsoft.Office.Interop.Excel.Worksheet ws =
                (Microsoft.Office.Interop.Excel.Worksheet)wb.Worksheets[1];

                // Cells on this range are indexed from its top-left cell, so row and column
                // numbers match sheet numbers when the sheet's data starts at A1.
                Microsoft.Office.Interop.Excel.Range excelRange = ws.UsedRange;

                int cnt = 0;
                int cnt1 = 0;
                int c1 = 0;
                int c2 = 0;
                int c3 = 0;
                int c4 = 0;
                int c5 = 0;
                int enrollNumber = 0;
                string userName = "";
                string strDeptCode = "001";
                string strDeptName = "";
                string txtCardNo = "";
                int pri = 0;
                int noBindEnrollData = 0;
                int supported = 0;
                int putCount = 0;

                Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                int updateMode = 0;

                c1 = getColumn(cEnrollNumber);

                try
                {
                // Both bounds are inclusive. When nRow2 is less than nRow1 the loop never runs, so
                // the progress division below never runs with a zero or negative divisor.
                for (cnt = nRow1; cnt <= nRow2; cnt++)
                {
                    if (excelRange.Cells[cnt, c1].Value == null) continue; // an empty row, as those after the last employee up to the end row
                    // Numeric cell values come back as double and are truncated to int. A value
                    // that cannot convert throws, which ends the loop through the catch below.
                    enrollNumber = (int)excelRange.Cells[cnt, c1].Value;

                    if (cName.Length > 0)
                    {
                        c2 = getColumn(cName);
                        userName = excelRange.Cells[cnt, c2].value;
                    }
                    else
                    {
                        userName = enrollNumber.ToString();
                    }
                    // With no department-code column, strDeptCode stays "001" for every row.
                    // Otherwise value2 is turned into text, so a numeric code such as 12 becomes
                    // "12".
                    if (cDeptCode.Length > 0)
                    {
                        c3 = getColumn(cDeptCode);
                        strDeptCode = excelRange.Cells[cnt, c3].value2?.ToString();
                    }

                    if (cDeptName.Length > 0)
                    {
                        c4 = getColumn(cDeptName);
                        strDeptName = (string)excelRange.Cells[cnt, c4].value;
                    }

                    if (cCardNo.Length > 0)
                    {
                        c5 = getColumn(cCardNo);
                        // The card number is only shown in the status line; nothing below sends or
                        // stores it.
                        txtCardNo = excelRange.Cells[cnt, c5].value?.ToString();
                    }

                    Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                    cnt1++;
                    // cnt1 counts only rows with an enroll value, so blank rows do not advance the
                    // figure. For rows 1 to 495, the 99th filled row gives 9900 / 495 = 20, shown
                    // as "20 %".
                    lbStatus.Text = (cnt1 * 100 / (nRow2 - nRow1 + 1)).ToString("###.##")+" %";
                    lbStatusDetail.Text = enrollNumber.ToString() + " " + userName + " , " +
                                    strDeptCode + " " + strDeptName + " " + txtCardNo;

                    Application.DoEvents();

                    // A row with a non-positive number or a null name or department field is
                    // skipped after a message that closes itself after a few seconds.
                    if (enrollNumber <= 0 || userName == null || strDeptCode == null || strDeptName == null)
                    {
                        ut.showMsgTime("มีข้อมูลบางอย่างผิดพลาดในไฟล์เอ็กซ์เซล", "", 3);
                        continue;
                    }

                    // pri is never changed from 0, so every row is checked and pushed as slot 0.
                    // All device and database writes below run only when the device reports
                    // support.
                    FKAttendDLL.FK_IsSupportedEnrollData(connected, pri, ref supported);
                    if (supported == 1)
                    {
                        // The same stored record is read for every row, so each employee gets the
                        // same enroll bytes. When no usable data exists, they get a cleared
                        // buffer.
                        sql="select fpdata from studentmachine where id=1";
                        byte[] fpData = ut.getByteData(sql);
                        if (pri >= 0 && pri <= 9)
                        {
                            byte[] dbData = new byte[ut.FACE_DATA_SIZE];
                            if (fpData == null || fpData.Length < ut.FP_DATA_SIZE) // null: no enrolled fingerprint to copy yet
                            {
                                Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                            }
                            else
                            {
                                ut.convFpDataAfterReadFromDbForCompatibility(fpData, ref dbData);
                                Array.Copy(dbData, ut.mbytCurEnrollData, ut.FP_DATA_SIZE);
                            }
                        }
                        
                        // The enroll number goes through text to UInt32. A return of 1 counts as
                        // success, and only then is the display name set on the device.
                        dwRet = FKAttendDLL.FK_PutEnrollData(connected, Convert.ToUInt32((enrollNumber).ToString()),
                                                pri, noBindEnrollData, ut.mbytCurEnrollData, updateMode);
                        if (dwRet == 1)
                        {
                            putCount++;
                            if (userName == null)
                            {
                                userName = enrollNumber.ToString();
                            }
                            FKAttendDLL.FK_SetUserName(connected, Convert.ToUInt32(enrollNumber), userName);
                        }
                        else
                        {
                            ut.showMsgTime("ไม่สามารถเพิ่มข้อมูลไปที่เครื่องบันทึกเวลาได้ ... " +
                                 FKAttendDLL.ReturnResultPrint(dwRet) + "\n" + enrollNumber + "  " + userName, "", 2);
                        }


                        // The student row is inserted or updated whether or not the device
                        // accepted the row, keyed by enrollnumber.
                        if (ut.haveData("select id from student where enrollnumber = "+enrollNumber).Length==0)
                        {
                            sql = "insert into student " +
                                "(studentcode,studentname,enrollnumber,levelcode,active) " +
                                "values (N'" + enrollNumber.ToString() + "',N'" + sqlQuote(userName) + "'," + enrollNumber + ",N'" + sqlQuote(strDeptCode) + "',1)";
                        }
                        else 
                        {
                            sql = "update student set studentname=N'" + sqlQuote(userName) + "',levelcode=N'" + sqlQuote(strDeptCode) + 
                                    "' where enrollnumber = "+enrollNumber;
                        }
                        ut.Execute(sql, 0);

                        // An empty department code leaves the level table untouched; otherwise the
                        // level is inserted or its name is updated.
                        if (strDeptCode.Length > 0)
                        {
                            if (ut.haveData("select levelid from level where levelcode=N'" + sqlQuote(strDeptCode) + "'").Length == 0)
                            {
                                sql = "insert into level (levelcode,levelname,linetokenaccess,active) " +
                                        "values (N'" + sqlQuote(strDeptCode) + "',N'" + sqlQuote(strDeptName) + "',N'',1)";
                            }
                            else 
                            {
                                sql = "update level set levelname = N'" + sqlQuote(strDeptName) + "' where levelcode = N'" + sqlQuote(strDeptCode) + "'";
                            }
                            ut.Execute(sql, 0);
                        }
                    }
                }
                }
                catch (Exception ex)
                {
                    // Reports the row that failed. The remaining rows are skipped, but the save,
                    // Excel shutdown and timer restore below still run.
                    ut.showMsg((ut.Language == "th" ? "นำเข้าข้อมูลไม่สำเร็จที่แถว " : "Import failed at row ") + cnt + "\n" + ex.Message);
                }

                // FK_SaveEnrollData is called only when at least one put succeeded; a failure code
                // is shown in the detail label.
                if (putCount > 0)
                {
                    dwRet = FKAttendDLL.FK_SaveEnrollData(connected);
                    if (dwRet == 1)
                    {
                        lbStatus.Text = ut.Language=="th" ? "อัพโหลดสำเร็จ" : "Uploading...";
                        lbStatusDetail.Text = "";
                    }
                    else
                    {
                        lbStatusDetail.Text = FKAttendDLL.ReturnResultPrint(dwRet);
                    }
                }

                // The workbook is closed and Excel is quit before the COM objects are released,
                // worksheet first and application last.
                wb.Close(true);
                excel.Quit();

                if (System.Runtime.InteropServices.Marshal.IsComObject(excel))
                {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(wb);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                }
                ut.showMsg2("การทำงานสำเร็จ...", "");

                ut.autoDnFlg = currentAutoDn;
                ut.timeAuto1.Enabled = ut.autoDnFlg;
                ut.timeAuto2.Enabled = ut.autoDnFlg;
            }
            // Called even when no device IP was found, in which case connected is still 0. The
            // buttons are shown again on this path as well.
            FKAttendDLL.FK_DisConnect(connected);
            btnUpload.Visible = true;
            btnExit.Visible = true;
        }

        /// <summary>
        /// Doubles single quotes for SQL text literals, for example O'Neil becomes O''Neil. Null
        /// passes through unchanged.
        /// </summary>
        private string sqlQuote(string s)
        {
            return s == null ? null : s.Replace("'", "''");
        }

        /// <summary>
        /// Maps one letter, ignoring case, to a 1-based Excel column: "A" gives 1 and "Z" gives 26.
        /// Anything else, including two letters, gives -1.
        /// </summary>
        private int getColumn(string scol)
        {
            int ret = -1;
            string[] arrCol = {
                                "A","B","C","D","E","F","G","H","I","J","K","L","M",
                                "N","O","P","Q","R","S","T","U","V","W","X","Y","Z"
                             };

            ret = Array.FindIndex(arrCol, p => p.Equals(scol, StringComparison.CurrentCultureIgnoreCase));

            if (ret >= 0) ret++;

            return ret;
        }

        /// <summary>
        /// Painting of the form background is handed to the shared helper with a beige colour.
        /// </summary>
        private void FrmExcelimport_Paint(object sender, PaintEventArgs e)
        {
            ut.paint((Control)sender, e, Color.Beige, 0);
        }

        /// <summary>
        /// Cancels the delete path: the panel closes, panel1 is enabled again, and nothing is
        /// uploaded.
        /// </summary>
        private void btnEscape_Click(object sender, EventArgs e)
        {
            pnPassword.Visible = false;
            panel1.Enabled = true;
        }

        /// <summary>
        /// Empty text only closes the panel. Matching text sets delUser and starts pushData. Other
        /// text leaves the panel open. panel1 is enabled again in every case.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtAskPassword.Text.Length == 0)
            {
                pnPassword.Visible = false;
            }
            else
            if (txtAskPassword.Text.Trim() == "1234")
            {
                delUser = true;
                pnPassword.Visible = false;
                panel1.Enabled = true;
                pushData();
            }
            panel1.Enabled = true;
        }

        /// <summary>
        /// Character 13 is Enter, so pressing it in the password box acts like clicking OK.
        /// </summary>
        private void txtAskPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btnOk_Click(sender, new EventArgs());
            }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only when called from Dispose() rather than
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExcelimport));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btn1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cb1 = new System.Windows.Forms.CheckBox();
            this.lbStatusDetail = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbbMachine = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtEndRow = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtStartRow = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtColCardNo = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtColDeptName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtColDeptCode = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtColName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtColEnrollNumber = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.opfd = new System.Windows.Forms.OpenFileDialog();
            this.pnPassword = new System.Windows.Forms.Panel();
            this.btnEscape = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.txtAskPassword = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(870, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "นำข้อมูลพนักงานเข้าเครื่องบันทึกเวลา (Excel)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(26, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(248, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "ตำแหน่งไฟล์เอ็กเซล :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(277, 88);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(420, 22);
            this.txtFileName.TabIndex = 2;
            this.txtFileName.TabStop = false;
            // 
            // btn1
            // 
            this.btn1.BackColor = System.Drawing.Color.Transparent;
            this.btn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn1.Location = new System.Drawing.Point(698, 87);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(29, 24);
            this.btn1.TabIndex = 3;
            this.btn1.TabStop = false;
            this.btn1.Text = "...";
            this.btn1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn1.UseVisualStyleBackColor = false;
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(19, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(410, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "รายละเอียดที่จะนำเข้า";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.cb1);
            this.panel1.Controls.Add(this.lbStatusDetail);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnUpload);
            this.panel1.Controls.Add(this.lbStatus);
            this.panel1.Controls.Add(this.cbbMachine);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.txtEndRow);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.txtStartRow);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.txtColCardNo);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.txtColDeptName);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.txtColDeptCode);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txtColName);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txtColEnrollNumber);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(277, 127);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(450, 392);
            this.panel1.TabIndex = 6;
            // 
            // cb1
            // 
            this.cb1.AutoSize = true;
            this.cb1.Checked = true;
            this.cb1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb1.Location = new System.Drawing.Point(265, 84);
            this.cb1.Name = "cb1";
            this.cb1.Size = new System.Drawing.Size(160, 18);
            this.cb1.TabIndex = 28;
            this.cb1.TabStop = false;
            this.cb1.Text = "ลบผู้ใช้ในเครื่องทั้งหมดก่อน";
            this.cb1.UseVisualStyleBackColor = true;
            this.cb1.Visible = false;
            // 
            // lbStatusDetail
            // 
            this.lbStatusDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbStatusDetail.ForeColor = System.Drawing.Color.Navy;
            this.lbStatusDetail.Location = new System.Drawing.Point(3, 305);
            this.lbStatusDetail.Name = "lbStatusDetail";
            this.lbStatusDetail.Size = new System.Drawing.Size(444, 23);
            this.lbStatusDetail.TabIndex = 27;
            this.lbStatusDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Location = new System.Drawing.Point(240, 347);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(113, 31);
            this.btnExit.TabIndex = 26;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpload.Location = new System.Drawing.Point(109, 347);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(113, 31);
            this.btnUpload.TabIndex = 7;
            this.btnUpload.TabStop = false;
            this.btnUpload.Text = "Upload";
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // lbStatus
            // 
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.ForeColor = System.Drawing.Color.Navy;
            this.lbStatus.Location = new System.Drawing.Point(135, 276);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(166, 23);
            this.lbStatus.TabIndex = 25;
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbbMachine
            // 
            this.cbbMachine.FormattingEnabled = true;
            this.cbbMachine.Location = new System.Drawing.Point(183, 249);
            this.cbbMachine.Name = "cbbMachine";
            this.cbbMachine.Size = new System.Drawing.Size(264, 22);
            this.cbbMachine.TabIndex = 24;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.Color.Navy;
            this.label13.Location = new System.Drawing.Point(16, 248);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(163, 23);
            this.label13.TabIndex = 23;
            this.label13.Text = "เครื่องบันทึกเวลา * :";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEndRow
            // 
            this.txtEndRow.Location = new System.Drawing.Point(183, 224);
            this.txtEndRow.Name = "txtEndRow";
            this.txtEndRow.Size = new System.Drawing.Size(55, 22);
            this.txtEndRow.TabIndex = 22;
            this.txtEndRow.Text = "495";
            this.txtEndRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.Navy;
            this.label12.Location = new System.Drawing.Point(13, 223);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(166, 23);
            this.label12.TabIndex = 21;
            this.label12.Text = "แถวที่สิ้นสุดข้อมูล * :";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStartRow
            // 
            this.txtStartRow.Location = new System.Drawing.Point(183, 200);
            this.txtStartRow.Name = "txtStartRow";
            this.txtStartRow.Size = new System.Drawing.Size(55, 22);
            this.txtStartRow.TabIndex = 20;
            this.txtStartRow.Text = "1";
            this.txtStartRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.Navy;
            this.label11.Location = new System.Drawing.Point(13, 199);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(166, 23);
            this.label11.TabIndex = 19;
            this.label11.Text = "แถวที่เริ่มต้นข้อมูล * :";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtColCardNo
            // 
            this.txtColCardNo.Location = new System.Drawing.Point(183, 176);
            this.txtColCardNo.Name = "txtColCardNo";
            this.txtColCardNo.Size = new System.Drawing.Size(55, 22);
            this.txtColCardNo.TabIndex = 18;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(13, 175);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(166, 23);
            this.label10.TabIndex = 17;
            this.label10.Text = "เลขที่บัตร (ไม่มีก็ได้) :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtColDeptName
            // 
            this.txtColDeptName.Location = new System.Drawing.Point(183, 152);
            this.txtColDeptName.Name = "txtColDeptName";
            this.txtColDeptName.Size = new System.Drawing.Size(55, 22);
            this.txtColDeptName.TabIndex = 16;
            this.txtColDeptName.Text = "E";
            this.txtColDeptName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(13, 151);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(166, 23);
            this.label9.TabIndex = 15;
            this.label9.Text = "ชื่อแผนกงาน (ไม่มีก็ได้) :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtColDeptCode
            // 
            this.txtColDeptCode.Location = new System.Drawing.Point(183, 128);
            this.txtColDeptCode.Name = "txtColDeptCode";
            this.txtColDeptCode.Size = new System.Drawing.Size(55, 22);
            this.txtColDeptCode.TabIndex = 14;
            this.txtColDeptCode.Text = "F";
            this.txtColDeptCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(13, 127);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(166, 23);
            this.label8.TabIndex = 13;
            this.label8.Text = "รหัสแผนกงาน (ไม่มีก็ได้) :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtColName
            // 
            this.txtColName.Location = new System.Drawing.Point(183, 104);
            this.txtColName.Name = "txtColName";
            this.txtColName.Size = new System.Drawing.Size(55, 22);
            this.txtColName.TabIndex = 12;
            this.txtColName.Text = "D";
            this.txtColName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(13, 103);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(166, 23);
            this.label7.TabIndex = 11;
            this.label7.Text = "ชื่อพนักงาน (ไม่มีก็ได้) :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtColEnrollNumber
            // 
            this.txtColEnrollNumber.Location = new System.Drawing.Point(183, 80);
            this.txtColEnrollNumber.Name = "txtColEnrollNumber";
            this.txtColEnrollNumber.Size = new System.Drawing.Size(55, 22);
            this.txtColEnrollNumber.TabIndex = 10;
            this.txtColEnrollNumber.Text = "A";
            this.txtColEnrollNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Navy;
            this.label6.Location = new System.Drawing.Point(13, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(166, 23);
            this.label6.TabIndex = 9;
            this.label6.Text = "เลขที่ในเครื่องสแกน * :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(180, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(216, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "คอลัมน์ข้อมูล (เช่น H, I, P, ...) ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(19, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(144, 23);
            this.label4.TabIndex = 7;
            this.label4.Text = "ความหมายของข้อมูล";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // opfd
            // 
            this.opfd.Filter = "Excel File | *.xls;*.xlsx";
            // 
            // pnPassword
            // 
            this.pnPassword.AutoScroll = true;
            this.pnPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnPassword.Controls.Add(this.label14);
            this.pnPassword.Controls.Add(this.btnEscape);
            this.pnPassword.Controls.Add(this.btnOk);
            this.pnPassword.Controls.Add(this.label24);
            this.pnPassword.Controls.Add(this.txtAskPassword);
            this.pnPassword.Controls.Add(this.label23);
            this.pnPassword.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnPassword.Location = new System.Drawing.Point(216, 283);
            this.pnPassword.Name = "pnPassword";
            this.pnPassword.Size = new System.Drawing.Size(420, 222);
            this.pnPassword.TabIndex = 29;
            this.pnPassword.Visible = false;
            // 
            // btnEscape
            // 
            this.btnEscape.AccessibleDescription = "ออก";
            this.btnEscape.AccessibleName = "Exit";
            this.btnEscape.BackColor = System.Drawing.Color.MediumSlateBlue;
            this.btnEscape.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEscape.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnEscape.ForeColor = System.Drawing.Color.White;
            this.btnEscape.Location = new System.Drawing.Point(253, 99);
            this.btnEscape.Name = "btnEscape";
            this.btnEscape.Size = new System.Drawing.Size(53, 31);
            this.btnEscape.TabIndex = 13;
            this.btnEscape.TabStop = false;
            this.btnEscape.Text = "ออก";
            this.btnEscape.UseVisualStyleBackColor = false;
            this.btnEscape.Click += new System.EventHandler(this.btnEscape_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = "ตกลง";
            this.btnOk.AccessibleName = "OK";
            this.btnOk.BackColor = System.Drawing.Color.MediumSlateBlue;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(193, 99);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(53, 31);
            this.btnOk.TabIndex = 11;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "ตกลง";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label24
            // 
            this.label24.AccessibleDescription = "*** รหัสผ่านคือ 1234 ***";
            this.label24.AccessibleName = "*** Password is 1234 ***";
            this.label24.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label24.ForeColor = System.Drawing.Color.Red;
            this.label24.Location = new System.Drawing.Point(106, 183);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(207, 18);
            this.label24.TabIndex = 4;
            this.label24.Text = "*** รหัสผ่านคือ 1234 ***";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAskPassword
            // 
            this.txtAskPassword.Location = new System.Drawing.Point(191, 61);
            this.txtAskPassword.Name = "txtAskPassword";
            this.txtAskPassword.PasswordChar = '*';
            this.txtAskPassword.Size = new System.Drawing.Size(122, 22);
            this.txtAskPassword.TabIndex = 3;
            this.txtAskPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAskPassword_KeyPress);
            // 
            // label23
            // 
            this.label23.AccessibleDescription = "กรุณาป้อนรหัสผ่าน :";
            this.label23.AccessibleName = "Password :";
            this.label23.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label23.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label23.Location = new System.Drawing.Point(83, 63);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(106, 17);
            this.label23.TabIndex = 2;
            this.label23.Text = "กรุณาป้อนรหัสผ่าน :";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AccessibleDescription = "กรุณาป้อนรหัสผ่าน :";
            this.label14.AccessibleName = "Password :";
            this.label14.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.label14.Location = new System.Drawing.Point(60, 3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(307, 36);
            this.label14.TabIndex = 14;
            this.label14.Text = "โปรแกรมจะลบข้อมูลทั้งหมดในเครื่องบันทึกเวลา !!! หากไม่ต้องการดำเนินการต่อ ให้ คลิกปุ่มออก";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmExcelimport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 580);
            this.Controls.Add(this.pnPassword);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmExcelimport";
            this.Text = "นำข้อมูลเข้าเครื่องบันทึกเวลา";
            this.Load += new System.EventHandler(this.FrmExcelimport_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmExcelimport_Paint);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnPassword.ResumeLayout(false);
            this.pnPassword.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
