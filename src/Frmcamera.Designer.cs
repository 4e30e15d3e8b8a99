namespace TorveLix
{
    partial class Frmcamera
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frmcamera));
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
            // 
            // pnSave
            // 
            this.pnSave.Controls.Add(this.btnCancel);
            this.pnSave.Controls.Add(this.btnSave);
            this.pnSave.Location = new System.Drawing.Point(122, 174);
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
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // txtPort
            // 
            this.txtPort.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtPort.Location = new System.Drawing.Point(385, 98);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(52, 21);
            this.txtPort.TabIndex = 9;
            this.txtPort.Text = "5005";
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
            // Frmcamera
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
            this.Name = "Frmcamera";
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

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnUnSelAll;
        private System.Windows.Forms.Button btnSelAll;
        private System.Windows.Forms.Label lbHeader;
        private System.Windows.Forms.CheckedListBox clb;
        private System.Windows.Forms.Panel pnDataInsert;
        private System.Windows.Forms.ListBox lBox;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtSeachDownLoad;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button btnSearch1;
        private System.Windows.Forms.ListBox lBoxError;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btnDownloadEnrollinfo;
        private System.Windows.Forms.Button btnGetEnrollinfo;
        private System.Windows.Forms.Button btnDownLoadEnrollName;
        private System.Windows.Forms.Button btnDownloadRecord;
        private System.Windows.Forms.Button btnGetRecordInfo;
        private System.Windows.Forms.Button btnDownloadAllRecord;
        private System.Windows.Forms.Panel pnEdit;
        private System.Windows.Forms.Panel pnSave;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbbModel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Panel pnFunction;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridView gv;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pnTab;
        private System.Windows.Forms.TabControl tabAdd;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label sumuser;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Button deleteall;
        private System.Windows.Forms.Panel paneladd;
        private System.Windows.Forms.Button X;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnOpenFolder;
        private System.Windows.Forms.TextBox txtnameuser;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btnBrowsePicture;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox txtEnrollNumber;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btmaddu;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnedi;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btndelete;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel pnselectm;
        private System.Windows.Forms.Label labelfull;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelcon;
        private System.Windows.Forms.Label labelse;
        private System.Windows.Forms.DataGridView gvse;
        private System.Windows.Forms.Button Upload;
        private System.Windows.Forms.CheckBox ckeall;
        private System.Windows.Forms.Button exit_pn;
        private System.Windows.Forms.DataGridView gvMachine;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.DataGridView gv2;
        private System.Windows.Forms.CheckBox cbAllType;
        private System.Windows.Forms.TextBox txtSearch2;
        private System.Windows.Forms.Button btnSearch2;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label10;
    }
}
