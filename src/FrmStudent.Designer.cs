namespace TorveLix
{
    partial class FrmStudent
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStudent));
            this.pnFunction = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.gv = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pnEdit = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEnroll = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNameE = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbLevel = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbBranch = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbShift = new System.Windows.Forms.ComboBox();
            this.cbShiftFlg = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCard = new System.Windows.Forms.TextBox();
            this.cbActive = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtMobileMsg = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtIdCard = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtProvince = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.picEmp = new System.Windows.Forms.PictureBox();
            this.btnPic = new System.Windows.Forms.Button();
            this.pnSave = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEmp)).BeginInit();
            this.pnFunction.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnEdit.SuspendLayout();
            this.pnSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnFunction
            // 
            this.pnFunction.Controls.Add(this.btnExit);
            this.pnFunction.Controls.Add(this.btnDel);
            this.pnFunction.Controls.Add(this.btnEdit);
            this.pnFunction.Controls.Add(this.btnAdd);
            this.pnFunction.Location = new System.Drawing.Point(4, 5);
            this.pnFunction.Name = "pnFunction";
            this.pnFunction.Size = new System.Drawing.Size(292, 32);
            this.pnFunction.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleDescription = "F2 - เพิ่ม";
            this.btnAdd.AccessibleName = "F2 - Add";
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.Location = new System.Drawing.Point(2, 2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 28);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "F2 - เพิ่ม";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleDescription = "F3 - แก้ไข";
            this.btnEdit.AccessibleName = "F3 - Edit";
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.Location = new System.Drawing.Point(87, 2);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 28);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.TabStop = false;
            this.btnEdit.Text = "F3 - แก้ไข";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.AccessibleDescription = "F4 - ลบ";
            this.btnDel.AccessibleName = "F4 - Del";
            this.btnDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDel.Location = new System.Drawing.Point(171, 2);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(80, 28);
            this.btnDel.TabIndex = 3;
            this.btnDel.TabStop = false;
            this.btnDel.Text = "F4 - ลบ";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExit.BackgroundImage")));
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Location = new System.Drawing.Point(255, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(35, 28);
            this.btnExit.TabIndex = 4;
            this.btnExit.TabStop = false;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // gv
            // 
            this.gv.AllowUserToAddRows = false;
            this.gv.AllowUserToDeleteRows = false;
            this.gv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gv.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv.Location = new System.Drawing.Point(4, 39);
            this.gv.MultiSelect = false;
            this.gv.Name = "gv";
            this.gv.ReadOnly = true;
            this.gv.RowHeadersWidth = 25;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gv.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv.Size = new System.Drawing.Size(990, 250);
            this.gv.TabIndex = 1;
            this.gv.TabStop = false;
            this.gv.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_RowEnter);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnSave);
            this.panel1.Controls.Add(this.pnEdit);
            this.panel1.Controls.Add(this.lbCaption);
            this.panel1.Location = new System.Drawing.Point(4, 292);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(908, 398);
            this.panel1.TabIndex = 15;
            // 
            // lbCaption
            // 
            this.lbCaption.AccessibleDescription = "ข้อมูลพนักงาน";
            this.lbCaption.AccessibleName = "Employees";
            this.lbCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCaption.Location = new System.Drawing.Point(6, 3);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(896, 20);
            this.lbCaption.TabIndex = 14;
            this.lbCaption.Text = "ข้อมูลพนักงาน";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnEdit
            // 
            this.pnEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnEdit.Controls.Add(this.btnPic);
            this.pnEdit.Controls.Add(this.picEmp);
            this.pnEdit.Controls.Add(this.label15);
            this.pnEdit.Controls.Add(this.txtProvince);
            this.pnEdit.Controls.Add(this.label14);
            this.pnEdit.Controls.Add(this.txtAddress2);
            this.pnEdit.Controls.Add(this.label13);
            this.pnEdit.Controls.Add(this.txtAddress1);
            this.pnEdit.Controls.Add(this.label12);
            this.pnEdit.Controls.Add(this.txtIdCard);
            this.pnEdit.Controls.Add(this.label11);
            this.pnEdit.Controls.Add(this.txtMobileMsg);
            this.pnEdit.Controls.Add(this.label10);
            this.pnEdit.Controls.Add(this.txtMobile);
            this.pnEdit.Controls.Add(this.label9);
            this.pnEdit.Controls.Add(this.cbActive);
            this.pnEdit.Controls.Add(this.txtCard);
            this.pnEdit.Controls.Add(this.label8);
            this.pnEdit.Controls.Add(this.cbShiftFlg);
            this.pnEdit.Controls.Add(this.cbShift);
            this.pnEdit.Controls.Add(this.label7);
            this.pnEdit.Controls.Add(this.cbBranch);
            this.pnEdit.Controls.Add(this.label6);
            this.pnEdit.Controls.Add(this.cbLevel);
            this.pnEdit.Controls.Add(this.label5);
            this.pnEdit.Controls.Add(this.txtNameE);
            this.pnEdit.Controls.Add(this.label4);
            this.pnEdit.Controls.Add(this.txtName);
            this.pnEdit.Controls.Add(this.label3);
            this.pnEdit.Controls.Add(this.txtEnroll);
            this.pnEdit.Controls.Add(this.label2);
            this.pnEdit.Controls.Add(this.txtCode);
            this.pnEdit.Controls.Add(this.label1);
            this.pnEdit.Location = new System.Drawing.Point(6, 26);
            this.pnEdit.Name = "pnEdit";
            this.pnEdit.Size = new System.Drawing.Size(896, 324);
            this.pnEdit.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "รหัสพนักงาน :";
            this.label1.AccessibleName = "Emp. Code :";
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "รหัสพนักงาน :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(138, 6);
            this.txtCode.MaxLength = 50;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(100, 22);
            this.txtCode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "เลขที่ในเครื่อง :";
            this.label2.AccessibleName = "Enroll No. :";
            this.label2.Location = new System.Drawing.Point(3, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 22);
            this.label2.TabIndex = 2;
            this.label2.Text = "เลขที่ในเครื่อง :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEnroll
            // 
            this.txtEnroll.Location = new System.Drawing.Point(138, 34);
            this.txtEnroll.MaxLength = 18;
            this.txtEnroll.Name = "txtEnroll";
            this.txtEnroll.Size = new System.Drawing.Size(100, 22);
            this.txtEnroll.TabIndex = 3;
            this.txtEnroll.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEnroll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = "ชื่อ-สกุล :";
            this.label3.AccessibleName = "Name :";
            this.label3.Location = new System.Drawing.Point(3, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 22);
            this.label3.TabIndex = 4;
            this.label3.Text = "ชื่อ-สกุล :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(138, 62);
            this.txtName.MaxLength = 250;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(280, 22);
            this.txtName.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = "ชื่อภาษาอังกฤษ :";
            this.label4.AccessibleName = "English Name :";
            this.label4.Location = new System.Drawing.Point(3, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 22);
            this.label4.TabIndex = 6;
            this.label4.Text = "ชื่อภาษาอังกฤษ :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNameE
            // 
            this.txtNameE.Location = new System.Drawing.Point(138, 90);
            this.txtNameE.MaxLength = 250;
            this.txtNameE.Name = "txtNameE";
            this.txtNameE.Size = new System.Drawing.Size(280, 22);
            this.txtNameE.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AccessibleDescription = "แผนก :";
            this.label5.AccessibleName = "Department :";
            this.label5.Location = new System.Drawing.Point(3, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 22);
            this.label5.TabIndex = 8;
            this.label5.Text = "แผนก :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbLevel
            // 
            this.cbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLevel.FormattingEnabled = true;
            this.cbLevel.Location = new System.Drawing.Point(138, 118);
            this.cbLevel.Name = "cbLevel";
            this.cbLevel.Size = new System.Drawing.Size(280, 22);
            this.cbLevel.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AccessibleDescription = "สาขา :";
            this.label6.AccessibleName = "Branch :";
            this.label6.Location = new System.Drawing.Point(3, 146);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 22);
            this.label6.TabIndex = 10;
            this.label6.Text = "สาขา :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbBranch
            // 
            this.cbBranch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranch.FormattingEnabled = true;
            this.cbBranch.Location = new System.Drawing.Point(138, 146);
            this.cbBranch.Name = "cbBranch";
            this.cbBranch.Size = new System.Drawing.Size(280, 22);
            this.cbBranch.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AccessibleDescription = "กะ :";
            this.label7.AccessibleName = "Shift :";
            this.label7.Location = new System.Drawing.Point(3, 174);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 22);
            this.label7.TabIndex = 12;
            this.label7.Text = "กะ :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbShift
            // 
            this.cbShift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShift.FormattingEnabled = true;
            this.cbShift.Location = new System.Drawing.Point(138, 174);
            this.cbShift.Name = "cbShift";
            this.cbShift.Size = new System.Drawing.Size(280, 22);
            this.cbShift.TabIndex = 13;
            // 
            // cbShiftFlg
            // 
            this.cbShiftFlg.AccessibleDescription = "ใช้ตารางกะรายวัน";
            this.cbShiftFlg.AccessibleName = "Use daily shift schedule";
            this.cbShiftFlg.AutoSize = true;
            this.cbShiftFlg.Location = new System.Drawing.Point(138, 205);
            this.cbShiftFlg.Name = "cbShiftFlg";
            this.cbShiftFlg.Size = new System.Drawing.Size(200, 18);
            this.cbShiftFlg.TabIndex = 15;
            this.cbShiftFlg.Text = "ใช้ตารางกะรายวัน";
            this.cbShiftFlg.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AccessibleDescription = "เลขที่บัตร :";
            this.label8.AccessibleName = "Card No. :";
            this.label8.Location = new System.Drawing.Point(3, 230);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 22);
            this.label8.TabIndex = 16;
            this.label8.Text = "เลขที่บัตร :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCard
            // 
            this.txtCard.Location = new System.Drawing.Point(138, 230);
            this.txtCard.MaxLength = 50;
            this.txtCard.Name = "txtCard";
            this.txtCard.Size = new System.Drawing.Size(150, 22);
            this.txtCard.TabIndex = 17;
            // 
            // cbActive
            // 
            this.cbActive.AccessibleDescription = "ใช้งาน";
            this.cbActive.AccessibleName = "Active";
            this.cbActive.AutoSize = true;
            this.cbActive.Location = new System.Drawing.Point(138, 261);
            this.cbActive.Name = "cbActive";
            this.cbActive.Size = new System.Drawing.Size(70, 18);
            this.cbActive.TabIndex = 19;
            this.cbActive.Text = "ใช้งาน";
            this.cbActive.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AccessibleDescription = "โทรศัพท์ :";
            this.label9.AccessibleName = "Mobile :";
            this.label9.Location = new System.Drawing.Point(473, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(130, 22);
            this.label9.TabIndex = 20;
            this.label9.Text = "โทรศัพท์ :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(608, 6);
            this.txtMobile.MaxLength = 100;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(150, 22);
            this.txtMobile.TabIndex = 21;
            // 
            // label10
            // 
            this.label10.AccessibleDescription = "เบอร์รับข้อความ :";
            this.label10.AccessibleName = "Message Mobile :";
            this.label10.Location = new System.Drawing.Point(473, 34);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(130, 22);
            this.label10.TabIndex = 22;
            this.label10.Text = "เบอร์รับข้อความ :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMobileMsg
            // 
            this.txtMobileMsg.Location = new System.Drawing.Point(608, 34);
            this.txtMobileMsg.MaxLength = 250;
            this.txtMobileMsg.Name = "txtMobileMsg";
            this.txtMobileMsg.Size = new System.Drawing.Size(150, 22);
            this.txtMobileMsg.TabIndex = 23;
            // 
            // label11
            // 
            this.label11.AccessibleDescription = "เลขบัตรประชาชน :";
            this.label11.AccessibleName = "ID Card No. :";
            this.label11.Location = new System.Drawing.Point(473, 62);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(130, 22);
            this.label11.TabIndex = 24;
            this.label11.Text = "เลขบัตรประชาชน :";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIdCard
            // 
            this.txtIdCard.Location = new System.Drawing.Point(608, 62);
            this.txtIdCard.MaxLength = 100;
            this.txtIdCard.Name = "txtIdCard";
            this.txtIdCard.Size = new System.Drawing.Size(150, 22);
            this.txtIdCard.TabIndex = 25;
            // 
            // label12
            // 
            this.label12.AccessibleDescription = "ที่อยู่ :";
            this.label12.AccessibleName = "Address :";
            this.label12.Location = new System.Drawing.Point(473, 90);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(130, 22);
            this.label12.TabIndex = 26;
            this.label12.Text = "ที่อยู่ :";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(608, 90);
            this.txtAddress1.MaxLength = 250;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(280, 22);
            this.txtAddress1.TabIndex = 27;
            // 
            // label13
            // 
            this.label13.AccessibleDescription = "ที่อยู่ (ต่อ) :";
            this.label13.AccessibleName = "Address 2 :";
            this.label13.Location = new System.Drawing.Point(473, 118);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(130, 22);
            this.label13.TabIndex = 28;
            this.label13.Text = "ที่อยู่ (ต่อ) :";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(608, 118);
            this.txtAddress2.MaxLength = 250;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(280, 22);
            this.txtAddress2.TabIndex = 29;
            // 
            // label14
            // 
            this.label14.AccessibleDescription = "จังหวัด :";
            this.label14.AccessibleName = "Province :";
            this.label14.Location = new System.Drawing.Point(473, 146);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(130, 22);
            this.label14.TabIndex = 30;
            this.label14.Text = "จังหวัด :";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProvince
            // 
            this.txtProvince.Location = new System.Drawing.Point(608, 146);
            this.txtProvince.MaxLength = 150;
            this.txtProvince.Name = "txtProvince";
            this.txtProvince.Size = new System.Drawing.Size(150, 22);
            this.txtProvince.TabIndex = 31;
            // 
            // label15
            // 
            this.label15.AccessibleDescription = "รูปพนักงาน :";
            this.label15.AccessibleName = "Photo :";
            this.label15.Location = new System.Drawing.Point(473, 174);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(130, 22);
            this.label15.TabIndex = 32;
            this.label15.Text = "รูปพนักงาน :";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picEmp
            // 
            this.picEmp.BackColor = System.Drawing.Color.White;
            this.picEmp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picEmp.Location = new System.Drawing.Point(608, 174);
            this.picEmp.Name = "picEmp";
            this.picEmp.Size = new System.Drawing.Size(100, 110);
            this.picEmp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEmp.TabIndex = 33;
            // 
            // btnPic
            // 
            this.btnPic.AccessibleDescription = "เลือกรูป...";
            this.btnPic.AccessibleName = "Browse...";
            this.btnPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPic.Location = new System.Drawing.Point(608, 290);
            this.btnPic.Name = "btnPic";
            this.btnPic.Size = new System.Drawing.Size(100, 26);
            this.btnPic.TabIndex = 35;
            this.btnPic.Text = "เลือกรูป...";
            this.btnPic.UseVisualStyleBackColor = true;
            this.btnPic.Click += new System.EventHandler(this.btnPic_Click);
            // 
            // pnSave
            // 
            this.pnSave.Controls.Add(this.btnCancel);
            this.pnSave.Controls.Add(this.btnSave);
            this.pnSave.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.pnSave.Location = new System.Drawing.Point(357, 356);
            this.pnSave.Name = "pnSave";
            this.pnSave.Size = new System.Drawing.Size(193, 38);
            this.pnSave.TabIndex = 12;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = "F9 - บันทึก";
            this.btnSave.AccessibleName = "F9 - Save";
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnSave.Location = new System.Drawing.Point(4, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 30);
            this.btnSave.TabIndex = 0;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "F9 - บันทึก";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = "Esc - ยกเลิก";
            this.btnCancel.AccessibleName = "Esc - Cancel";
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnCancel.Location = new System.Drawing.Point(99, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Esc - ยกเลิก";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmStudent
            // 
            this.AccessibleDescription = "ข้อมูลพนักงาน";
            this.AccessibleName = "Employees";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1006, 701);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gv);
            this.Controls.Add(this.pnFunction);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmStudent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ข้อมูลพนักงาน";
            this.Load += new System.EventHandler(this.FrmStudent_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmStudent_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmStudent_KeyPress);
            this.pnSave.ResumeLayout(false);
            this.pnEdit.ResumeLayout(false);
            this.pnEdit.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnFunction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEmp)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnFunction;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.DataGridView gv;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Panel pnEdit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtEnroll;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNameE;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbLevel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbBranch;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbShift;
        private System.Windows.Forms.CheckBox cbShiftFlg;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCard;
        private System.Windows.Forms.CheckBox cbActive;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtMobileMsg;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtIdCard;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtProvince;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox picEmp;
        private System.Windows.Forms.Button btnPic;
        private System.Windows.Forms.Panel pnSave;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
