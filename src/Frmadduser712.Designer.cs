namespace TorveLix
{
    partial class Frmadduser712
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frmadduser712));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tab = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btndeleteuser = new System.Windows.Forms.Button();
            this.cbbLevel = new System.Windows.Forms.ComboBox();
            this.cbbBranch = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEnrollNumber = new System.Windows.Forms.TextBox();
            this.edituser = new System.Windows.Forms.Button();
            this.adduser = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.importimag = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btncancel = new System.Windows.Forms.Button();
            this.btnok = new System.Windows.Forms.Button();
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
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.button13 = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.checkmask = new System.Windows.Forms.CheckBox();
            this.checktem = new System.Windows.Forms.CheckBox();
            this.btnsaveset = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtwarn = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.btnuploadfile = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.sum = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.num3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.num2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.num1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.num0 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.picconnect = new System.Windows.Forms.PictureBox();
            this.lbIP = new System.Windows.Forms.Label();
            this.combom = new System.Windows.Forms.ComboBox();
            this.lbconnect = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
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
            this.groupBox8.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picconnect)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.groupBox2.Controls.Add(this.groupBox5);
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
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btndeleteuser);
            this.groupBox5.Controls.Add(this.cbbLevel);
            this.groupBox5.Controls.Add(this.cbbBranch);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.txtName);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.txtEnrollNumber);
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
            this.btndeleteuser.Location = new System.Drawing.Point(157, 15);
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
            // label7
            // 
            this.label7.AccessibleDescription = "แผนก :";
            this.label7.AccessibleName = "Department :";
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(137, 320);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 21);
            this.label7.TabIndex = 30;
            this.label7.Text = "แผนก :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // label5
            // 
            this.label5.AccessibleDescription = "ชื่อพนักงาน :";
            this.label5.AccessibleName = "Name :";
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(13, 295);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 18);
            this.label5.TabIndex = 35;
            this.label5.Text = "ชื่อพนักงาน :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEnrollNumber
            // 
            this.txtEnrollNumber.Enabled = false;
            this.txtEnrollNumber.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtEnrollNumber.Location = new System.Drawing.Point(90, 270);
            this.txtEnrollNumber.Name = "txtEnrollNumber";
            this.txtEnrollNumber.Size = new System.Drawing.Size(140, 20);
            this.txtEnrollNumber.TabIndex = 21;
            this.txtEnrollNumber.TextChanged += new System.EventHandler(this.txtEnrollNumber_TextChanged);
            this.txtEnrollNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEnrollNumber_KeyPress);
            // 
            // edituser
            // 
            this.edituser.Location = new System.Drawing.Point(91, 15);
            this.edituser.Name = "edituser";
            this.edituser.Size = new System.Drawing.Size(59, 21);
            this.edituser.TabIndex = 33;
            this.edituser.Text = "แก้ไข";
            this.edituser.UseVisualStyleBackColor = true;
            this.edituser.Click += new System.EventHandler(this.edituser_Click);
            // 
            // adduser
            // 
            this.adduser.Location = new System.Drawing.Point(26, 15);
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
            this.groupBox12.Controls.Add(this.label2);
            this.groupBox12.Controls.Add(this.btncancel);
            this.groupBox12.Controls.Add(this.btnok);
            this.groupBox12.Location = new System.Drawing.Point(6, 253);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(262, 160);
            this.groupBox12.TabIndex = 45;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "รายละเอียด";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "รหัส :";
            this.label2.AccessibleName = "Enroll # :";
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(40, 20);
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
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.gvDeviceUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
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
            this.gvDeviceUsers.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter_1);
            this.gvDeviceUsers.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gv2_RowsAdded);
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
            this.btnedi.Click += new System.EventHandler(this.btnedi_Click_1);
            // 
            // txtse
            // 
            this.txtse.Location = new System.Drawing.Point(143, 15);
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
            this.pnselectm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnselectm.Controls.Add(this.listBox);
            this.pnselectm.Controls.Add(this.picup);
            this.pnselectm.Controls.Add(this.labelfull);
            this.pnselectm.Controls.Add(this.groupBox6);
            this.pnselectm.Controls.Add(this.label9);
            this.pnselectm.Controls.Add(this.labelcon);
            this.pnselectm.Controls.Add(this.labelse);
            this.pnselectm.Controls.Add(this.exit_pn);
            this.pnselectm.Location = new System.Drawing.Point(22, 6);
            this.pnselectm.Name = "pnselectm";
            this.pnselectm.Size = new System.Drawing.Size(847, 453);
            this.pnselectm.TabIndex = 18;
            this.pnselectm.Visible = false;
            this.pnselectm.Paint += new System.Windows.Forms.PaintEventHandler(this.pnselectm_Paint);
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
            this.picup.Click += new System.EventHandler(this.Upload_Click);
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
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.label35.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.gvMachine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.gvMachine.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvMachine_RowEnter);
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
            this.exit_pn.Click += new System.EventHandler(this.exit_pn_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.picselect.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // gv2
            // 
            this.gv2.AllowUserToAddRows = false;
            this.gv2.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.gv2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gv2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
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
            this.gv2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv2_CellContentClick);
            this.gv2.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv2_RowEnter);
            this.gv2.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gv2_RowsAdded);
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
            this.txtSearch2.TextChanged += new System.EventHandler(this.txtSearch2_TextChanged);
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
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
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
            this.groupBox13.Controls.Add(this.comboBox2);
            this.groupBox13.Controls.Add(this.label18);
            this.groupBox13.Controls.Add(this.button13);
            this.groupBox13.Controls.Add(this.label15);
            this.groupBox13.Controls.Add(this.label17);
            this.groupBox13.Controls.Add(this.textBox11);
            this.groupBox13.Controls.Add(this.checkmask);
            this.groupBox13.Controls.Add(this.checktem);
            this.groupBox13.Controls.Add(this.btnsaveset);
            this.groupBox13.Controls.Add(this.label13);
            this.groupBox13.Controls.Add(this.label10);
            this.groupBox13.Controls.Add(this.txtwarn);
            this.groupBox13.Location = new System.Drawing.Point(150, 23);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(528, 446);
            this.groupBox13.TabIndex = 0;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "ตั้งค่า";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "ไม่ใช้",
            "ใช้"});
            this.comboBox2.Location = new System.Drawing.Point(124, 77);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(74, 21);
            this.comboBox2.TabIndex = 61;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(35, 80);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(83, 13);
            this.label18.TabIndex = 60;
            this.label18.Text = "ตรวจจับใบหน้า";
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(439, 20);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(83, 27);
            this.button13.TabIndex = 59;
            this.button13.Text = "ตั้งค่าเวลา";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(63, 325);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(58, 13);
            this.label15.TabIndex = 56;
            this.label15.Text = "ระดับเสียง";
            this.label15.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(180, 324);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(40, 13);
            this.label17.TabIndex = 55;
            this.label17.Text = "0-100";
            this.label17.Visible = false;
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(140, 321);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(34, 21);
            this.textBox11.TabIndex = 54;
            this.textBox11.Text = "0";
            this.textBox11.Visible = false;
            // 
            // checkmask
            // 
            this.checkmask.AutoSize = true;
            this.checkmask.Checked = true;
            this.checkmask.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkmask.Location = new System.Drawing.Point(235, 80);
            this.checkmask.Name = "checkmask";
            this.checkmask.Size = new System.Drawing.Size(59, 17);
            this.checkmask.TabIndex = 53;
            this.checkmask.Text = "ใส่แมส";
            this.checkmask.UseVisualStyleBackColor = true;
            // 
            // checktem
            // 
            this.checktem.AutoSize = true;
            this.checktem.Checked = true;
            this.checktem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checktem.Location = new System.Drawing.Point(309, 80);
            this.checktem.Name = "checktem";
            this.checktem.Size = new System.Drawing.Size(81, 17);
            this.checktem.TabIndex = 52;
            this.checktem.Text = "วัดอุณหภูมิ";
            this.checktem.UseVisualStyleBackColor = true;
            // 
            // btnsaveset
            // 
            this.btnsaveset.Location = new System.Drawing.Point(153, 125);
            this.btnsaveset.Name = "btnsaveset";
            this.btnsaveset.Size = new System.Drawing.Size(98, 32);
            this.btnsaveset.TabIndex = 3;
            this.btnsaveset.Text = "บันทึก";
            this.btnsaveset.UseVisualStyleBackColor = true;
            this.btnsaveset.Click += new System.EventHandler(this.btnsaveset_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(239, 35);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(114, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "ตัวอย่าง 37.0 , 37.50";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(31, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(69, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "WarnTemp";
            // 
            // txtwarn
            // 
            this.txtwarn.Location = new System.Drawing.Point(124, 29);
            this.txtwarn.Name = "txtwarn";
            this.txtwarn.Size = new System.Drawing.Size(100, 21);
            this.txtwarn.TabIndex = 0;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox8.Controls.Add(this.btnuploadfile);
            this.groupBox8.Controls.Add(this.groupBox11);
            this.groupBox8.Controls.Add(this.picconnect);
            this.groupBox8.Controls.Add(this.lbIP);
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
            // btnuploadfile
            // 
            this.btnuploadfile.Enabled = false;
            this.btnuploadfile.Location = new System.Drawing.Point(6, 202);
            this.btnuploadfile.Name = "btnuploadfile";
            this.btnuploadfile.Size = new System.Drawing.Size(104, 41);
            this.btnuploadfile.TabIndex = 42;
            this.btnuploadfile.Text = "Upload file";
            this.btnuploadfile.UseVisualStyleBackColor = true;
            this.btnuploadfile.Click += new System.EventHandler(this.btnuploadfile_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox11.Controls.Add(this.sum);
            this.groupBox11.Controls.Add(this.label12);
            this.groupBox11.Controls.Add(this.num3);
            this.groupBox11.Controls.Add(this.label11);
            this.groupBox11.Controls.Add(this.num2);
            this.groupBox11.Controls.Add(this.label6);
            this.groupBox11.Controls.Add(this.num1);
            this.groupBox11.Controls.Add(this.label3);
            this.groupBox11.Controls.Add(this.num0);
            this.groupBox11.Controls.Add(this.label1);
            this.groupBox11.Location = new System.Drawing.Point(7, 414);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(106, 160);
            this.groupBox11.TabIndex = 36;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "ผู้ใช้ในกล้อง";
            this.groupBox11.Visible = false;
            // 
            // sum
            // 
            this.sum.AutoSize = true;
            this.sum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sum.ForeColor = System.Drawing.Color.Black;
            this.sum.Location = new System.Drawing.Point(88, 116);
            this.sum.Name = "sum";
            this.sum.Size = new System.Drawing.Size(14, 13);
            this.sum.TabIndex = 9;
            this.sum.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(33, 115);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 16);
            this.label12.TabIndex = 8;
            this.label12.Text = "รวม : ";
            // 
            // num3
            // 
            this.num3.AutoSize = true;
            this.num3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.num3.ForeColor = System.Drawing.Color.Red;
            this.num3.Location = new System.Drawing.Point(88, 90);
            this.num3.Name = "num3";
            this.num3.Size = new System.Drawing.Size(14, 13);
            this.num3.TabIndex = 7;
            this.num3.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(9, 89);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "BlackList : ";
            // 
            // num2
            // 
            this.num2.AutoSize = true;
            this.num2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.num2.Location = new System.Drawing.Point(88, 63);
            this.num2.Name = "num2";
            this.num2.Size = new System.Drawing.Size(14, 13);
            this.num2.TabIndex = 5;
            this.num2.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(17, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "ผู้ติดต่อ  : ";
            // 
            // num1
            // 
            this.num1.AutoSize = true;
            this.num1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.num1.ForeColor = System.Drawing.Color.Black;
            this.num1.Location = new System.Drawing.Point(89, 37);
            this.num1.Name = "num1";
            this.num1.Size = new System.Drawing.Size(14, 13);
            this.num1.TabIndex = 3;
            this.num1.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(8, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "พนักงาน  : ";
            // 
            // num0
            // 
            this.num0.AutoSize = true;
            this.num0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.num0.ForeColor = System.Drawing.Color.Black;
            this.num0.Location = new System.Drawing.Point(85, 36);
            this.num0.Name = "num0";
            this.num0.Size = new System.Drawing.Size(14, 13);
            this.num0.TabIndex = 1;
            this.num0.Text = "0";
            this.num0.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(21, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "ทั่วไป  : ";
            this.label1.Visible = false;
            // 
            // picconnect
            // 
            this.picconnect.BackgroundImage = global::TorveLix.Properties.Resources.connect;
            this.picconnect.Location = new System.Drawing.Point(7, 64);
            this.picconnect.Name = "picconnect";
            this.picconnect.Size = new System.Drawing.Size(106, 40);
            this.picconnect.TabIndex = 35;
            this.picconnect.TabStop = false;
            this.picconnect.Click += new System.EventHandler(this.btnconnect_Click);
            // 
            // lbIP
            // 
            this.lbIP.AutoSize = true;
            this.lbIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lbIP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbIP.Location = new System.Drawing.Point(24, 131);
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
            this.lbconnect.Location = new System.Drawing.Point(26, 112);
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
            // Frmadduser712
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackgroundImage = global::TorveLix.Properties.Resources.b;
            this.ClientSize = new System.Drawing.Size(1085, 883);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Name = "Frmadduser712";
            this.Text = "AddUser";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.AddUser_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tab.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox12.ResumeLayout(false);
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
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picconnect)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox combom;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lbconnect;
        private System.Windows.Forms.Label lbIP;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.PictureBox picconnect;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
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
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label num3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label num2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label num1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label num0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label sum;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button edituser;
        private System.Windows.Forms.Button adduser;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Button importimag;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cbbLevel;
        private System.Windows.Forms.ComboBox cbbBranch;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEnrollNumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.Button btnok;
        private System.Windows.Forms.ComboBox vs;
        private System.Windows.Forms.ComboBox cbbShift;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btndeleteuser;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtwarn;
        private System.Windows.Forms.Button btnsaveset;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.CheckBox checkmask;
        private System.Windows.Forms.CheckBox checktem;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnuploadfile;
    }
}
