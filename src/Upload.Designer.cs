namespace TorveLix {
    partial class Upload {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Upload));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnselectm = new System.Windows.Forms.Panel();
            this.labelfull = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelcon = new System.Windows.Forms.Label();
            this.labelse = new System.Windows.Forms.Label();
            this.gvse = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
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
            this.pnselectm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMachine)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv2)).BeginInit();
            this.SuspendLayout();
            // 
            // pnselectm
            // 
            this.pnselectm.Controls.Add(this.labelfull);
            this.pnselectm.Controls.Add(this.label9);
            this.pnselectm.Controls.Add(this.labelcon);
            this.pnselectm.Controls.Add(this.labelse);
            this.pnselectm.Controls.Add(this.gvse);
            this.pnselectm.Controls.Add(this.button1);
            this.pnselectm.Controls.Add(this.ckeall);
            this.pnselectm.Controls.Add(this.exit_pn);
            this.pnselectm.Controls.Add(this.gvMachine);
            this.pnselectm.Controls.Add(this.groupBox5);
            this.pnselectm.Location = new System.Drawing.Point(117, 12);
            this.pnselectm.Name = "pnselectm";
            this.pnselectm.Size = new System.Drawing.Size(1088, 839);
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
            this.labelse.Size = new System.Drawing.Size(77, 13);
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
            this.gvse.Size = new System.Drawing.Size(323, 560);
            this.gvse.TabIndex = 16;
            this.gvse.Visible = false;
            // 
            // button1
            // 
            this.button1.AccessibleDescription = "Upload";
            this.button1.AccessibleName = "F4 - Del Seleted Register";
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button1.Location = new System.Drawing.Point(637, 60);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 49);
            this.button1.TabIndex = 14;
            this.button1.TabStop = false;
            this.button1.Text = "อัพโหลด";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ckeall
            // 
            this.ckeall.AccessibleDescription = "เลือกทั้งหมด";
            this.ckeall.AccessibleName = "All";
            this.ckeall.AutoSize = true;
            this.ckeall.Location = new System.Drawing.Point(520, 38);
            this.ckeall.Name = "ckeall";
            this.ckeall.Size = new System.Drawing.Size(83, 17);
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
            this.exit_pn.Location = new System.Drawing.Point(1019, 3);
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
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.gvMachine.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gvMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gvMachine.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvMachine.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gvMachine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvMachine.Location = new System.Drawing.Point(61, 58);
            this.gvMachine.Name = "gvMachine";
            this.gvMachine.ReadOnly = true;
            this.gvMachine.RowHeadersWidth = 25;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMachine.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvMachine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMachine.Size = new System.Drawing.Size(538, 768);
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
            this.groupBox5.Size = new System.Drawing.Size(593, 500);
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
            this.groupBox3.Location = new System.Drawing.Point(213, 35);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(940, 618);
            this.groupBox3.TabIndex = 24;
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
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.gv2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gv2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gv2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv2.Location = new System.Drawing.Point(6, 38);
            this.gv2.Name = "gv2";
            this.gv2.ReadOnly = true;
            this.gv2.RowHeadersWidth = 25;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.gv2.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv2.Size = new System.Drawing.Size(805, 558);
            this.gv2.TabIndex = 13;
            this.gv2.TabStop = false;
            this.gv2.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gv2_RowsAdded);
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
            this.cbAllType.CheckedChanged += new System.EventHandler(this.cbAllType_CheckedChanged);
            // 
            // txtSearch2
            // 
            this.txtSearch2.Location = new System.Drawing.Point(277, 12);
            this.txtSearch2.Name = "txtSearch2";
            this.txtSearch2.Size = new System.Drawing.Size(133, 20);
            this.txtSearch2.TabIndex = 8;
            this.txtSearch2.TabStop = false;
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
            // Upload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1377, 902);
            this.ControlBox = false;
            this.Controls.Add(this.pnselectm);
            this.Controls.Add(this.groupBox3);
            this.Name = "Upload";
            this.Text = "Upload";
            this.Load += new System.EventHandler(this.Upload_Load);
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

        #endregion

        private System.Windows.Forms.DataGridViewImageColumn Img;
        private System.Windows.Forms.Panel pnselectm;
        private System.Windows.Forms.Label labelfull;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelcon;
        private System.Windows.Forms.Label labelse;
        private System.Windows.Forms.DataGridView gvse;
        private System.Windows.Forms.Button button1;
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
    }
}
