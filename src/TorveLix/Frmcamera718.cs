/*
 * Keeps the CIF718-series machine records in a SQL database and drives the devices through two
 * channels: the FaceReg object for camera work and the FKAttendDLL calls for the other branch. On
 * load the form makes sure the CIF718 model row and the doorflg column exist, binds the model list
 * and the machine grid, and waits in view mode. Entering a grid row fills the edit fields and
 * remembers the old code, name and IP, which Save, Delete and Cancel rely on. Connecting switches
 * off the shared auto-download timers in Util, and disconnecting or closing restores them from the
 * snapshot taken at load. The tab pages add, edit and delete camera users, whose photos are files
 * named <enroll number>.jpg in the folder from txtFolder, and upload checked employees to the
 * checked camera machines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using TorveLix;
using System.Threading;

namespace TorveLix
{
    public partial class Frmcamera718 : Form
    {
        /// <summary>
        /// Shared helper passed in by the caller. It provides database access, the UI language, the
        /// connection flags, the enroll-data buffer and the auto-download timers that this form
        /// switches off and back on.
        /// </summary>
        private Util ut;
        /// <summary>
        /// Camera channel. Its cameraC value decides whether menuConnect_Click and
        /// btnGetEnrollinfo_Click use the FaceReg path or the FKAttendDLL path.
        /// </summary>
        private FaceReg face = new FaceReg();
        private byte[] mbytPhotoImage;
        private string suggMsg = "";
        /// <summary>
        /// FrmMachine_KeyDown ignores every key for users whose usertype is not -1 unless this
        /// equals okok2. okok2 becomes 1 only when the machine query in FrmMachine_Load returns
        /// null.
        /// </summary>
        private int okok1 = 1;
        private int okok2 = 0;
        /// <summary>
        /// Scratch SQL text reused by nearly every method. Each method overwrites it before use, so
        /// its value never carries over between handlers.
        /// </summary>
        string sql = "";
        /// <summary>
        /// Edit mode of the machine panel: "" means viewing, "add" means a new record and "edit"
        /// means changing the row last entered. The key handlers and btnSave_Click branch on it.
        /// </summary>
        string addedit = "";
        /// <summary>
        /// Machine number of the row last entered in gv. Delete and the edit-mode UPDATE key on it,
        /// and Cancel reselects it, so renumbering a machine still finds the original row.
        /// </summary>
        string oldcode = "";
        /// <summary>
        /// Name and IP of the row last entered. Edit-mode Save checks these for duplicates only
        /// when the user changed them.
        /// </summary>
        string oldname = "";
        string oldip = "";
        /// <summary>
        /// Capability flags of the selected model, read by modelFlag at the start of a download. A
        /// 0 value makes the download skip entries of that data kind.
        /// </summary>
        int fingerflg = 0;
        int cardflg = 0;
        int faceflg = 0;
        /// <summary>
        /// Value of ut.autoDnFlg at load. Connecting forces the shared flag to false, and
        /// disconnecting or closing puts this value back so auto download resumes as it was.
        /// </summary>
        bool autoDnflg = false;
        /// <summary>
        /// Connection handle returned by FK_ConnectNet. The read and download handlers copy it back
        /// into FKAttendDLL.nCommHandleIndex before they call the device.
        /// </summary>
        int nhMc = 0;
        /// <summary>
        /// Photo path used when adding a camera user. The file dialog sets it, and entering a row
        /// in dataGridView1 sets it to &lt;folder&gt;\&lt;enroll&gt;.jpg. button3_Click refuses to
        /// proceed while it is empty.
        /// </summary>
        string part = "";
        /// <summary>
        /// True while the add panel was opened by the add button. It stops dataGridView1_RowEnter
        /// from overwriting the fields the user is typing.
        /// </summary>
        bool add = false;
        /// <summary>
        /// Reused DataTable. getdataG, getdatauser and Upload_Click each replace it with a fresh
        /// table before filling it.
        /// </summary>
        DataTable table = new DataTable();
        /// <summary>
        /// Photo column added once to dataGridView1 by getdataG. It is kept so later loads can set
        /// its layout.
        /// </summary>
        DataGridViewImageColumn gvImg;
        /// <summary>
        /// Photo column added once to gv2 by getdatauser.
        /// </summary>
        DataGridViewImageColumn Img;
        /// <summary>
        /// Number of employees tried on the current machine during Upload_Click. It is reset for
        /// each checked machine and shown in labelcon.
        /// </summary>
        int conreal = 0;
        /// <summary>
        /// Number of checked employees counted by btnUpload_Click. It is shown as the total in
        /// labelfull.
        /// </summary>
        int con = 0;
        /// <summary>
        /// InitializeComponent must run first so every control exists. The Util instance must not
        /// be null, because FrmMachine_Load and most handlers dereference it immediately.
        /// </summary>
        public Frmcamera718(Util u)      // Function แรกที่เรียกใช้งาน  parameter u
        {
            InitializeComponent();
            ut = u;
        }
        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted SQL literal, and turns null
        /// into "". For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string sqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }
        /// <summary>
        /// Builds the reversed string one character at a time from the last index down. "123" gives
        /// "321", and an empty string gives "".
        /// </summary>
        private string fromRight(string xs)
        {
            string s = "";
            for (int i = xs.Length - 1; i >= 0; i--)
            {
                s += xs.Substring(i, 1);
            }
            return s;
        }
        /// <summary>
        /// Prepares the database and then the screen. It seeds the CIF718 model row, adds doorflg
        /// when the column is absent, may regenerate models, binds the model list and the machine
        /// grid, sets view mode and sizes the splitter around the grid.
        /// </summary>
        private void FrmMachine_Load(object sender, EventArgs e)  //load function มาก่อน
        {
            // When getTable returns null the code treats the model as absent and inserts a CIF718
            // row with faceflg 1, the other device flags 0, and series CIF718, so the series
            // filters below find it.
            sql = "select modelcode from MachineModel where modelcode = 'CIF718' ";
            DataTable dt = ut.getTable(sql, 3000, false, false);
            if (dt == null)
            {
                String str = "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CIF718', 0, 0, 1, 0, 50000,N'CIF718'); ";
                ut.Execute(str);
            }
            // Snapshot taken before any connect forces the shared flag to false. The disconnect
            // and closing handlers restore ut.autoDnFlg from it.
            autoDnflg = ut.autoDnFlg;
            TorveLix.Properties.Settings set = new TorveLix.Properties.Settings();
            string sk = set.appkey.ToString();
            addedit = "";

            lbStatus.Text = "ไม่ได้เชื่อมต่อ";
            lbCaption.Text = "ข้อมูลเครื่องบันทึกเวลา";

            // Centres the function bar over the grid. With the grid at 625 and the bar at 502,
            // Left is (625-502)/2 = 61.
            gv.Width = 625;   // width หน้าตาราง
            pnFunction.Left = (gv.Width - pnFunction.Width) / 2;

            // Centres the save buttons under the edit panel. With widths 480 and 189, (480-189)/2
            // = 145 plus pnEdit.Left 18 gives 163.
            pnSave.Left = ((pnEdit.Width - pnSave.Width) / 2) + pnEdit.Left;

            // COL_LENGTH returns null when the column is missing, so the ALTER runs only once per
            // database. Later loads leave the table unchanged.
            sql = "if COL_LENGTH('machinemodel','doorflg') is null ";
            sql += "begin ";
            sql += "alter table machinemodel add doorflg int default 0; ";
            sql += "end; ";
            ut.Execute(sql);

            // haveData returns the value as text. An empty result means there is no cif69s row, so
            // regeneration runs only when that row exists with faceflg "0".
            sql = "select faceflg from machinemodel where lower(modelcode)=N'cif69s'";
            string flgFace = ut.haveData(sql);
            if (flgFace.Length > 0 && flgFace == "0")
            {
                ut.genMachineModel();
            }

            // The model list offers only models whose series is CIF718. DisplayMember and
            // ValueMember both use modelcode, so cbbModel.Text is the model code saved by
            // btnSave_Click.
            sql = "select modelcode from machinemodel  where series = 'CIF718' order by modelcode";
            cbbModel.DataSource = ut.getTable(sql, 3000, false, false);
            cbbModel.BeginUpdate();
            cbbModel.DisplayMember = "modelcode";
            cbbModel.ValueMember = "modelcode";
            cbbModel.EndUpdate();

            // This result is not bound to any control. It is used below only to decide whether
            // okok2 becomes 1, which unlocks the function keys.
            sql = "select machineno,convert(varchar(50),machineno) +' '+ isnull(machinename,'')+' -> Series '+modelcode as machinename,isnull(snno,'') as snno ";
            sql += "from machine where series = 'CIF718' ";
            sql += " order by machineno";
            DataTable tb = ut.getTable(sql, 3000, false, false);
            // Read-only view mode first, then empty fields, then a reload with no reselection.
            // Binding the grid raises gv_RowEnter, which fills the fields from the first row.
            enableTxt();
            clearTxt();
            getData("");
            tabAdd.SelectedIndex = 2;
            pnDataInsert.Visible = false;
            gv.Select();
            ut.changeLange(this);
            // Puts the splitter just right of the grid. FixedPanel keeps the left side at that
            // width when the window resizes.
            splitContainer1.SplitterDistance = gv.Width + 5;
            splitContainer1.FixedPanel = FixedPanel.Panel1;

            // A null table is how getTable reports no rows here. Only then does okok2 match okok1
            // for users whose usertype is not -1.
            if (tb == null)
            {
                okok2 = 1;
            }
        }

        /// <summary>
        /// With 0 (the default), the edit fields become read-only, the function bar shows and the
        /// tab panel hides. Any other value opens the fields, hides the function bar and disables
        /// gv, so gv_RowEnter cannot refill the fields in the middle of an edit.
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
        /// Empties the machine fields and every download list, and hides the selection buttons and
        /// the insert panel. Callers that fill fields afterwards, such as gv_RowEnter, rely on it
        /// to start clean.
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
        /// Binds gv to the CIF718 machines in machine-number order and formats it. When oc is
        /// given, it selects and focuses the row whose machineno text equals oc. For example, "3"
        /// selects the machine numbered 3, and no match leaves the default selection.
        /// </summary>
        private void getData(string oc = "")
        {

            // row_number adds a 1-based item column. readface becomes bit 1 when the joined model
            // has a nonzero faceflg, and a missing model or flag reads as 0.
            sql = "select row_number() over (order by a.machineno) as item,a.machineno,a.machinename,a.modelcode,a.ip,a.port,";
          
            sql += "case isnull(b.faceflg, 0) when 0 then convert(bit,0) else convert(bit,1) end as readface,isnull(dnsflg,0) as dnsflg ";
            sql += "from machine a left outer join machinemodel b on a.modelcode=b.modelcode ";
            sql += "where a.series is not null and  a.series = 'CIF718'  order by a.machineno";
            DataTable t = ut.getTable(sql, 3000, false, false);
            gv.DataSource = t;
            gvFormat();
            // The search runs only for a non-empty code and a non-null result. The break stops at
            // the first matching row.
            if (oc.Length > 0 && t != null)
            {
                int rC = gv.Rows.Count;
                for (int iX = 0; iX < rC; iX++)
                {
                    if (gv["machineno", iX].Value.ToString() == oc)
                    {
                        gv.Rows[iX].Selected = true;
                        gv.CurrentCell = gv.Rows[iX].Cells["machineno"];
                        break;
                    }
                }
            }
            gv.Focus();
            gv.Select();
            // The local reference is released after binding. gv keeps the table as its DataSource.
            if (t != null)
            {
                t.Dispose();
            }
            t = null;
        }
        /// <summary>
        /// Sets localized headers, widths and alignment on the bound columns, but only when rows
        /// exist, because looking up columns by name needs a bound result. Each Tag holds
        /// "Thai:English" for the same header.
        /// </summary>
        private void gvFormat()
        {
            int rc = gv.Rows.Count;
            // The shared machine count is refreshed only while it is nonzero. After edit-mode Save
            // sets it to 0, it stays 0.
            if (ut.MachineQty2 != 0)
            {
                ut.MachineQty2 = rc;
            }
            if (rc > 0)
            {
                gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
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
                gv.Columns["port"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;}
        }
        /// <summary>
        /// Opens add mode with a suggested number equal to the count of all machine rows, of every
        /// series, plus one. Four existing rows give "5". The port defaults to 8090.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            clearTxt();
            addedit = "add";
            lbCaption.Text = ut.Language == "th" ? "กำลังเพิ่มข้อมูล" : "Adding...";
            enableTxt(1);
            sql = "select COUNT(machineno) from machine";
            DataTable t = ut.getTable(sql, 3000, false, false);
            int rCount = Convert.ToInt32(t.Rows[0][0]);
            rCount = rCount + 1;
            txtCode.Text = rCount.ToString();
            txtPort.Text = "8090";
            txtIP.Text = "";
            txtCode.Focus();
        }
        /// <summary>
        /// Uses the values gv_RowEnter already placed in the fields. Nothing happens when the grid
        /// is empty.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gv.Rows.Count > 0)
            {
                addedit = "edit";
                lbCaption.Text = ut.Language == "th" ? "กำลังแก้ไขข้อมูล" : "Editing...";
                enableTxt(1);
                txtCode.Focus();
            }
            
        }
        /// <summary>
        /// After confirmation that shows the current name, deletes by oldcode, the row last
        /// entered. The grid then reloads without reselecting a row.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (gv.Rows.Count > 0)
            {
                if (ut.confirm((ut.Language == "th" ? "คุณต้องการลบข้อมูลหรือไม่ [ " : "Do you want to delete? [ ") + txtName.Text + " ]"))
                {
                    sql = "delete from machine where machineno=N'" + sqlText(oldcode) + "'";
                    ut.Execute(sql);
                    getData("");
                }
            }
        }
        /// <summary>
        /// Clears the shared enroll buffer, disconnects if a device connection is flagged, then
        /// closes. FrmMachine_FormClosing then repeats the clear and the connection check.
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
        /// Leaves add or edit mode. It disconnects, clears the fields, returns to view mode and
        /// reloads the grid with oldcode selected. After a successful save, oldcode already holds
        /// the new number, so the saved row is reselected.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            menuDisConnect_Click(sender, e);
            clearTxt();
            addedit = "";
            lbCaption.Text = ut.Language == "th" ? "ข้อมูลเครื่องบันทึกเวลา" : "Time Attendance Machines";
            enableTxt();
            getData(oldcode);
        }
        /// <summary>
        /// Checks the fields in a fixed order and stops at the first problem, focusing that field.
        /// It then checks that the number and port parse as integers and looks for duplicates. If
        /// none is found it runs the INSERT or UPDATE and returns to view mode through
        /// btnCancel_Click.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)  //button Save
        {
            string code = txtCode.Text;
            string name = txtName.Text;
            string ip = txtIP.Text;
            string port = txtPort.Text;
            string model = cbbModel.Text;
            // These fixed "0" values are written as autodownloadtype and dnsflg in both the INSERT
            // and the UPDATE.
            string dn = "0"; // downloadType;
            string flgdn = "0"; // flgdnCard;
            string nm = "";
            string sql1 = "";
            bool chk = false;
            Control cNext = null;
            bool submain = false;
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
            else if (model.Length == 0)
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
            else if (submain == true)
            {
                txtIP.Focus();
            }
            else
            {
                // Convert.ToInt32 rejects text such as "12a" and values beyond Int32 such as
                // "99999999999". Both reach the bare catch, which shows a message and aborts the
                // save.
                try
                {
                    int rCoad = Convert.ToInt32(code);
                }
                catch
                {
                    ut.showMsg2(ut.Language == "th" ? "กรุณาป้อนค่าเลขที่เครื่อง ให้ถูกต้อง... ก่อนบันทึกข้อมูล" :
                        "The machine number is not corrected...\nChange the machine number value in the Time Attendance Machine, Please");
                    txtCode.Focus();
                    return;
                }
                try
                {
                    int port1 = Convert.ToInt32(port);
                }
                catch
                {
                    ut.showMsg2(ut.Language == "th" ? "กรุณาป้อนค่า Port ให้ถูกต้อง... ก่อนบันทึกข้อมูล" : "Input a correct Port Value, Please");
                    txtPort.Focus();
                    return;
                }
                // Looks up a row with the same machine number. In add mode any hit is a duplicate.
                // In edit mode a hit counts only when the number differs from oldcode.
                sql = "select top 1 machineno,machinename from machine where machineno=N'" + code + "'";
                if (addedit == "edit")
                {
                    sql = "select top 1 machineno from machine where machineno=N'" + code + "'";
                }
                DataTable tb = ut.getTable(sql, 3000, false, false);
                // Add mode checks the number and then the IP. The INSERT is built only when both
                // are free, with an empty password and snno and series CIF718.
                if (addedit == "add")
                {
                    if (tb != null)
                    {
                        chk = true;
                        nm = ut.Language == "th" ? "ข้อมูลซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate Data...";
                        cNext = txtCode;
                    }
                    else
                    {
                        sql = "select top 1 machineno from machine where ip=N'" + sqlText(ip) + "'";
                        tb = null;
                        tb = ut.getTable(sql, 3000, false, false);
                        if (tb != null)
                        {
                            chk = true;
                            nm = ut.Language == "th" ? "ข้อมูล IP ซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate IP Address..., Please Change to an new value";
                            cNext = txtIP;
                        }
                        else
                        {
                            sql1 = "insert into machine (machineno,machinename,ip,port,password,modelcode,autodownloadtype,snno,dnsflg,series) values (" + code + ",N'";
                            sql1 = sql1 + sqlText(name) + "',N'" + sqlText(ip) + "',N'" + port + "',N'";
                            sql1 = sql1 + "',N'" + sqlText(model) + "'," + dn + ",N'',";
                            sql1 = sql1 + flgdn + ", 'CIF718')";
                        }
                    }
                }
                else
                {
                    // Edit mode tests the number, then the name, then the IP. Each later test runs
                    // only if nothing was found yet and the value changed from its stored old
                    // value, so keeping a machine's own IP is not reported as a duplicate.
                    if (tb != null && oldcode != code)
                    {
                        chk = true;
                        nm = ut.Language == "th" ? "เลขที่เครื่องซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate machine Number...";
                        cNext = txtCode;
                    }
                    if (chk == false && oldname != name)
                    {
                        sql = "select top 1 machinename from machine where machinename=N'" + sqlText(name) + "'";
                        tb = ut.getTable(sql, 3000, false, false);
                        if (tb != null)
                        {
                            chk = true;
                            nm = ut.Language == "th" ? "ชื่อข้อมูลซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate Data...";
                            cNext = txtName;
                        }
                    }
                    if (chk == false && oldip != ip)
                    {
                        sql = "select top 1 machinename from machine where ip=N'" + sqlText(ip) + "'";
                        tb = ut.getTable(sql, 3000, false, false);
                        if (tb != null)
                        {
                            chk = true;
                            nm = ut.Language == "th" ? "ข้อมูล IP Address ซ้ำ... กรุณาป้อนข้อมูลใหม่" : "Duplicate IP Address...";
                            cNext = txtIP;
                        }
                    }
                    // The UPDATE is built even when a duplicate was found. It runs only when chk
                    // stays false. The WHERE uses oldcode, so the machine number itself can be
                    // changed.
                    sql1 = "update machine set machineno=N'" + code + "',machinename=N'" +
                     sqlText(name) + "',ip=N'" + sqlText(ip) + "',port=N'" + port + "',";
                    sql1 = sql1 + "password =N'',modelcode=N'";
                    sql1 = sql1 + sqlText(model) + "',autodownloadtype=" + dn;
                  
                    sql1 = sql1 + ",dnsflg=" + flgdn;
                    sql1 = sql1 + " where machineno=N'" + sqlText(oldcode) + "'";
                    // Zeroing the shared count makes gvFormat stop refreshing it on later loads.
                    ut.MachineQty2 = 0;

                    /////// For Folder picture  //
                    sql = "update ckelocation set location = '" + sqlText(txtFolder.Text) + "'";
                    ut.Execute(sql);
                    
                }
                // Every branch that sets chk also sets cNext, so focusing it after the message
                // lands on the offending field.
                if (chk == true)
                {
                    ut.showMsg2(nm);
                    cNext.Focus();
                }
                else
                {
                    // Execute reports success as a bool. Only then is the photo folder saved and
                    // oldcode advanced, so the following cancel reselects the saved row.
                    if (ut.Execute(sql1))
                    {
                        // for Image on TxtFolder
                        sql = "update ckelocation set location = '" + sqlText(txtFolder.Text) + "'";
                        ut.Execute(sql);

                        oldcode = code;
                        btnCancel_Click(sender, e);
                    }
                }
            }
        }     
        /// <summary>
        /// Maps exact lower-case model codes to picture files under Application.StartupPath\icon.
        /// The comparison is case-sensitive, so "CIF69S" does not match "cif69s", and any unmatched
        /// model leaves the picture box empty.
        /// </summary>
        private void machineImg(PictureBox mp, string model = "")
        {
            string fimg = "";
            mp.Image = null;
            if (model == "ci100s")
            {
                fimg = "100S.JPG";
            }
            else if (model == "ci690s")
            {
                fimg = "690S.png";
            }
            else if (model == "ci680s")
            {
                fimg = "Ci680S.png";
            }
            else if (model == "cmif63")
            {
                fimg = "F63.png";
            }
            else if (model == "cmif65s")
            {
                fimg = "F65S.jpg";
            }
            else if (model == "cmi681s")
            {
                fimg = "681S.jpg";
            }
            else if (model == "cif69s")
            {
                fimg = "CiF69S.jpg";
            }
            else if (model == "cms f-208")
            {
                fimg = "Cms-f-208.jpg";
            }

            if (fimg.Length > 0)
            {
                mp.ImageLocation = Application.StartupPath + "\\icon\\" + fimg;
            }
            else
            {
                mp.Image = null;
            }
        }
        /// <summary>
        /// Runs on every row change, including the ones caused by binding and by getData selecting
        /// a row. It clears the fields, copies the row into them and records oldcode, oldname and
        /// oldip for Save, Delete and Cancel.
        /// </summary>
        private void gv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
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

                    txtIP.Text = gv["ip", e.RowIndex].Value.ToString();
                    oldip = txtIP.Text;
                    txtPort.Text = gv["port", e.RowIndex].Value.ToString();
                    sql = "select series from machinemodel where modelcode  = '" + sqlText(cbbModel.Text) + "' order by modelcode";
                    DataTable md = ut.getTable(sql, 3000, false, false);
                    
                }
            }
        }
        /// <summary>
        /// KeyPreview lets the form see keys before the focused control. In add or edit mode, Enter
        /// (13) is turned into Tab to move to the next field and Esc (27) cancels. In view mode,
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
                if (e.KeyChar == 27)  // esc
                {
                    Close();
                }
            }
        }
        /// <summary>
        /// Function-key handling. In view mode Esc closes, F2 adds, F3 edits, F4 deletes and F12
        /// asks before regenerating the model table. In add or edit mode Esc cancels and F9 saves.
        /// </summary>
        private void FrmMachine_KeyDown(object sender, KeyEventArgs e)
        {
            // Users whose usertype is not -1 get no shortcuts unless okok1 equals okok2, which
            // happens only when FrmMachine_Load found no CIF718 machine rows.
            if (!((ut.usertype == -1)))
            {
                if (!(okok1 == okok2))
                {
                    return;
                }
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
                else if (e.KeyData == Keys.F2)
                {
                    btnAdd_Click(sender, e);
                }
                else if (e.KeyData == Keys.F3)
                {
                    btnEdit_Click(sender, e);
                }
                else if (e.KeyData == Keys.F4)
                {
                    btnDel_Click(sender, e);
                }
                else if (e.KeyData == Keys.F12)
                {
                    if (ut.confirm((ut.Language == "th" ? "คุณต้องการให้ระบบสร้างรุ่นของเครื่องบันทึกเวลาใหม่หรือไม่ ?" : "Do you want to allow system regenerate machine model ?")))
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
                else if (e.KeyData == Keys.F9)
                {
                    btnSave_Click(sender, e);
                }
            }
        }
        /// <summary>
        /// Connects to the device in the edit fields through one of two paths. Before either
        /// attempt it turns off ut's auto-download timers, and a success shows the tab panel and
        /// marks ut.MachineConected.
        /// </summary>
        private void menuConnect_Click(object sender, EventArgs e) // connect
        {
            // Any machine row using the selected model forces cameraC to 0, which selects the
            // FaceReg path below.
            sql = "select series from machine where modelcode= '" + sqlText(cbbModel.Text) + "'";
            DataTable mt = ut.getTable(sql, 3000, false, false);
            if (mt != null && mt.Rows.Count > 0)
            {
                face.cameraC = 0;
            }
            // FaceReg path. It reads the users from the camera at txtIP, hides the add panel,
            // refreshes the camera user grid and then tries ConnectFace on the same IP.
            if (face.cameraC == 0)
            {
                face.IP = txtIP.Text; 
                face.getuser();
                paneladd.Visible = false;
                getdataG();

                ut.autoDnFlg = false;
                ut.timeAuto1.Enabled = ut.autoDnFlg;
                ut.timeAuto2.Enabled = ut.autoDnFlg;

                if (face.ConnectFace(txtIP.Text,0))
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
                    lbStatus.Text = ut.Language == "th" ? "ไม่สามารถเชื่อมต่อเครื่องได้" : "Can not Connect";
                }


            }
            else
            {
                // FKAttendDLL path. It drops any earlier connection, waits, then opens a network
                // connection using the machine number, IP and port from the fields.
                ut.autoDnFlg = false;
                ut.timeAuto1.Enabled = ut.autoDnFlg;
                ut.timeAuto2.Enabled = ut.autoDnFlg;

                if (ut.MachineConected)
                {
                    Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                    FKAttendDLL.FK_DisConnect(ut.machineHandle);
                }
                // Runs ut.delay on a second thread while the UI thread sleeps for 2000 ms, then
                // aborts it. The UI is blocked for about two seconds before the connect attempt.
                Thread tx = new Thread(ut.delay);
                tx.Start();
                Thread.Sleep(2000);
                tx.Abort();
                string sMsg = "";
                Int64 ret;
                string sIP = txtIP.Text.Trim();
                int dwPort = Convert.ToInt32(txtPort.Text);
                int dwTimeOut = 5000;
                int dwProtocol = 0; // 0=TCPIP; 1=UDP; 2=RS232; 3=USB;
                string mc = txtCode.Text.Trim();
                // The machine number from txtCode is converted with FKAttendDLL.GetInt and is also
                // what gets stored in ut.machineHandle after a successful connect.
                int dwMachineNumber = (int)FKAttendDLL.GetInt(mc);
                int dwLicense = 1261;

                lbStatus.Text = ut.Language == "th" ? "กำลังเชื่อมต่อ..." : "Connecting...";
                // Lets the "Connecting..." text repaint before FK_ConnectNet blocks the UI thread,
                // for up to the 5000 ms timeout.
                Application.DoEvents();
                FKAttendDLL.nCommHandleIndex = FKAttendDLL.FK_ConnectNet(dwMachineNumber, sIP, dwPort, dwTimeOut, dwProtocol, 0, dwLicense);
                // A positive handle means the connection opened. Zero or a negative value is a
                // result code that ReturnResultPrint turns into the error shown below.
                if (FKAttendDLL.nCommHandleIndex > 0)
                {
                    nhMc = FKAttendDLL.nCommHandleIndex;
                    ut.machineHandle = dwMachineNumber;
                    sMsg = "";
                    // When product data query 1 returns 1, the text it fills is stored as the
                    // machine's snno in the database.
                    ret = FKAttendDLL.FK_GetProductData(FKAttendDLL.nCommHandleIndex, 1, ref sMsg);
                    if (ret == 1)
                    {
                        ut.Execute("update machine set snno = N'" + sqlText(sMsg) + "' where machineno = " + dwMachineNumber);
                    }
                    lbStatus.Text = ut.Language == "th" ? "เชื่อมต่อแล้ว" : "Connected";
                    ut.MachineConected = true;
                    splitContainer1.Tag = splitContainer1.Panel1.Width.ToString();
                    pnTab.Visible = true;
                    getMachineInfo();
                    lbCaption.Text = ut.Language == "th" ? "ข้อมูลเครื่องบันทึกเวลา" : "Time Attendace Machines ";
                }
                else
                {
                    ret = FKAttendDLL.nCommHandleIndex;
                    lbStatus.Text = ut.Language == "th" ? "ไม่สามารถเชื่อมต่อเครื่องได้" : "Can not Connect";
                    MessageBox.Show(FKAttendDLL.ReturnResultPrint(ret), "error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                // The blink timer is turned off once the attempt ends on this path.
                timer1.Enabled = false;
            }
        }
        /// <summary>
        /// When a connection is flagged, clears the shared buffer, closes the current handle,
        /// resets the connection state in ut and hides the tab panel. Even with no connection it
        /// restores auto download from the load snapshot.
        /// </summary>
        private void menuDisConnect_Click(object sender, EventArgs e) // function disconnect machine
        {
            if (ut.MachineConected)
            {
                Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                FKAttendDLL.FK_DisConnect(FKAttendDLL.nCommHandleIndex);
                gv.Visible = true;
                lbStatus.Text = ut.Language == "th" ? "ตัดการเชื่อมต่อแล้ว" : "Disconnected";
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
        /// InitializeComponent starts this at 999 ms. While ut.processing is set, each tick toggles
        /// the status label so it blinks. Otherwise the label is forced back to visible.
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
        /// Reads the device clock into dt and shows only the result text. The time value itself is
        /// not displayed.
        /// </summary>
        private void btnRecvTime_Click(object sender, EventArgs e)
        {
            int ret = 0;
            DateTime dt = DateTime.Now;
            ret = FKAttendDLL.FK_GetDeviceTime(FKAttendDLL.nCommHandleIndex, ref dt);
            lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
        }
        /// <summary>
        /// Runs a fixed series of device queries when connected. Each failure overwrites lbStatus
        /// with its result text. The values read are not shown, and the final success text depends
        /// only on whether the last query succeeded.
        /// </summary>
        private void getMachineInfo()
        {
            if (ut.MachineConected)
            {
                int ret = 0;
                int Enabled = 0;
                int dwValue = 0;
                lbStatus.Text = (ut.Language == "th" ? "กำลังทำงาน..." : "Working...");
                // Lets the "Working..." text paint before the blocking device calls.
                Application.DoEvents();
                string mString = "";
                ret = FKAttendDLL.FK_GetProductData(1, 4, ref mString);
                ret = FKAttendDLL.FK_GetDeviceInfo(FKAttendDLL.nCommHandleIndex, 2, ref dwValue);
                if (ret == FKAttendDLL.RUN_SUCCESS)
                {
                    if (txtCode.Text.Trim() != dwValue.ToString().Trim())
                    {
                    }
                }
                else
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
                }
                ret = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 2, ref Enabled);
                if (ret == FKAttendDLL.RUN_SUCCESS)
                {
                }
                else
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
                }
                ret = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 9, ref Enabled);
                if (ret == FKAttendDLL.RUN_SUCCESS)
                {
                }
                else
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
                }
                ret = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 10, ref Enabled);
                if (ret == FKAttendDLL.RUN_SUCCESS)
                {
                }
                else
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
                }

                ret = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 3, ref Enabled);
                if (ret == FKAttendDLL.RUN_SUCCESS)
                {
                }
                else
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
                }

                ret = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 8, ref Enabled);
                if (ret == FKAttendDLL.RUN_SUCCESS)
                {
                }
                else
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
                }

                ret = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 6, ref Enabled);
                if (ret == FKAttendDLL.RUN_SUCCESS)
                {
                }
                else
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
                }

                ret = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 4, ref Enabled);
                if (ret == FKAttendDLL.RUN_SUCCESS)
                {
                }
                else
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
                }
                if (ret == FKAttendDLL.RUN_SUCCESS)
                {
                    lbStatus.Text = ut.Language == "th" ? "อ่านค่าสำเร็จ" : "Read success";
                }

            }
        }
        /// <summary>
        /// Asks first, then sends the power-off command and shows its result. Any exception is
        /// caught and ignored, which leaves "Turning off" on screen.
        /// </summary>
        private void menuPowerOff_Click(object sender, EventArgs e)// function turn off the machine time
        {
            if ((ut.confirm((ut.Language == "th" ? "คุณต้องการปิดเครื่องบันทึกเวลาหรือไม่" : "Do yu want to turn off"))))
            {
                lbStatus.Text = ut.Language == "th" ? "กำลังปิดเครื่อง" : "Turning off";
                Application.DoEvents();
                try
                {
                    int ret = FKAttendDLL.FK_PowerOffDevice(FKAttendDLL.nCommHandleIndex);
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
                    Application.DoEvents();
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Sends power-on to the current handle. The status text is cleared afterwards without
        /// showing the call's result.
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
        /// Runs for every way the form closes. It clears the shared buffer, disconnects if
        /// connected, blocks for about two seconds through the delay thread and restores auto
        /// download from the load snapshot.
        /// </summary>
        private void FrmMachine_FormClosing(object sender, FormClosingEventArgs e)
        {
            Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
            if (ut.MachineConected)
            {
                FKAttendDLL.FK_DisConnect(FKAttendDLL.nCommHandleIndex);
            }
            Thread tx = new Thread(ut.delay);
            tx.Start();
            Thread.Sleep(2000);
            tx.Abort();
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
        /// Lets through digits only. Unlike txtCode and txtPort, backspace (8) is blocked here too.
        /// </summary>
        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !Char.IsDigit(e.KeyChar);
        }
        /// <summary>
        /// Only disconnects and leaves the form open.
        /// </summary>
        private void menuExit_Click(object sender, EventArgs e)
        {
            menuDisConnect_Click(sender, e);
        }
        /// <summary>
        /// Lists the enrolled entries of the connected device in clb. The FaceReg path lists the
        /// camera users. The FKAttendDLL path reads every enrolled entry and then checks the ones
        /// whose enroll number has no active student row.
        /// </summary>
        private void btnGetEnrollinfo_Click(object sender, EventArgs e)
        {
            txtSeachDownLoad.Text = "";
            pnDataInsert.Visible = false;
            clb.Items.Clear();
            btnSelAll.Visible = false;
            btnUnSelAll.Visible = false;
            int ret = 0;
            string sEnrollNumber = "";
            uint enrollid = 0;
            int dwBackupNumber = 0;
            int dwPrivilege = 0;
            int dwEnabled = 0;
            // FaceReg path. Each non-empty entry of face.getuserall is split on ':' and '"', and
            // fields 23, 18 and 4 are listed after a running count. An empty array only shows a
            // message.
            if (face.cameraC == 0)
            {
                   int i = 0;
                   face.getuser();
                   if (face.getuserall.Length !=0)
                   {
                     lbHeader.Text = ut.Language == "th" ? "    ลำดับ     เลขที่พนง.    ชื่อผู้ใช้    เลข ID ผู้ใช้ในเครื่อง      " : " number   Enroll#    Username    number ID";
                     for (int j = 0; j < face.getuserall.Length; j++)
                       {
                        if (face.getuserall[j] != "")
                        {
                            i++;
                            string[] split = new string[30];
                            // Splitting on ':' removes every colon from the fields, so lines built
                            // here contain none. btnDownloadEnrollinfo_Click needs at least four
                            // ':' parts, so it stops on these lines.
                            split = face.getuserall[j].Split(new Char[] { ':', '\"' });
                            string Empid = split[4];
                            string user = split[23];
                            clb.Items.Add("  " + i + "           " + split[23] + "             " + split[18] + "          " + split[4]);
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
                   // Restores the handle saved at connect, because other calls may have replaced
                   // nCommHandleIndex.
                   FKAttendDLL.nCommHandleIndex = nhMc;
                   getMachineInfo();
                   lbStatus.Text = ut.Language == "th" ? "กำลังดึงข้อมูล..." : "Processing";
                   Application.DoEvents();
                   // FK_ReadAllUserID loads the user list on the device. The loop below then pulls
                   // one entry per call until a call fails.
                   ret = FKAttendDLL.FK_ReadAllUserID(FKAttendDLL.nCommHandleIndex);
                   if (ret != FKAttendDLL.RUN_SUCCESS)
                   {
                       lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
                   }
                   else
                   {
                       timer1.Enabled = true;
                       ut.processing = true;
                       int ret1 = 0;
                       int iC = 0;
                       string EN = "";
                       int tcL = 0;
                       string dotdot = "       :       ";
                       int strid = 0;
                       // strid is 0 here, so the numeric-ID calls run and the ID is converted to
                       // text for the list. -7 ends the loop as success, and any other failure
                       // ends it with that result.
                       while (1 == 1)
                       {
                           if (strid == 1)
                           {
                               ret = FKAttendDLL.FK_GetAllUserID_StringID(FKAttendDLL.nCommHandleIndex, ref sEnrollNumber, ref dwBackupNumber, ref dwPrivilege, ref dwEnabled);
                           }
                           else
                           {
                               ret = FKAttendDLL.FK_GetAllUserID(FKAttendDLL.nCommHandleIndex, ref enrollid, ref dwBackupNumber, ref dwPrivilege, ref dwEnabled);
                               if (ret == FKAttendDLL.RUN_SUCCESS)
                               {
                                   sEnrollNumber = enrollid.ToString();
                               }
                           }
                           if (ret != FKAttendDLL.RUN_SUCCESS)
                           {
                               if (ret == -7) // unloaded
                               {
                                   ret = FKAttendDLL.RUN_SUCCESS;
                                   break;
                               }
                               break;
                           }
                           // For backup number 11 the entry's data is read into the shared buffer.
                           // ut.getFpData returns the bytes, which are decoded as UTF-8, and
                           // everything after the first 8 characters is kept as the card text.
                           if (dwBackupNumber == 11)
                           {
                               iC = 0;

                               Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                               if (strid == 1)
                               {
                                   ret1 = FKAttendDLL.FK_GetEnrollData_StringID(FKAttendDLL.nCommHandleIndex, sEnrollNumber, dwBackupNumber,
                                   ref dwPrivilege, ut.mbytCurEnrollData, ref iC);
                               }
                               else
                               {
                                   ret1 = FKAttendDLL.FK_GetEnrollData(FKAttendDLL.nCommHandleIndex, enrollid, dwBackupNumber,
                                   ref dwPrivilege, ut.mbytCurEnrollData, ref iC);
                               }
                               byte[] Card = ut.getFpData(dwBackupNumber);
                               EN = "";
                               EN = FKAttendDLL.ByteArrayUtf8ToString(Card);
                               if (EN.Length > 8)
                               {
                                   EN = EN.Substring(8).Trim();
                               }
                           }
                           tcL++;
                           // Fields are joined with " : " separators. The text before the first
                           // ':' is the padded enroll number, so "    " + "   12" + ... trims to
                           // "12" when parsed later.
                           clb.Items.Add("    " + sEnrollNumber.PadLeft(5, ' ') + dotdot + ut.FuncStringFromBackupNumber(dwBackupNumber).Trim() + dotdot + (dwPrivilege == 1 ? "Admin" : "User") + dotdot + (dwEnabled == 1 ? "E" : "D") + "  : " + EN);
                           clb.TopIndex = clb.Items.Count - 1;
                           Application.DoEvents();
                       }
                       // The checks made by btnSelAll_Click are dropped when the list is cleared
                       // below. The final checks come only from the student lookup.
                       if (ret == FKAttendDLL.RUN_SUCCESS)
                       {
                           lbStatus.Text = "ดึงข้อมูลสำเร็จ";
                           btnSelAll.Visible = true;
                           btnUnSelAll.Visible = true;
                           btnSelAll_Click(sender, e);
                           try
                           {
                               // Sorting ascending and copying from the last index to the first
                               // leaves the list in descending order. A, B, C becomes C, B, A.
                               // Sorted is then turned off so the reversed order stays.
                               clb.Sorted = true;
                               string[] str = new string[clb.Items.Count];
                               string userid = "";
                               int cC = clb.Items.Count;
                               int sC = 0;
                               for (int i = cC - 1; i >= 0; i--)
                               {
                                   str[sC] = clb.Items[i].ToString();
                                   sC++;
                               }
                               clb.Sorted = false;
                               clb.Items.Clear();
                               clb.Items.AddRange(str);
                               sC = 0;
                               // An enroll number with no active student row gets checked, which
                               // marks it as new for the download. sC follows the item index. Any
                               // exception in this block is ignored.
                               foreach (string item in clb.Items)
                               {
                                   userid = item.Split(':')[0];
                                   sql = "select enrollnumber from student where enrollnumber=N'" + sqlText(userid.Trim()) + "' and active=1";
                                   if (ut.haveData(sql).Length == 0)
                                   {
                                       clb.SetItemChecked(sC, true);
                                   }
                                   sC++;
                               }
                           }
                           catch (Exception ex1)
                           {

                           }
                           clb.Select();
                           clb.Focus();
                       }
                       else
                       {
                           lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
                       }
                       // Stops the blinking and, after the final DoEvents, the timer.
                       ut.processing = false;
                   }
                   Application.DoEvents();
               }
            timer1.Enabled = false;
        }
        /// <summary>
        /// Checks every item and gives the list focus so the keyboard can continue from there.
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
        /// Saves the checked entries of clb into student and studentmachine. It requires a prior
        /// inquiry and at least one check, skips data kinds the selected model lacks, and logs each
        /// entry to lBox or lBoxError with totals at the end.
        /// </summary>
        private void btnDownloadEnrallinfo_Click(object sender, EventArgs e)
        {
            txtSeachDownLoad.Text = "";
            lBox.Items.Clear();
            int ret = 0;
            int isC = clb.Items.Count;
            int n = 0;
            int nFpData = 0;
            int nCard = 0;
            int nFace = 0;
            int nPass = 0;
            int strid = 1;
            if (isC == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "คุณยังไม่ได้สอบถามข้อมูลผู้ใช้จากเครื่องบันทึกเวลา" : "Please inquiery enroll detail from Time Attendance Machine First");
                timer1.Enabled = false;
                return;
            }
            // Recounts isC as the number of checked items. This count is reported as "Selected" in
            // the summary.
            isC = 0;
            foreach (string item in clb.CheckedItems)
            {
                isC++;
            }
            if (isC == 0)
            {
                ut.showMsg(ut.Language == "th" ? "คุณยังไม่ได้เลือกรายการที่ต้องการจะดาวน์โหลด" : "Please selecte data that you want from the list");
                return;
            }
            ut.processing = true;
            lbStatus.Text = ut.Language == "th" ? "กำลังดึงข้อมูล..." : "Processing...";
            Application.DoEvents();
            FKAttendDLL.nCommHandleIndex = nhMc;
            strid = 0;
            // Flags come from the model chosen in cbbModel. A model that is not found reads as 0,
            // which skips every kind of data.
            fingerflg = modelFlag("fingerflg");
            cardflg = modelFlag("cardflg");
            faceflg = modelFlag("faceflg");
            ret = FKAttendDLL.FK_ReadAllUserID(FKAttendDLL.nCommHandleIndex);
            if (ret != FKAttendDLL.RUN_SUCCESS)
            {
                lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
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
                string sEnrollNumber = "";
                string UserIDS = "";
                uint enrollid = 0;
                int dwBackupNumber = 0;
                int dwPrivilege = 0;
                int dwEnabled = 0;
                int iCEnroll = 0;
                int Password = 0;
                byte[] bfImageData;
                byte[] bfImageData1 = new byte[0];
                string cardN;
                string tsList = "";
                string fncallback = "";
                Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                foreach (string item in clb.CheckedItems)
                {
                    // Lines from the camera inquiry have no ':' and so fewer than four parts. They
                    // clear the log and stop the loop with the inquiry message.
                    string[] isplit = item.Split(':');
                    if (isplit.Length < 4)
                    {
                        pnDataInsert.Visible = false;
                        lBox.Items.Clear();
                        ut.showMsg2(ut.Language == "th" ? "คุณยังไม่ได้สอบถามข้อมูลผู้ใช้จากเครื่องบันทึกเวลา" : "Please inquiery enroll detail from Time Attendance Machine First");
                        break;
                    }
                    UserIDS = item.Split(':')[0].Trim();
                    // The second field is the data-type name. ut.nBackupNumber turns it back into
                    // the backup number used by the device calls.
                    tsList = item.Split(':')[1].Trim();
                    if (UserIDS != null && UserIDS.Length > 0)
                    {
                        dwPrivilege = 0;
                        Password = 0;
                        UserIDS = UserIDS.Trim();

                        try
                        {
                            enrollid = Convert.ToUInt32(UserIDS);
                            iCEnroll = ut.nBackupNumber(tsList);
                            sEnrollNumber = "";

                            // Backup numbers 0–9 need fingerflg, 11 needs cardflg and 12 needs
                            // faceflg. An unsupported kind is skipped without a log line.
                            if ((iCEnroll >= 0 && iCEnroll <= 9) && fingerflg == 0)
                            {
                                continue;
                            }
                            else if (iCEnroll == 11 && cardflg == 0)
                            {
                                continue;
                            }
                            else if (iCEnroll == 12 && faceflg == 0)
                            {
                                continue;
                            }
                            if (strid == 1)
                            {
                                ret = FKAttendDLL.FK_GetEnrollData_StringID(FKAttendDLL.nCommHandleIndex, UserIDS, iCEnroll, ref dwPrivilege,
                               ut.mbytCurEnrollData, ref Password);
                            }
                            else
                            {
                                ret = FKAttendDLL.FK_GetEnrollData(FKAttendDLL.nCommHandleIndex, enrollid, iCEnroll, ref dwPrivilege,
                               ut.mbytCurEnrollData, ref Password);
                            }
                            if (ret == FKAttendDLL.RUN_SUCCESS)
                            {
                                // ut.getFpData returns the enroll data bytes for this backup
                                // number. They become the fpdata value, and for card entries (11)
                                // the text after the first 8 characters becomes the card number.
                                byte[] Card = ut.getFpData(iCEnroll);
                                cardN = "";
                                if (iCEnroll == 11)
                                {
                                    cardN = FKAttendDLL.ByteArrayUtf8ToString(Card);
                                    if (cardN.Length > 8)
                                    {
                                        cardN = cardN.Substring(8).Trim();
                                    }
                                }
                                if (sEnrollNumber.Length == 0)
                                {
                                    sEnrollNumber = UserIDS;
                                }
                                // Adds the student when the number is new, using the number as
                                // both code and name. Otherwise it only updates cardno, which
                                // becomes empty for entries that are not cards.
                                sql = "select enrollnumber from student where enrollnumber=" + enrollid;
                                if (ut.haveData(sql).Length == 0)
                                {
                                    sql = "insert into student (studentcode,enrollnumber,studentname,cardno) values (";
                                    sql += "N'" + enrollid.ToString() + "'," + enrollid + ",N'" + sqlText(sEnrollNumber) + "',N'" + sqlText(cardN) + "'";
                                    sql += ")";
                                    ut.Execute(sql);
                                }
                                else
                                {
                                    sql = "update student set cardno=N'" + sqlText(cardN) + "' where enrollnumber=" + enrollid;
                                    ut.Execute(sql);
                                }
                                bfImageData1 = new byte[0];
                                // Face photos use two calls. The first, with an empty buffer,
                                // reports the size. The second fills a buffer of that size, which
                                // is later stored as the face value. A failed first call shows the
                                // result and marks the log line.
                                if (iCEnroll == 12)
                                {
                                    fncallback = "";
                                    int bufferlenth = 0;

                                    ret = FKAttendDLL.FK_GetEnrollPhoto(FKAttendDLL.nCommHandleIndex, enrollid, bfImageData1, ref bufferlenth);

                                    if (ret == FKAttendDLL.RUN_SUCCESS)
                                    {
                                        bfImageData1 = new byte[bufferlenth];

                                        ret = FKAttendDLL.FK_GetEnrollPhoto(FKAttendDLL.nCommHandleIndex, enrollid, bfImageData1, ref bufferlenth);
                                        if (ret == FKAttendDLL.RUN_SUCCESS)
                                        {
                                            object sW = new System.Runtime.InteropServices.VariantWrapper(bfImageData1);
                                            MemoryStream ms = new MemoryStream(bfImageData1);
                                            ms.Close();
                                        }
                                    }
                                    else
                                    {
                                        lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
                                        fncallback = ut.Language == "th" ? "     โหลดภาพไม่ได้" : "     Load photo fail";
                                    }

                                }
                                bfImageData = Card;
                                // The studentmachine key is enroll number, machine number and
                                // backup number. The INSERT adds the face column only when the
                                // model has faceflg 1, while the UPDATE sets face every time.
                                sql = "select enrollnumber from studentmachine where enrollnumber=" + enrollid + " and machineno=N'" + sqlText(txtCode.Text.Trim()) + "' and fingerno=" + iCEnroll;
                                if (ut.haveData(sql).Length == 0)
                                {
                                    sql = "insert into studentmachine (enrollnumber,machineno,fingerno,privilege,password,fpdata";
                                    if (faceflg == 1)
                                    {
                                        sql += ",face";
                                    }
                                    sql += ") values (" + enrollid + ",N'" + sqlText(txtCode.Text.Trim()) + "'," + iCEnroll + "," + dwPrivilege + "," + Password + ",@fpda";

                                    if (faceflg == 1)
                                    {
                                        sql += ",@face";
                                    }
                                    sql += ")";
                                }
                                else
                                {
                                    sql = "update studentmachine set privilege=" + dwPrivilege + ",password=" + Password;

                                    sql += ",fpdata=@fpda,face=@face";
                                    sql += " where enrollnumber=" + enrollid + " and machineno=N'" + sqlText(txtCode.Text.Trim()) + "' and fingerno=" + iCEnroll;
                                }

                                using (SqlCommand cmd = new SqlCommand(sql, ut.Con()))
                                {
                                    // Both parameters are always added. For entries that are not
                                    // faces, @face is an empty byte array.
                                    cmd.Parameters.AddWithValue("@fpda", bfImageData);
                                    cmd.Parameters.AddWithValue("@face", bfImageData1);
                                    try
                                    {
                                        try
                                        {
                                            cmd.ExecuteNonQuery();
                                            lBox.Items.Add(item + fncallback);
                                            lBox.TopIndex = lBox.Items.Count - 1;
                                            n++;
                                            // Totals are counted by the words in the list line, so
                                            // they follow the text ut.FuncStringFromBackupNumber
                                            // produced during the inquiry.
                                            if (item.Contains("Fp"))
                                            {
                                                nFpData++;
                                            }
                                            if (item.Contains("Card"))
                                            {
                                                nCard++;
                                            }
                                            if (item.Contains("Face"))
                                            {
                                                nFace++;
                                            }
                                            if (item.Contains("Pass"))
                                            {
                                                nPass++;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // On a failed write the exception and SQL are shown, a
                                            // header is added once to the error list, and the
                                            // entry is appended there.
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
                                            lBoxError.Items.Add(item);
                                            lBoxError.TopIndex = lBoxError.Items.Count - 1;
                                        }
                                    }
                                    finally
                                    {
                                        // Closes the connection ut.Con() supplied, whether the
                                        // write succeeded or threw.
                                        cmd.Connection.Close();
                                    }
                                }
                            }
                            else
                            {
                                lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
                            }
                            Application.DoEvents();
                        }
                        catch (Exception ex)
                        {
                            ut.showMsg2(ex.ToString() + "\n" + UserIDS);
                        }
                    }
                }
                lBox.Items.Add("---------------------------------------------------------------------------");
                lBox.Items.Add("Selected : " + isC.ToString() + ", Inserted : " + n.ToString() + ", Fp : " + nFpData.ToString() + ",Pass : " + nPass.ToString() + ", Card : " + nCard.ToString() + ", Face : " + nFace.ToString());
                lBox.Items.Add("---------------------------------------------------------------------------");
                lbStatus.Text = ut.Language == "th" ? "ดาวน์โหลดสำเร็จ" : "Finished";
            }
            ut.processing = false;
            timer1.Enabled = false;
        }
        /// <summary>
        /// Reads one column of the selected model row. TryParse leaves 0 for empty or non-numeric
        /// text, so "1" gives 1 and a missing row gives 0.
        /// </summary>
        private int modelFlag(string col)
        {
            int v;
            int.TryParse(ut.haveData("select " + col + " from machinemodel where modelcode=N'" + sqlText(cbbModel.Text) + "'"), out v);
            return v;
        }
        /// <summary>
        /// Selects the first list line that contains the typed text. The match is case-sensitive,
        /// and nothing changes when no line matches.
        /// </summary>
        private void txtSeachDownLoad_TextChanged(object sender, EventArgs e)
        {
            string sg = txtSeachDownLoad.Text.ToString().Trim();
            if (sg.Length > 0 && clb.Items.Count > 0)
            {
                int n = 0;
                foreach (string item in clb.Items)
                {
                    if(item.Contains(sg))
                    {
                        clb.SetSelected(n, true);
                        break;
                    }
                    n++;
                }
            }
        }
        /// <summary>
        /// Accepts digits and backspace (8) only while typing.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(Char.IsDigit(e.KeyChar) || (int)e.KeyChar == 8);
        }
        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(Char.IsDigit(e.KeyChar) || (int)e.KeyChar == 8);
        }
        /// <summary>
        /// Disconnects first, then opens the delete dialog modally with the machine number in its
        /// Tag, and disposes it when it closes.
        /// </summary>
        private void btnDelOneUser_Click(object sender, EventArgs e)// function delete usre
        {
            menuDisConnect_Click(sender, e);
            FrmDelRegister f = new FrmDelRegister(ut);
            f.Tag = txtCode.Text;
            f.ShowDialog();
            f.Dispose();
        }
        /// <summary>
        /// Clears the download search box and puts the cursor there.
        /// </summary>
        private void btnSearch1_Click(object sender, EventArgs e)
        {
            txtSeachDownLoad.Text = "";
            txtSeachDownLoad.Focus();
        }
        private void btnEdit2_Click(object sender, EventArgs e)
        {
            btnEdit_Click(sender, e);
        }
        private void btnUploadCard_Click(object sender, EventArgs e)
        {
            // The upload dialog receives "ip:port" through its Tag.
            FrmUploadCard f = new FrmUploadCard(ut);
            f.Tag = txtIP.Text + ":" + txtPort.Text;
            f.ShowDialog();
            f.Dispose();
        }
        /// <summary>
        /// On Enter, runs the text through ut.getCardNumber, moves the caret to the end and
        /// searches the list. A number above 2147483647 is turned into its signed 32-bit form. For
        /// example, 3000000000 - 4294967295 - 1 = -1294967296.
        /// </summary>
        private void txtSeachDownLoad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar==13)
            {
                txtSeachDownLoad.Text = ut.getCardNumber(txtSeachDownLoad.Text);
                if (txtSeachDownLoad.TextLength > 0)
                {
                    txtSeachDownLoad.SelectionStart = txtSeachDownLoad.TextLength;
                }
                string sg = txtSeachDownLoad.Text.ToString().Trim();
                if (FKAttendDLL.IsNumeric(sg))
                {
                    Int64 crd = Convert.ToInt64(sg);
                    if(crd>2147483647)
                    {
                        crd=(crd - 4294967295 - 1);
                        sg = crd.ToString();
                    }
                    if (sg.Length > 0 && clb.Items.Count > 0)
                    {
                        int n = 0;
                        foreach (string item in clb.Items)
                        {
                            if (item.Contains(sg))
                            {
                                clb.SetSelected(n, true);
                                break;
                            }
                            n++;
                        }
                    }
                }
            }
        }

        private void txttype_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lets the user pick an image file. The path goes into part and the image is shown in the
        /// preview.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)   // button it choose to folder get picture name and show picturebox1
        {

            OpenFileDialog openImageDialog = new OpenFileDialog();
            openImageDialog.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp";
            if (openImageDialog.ShowDialog() == DialogResult.OK)
            {
                part = openImageDialog.FileName;
                pictureBox1.Image = new Bitmap(part);
            }
        }
        /// <summary>
        /// Adds or updates a camera user. It needs an enroll number, a photo path and an existing
        /// folder. It saves the folder, connects to txtIP, calls face.adduser and, on success,
        /// upserts the student with cardno 'camera' and refreshes the grid. Exceptions from the
        /// inner block are ignored.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)  //button add user
        {
            try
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

                    // The folder is saved to ckelocation before connecting, so it is kept even if
                    // the add fails.
                    sql = "update ckelocation set location = '" + sqlText(txtFolder.Text) + "'";
                    ut.Execute(sql);
                    
                    if (face.ConnectFace(txtIP.Text,0) == true)
                    {

                        if (face.adduser(txtEnrollNumber.Text, txtnameuser.Text, part,txtFolder.Text) == true)  // function adduser.New data username to machine
                        {
                            sql = "select enrollnumber from student where enrollnumber=N'" + sqlText(txtEnrollNumber.Text) + "'";
                            if (ut.haveData(sql).Length == 0)
                            {
                                sql = "insert into student (studentcode,enrollnumber,studentname,cardno) values (";
                                sql = sql + "N'" + sqlText(txtEnrollNumber.Text) + "',N'" + sqlText(txtEnrollNumber.Text) + "',N'" + sqlText(txtnameuser.Text) + "',N'camera'";
                                sql += ")";
                                ut.Execute(sql);
                            }
                            else
                            {
                                sql = "update student set cardno = 'camera' where enrollnumber=N'" + sqlText(txtEnrollNumber.Text) + "'";
                                ut.Execute(sql);
                            }


                            getdataG();  // function refresh datagridview
                            ut.showMsg2(ut.Language == "th" ? "ทำการเพิ่มผู้ใช้สำเร็จ" : "Add user Success.");
                            txtnameuser.Text = "";
                            txtEnrollNumber.Text = "";
                            pictureBox1.Image = null;
                        }
                        else
                            ut.showMsg2(ut.Language == "th" ? "ไม่สามารถเพิ่มผู้ใช้ได้กรุณาตรวจสอบ" : "Add user Not");
                    }


                }
                catch (Exception ex)
                {
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void btnOpenFolder_Click(object sender, EventArgs e)  // button folder show folderbrowserdialog 
        {

            // The chosen path goes into txtFolder, which is read-only, so this dialog is the only
            // way the user changes it.
            var fbd = new FolderBrowserDialog();

            fbd.RootFolder = Environment.SpecialFolder.MyComputer;
            fbd.ShowNewFolderButton = true;

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                txtFolder.Text = fbd.SelectedPath.ToString();
            }

        }
        /// <summary>
        /// Reloads dataGridView1 from the camera. Each non-empty entry of face.getuserall is split
        /// on tab, newline and '"', and fields 47 and 38 fill the two columns. Each row then gets
        /// &lt;folder&gt;\&lt;id&gt;.jpg as its photo. Exceptions are ignored, so a failure can
        /// leave the grid as it was.
        /// </summary>
        private void getdataG()//function refresh datagridview
        {
            table = new DataTable();
            int r = 0;
            string st = "0";
             try
            {
                face.getuser();
                face.getcountuser("");
                // The count text is parsed as a double, so "25" shows as "25". Non-numeric text
                // throws and ends the load early through the outer catch.
                sumuser.Text = Convert.ToDouble(face.getcountuser("")).ToString();
               
                    DataColumn Colnumber = new DataColumn();
                    Colnumber.ColumnName = "เลขที่ในกล้อง";
                    Colnumber.ReadOnly = true;
                    Colnumber.Unique = false;
                    table.Columns.Add(Colnumber);

                    Colnumber = new DataColumn();
                    Colnumber.ColumnName = "ชื่อในกล้อง";
                    Colnumber.AutoIncrement = false;
                    Colnumber.ReadOnly = false;
                    Colnumber.Unique = false;
                    table.Columns.Add(Colnumber);

                    for (int j = 0; j < face.getuserall.Length; j++)
                    {

                        if (face.getuserall[j] != "")
                        {
                            string[] split = new string[200];
                            split = face.getuserall[j].Split(new Char[] { '\t', '\n', '"' });

                            DataRow row = table.NewRow();
                            row["เลขที่ในกล้อง"] = split[47].ToString();
                            row["ชื่อในกล้อง"] = split[38].ToString();
                            table.Rows.Add(row);
                        }

                    }


                dataGridView1.DataSource = table;

                dataGridView1.Columns["เลขที่ในกล้อง"].HeaderText = ut.Language == "th" ? "เลขที่ในกล้อง" : "ID";
                dataGridView1.Columns["เลขที่ในกล้อง"].Tag = "เลขที่ในกล้อง:ID";
                dataGridView1.Columns["เลขที่ในกล้อง"].Width = 150;
                dataGridView1.Columns["ชื่อในกล้อง"].HeaderText = ut.Language == "th" ? "ชื่อในเครื่อง" : "Name";
                dataGridView1.Columns["ชื่อในกล้อง"].Tag = "ชื่อในเครื่อง:Name";

                dataGridView1.Columns["เลขที่ในกล้อง"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns["ชื่อในกล้อง"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns["ชื่อในกล้อง"].Width = 250;
                dataGridView1.DefaultCellStyle.Font = new Font("Tahoma", 12F);
                if (dataGridView1.Rows.Count > 0)
                {
                    // The photo column is added only when the grid does not already have three
                    // columns, so reloading does not add a second copy.
                    if (dataGridView1.ColumnCount == 3)
                    {
                    }
                    else
                    {
                        gvImg = new DataGridViewImageColumn();
                        gvImg.Name = "รูปภาพ";
                        dataGridView1.Columns.Insert(dataGridView1.Columns.Count, gvImg);
                        dataGridView1.Columns["รูปภาพ"].HeaderText = ut.Language == "th" ? "รูปภาพ" : "Photo";
                        dataGridView1.Columns["รูปภาพ"].Tag = "รูปภาพ:Photo";
                        dataGridView1.Columns["รูปภาพ"].Width = 200;
                        dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    }
                    // r follows the row order of the foreach. A missing or unreadable photo file
                    // is skipped and leaves that cell empty.
                    foreach (DataGridViewRow s in dataGridView1.Rows)
                    {
                        st = s.Cells["เลขที่ในกล้อง"].Value.ToString();

                        try
                        {
                            String str = @txtFolder.Text + "\\" + st + ".jpg";
                            FileStream fs = new FileStream(str, FileMode.Open);
                            System.Drawing.Image image = System.Drawing.Image.FromStream(fs);
                            fs.Close();

                            gvImg.ImageLayout = DataGridViewImageCellLayout.Zoom;
                            dataGridView1.Rows[r].Cells["รูปภาพ"].Value = image;
                        }
                        catch
                        {
                        }
                        r++;
                    }

                }

            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Makes each row 100 pixels high to fit the zoomed photo.
        /// </summary>
        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            dataGridView1.Rows[e.RowIndex].Height = 100;
        }
        /// <summary>
        /// Unless the add panel is open, copies the row's number and name into the fields and loads
        /// its photo from the folder. A missing file gives IOException and an empty preview. part
        /// is set to the path either way.
        /// </summary>
        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)  // preview data from datagridview to textbox
        {
            if (!add)
            {
                if (dataGridView1.Rows.Count > 0)
                {
                    if (e.RowIndex >= 0)
                    {
                        txtEnrollNumber.Text = dataGridView1["เลขที่ในกล้อง", e.RowIndex].Value.ToString();
                        txtnameuser.Text = dataGridView1["ชื่อในกล้อง", e.RowIndex].Value.ToString();
                        String str = @txtFolder.Text + "\\" + txtEnrollNumber.Text + ".jpg";
                        try
                        {
                            FileStream fs = new FileStream(str, FileMode.Open);
                            System.Drawing.Image image = System.Drawing.Image.FromStream(fs);
                            fs.Close();
                            pictureBox1.Image = image;
                        }
                        catch (IOException)
                        {
                            pictureBox1.Image = null;
                        }
                        part = @txtFolder.Text + "\\" + txtEnrollNumber.Text + ".jpg";
                    }
                }
            }
        }
        /// <summary>
        /// Opens the add panel empty. Setting add makes dataGridView1_RowEnter leave the fields
        /// alone until X closes the panel.
        /// </summary>
        private void button6_Click(object sender, EventArgs e) //button add
        {
            try
            {
                add = true;
                paneladd.Visible = true;
                txtnameuser.Text = "";
                txtEnrollNumber.Text = "";
                pictureBox1.Image = null;
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Clears the panel fields only. The add flag and the panel's visibility stay as they are.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            txtnameuser.Text = "";
            txtEnrollNumber.Text = "";
            pictureBox1.Image = null;
        }
        /// <summary>
        /// Requires a selected user, then opens the panel with the number locked, so only the name
        /// and photo can change. X unlocks it.
        /// </summary>
        private void btnedi_Click(object sender, EventArgs e) // button edit
        {
            if(txtEnrollNumber.Text=="")
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกผู้ใช้" : "Add user Not");
            }
            else
            {
                paneladd.Visible = true;
                txtEnrollNumber.Enabled = false;
            }
        }
        /// <summary>
        /// Connects to txtIP, deletes the user whose number is in the field without asking, and
        /// reloads the grid from the camera.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)  // button delete call function deleteuser
        {
            if (face.ConnectFace(txtIP.Text,0) == true)
            {
                face.DeleteUser(txtEnrollNumber.Text);
                getdataG();
            }
        }
        /// <summary>
        /// Closes the panel, leaves add mode and unlocks the number field.
        /// </summary>
        private void X_Click(object sender, EventArgs e)  // button X push close paneladd
        {
            paneladd.Visible = false;
            add = false;
            txtEnrollNumber.Enabled = true;
        }
        /// <summary>
        /// On each change, reloads from the camera and filters both columns with LIKE '%text%'
        /// after doubling quotes. Typing "12" keeps rows whose number or name contains 12. The
        /// filtered copy carries no photos, so they are reloaded by row index. Empty text reloads
        /// everything.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e) //text change search from datagridview
        {
            int cout = 0;
            if (textBox1.Text.Length > 0)
            {
                getdataG();
                DataTable dt = (DataTable)dataGridView1.DataSource;
                DataView dv = new DataView(dt);
                dv.RowFilter = string.Format("เลขที่ในกล้อง like '%{0}%' or ชื่อในกล้อง like '%{0}%'", textBox1.Text.Replace("'", "''"));
                dataGridView1.DataSource = dv.ToTable();
                foreach (DataGridViewRow s in dataGridView1.Rows)
                {
                    string st = s.Cells["เลขที่ในกล้อง"].Value.ToString();

                    try
                    {
                        String str = @txtFolder.Text + "\\" + st + ".jpg";
                        FileStream fs = new FileStream(str, FileMode.Open);
                        Image image = Image.FromStream(fs);
                        fs.Close();

                        dataGridView1.Rows[cout].Cells["รูปภาพ"].Value = image;
                    }
                    catch
                    {
                    }
                    cout++;
                }
            }
            else
            {
                getdataG();
            }
        }
        /// <summary>
        /// Connects, then asks for a password in a modal dialog. It deletes every camera user only
        /// when the static FaceReg.ckepass is true after the dialog closes, and then reloads the
        /// grid.
        /// </summary>
        private void deleteall_Click(object sender, EventArgs e)
        {
           

            if (face.ConnectFace(txtIP.Text,0) == true)
            {
                FrmAskPass frm = new FrmAskPass();
                frm.ShowDialog();
                if (FaceReg.ckepass == true)
                {
                    face.Deletedall();

                    getdataG();
                    ut.showMsg2(ut.Language == "th" ? "ทำการลบผู้ใช้ทั้งหมดสำเร็จ" : "Delete Success.");
                }
                else
                {
                    ut.showMsg2(ut.Language == "th" ? "Password ไม่ถูกต้อง" : "Delete not Success.");
                }
            }
        }

        /// <summary>
        /// Binds gv2 to students joined with their level, optionally filtered by txtSearch2 on
        /// number, name or level name, in number order. The inner join leaves out students whose
        /// levelcode has no match. It adds the photo and delflg checkbox columns once and loads
        /// each photo.
        /// </summary>
        private void getdatauser()
        {
            table = new DataTable();
            try
            {

                sql = "SELECT enrollnumber,studentname,l.levelname    ";
                sql = sql + " FROM Student s join Level l on s.levelcode = l.levelcode ";
                if (txtSearch2.Text.Length > 0)
                {
                    sql = sql + " where (enrollnumber like N'%" + sqlText(txtSearch2.Text) + "%' ";
                    sql = sql + " or studentname like N'%" + sqlText(txtSearch2.Text) + "%' ";
                    sql = sql + " or l.levelname like N'%" + sqlText(txtSearch2.Text) + "%')";
                }
                sql = sql + " order by s.enrollnumber";


                DataTable tc = new DataTable();
                tc = ut.getTable(sql, 3000, false, false);
                gv2.DataSource = tc;
                // The grid is made editable so the delflg checkboxes can be ticked.
                gv2.ReadOnly = false;

                if (gv2.Rows.Count > 0)
                {

                    // Three query columns plus the two added ones make five. With more than four
                    // columns the extra ones already exist, and txtSearch2 removes them before
                    // reloading so they are added back at the end.
                    if (gv2.ColumnCount > 4)
                    {
                    }
                    else
                    {
                        Img = new DataGridViewImageColumn();
                        Img.Name = "ภาพ";
                        gv2.Columns.Insert(gv2.Columns.Count, Img);

                        DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
                        chk.ValueType = typeof(bool);
                        chk.Name = "delflg";
                        chk.HeaderText = "delflg";
                        gv2.Columns.Add(chk);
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
                    gv2.DefaultCellStyle.Font = new Font("Tahoma", 10F);
                    gv2.Columns["ภาพ"].HeaderText = ut.Language == "th" ? "ภาพ" : "Photo";
                    gv2.Columns["ภาพ"].Tag = "ภาพ:Photo";
                    gv2.Columns["ภาพ"].Width = 60;
                    gv2.Columns["delflg"].HeaderText = ut.Language == "th" ? "เลือก" : "select here";
                    gv2.Columns["delflg"].Tag = "เลือก:select here";
                    gv2.Columns["delflg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["delflg"].Width = 50;
                    int c = 0;
                    string st = "0";
                    gv2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // A missing photo here is not caught per row. It jumps to the outer catch,
                    // ending the loop, so rows after it show no image.
                    foreach (DataGridViewRow s in gv2.Rows)
                    {
                        st = s.Cells["enrollnumber"].Value.ToString();

                        String str = @txtFolder.Text + "\\" + st + ".jpg";
                        FileStream fs = new FileStream(str, FileMode.Open);
                        System.Drawing.Image image = System.Drawing.Image.FromStream(fs);
                        fs.Close();

                        Img.ImageLayout = DataGridViewImageCellLayout.Zoom;
                        gv2.Rows[c].Cells["ภาพ"].Value = image;
                        c++;
                    }



                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Gives each employee row a height of 100 pixels for the photo.
        /// </summary>
        private void gv2_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)//size row
        {
            gv2.Rows[e.RowIndex].Height = 100;
        }
        /// <summary>
        /// Tab indexes 1 and 2 reload the employee grid whenever they are selected.
        /// </summary>
        private void tabAdd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabAdd.SelectedIndex == 1 || tabAdd.SelectedIndex == 2)
            {
                getdatauser();
            }
        }
        /// <summary>
        /// The handler InitializeComponent attaches to gv2. It sets each new row to 100 pixels
        /// high.
        /// </summary>
        private void gv2_RowsAdded_1(object sender, DataGridViewRowsAddedEventArgs e)//other size datagrifview box row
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
        /// Uploads every checked employee in gv2 to every checked machine in gvMachine. Each
        /// machine gets a new result table in gvse, so the grid ends up showing the last machine's
        /// results with a success or failure status per employee.
        /// </summary>
        private void Upload_Click(object sender, EventArgs e)
        {
            gvse.Visible = true;
            labelse.Visible = true;
            labelfull.Visible = true;
            label9.Visible = true;
            labelcon.Visible = true;

            conreal = 0;
            labelfull.Text = System.Convert.ToInt32(con).ToString();
          
            
            int n = 0;
            if (gvMachine.Rows.Count == 0)
            {
            }
           
            else
            {
                n = 0;
                // Looks for at least one checked machine. A cell that throws while being read is
                // skipped, and none checked shows a message and stops.
                foreach (DataGridViewRow s in gvMachine.Rows)
                {
                    try
                    {
                        if (s.Cells["delflg"].Value.ToString().ToLower() == "true")
                        {
                            n = 1;
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
              
                if (n == 0)
                {
                    ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกกล้องอย่างน้อยหนึ่งเครื่องที่ต้องการจะอัพโหลดข้อมูลผู้ใช้" : "Please select at least one Time Attendace Machine you want to Management");
                    gvMachine.Focus();
                    return;
                }
                else
                {
                    n = 0;
                    int cC = 0;
                    int sC = 0;
                    foreach (DataGridViewRow s in gvMachine.Rows)
                    {
                        sC++;
                        string smno = s.Cells["machineno"].Value.ToString();
                        // The check compares ToString().ToLower() with "true", so both the bool
                        // true and the "True" string written by ckeall count as checked.
                        if (s.Cells["delflg"].Value.ToString().ToLower() == "true")
                        {
                            conreal = 0;
                            {
                                table = new DataTable();
                                DataColumn Colnumber = new DataColumn();
                                Colnumber.ColumnName = "เลขที่";
                                table.Columns.Add(Colnumber);

                                Colnumber = new DataColumn();
                                Colnumber.ColumnName = "ชื่อ";
                                table.Columns.Add(Colnumber);

                                Colnumber = new DataColumn();
                                Colnumber.ColumnName = "สถานะ";
                                table.Columns.Add(Colnumber);
                                gvse.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                                foreach (DataGridViewRow a in gv2.Rows)
                                {

                                    cC++;
                                    string enrollNumber = a.Cells["enrollnumber"].Value.ToString();
                                    try
                                    {
                                        if (a.Cells["delflg"].Value.ToString().ToLower() == "true")
                                        {
                                           
                                            // Connects to the machine's IP once for each employee.
                                            // When the connect fails, no result row is added for
                                            // that employee.
                                            if (face.ConnectFace(s.Cells["ip"].Value.ToString(),0))  
                                            {
                                               
                                                // The photo sent is <folder>\<enroll>.jpg, and the
                                                // row gets the success status when face.upload
                                                // returns true and the failure status otherwise.
                                                if (face.upload(a.Cells["enrollnumber"].Value.ToString(), a.Cells["studentname"].Value.ToString(), s.Cells["ip"].Value.ToString(), txtFolder.Text + "\\" + enrollNumber + ".jpg", "55"))  // send value to function upload
                                                {
                                                    DataRow row = table.NewRow();
                                                    row["เลขที่"] = enrollNumber;
                                                    row["ชื่อ"] = a.Cells["studentname"].Value.ToString();
                                                    row["สถานะ"] = "สำเร็จ";
                                                    table.Rows.Add(row);

                                                }
                                                else
                                                {
                                                    DataRow row = table.NewRow();
                                                    row["เลขที่"] = enrollNumber;
                                                    row["ชื่อ"] = a.Cells["studentname"].Value.ToString();
                                                    row["สถานะ"] = "ไม่สำเร็จ!";
                                                    table.Rows.Add(row);
                                                }

                                            gvse.DataSource = table;
                                            // conreal counts employees tried on this machine, and
                                            // labelcon shows it against the total from
                                            // btnUpload_Click.
                                            conreal++;
                                            labelcon.Text = System.Convert.ToInt32(conreal).ToString();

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
                                            gvse.DefaultCellStyle.Font = new Font("Tahoma", 8F);
                                            }
                                            
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }

                                }
                              
                                // gvse allows new rows by default, so its last row is the empty
                                // new-row placeholder. Stopping at Count - 1 keeps the colouring
                                // off that row, whose cells are null.
                                for (int i = 0; i < gvse.Rows.Count - 1; i++)
                                {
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
                   
                }
            }
        }
        private void gv2_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Runs when the checkbox text changes, not when it is ticked. When checked, each delflg
        /// flips, with "True" becoming 0 and anything else 1. When unchecked, all become 0.
        /// </summary>
        private void cbAllType_TextChanged(object sender, EventArgs e) // checkbox it works fromm datagrifview box row
        {
            int csC, csCs;
            if (cbAllType.Checked)
            {
                for (csC = 0; csC < gv2.Rows.Count; csC++)
                {
                    gv2.Rows[csC].Cells["delflg"].Value = (gv2.Rows[csC].Cells["delflg"].Value.ToString() == "True" ? 0 : 1);
                }
            }
            else
            {
                for (csCs = 0; csCs < gv2.Rows.Count; csCs++)
                {
                    gv2.Rows[csCs].Cells["delflg"].Value = (gv2.Rows[csCs].Cells["delflg"].Value.ToString() == "false" ? 0 : 0);
                }
            }
        }
        /// <summary>
        /// Ticking sets every employee's delflg to "True", and unticking sets "false". Both forms
        /// match the case-insensitive "true" test used by the upload code.
        /// </summary>
        private void cbAllType_CheckStateChanged(object sender, EventArgs e)// checkbox it work from datagrifview box row
        {
            int asC, asCs;
            if (cbAllType.Checked)
            {
                for (asC = 0; asC < gv2.Rows.Count; asC++)
                {
                    gv2.Rows[asC].Cells["delflg"].Value = "True";
                }
            }
            else
            {
                for (asCs = 0; asCs < gv2.Rows.Count; asCs++)
                {
                    gv2.Rows[asCs].Cells["delflg"].Value = "false";
                }
            }
        }
        /// <summary>
        /// Hides the machine panel and the result widgets, zeroes both counters and unbinds the
        /// results.
        /// </summary>
        private void exit_pn_Click(object sender, EventArgs e)//button exit panel from tab  del 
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
        /// Counts the checked employees into con. With none checked it shows a message and stops.
        /// Otherwise it opens the machine panel and loads the machine list.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e) // button tab show panel select machine
        {
            con = 0;
            foreach (DataGridViewRow s in gv2.Rows)
            {
                try
                {
                    if (s.Cells["delflg"].Value.ToString().ToLower() == "true")
                    {
                        con++;
                    }
                }
                catch (Exception ex)
                {

                }
            }

            if (con == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกกล้องอย่างน้อยหนึ่งเครื่องที่ต้องการจะอัพโหลดข้อมูลผู้ใช้" : "Please select at least one Time Attendace Machine you want to Management");
                gv.Focus();
                return;
            }
            else
            {

               
                pnselectm.Visible = true;
                getEmp();
            }
        }
        /// <summary>
        /// Lists the machines whose series is 'camera', each starting with the status 'Disconnect'
        /// and delflg 0. Both columns are made writable so the grid handlers can change them.
        /// </summary>
        private void getEmp()
        { 
            sql = "select machineno,isnull(machinename,'') as machinename,isnull(ip,'') as ip,isnull(port,'') as port,";
            sql += "'Disconnect' as constatus,";
            sql += "convert(bit,'0') as delflg from Machine where series = 'camera' order by machineno";

            DataTable tg = ut.getTable(sql, 3000, false, false);
            if (tg != null)
            {
                tg.Columns["constatus"].ReadOnly = false;
                tg.Columns["delflg"].ReadOnly = false;
            }
            gvMachine.DataSource = tg;
            if (tg != null)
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
        /// Toggles the clicked machine's checkbox. A "True" value becomes 0 and anything else
        /// becomes 1.
        /// </summary>
        private void gvMachine_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (gvMachine.Columns[e.ColumnIndex].Name == "delflg")
                {
                    gvMachine["delflg", e.RowIndex].Value = (gvMachine["delflg", e.RowIndex].Value.ToString() == "True" ? 0 : 1);
                }
            }
        }
        /// <summary>
        /// Shows "Connect" in green and in bold 12-point type, and any other status in black. It
        /// runs for every formatted cell of a row.
        /// </summary>
        private void gvMachine_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (gvMachine.Columns[e.ColumnIndex].Name == "delflg")
                {
                    gvMachine["constatus", e.RowIndex].Style.ForeColor = (gvMachine["constatus", e.RowIndex].Value.ToString() == "Connect" ? Color.Green : Color.Black);
                }
                if (gvMachine["constatus", e.RowIndex].Value.ToString() == "Connect")
                {
                    gvMachine["constatus", e.RowIndex].Style.Font = new System.Drawing.Font(this.Font.FontFamily, 12, FontStyle.Bold);
                }
            }
        }
        /// <summary>
        /// Ticking sets every machine's delflg to "True", and unticking sets "false".
        /// </summary>
        private void ckeall_CheckedChanged(object sender, EventArgs e)
        {
            int ccC, ccCs;
            if (ckeall.Checked)
            {
                for (ccC = 0; ccC < gvMachine.Rows.Count; ccC++)
                {
                    gvMachine.Rows[ccC].Cells["delflg"].Value = "True";
                }
            }
            else
            {
                for (ccCs = 0; ccCs < gvMachine.Rows.Count; ccCs++)
                {
                    gvMachine.Rows[ccCs].Cells["delflg"].Value = "false";
                }
            }
        }
        /// <summary>
        /// Both branches remove the photo and checkbox columns and reload. If the photo column is
        /// already gone, the first Remove throws and the second is skipped, and that exception is
        /// ignored.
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
                catch (Exception ex)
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
                catch (Exception ex)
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
    }
}
