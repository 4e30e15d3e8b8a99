namespace TorveLix
{
    partial class FrmReport712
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReport));
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbResult = new System.Windows.Forms.Label();
            this.rpView = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = "ออก";
            this.btnClose.AccessibleName = "Exit";
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Location = new System.Drawing.Point(321, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "ออก";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.rpView);
            this.panel1.Location = new System.Drawing.Point(11, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(727, 464);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.lbResult);
            this.panel2.Location = new System.Drawing.Point(179, 104);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(356, 95);
            this.panel2.TabIndex = 1;
            // 
            // lbResult
            // 
            this.lbResult.AccessibleDescription = "โปรดรอสักครู่ กำลังรวบรวมข้อมูล ... (2-3 นาที)";
            this.lbResult.AccessibleName = "Processing ..., Please wait for a while (2 or 3 Minute)";
            this.lbResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbResult.Location = new System.Drawing.Point(17, 19);
            this.lbResult.Name = "lbResult";
            this.lbResult.Size = new System.Drawing.Size(318, 21);
            this.lbResult.TabIndex = 2;
            this.lbResult.Text = "โปรดรอสักครู่ กำลังรวบรวมข้อมูล ... (2-3 นาที)";
            this.lbResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rpView
            // 
            this.rpView.ActiveViewIndex = -1;
            this.rpView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rpView.Cursor = System.Windows.Forms.Cursors.Default;
            this.rpView.Location = new System.Drawing.Point(0, 0);
            this.rpView.Name = "rpView";
            this.rpView.ShowCloseButton = false;
            this.rpView.ShowCopyButton = false;
            this.rpView.ShowGroupTreeButton = false;
            this.rpView.ShowLogo = false;
            this.rpView.ShowParameterPanelButton = false;
            this.rpView.ShowRefreshButton = false;
            this.rpView.Size = new System.Drawing.Size(723, 69);
            this.rpView.TabIndex = 0;
            this.rpView.ToolPanelWidth = 0;
            // 
            // FrmReport712
            // 
            this.AccessibleDescription = "TALVOVEX Time 4.0";
            this.AccessibleName = "TALVOVEX Time 4.0";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 535);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = resources.GetString("$this.Text");
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmReport_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmReport_KeyPress);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel1;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer rpView;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbResult;
    }
}
