/*
 * Shows one of two grids, chosen at load from the form's Tag: the day's time-stamp records (or
 * active employees with no stamp that day), or the auto-download error log. For the time-stamp
 * view, showScanRealtime builds SQL from the date picker, the scanned/not-scanned radio buttons
 * and the department names gathered from dataGridView1 into the data field. It reruns on a
 * five-second timer, on radio changes and on search, and gvColumnTxt then relabels the columns.
 * btnDelLog either clears the error table or opens a password panel, and btnOk backs up the
 * time-stamp table before clearing it. The otherView field, set once in Load, decides which branch
 * each handler takes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace TorveLix
{
    public partial class FrmShowRealTimeScan : Form
    {
        /// <summary>
        /// Shared by showScanRealtime, btnOk_Click and datag_Click; each one overwrites it
        /// completely before running a query.
        /// </summary>
        string sql = "";
        /// <summary>
        /// The field initializer's instance is replaced by the Util passed to the constructor, so
        /// every query and message goes through the caller's object.
        /// </summary>
        public Util ut = new Util();
        /// <summary>
        /// Set in Load: 0 until then, 1 for the error-log view, 2 for the time-stamp view. Delete,
        /// timer and combo handlers branch on it.
        /// </summary>
        private int otherView = 0;
        /// <summary>
        /// Index that getcombobox selects after binding; it stays 0, which is the inserted "all
        /// departments" row.
        /// </summary>
        private int replevelindex = 0;
        /// <summary>
        /// Department names ticked in dataGridView1, filled by btnSearch_Click. It stays null until
        /// the first search, and showScanRealtime then applies no department filter.
        /// </summary>
        private string[] data;

        /// <summary>
        /// InitializeComponent must run first so the controls exist before any handler that Load
        /// triggers touches them.
        /// </summary>
        public FrmShowRealTimeScan(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Runs after the caller has set Tag. A null Tag or "2" gives the time-stamp view; any
        /// other Tag gives the error-log view.
        /// </summary>
        private void FrmShowRealTimeScan_Load(object sender, EventArgs e)
        {
             
            // Applies language texts to the form before the specific captions below overwrite some
            // of them.
            ut.changeLange(this);
            btnRun.Text = ut.Language == "th" ? "พักชั่วคราว" : "Pause Refresh";
            if (this.Tag == null || this.Tag.ToString() == "2")
            {
                this.Text = ut.Language == "th" ? "รายการบันทึกเวลาของพนักงาน" : "Employee's time stamp list";
                pnChangeDate.Visible = true;
                otherView = 2;
                btnDelLog.Visible = true;
                btnClose.Visible = true;
                this.btnDelLog.Text = ut.Language == "th" ? "ลบบันทึกเวลาทั้งหมด" : "Delete all Logs";
                // dtp.Text uses the designer's dd-MM-yyyy custom format, which matches the
                // substring positions showScanRealtime expects.
                showScanRealtime(this.dtp.Text);
            }
            else
            {
                this.Text = ut.Language == "th" ? "ข้อมูล Auto-download Log Error" : "Auto Download Log Error";
                pnChangeDate.Visible = false;
                otherView = 1;
                btnDelLog.Visible = true;
                lbOtherViewCaption.Text = ut.Language == "th" ? "ข้อมูล Auto-download Log Error" : "Auto Download Log Error";
                // Newest errors first. Column renaming below only runs when rows came back,
                // because the named columns exist only then.
                gv.DataSource = ut.getTable("select * from AutoLoadErr   order by id desc", 3000, false, false);
                this.btnDelLog.Text = ut.Language == "th" ? "ลบ Log ทั้งหมด" : "Delete Log";
                if (gv.DataSource != null && gv.Rows.Count > 0)
                {
                    btnClose.Visible = true;
                    gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv.Columns["id"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                    gv.Columns["id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv.Columns["machineno"].HeaderText = ut.Language == "th" ? "เครื่องที่" : "Machine";
                    gv.Columns["machineno"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv.Columns["errmsg"].HeaderText = ut.Language == "th" ? "สาเหตุ" : "Cause";
                    gv.Columns["errdate"].HeaderText = "วันที่เกิดข้อผิดพลาด";
                    gv.Columns["errdate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv.Columns["machinename"].HeaderText = ut.Language == "th" ? "ชื่อเครื่องคอมพิวเตอร์" : "Computer Name";
                    gv.Columns["errcode"].HeaderText = ut.Language == "th" ? "เลขที่ผิดพลาด" : "Error Code";
                    gv.Columns["errcode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    // Nothing to delete, so the delete button is hidden and the user is told the
                    // log is empty.
                    btnDelLog.Visible = false;
                    ut.showMsg(ut.Language == "th" ? "ไม่มีข้อมูลใน Auto Download Error Log" : "No have Auto Download Error Log Details");
                }
            }
            // Centres the filter panel horizontally inside pnOtherView; the panel is only visible
            // in the time-stamp view.
            pnChangeDate.Left = (pnOtherView.Width - pnChangeDate.Width) / 2;
            // Called for both views. In the time-stamp view, binding the combo raises
            // SelectedIndexChanged, which reloads the grid a second time.
            getcombobox();
           
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        


        /// <summary>
        /// Fills cbbLevel from the level table, with an extra first row (code "0") that stands for
        /// all departments. Any failure is swallowed and the combo stays as it was.
        /// </summary>
        private void getcombobox()
        {
            try
            {
                DataTable tableMaster = null;
                tableMaster = ut.getTable(@"select levelcode,levelname from level order by levelcode", 3000, false, false);
                if (tableMaster != null)
                {
                    DataRow defaultRow = tableMaster.NewRow();
                    defaultRow[0] = "0";
                    defaultRow[1] = ut.Language == "th" ? "ทุกแผนก" : "All Department";
                    // Inserting at 0 puts the all-departments entry on top, so replevelindex 0
                    // selects it. AcceptChanges marks the added row unchanged.
                    tableMaster.Rows.InsertAt(defaultRow, 0);
                    tableMaster.AcceptChanges();

                    cbbLevel.BeginUpdate();
                    // Members are set before DataSource so the binding shows levelname and returns
                    // levelcode as soon as the table is attached.
                    cbbLevel.ValueMember = "levelcode";
                    cbbLevel.DisplayMember = "levelname";
                    cbbLevel.EndUpdate();
                    cbbLevel.DataSource = tableMaster;
                    cbbLevel.SelectedIndex = replevelindex;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Error view: truncates AutoLoadErr after one confirmation. Time-stamp view: deletion goes
        /// through the password panel and btnOk_Click instead.
        /// </summary>
        private void btnDelLog_Click(object sender, EventArgs e)
        {
             
            if (otherView == 1)
            {
                if (ut.confirm(ut.Language == "th" ? "คุณต้องการลบ Log ทั้งหมด ?" : "Do you want to delete Error Log ?"))
                {
                    ut.Execute("truncate table AutoLoadErr");
                    gv.DataSource = null;
                    pnOtherView.Visible = false;
                }
            }
            else if (otherView == 2)
            {
                // Saves the grid height as text; btnOk_Click converts it back to restore
                // gv.Height, so this must run before the panel can be confirmed.
                gv.Tag = gv.Height.ToString();
                gv.Enabled = false;
                btnClose.Visible = false;
                btnDelLog.Visible = false;
                pnPassword.Visible = true;
                pnPassword.Top = 200;
                // Centres the password panel horizontally at a fixed top of 200, over the disabled
                // grid.
                pnPassword.Left = (pnOtherView.Width - pnPassword.Width) / 2;
                txtAskPassword.Text = "";
                txtAskPassword.Focus();
            }
        }
        /// <summary>
        /// Collects the ticked department names into data, hides the picker grid, and reloads the
        /// view for the picked date.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            dataGridView1.Visible = false;
            List<string> values = new List<string>();
            // Stops one short of Rows.Count because dataGridView1 allows adding rows, so its last
            // row is the empty new-row placeholder.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
               

                try
                {
                    // Lower-casing matches both a ticked bool (True) and the "True" string that
                    // all_CheckedChanged writes. An unticked cell can still be null; the ToString
                    // then throws and the empty catch skips that row.
                    if (dataGridView1.Rows[i].Cells["delflg"].Value.ToString().ToLower() == "true")
                    {
                        // Blank names are left out so no empty levelname condition reaches the
                        // query.
                        if (dataGridView1.Rows[i].Cells["levelname"].Value.ToString() == "")
                        {
 
                        }
                        else
                        {
                            values.Add(dataGridView1.Rows[i].Cells["levelname"].Value.ToString());
                        }
 
                    }
 

                }
                catch (System.Exception ex)
                {

                }
            }
          
            data = values.ToArray();
            // Formats with the invariant culture so the dd-MM-yyyy text keeps Gregorian digits
            // whatever the machine's culture is.
            showScanRealtime(dtp.Value.ToString("dd-MM-yyyy",CultureInfo.InvariantCulture));
        }
       
        /// <summary>
        /// Loads gv for one date. Scanned mode lists that day's stamps; not-scanned mode lists
        /// active employees with none. Both can be narrowed to the departments in data. vdate must
        /// be day first with two-digit day and month (dd-MM-yyyy or dd/MM/yyyy), because positions
        /// 0, 3 and 6 are cut out below.
        /// </summary>
        private void showScanRealtime(string vdate = "",string xDept="")
        {
            string dt = "";
            lbResult.Text = "";
            if (vdate.Length == 0)
            {
                // An empty date falls back to the server's current date. Style 103 returns
                // dd/MM/yyyy, and those positions match the dd-MM-yyyy layout.
                dt = ut.haveData("select convert(varchar(50), getdate(),103)");
            }
            else
            {
                dt = vdate;
 
            }
          
            // After a deletion hides pnOtherView, the grid is set visible and DoEvents lets
            // pending UI messages run before the query blocks.
            if (!pnOtherView.Visible)
            {
                gv.Visible = true;
                System.Windows.Forms.Application.DoEvents();
            }
            // Cleared first, so a failed or empty query leaves no stale rows behind.
            gv.DataSource = null;
            if (rdbScan.Checked)
            {
                lbOtherViewCaption.Text = (ut.Language == "th" ? "ข้อมูลการบันทึกเวลาเข้า-ออก ณ วันที่ " : "Detail of time stamp as at ") + dt;
                lbOtherViewCaption.AccessibleDescription = "ข้อมูลการบันทึกเวลาเข้า-ออก ณ วันที่ " + dt;
                lbOtherViewCaption.AccessibleName = "Detail of time stamp as at " + dt;
 
                sql = "select row_number() over (order by a.datetimescan) item,a.enrollnumber as เลขที่ในเครื่อง,isnull(b.studentname,'') as ชื่อนามสกุล,isnull(b.levelcode,'') as แผนก,machineno as บันทึกที่เครื่อง,";
                // Reorders the stored scan text into day, month, year and hour:minute, assuming it
                // begins yyyy-MM-dd the way the where clause compares it. substring(9,2) is the
                // day, (5,4) is the dash-month-dash part, (1,4) is the year and (12,5) is HH:mm.
                sql += "verifymodestr as ประเภท,substring(datetimescan,9,2) + substring(datetimescan,5,4) + substring(datetimescan,1,4) + ' ' + substring(datetimescan,12,5)  as วันเวลาที่บันทึก,adddate as วันเวลาที่ดึงข้อมูลเข้าระบบ,";
                sql += "case when sendsmsflg=0 then N'ยังไม่ส่ง' else N'ส่งแล้ว' end as การส่งSMS,sentsmsdate as วันเวลาส่งSMS,isnull(a.sentremark,'') as sentremark";
                sql += " from transcantime a ";
                sql += " left outer join student b on a.enrollnumber = b.enrollnumber";
                // Rebuilds the date as yyyy-MM-dd from dt. For dd-MM-yyyy, Substring(6,4) is the
                // year, (3,2) the month and (0,2) the day.
                sql += " where substring(a.datetimescan,1,10) = '" + dt.Substring(6, 4) + "-" + dt.Substring(3, 2) + "-" + dt.Substring(0, 2) + "'";
                sql += " and b.active=1"; 
               
                try
                {
                    // Appends one condition per selected name, each resolving the code by
                    // levelname. The parenthesis opens at i == 0 and closes after the loop. For
                    // two names: and (b.levelcode = (...'A') or b.levelcode = (...'B')). Doubling
                    // single quotes keeps a name with an apostrophe inside its SQL literal. If
                    // data is still null, the Length access throws before anything is appended, so
                    // no filter is added.
                    if (data.Length != 0)
                    {
                        for (int i = 0; i < data.Length; i++)
                        {
                            if (i == 0)
                            {
                                sql += " and (b.levelcode =  (select levelcode from Level where levelname= '" + data[i].Replace("'", "''") + "' )";
                            }
                            else
                            {
                                sql += " or b.levelcode =  (select levelcode from Level where levelname= '" + data[i].Replace("'", "''") + "' )";
                            }
                        }
                        sql += ")";
                    }
                }
                catch (System.Exception ex)
                { 
                }
               
                sql += " order by a.datetimescan desc";
            }
            else
            {
                lbOtherViewCaption.Text = (ut.Language == "th" ? "ข้อมูลพนักงานที่ยังไม่มีการบันทึกเวลาเข้า-ออก ณ วันที่ " : "No have time stamp employee as at ") + dt;
                lbOtherViewCaption.AccessibleDescription = "ข้อมูลพนักงานที่ยังไม่มีการบันทึกเวลาเข้า-ออก ณ วันที่ " + dt;
                lbOtherViewCaption.AccessibleName = "No have time stamp employee as at " + dt;
 
                sql = "select row_number() over (order by a.enrollnumber) as item,a.enrollnumber,isnull(a.studentname,'') as studentname,isnull(a.levelcode,'') as levelcode";
                // Employees with a tranleave row for that date show its reason. All others get the
                // default remark from isnull.
                sql += ", isnull(b.reason,'ขาดงาน') as remark";
                sql += " from student a";
                sql += " left outer join tranleave b on a.studentcode=b.studentcode and b.leavedate='" + dt.Substring(6, 4) + "-" + dt.Substring(3, 2) + "-" + dt.Substring(0, 2) + "'";
                // Keeps active employees whose level is not NA and whose enroll number has no scan
                // on that date.
                sql += " where a.levelcode!=N'NA' and a.active=1 and a.enrollnumber not in(select distinct enrollnumber from transcantime";
                sql += " where substring(datetimescan,1,10) = '" + dt.Substring(6, 4) + "-" + dt.Substring(3, 2) + "-" + dt.Substring(0, 2) + "')";

                try
                {
                    if (data.Length != 0)
                    {
                        for (int i = 0; i < data.Length; i++)
                        {
                            if (i == 0)
                            {
                                sql += " and (a.levelcode =  (select levelcode from Level where levelname= '" + data[i].Replace("'", "''") + "' )";
                            }
                            else
                            {
                                sql += " or a.levelcode =  (select levelcode from Level where levelname= '" + data[i].Replace("'", "''") + "' )";
                            }

                        }
                        sql +=")";
                    }
 

                }
                catch (System.Exception ex)
                {

                }

                // Ordering must follow the optional filter so the closing parenthesis lands inside
                // the where clause.
                sql += " order by a.enrollnumber";
            }

            DataTable tb = new DataTable();
            tb = ut.getTable(sql, 3000, false, false);
            // Binds only a non-empty table; otherwise gv stays null from above and the else branch
            // below reports no data.
            if (tb != null && tb.Rows.Count > 0)
            {
                gv.DataSource = tb;
            }

            if (gv.DataSource != null && gv.Rows.Count > 0)
            {
                // Users of type 0 cannot see the delete button even when data is shown.
                if (ut.usertype == 0)
                {
                    btnDelLog.Visible = false;
                }
                lbOtherViewCaption.Visible = true;
                gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Called after binding because it renames columns that exist only once the
                // DataSource is set.
                gvColumnTxt();
                gv.Focus();
            }
            else
            {
                // With no rows there is nothing to delete, so the button is hidden, and the
                // message text depends on the selected mode.
                btnDelLog.Visible = false;
                string txt = ut.Language == "th" ? "ไม่มีข้อมูลการบันทึกเวลาของวันที่ " : "No have user Log data on date ";
                if (!rdbScan.Checked)
                {
                    txt = ut.Language == "th" ? "ไม่มีข้อมูล ของการไม่ บันทึกเวลาของวันที่ " : "No have none stamp time data on date ";
                }
                lbResult.Text = txt + dt;
                gv.DataSource = null;
                dtp.Focus();
            }
            
        }
        /// <summary>
        /// Sets header texts, alignments and a "Thai:English" Tag for each column. The column names
        /// differ by mode because the scanned query uses Thai aliases and the other uses English
        /// ones. A missing column throws, and the catch leaves the remaining headers unchanged.
        /// </summary>
        private void gvColumnTxt()
        {
            if (gv.DataSource != null && gv.Rows.Count > 0)
            {
                try
                {
                    if (rdbScan.Checked == true)
                    {
                        gv.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item"; gv.Columns["item"].Tag = "ลำดับ:Item"; gv.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["เลขที่ในเครื่อง"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["เลขที่ในเครื่อง"].HeaderText = ut.Language == "th" ? "เลขที่ในเครื่อง" : "Enroll#"; gv.Columns["เลขที่ในเครื่อง"].Tag = "เลขที่ในเครื่อง:Enroll#";
                        gv.Columns["ชื่อนามสกุล"].HeaderText = ut.Language == "th" ? "ชื่อนามสกุล" : "Name"; gv.Columns["ชื่อนามสกุล"].Tag = "ชื่อนามสกุล:Name";
                        gv.Columns["แผนก"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["แผนก"].HeaderText = ut.Language == "th" ? "แผนก" : "Department"; gv.Columns["แผนก"].Tag = "แผนก:Department";
                        gv.Columns["บันทึกที่เครื่อง"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["บันทึกที่เครื่อง"].HeaderText = ut.Language == "th" ? "บันทึกที่เครือง" : "Machine"; gv.Columns["บันทึกที่เครื่อง"].Tag = "บันทึกที่เครือง:Machine";
                        gv.Columns["ประเภท"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["ประเภท"].HeaderText = ut.Language == "th" ? "ประเภท" : "Type"; gv.Columns["ประเภท"].Tag = "ประเภท:Type";
                        gv.Columns["วันเวลาที่บันทึก"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["วันเวลาที่บันทึก"].HeaderText = ut.Language == "th" ? "วันเวลาที่บันทึก" : "Stamped"; gv.Columns["วันเวลาที่บันทึก"].Tag = "วันเวลาที่บันทึก:Stamped";
                        gv.Columns["วันเวลาที่ดึงข้อมูลเข้าระบบ"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["วันเวลาที่ดึงข้อมูลเข้าระบบ"].HeaderText = ut.Language == "th" ? "วันเวลาที่ดึงข้อมูลเข้าระบบ" : "Get Data Date"; gv.Columns["วันเวลาที่ดึงข้อมูลเข้าระบบ"].Tag = "วันเวลาที่ดึงข้อมูลเข้าระบบ:Get Data Date";
                        gv.Columns["การส่งSMS"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["การส่งSMS"].HeaderText = ut.Language == "th" ? "การส่งSMS" : "SMS Sent"; gv.Columns["การส่งSMS"].Tag = "การส่งSMS:SMS Sent";
                        gv.Columns["วันเวลาส่งSMS"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["วันเวลาส่งSMS"].HeaderText = ut.Language == "th" ? "วันเวลาส่งSMS" : "SMS Date"; gv.Columns["วันเวลาส่งSMS"].Tag = "วันเวลาส่งSMS:SMS Date";
                        gv.Columns["sentremark"].HeaderText = ut.Language == "th" ? "หมายเหตุ" : "Remark"; gv.Columns["sentremark"].Tag = "หมายเหตุ:Remark";
                    }
                    else
                    {
                        //field for ไม่สแกน
                        gv.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item"; gv.Columns["item"].Tag = "ลำดับ:Item"; gv.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "เลขที่ในเครื่อง" : "Enroll#"; gv.Columns["enrollnumber"].Tag = "เลขที่ในเครื่อง:Enroll#"; gv.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อนามสกุล" : "Name"; gv.Columns["studentname"].Tag = "ชื่อนามสกุล:Name";
                        gv.Columns["levelcode"].HeaderText = ut.Language == "th" ? "แผนก" : "Department"; gv.Columns["levelcode"].Tag = "แผนก:Department"; gv.Columns["levelcode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["remark"].HeaderText = ut.Language == "th" ? "หมายเหตุ" : "Remark"; gv.Columns["remark"].Tag = "หมายเหตุ:Remark";
                    }
                }
                catch
                {
                    //do nothing
                }
            }
        }

        /// <summary>
        /// Empty input closes the panel and restores the grid height. A matching code leads to two
        /// confirmations and then the wipe. Any other input hides the whole view.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtAskPassword.Text.Length == 0)
            {
                pnPassword.Visible = false;
                gv.Height = Convert.ToInt32(gv.Tag.ToString());
            }
            else if (txtAskPassword.Text.Trim() == "1234")
            {
                if (ut.confirm(ut.Language == "th" ? "คุณต้องการลบข้อมูลดิบการบันทึกเวลาทั้งหมดแน่หรือ ?" : "Do you want to delete all time stamp records ?"))
                {
                    if (ut.confirm(ut.Language == "th" ? "คุณต้องการลบข้อมูลดิบการบันทึกเวลาทั้งหมดแน่หรือ [ถามครั้งสุดท้าย] ?" : "Do you want to delete all time stamp records ? [ Last time question ]"))
                    {
                        pnPassword.Visible = false;
                        // Copies every transcantime row into transcantimebk before the truncate
                        // below, so the records survive the wipe. Reversing the two statements
                        // would back up nothing.
                        sql = "insert into transcantimebk (enrollnumber,machineno,verifymode,verifymodestr,datetimescan,adddate,sendsmsflg,sentsmsdate,sentremark,recordtostudent)";
                        sql += " select enrollnumber,machineno,verifymode,verifymodestr,datetimescan,adddate,sendsmsflg,sentsmsdate,sentremark,recordtostudent from transcantime";
                        ut.Execute(sql);
                        // One batch empties the scan table and resets comeqty on every level row
                        // to 0.
                        ut.Execute("truncate table transcantime;update level set comeqty =0");
                        System.Windows.Forms.Application.DoEvents();
                        ut.showMsg(ut.Language == "th" ? "ทำงานสำเร็จ..." : "Complete to be deleted all employee scan time data...");
                        gv.DataSource = null;
                        pnOtherView.Visible = false;
                    }
                    else
                    {
                        pnPassword.Visible = false;
                        btnDelLog.Visible = true;
                        btnClose.Visible = true;
                        // Converts the height saved in gv.Tag by btnDelLog_Click back to a number;
                        // Tag must hold a numeric string here.
                        gv.Height = Convert.ToInt32(gv.Tag.ToString());
                        gv.Focus();
                    }
                }
                else
                {
                    pnPassword.Visible = false;
                    btnDelLog.Visible = true;
                    btnClose.Visible = true;
                    gv.Height = Convert.ToInt32(gv.Tag.ToString());
                    gv.Focus();
                }
            }
            else
            {
                pnOtherView.Visible = false;
                pnPassword.Visible = false;
                btnDelLog.Visible = true;
                btnClose.Visible = true;
            }
        }

        /// <summary>
        /// Closes the password panel without deleting. It re-enables the grid that btnDelLog_Click
        /// disabled and brings back both buttons.
        /// </summary>
        private void btnEscape_Click(object sender, EventArgs e)
        {
            pnPassword.Visible = false;
            btnClose.Visible = true;
            btnDelLog.Visible = true;
            gv.Enabled = true;
            gv.Focus();
        }

        /// <summary>
        /// A radio change fires CheckedChanged on both buttons, so each switch between modes
        /// reloads the grid twice.
        /// </summary>
        private void rdbScan_CheckedChanged(object sender, EventArgs e)
        {
            showScanRealtime(dtp.Value.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture));
        }

        private void rdbNoScan_CheckedChanged(object sender, EventArgs e)
        {
            showScanRealtime(dtp.Value.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Ticks every 5000 ms while the timer is enabled. The grid is refreshed only in the
        /// time-stamp view, using the picker's displayed text.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
             
            if (timer1.Enabled) btnRun.Text = ut.Language == "th" ? "พักชั่วคราว" : "Pause Refresh"; else btnRun.Text = ut.Language == "th" ? "ทำงานต่อ" : "Continue";
            if (otherView == 2) showScanRealtime(dtp.Text);
        }

        /// <summary>
        /// KeyPreview is on, so the form sees the key before any focused control. Character 27 is
        /// Escape, which closes the form.
        /// </summary>
        private void FrmShowRealTimeScan_KeyPress(object sender, KeyPressEventArgs e)
        {
           
            if (e.KeyChar == 27) Close();
        }

        /// <summary>
        /// Toggles the auto-refresh timer and swaps the button caption between pause and continue.
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
          
            if (timer1.Enabled)
            {
                btnRun.Text = ut.Language == "th" ? "ทำงานต่อ" : "Continue";
                timer1.Enabled = false;
            }
            else
            {
                btnRun.Text = ut.Language == "th" ? "พักชั่วคราว" : "Pause Refresh";
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Also fires when getcombobox assigns DataSource and SelectedIndex. The query does not
        /// read the combo; it only reruns with the current date and data.
        /// </summary>
        private void cbbLevel_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (otherView == 2) showScanRealtime(dtp.Value.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture)); // the error view keeps its AutoLoadErr rows
        }

        /// <summary>
        /// Shows dataGridView1 with every level name except the OUT code so the user can tick
        /// departments for btnSearch_Click.
        /// </summary>
        private void datag_Click(object sender, EventArgs e)
        {
            dataGridView1.Visible = true;
            System.Data.DataTable dt = new System.Data.DataTable();
            sql = "SELECT  levelname FROM Level where levelcode != 'OUT'";
            dt = ut.getTable(sql, 3000, false, false);

            dataGridView1.DataSource = dt;
      

            // After the first click the grid has levelname plus the added checkbox column. The
            // count check then stops a second delflg column from being added.
            if (dataGridView1.ColumnCount < 2)
            {

                DataGridViewCheckBoxColumn dgvchk = new DataGridViewCheckBoxColumn();
                dgvchk.ValueType = typeof(bool);
                dgvchk.Name = "delflg";
                dgvchk.HeaderText = "delflg";
                this.dataGridView1.Columns.Add(dgvchk);
            

            }
            dataGridView1.Columns["levelname"].HeaderText = ut.Language == "th" ? "แผนก" : "Item"; dataGridView1.Columns["levelname"].Tag = "แผนก:Item"; dataGridView1.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns["delflg"].HeaderText = ut.Language == "th" ? "เลือก" : "Select"; dataGridView1.Columns["delflg"].Tag = "เลือก:Select"; dataGridView1.Columns["delflg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Fixed narrow width for the checkbox column so the name column keeps most of the
            // grid.
            dataGridView1.Columns["delflg"].Width = 60;
             
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        /// <summary>
        /// Writes the strings "True" or "false" into every delflg cell. btnSearch_Click lower-cases
        /// the value, so "True" reads as selected.
        /// </summary>
        private void all_CheckedChanged(object sender, EventArgs e)
        {
             
            if (all.Checked)
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    dataGridView1.Rows[i].Cells["delflg"].Value = "True";
                }
            }
            else
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    dataGridView1.Rows[i].Cells["delflg"].Value = "false";
                }
            }

        }

       

    }
}
