namespace TorveLix
{
    partial class frmreal712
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnfacemanage = new System.Windows.Forms.Button();
            this.btnface = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnreportex = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label13 = new System.Windows.Forms.Label();
            this.lbdatetime = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.combotem = new System.Windows.Forms.ComboBox();
            this.combomask = new System.Windows.Forms.ComboBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.comboselect = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.combotype = new System.Windows.Forms.ComboBox();
            this.gvdata = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnreport = new System.Windows.Forms.Button();
            this.comcamera = new System.Windows.Forms.ComboBox();
            this.txttem = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtmask = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblid = new System.Windows.Forms.TextBox();
            this.lbtime = new System.Windows.Forms.TextBox();
            this.lbna = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbname = new System.Windows.Forms.TextBox();
            this.txtcamera = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtdes = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnadd = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.picadd = new System.Windows.Forms.PictureBox();
            this.piccamera = new System.Windows.Forms.PictureBox();
            this.picface = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.vi = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.button3 = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvdata)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picadd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piccamera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picface)).BeginInit();
            this.SuspendLayout();
            // 
            // btnfacemanage
            // 
            this.btnfacemanage.BackgroundImage = global::TorveLix.Properties.Resources.btnaddca;
            this.btnfacemanage.Location = new System.Drawing.Point(811, 140);
            this.btnfacemanage.Name = "btnfacemanage";
            this.btnfacemanage.Size = new System.Drawing.Size(174, 73);
            this.btnfacemanage.TabIndex = 0;
            this.btnfacemanage.UseVisualStyleBackColor = true;
            this.btnfacemanage.Visible = false;
            this.btnfacemanage.Click += new System.EventHandler(this.btnfacemanage_Click);
            // 
            // btnface
            // 
            this.btnface.BackgroundImage = global::TorveLix.Properties.Resources.btnface;
            this.btnface.Location = new System.Drawing.Point(442, 176);
            this.btnface.Name = "btnface";
            this.btnface.Size = new System.Drawing.Size(296, 73);
            this.btnface.TabIndex = 2;
            this.btnface.UseVisualStyleBackColor = true;
            this.btnface.Visible = false;
            this.btnface.Click += new System.EventHandler(this.btnface_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.gvdata);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.btnadd);
            this.panel2.Controls.Add(this.btnUpload);
            this.panel2.Controls.Add(this.btnfacemanage);
            this.panel2.Controls.Add(this.btnface);
            this.panel2.Location = new System.Drawing.Point(9, 80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1755, 943);
            this.panel2.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel4.Controls.Add(this.btnreportex);
            this.panel4.Controls.Add(this.dataGridView1);
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.lbdatetime);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.combotem);
            this.panel4.Controls.Add(this.combomask);
            this.panel4.Controls.Add(this.pictureBox3);
            this.panel4.Controls.Add(this.pictureBox2);
            this.panel4.Controls.Add(this.button2);
            this.panel4.Controls.Add(this.comboselect);
            this.panel4.Controls.Add(this.button1);
            this.panel4.Controls.Add(this.dtTo);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.dtFrom);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.combotype);
            this.panel4.Location = new System.Drawing.Point(263, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(727, 674);
            this.panel4.TabIndex = 37;
            this.panel4.Visible = false;
            // 
            // btnreportex
            // 
            this.btnreportex.Location = new System.Drawing.Point(566, 60);
            this.btnreportex.Name = "btnreportex";
            this.btnreportex.Size = new System.Drawing.Size(109, 38);
            this.btnreportex.TabIndex = 52;
            this.btnreportex.Text = "Report";
            this.btnreportex.UseVisualStyleBackColor = true;
            this.btnreportex.Click += new System.EventHandler(this.btnreportex_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(13, 60);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 25;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(531, 586);
            this.dataGridView1.TabIndex = 51;
            this.dataGridView1.TabStop = false;
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            this.dataGridView1.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dataGridView1_RowPrePaint);
            // 
            // label13
            // 
            this.label13.AccessibleDescription = "รูปสแกน";
            this.label13.AccessibleName = "รูปสแกน";
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(567, 110);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 22);
            this.label13.TabIndex = 50;
            this.label13.Text = "รูปสแกน";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbdatetime
            // 
            this.lbdatetime.AutoSize = true;
            this.lbdatetime.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbdatetime.ForeColor = System.Drawing.Color.DarkRed;
            this.lbdatetime.Location = new System.Drawing.Point(334, 462);
            this.lbdatetime.Name = "lbdatetime";
            this.lbdatetime.Size = new System.Drawing.Size(40, 42);
            this.lbdatetime.TabIndex = 36;
            this.lbdatetime.Text = "0";
            this.lbdatetime.Visible = false;
            // 
            // label12
            // 
            this.label12.AccessibleDescription = "รูปลงทะเบียน";
            this.label12.AccessibleName = "รูปลงทะเบียน";
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(567, 289);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(71, 17);
            this.label12.TabIndex = 49;
            this.label12.Text = "รูปลงทะเบียน";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AccessibleDescription = "อุณหภูมิ";
            this.label11.AccessibleName = "อุณหภูมิ";
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(378, 4);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(45, 17);
            this.label11.TabIndex = 48;
            this.label11.Text = "อุณหภูมิ";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AccessibleDescription = "การใส่mask";
            this.label10.AccessibleName = "การใส่mask";
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(465, 7);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 14);
            this.label10.TabIndex = 47;
            this.label10.Text = "การใส่mask";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AccessibleDescription = "การลงทะเบียน";
            this.label9.AccessibleName = "การลงทะเบียน";
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(254, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 16);
            this.label9.TabIndex = 46;
            this.label9.Text = "การลงทะเบียน";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // combotem
            // 
            this.combotem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combotem.FormattingEnabled = true;
            this.combotem.Items.AddRange(new object[] {
            "ทั้งหมด",
            "ปกติ",
            "เกินกำหนด"});
            this.combotem.Location = new System.Drawing.Point(370, 24);
            this.combotem.Name = "combotem";
            this.combotem.Size = new System.Drawing.Size(91, 21);
            this.combotem.TabIndex = 45;
            // 
            // combomask
            // 
            this.combomask.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combomask.FormattingEnabled = true;
            this.combomask.Items.AddRange(new object[] {
            "ทั้งหมด",
            "ใส่ Mask",
            "ไม่ใส่ Mask"});
            this.combomask.Location = new System.Drawing.Point(467, 24);
            this.combomask.Name = "combomask";
            this.combomask.Size = new System.Drawing.Size(88, 21);
            this.combomask.TabIndex = 44;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Location = new System.Drawing.Point(550, 310);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(106, 138);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 42;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(550, 133);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(103, 134);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 41;
            this.pictureBox2.TabStop = false;
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(688, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(39, 31);
            this.button2.TabIndex = 11;
            this.button2.Text = "X";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // comboselect
            // 
            this.comboselect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboselect.FormattingEnabled = true;
            this.comboselect.Items.AddRange(new object[] {
            "=== ทั้งหมด ===",
            "อุณหภูมิไม่เกินกำหนด",
            "อุณหภูมิเกินกำหนด",
            "ใส่ Mask ",
            "ไม่ใส่ mask"});
            this.comboselect.Location = new System.Drawing.Point(343, 211);
            this.comboselect.Name = "comboselect";
            this.comboselect.Size = new System.Drawing.Size(134, 24);
            this.comboselect.TabIndex = 10;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(566, 16);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(109, 37);
            this.button1.TabIndex = 9;
            this.button1.Text = "ค้นหา";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dtTo
            // 
            this.dtTo.CustomFormat = "dd-MM-yyyy";
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtTo.Location = new System.Drawing.Point(151, 25);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(97, 20);
            this.dtTo.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.AccessibleDescription = "ถึง";
            this.label7.AccessibleName = "To Date :";
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(115, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 21);
            this.label7.TabIndex = 7;
            this.label7.Text = "ถึง";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtFrom
            // 
            this.dtFrom.CustomFormat = "dd-MM-yyyy";
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFrom.Location = new System.Drawing.Point(15, 25);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(100, 20);
            this.dtFrom.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AccessibleDescription = "วันที ";
            this.label8.AccessibleName = "วันที ";
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(4, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 21);
            this.label8.TabIndex = 5;
            this.label8.Text = "วันที :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // combotype
            // 
            this.combotype.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combotype.FormattingEnabled = true;
            this.combotype.Items.AddRange(new object[] {
            "ทั้งหมด ",
            "ลงทะเบียน",
            "ไม่ได้ลงทะเบียน"});
            this.combotype.Location = new System.Drawing.Point(272, 24);
            this.combotype.Name = "combotype";
            this.combotype.Size = new System.Drawing.Size(92, 21);
            this.combotype.TabIndex = 0;
            // 
            // gvdata
            // 
            this.gvdata.AllowUserToAddRows = false;
            this.gvdata.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.gvdata.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvdata.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvdata.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gvdata.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvdata.DefaultCellStyle = dataGridViewCellStyle5;
            this.gvdata.Location = new System.Drawing.Point(263, 8);
            this.gvdata.MinimumSize = new System.Drawing.Size(200, 200);
            this.gvdata.Name = "gvdata";
            this.gvdata.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvdata.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gvdata.RowHeadersWidth = 25;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.gvdata.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.gvdata.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvdata.Size = new System.Drawing.Size(637, 671);
            this.gvdata.TabIndex = 23;
            this.gvdata.TabStop = false;
            this.gvdata.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvdata_CellContentClick);
            this.gvdata.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dataGridView1_RowPrePaint);
            this.gvdata.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gvdata_RowsAdded);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox2.Controls.Add(this.btnreport);
            this.groupBox2.Controls.Add(this.comcamera);
            this.groupBox2.Controls.Add(this.txttem);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtmask);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.pictureBox1);
            this.groupBox2.Controls.Add(this.lblid);
            this.groupBox2.Controls.Add(this.lbtime);
            this.groupBox2.Controls.Add(this.lbna);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.lbname);
            this.groupBox2.Controls.Add(this.txtcamera);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtdes);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox2.Location = new System.Drawing.Point(16, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(242, 674);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "รูปภาพ";
            // 
            // btnreport
            // 
            this.btnreport.Location = new System.Drawing.Point(43, 437);
            this.btnreport.Name = "btnreport";
            this.btnreport.Size = new System.Drawing.Size(157, 43);
            this.btnreport.TabIndex = 40;
            this.btnreport.Text = "ดูเวลา เข้า-ออก ย้อนหลัง";
            this.btnreport.UseVisualStyleBackColor = true;
            this.btnreport.Click += new System.EventHandler(this.btnreport_Click);
            // 
            // comcamera
            // 
            this.comcamera.FormattingEnabled = true;
            this.comcamera.Location = new System.Drawing.Point(80, 23);
            this.comcamera.Name = "comcamera";
            this.comcamera.Size = new System.Drawing.Size(108, 21);
            this.comcamera.TabIndex = 37;
            this.comcamera.Visible = false;
            this.comcamera.SelectedIndexChanged += new System.EventHandler(this.comcamera_SelectedIndexChanged);
            // 
            // txttem
            // 
            this.txttem.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.txttem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.txttem.ForeColor = System.Drawing.Color.Maroon;
            this.txttem.Location = new System.Drawing.Point(80, 408);
            this.txttem.Name = "txttem";
            this.txttem.Size = new System.Drawing.Size(90, 21);
            this.txttem.TabIndex = 39;
            this.txttem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AccessibleDescription = "ชื่อ :";
            this.label6.AccessibleName = "name";
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Maroon;
            this.label6.Location = new System.Drawing.Point(9, 411);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 20);
            this.label6.TabIndex = 38;
            this.label6.Text = "อุณหภูมิ :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtmask
            // 
            this.txtmask.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.txtmask.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.txtmask.ForeColor = System.Drawing.Color.Maroon;
            this.txtmask.Location = new System.Drawing.Point(82, 379);
            this.txtmask.Name = "txtmask";
            this.txtmask.Size = new System.Drawing.Size(88, 21);
            this.txtmask.TabIndex = 37;
            this.txtmask.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AccessibleDescription = "ชื่อ :";
            this.label5.AccessibleName = "name";
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Maroon;
            this.label5.Location = new System.Drawing.Point(18, 379);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 20);
            this.label5.TabIndex = 36;
            this.label5.Text = "Mask :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(47, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(157, 192);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            // 
            // lblid
            // 
            this.lblid.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.lblid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblid.Location = new System.Drawing.Point(57, 219);
            this.lblid.Name = "lblid";
            this.lblid.Size = new System.Drawing.Size(178, 21);
            this.lblid.TabIndex = 31;
            this.lblid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbtime
            // 
            this.lbtime.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.lbtime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbtime.ForeColor = System.Drawing.Color.Maroon;
            this.lbtime.Location = new System.Drawing.Point(57, 344);
            this.lbtime.Name = "lbtime";
            this.lbtime.Size = new System.Drawing.Size(178, 21);
            this.lbtime.TabIndex = 35;
            this.lbtime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbna
            // 
            this.lbna.AccessibleDescription = "ชื่อ :";
            this.lbna.AccessibleName = "name";
            this.lbna.AutoSize = true;
            this.lbna.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lbna.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbna.ForeColor = System.Drawing.Color.Maroon;
            this.lbna.Location = new System.Drawing.Point(21, 252);
            this.lbna.Name = "lbna";
            this.lbna.Size = new System.Drawing.Size(34, 20);
            this.lbna.TabIndex = 25;
            this.lbna.Text = "ชื่อ :";
            this.lbna.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = "ชื่อ :";
            this.label4.AccessibleName = "name";
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Maroon;
            this.label4.Location = new System.Drawing.Point(10, 347);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 20);
            this.label4.TabIndex = 34;
            this.label4.Text = "เวลา :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbname
            // 
            this.lbname.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.lbname.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lbname.Location = new System.Drawing.Point(57, 246);
            this.lbname.Name = "lbname";
            this.lbname.Size = new System.Drawing.Size(178, 21);
            this.lbname.TabIndex = 27;
            this.lbname.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtcamera
            // 
            this.txtcamera.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.txtcamera.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.txtcamera.Location = new System.Drawing.Point(57, 312);
            this.txtcamera.Name = "txtcamera";
            this.txtcamera.Size = new System.Drawing.Size(178, 21);
            this.txtcamera.TabIndex = 33;
            this.txtcamera.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "ชื่อ :";
            this.label1.AccessibleName = "name";
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(3, 283);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 20);
            this.label1.TabIndex = 28;
            this.label1.Text = "แผนก :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = "ชื่อ :";
            this.label3.AccessibleName = "name";
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Maroon;
            this.label3.Location = new System.Drawing.Point(7, 315);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 20);
            this.label3.TabIndex = 32;
            this.label3.Text = "กล้อง :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtdes
            // 
            this.txtdes.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.txtdes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.txtdes.Location = new System.Drawing.Point(57, 278);
            this.txtdes.Name = "txtdes";
            this.txtdes.Size = new System.Drawing.Size(178, 21);
            this.txtdes.TabIndex = 29;
            this.txtdes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "รหัส :";
            this.label2.AccessibleName = "name";
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Maroon;
            this.label2.Location = new System.Drawing.Point(14, 219);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 20);
            this.label2.TabIndex = 30;
            this.label2.Text = "รหัส :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnadd
            // 
            this.btnadd.Image = global::TorveLix.Properties.Resources.btnadd;
            this.btnadd.Location = new System.Drawing.Point(708, 165);
            this.btnadd.Name = "btnadd";
            this.btnadd.Size = new System.Drawing.Size(180, 73);
            this.btnadd.TabIndex = 3;
            this.btnadd.UseVisualStyleBackColor = true;
            this.btnadd.Visible = false;
            this.btnadd.Click += new System.EventHandler(this.btnadd_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.Image = global::TorveLix.Properties.Resources.btnupload;
            this.btnUpload.Location = new System.Drawing.Point(756, 219);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(182, 72);
            this.btnUpload.TabIndex = 4;
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Visible = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // picadd
            // 
            this.picadd.BackColor = System.Drawing.Color.RoyalBlue;
            this.picadd.BackgroundImage = global::TorveLix.Properties.Resources.addu;
            this.picadd.Location = new System.Drawing.Point(485, 6);
            this.picadd.Name = "picadd";
            this.picadd.Size = new System.Drawing.Size(149, 61);
            this.picadd.TabIndex = 6;
            this.picadd.TabStop = false;
            this.picadd.Click += new System.EventHandler(this.btnadd_Click);
            // 
            // piccamera
            // 
            this.piccamera.BackColor = System.Drawing.Color.RoyalBlue;
            this.piccamera.BackgroundImage = global::TorveLix.Properties.Resources.ca;
            this.piccamera.Location = new System.Drawing.Point(640, 4);
            this.piccamera.Name = "piccamera";
            this.piccamera.Size = new System.Drawing.Size(159, 62);
            this.piccamera.TabIndex = 7;
            this.piccamera.TabStop = false;
            this.piccamera.Click += new System.EventHandler(this.btnfacemanage_Click);
            // 
            // picface
            // 
            this.picface.BackColor = System.Drawing.Color.RoyalBlue;
            this.picface.BackgroundImage = global::TorveLix.Properties.Resources.addJPG;
            this.picface.Location = new System.Drawing.Point(304, 4);
            this.picface.Name = "picface";
            this.picface.Size = new System.Drawing.Size(177, 59);
            this.picface.TabIndex = 5;
            this.picface.TabStop = false;
            this.picface.Click += new System.EventHandler(this.btnface_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImage = global::TorveLix.Properties.Resources.b;
            this.panel1.Location = new System.Drawing.Point(6, 80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1767, 802);
            this.panel1.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackgroundImage = global::TorveLix.Properties.Resources.b;
            this.panel3.Location = new System.Drawing.Point(3, 77);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1767, 802);
            this.panel3.TabIndex = 2;
            // 
            // vi
            // 
            this.vi.AutoSize = true;
            this.vi.BackColor = System.Drawing.Color.White;
            this.vi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.vi.Location = new System.Drawing.Point(1301, 51);
            this.vi.Name = "vi";
            this.vi.Size = new System.Drawing.Size(55, 16);
            this.vi.TabIndex = 8;
            this.vi.Text = "CIF712";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(229, 4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(70, 20);
            this.button3.TabIndex = 41;
            this.button3.Text = "Monitor";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // frmreal712
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.BackgroundImage = global::TorveLix.Properties.Resources.Untitled2;
            this.ClientSize = new System.Drawing.Size(1368, 766);
            this.ControlBox = false;
            this.Controls.Add(this.button3);
            this.Controls.Add(this.vi);
            this.Controls.Add(this.piccamera);
            this.Controls.Add(this.picadd);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.picface);
            this.Controls.Add(this.panel3);
            this.Name = "frmreal712";
            this.Text = "realface";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.realface_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.realface_FormClosed);
            this.Load += new System.EventHandler(this.realface_Load);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvdata)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picadd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.piccamera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picface)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnfacemanage;
        private System.Windows.Forms.Button btnface;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView gvdata;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbna;
        private System.Windows.Forms.TextBox lbname;
        private System.Windows.Forms.TextBox txtdes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox lblid;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox lbtime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtcamera;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnadd;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbdatetime;
        private System.Windows.Forms.PictureBox picface;
        private System.Windows.Forms.PictureBox picadd;
        private System.Windows.Forms.PictureBox piccamera;
        private System.Windows.Forms.Label vi;
        private System.Windows.Forms.ComboBox comcamera;
        private System.Windows.Forms.TextBox txttem;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtmask;
        private System.Windows.Forms.Label label5;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox combotype;
        private System.Windows.Forms.Button btnreport;
        private System.Windows.Forms.ComboBox comboselect;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DateTimePicker dtTo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtFrom;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.ComboBox combotem;
        private System.Windows.Forms.ComboBox combomask;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnreportex;
        private System.Windows.Forms.Button button3;
    }
}
