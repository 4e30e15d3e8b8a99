namespace TorveLix
{
    partial class AddUser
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddUser));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tab = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.paneladd = new System.Windows.Forms.Panel();
            this.piccancle = new System.Windows.Forms.PictureBox();
            this.picsave = new System.Windows.Forms.PictureBox();
            this.picim = new System.Windows.Forms.PictureBox();
            this.X = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOpenFolder = new System.Windows.Forms.Button();
            this.txtnameuser = new System.Windows.Forms.TextBox();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtEnrollNumber = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.checkall = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.picdelete = new System.Windows.Forms.PictureBox();
            this.picedit = new System.Windows.Forms.PictureBox();
            this.picadd = new System.Windows.Forms.PictureBox();
            this.gvDeviceUsers = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.btnBrowsePicture = new System.Windows.Forms.Button();
            this.btnconnect = new System.Windows.Forms.Button();
            this.picrestore = new System.Windows.Forms.PictureBox();
            this.btmaddu = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnedi = new System.Windows.Forms.Button();
            this.txtse = new System.Windows.Forms.TextBox();
            this.btndelete = new System.Windows.Forms.Button();
            this.deleteall = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnrestart = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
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
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.button5 = new System.Windows.Forms.Button();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listdownload = new System.Windows.Forms.ListBox();
            this.picrestart = new System.Windows.Forms.PictureBox();
            this.picconnect = new System.Windows.Forms.PictureBox();
            this.picdownload = new System.Windows.Forms.PictureBox();
            this.lbIP = new System.Windows.Forms.Label();
            this.combom = new System.Windows.Forms.ComboBox();
            this.lbconnect = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.sumuser = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tab.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.paneladd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.piccancle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picsave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picim)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picdelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picedit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picadd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeviceUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picrestore)).BeginInit();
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
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picrestart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picconnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picdownload)).BeginInit();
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
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1066, 1223);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "เพิ่มผู้ใช้";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.groupBox4.Controls.Add(this.tab);
            this.groupBox4.Location = new System.Drawing.Point(175, 9);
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
            this.tab.Controls.Add(this.tabPage3);
            this.tab.Controls.Add(this.tabPage1);
            this.tab.Controls.Add(this.tabPage2);
            this.tab.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tab.HotTrack = true;
            this.tab.Location = new System.Drawing.Point(3, 16);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(883, 887);
            this.tab.TabIndex = 32;
            this.tab.TabStop = false;
            this.tab.SelectedIndexChanged += new System.EventHandler(this.tabAdd_SelectedIndexChanged);
            this.tab.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabAdd_Selecting);
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(875, 858);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "เชื่อมต่อ";
            this.tabPage3.UseVisualStyleBackColor = true;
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
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Location = new System.Drawing.Point(6, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(716, 978);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "รายละเอียดผู้ใช้";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.paneladd);
            this.groupBox3.Controls.Add(this.groupBox9);
            this.groupBox3.Controls.Add(this.checkall);
            this.groupBox3.Controls.Add(this.pictureBox2);
            this.groupBox3.Controls.Add(this.picdelete);
            this.groupBox3.Controls.Add(this.picedit);
            this.groupBox3.Controls.Add(this.picadd);
            this.groupBox3.Controls.Add(this.gvDeviceUsers);
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.btnBrowsePicture);
            this.groupBox3.Controls.Add(this.btnconnect);
            this.groupBox3.Controls.Add(this.picrestore);
            this.groupBox3.Controls.Add(this.btmaddu);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.btnedi);
            this.groupBox3.Controls.Add(this.txtse);
            this.groupBox3.Controls.Add(this.btndelete);
            this.groupBox3.Controls.Add(this.deleteall);
            this.groupBox3.Controls.Add(this.button3);
            this.groupBox3.Controls.Add(this.button2);
            this.groupBox3.Controls.Add(this.btnrestart);
            this.groupBox3.Controls.Add(this.button4);
            this.groupBox3.Location = new System.Drawing.Point(6, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(689, 562);
            this.groupBox3.TabIndex = 28;
            this.groupBox3.TabStop = false;
            // 
            // paneladd
            // 
            this.paneladd.AutoScroll = true;
            this.paneladd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.paneladd.Controls.Add(this.piccancle);
            this.paneladd.Controls.Add(this.picsave);
            this.paneladd.Controls.Add(this.picim);
            this.paneladd.Controls.Add(this.X);
            this.paneladd.Controls.Add(this.label7);
            this.paneladd.Controls.Add(this.groupBox5);
            this.paneladd.Controls.Add(this.btnOpenFolder);
            this.paneladd.Controls.Add(this.txtnameuser);
            this.paneladd.Controls.Add(this.txtFolder);
            this.paneladd.Controls.Add(this.label29);
            this.paneladd.Controls.Add(this.txtEnrollNumber);
            this.paneladd.Controls.Add(this.label22);
            this.paneladd.Location = new System.Drawing.Point(19, 85);
            this.paneladd.Name = "paneladd";
            this.paneladd.Size = new System.Drawing.Size(529, 255);
            this.paneladd.TabIndex = 18;
            // 
            // piccancle
            // 
            this.piccancle.BackgroundImage = global::TorveLix.Properties.Resources.btscancle;
            this.piccancle.Location = new System.Drawing.Point(335, 132);
            this.piccancle.Name = "piccancle";
            this.piccancle.Size = new System.Drawing.Size(106, 43);
            this.piccancle.TabIndex = 23;
            this.piccancle.TabStop = false;
            this.piccancle.Click += new System.EventHandler(this.button2_Click);
            // 
            // picsave
            // 
            this.picsave.BackgroundImage = global::TorveLix.Properties.Resources.btsave;
            this.picsave.Location = new System.Drawing.Point(223, 132);
            this.picsave.Name = "picsave";
            this.picsave.Size = new System.Drawing.Size(106, 43);
            this.picsave.TabIndex = 22;
            this.picsave.TabStop = false;
            this.picsave.Click += new System.EventHandler(this.button3_Click);
            // 
            // picim
            // 
            this.picim.BackgroundImage = global::TorveLix.Properties.Resources.btpi1;
            this.picim.Location = new System.Drawing.Point(38, 207);
            this.picim.Name = "picim";
            this.picim.Size = new System.Drawing.Size(113, 43);
            this.picim.TabIndex = 21;
            this.picim.TabStop = false;
            this.picim.Click += new System.EventHandler(this.btnBrowsePicture_Click);
            // 
            // X
            // 
            this.X.AccessibleDescription = "X";
            this.X.AccessibleName = "X";
            this.X.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.X.Cursor = System.Windows.Forms.Cursors.Hand;
            this.X.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.X.ForeColor = System.Drawing.Color.White;
            this.X.Location = new System.Drawing.Point(494, 3);
            this.X.Name = "X";
            this.X.Size = new System.Drawing.Size(30, 30);
            this.X.TabIndex = 2;
            this.X.TabStop = false;
            this.X.Text = "X";
            this.X.UseVisualStyleBackColor = false;
            this.X.Click += new System.EventHandler(this.X_Click);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label7.Location = new System.Drawing.Point(220, 220);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 20);
            this.label7.TabIndex = 19;
            this.label7.Text = "โฟร์เดอร์เก็บรูป";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.pictureBox1);
            this.groupBox5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.groupBox5.Location = new System.Drawing.Point(12, 12);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(158, 188);
            this.groupBox5.TabIndex = 19;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "รูปถ่าย";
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
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnOpenFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenFolder.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOpenFolder.Location = new System.Drawing.Point(477, 219);
            this.btnOpenFolder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new System.Drawing.Size(40, 24);
            this.btnOpenFolder.TabIndex = 20;
            this.btnOpenFolder.TabStop = false;
            this.btnOpenFolder.Text = "...";
            this.btnOpenFolder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOpenFolder.UseVisualStyleBackColor = false;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // txtnameuser
            // 
            this.txtnameuser.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtnameuser.Location = new System.Drawing.Point(315, 95);
            this.txtnameuser.Name = "txtnameuser";
            this.txtnameuser.Size = new System.Drawing.Size(156, 20);
            this.txtnameuser.TabIndex = 2;
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(300, 220);
            this.txtFolder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new System.Drawing.Size(171, 21);
            this.txtFolder.TabIndex = 19;
            this.txtFolder.TabStop = false;
            this.txtFolder.Tag = "";
            // 
            // label29
            // 
            this.label29.AccessibleDescription = "ชื่อพนักงานในกล้อง :";
            this.label29.AccessibleName = "Name :";
            this.label29.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label29.Location = new System.Drawing.Point(199, 94);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(110, 20);
            this.label29.TabIndex = 2;
            this.label29.Text = "ชื่อพนักงานในกล้อง :";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.label22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label22.Location = new System.Drawing.Point(176, 65);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(133, 17);
            this.label22.TabIndex = 8;
            this.label22.Text = "เลขที่ในเครื่องบันทึก :";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.pictureBox3);
            this.groupBox9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.groupBox9.Location = new System.Drawing.Point(512, 52);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(158, 188);
            this.groupBox9.TabIndex = 20;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "รูปถ่าย";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Location = new System.Drawing.Point(6, 21);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(146, 161);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 17;
            this.pictureBox3.TabStop = false;
            // 
            // checkall
            // 
            this.checkall.AutoSize = true;
            this.checkall.Location = new System.Drawing.Point(619, 26);
            this.checkall.Name = "checkall";
            this.checkall.Size = new System.Drawing.Size(63, 17);
            this.checkall.TabIndex = 38;
            this.checkall.Text = "ทั้งหมด";
            this.checkall.UseVisualStyleBackColor = true;
            this.checkall.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::TorveLix.Properties.Resources.alldelete;
            this.pictureBox2.Location = new System.Drawing.Point(518, 306);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(110, 41);
            this.pictureBox2.TabIndex = 32;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.deleteall_Click_1);
            // 
            // picdelete
            // 
            this.picdelete.BackgroundImage = global::TorveLix.Properties.Resources.ลบ;
            this.picdelete.Location = new System.Drawing.Point(518, 259);
            this.picdelete.Name = "picdelete";
            this.picdelete.Size = new System.Drawing.Size(85, 41);
            this.picdelete.TabIndex = 31;
            this.picdelete.TabStop = false;
            this.picdelete.Click += new System.EventHandler(this.btndelete_Click);
            // 
            // picedit
            // 
            this.picedit.BackgroundImage = global::TorveLix.Properties.Resources.แก้ไข;
            this.picedit.Location = new System.Drawing.Point(487, 5);
            this.picedit.Name = "picedit";
            this.picedit.Size = new System.Drawing.Size(85, 41);
            this.picedit.TabIndex = 30;
            this.picedit.TabStop = false;
            this.picedit.Click += new System.EventHandler(this.btnedi_Click_1);
            // 
            // picadd
            // 
            this.picadd.BackgroundImage = global::TorveLix.Properties.Resources.เพิ่ม;
            this.picadd.Location = new System.Drawing.Point(388, 4);
            this.picadd.Name = "picadd";
            this.picadd.Size = new System.Drawing.Size(83, 40);
            this.picadd.TabIndex = 29;
            this.picadd.TabStop = false;
            this.picadd.Click += new System.EventHandler(this.btmaddu_Click);
            // 
            // gvDeviceUsers
            // 
            this.gvDeviceUsers.AllowUserToAddRows = false;
            this.gvDeviceUsers.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.gvDeviceUsers.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gvDeviceUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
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
            this.gvDeviceUsers.Size = new System.Drawing.Size(450, 475);
            this.gvDeviceUsers.TabIndex = 21;
            this.gvDeviceUsers.TabStop = false;
            this.gvDeviceUsers.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter_1);
            this.gvDeviceUsers.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView1_RowsAdded_1);
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Location = new System.Drawing.Point(330, 15);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 20);
            this.button1.TabIndex = 27;
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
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
            this.btnBrowsePicture.Click += new System.EventHandler(this.btnBrowsePicture_Click);
            // 
            // btnconnect
            // 
            this.btnconnect.BackgroundImage = global::TorveLix.Properties.Resources.connect;
            this.btnconnect.Location = new System.Drawing.Point(295, 367);
            this.btnconnect.Name = "btnconnect";
            this.btnconnect.Size = new System.Drawing.Size(106, 46);
            this.btnconnect.TabIndex = 29;
            this.btnconnect.UseVisualStyleBackColor = true;
            this.btnconnect.Click += new System.EventHandler(this.btnconnect_Click);
            // 
            // picrestore
            // 
            this.picrestore.BackgroundImage = global::TorveLix.Properties.Resources.Restore;
            this.picrestore.Location = new System.Drawing.Point(518, 355);
            this.picrestore.Name = "picrestore";
            this.picrestore.Size = new System.Drawing.Size(106, 40);
            this.picrestore.TabIndex = 37;
            this.picrestore.TabStop = false;
            this.picrestore.Click += new System.EventHandler(this.button4_Click);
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
            this.btmaddu.Click += new System.EventHandler(this.btmaddu_Click_1);
            // 
            // label8
            // 
            this.label8.AccessibleDescription = "ค้นหาคำ :";
            this.label8.AccessibleName = "Search :";
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label8.Location = new System.Drawing.Point(131, 17);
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
            this.btnedi.Click += new System.EventHandler(this.btnedi_Click_1);
            // 
            // txtse
            // 
            this.txtse.Location = new System.Drawing.Point(197, 15);
            this.txtse.Name = "txtse";
            this.txtse.Size = new System.Drawing.Size(133, 21);
            this.txtse.TabIndex = 25;
            this.txtse.TabStop = false;
            this.txtse.TextChanged += new System.EventHandler(this.txtse_TextChanged);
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
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click_1);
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
            this.deleteall.Click += new System.EventHandler(this.deleteall_Click_1);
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
            this.button3.Click += new System.EventHandler(this.button3_Click);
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
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnrestart
            // 
            this.btnrestart.Location = new System.Drawing.Point(518, 401);
            this.btnrestart.Name = "btnrestart";
            this.btnrestart.Size = new System.Drawing.Size(89, 34);
            this.btnrestart.TabIndex = 33;
            this.btnrestart.Text = "Restart";
            this.btnrestart.UseVisualStyleBackColor = true;
            this.btnrestart.Visible = false;
            this.btnrestart.Click += new System.EventHandler(this.btnre_Click);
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
            this.button4.Click += new System.EventHandler(this.button4_Click);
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
            this.pnselectm.Location = new System.Drawing.Point(22, 0);
            this.pnselectm.Name = "pnselectm";
            this.pnselectm.Size = new System.Drawing.Size(847, 450);
            this.pnselectm.TabIndex = 18;
            this.pnselectm.Visible = false;
            this.pnselectm.Paint += new System.Windows.Forms.PaintEventHandler(this.pnselectm_Paint);
            // 
            // listBox
            // 
            this.listBox.FormattingEnabled = true;
            this.listBox.Location = new System.Drawing.Point(533, 110);
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(217, 290);
            this.listBox.TabIndex = 37;
            this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            // 
            // picup
            // 
            this.picup.BackgroundImage = global::TorveLix.Properties.Resources.up;
            this.picup.Location = new System.Drawing.Point(535, 23);
            this.picup.Name = "picup";
            this.picup.Size = new System.Drawing.Size(104, 40);
            this.picup.TabIndex = 30;
            this.picup.TabStop = false;
            this.picup.Click += new System.EventHandler(this.Upload_Click);
            // 
            // labelfull
            // 
            this.labelfull.AutoSize = true;
            this.labelfull.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelfull.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelfull.Location = new System.Drawing.Point(665, 83);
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
            this.groupBox6.Size = new System.Drawing.Size(499, 434);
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
            this.label35.Size = new System.Drawing.Size(175, 30);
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
            this.gvMachine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gvMachine.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvMachine.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gvMachine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvMachine.Location = new System.Drawing.Point(4, 58);
            this.gvMachine.Name = "gvMachine";
            this.gvMachine.ReadOnly = true;
            this.gvMachine.RowHeadersWidth = 25;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMachine.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gvMachine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMachine.Size = new System.Drawing.Size(464, 368);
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
            this.Upload.Location = new System.Drawing.Point(257, 284);
            this.Upload.Name = "Upload";
            this.Upload.Size = new System.Drawing.Size(102, 45);
            this.Upload.TabIndex = 14;
            this.Upload.TabStop = false;
            this.Upload.UseVisualStyleBackColor = false;
            this.Upload.Click += new System.EventHandler(this.Upload_Click);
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
            this.label9.Location = new System.Drawing.Point(648, 82);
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
            this.labelcon.Location = new System.Drawing.Point(626, 83);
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
            this.labelse.Location = new System.Drawing.Point(530, 83);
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
            this.exit_pn.Click += new System.EventHandler(this.exit_pn_Click);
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
            this.groupBox10.Location = new System.Drawing.Point(669, 41);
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
            this.labelconuser.Location = new System.Drawing.Point(736, 349);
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
            this.lvload.Location = new System.Drawing.Point(691, 315);
            this.lvload.Name = "lvload";
            this.lvload.Size = new System.Drawing.Size(108, 13);
            this.lvload.TabIndex = 38;
            this.lvload.Text = "ผู้ใช้ในเครื่องทั้งหมด";
            // 
            // picselect
            // 
            this.picselect.BackgroundImage = global::TorveLix.Properties.Resources.select;
            this.picselect.Location = new System.Drawing.Point(694, 254);
            this.picselect.Name = "picselect";
            this.picselect.Size = new System.Drawing.Size(104, 40);
            this.picselect.TabIndex = 31;
            this.picselect.TabStop = false;
            this.picselect.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // gv2
            // 
            this.gv2.AllowUserToAddRows = false;
            this.gv2.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.gv2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gv2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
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
            this.gv2.Size = new System.Drawing.Size(663, 406);
            this.gv2.TabIndex = 13;
            this.gv2.TabStop = false;
            this.gv2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv2_CellContentClick);
            this.gv2.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv2_RowEnter);
            this.gv2.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gv2_RowsAdded);
            // 
            // cbAllType
            // 
            this.cbAllType.AccessibleDescription = "ทั้งหมด";
            this.cbAllType.AccessibleName = "All type";
            this.cbAllType.Location = new System.Drawing.Point(610, 19);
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
            this.txtSearch2.Location = new System.Drawing.Point(277, 12);
            this.txtSearch2.Name = "txtSearch2";
            this.txtSearch2.Size = new System.Drawing.Size(133, 21);
            this.txtSearch2.TabIndex = 8;
            this.txtSearch2.TabStop = false;
            this.txtSearch2.TextChanged += new System.EventHandler(this.txtSearch2_TextChanged);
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
            // btnUpload
            // 
            this.btnUpload.AccessibleDescription = "อัพโหลดข้อมูลไปที่เครื่องสแกน";
            this.btnUpload.AccessibleName = "Upload all data to machine";
            this.btnUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpload.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnUpload.ForeColor = System.Drawing.Color.Black;
            this.btnUpload.Location = new System.Drawing.Point(525, 52);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(108, 37);
            this.btnUpload.TabIndex = 15;
            this.btnUpload.TabStop = false;
            this.btnUpload.Text = "เลือกเครื่องสแกน";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox8.Controls.Add(this.button5);
            this.groupBox8.Controls.Add(this.pictureBox5);
            this.groupBox8.Controls.Add(this.label1);
            this.groupBox8.Controls.Add(this.listdownload);
            this.groupBox8.Controls.Add(this.picrestart);
            this.groupBox8.Controls.Add(this.picconnect);
            this.groupBox8.Controls.Add(this.picdownload);
            this.groupBox8.Controls.Add(this.lbIP);
            this.groupBox8.Controls.Add(this.combom);
            this.groupBox8.Controls.Add(this.lbconnect);
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Controls.Add(this.label42);
            this.groupBox8.Controls.Add(this.sumuser);
            this.groupBox8.Location = new System.Drawing.Point(6, 19);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(163, 968);
            this.groupBox8.TabIndex = 33;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "เชื่อมต่อ";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(29, 540);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(89, 34);
            this.button5.TabIndex = 39;
            this.button5.Text = "Delete log";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Visible = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackgroundImage = global::TorveLix.Properties.Resources.download;
            this.pictureBox5.Location = new System.Drawing.Point(26, 482);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(108, 41);
            this.pictureBox5.TabIndex = 38;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Visible = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "ดาวโหลดผู้ใช้จากกล้องเข้าฐานข้อมูล";
            this.label1.AccessibleName = "ดาวโหลดผู้ใช้จากกล้องเข้าฐานข้อมูล";
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label1.Location = new System.Drawing.Point(-3, 227);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(166, 28);
            this.label1.TabIndex = 37;
            this.label1.Text = "โหลดผู้ใช้จากกล้องเข้าฐานข้อมูล";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Visible = false;
            // 
            // listdownload
            // 
            this.listdownload.FormattingEnabled = true;
            this.listdownload.Location = new System.Drawing.Point(0, 258);
            this.listdownload.Name = "listdownload";
            this.listdownload.Size = new System.Drawing.Size(150, 212);
            this.listdownload.TabIndex = 36;
            // 
            // picrestart
            // 
            this.picrestart.BackgroundImage = global::TorveLix.Properties.Resources.Restart;
            this.picrestart.Location = new System.Drawing.Point(31, 291);
            this.picrestart.Name = "picrestart";
            this.picrestart.Size = new System.Drawing.Size(106, 40);
            this.picrestart.TabIndex = 36;
            this.picrestart.TabStop = false;
            this.picrestart.Visible = false;
            this.picrestart.Click += new System.EventHandler(this.btnre_Click);
            // 
            // picconnect
            // 
            this.picconnect.BackgroundImage = global::TorveLix.Properties.Resources.connect;
            this.picconnect.Location = new System.Drawing.Point(28, 68);
            this.picconnect.Name = "picconnect";
            this.picconnect.Size = new System.Drawing.Size(106, 40);
            this.picconnect.TabIndex = 35;
            this.picconnect.TabStop = false;
            this.picconnect.Click += new System.EventHandler(this.btnconnect_Click);
            // 
            // picdownload
            // 
            this.picdownload.BackgroundImage = global::TorveLix.Properties.Resources.download;
            this.picdownload.Location = new System.Drawing.Point(29, 190);
            this.picdownload.Name = "picdownload";
            this.picdownload.Size = new System.Drawing.Size(108, 41);
            this.picdownload.TabIndex = 35;
            this.picdownload.TabStop = false;
            this.picdownload.Visible = false;
            this.picdownload.Click += new System.EventHandler(this.picdownload_Click);
            // 
            // lbIP
            // 
            this.lbIP.AutoSize = true;
            this.lbIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lbIP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbIP.Location = new System.Drawing.Point(26, 132);
            this.lbIP.Name = "lbIP";
            this.lbIP.Size = new System.Drawing.Size(59, 13);
            this.lbIP.TabIndex = 32;
            this.lbIP.Text = ".............";
            this.lbIP.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // combom
            // 
            this.combom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.combom.FormattingEnabled = true;
            this.combom.Location = new System.Drawing.Point(29, 38);
            this.combom.Name = "combom";
            this.combom.Size = new System.Drawing.Size(127, 24);
            this.combom.TabIndex = 30;
            // 
            // lbconnect
            // 
            this.lbconnect.AutoSize = true;
            this.lbconnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbconnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbconnect.Location = new System.Drawing.Point(25, 116);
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
            this.label4.Location = new System.Drawing.Point(23, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 19);
            this.label4.TabIndex = 20;
            this.label4.Text = "เลือกเครื่อง :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label42
            // 
            this.label42.AccessibleDescription = "จำนวนผู้ใช้ ";
            this.label42.AccessibleName = "User Qty :";
            this.label42.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label42.Location = new System.Drawing.Point(26, 155);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(110, 17);
            this.label42.TabIndex = 29;
            this.label42.Text = "ผู้ใช้ในกล้อง";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label42.Visible = false;
            // 
            // sumuser
            // 
            this.sumuser.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.sumuser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.sumuser.Location = new System.Drawing.Point(6, 168);
            this.sumuser.Name = "sumuser";
            this.sumuser.Size = new System.Drawing.Size(151, 22);
            this.sumuser.TabIndex = 30;
            this.sumuser.Text = "ผู้ใช้";
            this.sumuser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sumuser.Visible = false;
            // 
            // AddUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackgroundImage = global::TorveLix.Properties.Resources.b;
            this.ClientSize = new System.Drawing.Size(1085, 883);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Name = "AddUser";
            this.Text = "AddUser";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.AddUser_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tab.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.paneladd.ResumeLayout(false);
            this.paneladd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.piccancle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picsave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picim)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picdelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picedit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picadd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeviceUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picrestore)).EndInit();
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
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picrestart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picconnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picdownload)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox combom;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label sumuser;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label lbconnect;
        private System.Windows.Forms.Label lbIP;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.PictureBox picrestart;
        private System.Windows.Forms.PictureBox picconnect;
        private System.Windows.Forms.PictureBox picdownload;
        private System.Windows.Forms.ListBox listdownload;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel paneladd;
        private System.Windows.Forms.PictureBox piccancle;
        private System.Windows.Forms.PictureBox picsave;
        private System.Windows.Forms.PictureBox picim;
        private System.Windows.Forms.Button X;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnOpenFolder;
        private System.Windows.Forms.TextBox txtnameuser;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtEnrollNumber;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.CheckBox checkall;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox picdelete;
        private System.Windows.Forms.PictureBox picedit;
        private System.Windows.Forms.PictureBox picadd;
        private System.Windows.Forms.DataGridView gvDeviceUsers;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnBrowsePicture;
        private System.Windows.Forms.Button btnconnect;
        private System.Windows.Forms.PictureBox picrestore;
        private System.Windows.Forms.Button btmaddu;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnedi;
        private System.Windows.Forms.TextBox txtse;
        private System.Windows.Forms.Button btndelete;
        private System.Windows.Forms.Button deleteall;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnrestart;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel pnselectm;
        private System.Windows.Forms.ListBox listBox;
        private System.Windows.Forms.PictureBox picup;
        private System.Windows.Forms.Label labelfull;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label35;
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
        private System.Windows.Forms.DataGridView gv2;
        private System.Windows.Forms.CheckBox cbAllType;
        private System.Windows.Forms.TextBox txtSearch2;
        private System.Windows.Forms.Button btnSearch2;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button button5;
    }
}
