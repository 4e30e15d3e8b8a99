namespace TorveLix
{
    partial class faceragfrom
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
            this.picadd = new System.Windows.Forms.PictureBox();
            this.piccamera = new System.Windows.Forms.PictureBox();
            this.vi = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picadd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piccamera)).BeginInit();
            this.SuspendLayout();
            // 
            // picadd
            // 
            this.picadd.BackColor = System.Drawing.Color.RoyalBlue;
            this.picadd.BackgroundImage = global::TorveLix.Properties.Resources.addu;
            this.picadd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picadd.Location = new System.Drawing.Point(6, 6);
            this.picadd.Name = "picadd";
            this.picadd.Size = new System.Drawing.Size(149, 61);
            this.picadd.TabIndex = 0;
            this.picadd.TabStop = false;
            this.picadd.Click += new System.EventHandler(this.btnadd_Click);
            // 
            // piccamera
            // 
            this.piccamera.BackColor = System.Drawing.Color.RoyalBlue;
            this.piccamera.BackgroundImage = global::TorveLix.Properties.Resources.ca;
            this.piccamera.Cursor = System.Windows.Forms.Cursors.Hand;
            this.piccamera.Location = new System.Drawing.Point(161, 5);
            this.piccamera.Name = "piccamera";
            this.piccamera.Size = new System.Drawing.Size(159, 62);
            this.piccamera.TabIndex = 1;
            this.piccamera.TabStop = false;
            this.piccamera.Click += new System.EventHandler(this.btnfacemanage_Click);
            // 
            // vi
            // 
            this.vi.AutoSize = true;
            this.vi.BackColor = System.Drawing.Color.White;
            this.vi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.vi.Location = new System.Drawing.Point(334, 51);
            this.vi.Name = "vi";
            this.vi.Size = new System.Drawing.Size(61, 16);
            this.vi.TabIndex = 2;
            this.vi.Text = "Camera";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImage = global::TorveLix.Properties.Resources.b;
            this.panel1.Location = new System.Drawing.Point(3, 73);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1362, 690);
            this.panel1.TabIndex = 3;
            this.panel1.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackgroundImage = global::TorveLix.Properties.Resources.b;
            this.panel3.Location = new System.Drawing.Point(3, 73);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1362, 690);
            this.panel3.TabIndex = 4;
            this.panel3.Visible = false;
            // 
            // faceragfrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.RoyalBlue;
            this.ClientSize = new System.Drawing.Size(1368, 766);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.vi);
            this.Controls.Add(this.piccamera);
            this.Controls.Add(this.picadd);
            this.Name = "faceragfrom";
            this.Text = "Camera";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.faceragfrom_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picadd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.piccamera)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picadd;
        private System.Windows.Forms.PictureBox piccamera;
        private System.Windows.Forms.Label vi;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
    }
}
