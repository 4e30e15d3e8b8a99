namespace TorveLix
{
    partial class FrmBackup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBackup));
            this.lbCaption = new System.Windows.Forms.Label();
            this.lbFolder = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lbWait = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbWarning = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbCaption
            // 
            this.lbCaption.AccessibleDescription = "สำรองข้อมูล";
            this.lbCaption.AccessibleName = "Backup Database";
            this.lbCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCaption.Location = new System.Drawing.Point(127, 33);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(377, 32);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "สำรองข้อมูล";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbFolder
            // 
            this.lbFolder.AccessibleDescription = "สำรองข้อมูลไว้ที่ :";
            this.lbFolder.AccessibleName = "Backup to :";
            this.lbFolder.Location = new System.Drawing.Point(18, 101);
            this.lbFolder.Name = "lbFolder";
            this.lbFolder.Size = new System.Drawing.Size(172, 31);
            this.lbFolder.TabIndex = 1;
            this.lbFolder.Text = "สำรองข้อมูลไว้ที่ :";
            this.lbFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(192, 106);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new System.Drawing.Size(323, 24);
            this.txtFolder.TabIndex = 2;
            // 
            // btnFolder
            // 
            this.btnFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFolder.Location = new System.Drawing.Point(516, 105);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(35, 26);
            this.btnFolder.TabIndex = 35;
            this.btnFolder.TabStop = false;
            this.btnFolder.Text = "...";
            this.btnFolder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFolder.UseVisualStyleBackColor = false;
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleDescription = "Esc - ยกเลิก";
            this.btnExit.AccessibleName = "Esc - Cancel";
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnExit.Location = new System.Drawing.Point(335, 182);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(107, 34);
            this.btnExit.TabIndex = 39;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "Esc - ยกเลิก";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = "ตกลง";
            this.btnOK.AccessibleName = "OK";
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnOK.Location = new System.Drawing.Point(216, 182);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(107, 34);
            this.btnOK.TabIndex = 38;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "ตกลง";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lbWait
            // 
            this.lbWait.AccessibleDescription = "กรุณารอสักครู่ ... กำลังสำรองข้อมูล";
            this.lbWait.AccessibleName = "Please wait for a while..., The process is working";
            this.lbWait.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbWait.Location = new System.Drawing.Point(138, 143);
            this.lbWait.Name = "lbWait";
            this.lbWait.Size = new System.Drawing.Size(377, 32);
            this.lbWait.TabIndex = 40;
            this.lbWait.Text = "กรุณารอสักครู่ ... กำลังสำรองข้อมูล";
            this.lbWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbWait.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbWarning
            // 
            this.lbWarning.AccessibleDescription = " คำเตือน !!! การนำข้อมูลที่สำรองกลับมาใช้ จะทำให้ข้อมูลที่มีอยู่ทั้งหมดเป็นข้อมูล ณ วันที่ทำการสำรอง ควรใช้เมนูนี้ด้วยความระมัดระวัง";
            this.lbWarning.AccessibleName = "Warning !!! After restoration all data is updated back to the backup date. So you should be carefully to process this feature.";
            this.lbWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbWarning.ForeColor = System.Drawing.Color.Blue;
            this.lbWarning.Location = new System.Drawing.Point(12, 227);
            this.lbWarning.Name = "lbWarning";
            this.lbWarning.Size = new System.Drawing.Size(614, 58);
            this.lbWarning.TabIndex = 41;
            this.lbWarning.Text = " คำเตือน !!! การนำข้อมูลที่สำรองกลับมาใช้ จะทำให้ข้อมูลที่มีอยู่ทั้งหมดเป็นข้อมูล ณ วันที่ทำการสำรอง ควรใช้เมนูนี้ด้วยความระมัดระวัง";
            this.lbWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbWarning.Visible = false;
            // 
            // FrmBackup
            // 
            this.AccessibleDescription = "สำรองข้อมูล";
            this.AccessibleName = "Backup Database";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 294);
            this.Controls.Add(this.lbWarning);
            this.Controls.Add(this.lbWait);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.lbFolder);
            this.Controls.Add(this.lbCaption);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBackup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "B";
            this.Text = "สำรองข้อมูล";
            this.Load += new System.EventHandler(this.FrmBackup_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmBackup_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label lbFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lbWait;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbWarning;
    }
}
