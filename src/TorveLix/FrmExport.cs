/*
 * Edits export settings kept in two database tables and mirrors them in the form's controls.
 * getload reads one ExportFormat row for the scan-time type chosen in cbbScantimeType. From it, it
 * sets the file-type radio and a default file name and fills the first two option groups.
 * Per-column settings for the third group live in SetExportFormat. Each time lBox3's selection
 * changes, save_setformat first writes back the values still on screen for the previous item, and
 * get_setformat then loads the new item's values into the same controls. Each group pairs a
 * checkbox that enables its radios and text box with three radios: "all" shows a symbol string,
 * the other two show a number, and both strings are cached in GtxtSymbol_gN and Gqty_gN so
 * switching radios swaps the text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using System.Drawing.Printing;
using iTextSharp.text;
using iTextSharp.text.pdf;


namespace TorveLix
{
    public partial class FrmExport : Form
    {
        private void lbResult_Click(object sender, EventArgs e)
        {

        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When group 1's "all" radio is off, the box holds a number, so any key other than a
        /// digit, '.', or a control key such as backspace is swallowed. An empty box is first set
        /// to "0" with all of it selected, so the typed key replaces it. For example, typing 5 into
        /// an empty box leaves "5", not "05", while typing x leaves "0".
        /// </summary>
        private void txtSymbol_g1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!rdg1_all.Checked)
            {
                if (txtSymbol_g1.Text.Length == 0)
                {
                    txtSymbol_g1.Text = "0";
                    txtSymbol_g1.SelectionStart = 0;
                    txtSymbol_g1.SelectionLength = txtSymbol_g1.Text.Length;
                }

                if (!char.IsControl(e.KeyChar)
                    && !char.IsDigit(e.KeyChar)
                    && e.KeyChar != '.')
                {
                    e.Handled = true;
                }

            }
        }

        /// <summary>
        /// Selecting "all" shows the cached symbol string. The other two radios show Gqty_g1
        /// instead, so the one text box alternates between two stored values. The box stays enabled
        /// whichever radio is chosen.
        /// </summary>
        private void rdg1_all_CheckedChanged(object sender, EventArgs e)
        {
            if (rdg1_all.Checked == true)
            {
                txtSymbol_g1.Text = GtxtSymbol_g1;
                txtSymbol_g1.Enabled = true;

            }
            else
            {
                txtSymbol_g1.Enabled = true;
            }
        }

        /// <summary>
        /// Null and tab both show the cached quantity. They differ only in the flag getload reads
        /// (usesymbolflg 2 means tab, anything other than 1 or 2 means null).
        /// </summary>
        private void rdg1_null_CheckedChanged(object sender, EventArgs e)
        {

            if (rdg1_null.Checked == true)
            {
                txtSymbol_g1.Text = Gqty_g1;
                txtSymbol_g1.Enabled = true;
            }
        }

        private void rdg1_tab_CheckedChanged(object sender, EventArgs e)
        {
            if (rdg1_tab.Checked == true)
            {
                txtSymbol_g1.Text = Gqty_g1;
                txtSymbol_g1.Enabled = true;

            }
        }

        /// <summary>
        /// The checkbox gates the whole group, enabling or disabling its three radios and its text
        /// box together. Loaders depend on this handler firing, which is why they toggle a box when
        /// they need it unchecked.
        /// </summary>
        private void chk_gp1_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_gp1.Checked == true)
            {
                rdg1_all.Enabled = true;
                rdg1_null.Enabled = true;
                rdg1_tab.Enabled = true;
                txtSymbol_g1.Enabled = true;
            }
            else
            {
                rdg1_all.Enabled = false;
                rdg1_null.Enabled = false;
                rdg1_tab.Enabled = false;
                txtSymbol_g1.Enabled = false;

            }
        }

        /// <summary>
        /// Same filtering as group 1, but keyed on rdg2_all: "all" allows free text, the other
        /// radios accept only a number.
        /// </summary>
        private void txtSymbol_g2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!rdg2_all.Checked)
            {
                if (txtSymbol_g2.Text.Length == 0)
                {
                    txtSymbol_g2.Text = "0";
                    txtSymbol_g2.SelectionStart = 0;
                    txtSymbol_g2.SelectionLength = txtSymbol_g2.Text.Length;
                }

                if (!char.IsControl(e.KeyChar)
                    && !char.IsDigit(e.KeyChar)
                    && e.KeyChar != '.')
                {
                    e.Handled = true;
                }

            }
        }

        /// <summary>
        /// Unlike group 1 there is no else branch; leaving "all" lets the null or tab handler
        /// supply the text.
        /// </summary>
        private void rdg2_all_CheckedChanged(object sender, EventArgs e)
        {
            if (rdg2_all.Checked == true)
            {
                txtSymbol_g2.Text = GtxtSymbol_g2;
                txtSymbol_g2.Enabled = true;
            }

        }

        /// <summary>
        /// For group 2 the cached quantity is the frontspace value read by getload.
        /// </summary>
        private void rdg2_null_CheckedChanged(object sender, EventArgs e)
        {
            if (rdg2_null.Checked == true)
            {

                txtSymbol_g2.Text = Gqty_g2;
                txtSymbol_g2.Enabled = true;
            }
        }

        private void rdg2_tab_CheckedChanged(object sender, EventArgs e)
        {
            if (rdg2_tab.Checked == true)
            {

                txtSymbol_g2.Text = Gqty_g2;
                txtSymbol_g2.Enabled = true;

            }
        }

        /// <summary>
        /// Gates group 2's radios and text box together, as chk_gp1 does for group 1.
        /// </summary>
        private void chk_gp2_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_gp2.Checked == true)
            {
                rdg2_all.Enabled = true;
                rdg2_null.Enabled = true;
                rdg2_tab.Enabled = true;
                txtSymbol_g2.Enabled = true;
            }
            else
            {
                rdg2_all.Enabled = false;
                rdg2_null.Enabled = false;
                rdg2_tab.Enabled = false;
                txtSymbol_g2.Enabled = false;

            }

        }

        /// <summary>
        /// The width box accepts only a number regardless of any radio, with the same empty-to-"0"
        /// step as the symbol boxes.
        /// </summary>
        private void txtwidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtwidth.Text.Length == 0)
            {
                txtwidth.Text = "0";
                txtwidth.SelectionStart = 0;
                txtwidth.SelectionLength = txtwidth.Text.Length;
            }

            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
            {
                e.Handled = true;
            }

        }

        private void txtformat_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Same numeric filtering for the per-column group, active unless rdg3_all is checked.
        /// </summary>
        private void txtSymbol_g3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!rdg3_all.Checked)
            {
                if (txtSymbol_g3.Text.Length == 0)
                {
                    txtSymbol_g3.Text = "0";
                    txtSymbol_g3.SelectionStart = 0;
                    txtSymbol_g3.SelectionLength = txtSymbol_g3.Text.Length;

                }

                if (!char.IsControl(e.KeyChar)
                    && !char.IsDigit(e.KeyChar)
                    && e.KeyChar != '.')
                {
                    e.Handled = true;
                }

            }
        }

        /// <summary>
        /// Items look like a two-character code, a dot and a column name, e.g. "02.Date".
        /// Split('.')[0] gives "02", and only codes 01 to 03 enable txtformat. Substring(3) gives
        /// "Date", the name used as the lookup key.
        /// </summary>
        private void lBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] vals = lBox3.SelectedItem.ToString().Split('.');

            if (vals[0].ToString() == "01" || vals[0].ToString() == "02" || vals[0].ToString() == "03")
            {
                txtformat.Enabled = true;
            }
            else
            {
                txtformat.Enabled = false;
            }

            // The old index must be captured before _selectedIndex changes, because get_setformat
            // saves the on-screen values under that old item before overwriting the same controls
            // with the new item's values.
            int idxold = _selectedIndex;
            _selectedIndex = lBox3.SelectedIndex;

            // The combobox index is passed as the coltypeflg key, so the same column name can hold
            // different settings per scan-time type.
            get_setformat(lBox3.SelectedItem.ToString().Substring(3), cbbScantimeType.SelectedIndex, idxold);

        }

        /// <summary>
        /// A negative oldvalue means no item was selected before, so nothing is saved. It then
        /// loads the SetExportFormat row matching type and colname into the group-3 controls.
        /// </summary>
        private void get_setformat(string colname, int type, int oldvalue)
        {
            if (oldvalue >= 0)
            {
                save_setformat(oldvalue);
            }

            string sqlselect = " select * from SetExportFormat where coltypeflg = " + type + " and colname ='" + SqlText(colname) + "' ";

            DataTable Dtselect = ut.getTable(sqlselect, 3000, false, false);

            if (Dtselect != null)
            {
           
            // The caches are reset first, so a column with no stored row yields "0" when radios
            // are switched later. In that case the width, format and checkbox keep whatever was on
            // screen.
            GtxtSymbol_g3 = "0";
                Gqty_g3 = "0";

                if (Dtselect.Rows.Count > 0)
                {
                    txtwidth.Text = Dtselect.Rows[0]["colwidth"].ToString();
                    txtformat.Text = Dtselect.Rows[0]["colformat"].ToString();

                    // If chk_gp3 is already unchecked, assigning false raises no CheckedChanged,
                    // so the text box is disabled here directly.
                    if (Dtselect.Rows[0]["colchkflg"].ToString() == "1")
                    { chk_gp3.Checked = true; }
                    else
                    { chk_gp3.Checked = false; 
                        txtSymbol_g3.Enabled = false; 
                    }

                    // The caches are filled before the radios are set, because the rdg3
                    // CheckedChanged handlers copy from them and must see this column's values.
                    GtxtSymbol_g3 = Dtselect.Rows[0]["coltxtsysbol"].ToString();
                    Gqty_g3 = Dtselect.Rows[0]["colqty"].ToString();

                    // Decoding mirrors save_setformat: 1 is all, 2 is tab, and any other value,
                    // including the 3 that save writes, selects null.
                    if (Dtselect.Rows[0]["colrdflg"].ToString() == "1")
                    { rdg3_all.Checked = true; }
                    else if (Dtselect.Rows[0]["colrdflg"].ToString() == "2")
                    { rdg3_tab.Checked = true; }
                    else
                    { rdg3_null.Checked = true; }

                    // The text is set again explicitly because checking a radio that is already
                    // checked fires no event and would leave the previous column's text.
                    if (rdg3_all.Checked == true)
                    { txtSymbol_g3.Text = Dtselect.Rows[0]["coltxtsysbol"].ToString(); }
                    else
                    { txtSymbol_g3.Text = Dtselect.Rows[0]["colqty"].ToString(); }
                }
            }
            else
            {
                if (oldvalue >= 0)
                {
                    save_setformat(oldvalue);
                }
                // When the lookup returns no table at all, the group-3 controls fall back to "0"
                // defaults.
                txtSymbol_g3.Text = "0";
                txtwidth.Text = "0";
                txtformat.Text = "0";
                // Setting true and then negating guarantees a CheckedChanged with the box
                // unchecked, whatever its prior state. From false, the handler enables and then
                // disables; from true, only the disable fires. The radios and text box therefore
                // end up disabled.
                chk_gp3.Checked = true; chk_gp3.Checked = !chk_gp3.Checked;
                rdg3_null.Checked = true;
            }
        }

        /// <summary>
        /// Writes the group-3 controls back under the lBox3 item at index, keyed by the current
        /// scan-time type and the item's name after its three-character prefix. It reads the
        /// controls directly, so it must run before they are refilled for another item.
        /// </summary>
        private void save_setformat(int index)
        {
            int type = cbbScantimeType.SelectedIndex;
            string sqlcolname = lBox3.Items[index].ToString().Substring(3);
            string chkdata = " select * from SetExportFormat where coltypeflg = " + type + " and colname ='" + SqlText(sqlcolname) + "' ";

            DataTable Dtselect = ut.getTable(chkdata, 3000, false, false);

            string[] vals = lBox3.Items[index].ToString().Split('.');
            // Flags as stored: checkbox "1" or "0"; radio 1 for all, 2 for tab, 3 for null.
            string chkflg = "0";
            if (chk_gp3.Checked == true)
            { chkflg = "1"; }

            string radiochkflg = "";
            if (rdg3_all.Checked == true)
            { radiochkflg = "1"; }
            else if (rdg3_tab.Checked == true)
            { radiochkflg = "2"; }
            else
            { radiochkflg = "3"; }

            string sql4;
            if (Dtselect != null)
            {
                if (Dtselect.Rows.Count > 0)
                {
                    string sqlupda = " update SetExportFormat set ";
                    sqlupda = sqlupda + "  colwidth = " + SqlNumber(txtwidth.Text.Trim());
                    sqlupda = sqlupda + " ,colformat = '" + SqlText(txtformat.Text.Trim()) + "'";
                    sqlupda = sqlupda + " ,colchkflg = " + chkflg;
                    sqlupda = sqlupda + " ,colrdflg = " + radiochkflg;
                    // Only the field behind the active radio is written: the symbol string for
                    // "all", otherwise the number. The other stored value is kept for when the
                    // user switches back.
                    if (rdg3_all.Checked == true)
                    { sqlupda = sqlupda + ",coltxtsysbol ='" + SqlText(txtSymbol_g3.Text.Trim()) + "'"; }
                    else
                    { sqlupda = sqlupda + ",colqty = " + SqlNumber(txtSymbol_g3.Text.Trim()); }

                    sqlupda = sqlupda + " where  coltypeflg = " + type + " and colname ='" + SqlText(sqlcolname) + "' ";

                    ut.Execute(sqlupda, 0);
                }
            }
            else
            {


                // idcol comes from the item's prefix ("07" for "07.Name"). The text box value goes
                // to coltxtsysbol or colqty depending on the radio, matching the column list built
                // here.
                sql4 = " insert into SetExportFormat(idcol,colname,colwidth,colformat,colchkflg,colrdflg";
                if (rdg3_all.Checked == true)
                { sql4 += ",coltxtsysbol"; }
                else
                { sql4 += ",colqty"; }

                sql4 += ",coltypeflg) ";
                sql4 += "    values (" + SqlNumber(vals[0].ToString()) + " , '" + SqlText(sqlcolname) + "' , " + SqlNumber(txtwidth.Text.Trim()) + " , '" + SqlText(txtformat.Text.Trim()) + " ', " + chkflg +
                            " , " + radiochkflg + ",'" + SqlText(txtSymbol_g3.Text.Trim()) + "', " + type + " )";

                ut.Execute(sql4, 0);
            }
        }

        /// <summary>
        /// Gates group 3's radios and text box; get_setformat's toggle relies on this handler to
        /// disable them.
        /// </summary>
        private void chk_gp3_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_gp3.Checked == true)
            {
                rdg3_all.Enabled = true;
                rdg3_null.Enabled = true;
                rdg3_tab.Enabled = true;
                txtSymbol_g3.Enabled = true;
            }
            else
            {
                rdg3_all.Enabled = false;
                rdg3_null.Enabled = false;
                rdg3_tab.Enabled = false;
                txtSymbol_g3.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the ExportFormat row whose ScantimeType (null counted as 0) equals the selected
        /// cbbScantimeType index. isnull supplies defaults such as filetype 'T', symbol ',' and
        /// dateformat 'dd-MM-yyyy', so each column read below has a value.
        /// </summary>
        private void getload()
        {
            sql = "select isnull(filetype,'T') as filetype,isnull(symbol, ',') as symbol,isnull(qty, 0) as qty,isnull(usesymbolflg, 0) as usesymbolflg,";
            sql = sql + "isnull(saveflg, 1) as saveflg,isnull(savelocation, '') as savelocation,isnull(dateformat, 'dd-MM-yyyy') as dateformat,isnull(timeformat, 'HH:mm:ss') as timeformat,";
            sql = sql + "isnull(openflg, 1) as openflg,isnull(rpt1field, '') as rpt1field,isnull(rpt2field, '') as rpt2field,isnull(rpt3field, '') as rpt3field,";
            sql = sql + "isnull(rpt4field, '') as rpt4field,isnull(rpt5field, '') as rpt5field,isnull(rpt6field, '') as rpt6field,isnull(rpt7field, '') as rpt7field,";
            sql = sql + "isnull(rpt8field, '') as rpt8field,isnull(rpt9field, '') as rpt9field,isnull(rpt10field, '') as rpt10field,isnull(rpt11field, '') as rpt11field,";
            sql = sql + "isnull(rpt12field, '') as rpt12field,isnull(rpt13field, '') as rpt13field,isnull(rpt14field, '') as rpt14field,isnull(rpt15field, '') as rpt15field,";
            sql = sql + "isnull(eachfieldlenflg, 0) as eachfieldlenflg,isnull(rptfield1len, '') as rptfield1len,isnull(rptfield2len, '') as rptfield2len,";
            sql = sql + "isnull(rptfield3len, '') as rptfield3len,isnull(rptfield4len, '') as rptfield4len,";
            sql = sql + "isnull(rptfield5len, '') as rptfield5len,isnull(rptfield6len, '') as rptfield6len,isnull(rptfield7len, '') as rptfield7len,";
            sql = sql + "isnull(rptfield8len, '') as rptfield8len,isnull(rptfield9len, '') as rptfield9len,isnull(rptfield10len, '') as rptfield10len,";
            sql = sql + "isnull(rptfield11len, '') as rptfield11len,isnull(rptfield12len, '') as rptfield12len,isnull(rptfield13len, '') as rptfield13len,";
            sql = sql + "isnull(rptfield14len, '') as rptfield14len,isnull(rptfield15len, '') as rptfield15len,isnull(frontspace,0) as frontspace,isnull(showsecond,0) as showsecond";
            sql = sql + ",isnull(leftside,0) as leftside";
            sql = sql + ",isnull(symbol1, ',') as symbol1";
            sql = sql + ",isnull(usesymbolflg1, 0) as usesymbolflg1";
            sql = sql + ",isnull(fixcol_oneflg, 0) as fixcol_oneflg";
            sql = sql + " from ExportFormat"; 
            sql = sql + " where isnull(ScantimeType, 0)  = " + cbbScantimeType.SelectedIndex;

            Dt = ut.getTable(sql, 3000, false, false);

            if (Dt != null && Dt.Rows.Count > 0)
            {
                // This name is kept when filetype is none of T, C, E or P; each matching case also
                // checks its file-type radio.
                string exportfilename = "ExportText.txt";

                switch (Dt.Rows[0]["filetype"].ToString())
                {
                    case "T":
                        rdBTextFile.Checked = true;
                        exportfilename = "ExportText.Txt";
                        break;
                    case "C":
                        rdBCSVFile.Checked = true;
                        exportfilename = "ExportCsv.Csv";
                        break;
                    case "E":
                        rdBExcelFile.Checked = true;
                        exportfilename = "ExportExcel.Xls"; break;
                    case "P":
                        rdBPDFFile.Checked = true;
                        exportfilename = "ExportPdf.Pdf"; break;
                }

                // usesymbolflg 1 selects the symbol radio and group 1's "all", 2 selects tab, and
                // anything else selects null. chk_gp1 is checked in every branch, so group 1 is
                // enabled after a load.
                if (Dt.Rows[0]["usesymbolflg"].ToString() == "1")
                { rdBSymbol.Checked = true; rdg1_all.Checked = true; chk_gp1.Checked = true; }
                else if (Dt.Rows[0]["usesymbolflg"].ToString() == "2")
                { rdg1_tab.Checked = true; chk_gp1.Checked = true; }
                else
                { rdg1_null.Checked = true; chk_gp1.Checked = true; }

                // The true-then-negate step makes CheckedChanged run with the box unchecked, so
                // group 2's controls are disabled even if it was already unchecked.
                if (Dt.Rows[0]["fixcol_oneflg"].ToString() == "1")
                { chk_gp2.Checked = true; }
                else
                { chk_gp2.Checked = true; chk_gp2.Checked = !chk_gp2.Checked; }

                // Same 1 / 2 / other decoding for group 2, read from usesymbolflg1.
                if (Dt.Rows[0]["usesymbolflg1"].ToString() == "1")
                { rdg2_all.Checked = true; }
                else if (Dt.Rows[0]["usesymbolflg1"].ToString() == "2")
                { rdg2_tab.Checked = true; }
                else
                { rdg2_null.Checked = true; }



                if (Dt.Rows[0]["saveflg"].ToString() == "1")
                {
                    chkBoxSave.Checked = true;
                }
                else
                {
                    chkBoxSave.Checked = false;
                }

                // Only a "1" changes the view checkbox; any other value leaves it as it was.
                if (Dt.Rows[0]["openflg"].ToString() == "1")
                {
                    chkBoxView.Checked = true;
                }

                if (Dt.Rows[0]["showsecond"].ToString() == "1")
                {
                    cbShowSecond.Checked = true;
                }
                else
                {
                    cbShowSecond.Checked = false;
                }

                if (Dt.Rows[0]["leftside"].ToString() == "1")
                {
                    chkBoxLead.Checked = true;
                }
                else
                {
                    chkBoxLead.Checked = false;
                }


                txtDateFormat.Text = Dt.Rows[0]["dateformat"].ToString();
                txtTimeFormat.Text = Dt.Rows[0]["timeformat"].ToString();

                // The radio handlers fired above while the caches still held older values, so the
                // text is taken from the row here. The caches are refreshed afterwards for later
                // radio switches.
                if (rdg1_all.Checked == true)
                { txtSymbol_g1.Text = Dt.Rows[0]["symbol"].ToString(); }
                else
                { txtSymbol_g1.Text = Dt.Rows[0]["qty"].ToString(); }

                GtxtSymbol_g1 = Dt.Rows[0]["symbol"].ToString();
                Gqty_g1 = Dt.Rows[0]["qty"].ToString();

                // The displayed path appends the default file name to the stored folder, while Tag
                // keeps the bare folder. With the default empty savelocation and filetype 'C', the
                // box shows "\ExportCsv.Csv" and Tag is empty.
                txtFolder.Text = Dt.Rows[0]["savelocation"].ToString() + @"\" + exportfilename;
                txtFolder.Tag = Dt.Rows[0]["savelocation"].ToString();

                if (rdg2_all.Checked == true)
                { txtSymbol_g2.Text = Dt.Rows[0]["symbol1"].ToString(); }
                else
                { txtSymbol_g2.Text = Dt.Rows[0]["frontspace"].ToString(); }

                GtxtSymbol_g2 = Dt.Rows[0]["symbol1"].ToString();
                Gqty_g2 = Dt.Rows[0]["frontspace"].ToString();

                // The unchecked case uses the same toggle so the column checkbox's handler runs
                // with false, and chk_gp1 is checked again here.
                if (Dt.Rows[0]["eachfieldlenflg"].ToString() == "1")
                {
                    chkBoxEachColumn.Checked = true;
                }
                else
                {
                    chkBoxEachColumn.Checked = true; chkBoxEachColumn.Checked = !chkBoxEachColumn.Checked; chk_gp1.Checked = true;
                }
            }

            // These steps run whether or not a row was found. The export button starts disabled,
            // and the group-3 boxes read "0" until an lBox3 item is chosen.
            dtFrom.Focus();

            this.btnExport.Enabled = false;

            txtwidth.Text = "0";
            txtformat.Text = "0";
            txtSymbol_g3.Text = "0";
        }

        /// <summary>
        /// Null and tab show the cached per-column quantity. Unlike groups 1 and 2, these handlers
        /// leave Enabled to chk_gp3.
        /// </summary>
        private void rdg3_null_CheckedChanged(object sender, EventArgs e)
        {
            if (rdg3_null.Checked == true)
            {
                txtSymbol_g3.Text = Gqty_g3;
            }
        }

        private void rdg3_tab_CheckedChanged(object sender, EventArgs e)
        {
            if (rdg3_tab.Checked == true)
            {
                txtSymbol_g3.Text = Gqty_g3;
            }
        }

        /// <summary>
        /// "All" shows the per-column symbol string cached by get_setformat.
        /// </summary>
        private void rdg3_all_CheckedChanged(object sender, EventArgs e)
        {
            if (rdg3_all.Checked == true)
            {
                txtSymbol_g3.Text = GtxtSymbol_g3;
            }
        }

        /// <summary>
        /// Releases the designer's component container only when called with disposing true, then
        /// lets the base form finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
