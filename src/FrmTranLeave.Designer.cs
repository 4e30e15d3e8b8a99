namespace TorveLix
{
    partial class FrmTranLeave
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTranLeave));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pnSave = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnEdit = new System.Windows.Forms.Panel();
            this.txtReason = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.endTime = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.startTime = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbLeave = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtLeave = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cbStudent = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gv = new System.Windows.Forms.DataGridView();
            this.dtMonth = new System.Windows.Forms.DateTimePicker();
            this.lbMonth = new System.Windows.Forms.Label();
            this.pnFunction = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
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
            this.splitContainer1.Panel1.Controls.Add(this.dtMonth);
            this.splitContainer1.Panel1.Controls.Add(this.lbMonth);
            this.splitContainer1.Panel1.Controls.Add(this.pnFunction);
            this.splitContainer1.Panel1MinSize = 0;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(1006, 701);
            this.splitContainer1.SplitterDistance = 900;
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
            this.panel1.Size = new System.Drawing.Size(420, 256);
            this.panel1.TabIndex = 15;
            // 
            // lbCaption
            // 
            this.lbCaption.AccessibleDescription = "ข้อมูลการลา";
            this.lbCaption.AccessibleName = "Employee Leave";
            this.lbCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCaption.Location = new System.Drawing.Point(19, 3);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(386, 20);
            this.lbCaption.TabIndex = 14;
            this.lbCaption.Text = "ข้อมูลการลา";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnSave
            // 
            this.pnSave.Controls.Add(this.btnCancel);
            this.pnSave.Controls.Add(this.btnSave);
            this.pnSave.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.pnSave.Location = new System.Drawing.Point(113, 210);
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
            this.pnEdit.Controls.Add(this.txtReason);
            this.pnEdit.Controls.Add(this.label6);
            this.pnEdit.Controls.Add(this.endTime);
            this.pnEdit.Controls.Add(this.label5);
            this.pnEdit.Controls.Add(this.startTime);
            this.pnEdit.Controls.Add(this.label4);
            this.pnEdit.Controls.Add(this.cbLeave);
            this.pnEdit.Controls.Add(this.label3);
            this.pnEdit.Controls.Add(this.dtLeave);
            this.pnEdit.Controls.Add(this.label2);
            this.pnEdit.Controls.Add(this.cbStudent);
            this.pnEdit.Controls.Add(this.label1);
            this.pnEdit.Location = new System.Drawing.Point(6, 26);
            this.pnEdit.Name = "pnEdit";
            this.pnEdit.Size = new System.Drawing.Size(406, 178);
            this.pnEdit.TabIndex = 13;
            // 
            // txtReason
            // 
            this.txtReason.Location = new System.Drawing.Point(110, 136);
            this.txtReason.MaxLength = 250;
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(280, 22);
            this.txtReason.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AccessibleDescription = "เหตุผล :";
            this.label6.AccessibleName = "Reason :";
            this.label6.Location = new System.Drawing.Point(3, 135);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 24);
            this.label6.TabIndex = 10;
            this.label6.Text = "เหตุผล :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // endTime
            // 
            this.endTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.endTime.Location = new System.Drawing.Point(184, 103);
            this.endTime.Mask = "00:00";
            this.endTime.Name = "endTime";
            this.endTime.Size = new System.Drawing.Size(44, 22);
            this.endTime.TabIndex = 5;
            this.endTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.endTime.ValidatingType = typeof(System.DateTime);
            this.endTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.startTime_MouseClick);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = "ถึง";
            this.label5.AccessibleName = "To";
            this.label5.Location = new System.Drawing.Point(158, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 24);
            this.label5.TabIndex = 9;
            this.label5.Text = "ถึง";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // startTime
            // 
            this.startTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.startTime.Location = new System.Drawing.Point(110, 103);
            this.startTime.Mask = "00:00";
            this.startTime.Name = "startTime";
            this.startTime.Size = new System.Drawing.Size(44, 22);
            this.startTime.TabIndex = 4;
            this.startTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.startTime.ValidatingType = typeof(System.DateTime);
            this.startTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.startTime_MouseClick);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = "ตั้งแต่เวลา :";
            this.label4.AccessibleName = "From :";
            this.label4.Location = new System.Drawing.Point(3, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 24);
            this.label4.TabIndex = 8;
            this.label4.Text = "ตั้งแต่เวลา :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbLeave
            // 
            this.cbLeave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLeave.FormattingEnabled = true;
            this.cbLeave.Location = new System.Drawing.Point(110, 70);
            this.cbLeave.Name = "cbLeave";
            this.cbLeave.Size = new System.Drawing.Size(220, 22);
            this.cbLeave.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = "ประเภทการลา :";
            this.label3.AccessibleName = "Leave Type :";
            this.label3.Location = new System.Drawing.Point(3, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 24);
            this.label3.TabIndex = 7;
            this.label3.Text = "ประเภทการลา :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtLeave
            // 
            this.dtLeave.CustomFormat = "dd/MM/yyyy";
            this.dtLeave.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtLeave.Location = new System.Drawing.Point(110, 37);
            this.dtLeave.Name = "dtLeave";
            this.dtLeave.Size = new System.Drawing.Size(110, 22);
            this.dtLeave.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "วันที่ลา :";
            this.label2.AccessibleName = "Leave Date :";
            this.label2.Location = new System.Drawing.Point(3, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 24);
            this.label2.TabIndex = 6;
            this.label2.Text = "วันที่ลา :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStudent
            // 
            this.cbStudent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStudent.FormattingEnabled = true;
            this.cbStudent.Location = new System.Drawing.Point(110, 4);
            this.cbStudent.Name = "cbStudent";
            this.cbStudent.Size = new System.Drawing.Size(280, 22);
            this.cbStudent.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "พนักงาน :";
            this.label1.AccessibleName = "Employee :";
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "พนักงาน :";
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
            this.gv.MultiSelect = false;
            this.gv.Name = "gv";
            this.gv.ReadOnly = true;
            this.gv.RowHeadersWidth = 25;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gv.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv.Size = new System.Drawing.Size(840, 289);
            this.gv.TabIndex = 1;
            this.gv.TabStop = false;
            this.gv.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_RowEnter);
            // 
            // dtMonth
            // 
            this.dtMonth.CustomFormat = "MM/yyyy";
            this.dtMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonth.Location = new System.Drawing.Point(730, 9);
            this.dtMonth.Name = "dtMonth";
            this.dtMonth.ShowUpDown = true;
            this.dtMonth.Size = new System.Drawing.Size(90, 22);
            this.dtMonth.TabIndex = 17;
            this.dtMonth.TabStop = false;
            this.dtMonth.ValueChanged += new System.EventHandler(this.dtMonth_ValueChanged);
            // 
            // lbMonth
            // 
            this.lbMonth.AccessibleDescription = "ประจำเดือน :";
            this.lbMonth.AccessibleName = "Month :";
            this.lbMonth.Location = new System.Drawing.Point(620, 8);
            this.lbMonth.Name = "lbMonth";
            this.lbMonth.Size = new System.Drawing.Size(106, 24);
            this.lbMonth.TabIndex = 16;
            this.lbMonth.Text = "ประจำเดือน :";
            this.lbMonth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // FrmTranLeave
            // 
            this.AccessibleDescription = "ข้อมูลการลา";
            this.AccessibleName = "Employee Leave";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1006, 701);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmTranLeave";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ข้อมูลการลา";
            this.Load += new System.EventHandler(this.FrmTranLeave_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTranLeave_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmTranLeave_KeyPress);
            this.splitContainer1.Panel1.ResumeLayout(false);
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
        private System.Windows.Forms.Label lbMonth;
        private System.Windows.Forms.DateTimePicker dtMonth;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Panel pnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel pnEdit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbStudent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtLeave;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbLeave;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MaskedTextBox startTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MaskedTextBox endTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtReason;
    }
}
