/*
 * Handles the export settings form: choosing export columns, saving format options to the
 * exportformat table, and starting an export. ExportColumn fills three list boxes from a fixed
 * column set per report type, hiding columns already saved in rptField. lBox1 holds available
 * columns, while lBox2 and lBox3 hold the chosen ones in the same order. btnSave_Click writes the
 * form state to the table row whose ScantimeType equals the combo index, then reads the row back
 * into rptField. btnExport_Click checks the inputs, calls btnSave_Click, and then calls ExportText
 * with the file extension.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

namespace TorveLix
{
    public partial class FrmExport : Form
    {
        /// <summary>
        /// Escapes a value for a single-quoted SQL literal by doubling each apostrophe, so "O'Neil"
        /// becomes "O''Neil". Null becomes an empty literal instead of throwing.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns user text into a numeric SQL literal. It parses with the invariant culture and
        /// NumberStyles.Number, so "1,000.5" becomes "1000.5". Null, empty or non-numeric text
        /// becomes "0", so the UPDATE still gets a number.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return "0";
        }

        /// <summary>
        /// Saves the form state to the exportformat row for the selected scan-time type, creating
        /// the row first if needed. It then reloads the row to refresh the cached field list. Each
        /// option is kept as a one-character code string that is put straight into the SQL.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // "T" is the default file type when neither the CSV, Excel nor PDF radio button is
            // checked.
            string filetype = "T";
            string usesymbolflg = "0";
            string saveflg = "0";
            string openflg = "0";
            string usesymbolflg1 = "0";
            string frontspace = "0";
            string showsecond = "0";
            string eachfieldlenflg = "0";
            string leftside = "0";
            string fixcol_oneflg = "0";

            if (rdBCSVFile.Checked)
            {
                filetype = "C";
            }
            else if (rdBExcelFile.Checked)
            {
                filetype = "E";
            }
            else if (rdBPDFFile.Checked)
            {
                filetype = "P";
            }

            // The checks are independent ifs, so if several were checked the last one would win:
            // null (3) over tab (2) over all (1). If none is checked the value stays "0".
            if (rdg1_all.Checked)
            {
                usesymbolflg = "1";
            }
            if (rdg1_tab.Checked)
            {
                usesymbolflg = "2";
            }
            if (rdg1_null.Checked)
            {
                usesymbolflg = "3";
            }
            if (rdg2_all.Checked)
            {
                usesymbolflg1 = "1";
            }
            if (rdg2_tab.Checked)
            {
                usesymbolflg1 = "2";
            }
            if (rdg2_null.Checked)
            {
                usesymbolflg1 = "3";
            }

            if (chk_gp2.Checked)
            {
                fixcol_oneflg = "1";
            }

            if (chkBoxSave.Checked)
            {
                saveflg = "1";
            }
            if (chkBoxView.Checked)
            {
                openflg = "1";
            }
            if (chkBoxEachColumn.Checked)
            {
                eachfieldlenflg = "1";
            }
            if (cbShowSecond.Checked)
            {
                showsecond = "1";
            }
            if (chkBoxLead.Checked)
            {
                leftside = "1";
            }
            // When the group-2 "all" option is off, the group-2 textbox holds a leading-space
            // count instead of a symbol. An empty box is saved as 0.
            if (rdg2_all.Checked)
            {

            }
            else
            {
                frontspace = txtSymbol_g2.Text;
                if (frontspace.Length == 0)
                {
                    frontspace = "0";
                }
            }
            string rField = "";
            string rField_len = "";
            string item = "";
            // The combo index picks the table row and the numbered columns rptN field and
            // rptfieldNlen, with N equal to the index plus one.
            int ScantimeType = cbbScantimeType.SelectedIndex;
            if (lBox2.Items.Count > 0)
            {
                // Builds a comma-separated list of the chosen column captions. English captions
                // are swapped for their Thai labels, and only the first matching caption in the
                // if-chain is replaced.
                foreach (string items in lBox2.Items)
                {
                    item = items;
                    if (items.Contains("Item"))
                        item = items.Replace("Item", "ลำดับ");
                    else if (items.Contains("Enroll#"))
                        item = items.Replace("Enroll#", "รหัสที่เครื่อง");
                    else if (items.Contains("EmpCode"))
                        item = items.Replace("EmpCode", "รหัสพนักงาน");
                    else if (items.Contains("Emp.Name"))
                        item = items.Replace("Emp.Name", "ชื่อพนักงาน");
                    else if (items.Contains("Date"))
                        item = items.Replace("Date", "วันที่");
                    else if (items.Contains("Log Time"))
                        item = items.Replace("Log Time", "เวลาบันทึก");
                    else if (items.Contains("Machine"))
                        item = items.Replace("Machine", "เครื่อง");
                    else if (items.Contains("Remark"))
                        item = items.Replace("Remark", "หมายเหตุ");

                    // The comma is added before the item is checked, so an empty item still leaves
                    // a separator.
                    if (rField.Length > 0)
                    {
                        rField += ",";
                    }
                    if (item.Length > 0)
                    {
                        rField += item;
                    }
                }
            }
            rField_len = "";
            // Joins the text of every TextBox in panel5 with ":", in control-collection order, as
            // the per-column length list.
            foreach (var txt in panel5.Controls)
            {
                if (txt is TextBox)
                {
                    if (rField_len.Length > 0)
                    {
                        rField_len += ":";
                    }
                    rField_len += ((TextBox)txt).Text;
                }
            }
            // ut.haveData returning an empty result means there is no row for this type yet. A row
            // with default values is inserted so the UPDATE below has a target.
            sql = " select  isnull(ScantimeType, 0) as ScantimeType from exportformat where  isnull(ScantimeType, 0) = " + ScantimeType + " ";
            if (ut.haveData(sql).Length == 0)
            {
                sql = "";
                sql = "insert into exportformat (filetype,symbol,qty,usesymbolflg,saveflg,savelocation,dateformat,timeformat,openflg,symbol1,usesymbolflg1,fixcol_oneflg,ScantimeType) values (";
                sql += "N'T',N',',1,1,1,N'D:\\ExportTime',N'dd-MM-yyyy',N'HH:mm:ss',1,N',',1,0," + ScantimeType;
                sql += ")";
                ut.Execute(sql, 0);
            }
            sql = "update exportformat set ";
            sql += "filetype = N'" + filetype + "',";
            // With "all" checked, the group-1 text is saved as a symbol. Otherwise it is saved as
            // a quantity through SqlNumber. The raw trimmed text is also kept in the matching G
            // field.
            if (rdg1_all.Checked)
            {
                sql += "symbol=N'" + SqlText(txtSymbol_g1.Text) + "',";
                GtxtSymbol_g1 = txtSymbol_g1.Text.Trim();
            }
            else
            {
                sql += "qty = " + SqlNumber(txtSymbol_g1.Text) + ",";
                Gqty_g1 = txtSymbol_g1.Text.Trim();
            }
            sql += "usesymbolflg = " + usesymbolflg + ",";
            sql += "usesymbolflg1 = " + usesymbolflg1 + ",";
            sql += "fixcol_oneflg = " + fixcol_oneflg + ",";
            sql += "saveflg = " + saveflg + ",";
            // A drive root such as "D:\" (trimmed length 3, ending in a backslash) is cut to "D:".
            // Longer paths that end in a backslash are left as they are.
            if (txtFolder.Tag.ToString().Trim().Substring(txtFolder.Tag.ToString().Trim().Length - 1, 1) == @"\")
            {
                if (txtFolder.Tag.ToString().Trim().Length == 3)
                {
                    txtFolder.Tag = txtFolder.Tag.ToString().Trim().Substring(0, txtFolder.Tag.ToString().Trim().Length - 1); 
                }
            }
            sql += "savelocation = N'" + SqlText(txtFolder.Tag.ToString()) + "',";
            sql += "eachfieldlenflg = " + eachfieldlenflg + ",";
            sql += "dateformat = N'" + SqlText(txtDateFormat.Text) + "',";
            sql += "timeformat = N'" + SqlText(txtTimeFormat.Text) + "',";
            sql += "openflg = " + openflg;
            // The field list and length list are saved only when they are not empty, so an empty
            // selection keeps the earlier stored values.
            if (rField.Length > 0)
            {
                sql += ",rpt" + (ScantimeType + 1).ToString() + "field = N'" + SqlText(rField) + "'";
            }
            if (rField_len.Length > 0)
            {
                sql += ",rptfield" + (ScantimeType + 1).ToString() + "len = N'" + SqlText(rField_len) + "'";
            }
            if (rdg2_all.Checked)
            {
                sql += ",symbol1=N'" + SqlText(txtSymbol_g2.Text) + "'";
                GtxtSymbol_g2 = txtSymbol_g2.Text.Trim();
            }
            else
            {
                // frontspace is passed through SqlNumber for the SQL, but Gqty_g2 keeps the
                // unparsed text.
                sql += ",frontspace = " + SqlNumber(frontspace);
                Gqty_g2 = frontspace;
            }
            sql += ",showsecond=" + showsecond;
            sql += ",leftside=" + leftside;
            // Every update matches on isnull(ScantimeType, 0), the same way the existence check
            // did, so a NULL type counts as type 0.
            sql += " where isnull(ScantimeType, 0) =" + ScantimeType;
            ut.Execute(sql, 0);

            sql = " update exportformat set ";
            sql += " rpt" + (ScantimeType + 1).ToString() + "field = N'" + SqlText(rField) + "'";
            ut.Execute(sql, 0);

            txtFolder.Focus();

            // Reads the saved row back with isnull defaults. This shows the stored, normalized
            // values, for example a numeric frontspace, instead of the raw textbox input.
            sql = "select isnull(filetype,'T') as filetype,isnull(symbol, ',') as symbol,isnull(qty, 0) as qty,isnull(usesymbolflg, 0) as usesymbolflg,";
            sql += "isnull(saveflg, 1) as saveflg,isnull(savelocation, '') as savelocation,isnull(dateformat, 'dd-MM-yyyy') as dateformat,";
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
            sql += " ,isnull(symbol1, ',') as symbol1";
            sql += " ,isnull(usesymbolflg1, 0) as usesymbolflg1";
            sql += " ,isnull(fixcol_oneflg, 0) as fixcol_oneflg";
            sql += " from ExportFormat";
            sql += " where isnull(ScantimeType, 0) =" + ScantimeType;
            Dt = ut.getTable(sql, 3000, false, false);

            // The group-2 textbox is refilled from whichever column was just written: symbol1 or
            // frontspace.
            if (rdg2_all.Checked)
            {
                txtSymbol_g2.Text = Dt.Rows[0]["symbol1"].ToString();
            }
            else
            {
                txtSymbol_g2.Text = Dt.Rows[0]["frontspace"].ToString();
            }
            // Only types 0 to 5 refresh their rptField cache here. Other indexes keep their
            // earlier cached value until the form reloads.
            switch (ScantimeType)
            {
                case 0:
                    rptField[0] = Dt.Rows[0]["rpt1field"].ToString();
                    break;
                case 1:
                    rptField[1] = Dt.Rows[0]["rpt2field"].ToString();
                    break;
                case 2:
                    rptField[2] = Dt.Rows[0]["rpt3field"].ToString();
                    break;
                case 3:
                    rptField[3] = Dt.Rows[0]["rpt4field"].ToString();
                    break;
                case 4:
                    rptField[4] = Dt.Rows[0]["rpt5field"].ToString();
                    break;
                case 5:
                    rptField[5] = Dt.Rows[0]["rpt6field"].ToString();
                    break;
            }
            // Passes the selected lBox3 position on to save_setformat, but only when an item is
            // selected.
            if (lBox3.SelectedIndex >= 0)
            {
                save_setformat(lBox3.SelectedIndex);
            }
        }
        /// <summary>
        /// Returns a new array without the first occurrence of each value in arDataRemove. Values
        /// that are not found are skipped. Example: {"a","b","a"} minus {"a"} gives {"b","a"}.
        /// </summary>
        private string[] RemoveElementInArray(string[] arWantRemoved, string[] arDataRemove)
        {
            int removeingIndex = -1;
            for (int i = 0; i < arDataRemove.Length; i++)
            {
                removeingIndex = Array.IndexOf(arWantRemoved, arDataRemove[i]);
                if (removeingIndex >= 0)
                {
                    arWantRemoved = arWantRemoved.Take(removeingIndex)
                    .Concat(arWantRemoved.Skip(removeingIndex + 1))
                    .ToArray();
                }
            }
            return arWantRemoved;
        }
        /// <summary>
        /// Rebuilds the three column lists for report type xReport. Saved columns go into lBox2 and
        /// lBox3, and the rest stay in lBox1. itemXAll keeps the full list, and itemX keeps what is
        /// left available.
        /// </summary>
        private void ExportColumn(int xReport = 0)
        {
            lBox1.Items.Clear();
            lBox2.Items.Clear();
            lBox3.Items.Clear();
            string[] item, itemPara;
            if (xReport == 0)
            {
                item = new string[] { "01.ลำดับ", "02.รหัสที่เครื่อง", "03.รหัสพนักงาน", "04.ชื่อพนักงาน", "05.วันที่", "06.เวลาบันทึก1", "07.เวลาบันทึก2", "08.เวลาบันทึก3", "09.เวลาบันทึก4",
                "10.เวลาบันทึก5","11.เวลาบันทึก6","12.เวลาบันทึก7","13.หมายเหตุ", "14.เครื่อง"};
                // Each label has the form "NN.name". itemPara holds the part after the first dot
                // and is later used to match saved names against the current numbering.
                itemPara = new string[item.Length];

                for (int i = 0; i < item.Length; i++)
                {
                    string[] xitem;
                    xitem = item[i].Split('.');
                    itemPara[i] = xitem[1];
                }
            }
            else if (xReport == 10)
            {
                // Builds labels from the columns of the loaded table. Example: 16 columns give
                // colsNumber 7 and 14 labels. Slots 0 to 4 are fixed, slots 5 to 11 are "06" to
                // "12" log times named after Dt.Columns[4] to Dt.Columns[10], slot 12 is "13"
                // remark and slot 13 is "14" machine.
                int colsNumber = Dt.Columns.Count - 9;
                item = new string[Dt.Columns.Count - 2];
                item[0] = "01.ลำดับ";
                item[1] = "02.รหัสที่เครื่อง";
                item[2] = "03.รหัสพนักงาน";
                item[3] = "04.ชื่อพนักงาน";
                item[4] = "05.วันที่";
                item[colsNumber + 5] = (colsNumber + 5 > 8 ? "" : "0") + (colsNumber + 6).ToString() + ".หมายเหตุ";
                item[colsNumber + 6] = (colsNumber + 6 > 8 ? "" : "0") + (colsNumber + 7).ToString() + ".เครื่อง";
                for (int i = 0; i < colsNumber; i++)
                {
                    if (i + 5 > 8)
                        item[i + 5] = (i + 6).ToString() + ".เวลาบันทึก" + Dt.Columns[i + 4].ToString();
                    else
                        item[i + 5] = "0" + (i + 6).ToString() + ".เวลาบันทึก" + Dt.Columns[i + 4].ToString();
                }
                // Resetting to 0 lets the saved-field logic below treat this dynamic list like
                // report 0 and read rptField[0].
                xReport = 0;
            }
            else if (xReport == 4)
            {
                item = new string[] { "01.ลำดับ", "02.รหัสที่เครื่อง", "03.รหัสพนักงาน", "04.ชื่อพนักงาน", "05.วันที่", "06.เวลา",
                "07.in/out", "08.แผนก", "09.เครื่อง"}; ;
            }
            else if (xReport == 5)
            {
                item = new string[] { "01.ลำดับ", "02.รหัสที่เครื่อง", "03.รหัสพนักงาน", "04.ชื่อพนักงาน", "05.วันที่", "06.เวลา",
                "07.เครื่อง", "08.หมายเหตุ"};
            }
            else
            {
                item = new string[] { "01.ลำดับ", "02.รหัสที่เครื่อง", "03.รหัสพนักงาน", "04.ชื่อพนักงาน", "05.วันที่", "06.เวลาเข้า", "07.เวลาออก",
                "08.สาย", "09.ออกก่อน", "10.หมายเหตุ", "11.แผนก"}; ;
            }
            // The check is always true here because the 10 branch has already reset xReport to 0.
            if (xReport != 10)
            {
                itemXAll = item;
                // When nothing is saved for this report, every column stays in lBox1.
                if (rptField[xReport] != null && rptField[xReport] != string.Empty)
                {
                    string[] rField = rptField[xReport].Split(',');
                    if (rField != null)
                    {
                        string xField = "";
                        // For these report types, a saved entry is matched by its name without the
                        // number. It is then rewritten to the current "NN.name" label, so a saved
                        // entry whose number has changed still lines up. Names that do not match
                        // are kept bare.
                        if (xReport == 0 || xReport == 4 || xReport == 5)
                        {
                            itemPara = new string[item.Length];
                            for (int i = 0; i < item.Length; i++)
                            {
                                string[] xitem;
                                xitem = item[i].Split('.');
                                itemPara[i] = xitem[1];
                            }
                            for (int i = 0; i < rField.Length; i++)
                            {
                                string[] xrField;
                                xrField = rField[i].Split('.');
                                xField = xrField[1];
                                // For reports 4 and 5, one saved label is renamed to the time
                                // label these lists use.
                                if (xReport == 4 || xReport == 5)
                                {
                                    if (xField == "เวลาเข้า") xField = "เวลา";
                                }
                                int removeingIndex = Array.IndexOf(itemPara, xField);
                                if (removeingIndex >= 0)
                                {
                                    xField = item[removeingIndex];
                                }
                                rField[i] = xField;
                            }
                        }
                        else
                        {
                            // For the other report types, saved labels whose number is one lower
                            // are moved up by one to match the default list. For example, "05." is
                            // read as "06." for the same name.
                            for (int i = 0; i < rField.Length; i++)
                            {
                                xField = rField[i];
                                if (xField == "03.ชื่อพนักงาน") xField = "04.ชื่อพนักงาน";
                                if (xField == "04.วันที่") xField = "05.วันที่";
                                if (xField == "05.เวลาเข้า") xField = "06.เวลาเข้า";
                                if (xField == "06.เวลาออก") xField = "07.เวลาออก";
                                if (xField == "07.สาย") xField = "08.สาย";
                                if (xField == "08.ออกก่อน") xField = "09.ออกก่อน";
                                if (xField == "09.หมายเหตุ") xField = "10.หมายเหตุ";
                                if (xField == "10.แผนก") xField = "11.แผนก";
                                rField[i] = xField;
                            }
                        }
                    }
                    if (rField != null)
                    {
                        // lBox2 and lBox3 get the same items in the same order. The move handlers
                        // depend on this, because they remove the same index from both lists.
                        lBox2.Items.AddRange(rField);
                        lBox3.Items.AddRange(rField);
                        // A stored list that begins with a comma splits into an empty first entry.
                        // That entry is dropped from both lists.
                        if ((lBox2.Items[0] != null) && lBox2.Items[0].ToString().Length == 0)
                        {
                            lBox2.Items.RemoveAt(0);
                            lBox3.Items.RemoveAt(0);
                        }
                        // Saved columns are taken out of the available list. Bare or unmatched
                        // names are not found, so nothing is removed for them.
                        item = RemoveElementInArray(item, rField);
                    }
                }
            }
            if (item.Length > 0)
            {
                lBox1.Items.AddRange(item);
            }
            itemX = item;
        }
        /// <summary>
        /// Uses the first two characters of each available item, for example "05", to find the
        /// controls lbLen05 and txtColLen05 in panel3. It shows them with default colors. When no
        /// such control exists, Find returns nothing and the catch skips that item.
        /// </summary>
        private void changeBgColLenForLBox1()
        {
            string arrLabel;
            foreach (string item in lBox1.Items)
            {
                try
                {
                    arrLabel = "lbLen" + item.Substring(0, 2);
                    panel3.Controls.Find(arrLabel, true).FirstOrDefault().ForeColor = Color.Black;
                    panel3.Controls.Find(arrLabel, true).FirstOrDefault().Visible = true;
                    arrLabel = "txtColLen" + item.Substring(0, 2);
                    panel3.Controls.Find(arrLabel, true).FirstOrDefault().BackColor = Color.White;
                    panel3.Controls.Find(arrLabel, true).FirstOrDefault().Visible = true;
                }
                catch (System.Exception)
                {

                }
            }
        }
        private void changeBgColLenForLBox2(Color xColor)
        {

        }

        /// <summary>
        /// Stores the chosen type in ut.repScanTimeType and shows the level picker only for certain
        /// indexes. When ut.repIndicator is 1, index 2 loads "level" data and index 3 loads
        /// "student" data. When it is 2, the same pickers move to indexes 1 and 2. Finally it
        /// rebuilds the column lists.
        /// </summary>
        private void cbbScantimeType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ut.repScanTimeType = cbbScantimeType.SelectedIndex;
            cbRawData.Visible = false;
            if (ut.repIndicator == 1)
            {
                if (cbbScantimeType.SelectedIndex < 2 || cbbScantimeType.SelectedIndex > 3)
                {
                    lbLevel.Visible = false;
                    cbbLevel.Visible = false;
                }
                else if (cbbScantimeType.SelectedIndex == 2)
                {
                    putCbbData("level");
                    lbLevel.Visible = true;
                    lbLevel.Text = "เลือกแผนก :";
                    cbbLevel.Visible = true;
                }
                else if (cbbScantimeType.SelectedIndex == 3)
                {
                    putCbbData("student");
                    lbLevel.Visible = true;
                    lbLevel.Text = "รหัสพนง. :";
                    cbbLevel.Visible = true;
                }
            }
            else if (ut.repIndicator == 2)
            {
                if (cbbScantimeType.SelectedIndex < 1)
                {
                    lbLevel.Visible = false;
                    cbbLevel.Visible = false;
                }
                else if (cbbScantimeType.SelectedIndex == 1)
                {
                    putCbbData("level");
                    lbLevel.Visible = true;
                    lbLevel.Text = "เลือกแผนก :";
                    cbbLevel.Visible = true;
                }
                else if (cbbScantimeType.SelectedIndex == 2)
                {
                    putCbbData("student");
                    lbLevel.Visible = true;
                    lbLevel.Text = "รหัสพนง. :";
                    cbbLevel.Visible = true;
                }
            }
            ExportColumn(cbbScantimeType.SelectedIndex);
        }

        /// <summary>
        /// Copies the picked level value into ut.repLevelCode, and only when a value is selected.
        /// </summary>
        private void cbbLevel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cbbLevel.SelectedValue != null)
                ut.repLevelCode = cbbLevel.SelectedValue.ToString();
        }

        /// <summary>
        /// Selects every column by copying itemXAll into both chosen lists and emptying lBox1.
        /// </summary>
        private void btnForWard_Click(object sender, EventArgs e)
        {
            lBox1.Items.Clear();
            lBox2.Items.Clear();
            lBox3.Items.Clear();
            lBox2.Items.AddRange(itemXAll);
            lBox3.Items.AddRange(itemXAll);
        }

        /// <summary>
        /// Clears both chosen lists and puts every column from itemXAll back into lBox1.
        /// </summary>
        private void btnBackWard_Click(object sender, EventArgs e)
        {
            lBox1.Items.Clear();
            lBox2.Items.Clear();
            lBox3.Items.Clear();
            lBox1.Items.AddRange(itemXAll);
        }

        /// <summary>
        /// Moves the highlighted available column to the end of both chosen lists. Nothing happens
        /// when no item is selected.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            int i = lBox1.SelectedIndex;
            if (i >= 0)
            {
                lBox2.Items.Add(lBox1.Items[i]);
                lBox3.Items.Add(lBox1.Items[i]);
                lBox1.Items.RemoveAt(i);
            }
            lBox1.Focus();
        }

        /// <summary>
        /// Removes the chosen column at the same index from lBox2 and lBox3 and adds it to the end
        /// of lBox1. This relies on the two lists staying aligned.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            int i = lBox2.SelectedIndex;
            if (i >= 0)
            {
                lBox1.Items.Add(lBox2.Items[i]);
                lBox2.Items.RemoveAt(i);
                lBox3.Items.RemoveAt(i);
            }
            lBox2.Focus();
        }

        private void lBox1_DoubleClick(object sender, EventArgs e)
        {
            int i = lBox1.SelectedIndex;
            if (i >= 0)
            {
                lBox2.Items.Add(lBox1.Items[i]);
                lBox3.Items.Add(lBox1.Items[i]);
                lBox1.Items.RemoveAt(i);
            }
        }

        private void lBox2_DoubleClick(object sender, EventArgs e)
        {
            int i = lBox2.SelectedIndex;
            if (i >= 0)
            {
                lBox1.Items.Add(lBox2.Items[i]);
                lBox2.Items.RemoveAt(i);
                lBox3.Items.RemoveAt(i);
            }
        }

        /// <summary>
        /// Clears the chosen lists before the committed handler rebuilds them. It then disables
        /// Export, resets _selectedIndex to -1 and reloads through getload.
        /// </summary>
        private void cbbScantimeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lBox2.Items.Clear();
            lBox3.Items.Clear();
            cbbScantimeType_SelectionChangeCommitted(sender, e);

            btnExport.Enabled = false;
            _selectedIndex = -1;
            getload();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Tests the date format by formatting DateTime.MinValue with the user's pattern. A
            // pattern that throws, such as one with a stray '%', shows the message and stops the
            // export.
            try
            {
                DateTime xDate = DateTime.MinValue;
                string xDateFrom = dtFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                xDateFrom = xDate.ToString(txtDateFormat.Text, CultureInfo.InvariantCulture);
            }
            catch (System.Exception)
            {
                ut.showMsg(ut.Language == "th" ? "รูปแบบวันที่ไม่ถูกต้อง..." : "Invalid date format...", "");
                txtDateFormat.Focus();
                return;
            }

            if (dtFrom.Value > dtTo.Value)
            {
                ut.showMsg(ut.Language == "th" ? "วันที่เริ่มต้น ต้อง ไม่มากกว่าวันที่สิ้นสุด" : "Begin date have to less than or equal to end date...", "");
                dtTo.Focus();
                return;
            }
            // At least one chosen column is needed before an export can start.
            if (lBox2.Items.Count <= 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาเลือกขอบเขตข้อมูลที่ต้องการออกรายงาน..." : "Please specify the range of data for exporting...", "");
                lBox1.Focus();
                return;
            }

            // The current settings are saved first, so the export reads what is on screen.
            btnSave_Click(sender, e);
            // The output path must contain a dot. The last three characters, lowercased, are the
            // type passed to ExportText, so "C:\out\log.csv" gives "csv".
            if (txtFolder.Text.Length > 0 && txtFolder.Text.Contains("."))
            {
                int xTop = lbCaption.Top;
                int xLeft = lbCaption.Left;
                lbCaption.Top = lbPercent.Top + lbPercent.Height;
                lbCaption.BackColor = Color.FromArgb(192, 255, 255);
                lbCaption.Text = ut.Language == "th" ? "โปรดรอสักครู่... กำลังดึงข้อมูลจากระบบ" : "Wait for a while please...";
                // DoEvents lets the wait caption repaint before the export runs on the UI thread.
                Application.DoEvents();

                // Export and Exit are hidden while ExportText runs and are shown again after it
                // returns.
                btnExport.Visible = false;
                btxExit.Visible = false;

                string xDBType = txtFolder.Text.Substring(txtFolder.Text.Length - 3).ToLower();

                ExportText(xDBType);

                btnExport.Visible = true;
                btxExit.Visible = true;

                lbCaption.Text = ut.Language == "th" ? "ส่งออกข้อมูลที่การบันทึกเวลา" : "Export User Log Time";

                lbCaption.Top = xTop;
                lbCaption.BackColor = Color.Transparent;
            }
            else
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกรูปแบบข้อมูล" : "Choose file export format...,please", "");
                btxExit.Focus();
            }
        }
    }
}
