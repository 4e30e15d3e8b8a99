namespace TorveLix
{
    partial class FrmAskPass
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtAskPassword = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnEscape = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "รหัสผ่าน / Password";
            // 
            // txtAskPassword
            // 
            this.txtAskPassword.Location = new System.Drawing.Point(12, 35);
            this.txtAskPassword.Name = "txtAskPassword";
            this.txtAskPassword.PasswordChar = '*';
            this.txtAskPassword.Size = new System.Drawing.Size(260, 20);
            this.txtAskPassword.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(46, 65);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(110, 32);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "ตกลง / OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnEscape
            // 
            this.btnEscape.Location = new System.Drawing.Point(162, 65);
            this.btnEscape.Name = "btnEscape";
            this.btnEscape.Size = new System.Drawing.Size(110, 32);
            this.btnEscape.TabIndex = 3;
            this.btnEscape.Text = "ยกเลิก / Esc";
            this.btnEscape.Click += new System.EventHandler(this.btnEscape_Click);
            // 
            // FrmAskPass
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnEscape;
            this.ClientSize = new System.Drawing.Size(284, 109);
            this.Controls.Add(this.btnEscape);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtAskPassword);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAskPass";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "รหัสผ่าน / Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAskPassword;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnEscape;
    }
}
