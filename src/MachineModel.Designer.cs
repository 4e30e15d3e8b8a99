namespace TorveLix
{
    partial class FrmMachineModel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMachineModel));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gv = new System.Windows.Forms.DataGridView();
            this.pnFunction = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pnEdit = new System.Windows.Forms.Panel();
            this.chkBoxDoor = new System.Windows.Forms.CheckBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkBoxFace = new System.Windows.Forms.CheckBox();
            this.chkBoxCard = new System.Windows.Forms.CheckBox();
            this.chkBoxFinger = new System.Windows.Forms.CheckBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnSave = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            this.pnFunction.SuspendLayout();
            this.pnEdit.SuspendLayout();
            this.pnSave.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.gv);
            this.splitContainer1.Panel1.Controls.Add(this.pnFunction);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lbCaption);
            this.splitContainer1.Panel2.Controls.Add(this.pnEdit);
            this.splitContainer1.Panel2.Controls.Add(this.pnSave);
            this.splitContainer1.Size = new System.Drawing.Size(619, 611);
            this.splitContainer1.SplitterDistance = 264;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer1.TabStop = false;
            // 
            // gv
            // 
            this.gv.AllowUserToAddRows = false;
            this.gv.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(210, ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.gv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv.BackgroundColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.gv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv.Location = new System.Drawing.Point(4, 39);
            this.gv.Name = "gv";
            this.gv.ReadOnly = true;
            this.gv.RowHeadersWidth = 25;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 215);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gv.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv.Size = new System.Drawing.Size(257, 569);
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
            this.pnFunction.Size = new System.Drawing.Size(244, 32);
            this.pnFunction.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExit.BackgroundImage")));
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Location = new System.Drawing.Point(212, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(30, 28);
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
            this.btnDel.Location = new System.Drawing.Point(142, 2);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(70, 28);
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
            this.btnEdit.Location = new System.Drawing.Point(72, 2);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(70, 28);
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
            this.btnAdd.Size = new System.Drawing.Size(70, 28);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "F2 - เพิ่ม";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lbCaption
            // 
            this.lbCaption.AccessibleDescription = "ข้อมูลรุ่นของเครื่องบันทึกเวลา";
            this.lbCaption.AccessibleName = "Time Attendance Model";
            this.lbCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCaption.Location = new System.Drawing.Point(7, 5);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(336, 24);
            this.lbCaption.TabIndex = 14;
            this.lbCaption.Text = "ข้อมูลรุ่นของเครื่องบันทึกเวลา";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnEdit
            // 
            this.pnEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnEdit.Controls.Add(this.chkBoxDoor);
            this.pnEdit.Controls.Add(this.txtQty);
            this.pnEdit.Controls.Add(this.label2);
            this.pnEdit.Controls.Add(this.chkBoxFace);
            this.pnEdit.Controls.Add(this.chkBoxCard);
            this.pnEdit.Controls.Add(this.chkBoxFinger);
            this.pnEdit.Controls.Add(this.txtCode);
            this.pnEdit.Controls.Add(this.label1);
            this.pnEdit.Location = new System.Drawing.Point(7, 39);
            this.pnEdit.Name = "pnEdit";
            this.pnEdit.Size = new System.Drawing.Size(336, 216);
            this.pnEdit.TabIndex = 13;
            // 
            // chkBoxDoor
            // 
            this.chkBoxDoor.AccessibleDescription = "ตั้งเวลาควบคุมประตูได้";
            this.chkBoxDoor.AccessibleName = "Able to set Time Zone";
            this.chkBoxDoor.AutoSize = true;
            this.chkBoxDoor.Location = new System.Drawing.Point(110, 171);
            this.chkBoxDoor.Name = "chkBoxDoor";
            this.chkBoxDoor.Size = new System.Drawing.Size(135, 18);
            this.chkBoxDoor.TabIndex = 7;
            this.chkBoxDoor.TabStop = false;
            this.chkBoxDoor.Text = "ตั้งเวลาควบคุมประตูได้";
            this.chkBoxDoor.UseVisualStyleBackColor = true;
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(147, 54);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(81, 22);
            this.txtQty.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "รายการบันทึกเวลามากสุด :";
            this.label2.AccessibleName = "Maximum Log Qty :";
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label2.Location = new System.Drawing.Point(4, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 24);
            this.label2.TabIndex = 5;
            this.label2.Text = "รายการบันทึกเวลามากสุด :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkBoxFace
            // 
            this.chkBoxFace.AccessibleDescription = "บันทึกหน้าได้";
            this.chkBoxFace.AccessibleName = "Face Scan";
            this.chkBoxFace.AutoSize = true;
            this.chkBoxFace.Location = new System.Drawing.Point(110, 146);
            this.chkBoxFace.Name = "chkBoxFace";
            this.chkBoxFace.Size = new System.Drawing.Size(91, 18);
            this.chkBoxFace.TabIndex = 4;
            this.chkBoxFace.TabStop = false;
            this.chkBoxFace.Text = "บันทึกหน้าได้";
            this.chkBoxFace.UseVisualStyleBackColor = true;
            // 
            // chkBoxCard
            // 
            this.chkBoxCard.AccessibleDescription = "บันทึกบัตรได้";
            this.chkBoxCard.AccessibleName = "Card Scan";
            this.chkBoxCard.AutoSize = true;
            this.chkBoxCard.Location = new System.Drawing.Point(111, 121);
            this.chkBoxCard.Name = "chkBoxCard";
            this.chkBoxCard.Size = new System.Drawing.Size(90, 18);
            this.chkBoxCard.TabIndex = 3;
            this.chkBoxCard.TabStop = false;
            this.chkBoxCard.Text = "บันทึกบัตรได้";
            this.chkBoxCard.UseVisualStyleBackColor = true;
            // 
            // chkBoxFinger
            // 
            this.chkBoxFinger.AccessibleDescription = "บันทึกลายนิ้วมือได้";
            this.chkBoxFinger.AccessibleName = "Finger Scan";
            this.chkBoxFinger.AutoSize = true;
            this.chkBoxFinger.Location = new System.Drawing.Point(111, 96);
            this.chkBoxFinger.Name = "chkBoxFinger";
            this.chkBoxFinger.Size = new System.Drawing.Size(117, 18);
            this.chkBoxFinger.TabIndex = 2;
            this.chkBoxFinger.TabStop = false;
            this.chkBoxFinger.Text = "บันทึกลายนิ้วมือได้";
            this.chkBoxFinger.UseVisualStyleBackColor = true;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(146, 26);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(133, 22);
            this.txtCode.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "รหัสรุ่น :";
            this.label1.AccessibleName = "Model Code :";
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label1.Location = new System.Drawing.Point(3, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "รหัสรุ่น :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnSave
            // 
            this.pnSave.Controls.Add(this.btnCancel);
            this.pnSave.Controls.Add(this.btnSave);
            this.pnSave.Location = new System.Drawing.Point(84, 279);
            this.pnSave.Name = "pnSave";
            this.pnSave.Size = new System.Drawing.Size(185, 38);
            this.pnSave.TabIndex = 12;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = "Esc - ยกเลิก";
            this.btnCancel.AccessibleName = "Esc - Cancel";
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnCancel.Location = new System.Drawing.Point(94, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 30);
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
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnSave.Location = new System.Drawing.Point(4, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(86, 30);
            this.btnSave.TabIndex = 0;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "F9 - บันทึก";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmMachineModel
            // 
            this.AccessibleDescription = "รุ่นเครื่องบันทึกเวลา";
            this.AccessibleName = "Time Attendance Model";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 611);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmMachineModel";
            this.Text = "รุ่นเครื่องบันทึกเวลา";
            this.Load += new System.EventHandler(this.FrmMachineModel_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMachineModel_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmMachineModel_KeyPress);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            this.pnFunction.ResumeLayout(false);
            this.pnEdit.ResumeLayout(false);
            this.pnEdit.PerformLayout();
            this.pnSave.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView gv;
        private System.Windows.Forms.Panel pnFunction;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Panel pnEdit;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkBoxFace;
        private System.Windows.Forms.CheckBox chkBoxCard;
        private System.Windows.Forms.CheckBox chkBoxFinger;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox chkBoxDoor;
    }
}
