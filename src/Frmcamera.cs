/*
 * Manages camera-series attendance machines in a Windows Forms screen. It lists rows of the
 * machine table and adds, edits and deletes them, checking for duplicate numbers, names and IP
 * addresses. It connects to the chosen machine either through the FaceReg object or through an
 * FKAttendDLL network handle. Once connected, it reads enrolled users into the checked list clb
 * and writes the checked ones into the student and studentmachine tables; on the camera side it
 * adds and deletes users whose photos are kept as <enroll>.jpg files in the folder stored in
 * ckelocation. Employees checked in gv2 can be uploaded to machines checked in gvMachine, with
 * per-user results shown in gvse. Handlers share the sql, addedit, oldcode/oldname/oldip and nhMc
 * fields, and FrmMachine_Load must run first because it creates the ckelocation table and the
 * columns that later queries read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;

namespace TorveLix
{
    public partial class Frmcamera: Form
    {
        /// <summary>
        /// Shared camera client used by every camera operation. Its cameraC value decides whether
        /// menuConnect_Click and btnGetEnrollinfo_Click take the camera path (0) or the FKAttendDLL
        /// path (any other value).
        /// </summary>
        FaceReg face = new FaceReg();
              
        /// <summary>
        /// Message from the last duplicate check in btnSave_Click. It is shown together with the
        /// focus move to tb when the save is refused.
        /// </summary>
        string suggMsg = "";
        /// <summary>
        /// FrmMachine_KeyDown returns at once while okok1 and okok2 differ, unless ut.usertype is
        /// -1. They start unequal, so shortcut keys stay off until FrmMachine_Load sets okok2 to 1.
        /// </summary>
        int okok1 = 1;       //รับค่า Fasle = 0, true = 1
        /// <summary>
        /// Set to 1 only in FrmMachine_Load, when the query for camera machines returns null. That
        /// makes it equal to okok1 and enables the function keys.
        /// </summary>
        int okok2 = 0;       //รับค่า Fasle = 0, true = 1

        /// <summary>
        /// Scratch SQL text reused by almost every method. Any call to another method of this form
        /// may overwrite it, so each query is built and run without calling out in between. This is
        /// why btnSave_Click keeps its final statement in the local xsql while its duplicate
        /// lookups use sql.
        /// </summary>
        string sql = "";
        /// <summary>
        /// Edit mode: "" while browsing, "add" or "edit" while the detail fields are open. The key
        /// handlers and btnSave_Click branch on it, and btnCancel_Click resets it to "".
        /// </summary>
        string addedit = "";
        /// <summary>
        /// Values of the row last entered in gv, captured by gv_RowEnter. An edit runs a duplicate
        /// check only for a value that differs from these. oldcode is also the WHERE key for update
        /// and delete and the row reselected after cancel.
        /// </summary>
        string oldcode = "";
        string oldname = "";
        string oldip = "";
        /// <summary>
        /// The three flags are read from machinemodel for the chosen model in
        /// btnDownloadEnrallinfo_Click. A value of 0 skips records of that kind. If int.TryParse
        /// fails, the flag becomes 0.
        /// </summary>
        int fingerflg = 0;              //0=no 
        int cardflg = 0;                //0=no 
        int faceflg = 0;                //0=no 
        /// <summary>
        /// Copy of ut.autoDnFlg taken at load. Connecting turns the automatic download timers off,
        /// and menuDisConnect_Click and FrmMachine_FormClosing put this value back.
        /// </summary>
        bool autoDnflg = false;
        /// <summary>
        /// Handle returned by FK_ConnectNet. The read and download handlers copy it back into the
        /// static FKAttendDLL.nCommHandleIndex before calling the device.
        /// </summary>
        int nhMc = 0;
        /// <summary>
        /// Path of the photo for the camera user being added. It is set by the file picker in
        /// button1_Click or by dataGridView1_RowEnter, and button3_Click refuses to run while it is
        /// empty.
        /// </summary>
        string part = "";
        /// <summary>
        /// True while the add panel opened by button6_Click is showing. In that state
        /// dataGridView1_RowEnter leaves the entry fields alone. X_Click clears it.
        /// </summary>
        Boolean add = false;
        /// <summary>
        /// Table reused by getdataG, getdatauser and Upload_Click. Each of them replaces it with a
        /// new DataTable before filling it.
        /// </summary>
        DataTable table = new DataTable();

        private Util ut;
        private byte[] mbytPhotoImage;
        /// <summary>
        /// Image columns added to dataGridView1 and gv2 the first time those grids get rows. Later
        /// refreshes reuse them, and their ImageLayout is set to Zoom when photos are loaded.
        /// </summary>
        private DataGridViewImageColumn gvImg;
        private DataGridViewImageColumn Img;
        /// <summary>
        /// Number of upload attempts for the current machine in Upload_Click, shown in labelcon. It
        /// is reset for each checked machine and by exit_pn_Click.
        /// </summary>
        int conreal = 0;
        /// <summary>
        /// Number of employees checked in gv2, counted by btnUpload_Click and shown as the total in
        /// labelfull.
        /// </summary>
        int con = 0;

        /// <summary>
        /// ut supplies database access, the UI language, the connection flags and the enroll
        /// buffer, and the other forms opened from here share the same object.
        /// </summary>
        public Frmcamera(Util u)
        {
            InitializeComponent();
            ut = u;
        }
        /// <summary>
        /// Builds the reversed string by walking from the last character to the first. "abc" gives
        /// "c", then "cb", then "cba". An empty string returns "".
        /// </summary>
        private string fromRight(string xs)
        {
            string xn = "";
            int j = xs.Length - 1;
            while (j >= 0)
            {
                xn += xs.Substring(j, 1);
                j -= 1;
            }
            return xn;
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into "". For example, O'Neil becomes O''Neil. It has no effect on values that are
        /// placed unquoted into SQL.
        /// </summary>
        private string sqlText(string xs)
        {
            return (xs ?? "").Replace("'", "''");
        }
        /// <summary>
        /// Prepares the schema and the screen in a fixed order. It creates missing tables and
        /// columns, loads the photo folder and the camera models, fills the grid in browse mode,
        /// and finally decides whether shortcut keys are live.
        /// </summary>
        private void FrmMachine_Load(object sender, EventArgs e)
        {
            // Photo folder lookup. When the select returns null, the code creates ckelocation,
            // seeds it with c:\ and reads it back. In both branches the first row fills txtFolder.
            sql = "select location from ckelocation";
            DataTable dl = ut.getTable(sql);
            if (dl == null)
            {
                sql = "CREATE TABLE [dbo].[ckelocation]([location] [nvarchar](50) NULL)";
                ut.Execute(sql);
                sql = "insert into ckelocation (location)VALUES('c:\\') ";
                ut.Execute(sql);
                sql = "select location from ckelocation";
                dl = new DataTable();

                dl = ut.getTable(sql);
                txtFolder.Text = dl.Rows[0][0].ToString();
            }
            else
            {
                txtFolder.Text = dl.Rows[0][0].ToString();
            }
            // The select is used as a probe. A null result means the result column is missing, and
            // the ALTER adds it. Transcantime is checked the same way.
            sql = "select result from Machine";
            DataTable da = ut.getTable(sql);
            if (da == null)
            {

                sql = "ALTER TABLE Machine ADD  [result] nvarchar(10)";
                ut.Execute(sql, 0);
            }
            sql = "select result from Transcantime";
            DataTable dc = ut.getTable(sql);
            if (dc == null)
            {

                sql = "ALTER  TABLE Transcantime  ADD  [result] nvarchar(10)";
                ut.Execute(sql, 0);
            }
            // Taken before connect handlers change ut.autoDnFlg, so the original setting can be
            // restored later.
            autoDnflg = ut.autoDnFlg;
            Properties.Settings pp = new Properties.Settings();
            string ss = pp.appkey.ToString();
            addedit = "";
            lbStatus.Text = "ไม่ได้เชื่อมต่อ";
           
            lbCaption.Text = "ข้อมูลเครื่องบันทึกเวลา";
     

            // The grid is fixed at 625 px and pnFunction is centred over it. With a 400 px panel,
            // the left edge is (625 - 400) / 2 = 112.
            gv.Width = 625;
            pnFunction.Left = (gv.Width - pnFunction.Width) / 2;
            pnSave.Left = (pnEdit.Width - pnSave.Width) / 2 + pnEdit.Left;

            // The COL_LENGTH guard adds doorflg only when the column is absent, so running this on
            // every load adds it only once.
            sql = "if COL_LENGTH('machinemodel','doorflg') is null ";
            sql += "begin ";
            sql += "alter table machinemodel add doorflg int default 0; ";
            sql += "end; ";
            ut.Execute(sql);

            // If model cif69s exists and its faceflg reads "0", the model table is regenerated.
            // The Length check keeps a missing row (an empty string) from triggering it.
            sql = "select faceflg from machinemodel where lower(modelcode)=N'cif69s'";
            string xdm = ut.haveData(sql);
            if (xdm.Length > 0 && xdm == "0")
            {
                
                ut.genMachineModel();
            }
            // Only models of the Camera series are offered. Display and value both use modelcode,
            // so cbbModel.Text holds the code that save and connect query by.
            sql = "select modelcode from machinemodel  where series = 'Camera' order by modelcode";
            cbbModel.DataSource = ut.getTable(sql);
            cbbModel.BeginUpdate();
            cbbModel.DisplayMember = "modelcode";
            cbbModel.ValueMember = "modelcode";
            cbbModel.EndUpdate();
            // The result of this query is used only for the null test at the end of this method,
            // which decides okok2.
            sql = "select machineno,convert(varchar(50),machineno) +' '+ isnull(machinename,'')+' -> Series '+modelcode as machinename,isnull(snno,'') as snno ";
            sql += "from machine where series = 'Camera' ";
            sql += " order by machineno";
            DataTable dm = ut.getTable(sql);
            // Puts the form in browse mode and loads the grid before picking the third tab.
            // Setting SelectedIndex to 2 fires tabAdd_SelectedIndexChanged, which loads the
            // employee list.
            enableTxt();
            clearTxt();
            getData();
            tabAdd.SelectedIndex = 2;
            pnDataInsert.Visible = false;
            gv.Select();
            ut.changeLange(this);
            splitContainer1.SplitterDistance = gv.Width + 5;
            splitContainer1.FixedPanel = FixedPanel.Panel1;

            // okok2 becomes 1 only when the camera machine query returns null, which makes it
            // equal to okok1 and lets FrmMachine_KeyDown act on keys.
            if (dm == null)
            {

                okok2 = 1;
            }
        }
        /// <summary>
        /// en = 0 is browse mode: detail fields are read-only, the function panel is shown and the
        /// grid accepts clicks. Any other value opens the fields and the save panel and locks the
        /// grid, so the selected row cannot change mid-edit.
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
        /// Also empties the download lists and hides their buttons and the insert panel. Each row
        /// change in gv therefore discards a user list read from the previous machine.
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
        /// Loads every machine with a non-null series, numbered by row_number in machine order,
        /// then formats the grid. When oc is given, the row whose machineno text equals oc is
        /// selected and made current. That fires gv_RowEnter and refills the detail fields.
        /// </summary>
        private void getData(string oc = "")
        {
            sql = "select row_number() over (order by a.machineno) as item,a.machineno,a.machinename,a.modelcode,a.ip,a.port";
            // Maps autodownloadtype to text, with NULL treated as 2: 0 gives Schedule, 1 gives
            // Automatic, and 2 or any other value gives Manual. For example, a NULL column becomes
            // isnull(...,2) = 2, which gives 'Manual'.
            sql += ",case isnull(a.autodownloadtype,2) when 0 then 'Schedule' else case isnull(a.autodownloadtype,2) when 1 then 'Automatic' else 'Manual' end end as autodesc";
            // readface is a bit that is 1 when the joined model has a non-zero faceflg. Machines
            // without a model row get 0 through isnull.
            sql += ",case isnull(b.faceflg, 0) when 0 then convert(bit,0) else convert(bit,1) end as readface,isnull(dnsflg,0) as dnsflg from machine a left outer join machinemodel ";
            sql += "b on a.modelcode=b.modelcode where a.series is not null ";
            sql += " order by a.machineno";

            DataTable dg = ut.getTable(sql);
            gv.DataSource = dg;
            gvFormat();
            // The comparison is on text, so oc must match the column's string form exactly; "5"
            // does not match "05". The loop stops at the first match.
            if (oc.Length > 0 && dg != null)
            {
                int j = gv.Rows.Count;
                for (int k = 0; k <= j - 1; k++)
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
            gv.Select();
            if (dg != null)
            {
                dg.Dispose();
            }
            dg = null;
        }
        /// <summary>
        /// Applies header text, widths and alignment only when rows exist. Each Tag holds the Thai
        /// and English captions separated by a colon.
        /// </summary>
        private void gvFormat()
        {
            int j = gv.Rows.Count;
            // ut.MachineQty2 is updated to the row count only while it is non-zero. After
            // btnSave_Click sets it to 0 on an edit, later reloads leave it at 0.
            if (ut.MachineQty2 != 0)
            {
                ut.MachineQty2 = j;
            }
            if (j > 0)
            {
                gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gv.Columns["item"].HeaderText = (ut.Language == "th" ? "ลำดับ" : "Item");
                gv.Columns["item"].Tag = "ลำดับ:Item";
                gv.Columns["item"].Width = 45;
                gv.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gv.Columns["machineno"].HeaderText = (ut.Language == "th" ? "เครื่องที่" : "Machine");
                gv.Columns["machineno"].Tag = "เครื่องที่:Machine";
                gv.Columns["machineno"].Width = 50;
                gv.Columns["machineno"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gv.Columns["machinename"].HeaderText = (ut.Language == "th" ? "ชื่อเครื่อง" : "Mac.Name");
                gv.Columns["machinename"].Tag = "ชื่อเครื่อง:Mac.Name";
                gv.Columns["machinename"].Width = 90;

                gv.Columns["modelcode"].HeaderText = (ut.Language == "th" ? "รุ่น" : "Model");
                gv.Columns["modelcode"].Tag = "รุ่น:Model";
                gv.Columns["modelcode"].Width = 70;
                gv.Columns["ip"].HeaderText = "IP Address";
                gv.Columns["ip"].Width = 90;
                gv.Columns["port"].HeaderText = (ut.Language == "th" ? "พอร์ต" : "Port");
                gv.Columns["port"].Tag = "พอร์ต:Port";
                gv.Columns["port"].Width = 50;
                gv.Columns["port"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gv.Columns["autodesc"].HeaderText = (ut.Language == "th" ? "ดึงข้อมูล" : "D/L Type");
                gv.Columns["autodesc"].Tag = "ดึงข้อมูล:D/L Type";
                gv.Columns["autodesc"].Width = 100;
                gv.Columns["autodesc"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
    
       
        /// <summary>
        /// Opens add mode and suggests the next machine number as the row count plus one. With
        /// three machines the field shows "4". If that number is already taken, the duplicate check
        /// in btnSave_Click refuses the save.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            clearTxt();
            addedit = "add";
            lbCaption.Text = (ut.Language == "th" ? "กำลังเพิ่มข้อมูล" : "Adding...");
            enableTxt(1);
            sql = "select COUNT(machineno) from machine";
            DataTable dx = ut.getTable(sql);
            int j = Convert.ToInt32(dx.Rows[0][0]);
            j += 1;
            txtCode.Text = j.ToString();
            // Default port for a new machine. The user can change it before saving.
            txtPort.Text = "5005";
            txtIP.Text = "";
            txtCode.Focus();
        }

        /// <summary>
        /// Edit mode needs at least one row. The fields keep the values gv_RowEnter loaded, and
        /// oldcode still names the row being edited.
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
        /// Deletes by oldcode, the machine number captured on row enter, not by the text in
        /// txtCode. The confirm prompt shows the machine name. The grid is then reloaded with no
        /// row reselected.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (gv.Rows.Count > 0)
            {
               if (ut.confirm((ut.Language == "th" ? "คุณต้องการลบข้อมูลหรือไม่ [ " : "Do you want to delete? [ ") + txtName.Text + " ]"))
                    {
                        // The machine number is compared as a quoted N'' literal, so SQL Server
                        // converts it to the column's type.
                        sql = "delete from machine where machineno=N'" + sqlText(oldcode) + "'";
                        ut.Execute(sql);
                        getData();
                    }
                    
               }
           
        }

        /// <summary>
        /// Wipes the shared enroll buffer and drops an open device handle before closing.
        /// FrmMachine_FormClosing then runs as well and performs its own cleanup.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
            if ((ut.MachineConected))
            {
                FKAttendDLL.FK_DisConnect(FKAttendDLL.nCommHandleIndex);
           
            }
        
            Close();
        }

        /// <summary>
        /// Leaves add or edit mode. It disconnects, clears the fields, returns to browse mode and
        /// reloads the grid selecting oldcode. btnSave_Click calls it after a successful save so
        /// the saved row is shown.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            menuDisConnect_Click(sender, e);
            clearTxt();
            addedit = "";
            lbCaption.Text = (ut.Language == "th" ? "ข้อมูลเครื่องบันทึกเวลา" : "Time Attendance Machines");
            enableTxt();
            getData(oldcode);

        }

        /// <summary>
        /// Validates fields in a fixed order: number, name, model, IP, port. The first empty one
        /// shows a message and takes focus. The number and port are then parsed, and duplicates are
        /// checked. The save statement in xsql runs only when no duplicate was found.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string xmachineno = txtCode.Text;
            string xmachinename = txtName.Text;
            string xip = txtIP.Text;
            string xport = txtPort.Text;
            string xmodel = cbbModel.Text;
            string xautodownloadtype = "0";
            string xdns = "0";
            string xsugg = "";
            string xsql = "";
         
            Boolean okok = false;
            TextBox tb = null;
            Boolean duplicateFound = false;

            if (xmachineno.Length == 0)
            {
                ut.showMsg((ut.Language == "th" ? "กรุณาป้อนเลขที่เครื่องก่อนบันทึกข้อมูล" : "Please specify the machine number"));
                txtCode.Focus();
            }
            else if (xmachinename.Length == 0)
            {
                ut.showMsg((ut.Language == "th" ? "กรุณาป้อนชื่อเครื่องก่อนบันทึกข้อมูล" : "Please specify the name"));
                txtName.Focus();

            }
            else if (xmodel.Length == 0)
            {
                ut.showMsg((ut.Language == "th" ? "กรุณาเลือกรุ่นของเครื่องบันทึกเวลา" : "Please specify the model"));
                cbbModel.Focus();
            }
            else if (xip.Length == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาป้อน IP Address ก่อนบันทึกข้อมูล" : "Please specify the Port Value before Save...");
                txtIP.Focus();
            }
            else if (xport.Length == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาป้อนค่า Port ก่อนบันทึกข้อมูล" : "Please specify the Port Value before Save...");
                txtPort.Focus();
            }
            else if (okok)
            {
                txtIP.Focus();
            }
            else
            {
                // Convert.ToInt32 throws on non-digits or on values above 2147483647, for example
                // 99999999999. The parsed value is discarded, because the check only confirms the
                // text is numeric.
                try
                {
                    int xno = Convert.ToInt32(xmachineno);
                }
                catch
                {
                    ut.showMsg2(ut.Language == "th" ? "กรุณาป้อนค่าเลขที่เครื่อง ให้ถูกต้อง... ก่อนบันทึกข้อมูล" : "The machine number is not corrected...\nChange the machine number value in the Time Attendance Machine, Please");
                    txtCode.Focus();
                    return;
                }

                // Same numeric check for the port. A port such as "50a5" stops the save before any
                // database work.
                try
                {
                    int xxport = Convert.ToInt32(xport);
                }
                catch
                {
                    ut.showMsg2(ut.Language == "th" ? "กรุณาป้อนค่า Port ให้ถูกต้อง... ก่อนบันทึกข้อมูล" : "Input a correct Port Value, Please");
                    txtPort.Focus();
                    return;
                }

                DataTable nx;

                // The lookup by machine number serves both modes. In add mode any hit is a
                // duplicate; in edit mode a hit counts only if the number was changed.
                sql = "select top 1 machineno,machinename from machine where machineno=N'" + sqlText(xmachineno) + "'";
                if (addedit == "edit")
                {
                    sql = "select top 1 machineno from machine where machineno=N'" + sqlText(xmachineno) + "'";
                }
                nx = ut.getTable(sql);
                if (addedit == "add")
                {

                    // The code relies on getTable returning null when no row matches, so any
                    // non-null table means the number is already used.
                    if (nx != null)
                    {
                        duplicateFound = true;
                        suggMsg = (ut.Language == "th" ? "ข้อมูลซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate Data...");
                        tb = txtCode;
                    }

                    else
                    {
                        // The IP check runs only after the number check has passed, so the message
                        // always names the first conflict found.
                        sql = "select top 1 machineno from machine where ip=N'" + sqlText(xip) + "'";
                        nx = null;
                        nx = ut.getTable(sql);
                        if (nx != null)
                        {

                            duplicateFound = true;
                            suggMsg = (ut.Language == "th" ? "ข้อมูล IP ซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate IP Address..., Please Change to an new value");
                            tb = txtIP;
                        }
                        else
                        {
                            // The insert places the machine number unquoted as a number and writes
                            // an empty password, autodownloadtype 0, dnsflg 0, an empty snno and
                            // series 'camera'. The port is stored as text.
                            xsql = "insert into machine (machineno,machinename,ip,port,password,modelcode,autodownloadtype,snno,dnsflg,series) values (" + xmachineno + ",N'" + sqlText(xmachinename) + "',N'" + sqlText(xip) + "',N'" + sqlText(xport) + "',N'" ;
                            xsql += "',N'" + sqlText(xmodel) + "'," + xautodownloadtype + ",N''," + xdns + ", 'camera')";
                            
                        }
                    }

                }
                else
                {

                    // Keeping the same number while editing is allowed even though the lookup
                    // finds the machine's own row.
                    if (nx != null && oldcode != xmachineno)
                    {
                        duplicateFound = true;
                        suggMsg = (ut.Language == "th" ? "เลขที่เครื่องซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate machine Number...");
                        tb = txtCode;
                    }
                    
                    // Each later check runs only while no duplicate has been found and only for a
                    // value that changed since row enter. An unchanged name or IP skips its query.
                    if (!(duplicateFound) && oldname != xmachinename)
                    {
                        sql = "select top 1 machinename from machine where machinename=N'" + sqlText(xmachinename) + "'";
                        nx = ut.getTable(sql);
                        if (nx != null)
                        {
                            duplicateFound = true;
                            suggMsg = (ut.Language == "th" ? "ชื่อข้อมูลซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate Data...");
                            tb = txtName;
                        }
                    }

                    if (!(duplicateFound) && oldip != xip)
                    {
                        sql = "select top 1 machinename from machine where ip=N'" + sqlText(xip) + "'";
                        nx = ut.getTable(sql);
                        if (nx != null)
                        {
                            duplicateFound = true;
                            suggMsg = (ut.Language == "th" ? "ข้อมูล IP Address ซ้ำ... กรุณาป้อนข้อมูลใหม่" : "Duplicate IP Address...");
                            tb = txtIP;
                        }
                        
                    }
                    // The update is keyed by oldcode, so changing the machine number moves the row
                    // to the new number. It is built even when a duplicate exists but is executed
                    // only when none was found.
                    xsql = "update machine set machineno=N'" + sqlText(xmachineno) + "',machinename=N'" + sqlText(xmachinename) + "',ip=N'" + sqlText(xip) + "',port=N'" + sqlText(xport) + "',";
                    xsql += "password =N'',modelcode=N'" + sqlText(xmodel) + "',autodownloadtype=" + xautodownloadtype + ",dnsflg=" + xdns ;
                    xsql += " where machineno=N'" + sqlText(oldcode) + "'";

                    // With MachineQty2 at 0, gvFormat no longer overwrites it on the reload that
                    // follows the save.
                    ut.MachineQty2 = 0;

                    // In edit mode the folder path is written here before the duplicate outcome is
                    // known. It is written again after a successful save.
                    sql = "update ckelocation set location = '" + sqlText(txtFolder.Text) + "'";
                    ut.Execute(sql);
                }

                // Every branch that sets duplicateFound also sets tb, so the focus call always has
                // a target.
                if (duplicateFound)
                {
                    ut.showMsg2(suggMsg);
                    tb.Focus();
                }
                else
                {


                    // ut.Execute reports success as a bool. Only on success is the folder stored
                    // and the form returned to browse mode.
                    if (ut.Execute(xsql))
                    {

                        sql = "update ckelocation set location = '" + sqlText(txtFolder.Text) + "'";
                        ut.Execute(sql);
                        // Updating oldcode first lets btnCancel_Click reselect the row under its
                        // saved, possibly new, number.
                        oldcode = xmachineno;
                        btnCancel_Click(sender, e);
                       

                    }

                }
            }
            
                
        }

        /// <summary>
        /// Maps a lowercase model code to an image file in the icon folder under the startup path.
        /// For example, "ci690s" gives StartupPath\icon\690S.png. An unknown model leaves the
        /// picture box empty.
        /// </summary>
        private void machineImg(PictureBox mp, string model = "")
        {
            string x = "";

            mp.Image = null;
            if (model == "ci100s")
            {
                x = "100S.JPG";
            }
            else if (model == "ci690s")
            {
                x = "690S.png";
            }
            else if (model == "ci680s")
            {
                x = "Ci680S.png";
            }

            else if (model == "cmif63")
            {
                x = "F63.png";
            }
            else if (model == "cmif65s")
            {
                x = "F65S.jpg";
            }
            else if (model == "cmi681s")
            {
                x = "681S.jpg";
            }
			else if (model == "cif69s")
            {
                x = "CiF69S.jpg";
            }
            else if (model == "cms f-208")
            {
                x = "Cms-f-208.jpg";
            }

            if (x.Length > 0)
            {
                // Setting ImageLocation makes the PictureBox load the file from that path.
                mp.ImageLocation = Application.StartupPath + "\\icon\\" + x;
            }
            else
            {
                mp.Image = null;
            }

        }

        /// <summary>
        /// Fills the detail fields from the entered row and records oldcode, oldname and oldip for
        /// later edit and delete. It clears first, so each row change also empties the download
        /// lists.
        /// </summary>
        private void gv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            string xmodel = "";
           
            string xautotype = "0";
            string xdnsflg = "0";
            // Runs before the null checks, so even an empty grid leaves the fields blank.
            clearTxt();
            if (gv.Rows.Count > 0)
            {
                if (e.RowIndex >= 0)
                {
                    // Stored as text, which is how the delete and update WHERE clauses and
                    // getData's reselect compare it.
                    oldcode = gv["machineno", e.RowIndex].Value.ToString();
                    txtCode.Text = oldcode;
               
                    oldname = gv["machinename", e.RowIndex].Value.ToString();
                    txtName.Text = oldname;
                    cbbModel.Text = gv["modelcode", e.RowIndex].Value.ToString();
                    xmodel = gv["modelcode", e.RowIndex].Value.ToString().ToLower();

                    txtIP.Text = gv["ip", e.RowIndex].Value.ToString();
                    oldip = txtIP.Text;
                    txtPort.Text = gv["port", e.RowIndex].Value.ToString();
             
                    xdnsflg = gv["dnsflg", e.RowIndex].Value.ToString();
                   
                    sql = "select series from machinemodel where modelcode  = '" + sqlText(cbbModel.Text) + "' order by modelcode";
                    DataTable dtx = ut.getTable(sql);
                }
            }

        }

        /// <summary>
        /// Active only in add or edit mode: Enter (13) moves focus to the next control with a Tab
        /// keystroke, and Escape (27) cancels. In browse mode Escape closes the form.
        /// </summary>
        private void FrmMachine_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (addedit.Length > 0)
            {
                if (e.KeyChar == 13)
                {
                    SendKeys.Send("{tab}");
                }
                else if ((e.KeyChar == 27))
                {
                    btnCancel_Click(sender, e);
                }
            }
            else
            {
                if ((e.KeyChar == 27))
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Function-key dispatcher. In browse mode: Escape disconnects and closes, F2 adds, F3
        /// edits, F4 deletes, F12 regenerates machine models after a confirm. In add or edit mode:
        /// Escape cancels and F9 saves.
        /// </summary>
        private void FrmMachine_KeyDown(object sender, KeyEventArgs e)
        {

            // A user type of -1 bypasses the okok gate. Other users get no shortcut keys while
            // okok1 and okok2 differ.
            if (ut.usertype != -1)
            {
                if (okok1 != okok2)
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
                    // Asks for a confirm before ut.genMachineModel rebuilds the model list.
                    // FrmMachine_Load calls the same routine without asking when cif69s has
                    // faceflg 0.
                    if (ut.confirm(ut.Language =="th"? "คุณต้องการให้ระบบสร้างรุ่นของเครื่องบันทึกเวลาใหม่หรือไม่ ?":"Do you want to allow system regenerate machine model ?"))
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
        /// Connects to the machine in the detail fields. The camera path loads the camera's users
        /// through face and tests the link with ConnectFace. The other path drops any previous
        /// handle, pauses, opens an FKAttendDLL network handle, stores the serial number and reads
        /// device status. Both paths switch the automatic download timers off first.
        /// </summary>
        private void menuConnect_Click(object sender, EventArgs e)
        {
            string xm;

            // If any machine row uses the selected model, cameraC is forced to 0 and the camera
            // path is taken.
            sql = "select series from machine where modelcode= '" + sqlText(cbbModel.Text) + "'";
            DataTable xdx = ut.getTable(sql);
            
            if (xdx != null && xdx.Rows.Count > 0)
            {
          
            face.cameraC = 0;
            }

            if (face.cameraC == 0)
            {
                
                face.IP = txtIP.Text;

                // The user list is fetched before the link test. getdataG then rebuilds
                // dataGridView1 from it, with photos from the folder.
                face.getuser();
               
                paneladd.Visible = false;
                getdataG();
                ut.autoDnFlg = false;

                ut.timeAuto1.Enabled = ut.autoDnFlg;

                ut.timeAuto2.Enabled = ut.autoDnFlg;
                // Only a successful ConnectFace marks ut.MachineConected and shows the tab panel.
                // A failure shows a message box and a status text, and the connection flag is left
                // unchanged.
                if (face.ConnectFace(txtIP.Text, 0))
                {
                    lbStatus.Text = ut.Language == "th" ? "เชื่อมต่อแล้ว" : "Connected";
                    ut.MachineConected = true;

                    splitContainer1.Tag = splitContainer1.Panel1.Width.ToString();
                    pnTab.Visible = true;
                    lbCaption.Text = (ut.Language == "th" ? "ข้อมูลเครื่องบันทึกเวลา" : "Time Attendace Machines ");
                }
                else {
                    MessageBox.Show(ut.Language == "th" ? "ไม่สามารถเชื่อมต่อได้" : "Not Connect");
                    lbStatus.Text = ut.Language == "th" ? "ไม่สามารถเชื่อมต่อเครื่องได้" : "Can not Connect";
                }
            }
            else
            {
                // The timers are switched off before the device is touched. menuDisConnect_Click
                // and FrmMachine_FormClosing restore them from autoDnflg.
                ut.autoDnFlg = false;

                ut.timeAuto1.Enabled = ut.autoDnFlg;

                ut.timeAuto2.Enabled = ut.autoDnFlg;

                if (ut.MachineConected)
                {
                    Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);

                    FKAttendDLL.FK_DisConnect(ut.machineHandle);
                }
                // Runs ut.delay on a worker, blocks the UI thread for 2000 ms and then aborts the
                // worker, so a new handle is opened at least two seconds after the previous
                // disconnect.
                Thread fd = new Thread(ut.delay);
                fd.Start();

                Thread.Sleep(2000);
                fd.Abort();

                xm = "";
                int machineno;
                int timeout;
                string ip;
                int port;
                int Commkeynumber;
                int commpassword;

                // ret starts at -1. On failure it takes the negative or zero handle value, which
                // is passed to ReturnResultPrint for the message.
                long ret = -1;
                ip = txtIP.Text.Trim();
                port = Convert.ToInt32(txtPort.Text);
                timeout = 5000;
                commpassword = 0;
                string x1 = txtCode.Text.Trim();
                // txtCode accepts only digits and backspace, so the trimmed text is a plain
                // machine number for GetInt.
                machineno = (int)FKAttendDLL.GetInt(x1);
                Commkeynumber = 1261;

                lbStatus.Text = ut.Language == "th" ? "กำลังเชื่อมต่อ..." : "Connecting...";
                Application.DoEvents();

                // Opens the network link with a 5000 ms timeout, password 0 and comm key 1261. The
                // returned value is stored in the static nCommHandleIndex that every later
                // FKAttendDLL call here reads.
                FKAttendDLL.nCommHandleIndex = FKAttendDLL.FK_ConnectNet(machineno, ip, port, timeout, commpassword, 0, Commkeynumber);
                // A handle above zero means the link is open. Zero or a negative value is a result
                // code.
                if (FKAttendDLL.nCommHandleIndex > 0)
                {
                    nhMc = FKAttendDLL.nCommHandleIndex;
                    // ut.machineHandle stores the machine number, and this handler passes it to
                    // FK_DisConnect on the next connect.
                    ut.machineHandle = machineno;
                    xm = "";
                    // Product data index 1 is read into xm. When the call returns FK_TRUE, that
                    // text is saved as the machine's snno.
                    ret = FKAttendDLL.FK_GetProductData(FKAttendDLL.nCommHandleIndex, 1, ref xm);
                    if (ret == FKAttendDLL.FK_TRUE)
                    {
                        ut.Execute("update machine set snno = N'" + sqlText(xm) + "' where machineno = " + machineno);
                    }

                    lbStatus.Text = ut.Language == "th" ? "เชื่อมต่อแล้ว" : "Connected";
                    ut.MachineConected = true;

                    splitContainer1.Tag = splitContainer1.Panel1.Width.ToString();
                    pnTab.Visible = true;
                    getMachineInfo();
                    lbCaption.Text = (ut.Language == "th" ? "ข้อมูลเครื่องบันทึกเวลา" : "Time Attendace Machines ");
                }
                else
                {
                    ret = FKAttendDLL.nCommHandleIndex;
                    lbStatus.Text = ut.Language == "th" ? "ไม่สามารถเชื่อมต่อเครื่องได้" : "Can not Connect";
                    MessageBox.Show(FKAttendDLL.ReturnResultPrint(ret), "error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Stops the status blink from timer1 once connecting is over.
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// Only an open connection is torn down: the enroll buffer is wiped, the handle closed,
        /// ut.machineHandle reset and the tab panel hidden. The automatic download flag and timers
        /// are restored from autoDnflg in every case.
        /// </summary>
        private void menuDisConnect_Click(object sender, EventArgs e)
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
                lbCaption.Text = (ut.Language == "th" ? "ข้อมูลเครื่องบันทึกเวลา" : "Time Attendance Machines");
                txtSeachDownLoad.Text = "";
                gv.Focus();
             
            }
            ut.autoDnFlg = autoDnflg;
            ut.timeAuto1.Enabled = ut.autoDnFlg;
            ut.timeAuto2.Enabled = ut.autoDnFlg;
        }

        /// <summary>
        /// While ut.processing is true, each tick toggles the status label, so it blinks at the
        /// timer interval. Otherwise the label is kept visible.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (ut.processing)
            {
                lbStatus.Visible = !(lbStatus.Visible);
            }
            else
            {
                lbStatus.Visible = true;
            }


        }

        /// <summary>
        /// Reads the device clock into xtime, which starts at DateTime.Now. Only the result text of
        /// the call is shown, not the time that was read.
        /// </summary>
        private void btnRecvTime_Click(object sender, EventArgs e)
        {
            int xx = 0;
            DateTime xtime = DateTime.Now;
            xx = FKAttendDLL.FK_GetDeviceTime(FKAttendDLL.nCommHandleIndex, ref xtime);
            lbStatus.Text = FKAttendDLL.ReturnResultPrint(xx);
        }
        /// <summary>
        /// Works only while connected. It queries the device info and status indices in a fixed
        /// sequence. Each failure writes its result text to the status label, so a later failure
        /// overwrites an earlier one. The read values land in xvalue and are overwritten by each
        /// call.
        /// </summary>
        private void getMachineInfo()
        {
            if (ut.MachineConected)
            {

                int xx = 0;
                lbStatus.Text = ut.Language =="th"? "กำลังทำงาน...":"Working...";
                Application.DoEvents();

                string xstr = "";

                
                xx = FKAttendDLL.FK_GetProductData(1, 4, ref xstr);

                int xvalue = 0;

                // Index 2 of the device info. A failure is reported in the status label; a success
                // leaves the label unchanged.
                xx = FKAttendDLL.FK_GetDeviceInfo(FKAttendDLL.nCommHandleIndex, 2, ref xvalue);
                if (xx == FKAttendDLL.FK_TRUE)
                {
                }
                else
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(xx);
                }

                xx = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 2, ref xvalue);
                if (xx == FKAttendDLL.FK_TRUE)
                {
                   
                }
                else
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(xx);
                }
                xx = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 9, ref xvalue);
                if (xx == FKAttendDLL.FK_TRUE)
                {
                  
                }
                else
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(xx);
                }

                xx = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 10, ref xvalue);
                if (xx == FKAttendDLL.FK_TRUE)
                {
               
                }
                else
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(xx);
                }
                xx = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 3, ref xvalue);
                if (xx == FKAttendDLL.FK_TRUE)
                {
                   
                }
                else
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(xx);
                }
                xx = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 8, ref xvalue);
                if (xx == FKAttendDLL.FK_TRUE)
                {
                 
                }
                else
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(xx);
                }
                xx = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 6, ref xvalue);
                if (xx == FKAttendDLL.FK_TRUE)
                {
                }
                else
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(xx);
                }
                xx = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 4, ref xvalue);

                if (xx == FKAttendDLL.FK_TRUE)
                {
                }
                else
                {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(xx);

                }

                // The success text depends only on the last call, status index 4. If index 9
                // failed but index 4 succeeded, the failure message is replaced by "Read success".
                if (xx == FKAttendDLL.FK_TRUE)
                {
                    lbStatus.Text = ut.Language == "th" ? "อ่านค่าสำเร็จ" : "Read success";
                }

            }

        }
        /// <summary>
        /// Powers the device off after a confirm. The result text replaces the "turning off"
        /// status, and any exception from the call is swallowed.
        /// </summary>
        private void menuPowerOff_Click(object sender, EventArgs e)
        {
            if (ut.confirm(ut.Language == "th" ? "คุณต้องการปิดเครื่องบันทึกเวลาหรือไม่" : "Do yu want to turn off"))
            {
                lbStatus.Text = ut.Language == "th" ? "กำลังปิดเครื่อง" : "Turning off";
                Application.DoEvents();

                try
                {

                    // Uses the handle in nCommHandleIndex, so a connection must have been made
                    // first.
                    int xvalue = FKAttendDLL.FK_PowerOffDevice(FKAttendDLL.nCommHandleIndex);
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(xvalue);
                    Application.DoEvents();
                }
                catch { };
            }
        }

        /// <summary>
        /// Sends the power-on command to all devices and then clears the status label, so its
        /// result is not shown.
        /// </summary>
        private void menuPowerON_Click(object sender, EventArgs e)
        {
            lbStatus.Text = ut.Language == "th" ? "กำลังเปิดเครื่อง" : "Turning On";
            Application.DoEvents();
            FKAttendDLL.FK_PowerOnAllDevice(FKAttendDLL.nCommHandleIndex);
            lbStatus.Text = "";


        }

        /// <summary>
        /// Re-reads the device status on demand through the same routine the connect handler uses.
        /// </summary>
        private void bntGetInfo_Click(object sender, EventArgs e)
        {
            getMachineInfo();
        }

        /// <summary>
        /// Runs on every close, including Exit and Escape. It wipes the enroll buffer, disconnects
        /// if connected, waits about two seconds through the same delay thread as connect, and
        /// restores the automatic download timers.
        /// </summary>
        private void FrmMachine_FormClosing(object sender, FormClosingEventArgs e)
        {
            Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
           
            if (ut.MachineConected)
            {
                FKAttendDLL.FK_DisConnect(FKAttendDLL.nCommHandleIndex);
            }
            Thread fd = new Thread(ut.delay);
            fd.Start();

            Thread.Sleep(2000);
            fd.Abort();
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
        /// Only digit keys pass. Every other key, including backspace, is suppressed.
        /// </summary>
        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar);
        }

        /// <summary>
        /// Only disconnects; the form stays open.
        /// </summary>
        private void menuExit_Click(object sender, EventArgs e)
        {
            menuDisConnect_Click(sender, e);
        }

        /// <summary>
        /// Reads the machine's users into clb. The camera path lists entries fetched by
        /// face.getuser. The FKAttendDLL path walks every user and backup-number record, then sorts
        /// the list and pre-checks records with no active student. timer1 blinks the status label
        /// while reading.
        /// </summary>
        private void btnGetEnrollinfo_Click(object sender, EventArgs e)
        {
            txtSeachDownLoad.Text = "";
            pnDataInsert.Visible = false;
            clb.Items.Clear();
            btnSelAll.Visible = false;
            btnUnSelAll.Visible = false;
            int xx = 0;
            string enrollNumberText = "";
            uint rs=0;
            int anumber = 0;
            int num = 0;
            int passcount = 0;
            int xcount = 0;
            int cardcount = 0;

            // With cameraC at 0 the list comes from face.getuserall. Those rows contain no colons,
            // so btnDownloadEnrallinfo_Click refuses them.
            if (face.cameraC == 0)
            {
                face.getuser();
                if (face.getuserall.Length != 0)
                {
                    lbHeader.Text = ut.Language == "th" ? "    ลำดับ     เลขที่พนง.    ชื่อผู้ใช้    เลข ID ผู้ใช้ในเครื่อง      " : " number   Enroll#    Username    number ID";
                    for (int j = 0; j < face.getuserall.Length; j++)
                    {
                        if (face.getuserall[j] != "")
                        {
                            xcount++;

                            // Each entry is split at every colon and double quote, and fixed
                            // positions 4, 18 and 23 are read. An entry with fewer than 24 parts
                            // throws IndexOutOfRangeException, and nothing here catches it.
                            String[] identifiers = face.getuserall[j].Split(':', '"');
                            string name = identifiers[4];
                            string no = identifiers[23];

                            clb.Items.Add("  "+ xcount +"           "+identifiers[23]+"             "+identifiers[18]+"          "+identifiers[4] );
                            clb.TopIndex = clb.Items.Count - 1;
                            lbStatus.Text = "ดึงข้อมูลสำเร็จ";
                            btnSelAll.Visible = true;
                            btnUnSelAll.Visible = true;
                            ut.processing = true;
                        }
                        
                    }
                   
                }
                else { MessageBox.Show(ut.Language == "th" ? "ไม่มีข้อมูลผู้ใช้" : "No User"); }
            }

            else
            {
          
            lbHeader.Text = ut.Language == "th" ? "    เลขที่พนง.     ประเภทข้อมูล     ประเภทผู้ใช้         ใช้งาน   บัตร#" : "    Enroll#         Data Type       User Type       Acitve    Card#";
            // Restores the handle saved at connect, because other calls may have replaced the
            // static index.
            FKAttendDLL.nCommHandleIndex = nhMc;
            getMachineInfo();

            lbStatus.Text = ut.Language == "th" ? "กำลังดึงข้อมูล..." : "Processing";
            Application.DoEvents();
          
            // Asks the device to prepare its user list. FK_GetAllUserID then returns one record
            // per call until a non-success code.
            xx = FKAttendDLL.FK_ReadAllUserID(FKAttendDLL.nCommHandleIndex);
            
            if (xx != FKAttendDLL.FK_TRUE)
            {
                lbStatus.Text = FKAttendDLL.ReturnResultPrint(xx);
            }
            else
            {
                timer1.Enabled = true;
                ut.processing = true;

                int ret = 0;
                string scard = "";
                string pre = "       :       ";
                // With useStringId at 0, every record is read through the numeric FK_GetAllUserID
                // branch, and its enroll number is turned into text.
                int useStringId = 0;
                while (true)
                {
                    if (useStringId == 1)
                    {
                        xx = FKAttendDLL.FK_GetAllUserID_StringID(FKAttendDLL.nCommHandleIndex, ref enrollNumberText, ref anumber, ref num, ref passcount);
                    }
                    else
                    {
                        xx = FKAttendDLL.FK_GetAllUserID(FKAttendDLL.nCommHandleIndex, ref rs, ref anumber, ref num, ref passcount);
                        if (xx == FKAttendDLL.FK_TRUE)
                        {
                            enrollNumberText = rs.ToString();
                        }
                    }
                    // Any non-success code ends the loop. The code treats -7 as the normal end of
                    // the list and turns it into FK_TRUE, so only other codes are reported as
                    // errors.
                    if (xx != FKAttendDLL.FK_TRUE)
                    {
                        if (xx == -7)
                        {
                            xx = FKAttendDLL.FK_TRUE;
                        }
                        break;
                    }
                   
                    // Backup number 11 is the card record. Its data is read into the shared enroll
                    // buffer, which is cleared first so bytes from a longer earlier record are not
                    // carried over.
                    if (anumber == 11)
                    {
                        cardcount = 0;
                       Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);

                        ret = (useStringId == 1 ? FKAttendDLL.FK_GetEnrollData_StringID(FKAttendDLL.nCommHandleIndex, enrollNumberText, anumber, ref num, ut.mbytCurEnrollData, ref cardcount) : FKAttendDLL.FK_GetEnrollData(FKAttendDLL.nCommHandleIndex, rs, anumber, ref num, ut.mbytCurEnrollData, ref cardcount));
                        
                        var buffer1 = ut.getFpData(anumber);
                        scard = "";
                        // The card bytes are decoded as UTF-8, and everything after the first 8
                        // characters is kept and trimmed. For example, 8 header characters
                        // followed by 12345 yield "12345".
                        scard = FKAttendDLL.ByteArrayUtf8ToString(buffer1);
                      
                        if (scard.Length > 8)
                        {
                            scard = scard.Substring(8).Trim();
                        }

                        
                    }
                    xcount++;
                    // Row layout: enroll number padded to 5 characters, type text, Admin when num
                    // is 1 or User otherwise, E when passcount is 1 or D otherwise, and the card
                    // text. The parts are joined with colon separators, so the row splits into 5
                    // parts at ':' and passes the download check of at least 4.
                    clb.Items.Add("    " + enrollNumberText.PadLeft(5,' ') + pre + ut.FuncStringFromBackupNumber(anumber).Trim() + pre
                                            + (num == 1 ? "Admin" : "User") + pre 
                                            + (passcount == 1 ? "E" : "D") + "  : "+scard);
                    
                    clb.TopIndex = clb.Items.Count - 1;
                    Application.DoEvents();
                }
                if (xx == FKAttendDLL.FK_TRUE)
                {
                    lbStatus.Text = "ดึงข้อมูลสำเร็จ";
                    btnSelAll.Visible = true;
                    btnUnSelAll.Visible = true;
                    btnSelAll_Click(sender, e);
                    try
                    {
                        // Sorting the strings ascending and copying them back in reverse gives
                        // descending order. Left padding keeps numeric order for up to 5 digits: "
                        // 42" sorts before "  123" because a space sorts before a digit.
                        clb.Sorted = true;

                        string[] lc = new string[clb.Items.Count];
                        string sn = "";
                        int d = clb.Items.Count;
                        cardcount = 0;
                        for (int r = d - 1; r >= 0; r--)
                        {
                            lc[cardcount] = clb.Items[r].ToString();
                            cardcount++;
                        }
                        // Clearing and re-adding the items drops the checks that btnSelAll_Click
                        // set above. After the next loop, only entries without an active student
                        // stay checked.
                        clb.Sorted = false;
                        clb.Items.Clear();
                        clb.Items.AddRange(lc);
                        cardcount = 0;
                        foreach (var item in clb.Items)
                        {
                            // Takes the padded enroll number before the first colon and puts it
                            // unquoted into the query. A non-numeric value makes the query fail.
                            sn = item.ToString().Split(':')[0];

                            sql = "select enrollnumber from student where enrollnumber=" + sn + " and active=1";
                            string rsn = ut.haveData(sql);
                            // An empty result means no active student has this enroll number, so
                            // the record is pre-checked for download. Known active employees stay
                            // unchecked.
                            if (rsn.Length == 0)
                            {
                                clb.SetItemChecked(cardcount, true);
                            }


                            cardcount++;
                        }

                    }
                    catch (Exception) { }
                    clb.Select();
                    clb.Focus();
                }
                else { lbStatus.Text = FKAttendDLL.ReturnResultPrint(xx); }
                // Clears the flag that makes timer1 blink the status label.
                ut.processing = false;
            }
            Application.DoEvents();
            }
            timer1.Enabled = false;
        }

        /// <summary>
        /// Checks every entry and gives the list focus. The read handler calls it right after a
        /// successful read.
        /// </summary>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < clb.Items.Count; j++)
            {
                clb.SetItemChecked(j, true);
            }
            clb.Select();
            clb.Focus();
        }

        private void btnUnSelAll_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < clb.Items.Count; j++)
            {
                clb.SetItemChecked(j, false);
            }
            clb.Select();
        }

        /// <summary>
        /// Writes the checked records of clb into the database. For each one it fetches the enroll
        /// data from the device, and for face records also the photo. It creates or updates the
        /// student row and upserts studentmachine keyed by enroll number, machine number and backup
        /// number. A summary line counts the saved records by kind.
        /// </summary>
        private void btnDownloadEnrallinfo_Click(object sender, EventArgs e)
        {

            txtSeachDownLoad.Text = "";
            lBox.Items.Clear();
            int xx = 0;
            int xcount = clb.Items.Count;
            int xInsert = 0;
            int fpcount = 0;
            int cardcount = 0;
            int Facecount = 0;
            int passcount = 0;
            int isnod = 1;
            // An empty list means no user read has been done on this machine. Selection is checked
            // only after this.
            if (xcount == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "คุณยังไม่ได้สอบถามข้อมูลผู้ใช้จากเครื่องบันทึกเวลา" : "Please inquiery enroll detail from Time Attendance Machine First");
            }
            else
            {
            xcount = 0;

            foreach (var item in clb.CheckedItems)
            {
                xcount++;
            }

            if (xcount == 0)
            {
                ut.showMsg(ut.Language == "th" ? "คุณยังไม่ได้เลือกรายการที่ต้องการจะดาวน์โหลด" : "Please selecte data that you want from the list");
                return;
            }
            
            ut.processing = true;
            lbStatus.Text = ut.Language == "th" ? "กำลังดึงข้อมูล..." : "Processing...";
            Application.DoEvents();
            
            FKAttendDLL.nCommHandleIndex = nhMc;
            // The model's finger, card and face flags decide which record kinds are saved. A
            // missing row or non-numeric text leaves a flag at 0, which skips that kind.
            int.TryParse(ut.haveData("select fingerflg from machinemodel where modelcode=N'" + sqlText(cbbModel.Text) + "'"), out fingerflg);
            int.TryParse(ut.haveData("select cardflg from machinemodel where modelcode=N'" + sqlText(cbbModel.Text) + "'"), out cardflg);
            int.TryParse(ut.haveData("select faceflg from machinemodel where modelcode=N'" + sqlText(cbbModel.Text) + "'"), out faceflg);

            // isnod at 0 selects the numeric FK_GetEnrollData call for every record.
            isnod = 0;
            xx = FKAttendDLL.FK_ReadAllUserID(FKAttendDLL.nCommHandleIndex);
            if (xx != FKAttendDLL.FK_TRUE)
            {
                lbStatus.Text = FKAttendDLL.ReturnResultPrint(xx);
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

            string sn = "";
            string sn1 = "";
            uint anumber = 0;
            int backupnumber=0;
            string newsn="";
            int num = 0;
            string num1 = "";
            int passflg = 0;
            byte[] buffer1 =new byte[0];
            byte[] buffer = new byte[0];
            string scard = "";
            Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
            // Only checked entries are processed, in list order. The shared enroll buffer is
            // cleared once before the loop.
            foreach (string item in clb.CheckedItems)
            {
                string[] strArr = item.Split(':');
                 // A row with fewer than 4 colon-separated parts is treated as not read from the
                 // device. This is the case for camera rows, and the whole download stops with a
                 // message.
                 if (strArr.Length < 4)
                {
                    pnDataInsert.Visible = false;

                    lBox.Items.Clear();
                    
                    ut.showMsg2(ut.Language == "th" ? "คุณยังไม่ได้สอบถามข้อมูลผู้ใช้จากเครื่องบันทึกเวลา" : "Please inquiery enroll detail from Time Attendance Machine First");
                    break;
                }
                // Part 0 is the enroll number and part 1 is the type text, which ut.nBackupNumber
                // turns into a backup number.
                sn1 = item.Split(':')[0].Trim();              
                num1 = item.Split(':')[1].Trim();
                
                if (!(sn1 is null) && sn1.Length>0)
                {
                    num = 0;
                    passflg = 0;
                    sn1 = sn1.Trim();
                    try
                    {
                        
                        anumber = Convert.ToUInt32(sn1);
                        // A non-numeric or negative enroll number makes Convert.ToUInt32 throw.
                        // The outer catch then shows the error with the number, and the loop moves
                        // to the next entry.
                        backupnumber = ut.nBackupNumber(num1);
                        sn = "";

                        // Backup numbers 0 to 9 need fingerflg, 11 needs cardflg and 12 needs
                        // faceflg. For example, a card record with cardflg 0 is skipped by
                        // continue and is neither saved nor counted.
                        if (backupnumber >= 0 && backupnumber <= 9)
                        {
                            if (fingerflg == 0) { continue; }
                        }
                        else if (backupnumber == 11)
                        {
                            if (cardflg == 0) { continue; }
                        }
                        else if (backupnumber == 12)
                        {
                            if (faceflg == 0) { continue; }
                        }

                        if (isnod == 1)
                        {
                            xx = FKAttendDLL.FK_GetEnrollData_StringID(FKAttendDLL.nCommHandleIndex, sn1, backupnumber, ref num, ut.mbytCurEnrollData, ref passflg);
                        }
                        else
                        {
                            xx = FKAttendDLL.FK_GetEnrollData(FKAttendDLL.nCommHandleIndex, anumber, backupnumber, ref num, ut.mbytCurEnrollData, ref passflg);
                        }
                       
                        // A result of 1 means the enroll data was read. Any other code shows its
                        // text and saves nothing for this entry.
                        if(xx==1)
                        {

                            
                            buffer1 = ut.getFpData(backupnumber);

                        
                            scard = "";
                            // Only card records set scard. For every other record kind it stays
                            // empty.
                            if (backupnumber == 11)
                            {
                            
                                scard = FKAttendDLL.ByteArrayUtf8ToString(buffer1);
                        
                                if (scard.Length > 8)
                                {
                                    scard = scard.Substring(8).Trim();
                                }

                            }

                            if (sn.Length == 0)
                            {
                                sn = sn1;
                                
                            }
                            // enrollnumber is compared as a number, without quotes.
                            sql = "select enrollnumber from student where enrollnumber=" + anumber;
                            if (ut.haveData(sql).Length == 0)
                            {
                                // A new student gets the enroll number as both studentcode and
                                // studentname, because sn was just copied from sn1. cardno gets
                                // the card text.
                                sql = "insert into student (studentcode,enrollnumber,studentname,cardno) values (";
                                sql = sql + "N'" + anumber.ToString() + "'," + anumber + ",N'" + sqlText(sn) + "',N'" + sqlText(scard) + "'";
                                sql += ")";
                                ut.Execute(sql);
                            }
                            else
                            {

                                // An existing student only has cardno replaced. For any non-card
                                // record scard is empty here, so the update writes an empty card
                                // number.
                                sql = "update student set cardno=N'" + sqlText(scard) + "' where enrollnumber=" + anumber;
                                ut.Execute(sql);
                            }
                            // buffer is reset for each record. Non-face records therefore bind an
                            // empty byte array to @face.
                            buffer = new byte[0];
                            if (backupnumber == 12)
                            {
                                newsn = "";
                                int len = 0;

                                // The first call, with an empty buffer, is used to get the photo
                                // size in len. The second call fills a buffer of exactly that
                                // size. If the first call fails, a note is added to the list line.
                                xx = FKAttendDLL.FK_GetEnrollPhoto(FKAttendDLL.nCommHandleIndex, anumber, buffer, ref len);
                                if (xx == 1)
                                {

                                    buffer = new byte[len];
                                    xx = FKAttendDLL.FK_GetEnrollPhoto(FKAttendDLL.nCommHandleIndex, anumber, buffer, ref len);
                                    if (xx == 1)
                                    {
                                        object im = new VariantWrapper(buffer);
                                        MemoryStream msph = new MemoryStream(buffer);
                                        msph.Dispose();
                                    }

                                }
                                else
                                {
                                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(xx);
                                    newsn = ut.Language == "th" ? "     โหลดภาพไม่ได้" : "     Load photo fail";
                                }

                            }
                            var originalByteArray = buffer1;
                            // studentmachine rows are keyed by enroll number, machine number text
                            // and backup number (fingerno). The same person on the same machine
                            // can hold one row per record kind.
                            string smWhere = " where enrollnumber=" + anumber + " and machineno=N'" + sqlText(txtCode.Text) + "' and fingerno=" + backupnumber;
                            sql = "select enrollnumber from studentmachine" + smWhere;
                            if (ut.haveData(sql).Length == 0)
                            {
                                // The insert names the face column only when the model's faceflg
                                // is 1. The update always sets face from @face.
                                sql = "insert into studentmachine (enrollnumber,machineno,fingerno,privilege,password,fpdata";
                                if (faceflg == 1)
                                {
                                    sql += ",face";
                                }
                                sql += ") values (" + anumber + ",N'" + sqlText(txtCode.Text) + "'," + backupnumber + "," + num + "," + passflg + ",@fpda";
                                if (faceflg == 1)
                                {
                                    sql += ",@face";
                                }
                                sql += ")";
                            }
                            else
                            {
                                sql = "update studentmachine set privilege=" + num + ",password=" + passflg;
                                sql += ",fpdata=@fpda,face=@face" + smWhere;

                            }
                            // Runs on a connection from ut.Con() with the template bytes and photo
                            // bytes bound as parameters. The finally block closes that connection
                            // after each record.
                            using (var mycom = new SqlCommand(sql, ut.Con()))
                            {
                                mycom.Parameters.AddWithValue("@fpda", originalByteArray);
                                mycom.Parameters.AddWithValue("@face", buffer);

                                try
                                {
                                    mycom.ExecuteNonQuery();
                                    lBox.Items.Add(item + newsn);

                                    lBox.TopIndex = lBox.Items.Count - 1;

                                    xInsert++;

                                    // Counters are taken from the type text in the list item, so
                                    // each saved record adds to the count whose word it contains.
                                    if (item.Contains("Fp"))
                                    {
                                        fpcount++;
                                    }
                                    if (item.Contains("Card"))
                                    {
                                        cardcount++;
                                    }
                                    if (item.Contains("Face"))
                                    {
                                        Facecount++;
                                    }
                                    if (item.Contains("Pass"))
                                    {
                                        passcount++;
                                    }

                                }
                                catch (Exception ex)
                                {
                                    // A failed insert or update shows the exception with its SQL
                                    // and adds the entry to lBoxError. A header is written the
                                    // first time that list is empty.
                                    ut.showMsg(ex.ToString() + "\n" + sql);
                                    if (lBoxError.Items.Count==0){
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
                                finally
                                {
                                    mycom.Connection.Close();
                                }
                            }
                        }
                        else { lbStatus.Text = FKAttendDLL.ReturnResultPrint(xx); }

                        Application.DoEvents();
                    }
                    catch (Exception ex) { ut.showMsg2(ex.ToString() + "\n" + sn1); }
                }

            }

            // Selected counts every checked entry, including ones skipped by the flags. Inserted
            // counts only rows written successfully.
            lBox.Items.Add("---------------------------------------------------------------------------");
            lBox.Items.Add("Selected : " + xcount.ToString() + ", Inserted : " + xInsert.ToString() + ", Fp : " + fpcount.ToString() + ",Pass : " + passcount.ToString() + ", Card : " + cardcount.ToString() + ", Face : " + Facecount.ToString());
            lBox.Items.Add("---------------------------------------------------------------------------");
            lbStatus.Text = ut.Language == "th" ? "ดาวน์โหลดสำเร็จ" : "Finished";
            }
            ut.processing = false;
            }
            timer1.Enabled = false;
        }

        /// <summary>
        /// Selects the first list entry containing the typed text anywhere. It does not move past
        /// the first match.
        /// </summary>
        private void txtSeachDownLoad_TextChanged(object sender, EventArgs e)
        {
           
            string xx = txtSeachDownLoad.Text.ToString().Trim();
            if (xx.Length > 0)
            {
                if (clb.Items.Count > 0)
                {
                    int j = 0;
                    foreach (string item in clb.Items)
                    {
                        if (item.Contains(xx))
                        {
                            clb.SetSelected(j, true);
                            break;
                        }
                        j++;
                    }
                }
            }
        }

        /// <summary>
        /// Only digits and backspace (8) reach the box, which keeps the machine number parseable by
        /// btnSave_Click and GetInt.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar)&& e.KeyChar!=8;
        }

        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8;
        }

        /// <summary>
        /// Disconnects before opening FrmDelRegister, which receives the machine number through its
        /// Tag.
        /// </summary>
        private void btnDelOneUser_Click(object sender, EventArgs e)
        {
           
            menuDisConnect_Click(sender, e);
            FrmDelRegister f = new FrmDelRegister(ut);
            f.Tag = txtCode.Text;
            f.ShowDialog();
            f.Dispose();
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
        /// FrmUploadCard receives the target as "ip:port" in its Tag.
        /// </summary>
        private void btnUploadCard_Click(object sender, EventArgs e)
        {
            FrmUploadCard f = new FrmUploadCard(ut);
            f.Tag = txtIP.Text + ":" + txtPort.Text;
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// On Enter, the text goes through ut.getCardNumber and a numeric result is searched for in
        /// clb. A value above Int32.MaxValue is wrapped to its signed 32-bit form before the
        /// search.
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
                string xx = txtSeachDownLoad.Text.ToString().Trim();

                if (FKAttendDLL.IsNumeric(xx))
                {
                    Int64 xn = Convert.ToInt64(xx);
                    if (xn > Int32.MaxValue)
                    {
                        // Subtracting UInt32.MaxValue + 1 (that is, 2^32) gives the signed value:
                        // 4294967295 becomes -1 and 3000000000 becomes -1294967296.
                        xn = xn - UInt32.MaxValue - 1;

                        xx = xn.ToString();
                    }
                    if (xx.Length > 0)
                    {
                        if (clb.Items.Count > 0)
                        {
                            int j = 0;
                            foreach (string item in clb.Items)
                            {
                                if (item.Contains(xx))
                                {
                                    clb.SetSelected(j, true);
                                    break;
                                }
                                j++;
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
        /// Shows the chosen image and hands its path to face.cutimage. Before that, face.Gtxtfolder
        /// is set to the bkImage folder under txtFolder, and that folder is created.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog file1 = new OpenFileDialog();
            file1.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp";
            if (file1.ShowDialog() == DialogResult.OK)
            {
               part = file1.FileName;
                pictureBox1.Image = new Bitmap(part);
                face.Gtxtfolder = txtFolder.Text + "\\bkImage";
                Directory.CreateDirectory(face.Gtxtfolder);
                face.cutimage(part);

            }
        }

        /// <summary>
        /// Adds a camera user. It needs an ID, a chosen image and an existing folder. It saves the
        /// folder path, connects, calls face.adduser, then creates or updates the student with
        /// cardno 'camera' and refreshes the camera list. Any exception is swallowed without a
        /// message.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtEnrollNumber.Text.Length == 0)
                {
                    ut.showMsg2(ut.Language == "th" ? "กรุณาใส่เลขที่" : "insert ID"); return;
                }
                if (part == "")
                {
                    ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกรูป" : "insert Image"); return;
                }

                if (!Directory.Exists(txtFolder.Text))
                {
                    ut.showMsg2(ut.Language == "th" ? "กรุณาตรวจสอบโฟร์เดอร์เก็บรูป" : "insert Folder"); return;
                }
                // The folder path is stored before the device call, so it is kept even if adding
                // the user fails.
                sql = "update ckelocation set location = '" + sqlText(txtFolder.Text) + "'";
                ut.Execute(sql);

                if (face.ConnectFace(txtIP.Text, 0))
                    {
                        // If ConnectFace fails, nothing is shown and the inputs stay as they were.
                        if (face.adduser(txtEnrollNumber.Text, txtnameuser.Text, part, txtFolder.Text))
                        {
                            // Here enrollnumber is compared as a quoted N'' literal, while the
                            // download path compares it unquoted as a number.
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

                            getdataG();
                            ut.showMsg2(ut.Language == "th" ? "ทำการเพิ่มผู้ใช้สำเร็จ" : "Add user Success.");
                            txtnameuser.Text = "";
                            txtEnrollNumber.Text = "";
                            pictureBox1.Image = null;
                        }
                        else
                        {
                            ut.showMsg2(ut.Language == "th" ? "ไม่สามารถเพิ่มผู้ใช้ได้กรุณาตรวจสอบ" : "Add user Not");
                        }

                    }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Lets the user pick the photo folder starting from the computer root, with a button to
        /// create new folders. The choice is stored only when button3_Click or a save writes
        /// ckelocation.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fb = new FolderBrowserDialog();
            fb.RootFolder = Environment.SpecialFolder.MyComputer;
            fb.ShowNewFolderButton = true;
            if (fb.ShowDialog() == DialogResult.OK)
            {
                txtFolder.Text = fb.SelectedPath.ToString();
            }
        }

        /// <summary>
        /// Rebuilds dataGridView1 from the camera. It refreshes the user list and count, builds a
        /// two-column table of ID and name, and binds it. It then adds the photo column once and
        /// loads &lt;folder&gt;\&lt;ID&gt;.jpg into each row. Any failure leaves the grid as far as
        /// it got, without a message.
        /// </summary>
        private void getdataG()
        {
            table = new DataTable();
            int j = 0;
            string no = "0";
           
            try
            {
                // getuser refreshes face.getuserall, which the loop below parses. getcountuser
                // fills the total shown in sumuser.
                face.getuser();
                face.getcountuser(face.model);
                sumuser.Text = Convert.ToDouble(face.getcountuser(face.model)).ToString();
                DataColumn dataColumn = new DataColumn();
                dataColumn.ColumnName = "เลขที่ในกล้อง";
                dataColumn.ReadOnly = true;
                dataColumn.Unique = false;
                table.Columns.Add(dataColumn);
                dataColumn = new DataColumn();
                dataColumn.ColumnName = "ชื่อในกล้อง";
                dataColumn.AutoIncrement = false;
                dataColumn.ReadOnly = false;
                dataColumn.Unique = false;
                table.Columns.Add(dataColumn);

                DataRow dataRow;
                for (int i = 0; i < face.getuserall.Length; i++)
                {
                    if (face.getuserall[i] != "")
                    {
                        // Entries are split on tab, newline and double quote. The ID is taken from
                        // part 47 and the name from part 38, so a shorter entry throws and ends
                        // the refresh through the outer catch.
                        String[] identifiers = face.getuserall[i].Split('\t', '\n', '"');

                        dataRow = table.NewRow();

                        dataRow["เลขที่ในกล้อง"] = identifiers[47].ToString();
                        dataRow["ชื่อในกล้อง"] = identifiers[38].ToString();

                        table.Rows.Add(dataRow);
                    }
                }
                j = table.Rows.Count;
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
                if (dataGridView1.Rows.Count > 0)
                {
                    // Three columns means the photo column is already there from an earlier
                    // refresh, so it is not added again.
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
                    // r follows the row position so the photo lands in the row whose ID was read.
                    // A missing or unreadable file is skipped by the inner catch and that cell
                    // stays empty.
                    int r = 0;
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                           no = row.Cells["เลขที่ในกล้อง"].Value.ToString();
                            try
                            {
                                string picpath = txtFolder.Text + "\\" + no + ".jpg";

                                FileStream fs = new System.IO.FileStream(picpath, FileMode.Open);
                                Image img = Image.FromStream(fs);
                                fs.Close();

                                gvImg.ImageLayout = DataGridViewImageCellLayout.Zoom;
                                dataGridView1.Rows[r].Cells["รูปภาพ"].Value = img as Image;
                            }
                            catch
                            { }
                            r++;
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
            this.dataGridView1.Rows[e.RowIndex].Height = 100;
        }

        /// <summary>
        /// Outside add mode, entering a row loads its ID, name and photo into the entry fields.
        /// part is set to &lt;folder&gt;\&lt;ID&gt;.jpg even when that file is absent, so
        /// button3_Click will use that path.
        /// </summary>
        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (add)
            {

            }
            else
            {
                if (dataGridView1.Rows.Count > 0)
                {
                    if (e.RowIndex >= 0)
                    {

                        txtEnrollNumber.Text = dataGridView1["เลขที่ในกล้อง", e.RowIndex].Value.ToString();

                        txtnameuser.Text = dataGridView1["ชื่อในกล้อง", e.RowIndex].Value.ToString();
                        string picpath = txtFolder.Text + "\\" + txtEnrollNumber.Text + ".jpg";
                        if (File.Exists(picpath))
                        {
                        FileStream fs = new System.IO.FileStream(picpath, FileMode.Open);

                        Image img = Image.FromStream(fs);

                        fs.Close();
                        pictureBox1.Image = img;
                        }
                        else
                        {
                            pictureBox1.Image = null;
                        }
                        part = txtFolder.Text + "\\" + txtEnrollNumber.Text + ".jpg";
                    }
                }
            }
        }

        /// <summary>
        /// Enters add mode with empty inputs and shows the add panel. While add is true, row
        /// changes in dataGridView1 do not overwrite the inputs.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            try
            {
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
        /// Needs a selected camera user. The ID field is locked so that saving through
        /// button3_Click reuses the same ID.
        /// </summary>
        private void btnedi_Click(object sender, EventArgs e)
        {
            if (txtEnrollNumber.Text == "") { ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกผู้ใช้" : "Add user Not"); }
            else
            {paneladd.Visible = true;
                txtEnrollNumber.Enabled = false;

            }




        }

        /// <summary>
        /// Deletes the user with the ID in txtEnrollNumber from the camera and reloads the list. If
        /// the connection fails, nothing happens.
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
        /// Closes the add panel, leaves add mode and unlocks the ID field that btnedi_Click
        /// disabled.
        /// </summary>
        private void X_Click(object sender, EventArgs e)
        {
            paneladd.Visible = false;
            add = false;
            txtEnrollNumber.Enabled = true;
        }

        /// <summary>
        /// Each change reloads the full list from the camera, then keeps the rows whose ID or name
        /// contains the text and rebinds the grid. Photos are reloaded because the new table
        /// carries only the two text columns.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            int i = 0;
            if (textBox1.Text.Length > 0){
                getdataG();
                DataTable t = (DataTable)dataGridView1.DataSource;
                DataView dataView = new DataView(t);
                // Quotes are doubled for the filter. Typing 12 keeps rows where either column
                // matches like '%12%'.
                dataView.RowFilter = string.Format("เลขที่ในกล้อง like '%{0}%' or ชื่อในกล้อง like '%{0}%'", textBox1.Text.Replace("'", "''"));
                dataGridView1.DataSource = dataView.ToTable();



                 foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    string no = row.Cells["เลขที่ในกล้อง"].Value.ToString();
                    try
                    {
                        string picpath = txtFolder.Text + "\\" + no + ".jpg";

                        FileStream fs = new System.IO.FileStream(picpath, FileMode.Open);
                        Image img = Image.FromStream(fs);
                        fs.Close();

                        dataGridView1.Rows[i].Cells["รูปภาพ"].Value = img as Image;
                    }
                    catch
                    { }
                    i++;
                }
            }
            else {
                getdataG();
            }
        }

        /// <summary>
        /// Deleting all camera users requires a connection and a password dialog. FrmAskPass
        /// reports the result through the static FaceReg.ckepass, which is read after the dialog
        /// closes.
        /// </summary>
        private void deleteall_Click(object sender, EventArgs e)
        {
            if (face.ConnectFace(txtIP.Text, 0))
            {
                FrmAskPass aks = new FrmAskPass();
                aks.ShowDialog();
                if (FaceReg.ckepass == true)
                {
                    face.Deletedall();
                    
                    getdataG();
                    ut.showMsg2(ut.Language == "th" ? "ทำการลบผู้ใช้ทั้งหมดสำเร็จ" : "Delete Success.");
                }
                else {
                    ut.showMsg2(ut.Language == "th" ? "Password ไม่ถูกต้อง" : "Delete not Success.");

                }

            }
        }

        /// <summary>
        /// Loads employees with their department into gv2, optionally filtered by txtSearch2 across
        /// number, name and department. It adds a photo column and a delflg checkbox column once
        /// and fills photos from &lt;folder&gt;\&lt;enrollnumber&gt;.jpg. Errors are swallowed.
        /// </summary>
        private void getdatauser()
        {
            table = new DataTable();
            try
            {
                sql = "SELECT enrollnumber,studentname,l.levelname    FROM Student s join Level l on s.levelcode = l.levelcode ";
                if (txtSearch2.Text.Length != 0)
                {
                    sql = sql + " where (enrollnumber like N'%" + sqlText(txtSearch2.Text) + "%' ";
                    sql = sql + " or studentname like N'%" + sqlText(txtSearch2.Text) + "%' ";
                    sql = sql + " or l.levelname like N'%" + sqlText(txtSearch2.Text) + "%')";
                }
                sql += " order by s.enrollnumber";
                DataTable dt = new DataTable();
                dt = ut.getTable(sql);

                gv2.DataSource = dt;
                gv2.ReadOnly = false;
                if (gv2.Rows.Count > 0)
                {
                    // More than four columns means the photo and checkbox columns were already
                    // added to the three data columns. txtSearch2_TextChanged_1 removes them first
                    // so they end up after the data columns again.
                    if (gv2.ColumnCount > 4)
                    {

                    }
                    else
                    {
                        Img = new DataGridViewImageColumn();

                        Img.Name = "ภาพ";
                        gv2.Columns.Insert(gv2.Columns.Count, Img);

                        DataGridViewCheckBoxColumn rw = new DataGridViewCheckBoxColumn();

                        rw.ValueType = typeof(bool);
                        rw.Name = "delflg";
                        rw.HeaderText = "delflg";

                         gv2.Columns.Add(rw);
                       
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

                    int i = 0;
                    string no = "0";
                    gv2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Only existing photo files are opened, so employees without a photo keep an
                    // empty cell.
                    foreach (DataGridViewRow row in gv2.Rows)
                    {
                        no = row.Cells["enrollnumber"].Value.ToString();
                        string picpath = txtFolder.Text + "\\" + no + ".jpg";

                        if (File.Exists(picpath))
                        {
                        FileStream fs = new System.IO.FileStream(picpath, FileMode.Open);
                        Image img = Image.FromStream(fs);
                        fs.Close();


                        Img.ImageLayout = DataGridViewImageCellLayout.Zoom;
                        gv2.Rows[i].Cells["ภาพ"].Value = img as Image;
                        }
                        i++;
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
        /// Tabs 1 and 2 reload the employee list each time they are selected.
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
        /// Uploads each checked employee of gv2 to each checked machine in gvMachine. Every upload
        /// reconnects to the machine's IP and sends the name and the photo file, and adds a success
        /// or failure row to gvse. Each machine gets a fresh result table, so the grid ends up
        /// showing the last machine processed.
        /// </summary>
        private void Upload_Click(object sender, EventArgs e)
        {
            gvse.Visible = true;
            labelse.Visible = true;
            labelfull.Visible = true;
            label9.Visible = true;
            labelcon.Visible = true;

            // labelfull shows the employee total counted by btnUpload_Click, and labelcon counts
            // attempts on the current machine.
            conreal = 0;
            labelfull.Text = con.ToString();
          

            // No machine rows means getEmp found none, so nothing is uploaded.
            if (gvMachine.Rows.Count == 0)
            {
                return;
            }
            int hh = 0;

            // Values are compared as lowercase text, because the checkbox cells may hold a bool,
            // "True", "false" or 1/0 set by the various toggles. An empty cell throws and is
            // skipped by the catch.
            foreach (DataGridViewRow row in gvMachine.Rows)
            {
                try
                {
                    if (row.Cells["delflg"].Value.ToString().ToLower() == "true")
                    {
                        hh = 1;

                        break;
                    }
                }
                catch (Exception) { }
            }

            if (hh == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกกล้องอย่างน้อยหนึ่งเครื่องที่ต้องการจะอัพโหลดข้อมูลผู้ใช้" : "Please select at least one Time Attendace Machine you want to Management");
                gvMachine.Focus();
            }
            else
            {
                hh = 0;
                int j = 0;
                int a = 0;
                foreach (DataGridViewRow row1 in gvMachine.Rows)
                {

                    j += 1;
                    string p3 = row1.Cells["machineno"].Value.ToString();

                    // Unlike the scan above, this check has no try, so a machine row with an empty
                    // delflg cell throws out of the handler.
                    if (row1.Cells["delflg"].Value.ToString().ToLower() == "true")
                    {
                       

                        conreal = 0;

                        table = new DataTable();

                        DataColumn dataColumn = new DataColumn();
                        dataColumn.ColumnName = "เลขที่";
                        table.Columns.Add(dataColumn);
                        dataColumn = new DataColumn();
                        dataColumn.ColumnName = "ชื่อ";
                        table.Columns.Add(dataColumn);
                        dataColumn = new DataColumn();
                        dataColumn.ColumnName = "สถานะ";
                        table.Columns.Add(dataColumn);
                        gvse.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        DataRow dataRow;
                        foreach (DataGridViewRow row in gv2.Rows)
                        {
                            a += 1;
                            string enroll = row.Cells["enrollnumber"].Value.ToString();
                            try
                            {
                                if (row.Cells["delflg"].Value.ToString().ToLower() == "true")
                                {
                                    // A failed connection adds no result row for that employee,
                                    // and the counters do not move.
                                    if (face.ConnectFace(row1.Cells["ip"].Value.ToString(), 0))
                                    {
                                            // The photo path is <folder>\<enroll>.jpg, so an
                                            // employee without that file is uploaded with a
                                            // missing image and face.upload returns its result for
                                            // that case.
                                            if (face.upload(row.Cells["enrollnumber"].Value.ToString(), row.Cells["studentname"].Value.ToString(), row1.Cells["ip"].Value.ToString(), txtFolder.Text + "\\" + enroll + ".jpg", "55"))
                                            {

                                                dataRow = table.NewRow();

                                                dataRow["เลขที่"] = enroll;
                                                dataRow["ชื่อ"] = row.Cells["studentname"].Value.ToString();
                                               
                                                dataRow["สถานะ"] = "สำเร็จ";

                                                table.Rows.Add(dataRow);
                                            }
                                            else
                                            {

                                                dataRow = table.NewRow();

                                                dataRow["เลขที่"] = enroll;
                                                dataRow["ชื่อ"] = row.Cells["studentname"].Value.ToString();
                                               
                                                dataRow["สถานะ"] = "ไม่สำเร็จ!";

                                                table.Rows.Add(dataRow);
                                            }
                                            gvse.DataSource = table;
                                            // conreal counts only attempts on a connected machine.
                                            conreal = conreal + 1;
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

                        // Result cells are coloured green for success and red otherwise. The loop
                        // stops one row short of the grid's row count.
                        for (int x = 0; x < gvse.Rows.Count - 1; x++)
                        {
                            if (gvse.Rows[x].Cells["สถานะ"].Value.ToString() == "สำเร็จ")
                            {
                                gvse.Rows[x].Cells["สถานะ"].Style.BackColor = Color.Green;

                            }
                            else
                            {
                                gvse.Rows[x].Cells["สถานะ"].Style.BackColor = Color.Red;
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
        /// When checked, each row's delflg flips between 0 and 1 based on whether it reads "True".
        /// When unchecked, both branches of the ternary give 0, so every row is cleared.
        /// </summary>
        private void cbAllType_TextChanged(object sender, EventArgs e)
        {
            int j;
            if (cbAllType.Checked)
            {
                for (j = 0; j < gv2.Rows.Count; j++)
                {

                    gv2.Rows[j].Cells["delflg"].Value = (gv2.Rows[j].Cells["delflg"].Value.ToString() == "True" ? 0 : 1);
                }
            }
            else
            {
                for (j = 0; j < gv2.Rows.Count; j++)
                {

                    gv2.Rows[j].Cells["delflg"].Value = (gv2.Rows[j].Cells["delflg"].Value.ToString() == "false" ? 0 : 0);
                }
            }
        }

        /// <summary>
        /// Sets every employee's checkbox to "True" or "false" text. Upload_Click and
        /// btnUpload_Click read it back case-insensitively.
        /// </summary>
        private void cbAllType_CheckStateChanged(object sender, EventArgs e)
        {
            int j;
            if (cbAllType.Checked)
            {
                for (j = 0; j < gv2.Rows.Count; j++)
                {

                    gv2.Rows[j].Cells["delflg"].Value = "True";
                }
            }
            else
            {
                for (j = 0; j < gv2.Rows.Count; j++)
                {

                    gv2.Rows[j].Cells["delflg"].Value = "false";
                }
            }
        }

        /// <summary>
        /// Hides the machine selection and result widgets and resets both counters and their
        /// labels.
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
        /// Counts the employees checked in gv2 into con, which Upload_Click shows as the total.
        /// With none checked, a message is shown; otherwise the machine selection panel opens and
        /// getEmp lists the camera machines.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            con = 0;
            foreach (DataGridViewRow row in gv2.Rows)
            {
                try
                {
                    if (row.Cells["delflg"].Value.ToString().ToLower() == "true")
                    {
                        con += 1;
                    }
                }
                catch (Exception) { }
            }

            if (con == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกกล้องอย่างน้อยหนึ่งเครื่องที่ต้องการจะอัพโหลดข้อมูลผู้ใช้" : "Please select at least one Time Attendace Machine you want to Management");
                gv.Focus();
            }
            else
            {
               pnselectm.Visible = true;

                getEmp();
            }
           
        }

 
        /// <summary>
        /// Lists camera machines with two computed columns: constatus starting as 'Disconnect' and
        /// delflg starting as bit 0. Both are made writable so the grid can toggle and colour them.
        /// </summary>
        private void getEmp()
        {
            sql = "select machineno,isnull(machinename,'') as machinename,isnull(ip,'') as ip,isnull(port,'') as port,";
            sql += "'Disconnect' as constatus,";
            sql += "convert(bit,'0') as delflg from Machine where series = 'camera' order by machineno";

            DataTable xd = ut.getTable(sql);
            if (xd != null)
            {
                // Setting ReadOnly to false on the computed columns lets the checkbox toggle in
                // gvMachine_CellContentClick write to them.
                xd.Columns["constatus"].ReadOnly = false;
                xd.Columns["delflg"].ReadOnly = false;
            }

            gvMachine.DataSource = xd;

            if (xd != null)
            {
                if (gvMachine.Rows.Count > 0)
                {
                    gvMachine.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gvMachine.Columns["machineno"].HeaderText = (ut.Language == "th" ? "เลขที่เครื่อง" : "Machine#");
                    gvMachine.Columns["machineno"].Tag = "เลขที่เครื่อง:Machine#";
                    gvMachine.Columns["machineno"].Width = 70;
                    gvMachine.Columns["machineno"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gvMachine.Columns["machinename"].HeaderText = (ut.Language == "th" ? "ชื่อเครื่อง" : "Description");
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
                    gvMachine.Columns["constatus"].HeaderText = (ut.Language == "th" ? "สถานะ" : "Status");
                    gvMachine.Columns["constatus"].Tag = "สถานะ:Status";
                    gvMachine.Columns["constatus"].Width = 90;

                    gvMachine.Columns["delflg"].HeaderText = (ut.Language == "th" ? "เลือกเครื่อง" : "select here");
                    gvMachine.Columns["delflg"].Tag = "เลือกเครื่อง:select here";
                    gvMachine.Columns["delflg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gvMachine.Columns["delflg"].ReadOnly = false;

                }
            }
        }

        /// <summary>
        /// Clicking a checkbox cell flips delflg: a cell that reads "True" becomes 0, anything else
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
        /// Status text equal to "Connect" is drawn green and bold at 12 pt; other status text is
        /// drawn black.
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
                    gvMachine["constatus", e.RowIndex].Style.Font = new Font(this.Font.FontFamily, 12, FontStyle.Bold);
                }
            }
        }

        /// <summary>
        /// Sets every machine's checkbox to "True" or "false" text. Upload_Click compares it in
        /// lowercase.
        /// </summary>
        private void ckeall_CheckedChanged(object sender, EventArgs e)
        {
            int j;
            if (ckeall.Checked)
            {
                for (j = 0; j < gvMachine.Rows.Count; j++)
                {

                    gvMachine.Rows[j].Cells["delflg"].Value = "True";
                }
            }
            else
            {
                for (j = 0; j < gvMachine.Rows.Count; j++)
                {

                    gvMachine.Rows[j].Cells["delflg"].Value = "false";
                }
            }
        }



        /// <summary>
        /// Both branches remove the added photo and checkbox columns before getdatauser rebuilds
        /// them, so they stay after the data columns. If the columns are absent, the removal fails
        /// harmlessly through the empty catch.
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
                { }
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
                { }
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
