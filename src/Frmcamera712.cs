/*
 * Manages CIF712-series time-attendance machines and the users enrolled on face-recognition
 * cameras, all from one WinForms form that reads and writes SQL through the injected Util. On load
 * it adds missing tables and columns, fills the model combo and the machine grid; entering a grid
 * row copies it into the edit fields and into the remembered old code, name and IP that save and
 * delete rely on. Connecting goes either through the FaceReg camera object or the FKAttendDLL
 * network SDK, depending on FaceReg.cameraC. After that the tabs list, add, edit and delete camera
 * users and upload checked database employees to checked camera machines. Shared fields such as
 * sql, addedit, table and part carry state between handlers, so several handlers assume an earlier
 * one has already run.
 */
namespace TorveLix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public class Frmcamera712 : Form
    {
        /// <summary>
        /// Shared helper passed in by the constructor; every query, message box, language choice,
        /// connection flag, auto-download timer and the enroll data buffer used by the SDK calls go
        /// through it.
        /// </summary>
        private Util ut;
        private byte[] mbytPhotoImage;
        private DataGridViewImageColumn gvImg;
        private DataGridViewImageColumn Img;
        private System.Windows.Forms.Timer timer1;
        private Button btnUnSelAll;
        private Button btnSelAll;
        private Label lbHeader;
        private CheckedListBox clb;
        private Panel pnDataInsert;
        private ListBox lBox;
        private Label label27;
        private TextBox txtSeachDownLoad;
        private Label label30;
        private Button btnSearch1;
        private ListBox lBoxError;
        private Label label28;
        private Button btnDownloadEnrollinfo;
        private Button btnGetEnrollinfo;
        private Button btnDownLoadEnrollName;
        private Button btnDownloadRecord;
        private Button btnGetRecordInfo;
        private Button btnDownloadAllRecord;
        private Panel pnEdit;
        private Button btnOpenFolder;
        private Panel pnFunction;
        private Label label10;
        private TextBox txtFolder;
        private TextBox txtPort;
        private Label label6;
        private TextBox txtIP;
        private Label label5;
        private ComboBox cbbModel;
        private Label label4;
        private TextBox txtName;
        private Label label2;
        private TextBox txtCode;
        private Label label1;
        private Label lbCaption;
        private Button btnSearch;
        private Label label3;
        private TextBox txtSearch;
        private Button btnExit;
        private Button btnDel;
        private Button btnEdit;
        private Button btnAdd;
        private Panel pnSave;
        private Button btnConnect;
        private Button btnCancel;
        private Button btnSave;
        private Label lbStatus;
        private DataGridView gv;
        private SplitContainer splitContainer1;
        private Panel pnTab;
        private TabControl tabAdd;
        private TabPage tabPage1;
        private GroupBox groupBox1;
        private GroupBox groupBox4;
        private Label label40;
        private Label sumuser;
        private Label label42;
        private Button deleteall;
        private Panel paneladd;
        private Button X;
        private Label label7;
        private GroupBox groupBox2;
        private PictureBox pictureBox1;
        private TextBox txtnameuser;
        private Label label29;
        private Button btnBrowsePicture;
        private Panel panel2;
        private Button button2;
        private Button button3;
        private TextBox txtEnrollNumber;
        private Label label22;
        private DataGridView dataGridView1;
        private Button button1;
        private Button btmaddu;
        private Label label8;
        private Button btnedi;
        private TextBox textBox1;
        private Button btndelete;
        private TabPage tabPage2;
        private Panel pnselectm;
        private Label labelfull;
        private Label label9;
        private Label labelcon;
        private Label labelse;
        private DataGridView gvse;
        private Button Upload;
        private CheckBox ckeall;
        private Button exit_pn;
        private DataGridView gvMachine;
        private GroupBox groupBox5;
        private Label label35;
        private GroupBox groupBox3;
        private Button btnUpload;
        private DataGridView gv2;
        private CheckBox cbAllType;
        private TextBox txtSearch2;
        private Button btnSearch2;
        private Label label32;
        /// <summary>
        /// Single camera client used by every camera call (getuser, ConnectFace, adduser, upload,
        /// DeleteUser, Deletedall); menuConnect_Click sets its IP and cameraC, and getuser fills
        /// the getuserall array that the list builders split apart.
        /// </summary>
        private FaceReg face = new FaceReg();
        private string suggMsg = "";
        /// <summary>
        /// okok1 stays 1 and okok2 becomes 1 only when the load query for CIF712 machines returns
        /// null; FrmMachine_KeyDown compares the two, so for user types other than -1 the shortcut
        /// keys work only in that case.
        /// </summary>
        private int okok1 = 1;
        private int okok2 = 0;
        /// <summary>
        /// Scratch SQL text shared by every handler; each one overwrites it before use, and the
        /// download error message shows whatever statement it last held.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// Edit mode: empty while browsing, "add" or "edit" while the fields are editable; the key
        /// handlers and btnSave_Click branch on it.
        /// </summary>
        private string addedit = "";
        /// <summary>
        /// oldcode, oldname and oldip hold the machine row last entered in the grid; btnSave_Click
        /// compares them with the edited fields to skip duplicate checks on unchanged values and
        /// uses oldcode to target the row to update or delete.
        /// </summary>
        private string oldcode = "";
        private string oldname = "";
        private string oldip = "";
        /// <summary>
        /// Per-model capability flags read in the download handler; a 0 makes that loop skip
        /// fingerprint, card or face records respectively.
        /// </summary>
        private int fingerflg = 0, cardflg = 0, faceflg = 0;
        /// <summary>
        /// Copy of ut.autoDnFlg taken on load; connecting switches the auto-download timers off,
        /// and disconnect and form closing restore them from this value.
        /// </summary>
        private bool autoDnflg = false;
        /// <summary>
        /// SDK handle from the last successful FK_ConnectNet; the enroll handlers copy it back into
        /// FKAttendDLL.nCommHandleIndex before reading so they talk to that connection.
        /// </summary>
        private int nhMc = 0;
        /// <summary>
        /// Path of the photo for the camera user being saved, set by the browse button or by
        /// selecting a camera user whose photo file exists; button3_Click refuses to save while it
        /// is empty.
        /// </summary>
        private string part = "";
        /// <summary>
        /// True while the add panel is open from button6_Click; dataGridView1_RowEnter returns
        /// early then so a row change cannot overwrite the fields being typed.
        /// </summary>
        bool add = false;
        /// <summary>
        /// DataTable rebuilt from scratch by getdataG, getdatauser and Upload_Click; each call
        /// replaces the previous instance rather than adding to it.
        /// </summary>
        DataTable table = new DataTable();
        private IContainer components = null;

        /// <summary>
        /// Builds the controls first so that ut and every later handler find them created; no
        /// database access happens until the Load event.
        /// </summary>
        public Frmcamera712(Util u)
        {
            this.InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Reverses a string one character at a time, e.g. "1234" gives "4321"; an empty string
        /// skips the loop and returns "".
        /// </summary>
        string fromRight(string xs)
        {
            string xRes = "";
            for (int i = xs.Length - 1; i >= 0; i--)
            {
                xRes += xs.Substring(i,1);
            }
            return xRes;
        }

        /// <summary>
        /// Prepares the schema this form needs, then fills the controls; the order matters because
        /// the grid fill at the end fires gv_RowEnter, which expects the combo and fields to exist
        /// and be reset.
        /// </summary>
        private void FrmMachine_Load(object sender, EventArgs e)
        {
            // A null result is treated as "table missing": the table is created with a single row
            // holding c:\ as the photo folder and read back, so txtFolder has a value either way.
            // The folder later forms photo paths such as folder\enrollnumber.jpg.
            sql = "select location from ckelocation";
            DataTable pa = ut.getTable(sql, comTimeOut: 3000, noForm: false, insert: false);
            if (pa == null)
            {
                sql = "CREATE TABLE [dbo].[ckelocation]";
                sql += "([location] [nvarchar](50) NULL)";
                ut.Execute(sql);

                sql = "insert into ckelocation (location)";
                sql += "VALUES('c:\\') ";
                ut.Execute(sql);

                sql = "select location from ckelocation";
                pa = new DataTable();
                pa = ut.getTable(sql, comTimeOut: 3000, noForm: false, insert: false);
                txtFolder.Text = pa.Rows[0][0].ToString();
            }
            else
            {
                txtFolder.Text = pa.Rows[0][0].ToString();
            }

            // Same probe pattern for the result column: when selecting it from Machine or
            // Transcantime returns null, the column is added as nvarchar(10).
            sql = "select result from Machine";
            DataTable machineResult = ut.getTable(sql, comTimeOut: 3000, noForm: false, insert: false);
            if (machineResult == null)
            {
                sql = "ALTER TABLE Machine ADD  [result] nvarchar(10)";
                ut.Execute(sql);
            }

            sql = "select result from Transcantime";
            DataTable scanResult = ut.getTable(sql, comTimeOut: 3000, noForm: false, insert: false);
            if (scanResult == null)
            {
                sql = "ALTER  TABLE Transcantime  ADD  [result] nvarchar(10)";
                ut.Execute(sql);
            }

            // Keep the auto-download flag as it was on entry; connecting turns the timers off and
            // disconnect or closing turns them back to this value.
            autoDnflg = ut.autoDnFlg;
            Properties.Settings pj = new Properties.Settings();
            string key = pj.appkey.ToString();

            addedit = "";
            lbStatus.Text = "ไม่ได้เชื่อมต่อ";//"Disconnect";
            lbCaption.Text = "ข้อมูลเครื่องบันทึกเวลา";//"TimeAttendance Machine Database";
            // Fixed grid width, then the function panel is centred over it: with pnFunction 502
            // wide, Left = (625 - 502) / 2 = 61. pnSave is centred inside pnEdit: (480 - 189) / 2
            // + 18 = 163.
            gv.Width = 625;
            pnFunction.Left = (gv.Width - pnFunction.Width) / 2;
            pnSave.Left = (pnEdit.Width - pnSave.Width) / 2 + pnEdit.Left;

            // COL_LENGTH returns null only when the column is missing, so doorflg is added once
            // and later loads leave it alone.
            sql = "if COL_LENGTH('machinemodel','doorflg') is null ";
            sql += "begin ";
            sql += "alter table machinemodel add doorflg int default 0; ";
            sql += "end; ";
            ut.Execute(sql);

            // When model cif69s exists with faceflg "0" the model table is regenerated; an empty
            // result (model absent) has length 0 and does not trigger it.
            sql = "select faceflg from machinemodel where lower(modelcode)=N'cif69s'";
            string pp = ut.haveData(sql);
            if (pp.Length > 0 && pp == "0")
            {
                ut.genMachineModel();
            }

            // The model combo offers only CIF712-series models, with modelcode as both shown text
            // and value, so btnSave_Click reads the code from cbbModel.Text.
            sql = "select modelcode from machinemodel  where series = 'CIF712' order by modelcode";
            cbbModel.DataSource = ut.getTable(sql, comTimeOut: 3000, noForm: false, insert: false);
            cbbModel.BeginUpdate();
            cbbModel.DisplayMember = "modelcode";
            cbbModel.ValueMember = "modelcode";
            cbbModel.EndUpdate();

            // This list is only used as a test of whether any CIF712 machine exists; a null result
            // sets okok2 at the end of the method.
            sql = "select machineno,convert(varchar(50),machineno) +' '+ isnull(machinename,'')+' -> Series '+modelcode as machinename,isnull(snno,'') as snno ";
            sql += "from machine where series = 'CIF712' ";
            sql += " order by machineno";
            DataTable pd = ut.getTable(sql, comTimeOut: 3000, noForm: false, insert: false);
            // Lock the fields, clear them, then bind the grid; binding enters the first row and
            // refills the fields from it.
            enableTxt();
            clearTxt();
            getData("");
            tabAdd.SelectedIndex = 2;
            pnDataInsert.Visible = false;
            gv.Select();
            ut.changeLange(this);
            // Splitter placed 5 px right of the grid (625 + 5 = 630) and Panel1 fixed, so resizing
            // the window only grows the tab side.
            this.splitContainer1.SplitterDistance = this.gv.Width + 5;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            if (pd == null)
            {
                okok2 = 1;
            }
        }

        /// <summary>
        /// en 0 is browse mode: fields read-only, add/edit/delete panel shown, tab panel hidden,
        /// grid usable. Any other value is edit mode: fields editable, save panel shown and the
        /// grid disabled so no row change can refill the fields mid-edit.
        /// </summary>
        private void enableTxt(int en = 0)
        {
            if (en == 0)
            {
                txtCode.ReadOnly = true;
                txtName.ReadOnly = true;
                txtIP.ReadOnly = true;
                txtPort.ReadOnly = true;
                cbbModel.Enabled = false;
                pnFunction.Visible = true;
                pnTab.Visible = false;
                gv.Enabled = true;
            }
            else
            {
                txtCode.ReadOnly = false;
                txtName.ReadOnly = false;
                txtIP.ReadOnly = false;
                txtPort.ReadOnly = false;
                cbbModel.Enabled = true;
                pnFunction.Visible = false;
                pnSave.Visible = true;
                gv.Enabled = false;
            }
        }

        /// <summary>
        /// Wipes the machine fields and every enrollment list, hides the select buttons and the
        /// insert result panel; gv_RowEnter calls it first so nothing from the previous machine
        /// survives.
        /// </summary>
        private void clearTxt()
        {
            txtCode.Text = "";
            txtName.Text = "";
            txtIP.Text = "";
            txtPort.Text = "";
            cbbModel.Text = "";
            lbStatus.Text = "";
            txtSeachDownLoad.Text = "";
            clb.Items.Clear();
            lBox.Items.Clear();
            lBoxError.Items.Clear();
            btnSelAll.Visible = false;
            btnUnSelAll.Visible = false;
            pnDataInsert.Visible = false;
        }

        /// <summary>
        /// Rebinds the machine grid and, when oc is given, reselects the machine whose number
        /// matches it as text, e.g. after saving machine 5 with oldcode "5".
        /// </summary>
        private void getData(string oc = "")
        {
            // row_number numbers the rows 1..n in machine order; readface becomes bit 1 for any
            // nonzero faceflg (e.g. 2) and 0 for null or 0; the left join keeps machines whose
            // model is missing from machinemodel.
            sql = "select row_number() over (order by a.machineno) as item,a.machineno,a.machinename,a.modelcode,a.ip,a.port,case isnull(b.faceflg, 0) when 0 then convert(bit,0) else convert(bit,1) end as readface,isnull(dnsflg,0) as dnsflg ";
            sql += "from machine a left outer join machinemodel b ";
            sql += "on a.modelcode=b.modelcode where a.series is not null and  a.series = 'CIF712'  order by a.machineno";
            DataTable pd = ut.getTable(sql, comTimeOut: 3000, noForm: false, insert: false);
            gv.DataSource = pd;
            gvFormat();
            // Row search only runs when a code was given and the query returned a table; it stops
            // at the first match and makes that row current so gv_RowEnter fills the fields from
            // it.
            if (oc.Length > 0 && pd != null)
            {
                int count = gv.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    if (gv["machineno", i].Value.ToString() == oc)
                    {
                        gv.Rows[i].Selected = true;
                        gv.CurrentCell = gv.Rows[i].Cells["machineno"];
                        break;
                    }
                }
            }
            gv.Focus();
            gv.Select();
            if (pd != null)
            {
                pd.Dispose();
            }
            pd = null;
        }

        /// <summary>
        /// Sets headers and widths after each bind; ut.MachineQty2 is refreshed to the row count
        /// only when it is already nonzero, e.g. 3 becomes 4 with four rows, while 0 (set by an
        /// edit save) stays 0.
        /// </summary>
        private void gvFormat()
        {
            int count = gv.Rows.Count;
            if (ut.MachineQty2 != 0)
            {
                ut.MachineQty2 = count;
            }
            if (count > 0)
            {
                gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Header text follows ut.Language, and Tag keeps both texts as "thai:english" for
                // the same column.
                gv.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                gv.Columns["item"].Tag = "ลำดับ:Item";
                gv.Columns["item"].Width = 45;
                gv.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gv.Columns["machineno"].HeaderText = ut.Language == "th" ? "เครื่องที่" : "Machine";
                gv.Columns["machineno"].Tag = "เครื่องที่:Machine";
                gv.Columns["machineno"].Width = 50;
                gv.Columns["machineno"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gv.Columns["machinename"].HeaderText = ut.Language == "th" ? "ชื่อเครื่อง" : "Mac.Name";
                gv.Columns["machinename"].Tag = "ชื่อเครื่อง:Mac.Name";
                gv.Columns["machinename"].Width = 90;

                gv.Columns["modelcode"].HeaderText = ut.Language == "th" ? "รุ่น" : "Model";
                gv.Columns["modelcode"].Tag = "รุ่น:Model";
                gv.Columns["modelcode"].Width = 70;

                gv.Columns["ip"].HeaderText = "IP Address";
                gv.Columns["ip"].Width = 90;

                gv.Columns["port"].HeaderText = ut.Language == "th" ? "Port" : "Port";
                gv.Columns["port"].Tag = "Port:Port";
                gv.Columns["port"].Width = 50;
                gv.Columns["port"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        /// <summary>
        /// Enters add mode with a suggested machine number of the row count plus one across all
        /// series, e.g. 3 machines gives "4"; if that number is taken the duplicate check in
        /// btnSave_Click reports it.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            clearTxt();
            addedit = "add";
            lbCaption.Text = ut.Language == "th" ? "กำลังเพิ่มข้อมูล" : "Adding...";
            enableTxt(1);
            sql = "select COUNT(machineno) from machine";
            DataTable pb = ut.getTable(sql, comTimeOut: 3000, noForm: false, insert: false);
            int get = Convert.ToInt32(pb.Rows[0][0]);
            get++;
            txtCode.Text = get.ToString();
            txtPort.Text = "8899";
            txtIP.Text = "";
            txtCode.Focus();
        }

        /// <summary>
        /// Edit mode keeps the values gv_RowEnter loaded and needs at least one row; oldcode still
        /// points at the row being edited.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gv.Rows.Count > 0)
            {
                addedit = "edit";
                lbCaption.Text = (ut.Language == "th" ? "กำลังแก้ไขข้อมูล" : "Editing...");
                enableTxt(1);
                txtCode.Focus();
            }
        }

        /// <summary>
        /// Deletes by oldcode, the machine last entered in the grid, after confirming with the name
        /// shown in txtName, then reloads the grid without a selection.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (gv.Rows.Count > 0)
            {
                if (ut.confirm((ut.Language == "th" ? "คุณต้องการลบข้อมูลหรือไม่ [ " : "Do you want to delete? [ ")
                    + txtName.Text + " ]", ""))
                {
                    sql = "delete from machine where machineno=N'" + oldcode + "'";
                    ut.Execute(sql);
                    getData("");
                }
            }
        }

        /// <summary>
        /// Zeroes the shared enroll buffer and closes the SDK connection when one is open before
        /// closing the form; FormClosing then runs its own cleanup as well.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
            if (ut.MachineConected)
            {
                FKAttendDLL.FK_DisConnect(FKAttendDLL.nCommHandleIndex);
            }
            Close();
        }

        /// <summary>
        /// Returns to browse mode: disconnects, clears, resets the caption and reloads the grid
        /// with oldcode reselected, which after a successful save is the saved code.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            menuDisConnect_Click(sender, e);
            clearTxt();
            addedit = "";
            lbCaption.Text = ut.Language == "th" ? "ข้อมูลเครื่องบันทึกเวลา" : "Time Attendance Machines";
            enableTxt(0);
            getData(oldcode);
        }

        /// <summary>
        /// Validates, checks for duplicates, then inserts or updates one machine row. Required
        /// fields are checked in order (number, name, model, IP, port) and only the first empty one
        /// is reported and focused.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text;
            string name = txtName.Text;
            string ip = txtIP.Text;
            string port = txtPort.Text;
            string modelcode = cbbModel.Text;
            string autodown = "0";
            string dnsflg = "0";
            string smsg = "";
            string ssql = "";
            bool ck_ip = false;
            TextBox tb = null;
            bool isErr = false;
            if (code.Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนเลขที่เครื่องก่อนบันทึกข้อมูล" : "Please specify the machine number");
                txtCode.Focus();
            }
            else if (name.Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนชื่อเครื่องก่อนบันทึกข้อมูล" : "Please specify the name");
                txtName.Focus();
            }
            else if (modelcode.Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาเลือกรุ่นของเครื่องบันทึกเวลา" : "Please specify the model");
                cbbModel.Focus();
            }
            else if (ip.Length == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาป้อน IP Address ก่อนบันทึกข้อมูล" : "Please specify the Port Value before Save...");
                txtIP.Focus();
            }
            else if (port.Length == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาป้อนค่า Port ก่อนบันทึกข้อมูล" : "Please specify the Port Value before Save...");
                txtPort.Focus();
            }
            else if (isErr) {
                txtIP.Focus();
            }
            else
            {
                //chk Values
                int n;
                // Both number and port must parse as Int32: "12" passes, "12a" or a value above
                // 2147483647 throws, shows a message, focuses the field and leaves the method.
                try
                {
                    n = Convert.ToInt32(code);
                }
                catch
                {
                    ut.showMsg2(ut.Language == "th" ? "กรุณาป้อนค่าเลขที่เครื่อง ให้ถูกต้อง... ก่อนบันทึกข้อมูล"
                        : "The machine number is not corrected...\nChange the machine number value in the Time Attendance Machine, Please");
                    txtCode.Focus();
                    return;
                }

                try
                {
                    n = Convert.ToInt32(port);
                }
                catch
                {
                    ut.showMsg2(ut.Language == "th" ? "กรุณาป้อนค่า Port ให้ถูกต้อง... ก่อนบันทึกข้อมูล"
                        : "Input a correct Port Value, Please");
                    txtPort.Focus();
                    return;
                }

                // In add mode a row with this number means a duplicate; in edit mode it is a
                // duplicate only if the number was changed away from oldcode.
                sql = "select top 1 machineno,machinename from machine where machineno=N'" + code + "'";   //chk dup
                if (addedit == "edit")
                {
                    sql = "select top 1 machineno from machine where machineno=N'" + code + "'";
                }
                DataTable pb = ut.getTable(sql, comTimeOut: 3000, noForm: false, insert: false);
                if (addedit == "add")
                {
                    if (pb != null)
                    {
                        ck_ip = true;
                        smsg = ut.Language == "th" ?
                            "ข้อมูลซ้ำ...กรุณาป้อนข้อมูลใหม่" :
                            "Duplicate Data...";  //Tell User For Change
                        tb = txtCode;
                    }
                    else
                    {
                        // Add mode checks the IP only after the number is free, so at most one
                        // duplicate message is produced; a free IP builds the insert with series
                        // CIF712, empty password and serial, and auto-download and DNS flags 0.
                        sql = "select top 1 machineno from machine where ip=N'" + ip.Replace("'", "''") + "'";
                        pb = null;
                        pb = ut.getTable(sql, comTimeOut: 3000, noForm: false, insert: false);
                        if (pb != null)
                        {
                            ck_ip = true;
                            smsg = ut.Language == "th" ?
                                "ข้อมูล IP ซ้ำ...กรุณาป้อนข้อมูลใหม่" :
                                "Duplicate IP Address..., Please Change to an new value";  //Tell User For Change
                            tb = txtIP;
                        }
                        else
                        {
                            ssql = "insert into machine (machineno,machinename,ip,port,password,modelcode,autodownloadtype,snno,dnsflg,series) values ("
                                + code + ",N'" + name.Replace("'", "''") + "',N'" + ip.Replace("'", "''") + "',N'" + port + "',N'" + "',N'" + modelcode.Replace("'", "''") + "'," + autodown + ",N'',"
                                  + dnsflg + ", 'CIF712')";
                        }
                    }
                }
                else
                {
                    if (pb != null && oldcode != code)
                    {
                        ck_ip = true;
                        smsg = ut.Language == "th" ?
                            "เลขที่เครื่องซ้ำ...กรุณาป้อนข้อมูลใหม่" :
                            "Duplicate machine Number...";  //Tell User For Change
                        tb = txtCode;
                    }
                    // Edit-mode name and IP checks run only when no earlier duplicate was found
                    // and the value differs from what gv_RowEnter loaded, so saving an unchanged
                    // row never flags itself.
                    if (!ck_ip && oldname != name)  //chk not  same
                    {
                        sql = "select top 1 machinename from machine where machinename=N'" + name.Replace("'", "''") + "'";   //chk dup
                        pb = ut.getTable(sql, comTimeOut: 3000, noForm: false, insert: false);
                        if (pb != null)
                        {
                            ck_ip = true;
                            smsg = ut.Language == "th" ?
                                "ชื่อข้อมูลซ้ำ...กรุณาป้อนข้อมูลใหม่" :
                                "Duplicate Data...";  //Tell User For Change
                            tb = txtName;
                        }
                    }
                    if (!ck_ip && oldip != ip)    //chk not  same
                    {
                        sql = "select top 1 machinename from machine where ip=N'" + ip.Replace("'", "''") + "'";
                        pb = ut.getTable(sql, comTimeOut: 3000, noForm: false, insert: false);
                        if (pb != null)
                        {
                            ck_ip = true;
                            smsg = ut.Language == "th" ?
                                "ข้อมูล IP Address ซ้ำ... กรุณาป้อนข้อมูลใหม่" :
                                "Duplicate IP Address...";  //Tell User For Change
                            tb = txtIP;
                        }
                    }
                    // The update is built even when a duplicate was found; it only runs in the
                    // final branch when ck_ip is false, and its where clause uses oldcode so a
                    // changed number renames that row.
                    ssql = "update machine set machineno=N'" + code + "',machinename=N'" + name.Replace("'", "''") + "',ip=N'" + ip.Replace("'", "''")
                        + "',port=N'" + port + "',";
                    ssql += "password =N'',modelcode=N'" + modelcode.Replace("'", "''") + "',autodownloadtype=" + autodown
                        + ",dnsflg=" + dnsflg;
                    ssql += " where machineno=N'" + oldcode + "'";
                    // Edit saves reset MachineQty2 to 0, which gvFormat then leaves at 0, and
                    // store the photo folder before the duplicate result is examined.
                    ut.MachineQty2 = 0;
                    sql = "update ckelocation set location = '" + txtFolder.Text.Replace("'", "''") + "'";
                    ut.Execute(sql);
                }

                // Duplicate: show the message chosen above and focus the field that caused it.
                // Otherwise the statement runs, and only when Execute reports success is the
                // folder saved, oldcode moved to the new number and browse mode restored with that
                // row selected.
                if (ck_ip)
                {
                    ut.showMsg2(smsg);
                    tb.Focus();
                }
                else if (ut.Execute(ssql))
                {
                    sql = "update ckelocation set location = '" + txtFolder.Text.Replace("'", "''") + "'";
                    ut.Execute(sql);
                    oldcode = code;
                    btnCancel_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Maps a lower-case model code to a picture file under the program's icon folder, e.g.
        /// "cif69s" gives StartupPath\icon\CiF69S.jpg; any other code leaves the box empty.
        /// </summary>
        private void machineImg(PictureBox mp, string model = "")
        {
            string namPic = "";
            mp.Image = null;
            if (model == "ci100s")
            {
                namPic = "100S.JPG";
            }
            else if (model == "ci690s")
            {
                namPic = "690S.png";
            }
            else if (model == "ci680s")
            {
                namPic = "Ci680S.png";
            }
            else if (model == "cmif63")
            {
                namPic = "F63.png";
            }
            else if (model == "cmif65s")
            {
                namPic = "F65S.jpg";
            }
            else if (model == "cmi681s")
            {
                namPic = "681S.jpg";
            }
            else if (model == "cif69s")
            {
                namPic = "CiF69S.jpg";
            }
            else if (model == "cms f-208")
            {
                namPic = "Cms-f-208.jpg";
            }
            if (namPic.Length > 0)
            {
                mp.ImageLocation = Application.StartupPath + "\\icon\\" + namPic;
            }
            else
            {
                mp.Image = null;
            }
        }

        /// <summary>
        /// Fired on each grid row entry; clears the fields, then copies the row's number, name,
        /// model, IP and port into them and into oldcode, oldname and oldip. Row index -1 or an
        /// empty grid leaves the fields cleared.
        /// </summary>
        private void gv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            string lCode = "";
            string result = "0";
            string dnsflg = "0";
            clearTxt();
            if (gv.Rows.Count > 0)
            {
                if (e.RowIndex >= 0)
                {
                    oldcode = gv["machineno", e.RowIndex].Value.ToString();
                    txtCode.Text = oldcode;

                    oldname = gv["machinename", e.RowIndex].Value.ToString();
                    txtName.Text = oldname;

                    cbbModel.Text = gv["modelcode", e.RowIndex].Value.ToString();
                    lCode = gv["modelcode", e.RowIndex].Value.ToString().ToLower();
                    txtIP.Text = gv["ip", e.RowIndex].Value.ToString();
                    oldip = txtIP.Text;
                    txtPort.Text = gv["port", e.RowIndex].Value.ToString();
                    dnsflg = gv["dnsflg", e.RowIndex].Value.ToString();
                    sql = "select series from machinemodel where modelcode  = '" + cbbModel.Text.Replace("'", "''") + "' order by modelcode";
                    DataTable modelSeries = ut.getTable(sql, comTimeOut: 3000, noForm: false, insert: false);
                }
            }
        }

        /// <summary>
        /// KeyPreview is on, so this sees keys before the focused control. In add or edit mode
        /// Enter (13) moves to the next field by sending Tab and Esc (27) cancels; while browsing
        /// Esc closes the form.
        /// </summary>
        private void FrmMachine_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (addedit.Length > 0)
            {
                if (e.KeyChar == 13)
                {
                    SendKeys.Send("{tab}");
                }
                else if (e.KeyChar == 27)
                {
                    btnCancel_Click(sender, e);
                }
            }
            else
            {
                if (e.KeyChar == 27)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Shortcut keys. For user types other than -1 nothing happens unless okok1 equals okok2;
        /// then while browsing Esc closes (disconnecting first), F2 adds, F3 edits, F4 deletes and
        /// F12 regenerates models after a confirm, and in edit mode Esc cancels and F9 saves.
        /// </summary>
        private void FrmMachine_KeyDown(object sender, KeyEventArgs e)
        {
            if (ut.usertype != -1)
            {
                if (!(okok1 == okok2)) { return; }
            }

            if (addedit == "")
            {
                if (e.KeyData == Keys.Escape)
                {
                    if (ut.MachineConected)
                    {
                        Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                        FKAttendDLL.FK_DisConnect(FKAttendDLL.nCommHandleIndex);
                    }
                    Close();
                }
                else if (e.KeyData == Keys.F2) //Add
                {
                    btnAdd_Click(sender, e);
                }
                else if (e.KeyData == Keys.F3) //Edit
                {
                    btnEdit_Click(sender, e);
                }
                else if (e.KeyData == Keys.F4) //Del
                {
                    btnDel_Click(sender, e);
                }
                else if (e.KeyData == Keys.F12) //Gen
                {
                    if (ut.confirm(ut.Language == "th" ? "คุณต้องการให้ระบบสร้างรุ่นของเครื่องบันทึกเวลาใหม่หรือไม่ ?" :
                        "Do you want to allow system regenerate machine model ?"))
                    {
                        ut.genMachineModel();
                    }
                }
            }
            else
            {
                if (e.KeyData == Keys.Escape)
                {
                    btnCancel_Click(sender, e);
                }
                else if (e.KeyData == Keys.F9)  //SAVE
                {
                    btnSave_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Connects to the selected machine by one of two routes. When any machine row uses the
        /// chosen model, cameraC is forced to 0 and the camera route through FaceReg is taken;
        /// otherwise the route depends on the value cameraC already holds.
        /// </summary>
        private void menuConnect_Click(object sender, EventArgs e)
        {
            sql = "select series from machine where modelcode= '" + cbbModel.Text.Replace("'", "''") + "'";
            DataTable table = ut.getTable(sql, 3000, false, false);
            if (table != null && table.Rows.Count > 0)
            {
                face.cameraC = 0;
            }

            if (face.cameraC == 0)
            {
                // The camera is addressed as "ip:port" from the two text boxes; the user list is
                // loaded and the camera user grid built before ConnectFace is tried.
                face.IP = txtIP.Text + ":" + txtPort.Text; // the camera's port (was the HTTP default 80)
                face.getuser();
                paneladd.Visible = false;
                getdataG();

                // Auto-download timers are stopped during a manual session; menuDisConnect_Click
                // and form closing restore them from autoDnflg.
                ut.autoDnFlg = false;
                ut.timeAuto1.Enabled = ut.autoDnFlg;
                ut.timeAuto2.Enabled = ut.autoDnFlg;

                if (face.ConnectFace(txtIP.Text, 0))
                {
                    lbStatus.Text = ut.Language == "th" ? "เชื่อมต่อแล้ว" : "Connected";
                    ut.MachineConected = true;
                    splitContainer1.Tag = splitContainer1.Panel1.Width.ToString();
                    pnTab.Visible = true;
                    lbCaption.Text = ut.Language == "th" ? "ข้อมูลเครื่องบันทึกเวลา" : "Time Attendace Machines ";
                }
                else
                {
                    MessageBox.Show(ut.Language == "th" ? "ไม่สามารถเชื่อมต่อได้" : "Not Connect");
                    lbStatus.Text = ut.Language == "th" ? "ไม่สามารถเชื่อมต่อเครื่องได้" :
                        "Can not Connect";
                }
            }
            else
            {
                // SDK route: stop the timers and close any open SDK session first so the new
                // connection is the only one.
                ut.autoDnFlg = false;
                ut.timeAuto1.Enabled = ut.autoDnFlg;
                ut.timeAuto2.Enabled = ut.autoDnFlg;
                if (ut.MachineConected)
                {
                    Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                    FKAttendDLL.FK_DisConnect(ut.machineHandle);
                }

                // The UI thread sleeps 2 seconds while ut.delay runs on a worker that is then
                // aborted, so FK_ConnectNet is issued at least 2 seconds after the disconnect.
                System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(ut.delay));
                th.Start();
                System.Threading.Thread.Sleep(2000);
                th.Abort();


                string smsg = "";
                long ret = -1;

                string ipaddress = txtIP.Text.Trim();
                int uport = System.Convert.ToInt32(txtPort.Text);
                int timeout = 5000;
                int sComKey = 0;
                string smNo = txtCode.Text.Trim();
                // The machine number comes from txtCode and must parse through FKAttendDLL.GetInt;
                // the call uses a 5000 ms timeout and comm key 0.
                int machineNo = (int)FKAttendDLL.GetInt(smNo);
                int licens = 1261;
                lbStatus.Text = ut.Language == "th" ? "กำลังเชื่อมต่อ..." : "Connecting...";
                Application.DoEvents();
                FKAttendDLL.nCommHandleIndex = FKAttendDLL.FK_ConnectNet(machineNo, ipaddress, uport, timeout, sComKey, 0, licens);
                // A positive handle means success: it is kept in nhMc, the machine number in
                // ut.machineHandle, and the serial number read from the device is written to that
                // machine's snno before the device counts are read.
                if (FKAttendDLL.nCommHandleIndex > 0)
                {
                    nhMc = FKAttendDLL.nCommHandleIndex;
                    ut.machineHandle = machineNo;
                    smsg = "";
                    ret = FKAttendDLL.FK_GetProductData(FKAttendDLL.nCommHandleIndex, (int)DEVICE_PIN_NUM.SN, ref smsg);
                    if (ret == (int)RESULT.RESULT.SUCCESS)
                    {
                        ut.Execute("update machine set snno = N'" + smsg.Replace("'", "''") + "' where machineno = " + machineNo);
                    }
                    lbStatus.Text = (ut.Language == "th" ? "เชื่อมต่อแล้ว" : "Connected");
                    ut.MachineConected = true;
                    splitContainer1.Tag = splitContainer1.Panel1.Width.ToString();
                    pnTab.Visible = true;
                    getMachineInfo();
                    lbCaption.Text = (ut.Language == "th" ? "ข้อมูลเครื่องบันทึกเวลา" : "Time Attendace Machines ");
                }
                else
                {
                    // On failure the returned handle value is the error code, so it is passed to
                    // ReturnResultPrint for the warning text.
                    ret = (int)FKAttendDLL.nCommHandleIndex;
                    lbStatus.Text = (ut.Language == "th" ? "ไม่สามารถเชื่อมต่อเครื่องได้" : "Can not Connect");
                    MessageBox.Show(FKAttendDLL.ReturnResultPrint(ret), "error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// Closes the SDK session and hides the tabs only when connected; the auto-download timers
        /// are restored from autoDnflg in every case, even when nothing was connected.
        /// </summary>
        private void menuDisConnect_Click(object sender, EventArgs e)
        {
            if (ut.MachineConected)
            {
                Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                FKAttendDLL.FK_DisConnect(FKAttendDLL.nCommHandleIndex);
                gv.Visible = true;
                lbStatus.Text = (ut.Language == "th" ? "ตัดการเชื่อมต่อแล้ว" : "Disconnected");
                ut.MachineConected = false;
                ut.machineHandle = 0;
                pnTab.Visible = false;
                lbCaption.Text = ut.Language == "th" ? "ข้อมูลเครื่องบันทึกเวลา" : "Time Attendance Machines";
                txtSeachDownLoad.Text = "";
                gv.Focus();

            }
            ut.autoDnFlg = autoDnflg;
            ut.timeAuto1.Enabled = ut.autoDnFlg;
            ut.timeAuto2.Enabled = ut.autoDnFlg;
        }

        /// <summary>
        /// With timer1 at 999 ms, the status label blinks about once per second while ut.processing
        /// is true and stays visible otherwise.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (ut.processing)
            {
                lbStatus.Visible = !lbStatus.Visible;
            }
            else
            {
                lbStatus.Visible = true;
            }
        }

        /// <summary>
        /// Reads the device clock into dt through the open handle and shows only the SDK result
        /// text for the call.
        /// </summary>
        private void btnRecvTime_Click(object sender, EventArgs e)
        {
            int iRet = 0;
            DateTime dt = DateTime.Now;
            iRet = FKAttendDLL.FK_GetDeviceTime(FKAttendDLL.nCommHandleIndex, ref dt);
            lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
        }

        /// <summary>
        /// Queries the device number and the user, manager, fingerprint, password, card, face and
        /// log counts. Only return codes are used: each failing call writes its error text to
        /// lbStatus, and a success on the last call (ATTLOG_AMOUNT) replaces that with the success
        /// text, e.g. a failure on FP_AMOUNT followed by successes ends on success.
        /// </summary>
        private void getMachineInfo()
        {
            if (ut.MachineConected)
            {
                int iRet = 0;
                lbStatus.Text = ut.Language == "th" ? "กำลังทำงาน..." : "Working...";
                Application.DoEvents();
                string sdwSerialNumber = "";
                iRet = FKAttendDLL.FK_GetProductData(1, 4, ref sdwSerialNumber);

                int iDeviceNumber = 0;
                iRet = FKAttendDLL.FK_GetDeviceInfo(FKAttendDLL.nCommHandleIndex, (int)DEVICE_SETTINGS_MAIN.DEVICE_NUMBER, ref iDeviceNumber);
                if (iRet != 1)
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }

                int ivalue = 0;
                iRet = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, (int)DEVICE_SETTINGS_EXT.USER_AMOUNT, ref ivalue);
                if (iRet != 1)
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }

                iRet = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, (int)DEVICE_SETTINGS_EXT.MANAGER_AMOUNT, ref ivalue);
                if (iRet != 1)
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }

                iRet = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, (int)DEVICE_SETTINGS_EXT.FP_AMOUNT, ref ivalue);
                if (iRet != 1)
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }

                iRet = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, (int)DEVICE_SETTINGS_EXT.PASSWORD_AMOUNT, ref ivalue);
                if (iRet != 1)
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }

                iRet = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, (int)DEVICE_SETTINGS_EXT.RFCARD_AMOUNT, ref ivalue);
                if (iRet != 1)
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }

                iRet = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, (int)DEVICE_SETTINGS_EXT.FACE_AMOUNT, ref ivalue);
                if (iRet != 1)
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }

                iRet = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, (int)DEVICE_SETTINGS_EXT.ATTLOG_AMOUNT, ref ivalue);
                if (iRet != 1)
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }

                if (iRet == 1)
                {
                    lbStatus.Text = ut.Language == "th" ? "อ่านค่าสำเร็จ" : "Read success";
                }

            }

        }

        /// <summary>
        /// Powers the device off after a confirm; exceptions from the SDK call are swallowed so the
        /// form stays open.
        /// </summary>
        private void menuPowerOff_Click(object sender, EventArgs e)
        {
            if (ut.confirm(ut.Language == "th" ? "คุณต้องการปิดเครื่องบันทึกเวลาหรือไม่" : "Do yu want to turn off"))
            {
                lbStatus.Text = ut.Language == "th" ? "กำลังปิดเครื่อง" : "Turning off";
                Application.DoEvents();

                try
                {
                    int iRet = FKAttendDLL.FK_PowerOffDevice(FKAttendDLL.nCommHandleIndex);
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                    Application.DoEvents();
                }
                catch { }
            }
        }

        /// <summary>
        /// Sends the power-on command through the current handle and clears the status without
        /// showing the result.
        /// </summary>
        private void menuPowerON_Click(object sender, EventArgs e)
        {
            lbStatus.Text = ut.Language == "th" ? "กำลังเปิดเครื่อง" : "Turning On";
            Application.DoEvents();
            FKAttendDLL.FK_PowerOnAllDevice(FKAttendDLL.nCommHandleIndex);
            lbStatus.Text = "";
        }

        private void bntGetInfo_Click(object sender, EventArgs e)
        {
            getMachineInfo();
        }

        /// <summary>
        /// Same cleanup as btnExit, plus the 2-second delay thread and restoring the auto-download
        /// timers from autoDnflg.
        /// </summary>
        private void FrmMachine_FormClosing(object sender, FormClosingEventArgs e)
        {
            Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
            if (ut.MachineConected)
            {
                FKAttendDLL.FK_DisConnect(FKAttendDLL.nCommHandleIndex);
            }

            Thread th = new Thread(new ThreadStart(ut.delay));
            th.Start();
            Thread.Sleep(2000);
            th.Abort();

            ut.autoDnFlg = autoDnflg;
            ut.timeAuto1.Enabled = ut.autoDnFlg;
            ut.timeAuto2.Enabled = ut.autoDnFlg;
        }

        private void btnShowPassword_MouseDown(object sender, MouseEventArgs e)
        {
            Application.DoEvents();
        }

        private void btnShowPassword_MouseUp(object sender, MouseEventArgs e)
        {
            Application.DoEvents();
        }

        /// <summary>
        /// Accepts digits only; unlike the code and port boxes, backspace is rejected too.
        /// </summary>
        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar);
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            menuDisConnect_Click(sender, e);
        }

        /// <summary>
        /// Fills clb with the users on the connected machine. Camera route: each non-empty
        /// getuserall entry is split on ':' and '"', and positions 23, 18 and 4 of that split give
        /// the shown columns, so a change in the camera's text layout shifts them; u numbers only
        /// non-empty entries, e.g. ["a","","b"] gives 1 and 2.
        /// </summary>
        private void btnGetEnrollinfo_Click(object sender, EventArgs e)
        {
            txtSeachDownLoad.Text = "";
            pnDataInsert.Visible = false;
            clb.Items.Clear();
            btnSelAll.Visible = false;
            btnUnSelAll.Visible = false;

            int iRet = 0;

            string sdwEnrollNumber = "";

            uint idwTMPData = 0;
            int iPrivilege = 0;
            int iValue = 0;
            if (face.cameraC == 0)
            {
                int u = 0;
                face.getuser();
                if (face.getuserall.Length != 0)
                {
                    lbHeader.Text = ut.Language == "th" ? "    ลำดับ     เลขที่พนง.    ชื่อผู้ใช้    เลข ID ผู้ใช้ในเครื่อง      " : " number   Enroll#    Username    number ID";
                    for (int i = 0; i < face.getuserall.Length; i++)
                    {
                        if (face.getuserall[i] != "")
                        {
                            u++;
                            string[] userFields = face.getuserall[i].Split(new char[] { ':', '\"' });
                            string pinno = userFields[4];
                            string id = userFields[23];
                            clb.Items.Add("  " + u + "           " + userFields[23] + "             " + userFields[18] + "          " + userFields[4]);
                            clb.TopIndex = clb.Items.Count - 1;
                            lbStatus.Text = "ดึงข้อมูลสำเร็จ";
                            btnSelAll.Visible = true;
                            btnUnSelAll.Visible = true;
                            ut.processing = true;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(ut.Language == "th" ? "ไม่มีข้อมูลผู้ใช้" : "No User");
                }
            }
            else
            {
                lbHeader.Text = ut.Language == "th" ? "    เลขที่พนง.     ประเภทข้อมูล     ประเภทผู้ใช้         ใช้งาน   บัตร#" : "    Enroll#         Data Type       User Type       Acitve    Card#";

                // SDK route: restore the saved handle, refresh the device counts, then
                // FK_ReadAllUserID prepares the user list that the loop below reads one record at
                // a time.
                FKAttendDLL.nCommHandleIndex = nhMc;
                getMachineInfo();
                lbStatus.Text = ut.Language == "th" ? "กำลังดึงข้อมูล..." : "Processing";
                Application.DoEvents();

                iRet = FKAttendDLL.FK_ReadAllUserID(FKAttendDLL.nCommHandleIndex);
                if (iRet != 1)
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }
                else
                {
                    timer1.Enabled = true;
                    ut.processing = true;
                    int fngFlg = 0;
                    int idwBackupNumber = 0;
                    string bkn = "";
                    int enbflg = 0;
                    byte[] MessageInfo;
                    int cnt = 0;
                    string bc = "       :       ";
                    int sType = 0;
                    // sType stays 0 in this method, so the numeric-ID call is used and the ID is
                    // turned into text. NO_ENROLLDATA ends the loop as success (iRet set to 1);
                    // any other non-1 code ends it as an error.
                    while (true)
                    {
                        if (sType == 1)
                        {
                            iRet = FKAttendDLL.FK_GetAllUserID_StringID(FKAttendDLL.nCommHandleIndex, ref sdwEnrollNumber, ref idwBackupNumber, ref iPrivilege, ref iValue);
                        }
                        else
                        {
                            iRet = FKAttendDLL.FK_GetAllUserID(FKAttendDLL.nCommHandleIndex, ref idwTMPData, ref idwBackupNumber, ref iPrivilege, ref iValue);

                            if (iRet == 1)
                            {
                                sdwEnrollNumber = idwTMPData.ToString();
                            }
                        }

                        if ((iRet == 1) || (iRet == (int)RESULT.RESULT.NO_ENROLLDATA))
                        {
                            if (iRet == (int)RESULT.RESULT.NO_ENROLLDATA)
                            {
                                iRet = 1;
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                        // Card records fetch their enroll data into the shared buffer and convert
                        // it with ut.getFpData; text past the first 8 characters is the card
                        // number, e.g. a 14-character string leaves its last 6 characters,
                        // trimmed.
                        if (idwBackupNumber == (int)RESULT.ENUM_BACKUPNUMBER.RFIDCARD)
                        {
                            enbflg = 0;
                            Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                            if (sType == 1)
                            {
                                fngFlg = FKAttendDLL.FK_GetEnrollData_StringID(FKAttendDLL.nCommHandleIndex, sdwEnrollNumber, idwBackupNumber, ref iPrivilege, ut.mbytCurEnrollData, ref enbflg);
                            }
                            else
                            {
                                fngFlg = FKAttendDLL.FK_GetEnrollData(FKAttendDLL.nCommHandleIndex, idwTMPData, idwBackupNumber, ref iPrivilege, ut.mbytCurEnrollData, ref enbflg);
                            }
                            MessageInfo = ut.getFpData(idwBackupNumber);
                            bkn = "";
                            bkn = FKAttendDLL.ByteArrayUtf8ToString(MessageInfo);
                            if (bkn.Length > 8)
                            {
                                bkn = bkn.Substring(8).Trim();
                            }
                        }
                        cnt++;
                        // Each line is enroll number padded to 5, data type, Admin or User, E or D
                        // and card, joined by ':' separators; the download handler splits on ':'
                        // and expects at least 4 parts.
                        clb.Items.Add("    " + (sdwEnrollNumber.PadLeft(5, ' ') + bc + ut.FuncStringFromBackupNumber(idwBackupNumber).Trim()
                            + bc + (iPrivilege == 1 ? "Admin" : "User") + bc + (iValue == 1 ? "E" : "D")
                            + "  : " + bkn));
                        clb.TopIndex = clb.Items.Count - 1;
                        Application.DoEvents();
                    }

                    if (iRet == 1)
                    {
                        lbStatus.Text = "ดึงข้อมูลสำเร็จ";
                        btnSelAll.Visible = true;
                        btnUnSelAll.Visible = true;
                        //chk if already has in database
                        btnSelAll_Click(sender, e);
                        // Sorting and then copying from last to first leaves the items in
                        // descending text order. Clear and AddRange drop the checks set by
                        // btnSelAll_Click, so after the next loop only lines whose number has no
                        // active student row are checked; exceptions leave the list as it stands.
                        try
                        {
                            clb.Sorted = true;
                            string[] srt = new string[clb.Items.Count];
                            string chkenroll = "";
                            int icnt = clb.Items.Count;
                            int idn = 0;
                            for (int i = icnt - 1; i >= 0; i--)
                            {
                                srt[idn] = clb.Items[i].ToString();
                                idn++;
                            }
                            clb.Sorted = false;
                            clb.Items.Clear();
                            clb.Items.AddRange(srt);
                            idn = 0;
                            foreach (string lstr in clb.Items)
                            {
                                chkenroll = lstr.Split(new char[] { ':' })[0];
                                sql = "select enrollnumber from student where enrollnumber=N'" + chkenroll.Replace("'", "''") + "' and active=1";
                                if (ut.haveData(sql).Length == 0)
                                {
                                    clb.SetItemChecked(idn, true);
                                }
                                idn++;
                            }
                        }
                        catch (Exception)
                        {

                        }
                        clb.Select();
                        clb.Focus();
                    }
                    else
                    {
                        lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                    }
                    ut.processing = false;
                }
                Application.DoEvents();
            }
            timer1.Enabled = false;
        }

        /// <summary>
        /// Checks every line and focuses the list; btnGetEnrollinfo_Click calls it before its own
        /// check pass.
        /// </summary>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clb.Items.Count; i++)
            {
                clb.SetItemChecked(i, true);
            }
            clb.Select();
            clb.Focus();
        }

        private void btnUnSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clb.Items.Count; i++)
            {
                clb.SetItemChecked(i, false);
            }
            clb.Select();
        }

        /// <summary>
        /// Downloads the checked lines from the device into the database. Nothing happens without
        /// prior listing or without at least one checked line.
        /// </summary>
        private void btnDownloadEnrallinfo_Click(object sender, EventArgs e)
        {
            txtSeachDownLoad.Text = "";
            lBox.Items.Clear();
            int iRet = 0;
            int idx = clb.Items.Count;
            int upload = 0, fpCnt = 0, cardCnt = 0, faceCnt = 0, pwCnt = 0, iFlag = 1;
            if (idx == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "คุณยังไม่ได้สอบถามข้อมูลผู้ใช้จากเครื่องบันทึกเวลา"
                    : "Please inquiery enroll detail from Time Attendance Machine First");
            }
            else
            {
                idx = 0;
                foreach (string lstr in clb.CheckedItems)
                {
                    idx++;
                }
                if (idx == 0)
                {
                    ut.showMsg(ut.Language == "th" ? "คุณยังไม่ได้เลือกรายการที่ต้องการจะดาวน์โหลด" :
                        "Please selecte data that you want from the list");
                    return;
                }

                ut.processing = true;
                lbStatus.Text = ut.Language == "th" ? "กำลังดึงข้อมูล..." : "Processing...";
                Application.DoEvents();

                FKAttendDLL.nCommHandleIndex = nhMc;
                // Model capability flags come from machinemodel for the chosen model; TryParse
                // leaves 0 for an empty or non-numeric result, which makes the loop skip that data
                // type.
                int.TryParse(ut.haveData("select fingerflg from machinemodel where modelcode=N'" + cbbModel.Text.Replace("'", "''") + "'"), out fingerflg);
                int.TryParse(ut.haveData("select cardflg from machinemodel where modelcode=N'" + cbbModel.Text.Replace("'", "''") + "'"), out cardflg);
                int.TryParse(ut.haveData("select faceflg from machinemodel where modelcode=N'" + cbbModel.Text.Replace("'", "''") + "'"), out faceflg);
                // iFlag 0 selects the numeric-ID SDK calls below; FK_ReadAllUserID must succeed
                // before any enroll data is read.
                iFlag = 0;  // byEnrollNumber    
                iRet = FKAttendDLL.FK_ReadAllUserID(FKAttendDLL.nCommHandleIndex);
                if (iRet != 1)
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }
                else
                {
                    timer1.Enabled = true;
                    pnDataInsert.Visible = true;
                    lBox.Items.Clear();
                    lBox.Items.Add("---------------------------------------------------------------------------");
                    if (ut.Language == "th")
                    {
                        lBox.Items.Add("เลขที่พนง.     ประเภทข้อมูล     ประเภทผู้ใช้     ใช้งาน");
                    }
                    else
                    {
                        lBox.Items.Add("Enroll#      Data Type     User Type    Active");
                    }
                    lBox.Items.Add("---------------------------------------------------------------------------");

                    string enbNumber = "";
                    string enf = "";
                    uint idwTMPData = 0;
                    int idwBackupNumber = 0;
                    string dataType = "";
                    int iPrivilege = 0;
                    int pwdata = 0;
                    byte[] MessageInfo;
                    byte[] picture = new byte[0];
                    string netMsg;
                    string msg = "";

                    Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                    foreach (string lstr in clb.CheckedItems)
                    {
                        // A line such as "12 : type : User : E : card" splits into 5 parts; fewer
                        // than 4 parts means the list did not come from the SDK listing, so the
                        // loop stops with a message.
                        string[] xEnroll = lstr.Split(new char[] { ':' });
                        if (xEnroll.Length < 4)
                        {
                            pnDataInsert.Visible = false;
                            lBox.Items.Clear();
                            ut.showMsg2(ut.Language == "th" ? "คุณยังไม่ได้สอบถามข้อมูลผู้ใช้จากเครื่องบันทึกเวลา" :
                    "Please inquiery enroll detail from Time Attendance Machine First");
                            break;
                        }
                        enf = lstr.Split(new char[] { ':' })[0].Trim();
                        dataType = lstr.Split(new char[] { ':' })[1].Trim();
                        if ((enf != null) && (enf.Length > 0))
                        {
                            iPrivilege = 0;
                            pwdata = 0;

                            enf = enf.Trim();
                            try
                            {
                                idwTMPData = Convert.ToUInt32(enf);
                                // ut.nBackupNumber turns the data-type text back into a backup
                                // number; 0 to 9 are fingerprints, and card and face use their own
                                // enum values.
                                idwBackupNumber = (int)ut.nBackupNumber(dataType);
                                enbNumber = "";
                                if ((idwBackupNumber >= 0) && (idwBackupNumber <= 9))
                                {
                                    if (fingerflg == 0)
                                    {
                                        continue;
                                    }
                                }
                                else if (idwBackupNumber == (int)RESULT.ENUM_BACKUPNUMBER.RFIDCARD)
                                {
                                    if (cardflg == 0)
                                    {
                                        continue;
                                    }
                                }
                                else if (idwBackupNumber == (int)RESULT.ENUM_BACKUPNUMBER.FACE)
                                {
                                    if (faceflg == 0)
                                    {
                                        continue;
                                    }
                                }

                                if (iFlag == 1)
                                {
                                    iRet = FKAttendDLL.FK_GetEnrollData_StringID(FKAttendDLL.nCommHandleIndex, enf, idwBackupNumber, ref iPrivilege, ut.mbytCurEnrollData, ref pwdata);
                                }
                                else
                                {
                                    iRet = FKAttendDLL.FK_GetEnrollData(FKAttendDLL.nCommHandleIndex, idwTMPData, idwBackupNumber, ref iPrivilege, ut.mbytCurEnrollData, ref pwdata);
                                }

                                // After a successful read the student row is created with code and
                                // name both set to the enroll number and the card text, or only
                                // its card number is updated if the row exists.
                                if (iRet == (int)RESULT.RESULT.SUCCESS)
                                {
                                    MessageInfo = ut.getFpData(idwBackupNumber);
                                    netMsg = "";
                                    if (idwBackupNumber == (int)RESULT.ENUM_BACKUPNUMBER.RFIDCARD)
                                    {
                                        netMsg = FKAttendDLL.ByteArrayUtf8ToString(MessageInfo);
                                        if (netMsg.Length > 8)
                                        {
                                            netMsg = netMsg.Substring(8).Trim();
                                        }
                                    }
                                    if (enbNumber.Length == 0)
                                    {
                                        enbNumber = enf;
                                    }
                                    sql = "select enrollnumber from student where enrollnumber=" + idwTMPData;
                                    if (ut.haveData(sql).Length == 0)
                                    {
                                        sql = "insert into student (studentcode,enrollnumber,studentname,cardno) values (";
                                        sql += "N'" + idwTMPData.ToString() + "'," + idwTMPData + ",N'" + enbNumber.Replace("'", "''") + "',N'" + netMsg.Replace("'", "''") + "'";
                                        sql += ")";
                                        ut.Execute(sql);
                                    }
                                    else
                                    {
                                        sql = "update student set cardno=N'" + netMsg.Replace("'", "''") + "' where enrollnumber=" + idwTMPData;
                                        ut.Execute(sql);
                                    }
                                    //Image
                                    picture = new byte[0];
                                    // Face photos are read in two calls: the first with an empty
                                    // buffer returns the size in kcnt, the second fills a buffer
                                    // of exactly that size. For non-face records picture stays an
                                    // empty array.
                                    if (idwBackupNumber == (int)RESULT.ENUM_BACKUPNUMBER.FACE)
                                    {
                                        msg = "";
                                        int kcnt = 0;
                                        iRet = FKAttendDLL.FK_GetEnrollPhoto(FKAttendDLL.nCommHandleIndex, idwTMPData, picture, ref kcnt);
                                        if (iRet == (int)RESULT.RESULT.SUCCESS)
                                        {
                                            picture = new byte[kcnt];
                                            iRet = FKAttendDLL.FK_GetEnrollPhoto(FKAttendDLL.nCommHandleIndex, idwTMPData, picture, ref kcnt);
                                            if (iRet == (int)RESULT.RESULT.SUCCESS)
                                            {
                                                object xpicture = new System.Runtime.InteropServices.VariantWrapper(picture);
                                                MemoryStream ms = new MemoryStream(picture);
                                                ms.Dispose();
                                            }
                                        }
                                        else
                                        {
                                            lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                                            msg = ut.Language == "th" ? "     โหลดภาพไม่ได้" : "     Load photo fail";
                                        }
                                    }
                                    // studentmachine is keyed by enroll number, machine number
                                    // (txtCode) and backup number; the insert includes the face
                                    // column only when the model's faceflg is 1, while the update
                                    // sets it every time.
                                    sql = "select enrollnumber from studentmachine where enrollnumber=" + idwTMPData + " and machineno=" + txtCode.Text.Trim() + " and fingerno=" + idwBackupNumber;
                                    if (ut.haveData(sql).Length == 0)
                                    {
                                        sql = "insert into studentmachine (enrollnumber,machineno,fingerno,privilege,password,fpdata";
                                        if (faceflg == 1)
                                        {
                                            sql += ",face";
                                        }
                                        sql += ") values (";
                                        sql += idwTMPData + "," + txtCode.Text.Trim() + "," + idwBackupNumber + "," + iPrivilege + "," + pwdata + ",@fpda";
                                        if (faceflg == 1)
                                        {
                                            sql += ",@face";
                                        }
                                        sql += ")";
                                    }
                                    else
                                    {
                                        sql = "update studentmachine set privilege=" + iPrivilege + ",password=" + pwdata;
                                        sql += ",fpdata=@fpda,face=@face";
                                        sql += " where enrollnumber=" + idwTMPData + " and machineno=" + txtCode.Text.Trim() + " and fingerno=" + idwBackupNumber;
                                    }

                                    // Template and photo go in as parameters; on success the line
                                    // is logged and counted by the words Fp, Card, Face or Pass in
                                    // its text, on failure it goes to lBoxError with a header
                                    // added once, and the connection from ut.Con() is closed
                                    // either way.
                                    using (SqlCommand cm = new SqlCommand(sql, ut.Con()))
                                    {
                                        cm.Parameters.AddWithValue("@fpda", MessageInfo);
                                        cm.Parameters.AddWithValue("@face", picture);
                                        try
                                        {
                                            cm.ExecuteNonQuery();
                                            lBox.Items.Add(lstr + msg);
                                            lBox.TopIndex = lBox.Items.Count - 1;
                                            upload++;
                                            if (lstr.Contains("Fp"))
                                            {
                                                fpCnt++;
                                            }
                                            if (lstr.Contains("Card"))
                                            {
                                                cardCnt++;
                                            }
                                            if (lstr.Contains("Face"))
                                            {
                                                faceCnt++;
                                            }
                                            if (lstr.Contains("Pass"))
                                            {
                                                pwCnt++;
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            ut.showMsg(ex.ToString() + "\n" + sql);
                                            if (lBoxError.Items.Count == 0)
                                            {
                                                lBoxError.Items.Add("---------------------------------------------------------------------------");
                                                if (ut.Language == "th")
                                                {
                                                    lBoxError.Items.Add("เลขที่พนง.     ประเภทข้อมูล     ประเภทผู้ใช้     ใช้งาน");
                                                    lBoxError.Items.Add("Enroll#      Data Type     User Type    Active");
                                                }
                                                lBoxError.Items.Add("---------------------------------------------------------------------------");
                                            }
                                            lBoxError.Items.Add(lstr);
                                            lBoxError.TopIndex = lBoxError.Items.Count - 1;
                                        }
                                        finally
                                        {
                                            cm.Connection.Close();
                                        }
                                    }

                                }
                                else
                                {
                                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                                }
                                Application.DoEvents();
                            }
                            catch (Exception ex)
                            {
                                ut.showMsg2(ex.ToString() + "\n" + enf);
                            }
                        }
                    }
                    lBox.Items.Add("---------------------------------------------------------------------------");
                    // Summary, e.g. 5 checked lines with 2 skipped by model flags and 3 stored
                    // gives "Selected : 5, Inserted : 3".
                    lBox.Items.Add("Selected : " + idx + ", Inserted : " + upload + ", Fp : " + fpCnt + ",Pass : " + pwCnt + ", Card : " + cardCnt + ", Face : " + faceCnt);
                    lBox.Items.Add("---------------------------------------------------------------------------");
                    lbStatus.Text = ut.Language == "th" ? "ดาวน์โหลดสำเร็จ" : "Finished";
                }
                ut.processing = false;
            }
            timer1.Enabled = false;
        }

        /// <summary>
        /// Selects the first list line containing the typed text as a substring, e.g. "12" also
        /// matches a line for 112; later matches are not selected.
        /// </summary>
        private void txtSeachDownLoad_TextChanged(object sender, EventArgs e)
        {
            string gs = txtSeachDownLoad.Text.ToString().Trim();
            if (gs.Length > 0)
            {
                if (clb.Items.Count > 0)
                {
                    int cnt = 0;
                    foreach (string lstr in clb.Items)
                    {
                        if (lstr.Contains(gs))
                        {
                            clb.SetSelected(cnt, true);
                            break;
                        }
                        cnt++;
                    }
                }
            }
        }

        /// <summary>
        /// Digits and backspace (8) only; btnSave_Click still parses the value, since pasted text
        /// bypasses this filter.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8);
        }

        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8);
        }

        /// <summary>
        /// Disconnects first, then opens the delete dialog modally with the machine number in Tag
        /// and disposes it on return.
        /// </summary>
        private void btnDelOneUser_Click(object sender, EventArgs e)
        {
            menuDisConnect_Click(sender, e);
            FrmDelRegister x = new FrmDelRegister(ut);
            x.Tag = txtCode.Text;
            x.ShowDialog();
            x.Dispose();
        }

        private void btnSearch1_Click(object sender, EventArgs e)
        {
            txtSeachDownLoad.Text = "";
            txtSeachDownLoad.Focus();
        }

        private void btnEdit2_Click(object sender, EventArgs e)
        {
            btnEdit_Click(sender, e);
        }

        /// <summary>
        /// Opens the card upload dialog with "ip:port" in its Tag.
        /// </summary>
        private void btnUploadCard_Click(object sender, EventArgs e)
        {
            FrmUploadCard x = new FrmUploadCard(ut);
            x.Tag = txtIP.Text + ":" + txtPort.Text;
            x.ShowDialog();
            x.Dispose();
        }

        /// <summary>
        /// On Enter the text is normalized by ut.getCardNumber and the caret moved to the end.
        /// Numeric values above Int32.MaxValue are mapped to their signed 32-bit form (minus 2^32),
        /// e.g. 3000000000 becomes -1294967296, before the same substring search; non-numeric text
        /// is not searched here.
        /// </summary>
        private void txtSeachDownLoad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtSeachDownLoad.Text = ut.getCardNumber(txtSeachDownLoad.Text);
                if (txtSeachDownLoad.TextLength > 0)
                {
                    txtSeachDownLoad.SelectionStart = txtSeachDownLoad.TextLength;
                }
                string gs = txtSeachDownLoad.Text.ToString().Trim();
                if (FKAttendDLL.IsNumeric(gs))
                {
                    long ig = Convert.ToInt64(gs);
                    if (ig > 2147483647)
                    {
                        ig = ig - 4294967295 - 1;
                        gs = ig.ToString();
                    }
                    if (gs.Length > 0)
                    {
                        if (clb.Items.Count > 0)
                        {
                            int cnt = 0;
                            foreach (string lstr in clb.Items)
                            {
                                if (lstr.Contains(gs))
                                {
                                    clb.SetSelected(cnt, true);
                                    break;
                                }
                                cnt++;
                            }
                        }
                    }
                }
            }
        }

        private void txttype_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Browse for a photo; the chosen path goes into part for button3_Click and the image is
        /// shown in the preview box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = ("Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp");
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                part = ofd.FileName;
                pictureBox1.Image = new Bitmap(part);
            }
        }

        /// <summary>
        /// Saves a camera user: requires an ID, a photo path and an existing photo folder, stores
        /// the folder in ckelocation, then adds the user to the camera. Exceptions are swallowed,
        /// and a failed ConnectFace shows nothing.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtEnrollNumber.Text.Length == 0)
                {
                    ut.showMsg2(ut.Language == "th" ? "กรุณาใส่เลขที่" : "insert ID");
                    return;
                }

                if (part == "")
                {
                    ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกรูป" : "insert Image");
                    return;
                }

                if (!Directory.Exists(txtFolder.Text))
                {
                    ut.showMsg2(ut.Language == "th" ? "กรุณาตรวจสอบโฟร์เดอร์เก็บรูป" : "insert Folder");

                    return;
                }

                sql = "update ckelocation set location = '" + txtFolder.Text.Replace("'", "''") + "'";
                ut.Execute(sql);
                if (face.ConnectFace(txtIP.Text, 0))
                {
                    if (face.adduser(txtEnrollNumber.Text, txtnameuser.Text, part, txtFolder.Text))
                    {
                        // After the camera accepts the user, the student row is created with code
                        // and number from the ID and card text 'camera', or an existing row's card
                        // text is set to 'camera'; the list is reloaded and the fields cleared.
                        string enrollText = txtEnrollNumber.Text.Replace("'", "''");
                        sql = "select enrollnumber from student where enrollnumber=N'" + enrollText + "'";
                        if (ut.haveData(sql).Length == 0)
                        {
                            sql = "insert into student (studentcode,enrollnumber,studentname,cardno) values (";
                            sql += "N'" + enrollText + "',N'" + enrollText + "',N'" + txtnameuser.Text.Replace("'", "''")
                                + "',N'camera'";
                            sql += ")";
                            ut.Execute(sql);
                        }
                        else
                        {
                            sql = "update student set cardno = 'camera' where enrollnumber=N'"
                                + enrollText + "'";
                            ut.Execute(sql);
                        }
                        getdataG();
                        ut.showMsg2(ut.Language == "th" ? "ทำการเพิ่มผู้ใช้สำเร็จ" :
                            "Add user Success.");

                        txtnameuser.Text = "";
                        txtEnrollNumber.Text = "";
                        pictureBox1.Image = null;

                    }
                    else
                    {
                        ut.showMsg2(ut.Language == "th" ? "ไม่สามารถเพิ่มผู้ใช้ได้กรุณาตรวจสอบ" :
                            "Add user Not");


                    }

                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Folder choice only fills txtFolder; it is stored in ckelocation when a machine save or
        /// button3_Click next writes it.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {

            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            //กำหนด root เป็นแบบ MyComputer 
            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            //แสดงปุ่ม make new folder ให้กด
            folderBrowserDialog1.ShowNewFolderButton = true;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFolder.Text = folderBrowserDialog1.SelectedPath.ToString();
            }
        }

        /// <summary>
        /// Rebuilds the camera user grid from the camera. Each non-empty getuserall entry is split
        /// on tab, newline and '"'; positions 47 and 38 of that split become the ID and name
        /// columns. The user count from getcountuser is shown in sumuser.
        /// </summary>
        private void getdataG()
        {

            table = new DataTable();
            int cnt1 = 0;
            string id = "0";

            try
            {
                face.getuser();
                face.getcountuser("");
                sumuser.Text = Convert.ToDouble(face.getcountuser("")).ToString();
                DataColumn pCol = new DataColumn();
                pCol.ColumnName = "เลขที่ในกล้อง";
                pCol.ReadOnly = true;
                pCol.Unique = false;
                table.Columns.Add(pCol);

                pCol = new DataColumn();
                pCol.ColumnName = "ชื่อในกล้อง";
                pCol.AutoIncrement = false;
                pCol.ReadOnly = false;
                pCol.Unique = false;
                table.Columns.Add(pCol);
         
                 for (int i = 0; i < face.getuserall.Length; i++)
                 {
                     if (face.getuserall[i] != "")
                     {
                         string[] userFields = face.getuserall[i].Split(new char[] { '\t', '\n', '\"' });
                         DataRow prow = table.NewRow();
                         prow["เลขที่ในกล้อง"] = userFields[47].ToString();
                         prow["ชื่อในกล้อง"] = userFields[38].ToString();
                         table.Rows.Add(prow);
                     }
                 }

                int cnt = table.Rows.Count;
                dataGridView1.DataSource = table;
                dataGridView1.Columns["เลขที่ในกล้อง"].HeaderText = ut.Language == "th" ? "เลขที่ในกล้อง" : "ID";
                dataGridView1.Columns["เลขที่ในกล้อง"].Tag = "เลขที่ในกล้อง:ID";
                dataGridView1.Columns["เลขที่ในกล้อง"].Width = 150;

                dataGridView1.Columns["ชื่อในกล้อง"].HeaderText = ut.Language == "th" ? "ชื่อในเครื่อง" : "Name";
                dataGridView1.Columns["ชื่อในกล้อง"].Tag = "ชื่อในเครื่อง:Name";

                dataGridView1.Columns["เลขที่ในกล้อง"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns["ชื่อในกล้อง"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns["ชื่อในกล้อง"].Width = 250;
                dataGridView1.DefaultCellStyle.Font = new Font("Tahoma", 12);
                // The photo column is added only when the grid has rows and not already 3 columns,
                // so repeated calls keep a single photo column; each row then loads folder\ID.jpg,
                // and a missing file leaves that cell empty.
                if (dataGridView1.Rows.Count > 0)
                {
                    if (dataGridView1.ColumnCount != 3)
                    {
                        gvImg = new DataGridViewImageColumn();
                        gvImg.Name = "รูปภาพ";
                        dataGridView1.Columns.Insert(dataGridView1.Columns.Count, gvImg);
                        dataGridView1.Columns["รูปภาพ"].HeaderText = ut.Language == "th" ? "รูปภาพ" :"Photo";
                        dataGridView1.Columns["รูปภาพ"].Tag = "รูปภาพ:Photo";
                        dataGridView1.Columns["รูปภาพ"].Width = 200;
                        dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    }

                    foreach (DataGridViewRow rs in dataGridView1.Rows)
                    {
                        id = rs.Cells["เลขที่ในกล้อง"].Value.ToString();
                        try
                        {
                            string get = txtFolder.Text + "\\" + id + ".jpg";

                            System.IO.FileStream fs = new System.IO.FileStream(get, System.IO.FileMode.Open);
                            System.Drawing.Image fp = System.Drawing.Image.FromStream(fs);
                            fs.Close();
                            gvImg.ImageLayout = DataGridViewImageCellLayout.Zoom;
                            dataGridView1.Rows[cnt1].Cells["รูปภาพ"].Value = fp;
                        }
                        catch
                        {

                        }
                        cnt1++;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rows are 100 px high so the zoomed photos are visible.
        /// </summary>
        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            dataGridView1.Rows[e.RowIndex].Height = 100;
        }

        /// <summary>
        /// Unless the add panel is open, the entered camera user's ID and name go into the edit
        /// fields, and the photo at folder\ID.jpg is shown and kept in part when it exists.
        /// </summary>
        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (add)
            {
                return;
            }
            if (dataGridView1.Rows.Count > 0)
            {
                if (e.RowIndex >= 0)
                {
                    txtEnrollNumber.Text = dataGridView1["เลขที่ในกล้อง", e.RowIndex].Value.ToString();
                    txtnameuser.Text = dataGridView1["ชื่อในกล้อง", e.RowIndex].Value.ToString();

                    string checkFile = txtFolder.Text + "\\" + txtEnrollNumber.Text + ".jpg";
                    if (File.Exists(checkFile))
                    {
                        System.IO.FileStream fs = new System.IO.FileStream(checkFile, System.IO.FileMode.Open);
                        System.Drawing.Image fp = System.Drawing.Image.FromStream(fs);
                        fs.Close();
                        pictureBox1.Image = fp;
                        part = txtFolder.Text + "\\" + txtEnrollNumber.Text + ".jpg";
                    }
                    else
                    {
                        pictureBox1.Image = null;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the add panel with empty fields; add = true stops row changes from refilling them
        /// until X_Click.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            try {
                add = true;
                paneladd.Visible = true;
                txtnameuser.Text = "";
                txtEnrollNumber.Text = "";
                pictureBox1.Image = null;
            }
            catch (Exception) 
            {

            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            txtnameuser.Text = "";
            txtEnrollNumber.Text = "";
            pictureBox1.Image = null;
        }

        /// <summary>
        /// Requires a selected user, then opens the panel with the ID box disabled so a save
        /// through button3_Click keeps the same ID; add stays false, so row changes still refill
        /// the fields.
        /// </summary>
        private void btnedi_Click(object sender, EventArgs e)
        {
            if (txtEnrollNumber.Text == "")
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกผู้ใช้" : "Add user Not");
                return;
            }

            paneladd.Visible = true;
            txtEnrollNumber.Enabled = false;
        }

        /// <summary>
        /// Deletes the user in txtEnrollNumber from the camera without a confirm and reloads the
        /// list.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            if (face.ConnectFace(txtIP.Text, 0))
            {
                face.DeleteUser(txtEnrollNumber.Text);
                getdataG();
            }
        }

        /// <summary>
        /// Closes the panel, leaves add mode and re-enables the ID box that btnedi_Click locked.
        /// </summary>
        private void X_Click(object sender, EventArgs e)
        {
            paneladd.Visible = false;
            add = false;
            txtEnrollNumber.Enabled = true;
        }
        /// <summary>
        /// Each change reloads the full list from the camera, then filters it with LIKE on both
        /// columns, quotes doubled, e.g. "O'Ne" becomes 'O''Ne'. Rebinding to the filtered copy
        /// drops the images, so the photos are loaded again per row; empty text just reloads
        /// everything.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            int cnt1 = 0;
            string id = "0";
            if (textBox1.Text.Length > 0)
            {
                getdataG();
                DataTable dt = (DataTable)dataGridView1.DataSource;

                DataView dv = new DataView(dt);

                dv.RowFilter = string.Format("เลขที่ในกล้อง like '%{0}%' or ชื่อในกล้อง like '%{0}%'", textBox1.Text.Replace("'", "''"));

                dataGridView1.DataSource = dv.ToTable();
                foreach (DataGridViewRow rs in dataGridView1.Rows)
                {
                    id = rs.Cells["เลขที่ในกล้อง"].Value.ToString();
                    try
                    {
                        string get = txtFolder.Text + "\\" + id + ".jpg";

                        System.IO.FileStream fs = new System.IO.FileStream(get, System.IO.FileMode.Open);
                        System.Drawing.Image fp = System.Drawing.Image.FromStream(fs);
                        fs.Close();
                        dataGridView1.Rows[cnt1].Cells["รูปภาพ"].Value = fp;
                    }
                    catch
                    {

                    }
                    cnt1++;
                }
            }
            else
            {
                getdataG();
            }
        }

        /// <summary>
        /// Deleting all camera users needs the password dialog to set the static FaceReg.ckepass;
        /// then the camera is wiped and the list reloaded.
        /// </summary>
        private void deleteall_Click(object sender, EventArgs e)
        {
            if (face.ConnectFace(txtIP.Text, 0))
            {
                FrmAskPass ask = new FrmAskPass();
                ask.ShowDialog();
                if (FaceReg.ckepass)
                {
                    face.Deletedall();
                    getdataG();
                    ut.showMsg2(ut.Language == "th" ? "ทำการลบผู้ใช้ทั้งหมดสำเร็จ" :
                        "Delete Success.");

                }
                else
                {
                    ut.showMsg2(ut.Language == "th" ? "Password ไม่ถูกต้อง" :
                        "Delete not Success.");

                }

            }
        }
        /// <summary>
        /// Loads database employees for the upload tab. The inner join on Level leaves out students
        /// without a matching level; the search matches ID, name or level anywhere in the text.
        /// </summary>
        private void getdatauser()
        {

            table = new DataTable();
            try
            {


                sql = "SELECT " +
    "enrollnumber"
    + ",studentname"
    + ",l.levelname"
                     + "    FROM Student s "
                     + "join Level l on s.levelcode = l.levelcode "
                     + "";


                if (txtSearch2.Text.Length > 0)
                {
                    string search = txtSearch2.Text.Replace("'", "''");
                    sql += " where";
                    sql += " (enrollnumber like N'%" + search + "%' ";
                    sql += " or studentname like N'%" + search + "%' ";
                    sql += " or l.levelname like N'%" + search + "%')";
                }
                sql = sql + " order by s.enrollnumber";

                DataTable data = new DataTable();
                data = ut.getTable(sql, 3000, false, false);
                gv2.DataSource = data;
                gv2.ReadOnly = false;
                if (gv2.Rows.Count > 0)
                {
                    // The bound query gives 3 columns; the photo and delflg checkbox columns are
                    // added only while the count is at most 4, so they are added once per bind.
                    // txtSearch2 removes them before calling so they come back after rebinding.
                    if (gv2.ColumnCount > 4)
                    {
                    }
                    else
                    {
                        Img = new DataGridViewImageColumn();
                        Img.Name = "ภาพ";
                        gv2.Columns.Insert(gv2.Columns.Count, Img);


                        DataGridViewCheckBoxColumn Check = new DataGridViewCheckBoxColumn();
                        Check.ValueType = typeof(bool);
                        Check.Name = "delflg";
                        Check.HeaderText = "delflg";
                        gv2.Columns.Add(Check);
                    }


                    gv2.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "เลขที่พนักงาน" : "ID";
                    gv2.Columns["enrollnumber"].Tag = "เลขที่พนักงาน:ID";
                    gv2.Columns["enrollnumber"].Width = 100;
                    gv2.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


                    gv2.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อพนักงาน" : "Name";
                    gv2.Columns["studentname"].Tag = "ชื่อพนักงาน:Name";
                    gv2.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gv2.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["studentname"].Width = 200;

                    gv2.Columns["levelname"].HeaderText = ut.Language == "th" ? "แผนก" : "department";
                    gv2.Columns["levelname"].Tag = "แผนก:department";
                    gv2.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["levelname"].Width = 200;
                    gv2.DefaultCellStyle.Font = new Font("Tahoma", 10);
                    gv2.Columns["ภาพ"].HeaderText = ut.Language == "th" ? "ภาพ" : "Photo";
                    gv2.Columns["ภาพ"].Tag = "ภาพ:Photo";
                    gv2.Columns["ภาพ"].Width = 60;
                    gv2.Columns["delflg"].HeaderText = ut.Language == "th" ? "เลือก" : "select here";
                    gv2.Columns["delflg"].Tag = "เลือก:select here";
                    gv2.Columns["delflg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["delflg"].Width = 50;
                    int id = 0;
                    string ut1 = "0";
                    gv2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Each row loads folder\enrollnumber.jpg into its photo cell; any exception
                    // ends the method through the outer catch.
                    foreach (DataGridViewRow rs in gv2.Rows)
                    {
                        ut1 = rs.Cells["enrollnumber"].Value.ToString();
                        string get = txtFolder.Text + "\\" + ut1 + ".jpg";
                        System.IO.FileStream fs = new System.IO.FileStream(get, System.IO.FileMode.Open);
                        System.Drawing.Image fp = System.Drawing.Image.FromStream(fs);
                        fs.Close();
                        Img.ImageLayout = DataGridViewImageCellLayout.Zoom;
                        gv2.Rows[id].Cells["ภาพ"].Value = fp;

                        id++;

                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void gv2_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            gv2.Rows[e.RowIndex].Height = 100;
        }
        /// <summary>
        /// Selecting the upload page (index 1) reloads the employee list.
        /// </summary>
        private void tabAdd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabAdd.SelectedIndex == 1 || tabAdd.SelectedIndex == 2)
            {
                getdatauser();
            }
        }

        private void gv2_RowsAdded_1(object sender, DataGridViewRowsAddedEventArgs e)
        {
            gv2.Rows[e.RowIndex].Height = 100;
        }

        private void gv2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void gv2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// con is the number of checked employees counted by btnUpload_Click and shown as the
        /// total; conreal counts processed uploads for the current machine and is shown beside it.
        /// </summary>
        int conreal = 0;
        int con = 0;


        /// <summary>
        /// Uploads every checked employee to every checked camera machine. At least one machine
        /// must be checked; rows whose delflg value throws are skipped in that test.
        /// </summary>
        private void Upload_Click(object sender, EventArgs e)
        {
            gvse.Visible = true;
            labelse.Visible = true;
            labelfull.Visible = true;
            label9.Visible = true;
            labelcon.Visible = true;
            conreal = 0;
            labelfull.Text = Convert.ToInt32(con).ToString();

            if (gvMachine.Rows.Count == 0)
            {
                return;
            }
            int cnt = 0;
            foreach (DataGridViewRow rs in gvMachine.Rows)
            {
                try
                {
                    if (rs.Cells["delflg"].Value.ToString().ToLower() == "true")
                    {
                        cnt = 1;
                        break;
                    }
                }
                catch (Exception)
                {

                }
            }

            if (cnt == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกกล้องอย่างน้อยหนึ่งเครื่องที่ต้องการจะอัพโหลดข้อมูลผู้ใช้"
                    : "Please select at least one Time Attendace Machine you want to Management");
                gvMachine.Focus();
                return;
            }
            cnt = 0;
            int hn = 0;
            int sn = 0;
            string mno = "";

            int j = 0;
            foreach (DataGridViewRow rs in gvMachine.Rows)
            {
                j = sn;
                sn = j + 1;
                mno = rs.Cells["machineno"].Value.ToString();
                // Each checked machine gets a fresh result table and gvse is rebound to it, so
                // with several machines gvse ends up showing the last machine's results.
                if (rs.Cells["delflg"].Value.ToString().ToLower() == "true")
                {
                    conreal = 0;
                    table = new DataTable();

                        DataColumn pCol = new DataColumn();
                        pCol.ColumnName = "เลขที่";
                        table.Columns.Add(pCol);

                        pCol = new DataColumn();
                        pCol.ColumnName = "ชื่อ";
                        table.Columns.Add(pCol);

                        pCol = new DataColumn();
                        pCol.ColumnName = "สถานะ";
                        table.Columns.Add(pCol);

                    gvse.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    foreach (DataGridViewRow gv2r in gv2.Rows)
                    {
                        j = hn;
                        hn = j + 1;
                   
                        string enroll = gv2r.Cells["enrollnumber"].Value.ToString(); 

                        try
                        {

                            if (gv2r.Cells["delflg"].Value.ToString().ToLower() == "true")
                             {
                                // For each checked employee the camera at the machine's IP is
                                // connected, then the upload sends ID, name, IP and folder\ID.jpg;
                                // the result row records success or failure and conreal advances.
                                // Exceptions skip that employee.
                                if (face.ConnectFace(rs.Cells["ip"].Value.ToString(), 0))
                                {
                                    if (face.upload(enroll, gv2r.Cells["studentname"].Value.ToString(),
                                        rs.Cells["ip"].Value.ToString(),
                                        txtFolder.Text + "\\" + enroll + ".jpg", 55.ToString()))
                                    {
                                        DataRow prow = table.NewRow();
                                        prow["เลขที่"] = enroll;
                                        prow["ชื่อ"] = gv2r.Cells["studentname"].Value.ToString();
                                        prow["สถานะ"] = "สำเร็จ";
                                        table.Rows.Add(prow);


                                    }
                                    else
                                    {

                                        DataRow prow = table.NewRow();
                                        prow["เลขที่"] = enroll;
                                         prow["ชื่อ"] =gv2r.Cells["studentname"].Value.ToString();
                                        prow["สถานะ"] = "ไม่สำเร็จ!";
                                        table.Rows.Add(prow);
                                    }
                                    gvse.DataSource = table;
                                    conreal++;
                                    labelcon.Text = Convert.ToInt32(conreal).ToString();
                                    gvse.Columns["เลขที่"].HeaderText = ut.Language == "th" ? "เลขที่" : "ID";
                                    gvse.Columns["เลขที่"].Tag = "เลขที่:ID";
                                    gvse.Columns["เลขที่"].Width = 80;
                                    gvse.Columns["เลขที่"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


                                    gvse.Columns["ชื่อ"].HeaderText = ut.Language == "th" ? "ชื่อ" : "Name";
                                    gvse.Columns["ชื่อ"].Tag = "ชื่อ:Name";
                                    gvse.Columns["ชื่อ"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    gvse.Columns["ชื่อ"].Width = 100;


                                    gvse.Columns["สถานะ"].HeaderText = ut.Language == "th" ? "สถานะ" : "status";
                                    gvse.Columns["สถานะ"].Tag = "สถานะ:status";
                                    gvse.Columns["สถานะ"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    gvse.Columns["สถานะ"].Width = 100;
                                    gvse.DefaultCellStyle.Font = new Font("Tahoma", 8);
                                }
                             }
                        }
                        catch (Exception)
                        {

                        }


                    }


                   
                    // gvse keeps the default new-row placeholder, so the last row is excluded;
                    // status cells turn green for success text and red otherwise.
                    for (int i = 0; i < (gvse.Rows.Count) - 1; i++)
                    {
                        j = cnt;
                        cnt = j + 1;
                        if (gvse.Rows[i].Cells["สถานะ"].Value.ToString() == "สำเร็จ")
                        {
                            gvse.Rows[i].Cells["สถานะ"].Style.BackColor = Color.Green;

                        }
                        else
                        {
                            gvse.Rows[i].Cells["สถานะ"].Style.BackColor = Color.Red;


                        }

                    }
                  
                }

              
            }

          
        }

        private void gv2_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void cbAllType_TextChanged(object sender, EventArgs e)
        {
            int i;
            if (cbAllType.Checked)
            {
                for (i = 0; i < gv2.Rows.Count; i++)
                {
                    gv2.Rows[i].Cells["delflg"].Value = gv2.Rows[i].Cells["delflg"].Value.ToString() == "True" ? false : true;
                }
            }
            else
            {
                for (i = 0; i < gv2.Rows.Count; i++)
                {
                    gv2.Rows[i].Cells["delflg"].Value = gv2.Rows[i].Cells["delflg"].Value.ToString() == "false" ? false : false;
                }
            }
        }

        /// <summary>
        /// Writes the text "True" or "false" into every delflg cell; the checks elsewhere compare
        /// ToString().ToLower() with "true", so both these strings and real booleans work.
        /// </summary>
        private void cbAllType_CheckStateChanged(object sender, EventArgs e)
        {
            int i;
            if (cbAllType.Checked)
            {
                for (i = 0; i < gv2.Rows.Count; i++)
                {
                    gv2.Rows[i].Cells["delflg"].Value = "True";
                }
            }
            else
            {
                for (i = 0; i < gv2.Rows.Count; i++)
                {
                    gv2.Rows[i].Cells["delflg"].Value = "false";
                }
            }
        }

        /// <summary>
        /// Hides the machine panel and the results and resets both counters and their labels.
        /// </summary>
        private void exit_pn_Click(object sender, EventArgs e)
        {
            pnselectm.Visible = false;
            gvse.Visible = false;
            labelse.Visible = false;
            labelfull.Visible = false;
            label9.Visible = false;
            labelcon.Visible = false;
            con = 0;
            conreal = 0;
            labelcon.Text = conreal.ToString();
            labelfull.Text = con.ToString();
            gvse.DataSource = null;
        }

        /// <summary>
        /// Counts checked employees into con; none shows a message, otherwise the machine picker
        /// opens and loads the camera machines.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            con = 0;
            foreach (DataGridViewRow rs in gv2.Rows)
            {
                try
                {
                    if (rs.Cells["delflg"].Value.ToString().ToLower() == "true")
                    {
                        con++;
                    }
                }
                catch (Exception)
                {

                }
            }
            if (con == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกกล้องอย่างน้อยหนึ่งเครื่องที่ต้องการจะอัพโหลดข้อมูลผู้ใช้"
                    : "Please select at least one Time Attendace Machine you want to Management");
                gv.Focus();
                return;
            }
            pnselectm.Visible = true;
            getEmp();
        }
        /// <summary>
        /// Lists machines of series 'camera' with a fixed 'Disconnect' status and an unchecked
        /// delflg bit; both columns are made writable so the checkbox handlers can change them.
        /// </summary>
        private void getEmp()
        {
            sql = "select machineno,isnull(machinename,'') as machinename,isnull(ip,'') as ip,isnull(port,'') as port,";
            sql += "'Disconnect' as constatus,";
            sql += "convert(bit,'0') as delflg from Machine where series = 'camera' order by machineno";
            DataTable dataSrc = ut.getTable(sql, comTimeOut: 3000, noForm: false, insert: false);
            if (dataSrc != null)
            {
                dataSrc.Columns["constatus"].ReadOnly = false;
                dataSrc.Columns["delflg"].ReadOnly = false;
            }
            gvMachine.DataSource = dataSrc;
            if (dataSrc != null)
            {
                if (gvMachine.Rows.Count > 0)
                {
                    gvMachine.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gvMachine.Columns["machineno"].HeaderText = ut.Language == "th" ? "เลขที่เครื่อง" : "Machine#";
                    gvMachine.Columns["machineno"].Tag = "เลขที่เครื่อง:Machine#";
                    gvMachine.Columns["machineno"].Width = 70;
                    gvMachine.Columns["machineno"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gvMachine.Columns["machinename"].HeaderText = ut.Language == "th" ? "ชื่อเครื่อง" : "Description";
                    gvMachine.Columns["machinename"].Tag = "ชื่อเครื่อง:Description";
                    gvMachine.Columns["machinename"].Width = 100;

                    gvMachine.Columns["port"].HeaderText = "Port";

                    gvMachine.Columns["ip"].HeaderText = "IP Address";
                    gvMachine.Columns["ip"].Tag = "IP Address:IP Address";
                    gvMachine.Columns["ip"].Width = 110;
                    gvMachine.Columns["ip"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gvMachine.Columns["port"].HeaderText = "Port";
                    gvMachine.Columns["port"].Tag = "Port:Port";
                    gvMachine.Columns["port"].Width = 50;
                    gvMachine.Columns["port"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gvMachine.Columns["constatus"].HeaderText = ut.Language == "th" ? "สถานะ" : "Status";
                    gvMachine.Columns["constatus"].Tag = "สถานะ:Status";
                    gvMachine.Columns["constatus"].Width = 90;

                    gvMachine.Columns["delflg"].HeaderText = ut.Language == "th" ? "เลือกเครื่อง" : "select here";
                    gvMachine.Columns["delflg"].Tag = "เลือกเครื่อง:select here";
                    gvMachine.Columns["delflg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gvMachine.Columns["delflg"].ReadOnly = false;

                }
            }
        }

        /// <summary>
        /// The grid is read-only, so clicking a delflg cell toggles the value here, e.g. False
        /// becomes true.
        /// </summary>
        private void gvMachine_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (gvMachine.Columns[e.ColumnIndex].Name == "delflg")
                {
                    gvMachine["delflg", e.RowIndex].Value = gvMachine["delflg", e.RowIndex].Value.ToString() == "True" ? false : true;
                }
            }
        }

        /// <summary>
        /// Status text "Connect" is drawn green and bold; other values are black.
        /// </summary>
        private void gvMachine_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (gvMachine.Columns[e.ColumnIndex].Name == "delflg")
                {
                    gvMachine["constatus", e.RowIndex].Style.ForeColor
                        = gvMachine["constatus", e.RowIndex].Value.ToString() == "Connect" ? Color.Green : Color.Black;
                }
                if (gvMachine["constatus", e.RowIndex].Value.ToString() == "Connect")
                {
                    gvMachine["constatus", e.RowIndex].Style.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
                }
            }
        }

        /// <summary>
        /// Same text values as cbAllType_CheckStateChanged, applied to every machine row.
        /// </summary>
        private void ckeall_CheckedChanged(object sender, EventArgs e)
        {
            int i;
            if (ckeall.Checked)
            {
                for (i = 0; i < gvMachine.Rows.Count; i++)
                {
                    gvMachine.Rows[i].Cells["delflg"].Value = "True";
                }
            }
            else
            {
                for (i = 0; i < gvMachine.Rows.Count; i++)
                {
                    gvMachine.Rows[i].Cells["delflg"].Value = "false";
                }
            }
        }

        /// <summary>
        /// Both branches drop the added photo and delflg columns (ignoring a missing one) and
        /// reload, so getdatauser's column count test adds them back after rebinding.
        /// </summary>
        private void txtSearch2_TextChanged_1(object sender, EventArgs e)
        {
            if (txtSearch2.Text.Length > 0)
            {
                try
                {
                    gv2.Columns.Remove("ภาพ");
                    gv2.Columns.Remove("delflg");
                }
                catch (Exception)
                {
                }
                getdatauser();
            }
            else
            {
                try
                {
                    gv2.Columns.Remove("ภาพ");
                    gv2.Columns.Remove("delflg");
                }
                catch (Exception)
                {
                }
                getdatauser();
            }
        }

        private void bntDelRecord_Click(object sender, EventArgs e)
        {
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container (which owns timer1) when disposing.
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
        /// Designer layout. Besides creating controls it wires the handlers whose names differ from
        /// their buttons: btnConnect runs menuConnect_Click, btnBrowsePicture runs button1_Click,
        /// btmaddu runs button6_Click, and gv2 rows use gv2_RowsAdded_1. KeyPreview is on so the
        /// form key handlers see keys first, and timer1 starts enabled at 999 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frmcamera712));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnUnSelAll = new System.Windows.Forms.Button();
            this.btnSelAll = new System.Windows.Forms.Button();
            this.lbHeader = new System.Windows.Forms.Label();
            this.clb = new System.Windows.Forms.CheckedListBox();
            this.pnDataInsert = new System.Windows.Forms.Panel();
            this.lBox = new System.Windows.Forms.ListBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtSeachDownLoad = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.lBoxError = new System.Windows.Forms.ListBox();
            this.label28 = new System.Windows.Forms.Label();
            this.btnDownloadEnrollinfo = new System.Windows.Forms.Button();
            this.btnGetEnrollinfo = new System.Windows.Forms.Button();
            this.btnDownLoadEnrollName = new System.Windows.Forms.Button();
            this.btnDownloadRecord = new System.Windows.Forms.Button();
            this.btnGetRecordInfo = new System.Windows.Forms.Button();
            this.btnDownloadAllRecord = new System.Windows.Forms.Button();
            this.btnSearch1 = new System.Windows.Forms.Button();
            this.pnEdit = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.pnSave = new System.Windows.Forms.Panel();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lbStatus = new System.Windows.Forms.Label();
            this.btnOpenFolder = new System.Windows.Forms.Button();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbbModel = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pnFunction = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.gv = new System.Windows.Forms.DataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnTab = new System.Windows.Forms.Panel();
            this.tabAdd = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label40 = new System.Windows.Forms.Label();
            this.sumuser = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.deleteall = new System.Windows.Forms.Button();
            this.paneladd = new System.Windows.Forms.Panel();
            this.X = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtnameuser = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.btnBrowsePicture = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.txtEnrollNumber = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.btmaddu = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnedi = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btndelete = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnselectm = new System.Windows.Forms.Panel();
            this.labelfull = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelcon = new System.Windows.Forms.Label();
            this.labelse = new System.Windows.Forms.Label();
            this.gvse = new System.Windows.Forms.DataGridView();
            this.Upload = new System.Windows.Forms.Button();
            this.ckeall = new System.Windows.Forms.CheckBox();
            this.exit_pn = new System.Windows.Forms.Button();
            this.gvMachine = new System.Windows.Forms.DataGridView();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnUpload = new System.Windows.Forms.Button();
            this.gv2 = new System.Windows.Forms.DataGridView();
            this.cbAllType = new System.Windows.Forms.CheckBox();
            this.txtSearch2 = new System.Windows.Forms.TextBox();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.pnEdit.SuspendLayout();
            this.pnSave.SuspendLayout();
            this.pnFunction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnTab.SuspendLayout();
            this.tabAdd.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.paneladd.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.pnselectm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMachine)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv2)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 999;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnUnSelAll
            // 
            this.btnUnSelAll.AccessibleDescription = "ไม่เลือกทั้งหมด";
            this.btnUnSelAll.AccessibleName = "Unselect All";
            this.btnUnSelAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnUnSelAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnSelAll.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnUnSelAll.Location = new System.Drawing.Point(166, 35);
            this.btnUnSelAll.Name = "btnUnSelAll";
            this.btnUnSelAll.Size = new System.Drawing.Size(106, 21);
            this.btnUnSelAll.TabIndex = 2;
            this.btnUnSelAll.TabStop = false;
            this.btnUnSelAll.Text = "ไม่เลือกทั้งหมด";
            this.btnUnSelAll.UseVisualStyleBackColor = true;
            this.btnUnSelAll.Click += new System.EventHandler(this.btnUnSelAll_Click);
            // 
            // btnSelAll
            // 
            this.btnSelAll.AccessibleDescription = "เลือกทั้งหมด";
            this.btnSelAll.AccessibleName = "Select All";
            this.btnSelAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnSelAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelAll.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnSelAll.Location = new System.Drawing.Point(54, 35);
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.Size = new System.Drawing.Size(106, 21);
            this.btnSelAll.TabIndex = 1;
            this.btnSelAll.TabStop = false;
            this.btnSelAll.Text = "เลือกทั้งหมด";
            this.btnSelAll.UseVisualStyleBackColor = true;
            this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
            // 
            // lbHeader
            // 
            this.lbHeader.AccessibleDescription = "    เลขที่พนง.     ประเภทข้อมูล     ประเภทผู้ใช้         ใช้งาน   บัตร#";
            this.lbHeader.AccessibleName = "    Enroll#         Data Type       User Type       Acitve    Card#";
            this.lbHeader.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeader.Location = new System.Drawing.Point(4, 64);
            this.lbHeader.Name = "lbHeader";
            this.lbHeader.Size = new System.Drawing.Size(318, 14);
            this.lbHeader.TabIndex = 5;
            this.lbHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // clb
            // 
            this.clb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.clb.CheckOnClick = true;
            this.clb.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.clb.FormattingEnabled = true;
            this.clb.HorizontalScrollbar = true;
            this.clb.Location = new System.Drawing.Point(1, 82);
            this.clb.Name = "clb";
            this.clb.Size = new System.Drawing.Size(347, 244);
            this.clb.TabIndex = 0;
            this.clb.TabStop = false;
            this.clb.UseTabStops = false;
            // 
            // pnDataInsert
            // 
            this.pnDataInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnDataInsert.AutoScroll = true;
            this.pnDataInsert.Location = new System.Drawing.Point(3, 332);
            this.pnDataInsert.Name = "pnDataInsert";
            this.pnDataInsert.Size = new System.Drawing.Size(342, 349);
            this.pnDataInsert.TabIndex = 2;
            this.pnDataInsert.Visible = false;
            // 
            // lBox
            // 
            this.lBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lBox.FormattingEnabled = true;
            this.lBox.HorizontalScrollbar = true;
            this.lBox.Location = new System.Drawing.Point(3, 30);
            this.lBox.Name = "lBox";
            this.lBox.ScrollAlwaysVisible = true;
            this.lBox.Size = new System.Drawing.Size(336, 316);
            this.lBox.TabIndex = 16;
            this.lBox.TabStop = false;
            // 
            // label27
            // 
            this.label27.AccessibleDescription = "รายการที่นำเข้าฐานข้อมูล";
            this.label27.AccessibleName = "List of inserted into Database";
            this.label27.Dock = System.Windows.Forms.DockStyle.Top;
            this.label27.Location = new System.Drawing.Point(0, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(342, 27);
            this.label27.TabIndex = 17;
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSeachDownLoad
            // 
            this.txtSeachDownLoad.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtSeachDownLoad.Location = new System.Drawing.Point(126, 5);
            this.txtSeachDownLoad.Name = "txtSeachDownLoad";
            this.txtSeachDownLoad.Size = new System.Drawing.Size(137, 20);
            this.txtSeachDownLoad.TabIndex = 4;
            this.txtSeachDownLoad.TextChanged += new System.EventHandler(this.txtSeachDownLoad_TextChanged);
            this.txtSeachDownLoad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSeachDownLoad_KeyPress);
            // 
            // label30
            // 
            this.label30.AccessibleDescription = "คำที่ต้องการค้นหา :";
            this.label30.AccessibleName = "Word Search :";
            this.label30.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label30.Location = new System.Drawing.Point(14, 7);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(110, 12);
            this.label30.TabIndex = 16;
            this.label30.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lBoxError
            // 
            this.lBoxError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lBoxError.FormattingEnabled = true;
            this.lBoxError.HorizontalScrollbar = true;
            this.lBoxError.Location = new System.Drawing.Point(3, 23);
            this.lBoxError.Name = "lBoxError";
            this.lBoxError.ScrollAlwaysVisible = true;
            this.lBoxError.Size = new System.Drawing.Size(296, 641);
            this.lBoxError.TabIndex = 16;
            this.lBoxError.TabStop = false;
            // 
            // label28
            // 
            this.label28.AccessibleDescription = "รายการที่นำเข้าฐานข้อมูลไม่สำเร็จ";
            this.label28.AccessibleName = "Unsuccessful inserted List";
            this.label28.Location = new System.Drawing.Point(3, 3);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(297, 17);
            this.label28.TabIndex = 17;
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDownloadEnrollinfo
            // 
            this.btnDownloadEnrollinfo.AccessibleDescription = "ดาวน์โหลดผู้ใช้";
            this.btnDownloadEnrollinfo.AccessibleName = "Download User";
            this.btnDownloadEnrollinfo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.btnDownloadEnrollinfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDownloadEnrollinfo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnDownloadEnrollinfo.Location = new System.Drawing.Point(2, 48);
            this.btnDownloadEnrollinfo.Name = "btnDownloadEnrollinfo";
            this.btnDownloadEnrollinfo.Size = new System.Drawing.Size(165, 27);
            this.btnDownloadEnrollinfo.TabIndex = 4;
            this.btnDownloadEnrollinfo.TabStop = false;
            this.btnDownloadEnrollinfo.Text = "ดาวน์โหลดผู้ใช้";
            this.btnDownloadEnrollinfo.UseVisualStyleBackColor = false;
            this.btnDownloadEnrollinfo.Click += new System.EventHandler(this.btnDownloadEnrallinfo_Click);
            // 
            // btnGetEnrollinfo
            // 
            this.btnGetEnrollinfo.AccessibleDescription = "สอบถามข้อมูล";
            this.btnGetEnrollinfo.AccessibleName = "Inquery";
            this.btnGetEnrollinfo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.btnGetEnrollinfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetEnrollinfo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnGetEnrollinfo.Location = new System.Drawing.Point(2, 21);
            this.btnGetEnrollinfo.Name = "btnGetEnrollinfo";
            this.btnGetEnrollinfo.Size = new System.Drawing.Size(165, 26);
            this.btnGetEnrollinfo.TabIndex = 3;
            this.btnGetEnrollinfo.TabStop = false;
            this.btnGetEnrollinfo.Text = "สอบถามข้อมูล";
            this.btnGetEnrollinfo.UseVisualStyleBackColor = false;
            this.btnGetEnrollinfo.Click += new System.EventHandler(this.btnGetEnrollinfo_Click);
            // 
            // btnDownLoadEnrollName
            // 
            this.btnDownLoadEnrollName.AccessibleDescription = "ดาวน์โหลดชื่อผู้ใช้";
            this.btnDownLoadEnrollName.AccessibleName = "Download Name";
            this.btnDownLoadEnrollName.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.btnDownLoadEnrollName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDownLoadEnrollName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnDownLoadEnrollName.Location = new System.Drawing.Point(2, 76);
            this.btnDownLoadEnrollName.Name = "btnDownLoadEnrollName";
            this.btnDownLoadEnrollName.Size = new System.Drawing.Size(165, 27);
            this.btnDownLoadEnrollName.TabIndex = 8;
            this.btnDownLoadEnrollName.TabStop = false;
            this.btnDownLoadEnrollName.Text = "ดาวน์โหลดชื่อผู้ใช้";
            this.btnDownLoadEnrollName.UseVisualStyleBackColor = false;
            // 
            // btnDownloadRecord
            // 
            this.btnDownloadRecord.AccessibleDescription = "ดาวน์โหลดบันทึกเวลาใหม่";
            this.btnDownloadRecord.AccessibleName = "Download new Log Time";
            this.btnDownloadRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnDownloadRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDownloadRecord.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnDownloadRecord.Location = new System.Drawing.Point(2, 48);
            this.btnDownloadRecord.Name = "btnDownloadRecord";
            this.btnDownloadRecord.Size = new System.Drawing.Size(165, 26);
            this.btnDownloadRecord.TabIndex = 6;
            this.btnDownloadRecord.TabStop = false;
            this.btnDownloadRecord.Text = "ดาวน์โหลดบันทึกเวลาใหม่";
            this.btnDownloadRecord.UseVisualStyleBackColor = true;
            // 
            // btnGetRecordInfo
            // 
            this.btnGetRecordInfo.AccessibleDescription = "สอบถามการบันทึกเวลา";
            this.btnGetRecordInfo.AccessibleName = "Inquery Log Time";
            this.btnGetRecordInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnGetRecordInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetRecordInfo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnGetRecordInfo.Location = new System.Drawing.Point(2, 20);
            this.btnGetRecordInfo.Name = "btnGetRecordInfo";
            this.btnGetRecordInfo.Size = new System.Drawing.Size(165, 26);
            this.btnGetRecordInfo.TabIndex = 5;
            this.btnGetRecordInfo.TabStop = false;
            this.btnGetRecordInfo.Text = "สอบถามการบันทึกเวลา";
            this.btnGetRecordInfo.UseVisualStyleBackColor = true;
            // 
            // btnDownloadAllRecord
            // 
            this.btnDownloadAllRecord.AccessibleDescription = "ดาวน์โหลดบันทึกเวลาทั้งหมด";
            this.btnDownloadAllRecord.AccessibleName = "Dowload all Log Time";
            this.btnDownloadAllRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnDownloadAllRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDownloadAllRecord.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnDownloadAllRecord.Location = new System.Drawing.Point(2, 76);
            this.btnDownloadAllRecord.Name = "btnDownloadAllRecord";
            this.btnDownloadAllRecord.Size = new System.Drawing.Size(165, 26);
            this.btnDownloadAllRecord.TabIndex = 7;
            this.btnDownloadAllRecord.TabStop = false;
            this.btnDownloadAllRecord.Text = "ดาวน์โหลดบันทึกเวลาทั้งหมด";
            this.btnDownloadAllRecord.UseVisualStyleBackColor = true;
            // 
            // btnSearch1
            // 
            this.btnSearch1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch1.BackgroundImage")));
            this.btnSearch1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearch1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch1.Location = new System.Drawing.Point(263, 4);
            this.btnSearch1.Name = "btnSearch1";
            this.btnSearch1.Size = new System.Drawing.Size(25, 21);
            this.btnSearch1.TabIndex = 17;
            this.btnSearch1.TabStop = false;
            this.btnSearch1.UseVisualStyleBackColor = true;
            this.btnSearch1.Click += new System.EventHandler(this.btnSearch1_Click);
            // 
            // pnEdit
            // 
            this.pnEdit.AutoScroll = true;
            this.pnEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnEdit.Controls.Add(this.label10);
            this.pnEdit.Controls.Add(this.pnSave);
            this.pnEdit.Controls.Add(this.btnConnect);
            this.pnEdit.Controls.Add(this.lbStatus);
            this.pnEdit.Controls.Add(this.btnOpenFolder);
            this.pnEdit.Controls.Add(this.txtPort);
            this.pnEdit.Controls.Add(this.label6);
            this.pnEdit.Controls.Add(this.txtFolder);
            this.pnEdit.Controls.Add(this.txtIP);
            this.pnEdit.Controls.Add(this.label5);
            this.pnEdit.Controls.Add(this.cbbModel);
            this.pnEdit.Controls.Add(this.label4);
            this.pnEdit.Controls.Add(this.txtName);
            this.pnEdit.Controls.Add(this.label2);
            this.pnEdit.Controls.Add(this.txtCode);
            this.pnEdit.Controls.Add(this.label1);
            this.pnEdit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.pnEdit.Location = new System.Drawing.Point(18, 274);
            this.pnEdit.Name = "pnEdit";
            this.pnEdit.Size = new System.Drawing.Size(480, 218);
            this.pnEdit.TabIndex = 13;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Location = new System.Drawing.Point(23, 127);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 22);
            this.label10.TabIndex = 21;
            this.label10.Text = "โฟร์เดอร์เก็บรูป :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label10.Visible = false;
            // 
            // pnSave
            // 
            this.pnSave.Controls.Add(this.btnCancel);
            this.pnSave.Controls.Add(this.btnSave);
            this.pnSave.Location = new System.Drawing.Point(132, 126);
            this.pnSave.Name = "pnSave";
            this.pnSave.Size = new System.Drawing.Size(189, 39);
            this.pnSave.TabIndex = 12;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = "Esc - ยกเลิก";
            this.btnCancel.AccessibleName = "Esc - Cancel";
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(96, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Esc - ยกเลิก";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = "F9 - บันทึก";
            this.btnSave.AccessibleName = "F9 - Save";
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Location = new System.Drawing.Point(4, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(89, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "F9 - บันทึก";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.AccessibleDescription = "เชื่อมต่อ";
            this.btnConnect.AccessibleName = "Connect";
            this.btnConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnConnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConnect.Location = new System.Drawing.Point(317, 176);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(89, 34);
            this.btnConnect.TabIndex = 22;
            this.btnConnect.TabStop = false;
            this.btnConnect.Text = "เชื่อมต่อ";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.menuConnect_Click);
            // 
            // lbStatus
            // 
            this.lbStatus.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatus.Location = new System.Drawing.Point(236, 15);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(158, 17);
            this.lbStatus.TabIndex = 11;
            this.lbStatus.Text = "สถานะเชื่อมต่อ";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbStatus.Visible = false;
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenFolder.Location = new System.Drawing.Point(350, 127);
            this.btnOpenFolder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new System.Drawing.Size(40, 24);
            this.btnOpenFolder.TabIndex = 20;
            this.btnOpenFolder.TabStop = false;
            this.btnOpenFolder.Text = "...";
            this.btnOpenFolder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOpenFolder.UseVisualStyleBackColor = true;
            this.btnOpenFolder.Visible = false;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // txtPort
            // 
            this.txtPort.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtPort.Location = new System.Drawing.Point(385, 98);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(52, 21);
            this.txtPort.TabIndex = 9;
            this.txtPort.Text = "8899";
            this.txtPort.Visible = false;
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(347, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 18);
            this.label6.TabIndex = 8;
            this.label6.Text = "Port :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Visible = false;
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(112, 127);
            this.txtFolder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new System.Drawing.Size(222, 20);
            this.txtFolder.TabIndex = 19;
            this.txtFolder.TabStop = false;
            this.txtFolder.Tag = "";
            this.txtFolder.Visible = false;
            // 
            // txtIP
            // 
            this.txtIP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtIP.Location = new System.Drawing.Point(112, 97);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(234, 21);
            this.txtIP.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(3, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 17);
            this.label5.TabIndex = 6;
            this.label5.Text = "IP Address / DNS :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbbModel
            // 
            this.cbbModel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbbModel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbbModel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbbModel.FormattingEnabled = true;
            this.cbbModel.Location = new System.Drawing.Point(112, 70);
            this.cbbModel.Name = "cbbModel";
            this.cbbModel.Size = new System.Drawing.Size(235, 21);
            this.cbbModel.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = "รุ่นเครื่อง :";
            this.label4.AccessibleName = "Model :";
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(2, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 17);
            this.label4.TabIndex = 4;
            this.label4.Text = "รุ่นเครื่อง :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtName.Location = new System.Drawing.Point(112, 42);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(235, 21);
            this.txtName.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "ชื่อเครื่อง :";
            this.label2.AccessibleName = "Machine Name :";
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(3, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "ชื่อเครื่อง :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtCode.Location = new System.Drawing.Point(112, 15);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(122, 21);
            this.txtCode.TabIndex = 1;
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "หมายเลขเครื่อง :";
            this.label1.AccessibleName = "Machine No :";
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(3, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "หมายเลขเครื่อง :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCaption
            // 
            this.lbCaption.AccessibleDescription = "Face Regconition";
            this.lbCaption.AccessibleName = "Face Regconition";
            this.lbCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCaption.Location = new System.Drawing.Point(20, 245);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(478, 25);
            this.lbCaption.TabIndex = 14;
            this.lbCaption.Tag = "Face Regconition";
            this.lbCaption.Text = "Face Regconition";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnFunction
            // 
            this.pnFunction.Controls.Add(this.btnSearch);
            this.pnFunction.Controls.Add(this.label3);
            this.pnFunction.Controls.Add(this.txtSearch);
            this.pnFunction.Controls.Add(this.btnExit);
            this.pnFunction.Controls.Add(this.btnDel);
            this.pnFunction.Controls.Add(this.btnEdit);
            this.pnFunction.Controls.Add(this.btnAdd);
            this.pnFunction.Location = new System.Drawing.Point(4, 3);
            this.pnFunction.Name = "pnFunction";
            this.pnFunction.Size = new System.Drawing.Size(502, 37);
            this.pnFunction.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Location = new System.Drawing.Point(210, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(24, 20);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = "ค้นหาคำ :";
            this.label3.AccessibleName = "Search :";
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label3.Location = new System.Drawing.Point(11, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 17);
            this.label3.TabIndex = 6;
            this.label3.Text = "ค้นหาคำ :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(77, 8);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(133, 20);
            this.txtSearch.TabIndex = 5;
            this.txtSearch.TabStop = false;
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExit.BackgroundImage")));
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Location = new System.Drawing.Point(466, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(33, 32);
            this.btnExit.TabIndex = 4;
            this.btnExit.TabStop = false;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnDel
            // 
            this.btnDel.AccessibleDescription = "F4 - ลบ";
            this.btnDel.AccessibleName = "F4 - Del";
            this.btnDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDel.Location = new System.Drawing.Point(396, 3);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(70, 32);
            this.btnDel.TabIndex = 3;
            this.btnDel.TabStop = false;
            this.btnDel.Text = "F4 - ลบ";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleDescription = "F3 - แก้ไข";
            this.btnEdit.AccessibleName = "F3 - Edit";
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.Location = new System.Drawing.Point(326, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(70, 32);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.TabStop = false;
            this.btnEdit.Text = "F3 - แก้ไข";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleDescription = "F2 - เพิ่ม";
            this.btnAdd.AccessibleName = "F2 - Add";
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.Location = new System.Drawing.Point(256, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 32);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "F2 - เพิ่ม";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // gv
            // 
            this.gv.AllowUserToAddRows = false;
            this.gv.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.gv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gv.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv.Location = new System.Drawing.Point(4, 44);
            this.gv.Name = "gv";
            this.gv.ReadOnly = true;
            this.gv.RowHeadersWidth = 25;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gv.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv.Size = new System.Drawing.Size(625, 198);
            this.gv.TabIndex = 1;
            this.gv.TabStop = false;
            this.gv.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_RowEnter);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.gv);
            this.splitContainer1.Panel1.Controls.Add(this.pnFunction);
            this.splitContainer1.Panel1.Controls.Add(this.lbCaption);
            this.splitContainer1.Panel1.Controls.Add(this.pnEdit);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.pnTab);
            this.splitContainer1.Panel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.splitContainer1.Size = new System.Drawing.Size(1546, 741);
            this.splitContainer1.SplitterDistance = 635;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer1.TabStop = false;
            // 
            // pnTab
            // 
            this.pnTab.AutoScroll = true;
            this.pnTab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnTab.Controls.Add(this.tabAdd);
            this.pnTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.pnTab.Location = new System.Drawing.Point(0, 0);
            this.pnTab.Name = "pnTab";
            this.pnTab.Size = new System.Drawing.Size(907, 741);
            this.pnTab.TabIndex = 15;
            // 
            // tabAdd
            // 
            this.tabAdd.AccessibleDescription = "เพิ่มข้อมูลผู้ใช้";
            this.tabAdd.AccessibleName = "เพิ่มข้อมูลผู้ใช้";
            this.tabAdd.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabAdd.Controls.Add(this.tabPage1);
            this.tabAdd.Controls.Add(this.tabPage2);
            this.tabAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAdd.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabAdd.HotTrack = true;
            this.tabAdd.Location = new System.Drawing.Point(0, 0);
            this.tabAdd.Name = "tabAdd";
            this.tabAdd.SelectedIndex = 0;
            this.tabAdd.Size = new System.Drawing.Size(905, 739);
            this.tabAdd.TabIndex = 0;
            this.tabAdd.TabStop = false;
            this.tabAdd.SelectedIndexChanged += new System.EventHandler(this.tabAdd_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(897, 710);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "เพิ่มผู้ใช้งาน";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Location = new System.Drawing.Point(31, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(923, 978);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "รายละเอียดผู้ใช้";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label40);
            this.groupBox4.Controls.Add(this.sumuser);
            this.groupBox4.Controls.Add(this.label42);
            this.groupBox4.Controls.Add(this.deleteall);
            this.groupBox4.Controls.Add(this.paneladd);
            this.groupBox4.Controls.Add(this.dataGridView1);
            this.groupBox4.Controls.Add(this.button1);
            this.groupBox4.Controls.Add(this.btmaddu);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.btnedi);
            this.groupBox4.Controls.Add(this.textBox1);
            this.groupBox4.Controls.Add(this.btndelete);
            this.groupBox4.Location = new System.Drawing.Point(43, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(835, 960);
            this.groupBox4.TabIndex = 28;
            this.groupBox4.TabStop = false;
            // 
            // label40
            // 
            this.label40.AccessibleDescription = "รายการ";
            this.label40.AccessibleName = "Items";
            this.label40.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(851, 157);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(46, 17);
            this.label40.TabIndex = 31;
            this.label40.Text = "รายการ";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sumuser
            // 
            this.sumuser.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.sumuser.ForeColor = System.Drawing.Color.Black;
            this.sumuser.Location = new System.Drawing.Point(766, 124);
            this.sumuser.Name = "sumuser";
            this.sumuser.Size = new System.Drawing.Size(33, 17);
            this.sumuser.TabIndex = 30;
            this.sumuser.Text = "ผู้ใช้";
            this.sumuser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label42
            // 
            this.label42.AccessibleDescription = "จำนวนผู้ใช้ :";
            this.label42.AccessibleName = "User Qty :";
            this.label42.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Location = new System.Drawing.Point(694, 119);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(73, 27);
            this.label42.TabIndex = 29;
            this.label42.Text = "จำนวนผู้ใช้ :";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // deleteall
            // 
            this.deleteall.AccessibleDescription = " ลบทั้งหมด";
            this.deleteall.AccessibleName = "deleteall";
            this.deleteall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.deleteall.Location = new System.Drawing.Point(694, 54);
            this.deleteall.Name = "deleteall";
            this.deleteall.Size = new System.Drawing.Size(103, 35);
            this.deleteall.TabIndex = 28;
            this.deleteall.TabStop = false;
            this.deleteall.Text = " ลบทั้งหมด";
            this.deleteall.UseVisualStyleBackColor = true;
            this.deleteall.Click += new System.EventHandler(this.deleteall_Click);
            // 
            // paneladd
            // 
            this.paneladd.AutoScroll = true;
            this.paneladd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.paneladd.Controls.Add(this.X);
            this.paneladd.Controls.Add(this.label7);
            this.paneladd.Controls.Add(this.groupBox2);
            this.paneladd.Controls.Add(this.txtnameuser);
            this.paneladd.Controls.Add(this.label29);
            this.paneladd.Controls.Add(this.btnBrowsePicture);
            this.paneladd.Controls.Add(this.panel2);
            this.paneladd.Controls.Add(this.txtEnrollNumber);
            this.paneladd.Controls.Add(this.label22);
            this.paneladd.Location = new System.Drawing.Point(82, 155);
            this.paneladd.Name = "paneladd";
            this.paneladd.Size = new System.Drawing.Size(529, 255);
            this.paneladd.TabIndex = 18;
            // 
            // X
            // 
            this.X.AccessibleDescription = "X";
            this.X.AccessibleName = "X";
            this.X.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.X.Cursor = System.Windows.Forms.Cursors.Hand;
            this.X.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.X.Location = new System.Drawing.Point(494, 3);
            this.X.Name = "X";
            this.X.Size = new System.Drawing.Size(30, 30);
            this.X.TabIndex = 2;
            this.X.TabStop = false;
            this.X.Text = "X";
            this.X.UseVisualStyleBackColor = true;
            this.X.Click += new System.EventHandler(this.X_Click);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(211, 220);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 17);
            this.label7.TabIndex = 19;
            this.label7.Text = "โฟร์เดอร์เก็บรูป";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pictureBox1);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(158, 188);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "รูปถ่าย";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(6, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(146, 161);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // txtnameuser
            // 
            this.txtnameuser.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtnameuser.Location = new System.Drawing.Point(315, 95);
            this.txtnameuser.Name = "txtnameuser";
            this.txtnameuser.Size = new System.Drawing.Size(156, 20);
            this.txtnameuser.TabIndex = 2;
            // 
            // label29
            // 
            this.label29.AccessibleDescription = "ชื่อพนักงานในกล้อง :";
            this.label29.AccessibleName = "Name :";
            this.label29.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label29.Location = new System.Drawing.Point(199, 94);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(110, 20);
            this.label29.TabIndex = 2;
            this.label29.Text = "ชื่อพนักงานในกล้อง :";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnBrowsePicture
            // 
            this.btnBrowsePicture.AccessibleDescription = "เลือกรูป";
            this.btnBrowsePicture.AccessibleName = "Esc - Cancel";
            this.btnBrowsePicture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnBrowsePicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBrowsePicture.Location = new System.Drawing.Point(29, 206);
            this.btnBrowsePicture.Name = "btnBrowsePicture";
            this.btnBrowsePicture.Size = new System.Drawing.Size(126, 34);
            this.btnBrowsePicture.TabIndex = 2;
            this.btnBrowsePicture.TabStop = false;
            this.btnBrowsePicture.Text = "เลือกรูป";
            this.btnBrowsePicture.UseVisualStyleBackColor = true;
            this.btnBrowsePicture.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.button3);
            this.panel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.panel2.Location = new System.Drawing.Point(224, 146);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(180, 36);
            this.panel2.TabIndex = 12;
            // 
            // button2
            // 
            this.button2.AccessibleDescription = " ยกเลิก";
            this.button2.AccessibleName = "Cancel";
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button2.Location = new System.Drawing.Point(93, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(83, 30);
            this.button2.TabIndex = 1;
            this.button2.TabStop = false;
            this.button2.Text = "Esc - ยกเลิก";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.AccessibleDescription = "บันทึก";
            this.button3.AccessibleName = "Save";
            this.button3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button3.Location = new System.Drawing.Point(4, 3);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(83, 30);
            this.button3.TabIndex = 0;
            this.button3.TabStop = false;
            this.button3.Text = "บันทึก";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // txtEnrollNumber
            // 
            this.txtEnrollNumber.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtEnrollNumber.Location = new System.Drawing.Point(315, 66);
            this.txtEnrollNumber.Name = "txtEnrollNumber";
            this.txtEnrollNumber.Size = new System.Drawing.Size(105, 20);
            this.txtEnrollNumber.TabIndex = 9;
            // 
            // label22
            // 
            this.label22.AccessibleDescription = "เลขที่ในกล้อง :";
            this.label22.AccessibleName = "Enroll # :";
            this.label22.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label22.Location = new System.Drawing.Point(176, 65);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(133, 17);
            this.label22.TabIndex = 8;
            this.label22.Text = "เลขที่ในเครื่องบันทึก :";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(41, 45);
            this.dataGridView1.MinimumSize = new System.Drawing.Size(200, 200);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 25;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(647, 909);
            this.dataGridView1.TabIndex = 21;
            this.dataGridView1.TabStop = false;
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            this.dataGridView1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView1_RowsAdded);
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Location = new System.Drawing.Point(330, 16);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 20);
            this.button1.TabIndex = 27;
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // btmaddu
            // 
            this.btmaddu.AccessibleDescription = "เพิ่ม";
            this.btmaddu.AccessibleName = "F2 - Add";
            this.btmaddu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btmaddu.Location = new System.Drawing.Point(387, 9);
            this.btmaddu.Name = "btmaddu";
            this.btmaddu.Size = new System.Drawing.Size(70, 32);
            this.btmaddu.TabIndex = 22;
            this.btmaddu.TabStop = false;
            this.btmaddu.Text = "F2 - เพิ่ม";
            this.btmaddu.UseVisualStyleBackColor = true;
            this.btmaddu.Click += new System.EventHandler(this.button6_Click);
            // 
            // label8
            // 
            this.label8.AccessibleDescription = "ค้นหาคำ :";
            this.label8.AccessibleName = "Search :";
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label8.Location = new System.Drawing.Point(131, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 17);
            this.label8.TabIndex = 26;
            this.label8.Text = "ค้นหาคำ :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnedi
            // 
            this.btnedi.AccessibleDescription = " แก้ไข";
            this.btnedi.AccessibleName = " Edit";
            this.btnedi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnedi.Location = new System.Drawing.Point(463, 9);
            this.btnedi.Name = "btnedi";
            this.btnedi.Size = new System.Drawing.Size(70, 32);
            this.btnedi.TabIndex = 23;
            this.btnedi.TabStop = false;
            this.btnedi.Text = "F3 - แก้ไข";
            this.btnedi.UseVisualStyleBackColor = true;
            this.btnedi.Click += new System.EventHandler(this.btnedi_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(197, 16);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(133, 20);
            this.textBox1.TabIndex = 25;
            this.textBox1.TabStop = false;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // btndelete
            // 
            this.btndelete.AccessibleDescription = "ลบ";
            this.btndelete.AccessibleName = "Del";
            this.btndelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btndelete.Location = new System.Drawing.Point(541, 9);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new System.Drawing.Size(70, 32);
            this.btndelete.TabIndex = 24;
            this.btndelete.TabStop = false;
            this.btndelete.Text = "F4 - ลบ";
            this.btndelete.UseVisualStyleBackColor = true;
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pnselectm);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(897, 710);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "อัพโหลด";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnselectm
            // 
            this.pnselectm.Controls.Add(this.labelfull);
            this.pnselectm.Controls.Add(this.label9);
            this.pnselectm.Controls.Add(this.labelcon);
            this.pnselectm.Controls.Add(this.labelse);
            this.pnselectm.Controls.Add(this.gvse);
            this.pnselectm.Controls.Add(this.Upload);
            this.pnselectm.Controls.Add(this.ckeall);
            this.pnselectm.Controls.Add(this.exit_pn);
            this.pnselectm.Controls.Add(this.gvMachine);
            this.pnselectm.Controls.Add(this.groupBox5);
            this.pnselectm.Location = new System.Drawing.Point(9, 94);
            this.pnselectm.Name = "pnselectm";
            this.pnselectm.Size = new System.Drawing.Size(955, 1023);
            this.pnselectm.TabIndex = 18;
            this.pnselectm.Visible = false;
            // 
            // labelfull
            // 
            this.labelfull.AutoSize = true;
            this.labelfull.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelfull.Location = new System.Drawing.Point(791, 161);
            this.labelfull.Name = "labelfull";
            this.labelfull.Size = new System.Drawing.Size(18, 19);
            this.labelfull.TabIndex = 20;
            this.labelfull.Text = "0";
            this.labelfull.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Location = new System.Drawing.Point(774, 160);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(15, 19);
            this.label9.TabIndex = 19;
            this.label9.Text = "/";
            this.label9.Visible = false;
            // 
            // labelcon
            // 
            this.labelcon.AutoSize = true;
            this.labelcon.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelcon.Location = new System.Drawing.Point(752, 161);
            this.labelcon.Name = "labelcon";
            this.labelcon.Size = new System.Drawing.Size(18, 19);
            this.labelcon.TabIndex = 18;
            this.labelcon.Text = "0";
            this.labelcon.Visible = false;
            // 
            // labelse
            // 
            this.labelse.AutoSize = true;
            this.labelse.Location = new System.Drawing.Point(735, 197);
            this.labelse.Name = "labelse";
            this.labelse.Size = new System.Drawing.Size(78, 13);
            this.labelse.TabIndex = 17;
            this.labelse.Text = "ผลการอัพโหลด";
            this.labelse.Visible = false;
            // 
            // gvse
            // 
            this.gvse.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.gvse.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvse.Location = new System.Drawing.Point(626, 213);
            this.gvse.Name = "gvse";
            this.gvse.Size = new System.Drawing.Size(323, 635);
            this.gvse.TabIndex = 16;
            this.gvse.Visible = false;
            // 
            // Upload
            // 
            this.Upload.AccessibleDescription = "Upload";
            this.Upload.AccessibleName = "F4 - Del Seleted Register";
            this.Upload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Upload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Upload.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Upload.Location = new System.Drawing.Point(645, 58);
            this.Upload.Name = "Upload";
            this.Upload.Size = new System.Drawing.Size(108, 49);
            this.Upload.TabIndex = 14;
            this.Upload.TabStop = false;
            this.Upload.Text = "Upload";
            this.Upload.UseVisualStyleBackColor = true;
            this.Upload.Click += new System.EventHandler(this.Upload_Click);
            // 
            // ckeall
            // 
            this.ckeall.AccessibleDescription = "เลือกทั้งหมด";
            this.ckeall.AccessibleName = "All";
            this.ckeall.AutoSize = true;
            this.ckeall.Location = new System.Drawing.Point(520, 38);
            this.ckeall.Name = "ckeall";
            this.ckeall.Size = new System.Drawing.Size(85, 17);
            this.ckeall.TabIndex = 13;
            this.ckeall.Text = "เลือกทั้งหมด";
            this.ckeall.UseVisualStyleBackColor = true;
            this.ckeall.CheckedChanged += new System.EventHandler(this.ckeall_CheckedChanged);
            // 
            // exit_pn
            // 
            this.exit_pn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exit_pn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("exit_pn.BackgroundImage")));
            this.exit_pn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.exit_pn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.exit_pn.Location = new System.Drawing.Point(886, 3);
            this.exit_pn.Name = "exit_pn";
            this.exit_pn.Size = new System.Drawing.Size(63, 64);
            this.exit_pn.TabIndex = 12;
            this.exit_pn.TabStop = false;
            this.exit_pn.UseVisualStyleBackColor = true;
            this.exit_pn.Click += new System.EventHandler(this.exit_pn_Click);
            // 
            // gvMachine
            // 
            this.gvMachine.AllowUserToAddRows = false;
            this.gvMachine.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.gvMachine.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gvMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gvMachine.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvMachine.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gvMachine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvMachine.Location = new System.Drawing.Point(61, 58);
            this.gvMachine.Name = "gvMachine";
            this.gvMachine.ReadOnly = true;
            this.gvMachine.RowHeadersWidth = 25;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMachine.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.gvMachine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMachine.Size = new System.Drawing.Size(538, 840);
            this.gvMachine.TabIndex = 9;
            this.gvMachine.TabStop = false;
            this.gvMachine.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvMachine_CellContentClick);
            this.gvMachine.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvMachine_CellFormatting);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label35);
            this.groupBox5.Location = new System.Drawing.Point(27, 7);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(593, 1142);
            this.groupBox5.TabIndex = 15;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "อัพโหลดข้อมูล";
            // 
            // label35
            // 
            this.label35.AccessibleDescription = "รายการกล้อง ";
            this.label35.AccessibleName = "Camera";
            this.label35.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label35.Location = new System.Drawing.Point(169, 16);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(269, 30);
            this.label35.TabIndex = 10;
            this.label35.Text = "รายการเครื่องบันทึกเวลา";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnUpload);
            this.groupBox3.Controls.Add(this.gv2);
            this.groupBox3.Controls.Add(this.cbAllType);
            this.groupBox3.Controls.Add(this.txtSearch2);
            this.groupBox3.Controls.Add(this.btnSearch2);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Location = new System.Drawing.Point(30, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(940, 934);
            this.groupBox3.TabIndex = 23;
            this.groupBox3.TabStop = false;
            // 
            // btnUpload
            // 
            this.btnUpload.AccessibleDescription = "อัพโหลดข้อมูลไปที่เครื่องสแกน";
            this.btnUpload.AccessibleName = "Upload all data to machine";
            this.btnUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpload.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnUpload.ForeColor = System.Drawing.Color.Black;
            this.btnUpload.Location = new System.Drawing.Point(826, 52);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(108, 37);
            this.btnUpload.TabIndex = 15;
            this.btnUpload.TabStop = false;
            this.btnUpload.Text = "เลือกเครื่องสแกน";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // gv2
            // 
            this.gv2.AllowUserToAddRows = false;
            this.gv2.AllowUserToDeleteRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            this.gv2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.gv2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gv2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv2.Location = new System.Drawing.Point(6, 38);
            this.gv2.Name = "gv2";
            this.gv2.ReadOnly = true;
            this.gv2.RowHeadersWidth = 25;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            this.gv2.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.gv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv2.Size = new System.Drawing.Size(805, 874);
            this.gv2.TabIndex = 13;
            this.gv2.TabStop = false;
            this.gv2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv2_CellContentClick);
            this.gv2.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv2_RowEnter);
            this.gv2.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gv2_RowsAdded_1);
            this.gv2.Click += new System.EventHandler(this.gv2_Click);
            // 
            // cbAllType
            // 
            this.cbAllType.AccessibleDescription = "ทั้งหมด";
            this.cbAllType.AccessibleName = "All type";
            this.cbAllType.Location = new System.Drawing.Point(762, 19);
            this.cbAllType.Name = "cbAllType";
            this.cbAllType.Size = new System.Drawing.Size(77, 16);
            this.cbAllType.TabIndex = 12;
            this.cbAllType.TabStop = false;
            this.cbAllType.Text = "ทั้งหมด";
            this.cbAllType.UseVisualStyleBackColor = true;
            this.cbAllType.CheckStateChanged += new System.EventHandler(this.cbAllType_CheckStateChanged);
            this.cbAllType.TextChanged += new System.EventHandler(this.cbAllType_TextChanged);
            // 
            // txtSearch2
            // 
            this.txtSearch2.Location = new System.Drawing.Point(277, 12);
            this.txtSearch2.Name = "txtSearch2";
            this.txtSearch2.Size = new System.Drawing.Size(133, 20);
            this.txtSearch2.TabIndex = 8;
            this.txtSearch2.TabStop = false;
            this.txtSearch2.TextChanged += new System.EventHandler(this.txtSearch2_TextChanged_1);
            // 
            // btnSearch2
            // 
            this.btnSearch2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch2.BackgroundImage")));
            this.btnSearch2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearch2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch2.Location = new System.Drawing.Point(416, 10);
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Size = new System.Drawing.Size(25, 21);
            this.btnSearch2.TabIndex = 10;
            this.btnSearch2.TabStop = false;
            this.btnSearch2.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.AccessibleDescription = "ค้นหาคำ :";
            this.label32.AccessibleName = "Word Search :";
            this.label32.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label32.Location = new System.Drawing.Point(179, 14);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(96, 17);
            this.label32.TabIndex = 9;
            this.label32.Text = "ค้นหาคำ :";
            this.label32.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Frmcamera712
            // 
            this.AccessibleDescription = "Face Regconition";
            this.AccessibleName = "Face Regconition";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1546, 741);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Frmcamera712";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Face Regconition";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMachine_FormClosing);
            this.Load += new System.EventHandler(this.FrmMachine_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMachine_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmMachine_KeyPress);
            this.pnEdit.ResumeLayout(false);
            this.pnEdit.PerformLayout();
            this.pnSave.ResumeLayout(false);
            this.pnFunction.ResumeLayout(false);
            this.pnFunction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnTab.ResumeLayout(false);
            this.tabAdd.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.paneladd.ResumeLayout(false);
            this.paneladd.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.pnselectm.ResumeLayout(false);
            this.pnselectm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMachine)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
