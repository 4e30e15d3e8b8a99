namespace TorveLix
{
    partial class FrmRealTime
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRealTime));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.axAxImage1 = new AxAXIMAGELib.AxAxImage();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtActiveId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnClearList = new System.Windows.Forms.Button();
            this.AxRealSvrOcxTcp1 = new AxRealSvrOcxTcpLib.AxRealSvrOcxTcp();
            this.btnClosePort = new System.Windows.Forms.Button();
            this.btnOpenPort = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtHostPort = new System.Windows.Forms.TextBox();
            this.lvwLogList = new System.Windows.Forms.ListView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axAxImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AxRealSvrOcxTcp1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtTotal);
            this.panel1.Controls.Add(this.axAxImage1);
            this.panel1.Controls.Add(this.lblTotal);
            this.panel1.Controls.Add(this.txtActiveId);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtStatus);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnClearList);
            this.panel1.Controls.Add(this.AxRealSvrOcxTcp1);
            this.panel1.Controls.Add(this.btnClosePort);
            this.panel1.Controls.Add(this.btnOpenPort);
            this.panel1.Controls.Add(this.Label1);
            this.panel1.Controls.Add(this.txtHostPort);
            this.panel1.Location = new System.Drawing.Point(7, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(916, 90);
            this.panel1.TabIndex = 0;
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(106, 47);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(78, 22);
            this.txtTotal.TabIndex = 27;
            this.txtTotal.TabStop = false;
            // 
            // axAxImage1
            // 
            this.axAxImage1.Enabled = true;
            this.axAxImage1.Location = new System.Drawing.Point(457, 8);
            this.axAxImage1.Name = "axAxImage1";
            this.axAxImage1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axAxImage1.OcxState")));
            this.axAxImage1.Size = new System.Drawing.Size(52, 28);
            this.axAxImage1.TabIndex = 17;
            this.axAxImage1.Visible = false;
            // 
            // lblTotal
            // 
            this.lblTotal.AccessibleDescription = "จำนวนรายการ : ";
            this.lblTotal.AccessibleName = "Total : ";
            this.lblTotal.Location = new System.Drawing.Point(11, 50);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(93, 14);
            this.lblTotal.TabIndex = 26;
            this.lblTotal.Text = "จำนวนรายการ : ";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtActiveId
            // 
            this.txtActiveId.Location = new System.Drawing.Point(712, 25);
            this.txtActiveId.Name = "txtActiveId";
            this.txtActiveId.Size = new System.Drawing.Size(78, 22);
            this.txtActiveId.TabIndex = 25;
            this.txtActiveId.Visible = false;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "ประตูที่เปิด : ";
            this.label2.AccessibleName = "Open Door ID : ";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(607, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 14);
            this.label2.TabIndex = 24;
            this.label2.Text = "Open Door ID : ";
            this.label2.Visible = false;
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(457, 56);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(333, 22);
            this.txtStatus.TabIndex = 23;
            this.txtStatus.Visible = false;
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExit.BackgroundImage")));
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Location = new System.Drawing.Point(344, 45);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(34, 32);
            this.btnExit.TabIndex = 22;
            this.btnExit.TabStop = false;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnClearList
            // 
            this.btnClearList.AccessibleDescription = "ล้างข้อมูล";
            this.btnClearList.AccessibleName = "Clear List";
            this.btnClearList.Location = new System.Drawing.Point(343, 9);
            this.btnClearList.Name = "btnClearList";
            this.btnClearList.Size = new System.Drawing.Size(92, 28);
            this.btnClearList.TabIndex = 19;
            this.btnClearList.Text = "ล้างข้อมูล";
            this.btnClearList.UseVisualStyleBackColor = true;
            this.btnClearList.Click += new System.EventHandler(this.btnClearList_Click);
            // 
            // AxRealSvrOcxTcp1
            // 
            this.AxRealSvrOcxTcp1.Enabled = true;
            this.AxRealSvrOcxTcp1.Location = new System.Drawing.Point(561, 15);
            this.AxRealSvrOcxTcp1.Name = "AxRealSvrOcxTcp1";
            this.AxRealSvrOcxTcp1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxRealSvrOcxTcp1.OcxState")));
            this.AxRealSvrOcxTcp1.Size = new System.Drawing.Size(32, 32);
            this.AxRealSvrOcxTcp1.TabIndex = 17;
            this.AxRealSvrOcxTcp1.Visible = false;
            this.AxRealSvrOcxTcp1.OnReceiveGLogDataExtend += new AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEventHandler(this.AxRealSvrOcxTcp1_OnReceiveGLogDataExtend);
            this.AxRealSvrOcxTcp1.OnReceiveGLogTextAndImage += new AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEventHandler(this.AxRealSvrOcxTcp1_OnReceiveGLogTextAndImage);
            this.AxRealSvrOcxTcp1.OnReceiveGLogTextOnDoorOpen += new AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogTextOnDoorOpenEventHandler(this.AxRealSvrOcxTcp1_OnReceiveGLogTextOnDoorOpen);
            // 
            // btnClosePort
            // 
            this.btnClosePort.AccessibleDescription = "หยุด";
            this.btnClosePort.AccessibleName = "Stop";
            this.btnClosePort.Location = new System.Drawing.Point(228, 44);
            this.btnClosePort.Name = "btnClosePort";
            this.btnClosePort.Size = new System.Drawing.Size(92, 31);
            this.btnClosePort.TabIndex = 20;
            this.btnClosePort.Text = "หยุด";
            this.btnClosePort.UseVisualStyleBackColor = true;
            this.btnClosePort.Click += new System.EventHandler(this.btnClosePort_Click);
            // 
            // btnOpenPort
            // 
            this.btnOpenPort.AccessibleDescription = "เริ่มทำงาน";
            this.btnOpenPort.AccessibleName = "Start";
            this.btnOpenPort.Location = new System.Drawing.Point(228, 8);
            this.btnOpenPort.Name = "btnOpenPort";
            this.btnOpenPort.Size = new System.Drawing.Size(92, 31);
            this.btnOpenPort.TabIndex = 21;
            this.btnOpenPort.Text = "เริ่มทำงาน";
            this.btnOpenPort.UseVisualStyleBackColor = true;
            this.btnOpenPort.Click += new System.EventHandler(this.btnOpenPort_Click);
            // 
            // Label1
            // 
            this.Label1.AccessibleDescription = "เซิฟเวอร์พอร์ต :";
            this.Label1.AccessibleName = "Server Port : ";
            this.Label1.Location = new System.Drawing.Point(8, 18);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(96, 14);
            this.Label1.TabIndex = 17;
            this.Label1.Text = "เซิฟเวอร์พอร์ต :";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtHostPort
            // 
            this.txtHostPort.Location = new System.Drawing.Point(106, 15);
            this.txtHostPort.Name = "txtHostPort";
            this.txtHostPort.Size = new System.Drawing.Size(78, 22);
            this.txtHostPort.TabIndex = 2;
            this.txtHostPort.TabStop = false;
            this.txtHostPort.Text = "7005";
            this.txtHostPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHostPort_KeyPress);
            // 
            // lvwLogList
            // 
            this.lvwLogList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwLogList.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lvwLogList.FullRowSelect = true;
            this.lvwLogList.GridLines = true;
            this.lvwLogList.HideSelection = false;
            this.lvwLogList.Location = new System.Drawing.Point(7, 100);
            this.lvwLogList.MultiSelect = false;
            this.lvwLogList.Name = "lvwLogList";
            this.lvwLogList.Size = new System.Drawing.Size(916, 416);
            this.lvwLogList.TabIndex = 16;
            this.lvwLogList.UseCompatibleStateImageBehavior = false;
            this.lvwLogList.View = System.Windows.Forms.View.Details;
            // 
            // FrmRealTime
            // 
            this.AccessibleDescription = "รีโมท เรียลไทม์ มอนิเตอร์";
            this.AccessibleName = "Remote Realtime Monitor";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(925, 528);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lvwLogList);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmRealTime";
            this.Text = "รีโมท เรียลไทม์ มอนิเตอร์";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRealTime_FormClosing);
            this.Load += new System.EventHandler(this.FrmRealTime_Load);
            this.Shown += new System.EventHandler(this.FrmRealTime_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axAxImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AxRealSvrOcxTcp1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        internal AxRealSvrOcxTcpLib.AxRealSvrOcxTcp AxRealSvrOcxTcp1;
        internal System.Windows.Forms.Button btnClearList;
        internal System.Windows.Forms.Button btnClosePort;
        internal System.Windows.Forms.Button btnOpenPort;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox txtHostPort;
        internal System.Windows.Forms.ListView lvwLogList;
        private System.Windows.Forms.Button btnExit;
        internal System.Windows.Forms.TextBox txtStatus;
        internal System.Windows.Forms.TextBox txtActiveId;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label lblTotal;
        private AxAXIMAGELib.AxAxImage axAxImage1;
        internal System.Windows.Forms.TextBox txtTotal;
    }
}
