/*
 * Exports the rows of gv to a symbol-separated text file, a CSV file, an Excel workbook or an A4
 * PDF table. It uses the columns listed in lBox2, in their listed order, and matches each item to
 * a grid column by the header text after its prefix. btnOpenFolder_Click sets the output path
 * first: it stores the chosen folder in txtFolder.Tag and the folder plus a default file name in
 * txtFolder.Text, which ExportText reads. For text output, per-column width, prefix and separator
 * settings come from the SetExportFormat table, looked up by the cbbScantimeType index and column
 * name, while form controls give the default separator and line prefix. Each export loop shows its
 * percentage in lbCaption and calls Application.DoEvents so the form keeps repainting during long
 * runs. The remaining handlers switch the per-column controls on and off, build width boxes in
 * panel5, filter keystrokes and move numbered column items out of lBox2 when raw data is chosen.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Data.OleDb;
using System.Diagnostics;
using System.Text;
using System.Drawing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Drawing.Imaging;
using System.Globalization;

namespace TorveLix
{
    partial class FrmExport : Form
    {
        /// <summary>
        /// ftype picks the branch: "txt" and "csv" share one StreamWriter path that differs only in
        /// separators and fixed-width handling, "xls" drives Excel through COM interop, and "pdf"
        /// builds an iTextSharp table. Any other value creates the folder if needed but writes no
        /// file and shows no result message.
        /// </summary>
        private void ExportText( string ftype = "txt")
        {
            // The wait cursor stays on until the last line of the method sets it back to the
            // default.
            Cursor.Current = Cursors.WaitCursor;
              // This is the full file path, including the file name that btnOpenFolder_Click
              // appends to the folder, so every branch writes directly to it.
              string  fpath= txtFolder.Text; 

              // Export only runs when Dt is set and gv has at least one row; otherwise the Thai
              // no-data message at the end of the method is shown instead.
              if (Dt != null && gv.Rows.Count > 0)
              {
                  int fs = 0;
                  int ll = 0;
                  // ps is the default separator written between text-file columns, built from the
                  // group 1 controls below; it stays empty when txtSymbol_g1 is empty, so columns
                  // are then written with nothing between them.
                  int se = 0; string  ps = ""; string  rs = "";
                  string  fc = "";

                  // In tab and space modes the box must hold a whole number, because
                  // Convert.ToInt32 throws on other text; for example tab mode with "2" gives ps =
                  // "\t\t".
                  if (txtSymbol_g1.Text.Length>0)
                  { 
                      if (rdg1_tab.Checked)
                      {
                          for (int i = 0; i < Convert.ToInt32(txtSymbol_g1.Text); i++)
                          {
                              ps += "\t";
                          }
                      }
                      // In symbol mode the trimmed text itself becomes the separator, for example
                      // "|" or ";", and its length is not limited to one character.
                      if (rdg1_all.Checked)
                      {
                          ps = txtSymbol_g1.Text.Trim();
                      }
                      // Space mode repeats a single space the given number of times, so "3" gives
                      // three spaces between columns.
                      if (rdg1_null.Checked)
                      {
                          for (int i = 0; i < Convert.ToInt32(txtSymbol_g1.Text); i++)
                          {
                              ps += " ";
                          }
                      }
                  }

                  string ulpath ="";
                     
                  // Tag holds the folder without the file name, as set by btnOpenFolder_Click; it
                  // must be set before export because ToString is called on it directly.
                  ulpath = txtFolder.Tag.ToString();

                  // The existence check uses the full path in txtFolder.Text, while creation uses
                  // the folder in Tag. Directory.CreateDirectory returns without error when that
                  // folder already exists, so the call is harmless in that case.
                  if (!Directory.Exists(txtFolder.Text))
                  {
                      try
                      {
                          DirectoryInfo di = Directory.CreateDirectory(ulpath);
                      }
                      catch (Exception mds)
                      {
                          // If the folder cannot be created, the message is shown, focus returns
                          // to the path box and the method returns without writing anything.
                          ut.showMsg(mds.Message.ToString(),"");
                          txtFolder.Focus();
                          return;
                      }
                  }

                  // Text and CSV output share this branch. ftype decides only whether separators
                  // are ps/per-column strings or commas, and whether fixed widths and prefixes
                  // apply.
                  if (ftype == "txt" || ftype=="csv")
                  {
                      // These six arrays run parallel to lBox2. Index i holds the SetExportFormat
                      // settings for the i-th listed column: width, prefix format, per-column
                      // separator flag, separator kind, separator symbol and repeat count. The
                      // data loop below reads them by the same index.
                      string[] len = new string[lBox2.Items.Count];
                      string[] sFormat = new string[lBox2.Items.Count];
                      string[] colUseSeparator = new string[lBox2.Items.Count];
                      string[] colSeparatorKind = new string[lBox2.Items.Count];
                      string[] colSeparatorSymbol = new string[lBox2.Items.Count];
                      string[] sQty = new string[lBox2.Items.Count];

                      // Opening with append set to false replaces any existing file at fpath, and
                      // the text is encoded as UTF-8 so Thai headers and values are kept.
                      using (StreamWriter wstrm = new StreamWriter(fpath, false, Encoding.UTF8))
                      {
                          string  d = "";  
                            for (int i = 0; i < lBox2.Items.Count; i++)
                            {                              
                                      // The header pass takes the text after the first '.', so an
                                      // item like "01.Date" gives "Date". The data pass below uses
                                      // Substring(3) instead, which only gives the same text when
                                      // the prefix before the dot is two characters long; an item
                                      // without a '.' makes s[1] throw.
                                      string[] s = lBox2.Items[i].ToString().Split('.');
                                      d = s[1];
                                    
                                      foreach (DataGridViewColumn c in gv.Columns)
                                      {
                                          if (c.HeaderText == d)
                                          {
                                              // Settings are looked up by the selected scan-time
                                              // type index and the column name. Single quotes in
                                              // the name are doubled so the name stays inside the
                                              // SQL string literal. Only the first returned row is
                                              // used.
                                              int ss = cbbScantimeType.SelectedIndex;
                                              string sSql = " select * from SetExportFormat where coltypeflg = " + ss + " and colname ='" + d.Replace("'", "''") + "' ";
                                              DataTable dtlen = ut.getTable(sSql, 3000);

                                              // When the query returns a table with no rows, the
                                              // six entries for this column stay null. Later the
                                              // IsNullOrEmpty checks turn width and format into
                                              // "0", and the null separator flag is never "1", so
                                              // the column falls back to ps.
                                              if (dtlen != null)
                                              {
                                                  if (dtlen.Rows.Count > 0)
                                                  {
                                                      len[i] = dtlen.Rows[0]["colwidth"].ToString();
                                                      sFormat[i] = dtlen.Rows[0]["colformat"].ToString();
                                                      colUseSeparator[i] = dtlen.Rows[0]["colchkflg"].ToString();
                                                      colSeparatorKind[i] = dtlen.Rows[0]["colrdflg"].ToString();
                                                      colSeparatorSymbol[i] = dtlen.Rows[0]["coltxtsysbol"].ToString();
                                                      sQty[i] = dtlen.Rows[0]["colqty"].ToString();
                                                  }
                                              }
                                              else
                                              {
                                                  // A null table gives this column no fixed width, no
                                                  // prefix and no per-column separator, so it is
                                                  // written as is with the default separator.
                                                  len[i] = "0";
                                                  sFormat[i] = "0";
                                                  colUseSeparator[i] = "0";
                                                  colSeparatorKind[i] = "3";
                                                  colSeparatorSymbol[i] = "0";
                                                  sQty[i] = "0";
                                              }

                                              // The header text is followed by ps or a comma.
                                              // Since i is always below the item count inside this
                                              // loop, a separator also follows the last header.
                                              // The break stops after the first grid column with
                                              // this header, so a header is written once even if
                                              // two columns share it.
                                              wstrm.Write(c.HeaderText);
                                              if (i < lBox2.Items.Count)
                                              {
                                                  if (ftype == "txt")
                                                  { wstrm.Write(ps); }
                                                  else
                                                  { wstrm.Write(","); }
                                                  break;
                                              }                                             
                                          }
                                      }                                   
                              }
                            // Ends the header line; the header gets no group 2 prefix and no
                            // fixed-width treatment.
                            wstrm.WriteLine();
                            int total = 0;
                             int count2 = gv.Rows.Count;
                             string cel01 = "";
                                // Every grid row is visited, but only rows with a non-empty key
                                // cell produce a line.
                                foreach (DataGridViewRow dr in gv.Rows)
                                {                                   
                                    string emcode = "";
                                    // The key cell is the column named "1" when ut.repScanTimeType
                                    // is 0, otherwise "rep05". A row whose key cell is an empty
                                    // string is skipped entirely: no line is written and the
                                    // progress count is not advanced.
                                    if (ut.repScanTimeType == 0) 
                                    { emcode = dr.Cells["1"].Value.ToString(); }
                                    else
                                    { emcode = dr.Cells["rep05"].Value.ToString(); }

                                 if (emcode != "")
                                 {
                                     for (int i = 0; i < lBox2.Items.Count; i++)
                                     {
                                         if (ftype == "txt")
                                         {

                                             // Before the first column of each text line an
                                             // optional line prefix is written from the group 2
                                             // controls: the trimmed symbol text, or a counted
                                             // number of tabs or spaces. CSV lines never get this
                                             // prefix.
                                             if (i == 0)
                                             {
                                                 if (chk_gp2.Checked)
                                                 {
                                                     if (rdg2_all.Checked)
                                                     {
                                                         wstrm.Write(txtSymbol_g2.Text.Trim());
                                                     }
                                                     else if (rdg2_tab.Checked)
                                                     {
                                                         wstrm.Write(new string('\t', Convert.ToInt32(txtSymbol_g2.Text.ToString())));
                                                     }
                                                     else
                                                     {
                                                         wstrm.Write(new string(' ', Convert.ToInt32(txtSymbol_g2.Text.ToString())));
                                                     }
                                                 }
                                             }
                                         }
                                         // The header text is taken from the fourth character on,
                                         // dropping the three-character prefix such as "01.", and
                                         // matched against every grid column header.
                                         fc = lBox2.Items[i].ToString().Substring(3);


                                         foreach (DataGridViewColumn c in gv.Columns)
                                         {
                                              
                                                 if (c.HeaderText == fc)
                                                 {
                                                     try
                                                     {
                                                         // The header text chooses the format. Date headers
                                                         // (Thai or "Date") are parsed and written with
                                                         // txtDateFormat. Log-time headers keep an empty cell
                                                         // empty and otherwise use txtTimeFormat. Any other
                                                         // header containing a Thai time word or "Time" is
                                                         // parsed and formatted the same way. A header with
                                                         // both "Date" and "Time" takes the date branch. The
                                                         // log-time test must come before the general time
                                                         // test, which would also match it but would try to
                                                         // parse an empty cell.
                                                         if (fc.Contains("วันที่") || fc.Contains("Date"))
                                                         { cel01 = Convert.ToDateTime(dr.Cells[c.Name.ToString()].Value.ToString()).ToString(txtDateFormat.Text, CultureInfo.InvariantCulture); }
                                                         else if (fc.Contains("เวลาบันทึก") || fc.Contains("Log Time"))
                                                         {
                                                             if (dr.Cells[c.Name.ToString()].Value.ToString() == "")
                                                             {
                                                                 cel01 = "";
                                                             }
                                                             else { cel01 = Convert.ToDateTime(dr.Cells[c.Name.ToString()].Value.ToString()).ToString(txtTimeFormat.Text, CultureInfo.InvariantCulture); }
                                                         
                                                         }

                                                         else if (fc.Contains("เวลาเข้า") || fc.Contains("Time In") ||
                                                                 fc.Contains("เวลาออก") || fc.Contains("Time Out") || fc.Contains("เวลา") || fc.Contains("Time"))
                                                         { cel01 = Convert.ToDateTime(dr.Cells[c.Name.ToString()].Value.ToString()).ToString(txtTimeFormat.Text, CultureInfo.InvariantCulture); }
                                                         else
                                                         { cel01 = dr.Cells[c.Name.ToString()].Value.ToString(); }
                                                     }
                                                     catch (Exception un)
                                                     { 
                                                         // If parsing fails, the cell is written as empty and
                                                         // the full exception is shown in a message box for
                                                         // each failing cell, while the export goes on.
                                                         cel01 = "";
                                                         MessageBox.Show(un.ToString()); 
                                                     }

                                                     // sInLine holds this cell's own separator and is
                                                     // rebuilt for every cell, so a column without the
                                                     // per-column flag leaves it empty.
                                                     string sInLine ="";
                                                     if (chkBoxEachColumn.Checked)
                                                     {
                                                         try
                                                         {
                                                             // Empty width and format entries are written back
                                                             // into the arrays as "0", so later rows see "0" as
                                                             // well. A width of 0 means no fixed width and a
                                                             // format of "0" means no prefix.
                                                             if (string.IsNullOrEmpty(len[i]))
                                                             {
                                                                 len[i] = "0";
                                                             }
                                                             if (string.IsNullOrEmpty(sFormat[i]))
                                                             {
                                                                 sFormat[i] = "0";
                                                             }

                                                             // A non-numeric width makes Convert.ToInt32 throw.
                                                             // That exception is caught at the end of this block,
                                                             // and the cell is then written as formatted so far.
                                                             int collen =  Convert.ToInt32(len[i]);

                                                             // The first three positions (0, 1 and 2) are handled
                                                             // like numbers: too-long values keep their rightmost
                                                             // characters and short values are padded on the left
                                                             // with zeros. All later positions keep their
                                                             // leftmost characters and are padded on the right
                                                             // with spaces. Only txt output is changed; CSV
                                                             // values pass through untouched.
                                                             switch (i)
                                                             {
                                                                 case 0:
                                                                     if (ftype == "txt")
                                                                      {
                                                                          if (collen != 0)
                                                                          {
                                                                              // Width 5 example: "1234567" keeps its last five
                                                                              // characters to give "34567", and "123" is
                                                                              // zero-padded to "00123".
                                                                              if (cel01.Length > collen)
                                                                              {
                                                                                  cel01 = cel01.Substring(cel01.Length - collen, collen);
                                                                              }
                                                                              if (cel01.Length < collen)
                                                                              {
                                                                                  cel01 = cel01.PadLeft(collen, '0');
                                                                              }
                                                                          }
                                                                         
                                                                         // A format other than "0" overwrites the leading
                                                                         // characters of the value with the format text while
                                                                         // keeping the total length. For "00123" with format
                                                                         // "E", f3 = 5 - 1 = 4, so "0123" is kept and the
                                                                         // result is "E0123". A format longer than the value
                                                                         // makes f3 negative, and Substring then throws into
                                                                         // the catch below.
                                                                         string strformat =sFormat[i];

                                                                         if (!string.IsNullOrEmpty(strformat))
                                                                         {
                                                                             if (strformat.ToString().Trim() != "0")
                                                                             {
                                                                                 int f3 = 0;
                                                                                     f3 = cel01.Length - strformat.Length;
                                                                                     cel01 = cel01.Substring(cel01.Length - f3, f3);
                                                                                     cel01 = strformat + cel01;
                                                                             }
                                                                         }
                                                                     }
                                                                     break;
                                                                 // Positions 1 and 2 get the same right-aligned zero
                                                                 // padding and prefix replacement as position 0.
                                                                 case 1:
                                                                 case 2:
                                                                     if (ftype == "txt")
                                                                     {
                                                                         if (collen != 0)
                                                                         {
                                                                             if (cel01.Length > collen)
                                                                             {
                                                                                 cel01 = cel01.Substring(cel01.Length - collen, collen);
                                                                             }
                                                                             if (cel01.Length < collen)
                                                                             {
                                                                                 cel01 = cel01.PadLeft(collen, '0');
                                                                             }
                                                                         }
                                                                                string strformat =sFormat[i];

                                                                                if (!string.IsNullOrEmpty(strformat))
                                                                                {
                                                                                    if (strformat.ToString().Trim() != "0")
                                                                                    {
                                                                                        int f3 = 0;
                                                                                        f3 = cel01.Length - strformat.Length;
                                                                                        cel01 = cel01.Substring(cel01.Length - f3, f3);
                                                                                        cel01 = strformat + cel01;
                                                                                    }
                                                                                }
                                                                     }
                                                                     break;
                                                                 // For width 5, "ABCDEFG" becomes "ABCDE" and "AB"
                                                                 // becomes "AB" followed by three spaces; no prefix
                                                                 // format is applied to these positions.
                                                                 default:
                                                                     if (ftype == "txt")
                                                                     {
                                                                         if (collen != 0)
                                                                         {
                                                                             if (cel01.Length > collen)
                                                                             {
                                                                                 cel01 = cel01.Substring(0, collen);
                                                                             }
                                                                             if (cel01.Length < collen)
                                                                             {
                                                                                 cel01 = cel01.PadRight(collen, ' ');
                                                                             }
                                                                         }
                                                                     }
                                                                     break;
                                                             }

                                                             // The per-column separator only applies when
                                                             // colchkflg is "1". Kind "2" repeats a tab colqty
                                                             // times, kind "1" uses coltxtsysbol as given, and
                                                             // kind "3" repeats a space colqty times; any other
                                                             // kind leaves sInLine empty. For example, kind 2
                                                             // with quantity 3 gives "\t\t\t".
                                                             if (colUseSeparator[i] == "1")
                                                             {
                                                                 if (colSeparatorKind[i] == "2")
                                                                 {
                                                                     for (int j = 0; j < Convert.ToInt32(sQty[i]); j++)
                                                                     {
                                                                         sInLine += "\t";
                                                                     }
                                                                 }
                                                                 if (colSeparatorKind[i] == "1")
                                                                 { sInLine = colSeparatorSymbol[i].ToString(); }
                                                                 if (colSeparatorKind[i] == "3")
                                                                 {
                                                                     for (int j = 0; j < Convert.ToInt32(sQty[i]); j++)
                                                                     {
                                                                         sInLine += " ";
                                                                     }
                                                                 }
                                                             }
                                                         }
                                                         catch (Exception me01)
                                                         {
                                                             // Any failure in width, prefix or separator handling
                                                             // is shown in a message box, and the cell is still
                                                             // written below.
                                                             MessageBox.Show(me01.ToString());
                                                         }
                                                     }                                     

                                                     // The value is written after all formatting;
                                                     // separators follow only between columns, never
                                                     // after the last one on a line.
                                                     wstrm.Write(cel01);  
                                                     // For txt, ps is used unless per-column mode is on
                                                     // and this column has its own separator flag set;
                                                     // CSV always uses a comma.
                                                     if (i < lBox2.Items.Count - 1)
                                                     {
                                                         if (ftype == "txt")
                                                         {
                                                             if (!chkBoxEachColumn.Checked)
                                                             {
                                                                 wstrm.Write(ps);
                                                             }
                                                             else
                                                             {
                                                                 if (colUseSeparator[i] == "1")
                                                                 {
                                                                     wstrm.Write(sInLine);
                                                                 }
                                                                 else
                                                                 {
                                                                     wstrm.Write(ps);
                                                                 }
                                                             }
                                                         }
                                                         else
                                                         { wstrm.Write(","); }
                                                     }
                                                 }
                                             }
                                         
                                     }
                                     // Ends the data line; only rows with a non-empty key cell
                                     // reach this point.
                                     wstrm.WriteLine();

                                     total++;

                                     // The percentage uses integer division over all grid rows,
                                     // including skipped ones. For example, 3 lines written out of
                                     // 8 rows shows 37 %. DoEvents lets the label repaint and lets
                                     // the form handle input while the loop runs.
                                     lbCaption.Text = (ut.Language == "th" ? "โปรดรอสักครู่... " : "Processing please wait ... ") + (total * 100 / count2).ToString() + " %";
                                     Application.DoEvents(); 
                                 }
                             }                                                             
                         }
                      
                  }
                  else if (ftype == "xls")
                  {
                      // Starts an Excel instance through COM interop, which needs Excel installed.
                      // A new workbook is added, and its active sheet is renamed "Export" to
                      // receive the data.
                      Microsoft.Office.Interop.Excel._Application excel = new Microsoft.Office.Interop.Excel.Application();
                      Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);
                      Microsoft.Office.Interop.Excel._Worksheet worksheet = null;
                      worksheet = workbook.Sheets["Sheet1"];
                      worksheet = workbook.ActiveSheet;
                      worksheet.Name = "Export";

                      // Excel cells are 1-based. Row 1 holds the headers, and shr counts matched
                      // columns so each header goes into the next cell to the right. Unlike the
                      // text header pass there is no break, so every grid column whose header
                      // matches gets a header cell.
                      int shr = 0;
                      for (int i = 0; i < lBox2.Items.Count; i++)
                      {
                          fc = lBox2.Items[i].ToString().Substring(3);

                          foreach (DataGridViewColumn c in gv.Columns)
                          {
                              if (c.HeaderText == fc)
                              {
                                  shr++;
                                  worksheet.Cells[1, shr] = c.HeaderText;
                              }
                          }
                      }

                      // total starts at 1 and is raised before each row is written, so the first
                      // data row goes to Excel row 2, just under the headers.
                      int total = 1;
                      int col = 0;
                      int j01 = 0;

                      int count2 = gv.Rows.Count;

                      string cel01 = "";
                     
                      // Unlike the text branch, every grid row is written here with no key-cell
                      // check, and col restarts at 0 so each row fills from column 1.
                      foreach (DataGridViewRow dr in gv.Rows)
                      {
                          total++;
                          col = 0;

                          for (int i = 0; i < lBox2.Items.Count; i++)
                          {

                              fc = lBox2.Items[i].ToString().Substring(3);
                              foreach (DataGridViewColumn c in gv.Columns)
                              {
                                  if (c.HeaderText == fc)
                                  {
                                      // Date values are formatted with txtDateFormat, given a
                                      // leading apostrophe and placed in a cell formatted as text
                                      // ("@"), so Excel keeps the formatted string instead of
                                      // turning it back into a date. The cell at col + 1 is the
                                      // same one written below after col is raised.
                                      if (fc.Contains("วันที่") || fc.Contains("Date"))
                                      {
                                          cel01 = "";
                                          cel01 = cel01 + "'" + Convert.ToDateTime(dr.Cells[c.Name.ToString()].Value.ToString()).ToString(txtDateFormat.Text, CultureInfo.InvariantCulture);
                                          Microsoft.Office.Interop.Excel.Range range2 = worksheet.Cells[total, col + 1];
                                          range2.NumberFormat = "@";
                                          worksheet.Cells[total, col + 1].NumberFormat = "@";
                                      }
                                      else
                                      {
                                          cel01 = "";
                                          cel01 = cel01 + dr.Cells[c.Name.ToString()].Value.ToString();
                                      }

                                      // col is raised before the time check, so [total, col] below
                                      // points to the cell about to be written.
                                      col++;

                                      // Time columns are also set to text format so values such as
                                      // "08:05" stay as written; time values are not reformatted
                                      // in this branch.
                                      if (fc.Contains("เวลา") || fc.Contains("Time"))
                                      {
                                          Microsoft.Office.Interop.Excel.Range range2 = worksheet.Cells[total, col];
                                          range2.NumberFormat = "@";
                                      }

                                      worksheet.Cells[total, col] = cel01;
                                  }
                              }
                          }
                          // j01 counts written rows for the progress label, using the same integer
                          // percentage as the text branch.
                          j01++;
                          lbCaption.Text = (ut.Language == "th" ? "โปรดรอสักครู่... " : "Processing please wait ... ") + (j01 * 100 / count2).ToString() + " %";
                          Application.DoEvents(); 
                      }

                      try
                      {
                          // SaveAs writes to fpath with exclusive access mode and the workbook's
                          // default values for the other options.
                          workbook.SaveAs(fpath,
                             Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                             Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive,
                             Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                      }
                      catch (Exception me01)
                      {
                          // A failed save, for example when the file is open elsewhere, shows the
                          // localised message with the exception and returns before the
                          // view-or-quit step below.
                          ut.showMsg((ut.Language == "th" ? "ไม่สามารถบันทึกข้อมูล ตามตำแหน่งที่ต้องการ อาจมีการเปิดไฟล์อยู่" : "Can not save file to the lacation may be file is in use") + "\n" + me01.ToString(),"");
                          return;
                      }

                      // With viewing on, Excel is made visible with the workbook still open.
                      // Otherwise Excel is told to quit, the reference is cleared and a completion
                      // message with the path is shown.
                      if (chkBoxView.Checked)
                      {
                          excel.Visible = true;
                      }
                      else
                      {
                          excel.Quit();
                          excel = null;
				
                          ut.showMsg((ut.Language == "th" ? "Export สำเร็จ... ข้อมูลถูกเก็บไว้ที่ " : "Finish Exporting... the exportd file save in ") + fpath,"");
                      }
                  }
                  else if (ftype == "pdf")
                  {
                      // The PDF table has one column per lBox2 item, fills the full page width,
                      // and starts with 3-point padding and 1-point borders on its default cell.
                      int colWidth = lBox2.Items.Count;
                 
                      var pdfTable = new PdfPTable(colWidth);
                      pdfTable.DefaultCell.Padding = 3;
                      pdfTable.WidthPercentage = 100;
                      pdfTable.HorizontalAlignment = Element.ALIGN_LEFT;
                      pdfTable.DefaultCell.BorderWidth = 1;

                      // chln counts the special columns found; serpos and empnamepos hold their
                      // positions, and serwidth and empwidth hold their relative widths.
                      int chln = 0;
                      int serpos = 0;
                      int empnamepos = 0;
                      int serwidth = 0;
                      int empwidth = 0;

                      // The width array starts as {10} and is resized to the column count, so
                      // entry 0 starts at 10 and the rest start at 0 until the loops below fill
                      // them.
                      float[] widths = new float[] { 10f};
                      Array.Resize(ref widths, colWidth);

                      // The item containing the first Thai label becomes the empnamepos column
                      // with width 18, and the one containing the second becomes the serpos column
                      // with width 5; each match also raises chln.
                      for (int i = 0; i < colWidth; i++)
                      {
                          if (lBox2.Items[i].ToString().Contains("ชื่อพนักงาน"))
                          {
                              empnamepos = i;
                              empwidth = 18;
                              chln++;
                          }
                          if (lBox2.Items[i].ToString().Contains("ลำดับ"))
                          {
                              serpos = i;
                              serwidth = 5;
                              chln++;
                          }
                      }

                      for (int i = 0; i < colWidth; i++)
                      {
                          if (serwidth > 0 || empwidth > 0)
                          {
                              if (i == empnamepos)
                              {
                                  widths[i] = empwidth;
                              }
                              if (i == serpos)
                              {
                                  widths[i] = serwidth;
                              }
                          }
                      }

                      // Every other column gets an equal integer share of what is left. With six
                      // columns and both special columns present, (100 - 5 - 18) / (6 - 2) = 19
                      // each. Because both positions start at 0, column 0 is skipped here when
                      // neither label is found and keeps its initial 10. For example, five such
                      // columns give 10, 20, 20, 20, 20.
                      for (int i = 0; i < colWidth; i++)
                      {
                          if (i != serpos && i != empnamepos)
                          {
                              widths[i] = (100 - serwidth - empwidth) / (colWidth - chln);
                          }
                      }

                      // SetWidths takes these as relative widths, so the table still spans 100
                      // percent of the page even when the numbers do not add up to 100.
                      pdfTable.SetWidths(widths);

                      // The font file is the first of two paths that exists, Tahoma under the
                      // Windows folder or Garuda on Linux. It is loaded with Identity-H encoding
                      // and embedded so Thai text renders in the PDF.
                      BaseFont fBase = BaseFont.CreateFont(Array.Find(new[] { System.Environment.GetEnvironmentVariable("windir") + "\\fonts\\Tahoma.ttf", "/usr/share/fonts/truetype/tlwg/Garuda.ttf" }, File.Exists),
                          BaseFont.IDENTITY_H, true);

                      iTextSharp.text.Font fo = new iTextSharp.text.Font(fBase, 8, iTextSharp.text.Font.NORMAL);

                      // One centered header cell is added per matched column, in lBox2 order,
                      // using the 8-point font.
                      for (int i = 0; i < colWidth; i++)
                      {
                          string h01 = lBox2.Items[i].ToString().Substring(3);
                          foreach (DataGridViewColumn c in gv.Columns)
                          {
                              if (c.HeaderText == h01)
                              {
                                  PdfPCell pdfCell = new PdfPCell(new Phrase(c.HeaderText, fo));
                                  pdfCell.HorizontalAlignment = Element.ALIGN_CENTER;
                                  pdfCell.VerticalAlignment = Element.ALIGN_CENTER;

                                  pdfTable.AddCell(pdfCell);
                              }
                          }
                      }
                      int total = 0;
                      
                      int count2 = gv.Rows.Count;
                      // The starting apostrophe is always replaced before a cell is built, since
                      // every matched column assigns cel01 first.
                      string cel01 = "'";

                      // As in the Excel branch, every grid row is written with no key-cell filter,
                      // and only date headers are reformatted.
                      foreach (DataGridViewRow dr in gv.Rows)
                      {                           
                          for (int i = 0; i < colWidth; i++)
                          {
                              string h01 = lBox2.Items[i].ToString().Substring(3);
                              foreach (DataGridViewColumn c in gv.Columns)
                              {
                                  if (c.HeaderText == h01)
                                  {
                                      if (h01.Contains("วันที่") || h01.Contains("Date"))
                                      { cel01 = Convert.ToDateTime(dr.Cells[c.Name.ToString()].Value.ToString()).ToString(txtDateFormat.Text, CultureInfo.InvariantCulture); }
                                      else
                                      { cel01 = dr.Cells[c.Name.ToString()].Value.ToString(); }
                       
                                      PdfPCell pdfCell = new PdfPCell(new Phrase(cel01, fo));

                                      // Headers matching any of these Thai or English keywords get
                                      // centered cells. Inside that group, a cell is shaded light
                                      // red (255, 193, 193) when its header mentions lateness and
                                      // the value is not empty, or when the value itself contains
                                      // the Thai total-late word. Because && binds tighter than
                                      // ||, the value test alone is enough to trigger the shading.
                                      if (h01.Contains("วันที่") || h01.Contains("เวลา") || 
                                          h01.Contains("ลำดับ") || h01.Contains("รหัส") ||
                                          h01.Contains("hh:mm")  || h01.Contains("หมายเหตุ") || 
                                          h01.Contains("Date") || h01.Contains("Time") || 
                                          h01.Contains("Item") || h01.Contains("Code") ||
                                          h01.Contains("hh:mm")   || h01.Contains("Remark"))
                                      {
                                          string c01 = cel01;
                                          if ((h01.Contains("สาย") || h01.Contains("Late")) && cel01.Length > 0 || c01.Contains("สายรวม"))
                                          {
                                              // The shaded cell replaces the one built above, with
                                              // the same text and font.
                                              pdfCell = new PdfPCell(new Phrase(cel01, fo));
                                              pdfCell.BackgroundColor = new iTextSharp.text.BaseColor(255, 193, 193);
                                          }
 					 
                                          // Only the Thai remark header is left-aligned; every
                                          // other header in the keyword group is centered.
                                          if (!h01.Contains("หมายเหตุ"))
                                          { pdfCell.HorizontalAlignment = Element.ALIGN_CENTER; }
                                          else
                                          { pdfCell.HorizontalAlignment = Element.ALIGN_LEFT; }
                                      }
                       
                                      // Every data cell, whether or not it is in the keyword
                                      // group, is vertically aligned before being added to the
                                      // table.
                                      pdfCell.VerticalAlignment = Element.ALIGN_CENTER;
                                      pdfTable.AddCell(pdfCell);
                                  }
                              }                         
                          }
                          total++;

                          // Progress is shown per grid row using integer percentage, as in the
                          // other branches.
                          lbCaption.Text = (ut.Language == "th" ? "โปรดรอสักครู่... " : "Processing please wait ... ") + (total * 100 / count2).ToString() + " %";
                          Application.DoEvents(); 
                      }
                      try
                      {
                          // FileMode.Create replaces any existing file. The A4 document uses
                          // 10-point left, right and top margins and no bottom margin, and
                          // GetInstance ties the writer to the stream before Open.
                          using (var fileStream = new FileStream(fpath, FileMode.Create))
                          {
                              var document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 10f, 10f, 10f, 0f);
                              PdfWriter.GetInstance(document, fileStream);

                              document.Open();

                              // A borderless two-column title table comes before the data. It
                              // holds ut.CompName and the selected scan-time type text, each
                              // spanning both columns and centered.
                              PdfPTable ptable = new PdfPTable(2);
                              PdfPCell pcell = new PdfPCell(new Phrase(ut.CompName, fo));

                              pcell.Colspan = 2;
                              pcell.Padding = 1;
                              pcell.Border = 0;
                              pcell.HorizontalAlignment = Element.ALIGN_CENTER;
                              ptable.AddCell(pcell);
                              pcell = new PdfPCell(new Phrase(cbbScantimeType.Items[cbbScantimeType.SelectedIndex].ToString(), fo));
 					 
                              pcell.Colspan = 2;
                              pcell.Padding = 1;
                              pcell.Border = 0;
                              pcell.HorizontalAlignment = Element.ALIGN_CENTER;
                              ptable.AddCell(pcell);

                              document.Add(ptable);

                              document.Add(pdfTable);
                              // Closing the document writes the PDF out before the file is opened
                              // or the completion message is shown.
                              document.Close();
                              fileStream.Close();

                              // With viewing on, the file is passed to Process.Start, which opens
                              // it with the program registered for PDF files.
                              if (chkBoxView.Checked)
                              { Process.Start(fpath); }
                              else
                                  ut.showMsg((ut.Language == "th" ? "Export สำเร็จ... ข้อมูลถูกเก็บไว้ที่ " : "Finish Exporting... the exportd file save in ") + fpath,"");
                          }
                      }
                      catch (Exception gts)
                      {
                          // Any failure while writing, such as the file being open in another
                          // program, is reported with the exception message only.
                          ut.showMsg(gts.Message.ToString(),"");
                      }
                  }

                  // Only text and CSV results are handled here, since the Excel and PDF branches
                  // show or open their own output. Viewing opens the file in Notepad; otherwise
                  // the Thai completion message with the path is shown.
                  if (chkBoxView.Checked)
                  {
                      if (ftype == "txt" || ftype == "csv")
                      { Process.Start("notepad", fpath); }                  
                  }
                  else
                  {
                      if (ftype == "txt" || ftype == "csv")
                          ut.showMsg("Export สำเร็จ... ข้อมูลถูกเก็บไว้ที่ " + fpath,"");
                  }
              }
            else
            { 
                // Shown when Dt is null or gv has no rows; nothing is written.
                ut.showMsg("ไม่มีข้อมูลในช่วงเวลาที่ต้องการ","");
            }

            // Restores the cursor set to waiting at the start of the method.
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Sets the output path from a folder picker. The default file name follows the checked
        /// format radio button, the bare folder goes into txtFolder.Tag for ExportText's folder
        /// creation, and txtFolder.Text gets the folder, a trailing backslash if needed and the
        /// file name. For example, picking "D:\Out" with text format gives "D:\Out\ExportTxt.Txt".
        /// With no format chosen, only the folder and backslash are stored.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            string  f = "";
            if (rdBTextFile.Checked)
            { f = "ExportTxt.Txt"; }
            else if (rdBCSVFile.Checked)
            { f = "ExportCsv.Csv"; }
            else if (rdBExcelFile.Checked)
            { f = "ExportExcel.Xls"; }
            else if (rdBPDFFile.Checked)
            { f = "ExportPdf.Pdf"; }


            FolderBrowserDialog folderBrowserDlg = new FolderBrowserDialog();
            
            if (folderBrowserDlg.ShowDialog() == DialogResult.OK)
            {
                txtFolder.Text = folderBrowserDlg.SelectedPath.ToString();
                txtFolder.Tag = txtFolder.Text;
                if (txtFolder.Text.Trim().Substring(txtFolder.Text.Length - 1, 1) != "\\")
                { txtFolder.Text = txtFolder.Text + "\\"; }

                txtFolder.Text = txtFolder.Text + f;
            }

            // The dialog is disposed whether or not a folder was picked.
            folderBrowserDlg.Dispose();
        }

        
        /// <summary>
        /// Each tick flips lbCaption between shown and hidden, so the caption blinks at the timer's
        /// interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (lbCaption.Visible)
            { lbCaption.Visible = false; }
            else
            { lbCaption.Visible = true; }
         

            Application.DoEvents(); 
        }

        /// <summary>
        /// The group 3 controls and lBox3 only take input while per-column formatting is on, and
        /// are all disabled again when it is turned off.
        /// </summary>
        private void chkBoxEachColumn_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBoxEachColumn.Checked)
            {
                lBox3.Enabled = true;
                txtwidth.Enabled  = true;
                txtformat.Enabled = true;
                chk_gp3.Enabled = true;
                rdg3_all.Enabled = true;
                rdg3_tab.Enabled = true;
                rdg3_null.Enabled = true;
                txtSymbol_g3.Enabled = true;
              

            }
            else
            {
                lBox3.Enabled = false;
                txtwidth.Enabled = false;
                txtformat.Enabled = false;
               chk_gp3.Enabled = false;
               rdg3_all.Enabled = false;
               rdg3_tab.Enabled = false;
               rdg3_null.Enabled = false;
                 txtSymbol_g3.Enabled = false;
            }
        }

        /// <summary>
        /// In per-column mode, panel5 is cleared and refilled with one label and one width box per
        /// lBox2 item, placed 45 pixels apart. Labels go on the row at top 5 and boxes on the row
        /// at top 22. Each box is named "txt" plus its index, starts at "0" and uses KeyPress_ to
        /// filter typing. colLen is then called with the selected scan-time type index. With
        /// per-column mode off, the panel is just emptied.
        /// </summary>
        private void SetTxtlen()
        {
            if (chkBoxEachColumn.Checked)
            {
                int count = 0;
                if (lBox2.Items.Count > 0)
                {
                    count = lBox2.Items.Count;
                }

                int txtcount = int.Parse(count.ToString());

                int left = 10;
                int top = 22;
                int lleft = 10;
                int ltop = 5;
                // Clearing first means each call starts from an empty panel, so repeated calls do
                // not stack old labels and boxes on top of the new ones.
                panel5.Controls.Clear();

                for (int i = 0; i < txtcount; i++)
                {
                    Label newlabel = new Label();
                    TextBox tb = new TextBox();

                    newlabel.Text = lBox2.Items[i].ToString();
                    newlabel.Location = new System.Drawing.Point(lleft, ltop);
                    newlabel.Size = new System.Drawing.Size(20, 16);
                    panel5.Controls.Add(newlabel);
                    panel5.Show();
                    lleft = lleft + 45;

                    tb.Text = "0";
                    tb.Location = new System.Drawing.Point(left, top);
                    tb.Size = new System.Drawing.Size(35, 22);

                    tb.Name = "txt" + i;
                    tb.KeyPress += new KeyPressEventHandler(KeyPress_);
                    panel5.Controls.Add(tb);
                    panel5.Show();
                    left = left + 45;
                }

                colLen(cbbScantimeType.SelectedIndex);
            }
            else
            {
                panel5.Controls.Clear();
            }
        }

        /// <summary>
        /// Lets control keys such as Backspace, digits and '.' through and marks every other key as
        /// handled, so it never reaches the box.
        /// </summary>
        private void KeyPress_(Object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clicking the label toggles the checkbox, which in turn raises
        /// chkBoxEachColumn_CheckedChanged.
        /// </summary>
        private void lbFixColumn_Click(object sender, EventArgs e)
        {
            chkBoxEachColumn.Checked = !chkBoxEachColumn.Checked;
        }
        
        /// <summary>
        /// Calls txtSymbol_TextChanged with the same arguments, then places the selection at the
        /// start of txtSymbol_g1.
        /// </summary>
        private void txtSymbol_Enter(object sender, EventArgs e)
        {
            txtSymbol_TextChanged(sender, e);

            txtSymbol_g1.SelectionStart = 0;
            txtSymbol_g1.SelectionLength = txtSymbol.Text.Length;
        }

        /// <summary>
        /// The key code is cast straight to a char; for the top-row digit keys the key value equals
        /// the character code of '0' to '9', so those keys count as numbers.
        /// </summary>
        private void txtColLen12_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = (!char.IsNumber((char)e.KeyValue));
        }

        /// <summary>
        /// Selects the whole text of whichever box raised the event, so typing replaces the old
        /// value.
        /// </summary>
        private void txtColLen12_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectionStart = 0;
            ((TextBox)sender).SelectionLength = ((TextBox)sender).Text.Length;
        }

        /// <summary>
        /// Accepts only digits and Backspace (character 8); unlike KeyPress_, a decimal point is
        /// rejected.
        /// </summary>
        private void txtColLen01_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = (!char.IsNumber(e.KeyChar) && !(e.KeyChar == (Char)8));
        }

        /// <summary>
        /// When raw data is switched on and lBox2 has more than two items, each item whose last
        /// character is a digit greater than 1 is copied to lBox1 and then removed from both lBox2
        /// and lBox3 at the same index, so the two lists must stay in step. When raw data is
        /// switched off, ExportColumn is called with the selected scan-time type index.
        /// </summary>
        private void cbRawData_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRawData.Checked)
            {
                int lBox2Count = lBox2.Items.Count;

                if (lBox2Count > 2)
                {
                    // s grows by one each time a match is found and the match goes into the
                    // second-to-last slot, so the last slot is always empty. For example, matches
                    // "a2" and "b3" give { "a2", "b3", null }, and the removal loop stops one
                    // short of the end to skip that empty slot.
                    string[] s = new string[1];
                    string l = "";
                    string lastchar = "";
                    int num = 0;

                    for (int i = 0; i < lBox2Count; i++)
                    {
                        l = lBox2.Items[i].ToString().Trim();

                        if (l.Length > 0)
                        {
                            lastchar = l.Substring(l.Length - 1, 1);
                            if (int.TryParse(lastchar, out num))
                            {
                                if (num > 1)
                                {
                                    Array.Resize(ref s, s.Length + 1);
                                    s[s.Length - 2] = l;

                                    lBox1.Items.Add(lBox2.Items[i]);
                                    Application.DoEvents();
                                }
                            }
                        }
                    }

                    // Removal happens in a second pass after collection, so the indices used while
                    // scanning lBox2 above are not shifted by items being removed mid-scan.
                    for (int i = 0; i < s.Length - 1; i++)
                    {
                        l = s[i];
                        if (l.Length > 0)
                        {
                            for (int j = 0; j < lBox2.Items.Count; j++)
                            {
                                if (lBox2.Items[j].ToString() == l)
                                {
                                    lBox2.Items.RemoveAt(j);
                                    lBox3.Items.RemoveAt(j);
                                    Application.DoEvents();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                ExportColumn(cbbScantimeType.SelectedIndex);
            }
        }

        /// <summary>
        /// Selects the whole text on entry so a new value replaces the old one.
        /// </summary>
        private void txtFrontSpace_Enter(object sender, EventArgs e)
        {
            txtFrontSpace.SelectionStart = 0;
            txtFrontSpace.SelectionLength = txtFrontSpace.Text.Length;
        }
    }
}
