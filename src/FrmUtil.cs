/*
 * Shows a utility screen with three actions. The first lists active employees who have an IN scan
 * today and can print that list. The second shows a filter panel for raw scan records by date
 * range, department and employee, and can export the results to a text file. The third toggles the
 * automatic-download flag on the shared Util object. The Load handler must run first: it fills
 * both combo boxes and stores the base window title in Tag, which each action uses to rebuild the
 * title. The sql field is rebuilt by every query method, and dtTranScan links the OK button to the
 * export button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using CrystalDecisions.CrystalReports.Engine;
using System.IO;
using System.Diagnostics;

namespace TorveLix
{
    public partial class FrmUtil : Form
    {
        /// <summary>
        /// Shared helper passed in by the caller; this form uses it for language, queries,
        /// messages, the report dates, the company name and autoDnFlg.
        /// </summary>
        Util ut;

        /// <summary>
        /// Last result of the OK query; btnExport writes out this table, so it stays null until OK
        /// has run a query.
        /// </summary>
        DataTable dtTranScan;
        /// <summary>
        /// Today's IN-scan list loaded by btn1 and bound to the grid.
        /// </summary>
        DataTable dtInPerson;

        /// <summary>
        /// Scratch query text; every method that uses it assigns it from scratch first.
        /// </summary>
        string sql;

        /// <summary>
        /// The Util instance is kept, not copied, so flag changes made here are seen by anything
        /// else that holds the same object.
        /// </summary>
        public FrmUtil(Util u)
        {
            InitializeComponent();
            ut = u;
        }
        private void FrmUtil_Load(object sender, EventArgs e)
        {
            pnDate.Visible = false;
            btnExport.Visible = false;
            btnPrint.Visible = false;
            gv.Visible = false;

            // The btn3 label is assigned below this call, so that label is the one that stays on
            // screen.
            ut.changeLange(this);

            // The label offers the opposite of the current state: when auto download is off it
            // offers to switch it on, and when on it offers to stop it.
            if (ut.autoDnFlg == false)
            {
                btn3.Text = ut.Language == "th" ? "ให้ดึงบันทึกเวลาอัตโนมัติ (ตั้งชั่วคราว)" : "Switch to Auto D/L (Temporary)";
            }
            else
            {
                btn3.Text = ut.Language == "th" ? "หยุดดึงบันทึกเวลาอัตโนมัติ (ตั้งชั่วคราว)" : "Stop Auto D/L (Temporary)";
            }
            //-------------------กำหนดการแสดงตัวเลข ไม่ว่าของที่ไหน
            Thread.CurrentThread.CurrentCulture = ut.setCultureInfo();
            Thread.CurrentThread.CurrentUICulture = ut.setCultureInfo();
            // A custom format overrides the designer's Short format, so both pickers show
            // day-month-year whatever the thread culture is.
            dtFrom.Format = DateTimePickerFormat.Custom;
            dtFrom.CustomFormat = "dd-MM-yyyy";
            dtTo.Format = DateTimePickerFormat.Custom;
            dtTo.CustomFormat = "dd-MM-yyyy";

            // Department list; a row with code "0" meaning all departments is inserted at index 0,
            // and later code treats SelectedIndex 0 as no department filter.
            DataTable dtlevel = ut.getTable("select levelcode,levelname from level order by levelcode", 3000, false, false);
            if (dtlevel != null)
            {
                DataRow drl = dtlevel.NewRow();
                drl[0] = "0";
                drl[1] = ut.Language == "th" ? "ทุกแผนก" : "All Department";
                dtlevel.Rows.InsertAt(drl, 0);
                // Marks the inserted row as unchanged so the bound table carries no pending edits.
                dtlevel.AcceptChanges();
                // ValueMember and DisplayMember are set before DataSource, so SelectedValue
                // returns the levelcode column as soon as the table is bound.
                cbbLevel.BeginUpdate();
                cbbLevel.ValueMember = "levelcode";
                cbbLevel.DisplayMember = "levelname";
                cbbLevel.EndUpdate();
                cbbLevel.DataSource = dtlevel;
                cbbLevel.SelectedIndex = 0;
            }
            // An empty argument adds no where clause, so the employee box starts with every
            // employee.
            getEmpToCbb("");
            // Saves the base caption; btn1, btn2 and btn3 build the title from Tag, so they need
            // Load to have run.
            this.Tag = this.Text;
        }
        //---------------------------------------------------------------
        void getEmpToCbb(string xDept = "")
        {
            //-------กรอบรายชื่อพนักงาน
            sql = "select studentcode as levelcode,isnull(studentcode,'') + ' ' +isnull(studentname,'') as levelname from student";
            // Both "" and "0" (the all-departments row) skip the filter. For example, "A1" adds
            // where levelcode=N'A1'; any single quote is doubled so it stays inside the literal.
            // Employee columns are aliased as levelcode and levelname so the same member names
            // work as for the department box.
            if (xDept.Length > 0 && xDept != "0")
            {
                sql += " where levelcode=N'" + xDept.Replace("'", "''") + "'";
            }
            sql += " order by enrollnumber";
            DataTable dtemp = ut.getTable(sql, 3000, false, false);
            if (dtemp != null)
            {
                // Index 0 becomes an "all employees" row with value "0", which btnOk treats as no
                // employee filter.
                DataRow dre = dtemp.NewRow();
                dre[0] = "0";
                dre[1] = ut.Language == "th" ? "ทุกคนตามแผนกที่เลือก" : "All Employee in the selected Department";
                dtemp.Rows.InsertAt(dre, 0);
                dtemp.AcceptChanges();
                cbbEmployee.BeginUpdate();
                cbbEmployee.ValueMember = "levelcode";
                cbbEmployee.DisplayMember = "levelname";
                cbbEmployee.EndUpdate();
                cbbEmployee.DataSource = dtemp;
                cbbEmployee.SelectedIndex = 0;
            }
            //--------------
        }
        //---------------------------------------------------------------
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //---------------------------------------------------------------
        private void btn3_Click(object sender, EventArgs e)
        {
            // Resets the view to the base title with nothing shown, then flips the flag and
            // relabels the button to offer the reverse action.
            this.Text = this.Tag.ToString();
            pnDate.Visible = false;
            gv.Visible = false;
            btnExport.Visible = false;
            btnPrint.Visible = false;

            if (ut.autoDnFlg == true)
            {
                ut.autoDnFlg = false;
                btn3.Text = ut.Language == "th" ? "ให้ดึงบันทึกเวลาอัตโนมัติ(ตั้งชั่วคราว)" : "Switch to Auto D/L (Temporary)";
            }
            else
            {
                ut.autoDnFlg = true;
                btn3.Text = ut.Language == "th" ? "หยุดดึงบันทึกเวลาอัตโนมัติ(ตั้งชั่วคราว)" : "Stop Auto D/L (Temporary)";
            }
        }
        //---------------------------------------------------------------
        private void btn2_Click(object sender, EventArgs e)
        {
            // Only reveals the filter panel; no query runs until OK. The grid is placed below the
            // panel at top 174.
            this.Text = this.Tag.ToString() + "  [ " + btn2.Text + " ]";
            btnExport.Visible = false;
            btnPrint.Visible = false;
            pnDate.Visible = true;
            gv.Visible = false;

            gv.Height = 506;
            gv.Top = 174;
            dtFrom.Focus();
        }
        //---------------------------------------------------------------
        private void FrmUtil_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so the form sees keys first: Escape (27) closes it and Enter (13)
            // is turned into Tab to move focus to the next control.
            if (e.KeyChar == 27)
            {
                this.Close();
            }
            if (e.KeyChar == 13)
            {
                System.Windows.Forms.SendKeys.Send("{Tab}");
            }
        }
        //---------------------------------------------------------------
        private void btnOk_Click(object sender, EventArgs e)
        {
            btnExport.Visible = false;

            // Both dates are stored on Util before the range check, so a rejected range is still
            // recorded there.
            ut.dateFrom = dtFrom.Value.ToString("yyyy-MM-dd");
            ut.dateTo = dtTo.Value.ToString("yyyy-MM-dd");
            // For example, if From is after To, a message is shown, focus moves to the To picker
            // and no query runs.
            if (dtFrom.Value > dtTo.Value)
            {
                ut.showMsg2(ut.Language == "th" ? "วันที่เริ่มต้น ต้อง ไม่มากกว่าวันที่สิ้นสุด" : "The begin date is less than or equal to the end date", "");
                dtTo.Focus();
                return;
            }
            sql = "";
            // row_number uses the same ordering as the final order by, so item numbers run 1, 2, 3
            // down the grid.
            sql += "select row_number() over (order by b.levelcode,a.enrollnumber,a.datetimescan) as item,isnull(b.levelcode,'') as levelcode,a.enrollnumber,";
            sql += "a.machineno,a.verifymodestr as scantype,a.datetimescan,isnull(b.studentname,'') as studentname";
            sql += " from Transcantime a";
            sql += " left outer join student b on a.enrollnumber=b.enrollnumber";
            // Scan times are compared as text: the first ten characters are matched against
            // yyyy-MM-dd strings, and between includes both end days. InvariantCulture keeps the
            // year and digits unaffected by the thread culture set in Load.
            sql += " where substring(datetimescan,1,10) between '" + dtFrom.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' and '" + dtTo.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "'";
            // Index 0 is the inserted "all" row in each combo box, so only other selections add a
            // condition.
            if (cbbLevel.SelectedIndex != 0)
            {
                sql += " and b.levelcode=N'" + cbbLevel.SelectedValue.ToString().Replace("'", "''") + "'";
            }
            if (cbbEmployee.SelectedIndex != 0)
            {
                sql += " and a.enrollnumber=N'" + cbbEmployee.SelectedValue.ToString().Replace("'", "''") + "'";
            }
            sql += " order by b.levelcode,a.enrollnumber,a.datetimescan";

            // Unbinds the previous table first; if the new query returns no rows the grid is left
            // with no source and the export button stays hidden.
            gv.DataSource = null;
            dtTranScan = ut.getTable(sql, 3000, false, false);
            if (dtTranScan != null)
            {
                if (dtTranScan.Rows.Count > 0)
                {
                    gv.DataSource = dtTranScan;
                    gv.Visible = true;
                    gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    // Tag keeps both the Thai and English header texts, joined by a colon.
                    gv.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                    gv.Columns["item"].Tag = "ลำดับ:Item";
                    gv.Columns["item"].Width = 55;
                    gv.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gv.Columns["levelcode"].HeaderText = ut.Language == "th" ? "แผนก" : "Department";
                    gv.Columns["levelcode"].Tag = "แผนก:Department";
                    gv.Columns["levelcode"].Width = 80;

                    gv.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "เลขที่พนง." : "Enroll#";
                    gv.Columns["enrollnumber"].Tag = "เลขที่พนง.:Enroll#";
                    gv.Columns["enrollnumber"].Width = 70;
                    gv.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gv.Columns["machineno"].HeaderText = ut.Language == "th" ? "เลขที่เครื่อง" : "Machine#";
                    gv.Columns["machineno"].Tag = "เลขที่เครื่อง:Machine#";
                    gv.Columns["machineno"].Width = 70;
                    gv.Columns["machineno"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gv.Columns["scantype"].HeaderText = ut.Language == "th" ? "ประเภท" : "Type";
                    gv.Columns["scantype"].Tag = "ประเภท:Type";
                    gv.Columns["scantype"].Width = 70;
                    gv.Columns["scantype"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gv.Columns["datetimescan"].HeaderText = ut.Language == "th" ? "วัน-เวลา" : "Date-Tiem";
                    gv.Columns["datetimescan"].Tag = "วัน-เวลา:Date-Time";
                    gv.Columns["datetimescan"].Width = 120;
                    gv.Columns["datetimescan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gv.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อพนง." : "Emp.Name";
                    gv.Columns["studentname"].Tag = "ชื่อพนง.:Emp.Name";
                    gv.Columns["studentname"].Width = 20;
                    gv.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    // Export is offered only after a non-empty result, which is what
                    // btnExport_Click reads.
                    btnExport.Visible = true;
                }
            }
        }
        //---------------------------------------------------------------
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Employee is reset first; resetting the department then fires
            // cbbLevel_SelectedIndexChanged whenever the index actually changes, which reloads all
            // employees and selects the "all" row again.
            if (cbbEmployee.Items.Count > 0)
            {
                cbbEmployee.SelectedIndex = 0;
            }
            if (cbbLevel.Items.Count > 0)
            {
                cbbLevel.SelectedIndex = 0;
            }
        }
        //---------------------------------------------------------------
        private void cbbLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting the all-departments row passes "0", which getEmpToCbb treats as no filter;
            // the employee box then goes back to its "all" row.
            getEmpToCbb(cbbLevel.SelectedValue.ToString());
            cbbEmployee.SelectedIndex = 0;
        }
        //---------------------------------------------------------------
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Writes a header row in the current language, then one comma-joined line per row in
            // column order, as UTF-8, overwriting any existing file.
            if (dtTranScan.Rows.Count > 0)
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = @"(*.txt) | *.txt";

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string fil = saveFileDialog1.FileName.ToString();
                    if (fil.Length > 0)
                    {
                        StreamWriter SW;
                        SW = new StreamWriter(fil, false, System.Text.Encoding.UTF8);
                        if (ut.Language == "th")
                        {
                            SW.WriteLine("ลำดับ,แผนก,เลขที่พนง.,เลขที่เครื่อง,แบบ,วัน-เวลา,ชื่อพนง.");
                        }
                        else
                        {
                            SW.WriteLine("item,Department,enroll#,Machine#,Type,Date Time,Emp.Name");
                        }

                        foreach (DataRow r in dtTranScan.Rows)
                        {
                            SW.WriteLine(r["item"].ToString() + "," + r["levelcode"].ToString() + "," + r["enrollnumber"].ToString() + "," + r["machineno"].ToString() + "," + r["scantype"].ToString() + "," + r["datetimescan"].ToString() + "," + r["studentname"].ToString());
                        }
                        // Closing flushes the writer before Notepad opens the file, so the file is
                        // complete when it is shown.
                        SW.Close();
                        SW.Dispose();

                        Process.Start("notepad", fil);
                    }
                }
            }
            else
            {
                // Nothing to export, so the button is hidden until another OK returns rows.
                btnExport.Visible = false;
            }
        }
        //---------------------------------------------------------------
        private void btn1_Click(object sender, EventArgs e)
        {
            // Lists active employees who have at least one scan with timetype IN today, ordered by
            // department code followed by name.
            this.Text = this.Tag.ToString() + "  [ " + btn1.Text + " ]";
            pnDate.Visible = false;
            btnExport.Visible = false;
            btnPrint.Visible = false;
            gv.Visible = false;

            sql = "select row_number() over (order by b.levelcode + a.studentname) as item,isnull(b.levelname, '') as department,";
            sql += "isnull(a.studentname, '') + ' ' + isnull(a.studentnamee, '') as studentname,";
            sql += "ISNULL(a.mobile, '') + ' ' + isnull(a.mobilerecvmsg, '') as mobile from student a";
            sql += " left join level b on a.levelcode = b.levelcode";
            sql += " where exists (select 1 from Transcantime c where a.enrollnumber = c.enrollnumber";
            // Convert style 111 gives yyyy/mm/dd; replacing the slashes with dashes gives
            // yyyy-mm-dd, which matches the first ten characters of datetimescan.
            sql += " and substring(c.datetimescan, 1, 10) = replace(convert(nvarchar, getdate(), 111), '/', '-')";
            sql += " and c.timetype = 'IN') and a.active = 1";
            sql += " order by b.levelcode + a.studentname";

            dtInPerson = null;
            dtInPerson = ut.getTable(sql, 3000, false, false);
            gv.DataSource = null;

            if (dtInPerson != null && dtInPerson.Rows.Count > 0)
            {
                btnPrint.Visible = true;
                // The filter panel is hidden here, so the grid moves to the top and fills the left
                // panel, leaving a 15-pixel margin.
                gv.Top = 7;
                gv.Height = splitContainer1.Panel1.Height - 15;
                gv.DataSource = dtInPerson;
                gv.Visible = true;
                gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gv.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                gv.Columns["item"].Tag = "ลำดับ:Item";
                gv.Columns["item"].Width = 55;
                gv.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gv.Columns["department"].HeaderText = ut.Language == "th" ? "แผนก" : "Department";
                gv.Columns["department"].Tag = "แผนก:Department";
                gv.Columns["department"].Width = 80;

                gv.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อพนง." : "Emp.Name";
                gv.Columns["studentname"].Tag = "ชื่อพนง.:Emp.Name";
                gv.Columns["studentname"].Width = 180;

                gv.Columns["mobile"].HeaderText = ut.Language == "th" ? "โทรศัพท์" : "Mobile";
                gv.Columns["mobile"].Tag = "โทรศัพท์:Mobile";
                gv.Columns["mobile"].Width = 80;
            }
            else
            {
                // Shown both when the query returns no rows and when it returns null.
                ut.showMsg2(ut.Language == "th" ? "ไม่มีข้อมูลการบันทึกเวลาเข้างาน ของพนักงานในวันนี้ " : "No anybody record his time for today working...", "");
            }
        }
        //---------------------------------------------------------------
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Runs the same selection as btn1, but names the columns rep01 to rep06 for the
            // report. The row number is converted to text, and rep05 and rep06 are fixed present
            // and absent labels in the current language.
            sql = "select convert(nvarchar,row_number() over (order by b.levelcode + a.studentname)) as rep01,isnull(b.levelname, '') as rep02,";
            sql += "isnull(a.studentname, '') + ' ' + isnull(a.studentnamee, '') as rep03,";
            sql += "ISNULL(a.mobile, '') + ' ' + isnull(a.mobilerecvmsg, '') as rep04,";
            if (ut.Language == "th")
            {
                sql += "'อยู่' as rep05, 'ไม่อยู่' as rep06";
            }
            else
            {
                sql += "'Present' as rep05, 'Absent' as rep06";
            }
            sql += " from student a";
            sql += " left join level b on a.levelcode = b.levelcode";
            sql += " where exists (select 1 from Transcantime c where a.enrollnumber = c.enrollnumber";
            sql += " and substring(c.datetimescan, 1, 10) = replace(convert(nvarchar, getdate(), 111), '/', '-')";
            sql += " and c.timetype = 'IN') and a.active = 1";
            sql += " order by b.levelcode + a.studentname";

            DataTable dt = ut.getTable(sql, 3000, false, false);
            string repFn = @"report4.rpt";

            ReportDocument cryRpt = new ReportDocument();
            // The report file is loaded from the Report folder under the application's startup
            // path.
            cryRpt.Load(Application.StartupPath + @"\Report\" + repFn);
            cryRpt.SetDataSource(dt);
            // Formula fields take formula text, so each value is wrapped in single quotes to make
            // it a string literal.
            cryRpt.DataDefinition.FormulaFields["compname"].Text = "'" + ut.CompName + "'";
            cryRpt.DataDefinition.FormulaFields["caption"].Text = "'" + (ut.Language=="th"?"รายชื่อพนักงานที่ยังทำงานอยู่":"In Person Woking List") + "'";
            // Any printing exception is caught and ignored, so the report is still disposed and
            // the print button is hidden until btn1 lists again.
            try
            {
                cryRpt.PrintToPrinter(1, false, 0, 0);
            }
            catch
            {

            }
            cryRpt.Dispose();
            btnPrint.Visible = false;
        }
        //---------------------------------------------------------------
    }
}
