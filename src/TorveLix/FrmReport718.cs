/*
 * Builds and shows a scan report: on load it queries the Transcantime scan records for the date
 * range and filter choices held on the shared Util, reads each row's picture file from disk into
 * bytes, and binds the resulting table to a Crystal Reports document in the viewer. While the
 * query runs on the UI thread, a waiting label is shown in panel2 and a FrmScatch form runs its
 * own message loop on a second thread. That thread is passed to FrmScatch.Stop as soon as the
 * query returns, before either the not-found message or the report is shown. The close button
 * clears a flag on the Util before closing, while Escape closes the form directly. A separate
 * method returns a long T-SQL shift-attendance script when the Util's UseShiftTimeTable is set.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using System.IO;
using System.Threading;

namespace TorveLix
{
    public partial class FrmReport718 : Form
    {
        /// <summary>
        /// Shared Util passed in through the constructor. The language, date range, filter choices,
        /// system and company names the Load handler reads, and its query and message helpers, all
        /// come from it, so the caller must fill those members before showing the form.
        /// </summary>
        private Util ut;
        /// <summary>
        /// Holds the scan query text; the Load handler assigns a fresh string to it on each load
        /// before appending the optional filters, so text from an earlier load never carries over.
        /// </summary>
        private string sql = "";
        private string sql2 = "";
        private string sql3 = "";
        private string andStr = "";
        private DataTable dt = new DataTable();
        private string sqlDept = "";

        /// <summary>
        /// The Util is needed from the first moment of Load, which reads ut.Language at once; a
        /// null argument is not rejected here and only fails when the form is loaded.
        /// </summary>
        public FrmReport718(Util u)
        {
            // Creates the designer controls and wires the Load, KeyPress and Click handlers;
            // nothing in it reads ut, so assigning ut afterwards is enough, because Load fires
            // only when the form is shown.
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Thread body for the waiting screen. Application.Run starts a separate message loop on
        /// the calling thread for the FrmScatch form, so that form keeps painting while the UI
        /// thread is blocked inside the Load handler.
        /// </summary>
        private void Splash()
        {
            // The waiting form gets the same Util instance as this form, so both read the same
            // shared state.
            FrmScatch ff = new FrmScatch(ut);
            // Blocks this worker thread until the FrmScatch form's loop ends; the form is created
            // on this thread, so its controls belong to this thread and not to the UI thread.
            Application.Run(ff);
        }

        /// <summary>
        /// Does all the report work synchronously on the UI thread in a fixed order: show a waiting
        /// state, build and run the scan query, clear the waiting state, then either report an
        /// empty result and close, or copy the rows with their picture bytes into a new table and
        /// bind it to Report718.rpt. The viewer is made visible once the query returns; the close
        /// button only after a report has been bound.
        /// </summary>
        private void FrmReport_Load(object sender, EventArgs e)
        {



            #region
            // Hides the viewer and the close button, so only the waiting label inside panel2 is
            // visible while the query runs.
            rpView.Visible = false;
            // Docking to Fill replaces the small designer size (723 by 69), so the viewer takes
            // the whole of panel1, which is anchored on all four sides and grows with the
            // maximized form.
            rpView.Dock = DockStyle.Fill;
            btnClose.Visible = false;
            // Uses the Thai waiting text kept in AccessibleDescription when Language is exactly
            // "th", and the English text kept in AccessibleName for any other value, including an
            // empty string; the designer keeps both strings on the label for this switch.
            lbResult.Text = (ut.Language == "th" ? lbResult.AccessibleDescription.ToString() : lbResult.AccessibleName.ToString());
            // Runs pending paint messages so the new label text and the hidden controls appear
            // now; without it the UI thread stays busy in this handler and the form would not
            // repaint until the query and report binding finished.
            Application.DoEvents();
            // The delegate points at Splash, so the new thread runs only the waiting form's
            // message loop; the query and all report work stay on the UI thread.
            var childref = new ThreadStart(Splash);
            // Blocks the UI thread for 1000 milliseconds before the waiting-screen thread is
            // created and started.
            Thread.Sleep(1000);
            var childThread = new Thread(childref);
            // childThread is the value passed later to FrmScatch.Stop, right after the query
            // returns.
            childThread.Start();
            // Centres the close button against the primary screen width rather than the form's
            // width, which lines up because the form opens maximized. For example, a
            // 1920-pixel-wide screen and the 75-pixel button give (1920 - 75) / 2 = 922 as the
            // left edge, with integer division dropping the half pixel.
            btnClose.Left = (Screen.PrimaryScreen.Bounds.Width - btnClose.Width) / 2;
            string reportFormName = "";
            // The caller may put a report name in Tag; when Tag is null the title still gets the
            // brackets, ending in " []" after the system name.
            if (Tag != null)
                reportFormName = Tag.ToString();

            Text = ut.SystemName + " [" + reportFormName + "]";
            #endregion

            int i = ut.repIndicator;

            // Rebuilds the start of the range for the report caption from a string expected in
            // year-month-day form with fixed positions: characters 8-9 give the day, 5-6 the month
            // and 0-3 the year, joined as day, "/ ", month, "/", year, with a space after the
            // first slash. A string shorter than ten characters makes Substring throw
            // ArgumentOutOfRangeException here, before any query runs.
            string dateFrom = ut.dateFrom.Substring(8, 2) + "/ " + ut.dateFrom.Substring(5, 2) + "/" + ut.dateFrom.Substring(0, 4);
            // Same slicing for the end of the range. These two strings are used only in the
            // caption formula; the query reparses the raw dateFrom and dateTo with
            // Convert.ToDateTime.
            string dateTo = ut.dateTo.Substring(8, 2) + "/ " + ut.dateTo.Substring(5, 2) + "/" + ut.dateTo.Substring(0, 4);

            // Created before the query so it exists on both branches, but the .rpt file is loaded
            // and the data is bound only on the branch where a table was returned.
            ReportDocument rep = new ReportDocument();

            #region sql -- > nice shift t
            // Each alias repNN matches a column created later in dt2. rep03 joins CONVERT style
            // 105 (dd-mm-yyyy) and style 8 (hh:mi:ss) with a space; rep02 is a fixed Thai label
            // when enrollnumber is '0' and otherwise the matching Student name; rep08 finds the
            // level name through the student's levelcode; rep09 compares tem with the tem value
            // read from ExportFormat. The range runs from 00:00:00 on dateFrom to 23:59:59 on
            // dateTo, so both whole days are included.
            sql = @"select 
                      enrollnumber as rep01
                     ,convert(nvarchar,CONVERT(datetime,datetimescan), 105) +' '+  convert(nvarchar,CONVERT(datetime,datetimescan), 8) as rep03
                     ,case 
                      when t.enrollnumber   = '0' then N'ไม่มีในระบบ' else (SELECT  studentname FROM Student m where m.enrollnumber=t.enrollnumber) end as rep02
                     ,(select levelname from Level l where l.levelcode = (SELECT  levelcode FROM Student m where m.enrollnumber=t.enrollnumber)) as rep08
                     ,(SELECT  machinename FROM Machine m where m.machineno=t.machineno)  as rep04
                     ,case 
                     when  mask  = '1' then 'yes' else 'NO' end  as rep05
                     ,tem + ' C' as rep06
                     ,pic as rep07
                     ,case when tem >= (select tem from ExportFormat)  then N'เกินกำหนด' else N'ปกติ' end as rep09
                     
                     FROM Transcantime t   where  datetimescan BETWEEN '" + String.Format("{0:yyyy-MM-dd 00:00:00}", Convert.ToDateTime(ut.dateFrom)).ToString() + "' AND '" + String.Format("{0:yyyy-MM-dd 23:59:59}", Convert.ToDateTime(ut.dateTo)).ToString() + "' ";
            // combotype narrows by enrollnumber: 1 keeps only scans with a non-zero enrollnumber,
            // 2 keeps only scans stored with 0, which are the rows that get the fixed rep02 label;
            // any other value adds no condition.
            if (ut.combotype == 1) { sql += " and t.enrollnumber != 0"; }
            else if (ut.combotype == 2) { sql += " and  t.enrollnumber = 0"; }
            // combomask works the same way: 1 keeps rows whose mask is '1', shown as 'yes' in
            // rep05, 2 keeps rows whose mask is '0'; other values add nothing.
            if (ut.combomask == 1) { sql += " and  mask  = '1' "; }
            else if (ut.combomask == 2) { sql += " and  mask  = '0' "; }
            // combotem uses the same ExportFormat comparison as rep09: 1 keeps readings below the
            // value, which rep09 labels normal, and 2 keeps readings at or above it, which rep09
            // labels over the limit.
            if (ut.combotem == 1) { sql += "and   tem  < (select tem from ExportFormat)"; }
            else if (ut.combotem == 2) { sql += "and   tem  >= (select tem from ExportFormat)"; }

            // Ordering by scan time fixes the row order of dt2, because the copy loop below
            // appends rows in the order the query returns them.
            sql += " order by datetimescan ";

            #endregion

            // This local dt hides the field of the same name, so the rest of the method works only
            // on the table returned here. The null test below is the only empty-result check: a
            // non-null table with zero rows skips the copy loop and still binds an empty report.
            DataTable dt = ut.getTable(sql, 3000, false, false);
            // Restoring the cursor, showing the viewer and hiding the waiting panel happen before
            // the branch, so both the not-found path and the report path leave the waiting state.
            Cursor = Cursors.Default;
            rpView.Visible = true;
            panel2.Visible = false;
            // FrmScatch.Stop is called here, before either branch, so it runs on both the
            // not-found path and the report path.
            FrmScatch.Stop(childThread);
            #region ตรวจสอบข้อมูล
            // On a null table the user gets a Thai message that the requested data was not found,
            // and the form is closed from inside its own Load handler.
            if (dt == null)
            {
                // Runs pending messages first so the hidden waiting panel and the shown viewer are
                // painted before the message appears.
                Application.DoEvents();
                ut.showMsg("ไม่พบข้อมูลที่ต้องการ...", "");
                this.Close();
            }
            else
            {

                #region
                // Builds the table handed to the report. Every column is a string except rep07,
                // which is byte[] so the picture can travel as raw bytes; the names repeat the
                // query aliases so each field copies across under the same name.
                DataTable dt2 = new DataTable("myMember");
                DataRow dr = null;
                dt2.Columns.Add(new DataColumn("rep01", typeof(string)));
                dt2.Columns.Add(new DataColumn("rep02", typeof(string)));
                dt2.Columns.Add(new DataColumn("rep03", typeof(string)));
                dt2.Columns.Add(new DataColumn("rep08", typeof(string)));
                dt2.Columns.Add(new DataColumn("rep04", typeof(string)));
                dt2.Columns.Add(new DataColumn("rep05", typeof(string)));
                dt2.Columns.Add(new DataColumn("rep06", typeof(string)));
                dt2.Columns.Add(new DataColumn("rep09", typeof(string)));
                // rep07 comes from the query as a file path (pic) but is stored here as that
                // file's contents, read in the loop below.
                dt2.Columns.Add(new DataColumn("rep07", typeof(byte[])));

                // One output row per returned row, in query order; an empty table leaves dt2 with
                // its columns but no rows.
                for (int j = 0; j < dt.Rows.Count; j++)
                {

                    // Opens the picture file named by the row's rep07 value; a relative path is
                    // resolved against the current directory. A missing file throws
                    // FileNotFoundException, and a DBNull value converts to an empty string, which
                    // makes FileStream throw ArgumentException; either exception ends Load before
                    // the report is bound.
                    FileStream fs = new FileStream(dt.Rows[j]["rep07"].ToString(), FileMode.Open);
                    BinaryReader br = new BinaryReader(fs);
                    byte[] record = new byte[0];
                    // Reads the whole file in one call. The length is cast to int, so the file
                    // must be smaller than int.MaxValue bytes (about 2 GB); ReadBytes returns
                    // fewer bytes only if the stream ends early.
                    record = br.ReadBytes((int)fs.Length);

                    // Each field is stored as its ToString() text, so a DBNull value, for example
                    // a student, level or machine subquery that found no row, becomes an empty
                    // string rather than null.
                    dr = dt2.NewRow();
                    dr["rep01"] = dt.Rows[j]["rep01"].ToString();
                    dr["rep02"] = dt.Rows[j]["rep02"].ToString();
                    dr["rep03"] = dt.Rows[j]["rep03"].ToString();
                    dr["rep08"] = dt.Rows[j]["rep08"].ToString();
                    dr["rep04"] = dt.Rows[j]["rep04"].ToString();
                    dr["rep05"] = dt.Rows[j]["rep05"].ToString();
                    dr["rep06"] = dt.Rows[j]["rep06"].ToString();
                    dr["rep09"] = dt.Rows[j]["rep09"].ToString();

                    // The picture bytes go into the byte[] column; an empty file gives a
                    // zero-length array, not null.
                    dr["rep07"] = record;
                    dt2.Rows.Add(dr);

                    // The stream and the reader are both closed at the end of each iteration, so
                    // at most one picture file is held open while the loop runs normally.
                    fs.Close();
                    br.Close();
                }
                #endregion
                // Loads the report definition from the Report folder under
                // Application.StartupPath, which is the executable's folder and does not depend on
                // the current directory.
                rep.Load(Application.StartupPath + @"\Report\Report718.rpt");
                // Binds the filled table after Load, because the data source is attached to the
                // report definition that Load has just read.
                rep.SetDataSource(dt2);
                // Crystal formula text is an expression, so the company name is wrapped in single
                // quotes to make it a string literal.
                rep.DataDefinition.FormulaFields["compname"].Text = "'" + ut.CompName + "'";

                // Also a quoted literal: the Thai "between dates" prefix, then the two strings
                // built from dateFrom and dateTo, separated by " - ".
                rep.DataDefinition.FormulaFields["caption"].Text = "'  ระหว่างวันที่ " + dateFrom + " - " + dateTo + "'";
                // Assigning the document and refreshing the viewer renders the bound data.
                rpView.ReportSource = rep;
                rpView.Refresh();
                rpView.Visible = true;
                // The close button is shown only at the end of this branch, after a report has
                // been bound; the not-found branch closes the form instead. Escape is handled by
                // the form itself and does not depend on this button.
                btnClose.Visible = true;
            }
            #endregion
        }

        /// <summary>
        /// Closing through the button first sets ut.selecteDate to false; the Escape path below
        /// closes without touching it, so code that reads the flag afterwards sees different values
        /// depending on how the form was closed.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            ut.selecteDate = false;
            this.Close();
        }

        /// <summary>
        /// Character 27 is the Escape key. KeyPreview is set in the designer, so the form gets the
        /// key before the focused viewer control; other keys are ignored here and go on to the
        /// focused control.
        /// </summary>
        private void FrmReport_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)27)
            {
                this.Close();
            }
        }

        private string sqlShift()
        {
            // This local sql hides the field of the same name, so calling the method never changes
            // the field. The leading newline and dashes form a SQL line comment, which is harmless
            // on its own and when appended after other statements.
            string sql = "\n-------";
            // The flag is read each time the method is called. The appended text starts with a
            // newline, which ends the dash comment before the first declare.
            if (ut.UseShiftTimeTable)
            {
                // For each enrollment number fetched from @cs, nested derived tables pick the
                // day's in, lunch-out, lunch-in and out scans, then OT-in and OT-out, from slots
                // time01 to time20 by the shift's windows; when @scantimerange is not 1, in is
                // time01 and out is the last slot that is later than the slot before it. Late,
                // early-leave and OT minutes are formatted as hh:mm, for example 75 minutes gives
                // 75/60 = 1 and 75 - 60 = 15, so '01:15', and 7 minutes gives '00:07'. Days with
                // no studentshift entry use the student's own shift with flag 0 and are recomputed
                // one row at a time.
                sql += @"
declare @enroll nvarchar(10);
declare @tdate nvarchar(10);
declare @oldtdate nvarchar(10);
declare @outlunch nvarchar(10) ='';
declare @late int =0;
declare @ot int=0;
declare @stot nvarchar(10) = '';
declare @tmptbl table (enrollnumber nvarchar(20),tdate nvarchar(20),intime nvarchar(20),outlunchtime nvarchar(20),inlunchtime nvarchar(20),outtime nvarchar(20))
declare @tmptbl2 table (enrollnumber nvarchar(20),tdate nvarchar(20),intime nvarchar(20),outlunchtime nvarchar(20),inlunchtime nvarchar(20),outtime nvarchar(20),inottime nvarchar(20),outottime nvarchar(20))
declare @tmptbl3 table (enrollnumber nvarchar(20),tdate nvarchar(20),shiftdesc nvarchar(100),starttime nvarchar(10),endtime nvarchar(10),intime nvarchar(20),outlunchtime nvarchar(20),inlunchtime nvarchar(20),outtime nvarchar(20),inottime nvarchar(20),outottime nvarchar(20),late nvarchar(10),absent nvarchar(10),ot nvarchar(10),haveshiftflg int,shiftcode nvarchar(50))
declare @tmptbl4 table (enrollnumber nvarchar(20),tdate nvarchar(20),shiftdesc nvarchar(100),starttime nvarchar(10),endtime nvarchar(10),intime nvarchar(20),outlunchtime nvarchar(20),inlunchtime nvarchar(20),outtime nvarchar(20),inottime nvarchar(20),outottime nvarchar(20),late nvarchar(10),absent nvarchar(10),ot nvarchar(10),haveshiftflg int,shiftcode nvarchar(50))
declare @shit table (shitot nvarchar(20))
open @cs;
fetch next from @cs into @enroll;
while @@fetch_status=0
begin

insert into @tmptbl 
select s.* from (
select s.* ,
-- บันทึกเวลาเลิกงาน

/*
isnull(
case when a.time04 >= c.eet and a.time04 > c.endtime and a.time04 > s.inlunchtime then a.time04
else case when a.time05 >= c.eet and a.time05 > c.endtime and a.time05 > s.inlunchtime then a.time05
else case when a.time06 >= c.eet and a.time06 > c.endtime and a.time06 > s.inlunchtime then a.time06
else case when a.time07 >= c.eet and a.time07 > c.endtime and a.time07 > s.inlunchtime then a.time07
else case when a.time08 >= c.eet and a.time08 > c.endtime and a.time08 > s.inlunchtime then a.time08
else case when a.time09 >= c.eet and a.time09 > c.endtime and a.time09 > s.inlunchtime then a.time09
else case when a.time10 >= c.eet and a.time10 > c.endtime and a.time10 > s.inlunchtime then a.time10
else case when a.time11 >= c.eet and a.time11 > c.endtime and a.time11 > s.inlunchtime then a.time11
else case when a.time12 >= c.eet and a.time12 > c.endtime and a.time12 > s.inlunchtime then a.time12
else case when a.time13 >= c.eet and a.time13 > c.endtime and a.time13 > s.inlunchtime then a.time13
end end end end end end end end end end,'')
as outtime
*/

substring(isnull(
case @scantimerange when 1 then 
case 
when a.time04 >= c.eet and a.time04 > c.endtime and a.time04 > s.inlunchtime then a.time04 
when a.time05 >= c.eet and a.time05 > c.endtime and a.time05 > s.inlunchtime then a.time05 
when a.time06 >= c.eet and a.time06 > c.endtime and a.time06 > s.inlunchtime then a.time06 
when a.time07 >= c.eet and a.time07 > c.endtime and a.time07 > s.inlunchtime then a.time07 
when a.time08 >= c.eet and a.time08 > c.endtime and a.time08 > s.inlunchtime then a.time08 
when a.time09 >= c.eet and a.time09 > c.endtime and a.time09 > s.inlunchtime then a.time09 
when a.time10 >= c.eet and a.time10 > c.endtime and a.time10 > s.inlunchtime then a.time10 
when a.time11 >= c.eet and a.time11 > c.endtime and a.time11 > s.inlunchtime then a.time11 
when a.time12 >= c.eet and a.time12 > c.endtime and a.time12 > s.inlunchtime then a.time12 
when a.time13 >= c.eet and a.time13 > c.endtime and a.time13 > s.inlunchtime then a.time13 
end 
else 
case 
when a.time20 > a.time19 then a.time20 
when a.time19 > a.time18 then a.time19 
when a.time18 > a.time17 then a.time18 
when a.time17 > a.time16 then a.time17 
when a.time16 > a.time15 then a.time16 
when a.time15 > a.time14 then a.time15 
when a.time14 > a.time13 then a.time14 
when a.time13 > a.time12 then a.time13 
when a.time12 > a.time11 then a.time12 
when a.time11 > a.time10 then a.time11 
when a.time10 > a.time09 then a.time10 
when a.time09 > a.time08 then a.time09 
when a.time08 > a.time07 then a.time08 
when a.time07 > a.time06 then a.time07 
when a.time06 > a.time05 then a.time06 
when a.time05 > a.time04 then a.time05 
when a.time04 > a.time03 then a.time04 
when a.time03 > a.time02 then a.time03
when a.time02 > a.time01 then a.time02 
end 
end 
,'     '),1,5) 
as outtime 

from (
select s.* ,
-- บันทึกเวลาเข้าหลัง กินข้าว
isnull(
--case when a.time03 >= c.est and a.time03 < c.eet and a.time03 > s.outlunchtime then a.time03
case when ((a.time03 >= c.est) or (a.time03 > c.lst)) and ((a.time03 < c.eet) or (a.time03 < c.endtime) ) and a.time03 > s.outlunchtime then a.time03
else case when a.time04 >= c.est and a.time04 < c.eet and a.time04 > s.outlunchtime then a.time04
else case when a.time05 >= c.est and a.time05 < c.eet and a.time05 > s.outlunchtime then a.time05
else case when a.time06 >= c.est and a.time06 < c.eet and a.time06 > s.outlunchtime then a.time06
else case when a.time07 >= c.est and a.time07 < c.eet and a.time07 > s.outlunchtime then a.time07
else case when a.time08 >= c.est and a.time08 < c.eet and a.time08 > s.outlunchtime then a.time08
else case when a.time09 >= c.est and a.time09 < c.eet and a.time09 > s.outlunchtime then a.time09
else case when a.time10 >= c.est and a.time10 < c.eet and a.time10 > s.outlunchtime then a.time10
else case when a.time11 >= c.est and a.time11 < c.eet and a.time11 > s.outlunchtime then a.time11
else case when a.time12 >= c.est and a.time12 < c.eet and a.time12 > s.outlunchtime then a.time12
end end end end end end end end end end,'')
as inlunchtime
from (
select s.* ,
-- บันทึกเวลาออก กินข้าว
isnull(
case when a.time02 >= c.lst and a.time02 < c.let and a.time02 > s.intime then a.time02
else case when a.time03 >= c.lst and a.time03 < c.let and a.time03 > s.intime then a.time03
else case when a.time04 >= c.lst and a.time04 < c.let and a.time04 > s.intime then a.time04
else case when a.time05 >= c.lst and a.time05 < c.let and a.time05 > s.intime then a.time05
else case when a.time06 >= c.lst and a.time06 < c.let and a.time06 > s.intime then a.time06
else case when a.time07 >= c.lst and a.time07 < c.let and a.time07 > s.intime then a.time07
else case when a.time08 >= c.lst and a.time08 < c.let and a.time08 > s.intime then a.time08
else case when a.time09 >= c.lst and a.time09 < c.let and a.time09 > s.intime then a.time09
else case when a.time10 >= c.lst and a.time10 < c.let and a.time10 > s.intime then a.time10
else case when a.time11 >= c.lst and a.time11 < c.let and a.time11 > s.intime then a.time11
end end end end end end end end end end,'')
as outlunchtime
from (
select  a.enrollnumber,convert(nvarchar,convert(datetime,a.tdate),111) as tdate, 

-- เวลาเข้างาน
/*
isnull(
case when a.time01 >= c.bst then a.time01 
else case when a.time02 >= c.bst then a.time02  
else case when a.time03 >= c.bst then a.time03
else case when a.time04 >= c.bst then a.time04
else case when a.time05 >= c.bst then a.time05
else case when a.time06 >= c.bst then a.time06
else case when a.time07 >= c.bst then a.time07
else case when a.time08 >= c.bst then a.time08
else case when a.time09 >= c.bst then a.time09
else case when a.time10 >= c.bst then a.time10
end end end end end end end end end end,'')
as intime 
*/

substring(isnull(
case @scantimerange when 1 then 
case 
when a.time01 >=c.bst then a.time01 
when a.time02 >= c.bst then a.time02  
when a.time03 >= c.bst then a.time03
when a.time04 >= c.bst then a.time04
when a.time05 >= c.bst then a.time05
when a.time06 >= c.bst then a.time06
when a.time07 >= c.bst then a.time07
when a.time08 >= c.bst then a.time08
when a.time09 >= c.bst then a.time09
when a.time10 >= c.bst then a.time10
end 
else
a.time01 
end
,'     '),1,5)  
as intime 


from studenttime a
left outer join studentshift b on a.enrollnumber=b.enrollnumber and convert(date,b.tdate) = convert(datetime,a.tdate)
inner join shift c on c.shiftcode=b.shiftcode
where a.enrollnumber in (@enroll) and convert(datetime,a.tdate) between @sd and @ed
) s
left outer join studenttime a on s.enrollnumber=a.enrollnumber and convert(date,s.tdate) = convert(datetime,a.tdate)
left outer join studentshift b on s.enrollnumber=b.enrollnumber and convert(date,s.tdate) = convert(datetime,b.tdate)
left outer join shift c on c.shiftcode=b.shiftcode
where s.enrollnumber in (@enroll) and convert(datetime,s.tdate) between @sd and @ed
) s
left outer join studenttime a on s.enrollnumber=a.enrollnumber and convert(date,s.tdate) = convert(datetime,a.tdate)
left outer join studentshift b on s.enrollnumber=b.enrollnumber and convert(date,s.tdate) = convert(datetime,b.tdate)
left outer join shift c on c.shiftcode=b.shiftcode
where s.enrollnumber in (@enroll) and convert(datetime,s.tdate) between @sd and @ed
) s
left outer join studenttime a on s.enrollnumber=a.enrollnumber and convert(date,s.tdate) = convert(datetime,a.tdate)
left outer join studentshift b on s.enrollnumber=b.enrollnumber and convert(date,s.tdate) = convert(datetime,b.tdate)
left outer join shift c on c.shiftcode=b.shiftcode
where s.enrollnumber in (@enroll) and convert(datetime,s.tdate) between @sd and @ed
) s


insert into @tmptbl2 
select s.* from (
select s.* ,
-- บันทึกเวลาออกโอที
isnull(
case when a.time06 >= c.otst and a.time06 > c.otet and a.time06 > s.inottime then a.time06
else case when a.time07 >= c.otst and a.time07 > c.otet and a.time07 > s.inottime then a.time07
else case when a.time08 >= c.otst and a.time08 > c.otet and a.time08 > s.inottime then a.time08
else case when a.time09 >= c.otst and a.time09 > c.otet and a.time09 > s.inottime then a.time09
else case when a.time10 >= c.otst and a.time10 > c.otet and a.time10 > s.inottime then a.time10
else case when a.time11 >= c.otst and a.time11 > c.otet and a.time11 > s.inottime then a.time11
else case when a.time12 >= c.otst and a.time12 > c.otet and a.time12 > s.inottime then a.time12
else case when a.time13 >= c.otst and a.time13 > c.otet and a.time13 > s.inottime then a.time13
else case when a.time14 >= c.otst and a.time14 > c.otet and a.time14 > s.inottime then a.time14
else case when a.time15 >= c.otst and a.time15 > c.otet and a.time15 > s.inottime then a.time15
end end end end end end end end end end,'')
as outottime
from (
select s.* ,
-- บันทึกเวลาเข้าโอที
isnull(
--case when a.time05 >= c.botst and a.time05 <= c.botet and a.time05 > s.outtime then a.time05
--case when ((a.time05 >= c.botst and a.time05 <= c.botet) or (a.time05 < c.otet) or (a.time05 > c.otet and c.otet = '00:00')) and ((a.time05 <= s.outtime) or (a.time05 >= s.outtime and a.time05 <= c.botet)) then a.time05

case when (((a.time05 >= c.botst and a.time05 <= c.botet) or (a.time05 < c.otet) or (a.time05 > c.otet and c.otet = '00:00')) and ((a.time05 <= s.outtime) or (a.time05 >= s.outtime and a.time05 <= c.botet)) or (a.time05 >= c.otet and len(a.time06)=0) ) then a.time05
else case when a.time06 >= c.botst and a.time06 <= c.botet and a.time06 > s.outtime then a.time06
else case when a.time07 >= c.botst and a.time07 <= c.botet and a.time07 > s.outtime then a.time07
else case when a.time08 >= c.botst and a.time08 <= c.botet and a.time08 > s.outtime then a.time08
else case when a.time09 >= c.botst and a.time09 <= c.botet and a.time09 > s.outtime then a.time09
else case when a.time10 >= c.botst and a.time10 <= c.botet and a.time10 > s.outtime then a.time10
else case when a.time11 >= c.botst and a.time11 <= c.botet and a.time11 > s.outtime then a.time11
else case when a.time12 >= c.botst and a.time12 <= c.botet and a.time12 > s.outtime then a.time12
else case when a.time13 >= c.botst and a.time13 <= c.botet and a.time13 > s.outtime then a.time13
else case when a.time14 >= c.botst and a.time14 <= c.botet and a.time14 > s.outtime then a.time14
end end end end end end end end end end,'')
as inottime
from @tmptbl s
left outer join studenttime a on s.enrollnumber=a.enrollnumber and convert(date,s.tdate) = convert(datetime,a.tdate)
left outer join studentshift b on s.enrollnumber=b.enrollnumber and convert(date,s.tdate) = convert(datetime,b.tdate)
left outer join shift c on c.shiftcode=b.shiftcode
where s.enrollnumber in (@enroll) and convert(datetime,s.tdate) between @sd and @ed
) s
left outer join studenttime a on s.enrollnumber=a.enrollnumber and convert(date,s.tdate) = convert(datetime,a.tdate)
left outer join studentshift b on s.enrollnumber=b.enrollnumber and convert(date,s.tdate) = convert(datetime,b.tdate)
left outer join shift c on c.shiftcode=b.shiftcode
where s.enrollnumber in (@enroll) and convert(datetime,s.tdate) between @sd and @ed
) s


-- หาจำนวนชั่วโมงและนาทีเข้างานสาย
insert into @tmptbl3
select s.enrollnumber,replace(s.tdate,'/','-') as tdate,c.shiftcode + '-' + isnull(c.shiftname,'') as shiftdesc,substring(c.starttime,1,5) as starttime,
substring(c.endtime,1,5) as endtime,substring(s.intime,1,5) as intime,substring(s.outlunchtime,1,5) as outlunchtime,
substring(s.inlunchtime,1,5) as inlunchtime,substring(s.outtime,1,5) as outtime,substring(s.inottime,1,5) as inottime,substring(s.outottime,1,5) as outottime, 
case when datediff(minute, convert(datetime,c.starttime) ,convert(datetime, intime)) > 0 then 
case when datediff(minute, convert(datetime,c.starttime) ,convert(datetime, intime)) > 59 then right('00'+convert(nvarchar(2),  datediff(minute, convert(datetime,c.starttime) ,convert(datetime, intime))/60),2) + ':' +
right('00' + convert(nvarchar(2),  (datediff(minute, convert(datetime,c.starttime) ,convert(datetime, intime)) - ((datediff(minute, convert(datetime,c.starttime) ,convert(datetime, intime))/60)*60))),2)
else '00:' + right('00'+ convert(varchar(2), datediff(minute, convert(datetime,c.starttime) ,convert(datetime, intime))),2) end
else '' end as late,
-- หาจำนวนชั่วโมงและนาทีที่ออกก่อนเวลา
case when datediff(minute, convert(datetime,outtime) ,convert(datetime,c.endtime)) > 0 then 
case when datediff(minute, convert(datetime,outtime) ,convert(datetime, c.endtime)) > 59 then right('00'+convert(nvarchar(2),  datediff(minute, convert(datetime,outtime) ,convert(datetime,c.endtime))/60),2) + ':' +
right('00' + convert(nvarchar(2),  (datediff(minute, convert(datetime,outtime) ,convert(datetime,c.endtime)) - ((datediff(minute, convert(datetime,outtime) ,convert(datetime,c.endtime))/60)*60))),2)
else '00:' + right('00' + convert(varchar(2), datediff(minute, convert(datetime,outtime) ,convert(datetime, c.endtime))),2) end
else '' end as absent,
-- หาจำนวนชั่วโมงและนาทีของการทำโอที
case when len(inottime) > 0 and len(outottime) > 0 then
case when inottime > c.otst 
then 
case when datediff(minute,inottime, case when outottime>c.otet then c.otet else outottime end) > 0 then 
case when datediff(minute,inottime, case when outottime>c.otet then c.otet else outottime end) > 59 then
right('00' + convert(nvarchar(2),datediff(minute,inottime, case when outottime>c.otet then c.otet else outottime end)/60),2) + ':' +
right('00' + convert(nvarchar(2),datediff(minute,inottime, case when outottime>c.otet then c.otet else outottime end) - ((datediff(minute,inottime, case when outottime>c.otet then c.otet else outottime end)/60)*60)),2)
else
'00:'+ right('00'+ convert(nvarchar(2),datediff(minute,inottime, case when outottime>c.otet then c.otet else outottime end)),2)
end
else 
'' 
end
else 
case when datediff(minute,c.otst, case when outottime>c.otet then c.otet else outottime end) > 0 then 
case when datediff(minute,c.otst, case when outottime>c.otet then c.otet else outottime end) > 59 then
right('00' + convert(nvarchar(2),datediff(minute,c.otst, case when outottime>c.otet then c.otet else outottime end)/60),2) + ':' +
right('00' + convert(nvarchar(2),datediff(minute,c.otst, case when outottime>c.otet then c.otet else outottime end) - ((datediff(minute,c.otst, case when outottime>c.otet then c.otet else outottime end)/60)*60)),2)
else
'00:'+ right('00'+ convert(nvarchar(2),datediff(minute,c.otst, case when outottime>c.otet then c.otet else outottime end)),2)
end
else 
'' 
end
end
else
''
end
as ot,
1 , ''
from @tmptbl2 s
left outer join studentshift b on s.enrollnumber=b.enrollnumber and convert(date,s.tdate) = convert(datetime,b.tdate)
left outer join shift c on c.shiftcode=b.shiftcode
--delete from @tmptbl
--delete from @tmptbl2

insert into @tmptbl4 
select * from @tmptbl3 where enrollnumber=@enroll

union all
select s.*,'','','','','',0,'' from (
select s.*,


-- บันทึกเวลาเลิกงาน
/*
isnull(
case when a.time04 >= c.eet and a.time04 > c.endtime and a.time04 > s.inlunchtime then a.time04
else case when a.time05 >= c.eet and a.time05 > c.endtime and a.time05 > s.inlunchtime then a.time05
else case when a.time06 >= c.eet and a.time06 > c.endtime and a.time06 > s.inlunchtime then a.time06
else case when a.time07 >= c.eet and a.time07 > c.endtime and a.time07 > s.inlunchtime then a.time07
else case when a.time08 >= c.eet and a.time08 > c.endtime and a.time08 > s.inlunchtime then a.time08
else case when a.time09 >= c.eet and a.time09 > c.endtime and a.time09 > s.inlunchtime then a.time09
else case when a.time10 >= c.eet and a.time10 > c.endtime and a.time10 > s.inlunchtime then a.time10
else case when a.time11 >= c.eet and a.time11 > c.endtime and a.time11 > s.inlunchtime then a.time11
else case when a.time12 >= c.eet and a.time12 > c.endtime and a.time12 > s.inlunchtime then a.time12
else case when a.time13 >= c.eet and a.time13 > c.endtime and a.time13 > s.inlunchtime then a.time13
end end end end end end end end end end,'')
as outtime
*/

substring(isnull(
case @scantimerange when 1 then 
case 
when a.time04 >= c.eet and a.time04 > c.endtime and a.time04 > s.inlunchtime then a.time04 
when a.time05 >= c.eet and a.time05 > c.endtime and a.time05 > s.inlunchtime then a.time05 
when a.time06 >= c.eet and a.time06 > c.endtime and a.time06 > s.inlunchtime then a.time06 
when a.time07 >= c.eet and a.time07 > c.endtime and a.time07 > s.inlunchtime then a.time07 
when a.time08 >= c.eet and a.time08 > c.endtime and a.time08 > s.inlunchtime then a.time08 
when a.time09 >= c.eet and a.time09 > c.endtime and a.time09 > s.inlunchtime then a.time09 
when a.time10 >= c.eet and a.time10 > c.endtime and a.time10 > s.inlunchtime then a.time10 
when a.time11 >= c.eet and a.time11 > c.endtime and a.time11 > s.inlunchtime then a.time11 
when a.time12 >= c.eet and a.time12 > c.endtime and a.time12 > s.inlunchtime then a.time12 
when a.time13 >= c.eet and a.time13 > c.endtime and a.time13 > s.inlunchtime then a.time13 
end 
else 
case 
when a.time20 > a.time19 then a.time20 
when a.time19 > a.time18 then a.time19 
when a.time18 > a.time17 then a.time18 
when a.time17 > a.time16 then a.time17 
when a.time16 > a.time15 then a.time16 
when a.time15 > a.time14 then a.time15 
when a.time14 > a.time13 then a.time14 
when a.time13 > a.time12 then a.time13 
when a.time12 > a.time11 then a.time12 
when a.time11 > a.time10 then a.time11 
when a.time10 > a.time09 then a.time10 
when a.time09 > a.time08 then a.time09 
when a.time08 > a.time07 then a.time08 
when a.time07 > a.time06 then a.time07 
when a.time06 > a.time05 then a.time06 
when a.time05 > a.time04 then a.time05 
when a.time04 > a.time03 then a.time04 
when a.time03 > a.time02 then a.time03
when a.time02 > a.time01 then a.time02 
end 
end
,'     '),1,5)  
as outtime 

from (
select s.*,
-- บันทึกเวลาเข้าหลัง กินข้าว
isnull(
--case when a.time03 >= c.est and a.time03 < c.eet and a.time03 > s.outlunchtime then a.time03
case when ((a.time03 >= c.est) or (a.time03 > c.lst)) and ((a.time03 < c.eet) or (a.time03 < c.endtime) ) and a.time03 > s.outlunchtime then a.time03
else case when a.time04 >= c.est and a.time04 < c.eet and a.time04 > s.outlunchtime then a.time04
else case when a.time05 >= c.est and a.time05 < c.eet and a.time05 > s.outlunchtime then a.time05
else case when a.time06 >= c.est and a.time06 < c.eet and a.time06 > s.outlunchtime then a.time06
else case when a.time07 >= c.est and a.time07 < c.eet and a.time07 > s.outlunchtime then a.time07
else case when a.time08 >= c.est and a.time08 < c.eet and a.time08 > s.outlunchtime then a.time08
else case when a.time09 >= c.est and a.time09 < c.eet and a.time09 > s.outlunchtime then a.time09
else case when a.time10 >= c.est and a.time10 < c.eet and a.time10 > s.outlunchtime then a.time10
else case when a.time11 >= c.est and a.time11 < c.eet and a.time11 > s.outlunchtime then a.time11
else case when a.time12 >= c.est and a.time12 < c.eet and a.time12 > s.outlunchtime then a.time12
end end end end end end end end end end,'')
as inlunchtime
from 
(
select s.* 
,
-- บันทึกเวลาออก กินข้าว
isnull(
case when a.time02 >= c.lst and a.time02 < c.let and a.time02 > s.intime then a.time02
else case when a.time03 >= c.lst and a.time03 < c.let and a.time03 > s.intime then a.time03
else case when a.time04 >= c.lst and a.time04 < c.let and a.time04 > s.intime then a.time04
else case when a.time05 >= c.lst and a.time05 < c.let and a.time05 > s.intime then a.time05
else case when a.time06 >= c.lst and a.time06 < c.let and a.time06 > s.intime then a.time06
else case when a.time07 >= c.lst and a.time07 < c.let and a.time07 > s.intime then a.time07
else case when a.time08 >= c.lst and a.time08 < c.let and a.time08 > s.intime then a.time08
else case when a.time09 >= c.lst and a.time09 < c.let and a.time09 > s.intime then a.time09
else case when a.time10 >= c.lst and a.time10 < c.let and a.time10 > s.intime then a.time10
else case when a.time11 >= c.lst and a.time11 < c.let and a.time11 > s.intime then a.time11
end end end end end end end end end end,'')
as outlunchtime
from (
select a.enrollnumber,a.tdate,isnull(c.shiftcode + '-' + isnull(c.shiftname,''),'') as shiftdesc,isnull(substring(c.starttime,1,5),'') as starttime,
isnull(substring(c.endtime,1,5),'') as endtime,

-- เวลาเข้างาน
/*
substring(isnull(
case when a.time01 >= c.bst then a.time01 
else case when a.time02 >= c.bst then a.time02  
else case when a.time03 >= c.bst then a.time03
else case when a.time04 >= c.bst then a.time04
else case when a.time05 >= c.bst then a.time05
else case when a.time06 >= c.bst then a.time06
else case when a.time07 >= c.bst then a.time07
else case when a.time08 >= c.bst then a.time08
else case when a.time09 >= c.bst then a.time09
else case when a.time10 >= c.bst then a.time10
end end end end end end end end end end, case when charindex('00:00', isnull(c.bst,'00:00') + isnull(c.bet,'00:00') + isnull(c.lst,'00:00') +isnull(c.let,'00:00') + isnull(c.est,'00:00') + isnull(c.eet,'00:00') + isnull(c.botst,'00:00') + isnull(c.botet,'00:00') + isnull(c.otst,'00:00') + isnull(c.otet,'00:00')) > 0 then '00:00' else '' end  ),1,5) 
as intime 
*/

substring(isnull(
case @scantimerange when 1 then 
case 
when a.time01 >=c.bst then a.time01 
when a.time02 >= c.bst then a.time02  
when a.time03 >= c.bst then a.time03
when a.time04 >= c.bst then a.time04
when a.time05 >= c.bst then a.time05
when a.time06 >= c.bst then a.time06
when a.time07 >= c.bst then a.time07
when a.time08 >= c.bst then a.time08
when a.time09 >= c.bst then a.time09
when a.time10 >= c.bst then a.time10
end 
else
a.time01
end
,'     '),1,5)  
as intime 

from studenttime a
left outer join student b on a.enrollnumber = b.enrollnumber
left outer join shift c on b.shiftcode = c.shiftcode
where convert(nvarchar(20),a.enrollnumber) + a.tdate not in (select enrollnumber+tdate from @tmptbl3)
and convert(datetime,a.tdate) between @sd and @ed
) s
left outer join studenttime a on s.enrollnumber=a.enrollnumber and convert(date,s.tdate) = convert(datetime,a.tdate)
left outer join student b on a.enrollnumber = b.enrollnumber
left outer join shift c on b.shiftcode=c.shiftcode
where convert(nvarchar(20),a.enrollnumber) + a.tdate not in (select enrollnumber+tdate from @tmptbl3)
and a.enrollnumber in (@enroll) and convert(datetime,a.tdate) between @sd and @ed
) s
left outer join studenttime a on s.enrollnumber=a.enrollnumber and convert(date,s.tdate) = convert(datetime,a.tdate)
left outer join student b on a.enrollnumber = b.enrollnumber
left outer join shift c on b.shiftcode=c.shiftcode
where convert(nvarchar(20),a.enrollnumber) + a.tdate not in (select enrollnumber+tdate from @tmptbl3)
and a.enrollnumber in (@enroll) and convert(datetime,a.tdate) between @sd and @ed
) s
left outer join studenttime a on s.enrollnumber=a.enrollnumber and convert(date,s.tdate) = convert(datetime,a.tdate)
left outer join student b on a.enrollnumber = b.enrollnumber
left outer join shift c on b.shiftcode=c.shiftcode
where convert(nvarchar(20),a.enrollnumber) + a.tdate not in (select enrollnumber+tdate from @tmptbl3)
and a.enrollnumber in (@enroll) and convert(datetime,a.tdate) between @sd and @ed
) s


fetch next from @cs into @enroll;
end;
close @cs
deallocate @cs

delete @tmptbl3

-- แทนค่า inottime,outottime,late,absent,ot เฉพาะที่มี haveshiftflg=0
insert into @tmptbl3
select * from @tmptbl4 where haveshiftflg=0
declare @enrollnumber int
declare @vpoint nvarchar(50)
declare @outtime nvarchar(10)
declare @inottime nvarchar(10)
declare @otst nvarchar(10)
declare @otet nvarchar(10)
declare @lop int =1
WHILE @lop > 0
begin
select top 1 @vpoint = enrollnumber+tdate from @tmptbl3
select top 1 @outtime = outtime from @tmptbl3
select top 1 @inottime = inottime from @tmptbl3
select top 1 @enrollnumber = enrollnumber from @tmptbl3
select @otst = b.otst from student a left outer join shift b on a.shiftcode = b.shiftcode where a.enrollnumber = @enrollnumber
select @otet = b.otet from student a left outer join shift b on a.shiftcode = b.shiftcode where a.enrollnumber = @enrollnumber
delete from @tmptbl3 where  enrollnumber+tdate = @vpoint
update @tmptbl4 set 
inottime = 
--
-- บันทึกเวลาเข้าโอที
(
select 
isnull(
--case when a.time05 >= c.botst and a.time05 <= c.botet and a.time05 > @outtime then a.time05
case when ((a.time05 >= c.botst and a.time05 <= c.botet) or (a.time05 < c.otet) or (a.time05 > c.otet and c.otet = '00:00')) and ((a.time05 <= @outtime) or (a.time05>=@outtime and a.time05 <= c.botet)) then a.time05
else case when a.time06 >= c.botst and a.time06 <= c.botet and a.time06 > @outtime then a.time06
else case when a.time07 >= c.botst and a.time07 <= c.botet and a.time07 > @outtime then a.time07
else case when a.time08 >= c.botst and a.time08 <= c.botet and a.time08 > @outtime then a.time08
else case when a.time09 >= c.botst and a.time09 <= c.botet and a.time09 > @outtime then a.time09
else case when a.time10 >= c.botst and a.time10 <= c.botet and a.time10 > @outtime then a.time10
else case when a.time11 >= c.botst and a.time11 <= c.botet and a.time11 > @outtime then a.time11
else case when a.time12 >= c.botst and a.time12 <= c.botet and a.time12 > @outtime then a.time12
else case when a.time13 >= c.botst and a.time13 <= c.botet and a.time13 > @outtime then a.time13
else case when a.time14 >= c.botst and a.time14 <= c.botet and a.time14 > @outtime then a.time14
end end end end end end end end end end,'')
from studenttime a 
left outer join student b on a.enrollnumber = b.enrollnumber
left outer join shift c on b.shiftcode = c.shiftcode
where convert(nvarchar(20),a.enrollnumber)+a.tdate = @vpoint
),outottime = 
(
-- บันทึกเวลาออกโอที
select 
isnull(
case when a.time06 >= c.otst and a.time06 > c.otet and a.time06 > @inottime then a.time06
else case when a.time07 >= c.otst and a.time07 > c.otet and a.time07 > @inottime then a.time07
else case when a.time08 >= c.otst and a.time08 > c.otet and a.time08 > @inottime then a.time08
else case when a.time09 >= c.otst and a.time09 > c.otet and a.time09 > @inottime then a.time09
else case when a.time10 >= c.otst and a.time10 > c.otet and a.time10 > @inottime then a.time10
else case when a.time11 >= c.otst and a.time11 > c.otet and a.time11 > @inottime then a.time11
else case when a.time12 >= c.otst and a.time12 > c.otet and a.time12 > @inottime then a.time12
else case when a.time13 >= c.otst and a.time13 > c.otet and a.time13 > @inottime then a.time13
else case when a.time14 >= c.otst and a.time14 > c.otet and a.time14 > @inottime then a.time14
else case when a.time15 >= c.otst and a.time15 > c.otet and a.time15 > @inottime then a.time15
end end end end end end end end end end,'')
from studenttime a 
left outer join student b on a.enrollnumber = b.enrollnumber
left outer join shift c on b.shiftcode = c.shiftcode
where convert(nvarchar(20),a.enrollnumber)+a.tdate = @vpoint
),late = 
case when datediff(minute, convert(datetime,starttime) ,convert(datetime, intime)) > 0 then 
case when datediff(minute, convert(datetime,starttime) ,convert(datetime, intime)) > 59 then right('00'+convert(nvarchar(2),  datediff(minute, convert(datetime,starttime) ,convert(datetime, intime))/60),2) + ':' +
right('00' + convert(nvarchar(2),  (datediff(minute, convert(datetime,starttime) ,convert(datetime, intime)) - ((datediff(minute, convert(datetime,starttime) ,convert(datetime, intime))/60)*60))),2)
else '00:' + right('00'+ convert(varchar(2), datediff(minute, convert(datetime,starttime) ,convert(datetime, intime))),2) end
else '' end, absent = 
case when datediff(minute, convert(datetime,outtime) ,convert(datetime,endtime)) > 0 then 
case when datediff(minute, convert(datetime,outtime) ,convert(datetime, endtime)) > 59 then right('00'+convert(nvarchar(2),  datediff(minute, convert(datetime,outtime) ,convert(datetime,endtime))/60),2) + ':' +
right('00' + convert(nvarchar(2),  (datediff(minute, convert(datetime,outtime) ,convert(datetime,endtime)) - ((datediff(minute, convert(datetime,outtime) ,convert(datetime,endtime))/60)*60))),2)
else '00:' + right('00' + convert(varchar(2), datediff(minute, convert(datetime,outtime) ,convert(datetime, endtime))),2) end
else '' end
,ot = 
--- หาจำนวนชั่วโมงและนาทีของการทำโอที
case when len(inottime) > 0 and len(outottime) > 0 then
case when inottime > @otst 
then 
case when datediff(minute,inottime, case when outottime>@otet then @otet else outottime end) > 0 then 
case when datediff(minute,inottime, case when outottime>@otet then @otet else outottime end) > 59 then
right('00' + convert(nvarchar(2),datediff(minute,inottime, case when outottime>@otet then @otet else outottime end)/60),2) + ':' +
right('00' + convert(nvarchar(2),datediff(minute,inottime, case when outottime>@otet then @otet else outottime end) - ((datediff(minute,inottime, case when outottime>@otet then @otet else outottime end)/60)*60)),2)
else
'00:'+ right('00'+ convert(nvarchar(2),datediff(minute,inottime, case when outottime>@otet then @otet else outottime end)),2)
end
else 
'' 
end
else 
case when datediff(minute,@otst, case when outottime>@otet then @otet else outottime end) > 0 then 
case when datediff(minute,@otst, case when outottime>@otet then @otet else outottime end) > 59 then
right('00' + convert(nvarchar(2),datediff(minute,@otst, case when outottime>@otet then @otet else outottime end)/60),2) + ':' +
right('00' + convert(nvarchar(2),datediff(minute,@otst, case when outottime>@otet then @otet else outottime end) - ((datediff(minute,@otst, case when outottime>@otet then @otet else outottime end)/60)*60)),2)
else
'00:'+ right('00'+ convert(nvarchar(2),datediff(minute,@otst, case when outottime>@otet then @otet else outottime end)),2)
end
else 
'' 
end
end
else
''
end
--- จบหาจำนวนชั่วโมง:นาที ที่ทำโอที


where enrollnumber+tdate = @vpoint
select @lop = count(*) from @tmptbl3
end

--- หลังจากทำหาค่าต่าง ๆ แล้ว ถ้าไม่มีเวลาออก ให้หาเวลาออก
set @cs = cursor for select enrollnumber,tdate from @tmptbl4 where len(outtime) = 0
open @cs
fetch next from @cs into @enroll,@tdate
while @@fetch_status=0
begin
update @tmptbl4 set outtime = (select substring( isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(
isnull(time20,time19),time18),time17),time16),time15),time14),time13),time12),time11),time10),time09),time08),time07),time06),time05),time04),time03),time02),time01),1,5) 
from studenttime where tdate = @tdate and enrollnumber = @enroll) 
where tdate = @tdate and enrollnumber = @enroll
fetch next from @cs into @enroll,@tdate
end
close @cs
deallocate @cs


------ ถ้าเป็นกะข้ามวัน (เวลาเริ่มงานมากกว่า เวลาออกงาน) จะต้อง เปลี่ยนเวลาเข้าเป็นเวลาสุดท้ายของวัน    เปลี่ยนเวลาออก เป็นเวลาอันแรกของอีกวันถัดไป time01 ของวันที่ถัดไป
set @cs = cursor for select enrollnumber,tdate from @tmptbl4 where starttime > endtime 
open @cs 
fetch next from @cs into @enroll,@tdate 
while @@fetch_status=0 
begin 
update @tmptbl4 set intime = (select substring( isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(
isnull(time20,time19),time18),time17),time16),time15),time14),time13),time12),time11),time10),time09),time08),time07),time06),time05),time04),time03),time02),time01),1,5) 
from studenttime where tdate = @tdate and enrollnumber = @enroll) 
where tdate = @tdate and enrollnumber = @enroll 
set @oldtdate = @tdate;
set @tdate = replace( convert(nvarchar(10), DATEADD(day,1, convert(datetime,@tdate)),111),'/','-');
update @tmptbl4 set outtime = (select substring(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(isnull(
isnull(time20, time19), time18), time17), time16), time15), time14), time13), time12), time11), time10), time09), time08), time07), time06), time05), time04), time03), time02), time01), 1, 5)
from studenttime where tdate = @tdate and enrollnumber = @enroll) 
where tdate = @oldtdate and enrollnumber = @enroll
fetch next from @cs into @enroll,@tdate
end
close @cs
deallocate @cs
------จบถ้าเป็นกะข้ามวัน(เวลาเริ่มงานมากกว่า เวลาออกงาน) จะต้อง เปลี่ยนเวลาเข้าเป็นเวลาสุดท้ายของวัน    เปลี่ยนเวลาเข้าออก เป็นเวลาอันแรกของอีกวันถัดไป time01 ของวันที่ถัดไป

-- หาจำนวนชั่วโมงและนาทีที่ออกก่อนเวลา และ จำนวนเวลาทำงานปกติ
update @tmptbl4 set absent = 
case when datediff(minute, convert(datetime,outtime) ,convert(datetime,endtime)) > 0 then 
case when datediff(minute, convert(datetime,outtime) ,convert(datetime, endtime)) > 59 then right('00'+convert(nvarchar(2),  datediff(minute, convert(datetime,outtime) ,convert(datetime,endtime))/60),2) + ':' +
right('00' + convert(nvarchar(2),  (datediff(minute, convert(datetime,outtime) ,convert(datetime,endtime)) - ((datediff(minute, convert(datetime,outtime) ,convert(datetime,endtime))/60)*60))),2)
else '00:' + right('00' + convert(varchar(2), datediff(minute, convert(datetime,outtime) ,convert(datetime, endtime))),2) end
else '' end 
where endtime = absent 




---- คิดโอทีข้ามวัน
if @scantimerange = 1 
begin 
set @cs = cursor for select enrollnumber,tdate from @tmptbl4 -- where len(outottime)=0
open @cs 
fetch next from @cs into @enroll,@tdate 
while @@fetch_status=0 
begin 
set @oldtdate = @tdate;
set @tdate = replace( convert(nvarchar(10), DATEADD(day,1, convert(datetime,@tdate)),111),'/','-'); 

update @tmptbl4 set outottime = (select substring(isnull(time01,'     '), 1, 5) 
from studenttime where tdate = @tdate and enrollnumber = @enroll)
where tdate = @oldtdate and enrollnumber = @enroll 

update @tmptbl4 set outottime = (select substring(isnull(time07,'     '), 1, 5) 
from studenttime where tdate = @oldtdate and enrollnumber = @enroll)
where tdate = @oldtdate and enrollnumber = @enroll and isnull(outottime,'') = ''

update @tmptbl4 set outottime = (select substring(isnull(time06,'     '), 1, 5) 
from studenttime where tdate = @oldtdate and enrollnumber = @enroll)
where tdate = @oldtdate and enrollnumber = @enroll and (isnull(outottime,'') = '' or len(outottime)=0)



update @tmptbl4 set inlunchtime = (select substring(isnull(time04,'     '), 1, 5) 
from studenttime where tdate = @oldtdate and enrollnumber = @enroll)
where len(inlunchtime) = 0 and tdate = @oldtdate and enrollnumber = @enroll 

set @otst =  (select isnull(otst,'') from shift where shiftcode = (select substring(shiftdesc,1,charindex('-',shiftdesc)-1) from @tmptbl4 where charindex('-',shiftdesc) > 0 and enrollnumber = @enroll and tdate = @oldtdate)) 
set @otet =  (select isnull(otet,'') from shift where shiftcode = (select substring(shiftdesc,1,charindex('-',shiftdesc)-1) from @tmptbl4 where charindex('-',shiftdesc) > 0 and enrollnumber = @enroll and tdate = @oldtdate)) 
--update @tmptbl4 set ot = 
--case when datediff(minute, convert(datetime,outottime) ,convert(datetime,inottime)) > 0 then 
--case when datediff(minute, convert(datetime,outottime) ,convert(datetime, inottime)) > 59 then 

--right('00'+convert(nvarchar(2),(((24*60)-DATEDIFF(MINUTE,convert(datetime,outottime),CONVERT(datetime,inottime)))/60)),2) + ':' +
--right('00'+convert(nvarchar(2),((24*60)-DATEDIFF(MINUTE,convert(datetime,outottime),CONVERT(datetime,inottime))) - ((((24*60)-DATEDIFF(MINUTE,convert(datetime,outottime),CONVERT(datetime,inottime)))/60)*60)),2) 
--else '00:' + right('00' + convert(varchar(2), (24*60) - datediff(minute, convert(datetime,outottime) ,convert(datetime, inottime))),2) end

--right('00'+convert(nvarchar(2),(((24*60)-DATEDIFF(MINUTE,convert(datetime,case when outottime > @otet then @otet else outottime end),CONVERT(datetime,case when inottime < @otst then @otst else inottime end)))/60)),2) + ':' +
--right('00'+convert(nvarchar(2),((24*60)-DATEDIFF(MINUTE,convert(datetime,case when outottime > @otet then @otet else outottime end),CONVERT(datetime,case when inottime < @otst then @otst else inottime end))) - ((((24*60)-DATEDIFF(MINUTE,convert(datetime,case when outottime > @otet then @otet else outottime end),CONVERT(datetime,case when inottime < @otst then @otst else inottime end)))/60)*60)),2)
--else '00:' + right('00' + convert(varchar(2), (24*60) - datediff(minute, convert(datetime,case when outottime > @otet then @otet else outottime end) ,convert(datetime, case when inottime < @otst then @otst else inottime end))),2) end 

--else 
---- '' 

--right('00'+convert(nvarchar(2),datediff(minute,convert(datetime, case when inottime < @otst then @otst else inottime end),convert(datetime,outottime))/60),2) + ':' + 
--right('00'+convert(nvarchar(2), ( (datediff(minute,convert(datetime,case when inottime < @otst then @otst else inottime end),convert(datetime,outottime))) - ((datediff(minute,convert(datetime,case when inottime < @otst then @otst else inottime end),convert(datetime,outottime))/60)*60 ))) ,2)

--end  
--where tdate = @oldtdate and enrollnumber = @enroll 

-- ลบรายการที่เป็นกะข้ามวันที่เป็นขาออก
delete from @tmptbl4 where tdate=@tdate and enrollnumber = @enroll and len(intime) = 0 and isnull(outottime,'') = ''

fetch next from @cs into @enroll,@tdate 
end 
close @cs 
deallocate @cs 
end 
---- จบการคิดโอทีข้ามวัน






--------  ถึงตรงนี้ ให้หาวันจนครบวันสุดท้าย @cd
set @cs = cursor for select distinct enrollnumber from @tmptbl4
open @cs 
fetch next from @cs into @enroll
while @@fetch_status=0 
begin 
set @cd = @sd 
set @shiftflg = (select shiftflg from student where enrollnumber = @enroll) 

while @cd <= @ed 


begin 

---- หาว่ามีกะวนที่เป็นวันหยุดไหม
if @shiftflg = '1' 
begin 
insert into @tmptbl4 (enrollnumber,tdate,shiftdesc) 
select top 1 enrollnumber,replace(substring(convert(nvarchar(10),@cd,111),1,10),'/','-'),N'หยุดกะประจำสัปดาห์'
from studentShift where shiftcode=N'99' and enrollnumber = @enroll and tdate = replace(substring(convert(nvarchar, @cd, 111), 1, 10), '/', '-') and not exists(select enrollnumber from @tmptbl4 where enrollnumber = @enroll and tdate = replace(substring(convert(nvarchar, @cd, 111), 1, 10), '/', '-')) 
end 
---- จบหาว่ามีกะวนที่เป็นวันหยุดไหม

if (datepart(DW,@cd) = 1 and @sunwork = 0) or (datepart(DW,@cd) = 2 and @Monwork = 0) or (datepart(DW,@cd) = 3 and @Tuework = 0) or (datepart(DW,@cd) = 4 and @Wedwork = 0) or (datepart(DW,@cd) = 5 and @Thuwork = 0) or (datepart(DW,@cd) = 6 and @Friwork = 0) or (datepart(DW,@cd) = 7 and @Satwork = 0) 
begin
insert into @tmptbl4 (enrollnumber,tdate,shiftdesc) 
select top 1 enrollnumber,replace(substring(convert(nvarchar(10),@cd,111),1,10),'/','-'),N'หยุดประจำสัปดาห์'
from @tmptbl4 where enrollnumber = @enroll and not exists(select enrollnumber from @tmptbl4 where enrollnumber = @enroll and tdate = replace(substring(convert(nvarchar, @cd, 111), 1, 10), '/', '-')) 
end 

---- เพิ่มวันหยุดตามประเพณี
insert into @tmptbl4 (enrollnumber,tdate,shiftdesc) 
select top 1 enrollnumber,replace(substring(convert(nvarchar(10),@cd,111),1,10),'/','-'),isnull(N'หยุด'+b.holreason,N'หยุดนักขัตฤกษ์') 
from @tmptbl4 a , holiday b
where enrollnumber = @enroll and not exists(select enrollnumber from @tmptbl4 where enrollnumber = @enroll and tdate = replace(substring(convert(nvarchar, @cd, 111), 1, 10), '/', '-')) 
and b.holdate = @cd 
---- จบการเพิ่มวันหยุดตามประเพณี

---- หากมีการลาให้เอามาแสดง
insert into @tmptbl4 (enrollnumber,tdate,shiftdesc) 
select top 1 enrollnumber,replace(substring(convert(nvarchar(10),@cd,111),1,10),'/','-'),isnull(a.reason,'') + space(30) + ' . ' + a.starttime + ' - ' + a.endtime
from tranleave a
left outer join student b on a.studentcode = b.studentcode 
where b.enrollnumber = @enroll and a.leavedate = replace(substring(convert(nvarchar, @cd, 111), 1, 10), '/', '-')
--and not exists(select enrollnumber from @tmptbl4 where enrollnumber = @enroll and tdate = replace(substring(convert(nvarchar, @cd, 111), 1, 10), '/', '-')) 
---- จบหากมีการลา

---- เพิ่มการขาดงาน
insert into @tmptbl4 (enrollnumber,tdate,shiftdesc) 
select top 1 enrollnumber,replace(substring(convert(nvarchar(10),@cd,111),1,10),'/','-'),N'ขาดงาน'
from @tmptbl4 
where enrollnumber = @enroll and not exists(select enrollnumber from @tmptbl4 where enrollnumber = @enroll and tdate = replace(substring(convert(nvarchar, @cd, 111), 1, 10), '/', '-')) 

-- หาจำนวนชั่วโมงและนาทีที่ออกหลังเวลาทำงานปกติ คือ หาค่าโอที
--if @shiftflg = 0 begin
--insert into @tmptbl4 (shiftot) 
--select botst from Shift where shiftcode  = (select enrollnumber from @tmptbl4 where enrollnumber = @enroll) 
---- จบการขาดงาน
set @cd = dateadd(day,1,@cd) 
end 
fetch next from @cs into @enroll  
end 
close @cs 
deallocate @cs 
--------  จบการหาวันจนครบวันสุดท้าย @cd

--update @tmptbl4 set shiftcode =  substring(shiftdesc,1,charindex('-',shiftdesc)-1) where charindex('-',shiftdesc) > 0


 --หาจำนวนชั่วโมงและนาทีที่ออกหลังเวลาทำงานปกติ คือ หาค่าโอที
--if @shiftflg = 0 begin
--update @tmptbl4  set ot = 
--case when datediff(minute, convert(datetime,endtime) ,convert(datetime,outtime)) > 0 then 
--case when datediff(minute, convert(datetime,endtime) ,convert(datetime, outtime)) > 59 then right('00'+convert(nvarchar(2),  datediff(minute, convert(datetime,(select botst from Shift where shiftcode = '01')) ,convert(datetime,outtime))/60),2) + ':' +
--right('00' + convert(nvarchar(2),  (datediff(minute, convert(datetime,(select botst from Shift where shiftcode = '01')) ,convert(datetime,outtime)) - ((datediff(minute, convert(datetime,(select botst from Shift where shiftcode = '01')) ,convert(datetime,outtime))/60)*60))),2)
--else '00:' + right('00' + convert(varchar(2), datediff(minute, convert(datetime,(select botst from Shift where shiftcode = '01')) ,convert(datetime, outtime))),2) end
--else '' end where len(ot) = 0 
--end 

select isnull(b.studentcode,'') as rep01, a.enrollnumber as rep02,
isnull(b.studentname,'') + case when len(isnull(b.levelcode,'')) = 0 then '' else ' ['  + b.levelcode + ']' end as rep03,
substring(a.tdate,9,2)+'-'+substring(a.tdate,6,2)+'-'+substring(a.tdate,1,4) as rep04,
case when a.intime >= (select bst from shift where shiftcode = b.shiftcode) and a.intime <= (select bet from shift where shiftcode = b.shiftcode)  then a.intime  else '' end as rep05, /*ปรับโอ็ต*/
case when len(a.outtime) > 0 and substring(a.outtime,1,5) >= (select lst from shift where shiftcode = b.shiftcode) and substring(a.outtime,1,5) <= (select let from shift where shiftcode = b.shiftcode)   then substring(a.outtime,1,5) else  ''  end as rep08,
--case when len((select enrollnumber from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate)) > 0 then
--case when  a.outtime > (select otst from shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate)) and a.intime >= (select bst from shift where shiftcode = b.shiftcode) and a.intime <= (select bet from shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate))  then (select otst from shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate)) else '' end 
--else
--case when  a.outtime > (select otst from shift where shiftcode = b.shiftcode) and a.intime >= (select bst from shift where shiftcode = b.shiftcode) and a.intime <= (select bet from shift where shiftcode = b.shiftcode)  then (select otst from shift where shiftcode = b.shiftcode) else '' end 
--end as rep09,
--case when len((select enrollnumber from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate)) > 0 then
--case when  a.outtime > (select otst from shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate)) and a.intime >= (select bst from shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate)) and a.intime <= (select bet from shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate))  then   substring(a.outtime,1,5)  else '' end 
--else
--case when (select otst from shift where shiftcode = b.shiftcode) <> '' and a.outtime > (select otst from shift where shiftcode = b.shiftcode) and a.intime >= (select bst from shift where shiftcode = b.shiftcode) and a.intime <= (select bet from shift where shiftcode = b.shiftcode)  then   substring(a.outtime,1,5)  else '' end end  as rep10,

--case when a.inlunchtime > c.eet      then 
--right('00'+convert(nvarchar(2),(datediff(minute,convert(datetime,c.eet),convert(datetime,a.inlunchtime)) + convert(int, substring(a.late,1,2)) * 60 + convert(int, substring(a.late,4,2)))/60),2) 
--+ ':' +  right('00'+ convert(nvarchar(2),  ((datediff(minute,convert(datetime,c.eet),convert(datetime,a.inlunchtime)) + convert(int, substring(a.late,1,2)) * 60 + convert(int, substring(a.late,4,2)))  
-- - (((datediff(minute,convert(datetime,c.eet),convert(datetime,a.inlunchtime)) + convert(int, substring(a.late,1,2)) * 60 + convert(int, substring(a.late,4,2)))/60)*60))),2)+'.' 
case when a.outtime > (select lst from shift where shiftcode = b.shiftcode) and a.intime >= (select bst from shift where shiftcode = b.shiftcode) and a.intime <= (select bet from shift where shiftcode = b.shiftcode)  then a.late  else '' end as rep11,


case when a.outtime > (select lst from shift where shiftcode = b.shiftcode) and a.intime >= (select bst from shift where shiftcode = b.shiftcode) and a.intime <= (select bet from shift where shiftcode = b.shiftcode) then
case when len(a.outtime) >  0  then case when a.absent = '00:0*' then right('00'+convert(nvarchar(2),  datediff(minute, convert(datetime,outtime) ,convert(datetime,c.endtime))/60),2) + ':' +
right('00' + convert(nvarchar(2),  (datediff(minute, convert(datetime,outtime) ,convert(datetime,c.endtime)) - ((datediff(minute, convert(datetime,outtime) ,convert(datetime,c.endtime))/60)*60))),2) else a.absent end else '' end else '' end as rep12,

--case when len((select enrollnumber from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate)) > 0 then
--case when a.outtime > (select otst from shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate)) and a.intime >= (select bst from shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate)) and a.intime <= (select bet from shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate)) then 
--case when datediff(minute, convert(datetime,(select otst from Shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate))) ,convert(datetime,case when a.outtime > (select otst from Shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate)) then a.outtime else '' end)) > 0 then 
--case when datediff(minute, convert(datetime,(select otst from Shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate))) ,convert(datetime, case when a.outtime > (select otst from Shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate)) then a.outtime else '' end)) > 59 then right('00'+convert(nvarchar(2),  datediff(minute, convert(datetime,(select otst from Shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate))) ,convert(datetime,a.outtime))/60),2) + ':' +
--right('00' + convert(nvarchar(2),  (datediff(minute, convert(datetime,(select otst from Shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate))) ,convert(datetime,outtime)) - ((datediff(minute, convert(datetime,(select otst from Shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate))) ,convert(datetime,case when a.outtime > (select otst from Shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate)) then a.outtime else '' end))/60)*60))),2)
--else '00:' + right('00' + convert(varchar(2), datediff(minute, convert(datetime,(select otst from Shift where shiftcode = (select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate))) ,convert(datetime, case when a.outtime > (select otst from Shift where shiftcode =(select shiftcode from studentshift where enrollnumber= a.enrollnumber and tdate = a.tdate)) then a.outtime else '' end  ))),2) end
--else '5' end
 --else '0' end 
 --else 
 --case when (select otst from shift where shiftcode = b.shiftcode) <> '' and a.outtime > (select otst from shift where shiftcode = b.shiftcode) and a.intime >= (select bst from shift where shiftcode = b.shiftcode) and a.intime <= (select bet from shift where shiftcode = b.shiftcode) then 
--case when datediff(minute, convert(datetime,(select otst from Shift where shiftcode = b.shiftcode)) ,convert(datetime,case when a.outtime > (select otst from Shift where shiftcode = b.shiftcode) then a.outtime else '' end)) > 0 then 
--case when datediff(minute, convert(datetime,(select otst from Shift where shiftcode = b.shiftcode)) ,convert(datetime, case when a.outtime > (select otst from Shift where shiftcode = b.shiftcode) then a.outtime else '' end)) > 59 then right('00'+convert(nvarchar(2),  datediff(minute, convert(datetime,(select otst from Shift where shiftcode = b.shiftcode)) ,convert(datetime,a.outtime))/60),2) + ':' +
--right('00' + convert(nvarchar(2),  (datediff(minute, convert(datetime,(select otst from Shift where shiftcode = b.shiftcode)) ,convert(datetime,outtime)) - ((datediff(minute, convert(datetime,(select otst from Shift where shiftcode = b.shiftcode)) ,convert(datetime,case when a.outtime > (select otst from Shift where shiftcode = b.shiftcode) then a.outtime else '' end))/60)*60))),2)
--else '00:' + right('00' + convert(varchar(2), datediff(minute, convert(datetime,(select otst from Shift where shiftcode = b.shiftcode)) ,convert(datetime, case when a.outtime > (select otst from Shift where shiftcode = b.shiftcode) then a.outtime else '' end  ))),2) end
--else '' end
 --else '0' end 
 
 -- end as rep13,
case when substring(shiftdesc,1,4) != N'หยุด' and substring(shiftdesc,1,3) != N'ขาด' and substring(shiftdesc,1,2) != N'ลา' then case when len(a.starttime) = 0 then '' else a.starttime + '-' + a.endtime end else shiftdesc end as rep14,
--case when intime = '00:00' then N'ข้อมูลกะไม่ถูกต้อง (' +shiftdesc + ')' else  case when charindex('.',shiftdesc) > 0 then substring(shiftdesc,charindex('.',shiftdesc)+1,14) else '' end end as rep15
case when len(a.intime)=0 and len(a.outtime)=0   then '.' else case when a.intime >= (select bst from shift where shiftcode = b.shiftcode) and a.intime <= (select bet from shift where shiftcode = b.shiftcode) and a.outtime < (select bet from shift where shiftcode = b.shiftcode)   then N'ไม่ได้สแกนออก' else case when a.intime > (select bet from shift where shiftcode = b.shiftcode) then N'ไม่ได้สแกนเข้า' else '' end  end  end as rep15
--a.intime >= (select bst from shift where shiftcode = b.shiftcode) and a.intime <= (select bet from shift where shiftcode = b.shiftcode)
-- หาเวลาทำงานตามปกติ คือ เวลาที่สิ้นสุดของกะที่ไม่มีโอที ต้องตัดที่เกินเวลาเลิกงานตามกะออกด้วย
,
case when a.intime >= (select bst from shift where shiftcode = b.shiftcode) and a.intime <= (select bet from shift where shiftcode = b.shiftcode) and a.outtime > (select bet from shift where shiftcode = b.shiftcode) then 
case when a.starttime < a.endtime then 
case when datediff(minute,case when intime < a.starttime then convert(datetime,a.starttime) else CONVERT(datetime, a.intime) end ,convert(datetime,case when outtime > a.endtime then a.endtime else a.outtime end)) > 59 then 
right('00'+convert(nvarchar(2), datediff(minute,case when a.intime < a.starttime then convert(datetime,a.starttime) else case when  a.intime  > (select bet from shift where shiftcode = c.shiftcode) then convert(datetime,a.outottime) else convert(datetime,a.intime) end end ,convert(datetime,case when a.outtime > a.endtime then a.endtime else a.outtime end))/60),2) + ':' +
right('00' + convert(nvarchar(2), (datediff(minute,case when a.intime < a.starttime then convert(datetime,a.starttime) else case when  a.intime  > (select bet from shift where shiftcode = c.shiftcode) then convert(datetime,a.outottime) else convert(datetime,a.intime) end end ,convert(datetime,case when a.outtime > a.endtime then a.endtime else a.outtime end)) - ((datediff(minute,case when a.intime < a.starttime then convert(datetime,a.starttime) else convert(datetime,a.intime) end ,convert(datetime,case when a.outtime > a.endtime then a.endtime else a.outtime end))/60)*60))),2)
else '00:' + right('00' + convert(varchar(2), datediff(minute,case when a.intime < a.starttime then convert(datetime,a.starttime) else case when  a.intime < (select bet from shift where shiftcode = c.shiftcode) then convert(datetime,a.intime) end end ,convert(datetime, case when a.outtime > a.endtime then a.endtime else a.outtime end))),2) end
when a.starttime > a.endtime then 
-- ถึงตรงนี้ กรณี ออกมากกว่า ค่าของปลายกะ (ยังไม่ได้ทดสอบกรณีนี้)
case when datediff(minute, CONVERT(datetime, a.endtime) ,case when a.intime < a.starttime then convert(datetime,a.starttime) else  convert(datetime, a.intime) end) > 59 then 
right('00'+convert(nvarchar(2),  datediff(minute,case when a.intime < a.starttime then convert(datetime,a.starttime) else  convert(datetime,a.intime) end ,convert(datetime,a.outtime))  /60),2) + ':' +
right('00' + convert(nvarchar(2), ( datediff(minute,case when intime < a.starttime then convert(datetime,a.starttime) else  convert(datetime,a.intime) end ,convert(datetime,a.outtime)) - ((datediff(minute,case when a.intime < a.starttime then convert(datetime,a.starttime) else  convert(datetime,a.intime) end ,convert(datetime,a.outtime))/60)*60))),2)
else '00:' + right('00' + convert(varchar(2),  datediff(minute, CONVERT(datetime, a.endtime) ,case when a.intime < a.starttime then convert(datetime,a.starttime) else  convert(datetime, a.intime) end)),2) end
else '.' end 
end
as rep16
-- จบการหาเวลาทำงานตามปกติ คือ เวลาที่สิ้นสุดของกะที่ไม่มีโอที ต้องตัดที่เกินเวลาเลิกงานตามกะออกด้วย

from @tmptbl4 a
left outer join student b on a.enrollnumber = b.enrollnumber
left outer join shift c on a.shiftcode=c.shiftcode 
order by b.levelcode,a.enrollnumber,a.tdate

";

            }
            // Returns the accumulated text. The script's later passes fill empty out times with
            // the highest-numbered non-null slot, treat shifts whose start text sorts after their
            // end text as overnight (in becomes the day's last scan, out the next day's last
            // non-null scan), and, when @scantimerange is 1, take OT-out from the next day's
            // time01. Each day from @sd to @ed then gets one labelled row for a rotating day off,
            // weekly day off, holiday or absence when it has none, and leave rows are added even
            // on days that already have a row. Finally rep01 to rep16 are selected, ordered by
            // level, enrollment number and date.
            return sql;
        }
    }
}
