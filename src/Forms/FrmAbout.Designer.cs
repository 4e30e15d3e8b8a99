namespace TorveLix
{
    partial class FrmAbout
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
            this.lbSystemName = new System.Windows.Forms.Label();
            this.lbBuild = new System.Windows.Forms.Label();
            this.lbCompName = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbSystemName
            // 
            this.lbSystemName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSystemName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbSystemName.Location = new System.Drawing.Point(12, 20);
            this.lbSystemName.Name = "lbSystemName";
            this.lbSystemName.Size = new System.Drawing.Size(400, 28);
            this.lbSystemName.TabIndex = 0;
            this.lbSystemName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbBuild
            // 
            this.lbBuild.Location = new System.Drawing.Point(12, 55);
            this.lbBuild.Name = "lbBuild";
            this.lbBuild.Size = new System.Drawing.Size(400, 25);
            this.lbBuild.TabIndex = 1;
            this.lbBuild.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCompName
            // 
            this.lbCompName.Location = new System.Drawing.Point(12, 85);
            this.lbCompName.Name = "lbCompName";
            this.lbCompName.Size = new System.Drawing.Size(400, 25);
            this.lbCompName.TabIndex = 2;
            this.lbCompName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = "ตกลง";
            this.btnOk.AccessibleName = "OK";
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Location = new System.Drawing.Point(158, 125);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(108, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "ตกลง";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmAbout
            // 
            this.AcceptButton = this.btnOk;
            this.AccessibleDescription = "เกี่ยวกับโปรแกรม";
            this.AccessibleName = "About";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(424, 170);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lbCompName);
            this.Controls.Add(this.lbBuild);
            this.Controls.Add(this.lbSystemName);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "เกี่ยวกับโปรแกรม";
            this.Load += new System.EventHandler(this.FrmAbout_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbSystemName;
        private System.Windows.Forms.Label lbBuild;
        private System.Windows.Forms.Label lbCompName;
        private System.Windows.Forms.Button btnOk;
    }
}
