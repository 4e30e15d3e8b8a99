namespace TorveLix
{
    partial class FrmShift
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShift));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pnSave = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnEdit = new System.Windows.Forms.Panel();
            this.cb_shift = new System.Windows.Forms.CheckBox();
            this.lEndTime = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lStartTime = new System.Windows.Forms.MaskedTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.otEndTime = new System.Windows.Forms.MaskedTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.otStartTime = new System.Windows.Forms.MaskedTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.bEndTime = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.bStartTime = new System.Windows.Forms.MaskedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.endTime = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.startTime = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gv = new System.Windows.Forms.DataGridView();
            this.pnFunction = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.eStartTime = new System.Windows.Forms.MaskedTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.eEndTime = new System.Windows.Forms.MaskedTextBox();
            this.bOtStartTime = new System.Windows.Forms.MaskedTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.bOtEndTime = new System.Windows.Forms.MaskedTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_break = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnSave.SuspendLayout();
            this.pnEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            this.pnFunction.SuspendLayout();
            this.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.gv);
            this.splitContainer1.Panel1.Controls.Add(this.pnFunction);
            this.splitContainer1.Panel1.Controls.Add(this.eStartTime);
            this.splitContainer1.Panel1.Controls.Add(this.label10);
            this.splitContainer1.Panel1.Controls.Add(this.label9);
            this.splitContainer1.Panel1.Controls.Add(this.eEndTime);
            this.splitContainer1.Panel1.Controls.Add(this.bOtStartTime);
            this.splitContainer1.Panel1.Controls.Add(this.label12);
            this.splitContainer1.Panel1.Controls.Add(this.bOtEndTime);
            this.splitContainer1.Panel1.Controls.Add(this.label11);
            this.splitContainer1.Panel1MinSize = 0;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(1006, 701);
            this.splitContainer1.SplitterDistance = 505;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbCaption);
            this.panel1.Controls.Add(this.pnSave);
            this.panel1.Controls.Add(this.pnEdit);
            this.panel1.Location = new System.Drawing.Point(75, 333);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(367, 342);
            this.panel1.TabIndex = 15;
            // 
            // lbCaption
            // 
            this.lbCaption.AccessibleDescription = "ข้อมูลกะ";
            this.lbCaption.AccessibleName = "Shifts";
            this.lbCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCaption.Location = new System.Drawing.Point(19, 3);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(333, 20);
            this.lbCaption.TabIndex = 14;
            this.lbCaption.Text = "ข้อมูลกะ";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnSave
            // 
            this.pnSave.Controls.Add(this.btnCancel);
            this.pnSave.Controls.Add(this.btnSave);
            this.pnSave.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.pnSave.Location = new System.Drawing.Point(98, 284);
            this.pnSave.Name = "pnSave";
            this.pnSave.Size = new System.Drawing.Size(193, 38);
            this.pnSave.TabIndex = 12;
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
            // pnEdit
            // 
            this.pnEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnEdit.Controls.Add(this.label17);
            this.pnEdit.Controls.Add(this.txt_break);
            this.pnEdit.Controls.Add(this.label16);
            this.pnEdit.Controls.Add(this.cb_shift);
            this.pnEdit.Controls.Add(this.lEndTime);
            this.pnEdit.Controls.Add(this.label7);
            this.pnEdit.Controls.Add(this.lStartTime);
            this.pnEdit.Controls.Add(this.label8);
            this.pnEdit.Controls.Add(this.label15);
            this.pnEdit.Controls.Add(this.otEndTime);
            this.pnEdit.Controls.Add(this.label13);
            this.pnEdit.Controls.Add(this.otStartTime);
            this.pnEdit.Controls.Add(this.label14);
            this.pnEdit.Controls.Add(this.bEndTime);
            this.pnEdit.Controls.Add(this.label3);
            this.pnEdit.Controls.Add(this.bStartTime);
            this.pnEdit.Controls.Add(this.label6);
            this.pnEdit.Controls.Add(this.endTime);
            this.pnEdit.Controls.Add(this.label5);
            this.pnEdit.Controls.Add(this.startTime);
            this.pnEdit.Controls.Add(this.label4);
            this.pnEdit.Controls.Add(this.txtName);
            this.pnEdit.Controls.Add(this.label2);
            this.pnEdit.Controls.Add(this.txtCode);
            this.pnEdit.Controls.Add(this.label1);
            this.pnEdit.Location = new System.Drawing.Point(6, 26);
            this.pnEdit.Name = "pnEdit";
            this.pnEdit.Size = new System.Drawing.Size(354, 248);
            this.pnEdit.TabIndex = 13;
            // 
            // cb_shift
            // 
            this.cb_shift.AutoSize = true;
            this.cb_shift.Location = new System.Drawing.Point(82, 67);
            this.cb_shift.Name = "cb_shift";
            this.cb_shift.Size = new System.Drawing.Size(71, 18);
            this.cb_shift.TabIndex = 0;
            this.cb_shift.Text = "กะข้ามวัน";
            this.cb_shift.UseVisualStyleBackColor = true;
            // 
            // lEndTime
            // 
            this.lEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.lEndTime.Location = new System.Drawing.Point(299, 152);
            this.lEndTime.Mask = "00:00";
            this.lEndTime.Name = "lEndTime";
            this.lEndTime.Size = new System.Drawing.Size(44, 22);
            this.lEndTime.TabIndex = 38;
            this.lEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lEndTime.ValidatingType = typeof(System.DateTime);
            // 
            // label7
            // 
            this.label7.AccessibleDescription = "ถึง";
            this.label7.AccessibleName = "To";
            this.label7.Location = new System.Drawing.Point(272, 151);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(22, 24);
            this.label7.TabIndex = 37;
            this.label7.Text = "ถึง";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lStartTime
            // 
            this.lStartTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.lStartTime.Location = new System.Drawing.Point(223, 152);
            this.lStartTime.Mask = "00:00";
            this.lStartTime.Name = "lStartTime";
            this.lStartTime.Size = new System.Drawing.Size(44, 22);
            this.lStartTime.TabIndex = 36;
            this.lStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lStartTime.ValidatingType = typeof(System.DateTime);
            // 
            // label8
            // 
            this.label8.AccessibleDescription = "ออกงานได้ตั้งแต่เวลา :";
            this.label8.AccessibleName = "Clock out for eating from :";
            this.label8.Location = new System.Drawing.Point(3, 150);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(215, 24);
            this.label8.TabIndex = 35;
            this.label8.Text = "ออกงานได้ตั้งแต่เวลา :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.AccessibleDescription = "ตารางการบันทึกเวลาในแต่ละกะ";
            this.label15.AccessibleName = "Time table of shift time record";
            this.label15.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.ForeColor = System.Drawing.Color.Blue;
            this.label15.Location = new System.Drawing.Point(3, 94);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(347, 24);
            this.label15.TabIndex = 34;
            this.label15.Text = "ตารางการบันทึกเวลาในแต่ละกะ";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // otEndTime
            // 
            this.otEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.otEndTime.Location = new System.Drawing.Point(299, 185);
            this.otEndTime.Mask = "00:00";
            this.otEndTime.Name = "otEndTime";
            this.otEndTime.Size = new System.Drawing.Size(44, 22);
            this.otEndTime.TabIndex = 29;
            this.otEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.otEndTime.ValidatingType = typeof(System.DateTime);
            this.otEndTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.startTime_MouseClick);
            this.otEndTime.Enter += new System.EventHandler(this.startTime_Enter);
            // 
            // label13
            // 
            this.label13.AccessibleDescription = "ถึง";
            this.label13.AccessibleName = "To";
            this.label13.Location = new System.Drawing.Point(272, 184);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 24);
            this.label13.TabIndex = 32;
            this.label13.Text = "ถึง";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // otStartTime
            // 
            this.otStartTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.otStartTime.Location = new System.Drawing.Point(223, 185);
            this.otStartTime.Mask = "00:00";
            this.otStartTime.Name = "otStartTime";
            this.otStartTime.Size = new System.Drawing.Size(44, 22);
            this.otStartTime.TabIndex = 27;
            this.otStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.otStartTime.ValidatingType = typeof(System.DateTime);
            this.otStartTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.startTime_MouseClick);
            this.otStartTime.Enter += new System.EventHandler(this.startTime_Enter);
            // 
            // label14
            // 
            this.label14.AccessibleDescription = "ช่วงเวลาของโอที :";
            this.label14.AccessibleName = "Time rang of OT :";
            this.label14.Location = new System.Drawing.Point(3, 183);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(215, 24);
            this.label14.TabIndex = 30;
            this.label14.Text = "ช่วงเวลาของโอที :";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bEndTime
            // 
            this.bEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.bEndTime.Location = new System.Drawing.Point(299, 121);
            this.bEndTime.Mask = "00:00";
            this.bEndTime.Name = "bEndTime";
            this.bEndTime.Size = new System.Drawing.Size(44, 22);
            this.bEndTime.TabIndex = 17;
            this.bEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bEndTime.ValidatingType = typeof(System.DateTime);
            this.bEndTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.startTime_MouseClick);
            this.bEndTime.Enter += new System.EventHandler(this.startTime_Enter);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = "ถึง";
            this.label3.AccessibleName = "To";
            this.label3.Location = new System.Drawing.Point(272, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 24);
            this.label3.TabIndex = 16;
            this.label3.Text = "ถึง";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bStartTime
            // 
            this.bStartTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.bStartTime.Location = new System.Drawing.Point(223, 121);
            this.bStartTime.Mask = "00:00";
            this.bStartTime.Name = "bStartTime";
            this.bStartTime.Size = new System.Drawing.Size(44, 22);
            this.bStartTime.TabIndex = 15;
            this.bStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bStartTime.ValidatingType = typeof(System.DateTime);
            this.bStartTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.startTime_MouseClick);
            this.bStartTime.Enter += new System.EventHandler(this.startTime_Enter);
            // 
            // label6
            // 
            this.label6.AccessibleDescription = "เวลาเข้า :";
            this.label6.AccessibleName = "Clock in for woring from :";
            this.label6.Location = new System.Drawing.Point(4, 119);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(215, 24);
            this.label6.TabIndex = 14;
            this.label6.Text = "เวลาเข้า :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // endTime
            // 
            this.endTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.endTime.Location = new System.Drawing.Point(299, 63);
            this.endTime.Mask = "00:00";
            this.endTime.Name = "endTime";
            this.endTime.Size = new System.Drawing.Size(44, 22);
            this.endTime.TabIndex = 13;
            this.endTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.endTime.ValidatingType = typeof(System.DateTime);
            this.endTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.startTime_MouseClick);
            this.endTime.Enter += new System.EventHandler(this.endTime_Enter);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = "ถึง";
            this.label5.AccessibleName = "To";
            this.label5.Location = new System.Drawing.Point(272, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 24);
            this.label5.TabIndex = 12;
            this.label5.Text = "ถึง";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // startTime
            // 
            this.startTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.startTime.Location = new System.Drawing.Point(223, 63);
            this.startTime.Mask = "00:00";
            this.startTime.Name = "startTime";
            this.startTime.Size = new System.Drawing.Size(44, 22);
            this.startTime.TabIndex = 11;
            this.startTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.startTime.ValidatingType = typeof(System.DateTime);
            this.startTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.startTime_MouseClick);
            this.startTime.Enter += new System.EventHandler(this.startTime_Enter);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = "เวลาเริ่ม :";
            this.label4.AccessibleName = "Start Time :";
            this.label4.Location = new System.Drawing.Point(5, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(215, 24);
            this.label4.TabIndex = 10;
            this.label4.Text = "เวลาเริ่ม :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(86, 34);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(209, 22);
            this.txtName.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "คำอธิาย :";
            this.label2.AccessibleName = "Description :";
            this.label2.Location = new System.Drawing.Point(16, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 24);
            this.label2.TabIndex = 2;
            this.label2.Text = "คำอธิาย :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(86, 3);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(133, 22);
            this.txtCode.TabIndex = 1;
            this.txtCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyUp);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "รหัสกะ :";
            this.label1.AccessibleName = "Shift Code :";
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label1.Location = new System.Drawing.Point(11, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "รหัสกะ :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gv
            // 
            this.gv.AllowUserToAddRows = false;
            this.gv.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.gv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gv.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gv.Location = new System.Drawing.Point(4, 39);
            this.gv.Name = "gv";
            this.gv.ReadOnly = true;
            this.gv.RowHeadersWidth = 25;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gv.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv.Size = new System.Drawing.Size(498, 289);
            this.gv.TabIndex = 1;
            this.gv.TabStop = false;
            this.gv.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_RowEnter);
            // 
            // pnFunction
            // 
            this.pnFunction.Controls.Add(this.btnExit);
            this.pnFunction.Controls.Add(this.btnDel);
            this.pnFunction.Controls.Add(this.btnEdit);
            this.pnFunction.Controls.Add(this.btnAdd);
            this.pnFunction.Location = new System.Drawing.Point(4, 5);
            this.pnFunction.Name = "pnFunction";
            this.pnFunction.Size = new System.Drawing.Size(290, 32);
            this.pnFunction.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExit.BackgroundImage")));
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Location = new System.Drawing.Point(254, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(35, 28);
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
            this.btnDel.Location = new System.Drawing.Point(171, 2);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(80, 28);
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
            this.btnEdit.Location = new System.Drawing.Point(87, 2);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 28);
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
            this.btnAdd.Location = new System.Drawing.Point(2, 2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 28);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "F2 - เพิ่ม";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // eStartTime
            // 
            this.eStartTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.eStartTime.Location = new System.Drawing.Point(258, 263);
            this.eStartTime.Mask = "00:00";
            this.eStartTime.Name = "eStartTime";
            this.eStartTime.Size = new System.Drawing.Size(44, 22);
            this.eStartTime.TabIndex = 23;
            this.eStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.eStartTime.ValidatingType = typeof(System.DateTime);
            this.eStartTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.startTime_MouseClick);
            this.eStartTime.Enter += new System.EventHandler(this.startTime_Enter);
            // 
            // label10
            // 
            this.label10.AccessibleDescription = "เวลาเข้างานหลังทานข้าวที่ :";
            this.label10.AccessibleName = "Clock in after eating from :";
            this.label10.Location = new System.Drawing.Point(38, 261);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(215, 24);
            this.label10.TabIndex = 22;
            this.label10.Text = "เวลาเข้างานหลังทานข้าวที่ :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AccessibleDescription = "ถึง";
            this.label9.AccessibleName = "To";
            this.label9.Location = new System.Drawing.Point(307, 262);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(22, 24);
            this.label9.TabIndex = 24;
            this.label9.Text = "ถึง";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // eEndTime
            // 
            this.eEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.eEndTime.Location = new System.Drawing.Point(334, 263);
            this.eEndTime.Mask = "00:00";
            this.eEndTime.Name = "eEndTime";
            this.eEndTime.Size = new System.Drawing.Size(44, 22);
            this.eEndTime.TabIndex = 25;
            this.eEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.eEndTime.ValidatingType = typeof(System.DateTime);
            this.eEndTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.startTime_MouseClick);
            this.eEndTime.Enter += new System.EventHandler(this.startTime_Enter);
            // 
            // bOtStartTime
            // 
            this.bOtStartTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.bOtStartTime.Location = new System.Drawing.Point(272, 237);
            this.bOtStartTime.Mask = "00:00";
            this.bOtStartTime.Name = "bOtStartTime";
            this.bOtStartTime.Size = new System.Drawing.Size(44, 22);
            this.bOtStartTime.TabIndex = 31;
            this.bOtStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bOtStartTime.ValidatingType = typeof(System.DateTime);
            this.bOtStartTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.startTime_MouseClick);
            this.bOtStartTime.Enter += new System.EventHandler(this.startTime_Enter);
            // 
            // label12
            // 
            this.label12.AccessibleDescription = "เริ่มบันทึกเวลาเข้าโอที่ :";
            this.label12.AccessibleName = "Clock in for OT from :";
            this.label12.Location = new System.Drawing.Point(52, 235);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(215, 24);
            this.label12.TabIndex = 26;
            this.label12.Text = "เริ่มบันทึกเวลาเข้าโอที่ :";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bOtEndTime
            // 
            this.bOtEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.bOtEndTime.Location = new System.Drawing.Point(348, 237);
            this.bOtEndTime.Mask = "00:00";
            this.bOtEndTime.Name = "bOtEndTime";
            this.bOtEndTime.Size = new System.Drawing.Size(44, 22);
            this.bOtEndTime.TabIndex = 33;
            this.bOtEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bOtEndTime.ValidatingType = typeof(System.DateTime);
            this.bOtEndTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.startTime_MouseClick);
            this.bOtEndTime.Enter += new System.EventHandler(this.startTime_Enter);
            // 
            // label11
            // 
            this.label11.AccessibleDescription = "ถึง";
            this.label11.AccessibleName = "To";
            this.label11.Location = new System.Drawing.Point(321, 236);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(22, 24);
            this.label11.TabIndex = 28;
            this.label11.Text = "ถึง";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.AccessibleDescription = "เวลาพัก :";
            this.label16.AccessibleName = "break :";
            this.label16.Location = new System.Drawing.Point(3, 216);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(215, 24);
            this.label16.TabIndex = 39;
            this.label16.Text = "เวลาพัก :";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_break
            // 
            this.txt_break.Location = new System.Drawing.Point(223, 216);
            this.txt_break.Name = "txt_break";
            this.txt_break.Size = new System.Drawing.Size(44, 22);
            this.txt_break.TabIndex = 40;
            this.txt_break.Text = "0";
            this.txt_break.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_break.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_break_KeyPress);
            // 
            // label17
            // 
            this.label17.AccessibleDescription = "นาที";
            this.label17.AccessibleName = "นาที";
            this.label17.Location = new System.Drawing.Point(269, 216);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(35, 24);
            this.label17.TabIndex = 41;
            this.label17.Text = "นาที";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmShift
            // 
            this.AccessibleDescription = "ข้อมูลกะ";
            this.AccessibleName = "Shifts";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1006, 701);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmShift";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ข้อมูลกะ";
            this.Load += new System.EventHandler(this.FrmShift_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmShift_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmShift_KeyPress);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnSave.ResumeLayout(false);
            this.pnEdit.ResumeLayout(false);
            this.pnEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            this.pnFunction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView gv;
        private System.Windows.Forms.Panel pnFunction;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Panel pnEdit;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.MaskedTextBox endTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MaskedTextBox startTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MaskedTextBox eEndTime;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox eStartTime;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.MaskedTextBox bEndTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox bStartTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.MaskedTextBox bOtEndTime;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.MaskedTextBox bOtStartTime;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.MaskedTextBox otEndTime;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.MaskedTextBox otStartTime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.MaskedTextBox lEndTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.MaskedTextBox lStartTime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cb_shift;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txt_break;
        private System.Windows.Forms.Label label16;
    }
}
