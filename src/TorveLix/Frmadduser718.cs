/*
 * Manages person and face records on CIF718-series machines and keeps them mirrored in the local
 * student table, using Util for all SQL and a Camera718 instance for the HTTP calls to a device.
 * picconnect_Click has to run first: it looks up the chosen machine, stores its base URL in ip,
 * and lists the device's users by joining each one to its student row in getdataG. Adding or
 * editing a person sends person/create, face/create and person/createPasstime, then inserts or
 * updates the student row, with the photo carried as Base64 text in base64String and the pic
 * column. The other tabs push ticked students to ticked machines, read and write device settings
 * through the ExportFormat table, and bulk-import people from an Excel sheet plus a folder of
 * photos named by code.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using Excel = Microsoft.Office.Interop.Excel;

namespace TorveLix
{
    /// <summary>
    /// Tab 0 lists and edits the users read from the connected device, tab 1 uploads stored
    /// students to ticked machines, tab 2 holds device settings and one-shot device commands, and
    /// tab 3 imports from Excel; tab_SelectedIndexChanged reloads data for the first three tabs
    /// only.
    /// </summary>
    public class Frmadduser718 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Database and message helper passed in by the constructor; every query, insert, update
        /// and message box in this form goes through it.
        /// </summary>
        private TorveLix.Util ut;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btndeleteuser;
        private System.Windows.Forms.ComboBox cbbLevel;
        private System.Windows.Forms.ComboBox cbbBranch;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEnrollNumber;
        private System.Windows.Forms.Button edituser;
        private System.Windows.Forms.Button adduser;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Button importimag;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.Button btnok;
        private System.Windows.Forms.ComboBox cbbShift;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Bound in getdataG to the device user list; entering a row loads that person into the
        /// editor fields beside it.
        /// </summary>
        private System.Windows.Forms.DataGridView gvDeviceUsers;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnBrowsePicture;
        private System.Windows.Forms.Button btnconnect;
        private System.Windows.Forms.Button btmaddu;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnedi;
        private System.Windows.Forms.TextBox txtse;
        private System.Windows.Forms.Button btndelete;
        private System.Windows.Forms.Button deleteall;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox vs;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel pnselectm;
        private System.Windows.Forms.ListBox listBox;
        private System.Windows.Forms.PictureBox picup;
        private System.Windows.Forms.Label labelfull;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label35;
        /// <summary>
        /// Filled by getEmp with the CIF718 machines; its delflg column marks the machines that
        /// picup_Click uploads to.
        /// </summary>
        private System.Windows.Forms.DataGridView gvMachine;
        private System.Windows.Forms.CheckBox ckeall;
        private System.Windows.Forms.Button Upload;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelcon;
        private System.Windows.Forms.Label labelse;
        private System.Windows.Forms.Button exit_pn;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label labelconuser;
        private System.Windows.Forms.Label lvload;
        private System.Windows.Forms.PictureBox picselect;
        /// <summary>
        /// Filled by getdatauser with stored students; its delflg column, added there, marks the
        /// students picup_Click sends.
        /// </summary>
        private System.Windows.Forms.DataGridView gv2;
        private System.Windows.Forms.CheckBox cbAllType;
        private System.Windows.Forms.TextBox txtSearch2;
        private System.Windows.Forms.Button btnSearch2;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Button btnsaveset;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtwarn;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.PictureBox picconnect;
        /// <summary>
        /// The machine name chosen here is matched against Machine.machinename by picconnect_Click
        /// and by the folder handlers.
        /// </summary>
        private System.Windows.Forms.ComboBox combom;
        private System.Windows.Forms.Label lbconnect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Hidden and defaulting to "0"; btnok_Click sends its text as the card argument of
        /// person/create.
        /// </summary>
        private System.Windows.Forms.TextBox txtcard;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel pnImport;
        private System.Windows.Forms.Button btnExcelCancel;
        private System.Windows.Forms.Button btnImpExcelUpdate;
        private System.Windows.Forms.TextBox txtEndRow;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtStartRow;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lbStatusDetail;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.OpenFileDialog openFileDl;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.DataGridViewImageColumn gvImg;
        /// <summary>
        /// Counters reset to 0 at the start of every connect attempt in picconnect_Click.
        /// </summary>
        int Ga, des, ve, ba;
        string ip;
        /// <summary>
        /// Scratch column and row reused by getdataG while it builds its table.
        /// </summary>
        System.Data.DataColumn column;
        System.Data.DataRow row;
        System.Windows.Forms.DataGridViewImageColumn Img;
        /// <summary>
        /// con is the number of ticked students counted by picselect_Click_2 and shown as the total
        /// in picup_Click; conreal counts the uploads done for the current machine and restarts at
        /// 0 for each ticked machine.
        /// </summary>
        int con, conreal;
        string[] personFields;
        /// <summary>
        /// Folder last chosen in the download handlers.
        /// </summary>
        string photoSourceFolder;
        /// <summary>
        /// Rectangle rebuilt by GetRectangle from StartLocation and EndLcation.
        /// </summary>
        System.Drawing.Rectangle rect;
        System.Drawing.Point StartLocation;
        System.Drawing.Point EndLcation;
        Emgu.CV.Image<Emgu.CV.Structure.Bgr, byte> imgInput;
        Emgu.CV.Capture cap;
        Emgu.CV.HaarCascade haar;
        /// <summary>
        /// Crop area computed in cutimage from the detected face.
        /// </summary>
        System.Drawing.Rectangle crop;
        /// <summary>
        /// Client for the device's HTTP API; each call here takes the same fixed first argument,
        /// then its data, a base URL and an endpoint path.
        /// </summary>
        private Camera718 face = new Camera718();
        private facecut facec = new facecut();
        int okok2 = 0;
        /// <summary>
        /// Shared SQL text buffer; each handler overwrites it before calling ut, so its value is
        /// only meaningful right after it is set.
        /// </summary>
        string sql = "";
        /// <summary>
        /// Last table built by getdataG or counted in getdatauser.
        /// </summary>
        System.Data.DataTable table = new System.Data.DataTable();
        /// <summary>
        /// While true, gvDeviceUsers_RowEnter leaves the editor fields alone; btmaddu_Click sets it
        /// and button2_Click clears it.
        /// </summary>
        bool add = false;
        /// <summary>
        /// Path of the last image picked in importimag_Click.
        /// </summary>
        string part = "";

        /// <summary>
        /// Closed curve through points, rebuilt on each mouse-up over pictureBox1.
        /// </summary>
        System.Drawing.Drawing2D.GraphicsPath GP = null;
        /// <summary>
        /// Freehand points collected while the left button is held over pictureBox1; cleared on
        /// mouse-down and when a new image is imported.
        /// </summary>
        System.Collections.Generic.List<System.Drawing.Point> points = new System.Collections.Generic.List<System.Drawing.Point>();
        private bool IsMouseDown = false;
        /// <summary>
        /// Base64 text of the photo that btnok_Click sends to face/create and stores in the pic
        /// column; importimag_Click sets it from a newly picked file and gvDeviceUsers_RowEnter
        /// from the stored pic of the entered row.
        /// </summary>
        string base64String = "";

        /// <summary>
        /// Controls are built before the helper is kept, so ut is not yet set while
        /// InitializeComponent runs.
        /// </summary>
        public Frmadduser718(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling each quote, so O'Neil
        /// becomes O''Neil; null becomes an empty string, and any other object is turned into text
        /// first.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frmadduser718));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tab = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btndeleteuser = new System.Windows.Forms.Button();
            this.cbbLevel = new System.Windows.Forms.ComboBox();
            this.cbbBranch = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.edituser = new System.Windows.Forms.Button();
            this.adduser = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.importimag = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btncancel = new System.Windows.Forms.Button();
            this.btnok = new System.Windows.Forms.Button();
            this.txtEnrollNumber = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtcard = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbbShift = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.gvDeviceUsers = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.btnBrowsePicture = new System.Windows.Forms.Button();
            this.btnconnect = new System.Windows.Forms.Button();
            this.btmaddu = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnedi = new System.Windows.Forms.Button();
            this.txtse = new System.Windows.Forms.TextBox();
            this.btndelete = new System.Windows.Forms.Button();
            this.deleteall = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.vs = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnselectm = new System.Windows.Forms.Panel();
            this.listBox = new System.Windows.Forms.ListBox();
            this.picup = new System.Windows.Forms.PictureBox();
            this.labelfull = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.gvMachine = new System.Windows.Forms.DataGridView();
            this.ckeall = new System.Windows.Forms.CheckBox();
            this.Upload = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelcon = new System.Windows.Forms.Label();
            this.labelse = new System.Windows.Forms.Label();
            this.exit_pn = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.labelconuser = new System.Windows.Forms.Label();
            this.lvload = new System.Windows.Forms.Label();
            this.picselect = new System.Windows.Forms.PictureBox();
            this.gv2 = new System.Windows.Forms.DataGridView();
            this.cbAllType = new System.Windows.Forms.CheckBox();
            this.txtSearch2 = new System.Windows.Forms.TextBox();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.btnUpload = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.button20 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.button13 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button5 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnsaveset = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtwarn = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.pnImport = new System.Windows.Forms.Panel();
            this.button6 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnExcelCancel = new System.Windows.Forms.Button();
            this.btnImpExcelUpdate = new System.Windows.Forms.Button();
            this.txtEndRow = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtStartRow = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.btn1 = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.lbStatusDetail = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.picconnect = new System.Windows.Forms.PictureBox();
            this.combom = new System.Windows.Forms.ComboBox();
            this.lbconnect = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.openFileDl = new System.Windows.Forms.OpenFileDialog();
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tab.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox12.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeviceUsers)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.pnselectm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picup)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMachine)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picselect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv2)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.pnImport.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picconnect)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox8);
            this.groupBox1.Location = new System.Drawing.Point(9, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1066, 1223);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "เพิ่มผู้ใช้";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.groupBox4.Controls.Add(this.tab);
            this.groupBox4.Location = new System.Drawing.Point(130, 9);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(889, 906);
            this.groupBox4.TabIndex = 28;
            this.groupBox4.TabStop = false;
            // 
            // tab
            // 
            this.tab.AccessibleDescription = "เพิ่มข้อมูลผู้ใช้";
            this.tab.AccessibleName = "เพิ่มข้อมูลผู้ใช้";
            this.tab.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tab.Controls.Add(this.tabPage1);
            this.tab.Controls.Add(this.tabPage2);
            this.tab.Controls.Add(this.tabPage3);
            this.tab.Controls.Add(this.tabPage4);
            this.tab.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tab.HotTrack = true;
            this.tab.Location = new System.Drawing.Point(3, 16);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(883, 887);
            this.tab.TabIndex = 32;
            this.tab.TabStop = false;
            this.tab.SelectedIndexChanged += new System.EventHandler(this.tab_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabPage1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(875, 858);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "เพิ่มผู้ใช้งาน";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.txtcard);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.cbbShift);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.vs);
            this.groupBox2.Location = new System.Drawing.Point(6, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(863, 978);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "รายละเอียดผู้ใช้";
            // 
            // label15
            // 
            this.label15.AccessibleDescription = "รหัส :";
            this.label15.AccessibleName = "Enroll # :";
            this.label15.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.Location = new System.Drawing.Point(651, 454);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(39, 19);
            this.label15.TabIndex = 49;
            this.label15.Text = "บัตร :";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label15.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btndeleteuser);
            this.groupBox5.Controls.Add(this.cbbLevel);
            this.groupBox5.Controls.Add(this.cbbBranch);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.txtName);
            this.groupBox5.Controls.Add(this.edituser);
            this.groupBox5.Controls.Add(this.adduser);
            this.groupBox5.Controls.Add(this.groupBox9);
            this.groupBox5.Controls.Add(this.groupBox12);
            this.groupBox5.Location = new System.Drawing.Point(552, 13);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(274, 413);
            this.groupBox5.TabIndex = 29;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "พนักงาน";
            // 
            // btndeleteuser
            // 
            this.btndeleteuser.Location = new System.Drawing.Point(183, 15);
            this.btndeleteuser.Name = "btndeleteuser";
            this.btndeleteuser.Size = new System.Drawing.Size(59, 21);
            this.btndeleteuser.TabIndex = 46;
            this.btndeleteuser.Text = "ลบ";
            this.btndeleteuser.UseVisualStyleBackColor = true;
            this.btndeleteuser.Click += new System.EventHandler(this.btndeleteuser_Click);
            // 
            // cbbLevel
            // 
            this.cbbLevel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbbLevel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbbLevel.Enabled = false;
            this.cbbLevel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbbLevel.FormattingEnabled = true;
            this.cbbLevel.Location = new System.Drawing.Point(179, 321);
            this.cbbLevel.Name = "cbbLevel";
            this.cbbLevel.Size = new System.Drawing.Size(86, 21);
            this.cbbLevel.TabIndex = 31;
            // 
            // cbbBranch
            // 
            this.cbbBranch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbbBranch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbbBranch.Enabled = false;
            this.cbbBranch.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbbBranch.FormattingEnabled = true;
            this.cbbBranch.Location = new System.Drawing.Point(56, 321);
            this.cbbBranch.Name = "cbbBranch";
            this.cbbBranch.Size = new System.Drawing.Size(78, 21);
            this.cbbBranch.TabIndex = 38;
            // 
            // label19
            // 
            this.label19.AccessibleDescription = "สาขา :";
            this.label19.AccessibleName = "Branch :";
            this.label19.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label19.Location = new System.Drawing.Point(19, 322);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(35, 18);
            this.label19.TabIndex = 39;
            this.label19.Text = "สาขา :";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Enabled = false;
            this.txtName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtName.Location = new System.Drawing.Point(90, 295);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(176, 20);
            this.txtName.TabIndex = 34;
            // 
            // edituser
            // 
            this.edituser.Location = new System.Drawing.Point(117, 15);
            this.edituser.Name = "edituser";
            this.edituser.Size = new System.Drawing.Size(59, 21);
            this.edituser.TabIndex = 33;
            this.edituser.Text = "แก้ไข";
            this.edituser.UseVisualStyleBackColor = true;
            this.edituser.Click += new System.EventHandler(this.edituser_Click_1);
            // 
            // adduser
            // 
            this.adduser.Location = new System.Drawing.Point(52, 15);
            this.adduser.Name = "adduser";
            this.adduser.Size = new System.Drawing.Size(59, 21);
            this.adduser.TabIndex = 32;
            this.adduser.Text = "เพิ่ม";
            this.adduser.UseVisualStyleBackColor = true;
            this.adduser.Click += new System.EventHandler(this.adduser_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.importimag);
            this.groupBox9.Controls.Add(this.pictureBox1);
            this.groupBox9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.groupBox9.Location = new System.Drawing.Point(56, 42);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(162, 203);
            this.groupBox9.TabIndex = 30;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "รูปถ่าย";
            // 
            // importimag
            // 
            this.importimag.Enabled = false;
            this.importimag.Location = new System.Drawing.Point(46, 174);
            this.importimag.Name = "importimag";
            this.importimag.Size = new System.Drawing.Size(75, 23);
            this.importimag.TabIndex = 31;
            this.importimag.Text = "เลือกรูป";
            this.importimag.UseVisualStyleBackColor = true;
            this.importimag.Click += new System.EventHandler(this.importimag_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(12, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(144, 149);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label7);
            this.groupBox12.Controls.Add(this.label2);
            this.groupBox12.Controls.Add(this.btncancel);
            this.groupBox12.Controls.Add(this.btnok);
            this.groupBox12.Controls.Add(this.txtEnrollNumber);
            this.groupBox12.Controls.Add(this.label5);
            this.groupBox12.Location = new System.Drawing.Point(6, 253);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(262, 160);
            this.groupBox12.TabIndex = 45;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "รายละเอียด";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = "แผนก :";
            this.label7.AccessibleName = "Department :";
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(129, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 21);
            this.label7.TabIndex = 30;
            this.label7.Text = "แผนก :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "รหัส :";
            this.label2.AccessibleName = "Enroll # :";
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(7, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 19);
            this.label2.TabIndex = 20;
            this.label2.Text = "รหัส :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btncancel
            // 
            this.btncancel.Enabled = false;
            this.btncancel.Location = new System.Drawing.Point(134, 109);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(82, 32);
            this.btncancel.TabIndex = 41;
            this.btncancel.Text = "ยกเลิก";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // btnok
            // 
            this.btnok.Enabled = false;
            this.btnok.Location = new System.Drawing.Point(46, 109);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(82, 32);
            this.btnok.TabIndex = 40;
            this.btnok.Text = "ตกลง";
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // txtEnrollNumber
            // 
            this.txtEnrollNumber.Enabled = false;
            this.txtEnrollNumber.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtEnrollNumber.Location = new System.Drawing.Point(46, 16);
            this.txtEnrollNumber.Name = "txtEnrollNumber";
            this.txtEnrollNumber.Size = new System.Drawing.Size(210, 20);
            this.txtEnrollNumber.TabIndex = 21;
            // 
            // label5
            // 
            this.label5.AccessibleDescription = "ชื่อพนักงาน :";
            this.label5.AccessibleName = "Name :";
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(7, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 18);
            this.label5.TabIndex = 35;
            this.label5.Text = "ชื่อพนักงาน :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtcard
            // 
            this.txtcard.Enabled = false;
            this.txtcard.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtcard.Location = new System.Drawing.Point(709, 453);
            this.txtcard.Name = "txtcard";
            this.txtcard.Size = new System.Drawing.Size(85, 20);
            this.txtcard.TabIndex = 47;
            this.txtcard.Text = "0";
            this.txtcard.Visible = false;
            // 
            // label14
            // 
            this.label14.AccessibleDescription = "รหัส :";
            this.label14.AccessibleName = "Enroll # :";
            this.label14.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.Location = new System.Drawing.Point(640, 434);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(36, 19);
            this.label14.TabIndex = 48;
            this.label14.Text = "รหัส :";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label14.Visible = false;
            this.label14.Click += new System.EventHandler(this.label14_Click);
            // 
            // cbbShift
            // 
            this.cbbShift.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbbShift.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbbShift.Enabled = false;
            this.cbbShift.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbbShift.FormattingEnabled = true;
            this.cbbShift.Location = new System.Drawing.Point(608, 516);
            this.cbbShift.Name = "cbbShift";
            this.cbbShift.Size = new System.Drawing.Size(175, 21);
            this.cbbShift.TabIndex = 43;
            this.cbbShift.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.gvDeviceUsers);
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.btnBrowsePicture);
            this.groupBox3.Controls.Add(this.btnconnect);
            this.groupBox3.Controls.Add(this.btmaddu);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.btnedi);
            this.groupBox3.Controls.Add(this.txtse);
            this.groupBox3.Controls.Add(this.btndelete);
            this.groupBox3.Controls.Add(this.deleteall);
            this.groupBox3.Controls.Add(this.button3);
            this.groupBox3.Controls.Add(this.button2);
            this.groupBox3.Controls.Add(this.button4);
            this.groupBox3.Location = new System.Drawing.Point(6, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(540, 718);
            this.groupBox3.TabIndex = 28;
            this.groupBox3.TabStop = false;
            // 
            // gvDeviceUsers
            // 
            this.gvDeviceUsers.AllowUserToAddRows = false;
            this.gvDeviceUsers.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.gvDeviceUsers.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gvDeviceUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.gvDeviceUsers.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gvDeviceUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDeviceUsers.Location = new System.Drawing.Point(23, 52);
            this.gvDeviceUsers.MinimumSize = new System.Drawing.Size(200, 200);
            this.gvDeviceUsers.Name = "gvDeviceUsers";
            this.gvDeviceUsers.ReadOnly = true;
            this.gvDeviceUsers.RowHeadersWidth = 25;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvDeviceUsers.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvDeviceUsers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvDeviceUsers.Size = new System.Drawing.Size(511, 631);
            this.gvDeviceUsers.TabIndex = 21;
            this.gvDeviceUsers.TabStop = false;
            this.gvDeviceUsers.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvDeviceUsers_RowEnter);
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Location = new System.Drawing.Point(276, 15);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 20);
            this.button1.TabIndex = 27;
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // btnBrowsePicture
            // 
            this.btnBrowsePicture.AccessibleDescription = "เลือกรูป";
            this.btnBrowsePicture.AccessibleName = "Esc - Cancel";
            this.btnBrowsePicture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnBrowsePicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBrowsePicture.Location = new System.Drawing.Point(175, 406);
            this.btnBrowsePicture.Name = "btnBrowsePicture";
            this.btnBrowsePicture.Size = new System.Drawing.Size(126, 34);
            this.btnBrowsePicture.TabIndex = 2;
            this.btnBrowsePicture.TabStop = false;
            this.btnBrowsePicture.Text = "เลือกรูป";
            this.btnBrowsePicture.UseVisualStyleBackColor = true;
            // 
            // btnconnect
            // 
            this.btnconnect.BackgroundImage = global::TorveLix.Properties.Resources.connect;
            this.btnconnect.Location = new System.Drawing.Point(295, 367);
            this.btnconnect.Name = "btnconnect";
            this.btnconnect.Size = new System.Drawing.Size(106, 46);
            this.btnconnect.TabIndex = 29;
            this.btnconnect.UseVisualStyleBackColor = true;
            // 
            // btmaddu
            // 
            this.btmaddu.AccessibleDescription = "เพิ่ม";
            this.btmaddu.AccessibleName = "F2 - Add";
            this.btmaddu.BackgroundImage = global::TorveLix.Properties.Resources.เพิ่ม;
            this.btmaddu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btmaddu.Location = new System.Drawing.Point(283, 386);
            this.btmaddu.Name = "btmaddu";
            this.btmaddu.Size = new System.Drawing.Size(96, 48);
            this.btmaddu.TabIndex = 22;
            this.btmaddu.TabStop = false;
            this.btmaddu.UseVisualStyleBackColor = true;
            this.btmaddu.Visible = false;
            // 
            // label8
            // 
            this.label8.AccessibleDescription = "ค้นหาคำ :";
            this.label8.AccessibleName = "Search :";
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label8.Location = new System.Drawing.Point(77, 17);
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
            this.btnedi.Location = new System.Drawing.Point(298, 350);
            this.btnedi.Name = "btnedi";
            this.btnedi.Size = new System.Drawing.Size(70, 32);
            this.btnedi.TabIndex = 23;
            this.btnedi.TabStop = false;
            this.btnedi.Text = "แก้ไข";
            this.btnedi.UseVisualStyleBackColor = true;
            this.btnedi.Visible = false;
            // 
            // txtse
            // 
            this.txtse.Location = new System.Drawing.Point(143, 15);
            this.txtse.Name = "txtse";
            this.txtse.Size = new System.Drawing.Size(133, 21);
            this.txtse.TabIndex = 25;
            this.txtse.TabStop = false;
            // 
            // btndelete
            // 
            this.btndelete.AccessibleDescription = "ลบ";
            this.btndelete.AccessibleName = "Del";
            this.btndelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btndelete.Location = new System.Drawing.Point(309, 374);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new System.Drawing.Size(70, 32);
            this.btndelete.TabIndex = 24;
            this.btndelete.TabStop = false;
            this.btndelete.Text = "ลบ";
            this.btndelete.UseVisualStyleBackColor = true;
            // 
            // deleteall
            // 
            this.deleteall.AccessibleDescription = " ลบทั้งหมด";
            this.deleteall.AccessibleName = "deleteall";
            this.deleteall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.deleteall.Location = new System.Drawing.Point(283, 469);
            this.deleteall.Name = "deleteall";
            this.deleteall.Size = new System.Drawing.Size(103, 32);
            this.deleteall.TabIndex = 28;
            this.deleteall.TabStop = false;
            this.deleteall.Text = " ลบทั้งหมด";
            this.deleteall.UseVisualStyleBackColor = true;
            this.deleteall.Visible = false;
            // 
            // button3
            // 
            this.button3.AccessibleDescription = "บันทึก";
            this.button3.AccessibleName = "Save";
            this.button3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button3.Location = new System.Drawing.Point(268, 440);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(83, 30);
            this.button3.TabIndex = 0;
            this.button3.TabStop = false;
            this.button3.Text = "บันทึก";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            // 
            // button2
            // 
            this.button2.AccessibleDescription = " ยกเลิก";
            this.button2.AccessibleName = "Cancel";
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button2.Location = new System.Drawing.Point(253, 395);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(83, 30);
            this.button2.TabIndex = 1;
            this.button2.TabStop = false;
            this.button2.Text = "Esc - ยกเลิก";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.BackgroundImage = global::TorveLix.Properties.Resources.btnre;
            this.button4.Location = new System.Drawing.Point(286, 355);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(122, 46);
            this.button4.TabIndex = 34;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            // 
            // label16
            // 
            this.label16.AccessibleDescription = "เวลาทำงาน :";
            this.label16.AccessibleName = "Shift :";
            this.label16.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.Location = new System.Drawing.Point(555, 489);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(66, 19);
            this.label16.TabIndex = 44;
            this.label16.Text = "เวลาทำงาน :";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label16.Visible = false;
            // 
            // vs
            // 
            this.vs.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.vs.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.vs.Enabled = false;
            this.vs.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.vs.FormattingEnabled = true;
            this.vs.Items.AddRange(new object[] {
            "ทั่วไป",
            "พนักงาน",
            "ผู้ติดต่อ",
            "Blackliast"});
            this.vs.Location = new System.Drawing.Point(642, 489);
            this.vs.Name = "vs";
            this.vs.Size = new System.Drawing.Size(86, 21);
            this.vs.TabIndex = 42;
            this.vs.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pnselectm);
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(875, 858);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "อัพโหลด";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnselectm
            // 
            this.pnselectm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnselectm.Controls.Add(this.listBox);
            this.pnselectm.Controls.Add(this.picup);
            this.pnselectm.Controls.Add(this.labelfull);
            this.pnselectm.Controls.Add(this.groupBox6);
            this.pnselectm.Controls.Add(this.label9);
            this.pnselectm.Controls.Add(this.labelcon);
            this.pnselectm.Controls.Add(this.labelse);
            this.pnselectm.Controls.Add(this.exit_pn);
            this.pnselectm.Location = new System.Drawing.Point(0, 18);
            this.pnselectm.Name = "pnselectm";
            this.pnselectm.Size = new System.Drawing.Size(847, 453);
            this.pnselectm.TabIndex = 18;
            this.pnselectm.Visible = false;
            // 
            // listBox
            // 
            this.listBox.FormattingEnabled = true;
            this.listBox.Location = new System.Drawing.Point(468, 115);
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(217, 199);
            this.listBox.TabIndex = 37;
            // 
            // picup
            // 
            this.picup.BackgroundImage = global::TorveLix.Properties.Resources.up;
            this.picup.Location = new System.Drawing.Point(535, 23);
            this.picup.Name = "picup";
            this.picup.Size = new System.Drawing.Size(104, 40);
            this.picup.TabIndex = 30;
            this.picup.TabStop = false;
            this.picup.Click += new System.EventHandler(this.picup_Click);
            // 
            // labelfull
            // 
            this.labelfull.AutoSize = true;
            this.labelfull.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelfull.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelfull.Location = new System.Drawing.Point(678, 97);
            this.labelfull.Name = "labelfull";
            this.labelfull.Size = new System.Drawing.Size(14, 13);
            this.labelfull.TabIndex = 20;
            this.labelfull.Text = "0";
            this.labelfull.Visible = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.label35);
            this.groupBox6.Controls.Add(this.gvMachine);
            this.groupBox6.Controls.Add(this.ckeall);
            this.groupBox6.Controls.Add(this.Upload);
            this.groupBox6.Controls.Add(this.label40);
            this.groupBox6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.groupBox6.Location = new System.Drawing.Point(3, 23);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(446, 437);
            this.groupBox6.TabIndex = 15;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "อัพโหลดข้อมูล";
            // 
            // label35
            // 
            this.label35.AccessibleDescription = "รายการกล้อง ";
            this.label35.AccessibleName = "Camera";
            this.label35.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label35.Location = new System.Drawing.Point(105, 20);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(122, 30);
            this.label35.TabIndex = 10;
            this.label35.Text = "รายการกล้อง ";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gvMachine
            // 
            this.gvMachine.AllowUserToAddRows = false;
            this.gvMachine.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.gvMachine.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.gvMachine.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvMachine.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gvMachine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvMachine.Location = new System.Drawing.Point(4, 61);
            this.gvMachine.Name = "gvMachine";
            this.gvMachine.ReadOnly = true;
            this.gvMachine.RowHeadersWidth = 25;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMachine.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gvMachine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMachine.Size = new System.Drawing.Size(436, 368);
            this.gvMachine.TabIndex = 9;
            this.gvMachine.TabStop = false;
            this.gvMachine.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvMachine_CellContentClick);
            // 
            // ckeall
            // 
            this.ckeall.AccessibleDescription = "เลือกทั้งหมด";
            this.ckeall.AccessibleName = "All";
            this.ckeall.AutoSize = true;
            this.ckeall.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.ckeall.Location = new System.Drawing.Point(355, 31);
            this.ckeall.Name = "ckeall";
            this.ckeall.Size = new System.Drawing.Size(88, 17);
            this.ckeall.TabIndex = 13;
            this.ckeall.Text = "เลือกทั้งหมด";
            this.ckeall.UseVisualStyleBackColor = true;
            this.ckeall.CheckedChanged += new System.EventHandler(this.ckeall_CheckedChanged);
            // 
            // Upload
            // 
            this.Upload.AccessibleDescription = "Upload";
            this.Upload.AccessibleName = "F4 - Del Seleted Register";
            this.Upload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Upload.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Upload.BackgroundImage = global::TorveLix.Properties.Resources.up;
            this.Upload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Upload.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Upload.Location = new System.Drawing.Point(204, 284);
            this.Upload.Name = "Upload";
            this.Upload.Size = new System.Drawing.Size(102, 45);
            this.Upload.TabIndex = 14;
            this.Upload.TabStop = false;
            this.Upload.UseVisualStyleBackColor = false;
            // 
            // label40
            // 
            this.label40.AccessibleDescription = "รายการ";
            this.label40.AccessibleName = "Items";
            this.label40.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(331, 119);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(46, 17);
            this.label40.TabIndex = 31;
            this.label40.Text = "รายการ";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label9.Location = new System.Drawing.Point(661, 96);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "/";
            this.label9.Visible = false;
            // 
            // labelcon
            // 
            this.labelcon.AutoSize = true;
            this.labelcon.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelcon.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelcon.Location = new System.Drawing.Point(639, 97);
            this.labelcon.Name = "labelcon";
            this.labelcon.Size = new System.Drawing.Size(14, 13);
            this.labelcon.TabIndex = 18;
            this.labelcon.Text = "0";
            this.labelcon.Visible = false;
            // 
            // labelse
            // 
            this.labelse.AutoSize = true;
            this.labelse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelse.Location = new System.Drawing.Point(543, 97);
            this.labelse.Name = "labelse";
            this.labelse.Size = new System.Drawing.Size(85, 13);
            this.labelse.TabIndex = 17;
            this.labelse.Text = "ผลการอัพโหลด";
            this.labelse.Visible = false;
            // 
            // exit_pn
            // 
            this.exit_pn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exit_pn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("exit_pn.BackgroundImage")));
            this.exit_pn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.exit_pn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.exit_pn.Location = new System.Drawing.Point(648, 13);
            this.exit_pn.Name = "exit_pn";
            this.exit_pn.Size = new System.Drawing.Size(63, 64);
            this.exit_pn.TabIndex = 12;
            this.exit_pn.TabStop = false;
            this.exit_pn.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.groupBox10);
            this.groupBox7.Controls.Add(this.labelconuser);
            this.groupBox7.Controls.Add(this.lvload);
            this.groupBox7.Controls.Add(this.picselect);
            this.groupBox7.Controls.Add(this.gv2);
            this.groupBox7.Controls.Add(this.cbAllType);
            this.groupBox7.Controls.Add(this.txtSearch2);
            this.groupBox7.Controls.Add(this.btnSearch2);
            this.groupBox7.Controls.Add(this.label32);
            this.groupBox7.Controls.Add(this.btnUpload);
            this.groupBox7.Location = new System.Drawing.Point(30, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(849, 934);
            this.groupBox7.TabIndex = 23;
            this.groupBox7.TabStop = false;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.pictureBox4);
            this.groupBox10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.groupBox10.Location = new System.Drawing.Point(558, 41);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(158, 188);
            this.groupBox10.TabIndex = 43;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "รูปถ่าย";
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox4.Location = new System.Drawing.Point(6, 21);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(146, 161);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 17;
            this.pictureBox4.TabStop = false;
            // 
            // labelconuser
            // 
            this.labelconuser.AutoSize = true;
            this.labelconuser.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelconuser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelconuser.Location = new System.Drawing.Point(637, 287);
            this.labelconuser.Name = "labelconuser";
            this.labelconuser.Size = new System.Drawing.Size(16, 16);
            this.labelconuser.TabIndex = 42;
            this.labelconuser.Text = "0";
            this.labelconuser.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lvload
            // 
            this.lvload.AutoSize = true;
            this.lvload.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lvload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lvload.Location = new System.Drawing.Point(595, 272);
            this.lvload.Name = "lvload";
            this.lvload.Size = new System.Drawing.Size(108, 13);
            this.lvload.TabIndex = 38;
            this.lvload.Text = "ผู้ใช้ในเครื่องทั้งหมด";
            // 
            // picselect
            // 
            this.picselect.BackgroundImage = global::TorveLix.Properties.Resources.select;
            this.picselect.Location = new System.Drawing.Point(587, 229);
            this.picselect.Name = "picselect";
            this.picselect.Size = new System.Drawing.Size(104, 40);
            this.picselect.TabIndex = 31;
            this.picselect.TabStop = false;
            this.picselect.Click += new System.EventHandler(this.picselect_Click_2);
            // 
            // gv2
            // 
            this.gv2.AllowUserToAddRows = false;
            this.gv2.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.gv2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gv2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.gv2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv2.Location = new System.Drawing.Point(0, 41);
            this.gv2.Name = "gv2";
            this.gv2.ReadOnly = true;
            this.gv2.RowHeadersWidth = 25;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.gv2.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.gv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv2.Size = new System.Drawing.Size(552, 406);
            this.gv2.TabIndex = 13;
            this.gv2.TabStop = false;
            this.gv2.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv2_RowEnter);
            // 
            // cbAllType
            // 
            this.cbAllType.AccessibleDescription = "ทั้งหมด";
            this.cbAllType.AccessibleName = "All type";
            this.cbAllType.Location = new System.Drawing.Point(475, 20);
            this.cbAllType.Name = "cbAllType";
            this.cbAllType.Size = new System.Drawing.Size(77, 16);
            this.cbAllType.TabIndex = 12;
            this.cbAllType.TabStop = false;
            this.cbAllType.Text = "ทั้งหมด";
            this.cbAllType.UseVisualStyleBackColor = true;
            this.cbAllType.CheckedChanged += new System.EventHandler(this.cbAllType_CheckedChanged);
            // 
            // txtSearch2
            // 
            this.txtSearch2.Location = new System.Drawing.Point(153, 14);
            this.txtSearch2.Name = "txtSearch2";
            this.txtSearch2.Size = new System.Drawing.Size(133, 21);
            this.txtSearch2.TabIndex = 8;
            this.txtSearch2.TabStop = false;
            // 
            // btnSearch2
            // 
            this.btnSearch2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch2.BackgroundImage")));
            this.btnSearch2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearch2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch2.Location = new System.Drawing.Point(292, 12);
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
            this.label32.Location = new System.Drawing.Point(55, 16);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(96, 17);
            this.label32.TabIndex = 9;
            this.label32.Text = "ค้นหาคำ :";
            this.label32.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnUpload
            // 
            this.btnUpload.AccessibleDescription = "อัพโหลดข้อมูลไปที่เครื่องสแกน";
            this.btnUpload.AccessibleName = "Upload all data to machine";
            this.btnUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpload.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnUpload.ForeColor = System.Drawing.Color.Black;
            this.btnUpload.Location = new System.Drawing.Point(212, 82);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(108, 37);
            this.btnUpload.TabIndex = 15;
            this.btnUpload.TabStop = false;
            this.btnUpload.Text = "เลือกเครื่องสแกน";
            this.btnUpload.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox13);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(875, 858);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Setting";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.button20);
            this.groupBox13.Controls.Add(this.button16);
            this.groupBox13.Controls.Add(this.button17);
            this.groupBox13.Controls.Add(this.label6);
            this.groupBox13.Controls.Add(this.button13);
            this.groupBox13.Controls.Add(this.comboBox1);
            this.groupBox13.Controls.Add(this.button5);
            this.groupBox13.Controls.Add(this.label3);
            this.groupBox13.Controls.Add(this.label1);
            this.groupBox13.Controls.Add(this.textBox11);
            this.groupBox13.Controls.Add(this.checkBox2);
            this.groupBox13.Controls.Add(this.checkBox1);
            this.groupBox13.Controls.Add(this.btnsaveset);
            this.groupBox13.Controls.Add(this.label13);
            this.groupBox13.Controls.Add(this.label10);
            this.groupBox13.Controls.Add(this.txtwarn);
            this.groupBox13.Location = new System.Drawing.Point(88, 23);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(590, 379);
            this.groupBox13.TabIndex = 0;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "ตั้งค่า";
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(141, 344);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(83, 27);
            this.button20.TabIndex = 49;
            this.button20.Text = "ลบ Log ";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(326, 344);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(83, 27);
            this.button16.TabIndex = 48;
            this.button16.Text = "เปิดประตู";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(421, 344);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(96, 27);
            this.button17.TabIndex = 42;
            this.button17.Text = "Restart เครื่อง";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(120, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 13);
            this.label6.TabIndex = 39;
            this.label6.Text = "ตั้งค่าภาษา";
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(236, 344);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(83, 27);
            this.button13.TabIndex = 41;
            this.button13.Text = "ตั้งค่าเวลา";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "ไทย",
            "อังกฤษ",
            "จีน"});
            this.comboBox1.Location = new System.Drawing.Point(197, 117);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 21);
            this.comboBox1.TabIndex = 38;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(6, 344);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(122, 27);
            this.button5.TabIndex = 6;
            this.button5.Text = "ลบพนักงาน ทั้งหมด";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click_1);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(120, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 36;
            this.label3.Text = "ระดับเสียง";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(237, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "0-100";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(197, 81);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(34, 21);
            this.textBox11.TabIndex = 34;
            this.textBox11.Text = "0";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(172, 168);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(59, 17);
            this.checkBox2.TabIndex = 32;
            this.checkBox2.Text = "ใส่แมส";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(246, 168);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(81, 17);
            this.checkBox1.TabIndex = 31;
            this.checkBox1.Text = "วัดอุณหภูมิ";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // btnsaveset
            // 
            this.btnsaveset.Location = new System.Drawing.Point(189, 208);
            this.btnsaveset.Name = "btnsaveset";
            this.btnsaveset.Size = new System.Drawing.Size(108, 33);
            this.btnsaveset.TabIndex = 3;
            this.btnsaveset.Text = "บันทึก";
            this.btnsaveset.UseVisualStyleBackColor = true;
            this.btnsaveset.Click += new System.EventHandler(this.btnsaveset_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(303, 48);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(114, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "ตัวอย่าง 37.0 , 37.50";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(107, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(69, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "WarnTemp";
            // 
            // txtwarn
            // 
            this.txtwarn.Location = new System.Drawing.Point(197, 45);
            this.txtwarn.Name = "txtwarn";
            this.txtwarn.Size = new System.Drawing.Size(100, 21);
            this.txtwarn.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.listBox2);
            this.tabPage4.Controls.Add(this.listBox1);
            this.tabPage4.Controls.Add(this.pnImport);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(875, 858);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "อัพโหลดผู้ใช้จากไฟล์";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(422, 206);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(352, 82);
            this.listBox2.TabIndex = 39;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(101, 206);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(315, 82);
            this.listBox1.TabIndex = 38;
            // 
            // pnImport
            // 
            this.pnImport.BackColor = System.Drawing.Color.AntiqueWhite;
            this.pnImport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnImport.Controls.Add(this.button6);
            this.pnImport.Controls.Add(this.textBox1);
            this.pnImport.Controls.Add(this.label11);
            this.pnImport.Controls.Add(this.btnExcelCancel);
            this.pnImport.Controls.Add(this.btnImpExcelUpdate);
            this.pnImport.Controls.Add(this.txtEndRow);
            this.pnImport.Controls.Add(this.label28);
            this.pnImport.Controls.Add(this.txtStartRow);
            this.pnImport.Controls.Add(this.label29);
            this.pnImport.Controls.Add(this.btn1);
            this.pnImport.Controls.Add(this.txtFileName);
            this.pnImport.Controls.Add(this.label27);
            this.pnImport.Controls.Add(this.lbStatusDetail);
            this.pnImport.Controls.Add(this.label25);
            this.pnImport.Location = new System.Drawing.Point(251, 6);
            this.pnImport.Name = "pnImport";
            this.pnImport.Size = new System.Drawing.Size(383, 194);
            this.pnImport.TabIndex = 18;
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.Transparent;
            this.button6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button6.Location = new System.Drawing.Point(341, 127);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(29, 24);
            this.button6.TabIndex = 47;
            this.button6.TabStop = false;
            this.button6.Text = "...";
            this.button6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(120, 129);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(220, 21);
            this.textBox1.TabIndex = 46;
            this.textBox1.TabStop = false;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(8, 128);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 20);
            this.label11.TabIndex = 45;
            this.label11.Text = "ตำแหน่งไฟล์รูป :";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnExcelCancel
            // 
            this.btnExcelCancel.AccessibleDescription = "ยกเลิก";
            this.btnExcelCancel.AccessibleName = "Cancel";
            this.btnExcelCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnExcelCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExcelCancel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnExcelCancel.Location = new System.Drawing.Point(199, 156);
            this.btnExcelCancel.Name = "btnExcelCancel";
            this.btnExcelCancel.Size = new System.Drawing.Size(83, 30);
            this.btnExcelCancel.TabIndex = 44;
            this.btnExcelCancel.TabStop = false;
            this.btnExcelCancel.Text = "ยกเลิก";
            this.btnExcelCancel.UseVisualStyleBackColor = true;
            // 
            // btnImpExcelUpdate
            // 
            this.btnImpExcelUpdate.AccessibleDescription = "ตกลง";
            this.btnImpExcelUpdate.AccessibleName = "OK";
            this.btnImpExcelUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnImpExcelUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImpExcelUpdate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnImpExcelUpdate.Location = new System.Drawing.Point(110, 156);
            this.btnImpExcelUpdate.Name = "btnImpExcelUpdate";
            this.btnImpExcelUpdate.Size = new System.Drawing.Size(83, 30);
            this.btnImpExcelUpdate.TabIndex = 43;
            this.btnImpExcelUpdate.TabStop = false;
            this.btnImpExcelUpdate.Text = "ตกลง";
            this.btnImpExcelUpdate.UseVisualStyleBackColor = true;
            this.btnImpExcelUpdate.Click += new System.EventHandler(this.btnImpExcelUpdate_Click_1);
            // 
            // txtEndRow
            // 
            this.txtEndRow.Location = new System.Drawing.Point(251, 102);
            this.txtEndRow.Name = "txtEndRow";
            this.txtEndRow.Size = new System.Drawing.Size(55, 21);
            this.txtEndRow.TabIndex = 42;
            this.txtEndRow.Text = "11";
            this.txtEndRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.ForeColor = System.Drawing.Color.Navy;
            this.label28.Location = new System.Drawing.Point(81, 101);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(166, 23);
            this.label28.TabIndex = 41;
            this.label28.Text = "แถวที่สิ้นสุดข้อมูล * :";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStartRow
            // 
            this.txtStartRow.Location = new System.Drawing.Point(251, 75);
            this.txtStartRow.Name = "txtStartRow";
            this.txtStartRow.Size = new System.Drawing.Size(55, 21);
            this.txtStartRow.TabIndex = 40;
            this.txtStartRow.Text = "2";
            this.txtStartRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.ForeColor = System.Drawing.Color.Navy;
            this.label29.Location = new System.Drawing.Point(81, 74);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(166, 23);
            this.label29.TabIndex = 39;
            this.label29.Text = "แถวที่เริ่มต้นข้อมูล * :";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn1
            // 
            this.btn1.BackColor = System.Drawing.Color.Transparent;
            this.btn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn1.Location = new System.Drawing.Point(341, 48);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(29, 24);
            this.btn1.TabIndex = 38;
            this.btn1.TabStop = false;
            this.btn1.Text = "...";
            this.btn1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn1.UseVisualStyleBackColor = false;
            this.btn1.Click += new System.EventHandler(this.btn1_Click_1);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(120, 50);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(220, 21);
            this.txtFileName.TabIndex = 37;
            this.txtFileName.TabStop = false;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Location = new System.Drawing.Point(-18, 48);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(139, 20);
            this.label27.TabIndex = 36;
            this.label27.Text = "ตำแหน่งไฟล์เอ็กเซล :";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbStatusDetail
            // 
            this.lbStatusDetail.AccessibleDescription = "นำข้อมูลจาก Excel มาแทนค่าในข้อมูลพนักงาน";
            this.lbStatusDetail.AccessibleName = "Import Employee from Excel";
            this.lbStatusDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStatusDetail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatusDetail.ForeColor = System.Drawing.Color.Red;
            this.lbStatusDetail.Location = new System.Drawing.Point(6, 25);
            this.lbStatusDetail.Name = "lbStatusDetail";
            this.lbStatusDetail.Size = new System.Drawing.Size(368, 17);
            this.lbStatusDetail.TabIndex = 35;
            this.lbStatusDetail.Text = "ให้นำไฟล์ที่ได้จากการ Export จากปุ่ม ส่งออกExcel มาใช้เท่านั้น";
            this.lbStatusDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.AccessibleDescription = "นำข้อมูลจาก Excel มาแทนค่าในข้อมูลพนักงาน";
            this.label25.AccessibleName = "Import Employee from Excel";
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label25.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label25.Location = new System.Drawing.Point(6, 4);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(368, 17);
            this.label25.TabIndex = 34;
            this.label25.Text = "นำข้อมูลจาก Excel มาแทนค่าในข้อมูลพนักงาน";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox8.Controls.Add(this.pictureBox2);
            this.groupBox8.Controls.Add(this.picconnect);
            this.groupBox8.Controls.Add(this.combom);
            this.groupBox8.Controls.Add(this.lbconnect);
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Location = new System.Drawing.Point(6, 19);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(118, 968);
            this.groupBox8.TabIndex = 33;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "เชื่อมต่อ";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::TorveLix.Properties.Resources.connect;
            this.pictureBox2.Location = new System.Drawing.Point(7, 149);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(106, 40);
            this.pictureBox2.TabIndex = 36;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // picconnect
            // 
            this.picconnect.BackgroundImage = global::TorveLix.Properties.Resources.connect;
            this.picconnect.Location = new System.Drawing.Point(7, 64);
            this.picconnect.Name = "picconnect";
            this.picconnect.Size = new System.Drawing.Size(106, 40);
            this.picconnect.TabIndex = 35;
            this.picconnect.TabStop = false;
            this.picconnect.Click += new System.EventHandler(this.picconnect_Click);
            // 
            // combom
            // 
            this.combom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.combom.FormattingEnabled = true;
            this.combom.Location = new System.Drawing.Point(3, 34);
            this.combom.Name = "combom";
            this.combom.Size = new System.Drawing.Size(110, 24);
            this.combom.TabIndex = 30;
            // 
            // lbconnect
            // 
            this.lbconnect.AutoSize = true;
            this.lbconnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbconnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbconnect.Location = new System.Drawing.Point(6, 107);
            this.lbconnect.Name = "lbconnect";
            this.lbconnect.Size = new System.Drawing.Size(59, 13);
            this.lbconnect.TabIndex = 31;
            this.lbconnect.Text = ".............";
            this.lbconnect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = "เลือกเครื่อง :";
            this.label4.AccessibleName = "Model :";
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label4.Location = new System.Drawing.Point(20, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 19);
            this.label4.TabIndex = 20;
            this.label4.Text = "เลือกเครื่อง :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // openFileDl
            // 
            this.openFileDl.FileName = "openFileDialog1";
            // 
            // Frmadduser718
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1085, 883);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Name = "Frmadduser718";
            this.Text = "adduser718";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.AddUser_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tab.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeviceUsers)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.pnselectm.ResumeLayout(false);
            this.pnselectm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picup)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMachine)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picselect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.pnImport.ResumeLayout(false);
            this.pnImport.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picconnect)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Thread body for the wait screen: runs FrmScatch on its own message loop on the calling
        /// thread until FrmScatch.Stop is given that thread.
        /// </summary>
        void Splash()
        {
            TorveLix.FrmScatch f = new TorveLix.FrmScatch(ut);
            System.Windows.Forms.Application.Run(f);
        }

        /// <summary>
        /// Seeds the shift table when needed, then binds the shift, machine, level and branch
        /// lists; groupBox4 stays hidden until a device is connected.
        /// </summary>
        void AddUser_Load(object sender, System.EventArgs e)
        {
            // When the shift table has no rows at all, a default shift '01' is inserted;
            // btnok_Click gives new students shift '01'.
            sql = "select top 1 shiftcode from shift";
            if (ut.haveData(sql).Length == 0)
            {
                sql = "insert into shift (shiftcode, shiftname, starttime, endtime, bst, bet, lst, let, est, eet, botst, botet, otst, otet)";
                sql += " values(N'01', N'กะงานปกติ', N'08:00', N'17:00', N'06:00', N'08:00', N'12:01', N'12:30', N'12:02', N'13:00', N'17:30', N'18:00', N'18:00', N'22:00')";
                ut.Execute(sql, 0);
            }
            // Shift '99' is checked on its own, so it is added even when other shifts already
            // exist.
            sql = "select shiftcode from shift where shiftcode=N'99'";
            if (ut.haveData(sql).Length == 0)
            {
                sql = "insert into shift (shiftcode, shiftname, starttime, endtime, bst, bet, lst, let, est, eet, botst, botet, otst, otet)";
                sql += " values(N'99', N'กะวันหยุด', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00')";
                ut.Execute(sql, 0);
            }

            // Display text joins name and hours, so shift 01 shows as its name followed by "
            // [08:00 - 17:00 ]".
            System.Data.DataTable tDataSet = ut.getTable(
                  "select shiftcode,shiftname + ' ['+ starttime+' - ' + endtime+' ]' as shiftname from shift order by shiftcode",
                  3000, false, false);

            if (tDataSet != null && tDataSet.Rows.Count > 0)
            {
                // A placeholder row with code N/A goes to index 0; adduser_Click selects index 0
                // to reset the list to it.
                System.Data.DataRow newRow = tDataSet.NewRow();
                newRow["shiftcode"] = "N/A";
                newRow["shiftname"] = ut.Language == "th" ? "กรุณาเลือกข้อมูล ..." : "Select a choice";
                tDataSet.Rows.InsertAt(newRow, 0);
                tDataSet.Dispose();
                this.cbbShift.BeginUpdate();
                // ValueMember and DisplayMember are set before DataSource so the binding uses them
                // as soon as the table is attached.
                this.cbbShift.ValueMember = "shiftcode";
                this.cbbShift.DisplayMember = "shiftname";
                this.cbbShift.EndUpdate();
                this.cbbShift.DataSource = tDataSet;
            }
            vs.SelectedIndex = 0;
            groupBox4.Visible = false;

            // Only machines whose series is CIF718 are offered, ordered by model code.
            sql = "select machinename from Machine  where series = 'CIF718' order by modelcode";
            System.Data.DataTable tar = ut.getTable(sql, 3000, false, false);
            combom.DataSource = ut.getTable(sql, 3000, false, false);
            combom.BeginUpdate();
            combom.DisplayMember = "machinename";
            combom.ValueMember = "machinename";
            combom.EndUpdate();
            // Fill data Level
            tDataSet = ut.getTable("select levelcode,levelname from level a where a.active=1 " +
                    "or (a.active=0 and (a.levelcode = (select levelcode from student where levelcode=a.levelcode ))) order by levelcode", 3000, false, false);
            // The level list holds active levels plus inactive ones a student still uses, with the
            // same N/A placeholder at index 0.
            if (tDataSet != null && tDataSet.Rows.Count > 0)
            {
                System.Data.DataRow newRow = tDataSet.NewRow();
                newRow["levelcode"] = "N/A";
                newRow["levelname"] = "เลือก ...";
                tDataSet.Rows.InsertAt(newRow, 0);
                tDataSet.Dispose();
                this.cbbLevel.BeginUpdate();
                this.cbbLevel.ValueMember = "levelcode";
                this.cbbLevel.DisplayMember = "levelname";
                this.cbbLevel.EndUpdate();
                this.cbbLevel.DataSource = tDataSet;
            }

            // Fill data Branch
            tDataSet = ut.getTable("select branchcode,branchname from branch a where a.active=1 or a.active is null or (a.active=0 and (a.branchcode in (select branchcode from student where branchcode=a.branchcode))) order by branchcode", 3000, false, false);
            // Branches also count as active when the flag is null; with no branch at all the user
            // is told to create one and the combo stays unbound.
            if (tDataSet != null && tDataSet.Rows.Count > 0)
            {
                System.Data.DataRow newRow = tDataSet.NewRow();
                newRow["branchcode"] = "N/A";
                newRow["branchname"] = "เลือก ...";
                tDataSet.Rows.InsertAt(newRow, 0);
                tDataSet.Dispose();
                this.cbbBranch.BeginUpdate();
                this.cbbBranch.ValueMember = "branchcode";
                this.cbbBranch.DisplayMember = "branchname";
                this.cbbBranch.EndUpdate();
                this.cbbBranch.DataSource = tDataSet;
            }
            else
            {
                ut.showMsg2(ut.Language == "th" ? "ยังไม่มีข้อมูลสาขา กรุณาออกไปสร้างข้อมูลสาขาก่อนค่ะ..." : "No have any branch data, create a new one first...", "");
            }

        }

        /// <summary>
        /// Turns the device's user table into the grid on tab 0: column 1 of each device row is
        /// taken as a student code, and only codes found in student get a row, filled with the
        /// stored name, branch name, level name and shift name.
        /// </summary>
        private void getdataG(System.Data.DataTable datauser)
        {
            string id = "0";
            string status = "";
            string levelName = "";
            string studentName = "";
            string branchName = "";
            string work = "";
            table = new System.Data.DataTable();

            int ckack = 0;
            column = new System.Data.DataColumn();
            // ID holds the student code; NAME, bea (branch), des (level) and work (shift name) are
            // filled per row, while STATUS is always written with an empty string.
            column.ColumnName = "ID";
            column.ReadOnly = true;
            column.Unique = false;
            table.Columns.Add(column);
            column = new System.Data.DataColumn();
            column.ColumnName = "NAME";
            column.AutoIncrement = false;
            column.ReadOnly = false;
            column.Unique = false;
            table.Columns.Add(column);

            column = new System.Data.DataColumn();
            column.ColumnName = "STATUS";
            column.AutoIncrement = false;
            column.ReadOnly = true;
            column.Unique = false;
            table.Columns.Add(column);
            column = new System.Data.DataColumn();
            column.ColumnName = "bea";
            column.AutoIncrement = false;
            column.ReadOnly = true;
            column.Unique = false;
            table.Columns.Add(column);
            column = new System.Data.DataColumn();
            column.ColumnName = "des";
            column.AutoIncrement = false;
            column.ReadOnly = true;
            column.Unique = false;
            table.Columns.Add(column);
            column = new System.Data.DataColumn();
            column.ColumnName = "work";
            column.AutoIncrement = false;
            column.ReadOnly = true;
            column.Unique = false;
            table.Columns.Add(column);
            int i = 0;
            for (i = 0; i < datauser.Rows.Count; i++)
            {
                if (datauser != null)
                {
                    {
                        // Device entries with no matching student row are skipped, so they never
                        // appear in the grid.
                        sql = "select enrollnumber from student where studentcode ='" + SqlText(datauser.Rows[i][1].ToString()) + "'";
                        if (ut.haveData(sql).Length != 0)
                        {
                            row = table.NewRow();
                            row["ID"] = datauser.Rows[i][1].ToString();
                            row["STATUS"] = status;

                            // Name, level, branch and shift are each fetched with a separate query
                            // keyed on the same student code.
                            sql = "select studentname from student where studentcode = '" + SqlText(datauser.Rows[i][1].ToString()) + "'";
                            DataTable dt = new DataTable();
                            dt = ut.getTable(sql, 3000, false, false);
                            if (dt != null)
                            {
                                studentName = dt.Rows[0][0].ToString();
                            }
                            else
                            {
                                studentName = "";
                            }
                            row["NAME"] = studentName;
                            // Level, branch and shift names come from subqueries on the student's
                            // codes; a missing level or branch leaves its cell empty.
                            sql = "select levelname from  Level where levelcode = (select levelcode from student where studentcode = '" + SqlText(datauser.Rows[i][1].ToString()) + "' )";
                            DataTable dt1 = new DataTable();
                            dt1 = ut.getTable(sql, 3000, false, false);
                            if (dt1 != null && dt1.Rows.Count > 0)
                            {
                                levelName = dt1.Rows[0][0].ToString();
                            }
                            else
                            {
                                levelName = "";
                            }

                            sql = "select branchname from  Branch where branchcode = (select branchcode from student where studentcode = '" + SqlText(datauser.Rows[i][1].ToString()) + "' )";
                            DataTable dt2 = new DataTable();
                            dt2 = ut.getTable(sql, 3000, false, false);
                            if (dt2 != null && dt2.Rows.Count > 0)
                            {
                                branchName = dt2.Rows[0][0].ToString();
                            }
                            else
                            {
                                branchName = "";
                            }
                            sql = "select shiftname from  Shift where shiftcode = (select shiftcode from student where studentcode = '" + SqlText(datauser.Rows[i][1].ToString()) + "' )";
                            DataTable dt3 = new DataTable();
                            dt3 = ut.getTable(sql, 3000, false, false);
                            if (dt3 != null)
                            {
                                work = dt3.Rows[0][0].ToString();
                            }
                            else
                            {
                                work = "";
                            }
                            row["des"] = levelName;
                            row["bea"] = branchName;
                            row["work"] = work;
                            table.Rows.Add(row);
                            // The grid is rebound and its columns restyled after each added row,
                            // so it shows the table as built so far.
                            gvDeviceUsers.DefaultCellStyle.Font = new Font("Tahoma", 8);
                            int gt = table.Rows.Count;
                            gvDeviceUsers.DataSource = table;
                            gvDeviceUsers.Columns["ID"].HeaderText = ut.Language == "th" ? "ID " : "ID";
                            gvDeviceUsers.Columns["ID"].Tag = "ID :ID";
                            gvDeviceUsers.Columns["ID"].Width = 50;
                            gvDeviceUsers.Columns["ID"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            gvDeviceUsers.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 6);
                            gvDeviceUsers.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            gvDeviceUsers.Columns["NAME"].HeaderText = ut.Language == "th" ? "NAME" : "Name";
                            gvDeviceUsers.Columns["NAME"].Tag = "USER NAME:Name";
                            gvDeviceUsers.Columns["NAME"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            gvDeviceUsers.Columns["NAME"].Width = 100;
                            gvDeviceUsers.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            gvDeviceUsers.Columns["STATUS"].HeaderText = ut.Language == "th" ? "STATUS" : "STATUS";
                            gvDeviceUsers.Columns["STATUS"].Tag = "STATUS:STATUS";
                            gvDeviceUsers.Columns["STATUS"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            gvDeviceUsers.Columns["STATUS"].Width = 50;
                            gvDeviceUsers.Columns["bea"].HeaderText = ut.Language == "th" ? "สาขา" : "สาขา";
                            gvDeviceUsers.Columns["bea"].Tag = "สาขา:สาขา";
                            gvDeviceUsers.Columns["bea"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            gvDeviceUsers.Columns["bea"].Width = 100;
                            gvDeviceUsers.Columns["des"].HeaderText = ut.Language == "th" ? "แผนก" : "แผนก";
                            gvDeviceUsers.Columns["des"].Tag = "แผนก:แผนก";
                            gvDeviceUsers.Columns["des"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            gvDeviceUsers.Columns["des"].Width = 100;
                            gvDeviceUsers.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        }

                    }
                }
            }

        }

        /// <summary>
        /// Reads ckelocation and turns on add mode, in which gvDeviceUsers_RowEnter leaves the
        /// editor fields alone.
        /// </summary>
        private void btmaddu_Click(object sender, System.EventArgs e)
        {
            sql = "select location from ckelocation";
            DataTable ta = new DataTable();
            ta = ut.getTable(sql, 3000, false, false);
            add = true;
        }

        private void dataGridView1_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

            if (add == true)
            {

            }
            else
            {
                if (gvDeviceUsers.Rows.Count > 0)
                {
                    if (e.RowIndex >= 0)
                    {
                    }
                }

            }
        }

        /// <summary>
        /// Leaves add mode, so entering a device row fills the editor again.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            add = false;
        }

        /// <summary>
        /// Gives each newly added row of gvDeviceUsers a height of 100 pixels.
        /// </summary>
        private void dataGridView1_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            gvDeviceUsers.Rows[e.RowIndex].Height = 100;
        }

        private void X_Click(object sender, System.EventArgs e)
        {

        }

        private void btndelete_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Loads the stored device settings from the first ExportFormat row into the Settings tab;
        /// btnsaveset_Click writes the same columns back.
        /// </summary>
        void getset()
        {
            sql = "select tem,mask,temin,vol,lag from ExportFormat";
            DataTable ta = ut.getTable(sql, 3000, false, false);
            if (ta != null)
            {
                // tem holds the warning temperature text as typed, for example 37.5.
                txtwarn.Text = ta.Rows[0][0].ToString();
                // Flags are stored as text and compared exactly with "true", so any other text,
                // including "True", leaves the box unchecked.
                checkBox1.Checked = ta.Rows[0]["temin"].ToString() == "true";
                checkBox2.Checked = ta.Rows[0]["mask"].ToString() == "true";
                textBox11.Text = ta.Rows[0]["vol"].ToString();
                // lag maps th_TH to item 0 and en_US to item 1; any other value, zh_CN included,
                // selects item 2.
                if (ta.Rows[0]["lag"].ToString() == "th_TH")
                {
                    comboBox1.SelectedIndex = 0;
                }
                else if(ta.Rows[0]["lag"].ToString() == "en_US")
                {
                    comboBox1.SelectedIndex = 1;
                }
                else
                {
                    comboBox1.SelectedIndex = 2;
                }

            }
        }

        /// <summary>
        /// Fills tab 1: shows the student count, then lists students with a nonzero enroll number,
        /// filtered by txtSearch2 on enroll number or name, and adds a delflg tick column for
        /// choosing who to upload.
        /// </summary>
        void getdatauser()
        {
            table = new DataTable();
            // count(enrollnumber) counts every non-null enroll number, including 0, so it can be
            // larger than the number of rows listed below.
            sql = "SELECT count(enrollnumber)   FROM Student ";
            table = ut.getTable(sql, 3000, false, false);
            labelconuser.Text = table.Rows[0][0].ToString();
            try
            {
                System.GC.Collect();
                sql = "SELECT enrollnumber,studentname,(select levelname from Level l where l.levelcode = s.levelcode) as levelname    FROM Student s where  s.enrollnumber != 0 ";
                if (txtSearch2.Text.Length > 0)
                {
                    // With search text 12 the filter becomes enrollnumber like N'%12%' or
                    // studentname like N'%12%', matching either field anywhere in the value.
                    sql += " and (enrollnumber like N'%" + SqlText(txtSearch2.Text) + "%' ";
                    sql += " or studentname like N'%" + SqlText(txtSearch2.Text) + "%') ";
                }
                sql += " order by s.enrollnumber";

                DataTable tDataSet = new DataTable();
                tDataSet = ut.getTable(sql, 3000, false, false);
                this.gv2.DataSource = tDataSet;
                this.gv2.ReadOnly = false;
                if (gv2.Rows.Count > 0)
                {
                    // The query returns three columns, so the tick column is added only while it
                    // is missing; rebinding on each visit to the tab keeps the one column already
                    // added.
                    if (gv2.ColumnCount <= 3)
                    {
                        DataGridViewCheckBoxColumn dck = new DataGridViewCheckBoxColumn();
                        dck.ValueType = typeof(Boolean);
                        dck.Name = "delflg";
                        dck.HeaderText = "delflg";
                        this.gv2.Columns.Add(dck);
                    }
                    gv2.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "เลขที่พนักงาน" : "ID";
                    gv2.Columns["enrollnumber"].Tag = "เลขที่พนักงาน:ID";
                    gv2.Columns["enrollnumber"].Width = 60;
                    gv2.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อพนักงาน" : "Name";
                    gv2.Columns["studentname"].Tag = "ชื่อพนักงาน:Name";
                    gv2.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["studentname"].Width = 150;
                    gv2.Columns["levelname"].HeaderText = ut.Language == "th" ? "แผนก" : "department";
                    gv2.Columns["levelname"].Tag = "แผนก:department";
                    gv2.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["levelname"].Width = 150;
                    gv2.DefaultCellStyle.Font = new Font("Tahoma", 8);
                    gv2.Columns["delflg"].HeaderText = ut.Language == "th" ? "เลือก" : "select here";
                    gv2.Columns["delflg"].Tag = "เลือก:select here";
                    gv2.Columns["delflg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["delflg"].Width = 50;
                    int i = 0;
                    string mm = "0";

                    gv2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                }
            }
            catch (Exception ex)
            {

            }
        }

        private void btnedi_Click_1(object sender, System.EventArgs e)
        {

        }

        private void btndelete_Click_1(object sender, System.EventArgs e)
        {

        }

        private void deleteall_Click_1(object sender, System.EventArgs e)
        {

        }

        private void btnOpenFolder_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {

            }
        }

        /// <summary>
        /// Lists CIF718 machines for the upload panel with two computed columns, a constant
        /// Disconnect status and an unticked delflg bit, which are made writable so the grid can
        /// change them.
        /// </summary>
        void getEmp()
        {
            sql = "select machineno,isnull(machinename,'') as machinename,isnull(ip,'') as ip,";
            sql += "'Disconnect' as constatus,";
            sql += "convert(bit,'0') as delflg from Machine where series = 'CIF718' order by machineno";
            System.Data.DataTable tDataSet = ut.getTable(sql, 3000, false, false);
            if (tDataSet != null)
            {
                tDataSet.Columns["constatus"].ReadOnly = false;
                tDataSet.Columns["delflg"].ReadOnly = false;
            }
            this.gvMachine.DataSource = tDataSet;
            if (tDataSet != null && gvMachine.Rows.Count > 0)
            {
                gvMachine.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gvMachine.Columns["machineno"].HeaderText = ut.Language == "th" ? "เลขที่เครื่อง" : "Machine#";
                gvMachine.Columns["machineno"].Tag = "เลขที่เครื่อง:Machine#";
                gvMachine.Columns["machineno"].Width = 50;
                gvMachine.Columns["machineno"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gvMachine.Columns["machinename"].HeaderText = ut.Language == "th" ? "ชื่อเครื่อง" : "Description";
                gvMachine.Columns["machinename"].Tag = "ชื่อเครื่อง:Description";
                gvMachine.Columns["machinename"].Width = 100;

                gvMachine.Columns["ip"].HeaderText = "IP Address";
                gvMachine.Columns["ip"].Tag = "IP Address:IP Address";
                gvMachine.Columns["ip"].Width = 110;
                gvMachine.Columns["ip"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gvMachine.Columns["constatus"].HeaderText = ut.Language == "th" ? "สถานะ" : "Status";
                gvMachine.Columns["constatus"].Tag = "สถานะ:Status";
                gvMachine.Columns["constatus"].Width = 90;
                gvMachine.Columns["delflg"].HeaderText = ut.Language == "th" ? "เลือกเครื่อง" : "select here";
                gvMachine.Columns["delflg"].Tag = "เลือกเครื่อง:select here";
                gvMachine.Columns["delflg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gvMachine.Columns["delflg"].ReadOnly = false;
            }

        }

        /// <summary>
        /// Shows the wait screen on its own thread while asking whether to restart, then stops it.
        /// </summary>
        private void btnre_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            System.Threading.Thread td = new System.Threading.Thread(new System.Threading.ThreadStart(Splash));
            // The one-second pause runs on the UI thread before the wait screen starts.
            System.Threading.Thread.Sleep(1000);
            td.Start();
            DialogResult dr = MessageBox.Show("คุณต้องการ Restart กล้องหรือไม่", "Restart", MessageBoxButtons.YesNo);
            FrmScatch.Stop(td);
        }

        private void txtse_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// After a Yes and a chosen folder, records the folder, runs the wait screen around a
        /// lookup of the selected machine's number, and reports success.
        /// </summary>
        private void picdownload_Click(object sender, System.EventArgs e)
        {
            DialogResult dr = MessageBox.Show("คุณต้องการดึงข้อมูลผู้ใช้จาก IVS หรือไม่ ถ้าใช่ กรุณาเลือก ไดร์ ที่ทำ IVS ทำการวางรูป   ", "เลือกไดร์", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                try
                {
                    FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        photoSourceFolder = folderBrowserDialog1.SelectedPath.ToString();

                        Application.DoEvents();
                        System.Threading.Thread td = new System.Threading.Thread(new System.Threading.ThreadStart(Splash));
                        System.Threading.Thread.Sleep(1000);
                        td.Start();
                        int i = 0;

                        personFields = null;
                        sql = "select machineno from Machine  where machinename = N'" + SqlText(combom.Text) + "'";

                        DataTable x = ut.getTable(sql, 3000, false, false);
                        FrmScatch.Stop(td);
                        ut.showMsg2(ut.Language == "th" ? "ทำการดาวโหลดผู้ใช้สำเร็จ" : "Download user Success.", "");
                    }
                }
                catch (Exception ex)
                {

                }
            }
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                points.Add(e.Location);
            }
        }

        /// <summary>
        /// Starts a new freehand stroke: earlier points are dropped and the press point is the
        /// first.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            points.Clear();
            points.Add(e.Location);
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.Red, GetRectangle());
        }

        /// <summary>
        /// Normalises the two corners into a rectangle with positive size; start (50,20) and end
        /// (10,80) give X 10, Y 20, width 40, height 60.
        /// </summary>
        private Rectangle GetRectangle()
        {
            rect = new Rectangle();
            rect.X = Math.Min(StartLocation.X, EndLcation.X);
            rect.Y = Math.Min(StartLocation.Y, EndLcation.Y);
            rect.Width = Math.Abs(StartLocation.X - EndLcation.X);
            rect.Height = Math.Abs(StartLocation.Y - EndLcation.Y);
            return rect;

        }

        /// <summary>
        /// Closes the stroke into a smooth curve; AddClosedCurve needs the collected points, so it
        /// follows a mouse-down and some movement.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            GP = new System.Drawing.Drawing2D.GraphicsPath();
            GP.AddClosedCurve(points.ToArray());
        }

        /// <summary>
        /// Stretches the image to exactly newsize without keeping its aspect ratio; a 600×600
        /// picture drawn into 300×400 becomes taller than wide.
        /// </summary>
        private static System.Drawing.Image resize(System.Drawing.Image img, System.Drawing.Size newsize)
        {
            System.Drawing.Image returnimage = new System.Drawing.Bitmap(newsize.Width, newsize.Height);

            using (System.Drawing.Graphics graphic = System.Drawing.Graphics.FromImage(returnimage))
            {
                graphic.DrawImage(img, new System.Drawing.Rectangle(System.Drawing.Point.Empty, newsize));
            }
            return returnimage;
        }

        /// <summary>
        /// Same sequence as picdownload_Click but without the question; a cancelled folder dialog
        /// keeps the previous folder and the handler carries on.
        /// </summary>
        private void pictureBox5_Click(object sender, System.EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    photoSourceFolder = folderBrowserDialog1.SelectedPath.ToString();
                }

                Application.DoEvents();
                System.Threading.Thread td = new System.Threading.Thread(new System.Threading.ThreadStart(Splash));
                System.Threading.Thread.Sleep(1000);
                td.Start();
                int i = 0;

                personFields = null;
                sql = "select machineno from Machine  where machinename = N'" + SqlText(combom.Text) + "'";

                DataTable x = ut.getTable(sql, 3000, false, false);
                FrmScatch.Stop(td);
                ut.showMsg2(ut.Language == "th" ? "ทำการดาวโหลดผู้ใช้สำเร็จ" : "Download user Success.", "");
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Identical to pictureBox5_Click: folder choice, wait screen, machine lookup and the
        /// success message.
        /// </summary>
        private void label7_Click(object sender, System.EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    photoSourceFolder = folderBrowserDialog1.SelectedPath.ToString();
                }

                Application.DoEvents();
                System.Threading.Thread td = new System.Threading.Thread(new System.Threading.ThreadStart(Splash));
                System.Threading.Thread.Sleep(1000);
                td.Start();
                int i = 0;

                personFields = null;
                sql = "select machineno from Machine  where machinename = N'" + SqlText(combom.Text) + "'";

                DataTable x = ut.getTable(sql, 3000, false, false);
                FrmScatch.Stop(td);
                ut.showMsg2(ut.Language == "th" ? "ทำการดาวโหลดผู้ใช้สำเร็จ" : "Download user Success.", "");
            }
            catch (Exception ex)
            {

            }

        }

        private void button5_Click(object sender, System.EventArgs e)
        {

        }

        private void edituser_Click(object sender, System.EventArgs e)
        {

        }

        private void btncancel_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Connects to the machine named in combom, loads its user list into tab 0, shows the tab
        /// panel and sets the device clock; failures only change the status label.
        /// </summary>
        private void picconnect_Click(object sender, System.EventArgs e)
        {
            try
            {
                Ga = 0;
                des = 0;
                ve = 0;
                ba = 0;

                // With no machine name the user is asked to choose one and nothing else changes.
                if (combom.Text == "")
                {
                    ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกเครื่องที่ต้องการเชื่อมต่อ " : "Select Connect", "");
                    return;
                }
                // The first Machine row with that name is used; with no row, Rows[0] throws and
                // the empty catch ends the handler without a message.
                sql = "select ip,port from Machine  where machinename = N'" + SqlText(combom.Text) + "'";
                DataTable tar = ut.getTable(sql, 3000, false, false);

                // ConnectFace receives only the address; the port joins it in the base URL below.
                if (face.ConnectFace(tar.Rows[0]["ip"].ToString()))
                {
                    ip = "http://" + tar.Rows[0]["ip"].ToString() + ":" + tar.Rows[0]["port"].ToString() + "/";
                    // -1 is passed as the id to person/find here and on every later refresh of the
                    // list.
                    string jsonx2 = face.UserGet("abc123", -1, ip, "person/find");

                    // A reply equal to this text ends the handler before the panel is shown or the
                    // status label changes.
                    if (jsonx2 == "The operation has timed out")
                    {
                        return;
                    }

                    // Replies of 62 characters or fewer are treated as holding no users.
                    if (jsonx2.Length > 62)
                    {
                        System.Data.DataTable oldUser = face.jsonToDataTable(jsonx2);
                        getdataG(oldUser);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("ไม่มีข้อมูลผู้ใช้ในเครื่อง");
                    }

                    // groupBox4, which holds all four tabs, becomes visible only on this path.
                    groupBox4.Visible = true;
                    button4.Visible = true;
                    lbconnect.Text = "เชื่อมต่อสำเร็จ.....";
                    lbconnect.ForeColor = System.Drawing.Color.Green;
                    // Sets the device clock to the PC's current time after each successful
                    // connect.
                    face.DeviceSetTime("abc123", System.DateTime.Now, ip, "setTime");
                }
                else
                {
                    button4.Visible = false;
                    lbconnect.Text = "ใม่สามารถเชื่อมต่อได้.....";
                    lbconnect.ForeColor = System.Drawing.Color.Red;
                    ut.showMsg2(ut.Language == "th" ? "ไม่สามารถเชื่อมต่อได้ " : "Not Connect", "");

                }
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Clears and unlocks the editor for a new person, putting the three lists back on their
        /// N/A placeholder at index 0; pictureBox1 is emptied but base64String keeps its previous
        /// value.
        /// </summary>
        private void adduser_Click(object sender, EventArgs e)
        {
            txtEnrollNumber.Enabled = true;
            pictureBox1.Image = null;
            txtEnrollNumber.Text = "";
            txtName.Enabled = true;
            txtName.Text = "";
            cbbBranch.Enabled = true;
            cbbLevel.Enabled = true;
            importimag.Enabled = true;
            btncancel.Enabled = true;
            btnok.Enabled = true;
            vs.Enabled = true;
            cbbShift.Enabled = true;
            txtcard.Enabled = true;
            cbbShift.SelectedIndex = 0;
            cbbBranch.SelectedIndex = 0;
            cbbLevel.SelectedIndex = 0;


        }

        /// <summary>
        /// Lets the user pick a photo, shows it resized, and turns it into the Base64 text that
        /// btnok_Click sends and stores.
        /// </summary>
        private void importimag_Click(object sender, EventArgs e)
        {
            // Drops any freehand outline and clipping region left from the previous image.
            points.Clear();
            pictureBox1.Region = null;
            OpenFileDialog DialogFormMain = new OpenFileDialog();
            DialogFormMain.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp";
            if (DialogFormMain.ShowDialog() == DialogResult.OK)
            {
                part = DialogFormMain.FileName;
                string openFileName = DialogFormMain.FileName;

                // Every picked image is stretched to 300×400 whatever its shape.
                System.Drawing.Size size = new System.Drawing.Size(300, 400);
                System.Drawing.Image tempImage = System.Drawing.Image.FromFile(part);
                tempImage = resize(tempImage, size);
                // The resized image is written as JPEG to cut.jpg on the desktop, replacing any
                // earlier file of that name; cutimage writes the same file.
                using (System.IO.FileStream s = System.IO.File.Create(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\cut.jpg")) tempImage.Save(s, System.Drawing.Imaging.ImageFormat.Jpeg);

                pictureBox1.Image = tempImage;

                // Reading the file back means base64String holds the JPEG file bytes; the loaded
                // image's RawFormat is JPEG, so saving it keeps that format.
                using (System.Drawing.Image image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\cut.jpg"))))
                {
                    using (System.IO.MemoryStream m = new System.IO.MemoryStream())
                    {
                        image.Save(m, image.RawFormat);
                        byte[] imageBytes = m.ToArray();

                        // Convert byte[] to Base64 String
                        base64String = Convert.ToBase64String(imageBytes);
                    }
                }

            }
        }

        /// <summary>
        /// Saves the person in the editor: first to the connected device, then to the student
        /// table, then reloads the device list.
        /// </summary>
        private void btnok_Click(object sender, System.EventArgs e)
        {
            try
            {
                string member = "";
                string cd = "";

                if (txtEnrollNumber.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("กรุณาใส่ข้อมูลรหัส");

                }

                // The device is written before the local checks and the database: person, then
                // face photo, then pass time, each with the trimmed enroll number.
                string jsonx1 = face.UserAdd("abc123", txtEnrollNumber.Text.Trim(), txtcard.Text, txtName.Text, 0, ip, "person/create");
                // The enroll number is used as both the person id and the face id, and
                // base64String is the photo sent.
                string jsonx23 = face.FaceAdd("abc123", txtEnrollNumber.Text.Trim(), txtEnrollNumber.Text.Trim(), base64String, ip, "face/create");
                string jsonx31 = face.createPasstime("abc123", txtEnrollNumber.Text.Trim(), ip, "person/createPasstime");

                try
                {

                    // Characters 59 to 63 of the face/create reply are compared with false; on a
                    // match the just-created person is deleted from the device and nothing is
                    // saved locally. A reply shorter than 64 characters makes Substring throw, and
                    // the empty catch lets the save continue.
                    if (jsonx23.Substring(59, 5) == "false")
                    {
                        string xz = face.UserDelete("abc123", Convert.ToDecimal(txtEnrollNumber.Text.Trim()), ip, "person/delete");
                        System.Windows.Forms.MessageBox.Show("รูป ไม่สามารถจับหน้าได้ กรุณาตรวจสอบ", "รูปผิดพลาด");
                        return;
                    }
                }
                catch (Exception ex)
                {

                }

                // Empty enroll number or name stops here, after the device calls above have
                // already been made.
                if (txtEnrollNumber.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("กรุณาใส่รหัสพนักงาน ", "รหัส");

                    return;
                }
                if (txtName.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("กรุณาใส่ชื่อพนักงาน ", "ชื่อ");

                    return;
                }
                // Existence is checked by enrollnumber while the update matches studentcode; an
                // insert writes both with the same code.
                sql = "select enrollnumber from student where enrollnumber='" + SqlText(txtEnrollNumber.Text.Trim()) + "'";
                if (ut.haveData(sql).Length == 0)
                {
                    // New rows take the trimmed code as studentcode and enrollnumber and shift
                    // '01'; branch and level take the selected values, which are N/A while the
                    // placeholder is selected.
                    sql = "insert into student (studentcode,enrollnumber,branchcode,levelcode,pic,studentname,shiftcode) values (";
                    sql = sql + "N'" + SqlText(txtEnrollNumber.Text.Trim()) + "','" + SqlText(txtEnrollNumber.Text.Trim()) + "',N'" + SqlText(cbbBranch.SelectedValue) + "',N'" + SqlText(cbbLevel.SelectedValue) + "','" + base64String + "',N'" + SqlText(txtName.Text) + "',"
                        + "'01'";
                    sql += ")";
                    ut.Execute(sql, 0);
                }
                else
                {
                    // Updating uses the selected shift instead of '01' and overwrites pic with
                    // base64String.
                    sql = "update student set branchcode=N'" + SqlText(cbbBranch.SelectedValue) + "',levelcode = '" + SqlText(cbbLevel.SelectedValue) + "',studentname = N'" + SqlText(txtName.Text) + "',shiftcode='" + SqlText(cbbShift.SelectedValue.ToString()) + "',pic = '" + base64String + "' where studentcode='" + SqlText(txtEnrollNumber.Text.Trim()) + "'";
                    ut.Execute(sql, 0);
                }

                string jsonx2 = face.UserGet("abc123", -1, ip, "person/find");
                // The early return tests the person/create reply, not the refresh reply just
                // fetched.
                if (jsonx1 == "The operation has timed out")
                {
                    return;
                }
                if (jsonx2.Length > 62)
                {
                    System.Data.DataTable oldUser = face.jsonToDataTable(jsonx2);
                    getdataG(oldUser);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("ไม่มีข้อมูลผู้ใช้ในเครื่อง");
                }

                pictureBox1.Image = null;
                System.Windows.Forms.MessageBox.Show("ทำการบันทึกข้อมูลสำเร็จ", "บันทึกข้อมูล");

                btncancel_Click(sender, e);
            }
            catch (Exception ex)
            {
                // Any exception is rethrown with its original stack, so it reaches the caller
                // instead of being swallowed as in the other handlers.
                throw;
            }
        }

        private void label14_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unless in add mode, copies the entered device row into the editor, rebinds the level and
        /// branch lists with this person's values first, and loads the stored photo.
        /// </summary>
        private void gvDeviceUsers_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (add == true)
                {

                }
                else
                {
                    if (gvDeviceUsers.Rows.Count > 0)
                    {
                        if (e.RowIndex >= 0)
                        {
                            txtEnrollNumber.Text = gvDeviceUsers["ID", e.RowIndex].Value.ToString();
                            txtName.Text = gvDeviceUsers["NAME", e.RowIndex].Value.ToString();
                            // The shift is chosen by matching display text against the grid's
                            // shift name.
                            cbbShift.Text = gvDeviceUsers["work", e.RowIndex].Value.ToString();
                            DataTable tDataSet = ut.getTable("select levelcode,levelname from level a where a.active=1 " +
                    "or (a.active=0 and (a.levelcode = (select levelcode from student where levelcode=a.levelcode ))) order by levelcode", 3000, false, false);
                            if (tDataSet != null && tDataSet.Rows.Count > 0)
                            {
                                System.Data.DataRow newRow = tDataSet.NewRow();
                                // A row for the current level is put first, its code read from the
                                // student record and its name from the grid, so index 0 shows this
                                // person's level; that level also stays at its own place further
                                // down.
                                newRow["levelcode"] = ut.haveData("select levelcode from student where studentcode = '" + SqlText(txtEnrollNumber.Text) + "'");
                                newRow["levelname"] = gvDeviceUsers["des", e.RowIndex].Value.ToString();
                                tDataSet.Rows.InsertAt(newRow, 0);
                                tDataSet.Dispose();
                                this.cbbLevel.BeginUpdate();
                                this.cbbLevel.ValueMember = "levelcode";
                                this.cbbLevel.DisplayMember = "levelname";
                                this.cbbLevel.EndUpdate();
                                this.cbbLevel.DataSource = tDataSet;
                            }

                            // Fill data Branch
                            tDataSet = ut.getTable("select branchcode,branchname from branch a where a.active=1 or a.active is null or (a.active=0 and (a.branchcode in (select branchcode from student where branchcode=a.branchcode))) order by branchcode", 3000, false, false);
                            if (tDataSet != null && tDataSet.Rows.Count > 0)
                            {
                                System.Data.DataRow newRow = tDataSet.NewRow();
                                // Branch list is rebuilt the same way, with this person's branch
                                // at index 0.
                                newRow["branchcode"] = ut.haveData("select branchcode from student where studentcode = '" + SqlText(txtEnrollNumber.Text) + "'");
                                newRow["branchname"] = gvDeviceUsers["bea", e.RowIndex].Value.ToString();
                                tDataSet.Rows.InsertAt(newRow, 0);
                                tDataSet.Dispose();
                                this.cbbBranch.BeginUpdate();
                                this.cbbBranch.ValueMember = "branchcode";
                                this.cbbBranch.DisplayMember = "branchname";
                                this.cbbBranch.EndUpdate();
                                this.cbbBranch.DataSource = tDataSet;
                            }
                            // The pic is read by studentcode and kept in base64String, so saving
                            // without picking a new image resends the stored photo.
                            sql = " select pic from Student where studentcode = '" + SqlText(txtEnrollNumber.Text) + "'";
                            DataTable x = new DataTable();
                            x = ut.getTable(sql, 3000, false, false);
                            if (x == null)
                            {
                                pictureBox1.Image = null;
                            }
                            else
                            {
                                base64String = x.Rows[0][0].ToString();
                                // Get image from base64String
                                byte[] bytes = Convert.FromBase64String(x.Rows[0][0].ToString());
                                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes, 0, bytes.Length))
                                {
                                    System.Drawing.Image image = System.Drawing.Image.FromStream(ms, true);
                                    // Display the image in picture box
                                    pictureBox1.Image = image;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Deletes the person with this code from the connected device only; the student row stays.
        /// A code that does not parse as a number is rejected before any call.
        /// </summary>
        private void btndeleteuser_Click(object sender, EventArgs e)
        {
            decimal enroll;
            if (!decimal.TryParse(txtEnrollNumber.Text, out enroll))
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาใส่ข้อมูลรหัส" : "Please enter the ID", "");
                return;
            }
            face.UserDelete("abc123", enroll, ip, "person/delete");
        }

        /// <summary>
        /// Sends the Settings tab values to the connected device and then stores them in
        /// ExportFormat for getset to reload.
        /// </summary>
        private void btnsaveset_Click(object sender, EventArgs e)
        {
            try
            {
               // The warning temperature must parse as a decimal such as 37.5; otherwise the catch
               // shows the parse error and no later call or save happens.
               string jsonx = face.DeviceSetTemp("abc123", Convert.ToDecimal(txtwarn.Text), ip, "setTemperatureParameter");
                // checkBox1 and checkBox2 go to setPneumoniaMode in that order, matching how they
                // are stored as temin and mask.
                face.DeviceTemp_Mask("abc123", checkBox1.Checked, checkBox2.Checked, ip, "setPneumoniaMode");
                // A restart request is sent before the voice and language calls that follow it.
                face.DeviceRestart("abc123", ip, "restartDevice");
                face.DeviceSetVoice("abc123", Convert.ToInt32(textBox11.Text), ip, "device/setVoice");
                // Flags are saved as lower-case text so getset's exact comparison with "true"
                // restores them.
                string xk = "false";
                string yk = "false";
                if(checkBox1.Checked == true)
                {
                    xk = "true";
                }
                if (checkBox2.Checked == true)
                {
                    yk = "true";
                }
                string w = "";
                // Items 0, 1 and 2 map to th_TH, en_US and zh_CN, the inverse of getset; with
                // nothing selected (-1) zh_CN is sent.
                if(comboBox1.SelectedIndex == 0)
                {
                    w = "th_TH";
                }
                else if(comboBox1.SelectedIndex == 1)
                {
                    w = "en_US";
                }
                else
                {
                    w = "zh_CN";
                }

                face.DeviceLanguage("abc123", w, ip, "setLanguage");
                // The update has no WHERE clause, so every ExportFormat row receives these values;
                // vol is stored as typed.
                sql = " update ExportFormat set tem = '" + SqlText(txtwarn.Text) + "',temin = '" + xk + "',mask = '" + yk + "',vol= '" + SqlText(textBox11.Text) + "',lag='" + w + "'";
                ut.Execute(sql, 0);
                MessageBox.Show("บันทุกข้อมูลสำเร็จ");
            }
            catch (Exception ex)
            {

                ut.showMsg(ex.Message, "");
            }
        }

        /// <summary>
        /// Reloads the data of the tab just chosen; tab 3 (Excel import) loads nothing.
        /// </summary>
        private void tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tab.SelectedIndex == 1)
            {
                getdatauser();
            }
            else if (tab.SelectedIndex == 0)
            {
                // Tab 0 re-reads the device list from ip, so it depends on an earlier connect.
                string jsonx2 = face.UserGet("abc123", -1, ip, "person/find");
                if (jsonx2 == "The operation has timed out")
                {
                    return;
                }
                if (jsonx2.Length > 62)
                {
                    System.Data.DataTable oldUser = face.jsonToDataTable(jsonx2);
                    getdataG(oldUser);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("ไม่มีข้อมูลผู้ใช้ในเครื่อง");
                }
            }
            else if(tab.SelectedIndex == 2)
            {
                getset();

            }
        }

        private void button14_Click(object sender, EventArgs e)
        {

        }

        private void button14_Click_1(object sender, EventArgs e)
        {

        }

        private void button15_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the entered student's stored photo and ticks the row, so entering a row also
        /// selects it for upload.
        /// </summary>
        private void gv2_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (gv2.Rows.Count > 0)
                {
                    if (e.RowIndex >= 0)
                    {
                        // The photo is looked up by enrollnumber, the key shown in gv2.
                        sql = " select pic from Student where enrollnumber = '" + SqlText(gv2["enrollnumber", e.RowIndex].Value.ToString()) + "'";
                        DataTable x = new DataTable();
                        x = ut.getTable(sql, 3000, false, false);
                        if (x == null)
                        {
                            pictureBox4.Image = null;
                        }
                        else
                        {
                            // Get image from base64String
                            byte[] bytes = Convert.FromBase64String(x.Rows[0][0].ToString());
                            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes, 0, bytes.Length))
                            {
                                System.Drawing.Image image = System.Drawing.Image.FromStream(ms, true);
                                // Display the image in picture box
                                pictureBox4.Image = image;
                            }
                        }


                        gv2["delflg", e.RowIndex].Value = true;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void picselect_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the strings True or false into every tick cell; readers compare with ToLower() ==
        /// "true", so either casing counts.
        /// </summary>
        private void cbAllType_CheckedChanged(object sender, EventArgs e)
        {
            int i;
            if (cbAllType.Checked == true)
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
        /// Same all-or-none ticking for the machine grid.
        /// </summary>
        private void ckeall_CheckedChanged(object sender, EventArgs e)
        {
            int i;
            if (ckeall.Checked == true)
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

        private void cbAllType_CheckedChanged_1(object sender, EventArgs e)
        {

        }

        private void picselect_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Counts ticked students into con; a tick cell that is null throws on ToString and is not
        /// counted. With at least one ticked, it opens the machine panel and reloads the machine
        /// list.
        /// </summary>
        private void picselect_Click_2(object sender, EventArgs e)
        {
            con = 0;

            foreach (DataGridViewRow dr in gv2.Rows)
            {
                try
                {
                    if (dr.Cells["delflg"].Value.ToString().ToLower() == "true")
                    {
                        con = con + 1;
                    }
                }
                catch (Exception ex)
                {

                }
            }
            if (con == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกกล้องอย่างน้อยหนึ่งเครื่องที่ต้องการจะอัพโหลดข้อมูลผู้ใช้" : "Please select at least one Time Attendace Machine you want to Management", "");
                gv2.Focus(); return;

            }
            pnselectm.Visible = true;
            getEmp();
        }

        /// <summary>
        /// Flips a machine tick on click: a cell reading True becomes 0 and anything else 1, which
        /// the bit column holds as false or true.
        /// </summary>
        private void gvMachine_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (gvMachine.Columns[e.ColumnIndex].Name == "delflg")
                {
                    gvMachine["delflg", e.RowIndex].Value = gvMachine["delflg", e.RowIndex].Value.ToString() == "True" ? 0 : 1;
                }
            }
        }

        /// <summary>
        /// Sends every ticked student, with stored name and photo, to every ticked machine and logs
        /// each send in listBox.
        /// </summary>
        private void picup_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            System.Threading.Thread td = new System.Threading.Thread(new System.Threading.ThreadStart(Splash));
            System.Threading.Thread.Sleep(1000);
            td.Start();
            lvload.Visible = true;
            listBox.Visible = true;
            labelse.Visible = true;
            labelfull.Visible = true;
            label9.Visible = true;
            labelcon.Visible = true;
            conreal = 0;
            // labelfull shows the ticked-student count from the last picselect_Click_2, labelcon
            // the running count.
            labelfull.Text = Convert.ToInt32(con).ToString();
            labelcon.Text = Convert.ToInt32(conreal).ToString();
            listBox.Items.Clear();
            listBox.Items.Add("---------------------------");
            if (ut.Language == "th")
            {
                listBox.Items.Add("ลำดับ.    เลขที่พนง.    เครื่อง   ประเภทข้อมูล  ");
            }
            else
            {
                listBox.Items.Add("No.  Enroll#   mac        Type ");
            }
            listBox.Items.Add("---------------------------");

            if (gvMachine.Rows.Count == 0)
            {
                FrmScatch.Stop(td);
                return;
            }
            // First pass only checks that at least one machine is ticked.
            int checkval = 0;
            foreach (DataGridViewRow r1 in gvMachine.Rows)
            {
                try
                {
                    if (r1.Cells["delflg"].Value.ToString().ToLower() == "true")
                    {
                        checkval = 1; break;
                    }

                }
                catch (Exception ex)
                {

                }
            }
            if (checkval == 0)
            {
                FrmScatch.Stop(td);
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกกล้องอย่างน้อยหนึ่งเครื่องที่ต้องการจะอัพโหลดข้อมูลผู้ใช้" : "Please select at least one Time Attendace Machine you want to Management", "");
                gvMachine.Focus(); return;
            }
            int i = 0, sendnow = 0;

            int checkfirstrun = 0;

            // Each ticked machine visits every gv2 row; the photo query runs for every row, but
            // only ticked students are sent.
            foreach (DataGridViewRow dr in gvMachine.Rows)
            {
                string machineno = dr.Cells["machineno"].Value.ToString();
                if (dr.Cells["delflg"].Value.ToString().ToLower() == "true")
                {
                    conreal = 0;
                    foreach (DataGridViewRow dr1 in gv2.Rows)
                    {
                        string enrollnumber = dr1.Cells["enrollnumber"].Value.ToString();

                        sql = "select pic from Student where enrollnumber = '" + SqlText(enrollnumber) + "'";

                        DataTable dtpict = new DataTable();
                        dtpict = ut.getTable(sql, 3000, false, false);
                        try
                        {
                            if (dr1.Cells["delflg"].Value.ToString().ToLower() == "true")
                            {
                                string ipn = "http://" + dr.Cells["ip"].Value.ToString() + ":" + ut.haveData("select isnull(port,'8090') from Machine where machineno = " + machineno) + "/";
                                string jsonx1 = face.UserAdd("abc123", dr1.Cells["enrollnumber"].Value.ToString(), 0.ToString(), dr1.Cells["studentname"].Value.ToString(), 0, ipn, "person/create");
                                // The stored Base64 pic is sent as the face; a student with no
                                // Student row makes Rows[0] throw, and the catch skips that
                                // student.
                                string jsonx23 = face.FaceAdd("abc123", dr1.Cells["enrollnumber"].Value.ToString(), dr1.Cells["enrollnumber"].Value.ToString().Trim(), dtpict.Rows[0][0].ToString(), ipn, "face/create");
                                string jsonx31 = face.createPasstime("abc123", dr1.Cells["enrollnumber"].Value.ToString(), ipn , "person/createPasstime");

                                // conreal restarts at 0 for each machine, so labelcon shows the
                                // count for the machine being filled; each line is logged as
                                // success without reading the replies.
                                conreal = conreal + 1;
                                listBox.Items.Add(conreal + ":     " + dr1.Cells["enrollnumber"].Value.ToString() + "      : " + machineno + "    :     สำเร็จ");
                                listBox.TopIndex = listBox.Items.Count - 1;
                                labelcon.Text = conreal.ToString();
                            }

                            lvload.Visible = false;
                        }
                        catch (Exception ex)
                        {

                        }

                    }

                }

            }

            FrmScatch.Stop(td);
            ut.showMsg2(ut.Language == "th" ? "ทำการดาวโหลดผู้ใช้สำเร็จ" : "Download user Success.", "");

            listBox.Items.Add("-------------------------------");
            listBox.TopIndex = listBox.Items.Count - 1;
            listBox.Items.Add("ดาวโหลดข้อมูลสำเร็จ");
            // Sets ut.processing to false once all machines have been visited.
            ut.processing = false;

        }

        /// <summary>
        /// Sends person/delete with id -1, the same id used for listing, to the connected device;
        /// the student table is not touched.
        /// </summary>
        private void button5_Click_1(object sender, EventArgs e)
        {
            face.UserDelete("abc123", -1, ip, "person/delete");
            MessageBox.Show("ลบพนักงานทั้งหมดสำเร็จ");
        }

        /// <summary>
        /// Passes the value from face.GetGMTInMS as the time argument of deleteRecordsByUnixTime on
        /// the connected device.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            Int64 cv = face.GetGMTInMS();
            string jsonx7 = face.DeviceLogDelete("abc123", cv, ip, "deleteRecordsByUnixTime");
            MessageBox.Show("ลบ LOG ทั้งหมดสำเร็จ");
        }

        /// <summary>
        /// Sets the connected device's clock to the PC's current time.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            string jsonx13 = face.DeviceSetTime("abc123", System.DateTime.Now, ip , "setTime");
            MessageBox.Show("ตั้งเวลาสำเร็จ");
        }

        private void button16_Click(object sender, EventArgs e)
        {
            string jsonx16 = face.DeviceOpenDoor("abc123", ip , "device/openDoorControl");
        }

        private void button17_Click(object sender, EventArgs e)
        {
            string jsonx11 = face.DeviceRestart("abc123", ip , "restartDevice");
            MessageBox.Show("กำลัง restart เครื่อง");
        }

        /// <summary>
        /// Unlocks the editor without clearing it, so the person loaded by gvDeviceUsers_RowEnter
        /// can be changed and saved with btnok_Click.
        /// </summary>
        private void edituser_Click_1(object sender, EventArgs e)
        {
            txtEnrollNumber.Enabled = true;
            txtName.Enabled = true;
            cbbBranch.Enabled = true;
            cbbLevel.Enabled = true;
            importimag.Enabled = true;
            btncancel.Enabled = true;
            btnok.Enabled = true;
            vs.Enabled = true;
            cbbShift.Enabled = true;
            txtcard.Enabled = true;
        }

        private void btnExcelCancel_Click(object sender, EventArgs e)
        {

        }

        private void btnImpExcelUpdate_Click(object sender, EventArgs e)
        {

        }

        private void btn1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Imports people from rows of an Excel sheet, sending each to the connected device with
        /// its photo file and then inserting or updating the student row.
        /// </summary>
        private void btnImpExcelUpdate_Click_1(object sender, EventArgs e)
        {
            try
            {
                string sFileName;
                sFileName = txtFileName.Text;
                string row1 = txtStartRow.Text.Trim();
                string row2 = txtEndRow.Text.Trim();
                int row3 = 0;
                int row4 = 0;

                if (sFileName.Length == 0)
                {
                    ut.showMsg2("กรุณาระบุตำแหน่งของไฟล์ Excel ...", "");
                    btn1.Focus();
                    return;
                }
                if (row1.Length == 0)
                {
                    ut.showMsg2("กรุณาระบุลำดับของแถวที่เป็นตำแหน่งเริ่มต้นของข้อมูลในไฟล์ Excel", "");
                    txtStartRow.Focus();
                    return;
                }
                if (row2.Length == 0)
                {
                    ut.showMsg2("กรุณาระบุลำดับของแถวที่เป็นตำแหน่งสิ้นสุดของข้อมูลในไฟล์ Excel", "");
                    txtEndRow.Focus();
                    return;
                }
                if (!int.TryParse(row1,out row3))
                {
                    ut.showMsg2("กรุณาระบุลำดับของแถวที่เป็นตำแหน่งเริ่มต้นของข้อมูลในไฟล์ Excel ให้ถูกต้อง", "");
                    txtStartRow.Focus();
                    return;
                }
                if (!int.TryParse(row2, out row4))
                {
                    ut.showMsg2("กรุณาระบุลำดับของแถวที่เป็นตำแหน่งสิ้นสุดของข้อมูลในไฟล์ Excel ให้ถูกต้อง", "");
                    txtEndRow.Focus();
                    return;
                }
                lbStatusDetail.Text = "โปรดรอสักครู่...";
                Excel.Application oXL = new Excel.Application();
                // The workbook opens read-only; only the used range of the first worksheet is
                // read.
                Excel.Workbook oWB = oXL.Workbooks.Open(sFileName, 0, true, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                Excel.Worksheet sheet = (Excel.Worksheet)oWB.Worksheets[1];
                Excel.Range range = sheet.UsedRange;

                string sSno = "";
                string sEcode = "";
                string sFname = "";
                string tempPicFileName = "";
                string sBioFace = "";
                int fn = 0;
                // Start and end rows are inclusive, so rows 2 to 11 are 10 rows.
                for (int rc = (row3); rc <= (row4); rc++)
                {
                    try
                    {
                        fn = fn + 1;
                        // Progress is the integer percent of rows visited: after the 3rd of 10
                        // rows it shows 30 %.
                        lbStatusDetail.Text = (fn * 100 / ((row4 - row3) + 1)).ToString() + " %";
                        Application.DoEvents();
                        // Column 1 holds the code and column 2 the name; an empty column-1 cell
                        // converts to an empty string and the row is skipped.
                        sSno = Convert.ToString((range.Cells[rc, 1]).Value);
                        if (sSno.Length == 0)
                        {
                            continue;
                        }
                        sEcode = Convert.ToString((range.Cells[rc, 1]).Value);
                        sFname = Convert.ToString((range.Cells[rc, 2]).Value);

                        // The photo must be at <folder>\<code>.jpg; a missing file throws, and the
                        // outer catch drops that row silently before anything is sent.
                        tempPicFileName = textBox1.Text + "\\" + sEcode + ".jpg";
                        using (System.Drawing.Image image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(tempPicFileName))))
                        {
                            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                            {
                                image.Save(ms, image.RawFormat);
                                byte[] imageBytes = ms.ToArray();
                                sBioFace = Convert.ToBase64String(imageBytes);
                            }
                        }

                        // Every row goes to the single connected device at ip, in the same
                        // three-call order as btnok_Click.
                        string jsonx1 = face.UserAdd("abc123", sEcode, 0.ToString(), sFname, 0, ip, "person/create");
                        string jsonx23 = face.FaceAdd("abc123", sEcode, sEcode.Trim(), sBioFace, ip, "face/create");
                        string jsonx31 = face.createPasstime("abc123", sEcode, ip, "person/createPasstime");
                        try
                        {
                            // Same reply check as btnok_Click: a false puts the row in listBox1
                            // and removes the person from the device again.
                            if (jsonx23.Substring(59, 5) == "false")
                            {
                                listBox1.Items.Add("รหัส:     " + sEcode + "      ชื่่อ: " + sFname + "    :     ไม่สำเร็จ");
                                string xz = face.UserDelete("abc123", Convert.ToDecimal(sEcode.Trim()), ip, "person/delete");
                            }
                            else
                            {
                                sql = "select enrollnumber from student where enrollnumber='" + SqlText(sEcode) + "'";
                                if (ut.haveData(sql).Length == 0)
                                {
                                    // Only new codes are listed in listBox2; existing codes are
                                    // updated without a list entry.
                                    listBox2.Items.Add("รหัส:     " + sEcode + "      ชื่่อ: " + sFname + "    :     สำเร็จ");
                                    listBox2.TopIndex = listBox2.Items.Count - 1;
                                    sql = "insert into student (studentcode,enrollnumber,studentname,studentnamee,branchcode,levelcode,address1,address2,province,idcard,passport,carlicence,motorlicence,pic) values (";
                                    sql = sql + "N'" + SqlText(sEcode) + "','" + SqlText(sEcode) + "',N'" + SqlText(sFname) + "',N'" + SqlText(sFname) + "',N'',N'',N'',N'',N'',N'',N'',N'',N'','" + sBioFace + "'";
                                    sql += ")";
                                    ut.Execute(sql, 0);
                                }
                                else
                                {
                                    // Updates set both names from column 2 and blank the address
                                    // and document fields; branch, level and pic keep their
                                    // values.
                                    sql = "update student set ";
                                    sql += "studentname = N'" + SqlText(sFname) + "',";
                                    sql += "studentnamee = N'" + SqlText(sFname) + "',";
                                    sql += "branchcode = branchcode,";
                                    sql += "levelcode = levelcode,";
                                    sql += "address1 = N'',";
                                    sql += "address2 = N'',";
                                    sql += "province = N'',";
                                    sql += "idcard = N'',";
                                    sql += "passport = N'',";
                                    sql += "carlicence = N'',";
                                    sql += "motorlicence = N''";
                                    sql += " where enrollnumber = '" + SqlText(sEcode) + "'";
                                    ut.Execute(sql, 0);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // When the reply check throws, for example on a short reply, the row
                            // is saved just as on success.
                            sql = "select enrollnumber from student where enrollnumber='" + SqlText(sEcode) + "'";
                            if (ut.haveData(sql).Length == 0)
                            {
                                listBox2.Items.Add("รหัส:     " + sEcode + "      ชื่่อ: " + sFname + "    :     สำเร็จ");
                                listBox2.TopIndex = listBox2.Items.Count - 1;
                                sql = "insert into student (studentcode,enrollnumber,studentname,studentnamee,branchcode,levelcode,address1,address2,province,idcard,passport,carlicence,motorlicence,pic) values (";
                                sql = sql + "N'" + SqlText(sEcode) + "','" + SqlText(sEcode) + "',N'" + SqlText(sFname) + "',N'" + SqlText(sFname) + "',N'',N'',N'',N'',N'',N'',N'',N'',N'','" + sBioFace + "'";
                                sql += ")";
                                ut.Execute(sql, 0);
                            }
                            else
                            {
                                sql = "update student set ";
                                sql += "studentname = N'" + SqlText(sFname) + "',";
                                sql += "studentnamee = N'" + SqlText(sFname) + "',";
                                sql += "branchcode = branchcode,";
                                sql += "levelcode = levelcode,";
                                sql += "address1 = N'',";
                                sql += "address2 = N'',";
                                sql += "province = N'',";
                                sql += "idcard = N'',";
                                sql += "passport = N'',";
                                sql += "carlicence = N'',";
                                sql += "motorlicence = N''";
                                sql += " where enrollnumber = '" + SqlText(sEcode) + "'";
                                ut.Execute(sql, 0);
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Chosen file path goes to txtFileName, which btnImpExcelUpdate_Click_1 requires to be
        /// non-empty.
        /// </summary>
        private void btn1_Click_1(object sender, EventArgs e)
        {
            if (openFileDl.ShowDialog() == DialogResult.OK)
                txtFileName.Text = openFileDl.FileName.ToString();
        }

        /// <summary>
        /// Chosen folder goes to textBox1, the folder the import looks in for &lt;code&gt;.jpg
        /// photos.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (folderDialog.ShowDialog() == DialogResult.OK)
                textBox1.Text = folderDialog.SelectedPath.ToString();
        }

        /// <summary>
        /// Reloads the Settings tab values from ExportFormat.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            getset();
        }

        /// <summary>
        /// Finds a face in the image file with a Haar cascade, crops from just above it downwards,
        /// and saves the crop as cut.jpg on the desktop; any failure starts an external cropping
        /// program instead.
        /// </summary>
        public void cutimage(string img)
        {
            try
            {
                int X1 = 0;
                int Y1 = 0;
                int X2 = 0;
                int Y2 = 0;
                int iImageWidth = 0;
                int iImageHeigth = 0;

                Image<Bgr, byte> img2 = new Image<Bgr, byte>(img);
                iImageWidth = img2.Width;
                iImageHeigth = img2.Height;
                Image<Gray, byte> gray = img2.Convert<Gray, byte>();

                System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();

                // The gray copy's histogram is equalised before detection.
                gray._EqualizeHist();

                // The cascade file is loaded from the working directory on every call.
                HaarCascade haar = new HaarCascade("haarcascade_frontalface_alt_tree.xml");

                // Scale step 1.1, at least 10 neighbouring hits, Canny pruning, and faces no
                // smaller than 20×20.
                MCvAvgComp[][] facesDetected = gray.DetectHaarCascade(

                haar,

                 1.1,

               10,
               Emgu.CV.CvEnum.HAAR_DETECTION_TYPE.DO_CANNY_PRUNING,

               new System.Drawing.Size(20, 20));

                // With several faces the last one found sets the crop; the ROI is set and cleared
                // again, leaving gray whole, and the full colour image is saved as test.jpg on
                // each hit.
                foreach (MCvAvgComp f in facesDetected[0])
                {
                    gray.ROI = f.rect;

                    gray.ROI = System.Drawing.Rectangle.Empty;
                    X1 = f.rect.X;
                    Y1 = f.rect.Y;
                    X2 = f.rect.Width;
                    Y2 = f.rect.Height;
                    img2.Save(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\test.jpg");
                }
                watch.Stop();

                // test.jpg is read back and its stream closed at once; with no face found this is
                // whatever test.jpg already exists, and a missing file throws.
                System.IO.FileStream FS = new System.IO.FileStream(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\test.jpg", System.IO.FileMode.Open);
                System.Drawing.Image imparea = System.Drawing.Image.FromStream(FS);
                FS.Close();

                Bitmap bmpImage;
                using (Bitmap pic = new Bitmap(imparea))
                {
                    // Height is stretched downwards: a face 120 high in a 640-high image gives
                    // 120+350=470<640, so height 420; if only Y2+50 fits, 50 is added; otherwise
                    // it stays.
                    if ((Y2 + 350) < iImageHeigth)
                    {
                        Y2 = Y2 + 300;
                    }
                    else if ((Y2 + 50) < iImageHeigth)
                    {
                        Y2 = Y2 + 50;
                    }

                    try
                    {
                        // The crop starts 40 pixels above the face; face (100,150) with width 120
                        // and height 420 gives (100,110,120,420).
                        crop = new Rectangle(X1, Y1 - 40, X2, Y2);
                    }
                    catch (Exception ex)
                    {
                        crop = new Rectangle(X1, Y1, X2, Y2);

                    }

                    // A crop reaching outside the bitmap makes Clone throw, which lands in the
                    // outer catch.
                    bmpImage = pic.Clone(crop, pic.PixelFormat);
                }

                // The crop replaces cut.jpg on the desktop, the same file importimag_Click writes.
                bmpImage.Save(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\cut.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                bmpImage.Dispose();

            }
            catch (Exception ex)
            {
                // On any failure, DetectFaceAndCrop.exe in the face subfolder of the start-up
                // folder is started; the method does not wait for it.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\face\\DetectFaceAndCrop.exe");
            }
        }
    }
}
