/*
 * Builds and runs a WinForms window for exporting scan-time records to text, CSV, Excel or PDF
 * files. On load it makes sure the ExportFormat and Transcantime tables have the columns it reads,
 * creating a default ExportFormat row if none matches. It then copies the row for the selected
 * scan-time type into the radio buttons, check boxes, text boxes and the rptField/rptFieldLen
 * arrays. Later events work from that state: the separator handlers redraw a preview label from a
 * template kept in its Tag, colLen fills the column-width boxes, and the file-type clicks rebuild
 * the output path from the folder kept in txtFolder.Tag.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace TorveLix
{
    public partial class FrmExport : Form
    {
        /// <summary>
        /// Shared helper passed in through the constructor; every database read and write, the
        /// culture setting and the language switch go through it.
        /// </summary>
        Util ut;
        /// <summary>
        /// Holds the ExportFormat settings row read in FrmExport_Load; only row 0 is used.
        /// </summary>
        DataTable Dt;
        string[] itemXAll;
        string[] itemX;
        /// <summary>
        /// Scratch buffer reused for every SQL statement the form builds, so each statement
        /// overwrites the previous one.
        /// </summary>
        string sql;
        Panel panel1;
        Panel panel2;
        Panel panel3;
        Label lbCaption;
        TextBox txtFolder;
        Button btnSave;
        CheckBox chkBoxSave;
        Button btnExport;
        Button btxExit;
        Label label2;
        GroupBox groupBox1;
        RadioButton rdBPDFFile;
        RadioButton rdBExcelFile;
        RadioButton rdBCSVFile;
        RadioButton rdBTextFile;
        Button btnBackWard;
        Button btnBack;
        Button btnForWard;
        Button btnNext;
        Label label3;
        Label label6;
        TextBox txtQty;
        Label label5;
        TextBox txtSymbol;
        RadioButton rdBSymbol;
        Label label4;
        Label lbResult;
        Label label7;
        RadioButton rdBTab;
        Label lbPercent;
        Label lbStauts;
        ComboBox cbbLevel;
        Label lbLevel;
        DateTimePicker dtTo;
        ComboBox cbbScantimeType;
        Label label9;
        Label label12;
        DateTimePicker dtFrom;
        Label label10;
        Label label11;
        CheckBox chkBoxView;
        ListBox lBox2;
        ListBox lBox1;
        Label label14;
        Label label13;
        DataGridView gv;
        Button btnOpenFolder;
        Label label1;
        CheckBox cbRawData;
        Label label15;
        TextBox txtFrontSpace;
        Label label16;
        CheckBox chkBoxLead;
        Button btnpayroll;
        Button btnl;
        Button btnTOA;
        Button bt_showdata;
        TabControl tabControl1;
        TabPage tabPage1;
        TabPage tabPage2;
        TabPage tabPage3;
        Panel panel4;
        Label lbFixColumn;
        CheckBox chkBoxEachColumn;
        Panel panel5;
        CheckBox cbShowSecond;
        TextBox txtTimeFormat;
        Label label17;
        TextBox txtDateFormat;
        Label label8;
        GroupBox gp11;
        RadioButton rdg1_null;
        RadioButton rdg1_all;
        RadioButton rdg1_tab;
        Label label18;
        CheckBox chk_gp1;
        GroupBox groupBox3;
        RadioButton rdg2_null;
        RadioButton rdg2_all;
        RadioButton rdg2_tab;
        Label label19;
        CheckBox chk_gp2;
        TextBox txtSymbol_g1;
        TextBox txtSymbol_g2;
        GroupBox groupBox4;
        GroupBox groupBox5;
        ListBox lBox3;
        GroupBox groupBox2;
        TextBox txtSymbol_g3;
        RadioButton rdg3_null;
        RadioButton rdg3_all;
        RadioButton rdg3_tab;
        Label label22;
        CheckBox chk_gp3;
        Label label21;
        Label label20;
        TextBox txtformat;
        TextBox txtwidth;
        Label label23;
        MaskedTextBox time02;
        MaskedTextBox time01;
        /// <summary>
        /// Column names for the 15 report fields, filled from rpt1field to rpt15field in
        /// FrmExport_Load.
        /// </summary>
        string[] rptField = new string[15];
        /// <summary>
        /// One colon-separated width list per report field, filled from rptfield1len to
        /// rptfield15len and split by colLen.
        /// </summary>
        string[] rptFieldLen = new string[15];
        /// <summary>
        /// Raw symbol and qty (and, for group 2, symbol1 and frontspace) values from the settings
        /// row, kept because each group's text box shows only one of the pair.
        /// </summary>
        string GtxtSymbol_g1 = "";
        string Gqty_g1 = "";
        string GtxtSymbol_g2 = "";
        string Gqty_g2 = "";
        string GtxtSymbol_g3 = "";
        string Gqty_g3 = "";
        string oldid = "";
        int _selectedIndex = -1;
        IContainer components = null;


        /// <summary>
        /// Stores the Util instance after the designer controls exist, so every later handler can
        /// use it.
        /// </summary>
        public FrmExport(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        private void btxExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rebinds cbbLevel to either departments ("level") or students ("student"); any other
        /// value leaves the combo with no data source.
        /// </summary>
        private void putCbbData(string tbl = "level") //level,student
        {
            // Clearing the data source first means a failed query leaves an empty combo instead of
            // the previous list.
            this.cbbLevel.DataSource = null;
            DataTable xDataTable = null;
            if (tbl == "level")
            {
                xDataTable = ut.getTable("select levelcode,levelname from level order by levelcode", 3000, false, false);
            }
            else if (tbl == "student")
            {
                // Students are aliased to levelcode/levelname so both lists bind to the same
                // ValueMember and DisplayMember.
                xDataTable = ut.getTable("select studentcode as levelcode,isnull(studentcode,'') + ' ' +isnull(studentname,'') as levelname from student order by enrollnumber", 3000, false, false);
            }
            if (xDataTable != null)
            {
                // Puts a row with code "0" at the top as the all-entries choice, so index 0 always
                // means no filter.
                DataRow dr = xDataTable.NewRow();
                dr[0] = "0";
                if (tbl == "level") { dr[1] = "ทุกแผนก"; }
                else if (tbl == "student") { dr[1] = "ทุกคน"; }
                xDataTable.Rows.InsertAt(dr, 0);
                // AcceptChanges marks the inserted row as unchanged so the table has no pending
                // additions once bound.
                xDataTable.AcceptChanges();
                this.cbbLevel.BeginUpdate();
                // Member names are set before DataSource so the binding picks them up as it
                // happens.
                this.cbbLevel.ValueMember = "levelcode";
                this.cbbLevel.DisplayMember = "levelname";
                this.cbbLevel.EndUpdate();
                this.cbbLevel.DataSource = xDataTable;
                this.cbbLevel.SelectedIndex = 0;

            }

        }

        private void FrmExport_Load(object sender, EventArgs e)
        {

            // Both the formatting culture and the UI culture come from Util before any dates are
            // shown.
            Thread.CurrentThread.CurrentCulture = ut.setCultureInfo();
            Thread.CurrentThread.CurrentUICulture = ut.setCultureInfo();

            // Probes for the export column; a null table from getTable is taken to mean the column
            // is missing, so it is added.
            sql = "select export from Transcantime";
            DataTable xDt1 = ut.getTable(sql, 3000, false, false);
            if (xDt1 == null) { sql = " ALTER TABLE Transcantime ADD  [export] nvarchar(10) "; ut.Execute(sql, 0); }


            gv.Visible = false;
            cbbLevel.Visible = false; lbLevel.Visible = false;
            // lbResult.Tag keeps the original preview text, the template that the separator
            // handlers later copy and edit.
            ut.repIndicator = 1; lbStauts.Text = ""; lbPercent.Text = "";
            lbResult.Tag = lbResult.Text;
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // Replaces the first two characters of the displayed date with "01", which moves it to
            // the first of the month only when the custom format begins with a two-digit day.
            this.dtFrom.Text = "01" + this.dtFrom.Text.ToString().Substring(2);

            // Six report layouts; the chosen index is used as the ScantimeType key for the
            // ExportFormat row.
            string[] dd = { "แสดงการบันทึกเวลาของทุกคนทุกรายการ(1)", "แสดงการบันทึกเวลาของทุกคน แรก/ หลัง(1)", "แสดงแบบแยกแผนก", "แสดงแบบแยกรายบุคคล", "แสดงการบันทึกเวลาของทุกคน แรก/ หลัง(2)", "แสดงการบันทึกเวลาของทุกคนทุกรายการ(2)" };
            this.cbbScantimeType.DataSource = dd;

            putCbbData("level");

            // Each COL_LENGTH check adds its column only when it is absent, so these statements
            // can run on every load without error.
            sql = "if COL_LENGTH('exportformat','frontspace') is null ";
            sql += "begin ";
            sql += "alter table exportformat add frontspace int default 0; ";
            sql += "end; ";
            ut.Execute(sql, 0);
            sql = "if COL_LENGTH('exportformat','showsecond') is null ";
            sql += "begin ";
            sql += "alter table exportformat add showsecond int default 0; ";
            sql += "end; ";
            ut.Execute(sql, 0);
            sql = "if COL_LENGTH('exportformat','leftside') is null ";
            sql += "begin ";
            sql += "alter table exportformat add leftside int default 0; ";
            sql += "end; ";
            ut.Execute(sql, 0);
            // The isnull defaults mean every column read below has a value even when the stored
            // row leaves it null.
            sql = "select isnull(filetype,'T') as filetype,isnull(symbol, ',') as symbol,isnull(qty, 0) as qty,isnull(usesymbolflg, 0) as usesymbolflg,";
            sql += "isnull(saveflg, 1) as saveflg,isnull(savelocation, '') as savelocation,isnull(dateformat, 'dd-MM-yyyy') as dateformat,isnull(timeformat, 'HH:mm:ss') as timeformat,";
            sql += "isnull(openflg, 1) as openflg,isnull(rpt1field, '') as rpt1field,isnull(rpt2field, '') as rpt2field,isnull(rpt3field, '') as rpt3field,";
            sql += "isnull(rpt4field, '') as rpt4field,isnull(rpt5field, '') as rpt5field,isnull(rpt6field, '') as rpt6field,isnull(rpt7field, '') as rpt7field,";
            sql += "isnull(rpt8field, '') as rpt8field,isnull(rpt9field, '') as rpt9field,isnull(rpt10field, '') as rpt10field,isnull(rpt11field, '') as rpt11field,";
            sql += "isnull(rpt12field, '') as rpt12field,isnull(rpt13field, '') as rpt13field,isnull(rpt14field, '') as rpt14field,isnull(rpt15field, '') as rpt15field,";
            sql += "isnull(eachfieldlenflg, 0) as eachfieldlenflg,isnull(rptfield1len, '') as rptfield1len,isnull(rptfield2len, '') as rptfield2len,";
            sql += "isnull(rptfield3len, '') as rptfield3len,isnull(rptfield4len, '') as rptfield4len,";
            sql += "isnull(rptfield5len, '') as rptfield5len,isnull(rptfield6len, '') as rptfield6len,isnull(rptfield7len, '') as rptfield7len,";
            sql += "isnull(rptfield8len, '') as rptfield8len,isnull(rptfield9len, '') as rptfield9len,isnull(rptfield10len, '') as rptfield10len,";
            sql += "isnull(rptfield11len, '') as rptfield11len,isnull(rptfield12len, '') as rptfield12len,isnull(rptfield13len, '') as rptfield13len,";
            sql += "isnull(rptfield14len, '') as rptfield14len,isnull(rptfield15len, '') as rptfield15len,isnull(frontspace,0) as frontspace,isnull(showsecond,0) as showsecond";
            sql += ",isnull(leftside,0) as leftside";
            sql += ",isnull(symbol1, ',') as symbol1";
            sql += ",isnull(usesymbolflg1, 0) as usesymbolflg1";
            sql += ",isnull(fixcol_oneflg, 0) as fixcol_oneflg";
            sql += " from ExportFormat";
            sql += " where isnull(ScantimeType, 0)  = " + cbbScantimeType.SelectedIndex;
            // With no matching row, a default one is inserted (text file, comma separator, save
            // and open on, ScantimeType 0) before reading.
            if (ut.haveData(sql).Length == 0)
            {
                sql = "insert into exportformat (filetype,symbol,qty,usesymbolflg,saveflg,savelocation,dateformat,timeformat,openflg,symbol1,usesymbolflg1,fixcol_oneflg,ScantimeType) values (";
                sql += "N'T',N',',1,1,1,N'D:\\ExportTime',N'dd-MM-yyyy',N'HH:mm:ss',1,N',',1,0,0";
                sql += ")";
                ut.Execute(sql, 0);
                sql = "select isnull(filetype,'T') as filetype,isnull(symbol, ',') as symbol,isnull(qty, 0) as qty,isnull(usesymbolflg, 0) as usesymbolflg,";
                sql += "isnull(saveflg, 1) as saveflg,isnull(savelocation, '') as savelocation,isnull(dateformat, 'dd-MM-yyyy') as dateformat,isnull(timeformat, 'HH:mm:ss') as timeformat,";
                sql += "isnull(openflg, 1) as openflg,isnull(rpt1field, '') as rpt1field,isnull(rpt2field, '') as rpt2field,isnull(rpt3field, '') as rpt3field,";
                sql += "isnull(rpt4field, '') as rpt4field,isnull(rpt5field, '') as rpt5field,isnull(rpt6field, '') as rpt6field,isnull(rpt7field, '') as rpt7field,";
                sql += "isnull(rpt8field, '') as rpt8field,isnull(rpt9field, '') as rpt9field,isnull(rpt10field, '') as rpt10field,isnull(rpt11field, '') as rpt11field,";
                sql += "isnull(rpt12field, '') as rpt12field,isnull(rpt13field, '') as rpt13field,isnull(rpt14field, '') as rpt14field,isnull(rpt15field, '') as rpt15field,";
                sql += "isnull(eachfieldlenflg, 0) as eachfieldlenflg,isnull(rptfield1len, '') as rptfield1len,isnull(rptfield2len, '') as rptfield2len,";
                sql += "isnull(rptfield3len, '') as rptfield3len,isnull(rptfield4len, '') as rptfield4len,";
                sql += "isnull(rptfield5len, '') as rptfield5len,isnull(rptfield6len, '') as rptfield6len,isnull(rptfield7len, '') as rptfield7len,";
                sql += "isnull(rptfield8len, '') as rptfield8len,isnull(rptfield9len, '') as rptfield9len,isnull(rptfield10len, '') as rptfield10len,";
                sql += "isnull(rptfield11len, '') as rptfield11len,isnull(rptfield12len, '') as rptfield12len,isnull(rptfield13len, '') as rptfield13len,";
                sql += "isnull(rptfield14len, '') as rptfield14len,isnull(rptfield15len, '') as rptfield15len,isnull(frontspace,0) as frontspace,isnull(showsecond,0) as showsecond";
                sql += ",isnull(leftside,0) as leftside";
                sql += ",isnull(symbol1, ',') as symbol1";
                sql += ",isnull(usesymbolflg1, 0) as usesymbolflg1";
                sql += ",isnull(fixcol_oneflg, 0) as fixcol_oneflg";
                sql += " from ExportFormat";
                sql += " where isnull(ScantimeType, 0)  = " + cbbScantimeType.SelectedIndex;
            }
            // This is the query whose result is loaded into Dt.
            sql = "select isnull(filetype,'T') as filetype,isnull(symbol, ',') as symbol,isnull(qty, 0) as qty,isnull(usesymbolflg, 0) as usesymbolflg,";
            sql += "isnull(saveflg, 1) as saveflg,isnull(savelocation, '') as savelocation,isnull(dateformat, 'dd-MM-yyyy') as dateformat,isnull(timeformat, 'HH:mm:ss') as timeformat,";
            sql += "isnull(openflg, 1) as openflg,isnull(rpt1field, '') as rpt1field,isnull(rpt2field, '') as rpt2field,isnull(rpt3field, '') as rpt3field,";
            sql += "isnull(rpt4field, '') as rpt4field,isnull(rpt5field, '') as rpt5field,isnull(rpt6field, '') as rpt6field,isnull(rpt7field, '') as rpt7field,";
            sql += "isnull(rpt8field, '') as rpt8field,isnull(rpt9field, '') as rpt9field,isnull(rpt10field, '') as rpt10field,isnull(rpt11field, '') as rpt11field,";
            sql += "isnull(rpt12field, '') as rpt12field,isnull(rpt13field, '') as rpt13field,isnull(rpt14field, '') as rpt14field,isnull(rpt15field, '') as rpt15field,";
            sql += "isnull(eachfieldlenflg, 0) as eachfieldlenflg,isnull(rptfield1len, '') as rptfield1len,isnull(rptfield2len, '') as rptfield2len,";
            sql += "isnull(rptfield3len, '') as rptfield3len,isnull(rptfield4len, '') as rptfield4len,";
            sql += "isnull(rptfield5len, '') as rptfield5len,isnull(rptfield6len, '') as rptfield6len,isnull(rptfield7len, '') as rptfield7len,";
            sql += "isnull(rptfield8len, '') as rptfield8len,isnull(rptfield9len, '') as rptfield9len,isnull(rptfield10len, '') as rptfield10len,";
            sql += "isnull(rptfield11len, '') as rptfield11len,isnull(rptfield12len, '') as rptfield12len,isnull(rptfield13len, '') as rptfield13len,";
            sql += "isnull(rptfield14len, '') as rptfield14len,isnull(rptfield15len, '') as rptfield15len,isnull(frontspace,0) as frontspace,isnull(showsecond,0) as showsecond";
            sql += ",isnull(leftside,0) as leftside";
            sql += ",isnull(symbol1, ',') as symbol1";
            sql += ",isnull(usesymbolflg1, 0) as usesymbolflg1";
            sql += ",isnull(fixcol_oneflg, 0) as fixcol_oneflg";
            sql += " from ExportFormat";
            sql += " where isnull(ScantimeType, 0)  = " + cbbScantimeType.SelectedIndex;

            Dt = ut.getTable(sql, 3000, false, false);
            if (Dt != null)
            {
                if (Dt.Rows.Count > 0)
                {
                    string xFile = "ExportText.txt";
                    // Picks the radio button and default file name from the stored file type; an
                    // unknown letter leaves no type checked and keeps the ExportText.txt name.
                    switch (Dt.Rows[0]["filetype"].ToString())
                    {
                        case "T": rdBTextFile.Checked = true;
                            xFile = "ExportText.Txt";
                            break;
                        case "C": rdBCSVFile.Checked = true;
                            xFile = "ExportCsv.Csv";
                            break;
                        case "E": rdBExcelFile.Checked = true;
                            xFile = "ExportExcel.Xls";
                            break;
                        case "P": rdBPDFFile.Checked = true;
                            xFile = "ExportPdf.Pdf";
                            break;
                    }
                    // usesymbolflg 1 means a character separator, 2 means tab, anything else means
                    // none; group 1 is switched on in all three cases.
                    if (Dt.Rows[0]["usesymbolflg"].ToString() == "1")
                    {
                        rdBSymbol.Checked = true;
                        rdg1_all.Checked = true;
                        chk_gp1.Checked = true;
                    }
                    else if (Dt.Rows[0]["usesymbolflg"].ToString() == "2")
                    { rdg1_tab.Checked = true; chk_gp1.Checked = true; }
                    else
                    { rdg1_null.Checked = true; chk_gp1.Checked = true; }


                    // Setting true and then flipping to false makes sure the box ends unchecked
                    // with a CheckedChanged event raised, whatever its state was before.
                    if (Dt.Rows[0]["fixcol_oneflg"].ToString() == "1") { chk_gp2.Checked = true; }
                    else { chk_gp2.Checked = true; chk_gp2.Checked = !chk_gp2.Checked; }
                    if (Dt.Rows[0]["usesymbolflg1"].ToString() == "1") { rdg2_all.Checked = true; }
                    else if (Dt.Rows[0]["usesymbolflg1"].ToString() == "2") { rdg2_tab.Checked = true; }
                    else { rdg2_null.Checked = true; }




                    if (Dt.Rows[0]["saveflg"].ToString() == "1") { chkBoxSave.Checked = true; }
                    else { chkBoxSave.Checked = false; }
                    // openflg only turns the box on; a value other than "1" leaves the designer
                    // state.
                    if (Dt.Rows[0]["openflg"].ToString() == "1") { chkBoxView.Checked = true; }
                    if (Dt.Rows[0]["showsecond"].ToString() == "1") { cbShowSecond.Checked = true; }
                    else { cbShowSecond.Checked = false; }
                    if (Dt.Rows[0]["leftside"].ToString() == "1") { chkBoxLead.Checked = true; }
                    else { chkBoxLead.Checked = false; }
                    this.txtDateFormat.Text = Dt.Rows[0]["dateformat"].ToString();
                    this.txtTimeFormat.Text = Dt.Rows[0]["timeformat"].ToString();

                    // The group 1 box shows the symbol in character mode and the count otherwise.
                    if (this.rdg1_all.Checked) { this.txtSymbol_g1.Text = Dt.Rows[0]["symbol"].ToString(); }
                    else { this.txtSymbol_g1.Text = Dt.Rows[0]["qty"].ToString(); }
                    GtxtSymbol_g1 = Dt.Rows[0]["symbol"].ToString();
                    Gqty_g1 = Dt.Rows[0]["qty"].ToString();

                    // The path shown joins the saved folder and the default file name; Tag keeps
                    // the folder alone so the file-type clicks can rebuild the path.
                    this.txtFolder.Text = Dt.Rows[0]["savelocation"].ToString() + "\\" + xFile;
                    txtFolder.Tag = Dt.Rows[0]["savelocation"].ToString();

                    // Group 2 repeats the same choice between symbol1 and frontspace.
                    if (this.rdg2_all.Checked) { this.txtSymbol_g2.Text = Dt.Rows[0]["symbol1"].ToString(); }
                    else { this.txtSymbol_g2.Text = Dt.Rows[0]["frontspace"].ToString(); }
                    GtxtSymbol_g2 = Dt.Rows[0]["symbol1"].ToString();
                    Gqty_g2 = Dt.Rows[0]["frontspace"].ToString();

                    rptField[0] = Dt.Rows[0]["rpt1field"].ToString();
                    rptField[1] = Dt.Rows[0]["rpt2field"].ToString();
                    rptField[2] = Dt.Rows[0]["rpt3field"].ToString();
                    rptField[3] = Dt.Rows[0]["rpt4field"].ToString();
                    rptField[4] = Dt.Rows[0]["rpt5field"].ToString();
                    rptField[5] = Dt.Rows[0]["rpt6field"].ToString();
                    rptField[6] = Dt.Rows[0]["rpt7field"].ToString();
                    rptField[7] = Dt.Rows[0]["rpt8field"].ToString();
                    rptField[8] = Dt.Rows[0]["rpt9field"].ToString();
                    rptField[9] = Dt.Rows[0]["rpt10field"].ToString();
                    rptField[10] = Dt.Rows[0]["rpt11field"].ToString();
                    rptField[11] = Dt.Rows[0]["rpt12field"].ToString();
                    rptField[12] = Dt.Rows[0]["rpt13field"].ToString();
                    rptField[13] = Dt.Rows[0]["rpt14field"].ToString();
                    rptField[14] = Dt.Rows[0]["rpt15field"].ToString();

                    // The same set-then-flip trick clears the each-column box when the flag is not
                    // "1", and group 1 is also switched on in that case.
                    if (Dt.Rows[0]["eachfieldlenflg"].ToString() == "1") { chkBoxEachColumn.Checked = true; }
                    else { chkBoxEachColumn.Checked = true; chkBoxEachColumn.Checked = !chkBoxEachColumn.Checked; chk_gp1.Checked = true; }

                    rptFieldLen[0] = Dt.Rows[0]["rptfield1len"].ToString();
                    rptFieldLen[1] = Dt.Rows[0]["rptfield2len"].ToString();
                    rptFieldLen[2] = Dt.Rows[0]["rptfield3len"].ToString();
                    rptFieldLen[3] = Dt.Rows[0]["rptfield4len"].ToString();
                    rptFieldLen[4] = Dt.Rows[0]["rptfield5len"].ToString();
                    rptFieldLen[5] = Dt.Rows[0]["rptfield6len"].ToString();
                    rptFieldLen[6] = Dt.Rows[0]["rptfield7len"].ToString();
                    rptFieldLen[7] = Dt.Rows[0]["rptfield8len"].ToString();
                    rptFieldLen[8] = Dt.Rows[0]["rptfield9len"].ToString();
                    rptFieldLen[9] = Dt.Rows[0]["rptfield10len"].ToString();
                    rptFieldLen[10] = Dt.Rows[0]["rptfield11len"].ToString();
                    rptFieldLen[11] = Dt.Rows[0]["rptfield12len"].ToString();
                    rptFieldLen[12] = Dt.Rows[0]["rptfield13len"].ToString();
                    rptFieldLen[13] = Dt.Rows[0]["rptfield14len"].ToString();
                    rptFieldLen[14] = Dt.Rows[0]["rptfield15len"].ToString();

                    // Runs only when a settings row was found, after both arrays are filled.
                    ExportColumn(0);
                }
            }
            // The language switch runs after the settings are loaded, and export stays disabled
            // until something later enables it.
            ut.changeLange(this);
            this.dtFrom.Focus();
            btnExport.Enabled = false;
        }

        /// <summary>
        /// Redraws the preview: each comma in the template is replaced by the first character of
        /// txtSymbol_g1 repeated txtQty times; for example "|" with qty 3 turns "A,B" into "A|||B".
        /// </summary>
        private void txtSymbol_TextChanged(object sender, EventArgs e)
        {
            string x = lbResult.Tag.ToString();
            int n = 0;
            // If txtQty does not parse, it is reset to "0", which raises txtQty_TextChanged; the
            // preview is then set back to the unedited template.
            if (int.TryParse(txtQty.Text, out n))
            {
                if (n >= 0)
                {
                    if (txtSymbol_g1.Text.Length >= 0)
                    {
                        string dc = "";
                        if (txtSymbol_g1.Text.Length > 0)
                        {
                            // Cuts the symbol box down to its first character so only one
                            // separator character can be used.
                            dc = txtSymbol_g1.Text.Substring(0, 1);
                            txtSymbol_g1.Text = dc;
                            txtSymbol_g1.SelectionStart = 0;
                            // PadRight never shortens, so a count of 0 or 1 still gives the single
                            // character.
                            x = x.Replace(",", txtSymbol_g1.Text.PadRight(n, Convert.ToChar(dc)));
                        }
                        else
                        {
                            // An empty symbol box removes the commas from the preview.
                            x = x.Replace(",", "");
                        }
                    }
                    if (n == 0)
                    {
                        x = x.Replace(",", "");
                    }
                }

            }
            else
            {
                txtQty.Text = "0";
            }
            lbResult.Text = x;
            txtSymbol_g1.SelectionStart = 0; txtSymbol_g1.SelectionLength = txtSymbol_g1.Text.Length;
            // The caption text comes from AccessibleDescription when the language is "th" and from
            // AccessibleName otherwise, followed by the current symbol in brackets.
            this.lbFixColumn.Text = (ut.Language == "th" ? this.lbFixColumn.AccessibleDescription.ToString() : this.lbFixColumn.AccessibleName.ToString()) + " (" + txtSymbol_g1.Text + ")";

        }

        private void txtQty_KeyUp(object sender, KeyEventArgs e)
        {
            // Marks the key handled when its key value, read as a character, is not a digit.
            e.Handled = !char.IsNumber((char)e.KeyValue);
        }

        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            // An emptied box is set back to "0" with the text selected, so the next digit typed
            // replaces it.
            if (txtQty.Text.Length == 0)
            {
                txtQty.Text = "0";
                this.txtQty.SelectionStart = 0; this.txtQty.SelectionLength = this.txtQty.Text.Length;
            }
            // Redraws the preview in whichever separator mode is active.
            if (this.rdBSymbol.Checked)//ใส่ค่าจาก symbol
            {
                this.txtSymbol_TextChanged(sender, e);
            }
            else
            {
                this.rdBTab_CheckedChanged(sender, e);
            }
        }

        private void FrmExport_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Enter moves focus to the next control, Escape closes the form, and a lowercase 'x'
            // starts the export.
            if (e.KeyChar == 13) { SendKeys.Send("{tab}"); }
            else if (e.KeyChar == 27) { Close(); }
            else if (e.KeyChar == 'x') { btnExport_Click(sender, new EventArgs()); }
        }

        private void rdBSymbol_CheckedChanged(object sender, EventArgs e)
        {
            if (rdBSymbol.Checked)
            {

                // Both branches leave the symbol box enabled; only the checked branch redraws the
                // preview.
                this.txtSymbol_g1.Enabled = true;
                this.txtSymbol_TextChanged(sender, e);
            }
            else
            {
                this.txtSymbol_g1.Enabled = true;
            }
        }

        private void rdBTab_CheckedChanged(object sender, EventArgs e)
        {
            // Tab mode shows the letter T repeated qty times in place of each comma, e.g. qty 2
            // gives "ATTB"; a qty of 0 or less removes the commas, and an unparsable qty leaves
            // the template unchanged.
            if (this.rdBTab.Checked == true)
            {
                string x = lbResult.Tag.ToString();
                int n = 0;
                if (int.TryParse(txtQty.Text, out n))
                {
                    if (n > 0)
                    {
                        string dc = "T";
                        x = x.Replace(",", dc.PadRight(n, Convert.ToChar(dc)));
                    }
                    else
                    { x = x.Replace(",", ""); }
                }
                lbResult.Text = x;
            }
        }

        private void rdBSymbol_Click(object sender, EventArgs e)
        {
            txtSymbol_g1.Focus();
        }

        private void rdBTab_Click(object sender, EventArgs e)
        {
            txtQty.Focus();
        }

        private void txtQty_Enter(object sender, EventArgs e)
        {
            this.txtQty.SelectionStart = 0; this.txtQty.SelectionLength = this.txtQty.Text.Length;
        }

        /// <summary>
        /// Spreads the colon-separated widths of report field xRep over the TextBoxes in panel5, in
        /// the order of panel5.Controls.
        /// </summary>
        private void colLen(int xRep)
        {
            string xcolLen = "";
            string[] xScolLen = null;
            xcolLen = rptFieldLen[(xRep)];
            if (xcolLen != null)
            {
                // A list shorter than 14 parts is padded to 14 with nulls and slot 12 set to "10";
                // for example "5:8" gives the boxes 5, 8, zeros, then 10 in slot 12 and 0 in slot
                // 13.
                xScolLen = xcolLen.Split(':');
                if (xScolLen.Length < 14)
                {
                    Array.Resize(ref xScolLen, 14);
                    xScolLen[12] = "10";
                }
                if (xScolLen != null)
                {
                    // After padding the array always has at least 14 parts, so these checks pass
                    // whenever the stored string was not null.
                    if (xScolLen.Length > 1)
                    {
                        int n = 0;
                        foreach (Control s in panel5.Controls)
                        {
                            if (s is TextBox)
                            {
                                ((TextBox)s).Text = Convert.ToInt32(string.IsNullOrEmpty(xScolLen[n]) ? "0" : xScolLen[n]).ToString();
                                n++;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Each file-type click joins the folder kept in txtFolder.Tag with that type's fixed file
        /// name.
        /// </summary>
        private void rdBTextFile_Click(object sender, EventArgs e)
        {
            this.txtFolder.Text = txtFolder.Tag.ToString() + "\\" + "ExportText.Txt";
        }

        private void rdBCSVFile_Click(object sender, EventArgs e)
        {
            this.txtFolder.Text = txtFolder.Tag.ToString() + "\\" + "ExportCsv.Csv";
        }

        private void rdBExcelFile_Click(object sender, EventArgs e)
        {
            this.txtFolder.Text = txtFolder.Tag.ToString() + "\\" + "ExportExcel.Xls";
        }

        private void rdBPDFFile_Click(object sender, EventArgs e)
        {
            this.txtFolder.Text = txtFolder.Tag.ToString() + "\\" + "ExportPdf.Pdf";
        }
    }
}
