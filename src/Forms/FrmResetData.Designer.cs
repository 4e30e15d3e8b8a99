namespace TorveLix
{
    partial class FrmResetData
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbCaption = new System.Windows.Forms.Label();
            this.lbWarning = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbCaption
            // 
            this.lbCaption.AccessibleDescription = "เริ่มต้นการใช้ระบบงานใหม่";
            this.lbCaption.AccessibleName = "Reset Data for New Starting";
            this.lbCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCaption.Location = new System.Drawing.Point(12, 25);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(614, 32);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "เริ่มต้นการใช้ระบบงานใหม่";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbWarning
            // 
            this.lbWarning.AccessibleDescription = " คำเตือน !!! ข้อมูลการบันทึกเวลา ข้อมูลเวลาประจำวัน ข้อมูลการลา ข้อมูลกะของพนักงาน และข้อผิดพลาดการดึงข้อมูล จะถูกลบทั้งหมด ส่วนข้อมูลหลักยังคงอยู่";
            this.lbWarning.AccessibleName = "Warning !!! All time stamps, daily time records, leaves, employee shifts and download errors are deleted. The master data is kept.";
            this.lbWarning.ForeColor = System.Drawing.Color.Blue;
            this.lbWarning.Location = new System.Drawing.Point(12, 70);
            this.lbWarning.Name = "lbWarning";
            this.lbWarning.Size = new System.Drawing.Size(614, 58);
            this.lbWarning.TabIndex = 1;
            this.lbWarning.Text = " คำเตือน !!! ข้อมูลการบันทึกเวลา ข้อมูลเวลาประจำวัน ข้อมูลการลา ข้อมูลกะของพนักงาน และข้อผิดพลาดการดึงข้อมูล จะถูกลบทั้งหมด ส่วนข้อมูลหลักยังคงอยู่";
            this.lbWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = "ตกลง";
            this.btnOK.AccessibleName = "OK";
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Location = new System.Drawing.Point(216, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(107, 34);
            this.btnOK.TabIndex = 2;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "ตกลง";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleDescription = "Esc - ยกเลิก";
            this.btnExit.AccessibleName = "Esc - Cancel";
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Location = new System.Drawing.Point(335, 145);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(107, 34);
            this.btnExit.TabIndex = 3;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "Esc - ยกเลิก";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmResetData
            // 
            this.AccessibleDescription = "เริ่มต้นการใช้ระบบงานใหม่";
            this.AccessibleName = "Reset Data for New Starting";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 200);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbWarning);
            this.Controls.Add(this.lbCaption);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmResetData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "เริ่มต้นการใช้ระบบงานใหม่";
            this.Load += new System.EventHandler(this.FrmResetData_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmResetData_KeyPress);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label lbWarning;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnExit;
    }
}
