namespace TorveLix
{
    partial class FrmTimeZone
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
            System.Windows.Forms.DataGridViewCellStyle machineAltStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle machineRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTimeZone));
            System.Windows.Forms.DataGridViewCellStyle empAltStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle empRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.gvMachine = new System.Windows.Forms.DataGridView();
            this.lbMachine = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lbMachineTimeZone = new System.Windows.Forms.Label();
            this.pnSave = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveTimeZone = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnZeroTime = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txtTime12 = new System.Windows.Forms.MaskedTextBox();
            this.txtTime11 = new System.Windows.Forms.MaskedTextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtTime10 = new System.Windows.Forms.MaskedTextBox();
            this.txtTime9 = new System.Windows.Forms.MaskedTextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtTime8 = new System.Windows.Forms.MaskedTextBox();
            this.txtTime7 = new System.Windows.Forms.MaskedTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtTime6 = new System.Windows.Forms.MaskedTextBox();
            this.txtTime5 = new System.Windows.Forms.MaskedTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtTime4 = new System.Windows.Forms.MaskedTextBox();
            this.txtTime3 = new System.Windows.Forms.MaskedTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtTime2 = new System.Windows.Forms.MaskedTextBox();
            this.txtTime1 = new System.Windows.Forms.MaskedTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lbTimeRangeLevel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lbSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.gvEmp = new System.Windows.Forms.DataGridView();
            this.label5 = new System.Windows.Forms.Label();
            this.pnSave2 = new System.Windows.Forms.Panel();
            this.btnCancel2 = new System.Windows.Forms.Button();
            this.btnSaveTimeZoneEmp = new System.Windows.Forms.Button();
            this.btnExit2 = new System.Windows.Forms.Button();
            this.btnEdit2 = new System.Windows.Forms.Button();
            this.lbEmpTomeZone = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtTimeEmp12 = new System.Windows.Forms.MaskedTextBox();
            this.txtTimeEmp11 = new System.Windows.Forms.MaskedTextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtTimeEmp10 = new System.Windows.Forms.MaskedTextBox();
            this.txtTimeEmp9 = new System.Windows.Forms.MaskedTextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtTimeEmp8 = new System.Windows.Forms.MaskedTextBox();
            this.txtTimeEmp7 = new System.Windows.Forms.MaskedTextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtTimeEmp6 = new System.Windows.Forms.MaskedTextBox();
            this.txtTimeEmp5 = new System.Windows.Forms.MaskedTextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtTimeEmp4 = new System.Windows.Forms.MaskedTextBox();
            this.txtTimeEmp3 = new System.Windows.Forms.MaskedTextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtTimeEmp2 = new System.Windows.Forms.MaskedTextBox();
            this.txtTimeEmp1 = new System.Windows.Forms.MaskedTextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.lbEmpTimeRangeLevel = new System.Windows.Forms.Label();
            this.pnDay = new System.Windows.Forms.Panel();
            this.cbbSaturdayTz = new System.Windows.Forms.ComboBox();
            this.cbbFridayTz = new System.Windows.Forms.ComboBox();
            this.cbbThurdayTz = new System.Windows.Forms.ComboBox();
            this.cbbWensdayTz = new System.Windows.Forms.ComboBox();
            this.cbbTuedayTz = new System.Windows.Forms.ComboBox();
            this.cbbMondayTz = new System.Windows.Forms.ComboBox();
            this.cbbSundayTz = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbSetEmpTimeZone = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.lbNote = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMachine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.pnSave.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmp)).BeginInit();
            this.pnSave2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnDay.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer1.Panel2.Controls.Add(this.lbSetEmpTimeZone);
            this.splitContainer1.Size = new System.Drawing.Size(1051, 764);
            this.splitContainer1.SplitterDistance = 268;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.AutoScroll = true;
            this.splitContainer2.Panel1.Controls.Add(this.gvMachine);
            this.splitContainer2.Panel1.Controls.Add(this.lbMachine);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(1051, 268);
            this.splitContainer2.SplitterDistance = 270;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.TabStop = false;
            // 
            // gvMachine
            // 
            this.gvMachine.AllowUserToAddRows = false;
            this.gvMachine.AllowUserToDeleteRows = false;
            machineAltStyle.BackColor = System.Drawing.Color.FromArgb(210, 236, 247);
            machineAltStyle.ForeColor = System.Drawing.Color.Black;
            this.gvMachine.AlternatingRowsDefaultCellStyle = machineAltStyle;
            this.gvMachine.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvMachine.BackgroundColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.gvMachine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvMachine.Location = new System.Drawing.Point(3, 29);
            this.gvMachine.Name = "gvMachine";
            this.gvMachine.ReadOnly = true;
            this.gvMachine.RowHeadersWidth = 25;
            machineRowStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 215);
            machineRowStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMachine.RowsDefaultCellStyle = machineRowStyle;
            this.gvMachine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMachine.Size = new System.Drawing.Size(264, 236);
            this.gvMachine.TabIndex = 2;
            this.gvMachine.TabStop = false;
            this.gvMachine.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvMachine_RowEnter);
            // 
            // lbMachine
            // 
            this.lbMachine.AccessibleDescription = "ข้อมูลเครื่องที่คุมควบประตูได้";
            this.lbMachine.AccessibleName = "Machine for Access Control";
            this.lbMachine.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.lbMachine.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbMachine.Location = new System.Drawing.Point(0, 0);
            this.lbMachine.Name = "lbMachine";
            this.lbMachine.Size = new System.Drawing.Size(270, 26);
            this.lbMachine.TabIndex = 0;
            this.lbMachine.Text = "ข้อมูลเครื่องที่คุมควบประตูได้";
            this.lbMachine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.AutoScroll = true;
            this.splitContainer3.Panel1.Controls.Add(this.btnExit);
            this.splitContainer3.Panel1.Controls.Add(this.btnEdit);
            this.splitContainer3.Panel1.Controls.Add(this.lbMachineTimeZone);
            this.splitContainer3.Panel2.AutoScroll = true;
            this.splitContainer3.Panel2.Controls.Add(this.pnSave);
            this.splitContainer3.Panel2.Controls.Add(this.panel2);
            this.splitContainer3.Panel2.Controls.Add(this.label3);
            this.splitContainer3.Size = new System.Drawing.Size(777, 268);
            this.splitContainer3.SplitterDistance = 379;
            this.splitContainer3.TabIndex = 0;
            this.splitContainer3.TabStop = false;
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExit.BackgroundImage")));
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Location = new System.Drawing.Point(178, 27);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(36, 28);
            this.btnExit.TabIndex = 12;
            this.btnExit.TabStop = false;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleDescription = "แก้ไข";
            this.btnEdit.AccessibleName = "Edit";
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.Location = new System.Drawing.Point(95, 27);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(84, 27);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.TabStop = false;
            this.btnEdit.Text = "แก้ไข";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lbMachineTimeZone
            // 
            this.lbMachineTimeZone.AccessibleDescription = "ชุดเวลาของเครื่อง";
            this.lbMachineTimeZone.AccessibleName = "Time Zone of Machine";
            this.lbMachineTimeZone.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.lbMachineTimeZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbMachineTimeZone.Location = new System.Drawing.Point(0, 0);
            this.lbMachineTimeZone.Name = "lbMachineTimeZone";
            this.lbMachineTimeZone.Size = new System.Drawing.Size(379, 26);
            this.lbMachineTimeZone.TabIndex = 1;
            this.lbMachineTimeZone.Text = "ชุดเวลาของเครื่อง";
            this.lbMachineTimeZone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnSave
            // 
            this.pnSave.Controls.Add(this.btnCancel);
            this.pnSave.Controls.Add(this.btnSaveTimeZone);
            this.pnSave.Location = new System.Drawing.Point(7, 214);
            this.pnSave.Name = "pnSave";
            this.pnSave.Size = new System.Drawing.Size(162, 27);
            this.pnSave.TabIndex = 13;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = "ยกเลิก";
            this.btnCancel.AccessibleName = "Cancel";
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(85, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "ยกเลิก";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSaveTimeZone
            // 
            this.btnSaveTimeZone.AccessibleDescription = "บันทึก";
            this.btnSaveTimeZone.AccessibleName = "Save";
            this.btnSaveTimeZone.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnSaveTimeZone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveTimeZone.Location = new System.Drawing.Point(3, 1);
            this.btnSaveTimeZone.Name = "btnSaveTimeZone";
            this.btnSaveTimeZone.Size = new System.Drawing.Size(77, 25);
            this.btnSaveTimeZone.TabIndex = 0;
            this.btnSaveTimeZone.TabStop = false;
            this.btnSaveTimeZone.Text = "บันทึก";
            this.btnSaveTimeZone.UseVisualStyleBackColor = true;
            this.btnSaveTimeZone.Click += new System.EventHandler(this.btnSaveTimeZone_Click);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btnZeroTime);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label30);
            this.panel2.Controls.Add(this.txtTime12);
            this.panel2.Controls.Add(this.txtTime11);
            this.panel2.Controls.Add(this.label29);
            this.panel2.Controls.Add(this.txtTime10);
            this.panel2.Controls.Add(this.txtTime9);
            this.panel2.Controls.Add(this.label28);
            this.panel2.Controls.Add(this.txtTime8);
            this.panel2.Controls.Add(this.txtTime7);
            this.panel2.Controls.Add(this.label27);
            this.panel2.Controls.Add(this.txtTime6);
            this.panel2.Controls.Add(this.txtTime5);
            this.panel2.Controls.Add(this.label26);
            this.panel2.Controls.Add(this.txtTime4);
            this.panel2.Controls.Add(this.txtTime3);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.txtTime2);
            this.panel2.Controls.Add(this.txtTime1);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.label24);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.lbTimeRangeLevel);
            this.panel2.Location = new System.Drawing.Point(5, 27);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(166, 186);
            this.panel2.TabIndex = 2;
            // 
            // btnZeroTime
            // 
            this.btnZeroTime.AccessibleDescription = "0";
            this.btnZeroTime.AccessibleName = "0";
            this.btnZeroTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZeroTime.Location = new System.Drawing.Point(31, 88);
            this.btnZeroTime.Name = "btnZeroTime";
            this.btnZeroTime.Size = new System.Drawing.Size(19, 22);
            this.btnZeroTime.TabIndex = 14;
            this.btnZeroTime.TabStop = false;
            this.btnZeroTime.Text = "0";
            this.btnZeroTime.UseVisualStyleBackColor = true;
            this.btnZeroTime.Click += new System.EventHandler(this.btnZeroTime_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "เวลาจบ";
            this.label1.AccessibleName = "End";
            this.label1.Location = new System.Drawing.Point(108, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 20);
            this.label1.TabIndex = 28;
            this.label1.Text = "เวลาจบ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label30
            // 
            this.label30.AccessibleDescription = "-";
            this.label30.AccessibleName = "-";
            this.label30.Location = new System.Drawing.Point(101, 160);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(10, 14);
            this.label30.TabIndex = 27;
            this.label30.Text = "-";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTime12
            // 
            this.txtTime12.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtTime12.Location = new System.Drawing.Point(114, 157);
            this.txtTime12.Mask = "00:00";
            this.txtTime12.Name = "txtTime12";
            this.txtTime12.Size = new System.Drawing.Size(47, 22);
            this.txtTime12.TabIndex = 26;
            this.txtTime12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTime12.ValidatingType = typeof(System.DateTime);
            this.txtTime12.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtTime11_MouseClick);
            this.txtTime12.Enter += new System.EventHandler(this.txtTime11_Enter);
            this.txtTime12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime1_KeyDown);
            // 
            // txtTime11
            // 
            this.txtTime11.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtTime11.Location = new System.Drawing.Point(51, 157);
            this.txtTime11.Mask = "00:00";
            this.txtTime11.Name = "txtTime11";
            this.txtTime11.Size = new System.Drawing.Size(47, 22);
            this.txtTime11.TabIndex = 25;
            this.txtTime11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTime11.ValidatingType = typeof(System.DateTime);
            this.txtTime11.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtTime11_MouseClick);
            this.txtTime11.Enter += new System.EventHandler(this.txtTime11_Enter);
            this.txtTime11.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime1_KeyDown);
            // 
            // label29
            // 
            this.label29.AccessibleDescription = "-";
            this.label29.AccessibleName = "-";
            this.label29.Location = new System.Drawing.Point(101, 138);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(10, 14);
            this.label29.TabIndex = 24;
            this.label29.Text = "-";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTime10
            // 
            this.txtTime10.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtTime10.Location = new System.Drawing.Point(114, 134);
            this.txtTime10.Mask = "00:00";
            this.txtTime10.Name = "txtTime10";
            this.txtTime10.Size = new System.Drawing.Size(47, 22);
            this.txtTime10.TabIndex = 23;
            this.txtTime10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTime10.ValidatingType = typeof(System.DateTime);
            this.txtTime10.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtTime11_MouseClick);
            this.txtTime10.Enter += new System.EventHandler(this.txtTime11_Enter);
            this.txtTime10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime1_KeyDown);
            // 
            // txtTime9
            // 
            this.txtTime9.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtTime9.Location = new System.Drawing.Point(51, 134);
            this.txtTime9.Mask = "00:00";
            this.txtTime9.Name = "txtTime9";
            this.txtTime9.Size = new System.Drawing.Size(47, 22);
            this.txtTime9.TabIndex = 22;
            this.txtTime9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTime9.ValidatingType = typeof(System.DateTime);
            this.txtTime9.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtTime11_MouseClick);
            this.txtTime9.Enter += new System.EventHandler(this.txtTime11_Enter);
            this.txtTime9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime1_KeyDown);
            // 
            // label28
            // 
            this.label28.AccessibleDescription = "-";
            this.label28.AccessibleName = "-";
            this.label28.Location = new System.Drawing.Point(101, 115);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(10, 14);
            this.label28.TabIndex = 21;
            this.label28.Text = "-";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTime8
            // 
            this.txtTime8.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtTime8.Location = new System.Drawing.Point(114, 111);
            this.txtTime8.Mask = "00:00";
            this.txtTime8.Name = "txtTime8";
            this.txtTime8.Size = new System.Drawing.Size(47, 22);
            this.txtTime8.TabIndex = 20;
            this.txtTime8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTime8.ValidatingType = typeof(System.DateTime);
            this.txtTime8.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtTime11_MouseClick);
            this.txtTime8.Enter += new System.EventHandler(this.txtTime11_Enter);
            this.txtTime8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime1_KeyDown);
            // 
            // txtTime7
            // 
            this.txtTime7.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtTime7.Location = new System.Drawing.Point(51, 111);
            this.txtTime7.Mask = "00:00";
            this.txtTime7.Name = "txtTime7";
            this.txtTime7.Size = new System.Drawing.Size(47, 22);
            this.txtTime7.TabIndex = 19;
            this.txtTime7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTime7.ValidatingType = typeof(System.DateTime);
            this.txtTime7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtTime11_MouseClick);
            this.txtTime7.Enter += new System.EventHandler(this.txtTime11_Enter);
            this.txtTime7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime1_KeyDown);
            // 
            // label27
            // 
            this.label27.AccessibleDescription = "-";
            this.label27.AccessibleName = "-";
            this.label27.Location = new System.Drawing.Point(101, 90);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(10, 14);
            this.label27.TabIndex = 18;
            this.label27.Text = "-";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTime6
            // 
            this.txtTime6.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtTime6.Location = new System.Drawing.Point(114, 88);
            this.txtTime6.Mask = "00:00";
            this.txtTime6.Name = "txtTime6";
            this.txtTime6.Size = new System.Drawing.Size(47, 22);
            this.txtTime6.TabIndex = 17;
            this.txtTime6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTime6.ValidatingType = typeof(System.DateTime);
            this.txtTime6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtTime11_MouseClick);
            this.txtTime6.Enter += new System.EventHandler(this.txtTime11_Enter);
            this.txtTime6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime1_KeyDown);
            // 
            // txtTime5
            // 
            this.txtTime5.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtTime5.Location = new System.Drawing.Point(51, 88);
            this.txtTime5.Mask = "00:00";
            this.txtTime5.Name = "txtTime5";
            this.txtTime5.Size = new System.Drawing.Size(47, 22);
            this.txtTime5.TabIndex = 16;
            this.txtTime5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTime5.ValidatingType = typeof(System.DateTime);
            this.txtTime5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtTime11_MouseClick);
            this.txtTime5.Enter += new System.EventHandler(this.txtTime11_Enter);
            this.txtTime5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime1_KeyDown);
            // 
            // label26
            // 
            this.label26.AccessibleDescription = "-";
            this.label26.AccessibleName = "-";
            this.label26.Location = new System.Drawing.Point(101, 68);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(10, 14);
            this.label26.TabIndex = 15;
            this.label26.Text = "-";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTime4
            // 
            this.txtTime4.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtTime4.Location = new System.Drawing.Point(114, 65);
            this.txtTime4.Mask = "00:00";
            this.txtTime4.Name = "txtTime4";
            this.txtTime4.Size = new System.Drawing.Size(47, 22);
            this.txtTime4.TabIndex = 14;
            this.txtTime4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTime4.ValidatingType = typeof(System.DateTime);
            this.txtTime4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtTime11_MouseClick);
            this.txtTime4.Enter += new System.EventHandler(this.txtTime11_Enter);
            this.txtTime4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime1_KeyDown);
            // 
            // txtTime3
            // 
            this.txtTime3.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtTime3.Location = new System.Drawing.Point(51, 65);
            this.txtTime3.Mask = "00:00";
            this.txtTime3.Name = "txtTime3";
            this.txtTime3.Size = new System.Drawing.Size(47, 22);
            this.txtTime3.TabIndex = 13;
            this.txtTime3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTime3.ValidatingType = typeof(System.DateTime);
            this.txtTime3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtTime11_MouseClick);
            this.txtTime3.Enter += new System.EventHandler(this.txtTime11_Enter);
            this.txtTime3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime1_KeyDown);
            // 
            // label25
            // 
            this.label25.AccessibleDescription = "-";
            this.label25.AccessibleName = "-";
            this.label25.Location = new System.Drawing.Point(101, 45);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(10, 14);
            this.label25.TabIndex = 12;
            this.label25.Text = "-";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTime2
            // 
            this.txtTime2.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtTime2.Location = new System.Drawing.Point(114, 42);
            this.txtTime2.Mask = "00:00";
            this.txtTime2.Name = "txtTime2";
            this.txtTime2.Size = new System.Drawing.Size(47, 22);
            this.txtTime2.TabIndex = 11;
            this.txtTime2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTime2.ValidatingType = typeof(System.DateTime);
            this.txtTime2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtTime11_MouseClick);
            this.txtTime2.Enter += new System.EventHandler(this.txtTime11_Enter);
            this.txtTime2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime1_KeyDown);
            // 
            // txtTime1
            // 
            this.txtTime1.BeepOnError = true;
            this.txtTime1.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtTime1.Location = new System.Drawing.Point(51, 42);
            this.txtTime1.Mask = "00:00";
            this.txtTime1.Name = "txtTime1";
            this.txtTime1.Size = new System.Drawing.Size(47, 22);
            this.txtTime1.TabIndex = 10;
            this.txtTime1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTime1.ValidatingType = typeof(System.DateTime);
            this.txtTime1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtTime11_MouseClick);
            this.txtTime1.Enter += new System.EventHandler(this.txtTime11_Enter);
            this.txtTime1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime1_KeyDown);
            // 
            // label23
            // 
            this.label23.AccessibleDescription = "6.";
            this.label23.AccessibleName = "6.";
            this.label23.Location = new System.Drawing.Point(10, 160);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(30, 20);
            this.label23.TabIndex = 9;
            this.label23.Text = "6.";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.AccessibleDescription = "5.";
            this.label24.AccessibleName = "5.";
            this.label24.Location = new System.Drawing.Point(10, 136);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(30, 20);
            this.label24.TabIndex = 8;
            this.label24.Text = "5.";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.AccessibleDescription = "4.";
            this.label21.AccessibleName = "4.";
            this.label21.Location = new System.Drawing.Point(10, 111);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(30, 20);
            this.label21.TabIndex = 7;
            this.label21.Text = "4.";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            this.label22.AccessibleDescription = "3.";
            this.label22.AccessibleName = "3.";
            this.label22.Location = new System.Drawing.Point(16, 89);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(18, 20);
            this.label22.TabIndex = 6;
            this.label22.Text = "3.";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.AccessibleDescription = "2.";
            this.label20.AccessibleName = "2.";
            this.label20.Location = new System.Drawing.Point(10, 65);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(30, 20);
            this.label20.TabIndex = 5;
            this.label20.Text = "2.";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.AccessibleDescription = "1.";
            this.label19.AccessibleName = "1.";
            this.label19.Location = new System.Drawing.Point(10, 44);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(30, 20);
            this.label19.TabIndex = 4;
            this.label19.Text = "1.";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.AccessibleDescription = "เวลาเริ่ม";
            this.label18.AccessibleName = "Start";
            this.label18.Location = new System.Drawing.Point(48, 22);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 20);
            this.label18.TabIndex = 3;
            this.label18.Text = "เวลาเริ่ม";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.AccessibleDescription = "ลำดับ";
            this.label17.AccessibleName = "Level";
            this.label17.Location = new System.Drawing.Point(3, 22);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(42, 20);
            this.label17.TabIndex = 2;
            this.label17.Text = "ลำดับ";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTimeRangeLevel
            // 
            this.lbTimeRangeLevel.AccessibleDescription = "ลำดับช่วงเวลา";
            this.lbTimeRangeLevel.AccessibleName = "Time Range Level";
            this.lbTimeRangeLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTimeRangeLevel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lbTimeRangeLevel.ForeColor = System.Drawing.Color.Blue;
            this.lbTimeRangeLevel.Location = new System.Drawing.Point(2, 3);
            this.lbTimeRangeLevel.Name = "lbTimeRangeLevel";
            this.lbTimeRangeLevel.Size = new System.Drawing.Size(160, 18);
            this.lbTimeRangeLevel.TabIndex = 1;
            this.lbTimeRangeLevel.Text = "ลำดับช่วงเวลา";
            this.lbTimeRangeLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = "     ช่วงเวลาของแต่ละชุดเวลา";
            this.label3.AccessibleName = "Time Range of Each Time Zone";
            this.label3.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(394, 26);
            this.label3.TabIndex = 1;
            this.label3.Text = "     ช่วงเวลาของแต่ละชุดเวลา";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 26);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel1.AutoScroll = true;
            this.splitContainer4.Panel1.Controls.Add(this.btnSearch);
            this.splitContainer4.Panel1.Controls.Add(this.lbSearch);
            this.splitContainer4.Panel1.Controls.Add(this.txtSearch);
            this.splitContainer4.Panel1.Controls.Add(this.gvEmp);
            this.splitContainer4.Panel1.Controls.Add(this.label5);
            this.splitContainer4.Panel2.AutoScroll = true;
            this.splitContainer4.Panel2.Controls.Add(this.btnRead);
            this.splitContainer4.Panel2.Controls.Add(this.pnSave2);
            this.splitContainer4.Panel2.Controls.Add(this.btnExit2);
            this.splitContainer4.Panel2.Controls.Add(this.btnEdit2);
            this.splitContainer4.Panel2.Controls.Add(this.lbEmpTomeZone);
            this.splitContainer4.Panel2.Controls.Add(this.panel3);
            this.splitContainer4.Panel2.Controls.Add(this.pnDay);
            this.splitContainer4.Size = new System.Drawing.Size(1051, 466);
            this.splitContainer4.SplitterDistance = 350;
            this.splitContainer4.TabIndex = 2;
            this.splitContainer4.TabStop = false;
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Location = new System.Drawing.Point(235, 28);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(25, 23);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lbSearch
            // 
            this.lbSearch.AccessibleDescription = "ค้นหาคำ :";
            this.lbSearch.AccessibleName = "Search :";
            this.lbSearch.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbSearch.Location = new System.Drawing.Point(7, 31);
            this.lbSearch.Name = "lbSearch";
            this.lbSearch.Size = new System.Drawing.Size(93, 17);
            this.lbSearch.TabIndex = 9;
            this.lbSearch.Text = "ค้นหาคำ :";
            this.lbSearch.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(102, 28);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(133, 22);
            this.txtSearch.TabIndex = 8;
            this.txtSearch.TabStop = false;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // gvEmp
            // 
            this.gvEmp.AllowUserToAddRows = false;
            this.gvEmp.AllowUserToDeleteRows = false;
            empAltStyle.BackColor = System.Drawing.Color.FromArgb(210, 236, 247);
            empAltStyle.ForeColor = System.Drawing.Color.Black;
            this.gvEmp.AlternatingRowsDefaultCellStyle = empAltStyle;
            this.gvEmp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvEmp.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvEmp.BackgroundColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.gvEmp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvEmp.Location = new System.Drawing.Point(3, 55);
            this.gvEmp.Name = "gvEmp";
            this.gvEmp.ReadOnly = true;
            this.gvEmp.RowHeadersWidth = 25;
            empRowStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 215);
            empRowStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.gvEmp.RowsDefaultCellStyle = empRowStyle;
            this.gvEmp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvEmp.Size = new System.Drawing.Size(344, 400);
            this.gvEmp.TabIndex = 3;
            this.gvEmp.TabStop = false;
            this.gvEmp.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvEmp_RowEnter);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = "ข้อมูลพนักงาน";
            this.label5.AccessibleName = "Employee";
            this.label5.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(350, 26);
            this.label5.TabIndex = 1;
            this.label5.Text = "ข้อมูลพนักงาน";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnSave2
            // 
            this.pnSave2.Controls.Add(this.btnCancel2);
            this.pnSave2.Controls.Add(this.btnSaveTimeZoneEmp);
            this.pnSave2.Location = new System.Drawing.Point(272, 246);
            this.pnSave2.Name = "pnSave2";
            this.pnSave2.Size = new System.Drawing.Size(162, 33);
            this.pnSave2.TabIndex = 15;
            // 
            // btnCancel2
            // 
            this.btnCancel2.AccessibleDescription = "ยกเลิก";
            this.btnCancel2.AccessibleName = "Cancel";
            this.btnCancel2.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnCancel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel2.Location = new System.Drawing.Point(85, 2);
            this.btnCancel2.Name = "btnCancel2";
            this.btnCancel2.Size = new System.Drawing.Size(75, 28);
            this.btnCancel2.TabIndex = 1;
            this.btnCancel2.TabStop = false;
            this.btnCancel2.Text = "ยกเลิก";
            this.btnCancel2.UseVisualStyleBackColor = true;
            this.btnCancel2.Click += new System.EventHandler(this.btnCancel2_Click);
            // 
            // btnSaveTimeZoneEmp
            // 
            this.btnSaveTimeZoneEmp.AccessibleDescription = "บันทึก";
            this.btnSaveTimeZoneEmp.AccessibleName = "Save";
            this.btnSaveTimeZoneEmp.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnSaveTimeZoneEmp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveTimeZoneEmp.Location = new System.Drawing.Point(3, 2);
            this.btnSaveTimeZoneEmp.Name = "btnSaveTimeZoneEmp";
            this.btnSaveTimeZoneEmp.Size = new System.Drawing.Size(77, 28);
            this.btnSaveTimeZoneEmp.TabIndex = 0;
            this.btnSaveTimeZoneEmp.TabStop = false;
            this.btnSaveTimeZoneEmp.Text = "บันทึก";
            this.btnSaveTimeZoneEmp.UseVisualStyleBackColor = true;
            this.btnSaveTimeZoneEmp.Click += new System.EventHandler(this.btnSaveTimeZoneEmp_Click);
            // 
            // btnExit2
            // 
            this.btnExit2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExit2.BackgroundImage")));
            this.btnExit2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit2.Location = new System.Drawing.Point(84, 28);
            this.btnExit2.Name = "btnExit2";
            this.btnExit2.Size = new System.Drawing.Size(36, 28);
            this.btnExit2.TabIndex = 14;
            this.btnExit2.TabStop = false;
            this.btnExit2.UseVisualStyleBackColor = true;
            this.btnExit2.Click += new System.EventHandler(this.btnExit2_Click);
            // 
            // btnEdit2
            // 
            this.btnEdit2.AccessibleDescription = "แก้ไข";
            this.btnEdit2.AccessibleName = "Edit";
            this.btnEdit2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit2.Location = new System.Drawing.Point(1, 28);
            this.btnEdit2.Name = "btnEdit2";
            this.btnEdit2.Size = new System.Drawing.Size(84, 27);
            this.btnEdit2.TabIndex = 13;
            this.btnEdit2.TabStop = false;
            this.btnEdit2.Text = "แก้ไข";
            this.btnEdit2.UseVisualStyleBackColor = true;
            this.btnEdit2.Click += new System.EventHandler(this.btnEdit2_Click);
            // 
            // lbEmpTomeZone
            // 
            this.lbEmpTomeZone.AccessibleDescription = "ชุดเวลาจัดการประตูของพนักงาน";
            this.lbEmpTomeZone.AccessibleName = "Employee's Time Zone";
            this.lbEmpTomeZone.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.lbEmpTomeZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbEmpTomeZone.Location = new System.Drawing.Point(0, 0);
            this.lbEmpTomeZone.Name = "lbEmpTomeZone";
            this.lbEmpTomeZone.Size = new System.Drawing.Size(697, 26);
            this.lbEmpTomeZone.TabIndex = 5;
            this.lbEmpTomeZone.Text = "ชุดเวลาจัดการประตูของพนักงาน";
            this.lbEmpTomeZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label31);
            this.panel3.Controls.Add(this.txtTimeEmp12);
            this.panel3.Controls.Add(this.txtTimeEmp11);
            this.panel3.Controls.Add(this.label32);
            this.panel3.Controls.Add(this.txtTimeEmp10);
            this.panel3.Controls.Add(this.txtTimeEmp9);
            this.panel3.Controls.Add(this.label33);
            this.panel3.Controls.Add(this.txtTimeEmp8);
            this.panel3.Controls.Add(this.txtTimeEmp7);
            this.panel3.Controls.Add(this.label34);
            this.panel3.Controls.Add(this.txtTimeEmp6);
            this.panel3.Controls.Add(this.txtTimeEmp5);
            this.panel3.Controls.Add(this.label35);
            this.panel3.Controls.Add(this.txtTimeEmp4);
            this.panel3.Controls.Add(this.txtTimeEmp3);
            this.panel3.Controls.Add(this.label36);
            this.panel3.Controls.Add(this.txtTimeEmp2);
            this.panel3.Controls.Add(this.txtTimeEmp1);
            this.panel3.Controls.Add(this.label37);
            this.panel3.Controls.Add(this.label38);
            this.panel3.Controls.Add(this.label39);
            this.panel3.Controls.Add(this.label40);
            this.panel3.Controls.Add(this.label41);
            this.panel3.Controls.Add(this.label42);
            this.panel3.Controls.Add(this.label43);
            this.panel3.Controls.Add(this.label44);
            this.panel3.Controls.Add(this.lbEmpTimeRangeLevel);
            this.panel3.Location = new System.Drawing.Point(270, 57);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(166, 188);
            this.panel3.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = "เวลาจบ";
            this.label4.AccessibleName = "End";
            this.label4.Location = new System.Drawing.Point(110, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 20);
            this.label4.TabIndex = 29;
            this.label4.Text = "เวลาจบ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label31
            // 
            this.label31.AccessibleDescription = "-";
            this.label31.AccessibleName = "-";
            this.label31.Location = new System.Drawing.Point(101, 163);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(10, 14);
            this.label31.TabIndex = 27;
            this.label31.Text = "-";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTimeEmp12
            // 
            this.txtTimeEmp12.Location = new System.Drawing.Point(114, 160);
            this.txtTimeEmp12.Mask = "00:00";
            this.txtTimeEmp12.Name = "txtTimeEmp12";
            this.txtTimeEmp12.ReadOnly = true;
            this.txtTimeEmp12.Size = new System.Drawing.Size(47, 22);
            this.txtTimeEmp12.TabIndex = 26;
            this.txtTimeEmp12.TabStop = false;
            this.txtTimeEmp12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimeEmp12.ValidatingType = typeof(System.DateTime);
            // 
            // txtTimeEmp11
            // 
            this.txtTimeEmp11.Location = new System.Drawing.Point(51, 160);
            this.txtTimeEmp11.Mask = "00:00";
            this.txtTimeEmp11.Name = "txtTimeEmp11";
            this.txtTimeEmp11.ReadOnly = true;
            this.txtTimeEmp11.Size = new System.Drawing.Size(47, 22);
            this.txtTimeEmp11.TabIndex = 25;
            this.txtTimeEmp11.TabStop = false;
            this.txtTimeEmp11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimeEmp11.ValidatingType = typeof(System.DateTime);
            // 
            // label32
            // 
            this.label32.AccessibleDescription = "-";
            this.label32.AccessibleName = "-";
            this.label32.Location = new System.Drawing.Point(101, 141);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(10, 14);
            this.label32.TabIndex = 24;
            this.label32.Text = "-";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTimeEmp10
            // 
            this.txtTimeEmp10.Location = new System.Drawing.Point(114, 137);
            this.txtTimeEmp10.Mask = "00:00";
            this.txtTimeEmp10.Name = "txtTimeEmp10";
            this.txtTimeEmp10.ReadOnly = true;
            this.txtTimeEmp10.Size = new System.Drawing.Size(47, 22);
            this.txtTimeEmp10.TabIndex = 23;
            this.txtTimeEmp10.TabStop = false;
            this.txtTimeEmp10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimeEmp10.ValidatingType = typeof(System.DateTime);
            // 
            // txtTimeEmp9
            // 
            this.txtTimeEmp9.Location = new System.Drawing.Point(51, 137);
            this.txtTimeEmp9.Mask = "00:00";
            this.txtTimeEmp9.Name = "txtTimeEmp9";
            this.txtTimeEmp9.ReadOnly = true;
            this.txtTimeEmp9.Size = new System.Drawing.Size(47, 22);
            this.txtTimeEmp9.TabIndex = 22;
            this.txtTimeEmp9.TabStop = false;
            this.txtTimeEmp9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimeEmp9.ValidatingType = typeof(System.DateTime);
            // 
            // label33
            // 
            this.label33.AccessibleDescription = "-";
            this.label33.AccessibleName = "-";
            this.label33.Location = new System.Drawing.Point(101, 118);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(10, 14);
            this.label33.TabIndex = 21;
            this.label33.Text = "-";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTimeEmp8
            // 
            this.txtTimeEmp8.Location = new System.Drawing.Point(114, 114);
            this.txtTimeEmp8.Mask = "00:00";
            this.txtTimeEmp8.Name = "txtTimeEmp8";
            this.txtTimeEmp8.ReadOnly = true;
            this.txtTimeEmp8.Size = new System.Drawing.Size(47, 22);
            this.txtTimeEmp8.TabIndex = 20;
            this.txtTimeEmp8.TabStop = false;
            this.txtTimeEmp8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimeEmp8.ValidatingType = typeof(System.DateTime);
            // 
            // txtTimeEmp7
            // 
            this.txtTimeEmp7.Location = new System.Drawing.Point(51, 114);
            this.txtTimeEmp7.Mask = "00:00";
            this.txtTimeEmp7.Name = "txtTimeEmp7";
            this.txtTimeEmp7.ReadOnly = true;
            this.txtTimeEmp7.Size = new System.Drawing.Size(47, 22);
            this.txtTimeEmp7.TabIndex = 19;
            this.txtTimeEmp7.TabStop = false;
            this.txtTimeEmp7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimeEmp7.ValidatingType = typeof(System.DateTime);
            // 
            // label34
            // 
            this.label34.AccessibleDescription = "-";
            this.label34.AccessibleName = "-";
            this.label34.Location = new System.Drawing.Point(101, 93);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(10, 14);
            this.label34.TabIndex = 18;
            this.label34.Text = "-";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTimeEmp6
            // 
            this.txtTimeEmp6.Location = new System.Drawing.Point(114, 91);
            this.txtTimeEmp6.Mask = "00:00";
            this.txtTimeEmp6.Name = "txtTimeEmp6";
            this.txtTimeEmp6.ReadOnly = true;
            this.txtTimeEmp6.Size = new System.Drawing.Size(47, 22);
            this.txtTimeEmp6.TabIndex = 17;
            this.txtTimeEmp6.TabStop = false;
            this.txtTimeEmp6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimeEmp6.ValidatingType = typeof(System.DateTime);
            // 
            // txtTimeEmp5
            // 
            this.txtTimeEmp5.Location = new System.Drawing.Point(51, 91);
            this.txtTimeEmp5.Mask = "00:00";
            this.txtTimeEmp5.Name = "txtTimeEmp5";
            this.txtTimeEmp5.ReadOnly = true;
            this.txtTimeEmp5.Size = new System.Drawing.Size(47, 22);
            this.txtTimeEmp5.TabIndex = 16;
            this.txtTimeEmp5.TabStop = false;
            this.txtTimeEmp5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimeEmp5.ValidatingType = typeof(System.DateTime);
            // 
            // label35
            // 
            this.label35.AccessibleDescription = "-";
            this.label35.AccessibleName = "-";
            this.label35.Location = new System.Drawing.Point(101, 71);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(10, 14);
            this.label35.TabIndex = 15;
            this.label35.Text = "-";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTimeEmp4
            // 
            this.txtTimeEmp4.Location = new System.Drawing.Point(114, 68);
            this.txtTimeEmp4.Mask = "00:00";
            this.txtTimeEmp4.Name = "txtTimeEmp4";
            this.txtTimeEmp4.ReadOnly = true;
            this.txtTimeEmp4.Size = new System.Drawing.Size(47, 22);
            this.txtTimeEmp4.TabIndex = 14;
            this.txtTimeEmp4.TabStop = false;
            this.txtTimeEmp4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimeEmp4.ValidatingType = typeof(System.DateTime);
            // 
            // txtTimeEmp3
            // 
            this.txtTimeEmp3.Location = new System.Drawing.Point(51, 68);
            this.txtTimeEmp3.Mask = "00:00";
            this.txtTimeEmp3.Name = "txtTimeEmp3";
            this.txtTimeEmp3.ReadOnly = true;
            this.txtTimeEmp3.Size = new System.Drawing.Size(47, 22);
            this.txtTimeEmp3.TabIndex = 13;
            this.txtTimeEmp3.TabStop = false;
            this.txtTimeEmp3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimeEmp3.ValidatingType = typeof(System.DateTime);
            // 
            // label36
            // 
            this.label36.AccessibleDescription = "-";
            this.label36.AccessibleName = "-";
            this.label36.Location = new System.Drawing.Point(101, 48);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(10, 14);
            this.label36.TabIndex = 12;
            this.label36.Text = "-";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTimeEmp2
            // 
            this.txtTimeEmp2.Location = new System.Drawing.Point(114, 45);
            this.txtTimeEmp2.Mask = "00:00";
            this.txtTimeEmp2.Name = "txtTimeEmp2";
            this.txtTimeEmp2.ReadOnly = true;
            this.txtTimeEmp2.Size = new System.Drawing.Size(47, 22);
            this.txtTimeEmp2.TabIndex = 11;
            this.txtTimeEmp2.TabStop = false;
            this.txtTimeEmp2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimeEmp2.ValidatingType = typeof(System.DateTime);
            // 
            // txtTimeEmp1
            // 
            this.txtTimeEmp1.Location = new System.Drawing.Point(51, 45);
            this.txtTimeEmp1.Mask = "00:00";
            this.txtTimeEmp1.Name = "txtTimeEmp1";
            this.txtTimeEmp1.ReadOnly = true;
            this.txtTimeEmp1.Size = new System.Drawing.Size(47, 22);
            this.txtTimeEmp1.TabIndex = 10;
            this.txtTimeEmp1.TabStop = false;
            this.txtTimeEmp1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimeEmp1.ValidatingType = typeof(System.DateTime);
            // 
            // label37
            // 
            this.label37.AccessibleDescription = "6.";
            this.label37.AccessibleName = "6.";
            this.label37.Location = new System.Drawing.Point(3, 163);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(39, 20);
            this.label37.TabIndex = 9;
            this.label37.Text = "6.";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            this.label38.AccessibleDescription = "5.";
            this.label38.AccessibleName = "5.";
            this.label38.Location = new System.Drawing.Point(3, 139);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(39, 20);
            this.label38.TabIndex = 8;
            this.label38.Text = "5.";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label39
            // 
            this.label39.AccessibleDescription = "4.";
            this.label39.AccessibleName = "4.";
            this.label39.Location = new System.Drawing.Point(3, 114);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(39, 20);
            this.label39.TabIndex = 7;
            this.label39.Text = "4.";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label40
            // 
            this.label40.AccessibleDescription = "3.";
            this.label40.AccessibleName = "3.";
            this.label40.Location = new System.Drawing.Point(3, 92);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(39, 20);
            this.label40.TabIndex = 6;
            this.label40.Text = "3.";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label41
            // 
            this.label41.AccessibleDescription = "2.";
            this.label41.AccessibleName = "2.";
            this.label41.Location = new System.Drawing.Point(3, 68);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(39, 20);
            this.label41.TabIndex = 5;
            this.label41.Text = "2.";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label42
            // 
            this.label42.AccessibleDescription = "1.";
            this.label42.AccessibleName = "1.";
            this.label42.Location = new System.Drawing.Point(3, 47);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(39, 20);
            this.label42.TabIndex = 4;
            this.label42.Text = "1.";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label43
            // 
            this.label43.AccessibleDescription = "เวลาเริ่ม";
            this.label43.AccessibleName = "Start";
            this.label43.Location = new System.Drawing.Point(46, 25);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(56, 20);
            this.label43.TabIndex = 3;
            this.label43.Text = "เวลาเริ่ม";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label44
            // 
            this.label44.AccessibleDescription = "ลำดับ";
            this.label44.AccessibleName = "Level";
            this.label44.Location = new System.Drawing.Point(3, 25);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(43, 20);
            this.label44.TabIndex = 2;
            this.label44.Text = "ลำดับ";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbEmpTimeRangeLevel
            // 
            this.lbEmpTimeRangeLevel.AccessibleDescription = "ลำดับช่วงเวลา";
            this.lbEmpTimeRangeLevel.AccessibleName = "Time Range Level";
            this.lbEmpTimeRangeLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbEmpTimeRangeLevel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lbEmpTimeRangeLevel.ForeColor = System.Drawing.Color.Blue;
            this.lbEmpTimeRangeLevel.Location = new System.Drawing.Point(1, 3);
            this.lbEmpTimeRangeLevel.Name = "lbEmpTimeRangeLevel";
            this.lbEmpTimeRangeLevel.Size = new System.Drawing.Size(162, 20);
            this.lbEmpTimeRangeLevel.TabIndex = 1;
            this.lbEmpTimeRangeLevel.Text = "ลำดับช่วงเวลา";
            this.lbEmpTimeRangeLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnDay
            // 
            this.pnDay.AutoScroll = true;
            this.pnDay.AutoSize = true;
            this.pnDay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnDay.Controls.Add(this.lbNote);
            this.pnDay.Controls.Add(this.cbbSaturdayTz);
            this.pnDay.Controls.Add(this.cbbFridayTz);
            this.pnDay.Controls.Add(this.cbbThurdayTz);
            this.pnDay.Controls.Add(this.cbbWensdayTz);
            this.pnDay.Controls.Add(this.cbbTuedayTz);
            this.pnDay.Controls.Add(this.cbbMondayTz);
            this.pnDay.Controls.Add(this.cbbSundayTz);
            this.pnDay.Controls.Add(this.label15);
            this.pnDay.Controls.Add(this.label12);
            this.pnDay.Controls.Add(this.label13);
            this.pnDay.Controls.Add(this.label14);
            this.pnDay.Controls.Add(this.label11);
            this.pnDay.Controls.Add(this.label10);
            this.pnDay.Controls.Add(this.label9);
            this.pnDay.Controls.Add(this.label8);
            this.pnDay.Controls.Add(this.label7);
            this.pnDay.Location = new System.Drawing.Point(2, 57);
            this.pnDay.Name = "pnDay";
            this.pnDay.Size = new System.Drawing.Size(264, 249);
            this.pnDay.TabIndex = 0;
            this.pnDay.Enter += new System.EventHandler(this.cbbSundayTz_Enter);
            // 
            // cbbSaturdayTz
            // 
            this.cbbSaturdayTz.FormattingEnabled = true;
            this.cbbSaturdayTz.Location = new System.Drawing.Point(122, 189);
            this.cbbSaturdayTz.Name = "cbbSaturdayTz";
            this.cbbSaturdayTz.Size = new System.Drawing.Size(121, 22);
            this.cbbSaturdayTz.TabIndex = 15;
            this.cbbSaturdayTz.DropDown += new System.EventHandler(this.cbbSundayTz_DropDown);
            this.cbbSaturdayTz.SelectedIndexChanged += new System.EventHandler(this.cbbSaturdayTz_SelectedIndexChanged);
            this.cbbSaturdayTz.Enter += new System.EventHandler(this.cbbSundayTz_Enter);
            this.cbbSaturdayTz.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbbSundayTz_MouseClick);
            // 
            // cbbFridayTz
            // 
            this.cbbFridayTz.FormattingEnabled = true;
            this.cbbFridayTz.Location = new System.Drawing.Point(122, 162);
            this.cbbFridayTz.Name = "cbbFridayTz";
            this.cbbFridayTz.Size = new System.Drawing.Size(121, 22);
            this.cbbFridayTz.TabIndex = 14;
            this.cbbFridayTz.DropDown += new System.EventHandler(this.cbbSundayTz_DropDown);
            this.cbbFridayTz.SelectedIndexChanged += new System.EventHandler(this.cbbSaturdayTz_SelectedIndexChanged);
            this.cbbFridayTz.Enter += new System.EventHandler(this.cbbSundayTz_Enter);
            this.cbbFridayTz.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbbSundayTz_MouseClick);
            // 
            // cbbThurdayTz
            // 
            this.cbbThurdayTz.FormattingEnabled = true;
            this.cbbThurdayTz.Location = new System.Drawing.Point(122, 135);
            this.cbbThurdayTz.Name = "cbbThurdayTz";
            this.cbbThurdayTz.Size = new System.Drawing.Size(121, 22);
            this.cbbThurdayTz.TabIndex = 13;
            this.cbbThurdayTz.DropDown += new System.EventHandler(this.cbbSundayTz_DropDown);
            this.cbbThurdayTz.SelectedIndexChanged += new System.EventHandler(this.cbbSaturdayTz_SelectedIndexChanged);
            this.cbbThurdayTz.Enter += new System.EventHandler(this.cbbSundayTz_Enter);
            this.cbbThurdayTz.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbbSundayTz_MouseClick);
            // 
            // cbbWensdayTz
            // 
            this.cbbWensdayTz.FormattingEnabled = true;
            this.cbbWensdayTz.Location = new System.Drawing.Point(122, 108);
            this.cbbWensdayTz.Name = "cbbWensdayTz";
            this.cbbWensdayTz.Size = new System.Drawing.Size(121, 22);
            this.cbbWensdayTz.TabIndex = 12;
            this.cbbWensdayTz.DropDown += new System.EventHandler(this.cbbSundayTz_DropDown);
            this.cbbWensdayTz.SelectedIndexChanged += new System.EventHandler(this.cbbSaturdayTz_SelectedIndexChanged);
            this.cbbWensdayTz.Enter += new System.EventHandler(this.cbbSundayTz_Enter);
            this.cbbWensdayTz.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbbSundayTz_MouseClick);
            // 
            // cbbTuedayTz
            // 
            this.cbbTuedayTz.FormattingEnabled = true;
            this.cbbTuedayTz.Location = new System.Drawing.Point(122, 81);
            this.cbbTuedayTz.Name = "cbbTuedayTz";
            this.cbbTuedayTz.Size = new System.Drawing.Size(121, 22);
            this.cbbTuedayTz.TabIndex = 11;
            this.cbbTuedayTz.DropDown += new System.EventHandler(this.cbbSundayTz_DropDown);
            this.cbbTuedayTz.SelectedIndexChanged += new System.EventHandler(this.cbbSaturdayTz_SelectedIndexChanged);
            this.cbbTuedayTz.Enter += new System.EventHandler(this.cbbSundayTz_Enter);
            this.cbbTuedayTz.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbbSundayTz_MouseClick);
            // 
            // cbbMondayTz
            // 
            this.cbbMondayTz.FormattingEnabled = true;
            this.cbbMondayTz.Location = new System.Drawing.Point(122, 54);
            this.cbbMondayTz.Name = "cbbMondayTz";
            this.cbbMondayTz.Size = new System.Drawing.Size(121, 22);
            this.cbbMondayTz.TabIndex = 10;
            this.cbbMondayTz.DropDown += new System.EventHandler(this.cbbSundayTz_DropDown);
            this.cbbMondayTz.SelectedIndexChanged += new System.EventHandler(this.cbbSaturdayTz_SelectedIndexChanged);
            this.cbbMondayTz.Enter += new System.EventHandler(this.cbbSundayTz_Enter);
            this.cbbMondayTz.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbbSundayTz_MouseClick);
            // 
            // cbbSundayTz
            // 
            this.cbbSundayTz.FormattingEnabled = true;
            this.cbbSundayTz.Location = new System.Drawing.Point(122, 27);
            this.cbbSundayTz.Name = "cbbSundayTz";
            this.cbbSundayTz.Size = new System.Drawing.Size(121, 22);
            this.cbbSundayTz.TabIndex = 9;
            this.cbbSundayTz.DropDown += new System.EventHandler(this.cbbSundayTz_DropDown);
            this.cbbSundayTz.SelectedIndexChanged += new System.EventHandler(this.cbbSaturdayTz_SelectedIndexChanged);
            this.cbbSundayTz.Enter += new System.EventHandler(this.cbbSundayTz_Enter);
            this.cbbSundayTz.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbbSundayTz_MouseClick);
            // 
            // label15
            // 
            this.label15.AccessibleDescription = "วันเสาร์ :";
            this.label15.AccessibleName = "Saturday :";
            this.label15.Location = new System.Drawing.Point(9, 188);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(98, 20);
            this.label15.TabIndex = 8;
            this.label15.Text = "วันเสาร์ :";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AccessibleDescription = "วันศุกร์ :";
            this.label12.AccessibleName = "Friday :";
            this.label12.Location = new System.Drawing.Point(-13, 160);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(98, 20);
            this.label12.TabIndex = 7;
            this.label12.Text = "วันศุกร์ :";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.AccessibleDescription = "วันพฤหัสบดี :";
            this.label13.AccessibleName = "Thursday :";
            this.label13.Location = new System.Drawing.Point(9, 134);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(98, 20);
            this.label13.TabIndex = 6;
            this.label13.Text = "วันพฤหัสบดี :";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AccessibleDescription = "วันพุธ :";
            this.label14.AccessibleName = "Wednesday :";
            this.label14.Location = new System.Drawing.Point(9, 107);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(98, 20);
            this.label14.TabIndex = 5;
            this.label14.Text = "วันพุธ :";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AccessibleDescription = "วันอังคาร :";
            this.label11.AccessibleName = "Tuesday :";
            this.label11.Location = new System.Drawing.Point(9, 80);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(98, 20);
            this.label11.TabIndex = 4;
            this.label11.Text = "วันอังคาร :";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AccessibleDescription = "วันจันทร์ :";
            this.label10.AccessibleName = "Monday :";
            this.label10.Location = new System.Drawing.Point(9, 55);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(98, 20);
            this.label10.TabIndex = 3;
            this.label10.Text = "วันจันทร์ :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AccessibleDescription = "วันอาทิตย์ :";
            this.label9.AccessibleName = "Sunday :";
            this.label9.Location = new System.Drawing.Point(9, 29);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(98, 20);
            this.label9.TabIndex = 2;
            this.label9.Text = "วันอาทิตย์ :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AccessibleDescription = "ชุดเวลาตามเครื่องที่เลือก";
            this.label8.AccessibleName = "Time Zone";
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(121, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(140, 24);
            this.label8.TabIndex = 1;
            this.label8.Text = "ชุดเวลาตามเครื่องที่เลือก";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AccessibleDescription = "  วัน";
            this.label7.AccessibleName = "Day of Week";
            this.label7.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(1, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 24);
            this.label7.TabIndex = 0;
            this.label7.Text = "  วัน";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSetEmpTimeZone
            // 
            this.lbSetEmpTimeZone.AccessibleDescription = "ตั้งค่าการจัดการประตูให้พนักงาน";
            this.lbSetEmpTimeZone.AccessibleName = "Multi Employee Time Zone Seting";
            this.lbSetEmpTimeZone.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lbSetEmpTimeZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbSetEmpTimeZone.ForeColor = System.Drawing.Color.Blue;
            this.lbSetEmpTimeZone.Location = new System.Drawing.Point(0, 0);
            this.lbSetEmpTimeZone.Name = "lbSetEmpTimeZone";
            this.lbSetEmpTimeZone.Size = new System.Drawing.Size(1051, 26);
            this.lbSetEmpTimeZone.TabIndex = 1;
            this.lbSetEmpTimeZone.Text = "ตั้งค่าการจัดการประตูให้พนักงาน";
            this.lbSetEmpTimeZone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRead
            // 
            this.btnRead.AccessibleDescription = "สอบถามจากเครื่อง";
            this.btnRead.AccessibleName = "Inquery From Machine";
            this.btnRead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRead.Location = new System.Drawing.Point(143, 28);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(123, 27);
            this.btnRead.TabIndex = 16;
            this.btnRead.TabStop = false;
            this.btnRead.Text = "สอบถามจากเครื่อง";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // lbNote
            // 
            this.lbNote.AccessibleDescription = "ข้อมูลที่ได้จากเครื่องบันทึกเวลา";
            this.lbNote.AccessibleName = "This is time zone is red from Machine";
            this.lbNote.Location = new System.Drawing.Point(3, 214);
            this.lbNote.Name = "lbNote";
            this.lbNote.Size = new System.Drawing.Size(256, 30);
            this.lbNote.TabIndex = 16;
            this.lbNote.Text = "ข้อมูลที่ได้จากเครื่องบันทึกเวลา";
            this.lbNote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmTimeZone
            // 
            this.AccessibleDescription = "ต้้งค่าเวลาจัดการประตู";
            this.AccessibleName = "Time Zone Setting";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1051, 764);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmTimeZone";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ต้้งค่าเวลาจัดการประตู";
            this.Load += new System.EventHandler(this.FrmTimeZone_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmTimeZone_KeyPress);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvMachine)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.pnSave.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvEmp)).EndInit();
            this.pnSave2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnDay.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label lbMachine;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Label lbMachineTimeZone;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView gvMachine;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.DataGridView gvEmp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbSetEmpTimeZone;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lbSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Panel pnDay;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbbSaturdayTz;
        private System.Windows.Forms.ComboBox cbbFridayTz;
        private System.Windows.Forms.ComboBox cbbThurdayTz;
        private System.Windows.Forms.ComboBox cbbWensdayTz;
        private System.Windows.Forms.ComboBox cbbTuedayTz;
        private System.Windows.Forms.ComboBox cbbMondayTz;
        private System.Windows.Forms.ComboBox cbbSundayTz;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lbTimeRangeLevel;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.MaskedTextBox txtTime12;
        private System.Windows.Forms.MaskedTextBox txtTime11;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.MaskedTextBox txtTime10;
        private System.Windows.Forms.MaskedTextBox txtTime9;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.MaskedTextBox txtTime8;
        private System.Windows.Forms.MaskedTextBox txtTime7;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.MaskedTextBox txtTime6;
        private System.Windows.Forms.MaskedTextBox txtTime5;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.MaskedTextBox txtTime4;
        private System.Windows.Forms.MaskedTextBox txtTime3;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.MaskedTextBox txtTime2;
        private System.Windows.Forms.MaskedTextBox txtTime1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.MaskedTextBox txtTimeEmp12;
        private System.Windows.Forms.MaskedTextBox txtTimeEmp11;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.MaskedTextBox txtTimeEmp10;
        private System.Windows.Forms.MaskedTextBox txtTimeEmp9;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.MaskedTextBox txtTimeEmp8;
        private System.Windows.Forms.MaskedTextBox txtTimeEmp7;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.MaskedTextBox txtTimeEmp6;
        private System.Windows.Forms.MaskedTextBox txtTimeEmp5;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.MaskedTextBox txtTimeEmp4;
        private System.Windows.Forms.MaskedTextBox txtTimeEmp3;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.MaskedTextBox txtTimeEmp2;
        private System.Windows.Forms.MaskedTextBox txtTimeEmp1;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label lbEmpTimeRangeLevel;
        private System.Windows.Forms.Label lbEmpTomeZone;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnExit2;
        private System.Windows.Forms.Button btnEdit2;
        private System.Windows.Forms.Panel pnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSaveTimeZone;
        private System.Windows.Forms.Panel pnSave2;
        private System.Windows.Forms.Button btnCancel2;
        private System.Windows.Forms.Button btnSaveTimeZoneEmp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnZeroTime;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Label lbNote;
    }
}
