/*
 * Exports time-scan and leave records for the date range on the form into text files. Each handler
 * turns dtFrom and dtTo into strings, builds a SQL string from them and from the shared ut
 * settings (repScanTimeType, repLevelCode, Language), loads it through ut.getTable and writes the
 * rows to a file chosen in a SaveFileDialog. btnpayroll_Click checks the inputs, then calls
 * ExportTextpayroll, which binds the result to gv and writes the grid cells out. btnl_Click does
 * the same for leave records in one method. btnTOA_Click skips the grid and writes one fixed-width
 * line per scan straight from the DataTable.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml.XPath;

using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Data.OleDb;
namespace TorveLix
{
    public partial class FrmExport : Form
    {
        #region Code Genelator
        private void txtFrontSpace_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key other than a numeric character or backspace (char code 8) is marked handled,
            // so typing puts only digits into the box and backspace can still delete them.
            e.Handled = !char.IsNumber(e.KeyChar) && e.KeyChar != (char)8;
        }
        #endregion
        //% Export   =====================================================================================
        private void btnpayroll_Click(object sender, EventArgs e)
        {
            try
            {
                //--Test date Format
                this.btnExport.Enabled = false;
                // Formatting DateTime.MinValue with the pattern typed in txtDateFormat checks that
                // pattern without needing real data. An invalid custom format makes ToString throw
                // FormatException, and the catch below turns that into the invalid date format
                // message.
                DateTime TestDate = DateTime.MinValue;
                String strTestDateFormat;
                strTestDateFormat = this.dtFrom.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                strTestDateFormat = TestDate.ToString(this.txtDateFormat.Text, System.Globalization.CultureInfo.InvariantCulture);
                if (cbbLevel.Visible)
                {
                    // This sits inside the same try, so any exception while reading the level
                    // combo also ends in the date-format message and returns.
                    ut.repLevelCode = cbbLevel.SelectedValue.ToString();
                }
            }
            catch (Exception)
            {
                ut.showMsg2(ut.Language == "th" ? "รูปแบบวันที่ไม่ถูกต้อง..." : "Invalid date format...", "");
                this.txtDateFormat.Focus();
                return;
            }
            // The Value of each picker includes its time part, so the comparison is of full
            // timestamps, not just calendar days.
            if (this.dtFrom.Value > this.dtTo.Value)
            {
                ut.showMsg2(ut.Language == "th" ? "วันที่เริ่มต้น ต้อง ไม่มากกว่าวันที่สิ้นสุด" : "Begin date have to less than or equal to end date...", "");
                this.dtTo.Focus();

            }
            else if (txtFolder.Text.Length > 0 && txtFolder.Text.Contains("."))
            {
                // The caption's original position is saved so it can be restored after the export.
                // Meanwhile it is moved below lbPercent and recoloured as a wait notice.
                int oTop = lbCaption.Top, oLeft = lbCaption.Left;
                lbCaption.Top = lbPercent.Top + lbPercent.Height;
                lbCaption.Left = 10;
                lbCaption.BackColor = Color.FromArgb(255, 192, 255, 255);
                lbCaption.Text = ut.Language == "th" ? "โปรดรอสักครู่... กำลังดึงข้อมูลจากระบบ" : "Wait for a while please...";
                // DoEvents lets the form repaint the wait message before the query blocks the UI
                // thread.
                System.Windows.Forms.Application.DoEvents();
                btnExport.Visible = false;
                btxExit.Visible = false;
           
                String tmp = this.txtFolder.Text.Substring(txtFolder.Text.Length - 3).ToLower();
           
                    // This call sits outside the try above. If it throws, the exception leaves
                    // this handler and the restoring lines below never run, so the buttons stay
                    // hidden.
                    ExportTextpayroll();
                btnExport.Visible = true;
                btxExit.Visible = true;
                lbCaption.Text = ut.Language == "th" ? "ส่งออกข้อมูลที่การบันทึกเวลา" : "Export User Log Time";
                lbCaption.Top = oTop;
                lbCaption.Left = oLeft;
                lbCaption.BackColor = Color.Transparent;
                gv.Visible = true;
            }
            else
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกรูปแบบข้อมูล" : "Choose file export format...,please", "");
                this.btxExit.Focus();
            }
        }
        private void ExportTextpayroll()
        {
            try
            {

                // The dates are stored on ut in yyyy-MM-dd with the invariant culture, so the SQL
                // literal does not depend on the user's regional settings.
                ut.dateFrom = this.dtFrom.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                ut.dateTo = this.dtTo.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                String strFileName = this.txtFolder.Text;

                             //$part Show Export Data==============================================================start
                sql = @"SELECT convert(varchar(10),row_number() over (order by  t.enrollnumber)) as NO,
              machineno as Mchn,  
	          t.enrollnumber as EnNo,
             s.studentname as NAME,
	         t.verifymode as Mode,  
             (select Levelname from [Level] l  where l.levelcode = s.levelcode) as Department ,       
              convert(nvarchar,convert(datetime,datetimescan),111) + ' ' +  convert(nvarchar,convert(datetime,datetimescan),108)    as   Datetimescan
              FROM Transcantime t left outer join  student s on t.enrollnumber = s.enrollnumber " +
              " where t.datetimescan BETWEEN '" + ut.dateFrom + " 00:00:00' AND '" + ut.dateTo + " 23:59:59'";
             

                // repScanTimeType 2 filters by level code and 3 filters by student code, both
                // taken from repLevelCode. The value "0" means no filter. Single quotes are
                // doubled so the value stays inside its N'...' literal.
                if (ut.repScanTimeType == 2)
                {
                    if (ut.repLevelCode != "0")
                    {
                        sql += " and s.levelcode = N'" + (ut.repLevelCode ?? "").Replace("'", "''") + "'";
                    }
                    // Dashes are stripped before the numeric sort, so a code such as 61-0012 sorts
                    // as 610012 rather than as text.
                    sql += " order by  convert(bigint,replace(s.studentcode,'-','')), t.datetimescan";
                }
                else if (ut.repScanTimeType == 3)
                {
                    if (ut.repLevelCode != "0")
                    {
                        sql += " and s.studentcode=N'" + (ut.repLevelCode ?? "").Replace("'", "''") + "'";
                    }
                    sql += " order by  convert(bigint,replace(s.studentcode,'-','')), t.datetimescan";
                }
                else
                {
                    sql += " order by  convert(bigint,replace(s.studentcode,'-','')), t.datetimescan";
                }
                Dt = ut.getTable(sql, 3000, false, false);
                gv.DataSource = Dt;

                // Column setup runs only when a table came back. Each Tag holds a "Thai:English"
                // caption pair for the column.
                if (Dt != null)
                {
                    gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv.Columns["NO"].HeaderText = ut.Language == "th" ? "ลำดับ" : "NO";
                    gv.Columns["NO"].Tag = "ลำดับ:NO";
                    gv.Columns["NO"].Width = 55;
                    gv.Columns["NO"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gv.Columns["Mchn"].HeaderText = ut.Language == "th" ? "รหัสเครื่อง" : "Mchn";
                    gv.Columns["Mchn"].Tag = "รหัสเครื่อง:Mchn";
                    gv.Columns["Mchn"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gv.Columns["EnNo"].HeaderText = ut.Language == "th" ? "รหัสพนักงาน " : "EnNo";
                    gv.Columns["EnNo"].Tag = "รหัสพนักงาน:EnNo";
                    gv.Columns["EnNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gv.Columns["NAME"].HeaderText = ut.Language == "th" ? "ชื่อพนักงาน" : "NAME";
                    gv.Columns["NAME"].Tag = "ชื่อพนักงาน:NAME";
                    gv.Columns["NAME"].HeaderText = ut.Language == "th" ? "วันที่" : "Date";

                    gv.Columns["Mode"].Tag = "Mode:Mode";
                    gv.Columns["Mode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv.Columns["Mode"].HeaderText = ut.Language == "th" ? "Mode" : "Mode ";

                    gv.Columns["Department"].Tag = "แผนก:Department";
                    gv.Columns["Department"].Width = 150;
                    gv.Columns["Department"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
         

                    gv.Columns["Datetimescan"].HeaderText = ut.Language == "th" ? "เวลา" : "Datetimescan";
                    gv.Columns["Datetimescan"].Tag = "เวลา:Datetimescan";
                    gv.Columns["Datetimescan"].Width = 200;
                    gv.Columns["Datetimescan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                //$part Show Export Data==============================================================end

                 SaveFileDialog oSaveFileDialog = new SaveFileDialog();
                 // OverwritePrompt makes the dialog confirm before an existing file is replaced.
                 // File.Create then truncates it.
                 oSaveFileDialog.Filter = "WAP Files (*.txt)|*.txt";
                oSaveFileDialog.OverwritePrompt = true;
                if (oSaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    StreamWriter objWriter = new StreamWriter(File.Create(oSaveFileDialog.FileName));
                    // The header row is written by hand and does not come from the grid's column
                    // names.
                    objWriter.Write( "No" + "\t" + "Mchn" + "\t" + "EnNo" + "\t" + "Name " + "\t  Mode" + "\t        department" + "\t   DateTime" + "\r\n");
                    // Each grid row becomes one line, with every cell followed by a tab, so each
                    // line ends with a trailing tab. Cells are read through Value.ToString().
                    for (int i = 0; i < gv.Rows.Count; i++)
                    {
                        for (int j = 0; j < gv.Columns.Count; j++)
                        {
                            objWriter.Write(gv.Rows[i].Cells[j].Value.ToString() + "\t");
                        }
                        objWriter.WriteLine("");
                    }
                    objWriter.Close();
                    // The saved file is opened with the program the shell associates with .txt
                    // files.
                    System.Diagnostics.Process.Start(oSaveFileDialog.FileName);
                    objWriter.Close();
                    objWriter.Dispose();
                }
            }
            catch (Exception)
            {
                // Exceptions are rethrown unchanged, so they reach the caller, btnpayroll_Click.
                throw;
            }
        }

        /// <summary>
        /// The method has an empty body.
        /// </summary>
        private void payrollTranLeave()
        {
          
        }
    

        /// <summary>
        /// This handler covers leave records: it queries, binds, configures columns and writes the
        /// file in one method rather than splitting the work like the payroll export.
        /// </summary>
        private void btnl_Click(object sender, EventArgs e)
        {
            try
            {

            this.btnExport.Enabled = false;
            // As in ExportTextpayroll, the range is stored on ut in invariant yyyy-MM-dd. Here
            // there is no time suffix, because leavedate is compared as a date.
            ut.dateFrom = this.dtFrom.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            ut.dateTo = this.dtTo.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            String strFileName = this.txtFolder.Text;
           


            //$part Show Export Data==============================================================start
            sql = @"SELECT t.studentcode
                      ,leavedate
                      ,leavecode
                      ,starttime
                      ,endtime
                      ,reason
	                  ,(select levelname from Level y where y.levelcode = s.levelcode) as des
                    FROM TranLeave t join Student s " +
                      " on t.studentcode = s.studentcode  " +
                      " where leavedate BETWEEN '" + ut.dateFrom + "' AND '" + ut.dateTo + "'";

            // The filter scheme is the same as for scans. Type 2 matches s.levelcode, type 3
            // matches t.studentcode, and "0" adds no filter.
            if (ut.repScanTimeType == 2)
            {
                if (ut.repLevelCode != "0")
                {
                    sql += " and s.levelcode = N'" + (ut.repLevelCode ?? "").Replace("'", "''") + "'";
                }

                sql += " order by leavedate";
            }
            else if (ut.repScanTimeType == 3)
            {
                if (ut.repLevelCode != "0")
                {
                    sql += " and t.studentcode=N'" + (ut.repLevelCode ?? "").Replace("'", "''") + "'";
                }
                sql += "order by leavedate";
            }
            else
            {
                sql += " order by leavedate";
            }
            // This local Dt hides the form-level Dt used by the other handlers, so the leave table
            // does not replace it.
            DataTable Dt;
            Dt = ut.getTable(sql, 3000, false, false);
            gv.DataSource = Dt;

            // A null table skips both the grid setup and the file writing and shows the no-data
            // message instead.
            if (Dt != null)
            {
                gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gv.Columns["studentcode"].HeaderText = ut.Language == "th" ? "studentcode" : "studentcode";
                gv.Columns["studentcode"].Tag = "studentcode:studentcode";
                gv.Columns["studentcode"].Width = 55;
                gv.Columns["studentcode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gv.Columns["leavedate"].HeaderText = ut.Language == "th" ? "leavedate" : "leavedate";
                gv.Columns["leavedate"].Tag = "leavedate:leavedate";
                gv.Columns["leavedate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gv.Columns["leavecode"].HeaderText = ut.Language == "th" ? "leavecode" : "leavecode";
                gv.Columns["leavecode"].Tag = "leavecode:leavecode";
                gv.Columns["leavecode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gv.Columns["starttime"].HeaderText = ut.Language == "th" ? "ชื่อพนักงาน" : "NAME";
                gv.Columns["starttime"].Tag = "ชื่อพนักงาน:NAME";
                gv.Columns["starttime"].HeaderText = ut.Language == "th" ? "วันที่" : "Date";

                gv.Columns["endtime"].Tag = "Mode:Mode";
                gv.Columns["endtime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gv.Columns["endtime"].HeaderText = ut.Language == "th" ? "Mode" : "Mode ";

                gv.Columns["reason"].Tag = "แผนก:Department";
                gv.Columns["reason"].Width = 150;
                gv.Columns["reason"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // The save and write steps run only inside the non-null branch.
                SaveFileDialog oSaveFileDialog = new SaveFileDialog();
                oSaveFileDialog.Filter = "WAP Files (*.txt)|*.txt";
                oSaveFileDialog.OverwritePrompt = true;
                if (oSaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    StreamWriter objWriter = new StreamWriter(File.Create(oSaveFileDialog.FileName));
                    objWriter.Write("studentcode" + "\t" + "leavedate" + "\t" + "leavecode" + "\t" + "starttime " + "\t" + "endtime" + "\t" + "reason" + "\t" + "แผนก" + "\r\n");
                    for (int i = 0; i < gv.Rows.Count; i++)
                    {
                        for (int j = 0; j < gv.Columns.Count; j++)
                        {
                            // Each cell is followed by four spaces and a tab. Every line ends with
                            // that separator, and the next row starts on a new line.
                            objWriter.Write(gv.Rows[i].Cells[j].Value.ToString() + "    \t");
                        }
                        objWriter.WriteLine("");
                    }
                    objWriter.Close();
                    System.Diagnostics.Process.Start(oSaveFileDialog.FileName);
                    objWriter.Close();
                    objWriter.Dispose();
                }
            }
            //$part Show Export Data==============================================================end
            else
            {
                ut.showMsg2(ut.Language == "th" ? "ไม่มีข้อมูล......" : "NO Data.....", "");

                return;

            }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// This export does not touch gv. It reads scans joined with Machine and writes fixed-width
        /// lines directly from the DataTable.
        /// </summary>
        private void btnTOA_Click(object sender, EventArgs e)
        {
            try
            {
                Dt = new DataTable();
                string str;
                // machineno is reused to hold the path chosen in the save dialog, not a machine
                // number.
                string machineno = "";
                string strsqlin;
                String strFileName = this.txtFolder.Text;
                String strline;
                string constr = "";
                strsqlin = "";
                sql = " select*";
                sql += "from [dbo].[Transcantime] INNER JOIN [dbo].[Machine] ";
                // The range covers the whole From day through the end of the To day. Rows come
                // ordered by Transcantime.id, so lines follow insertion order.
                sql += "ON [dbo].[Transcantime].machineno = [dbo].[Machine].machineno where(datetimescan between '" + string.Format("{0:yyyy-MM-dd 00:00:00}", dtFrom.Value) + "' and '" + string.Format("{0:yyyy-MM-dd 23:59:59}", dtTo.Value) + "')order by Transcantime.id";

                    Dt = ut.getTable(sql, 3000, false, false);
                machineno = "";

                SaveFileDialog oLocationPath = new SaveFileDialog();
                oLocationPath.Title = "Save";
                oLocationPath.Filter = "Text files (*.txt)|*.txt";
                if (oLocationPath.ShowDialog() == DialogResult.OK)
                {
                    machineno = oLocationPath.FileName;

                }
                else
                {
                    // Cancelling the dialog returns before any file is written.
                    return;
                }

                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    DateTime dt = Convert.ToDateTime(Dt.Rows[i]["datetimescan"]);

                    // When the values come back as numbers, enrollnumber 123 becomes 0000123 and
                    // machine 5 becomes 0005. The line is then 0000123, four spaces, the date as
                    // yyyyMMdd, a space, the time as HHmm (seconds are dropped), a space and 0005.
                    str = string.Format("{0:0000000}",(Dt.Rows[i]["enrollnumber"])) + "    " + string.Format("{0:yyyyMMdd}", dt) + " " + string.Format("{0:HHmm}", dt) + " " + string.Format("{0:0000}",Dt.Rows[i]["machineno"]);
                        // The append flag is false only for the first row, so that row replaces
                        // any existing file content and later rows are added after it. The file is
                        // opened and closed once per row. With zero rows, no file is created or
                        // changed.
                        using (StreamWriter outputFile = new StreamWriter(machineno, i > 0))
                        {
                        outputFile.WriteLine(str);
                    }
                    }

                // Notepad opens the written file only when the view checkbox is ticked.
                if (chkBoxView.Checked)
                {
                    System.Diagnostics.Process.Start("notepad", machineno);
                }

            }
            catch (Exception Error)
            {
                // Any exception from the query, the row conversion or the file is reported as its
                // message in a message box.
                MessageBox.Show(Error.Message);
            }

        }

    }
}
