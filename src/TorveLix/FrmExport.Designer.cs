using System.Drawing;
using System.Windows.Forms;

namespace TorveLix
{
    public partial class FrmExport
    {
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExport));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.txtFrontSpace = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.chkBoxLead = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.rdBSymbol = new System.Windows.Forms.RadioButton();
            this.rdBTab = new System.Windows.Forms.RadioButton();
            this.lbResult = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.bt_showdata = new System.Windows.Forms.Button();
            this.btnTOA = new System.Windows.Forms.Button();
            this.cbShowSecond = new System.Windows.Forms.CheckBox();
            this.btnl = new System.Windows.Forms.Button();
            this.btnpayroll = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cbRawData = new System.Windows.Forms.CheckBox();
            this.lbPercent = new System.Windows.Forms.Label();
            this.lbStauts = new System.Windows.Forms.Label();
            this.cbbLevel = new System.Windows.Forms.ComboBox();
            this.btxExit = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.lbLevel = new System.Windows.Forms.Label();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.cbbScantimeType = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lBox2 = new System.Windows.Forms.ListBox();
            this.lBox1 = new System.Windows.Forms.ListBox();
            this.btnBackWard = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnForWard = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdBPDFFile = new System.Windows.Forms.RadioButton();
            this.rdBExcelFile = new System.Windows.Forms.RadioButton();
            this.rdBCSVFile = new System.Windows.Forms.RadioButton();
            this.rdBTextFile = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtSymbol_g3 = new System.Windows.Forms.TextBox();
            this.rdg3_null = new System.Windows.Forms.RadioButton();
            this.rdg3_all = new System.Windows.Forms.RadioButton();
            this.rdg3_tab = new System.Windows.Forms.RadioButton();
            this.chk_gp3 = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtformat = new System.Windows.Forms.TextBox();
            this.txtwidth = new System.Windows.Forms.TextBox();
            this.lBox3 = new System.Windows.Forms.ListBox();
            this.lbFixColumn = new System.Windows.Forms.Label();
            this.chkBoxEachColumn = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtSymbol_g2 = new System.Windows.Forms.TextBox();
            this.rdg2_null = new System.Windows.Forms.RadioButton();
            this.rdg2_all = new System.Windows.Forms.RadioButton();
            this.rdg2_tab = new System.Windows.Forms.RadioButton();
            this.label19 = new System.Windows.Forms.Label();
            this.chk_gp2 = new System.Windows.Forms.CheckBox();
            this.txtTimeFormat = new System.Windows.Forms.TextBox();
            this.gp11 = new System.Windows.Forms.GroupBox();
            this.txtSymbol_g1 = new System.Windows.Forms.TextBox();
            this.rdg1_null = new System.Windows.Forms.RadioButton();
            this.rdg1_all = new System.Windows.Forms.RadioButton();
            this.rdg1_tab = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.chk_gp1 = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtDateFormat = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnOpenFolder = new System.Windows.Forms.Button();
            this.chkBoxView = new System.Windows.Forms.CheckBox();
            this.chkBoxSave = new System.Windows.Forms.CheckBox();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.lbCaption = new System.Windows.Forms.Label();
            this.gv = new System.Windows.Forms.DataGridView();
            this.time02 = new System.Windows.Forms.MaskedTextBox();
            this.time01 = new System.Windows.Forms.MaskedTextBox();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gp11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.time02);
            this.panel1.Controls.Add(this.time01);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.bt_showdata);
            this.panel1.Controls.Add(this.btnTOA);
            this.panel1.Controls.Add(this.cbShowSecond);
            this.panel1.Controls.Add(this.btnl);
            this.panel1.Controls.Add(this.btnpayroll);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.cbRawData);
            this.panel1.Controls.Add(this.lbPercent);
            this.panel1.Controls.Add(this.lbStauts);
            this.panel1.Controls.Add(this.cbbLevel);
            this.panel1.Controls.Add(this.btxExit);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.lbLevel);
            this.panel1.Controls.Add(this.dtTo);
            this.panel1.Controls.Add(this.cbbScantimeType);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.dtFrom);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(8, 29);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(817, 320);
            this.panel1.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtQty);
            this.groupBox4.Controls.Add(this.txtFrontSpace);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.chkBoxLead);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.rdBSymbol);
            this.groupBox4.Controls.Add(this.rdBTab);
            this.groupBox4.Controls.Add(this.lbResult);
            this.groupBox4.Controls.Add(this.txtSymbol);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Location = new System.Drawing.Point(130, 71);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(103, 18);
            this.groupBox4.TabIndex = 65;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "groupBox4";
            this.groupBox4.Visible = false;
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(434, 79);
            this.txtQty.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(41, 22);
            this.txtQty.TabIndex = 2;
            this.txtQty.Text = "1";
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            this.txtQty.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtQty.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyUp);
            // 
            // txtFrontSpace
            // 
            this.txtFrontSpace.Location = new System.Drawing.Point(434, 103);
            this.txtFrontSpace.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtFrontSpace.Name = "txtFrontSpace";
            this.txtFrontSpace.Size = new System.Drawing.Size(41, 22);
            this.txtFrontSpace.TabIndex = 3;
            this.txtFrontSpace.Text = "0";
            this.txtFrontSpace.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFrontSpace.Enter += new System.EventHandler(this.txtFrontSpace_Enter);
            this.txtFrontSpace.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFrontSpace_KeyPress);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = "จำนวนที่ใช้คั่นแต่ละข้อมูล :";
            this.label5.AccessibleName = "Separator Qty :";
            this.label5.Location = new System.Drawing.Point(237, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(192, 22);
            this.label5.TabIndex = 8;
            this.label5.Text = "จำนวนที่ใช้คั่นแต่ละข้อมูล :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.AccessibleDescription = "จำนวนช่องว่างหน้าแถว :";
            this.label16.AccessibleName = "Front space each row :";
            this.label16.Location = new System.Drawing.Point(237, 102);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(192, 22);
            this.label16.TabIndex = 47;
            this.label16.Text = "จำนวนช่องว่างหน้าแถว :";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.AccessibleDescription = "ตัวอักษร";
            this.label15.AccessibleName = "Characture";
            this.label15.Location = new System.Drawing.Point(482, 103);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(76, 22);
            this.label15.TabIndex = 48;
            this.label15.Text = "ตัวอักษร";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkBoxLead
            // 
            this.chkBoxLead.AccessibleDescription = "เติมไว้ด้านซ้าย";
            this.chkBoxLead.AccessibleName = "Fill left side";
            this.chkBoxLead.AutoSize = true;
            this.chkBoxLead.Location = new System.Drawing.Point(16, 40);
            this.chkBoxLead.Name = "chkBoxLead";
            this.chkBoxLead.Size = new System.Drawing.Size(97, 18);
            this.chkBoxLead.TabIndex = 51;
            this.chkBoxLead.TabStop = false;
            this.chkBoxLead.Text = "เติมไว้ด้านซ้าย";
            this.chkBoxLead.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AccessibleDescription = "ตัวอักษร";
            this.label6.AccessibleName = "Characture";
            this.label6.Location = new System.Drawing.Point(482, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 22);
            this.label6.TabIndex = 10;
            this.label6.Text = "ตัวอักษร";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdBSymbol
            // 
            this.rdBSymbol.AccessibleDescription = "ระบุอักษที่ใช้เป็นตัวคั่น :";
            this.rdBSymbol.AccessibleName = "Specify Separator :";
            this.rdBSymbol.Checked = true;
            this.rdBSymbol.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdBSymbol.Location = new System.Drawing.Point(16, 78);
            this.rdBSymbol.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdBSymbol.Name = "rdBSymbol";
            this.rdBSymbol.Size = new System.Drawing.Size(171, 19);
            this.rdBSymbol.TabIndex = 6;
            this.rdBSymbol.TabStop = true;
            this.rdBSymbol.Text = "ระบุอักษที่ใช้เป็นตัวคั่น :";
            this.rdBSymbol.UseVisualStyleBackColor = true;
            this.rdBSymbol.CheckedChanged += new System.EventHandler(this.rdBSymbol_CheckedChanged);
            this.rdBSymbol.Click += new System.EventHandler(this.rdBSymbol_Click);
            // 
            // rdBTab
            // 
            this.rdBTab.AccessibleDescription = "ใช้ TAB เป็นตัวคั่น";
            this.rdBTab.AccessibleName = "Tab Separator";
            this.rdBTab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdBTab.Location = new System.Drawing.Point(16, 102);
            this.rdBTab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdBTab.Name = "rdBTab";
            this.rdBTab.Size = new System.Drawing.Size(171, 18);
            this.rdBTab.TabIndex = 11;
            this.rdBTab.Text = "ใช้ TAB เป็นตัวคั่น";
            this.rdBTab.UseVisualStyleBackColor = true;
            this.rdBTab.CheckedChanged += new System.EventHandler(this.rdBTab_CheckedChanged);
            this.rdBTab.Click += new System.EventHandler(this.rdBTab_Click);
            // 
            // lbResult
            // 
            this.lbResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbResult.Location = new System.Drawing.Point(155, 128);
            this.lbResult.Name = "lbResult";
            this.lbResult.Size = new System.Drawing.Size(369, 16);
            this.lbResult.TabIndex = 13;
            this.lbResult.Text = "Column1,Column2,...,ColumnN";
            this.lbResult.Click += new System.EventHandler(this.lbResult_Click);
            // 
            // txtSymbol
            // 
            this.txtSymbol.Location = new System.Drawing.Point(191, 78);
            this.txtSymbol.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(41, 22);
            this.txtSymbol.TabIndex = 1;
            this.txtSymbol.Text = ",";
            this.txtSymbol.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSymbol.TextChanged += new System.EventHandler(this.txtSymbol_TextChanged);
            this.txtSymbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            // 
            // label7
            // 
            this.label7.AccessibleDescription = "ตัวอย่างรายการที่ได้ :";
            this.label7.AccessibleName = "Record Sample Format :";
            this.label7.Location = new System.Drawing.Point(28, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(121, 18);
            this.label7.TabIndex = 12;
            this.label7.Text = "ตัวอย่างรายการที่ได้ :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_showdata
            // 
            this.bt_showdata.AccessibleDescription = "แสดงข้อมูล";
            this.bt_showdata.AccessibleName = "Show Data";
            this.bt_showdata.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_showdata.Location = new System.Drawing.Point(615, 115);
            this.bt_showdata.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.bt_showdata.Name = "bt_showdata";
            this.bt_showdata.Size = new System.Drawing.Size(87, 33);
            this.bt_showdata.TabIndex = 20;
            this.bt_showdata.TabStop = false;
            this.bt_showdata.Text = "แสดงข้อมูล";
            this.bt_showdata.UseVisualStyleBackColor = true;
            this.bt_showdata.Click += new System.EventHandler(this.bt_showdata_Click);
            // 
            // btnTOA
            // 
            this.btnTOA.AccessibleDescription = "format";
            this.btnTOA.AccessibleName = "format ";
            this.btnTOA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTOA.Location = new System.Drawing.Point(24, 29);
            this.btnTOA.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnTOA.Name = "btnTOA";
            this.btnTOA.Size = new System.Drawing.Size(178, 33);
            this.btnTOA.TabIndex = 19;
            this.btnTOA.TabStop = false;
            this.btnTOA.Text = "format บางนา";
            this.btnTOA.UseVisualStyleBackColor = true;
            this.btnTOA.Visible = false;
            this.btnTOA.Click += new System.EventHandler(this.btnTOA_Click);
            // 
            // cbShowSecond
            // 
            this.cbShowSecond.AccessibleDescription = "แสดงวินาที";
            this.cbShowSecond.AccessibleName = "Show Second";
            this.cbShowSecond.AutoSize = true;
            this.cbShowSecond.Location = new System.Drawing.Point(536, 87);
            this.cbShowSecond.Name = "cbShowSecond";
            this.cbShowSecond.Size = new System.Drawing.Size(81, 18);
            this.cbShowSecond.TabIndex = 57;
            this.cbShowSecond.TabStop = false;
            this.cbShowSecond.Text = "แสดงวินาที";
            this.cbShowSecond.UseVisualStyleBackColor = true;
            // 
            // btnl
            // 
            this.btnl.AccessibleDescription = "ส่งข้อมูลลา PAYROLL";
            this.btnl.AccessibleName = "ส่งข้อมูลลา PAYROLL";
            this.btnl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnl.Location = new System.Drawing.Point(297, 224);
            this.btnl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnl.Name = "btnl";
            this.btnl.Size = new System.Drawing.Size(178, 33);
            this.btnl.TabIndex = 18;
            this.btnl.TabStop = false;
            this.btnl.Text = "ส่งข้อมูลลาไป Veltrix PAYROLL";
            this.btnl.UseVisualStyleBackColor = true;
            this.btnl.Click += new System.EventHandler(this.btnl_Click);
            // 
            // btnpayroll
            // 
            this.btnpayroll.AccessibleDescription = "ส่งข้อมูลเวลา PAYROLL";
            this.btnpayroll.AccessibleName = "ส่งข้อมูลเวลา PAYROLL";
            this.btnpayroll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnpayroll.Location = new System.Drawing.Point(94, 224);
            this.btnpayroll.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnpayroll.Name = "btnpayroll";
            this.btnpayroll.Size = new System.Drawing.Size(178, 33);
            this.btnpayroll.TabIndex = 17;
            this.btnpayroll.TabStop = false;
            this.btnpayroll.Text = "ส่งข้อมูลเวลา ไป Veltrix PAYROLL";
            this.btnpayroll.UseVisualStyleBackColor = true;
            this.btnpayroll.Click += new System.EventHandler(this.btnpayroll_Click);
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(41, 71);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(73, 18);
            this.panel5.TabIndex = 52;
            this.panel5.Visible = false;
            // 
            // cbRawData
            // 
            this.cbRawData.AccessibleDescription = "รายงานข้อมูลดิบตามการเข้า-ออก (เวลาบันทีก1เท่านั้น)";
            this.cbRawData.AccessibleName = "Report as raw data sequence (show Time1 only)";
            this.cbRawData.AutoSize = true;
            this.cbRawData.Location = new System.Drawing.Point(227, 203);
            this.cbRawData.Name = "cbRawData";
            this.cbRawData.Size = new System.Drawing.Size(294, 18);
            this.cbRawData.TabIndex = 16;
            this.cbRawData.TabStop = false;
            this.cbRawData.Text = "รายงานข้อมูลดิบตามการเข้า-ออก (เวลาบันทีก1เท่านั้น)";
            this.cbRawData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbRawData.UseVisualStyleBackColor = true;
            this.cbRawData.Visible = false;
            this.cbRawData.CheckedChanged += new System.EventHandler(this.cbRawData_CheckedChanged);
            // 
            // lbPercent
            // 
            this.lbPercent.Location = new System.Drawing.Point(335, 179);
            this.lbPercent.Name = "lbPercent";
            this.lbPercent.Size = new System.Drawing.Size(115, 22);
            this.lbPercent.TabIndex = 15;
            this.lbPercent.Text = "% ที่ทำงานได้";
            this.lbPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbStauts
            // 
            this.lbStauts.Location = new System.Drawing.Point(341, 157);
            this.lbStauts.Name = "lbStauts";
            this.lbStauts.Size = new System.Drawing.Size(192, 22);
            this.lbStauts.TabIndex = 14;
            this.lbStauts.Text = "บอกว่าทำงานถึงไหน";
            this.lbStauts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbbLevel
            // 
            this.cbbLevel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbbLevel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbbLevel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbbLevel.FormattingEnabled = true;
            this.cbbLevel.Items.AddRange(new object[] {
            "ทุกแผนก",
            "แผนกการตลาด",
            "แผนกบุคคล",
            "แผนกโปรแกรมเมอร์",
            "แผนกสต็อก"});
            this.cbbLevel.Location = new System.Drawing.Point(335, 133);
            this.cbbLevel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbbLevel.Name = "cbbLevel";
            this.cbbLevel.Size = new System.Drawing.Size(274, 22);
            this.cbbLevel.TabIndex = 4;
            this.cbbLevel.SelectionChangeCommitted += new System.EventHandler(this.cbbLevel_SelectionChangeCommitted);
            // 
            // btxExit
            // 
            this.btxExit.AccessibleDescription = "Esc - ออก";
            this.btxExit.AccessibleName = "Esc - Exit";
            this.btxExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btxExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btxExit.Image = ((System.Drawing.Image)(resources.GetObject("btxExit.Image")));
            this.btxExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btxExit.Location = new System.Drawing.Point(722, 244);
            this.btxExit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btxExit.Name = "btxExit";
            this.btxExit.Size = new System.Drawing.Size(83, 33);
            this.btxExit.TabIndex = 8;
            this.btxExit.TabStop = false;
            this.btxExit.Text = "ออก";
            this.btxExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btxExit.UseVisualStyleBackColor = false;
            this.btxExit.Click += new System.EventHandler(this.btxExit_Click);
            // 
            // btnExport
            // 
            this.btnExport.AccessibleDescription = "F9 - ส่งออกข้อมูล";
            this.btnExport.AccessibleName = "F9 - Export";
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.Location = new System.Drawing.Point(502, 224);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(178, 33);
            this.btnExport.TabIndex = 7;
            this.btnExport.TabStop = false;
            this.btnExport.Text = "F9 - ส่งออกข้อมูล";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lbLevel
            // 
            this.lbLevel.AccessibleDescription = "เลือกแผนก :";
            this.lbLevel.AccessibleName = "Department :";
            this.lbLevel.Location = new System.Drawing.Point(203, 131);
            this.lbLevel.Name = "lbLevel";
            this.lbLevel.Size = new System.Drawing.Size(126, 18);
            this.lbLevel.TabIndex = 9;
            this.lbLevel.Text = "เลือกแผนก :";
            this.lbLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtTo
            // 
            this.dtTo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dtTo.CustomFormat = "dd-MM-yyyy";
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTo.Location = new System.Drawing.Point(335, 87);
            this.dtTo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(112, 22);
            this.dtTo.TabIndex = 2;
            // 
            // cbbScantimeType
            // 
            this.cbbScantimeType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbbScantimeType.FormattingEnabled = true;
            this.cbbScantimeType.Location = new System.Drawing.Point(335, 110);
            this.cbbScantimeType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbbScantimeType.Name = "cbbScantimeType";
            this.cbbScantimeType.Size = new System.Drawing.Size(274, 22);
            this.cbbScantimeType.TabIndex = 3;
            this.cbbScantimeType.SelectedIndexChanged += new System.EventHandler(this.cbbScantimeType_SelectedIndexChanged);
            this.cbbScantimeType.SelectionChangeCommitted += new System.EventHandler(this.cbbScantimeType_SelectionChangeCommitted);
            // 
            // label9
            // 
            this.label9.AccessibleDescription = "ถึงวันที :";
            this.label9.AccessibleName = "To :";
            this.label9.Location = new System.Drawing.Point(199, 87);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(129, 18);
            this.label9.TabIndex = 12;
            this.label9.Text = "ถึงวันที :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AccessibleDescription = "รายงานแบบ :";
            this.label12.AccessibleName = "Report Type :";
            this.label12.Location = new System.Drawing.Point(203, 110);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(126, 18);
            this.label12.TabIndex = 7;
            this.label12.Text = "รายงานแบบ :";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtFrom
            // 
            this.dtFrom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dtFrom.CustomFormat = "dd-MM-yyyy";
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFrom.Location = new System.Drawing.Point(335, 64);
            this.dtFrom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(112, 22);
            this.dtFrom.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AccessibleDescription = "จากวันที :";
            this.label10.AccessibleName = "From :";
            this.label10.Location = new System.Drawing.Point(199, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(129, 18);
            this.label10.TabIndex = 10;
            this.label10.Text = "จากวันที :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AccessibleDescription = "กรุณาเลือกช่วงวันที่ หรือ ข้อมูลที่คุณต้องการ";
            this.label11.AccessibleName = "Specify Rage of Data for Exporting";
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label11.Location = new System.Drawing.Point(209, 30);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(377, 18);
            this.label11.TabIndex = 9;
            this.label11.Text = "กรุณาเลือกช่วงวันที่ หรือ ข้อมูลที่คุณต้องการ";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "กำหนดข้อมูลที่ส่งออก";
            this.label2.AccessibleName = "Data Rank for Exporting";
            this.label2.Location = new System.Drawing.Point(12, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(796, 22);
            this.label2.TabIndex = 4;
            this.label2.Text = "กำหนดข้อมูลที่ส่งออก";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.lBox2);
            this.panel2.Controls.Add(this.lBox1);
            this.panel2.Controls.Add(this.btnBackWard);
            this.panel2.Controls.Add(this.btnBack);
            this.panel2.Controls.Add(this.btnForWard);
            this.panel2.Controls.Add(this.btnNext);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(786, 317);
            this.panel2.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AccessibleDescription = "ขอบเขตข้อมูลที่ถูกเลือก";
            this.label14.AccessibleName = "Selected Fields";
            this.label14.ForeColor = System.Drawing.Color.Green;
            this.label14.Location = new System.Drawing.Point(240, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(159, 15);
            this.label14.TabIndex = 16;
            this.label14.Text = "ขอบเขตข้อมูลที่ถูกเลือก";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label13
            // 
            this.label13.AccessibleDescription = "ขอบเขตข้อมูลที่มีอยู่";
            this.label13.AccessibleName = "Available Fields";
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(10, 27);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(159, 15);
            this.label13.TabIndex = 15;
            this.label13.Text = "ขอบเขตข้อมูลที่มีอยู่";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lBox2
            // 
            this.lBox2.ForeColor = System.Drawing.Color.Green;
            this.lBox2.FormattingEnabled = true;
            this.lBox2.ItemHeight = 14;
            this.lBox2.Location = new System.Drawing.Point(234, 43);
            this.lBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lBox2.Name = "lBox2";
            this.lBox2.Size = new System.Drawing.Size(171, 186);
            this.lBox2.TabIndex = 14;
            this.lBox2.TabStop = false;
            this.lBox2.DoubleClick += new System.EventHandler(this.lBox2_DoubleClick);
            // 
            // lBox1
            // 
            this.lBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lBox1.FormattingEnabled = true;
            this.lBox1.ItemHeight = 14;
            this.lBox1.Location = new System.Drawing.Point(9, 44);
            this.lBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lBox1.Name = "lBox1";
            this.lBox1.Size = new System.Drawing.Size(171, 186);
            this.lBox1.Sorted = true;
            this.lBox1.TabIndex = 13;
            this.lBox1.TabStop = false;
            this.lBox1.DoubleClick += new System.EventHandler(this.lBox1_DoubleClick);
            // 
            // btnBackWard
            // 
            this.btnBackWard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBackWard.Location = new System.Drawing.Point(186, 162);
            this.btnBackWard.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBackWard.Name = "btnBackWard";
            this.btnBackWard.Size = new System.Drawing.Size(38, 24);
            this.btnBackWard.TabIndex = 11;
            this.btnBackWard.TabStop = false;
            this.btnBackWard.Text = "<<";
            this.btnBackWard.UseVisualStyleBackColor = true;
            this.btnBackWard.Click += new System.EventHandler(this.btnBackWard_Click);
            // 
            // btnBack
            // 
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.Location = new System.Drawing.Point(186, 83);
            this.btnBack.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(37, 24);
            this.btnBack.TabIndex = 10;
            this.btnBack.TabStop = false;
            this.btnBack.Text = "<-";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnForWard
            // 
            this.btnForWard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnForWard.Location = new System.Drawing.Point(186, 134);
            this.btnForWard.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnForWard.Name = "btnForWard";
            this.btnForWard.Size = new System.Drawing.Size(38, 24);
            this.btnForWard.TabIndex = 9;
            this.btnForWard.TabStop = false;
            this.btnForWard.Text = ">>";
            this.btnForWard.UseVisualStyleBackColor = true;
            this.btnForWard.Click += new System.EventHandler(this.btnForWard_Click);
            // 
            // btnNext
            // 
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.Location = new System.Drawing.Point(186, 57);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(37, 24);
            this.btnNext.TabIndex = 8;
            this.btnNext.TabStop = false;
            this.btnNext.Text = "->";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = "ขอบเขตข้อมูลที่จะส่งออก";
            this.label3.AccessibleName = "Data Export Field";
            this.label3.Location = new System.Drawing.Point(13, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(386, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "ขอบเขตข้อมูลที่จะส่งออก";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = " รูปแบบไฟล์ ";
            this.groupBox1.AccessibleName = "File Fomat Detail";
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.groupBox1.Controls.Add(this.rdBPDFFile);
            this.groupBox1.Controls.Add(this.rdBExcelFile);
            this.groupBox1.Controls.Add(this.rdBCSVFile);
            this.groupBox1.Controls.Add(this.rdBTextFile);
            this.groupBox1.Location = new System.Drawing.Point(6, 5);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(783, 313);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " รูปแบบไฟล์ ";
            // 
            // rdBPDFFile
            // 
            this.rdBPDFFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdBPDFFile.Location = new System.Drawing.Point(67, 129);
            this.rdBPDFFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdBPDFFile.Name = "rdBPDFFile";
            this.rdBPDFFile.Size = new System.Drawing.Size(97, 16);
            this.rdBPDFFile.TabIndex = 4;
            this.rdBPDFFile.Text = "PDF File";
            this.rdBPDFFile.UseVisualStyleBackColor = true;
            this.rdBPDFFile.Click += new System.EventHandler(this.rdBPDFFile_Click);
            // 
            // rdBExcelFile
            // 
            this.rdBExcelFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdBExcelFile.Location = new System.Drawing.Point(67, 67);
            this.rdBExcelFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdBExcelFile.Name = "rdBExcelFile";
            this.rdBExcelFile.Size = new System.Drawing.Size(97, 16);
            this.rdBExcelFile.TabIndex = 2;
            this.rdBExcelFile.Text = "Excel File";
            this.rdBExcelFile.UseVisualStyleBackColor = true;
            this.rdBExcelFile.Click += new System.EventHandler(this.rdBExcelFile_Click);
            // 
            // rdBCSVFile
            // 
            this.rdBCSVFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdBCSVFile.Location = new System.Drawing.Point(67, 98);
            this.rdBCSVFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdBCSVFile.Name = "rdBCSVFile";
            this.rdBCSVFile.Size = new System.Drawing.Size(97, 16);
            this.rdBCSVFile.TabIndex = 1;
            this.rdBCSVFile.Text = "CSV File";
            this.rdBCSVFile.UseVisualStyleBackColor = true;
            this.rdBCSVFile.Click += new System.EventHandler(this.rdBCSVFile_Click);
            // 
            // rdBTextFile
            // 
            this.rdBTextFile.Checked = true;
            this.rdBTextFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdBTextFile.Location = new System.Drawing.Point(67, 36);
            this.rdBTextFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdBTextFile.Name = "rdBTextFile";
            this.rdBTextFile.Size = new System.Drawing.Size(97, 16);
            this.rdBTextFile.TabIndex = 0;
            this.rdBTextFile.TabStop = true;
            this.rdBTextFile.Text = "Text File";
            this.rdBTextFile.UseVisualStyleBackColor = true;
            this.rdBTextFile.Click += new System.EventHandler(this.rdBTextFile_Click);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.tabControl1);
            this.panel3.Controls.Add(this.btnOpenFolder);
            this.panel3.Controls.Add(this.chkBoxView);
            this.panel3.Controls.Add(this.chkBoxSave);
            this.panel3.Controls.Add(this.txtFolder);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Location = new System.Drawing.Point(9, 311);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(816, 421);
            this.panel3.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(11, 66);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(800, 350);
            this.tabControl1.TabIndex = 52;
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = " รูปแบบไฟล์ ";
            this.tabPage1.AccessibleName = "File Fomat Detail";
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(792, 323);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = " รูปแบบไฟล์ ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.AccessibleDescription = "ขอบเขตข้อมูล";
            this.tabPage2.AccessibleName = "Data Export Field";
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(792, 323);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "ขอบเขตข้อมูล";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.AccessibleDescription = "รูปแบบข้อมูลส่งออก";
            this.tabPage3.AccessibleName = "Separator between Column Detail";
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(792, 323);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "รูปแบบข้อมูลส่งออก";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.panel4.Controls.Add(this.groupBox5);
            this.panel4.Controls.Add(this.groupBox3);
            this.panel4.Controls.Add(this.txtTimeFormat);
            this.panel4.Controls.Add(this.gp11);
            this.panel4.Controls.Add(this.label17);
            this.panel4.Controls.Add(this.txtDateFormat);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(786, 317);
            this.panel4.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.groupBox2);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.txtformat);
            this.groupBox5.Controls.Add(this.txtwidth);
            this.groupBox5.Controls.Add(this.lBox3);
            this.groupBox5.Controls.Add(this.lbFixColumn);
            this.groupBox5.Controls.Add(this.chkBoxEachColumn);
            this.groupBox5.Location = new System.Drawing.Point(22, 128);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(731, 186);
            this.groupBox5.TabIndex = 11;
            this.groupBox5.TabStop = false;
            // 
            // label23
            // 
            this.label23.AccessibleDescription = "รูปแบบแสดงเฉพาะ column 01/02/03";
            this.label23.AccessibleName = "รูปแบบแสดงเฉพาะ 01/02/03";
            this.label23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label23.Location = new System.Drawing.Point(433, 48);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(315, 18);
            this.label23.TabIndex = 65;
            this.label23.Text = "รูปแบบแสดงเฉพาะ column 01/02/03";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.txtSymbol_g3);
            this.groupBox2.Controls.Add(this.rdg3_null);
            this.groupBox2.Controls.Add(this.rdg3_all);
            this.groupBox2.Controls.Add(this.rdg3_tab);
            this.groupBox2.Controls.Add(this.chk_gp3);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox2.Location = new System.Drawing.Point(184, 75);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(564, 105);
            this.groupBox2.TabIndex = 69;
            this.groupBox2.TabStop = false;
            // 
            // label22
            // 
            this.label22.AccessibleDescription = "สัญลักษณ์หลังคอลัมน์ (*หากเปิดใช้งาน รูปแบบจะอ้างอิงตามการตั้งค่าแทนสัญลักษณ์ระหว่างคอลัมน์เฉพาะรายการนี้)";
            this.label22.AccessibleName = "สัญลักษณ์หลังคอลัมน์ (*หากเปิดใช้งาน รูปแบบจะอ้างอิงตามการตั้งค่าแทนสัญลักษณ์ระหว่างคอลัมน์เฉพาะรายการนี้)";
            this.label22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label22.Location = new System.Drawing.Point(45, 1);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(370, 42);
            this.label22.TabIndex = 60;
            this.label22.Text = "สัญลักษณ์หลังคอลัมน์ (*หากเปิดใช้งาน รูปแบบจะอ้างอิงตามการตั้งค่าแทนสัญลักษณ์ระหว่างคอลัมน์เฉพาะรายการนี้)";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSymbol_g3
            // 
            this.txtSymbol_g3.Location = new System.Drawing.Point(124, 71);
            this.txtSymbol_g3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSymbol_g3.Name = "txtSymbol_g3";
            this.txtSymbol_g3.Size = new System.Drawing.Size(93, 22);
            this.txtSymbol_g3.TabIndex = 64;
            this.txtSymbol_g3.Text = "0";
            this.txtSymbol_g3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSymbol_g3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSymbol_g3_KeyPress);
            // 
            // rdg3_null
            // 
            this.rdg3_null.AutoSize = true;
            this.rdg3_null.Checked = true;
            this.rdg3_null.Location = new System.Drawing.Point(238, 49);
            this.rdg3_null.Name = "rdg3_null";
            this.rdg3_null.Size = new System.Drawing.Size(64, 18);
            this.rdg3_null.TabIndex = 63;
            this.rdg3_null.TabStop = true;
            this.rdg3_null.Text = "ช่องว่าง";
            this.rdg3_null.UseVisualStyleBackColor = true;
            this.rdg3_null.CheckedChanged += new System.EventHandler(this.rdg3_null_CheckedChanged);
            // 
            // rdg3_all
            // 
            this.rdg3_all.AutoSize = true;
            this.rdg3_all.Location = new System.Drawing.Point(124, 49);
            this.rdg3_all.Name = "rdg3_all";
            this.rdg3_all.Size = new System.Drawing.Size(75, 18);
            this.rdg3_all.TabIndex = 62;
            this.rdg3_all.Text = "สัญลักษณ์";
            this.rdg3_all.UseVisualStyleBackColor = true;
            this.rdg3_all.CheckedChanged += new System.EventHandler(this.rdg3_all_CheckedChanged);
            // 
            // rdg3_tab
            // 
            this.rdg3_tab.AutoSize = true;
            this.rdg3_tab.Location = new System.Drawing.Point(39, 49);
            this.rdg3_tab.Name = "rdg3_tab";
            this.rdg3_tab.Size = new System.Drawing.Size(46, 18);
            this.rdg3_tab.TabIndex = 61;
            this.rdg3_tab.Text = "Tab";
            this.rdg3_tab.UseVisualStyleBackColor = true;
            this.rdg3_tab.CheckedChanged += new System.EventHandler(this.rdg3_tab_CheckedChanged);
            // 
            // chk_gp3
            // 
            this.chk_gp3.AutoSize = true;
            this.chk_gp3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chk_gp3.Location = new System.Drawing.Point(20, 12);
            this.chk_gp3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chk_gp3.Name = "chk_gp3";
            this.chk_gp3.Size = new System.Drawing.Size(15, 14);
            this.chk_gp3.TabIndex = 60;
            this.chk_gp3.TabStop = false;
            this.chk_gp3.UseVisualStyleBackColor = true;
            this.chk_gp3.CheckedChanged += new System.EventHandler(this.chk_gp3_CheckedChanged);
            // 
            // label21
            // 
            this.label21.AccessibleDescription = "ความยาว :";
            this.label21.AccessibleName = "Date Format :";
            this.label21.Location = new System.Drawing.Point(244, 24);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(84, 18);
            this.label21.TabIndex = 68;
            this.label21.Text = "ความยาว :";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.AccessibleDescription = "สัญลักษณ์นำหน้า :";
            this.label20.AccessibleName = "Date Format :";
            this.label20.Location = new System.Drawing.Point(207, 52);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(121, 18);
            this.label20.TabIndex = 67;
            this.label20.Text = "สัญลักษณ์นำหน้า :";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtformat
            // 
            this.txtformat.Location = new System.Drawing.Point(334, 48);
            this.txtformat.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtformat.Name = "txtformat";
            this.txtformat.Size = new System.Drawing.Size(93, 22);
            this.txtformat.TabIndex = 66;
            this.txtformat.Text = "0";
            this.txtformat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtformat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtformat_KeyPress);
            // 
            // txtwidth
            // 
            this.txtwidth.Location = new System.Drawing.Point(334, 20);
            this.txtwidth.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtwidth.Name = "txtwidth";
            this.txtwidth.Size = new System.Drawing.Size(93, 22);
            this.txtwidth.TabIndex = 65;
            this.txtwidth.Text = "0";
            this.txtwidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtwidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtwidth_KeyPress);
            // 
            // lBox3
            // 
            this.lBox3.ForeColor = System.Drawing.Color.Green;
            this.lBox3.FormattingEnabled = true;
            this.lBox3.ItemHeight = 14;
            this.lBox3.Location = new System.Drawing.Point(7, 26);
            this.lBox3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lBox3.Name = "lBox3";
            this.lBox3.Size = new System.Drawing.Size(171, 158);
            this.lBox3.TabIndex = 17;
            this.lBox3.TabStop = false;
            this.lBox3.SelectedIndexChanged += new System.EventHandler(this.lBox3_SelectedIndexChanged);
            // 
            // lbFixColumn
            // 
            this.lbFixColumn.AccessibleDescription = "รูปแบบข้อมูลส่งออกแบบกำหนดเอง";
            this.lbFixColumn.AccessibleName = "รูปแบบข้อมูลส่งออกแบบกำหนดเอง";
            this.lbFixColumn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbFixColumn.Location = new System.Drawing.Point(24, 6);
            this.lbFixColumn.Name = "lbFixColumn";
            this.lbFixColumn.Size = new System.Drawing.Size(533, 18);
            this.lbFixColumn.TabIndex = 15;
            this.lbFixColumn.Text = "รูปแบบข้อมูลส่งออกแบบกำหนดเอง";
            this.lbFixColumn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbFixColumn.Click += new System.EventHandler(this.lbFixColumn_Click);
            // 
            // chkBoxEachColumn
            // 
            this.chkBoxEachColumn.AutoSize = true;
            this.chkBoxEachColumn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkBoxEachColumn.Location = new System.Drawing.Point(5, 9);
            this.chkBoxEachColumn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkBoxEachColumn.Name = "chkBoxEachColumn";
            this.chkBoxEachColumn.Size = new System.Drawing.Size(15, 14);
            this.chkBoxEachColumn.TabIndex = 16;
            this.chkBoxEachColumn.TabStop = false;
            this.chkBoxEachColumn.UseVisualStyleBackColor = true;
            this.chkBoxEachColumn.CheckedChanged += new System.EventHandler(this.chkBoxEachColumn_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtSymbol_g2);
            this.groupBox3.Controls.Add(this.rdg2_null);
            this.groupBox3.Controls.Add(this.rdg2_all);
            this.groupBox3.Controls.Add(this.rdg2_tab);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.chk_gp2);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox3.Location = new System.Drawing.Point(404, 40);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(349, 81);
            this.groupBox3.TabIndex = 64;
            this.groupBox3.TabStop = false;
            // 
            // txtSymbol_g2
            // 
            this.txtSymbol_g2.Location = new System.Drawing.Point(124, 54);
            this.txtSymbol_g2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSymbol_g2.Name = "txtSymbol_g2";
            this.txtSymbol_g2.Size = new System.Drawing.Size(93, 22);
            this.txtSymbol_g2.TabIndex = 64;
            this.txtSymbol_g2.Text = "0";
            this.txtSymbol_g2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSymbol_g2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSymbol_g2_KeyPress);
            // 
            // rdg2_null
            // 
            this.rdg2_null.AutoSize = true;
            this.rdg2_null.Checked = true;
            this.rdg2_null.Location = new System.Drawing.Point(238, 32);
            this.rdg2_null.Name = "rdg2_null";
            this.rdg2_null.Size = new System.Drawing.Size(64, 18);
            this.rdg2_null.TabIndex = 63;
            this.rdg2_null.TabStop = true;
            this.rdg2_null.Text = "ช่องว่าง";
            this.rdg2_null.UseVisualStyleBackColor = true;
            this.rdg2_null.CheckedChanged += new System.EventHandler(this.rdg2_null_CheckedChanged);
            // 
            // rdg2_all
            // 
            this.rdg2_all.AutoSize = true;
            this.rdg2_all.Location = new System.Drawing.Point(124, 32);
            this.rdg2_all.Name = "rdg2_all";
            this.rdg2_all.Size = new System.Drawing.Size(75, 18);
            this.rdg2_all.TabIndex = 62;
            this.rdg2_all.Text = "สัญลักษณ์";
            this.rdg2_all.UseVisualStyleBackColor = true;
            this.rdg2_all.CheckedChanged += new System.EventHandler(this.rdg2_all_CheckedChanged);
            // 
            // rdg2_tab
            // 
            this.rdg2_tab.AutoSize = true;
            this.rdg2_tab.Location = new System.Drawing.Point(39, 32);
            this.rdg2_tab.Name = "rdg2_tab";
            this.rdg2_tab.Size = new System.Drawing.Size(46, 18);
            this.rdg2_tab.TabIndex = 61;
            this.rdg2_tab.Text = "Tab";
            this.rdg2_tab.UseVisualStyleBackColor = true;
            this.rdg2_tab.CheckedChanged += new System.EventHandler(this.rdg2_tab_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AccessibleDescription = "สัญลักษณ์ด้านหน้าคอลัมน์แรก";
            this.label19.AccessibleName = "Specify each column length as below (Export Column) and separate by the specify s" +
    "eparator";
            this.label19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label19.Location = new System.Drawing.Point(41, 9);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(295, 18);
            this.label19.TabIndex = 60;
            this.label19.Text = "สัญลักษณ์ด้านหน้าคอลัมน์แรก";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chk_gp2
            // 
            this.chk_gp2.AutoSize = true;
            this.chk_gp2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chk_gp2.Location = new System.Drawing.Point(20, 12);
            this.chk_gp2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chk_gp2.Name = "chk_gp2";
            this.chk_gp2.Size = new System.Drawing.Size(15, 14);
            this.chk_gp2.TabIndex = 60;
            this.chk_gp2.TabStop = false;
            this.chk_gp2.UseVisualStyleBackColor = true;
            this.chk_gp2.CheckedChanged += new System.EventHandler(this.chk_gp2_CheckedChanged);
            // 
            // txtTimeFormat
            // 
            this.txtTimeFormat.Location = new System.Drawing.Point(356, 12);
            this.txtTimeFormat.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtTimeFormat.Name = "txtTimeFormat";
            this.txtTimeFormat.Size = new System.Drawing.Size(93, 22);
            this.txtTimeFormat.TabIndex = 59;
            this.txtTimeFormat.Text = "HH:mm";
            this.txtTimeFormat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // gp11
            // 
            this.gp11.Controls.Add(this.txtSymbol_g1);
            this.gp11.Controls.Add(this.rdg1_null);
            this.gp11.Controls.Add(this.rdg1_all);
            this.gp11.Controls.Add(this.rdg1_tab);
            this.gp11.Controls.Add(this.label18);
            this.gp11.Controls.Add(this.chk_gp1);
            this.gp11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gp11.Location = new System.Drawing.Point(22, 40);
            this.gp11.Name = "gp11";
            this.gp11.Size = new System.Drawing.Size(349, 81);
            this.gp11.TabIndex = 11;
            this.gp11.TabStop = false;
            // 
            // txtSymbol_g1
            // 
            this.txtSymbol_g1.Location = new System.Drawing.Point(124, 57);
            this.txtSymbol_g1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSymbol_g1.Name = "txtSymbol_g1";
            this.txtSymbol_g1.Size = new System.Drawing.Size(93, 22);
            this.txtSymbol_g1.TabIndex = 60;
            this.txtSymbol_g1.Text = ",";
            this.txtSymbol_g1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSymbol_g1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSymbol_g1_KeyPress);
            // 
            // rdg1_null
            // 
            this.rdg1_null.AutoSize = true;
            this.rdg1_null.Location = new System.Drawing.Point(238, 33);
            this.rdg1_null.Name = "rdg1_null";
            this.rdg1_null.Size = new System.Drawing.Size(64, 18);
            this.rdg1_null.TabIndex = 63;
            this.rdg1_null.Text = "ช่องว่าง";
            this.rdg1_null.UseVisualStyleBackColor = true;
            this.rdg1_null.CheckedChanged += new System.EventHandler(this.rdg1_null_CheckedChanged);
            // 
            // rdg1_all
            // 
            this.rdg1_all.AutoSize = true;
            this.rdg1_all.Checked = true;
            this.rdg1_all.Location = new System.Drawing.Point(124, 33);
            this.rdg1_all.Name = "rdg1_all";
            this.rdg1_all.Size = new System.Drawing.Size(75, 18);
            this.rdg1_all.TabIndex = 62;
            this.rdg1_all.TabStop = true;
            this.rdg1_all.Text = "สัญลักษณ์";
            this.rdg1_all.UseVisualStyleBackColor = true;
            this.rdg1_all.CheckedChanged += new System.EventHandler(this.rdg1_all_CheckedChanged);
            // 
            // rdg1_tab
            // 
            this.rdg1_tab.AutoSize = true;
            this.rdg1_tab.Location = new System.Drawing.Point(39, 33);
            this.rdg1_tab.Name = "rdg1_tab";
            this.rdg1_tab.Size = new System.Drawing.Size(46, 18);
            this.rdg1_tab.TabIndex = 61;
            this.rdg1_tab.Text = "Tab";
            this.rdg1_tab.UseVisualStyleBackColor = true;
            this.rdg1_tab.CheckedChanged += new System.EventHandler(this.rdg1_tab_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AccessibleDescription = "สัญลักษณ์ระหว่างคอลัมน์";
            this.label18.AccessibleName = "Specify each column length as below (Export Column) and separate by the specify s" +
    "eparator";
            this.label18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label18.Location = new System.Drawing.Point(41, 10);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(295, 18);
            this.label18.TabIndex = 60;
            this.label18.Text = "สัญลักษณ์ระหว่างคอลัมน์";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chk_gp1
            // 
            this.chk_gp1.AutoSize = true;
            this.chk_gp1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chk_gp1.Location = new System.Drawing.Point(20, 13);
            this.chk_gp1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chk_gp1.Name = "chk_gp1";
            this.chk_gp1.Size = new System.Drawing.Size(15, 14);
            this.chk_gp1.TabIndex = 60;
            this.chk_gp1.TabStop = false;
            this.chk_gp1.UseVisualStyleBackColor = true;
            this.chk_gp1.CheckedChanged += new System.EventHandler(this.chk_gp1_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AccessibleDescription = "รูปแบบเวลา :";
            this.label17.AccessibleName = "Date Format :";
            this.label17.Location = new System.Drawing.Point(266, 13);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(84, 18);
            this.label17.TabIndex = 58;
            this.label17.Text = "รูปแบบเวลา :";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDateFormat
            // 
            this.txtDateFormat.Location = new System.Drawing.Point(107, 12);
            this.txtDateFormat.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtDateFormat.Name = "txtDateFormat";
            this.txtDateFormat.Size = new System.Drawing.Size(93, 22);
            this.txtDateFormat.TabIndex = 54;
            this.txtDateFormat.Text = "dd-MM-yyyy";
            this.txtDateFormat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AccessibleDescription = "รูปแบบวันที :";
            this.label8.AccessibleName = "Date Format :";
            this.label8.Location = new System.Drawing.Point(11, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 18);
            this.label8.TabIndex = 55;
            this.label8.Text = "รูปแบบวันที :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenFolder.Location = new System.Drawing.Point(588, 13);
            this.btnOpenFolder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new System.Drawing.Size(40, 24);
            this.btnOpenFolder.TabIndex = 12;
            this.btnOpenFolder.TabStop = false;
            this.btnOpenFolder.Text = "...";
            this.btnOpenFolder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOpenFolder.UseVisualStyleBackColor = true;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // chkBoxView
            // 
            this.chkBoxView.AccessibleDescription = "เปิดไฟล์เมื่อทำงานเสร็จ";
            this.chkBoxView.AccessibleName = "Open when Exported";
            this.chkBoxView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkBoxView.Location = new System.Drawing.Point(26, 37);
            this.chkBoxView.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkBoxView.Name = "chkBoxView";
            this.chkBoxView.Size = new System.Drawing.Size(206, 17);
            this.chkBoxView.TabIndex = 9;
            this.chkBoxView.TabStop = false;
            this.chkBoxView.Text = "เปิดไฟล์เมื่อทำงานเสร็จ";
            this.chkBoxView.UseVisualStyleBackColor = true;
            // 
            // chkBoxSave
            // 
            this.chkBoxSave.AccessibleDescription = "บันทึกข้อมูลไปที่ :";
            this.chkBoxSave.AccessibleName = "Save File Location";
            this.chkBoxSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkBoxSave.Location = new System.Drawing.Point(26, 17);
            this.chkBoxSave.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkBoxSave.Name = "chkBoxSave";
            this.chkBoxSave.Size = new System.Drawing.Size(177, 17);
            this.chkBoxSave.TabIndex = 6;
            this.chkBoxSave.TabStop = false;
            this.chkBoxSave.Text = "บันทึกข้อมูลไปที่ :";
            this.chkBoxSave.UseVisualStyleBackColor = true;
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(208, 13);
            this.txtFolder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new System.Drawing.Size(363, 22);
            this.txtFolder.TabIndex = 4;
            this.txtFolder.TabStop = false;
            this.txtFolder.Tag = "D:\\ExportTime";
            this.txtFolder.Text = "D:\\Export";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "บันทึกรูปแบบ";
            this.label1.AccessibleName = "Save Format";
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(692, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 15);
            this.label1.TabIndex = 14;
            this.label1.Text = "บันทึกรูปแบบ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = "ตัวคั่นระหว่างข้อมูล";
            this.label4.AccessibleName = "Separator between Column Detail";
            this.label4.Location = new System.Drawing.Point(298, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(376, 22);
            this.label4.TabIndex = 5;
            this.label4.Text = "ตัวคั่นระหว่างข้อมูล";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Aquamarine;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnSave.ForeColor = System.Drawing.Color.Blue;
            this.btnSave.Location = new System.Drawing.Point(723, 17);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(59, 44);
            this.btnSave.TabIndex = 5;
            this.btnSave.TabStop = false;
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbCaption
            // 
            this.lbCaption.AccessibleDescription = "ส่งออกข้อมูลที่การบันทึกเวลา";
            this.lbCaption.AccessibleName = "Export User Log Time";
            this.lbCaption.BackColor = System.Drawing.Color.Transparent;
            this.lbCaption.Location = new System.Drawing.Point(215, 2);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(376, 22);
            this.lbCaption.TabIndex = 3;
            this.lbCaption.Text = "ส่งออกข้อมูลที่การบันทึกเวลา";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gv
            // 
            this.gv.AllowUserToAddRows = false;
            this.gv.AllowUserToDeleteRows = false;
            this.gv.AllowUserToOrderColumns = true;
            this.gv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gv.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv.Location = new System.Drawing.Point(827, 29);
            this.gv.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gv.Name = "gv";
            this.gv.ReadOnly = true;
            this.gv.RowHeadersWidth = 25;
            this.gv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv.Size = new System.Drawing.Size(533, 707);
            this.gv.TabIndex = 10;
            // 
            // time02
            // 
            this.time02.Location = new System.Drawing.Point(457, 88);
            this.time02.Mask = "00:00";
            this.time02.Name = "time02";
            this.time02.Size = new System.Drawing.Size(65, 22);
            this.time02.TabIndex = 130;
            this.time02.Text = "2359";
            this.time02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.time02.ValidatingType = typeof(System.DateTime);
            // 
            // time01
            // 
            this.time01.Location = new System.Drawing.Point(457, 65);
            this.time01.Mask = "00:00";
            this.time01.Name = "time01";
            this.time01.Size = new System.Drawing.Size(65, 22);
            this.time01.TabIndex = 129;
            this.time01.Text = "0000";
            this.time01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.time01.ValidatingType = typeof(System.DateTime);
            // 
            // FrmExport
            // 
            this.AccessibleDescription = "ส่งออกข้อมูลการบันทึกเวลา";
            this.AccessibleName = "Export User Log Time";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1370, 735);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.gv);
            this.Controls.Add(this.lbCaption);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ส่งออกข้อมูลการบันทึกเวลา";
            this.Load += new System.EventHandler(this.FrmExport_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmExport_KeyPress);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gp11.ResumeLayout(false);
            this.gp11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
