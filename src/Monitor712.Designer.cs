namespace TorveLix
{
    partial class Monitor712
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
            this.picscan = new System.Windows.Forms.PictureBox();
            this.picregister = new System.Windows.Forms.PictureBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.picregister)).BeginInit();
            this.SuspendLayout();
            // 
            // picscan
            // 
            this.picscan.BackColor = System.Drawing.Color.Black;
            this.picscan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picscan.Location = new System.Drawing.Point(20, 20);
            this.picscan.Name = "picscan";
            this.picscan.Size = new System.Drawing.Size(460, 580);
            this.picscan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picscan.TabIndex = 0;
            this.picscan.TabStop = false;
            // 
            // picregister
            // 
            this.picregister.BackColor = System.Drawing.Color.Black;
            this.picregister.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picregister.Location = new System.Drawing.Point(500, 20);
            this.picregister.Name = "picregister";
            this.picregister.Size = new System.Drawing.Size(220, 270);
            this.picregister.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picregister.TabIndex = 1;
            this.picregister.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "รหัส :";
            this.label1.AccessibleName = "ID :";
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(500, 310);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 36);
            this.label1.TabIndex = 2;
            this.label1.Text = "รหัส :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbid
            // 
            this.lbid.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbid.ForeColor = System.Drawing.Color.Yellow;
            this.lbid.Location = new System.Drawing.Point(646, 310);
            this.lbid.Name = "lbid";
            this.lbid.Size = new System.Drawing.Size(334, 36);
            this.lbid.TabIndex = 3;
            this.lbid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "ชื่อ :";
            this.label2.AccessibleName = "Name :";
            this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(500, 352);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 36);
            this.label2.TabIndex = 4;
            this.label2.Text = "ชื่อ :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbname
            // 
            this.lbname.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbname.ForeColor = System.Drawing.Color.Yellow;
            this.lbname.Location = new System.Drawing.Point(646, 352);
            this.lbname.Name = "lbname";
            this.lbname.Size = new System.Drawing.Size(334, 36);
            this.lbname.TabIndex = 5;
            this.lbname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = "แผนก :";
            this.label3.AccessibleName = "Department :";
            this.label3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(500, 394);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 36);
            this.label3.TabIndex = 6;
            this.label3.Text = "แผนก :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbdes
            // 
            this.lbdes.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbdes.ForeColor = System.Drawing.Color.Yellow;
            this.lbdes.Location = new System.Drawing.Point(646, 394);
            this.lbdes.Name = "lbdes";
            this.lbdes.Size = new System.Drawing.Size(334, 36);
            this.lbdes.TabIndex = 7;
            this.lbdes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = "กล้อง :";
            this.label4.AccessibleName = "Camera :";
            this.label4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(500, 436);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 36);
            this.label4.TabIndex = 8;
            this.label4.Text = "กล้อง :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbcamera
            // 
            this.lbcamera.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbcamera.ForeColor = System.Drawing.Color.Yellow;
            this.lbcamera.Location = new System.Drawing.Point(646, 436);
            this.lbcamera.Name = "lbcamera";
            this.lbcamera.Size = new System.Drawing.Size(334, 36);
            this.lbcamera.TabIndex = 9;
            this.lbcamera.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AccessibleDescription = "เวลา :";
            this.label5.AccessibleName = "Time :";
            this.label5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(500, 478);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 36);
            this.label5.TabIndex = 10;
            this.label5.Text = "เวลา :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbtime
            // 
            this.lbtime.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbtime.ForeColor = System.Drawing.Color.Yellow;
            this.lbtime.Location = new System.Drawing.Point(646, 478);
            this.lbtime.Name = "lbtime";
            this.lbtime.Size = new System.Drawing.Size(334, 36);
            this.lbtime.TabIndex = 11;
            this.lbtime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AccessibleDescription = "อุณหภูมิ :";
            this.label6.AccessibleName = "Temperature :";
            this.label6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(500, 520);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(140, 36);
            this.label6.TabIndex = 12;
            this.label6.Text = "อุณหภูมิ :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbtem
            // 
            this.lbtem.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbtem.ForeColor = System.Drawing.Color.Yellow;
            this.lbtem.Location = new System.Drawing.Point(646, 520);
            this.lbtem.Name = "lbtem";
            this.lbtem.Size = new System.Drawing.Size(334, 36);
            this.lbtem.TabIndex = 13;
            this.lbtem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AccessibleDescription = "หน้ากาก :";
            this.label7.AccessibleName = "Mask :";
            this.label7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(500, 562);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(140, 36);
            this.label7.TabIndex = 14;
            this.label7.Text = "หน้ากาก :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbmask
            // 
            this.lbmask.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbmask.ForeColor = System.Drawing.Color.Yellow;
            this.lbmask.Location = new System.Drawing.Point(646, 562);
            this.lbmask.Name = "lbmask";
            this.lbmask.Size = new System.Drawing.Size(334, 36);
            this.lbmask.TabIndex = 15;
            this.lbmask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Monitor712
            // 
            this.AccessibleDescription = "จอแสดงการสแกนใบหน้าและอุณหภูมิ";
            this.AccessibleName = "Face and temperature monitor";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1000, 620);
            this.Controls.Add(this.lbid);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbname);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbdes);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbcamera);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbtime);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbtem);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbmask);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.picregister);
            this.Controls.Add(this.picscan);
            this.Name = "Monitor712";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Monitor712_FormClosing);
            this.Load += new System.EventHandler(this.Monitor712_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picscan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picregister)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picscan;
        private System.Windows.Forms.PictureBox picregister;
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
