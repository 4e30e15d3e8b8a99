namespace TorveLix
{
    partial class FrmShowRealTimeScan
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.gv = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnPassword = new System.Windows.Forms.Panel();
            this.btnEscape = new System.Windows.Forms.Button();
            this.lbFunction = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.txtAskPassword = new System.Windows.Forms.TextBox();
            this.lbOtherViewCaption = new System.Windows.Forms.Label();
            this.pnChangeDate = new System.Windows.Forms.Panel();
            this.all = new System.Windows.Forms.CheckBox();
            this.datag = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.btnRun = new System.Windows.Forms.Button();
            this.cbbLevel = new System.Windows.Forms.ComboBox();
            this.lbResult = new System.Windows.Forms.Label();
            this.rdbNoScan = new System.Windows.Forms.RadioButton();
            this.rdbScan = new System.Windows.Forms.RadioButton();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dtp = new System.Windows.Forms.DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.btnDelLog = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.pnOtherView = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            this.pnPassword.SuspendLayout();
            this.pnChangeDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.pnOtherView.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // gv
            // 
            this.gv.AllowUserToAddRows = false;
            this.gv.AllowUserToDeleteRows = false;
            this.gv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv.BackgroundColor = System.Drawing.Color.Honeydew;
            this.gv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv.Location = new System.Drawing.Point(9, 94);
            this.gv.Name = "gv";
            this.gv.ReadOnly = true;
            this.gv.RowHeadersWidth = 25;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(225)))), ((int)(((byte)(198)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.gv.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv.Size = new System.Drawing.Size(973, 411);
            this.gv.TabIndex = 0;
            this.gv.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = "ปิดหน้านี้";
            this.btnClose.AccessibleName = "Close this page";
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Location = new System.Drawing.Point(3, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(104, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "ปิดหน้านี้";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnPassword
            // 
            this.pnPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnPassword.Controls.Add(this.btnEscape);
            this.pnPassword.Controls.Add(this.lbFunction);
            this.pnPassword.Controls.Add(this.btnOk);
            this.pnPassword.Controls.Add(this.label24);
            this.pnPassword.Controls.Add(this.txtAskPassword);
            this.pnPassword.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnPassword.Location = new System.Drawing.Point(16, 97);
            this.pnPassword.Name = "pnPassword";
            this.pnPassword.Size = new System.Drawing.Size(261, 129);
            this.pnPassword.TabIndex = 5;
            this.pnPassword.Visible = false;
            // 
            // btnEscape
            // 
            this.btnEscape.AccessibleDescription = "ออก";
            this.btnEscape.AccessibleName = "Exit";
            this.btnEscape.BackColor = System.Drawing.Color.MediumSlateBlue;
            this.btnEscape.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEscape.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnEscape.ForeColor = System.Drawing.Color.White;
            this.btnEscape.Location = new System.Drawing.Point(139, 60);
            this.btnEscape.Name = "btnEscape";
            this.btnEscape.Size = new System.Drawing.Size(51, 27);
            this.btnEscape.TabIndex = 13;
            this.btnEscape.TabStop = false;
            this.btnEscape.Text = "ออก";
            this.btnEscape.UseVisualStyleBackColor = false;
            this.btnEscape.Click += new System.EventHandler(this.btnEscape_Click);
            // 
            // lbFunction
            // 
            this.lbFunction.AccessibleDescription = "กรุณาป้อนรหัสผ่าน";
            this.lbFunction.AccessibleName = "Enter Password";
            this.lbFunction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFunction.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbFunction.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbFunction.Location = new System.Drawing.Point(3, 4);
            this.lbFunction.Name = "lbFunction";
            this.lbFunction.Size = new System.Drawing.Size(253, 20);
            this.lbFunction.TabIndex = 12;
            this.lbFunction.Text = "ทำงานส่วนไหน";
            this.lbFunction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = "ตกลง";
            this.btnOk.AccessibleName = "OK";
            this.btnOk.BackColor = System.Drawing.Color.MediumSlateBlue;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(79, 60);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(51, 27);
            this.btnOk.TabIndex = 11;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "ตกลง";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label24
            // 
            this.label24.AccessibleDescription = "*** รหัสผ่านคือ 1234 ***";
            this.label24.AccessibleName = "*** Password is 1234 ***";
            this.label24.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label24.ForeColor = System.Drawing.Color.Red;
            this.label24.Location = new System.Drawing.Point(35, 105);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(207, 18);
            this.label24.TabIndex = 4;
            this.label24.Text = "*** รหัสผ่านคือ 1234 ***";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAskPassword
            // 
            this.txtAskPassword.Location = new System.Drawing.Point(76, 35);
            this.txtAskPassword.Name = "txtAskPassword";
            this.txtAskPassword.PasswordChar = '*';
            this.txtAskPassword.Size = new System.Drawing.Size(122, 22);
            this.txtAskPassword.TabIndex = 3;
            // 
            // lbOtherViewCaption
            // 
            this.lbOtherViewCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbOtherViewCaption.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbOtherViewCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbOtherViewCaption.Location = new System.Drawing.Point(112, 3);
            this.lbOtherViewCaption.Name = "lbOtherViewCaption";
            this.lbOtherViewCaption.Size = new System.Drawing.Size(772, 19);
            this.lbOtherViewCaption.TabIndex = 13;
            this.lbOtherViewCaption.Text = "ทำงานส่วนไหน";
            this.lbOtherViewCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnChangeDate
            // 
            this.pnChangeDate.Controls.Add(this.all);
            this.pnChangeDate.Controls.Add(this.datag);
            this.pnChangeDate.Controls.Add(this.label36);
            this.pnChangeDate.Controls.Add(this.btnRun);
            this.pnChangeDate.Controls.Add(this.cbbLevel);
            this.pnChangeDate.Controls.Add(this.lbResult);
            this.pnChangeDate.Controls.Add(this.rdbNoScan);
            this.pnChangeDate.Controls.Add(this.rdbScan);
            this.pnChangeDate.Controls.Add(this.btnSearch);
            this.pnChangeDate.Controls.Add(this.dtp);
            this.pnChangeDate.Controls.Add(this.label23);
            this.pnChangeDate.Location = new System.Drawing.Point(9, 24);
            this.pnChangeDate.Name = "pnChangeDate";
            this.pnChangeDate.Size = new System.Drawing.Size(973, 67);
            this.pnChangeDate.TabIndex = 14;
            // 
            // all
            // 
            this.all.AutoSize = true;
            this.all.Location = new System.Drawing.Point(725, 21);
            this.all.Name = "all";
            this.all.Size = new System.Drawing.Size(70, 18);
            this.all.TabIndex = 73;
            this.all.Text = "ทุกแผนก";
            this.all.UseVisualStyleBackColor = true;
            this.all.Visible = false;
            this.all.CheckedChanged += new System.EventHandler(this.all_CheckedChanged);
            // 
            // datag
            // 
            this.datag.Location = new System.Drawing.Point(320, 40);
            this.datag.Name = "datag";
            this.datag.Size = new System.Drawing.Size(79, 23);
            this.datag.TabIndex = 72;
            this.datag.Text = "เลือกแผนก";
            this.datag.UseVisualStyleBackColor = true;
            this.datag.Click += new System.EventHandler(this.datag_Click);
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label36.Location = new System.Drawing.Point(204, 42);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(110, 17);
            this.label36.TabIndex = 71;
            this.label36.Text = "แผนก :";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label36.UseCompatibleTextRendering = true;
            // 
            // btnRun
            // 
            this.btnRun.AccessibleDescription = "";
            this.btnRun.AccessibleName = "";
            this.btnRun.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRun.Location = new System.Drawing.Point(3, 1);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(135, 24);
            this.btnRun.TabIndex = 9;
            this.btnRun.TabStop = false;
            this.btnRun.Text = "Pause refresh";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // cbbLevel
            // 
            this.cbbLevel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbbLevel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbbLevel.FormattingEnabled = true;
            this.cbbLevel.Location = new System.Drawing.Point(80, 42);
            this.cbbLevel.Name = "cbbLevel";
            this.cbbLevel.Size = new System.Drawing.Size(118, 22);
            this.cbbLevel.TabIndex = 70;
            this.cbbLevel.Visible = false;
            this.cbbLevel.SelectedIndexChanged += new System.EventHandler(this.cbbLevel_SelectedIndexChanged);
            // 
            // lbResult
            // 
            this.lbResult.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbResult.ForeColor = System.Drawing.Color.Black;
            this.lbResult.Location = new System.Drawing.Point(519, 3);
            this.lbResult.Name = "lbResult";
            this.lbResult.Size = new System.Drawing.Size(426, 15);
            this.lbResult.TabIndex = 8;
            this.lbResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdbNoScan
            // 
            this.rdbNoScan.AccessibleDescription = "ยังไม่สแกนเข้างานแล้ว";
            this.rdbNoScan.AccessibleName = "Unstamp Employee";
            this.rdbNoScan.AutoSize = true;
            this.rdbNoScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdbNoScan.Location = new System.Drawing.Point(543, 38);
            this.rdbNoScan.Name = "rdbNoScan";
            this.rdbNoScan.Size = new System.Drawing.Size(135, 18);
            this.rdbNoScan.TabIndex = 7;
            this.rdbNoScan.Text = "ยังไม่สแกนเข้างานแล้ว";
            this.rdbNoScan.UseVisualStyleBackColor = true;
            this.rdbNoScan.CheckedChanged += new System.EventHandler(this.rdbNoScan_CheckedChanged);
            // 
            // rdbScan
            // 
            this.rdbScan.AccessibleDescription = "สแกนเข้างานแล้ว";
            this.rdbScan.AccessibleName = "Stamped Time";
            this.rdbScan.AutoSize = true;
            this.rdbScan.Checked = true;
            this.rdbScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdbScan.Location = new System.Drawing.Point(543, 17);
            this.rdbScan.Name = "rdbScan";
            this.rdbScan.Size = new System.Drawing.Size(109, 18);
            this.rdbScan.TabIndex = 6;
            this.rdbScan.TabStop = true;
            this.rdbScan.Text = "สแกนเข้างานแล้ว";
            this.rdbScan.UseVisualStyleBackColor = true;
            this.rdbScan.CheckedChanged += new System.EventHandler(this.rdbScan_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleDescription = "ตกลง";
            this.btnSearch.AccessibleName = "OK";
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Location = new System.Drawing.Point(439, 13);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(49, 26);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "ตกลง";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dtp
            // 
            this.dtp.CustomFormat = "dd-MM-yyyy";
            this.dtp.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp.Location = new System.Drawing.Point(320, 14);
            this.dtp.Name = "dtp";
            this.dtp.Size = new System.Drawing.Size(118, 22);
            this.dtp.TabIndex = 4;
            // 
            // label23
            // 
            this.label23.AccessibleDescription = "ข้อมูลของวันที่ :";
            this.label23.AccessibleName = "Log Time  Date :";
            this.label23.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(191, 12);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(123, 25);
            this.label23.TabIndex = 3;
            this.label23.Text = "ข้อมูลบันทึกเวลาวันที่ :";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDelLog
            // 
            this.btnDelLog.AccessibleDescription = "ลบ Log ทั้งหมด";
            this.btnDelLog.AccessibleName = "Delete Log";
            this.btnDelLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelLog.Location = new System.Drawing.Point(896, 1);
            this.btnDelLog.Name = "btnDelLog";
            this.btnDelLog.Size = new System.Drawing.Size(96, 23);
            this.btnDelLog.TabIndex = 1;
            this.btnDelLog.TabStop = false;
            this.btnDelLog.Text = "ลบ Log ทั้งหมด";
            this.btnDelLog.UseVisualStyleBackColor = true;
            this.btnDelLog.Click += new System.EventHandler(this.btnDelLog_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(407, 93);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(240, 302);
            this.dataGridView1.TabIndex = 15;
            this.dataGridView1.Visible = false;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // pnOtherView
            // 
            this.pnOtherView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnOtherView.AutoScroll = true;
            this.pnOtherView.BackColor = System.Drawing.Color.Transparent;
            this.pnOtherView.Controls.Add(this.dataGridView1);
            this.pnOtherView.Controls.Add(this.btnDelLog);
            this.pnOtherView.Controls.Add(this.pnChangeDate);
            this.pnOtherView.Controls.Add(this.lbOtherViewCaption);
            this.pnOtherView.Controls.Add(this.pnPassword);
            this.pnOtherView.Controls.Add(this.btnClose);
            this.pnOtherView.Controls.Add(this.gv);
            this.pnOtherView.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.pnOtherView.Location = new System.Drawing.Point(12, 12);
            this.pnOtherView.Name = "pnOtherView";
            this.pnOtherView.Size = new System.Drawing.Size(995, 523);
            this.pnOtherView.TabIndex = 6;
            // 
            // FrmShowRealTimeScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1023, 546);
            this.Controls.Add(this.pnOtherView);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "FrmShowRealTimeScan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmShowRealTimeScan";
            this.Load += new System.EventHandler(this.FrmShowRealTimeScan_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmShowRealTimeScan_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            this.pnPassword.ResumeLayout(false);
            this.pnPassword.PerformLayout();
            this.pnChangeDate.ResumeLayout(false);
            this.pnChangeDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.pnOtherView.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridView gv;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnPassword;
        private System.Windows.Forms.Button btnEscape;
        private System.Windows.Forms.Label lbFunction;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtAskPassword;
        private System.Windows.Forms.Label lbOtherViewCaption;
        private System.Windows.Forms.Panel pnChangeDate;
        private System.Windows.Forms.CheckBox all;
        private System.Windows.Forms.Button datag;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.ComboBox cbbLevel;
        private System.Windows.Forms.Label lbResult;
        private System.Windows.Forms.RadioButton rdbNoScan;
        private System.Windows.Forms.RadioButton rdbScan;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DateTimePicker dtp;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btnDelLog;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel pnOtherView;
    }
}
