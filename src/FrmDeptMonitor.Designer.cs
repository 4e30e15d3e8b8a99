namespace TorveLix
{
    partial class FrmDeptMonitor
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDeptMonitor));
            this.pnTop = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lbSummary = new System.Windows.Forms.Label();
            this.lbCaption = new System.Windows.Forms.Label();
            this.gv = new System.Windows.Forms.DataGridView();
            this.flowDept = new System.Windows.Forms.FlowLayoutPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            this.SuspendLayout();
            // 
            // pnTop
            // 
            this.pnTop.Controls.Add(this.btnExit);
            this.pnTop.Controls.Add(this.btnRefresh);
            this.pnTop.Controls.Add(this.lbSummary);
            this.pnTop.Controls.Add(this.lbCaption);
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTop.Location = new System.Drawing.Point(0, 0);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(1006, 56);
            this.pnTop.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExit.BackgroundImage")));
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Location = new System.Drawing.Point(700, 14);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(35, 28);
            this.btnExit.TabIndex = 1;
            this.btnExit.TabStop = false;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.AccessibleDescription = "F5 - ปรับปรุงข้อมูล";
            this.btnRefresh.AccessibleName = "F5 - Refresh";
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.Location = new System.Drawing.Point(570, 14);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(125, 28);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.Text = "F5 - ปรับปรุงข้อมูล";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lbSummary
            // 
            this.lbSummary.ForeColor = System.Drawing.Color.Blue;
            this.lbSummary.Location = new System.Drawing.Point(6, 30);
            this.lbSummary.Name = "lbSummary";
            this.lbSummary.Size = new System.Drawing.Size(550, 20);
            this.lbSummary.TabIndex = 3;
            // 
            // lbCaption
            // 
            this.lbCaption.AccessibleDescription = "สถิติการบันทึกเวลา ประจำวัน แยกตามแผนก";
            this.lbCaption.AccessibleName = "Department monitor of today";
            this.lbCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCaption.Location = new System.Drawing.Point(4, 4);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(550, 24);
            this.lbCaption.TabIndex = 2;
            this.lbCaption.Text = "สถิติการบันทึกเวลา ประจำวัน แยกตามแผนก";
            // 
            // gv
            // 
            this.gv.AllowUserToAddRows = false;
            this.gv.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.gv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gv.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gv.Dock = System.Windows.Forms.DockStyle.Top;
            this.gv.Location = new System.Drawing.Point(0, 56);
            this.gv.Name = "gv";
            this.gv.ReadOnly = true;
            this.gv.RowHeadersWidth = 25;
            this.gv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv.Size = new System.Drawing.Size(1006, 220);
            this.gv.TabIndex = 1;
            this.gv.TabStop = false;
            // 
            // flowDept
            // 
            this.flowDept.AutoScroll = true;
            this.flowDept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.flowDept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowDept.Location = new System.Drawing.Point(0, 276);
            this.flowDept.Name = "flowDept";
            this.flowDept.Size = new System.Drawing.Size(1006, 425);
            this.flowDept.TabIndex = 2;
            // 
            // timer1
            // 
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmDeptMonitor
            // 
            this.AccessibleDescription = "สถิติการบันทึกเวลา";
            this.AccessibleName = "Department Monitor";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1006, 701);
            this.Controls.Add(this.flowDept);
            this.Controls.Add(this.gv);
            this.Controls.Add(this.pnTop);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmDeptMonitor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "สถิติการบันทึกเวลา";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDeptMonitor_FormClosing);
            this.Load += new System.EventHandler(this.FrmDeptMonitor_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDeptMonitor_KeyDown);
            this.pnTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnTop;
        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label lbSummary;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.DataGridView gv;
        private System.Windows.Forms.FlowLayoutPanel flowDept;
        private System.Windows.Forms.Timer timer1;
    }
}
