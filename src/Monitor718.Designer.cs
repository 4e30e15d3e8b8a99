namespace TorveLix
{
    partial class Monitor718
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
            this.components = new System.ComponentModel.Container();
            this.lbtitle = new System.Windows.Forms.Label();
            this.lbdatetime = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.picscan = new System.Windows.Forms.PictureBox();
            this.picreg = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbid = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbname = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbdes = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbcamera = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbtime = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbtem = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbmask = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picscan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picreg)).BeginInit();
            this.SuspendLayout();
            // 
            // lbtitle
            // 
            this.lbtitle.AccessibleDescription = "การสแกนล่าสุด";
            this.lbtitle.AccessibleName = "Latest scan";
            this.lbtitle.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbtitle.ForeColor = System.Drawing.Color.White;
            this.lbtitle.Location = new System.Drawing.Point(20, 15);
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new System.Drawing.Size(600, 40);
            this.lbtitle.TabIndex = 0;
            this.lbtitle.Text = "การสแกนล่าสุด";
            // 
            // lbdatetime
            // 
            this.lbdatetime.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbdatetime.ForeColor = System.Drawing.Color.White;
            this.lbdatetime.Location = new System.Drawing.Point(880, 15);
            this.lbdatetime.Name = "lbdatetime";
            this.lbdatetime.Size = new System.Drawing.Size(360, 40);
            this.lbdatetime.TabIndex = 1;
            this.lbdatetime.Text = "";
            this.lbdatetime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AccessibleDescription = "รูปสแกน";
            this.label8.AccessibleName = "Scan photo";
            this.label8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.Color.Silver;
            this.label8.Location = new System.Drawing.Point(20, 65);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(360, 25);
            this.label8.TabIndex = 2;
            this.label8.Text = "รูปสแกน";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AccessibleDescription = "รูปลงทะเบียน";
            this.label9.AccessibleName = "Registered photo";
            this.label9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.ForeColor = System.Drawing.Color.Silver;
            this.label9.Location = new System.Drawing.Point(390, 65);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(360, 25);
            this.label9.TabIndex = 3;
            this.label9.Text = "รูปลงทะเบียน";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picscan
            // 
            this.picscan.BackColor = System.Drawing.Color.Black;
            this.picscan.Location = new System.Drawing.Point(20, 95);
            this.picscan.Name = "picscan";
            this.picscan.Size = new System.Drawing.Size(360, 440);
            this.picscan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picscan.TabIndex = 4;
            this.picscan.TabStop = false;
            // 
            // picreg
            // 
            this.picreg.BackColor = System.Drawing.Color.Black;
            this.picreg.Location = new System.Drawing.Point(390, 95);
            this.picreg.Name = "picreg";
            this.picreg.Size = new System.Drawing.Size(360, 440);
            this.picreg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picreg.TabIndex = 5;
            this.picreg.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "รหัส";
            this.label1.AccessibleName = "ID";
            this.label1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(770, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 50);
            this.label1.TabIndex = 6;
            this.label1.Text = "รหัส";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbid
            // 
            this.lbid.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbid.ForeColor = System.Drawing.Color.White;
            this.lbid.Location = new System.Drawing.Point(920, 95);
            this.lbid.Name = "lbid";
            this.lbid.Size = new System.Drawing.Size(330, 50);
            this.lbid.TabIndex = 7;
            this.lbid.Text = "";
            this.lbid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "ชื่อ";
            this.label2.AccessibleName = "Name";
            this.label2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Silver;
            this.label2.Location = new System.Drawing.Point(770, 157);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 50);
            this.label2.TabIndex = 8;
            this.label2.Text = "ชื่อ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbname
            // 
            this.lbname.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbname.ForeColor = System.Drawing.Color.White;
            this.lbname.Location = new System.Drawing.Point(920, 157);
            this.lbname.Name = "lbname";
            this.lbname.Size = new System.Drawing.Size(330, 50);
            this.lbname.TabIndex = 9;
            this.lbname.Text = "";
            this.lbname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = "แผนก";
            this.label3.AccessibleName = "Department";
            this.label3.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.Silver;
            this.label3.Location = new System.Drawing.Point(770, 219);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 50);
            this.label3.TabIndex = 10;
            this.label3.Text = "แผนก";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbdes
            // 
            this.lbdes.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbdes.ForeColor = System.Drawing.Color.White;
            this.lbdes.Location = new System.Drawing.Point(920, 219);
            this.lbdes.Name = "lbdes";
            this.lbdes.Size = new System.Drawing.Size(330, 50);
            this.lbdes.TabIndex = 11;
            this.lbdes.Text = "";
            this.lbdes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = "กล้อง";
            this.label4.AccessibleName = "Camera";
            this.label4.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.Silver;
            this.label4.Location = new System.Drawing.Point(770, 281);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 50);
            this.label4.TabIndex = 12;
            this.label4.Text = "กล้อง";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbcamera
            // 
            this.lbcamera.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbcamera.ForeColor = System.Drawing.Color.White;
            this.lbcamera.Location = new System.Drawing.Point(920, 281);
            this.lbcamera.Name = "lbcamera";
            this.lbcamera.Size = new System.Drawing.Size(330, 50);
            this.lbcamera.TabIndex = 13;
            this.lbcamera.Text = "";
            this.lbcamera.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AccessibleDescription = "เวลา";
            this.label5.AccessibleName = "Time";
            this.label5.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.Color.Silver;
            this.label5.Location = new System.Drawing.Point(770, 343);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 50);
            this.label5.TabIndex = 14;
            this.label5.Text = "เวลา";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbtime
            // 
            this.lbtime.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbtime.ForeColor = System.Drawing.Color.White;
            this.lbtime.Location = new System.Drawing.Point(920, 343);
            this.lbtime.Name = "lbtime";
            this.lbtime.Size = new System.Drawing.Size(330, 50);
            this.lbtime.TabIndex = 15;
            this.lbtime.Text = "";
            this.lbtime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AccessibleDescription = "อุณหภูมิ";
            this.label6.AccessibleName = "Temperature";
            this.label6.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.Color.Silver;
            this.label6.Location = new System.Drawing.Point(770, 405);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 50);
            this.label6.TabIndex = 16;
            this.label6.Text = "อุณหภูมิ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbtem
            // 
            this.lbtem.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbtem.ForeColor = System.Drawing.Color.White;
            this.lbtem.Location = new System.Drawing.Point(920, 405);
            this.lbtem.Name = "lbtem";
            this.lbtem.Size = new System.Drawing.Size(330, 50);
            this.lbtem.TabIndex = 17;
            this.lbtem.Text = "";
            this.lbtem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AccessibleDescription = "การใส่ Mask";
            this.label7.AccessibleName = "Mask";
            this.label7.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.Color.Silver;
            this.label7.Location = new System.Drawing.Point(770, 467);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 50);
            this.label7.TabIndex = 18;
            this.label7.Text = "การใส่ Mask";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbmask
            // 
            this.lbmask.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbmask.ForeColor = System.Drawing.Color.White;
            this.lbmask.Location = new System.Drawing.Point(920, 467);
            this.lbmask.Name = "lbmask";
            this.lbmask.Size = new System.Drawing.Size(330, 50);
            this.lbmask.TabIndex = 19;
            this.lbmask.Text = "";
            this.lbmask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Monitor718
            // 
            this.AccessibleDescription = "จอแสดงการสแกน";
            this.AccessibleName = "Scan monitor";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(32)))), ((int)(((byte)(48)))));
            this.ClientSize = new System.Drawing.Size(1264, 560);
            this.Controls.Add(this.lbmask);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbtem);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbtime);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbcamera);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbdes);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbname);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbid);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.picreg);
            this.Controls.Add(this.picscan);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbdatetime);
            this.Controls.Add(this.lbtitle);
            this.Name = "Monitor718";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Monitor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Monitor718_FormClosing);
            this.Load += new System.EventHandler(this.Monitor718_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picscan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picreg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbtitle;
        private System.Windows.Forms.Label lbdatetime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox picscan;
        private System.Windows.Forms.PictureBox picreg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbid;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbname;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbdes;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbcamera;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbtime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbtem;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbmask;
        private System.Windows.Forms.Timer timer1;
    }
}
