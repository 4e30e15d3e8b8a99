namespace TorveLix
{
    partial class FrmUploadCard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUploadCard));
            this.lbCaption = new System.Windows.Forms.Label();
            this.lbMachine = new System.Windows.Forms.Label();
            this.gv = new System.Windows.Forms.DataGridView();
            this.cbAll = new System.Windows.Forms.CheckBox();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.lbStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            this.SuspendLayout();
            // 
            // lbCaption
            // 
            this.lbCaption.AccessibleDescription = "ส่งหมายเลขบัตรพนักงานไปที่เครื่องบันทึกเวลา";
            this.lbCaption.AccessibleName = "Upload employee cards to the machine";
            this.lbCaption.AutoSize = true;
            this.lbCaption.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lbCaption.Location = new System.Drawing.Point(8, 8);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "ส่งหมายเลขบัตรพนักงานไปที่เครื่องบันทึกเวลา";
            // 
            // lbMachine
            // 
            this.lbMachine.AccessibleDescription = "เครื่อง";
            this.lbMachine.AccessibleName = "Machine";
            this.lbMachine.AutoSize = true;
            this.lbMachine.Location = new System.Drawing.Point(8, 32);
            this.lbMachine.Name = "lbMachine";
            this.lbMachine.TabIndex = 1;
            this.lbMachine.Text = "เครื่อง";
            // 
            // gv
            // 
            this.gv.AllowUserToAddRows = false;
            this.gv.AllowUserToDeleteRows = false;
            this.gv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gv.BackgroundColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.gv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv.Location = new System.Drawing.Point(8, 54);
            this.gv.Name = "gv";
            this.gv.Size = new System.Drawing.Size(560, 330);
            this.gv.TabIndex = 2;
            this.gv.RowHeadersWidth = 25;
            this.gv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_CellContentClick);
            // 
            // cbAll
            // 
            this.cbAll.AccessibleDescription = "เลือกทั้งหมด";
            this.cbAll.AccessibleName = "Select all";
            this.cbAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbAll.AutoSize = true;
            this.cbAll.Checked = true;
            this.cbAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAll.Location = new System.Drawing.Point(8, 394);
            this.cbAll.Name = "cbAll";
            this.cbAll.Size = new System.Drawing.Size(100, 17);
            this.cbAll.TabIndex = 3;
            this.cbAll.Text = "เลือกทั้งหมด";
            this.cbAll.UseVisualStyleBackColor = true;
            this.cbAll.CheckedChanged += new System.EventHandler(this.cbAll_CheckedChanged);
            // 
            // btnUpload
            // 
            this.btnUpload.AccessibleDescription = "F9 - ส่งบัตร";
            this.btnUpload.AccessibleName = "F9 - Upload";
            this.btnUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpload.Location = new System.Drawing.Point(318, 390);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(120, 28);
            this.btnUpload.TabIndex = 4;
            this.btnUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpload.Text = "F9 - ส่งบัตร";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleDescription = "Esc - ออก";
            this.btnExit.AccessibleName = "Esc - Exit";
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Location = new System.Drawing.Point(444, 390);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(120, 28);
            this.btnExit.TabIndex = 5;
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Text = "Esc - ออก";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lbStatus
            // 
            this.lbStatus.AccessibleDescription = "";
            this.lbStatus.AccessibleName = "";
            this.lbStatus.AutoSize = true;
            this.lbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbStatus.ForeColor = System.Drawing.Color.Blue;
            this.lbStatus.Location = new System.Drawing.Point(8, 424);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.TabIndex = 6;
            this.lbStatus.Text = "";
            // 
            // this
            // 
            this.Controls.Add(this.lbCaption);
            this.Controls.Add(this.lbMachine);
            this.Controls.Add(this.gv);
            this.Controls.Add(this.cbAll);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lbStatus);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 446);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmUploadCard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ส่งหมายเลขบัตร";
            this.Load += new System.EventHandler(this.FrmUploadCard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmUploadCard_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label lbMachine;
        private System.Windows.Forms.DataGridView gv;
        private System.Windows.Forms.CheckBox cbAll;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lbStatus;
    }
}
