namespace TorveLix
{
    partial class FrmSchool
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSchool));
            this.pnFunction = new System.Windows.Forms.Panel();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pnEdit = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSystemName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtProvince = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtZipcode = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.startTime = new System.Windows.Forms.MaskedTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.endTime = new System.Windows.Forms.MaskedTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbMon = new System.Windows.Forms.CheckBox();
            this.cbTue = new System.Windows.Forms.CheckBox();
            this.cbWed = new System.Windows.Forms.CheckBox();
            this.cbThu = new System.Windows.Forms.CheckBox();
            this.cbFri = new System.Windows.Forms.CheckBox();
            this.cbSat = new System.Windows.Forms.CheckBox();
            this.cbSun = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPictPath = new System.Windows.Forms.TextBox();
            this.cbAutoSms = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtToken = new System.Windows.Forms.TextBox();
            this.cbSendAsLevel = new System.Windows.Forms.CheckBox();
            this.cbSendPic = new System.Windows.Forms.CheckBox();
            this.cbUsePhoto = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbFirstLast = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtLimit = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtCutMinute = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtSendEmail = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtEmailPassword = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtRecvEmail = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSmtp = new System.Windows.Forms.TextBox();
            this.pnSave = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnFunction.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnEdit.SuspendLayout();
            this.pnSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnFunction
            // 
            this.pnFunction.Controls.Add(this.btnExit);
            this.pnFunction.Controls.Add(this.btnEdit);
            this.pnFunction.Location = new System.Drawing.Point(4, 5);
            this.pnFunction.Name = "pnFunction";
            this.pnFunction.Size = new System.Drawing.Size(123, 32);
            this.pnFunction.TabIndex = 0;
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleDescription = "F3 - แก้ไข";
            this.btnEdit.AccessibleName = "F3 - Edit";
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.Location = new System.Drawing.Point(2, 2);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 28);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.TabStop = false;
            this.btnEdit.Text = "F3 - แก้ไข";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExit.BackgroundImage")));
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Location = new System.Drawing.Point(86, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(35, 28);
            this.btnExit.TabIndex = 2;
            this.btnExit.TabStop = false;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnSave);
            this.panel1.Controls.Add(this.pnEdit);
            this.panel1.Controls.Add(this.lbCaption);
            this.panel1.Location = new System.Drawing.Point(4, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(923, 446);
            this.panel1.TabIndex = 15;
            // 
            // lbCaption
            // 
            this.lbCaption.AccessibleDescription = "ข้อมูลบริษัท";
            this.lbCaption.AccessibleName = "Company";
            this.lbCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCaption.Location = new System.Drawing.Point(6, 3);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(911, 20);
            this.lbCaption.TabIndex = 14;
            this.lbCaption.Text = "ข้อมูลบริษัท";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnEdit
            // 
            this.pnEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnEdit.Controls.Add(this.txtSmtp);
            this.pnEdit.Controls.Add(this.label21);
            this.pnEdit.Controls.Add(this.txtRecvEmail);
            this.pnEdit.Controls.Add(this.label20);
            this.pnEdit.Controls.Add(this.txtEmailPassword);
            this.pnEdit.Controls.Add(this.label19);
            this.pnEdit.Controls.Add(this.txtSendEmail);
            this.pnEdit.Controls.Add(this.label18);
            this.pnEdit.Controls.Add(this.txtCutMinute);
            this.pnEdit.Controls.Add(this.label17);
            this.pnEdit.Controls.Add(this.txtLimit);
            this.pnEdit.Controls.Add(this.label16);
            this.pnEdit.Controls.Add(this.txtPrefix);
            this.pnEdit.Controls.Add(this.label15);
            this.pnEdit.Controls.Add(this.cbFirstLast);
            this.pnEdit.Controls.Add(this.label14);
            this.pnEdit.Controls.Add(this.cbUsePhoto);
            this.pnEdit.Controls.Add(this.cbSendPic);
            this.pnEdit.Controls.Add(this.cbSendAsLevel);
            this.pnEdit.Controls.Add(this.txtToken);
            this.pnEdit.Controls.Add(this.label13);
            this.pnEdit.Controls.Add(this.cbAutoSms);
            this.pnEdit.Controls.Add(this.txtPictPath);
            this.pnEdit.Controls.Add(this.label12);
            this.pnEdit.Controls.Add(this.txtInterval);
            this.pnEdit.Controls.Add(this.label11);
            this.pnEdit.Controls.Add(this.cbSun);
            this.pnEdit.Controls.Add(this.cbSat);
            this.pnEdit.Controls.Add(this.cbFri);
            this.pnEdit.Controls.Add(this.cbThu);
            this.pnEdit.Controls.Add(this.cbWed);
            this.pnEdit.Controls.Add(this.cbTue);
            this.pnEdit.Controls.Add(this.cbMon);
            this.pnEdit.Controls.Add(this.label10);
            this.pnEdit.Controls.Add(this.endTime);
            this.pnEdit.Controls.Add(this.label9);
            this.pnEdit.Controls.Add(this.startTime);
            this.pnEdit.Controls.Add(this.label8);
            this.pnEdit.Controls.Add(this.txtZipcode);
            this.pnEdit.Controls.Add(this.label7);
            this.pnEdit.Controls.Add(this.txtProvince);
            this.pnEdit.Controls.Add(this.label6);
            this.pnEdit.Controls.Add(this.txtAddress2);
            this.pnEdit.Controls.Add(this.label5);
            this.pnEdit.Controls.Add(this.txtAddress1);
            this.pnEdit.Controls.Add(this.label4);
            this.pnEdit.Controls.Add(this.txtName);
            this.pnEdit.Controls.Add(this.label3);
            this.pnEdit.Controls.Add(this.txtCode);
            this.pnEdit.Controls.Add(this.label2);
            this.pnEdit.Controls.Add(this.txtSystemName);
            this.pnEdit.Controls.Add(this.label1);
            this.pnEdit.Location = new System.Drawing.Point(6, 26);
            this.pnEdit.Name = "pnEdit";
            this.pnEdit.Size = new System.Drawing.Size(911, 372);
            this.pnEdit.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "ชื่อระบบ :";
            this.label1.AccessibleName = "System Name :";
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "ชื่อระบบ :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSystemName
            // 
            this.txtSystemName.Location = new System.Drawing.Point(188, 6);
            this.txtSystemName.MaxLength = 150;
            this.txtSystemName.Name = "txtSystemName";
            this.txtSystemName.Size = new System.Drawing.Size(250, 22);
            this.txtSystemName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "รหัสบริษัท :";
            this.label2.AccessibleName = "Company Code :";
            this.label2.Location = new System.Drawing.Point(3, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 22);
            this.label2.TabIndex = 2;
            this.label2.Text = "รหัสบริษัท :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(188, 34);
            this.txtCode.MaxLength = 50;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(100, 22);
            this.txtCode.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = "ชื่อบริษัท :";
            this.label3.AccessibleName = "Company Name :";
            this.label3.Location = new System.Drawing.Point(3, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(180, 22);
            this.label3.TabIndex = 4;
            this.label3.Text = "ชื่อบริษัท :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(188, 62);
            this.txtName.MaxLength = 250;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 22);
            this.txtName.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = "ที่อยู่ :";
            this.label4.AccessibleName = "Address :";
            this.label4.Location = new System.Drawing.Point(3, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(180, 22);
            this.label4.TabIndex = 6;
            this.label4.Text = "ที่อยู่ :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(188, 90);
            this.txtAddress1.MaxLength = 250;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(250, 22);
            this.txtAddress1.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AccessibleDescription = "ที่อยู่ (ต่อ) :";
            this.label5.AccessibleName = "Address 2 :";
            this.label5.Location = new System.Drawing.Point(3, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(180, 22);
            this.label5.TabIndex = 8;
            this.label5.Text = "ที่อยู่ (ต่อ) :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(188, 118);
            this.txtAddress2.MaxLength = 250;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(250, 22);
            this.txtAddress2.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AccessibleDescription = "จังหวัด :";
            this.label6.AccessibleName = "Province :";
            this.label6.Location = new System.Drawing.Point(3, 146);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(180, 22);
            this.label6.TabIndex = 10;
            this.label6.Text = "จังหวัด :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProvince
            // 
            this.txtProvince.Location = new System.Drawing.Point(188, 146);
            this.txtProvince.MaxLength = 250;
            this.txtProvince.Name = "txtProvince";
            this.txtProvince.Size = new System.Drawing.Size(150, 22);
            this.txtProvince.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AccessibleDescription = "รหัสไปรษณีย์ :";
            this.label7.AccessibleName = "Zip Code :";
            this.label7.Location = new System.Drawing.Point(3, 174);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(180, 22);
            this.label7.TabIndex = 12;
            this.label7.Text = "รหัสไปรษณีย์ :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtZipcode
            // 
            this.txtZipcode.Location = new System.Drawing.Point(188, 174);
            this.txtZipcode.MaxLength = 50;
            this.txtZipcode.Name = "txtZipcode";
            this.txtZipcode.Size = new System.Drawing.Size(80, 22);
            this.txtZipcode.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AccessibleDescription = "เวลาเข้างาน :";
            this.label8.AccessibleName = "Start Time :";
            this.label8.Location = new System.Drawing.Point(3, 202);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(180, 22);
            this.label8.TabIndex = 14;
            this.label8.Text = "เวลาเข้างาน :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // startTime
            // 
            this.startTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.startTime.Location = new System.Drawing.Point(188, 202);
            this.startTime.Mask = "00:00";
            this.startTime.Name = "startTime";
            this.startTime.Size = new System.Drawing.Size(44, 22);
            this.startTime.TabIndex = 15;
            this.startTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.startTime.ValidatingType = typeof(System.DateTime);
            // 
            // label9
            // 
            this.label9.AccessibleDescription = "เวลาเลิกงาน :";
            this.label9.AccessibleName = "End Time :";
            this.label9.Location = new System.Drawing.Point(3, 230);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(180, 22);
            this.label9.TabIndex = 16;
            this.label9.Text = "เวลาเลิกงาน :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // endTime
            // 
            this.endTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.endTime.Location = new System.Drawing.Point(188, 230);
            this.endTime.Mask = "00:00";
            this.endTime.Name = "endTime";
            this.endTime.Size = new System.Drawing.Size(44, 22);
            this.endTime.TabIndex = 17;
            this.endTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.endTime.ValidatingType = typeof(System.DateTime);
            // 
            // label10
            // 
            this.label10.AccessibleDescription = "วันทำงาน :";
            this.label10.AccessibleName = "Work Days :";
            this.label10.Location = new System.Drawing.Point(3, 258);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(180, 22);
            this.label10.TabIndex = 18;
            this.label10.Text = "วันทำงาน :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbMon
            // 
            this.cbMon.AccessibleDescription = "จ.";
            this.cbMon.AccessibleName = "Mon";
            this.cbMon.AutoSize = true;
            this.cbMon.Location = new System.Drawing.Point(188, 261);
            this.cbMon.Name = "cbMon";
            this.cbMon.Size = new System.Drawing.Size(40, 18);
            this.cbMon.TabIndex = 19;
            this.cbMon.Text = "จ.";
            this.cbMon.UseVisualStyleBackColor = true;
            // 
            // cbTue
            // 
            this.cbTue.AccessibleDescription = "อ.";
            this.cbTue.AccessibleName = "Tue";
            this.cbTue.AutoSize = true;
            this.cbTue.Location = new System.Drawing.Point(236, 261);
            this.cbTue.Name = "cbTue";
            this.cbTue.Size = new System.Drawing.Size(40, 18);
            this.cbTue.TabIndex = 21;
            this.cbTue.Text = "อ.";
            this.cbTue.UseVisualStyleBackColor = true;
            // 
            // cbWed
            // 
            this.cbWed.AccessibleDescription = "พ.";
            this.cbWed.AccessibleName = "Wed";
            this.cbWed.AutoSize = true;
            this.cbWed.Location = new System.Drawing.Point(284, 261);
            this.cbWed.Name = "cbWed";
            this.cbWed.Size = new System.Drawing.Size(40, 18);
            this.cbWed.TabIndex = 23;
            this.cbWed.Text = "พ.";
            this.cbWed.UseVisualStyleBackColor = true;
            // 
            // cbThu
            // 
            this.cbThu.AccessibleDescription = "พฤ.";
            this.cbThu.AccessibleName = "Thu";
            this.cbThu.AutoSize = true;
            this.cbThu.Location = new System.Drawing.Point(332, 261);
            this.cbThu.Name = "cbThu";
            this.cbThu.Size = new System.Drawing.Size(40, 18);
            this.cbThu.TabIndex = 25;
            this.cbThu.Text = "พฤ.";
            this.cbThu.UseVisualStyleBackColor = true;
            // 
            // cbFri
            // 
            this.cbFri.AccessibleDescription = "ศ.";
            this.cbFri.AccessibleName = "Fri";
            this.cbFri.AutoSize = true;
            this.cbFri.Location = new System.Drawing.Point(380, 261);
            this.cbFri.Name = "cbFri";
            this.cbFri.Size = new System.Drawing.Size(40, 18);
            this.cbFri.TabIndex = 27;
            this.cbFri.Text = "ศ.";
            this.cbFri.UseVisualStyleBackColor = true;
            // 
            // cbSat
            // 
            this.cbSat.AccessibleDescription = "ส.";
            this.cbSat.AccessibleName = "Sat";
            this.cbSat.AutoSize = true;
            this.cbSat.Location = new System.Drawing.Point(188, 289);
            this.cbSat.Name = "cbSat";
            this.cbSat.Size = new System.Drawing.Size(40, 18);
            this.cbSat.TabIndex = 29;
            this.cbSat.Text = "ส.";
            this.cbSat.UseVisualStyleBackColor = true;
            // 
            // cbSun
            // 
            this.cbSun.AccessibleDescription = "อา.";
            this.cbSun.AccessibleName = "Sun";
            this.cbSun.AutoSize = true;
            this.cbSun.Location = new System.Drawing.Point(236, 289);
            this.cbSun.Name = "cbSun";
            this.cbSun.Size = new System.Drawing.Size(40, 18);
            this.cbSun.TabIndex = 31;
            this.cbSun.Text = "อา.";
            this.cbSun.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AccessibleDescription = "ดึงข้อมูลทุก (วินาที) :";
            this.label11.AccessibleName = "Get log every (sec.) :";
            this.label11.Location = new System.Drawing.Point(3, 314);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(180, 22);
            this.label11.TabIndex = 32;
            this.label11.Text = "ดึงข้อมูลทุก (วินาที) :";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(188, 314);
            this.txtInterval.MaxLength = 6;
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(60, 22);
            this.txtInterval.TabIndex = 33;
            this.txtInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // label12
            // 
            this.label12.AccessibleDescription = "ที่เก็บรูปพนักงาน :";
            this.label12.AccessibleName = "Photo Folder :";
            this.label12.Location = new System.Drawing.Point(3, 342);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(180, 22);
            this.label12.TabIndex = 34;
            this.label12.Text = "ที่เก็บรูปพนักงาน :";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPictPath
            // 
            this.txtPictPath.Location = new System.Drawing.Point(188, 342);
            this.txtPictPath.MaxLength = 250;
            this.txtPictPath.Name = "txtPictPath";
            this.txtPictPath.Size = new System.Drawing.Size(250, 22);
            this.txtPictPath.TabIndex = 35;
            // 
            // cbAutoSms
            // 
            this.cbAutoSms.AccessibleDescription = "ส่งข้อความ LINE อัตโนมัติ";
            this.cbAutoSms.AccessibleName = "Send LINE messages automatically";
            this.cbAutoSms.AutoSize = true;
            this.cbAutoSms.Location = new System.Drawing.Point(653, 9);
            this.cbAutoSms.Name = "cbAutoSms";
            this.cbAutoSms.Size = new System.Drawing.Size(250, 18);
            this.cbAutoSms.TabIndex = 37;
            this.cbAutoSms.Text = "ส่งข้อความ LINE อัตโนมัติ";
            this.cbAutoSms.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AccessibleDescription = "LINE Token :";
            this.label13.AccessibleName = "LINE Token :";
            this.label13.Location = new System.Drawing.Point(468, 34);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(180, 22);
            this.label13.TabIndex = 38;
            this.label13.Text = "LINE Token :";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtToken
            // 
            this.txtToken.Location = new System.Drawing.Point(653, 34);
            this.txtToken.MaxLength = 250;
            this.txtToken.Name = "txtToken";
            this.txtToken.Size = new System.Drawing.Size(250, 22);
            this.txtToken.TabIndex = 39;
            // 
            // cbSendAsLevel
            // 
            this.cbSendAsLevel.AccessibleDescription = "ส่งตาม LINE Token ของแผนก";
            this.cbSendAsLevel.AccessibleName = "Send by the department's LINE token";
            this.cbSendAsLevel.AutoSize = true;
            this.cbSendAsLevel.Location = new System.Drawing.Point(653, 65);
            this.cbSendAsLevel.Name = "cbSendAsLevel";
            this.cbSendAsLevel.Size = new System.Drawing.Size(250, 18);
            this.cbSendAsLevel.TabIndex = 41;
            this.cbSendAsLevel.Text = "ส่งตาม LINE Token ของแผนก";
            this.cbSendAsLevel.UseVisualStyleBackColor = true;
            // 
            // cbSendPic
            // 
            this.cbSendPic.AccessibleDescription = "ส่งรูปภาพไปกับข้อความ";
            this.cbSendPic.AccessibleName = "Send a picture with the message";
            this.cbSendPic.AutoSize = true;
            this.cbSendPic.Location = new System.Drawing.Point(653, 93);
            this.cbSendPic.Name = "cbSendPic";
            this.cbSendPic.Size = new System.Drawing.Size(250, 18);
            this.cbSendPic.TabIndex = 43;
            this.cbSendPic.Text = "ส่งรูปภาพไปกับข้อความ";
            this.cbSendPic.UseVisualStyleBackColor = true;
            // 
            // cbUsePhoto
            // 
            this.cbUsePhoto.AccessibleDescription = "ใช้รูปพนักงานแทนรูปจากเครื่อง";
            this.cbUsePhoto.AccessibleName = "Use the employee photo";
            this.cbUsePhoto.AutoSize = true;
            this.cbUsePhoto.Location = new System.Drawing.Point(653, 121);
            this.cbUsePhoto.Name = "cbUsePhoto";
            this.cbUsePhoto.Size = new System.Drawing.Size(250, 18);
            this.cbUsePhoto.TabIndex = 45;
            this.cbUsePhoto.Text = "ใช้รูปพนักงานแทนรูปจากเครื่อง";
            this.cbUsePhoto.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AccessibleDescription = "ส่งข้อความเมื่อ :";
            this.label14.AccessibleName = "Send a message :";
            this.label14.Location = new System.Drawing.Point(468, 146);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(180, 22);
            this.label14.TabIndex = 46;
            this.label14.Text = "ส่งข้อความเมื่อ :";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbFirstLast
            // 
            this.cbFirstLast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFirstLast.FormattingEnabled = true;
            this.cbFirstLast.Location = new System.Drawing.Point(653, 146);
            this.cbFirstLast.Name = "cbFirstLast";
            this.cbFirstLast.Size = new System.Drawing.Size(250, 22);
            this.cbFirstLast.TabIndex = 47;
            // 
            // label15
            // 
            this.label15.AccessibleDescription = "คำขึ้นต้นข้อความ :";
            this.label15.AccessibleName = "Message Prefix :";
            this.label15.Location = new System.Drawing.Point(468, 174);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(180, 22);
            this.label15.TabIndex = 48;
            this.label15.Text = "คำขึ้นต้นข้อความ :";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPrefix
            // 
            this.txtPrefix.Location = new System.Drawing.Point(653, 174);
            this.txtPrefix.MaxLength = 250;
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new System.Drawing.Size(200, 22);
            this.txtPrefix.TabIndex = 49;
            // 
            // label16
            // 
            this.label16.AccessibleDescription = "ส่งไม่เกิน (ครั้ง/วัน) :";
            this.label16.AccessibleName = "Max. messages a day :";
            this.label16.Location = new System.Drawing.Point(468, 202);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(180, 22);
            this.label16.TabIndex = 50;
            this.label16.Text = "ส่งไม่เกิน (ครั้ง/วัน) :";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLimit
            // 
            this.txtLimit.Location = new System.Drawing.Point(653, 202);
            this.txtLimit.MaxLength = 4;
            this.txtLimit.Name = "txtLimit";
            this.txtLimit.Size = new System.Drawing.Size(60, 22);
            this.txtLimit.TabIndex = 51;
            this.txtLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // label17
            // 
            this.label17.AccessibleDescription = "ส่งอีเมลสรุปหลังเข้างาน (นาที) :";
            this.label17.AccessibleName = "Mail summary after start (min.) :";
            this.label17.Location = new System.Drawing.Point(468, 230);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(180, 22);
            this.label17.TabIndex = 52;
            this.label17.Text = "ส่งอีเมลสรุปหลังเข้างาน (นาที) :";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCutMinute
            // 
            this.txtCutMinute.Location = new System.Drawing.Point(653, 230);
            this.txtCutMinute.MaxLength = 4;
            this.txtCutMinute.Name = "txtCutMinute";
            this.txtCutMinute.Size = new System.Drawing.Size(60, 22);
            this.txtCutMinute.TabIndex = 53;
            this.txtCutMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCutMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // label18
            // 
            this.label18.AccessibleDescription = "อีเมลผู้ส่ง :";
            this.label18.AccessibleName = "Sender E-mail :";
            this.label18.Location = new System.Drawing.Point(468, 258);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(180, 22);
            this.label18.TabIndex = 54;
            this.label18.Text = "อีเมลผู้ส่ง :";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSendEmail
            // 
            this.txtSendEmail.Location = new System.Drawing.Point(653, 258);
            this.txtSendEmail.MaxLength = 250;
            this.txtSendEmail.Name = "txtSendEmail";
            this.txtSendEmail.Size = new System.Drawing.Size(250, 22);
            this.txtSendEmail.TabIndex = 55;
            // 
            // label19
            // 
            this.label19.AccessibleDescription = "รหัสผ่านอีเมล :";
            this.label19.AccessibleName = "E-mail Password :";
            this.label19.Location = new System.Drawing.Point(468, 286);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(180, 22);
            this.label19.TabIndex = 56;
            this.label19.Text = "รหัสผ่านอีเมล :";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEmailPassword
            // 
            this.txtEmailPassword.Location = new System.Drawing.Point(653, 286);
            this.txtEmailPassword.MaxLength = 250;
            this.txtEmailPassword.Name = "txtEmailPassword";
            this.txtEmailPassword.PasswordChar = '*';
            this.txtEmailPassword.Size = new System.Drawing.Size(150, 22);
            this.txtEmailPassword.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AccessibleDescription = "อีเมลผู้รับ :";
            this.label20.AccessibleName = "Recipient E-mail :";
            this.label20.Location = new System.Drawing.Point(468, 314);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(180, 22);
            this.label20.TabIndex = 58;
            this.label20.Text = "อีเมลผู้รับ :";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRecvEmail
            // 
            this.txtRecvEmail.Location = new System.Drawing.Point(653, 314);
            this.txtRecvEmail.MaxLength = 250;
            this.txtRecvEmail.Name = "txtRecvEmail";
            this.txtRecvEmail.Size = new System.Drawing.Size(250, 22);
            this.txtRecvEmail.TabIndex = 59;
            // 
            // label21
            // 
            this.label21.AccessibleDescription = "SMTP Server :";
            this.label21.AccessibleName = "SMTP Server :";
            this.label21.Location = new System.Drawing.Point(468, 342);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(180, 22);
            this.label21.TabIndex = 60;
            this.label21.Text = "SMTP Server :";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSmtp
            // 
            this.txtSmtp.Location = new System.Drawing.Point(653, 342);
            this.txtSmtp.MaxLength = 250;
            this.txtSmtp.Name = "txtSmtp";
            this.txtSmtp.Size = new System.Drawing.Size(200, 22);
            this.txtSmtp.TabIndex = 61;
            // 
            // pnSave
            // 
            this.pnSave.Controls.Add(this.btnCancel);
            this.pnSave.Controls.Add(this.btnSave);
            this.pnSave.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.pnSave.Location = new System.Drawing.Point(365, 404);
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
            // FrmSchool
            // 
            this.AccessibleDescription = "ข้อมูลบริษัท";
            this.AccessibleName = "Company";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1006, 701);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnFunction);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmSchool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ข้อมูลบริษัท";
            this.Load += new System.EventHandler(this.FrmSchool_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSchool_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmSchool_KeyPress);
            this.pnSave.ResumeLayout(false);
            this.pnEdit.ResumeLayout(false);
            this.pnEdit.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnFunction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnFunction;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Panel pnEdit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSystemName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtProvince;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtZipcode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.MaskedTextBox startTime;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox endTime;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox cbMon;
        private System.Windows.Forms.CheckBox cbTue;
        private System.Windows.Forms.CheckBox cbWed;
        private System.Windows.Forms.CheckBox cbThu;
        private System.Windows.Forms.CheckBox cbFri;
        private System.Windows.Forms.CheckBox cbSat;
        private System.Windows.Forms.CheckBox cbSun;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtInterval;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtPictPath;
        private System.Windows.Forms.CheckBox cbAutoSms;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtToken;
        private System.Windows.Forms.CheckBox cbSendAsLevel;
        private System.Windows.Forms.CheckBox cbSendPic;
        private System.Windows.Forms.CheckBox cbUsePhoto;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cbFirstLast;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtPrefix;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtLimit;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtCutMinute;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtSendEmail;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtEmailPassword;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtRecvEmail;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtSmtp;
        private System.Windows.Forms.Panel pnSave;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
