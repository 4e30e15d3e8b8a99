namespace TorveLix
{
    partial class FrmPayroll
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPayroll));
            this.pnTop = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.pnSave = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.dtPeriod = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.lbCaption = new System.Windows.Forms.Label();
            this.gv = new System.Windows.Forms.DataGridView();
            this.lbBaht = new System.Windows.Forms.Label();
            this.pnTop.SuspendLayout();
            this.pnSave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            this.SuspendLayout();
            // 
            // pnTop
            // 
            this.pnTop.Controls.Add(this.btnExit);
            this.pnTop.Controls.Add(this.pnSave);
            this.pnTop.Controls.Add(this.dtPeriod);
            this.pnTop.Controls.Add(this.label1);
            this.pnTop.Controls.Add(this.lbCaption);
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTop.Location = new System.Drawing.Point(0, 0);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(1006, 62);
            this.pnTop.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExit.BackgroundImage")));
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Location = new System.Drawing.Point(520, 30);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(35, 28);
            this.btnExit.TabIndex = 3;
            this.btnExit.TabStop = false;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // pnSave
            // 
            this.pnSave.Controls.Add(this.btnCancel);
            this.pnSave.Controls.Add(this.btnSave);
            this.pnSave.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.pnSave.Location = new System.Drawing.Point(320, 25);
            this.pnSave.Name = "pnSave";
            this.pnSave.Size = new System.Drawing.Size(193, 36);
            this.pnSave.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = "ยกเลิก";
            this.btnCancel.AccessibleName = "Cancel";
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(99, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "ยกเลิก";
            this.btnCancel.UseVisualStyleBackColor = false;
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
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dtPeriod
            // 
            this.dtPeriod.CustomFormat = "MM/yyyy";
            this.dtPeriod.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriod.Location = new System.Drawing.Point(196, 32);
            this.dtPeriod.Name = "dtPeriod";
            this.dtPeriod.ShowUpDown = true;
            this.dtPeriod.Size = new System.Drawing.Size(100, 22);
            this.dtPeriod.TabIndex = 1;
            this.dtPeriod.ValueChanged += new System.EventHandler(this.dtPeriod_ValueChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "งวดการจ่าย (เดือน/ปี) :";
            this.label1.AccessibleName = "Pay period (month/year) :";
            this.label1.Location = new System.Drawing.Point(4, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(188, 24);
            this.label1.TabIndex = 5;
            this.label1.Text = "งวดการจ่าย (เดือน/ปี) :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCaption
            // 
            this.lbCaption.AccessibleDescription = "ข้อมูลเงินเดือน";
            this.lbCaption.AccessibleName = "Payroll";
            this.lbCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCaption.Location = new System.Drawing.Point(4, 4);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(400, 24);
            this.lbCaption.TabIndex = 4;
            this.lbCaption.Text = "ข้อมูลเงินเดือน";
            // 
            // gv
            // 
            this.gv.AllowUserToAddRows = false;
            this.gv.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.gv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gv.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
            this.gv.Location = new System.Drawing.Point(0, 62);
            this.gv.MultiSelect = false;
            this.gv.Name = "gv";
            this.gv.RowHeadersWidth = 25;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gv.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gv.Size = new System.Drawing.Size(1006, 611);
            this.gv.TabIndex = 1;
            this.gv.CurrentCellChanged += new System.EventHandler(this.gv_CurrentCellChanged);
            this.gv.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gv_DataError);
            // 
            // lbBaht
            // 
            this.lbBaht.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbBaht.ForeColor = System.Drawing.Color.Blue;
            this.lbBaht.Location = new System.Drawing.Point(0, 673);
            this.lbBaht.Name = "lbBaht";
            this.lbBaht.Size = new System.Drawing.Size(1006, 28);
            this.lbBaht.TabIndex = 2;
            this.lbBaht.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmPayroll
            // 
            this.AccessibleDescription = "ข้อมูลเงินเดือน";
            this.AccessibleName = "Payroll";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1006, 701);
            this.Controls.Add(this.gv);
            this.Controls.Add(this.lbBaht);
            this.Controls.Add(this.pnTop);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmPayroll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ข้อมูลเงินเดือน";
            this.Load += new System.EventHandler(this.FrmPayroll_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPayroll_KeyDown);
            this.pnTop.ResumeLayout(false);
            this.pnSave.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnTop;
        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtPeriod;
        private System.Windows.Forms.Panel pnSave;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.DataGridView gv;
        private System.Windows.Forms.Label lbBaht;
    }
}
