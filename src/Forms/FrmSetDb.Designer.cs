namespace TorveLix
{
    partial class FrmSetDb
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
            this.label1 = new System.Windows.Forms.Label();
            this.cbServer = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbDatabase = new System.Windows.Forms.ComboBox();
            this.btnListDb = new System.Windows.Forms.Button();
            this.btnNewDb = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbCaption
            // 
            this.lbCaption.AccessibleDescription = "ตั้งค่าการติดต่อฐานข้อมูล";
            this.lbCaption.AccessibleName = "Database Connection Setting";
            this.lbCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbCaption.Location = new System.Drawing.Point(13, 20);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(604, 28);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "ตั้งค่าการติดต่อฐานข้อมูล";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "ชื่อเครื่องเซิฟเวอร์ที่เก็บข้อมูล :";
            this.label1.AccessibleName = "Server Name :";
            this.label1.Location = new System.Drawing.Point(14, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 25);
            this.label1.TabIndex = 1;
            this.label1.Text = "ชื่อเครื่องเซิฟเวอร์ที่เก็บข้อมูล :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbServer
            // 
            this.cbServer.Location = new System.Drawing.Point(214, 67);
            this.cbServer.Name = "cbServer";
            this.cbServer.Size = new System.Drawing.Size(386, 24);
            this.cbServer.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = "ชื่อผู้ใช้ :";
            this.label3.AccessibleName = "SQL Login :";
            this.label3.Location = new System.Drawing.Point(14, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(197, 25);
            this.label3.TabIndex = 3;
            this.label3.Text = "ชื่อผู้ใช้ :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(214, 97);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(200, 24);
            this.txtUser.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = "รหัสผ่าน :";
            this.label4.AccessibleName = "Password :";
            this.label4.Location = new System.Drawing.Point(14, 126);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(197, 25);
            this.label4.TabIndex = 5;
            this.label4.Text = "รหัสผ่าน :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(214, 127);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(200, 24);
            this.txtPassword.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "ชื่อฐานข้อมูล :";
            this.label2.AccessibleName = "Database Name :";
            this.label2.Location = new System.Drawing.Point(14, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(197, 25);
            this.label2.TabIndex = 7;
            this.label2.Text = "ชื่อฐานข้อมูล :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbDatabase
            // 
            this.cbDatabase.Location = new System.Drawing.Point(214, 157);
            this.cbDatabase.Name = "cbDatabase";
            this.cbDatabase.Size = new System.Drawing.Size(346, 24);
            this.cbDatabase.TabIndex = 8;
            // 
            // btnListDb
            // 
            this.btnListDb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnListDb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnListDb.Location = new System.Drawing.Point(565, 156);
            this.btnListDb.Name = "btnListDb";
            this.btnListDb.Size = new System.Drawing.Size(35, 26);
            this.btnListDb.TabIndex = 9;
            this.btnListDb.TabStop = false;
            this.btnListDb.Text = "...";
            this.btnListDb.UseVisualStyleBackColor = false;
            this.btnListDb.Click += new System.EventHandler(this.btnListDb_Click);
            // 
            // btnNewDb
            // 
            this.btnNewDb.AccessibleDescription = "สร้างฐานข้อมูลใหม่";
            this.btnNewDb.AccessibleName = "New Database";
            this.btnNewDb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNewDb.Location = new System.Drawing.Point(214, 187);
            this.btnNewDb.Name = "btnNewDb";
            this.btnNewDb.Size = new System.Drawing.Size(160, 28);
            this.btnNewDb.TabIndex = 10;
            this.btnNewDb.TabStop = false;
            this.btnNewDb.Text = "สร้างฐานข้อมูลใหม่";
            this.btnNewDb.UseVisualStyleBackColor = true;
            this.btnNewDb.Click += new System.EventHandler(this.btnNewDb_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = "ตกลง";
            this.btnSave.AccessibleName = "OK";
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Location = new System.Drawing.Point(223, 235);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(108, 28);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "ตกลง";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleDescription = "ออก";
            this.btnExit.AccessibleName = "Exit";
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Location = new System.Drawing.Point(355, 235);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(108, 28);
            this.btnExit.TabIndex = 12;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "ออก";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmSetDb
            // 
            this.AccessibleDescription = "ตั้งค่าฐานข้อมูล";
            this.AccessibleName = "Database Setting";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 285);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNewDb);
            this.Controls.Add(this.btnListDb);
            this.Controls.Add(this.cbDatabase);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbServer);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbCaption);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetDb";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "out";
            this.Text = "ตั้งค่าฐานข้อมูล";
            this.Load += new System.EventHandler(this.FrmSetDb_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmSetDb_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbServer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbDatabase;
        private System.Windows.Forms.Button btnListDb;
        private System.Windows.Forms.Button btnNewDb;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
    }
}
