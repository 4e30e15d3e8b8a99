namespace TorveLix {
    partial class FrmNewDB {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewDB));
            this.txtDatabaseName = new System.Windows.Forms.TextBox();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lbCaption = new System.Windows.Forms.Label();
            this.lbSuggest = new System.Windows.Forms.Label();
            this.txtPws = new System.Windows.Forms.TextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.cbRemote = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtDatabaseName
            // 
            this.txtDatabaseName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtDatabaseName.Location = new System.Drawing.Point(214, 111);
            this.txtDatabaseName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDatabaseName.Name = "txtDatabaseName";
            this.txtDatabaseName.Size = new System.Drawing.Size(386, 22);
            this.txtDatabaseName.TabIndex = 25;
            this.txtDatabaseName.Enter += new System.EventHandler(this.txtDatabaseName_Enter);
            // 
            // txtServerName
            // 
            this.txtServerName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtServerName.Location = new System.Drawing.Point(214, 87);
            this.txtServerName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(386, 22);
            this.txtServerName.TabIndex = 24;
            this.txtServerName.Enter += new System.EventHandler(this.txtServerName_Enter);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "ชื่อฐานข้อมูล :";
            this.label2.AccessibleName = "Database Name :";
            this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(14, 108);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(197, 25);
            this.label2.TabIndex = 23;
            this.label2.Text = "ชื่อฐานข้อมูล :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "ชื่อเครื่องเซิฟเวอร์ที่เก็บข้อมูล :";
            this.label1.AccessibleName = "Server Name :";
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(14, 84);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 25);
            this.label1.TabIndex = 22;
            this.label1.Text = "ชื่อเครื่องเซิฟเวอร์ที่เก็บข้อมูล :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnExit
            // 
            this.btnExit.AccessibleDescription = "ออก";
            this.btnExit.AccessibleName = "Exit";
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnExit.Location = new System.Drawing.Point(355, 203);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(108, 28);
            this.btnExit.TabIndex = 29;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "ออก";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = "ตกลง";
            this.btnSave.AccessibleName = "Create";
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnSave.Location = new System.Drawing.Point(223, 203);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(108, 28);
            this.btnSave.TabIndex = 28;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "ตกลง";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbCaption
            // 
            this.lbCaption.AccessibleDescription = "สร้างฐานข้อมูล";
            this.lbCaption.AccessibleName = "Create New Empty Database";
            this.lbCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbCaption.Location = new System.Drawing.Point(13, 36);
            this.lbCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(604, 28);
            this.lbCaption.TabIndex = 30;
            this.lbCaption.Text = "สร้างฐานข้อมูล";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSuggest
            // 
            this.lbSuggest.Location = new System.Drawing.Point(17, 266);
            this.lbSuggest.Name = "lbSuggest";
            this.lbSuggest.Size = new System.Drawing.Size(600, 24);
            this.lbSuggest.TabIndex = 31;
            this.lbSuggest.Text = "ข้อแนะนำ";
            this.lbSuggest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPws
            // 
            this.txtPws.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtPws.Location = new System.Drawing.Point(214, 165);
            this.txtPws.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPws.Name = "txtPws";
            this.txtPws.PasswordChar = '*';
            this.txtPws.Size = new System.Drawing.Size(386, 22);
            this.txtPws.TabIndex = 33;
            this.txtPws.Enter += new System.EventHandler(this.txtPws_Enter);
            // 
            // lbPassword
            // 
            this.lbPassword.AccessibleDescription = "รหัสผ่านผู้ดูแลระบบฐานข้อมูล :";
            this.lbPassword.AccessibleName = "Admin password :";
            this.lbPassword.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPassword.Location = new System.Drawing.Point(14, 162);
            this.lbPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(197, 25);
            this.lbPassword.TabIndex = 32;
            this.lbPassword.Text = "รหัสผ่านของ sa  (SQL Server) :";
            this.lbPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbRemote
            // 
            this.cbRemote.AutoSize = true;
            this.cbRemote.Location = new System.Drawing.Point(215, 139);
            this.cbRemote.Name = "cbRemote";
            this.cbRemote.Size = new System.Drawing.Size(143, 21);
            this.cbRemote.TabIndex = 34;
            this.cbRemote.TabStop = false;
            this.cbRemote.Text = "For Remote Server";
            this.cbRemote.UseVisualStyleBackColor = true;
            this.cbRemote.CheckedChanged += new System.EventHandler(this.cbRemote_CheckedChanged);
            // 
            // FrmNewDB
            // 
            this.AccessibleDescription = "สร้างฐานข้อมูลใหม่ (Sql  เวอร์ชั่น 2008 ขึ้นไป)";
            this.AccessibleName = "Create New Database (Recommand SQL 2008 Up)";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 316);
            this.Controls.Add(this.cbRemote);
            this.Controls.Add(this.txtPws);
            this.Controls.Add(this.lbPassword);
            this.Controls.Add(this.lbSuggest);
            this.Controls.Add(this.lbCaption);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtDatabaseName);
            this.Controls.Add(this.txtServerName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNewDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "สร้างฐานข้อมูลใหม่ (Sql  เวอร์ชั่น 2008 ขึ้นไป)";
            this.Load += new System.EventHandler(this.FrmNewDB_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmNewDB_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtDatabaseName;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label lbSuggest;
        private System.Windows.Forms.TextBox txtPws;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.CheckBox cbRemote;
    }
}
