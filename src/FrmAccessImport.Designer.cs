namespace TorveLix
{
	partial class FrmAccessImport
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAccessImport));
			this.lbCaption = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.btnOpenDlg = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.btxExit = new System.Windows.Forms.Button();
			this.lbStatus = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbCaption
			// 
			this.lbCaption.AccessibleDescription = "นำข้อมูลจากระบบ Premium Time มาใช้ใน ระบบ TALVOVEX Time 4.0";
			this.lbCaption.AccessibleName = "Import Data from Premium Time to TALVOVEX Time 4.0";
			this.lbCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.lbCaption.Location = new System.Drawing.Point(44, 20);
			this.lbCaption.Name = "lbCaption";
			this.lbCaption.Size = new System.Drawing.Size(606, 26);
			this.lbCaption.TabIndex = 0;
			this.lbCaption.Text = "นำข้อมูลจากระบบ Premium Time มาใช้ใน ระบบ TALVOVEX Time 4.0";
			this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = "ตำแหน่งข้อมูลของ Premium Time :";
			this.label1.AccessibleName = "Premium Time Data Location :";
			this.label1.Location = new System.Drawing.Point(21, 105);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(222, 26);
			this.label1.TabIndex = 1;
			this.label1.Text = "ตำแหน่งข้อมูลของ Premium Time :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// openFileDlg
			// 
			this.openFileDlg.Filter = "(*.mdb )| *.mdb";
			// 
			// txtFile
			// 
			this.txtFile.Location = new System.Drawing.Point(244, 109);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size(346, 22);
			this.txtFile.TabIndex = 2;
			this.txtFile.TabStop = false;
			// 
			// btnOpenDlg
			// 
			this.btnOpenDlg.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOpenDlg.ForeColor = System.Drawing.Color.Blue;
			this.btnOpenDlg.Location = new System.Drawing.Point(590, 108);
			this.btnOpenDlg.Name = "btnOpenDlg";
			this.btnOpenDlg.Size = new System.Drawing.Size(36, 24);
			this.btnOpenDlg.TabIndex = 3;
			this.btnOpenDlg.TabStop = false;
			this.btnOpenDlg.Text = "...";
			this.btnOpenDlg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnOpenDlg.UseVisualStyleBackColor = true;
			this.btnOpenDlg.Click += new System.EventHandler(this.btnOpenDlg_Click);
			// 
			// btnImport
			// 
			this.btnImport.AccessibleDescription = "นำข้อมูลเข้า";
			this.btnImport.AccessibleName = "Import";
			this.btnImport.Location = new System.Drawing.Point(244, 195);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(89, 29);
			this.btnImport.TabIndex = 4;
			this.btnImport.TabStop = false;
			this.btnImport.Text = "นำข้อมูลเข้า";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// btxExit
			// 
			this.btxExit.AccessibleDescription = "Esc-ออก";
			this.btxExit.AccessibleName = "Esc-Exit";
			this.btxExit.Location = new System.Drawing.Point(378, 195);
			this.btxExit.Name = "btxExit";
			this.btxExit.Size = new System.Drawing.Size(89, 29);
			this.btxExit.TabIndex = 5;
			this.btxExit.TabStop = false;
			this.btxExit.Text = "Esc-ออก";
			this.btxExit.UseVisualStyleBackColor = true;
			this.btxExit.Click += new System.EventHandler(this.btxExit_Click);
			// 
			// lbStatus
			// 
			this.lbStatus.AccessibleDescription = "";
			this.lbStatus.AccessibleName = "";
			this.lbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.lbStatus.Location = new System.Drawing.Point(50, 339);
			this.lbStatus.Name = "lbStatus";
			this.lbStatus.Size = new System.Drawing.Size(590, 26);
			this.lbStatus.TabIndex = 6;
			this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.AccessibleDescription = "กรณีที่ข้อมูลในระบบ Premium Time ซ้ำกับข้อมูลใน ระบบ TALVOVEX Time 4.0 ระบบจะไม่นำรายการที่ซ้ำมาให้";
			this.label2.AccessibleName = "In case of Data from Premium Time is duplicate to data in TALVOVEX Time 4.0  the system will skip those details";
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.label2.ForeColor = System.Drawing.Color.Fuchsia;
			this.label2.Location = new System.Drawing.Point(36, 443);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(614, 72);
			this.label2.TabIndex = 7;
			this.label2.Text = "In case of Data from Premium Time is duplicate to data in TALVOVEX Time 4.0  the system will skip those details";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FrmAccessImport
			// 
			this.AccessibleDescription = "นำข้อมูลจากระบบ Premium Time มาใช้ใน ระบบ TALVOVEX Time 4.0";
			this.AccessibleName = "Import Data from Premium Time to TALVOVEX Time 4.0";
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(691, 548);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lbStatus);
			this.Controls.Add(this.btxExit);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnOpenDlg);
			this.Controls.Add(this.txtFile);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lbCaption);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAccessImport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "นำข้อมูลจากระบบ Premium Time มาใช้ใน ระบบ TALVOVEX Time 4.0";
			this.Load += new System.EventHandler(this.FrmAccessImport_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmAccessImport_KeyPress);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnOpenDlg;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btxExit;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.Label label2;
	}
}
