namespace TorveLix
{
    partial class FrmSendSms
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSendSms));
            this.clb = new System.Windows.Forms.CheckedListBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnUnSelect = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSendSms = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbSendSms = new System.Windows.Forms.Label();
            this.lvSentSms = new System.Windows.Forms.ListBox();
            this.btnChangeStatus = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // clb
            // 
            this.clb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.clb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clb.CheckOnClick = true;
            this.clb.FormattingEnabled = true;
            this.clb.HorizontalScrollbar = true;
            this.clb.Location = new System.Drawing.Point(31, 49);
            this.clb.Name = "clb";
            this.clb.Size = new System.Drawing.Size(664, 325);
            this.clb.TabIndex = 0;
            this.clb.TabStop = false;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AccessibleDescription = "เลือกทั้งหมด";
            this.btnSelectAll.AccessibleName = "Select All";
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectAll.Location = new System.Drawing.Point(204, 378);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(128, 24);
            this.btnSelectAll.TabIndex = 1;
            this.btnSelectAll.TabStop = false;
            this.btnSelectAll.Text = "เลือกทั้งหมด";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnUnSelect
            // 
            this.btnUnSelect.AccessibleDescription = "ไม่เลือกทั้งหมด";
            this.btnUnSelect.AccessibleName = "Unselect All";
            this.btnUnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUnSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnSelect.Location = new System.Drawing.Point(339, 378);
            this.btnUnSelect.Name = "btnUnSelect";
            this.btnUnSelect.Size = new System.Drawing.Size(128, 24);
            this.btnUnSelect.TabIndex = 2;
            this.btnUnSelect.TabStop = false;
            this.btnUnSelect.Text = "ไม่เลือกทั้งหมด";
            this.btnUnSelect.UseVisualStyleBackColor = true;
            this.btnUnSelect.Click += new System.EventHandler(this.btnUnSelect_Click);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleDescription = "ออก";
            this.btnExit.AccessibleName = "Exit";
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.Location = new System.Drawing.Point(481, 405);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(92, 43);
            this.btnExit.TabIndex = 4;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "    ออก";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSendSms
            // 
            this.btnSendSms.AccessibleDescription = "ส่ง SMS ตามที่เลือก";
            this.btnSendSms.AccessibleName = "Send SMS all Selected Item";
            this.btnSendSms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSendSms.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendSms.Location = new System.Drawing.Point(338, 405);
            this.btnSendSms.Name = "btnSendSms";
            this.btnSendSms.Size = new System.Drawing.Size(132, 43);
            this.btnSendSms.TabIndex = 3;
            this.btnSendSms.TabStop = false;
            this.btnSendSms.Text = "ส่ง SMS ตามที่เลือก";
            this.btnSendSms.UseVisualStyleBackColor = true;
            this.btnSendSms.Click += new System.EventHandler(this.btnSendSms_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "          ลำดับ       รหัสพนักงาน         วันที่               เวลาบันทึก              ชื่อพนักงาน";
            this.label1.AccessibleName = "          Item      Emp.Code           Date                Time               Emp.Name";
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(32, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(662, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSendSms
            // 
            this.lbSendSms.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSendSms.Location = new System.Drawing.Point(703, 29);
            this.lbSendSms.Name = "lbSendSms";
            this.lbSendSms.Size = new System.Drawing.Size(7, 16);
            this.lbSendSms.TabIndex = 7;
            this.lbSendSms.Text = "รายการที่ส่ง SMS";
            this.lbSendSms.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lvSentSms
            // 
            this.lvSentSms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSentSms.FormattingEnabled = true;
            this.lvSentSms.ItemHeight = 14;
            this.lvSentSms.Location = new System.Drawing.Point(700, 50);
            this.lvSentSms.Name = "lvSentSms";
            this.lvSentSms.Size = new System.Drawing.Size(16, 326);
            this.lvSentSms.TabIndex = 8;
            this.lvSentSms.TabStop = false;
            // 
            // btnChangeStatus
            // 
            this.btnChangeStatus.AccessibleDescription = "เปลี่ยนสถานะเป็น ส่ง SMS แล้ว";
            this.btnChangeStatus.AccessibleName = "Chang to Sent SMS";
            this.btnChangeStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnChangeStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangeStatus.Location = new System.Drawing.Point(135, 405);
            this.btnChangeStatus.Name = "btnChangeStatus";
            this.btnChangeStatus.Size = new System.Drawing.Size(197, 43);
            this.btnChangeStatus.TabIndex = 9;
            this.btnChangeStatus.TabStop = false;
            this.btnChangeStatus.Text = "เปลี่ยนสถานะเป็น ส่ง SMS แล้ว";
            this.btnChangeStatus.UseVisualStyleBackColor = true;
            this.btnChangeStatus.Click += new System.EventHandler(this.btnChangeStatus_Click);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "ค้นหา ：";
            this.label2.AccessibleName = "Search :";
            this.label2.Location = new System.Drawing.Point(129, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 15);
            this.label2.TabIndex = 10;
            this.label2.Text = "ค้นหา ：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(197, 3);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(300, 22);
            this.txtSearch.TabIndex = 11;
            this.txtSearch.TabStop = false;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Location = new System.Drawing.Point(498, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(25, 24);
            this.btnSearch.TabIndex = 12;
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // FrmSendSms
            // 
            this.AccessibleDescription = "รายการบันทึกเวลาที่ยังไม่ได้ส่ง SMS";
            this.AccessibleName = "List of the unsend SMS details";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 469);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnChangeStatus);
            this.Controls.Add(this.lvSentSms);
            this.Controls.Add(this.lbSendSms);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSendSms);
            this.Controls.Add(this.btnUnSelect);
            this.Controls.Add(this.clb);
            this.Controls.Add(this.btnSelectAll);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmSendSms";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "รายการบันทึกเวลาที่ยังไม่ได้ส่ง SMS";
            this.Load += new System.EventHandler(this.FrmSendSms_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmSendSms_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckedListBox clb;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnUnSelect;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSendSms;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbSendSms;
        private System.Windows.Forms.ListBox lvSentSms;
        private System.Windows.Forms.Button btnChangeStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnSearch;
    }
}
