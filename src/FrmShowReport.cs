/*
 * Shows attendance and leave reports in a grid for a date range, a time-of-day window, a
 * department and optionally one person. The same grid's data can be exported to Excel or PDF or
 * passed to a print-preview form. Report settings live on the shared Util instance. The load
 * handler and the search button copy them into the public date and time strings, then call GetData
 * (scan reports, when Gchkreport is 0) or GetData1 (leave and summary reports, when it is 1). Each
 * of these picks a SQL script by ut.repScanTimeType, splices the filters in as text and binds the
 * result to gvshow. A matching gvFormat method then sets captions and widths by column name, and
 * gvshow_CellFormatting colours rows using lookup tables that GetData reloads after each run. The
 * combo boxes write ut.repLevelCode and ut.repEmpCode, where "0" means no filter; the last bound
 * table, dtcal, is what the preview button hands on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using OfficeOpenXml;

namespace TorveLix
{
    /// <summary>
    /// A maximized report window whose state is split between its own fields and the Util instance
    /// passed in, so filters chosen here outlive the form. The load handler runs the first query
    /// with whatever the public date and time strings already hold; only the search button
    /// refreshes them from the pickers.
    /// </summary>
    public class FrmShowReport : Form
    {
        /// <summary>
        /// Shared settings and data access: report filters (repLevelCode, repEmpCode,
        /// repScanTimeType), saved combo indices, dates, language and user type, plus getTable,
        /// through which every query here runs. This form both reads and writes these values.
        /// </summary>
        private Util ut;
        private DataGridView gvshow;
        private DateTimePicker dtTo;
        private Label label3;
        private DateTimePicker dtFrom;
        private Label label2;
        private Button btnOk;
        internal Button btsearh;
        /// <summary>
        /// Person picker. It is visible only after a real department is chosen, and every person
        /// filter in the SQL builders is applied only while it is visible.
        /// </summary>
        private ComboBox cbbStudent;
        private Label lbStudent;
        /// <summary>
        /// Department picker, bound by putCbbData. Its SelectedValue becomes ut.repLevelCode, with
        /// "0" standing for all departments.
        /// </summary>
        private ComboBox cbbLevel;
        private Label lbLevel;
        private GroupBox groupBox1;
        internal ToolStrip ToolStrip1;
        internal ToolStripDropDownButton ToolExport;
        internal ToolStripMenuItem ToolExcel;
        internal ToolStripMenuItem ToolStripMenuItem8;
        internal ToolStripMenuItem ToolStripMenuItem9;
        internal ToolStripMenuItem ExportToPDFFileToolStripMenuItem;
        internal ToolStripDropDownButton ToolStripDropDownButton1;
        internal ToolStripMenuItem ToolStripMenuItem10;
        internal ToolStripMenuItem SumReportAllToolStripMenuItem;
        internal ToolStripMenuItem ToolStripMenuItem11;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        internal Button bt_preview;
        /// <summary>
        /// Masked "00:00" box for the end of the daily time window. Its text, colon included, is
        /// appended to the end date to build ut.timeTo.
        /// </summary>
        private MaskedTextBox time02;
        /// <summary>
        /// Masked "00:00" box for the start of the daily time window. Its text is appended to the
        /// start date to build ut.timeFrom.
        /// </summary>
        private MaskedTextBox time01;
        /// <summary>
        /// Scratch buffer for SQL text. GetData, GetData1 and putCbbData all overwrite it, so no
        /// caller can rely on it still holding a query after another of these runs.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// Index given to cbbLevel after every reload. It stays 0, which is the all-departments row
        /// unless putCbbData removed that row for a restricted user.
        /// </summary>
        private int replevelindex = 0;
        /// <summary>
        /// Index given to cbbStudent when the department changes. It stays 0, which is the inserted
        /// all-employees row.
        /// </summary>
        private int repempindex = 0;
        public string enno = "";
        /// <summary>
        /// Start date spliced verbatim into SQL as a date literal. btsearh_Click fills it in
        /// yyyy-MM-dd form.
        /// </summary>
        public string dtform = "";
        /// <summary>
        /// End date spliced verbatim into SQL. The generated calendar includes this date.
        /// </summary>
        public string dtend = "";
        /// <summary>
        /// Start of the daily window as "yyyy-MM-dd HH:mm:00". Assigning it to a SQL time variable
        /// keeps only the clock part, so the date in front has no effect.
        /// </summary>
        public string tform = "";
        /// <summary>
        /// End of the daily window in the same form as tform. Scans later in the day than this
        /// clock time are ignored by the scan reports.
        /// </summary>
        public string tend = "";
        public bool GchkData = false;
        /// <summary>
        /// Report family: 1 makes load and search run GetData1 (leave list or summary), 0 makes
        /// them run GetData (scan reports). gvshow_CellFormatting only colours anything when it is
        /// 0.
        /// </summary>
        public int Gchkreport = 0;
        /// <summary>
        /// Table last loaded by putCbbData, either the student list or a type 0 user's department
        /// list. Whether it is null decides if the student picker is shown. It starts as an empty,
        /// non-null table.
        /// </summary>
        private DataTable Gchkdt = new DataTable();

        private DataTable dtData = new DataTable();
        /// <summary>
        /// Distinct non-empty leave reasons, reloaded at the end of every GetData run. A grid cell
        /// whose text equals one of them turns its row's text red.
        /// </summary>
        private DataTable dtreason = new DataTable();
        /// <summary>
        /// Distinct leave type names. They give the same red row colouring, but only while
        /// GchkDTlevename is "1".
        /// </summary>
        private DataTable dtlevename = new DataTable();
        /// <summary>
        /// Distinct holiday reasons. A cell whose text equals one of them gives its row a light
        /// grey background.
        /// </summary>
        private DataTable dtholiday = new DataTable();
        /// <summary>
        /// Last table bound to the grid, which bt_preview_Click hands to FrmReport. GetData always
        /// replaces it with the query result, even an empty or null one. GetData1 replaces it only
        /// when its query returns rows.
        /// </summary>
        private DataTable dtcal = new DataTable();

        /// <summary>
        /// Set to "1" by GetData when at least one leave reason exists, and to "0" when that lookup
        /// returns null. It keeps its previous value when the lookup returns an empty table, and it
        /// gates the leave-name colouring.
        /// </summary>
        public string GchkDTlevename = "";
        private IContainer components = null;

        /// <summary>
        /// Builds the controls and keeps the Util reference. No query runs until the Load event.
        /// </summary>
        public FrmShowReport(Util u)
        {
            InitializeComponent();
            this.ut = u;
            this.cbbLevel.SelectionChangeCommitted += new EventHandler(this.cbbLevel_SelectionChangeCommitted);
        }
        /// <summary>
        /// Builds one of three SQL scripts chosen by xtype (callers pass ut.repScanTimeType), runs
        /// it, binds a non-empty result to gvshow with the matching formatter, then reloads the
        /// lookup tables used for cell colouring. Dates and times come from dtform, dtend, tform
        /// and tend. Department and person come from ut.repLevelCode and ut.repEmpCode, where "0"
        /// skips that filter. All values are spliced in as text.
        /// </summary>
        private void GetData(int xtype)
        {
            // Type 0 gives one row per student per day, with each scan time of that day in its own
            // numbered column. It is built in three stages inside one batch: fill #temp, build the
            // list of column names from it, then run a dynamic PIVOT over it.
            if (xtype == 0)
            {
                // type ChkIOtime
                sql = " DECLARE @cols AS NVARCHAR(MAX),  @query  AS NVARCHAR(MAX);" + Environment.NewLine;

                // @d1 and @d2 bound the calendar generated below. Every date between them appears
                // for every student, even on days without a scan.
                sql = sql + " declare @d1 date = '" + dtform + "';" + Environment.NewLine;
                sql = sql + " declare @d2 date = '" + dtend + "';" + Environment.NewLine;

                // @t1 and @t2 restrict which scans count by clock time, on every date of the
                // range.
                sql = sql + " declare @t1 time = '" + tform + "';" + Environment.NewLine;
                sql = sql + " declare @t2 time = '" + tend + "';" + Environment.NewLine;
                // @satwork and @sunwork are fixed at '0', so the remark CASE below always enters
                // its Saturday and Sunday branches on those weekdays and reads the School table's
                // flags there. Its final ELSE therefore only handles Monday to Friday.
                sql = sql + " declare @satwork varchar(1) = '0';declare @sunwork varchar(1) = '0';" + Environment.NewLine;
                // Recursive CTE that yields one row per date from @d1 to @d2 inclusive; @d1 on the
                // 1st and @d2 on the 3rd gives three rows. The option(maxrecursion 0) hint at the
                // end of this statement lifts SQL Server's default limit of 100 recursions, which
                // would otherwise stop ranges longer than about 100 days.
                sql = sql + " WITH theDates AS " + Environment.NewLine;
                sql = sql + "  (SELECT @d1 as theDate" + Environment.NewLine;
                sql = sql + "   UNION ALL" + Environment.NewLine;
                sql = sql + "   SELECT DATEADD(day, 1, theDate) " + Environment.NewLine;
                sql = sql + "   FROM theDates " + Environment.NewLine;
                sql = sql + "   WHERE DATEADD(day, 1, theDate) <= @d2" + Environment.NewLine;
                sql = sql + "  )" + Environment.NewLine;
                // SELECT INTO creates the session temp table #temp from the joined rows, so the
                // later statements in this batch can read it twice: once for the column names and
                // once for the pivot.
                sql = sql + " SELECT *  INTO #temp" + Environment.NewLine;
                sql = sql + " FROM (" + Environment.NewLine;
                sql = sql + " select convert(varchar,tempall.enrollnumber) as enrollnumber,tempall.studentname,a1.CardDateTime,tempall.theDate as tdate," + Environment.NewLine;
                // detail1 is the day's remark. DATEPART(DW) returns 7 for Saturday and 1 for
                // Sunday under the default SET DATEFIRST 7, so these branches depend on that
                // session setting. On a Saturday with School.satwork 0, the remark is a fixed
                // weekend label when there is no scan and an empty string when there is one.
                sql = sql + " case  @satwork when '0'  then " + Environment.NewLine;
                sql = sql + " case DATEPART(DW,theDate) when 7 then " + Environment.NewLine;
                sql = sql + " case  when CardDateTime IS NULL and (select satwork  from School) = 0  then N'เสาร์'  " + Environment.NewLine;
                sql = sql + "       when (CardDateTime IS not null) and  (select satwork  from School) = 0 then ''  " + Environment.NewLine;
                // With School.satwork 1, a Saturday is handled like a workday. No scan, no leave
                // row and no holiday gives the absence label. A leave row gives its reason, or the
                // leave type name when the reason is an empty string. A holiday gives its reason,
                // and leave rows are ignored on holiday dates. A scanned day with no leave or
                // holiday matches no branch, so detail1 is NULL.
                sql = sql + "       when CardDateTime IS NULL  and trl.reason is null  and (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate) = 0 and (select satwork  from School) = 1 then N'ขาดงาน' " + Environment.NewLine;
                sql = sql + "       when  trl.reason is not null and (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate) = 0 and (select satwork  from School) = 1 then case when trl.reason='' then lv.leavename else trl.reason  end  " + Environment.NewLine;
                // The holiday reason is read with a scalar subquery, which requires at most one
                // Holiday row per date; two rows on one date would make the statement fail.
                sql = sql + "       when  (select count(holreason)  from Holiday where cast(holdate as date) = tempall.theDate) > 0 and (select satwork  from School) = 1  then  (select holreason  from Holiday where Cast(holdate As Date)  = tempall.theDate )" + Environment.NewLine;
                sql = sql + " end " + Environment.NewLine;
                sql = sql + " else " + Environment.NewLine;
                // Sunday mirrors the Saturday logic, using School.sunwork and its own weekend
                // label.
                sql = sql + " case @sunwork when '0' then  " + Environment.NewLine;
                sql = sql + " case DATEPART(DW,theDate) when 1 then " + Environment.NewLine;
                sql = sql + " case  when CardDateTime IS NULL  and (select sunwork  from School) = 0  then N'อาทิตย์'  " + Environment.NewLine;
                sql = sql + "       when (CardDateTime IS not null)  and (select sunwork  from School) = 0 then ''  " + Environment.NewLine;
                sql = sql + "       when CardDateTime IS NULL  and trl.reason is null  and (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate) = 0 and (select sunwork  from School) = 1 then N'ขาดงาน' " + Environment.NewLine;
                sql = sql + "       when  trl.reason is not null and (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate) = 0 and (select sunwork  from School) = 1 then case when trl.reason='' then lv.leavename else trl.reason  end  " + Environment.NewLine;
                sql = sql + "       when  (select count(holreason)  from Holiday where cast(holdate as date) = tempall.theDate) > 0 and (select sunwork  from School) = 1  then  (select holreason  from Holiday where Cast(holdate As Date)  = tempall.theDate )" + Environment.NewLine;
                sql = sql + " end " + Environment.NewLine;
                sql = sql + " else " + Environment.NewLine;
                // Monday to Friday use the same absence, leave and holiday rules with no School
                // flag involved.
                sql = sql + " case  when CardDateTime IS NULL  and trl.reason is null  and (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate) = 0 then N'ขาดงาน' " + Environment.NewLine;
                sql = sql + "       when  trl.reason is not null and (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate) = 0 then case when trl.reason='' then lv.leavename else trl.reason  end  " + Environment.NewLine;
                sql = sql + "       when  (select count(holreason)  from Holiday where cast(holdate as date) = tempall.theDate) > 0  then  (select holreason  from Holiday where Cast(holdate As Date)  = tempall.theDate )  end" + Environment.NewLine;
                // These four ENDs close, from the inside out, the Sunday DATEPART CASE, the
                // @sunwork CASE, the Saturday DATEPART CASE and the outer @satwork CASE; the
                // innermost CASEs already closed themselves. Adding a nesting level means keeping
                // this count in step.
                sql = sql + " end end end end as detail1" + Environment.NewLine;
                // RN is a scan's position within its student's day, and it later becomes the name
                // of a pivot column.
                sql = sql + ",a1.RN,tempall.levelcode,tempall.studentcode,tempall.active" + Environment.NewLine;
                sql = sql + " from " + Environment.NewLine;
                sql = sql + "(" + Environment.NewLine;
                // a1 numbers each student's scans per date in time order: scans at 07:55, 12:01
                // and 17:03 get RN 1, 2 and 3. A student with no scan in the window still gets one
                // row, with NULL time and date.
                sql = sql + "  select st.enrollnumber,st.studentname,tb1.CardDateTime, Cast(tb1.tdate As Date)AS tdate " + Environment.NewLine;
                sql = sql + "         ,Row_Number() over(Partition By st.enrollnumber,Cast(tb1.tdate As Date) Order By st.enrollnumber,CardDateTime) AS RN " + Environment.NewLine;
                sql = sql + "         ,st.levelcode " + Environment.NewLine;
                sql = sql + "  from Student st" + Environment.NewLine;
                sql = sql + "  left join" + Environment.NewLine;
                sql = sql + "  (" + Environment.NewLine;
                sql = sql + "      SELECT tc.enrollnumber," + Environment.NewLine;
                sql = sql + "             st.studentname," + Environment.NewLine;
                sql = sql + "             st.levelcode," + Environment.NewLine;
                // Style 8 renders hh:mi:ss, and the varchar(5) target keeps only HH:mm, so
                // 17:03:42 becomes 17:03.
                sql = sql + "             convert(varchar(5),cast(tc.datetimescan as datetime),8) as CardDateTime," + Environment.NewLine;
                sql = sql + "             Cast(datetimescan As Date)AS tdate" + Environment.NewLine;
                sql = sql + "      FROM Transcantime tc" + Environment.NewLine;
                sql = sql + "      left join Student st " + Environment.NewLine;
                sql = sql + "      on tc.enrollnumber = st.enrollnumber" + Environment.NewLine;
                sql = sql + "      where tc.enrollnumber is not null " + Environment.NewLine;
                sql = sql + "      and  convert(date,datetimescan) between @d1 and @d2 " + Environment.NewLine;
                sql = sql + "      and convert(time,datetimescan) between @t1 and @t2 " + Environment.NewLine;
                // Grouping by the full datetimescan merges scans with identical timestamps into
                // one row, so a duplicated punch does not open an extra column.
                sql = sql + "      group by tc.enrollnumber,st.studentname,st.levelcode, tc.datetimescan " + Environment.NewLine;
                sql = sql + "  ) tb1 on st.enrollnumber = tb1.enrollnumber " + Environment.NewLine;
                sql = sql + "   group by st.enrollnumber,st.studentname,tb1.CardDateTime,tb1.tdate,st.levelcode" + Environment.NewLine;
                sql = sql + "  ) a1" + Environment.NewLine;
                // The right join keeps every student-date pair from the cross join of theDates and
                // Student. Days without scans still produce a row, with NULL scan time and NULL
                // RN. A match also requires the same levelcode.
                sql = sql + "    right join" + Environment.NewLine;
                sql = sql + "  (" + Environment.NewLine;
                sql = sql + "  select  theDate, studentname, enrollnumber,levelcode,studentcode,active" + Environment.NewLine;
                sql = sql + "  from theDates AS temp1,Student" + Environment.NewLine;
                sql = sql + "  ) as tempall on a1.tdate =tempall.theDate and a1.enrollnumber = tempall.enrollnumber and a1.levelcode = tempall.levelcode" + Environment.NewLine;
                // Leave rows are matched by studentcode and date, not by enrollnumber. Leave (lv)
                // supplies the leave type name that is shown when the leave reason is empty.
                sql = sql + "    left join TranLeave trl " + Environment.NewLine;
                sql = sql + "    on tempall.studentcode = trl.studentcode and tempall.theDate = trl.leavedate" + Environment.NewLine;
                sql = sql + "    left join Leave lv on lv.leavecode = trl.leavecode" + Environment.NewLine;
                sql = sql + "  )AS x" + Environment.NewLine;
                sql = sql + "   option(maxrecursion 0) " + Environment.NewLine;

                // @cols becomes the bracketed, comma-separated list of distinct RN values. FOR XML
                // PATH('') concatenates ",[1],[2],[3]" and STUFF deletes its first character,
                // leaving "[1],[2],[3]". The number of scan columns therefore equals the largest
                // number of scans anyone had on a single day in the range.
                sql = sql + " SET @cols = STUFF((SELECT  ',' + QUOTENAME(convert(nvarchar(max),RN)) " + Environment.NewLine;
                sql = sql + " FROM #temp  group by RN  ORDER BY RN " + Environment.NewLine;
                sql = sql + "             FOR XML PATH(''), TYPE" + Environment.NewLine;
                sql = sql + "             ).value('.', 'NVARCHAR(MAX)') " + Environment.NewLine;
                sql = sql + "             ,1,1,'')" + Environment.NewLine;
                // @query is a string literal assembled around @cols, and everything from here up
                // to its closing quote is SQL text inside quotes. That is why the filters below
                // write doubled quotes, which turn into single quotes when @query executes. num
                // numbers the pivoted rows by enrollnumber.
                sql = sql + "set @query  = ' select ROW_NUMBER() OVER(ORDER BY enrollnumber ASC) AS num,enrollnumber,studentcode,studentname,tdate,' + @cols + '" + Environment.NewLine;
                sql = sql + "  ,detail1 " + Environment.NewLine;
                sql = sql + "  from " + Environment.NewLine;
                sql = sql + "  ( " + Environment.NewLine;
                sql = sql + "     select " + Environment.NewLine;
                sql = sql + "             enrollnumber" + Environment.NewLine;
                sql = sql + "            ,studentname" + Environment.NewLine;
                // Times are cut back to HH:mm (style 108, char(5)) and dates rendered as
                // dd-mm-yyyy text (style 105). The final ORDER BY converts tdate back to a date so
                // rows sort by real date.
                sql = sql + "            ,(Convert(char(5),convert(datetime,CardDateTime), 108)) as CardDateTime" + Environment.NewLine;
                sql = sql + "            ,convert(varchar, convert(date, tDate), 105) as tdate  " + Environment.NewLine;
                sql = sql + "            ,convert(nvarchar(max),RN) as RN" + Environment.NewLine;
                sql = sql + "            ,levelcode" + Environment.NewLine;
                sql = sql + "            ,detail1" + Environment.NewLine;
                sql = sql + "            ,studentcode " + Environment.NewLine;
                sql = sql + "     from #temp " + Environment.NewLine;
                // Only active students with a department appear, although #temp holds rows for all
                // students.
                sql = sql + "     where ( enrollnumber is not null)  and  ( active = 1 ) and  (levelcode is not null )" + Environment.NewLine;
                // A department code that parses as an integer is written bare, so 12 gives
                // "levelcode =12". Any other code is wrapped in the doubled quotes needed inside
                // @query, so A1 gives "levelcode =''A1''".
                if (ut.repLevelCode != "0")
                {
                    int levelNumber;
                    if (int.TryParse(ut.repLevelCode, out levelNumber))
                    {
                        sql = sql + " and  (levelcode =" + ut.repLevelCode + ")" + Environment.NewLine;
                    }
                    else
                    {
                        sql = sql + " and  (levelcode =''" + ut.repLevelCode + "'')" + Environment.NewLine;
                    }
                }
                if (ut.repEmpCode != "0")
                {
                    // The person filter applies only while cbbStudent is visible. ut.repEmpCode is
                    // compared with both enrollnumber and studentcode, since the student picker's
                    // value is the studentcode.
                    if (cbbStudent.Visible)
                    {
                        sql = sql + " and ( enrollnumber =''" + ut.repEmpCode + "'' or studentcode =''" + ut.repEmpCode + "'')" + Environment.NewLine;
                    }

                }
                sql = sql + "  ) x" + Environment.NewLine;
                // PIVOT turns each RN value into a column holding that scan's HH:mm text. MAX only
                // picks the single value that exists per student, date and RN.
                sql = sql + "  pivot" + Environment.NewLine;
                sql = sql + "  (" + Environment.NewLine;
                sql = sql + "     max(CardDateTime)" + Environment.NewLine;
                sql = sql + "     for RN in (' + @cols + ')" + Environment.NewLine;
                // convert(date, tDate, 105) parses the dd-mm-yyyy text back to a date, so rows
                // sort chronologically rather than by day number.
                sql = sql + "  ) p  order by enrollnumber,convert(date, tDate,105)'" + Environment.NewLine;
                sql = sql + " execute(@query)" + Environment.NewLine;
                // #temp is dropped in the same batch, so a later run in the same session can
                // SELECT INTO it again without a name clash.
                sql = sql + " drop table #temp;" + Environment.NewLine;
            }
            else if (xtype == 2 || xtype == 1)
            {
                // Types 1 and 2 give one row per student per day, with first and last scan, late
                // and early-leave time, shift name and a remark. Type 2 adds a work-day status,
                // worked time, break, overtime before and after, and shift hours.
                // ut.repScanTimeType decides which pieces are appended, and so which column list
                // the grid formatter and the colouring indices must match.
                sql = " DECLARE @cols AS NVARCHAR(MAX),  @query  AS NVARCHAR(MAX);" + Environment.NewLine;

                sql = sql + " declare @d1 date = '"+ dtform + "';" + Environment.NewLine;
               sql = sql + " declare @d2 date = '"+ dtend + "';" + Environment.NewLine;
                sql = sql + " declare @t1 time = '"+tform+"';" + Environment.NewLine;
                sql = sql + " declare @t2 time = '"+tend + "';" + Environment.NewLine;
                sql = sql + " declare @satwork varchar(1) = '0';declare @sunwork varchar(1) = '0';" + Environment.NewLine;
                sql = sql + " WITH theDates AS " + Environment.NewLine;
                sql = sql + "  (SELECT @d1 as theDate" + Environment.NewLine;
                // No line break follows "UNION ALL" or "FROM theDates"; the leading spaces of the
                // next pieces keep the SQL words apart.
                sql += "   UNION ALL";
                sql = sql + "   SELECT DATEADD(day, 1, theDate) " + Environment.NewLine;
                sql += "   FROM theDates ";
                sql = sql + "   WHERE DATEADD(day, 1, theDate) <= @d2" + Environment.NewLine;
                sql = sql + "  )" + Environment.NewLine;
                // num numbers every student-date row by enrollnumber, and thedate is rendered as
                // dd-mm-yyyy text.
                sql = sql + "  select ROW_NUMBER() OVER(ORDER BY tempall.enrollnumber ASC) AS num " + Environment.NewLine;
                sql = sql + " ,convert(varchar,tempall.enrollnumber) as enrollnumber,tempall.studentname,tempall.levelname" + Environment.NewLine;
                sql = sql + ",convert(varchar, convert(date, tempall.theDate), 105) as thedate " + Environment.NewLine;
                if (ut.repScanTimeType == 2)
                {
                    // daywork (type 2 only): if the student has a StudentShift row for the date,
                    // shift code '99' gives the day-off label and any other code the work-day
                    // label. The '1' and non-'1' shiftflg branches give the same labels. Without
                    // such a row, Saturday and Sunday use School.satwork and sunwork, and Monday
                    // to Friday (DW 2 to 6) use monwork to friwork, where 0 means day off and 1
                    // means work day. The subqueries expect at most one StudentShift row per
                    // student and date.
                    sql = sql + " ,case  @satwork when '0'  then-- วันเสาร์" + Environment.NewLine;
                    sql = sql + " case DATEPART(DW, theDate) when 7 then" + Environment.NewLine;
                    sql = sql + "case when tempall.shiftflg = '1'" + Environment.NewLine;
                    sql = sql + "  and(select tdate from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = theDate" + Environment.NewLine;
                    sql = sql + " and(select shiftcode from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = '99' then" + Environment.NewLine;
                    sql = sql + "  N'วันหยุด'" + Environment.NewLine;
                    sql = sql + " when tempall.shiftflg = '1'" + Environment.NewLine;
                    sql = sql + "  and(select tdate from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = theDate  then" + Environment.NewLine;
                    sql = sql + " N'วันทำงาน'" + Environment.NewLine;
                    sql = sql + "  when tempall.shiftflg != '1'" + Environment.NewLine;
                    sql = sql + " and(select tdate from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = theDate" + Environment.NewLine;
                    sql = sql + " and(select shiftcode from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = '99' then" + Environment.NewLine;
                    sql = sql + " N'วันหยุด'" + Environment.NewLine;
                    sql = sql + " when tempall.shiftflg != '1'" + Environment.NewLine;
                    sql = sql + " and(select tdate from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = theDate then" + Environment.NewLine;
                    sql = sql + " N'วันทำงาน'" + Environment.NewLine;
                    sql = sql + "else" + Environment.NewLine;
                    sql = sql + "case  when tempall.theDate IS Not NULL  and(select satwork  from School) = 0 then N'วันหยุด'" + Environment.NewLine;
                    sql = sql + " when tempall.theDate IS Not NULL  and(select satwork  from School) = 1 then N'วันทำงาน'" + Environment.NewLine;
                    sql = sql + " end" + Environment.NewLine;
                    sql = sql + " end" + Environment.NewLine;
                    sql = sql + " else " + Environment.NewLine;
                    sql = sql + "case @sunwork when '0' then" + Environment.NewLine;
                    sql = sql + "case DATEPART(DW, theDate) when 1 then" + Environment.NewLine;
                    sql = sql + "case when tempall.shiftflg = '1'" + Environment.NewLine;
                    sql = sql + " and(select tdate from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = theDate" + Environment.NewLine;
                    sql = sql + " and(select shiftcode from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = '99' then" + Environment.NewLine;
                    sql = sql + " N'วันหยุด'" + Environment.NewLine;
                    sql = sql + " when tempall.shiftflg = '1'" + Environment.NewLine;
                    sql = sql + " and(select tdate from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = theDate  then" + Environment.NewLine;
                    sql = sql + " N'วันทำงาน'" + Environment.NewLine;
                    sql = sql + " when tempall.shiftflg != '1'" + Environment.NewLine;
                    sql = sql + " and(select tdate from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = theDate" + Environment.NewLine;
                    sql = sql + " and(select shiftcode from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = '99' then" + Environment.NewLine;
                    sql = sql + " N'วันหยุด'" + Environment.NewLine;
                    sql = sql + "  when tempall.shiftflg != '1'" + Environment.NewLine;
                    sql = sql + "  and(select tdate from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = theDate then" + Environment.NewLine;
                    sql = sql + "  N'วันทำงาน'" + Environment.NewLine;
                    sql = sql + "else" + Environment.NewLine;
                    sql = sql + "case  when tempall.theDate IS Not NULL and(select sunwork  from School) = 0 then N'วันหยุด'" + Environment.NewLine;
                    sql = sql + " when tempall.theDate IS Not NULL and(select sunwork  from School) = 1 then N'วันทำงาน'" + Environment.NewLine;
                    sql = sql + " end" + Environment.NewLine;
                    sql = sql + "  end" + Environment.NewLine;
                    sql = sql + "else  " + Environment.NewLine;
                    sql = sql + " case when tempall.shiftflg = '1'" + Environment.NewLine;
                    sql = sql + "  and(select tdate from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = theDate" + Environment.NewLine;
                    sql = sql + "  and(select shiftcode from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = '99' then" + Environment.NewLine;
                    sql = sql + "  N'วันหยุด'" + Environment.NewLine;
                    sql = sql + "  when tempall.shiftflg = '1'" + Environment.NewLine;
                    sql = sql + "  and(select tdate from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = theDate  then" + Environment.NewLine;
                    sql = sql + " N'วันทำงาน'" + Environment.NewLine;
                    sql = sql + "  when tempall.shiftflg != '1'" + Environment.NewLine;
                    sql = sql + " and(select tdate from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = theDate" + Environment.NewLine;
                    sql = sql + "  and(select shiftcode from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = '99' then" + Environment.NewLine;
                    sql = sql + " N'วันหยุด'" + Environment.NewLine;
                    sql = sql + " when tempall.shiftflg != '1'" + Environment.NewLine;
                    sql = sql + " and(select tdate from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = theDate then" + Environment.NewLine;
                    sql = sql + "  N'วันทำงาน'" + Environment.NewLine;
                    sql = sql + "else" + Environment.NewLine;
                    sql = sql + "case DATEPART(DW, theDate) when 2 then" + Environment.NewLine;
                    sql = sql + "\tcase when tempall.theDate IS Not NULL and(select monwork  from School) = 0  then N'วันหยุด'" + Environment.NewLine;
                    sql = sql + " when tempall.theDate IS Not NULL and(select monwork  from School) = 1  then N'วันทำงาน'" + Environment.NewLine;
                    sql = sql + " end" + Environment.NewLine;
                    sql = sql + " when 3 then" + Environment.NewLine;
                    sql = sql + "case when tempall.theDate IS Not NULL and(select tuework  from School) = 0  then N'วันหยุด'" + Environment.NewLine;
                    sql = sql + " when tempall.theDate IS Not NULL and(select tuework  from School) = 1  then N'วันทำงาน'" + Environment.NewLine;
                    sql = sql + " end" + Environment.NewLine;
                    sql = sql + " when 4 then" + Environment.NewLine;
                    sql = sql + "case when tempall.theDate IS Not NULL and(select wedwork  from School) = 0  then N'วันหยุด'" + Environment.NewLine;
                    sql = sql + "  when tempall.theDate IS Not NULL and(select wedwork  from School) = 1  then N'วันทำงาน'" + Environment.NewLine;
                    sql = sql + "  end" + Environment.NewLine;
                    sql = sql + " when 5 then" + Environment.NewLine;
                    sql = sql + "case when tempall.theDate IS Not NULL and(select thuwork  from School) = 0  then N'วันหยุด'" + Environment.NewLine;
                    sql = sql + " when tempall.theDate IS Not NULL and(select thuwork  from School) = 1  then N'วันทำงาน'" + Environment.NewLine;
                    sql = sql + " end" + Environment.NewLine;
                    sql = sql + " when 6 then" + Environment.NewLine;
                    sql = sql + "case when tempall.theDate IS Not NULL and(select friwork  from School) = 0  then N'วันหยุด'" + Environment.NewLine;
                    sql = sql + " when tempall.theDate IS Not NULL and(select friwork  from School) = 1  then N'วันทำงาน'" + Environment.NewLine;


                    // These seven ENDs close, in order, the Friday CASE, the Monday-to-Friday
                    // DATEPART CASE, the weekday StudentShift CASE, the Sunday DATEPART CASE, the
                    // @sunwork CASE, the Saturday DATEPART CASE and the outer @satwork CASE.
                    sql = sql + "end" + Environment.NewLine;
                    sql = sql + "  end" + Environment.NewLine;
                    sql = sql + " end" + Environment.NewLine;
                    sql = sql + " end" + Environment.NewLine;
                    sql = sql + " end" + Environment.NewLine;
                    sql = sql + " end" + Environment.NewLine;
                    sql = sql + " end as daywork" + Environment.NewLine;
                    // sumtime is the worked time per day taken from a1, already in HH:mm form.
                    sql = sql + ",a1.sumtime " + Environment.NewLine;
                    // On a Saturday, breaktime is '0' when School.satwork is 0 and NULL otherwise.
                    // On Monday to Friday it is the shift's break minutes from a1, or '0' when
                    // those are missing.
                    sql = sql + ",case  @satwork " + Environment.NewLine;
                    sql = sql + " when '0'  then " + Environment.NewLine;
                    sql = sql + " case DATEPART(DW, theDate) when 7 then " + Environment.NewLine;
                    sql = sql + " case  when tempall.theDate IS Not NULL  and (select satwork  from School) = 0  then '0' else null end " + Environment.NewLine;
                    sql = sql + " else " + Environment.NewLine;
                    sql = sql + " case @sunwork " + Environment.NewLine;
                    sql = sql + " when '0' then case  " + Environment.NewLine;
                    sql = sql + " DATEPART(DW, theDate) when 1 then " + Environment.NewLine;
                    sql = sql + " case  when tempall.theDate IS Not Null and (select satwork  from School) = 0 then '0' else null  end " + Environment.NewLine;
                    sql = sql + " else isnull(a1.breaktime, '0')" + Environment.NewLine;
                    sql = sql + " end end  end end as breaktime " + Environment.NewLine;
                    sql = sql + " ,a1.FristOT " + Environment.NewLine;
                    sql = sql + " ,a1.LastOT " + Environment.NewLine;

                    // shiftime shows the day's effective shift as "start - end". String
                    // concatenation with NULL yields NULL, so the column stays empty on days
                    // without a scan row.
                    sql = sql + " ,a1.starttime + ' - ' + a1.endtime as shiftime " + Environment.NewLine;
                }
                // FirstScanTime is selected for every type that reaches this branch. LastScanTime
                // is added by the two checks below for types 1 and 2.
                sql = sql + " ,a1.FirstScanTime  " + Environment.NewLine;
                if (ut.repScanTimeType == 1)
                {
                    sql = sql + " ,a1.LastScanTime " + Environment.NewLine;
                }
                if (ut.repScanTimeType == 2)
                {
                    sql = sql + " ,a1.LastScanTime " + Environment.NewLine;
                }
                sql = sql + " ,a1.LateTime " + Environment.NewLine;
                sql = sql + " ,a1.OutTime " + Environment.NewLine;
                sql = sql + " ,a1.shiftname " + Environment.NewLine;
                // detail1 starts with the same weekend switch as type 0. On a Saturday with
                // School.satwork 0 it is the Saturday label; theDate comes from the calendar and
                // is never NULL, so the first WHEN never matches. With satwork 1 the WHENs are
                // tried in order: late and early-out together, late only, early-out only, no
                // scans, leave reason, in-scan missing, out-scan missing, holiday reason. Most of
                // them also require no leave row and no holiday on that date.
                sql = sql + " ,case  @satwork " + Environment.NewLine;
                sql = sql + " when '0'  then " + Environment.NewLine;
                sql = sql + " case DATEPART(DW, theDate) when 7 then " + Environment.NewLine;
                sql = sql + " case  when tempall.theDate IS NULL  and(select satwork  from School) = 0 then N'' " + Environment.NewLine;
                sql = sql + "      when(tempall.theDate IS not null) and (select satwork  from School) = 0 then N'เสาร์' " + Environment.NewLine;
                sql = sql + "      when a1.LateTime IS not NULL and a1.OutTime is not null and(select satwork  from School) = 1  then N'สาย,ออกก่อน' " + Environment.NewLine;
                sql = sql + "      when a1.LateTime IS not NULL and a1.OutTime is null and trl.reason is null  and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0  and(select satwork  from School) = 1 then N'สาย'" + Environment.NewLine;
                sql = sql + "      when a1.LateTime IS  NULL and a1.OutTime is Not null and trl.reason is null  and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0 and(select satwork  from School) = 1 then N'ออกก่อน'" + Environment.NewLine;
                sql = sql + "      when(a1.LastScanTime IS  NULL) and(a1.FirstScanTime is null) and trl.reason is null  and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0 and(select satwork  from School) = 1 then N'ขาดงาน.'" + Environment.NewLine;
                sql = sql + "      when trl.reason is not null and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate) = 0  and(select satwork  from School) = 1 then trl.reason" + Environment.NewLine;
                sql = sql + "      when(a1.LastScanTime IS not NULL) and(a1.FirstScanTime is null) and trl.reason is null  and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0 and(select satwork  from School) = 1 then N'ไม่ได้สแกนเข้า.'" + Environment.NewLine;
                sql = sql + "      when(a1.LastScanTime IS Null) and(a1.FirstScanTime is not null) and trl.reason is null and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0 and(select satwork  from School) = 1 then N'ไม่ได้สแกนออก.'" + Environment.NewLine;
                sql = sql + "      when(select count(holreason)  from Holiday where cast(holdate as date) = tempall.theDate) > 0  and(select satwork  from School) = 1 then(select holreason  from Holiday where Cast(holdate As Date) = tempall.theDate )" + Environment.NewLine;
                sql = sql + " end " + Environment.NewLine;
                sql = sql + " else " + Environment.NewLine;
                // The Sunday path gives the Sunday label when School.sunwork is 0. The workday
                // labels apply only when both satwork and sunwork are 1.
                sql = sql + " case @sunwork " + Environment.NewLine;
                sql = sql + " when '0' then case  " + Environment.NewLine;
                sql = sql + " DATEPART(DW, theDate) when 1 then " + Environment.NewLine;
                sql = sql + " case  when tempall.theDate IS NULL and (select sunwork  from School) = 0 then N'' " + Environment.NewLine;
                sql = sql + "       when(tempall.theDate IS not null) and (select sunwork  from School) = 0 then N'อาทิตย์' " + Environment.NewLine;
                sql = sql + "       when a1.LateTime IS not NULL and a1.OutTime is not null and(select satwork  from School) = 1 and(select sunwork  from School) = 1  then N'สาย,ออกก่อน' " + Environment.NewLine;
                sql = sql + "       when a1.LateTime IS not NULL and a1.OutTime is null and trl.reason is null  and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0  and(select satwork  from School) = 1 and(select sunwork  from School) = 1  then N'สาย' " + Environment.NewLine;
                sql = sql + "       when a1.LateTime IS  NULL and a1.OutTime is Not null and trl.reason is null  and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0 and(select satwork  from School) = 1 and(select sunwork  from School) = 1  then N'ออกก่อน' " + Environment.NewLine;
                sql = sql + "       when(a1.LastScanTime IS  NULL) and(a1.FirstScanTime is null) and trl.reason is null  and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0 and(select satwork  from School) = 1 and(select sunwork  from School) = 1  then N'ขาดงาน.' " + Environment.NewLine;
                sql = sql + "       when trl.reason is not null and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate) = 0  and(select satwork  from School) = 1 and(select sunwork  from School) = 1  then trl.reason " + Environment.NewLine;
                sql = sql + "       when(a1.LastScanTime IS not NULL) and(a1.FirstScanTime is null) and trl.reason is null  and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0 and(select satwork  from School) = 1 and(select sunwork  from School) = 1  then N'ไม่ได้สแกนเข้า.' " + Environment.NewLine;
                sql = sql + "       when(a1.LastScanTime IS Null) and(a1.FirstScanTime is not null) and trl.reason is null and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0 and(select satwork  from School) = 1 and(select sunwork  from School) = 1  then N'ไม่ได้สแกนออก.' " + Environment.NewLine;
                sql = sql + "       when(select count(holreason)  from Holiday where cast(holdate as date) = tempall.theDate) > 0  and(select satwork  from School) = 1 and(select sunwork  from School) = 1  then(select holreason  from Holiday where Cast(holdate As Date) = tempall.theDate ) " + Environment.NewLine;
                sql = sql + " end " + Environment.NewLine;
                sql = sql + " else  " + Environment.NewLine;
                // Type 2 weekday remarks: late and early-out labels come first. For a day with no
                // scans, the remark is absence when shiftflg is not '1' and the day's shift code
                // is not '99', and the day-off label when shiftflg is '1' and the code is '99'.
                // Any other shiftflg '1' day without scans is absence. Then come leave reason,
                // missing in or out scan, and holiday reason. A comparison against a StudentShift
                // subquery that finds no row is NULL and never matches.
                if (ut.repScanTimeType == 2)
                {
                    sql = sql + " case  when a1.LateTime IS not NULL and a1.OutTime is not null  then N'สาย,ออกก่อน' " + Environment.NewLine;
                    sql = sql + " when a1.LateTime IS not NULL and a1.OutTime is null and trl.reason is null  and  (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate ) = 0 then N'สาย' " + Environment.NewLine;
                    sql = sql + " when a1.LateTime IS  NULL and a1.OutTime is Not null and trl.reason is null  and  (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate ) = 0 then N'ออกก่อน' " + Environment.NewLine;
                    sql = sql + " when(a1.LastScanTime IS  NULL) and(a1.FirstScanTime is null) and trl.reason is null  and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0 and tempall.shiftflg != '1' and(select shiftcode from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) != '99' then N'ขาดงาน.'" + Environment.NewLine;
                    sql = sql + " when(a1.LastScanTime IS  NULL) and(a1.FirstScanTime is null) and trl.reason is null  and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0 and tempall.shiftflg = '1' and(select shiftcode from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = '99' then N'วันหยุด.'" + Environment.NewLine;
                    sql = sql + " when(a1.LastScanTime IS  NULL) and(a1.FirstScanTime is null) and trl.reason is null  and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0 and tempall.shiftflg = '1'  and(select shiftcode from StudentShift where enrollnumber = tempall.enrollnumber and tdate = theDate) = '99' then N'วันหยุด.'" + Environment.NewLine;
                    sql = sql + " when(a1.LastScanTime IS  NULL) and(a1.FirstScanTime is null) and trl.reason is null  and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0 and tempall.shiftflg = '1'  then N'ขาดงาน.'" + Environment.NewLine;
                    sql = sql + "  when  trl.reason is not null and (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate) = 0  then trl.reason   " + Environment.NewLine;
                    sql = sql + "  when (a1.LastScanTime IS not NULL) and (a1.FirstScanTime is null) and trl.reason is null  and  (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate ) = 0 then N'ไม่ได้สแกนเข้า.' " + Environment.NewLine;
                    sql = sql + "  when (a1.LastScanTime IS Null) and (a1.FirstScanTime is not null) and trl.reason is null and  (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate ) = 0 then N'ไม่ได้สแกนออก.'" + Environment.NewLine;
                    sql = sql + "  when  (select count(holreason)  from Holiday where cast(holdate as date) = tempall.theDate) > 0  then  (select holreason  from Holiday where Cast(holdate As Date)  = tempall.theDate ) end  " + Environment.NewLine;
                    // Four ENDs again close the Sunday DATEPART, @sunwork, Saturday DATEPART and
                    // @satwork CASEs around the weekday CASE.
                    sql = sql + " end end end end as detail1 " + Environment.NewLine;
                }

                if (ut.repScanTimeType == 1)
                {
                    // Type 1 weekday remarks change only on the last day of a range longer than
                    // one day (theDate = @d2 and @d1 != @d2). There the usual status is followed
                    // by the student's total late minutes over the whole range, taken from
                    // b.TotalMinutes, or 0 when that is NULL. With 12 and 25 minutes late on two
                    // days, the final row ends with the total-late label, 37 and the minutes word.
                    // A last day without any status shows only the total.
                    sql = sql + " case " + Environment.NewLine;
                    sql = sql + " when((a1.LastScanTime IS  NULL) and(a1.FirstScanTime is null) and trl.reason is null   and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0) " + Environment.NewLine;
                    sql = sql + " and(tempall.theDate = @d2 and @d1 != @d2) " + Environment.NewLine;
                    sql = sql + " then N'ขาดงาน.' + N'สายรวม ' + convert(varchar, case when  b.TotalMinutes is null then 0 else  b.TotalMinutes end) + ' นาที' " + Environment.NewLine;
                    sql = sql + " when(trl.reason is not null and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate) = 0) " + Environment.NewLine;
                    sql = sql + " and(tempall.theDate = @d2 and @d1 != @d2) " + Environment.NewLine;
                    sql = sql + " then trl.reason + '. ' + N'สายรวม ' + convert(varchar, case when  b.TotalMinutes is null then 0 else  b.TotalMinutes end) + ' นาที' " + Environment.NewLine;
                    sql = sql + " when((a1.LastScanTime IS not NULL) and(a1.FirstScanTime is null) and trl.reason is null  and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0) " + Environment.NewLine;
                    sql = sql + "  and(tempall.theDate = @d2 and @d1 != @d2) " + Environment.NewLine;
                    sql = sql + " then N'ไม่ได้แสกนเข้า.' + '. ' + N'สายรวม ' + convert(varchar, case when  b.TotalMinutes is null then 0 else  b.TotalMinutes end) + ' นาที' " + Environment.NewLine;
                    sql = sql + " when((a1.LastScanTime IS Null) and(a1.FirstScanTime is not null) and trl.reason is null and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0) " + Environment.NewLine;
                    sql = sql + " and(tempall.theDate = @d2 and @d1 != @d2) " + Environment.NewLine;
                    sql = sql + " then N'ไม่ได้แสกนออก.' + '. ' + N'สายรวม ' + convert(varchar, case when  b.TotalMinutes is null then 0 else  b.TotalMinutes end) + ' นาที' " + Environment.NewLine;
                    sql = sql + " when((select count(holreason)  from Holiday where cast(holdate as date) = tempall.theDate) > 0) " + Environment.NewLine;
                    sql = sql + "  and(tempall.theDate = @d2 and @d1 != @d2) " + Environment.NewLine;
                    sql = sql + " then(select holreason  from Holiday where Cast(holdate As Date) = tempall.theDate ) + '. ' + N'สายรวม ' + convert(varchar, case when  b.TotalMinutes is null then 0 else  b.TotalMinutes end) + ' นาที' " + Environment.NewLine;
                    sql = sql + " when tempall.theDate = @d2 and @d1 != @d2 then N'สายรวม ' + convert(varchar, case when  b.TotalMinutes is null then 0 else  b.TotalMinutes end) + ' นาที' " + Environment.NewLine;
                    // On every other day, and on a single-day range, this plain status CASE
                    // applies with the same order of labels as the type 2 weekday list, without
                    // the shift rules.
                    sql = sql + " else" + Environment.NewLine;
                    sql = sql + " case when (a1.LastScanTime IS  NULL) and (a1.FirstScanTime is null) and trl.reason is null  and  (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate ) = 0 then N'ขาดงาน.' " + Environment.NewLine;
                    sql = sql + "  when  trl.reason is not null and (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate) = 0  then trl.reason   " + Environment.NewLine;
                    sql = sql + "  when (a1.LastScanTime IS not NULL) and (a1.FirstScanTime is null) and trl.reason is null  and  (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate ) = 0 then N'ไม่ได้สแกนเข้า.' " + Environment.NewLine;
                    sql = sql + "  when (a1.LastScanTime IS Null) and (a1.FirstScanTime is not null) and trl.reason is null and  (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate ) = 0 then N'ไม่ได้สแกนออก.'" + Environment.NewLine;
                    sql = sql + "  when  (select count(holreason)  from Holiday where cast(holdate as date) = tempall.theDate) > 0  then  (select holreason  from Holiday where Cast(holdate As Date)  = tempall.theDate ) end  " + Environment.NewLine;
                    // Five ENDs here, one more than for type 2, because type 1 wraps the plain
                    // status in an extra CASE.
                    sql = sql + "  end end end end end as detail1 " + Environment.NewLine;
                }
                // a1 condenses tb1 to one row per student and date. Each a1 group normally holds
                // the tb1 row for a single day, so the SUMs yield that day's values. They are
                // turned into HH:mm text via dateadd(second, n, 0) and style 108.
                sql = sql + " from " + Environment.NewLine;
                sql = sql + " ( " + Environment.NewLine;
                sql = sql + " select st.enrollnumber, st.studentname " + Environment.NewLine;
                sql = sql + " , tb1.tdate " + Environment.NewLine;
                // sumtime is the seconds from first to last scan, minus the break minutes, which
                // are deducted only when both scans exist. For example, 08:00 to 17:00 with a
                // 60-minute break compares 16:00 with 08:00: 28800 seconds, shown as 08:00. A
                // missing scan makes DATEDIFF NULL, and sumtime with it. Totals of 24 hours or
                // more wrap, since only the time of day is kept.
                sql = sql + " , convert(varchar(5), dateadd(second, SUM(DATEDIFF(SECOND, tb1.FirstScanTime, DATEADD(MINUTE, case when tb1.FirstScanTime is not null and tb1.LastScanTime is not null then  - convert(int,tb1.breaktime) else 0 end, tb1.LastScanTime))), 0), 108) as sumtime " + Environment.NewLine;
                sql = sql + " , st.levelcode, tb1.levelname, tb1.starttime, tb1.endtime " + Environment.NewLine;
                sql = sql + " , tb1.FirstScanTime " + Environment.NewLine;
                sql = sql + " , tb1.LastScanTime " + Environment.NewLine;
                // LateTime is the seconds from shift start to a later first scan: start 08:00 and
                // first scan 08:17 give 1020 seconds, shown as 00:17. An on-time first scan gives
                // NULL, not 00:00, which is what the remark CASE tests.
                sql = sql + " , convert(varchar(5), dateadd(second, SUM(DATEDIFF(second, tb1.starttime,case when  tb1.FirstScanTime > tb1.starttime then tb1.FirstScanTime end)), 0), 108) as LateTime " + Environment.NewLine;
                // OutTime is the seconds from an early last scan up to shift end: end 17:00 and
                // last scan 16:45 give 00:15. Otherwise it is NULL.
                sql = sql + " , convert(varchar(5), dateadd(second, SUM(DATEDIFF(second,case when  tb1.LastScanTime < tb1.endtime then tb1.LastScanTime end, tb1.endtime)), 0), 108) as OutTime " + Environment.NewLine;
                sql = sql + " ,tb1.shiftname " + Environment.NewLine;
                sql = sql + " ,tb1.active" + Environment.NewLine;
                if (ut.repScanTimeType == 2)
                {
                    // Type 2 also carries the day's shift flag, shift code and break minutes up
                    // from tb1, for the overtime columns and the outer shift join.
                    sql = sql + " ,tb1.flgShift , tb1.shiftcode ,tb1.breaktime" + Environment.NewLine;
                }
                if (ut.repScanTimeType == 2)
                {
                    // FristOT is the time from an early first scan up to shift start, counted only
                    // when a last scan also exists; scan 07:20 against start 08:00 gives 00:40.
                    // LastOT runs from otst to the last scan capped at otet, counted only when the
                    // last scan is after otst and a first scan exists. With otst 17:30 and otet
                    // 20:00, a last scan at 19:10 gives 01:40 and one at 21:00 gives 02:30.
                    sql = sql + " , convert(varchar(5), dateadd(second, SUM(DATEDIFF(second,case when  tb1.FirstScanTime < tb1.starttime and tb1.LastScanTime is not null then tb1.FirstScanTime end, tb1.starttime)), 0), 108) as FristOT " + Environment.NewLine;
                    sql = sql + " , convert(varchar(5), dateadd(second, SUM(DATEDIFF(second,case when  tb1.LastScanTime > tb1.otst and tb1.FirstScanTime is not null then tb1.otst end, case when tb1.LastScanTime <= tb1.otet then tb1.LastScanTime else tb1.otet end)), 0), 108) as LastOT " + Environment.NewLine;
                }
                // Every student is listed and left-joined to tb1, so a student without scans keeps
                // one row with NULL scan columns.
                sql = sql + " from Student st " + Environment.NewLine;
                sql = sql + " left " + Environment.NewLine;
                sql = sql + " join " + Environment.NewLine;
                sql = sql + "( " + Environment.NewLine;
                // tb1 holds one row per scanning student per date, with the scans chosen as first
                // and last and the effective shift for that date.
                sql = sql + " SELECT tc.enrollnumber, st.studentname, st.levelcode " + Environment.NewLine;
                if (ut.repScanTimeType == 2)
                {
                    // Times are compared as zero-padded "HH:mm:ss" text, which orders like clock
                    // time. For a default shift with flgShift '1', the first scan is the day's
                    // latest scan if it lies between bst and bet. Otherwise it is the earliest
                    // scan if within bst..bet. Outside that window the column is NULL.
                    sql = sql + "  ,case when sf.flgShift ='1' then " + Environment.NewLine;
                    sql = sql + "        case when  max(Convert(char(8), convert(datetime, tc.datetimescan), 108)) >= sf.bst and max(Convert(char(8), convert(datetime, tc.datetimescan), 108)) <= sf.bet then " + Environment.NewLine;
                    sql = sql + "        max(Convert(char(5), convert(datetime, tc.datetimescan), 108)) else  null end " + Environment.NewLine;
                    sql = sql + "  else " + Environment.NewLine;
                    sql = sql + "       case when min(Convert(char(8), convert(datetime, tc.datetimescan), 108)) <= sf.bet and min(Convert(char(8), convert(datetime, tc.datetimescan), 108)) >= sf.bst then " + Environment.NewLine;
                    sql = sql + "       min(Convert(char(5), convert(datetime, tc.datetimescan), 108)) else null end " + Environment.NewLine;
                    sql = sql + "  end   as FirstScanTime  " + Environment.NewLine;
                }
                if (ut.repScanTimeType == 1)
                {
                    // Type 1 takes the earliest scan as first if it is before lst, and the latest
                    // scan as last if it is after bet. With bet 08:30 and lst 16:00, scans at
                    // 07:50 and 17:05 give 07:50 and 17:05. A single 12:00 scan fills both
                    // columns.
                    sql = sql + "  ,case when min(Convert(char(5), convert(datetime, tc.datetimescan), 108)) < sf.lst then  min(Convert(char(5), convert(datetime, tc.datetimescan), 108)) else null end as FirstScanTime" + Environment.NewLine;
                    sql = sql + "  ,case when max(Convert(char(5), convert(datetime, tc.datetimescan), 108)) > sf.bet then  max(Convert(char(5), convert(datetime, tc.datetimescan), 108)) else null end as LastScanTime " + Environment.NewLine;
                }
                if (ut.repScanTimeType == 2)
                {
                    // For flgShift '1', the last scan is the earliest scan on the next calendar
                    // day within lst..let, so a night shift's morning punch closes the previous
                    // date. Otherwise, a latest scan at or after let is replaced by the end time
                    // of that day's StudentShift shift, or by let when there is none. A latest
                    // scan between bet and let is kept, and anything earlier gives NULL.
                    sql = sql + "  , case when sf.flgShift = '1' then " + Environment.NewLine;
                    sql = sql + "   (select min(Convert(char(5), convert(datetime, t1.datetimescan), 108)) " + Environment.NewLine;
                    sql = sql + "    from Transcantime t1 " + Environment.NewLine;
                    sql = sql + "   where t1.enrollnumber = tc.enrollnumber " + Environment.NewLine;
                    sql = sql + "   and t1.enrollnumber is not null " + Environment.NewLine;
                    sql = sql + "   and cast(t1.datetimescan as date) = DATEADD(day, 1, cast(tc.datetimescan as date)) " + Environment.NewLine;
                    sql = sql + "   and Convert(char(5), convert(datetime, t1.datetimescan), 108) >= sf.lst " + Environment.NewLine;
                    sql = sql + "   and  Convert(char(5), convert(datetime, t1.datetimescan), 108) <= sf.let) " + Environment.NewLine;
                    sql = sql + "   else  " + Environment.NewLine;
                    sql = sql + "   case when max(Convert(char(8), convert(datetime, tc.datetimescan), 108)) >= sf.let    then " + Environment.NewLine;
                    sql = sql + "   case when   stsf.tdate = cast(datetimescan As Date)    then " + Environment.NewLine;
                    sql = sql + "      (select sff.endtime from shift sff where sff.shiftcode = stsf.shiftcode)  " + Environment.NewLine;
                    sql = sql + "\t else  sf.let end    " + Environment.NewLine;
                    sql = sql + "   else case when  max(Convert(char(8), convert(datetime, tc.datetimescan), 108)) >= sf.bet  then max(Convert(char(5), convert(datetime, tc.datetimescan), 108)) else  null end    end " + Environment.NewLine;
                    sql = sql + "   end " + Environment.NewLine;
                    sql = sql + "  as LastScanTime " + Environment.NewLine;
                }
                // The CASEs from here take each shift field from the StudentShift row for this
                // date when one exists, and otherwise from the student's default shift, so one
                // student's shift can change from day to day.
                sql = sql + " ,cast(datetimescan As Date)AS tdate " + Environment.NewLine;
                sql = sql + " ,case when stsf.tdate = cast(datetimescan As Date)    then(select sff.starttime from shift sff where sff.shiftcode = stsf.shiftcode)  else sf.starttime end  starttime " + Environment.NewLine;
                sql = sql + " ,case when stsf.tdate = cast(datetimescan As Date)    then(select sff.endtime from shift sff where sff.shiftcode = stsf.shiftcode)  else sf.endtime end  endtime " + Environment.NewLine;
                sql = sql + " , lv.levelname " + Environment.NewLine;
                sql = sql + " ,case when stsf.tdate = cast(datetimescan As Date)    then(select sff.bst from shift sff where sff.shiftcode = stsf.shiftcode)  else sf.bst end  bst" + Environment.NewLine;
                sql = sql + " ,case when stsf.tdate = cast(datetimescan As Date)    then(select sff.bet from shift sff where sff.shiftcode = stsf.shiftcode)  else sf.bet end  bet" + Environment.NewLine;
                sql = sql + " ,case when stsf.tdate = cast(datetimescan As Date)    then(select sff.lst from shift sff where sff.shiftcode = stsf.shiftcode)  else sf.lst end  lst" + Environment.NewLine;
                sql = sql + " ,case when stsf.tdate = cast(datetimescan As Date)    then(select sff.let from shift sff where sff.shiftcode = stsf.shiftcode)  else sf.let end  let" + Environment.NewLine;
                sql = sql + " ,case when stsf.tdate = cast(datetimescan As Date)    then(select sff.otst from shift sff where sff.shiftcode = stsf.shiftcode)  else sf.otst end  otst" + Environment.NewLine;
                sql = sql + " ,case when stsf.tdate = cast(datetimescan As Date)    then(select sff.otet from shift sff where sff.shiftcode = stsf.shiftcode)  else sf.otet end  otet" + Environment.NewLine;
                sql = sql + " ,case when  stsf.tdate =  cast(datetimescan As Date)    then  (select sff.shiftname from  shift sff where sff.shiftcode=  stsf.shiftcode)  else sf.shiftname  end  shiftname " + Environment.NewLine;
                sql = sql + " ,case when stsf.tdate = cast(datetimescan As Date)    then(select sff.flgShift from shift sff where sff.shiftcode = stsf.shiftcode)  else sf.flgShift end  flgShift " + Environment.NewLine;
                sql = sql + " ,st.active" + Environment.NewLine;
                if (ut.repScanTimeType == 1)
                {
                    // Type 1 carries the default shift's break minutes unchanged, which feed the
                    // sumtime deduction in a1.
                    sql = sql + " ,sf.breaktime " + Environment.NewLine;
                }
                if (ut.repScanTimeType == 2)
                {
                    sql = sql + " ,case when stsf.tdate = cast(datetimescan As Date)    then(select sff.shiftcode from shift sff where sff.shiftcode = stsf.shiftcode)  else sf.shiftcode end  shiftcode " + Environment.NewLine;
                    // Type 2 uses the per-day shift code and substitutes '0' for a missing break,
                    // so the sumtime deduction always has a number.
                    sql = sql + " ,isnull(sf.breaktime, '0') breaktime" + Environment.NewLine;
                }
                // Scans are joined to their student, default shift, department and any per-day
                // shift override on the same date.
                sql = sql + " FROM Transcantime  tc " + Environment.NewLine;
                sql = sql + " left join Student st " + Environment.NewLine;
                sql = sql + " on tc.enrollnumber = st.enrollnumber " + Environment.NewLine;
                sql = sql + " left join Shift sf " + Environment.NewLine;
                sql = sql + " on st.shiftcode = sf.shiftcode " + Environment.NewLine;
                sql = sql + " left join level lv " + Environment.NewLine;
                sql = sql + " on st.levelcode = lv.levelcode " + Environment.NewLine;
                sql = sql + " left outer join StudentShift stsf" + Environment.NewLine;
                sql = sql + " on tc.enrollnumber =stsf.enrollnumber" + Environment.NewLine;
                sql = sql + " and cast(tc.datetimescan As Date)  = stsf.tdate" + Environment.NewLine;
                sql = sql + " where tc.enrollnumber is not null " + Environment.NewLine;
                sql = sql + " and st.levelcode is not null " + Environment.NewLine;
                // The date range is spliced here as literals instead of @d1/@d2; both come from
                // dtform and dtend, so they agree.
                sql = sql + " and  convert(date, datetimescan) between '"+dtform+"' and '"+dtend +"' " + Environment.NewLine;
                sql = sql + " and  convert(time, datetimescan) between @t1 and @t2" + Environment.NewLine;
                // The GROUP BY has to list every non-aggregated column used in the SELECT,
                // including the StudentShift columns. A shift field added to the SELECT needs
                // adding here too, or SQL Server rejects the query.
                sql = sql + " group by   tc.enrollnumber, st.studentname, st.levelcode, Cast(tc.datetimescan As Date), sf.starttime, sf.endtime, lv.levelname, sf.bst, sf.bet, sf.lst, sf.let, sf.otst, sf.otet ,st.active" + Environment.NewLine;
                sql = sql + " ,sf.shiftname ,st.shiftcode,sf.flgShift " + Environment.NewLine;
                sql = sql + " ,stsf.enrollnumber,stsf.tdate,stsf.shiftcode " + Environment.NewLine;
                if (ut.repScanTimeType == 1)
                {
                    sql = sql + "  ,sf.breaktime" + Environment.NewLine;
                }
                if (ut.repScanTimeType == 2)
                {
                    sql = sql + "  ,sf.shiftcode ,sf.breaktime" + Environment.NewLine;
                }
                // tb1 is matched to students by enrollnumber only; the date match happens later
                // against the calendar.
                sql = sql + " ) tb1 on  st.enrollnumber = tb1.enrollnumber  " + Environment.NewLine;
                sql = sql + " group by st.enrollnumber,st.studentname  ,tb1.FirstScanTime ,tb1.LastScanTime  " + Environment.NewLine;
                sql = sql + " ,tb1.tdate,st.levelcode ,tb1.levelname,tb1.starttime,tb1.endtime,tb1.bst  ,tb1.shiftname ,st.shiftcode,tb1.active ,tb1.breaktime" + Environment.NewLine;
                if (ut.repScanTimeType == 2)
                {
                    sql = sql + " ,tb1.flgShift,tb1.shiftcode " + Environment.NewLine;
                }
                sql = sql + " ) a1 " + Environment.NewLine;
                // tempall cross joins every date with every student, adding department name, shift
                // code and shiftflg. The right join keeps all those pairs and matches a1 by date,
                // enrollnumber and levelcode, so days without scans still get a row.
                sql = sql + " right join " + Environment.NewLine;
                sql = sql + " ( " + Environment.NewLine;
                sql = sql + " select  theDate, studentname, enrollnumber, st.levelcode, studentcode,lv.levelname,st.active ,st.shiftcode,st.shiftflg" + Environment.NewLine;
                sql = sql + " from theDates AS temp1, Student st  left join Level lv  " + Environment.NewLine;
                sql = sql + " on st.levelcode = lv.levelcode" + Environment.NewLine;
                sql = sql + " ) as tempall on tempall.theDate = a1.tdate  and tempall.enrollnumber = a1.enrollnumber and  tempall.levelcode  =  a1.levelcode " + Environment.NewLine;
                // Leave rows join by studentcode and date. They supply trl.reason for the remark.
                sql = sql + " left join TranLeave trl " + Environment.NewLine;
                sql = sql + " on tempall.studentcode = trl.studentcode and tempall.theDate = trl.leavedate " + Environment.NewLine;
                if (ut.repScanTimeType == 2)
                {
                    // For type 2, Shift joins on the day's effective shift code from a1.
                    sql = sql + "  left join Shift sf  on a1.shiftcode  = sf.shiftcode " + Environment.NewLine;
                }
                if (ut.repScanTimeType == 1)
                {
                    // b holds one row per student with the range's total late minutes. For each
                    // day it takes the minutes from shift start to a late first scan, where the
                    // first scan counts only if it is before lst, and sums them; 08:12 and 08:25
                    // against 08:00 sum to 37. It joins by enrollnumber only, so the same total is
                    // available on every date row of that student.
                    sql = sql + " left join  (" + Environment.NewLine;
                    sql = sql + "            select a.enrollnumber,SUM(DATEDIFF(minute,a.starttime,case when  a.FirstScanTime > a.starttime then a.FirstScanTime end  )) as TotalMinutes ,a.active ,a.levelcode ,a.shiftcode,a.flgShift" + Environment.NewLine;
                    sql = sql + "           from (" + Environment.NewLine;
                    sql = sql + "                  SELECT tc.enrollnumber" + Environment.NewLine;
                    sql = sql + "                  ,sf.starttime" + Environment.NewLine;
                    sql = sql + "                  ,case when  min(Convert(char(8), convert(datetime, datetimescan), 108)) < sf.lst  then  min(Convert(char(5), convert(datetime, datetimescan), 108)) else null end as FirstScanTime " + Environment.NewLine;
                    sql = sql + "                  ,cast(datetimescan As Date)AS tdate  " + Environment.NewLine;
                    sql = sql + "                  ,sf.shiftcode,sf.flgShift " + Environment.NewLine;
                    sql = sql + "                  ,st.active  ,st.levelcode " + Environment.NewLine;
                    sql = sql + "                  FROM Transcantime  tc  " + Environment.NewLine;
                    sql = sql + "                  left join Student st" + Environment.NewLine;
                    sql = sql + "                  on tc.enrollnumber = st.enrollnumber " + Environment.NewLine;
                    sql = sql + "                  left join Shift sf " + Environment.NewLine;
                    sql = sql + "                  on st.shiftcode = sf.shiftcode " + Environment.NewLine;
                    sql = sql + "                  where tc.enrollnumber is not null  and " + Environment.NewLine;
                    sql = sql + "                  convert(date, datetimescan) between @d1 and @d2 and" + Environment.NewLine;
                    sql = sql + "                  convert(time, datetimescan) between @t1 and @t2" + Environment.NewLine;
                    sql = sql + "                  group by   tc.enrollnumber  , sf.starttime ,cast(datetimescan As Date), sf.lst ,st.active   ,st.levelcode ,sf.shiftcode,sf.flgShift" + Environment.NewLine;
                    sql = sql + "               ) a" + Environment.NewLine;
                    sql = sql + "              group by a.enrollnumber ,a.active,a.levelcode ,a.shiftcode,a.flgShift" + Environment.NewLine;
                    sql = sql + " ) b on     tempall.enrollnumber = b.enrollnumber    " + Environment.NewLine;
                    sql = sql + " left join Shift sf  on b.shiftcode  = sf.shiftcode " + Environment.NewLine;
                }
                // Only active students with a department are kept. The department code is always
                // quoted here, because this SQL is not inside a dynamic string.
                sql = sql + "   where tempall.enrollnumber is not null  and    tempall.active = 1      and  tempall.levelcode is not null " + Environment.NewLine;
                if (ut.repLevelCode != "0")
                {
                    sql = sql + " and  tempall.levelcode ='" + ut.repLevelCode + "'" + Environment.NewLine;
                }
                if (ut.repEmpCode != "0")
                {
                    if (cbbStudent.Visible)
                    {
                        // The person filter, as in type 0, applies only while the student picker
                        // is visible, and matches enrollnumber or studentcode.
                        sql = sql + " and  (tempall.enrollnumber ='" + ut.repEmpCode + "'  or tempall.studentcode = '" + ut.repEmpCode + "' )" + Environment.NewLine;
                    }
                }
                // Rows come out per student and then by date. maxrecursion 0 again lets the
                // calendar CTE run past 100 days.
                sql += " order by  tempall.enrollnumber,tempall.theDate ";
                sql += "    option(maxrecursion 0) ";
            }
            else if (xtype == 3)
            {//report inout time
                // Type 3 lists punches, two per student per day: the earliest scan marked 'I' and
                // the latest marked 'O'. Each row carries machine number, verify mode and branch.
                sql = " declare @d1 date = '"+ dtform +"';" + Environment.NewLine;
                sql += " declare @d2 date = '"+ dtend +"';" + Environment.NewLine;
                sql += " declare @t1 time = '"+ tform +"';" + Environment.NewLine;
                sql += " declare @t2 time = '"+ tend +"';" + Environment.NewLine;
                // The final column names come from this outer SELECT. Inside the UNION the names
                // come from the first branch, so the second branch's "timeout" alias is never seen
                // and both branches feed a.inout; "date/time" is formatted with style 120 as
                // yyyy-mm-dd hh:mi:ss.
                sql += " select a.enrollnumber,st.studentcode,st.studentname,lv.levelname,convert(varchar,a.mindate,120) as 'date/time' ,tt.machineno,a.inout,br.branchname ,tt.verifymodestr " + Environment.NewLine;
                sql += "from ( " + Environment.NewLine;
                sql += "      select t.enrollnumber " + Environment.NewLine;
                sql += "     , min(t.datetimescan)   as mindate   " + Environment.NewLine;
                sql += ",  'I'  as 'inout'" + Environment.NewLine;
                sql += "     from Transcantime t" + Environment.NewLine;
                sql += "     left join Student st on t.enrollnumber = st.enrollnumber" + Environment.NewLine;
                sql += "     left join Shift sf on st.shiftcode = sf.shiftcode" + Environment.NewLine;
                sql += "     where t.enrollnumber is not null" + Environment.NewLine;
                sql += "     and st.active = 1 " + Environment.NewLine;
                sql += "     and  CONVERT(date,t.datetimescan) between '" + dtform + "' and '" + dtend + "' " + Environment.NewLine;
                sql += "     and  CONVERT(time,t.datetimescan) between @t1 and @t2 " + Environment.NewLine;
                sql += "     group by t.enrollnumber ,convert(date, t.datetimescan) ,sf.flgShift,sf.bst,sf.bet " + Environment.NewLine;
                // UNION rather than UNION ALL: on a day with a single scan, the second branch also
                // yields that same time with 'I', and the duplicate row is dropped, leaving one
                // row.
                sql += " union  " + Environment.NewLine;
                sql += " select t.enrollnumber" + Environment.NewLine;
                sql += "    , max(t.datetimescan) " + Environment.NewLine;
                sql += "   as maxdate " + Environment.NewLine;
                sql += " ,case when min(t.datetimescan) = max(t.datetimescan) " + Environment.NewLine;
                sql += "  then 'I'" + Environment.NewLine;
                sql += "  else 'O' " + Environment.NewLine;
                sql += " end as 'timeout' " + Environment.NewLine;
                sql += " from Transcantime t" + Environment.NewLine;
                sql += " left join Student st on t.enrollnumber = st.enrollnumber" + Environment.NewLine;
                sql += " left join Shift sf on st.shiftcode = sf.shiftcode" + Environment.NewLine;
                sql += " where t.enrollnumber is not null" + Environment.NewLine;
                sql += " and st.active = 1 " + Environment.NewLine;
                sql += " and  CONVERT(date,t.datetimescan) between '" + dtform + "' and '" + dtend + "' " + Environment.NewLine;
                sql += " and  CONVERT(time,t.datetimescan) between @t1 and @t2 " + Environment.NewLine;
                sql += " group by t.enrollnumber,convert(date, t.datetimescan)  ,sf.flgShift,sf.lst,sf.let" + Environment.NewLine;
                sql += " ) a left join Student st  " + Environment.NewLine;
                sql += " on a.enrollnumber = st.enrollnumber" + Environment.NewLine;
                // Transcantime is joined back on enrollnumber and the exact timestamp to fetch the
                // chosen scan's machine number and verify mode.
                sql += " left join Transcantime tt" + Environment.NewLine;
                sql += " on a.enrollnumber = tt.enrollnumber and a.mindate = tt.datetimescan" + Environment.NewLine;
                sql += " left join Level lv " + Environment.NewLine;
                sql += " on st.levelcode = lv.levelcode" + Environment.NewLine;
                sql += " left join Branch br" + Environment.NewLine;
                sql += " on st.branchcode = br.branchcode" + Environment.NewLine;
                // The outer WHERE repeats the date and time window on the chosen scan and keeps
                // only active students with a department.
                sql += " where CONVERT(date,a.mindate) between '" + dtform + "' and '" + dtend + "'" + Environment.NewLine;
                sql += " and  CONVERT(time,a.mindate) between @t1 and @t2 " + Environment.NewLine;
                sql += " and st.active=1 " + Environment.NewLine;
                sql += " and st.levelcode is not null " + Environment.NewLine;
                if (ut.repLevelCode != "0")
                {
                    sql = sql + " and  lv.levelcode ='" + ut.repLevelCode + "'" + Environment.NewLine;
                }
                if (ut.repEmpCode != "0")
                {
                    if (cbbStudent.Visible)
                    {
                        sql = sql + " and  (st.enrollnumber ='" + ut.repEmpCode + "'  or st.studentcode = '" + ut.repEmpCode + "' )" + Environment.NewLine;
                    }
                }
                sql += " order by a.enrollnumber,a.mindate" + Environment.NewLine;
                sql += "    option(maxrecursion 0) ";
            }


            // dtcal is replaced and the grid unbound before querying, so an empty result leaves an
            // empty grid rather than the previous report.
            dtcal = new DataTable();
            gvshow.DataSource = null;
            dtcal = ut.getTable(sql, 3000,false,false);
            if (dtcal != null)
            {
                // The result is bound only when it has rows. The formatter is chosen by
                // ut.repScanTimeType, the same value callers pass as xtype, and each formatter
                // looks columns up by the aliases its query produced.
                if (dtcal.Rows.Count > 0)
                {
                    dtData = dtcal;
                    gvshow.DataSource = dtcal;
                    if (ut.repScanTimeType == 0)
                    {
                        gvFormat(dtcal);
                    }
                    else if (ut.repScanTimeType == 2)
                    {
                        gvFormat3(dtcal);
                    }
                    else if (ut.repScanTimeType == 1)
                    {
                        gvFormat2(dtcal);
                    }
                    else if (ut.repScanTimeType == 3)
                    {
                        gvFormat4(dtcal);
                    }

                }
            }
            // The lookup lists for gvshow_CellFormatting are reloaded after every GetData run,
            // whatever the report type; GetData1 does not reload them.
            sql = "  select reason from TranLeave where reason !='' group by reason";
            dtreason = ut.getTable(sql, 3000, false, false);
            // A null result sets the leave-name gate to "0". Any rows set it to "1"; an empty
            // table leaves it unchanged.
            if (dtreason == null)
            {
                GchkDTlevename = "0";
            }
            else
            {
                if (dtreason.Rows.Count > 0)
                {
                    GchkDTlevename = "1";
                }
            }
            sql = " select leavename from Leave group by leavename";
            dtlevename = ut.getTable(sql, 3000, false, false);
            sql = " select holreason from Holiday group by holreason";
            dtholiday = ut.getTable(sql, 3000, false, false);
        }
        /// <summary>
        /// Builds and runs, for Gchkreport 1, either a leave list (xtype 0) or a per-student
        /// summary (any other xtype), then binds and formats the result. It changes dtcal only when
        /// rows come back and leaves the colouring lookup tables as GetData last loaded them.
        /// </summary>
        private void GetData1(int xtype)
        {
            if (xtype == 0)
            {
            
                // The leave list has one row per TranLeave row dated in the range. stdate and
                // enddate are both that row's leavedate, and each row shows its start and end time
                // and reason.
                sql = " select ";
                sql += " st.studentcode ,st.studentname, lev.leavename,tl.leavedate as 'stdate',tl.leavedate as 'enddate',tl.starttime,tl.endtime,tl.reason from TranLeave tl";
                sql += " left join Leave lev";
                sql += " on tl.leavecode = lev.leavecode";
                sql += " left join Student st ";
                sql += " on tl.studentcode = st.studentcode";
                sql += " left join Level lv";
                sql += " on st.levelcode = lv.levelcode";
                sql = sql + " where CONVERT(date,tl.leavedate) between '"+ dtform + "' and '"+dtend+"' ";
                if (ut.repLevelCode != "0")
                {
                    // Department and person filters follow the same "0" means all rule and the
                    // same picker-visibility check as GetData.
                    sql = sql + " and  st.levelcode ='" + ut.repLevelCode + "'";
                }
                if (ut.repEmpCode != "0")
                {
                    if (cbbStudent.Visible)
                    {
                        sql = sql + " and  (st.enrollnumber ='" + ut.repEmpCode + "'  or st.studentcode = '" + ut.repEmpCode + "' )";
                    }
                }
            }
            else
            {
                // @st and @end bound every subquery of the summary. No time-of-day window applies,
                // so every scan of each day counts.
                sql = " declare @st as date ='"+dtform+"';declare @end as date ='"+dtend+"';" + Environment.NewLine;
                sql = sql + " select   " + Environment.NewLine;
                sql = sql + " t1.studentcode " + Environment.NewLine;
                sql = sql + ",t1.studentname " + Environment.NewLine;
                sql = sql + ",t1.levelname " + Environment.NewLine;
                sql = sql + ",t1.theDate " + Environment.NewLine;
                sql = sql + ",t1.totalday " + Environment.NewLine;
                sql = sql + ",t1.totalworkdayshif  " + Environment.NewLine;
                sql = sql + ",t1.totalworkday  " + Environment.NewLine;
                sql = sql + ",t1.leave  " + Environment.NewLine;
                // absence = expected weekdays - (days with a scan + leave rows), floored at 0. For
                // example 22 - (18 + 2) = 2, while 22 - (21 + 3) = -2 shows '0'.
                sql = sql + ", case when(t1.totalworkdayshif - (t1.totalworkday + t1.leave)) < 0 then '0' else (t1.totalworkdayshif - (t1.totalworkday + t1.leave)) end as  'absence' " + Environment.NewLine;
                // NULL late, early-leave and overtime sums, which mean nothing qualified, are
                // shown as '0'.
                sql = sql + ",case when t1.Late is null then '0' else t1.Late end as  'Late' " + Environment.NewLine;
                sql = sql + ",t1.CountLate " + Environment.NewLine;
                sql = sql + ",case when t1.Firstleave is null then '0' else t1.Firstleave end as 'Firstleave' " + Environment.NewLine;
                sql += ",t1.CountFirstleave ";
                sql = sql + ",case when t1.FirstOT is null then '0' else t1.FirstOT end as  'FirstOT' " + Environment.NewLine;
                sql = sql + ",case when t1.LastOT is null then '0' else t1.LastOT end  as  'LastOT' " + Environment.NewLine;
                sql += ",t1.shiftname  ";
                sql = sql + " from( " + Environment.NewLine;
                sql = sql + "select " + Environment.NewLine;
                sql = sql + "st.studentcode " + Environment.NewLine;
                sql = sql + ", st.studentname " + Environment.NewLine;
                sql = sql + ", lv.levelname " + Environment.NewLine;
                // theDate shows the whole range as "dd-mm-yyyy  to  dd-mm-yyyy", the same text on
                // every row.
                sql = sql + ", convert(varchar, @st, 105) + '  to  ' + convert(varchar, @end, 105) as 'theDate' " + Environment.NewLine;
                // Inclusive day count: the 1st to the 31st gives 31.
                sql = sql + ", datediff(DAY, @st, @end) + 1 as 'totalday' " + Environment.NewLine;
                // Weekdays in the range minus holidays falling on weekdays. It takes the day
                // count, subtracts two per week boundary crossed (DATEDIFF(wk) counts Sundays
                // passed) and corrects by one when exactly one end is a Saturday. A Monday to the
                // Friday of the next week gives 12 - 2*1 = 10. DATENAME returns day names in the
                // session language, so the 'Saturday' and 'Sunday' tests assume English.
                sql = sql + ",(SELECT(DATEDIFF(d, @st, @end) + 1) - DATEDIFF(wk, @st, @end) * 2 - CASE WHEN DATENAME(dw, @st) <> 'Saturday' AND DATENAME(dw, @end) = 'Saturday' THEN 1 " + Environment.NewLine;
                sql = sql + "WHEN DATENAME(dw, @st) = 'Saturday' AND DATENAME(dw, @end) <> 'Saturday' THEN - 1 " + Environment.NewLine;
                sql = sql + "ELSE 0 END - (SELECT  COUNT(*) AS Expr1 " + Environment.NewLine;
                sql = sql + "FROM   Holiday AS day_off " + Environment.NewLine;
                sql = sql + "WHERE(convert(date, day_off.holdate) BETWEEN @st AND @end) " + Environment.NewLine;
                sql = sql + "AND(DATENAME(dw, convert(date, day_off.holdate)) <> 'Saturday') " + Environment.NewLine;
                sql = sql + "AND(DATENAME(dw, convert(date, day_off.holdate)) <> 'Sunday') " + Environment.NewLine;
                sql = sql + ")) as 'totalworkdayshif' " + Environment.NewLine;
                // Days worked: the number of distinct dates on which the student has at least one
                // scan.
                sql = sql + ",(select count(a.datetimescan) as 'workday' from " + Environment.NewLine;
                sql = sql + "(select convert(date, tt.datetimescan) as datetimescan from Transcantime tt " + Environment.NewLine;
                sql = sql + "where CONVERT(date, tt.datetimescan) between @st and @end " + Environment.NewLine;
                sql = sql + "and  tt.enrollnumber = st.enrollnumber " + Environment.NewLine;
                sql = sql + "group by CONVERT(date, tt.datetimescan) " + Environment.NewLine;
                sql = sql + ") a " + Environment.NewLine;
                sql = sql + ")as  'totalworkday' " + Environment.NewLine;
                // Leave: the number of TranLeave rows dated in the range, whatever their start and
                // end times.
                sql = sql + ",(select COUNT(lev.studentcode) from TranLeave lev " + Environment.NewLine;
                sql = sql + "where CONVERT(date, lev.leavedate) between @st and @end " + Environment.NewLine;
                sql = sql + "and lev.studentcode = st.studentcode " + Environment.NewLine;
                sql = sql + ") as 'leave' " + Environment.NewLine;
                // Late minutes summed over days. For each day it takes the minutes from shift
                // start to the earliest scan, when that scan is before lst and after start; 12 and
                // 25 give 37. The correlated WHERE keeps only the outer student's rows.
                sql = sql + ",(select SUM(DATEDIFF(minute, a.starttime,case when  a.FirstScanTime > a.starttime then a.FirstScanTime end)) as TotalMinutes " + Environment.NewLine;
                sql = sql + "from( " + Environment.NewLine;
                sql = sql + "SELECT tc.enrollnumber " + Environment.NewLine;
                sql = sql + ", sf.starttime " + Environment.NewLine;
                sql = sql + ",case when  min(Convert(char(8), convert(datetime, tc.datetimescan), 108)) < sf.lst  then  min(Convert(char(5), convert(datetime, tc.datetimescan), 108)) else null end as FirstScanTime " + Environment.NewLine;
                sql = sql + ", cast(tc.datetimescan As Date)AS tdate " + Environment.NewLine;
                sql = sql + "FROM Transcantime  tc " + Environment.NewLine;
                sql = sql + "left join Student st2 " + Environment.NewLine;
                sql = sql + "on tc.enrollnumber = st2.enrollnumber " + Environment.NewLine;
                sql = sql + "left join Shift sf " + Environment.NewLine;
                sql = sql + "on st2.shiftcode = sf.shiftcode " + Environment.NewLine;
                sql = sql + "where tc.enrollnumber is not null  and " + Environment.NewLine;
                sql = sql + "convert(date, tc.datetimescan) between @st and @end " + Environment.NewLine;
                sql = sql + "group by   tc.enrollnumber, sf.starttime, cast(tc.datetimescan As Date), sf.lst " + Environment.NewLine;
                sql = sql + ") a where  a.enrollnumber = st.enrollnumber " + Environment.NewLine;
                sql = sql + "group by a.enrollnumber) as 'Late' " + Environment.NewLine;
                // Number of days with a late first scan, using the same per-day first scan. Here
                // the Shift join goes through the outer student row st instead of a local Student
                // alias.
                sql = sql + ",(select count(a.FirstScanTime)  " + Environment.NewLine;
                sql = sql + " from ( " + Environment.NewLine;
                sql = sql + "SELECT tc.enrollnumber  " + Environment.NewLine;
                sql = sql + ", sf.starttime " + Environment.NewLine;
                sql = sql + ",case when  min(Convert(char(8), convert(datetime, tc.datetimescan), 108)) < sf.lst  then  min(Convert(char(5), convert(datetime, tc.datetimescan), 108)) else null end as FirstScanTime " + Environment.NewLine;
                sql = sql + ", cast(datetimescan As Date)AS tdate " + Environment.NewLine;
                sql = sql + "FROM Transcantime  tc " + Environment.NewLine;
                sql = sql + "left join Shift sf " + Environment.NewLine;
                sql = sql + "on st.shiftcode = sf.shiftcode " + Environment.NewLine;
                sql = sql + "where tc.enrollnumber is not null  and " + Environment.NewLine;
                sql = sql + "convert(date, tc.datetimescan) between @st and @end " + Environment.NewLine;
                sql = sql + "and  tc.enrollnumber = st.enrollnumber  " + Environment.NewLine;
                sql = sql + "group by   tc.enrollnumber, sf.starttime, cast(tc.datetimescan As Date), sf.lst " + Environment.NewLine;
                sql = sql + ") a where a.FirstScanTime > a.starttime ) as 'CountLate' " + Environment.NewLine;
                // Early-leave minutes. Per day, DATEDIFF from shift end back to an earlier last
                // scan is negative, so the sum is made positive with abs; leaving at 16:45 and
                // 16:30 against 17:00 gives -15 + -30 = -45, shown as 45. A day's last scan counts
                // only when it is after lst.
                sql = sql + ",(select abs(b.TotalMinutes)  from " + Environment.NewLine;
                sql = sql + "(select  SUM(DATEDIFF(minute, a.endtime,case when  a.LastScanTime < a.endtime then  a.LastScanTime  end)) as TotalMinutes " + Environment.NewLine;
                sql = sql + "from( " + Environment.NewLine;
                sql = sql + "SELECT tc.enrollnumber " + Environment.NewLine;
                sql = sql + ", sf.endtime " + Environment.NewLine;
                sql = sql + ",case when  max(Convert(char(8), convert(datetime, tc.datetimescan), 108)) > sf.lst  then max(Convert(char(5), convert(datetime, tc.datetimescan), 108)) else  null end as LastScanTime " + Environment.NewLine;
                sql = sql + ", cast(tc.datetimescan As Date)AS tdate " + Environment.NewLine;
                sql = sql + "FROM Transcantime  tc " + Environment.NewLine;
                sql = sql + "left join Student st4 " + Environment.NewLine;
                sql = sql + "on tc.enrollnumber = st4.enrollnumber " + Environment.NewLine;
                sql = sql + "left join Shift sf " + Environment.NewLine;
                sql = sql + "on st4.shiftcode = sf.shiftcode " + Environment.NewLine;
                sql = sql + "where tc.enrollnumber is not null  and " + Environment.NewLine;
                sql = sql + "convert(date, tc.datetimescan) between @st and @end " + Environment.NewLine;
                sql = sql + "group by   tc.enrollnumber, sf.endtime, cast(tc.datetimescan As Date), sf.lst " + Environment.NewLine;
                sql = sql + ") a     where a.enrollnumber = st.enrollnumber " + Environment.NewLine;
                sql = sql + "group by a.enrollnumber " + Environment.NewLine;
                sql = sql + ")b where b.TotalMinutes is not null )as 'Firstleave' " + Environment.NewLine;
                // Number of days whose last scan, taken as after lst, falls before shift end. The
                // Shift join again uses the outer student row.
                sql = sql + ",(select COUNT(a.LastScanTime) "+Environment.NewLine;
                sql = sql +" from ( " + Environment.NewLine;
                sql = sql + "select tc.enrollnumber " + Environment.NewLine;
                sql = sql + ", sf.endtime " + Environment.NewLine;
                sql = sql + ",case when  max(Convert(char(8), convert(datetime, tc.datetimescan), 108)) > sf.lst  then max(Convert(char(5), convert(datetime, tc.datetimescan), 108)) else  null end as LastScanTime " + Environment.NewLine;
                sql = sql + ", cast(tc.datetimescan As Date)AS tdate " + Environment.NewLine;
                sql = sql + "FROM Transcantime  tc " + Environment.NewLine;
                sql = sql + "left join Shift sf " + Environment.NewLine;
                sql = sql + "on st.shiftcode = sf.shiftcode " + Environment.NewLine;
                sql = sql + "where tc.enrollnumber is not null  and " + Environment.NewLine;
                sql = sql + "tc.enrollnumber = st.enrollnumber  and " + Environment.NewLine;
                sql = sql + "convert(date, tc.datetimescan) between @st and @end " + Environment.NewLine;
                sql = sql + "group by   tc.enrollnumber, sf.endtime, cast(tc.datetimescan As Date), sf.lst " + Environment.NewLine;
                sql = sql + ")a " + Environment.NewLine;
                sql = sql + " where a.LastScanTime < a.endtime " + Environment.NewLine;
                sql = sql + ") as 'CountFirstleave' " + Environment.NewLine;
                // Early overtime minutes from first scans earlier than shift start but not before
                // bst; 07:30 against 08:00 gives -30, reported as 30.
                sql = sql + ",(select abs(b.TotalMinutes) as 'FirstOT' from( " + Environment.NewLine;
                sql = sql + "select a.enrollnumber, SUM(DATEDIFF(minute, a.starttime,case when  a.FirstScanTime < a.starttime then  a.FirstScanTime  end)) as TotalMinutes " + Environment.NewLine;
                sql = sql + "from( " + Environment.NewLine;
                sql = sql + "SELECT tc.enrollnumber " + Environment.NewLine;
                sql = sql + ", sf.starttime " + Environment.NewLine;
                sql = sql + ",case when(min(Convert(char(8), convert(datetime, tc.datetimescan), 108)) < sf.starttime) " + Environment.NewLine;
                sql = sql + "and(min(Convert(char(8), convert(datetime, tc.datetimescan), 108)) >= sf.bst) then min(Convert(char(5), convert(datetime, tc.datetimescan), 108)) else  null end as FirstScanTime " + Environment.NewLine;
                sql = sql + ", cast(tc.datetimescan As Date)AS tdate " + Environment.NewLine;
                sql = sql + "FROM Transcantime  tc " + Environment.NewLine;
                sql = sql + "left join Student st4 " + Environment.NewLine;
                sql = sql + "on tc.enrollnumber = st4.enrollnumber " + Environment.NewLine;
                sql = sql + "left join Shift sf " + Environment.NewLine;
                sql = sql + "on st4.shiftcode = sf.shiftcode " + Environment.NewLine;
                sql = sql + "where tc.enrollnumber is not null  and " + Environment.NewLine;
                sql = sql + "convert(date, tc.datetimescan) between @st and @end " + Environment.NewLine;
                sql = sql + "group by   tc.enrollnumber, sf.starttime, cast(tc.datetimescan As Date), sf.bst " + Environment.NewLine;
                sql = sql + ") a  where a.enrollnumber = st.enrollnumber " + Environment.NewLine;
                sql = sql + "group by a.enrollnumber " + Environment.NewLine;
                sql = sql + ")b where b.TotalMinutes is not null " + Environment.NewLine;
                sql = sql + ") as 'FirstOT' " + Environment.NewLine;
                // Late overtime minutes from last scans at or after otst, measured from shift end,
                // not from otst. With end 17:00, otst 17:30 and a last scan at 18:30 the day adds
                // 90. A last scan before otst adds nothing for that day.
                sql = sql + ", (select abs(b.TotalMinutes) as 'LastOT' from( " + Environment.NewLine;
                sql = sql + "select a.enrollnumber, SUM(DATEDIFF(minute, a.endtime,case when  a.LastScanTime > a.otst then  a.LastScanTime  end)) as TotalMinutes " + Environment.NewLine;
                sql = sql + "from ( " + Environment.NewLine;
                sql = sql + "SELECT tc.enrollnumber " + Environment.NewLine;
                sql = sql + ", sf.otst " + Environment.NewLine;
                sql = sql + ", sf.endtime " + Environment.NewLine;
                sql = sql + ",case when  max(Convert(char(8), convert(datetime, tc.datetimescan), 108)) >= sf.otst  then max(Convert(char(5), convert(datetime, tc.datetimescan), 108)) else  null end as LastScanTime " + Environment.NewLine;
                sql = sql + ", cast(tc.datetimescan As Date)AS tdate " + Environment.NewLine;
                sql = sql + "FROM Transcantime  tc " + Environment.NewLine;
                sql = sql + "left join Student st4 " + Environment.NewLine;
                sql = sql + "on tc.enrollnumber = st4.enrollnumber " + Environment.NewLine;
                sql = sql + "left join Shift sf " + Environment.NewLine;
                sql = sql + "on st4.shiftcode = sf.shiftcode " + Environment.NewLine;
                sql = sql + "where tc.enrollnumber is not null  and " + Environment.NewLine;
                sql = sql + "convert(date, tc.datetimescan)  between @st and @end " + Environment.NewLine;
                sql = sql + "group by   tc.enrollnumber, cast(tc.datetimescan As Date), sf.otst, sf.endtime " + Environment.NewLine;
                sql = sql + ") a  where a.enrollnumber = st.enrollnumber " + Environment.NewLine;
                sql = sql + "group by a.enrollnumber " + Environment.NewLine;
                sql = sql + ")b where b.TotalMinutes is not null " + Environment.NewLine;
                sql = sql + ") as 'LastOT' " + Environment.NewLine;
                sql = sql + ",shiftname " + Environment.NewLine;
                sql = sql + "from Student st " + Environment.NewLine;
                sql = sql + "left join Level lv " + Environment.NewLine;
                sql = sql + "on st.levelcode = lv.levelcode " + Environment.NewLine;
                sql = sql + "left join Shift sf " + Environment.NewLine;
                sql = sql + "on st.shiftcode = sf.shiftcode " + Environment.NewLine;
                // Only active students with a name are listed, one row each, with every subquery
                // evaluated for that student.
                sql = sql + "where st.active = 1 and st.studentname is not null " + Environment.NewLine;
                if (ut.repLevelCode != "0")
                {
                    sql = sql + " and  st.levelcode ='" + ut.repLevelCode + "'" + Environment.NewLine;
                }
                if (ut.repEmpCode != "0")
                {
                    if (cbbStudent.Visible)
                    {
                        sql = sql + " and  (st.enrollnumber ='" + ut.repEmpCode + "'  or st.studentcode = '" + ut.repEmpCode + "' )" + Environment.NewLine;
                    }
                }
                // Sorting converts studentcode to int, so every listed studentcode has to be
                // numeric for the query to run.
                sql += ") t1 order by convert(int, t1.studentcode) ";
            }
            // The grid is unbound first. dt1 is bound and copied to dtcal only when it has rows,
            // so an empty result leaves dtcal holding the previous table.
            DataTable dt1 = new DataTable();
            gvshow.DataSource = null;
            dt1 = ut.getTable(sql, 3000, false, false);
            if (dt1 != null)
            {
                if (dt1.Rows.Count > 0)
                {
                    gvshow.DataSource = dt1;
                    dtcal = dt1;

                    // Type 0 gets the leave-list layout; every other type gets the summary layout.
                    if (ut.repScanTimeType == 0)
                    {
                        gvFormatsumlev1(dt1);
                    }
                    else
                    {
                            gvFormatsumlev2(dt1);
                    }

                }
            }
        }
        /// <summary>
        /// Fills the pickers from ut, loads departments, restores a department and person saved in
        /// ut, then runs the current report family. The query reads the public date and time
        /// fields, not the pickers filled here.
        /// </summary>
        private void FrmShowReport_Load(object sender, EventArgs e)
        {
            this.cleardata();
            this.dtFrom.Value = Convert.ToDateTime(ut.dateFrom);
            this.dtTo.Value = Convert.ToDateTime(ut.dateTo);

            // Stored times are written back as HH:mm:ss text into the masked boxes.
            this.time01.Text = Convert.ToDateTime(ut.timeFrom).ToString("HH:mm:ss");
            this.time02.Text = Convert.ToDateTime(ut.timeTo).ToString("HH:mm:ss");

            // Loading departments first selects index replevelindex (0); the restore below then
            // overrides it.
            this.putCbbData("level");
            // indexLevelCode 0 stands for the first row of the list, so nothing further is
            // restored and the student picker stays hidden.
            if (ut.indexLevelCode != 0)
            {
                this.cbbLevel.SelectedIndex = ut.indexLevelCode;
                this.cbbLevel.SelectedValue = ut.repLevelCode;
                this.putCbbData("student", ut.repLevelCode);
                // The student picker is shown only when the student list query returned a table.
                if (Gchkdt != null)
                {
                    this.lbStudent.Visible = true;
                    this.cbbStudent.Visible = true;
                }
            }
            // A saved person is restored only into a visible student picker, with both index and
            // value set.
            if (ut.indexEmpCode != 0)
            {
                if (Gchkdt != null)
                {
                    if (this.cbbStudent.Visible)
                    {
                        this.cbbStudent.SelectedIndex = ut.indexEmpCode;
                        this.cbbStudent.SelectedValue = ut.repEmpCode;
                    }
                }
            }

            // Gchkreport 1 runs the leave and summary queries; any other value runs the scan
            // reports.
            if (Gchkreport == 1)
            {
                GetData1(ut.repScanTimeType);
            }
            else
            {
                GetData(ut.repScanTimeType);
            }
        }
        /// <summary>
        /// Empties and unbinds the grid. Rows.Clear is only valid while no DataSource is bound,
        /// which holds on Load, where this is called.
        /// </summary>
        private void cleardata()
        {
            this.gvshow.Rows.Clear();
            this.gvshow.Refresh();
            this.gvshow.DataSource = null;
        }
        /// <summary>
        /// Formats the type 0 pivot grid: fixed columns by name first, then every other column,
        /// that is the numbered scan columns whose names depend on the data, gets width 65 and
        /// centred cells.
        /// </summary>
        private void gvFormat(DataTable xdt)
        {
            // Formatting is skipped on an empty grid; column lookups by name would fail if the
            // expected columns were not bound.
            int num = this.gvshow.Rows.Count;
            if (num > 0)
            {
                this.gvshow.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                #region Tag
                // Each column's Tag keeps the Thai and English captions joined by a colon, while
                // HeaderText shows one of them according to ut.Language.
                this.gvshow.Columns["num"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                this.gvshow.Columns["num"].Tag ="ลำดับ:Item";
                this.gvshow.Columns["num"].Width = 45;
                this.gvshow.Columns["num"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                #endregion

                // enrollnumber stays in the data but is hidden from view.
                this.gvshow.Columns["enrollnumber"].Visible = false;
                this.gvshow.Columns["studentcode"].HeaderText = ut.Language == "th" ? "รหัสที่เครื่อง" : "studentcode";
                this.gvshow.Columns["studentcode"].Tag = "รหัสที่เครื่อง:studentcode";
                this.gvshow.Columns["studentcode"].Width = 100;
                this.gvshow.Columns["studentcode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อ-นามสกุล" : "Name";
                this.gvshow.Columns["studentname"].Tag = "ชื่อ-นามสกุล:Name";
                this.gvshow.Columns["studentname"].Width = 150;
                this.gvshow.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["tdate"].HeaderText = ut.Language == "th" ? "วันที่" : "Date";
                this.gvshow.Columns["tdate"].Tag = "วันที่:Date";
                this.gvshow.Columns["tdate"].Width = 100;
                this.gvshow.Columns["tdate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            
                this.gvshow.Columns["detail1"].HeaderText = ut.Language == "th" ? "หมายเหตุ" : "remark";
                this.gvshow.Columns["detail1"].Tag = "หมายเหตุ:remark";
                this.gvshow.Columns["detail1"].Width = 80;
                this.gvshow.Columns["detail1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


                // studentcode is not in this exclusion list, so the width of 100 set above ends up
                // as 65.
                foreach (DataColumn dataColumn in (InternalDataCollectionBase)xdt.Columns)
                {
                    if (dataColumn.ColumnName != "num" && dataColumn.ColumnName != "enrollnumber" && dataColumn.ColumnName != "tdate" && dataColumn.ColumnName != "detail1" && dataColumn.ColumnName != "studentname")
                    {
                        this.gvshow.Columns[dataColumn.ColumnName].Width = 65;
                        this.gvshow.Columns[dataColumn.ColumnName].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                }
            }
        }
        /// <summary>
        /// Formats the type 2 grid. Each name used here has to exist among the type 2 aliases,
        /// since the column indexer returns null for an unknown name and the property access then
        /// throws.
        /// </summary>
        private void gvFormat3(DataTable xdt)
        {
            int num = this.gvshow.Rows.Count;
            if (num > 0)
            {
                this.gvshow.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                #region Tag
                this.gvshow.Columns["num"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                this.gvshow.Columns["num"].Tag = "ลำดับ:Item";
                this.gvshow.Columns["num"].Width = 45;
                this.gvshow.Columns["num"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                #endregion

                this.gvshow.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "รหัสที่เครื่อง" : "Enrollnumber";
                this.gvshow.Columns["enrollnumber"].Tag = "รหัสที่เครื่อง:Enrollnumber";
                this.gvshow.Columns["enrollnumber"].Width = 80;
                this.gvshow.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อ-นามสกุล" : "Name";
                this.gvshow.Columns["studentname"].Tag = "ชื่อ-นามสกุล:Name";
                this.gvshow.Columns["studentname"].Width = 150;
                this.gvshow.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["levelname"].HeaderText = ut.Language == "th" ? "แผนก" : "Department";
                this.gvshow.Columns["levelname"].Tag = "แผนก:Department";
                this.gvshow.Columns["levelname"].Width = 250;
                this.gvshow.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["thedate"].HeaderText = ut.Language == "th" ? "วันที่" : "thedate";
                this.gvshow.Columns["thedate"].Tag = "วันที่:Date";
                this.gvshow.Columns["thedate"].Width = 100;
                this.gvshow.Columns["thedate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.gvshow.Columns["daywork"].HeaderText = ut.Language == "th" ? "สถานะ" : "status";
                this.gvshow.Columns["daywork"].Tag = "สถานะ:status";
                this.gvshow.Columns["daywork"].Width = 100;
                this.gvshow.Columns["daywork"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


                this.gvshow.Columns["sumtime"].HeaderText = ut.Language == "th" ? "เวลางาน" : "sumtime";
                this.gvshow.Columns["sumtime"].Tag = "เวลางาน:sumtime";
                this.gvshow.Columns["sumtime"].Width = 80;
                this.gvshow.Columns["sumtime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["breaktime"].HeaderText = ut.Language == "th" ? "พัก" : "breaktime";
                this.gvshow.Columns["breaktime"].Tag = "พัก:sumtime";
                this.gvshow.Columns["breaktime"].Width = 80;
                this.gvshow.Columns["breaktime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["FristOT"].HeaderText = ut.Language == "th" ? "OT ก่อน" : "FristOT";
                this.gvshow.Columns["FristOT"].Tag = "OT ก่อน:FristOT";
                this.gvshow.Columns["FristOT"].Width = 80;
                this.gvshow.Columns["FristOT"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["LastOT"].HeaderText = ut.Language == "th" ? "OT หลัง" : "LastOT";
                this.gvshow.Columns["LastOT"].Tag = "OT หลัง:LastOT";
                this.gvshow.Columns["LastOT"].Width = 80;
                this.gvshow.Columns["LastOT"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["shiftime"].HeaderText = ut.Language == "th" ? "เข้า-ออก" : "shiftime";
                this.gvshow.Columns["shiftime"].Tag = "เข้า-ออก:shiftime";
                this.gvshow.Columns["shiftime"].Width = 100;
                // The shift hours column is drawn in a bold copy of the grid font.
                this.gvshow.Columns["shiftime"].DefaultCellStyle.Font = new Font((Font)this.gvshow.Font, FontStyle.Bold);
                this.gvshow.Columns["shiftime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["FirstScanTime"].HeaderText = ut.Language == "th" ? "เข้า" : "FirstScanTime";
                this.gvshow.Columns["FirstScanTime"].Tag = "เข้า:FirstScanTime";
                this.gvshow.Columns["FirstScanTime"].Width = 80;
                this.gvshow.Columns["FirstScanTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["LastScanTime"].HeaderText = ut.Language == "th" ? "ออก" : "LastScanTime";
                this.gvshow.Columns["LastScanTime"].Tag = "ออก:LastScanTime";
                this.gvshow.Columns["LastScanTime"].Width = 80;
                this.gvshow.Columns["LastScanTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["LateTime"].HeaderText = ut.Language == "th" ? "สาย" : "LateTime";
                this.gvshow.Columns["LateTime"].Tag = "สาย:LateTime";
                this.gvshow.Columns["LateTime"].Width = 80;
                this.gvshow.Columns["LateTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["OutTime"].HeaderText = ut.Language == "th" ? "ออกก่อน" : "OutTime";
                this.gvshow.Columns["OutTime"].Tag = "ออกก่อน:OutTime";
                this.gvshow.Columns["OutTime"].Width = 80;
                this.gvshow.Columns["OutTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


                this.gvshow.Columns["detail1"].HeaderText = ut.Language == "th" ? "หมายเหตุ" : "remark";
                this.gvshow.Columns["detail1"].Tag = "หมายเหตุ:remark";
                this.gvshow.Columns["detail1"].Width = 80;
                this.gvshow.Columns["detail1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["shiftname"].HeaderText = ut.Language == "th" ? "ชื่อกะ" : "shiftname";
                this.gvshow.Columns["shiftname"].Tag = "ชื่อกะ:shiftname";
                this.gvshow.Columns["shiftname"].Width = 150;
                this.gvshow.Columns["shiftname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
        /// <summary>
        /// Formats the type 1 grid. It has the same identity and scan columns as type 2 but no
        /// status, worked time, break or overtime columns.
        /// </summary>
        private void gvFormat2(DataTable xdt)
        {
            int num = this.gvshow.Rows.Count;
            if (num > 0)
            {
                this.gvshow.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                #region Tag
                this.gvshow.Columns["num"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                this.gvshow.Columns["num"].Tag = "ลำดับ:Item";
                this.gvshow.Columns["num"].Width = 45;
                this.gvshow.Columns["num"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                #endregion

                this.gvshow.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "รหัสที่เครื่อง" : "Enrollnumber";
                this.gvshow.Columns["enrollnumber"].Tag = "รหัสที่เครื่อง:Enrollnumber";
                this.gvshow.Columns["enrollnumber"].Width = 80;
                this.gvshow.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อ-นามสกุล" : "Name";
                this.gvshow.Columns["studentname"].Tag = "ชื่อ-นามสกุล:Name";
                this.gvshow.Columns["studentname"].Width = 150;
                this.gvshow.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["levelname"].HeaderText = ut.Language == "th" ? "แผนก" : "Department";
                this.gvshow.Columns["levelname"].Tag ="แผนก:Department";
                this.gvshow.Columns["levelname"].Width = 250;
                this.gvshow.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["thedate"].HeaderText = ut.Language == "th" ? "วันที่" : "thedate";
                this.gvshow.Columns["thedate"].Tag = "วันที่:Date";
                this.gvshow.Columns["thedate"].Width = 100;
                this.gvshow.Columns["thedate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.gvshow.Columns["FirstScanTime"].HeaderText = ut.Language == "th" ? "เข้า" : "FirstScanTime";
                this.gvshow.Columns["FirstScanTime"].Tag = "เข้า:FirstScanTime";
                this.gvshow.Columns["FirstScanTime"].Width = 80;
                this.gvshow.Columns["FirstScanTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["LastScanTime"].HeaderText = ut.Language == "th" ? "ออก" : "LastScanTime";
                this.gvshow.Columns["LastScanTime"].Tag = "ออก:LastScanTime";
                this.gvshow.Columns["LastScanTime"].Width = 80;
                this.gvshow.Columns["LastScanTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["LateTime"].HeaderText = ut.Language == "th" ? "สาย" : "LateTime";
                this.gvshow.Columns["LateTime"].Tag = "สาย:LateTime";
                this.gvshow.Columns["LateTime"].Width = 80;
                this.gvshow.Columns["LateTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["OutTime"].HeaderText = ut.Language == "th" ? "ออกก่อน" : "OutTime";
                this.gvshow.Columns["OutTime"].Tag = "ออกก่อน:OutTime";
                this.gvshow.Columns["OutTime"].Width = 80;
                this.gvshow.Columns["OutTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["shiftname"].HeaderText = ut.Language == "th" ? "ชื่อกะ" : "shiftname";
                this.gvshow.Columns["shiftname"].Tag = "ชื่อกะ:shiftname";
                this.gvshow.Columns["shiftname"].Width = 150;
                this.gvshow.Columns["shiftname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["detail1"].HeaderText = ut.Language == "th" ? "หมายเหตุ" : "detail";
                this.gvshow.Columns["detail1"].Tag = "หมายเหตุ:remark";
                this.gvshow.Columns["detail1"].Width = 150;
                this.gvshow.Columns["detail1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


            }
        }
        /// <summary>
        /// Formats the type 3 punch list. It has no num column, and the "date/time" name comes from
        /// the quoted alias in the SQL.
        /// </summary>
        private void gvFormat4(DataTable xdt)
        {
            int num = this.gvshow.Rows.Count;
            if (num > 0)
            {
                this.gvshow.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "รหัสที่เครื่อง" : "Enrollnumber";
                this.gvshow.Columns["enrollnumber"].Tag = "รหัสที่เครื่อง:Enrollnumber";
                this.gvshow.Columns["enrollnumber"].Width = 150;
                this.gvshow.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.gvshow.Columns["studentcode"].HeaderText = ut.Language == "th" ? "รหัสพนักงาน" : "studentcode";
                this.gvshow.Columns["studentcode"].Tag = "รหัสพนักงาน:studentcode";
                this.gvshow.Columns["studentcode"].Width = 150;
                this.gvshow.Columns["studentcode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.gvshow.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อ-นามสกุล" : "Name";
                this.gvshow.Columns["studentname"].Tag = "ชื่อ-นามสกุล:Name";
                this.gvshow.Columns["studentname"].Width = 250;
                this.gvshow.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.gvshow.Columns["levelname"].HeaderText = ut.Language == "th" ? "แผนก" : "Department";
                this.gvshow.Columns["levelname"].Tag = "แผนก:Department";
                this.gvshow.Columns["levelname"].Width = 250;
                this.gvshow.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.gvshow.Columns["date/time"].HeaderText = ut.Language == "th" ? "วัน/เวลา" : "thedate";
                this.gvshow.Columns["date/time"].Tag = "วัน/เวลา:thedate";
                this.gvshow.Columns["date/time"].Width = 150;
                this.gvshow.Columns["date/time"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.gvshow.Columns["machineno"].HeaderText = ut.Language == "th" ? "เลขเครื่อง" : "machineno";
                this.gvshow.Columns["machineno"].Tag = "เลขที่เครื่อง:machineno";
                this.gvshow.Columns["machineno"].Width = 80;
                this.gvshow.Columns["machineno"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.gvshow.Columns["inout"].HeaderText = ut.Language == "th" ? "เข้า/ออก" : "inout";
                this.gvshow.Columns["inout"].Tag = "เข้า/ออก:inout";
                this.gvshow.Columns["inout"].Width = 80;
                this.gvshow.Columns["inout"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.gvshow.Columns["branchname"].HeaderText = ut.Language == "th" ? "บริษัท" : "branchname";
                this.gvshow.Columns["branchname"].Tag = "บริษัท:branchname";
                this.gvshow.Columns["branchname"].Width = 250;
                this.gvshow.Columns["branchname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.gvshow.Columns["verifymodestr"].HeaderText = ut.Language == "th" ? "รูปแบบบันทึก" : "verifymodestr";
                this.gvshow.Columns["verifymodestr"].Tag = "รูปแบบบันทึก:verifymodestr";
                this.gvshow.Columns["verifymodestr"].Width = 100;
                this.gvshow.Columns["verifymodestr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
        /// <summary>
        /// Formats the leave list from GetData1, with start and end date and time, leave type and
        /// reason.
        /// </summary>
        private void gvFormatsumlev1(DataTable xdt)
        {
            int num = this.gvshow.Rows.Count;
            if (num > 0)
            {
                this.gvshow.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["studentcode"].HeaderText = ut.Language == "th" ? "รหัสที่เครื่อง" : "studentcode";
                this.gvshow.Columns["studentcode"].Tag = "รหัสที่เครื่อง:studentcode";
                this.gvshow.Columns["studentcode"].Width = 100;
                this.gvshow.Columns["studentcode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อ-นามสกุล" : "Name";
                this.gvshow.Columns["studentname"].Tag = "ชื่อ-นามสกุล:Name";
                this.gvshow.Columns["studentname"].Width = 150;
                this.gvshow.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["leavename"].HeaderText = ut.Language == "th" ? "ประเภทการลา" : "leavename";
                this.gvshow.Columns["leavename"].Tag = "ประเภทการลา:leavename";
                this.gvshow.Columns["leavename"].Width = 150;
                this.gvshow.Columns["leavename"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["stdate"].HeaderText = ut.Language == "th" ? "เริ่ม" : "stdate";
                this.gvshow.Columns["stdate"].Tag = "เริ่ม:stdate";
                this.gvshow.Columns["stdate"].Width = 100;
                this.gvshow.Columns["stdate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["enddate"].HeaderText = ut.Language == "th" ? "สิ้นสุด" : "enddate";
                this.gvshow.Columns["enddate"].Tag = "สิ้นสุด:enddate";
                this.gvshow.Columns["enddate"].Width = 100;
                this.gvshow.Columns["enddate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["starttime"].HeaderText = ut.Language == "th" ? "เริ่มเวลา" : "starttime";
                this.gvshow.Columns["starttime"].Tag = "เริ่มเวลา:starttime";
                this.gvshow.Columns["starttime"].Width = 100;
                this.gvshow.Columns["starttime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["endtime"].HeaderText = ut.Language == "th" ? "สิ้นสุดเวลา" : "endtime";
                this.gvshow.Columns["endtime"].Tag = "สิ้นสุดเวลา:endtime";
                this.gvshow.Columns["endtime"].Width = 100;
                this.gvshow.Columns["endtime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gvshow.Columns["reason"].HeaderText = ut.Language == "th" ? "รายละเอียด" : "reason";
                this.gvshow.Columns["reason"].Tag = "รายละเอียด:reason";
                this.gvshow.Columns["reason"].Width = 150;
                this.gvshow.Columns["reason"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
        /// <summary>
        /// Formats the summary from GetData1. Unlike the other formatters it has no empty-grid
        /// guard, and it also centres each header cell individually.
        /// </summary>
        private void gvFormatsumlev2(DataTable xdt)
        {
            this.gvshow.Columns["studentcode"].HeaderText = ut.Language == "th" ? "รหัสที่เครื่อง" : "studentcode";
            this.gvshow.Columns["studentcode"].Tag = "รหัสที่เครื่อง:studentcode";
            this.gvshow.Columns["studentcode"].Width = 100;
            this.gvshow.Columns["studentcode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["studentcode"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.gvshow.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อ-นามสกุล" : "Name";
            this.gvshow.Columns["studentname"].Tag = "ชื่อ-นามสกุล:Name";
            this.gvshow.Columns["studentname"].Width = 150;
            this.gvshow.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["studentname"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["levelname"].HeaderText = ut.Language == "th" ? "แผนก" : "levelname";
            this.gvshow.Columns["levelname"].Tag = "แผนก:levelname";
            this.gvshow.Columns["levelname"].Width = 150;
            this.gvshow.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["levelname"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["theDate"].HeaderText = ut.Language == "th" ? "วัน" : "theDate";
            this.gvshow.Columns["theDate"].Tag = "วัน:theDate";
            this.gvshow.Columns["theDate"].Width = 150;
            this.gvshow.Columns["theDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["theDate"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["totalday"].HeaderText = ut.Language == "th" ? "จำนวนวันทั้งหมด" : "totalday";
            this.gvshow.Columns["totalday"].Tag = "จำนวนวันทั้งหมด:totalday";
            this.gvshow.Columns["totalday"].Width = 100;
            this.gvshow.Columns["totalday"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["totalday"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["totalworkdayshif"].HeaderText = ut.Language == "th" ? "จำนวนวันทั้งหมด(ตามกะ)" : "totalworkdayshif";
            this.gvshow.Columns["totalworkdayshif"].Tag = "จำนวนวันทั้งหมด(ตามกะ):totalworkdayshif";
            this.gvshow.Columns["totalworkdayshif"].Width = 100;
            this.gvshow.Columns["totalworkdayshif"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["totalworkdayshif"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["totalworkday"].HeaderText = ut.Language == "th" ? "จำนวนวันที่มาทำงาน" : "totalworkday";
            this.gvshow.Columns["totalworkday"].Tag = "จำนวนวันที่มาทำงาน:totalworkday";
            this.gvshow.Columns["totalworkday"].Width = 100;
            this.gvshow.Columns["totalworkday"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["totalworkday"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["leave"].HeaderText = ut.Language == "th" ? "ลา" : "leave";
            this.gvshow.Columns["leave"].Tag = "ลา:leave";
            this.gvshow.Columns["leave"].Width = 100;
            this.gvshow.Columns["leave"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["leave"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["absence"].HeaderText = ut.Language == "th" ? "ขาดงาน" : "absence";
            this.gvshow.Columns["absence"].Tag = "ขาดงาน:absence";
            this.gvshow.Columns["absence"].Width = 100;
            this.gvshow.Columns["absence"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["absence"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["Late"].HeaderText = ut.Language == "th" ? "สาย(นาที)" : "Late";
            this.gvshow.Columns["Late"].Tag = "สาย(นาที):Late";
            this.gvshow.Columns["Late"].Width = 100;
            this.gvshow.Columns["Late"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["Late"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["CountLate"].HeaderText = ut.Language == "th" ? "จำนวนครั้งที่มาสาย" : "CountLate";
            this.gvshow.Columns["CountLate"].Tag = "จำนวนครั้งที่มาสาย:CountLate";
            this.gvshow.Columns["CountLate"].Width = 100;
            this.gvshow.Columns["CountLate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["CountLate"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["Firstleave"].HeaderText = ut.Language == "th" ? "ออกก่อน(นาที)" : "Firstleave";
            this.gvshow.Columns["Firstleave"].Tag = "ออกก่อน(นาที):Firstleave";
            this.gvshow.Columns["Firstleave"].Width = 100;
            this.gvshow.Columns["Firstleave"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["Firstleave"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["CountFirstleave"].HeaderText = ut.Language == "th" ? "จำนวนครั้งที่ออกก่อน" : "CountFirstleave";
            this.gvshow.Columns["CountFirstleave"].Tag = "จำนวนครั้งที่ออกก่อน:CountFirstleave";
            this.gvshow.Columns["CountFirstleave"].Width = 100;
            this.gvshow.Columns["CountFirstleave"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["CountFirstleave"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["FirstOT"].HeaderText = ut.Language == "th" ? "OT ก่อน" : "FirstOT";
            this.gvshow.Columns["FirstOT"].Tag = "OT ก่อน:FirstOT";
            this.gvshow.Columns["FirstOT"].Width = 100;
            this.gvshow.Columns["FirstOT"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["FirstOT"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["LastOT"].HeaderText = ut.Language == "th" ? "OT หลัง" : "LastOT";
            this.gvshow.Columns["LastOT"].Tag = "OT หลัง:LastOT";
            this.gvshow.Columns["LastOT"].Width = 100;
            this.gvshow.Columns["LastOT"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["LastOT"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["shiftname"].HeaderText = ut.Language == "th" ? "ชื่อกะ" : "shiftname";
            this.gvshow.Columns["shiftname"].Tag = "ชื่อกะ:shiftname";
            this.gvshow.Columns["shiftname"].Width = 150;
            this.gvshow.Columns["shiftname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvshow.Columns["shiftname"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;


        }
        private void btnOk_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Saves the picker values into ut, copies them into the public date and time fields and
        /// reruns the current report family.
        /// </summary>
        private void btsearh_Click(object sender, EventArgs e)
        {
            ut.dateFrom = this.dtFrom.Value.ToString("yyyy-MM-dd");
            ut.dateTo = this.dtTo.Value.ToString("yyyy-MM-dd");
            // With time01 showing 08:30, timeFrom becomes the from date followed by " 08:30:00".
            // SQL keeps only the clock part.
            ut.timeFrom = ut.dateFrom + " " + this.time01.Text + ":00";
            ut.timeTo = ut.dateTo + " " + this.time02.Text + ":00";

            // The department value is read from cbbLevel; "0" is the all-departments row.
            ut.repLevelCode = this.cbbLevel.SelectedValue.ToString();
            ut.repLevelName = this.cbbLevel.Text;
            // repEmpCode is read from the student picker only when a real department is selected
            // and the picker is shown. Otherwise it keeps the value set by the last picker event,
            // which a department change resets to "0".
            if (ut.repLevelCode != "0")
            {
                if (this.cbbStudent.Visible)
                {
                    ut.repEmpCode = this.cbbStudent.SelectedValue.ToString();
                }
            }
            dtform = ut.dateFrom;
            dtend = ut.dateTo;
            tform = ut.timeFrom;
            tend = ut.timeTo;
            // Gchkreport 0 runs the scan reports and any other value runs GetData1.
            if (Gchkreport == 0)
            {
                GetData(ut.repScanTimeType);
            }
            else
            {
                GetData1(ut.repScanTimeType);
            }
        }
        /// <summary>
        /// Loads departments (tbl "level") or the active students of one department (tbl "student";
        /// all departments when rlevelcode is empty) into the matching combo, with a "0" row on top
        /// meaning all. Both lists expose columns named levelcode and levelname, so the same
        /// ValueMember and DisplayMember work for either.
        /// </summary>
        private void putCbbData(string tbl = "level", string rlevelcode = "")
        {
            DataTable dt = null;
            if (tbl == "level")
            {
                // Users whose usertype is not 0 see every active department.
                if (ut.usertype != 0)
                {
                    dt = ut.getTable("select levelcode,levelname from level where active=1 order by levelcode", 3000, false, false);
                }
                else
                {
                    sql = "select levelcode,levelname";
                    sql += " from level ";
                    // Users of type 0 see only departments linked to their ut.userCode in
                    // useraccesslevel, and Gchkdt records this list.
                    sql += " where levelcode in (select levelcode from useraccesslevel where usercode=N'" + ut.userCode + "')";
                    sql += " order by levelcode";
                    dt = ut.getTable(sql, 3000, false, false);
                    Gchkdt = dt;
                }
            }
            else if (tbl == "student")
            {
                // studentcode is aliased as levelcode, and "code name" as levelname. ltrim strips
                // the leading space when studentcode is NULL.
                sql = "select studentcode as levelcode,ltrim(isnull(studentcode,'') + ' ' +isnull(studentname,'')) as levelname";
                sql += " from student  ";
                sql += " where  levelcode is not null and  active=1 ";
                if (rlevelcode.Length > 0)
                {
                    sql = sql + " and  levelcode = N'" + rlevelcode + "'";
                }
                sql += " order by enrollnumber";

                dt = ut.getTable(sql, 3000, false, false);
                Gchkdt = dt;
            }
            if (dt != null)
            {
                // The extra row holds "0" as its value, which every SQL builder treats as no
                // filter.
                DataRow row = dt.NewRow();
                row[0] = "0";
                if (tbl == "level")
                    row[1] = ut.Language == "th" ? "ทุกแผนก" : "All Department";
                else if (tbl == "student")
                    row[1] = ut.Language == "th" ? "ทุกคนในแผนกที่เลือก" : "All employees're in the selected dept.";
                dt.Rows.InsertAt(row, 0);
                dt.AcceptChanges();

                if (tbl == "level")
                {
                    // For type 0 users the inserted row is removed at once, so they always pick a
                    // specific department.
                    if (ut.usertype == 0)
                        dt.Rows.RemoveAt(0);

                    // Value and display members are set before DataSource, so the combo binds to
                    // the right columns when the table is assigned.
                    this.cbbLevel.BeginUpdate();
                    this.cbbLevel.ValueMember = "levelcode";
                    this.cbbLevel.DisplayMember = "levelname";
                    this.cbbLevel.EndUpdate();
                    this.cbbLevel.DataSource = dt;
                    this.cbbLevel.SelectedIndex = this.replevelindex;
                }
                else if (tbl == "student")
                {
                    this.cbbStudent.BeginUpdate();
                    this.cbbStudent.ValueMember = "levelcode";
                    this.cbbStudent.DisplayMember = "levelname";
                    this.cbbStudent.EndUpdate();
                    this.cbbStudent.DataSource = dt;
                        this.cbbStudent.SelectedIndex = 0;
                }
            }
            else
            {
                // A failed query leaves the combo unbound instead of showing stale items.
                if (tbl == "level")
                {
                    this.cbbLevel.DataSource = null;
                }
                else if (tbl == "student")
                {
                    this.cbbStudent.DataSource = null;
                }
            }
        }
        /// <summary>
        /// Runs when the user commits a department choice. The person filter is first reset to "0",
        /// so an employee of the previous department never filters the new one.
        /// </summary>
        private void cbbLevel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ut.repEmpCode = "0";
            if (this.cbbLevel.SelectedValue != null)
            {
                ut.repLevelCode = this.cbbLevel.SelectedValue.ToString();
                ut.repLevelName = this.cbbLevel.Text;
            }
            else
            {
                // With no selected value the department filter falls back to "0", a message is
                // shown and the student list is left as it was.
                ut.repLevelCode = "0";
                this.ut.showMsg2(ut.Language == "th" ? "ไม่พบข้อมูลที่ต้องการ..." : "Data is not found ...", "");
                return;
            }

            // Index 0 is the all-departments row, except for type 0 users, whose list has no such
            // row and whose index 0 is their first department. In that case the student list is
            // reloaded for everyone and hidden.
            if (this.cbbLevel.SelectedIndex == 0)
            {
                this.putCbbData("student", "");
                this.lbStudent.Visible = false;
                this.cbbStudent.Visible = false;
            }
            else
            {
                // A real department reloads its students and shows the picker on the all-employees
                // row, unless the query returned null.
                this.putCbbData("student", this.cbbLevel.SelectedValue.ToString());
                if (Gchkdt != null)
                {
                    this.lbStudent.Visible = true;
                    this.cbbStudent.Visible = true;
                    this.cbbStudent.SelectedIndex = this.repempindex;
                }
                else
                {
                    this.lbStudent.Visible = false;
                    this.cbbStudent.Visible = false;
                }
            }
        }
        /// <summary>
        /// Stores the chosen studentcode, or "0" for the all-employees row, as the person filter
        /// for the next search.
        /// </summary>
        private void cbbStudent_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ut.repEmpCode = this.cbbStudent.SelectedValue.ToString();
        }

        /// <summary>
        /// The Excel menu item runs the EPPlus export.
        /// </summary>
        private void ToolStripMenuItem7_Click_1(object sender, EventArgs e)
        {
            ExportExcel1();   
        }
        /// <summary>
        /// Runs the wait form FrmScatch with its own message loop on the calling thread, so it
        /// blocks that thread until the form closes. Callers start it on a separate thread and
        /// later pass that thread to FrmScatch.Stop.
        /// </summary>
        private void Splash()
        {
            Application.Run(new FrmScatch(ut));
        }

        private void ExportExcel()
        {
            Excel.Application oXL;
            Excel._Workbook oWB;
            Excel._Worksheet oSheet;
            int i;
            int j;
            // Start Excel and get Application object.
            oXL = new Excel.Application();

            // Get a new workbook.
            oWB = (Excel._Workbook)(oXL.Workbooks.Add(1));
            oSheet = (Excel._Worksheet)oWB.ActiveSheet;
            for (i = 1; i <= gvshow.Columns.Count; i++)
            {
                oSheet.Cells[1, i] = gvshow.Columns[i - 1].HeaderText;
            }

            for (i = 1; i <= gvshow.RowCount; i++)
            {
                for (j = 1; j <= gvshow.Columns.Count; j++)
                {
                    oSheet.Cells[i + 1, j] = gvshow.Rows[i - 1].Cells[j - 1].Value;
                }
            }
            oXL.Visible = true;
            oSheet = null;
            oWB = null;
            oXL = null;
        }

        /// <summary>
        /// Writes the grid to an .xlsx file with EPPlus, captions in row 1 and cell values from row
        /// 2, while the splash form is shown. Any exception is shown in full in a message box.
        /// </summary>
        private void ExportExcel1()
        {
            try
            {
                //--gv to xls
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Excel Documents (*.xlsx)|*.xlsx";
                sfd.FileName = "ExportExcel.xlsx";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // DoEvents lets the form repaint after the dialog closes. The one-second sleep
                    // gives the splash thread time to appear before the export blocks the UI
                    // thread.
                    Application.DoEvents();
                    Thread spt = new Thread(new ThreadStart(Splash));
                    spt.Start();
                    Thread.Sleep(1000);
                    using (ExcelPackage excelPackage = new ExcelPackage())
                    {
                        ExcelWorkbook workbook = excelPackage.Workbook;
                        ExcelWorksheet worksheet = workbook.Worksheets.Add("Sheet1");

                        int i = 0;
                        //header row
                        for (i = 1; i <= gvshow.Columns.Count; i++)
                        {
                            // EPPlus cells are 1-based while grid indices are 0-based, hence the i
                            // - 1 and k + 1 offsets.
                            worksheet.Cells[1, i].Value = gvshow.Columns[i - 1].HeaderText;
                        }
                        //write data to excel file
                        for (int k = 1; k <= gvshow.Rows.Count; ++k)
                        {
                            for (i = 1; i <= gvshow.Columns.Count; i++)
                            {
                                // Only the column whose caption is the Thai late header, which the
                                // formatters give LateTime when ut.Language is "th", is converted.
                                // Text such as "00:17" becomes a 17-minute TimeSpan with an hh:mm
                                // number format, so Excel treats it as a time; every other column
                                // is copied as it is.
                                if (gvshow.Columns[i - 1].HeaderText == "สาย")
                                {
                                    string stringvalue = gvshow.Rows[k - 1].Cells[i - 1].Value.ToString();
                                    if (stringvalue != string.Empty)
                                    {
                                        TimeSpan Dt = TimeSpan.Parse(stringvalue);
                                        worksheet.Cells[k + 1, i].Value = Dt;
                                        worksheet.Cells[k + 1, i].Style.Numberformat.Format = "hh:mm";
                                    }
                                    else
                                    {
                                        worksheet.Cells[k + 1, i].Value = "";
                                    }
                                }
                                else
                                {
                                    worksheet.Cells[k + 1, i].Value = gvshow.Rows[k - 1].Cells[i - 1].Value;
                                }
                            }
                        }

                        // After saving, the splash is stopped and the file is opened with its
                        // associated program through Process.Start.
                        excelPackage.SaveAs(new FileInfo(sfd.FileName));
                        FrmScatch.Stop(spt);
                        if (File.Exists(sfd.FileName))
                        {
                            Process.Start(sfd.FileName);
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }




        /// <summary>
        /// Called for each cell as it is painted. For Gchkreport 0 it compares the cell's text with
        /// the lookup lists and with the remark labels the SQL writes, then sets colours. Row-wide
        /// changes go through the row's DefaultCellStyle, single-cell changes through e.CellStyle
        /// or the cell's own Style.
        /// </summary>
        private void gvshow_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            
            if (Gchkreport == 0)
            {
                if (dtreason != null)
                {
                    // Single quotes are doubled so a value containing an apostrophe stays a valid
                    // DataTable.Select string literal.
                    string filterExpression = string.Format("   reason = '{0}'", gvshow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Replace("'", "''"));
                    DataRow[] foundRows;

                    foundRows = dtreason.Select(filterExpression);
                    if (foundRows.Length >= 1)
                    {

                        gvshow.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
                // Leave-type names colour rows only when GetData found leave reasons.
                if (dtlevename != null)
                {
                    if (GchkDTlevename == "1")
                    {
                        string filterExpression = string.Format(" leavename = '{0}'", gvshow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Replace("'", "''"));
                        DataRow[] foundRows;

                        foundRows = dtlevename.Select(filterExpression);
                        if (foundRows.Length >= 1)
                        {

                            gvshow.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
                        }
                    }

                }
                // A holiday reason in any cell turns the whole row light grey.
                if (dtholiday != null)
                {
                    string filterExpression = string.Format(" holreason = '{0}'", gvshow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Replace("'", "''"));
                    DataRow[] foundRows;

                    foundRows = dtholiday.Select(filterExpression);
                    if (foundRows.Length >= 1)
                    {

                        gvshow.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGray;
                    }
                }
                // For type 0, an absence label cell gets an orange-red background, and a weekend
                // label greys the row; these are the exact labels the type 0 SQL writes into
                // detail1.
                if (ut.repScanTimeType == 0)
                {
                    if (gvshow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "ขาดงาน" )
                    {
                        gvshow.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                        gvshow.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.OrangeRed;
                    }
                    if (gvshow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "เสาร์" || gvshow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "อาทิตย์")
                    {
                        gvshow.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGray;
                    }
                }

                else if (ut.repScanTimeType == 2)
                {
                    // The indices follow the type 2 SELECT order: 10 shiftime, 11 FirstScanTime,
                    // 12 LastScanTime, 13 LateTime, 14 OutTime. Reordering or inserting columns in
                    // that SELECT shifts these colours. Empty scan cells stay powder blue, and
                    // filled ones turn green-yellow, orange or yellow.
                    if (e.ColumnIndex == 10)
                    {
                        e.CellStyle.ForeColor = Color.Coral;
                        e.CellStyle.BackColor = Color.PowderBlue;
                    }
                    if (e.ColumnIndex == 11)
                    {
                        e.CellStyle.BackColor = Color.PowderBlue;
                        if (gvshow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "" )
                        {
                            e.CellStyle.BackColor = Color.GreenYellow;
                        }
                    }
                    if (e.ColumnIndex == 12)
                    {
                        e.CellStyle.BackColor = Color.PowderBlue;
                        if (gvshow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "")
                        {
                            e.CellStyle.BackColor = Color.GreenYellow;
                        }
                    }
                    if (e.ColumnIndex == 13)
                    {
                        e.CellStyle.BackColor = Color.PowderBlue;
                        if (gvshow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "")
                        {
                            e.CellStyle.BackColor = Color.Orange;
                        }
                    }
                    if (e.ColumnIndex == 14)
                    {
                        e.CellStyle.BackColor = Color.PowderBlue;
                        if (gvshow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "")
                        {
                            e.CellStyle.BackColor = Color.Yellow;
                        }
                    }

                    // A cell holding the daywork day-off label greys the whole row.
                    int num = e.ColumnIndex;
                    if (gvshow.Rows[e.RowIndex].Cells[num].Value.ToString() == "วันหยุด")
                    {
                        gvshow.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGray;
                    }
                }
                else if (ut.repScanTimeType == 1)
                {
                    // For type 1, cell 9 turns orange-red when it holds the absence label with its
                    // trailing dot, and orange when it contains the total-late marker that the
                    // type 1 SQL writes.
                    if (e.ColumnIndex == 9)
                    {

                        if (gvshow.Rows[e.RowIndex].Cells[9].Value.ToString() == "ขาดงาน.")
                        {
                            e.CellStyle.BackColor = Color.OrangeRed;
                        }

                        if (gvshow.Rows[e.RowIndex].Cells[9].Value.ToString().Contains("สายรวม"))
                        {
                            e.CellStyle.BackColor = Color.Orange;
                        }

                    }
                    // In the type 1 SELECT, columns 5 and 6 are FirstScanTime and LastScanTime:
                    // powder blue when empty, green-yellow when filled.
                    if (e.ColumnIndex == 5 || e.ColumnIndex == 6)
                    {
                        e.CellStyle.BackColor = Color.PowderBlue;
                        if (gvshow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "")
                        {
                            e.CellStyle.BackColor = Color.GreenYellow;
                        }
                        if (gvshow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "")
                        {
                            e.CellStyle.BackColor = Color.GreenYellow;
                        }
                    }

                    // Columns 7 (LateTime) and 8 (OutTime) turn orange and yellow when they hold a
                    // time.
                    if (e.ColumnIndex == 7)
                    {
                        if (gvshow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "")
                        {
                            e.CellStyle.BackColor = Color.Orange;
                        }
                    }
                    if (e.ColumnIndex == 8)
                    {
                        if (gvshow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "")
                        {
                            e.CellStyle.BackColor = Color.Yellow;
                        }
                    }

                    // Type 1 remarks use the same Saturday and Sunday labels as type 0, and those
                    // grey the row.
                    if (gvshow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "เสาร์" || gvshow.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "อาทิตย์")
                    {
                        gvshow.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGray;
                    }
                }
            }
        }
        /// <summary>
        /// Shows the splash on its own thread while ExportPDF runs on the UI thread, then stops it.
        /// The menu item that raises this is created hidden.
        /// </summary>
        private void ExportToPDFFileToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Application.DoEvents();
            Thread spt = new Thread(new ThreadStart(Splash));
            spt.Start();
            ExportPDF();
            FrmScatch.Stop(spt);
        }
        /// <summary>
        /// Writes every grid column, hidden ones included, and every row into an iTextSharp table,
        /// and saves it as an A4 landscape PDF. It shows a message when the grid is empty.
        /// </summary>
        private void ExportPDF()
        {
            if (this.gvshow.Rows.Count > 0)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "PDF (*.pdf)|*.pdf";
                sfd.FileName = "Output.pdf";
                bool fileError = false;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // An existing file is deleted first. If it is locked, the IOException sets
                    // fileError and nothing is written.
                    if (File.Exists(sfd.FileName))
                    {
                        try
                        {
                            File.Delete(sfd.FileName);
                        }
                        catch (IOException ex)
                        {
                            fileError = true;
                            MessageBox.Show(ut.Language == "th" ? "ไม่สามารถบันทึกข้อมูลได้  !!!" : "It wasn't possible to write the data to the disk." + ex.Message);
                        }
                    }
                    if (!fileError)
                    {
                        try
                        {
                            // Uses Tahoma from the Windows font folder when present, otherwise a
                            // Thai TrueType font path used on Linux. IDENTITY_H encoding lets Thai
                            // glyphs render, at 7 points.
                            iTextSharp.text.pdf.BaseFont bf = iTextSharp.text.pdf.BaseFont.CreateFont(File.Exists(@"C:\WINDOWS\Fonts\tahoma.ttf") ? @"C:\WINDOWS\Fonts\tahoma.ttf" : "/usr/share/fonts/truetype/tlwg/Garuda.ttf", iTextSharp.text.pdf.BaseFont.IDENTITY_H, false);
                            iTextSharp.text.Font font = new iTextSharp.text.Font(bf, 7, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);
                            iTextSharp.text.pdf.PdfPTable pdfTable = new iTextSharp.text.pdf.PdfPTable(gvshow.Columns.Count);
                            pdfTable.TotalWidth = 600f;
                            iTextSharp.text.pdf.PdfPCell cell = pdfTable.DefaultCell;
                            cell.Phrase = new iTextSharp.text.Phrase() { Font = font };

                            foreach (DataGridViewColumn column in gvshow.Columns)
                            {
                                iTextSharp.text.pdf.PdfPCell c = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(column.HeaderText, font));
                                pdfTable.AddCell(c);
                            }
                            // These relative widths are applied only when the table has exactly
                            // four columns; otherwise the table keeps iTextSharp's equal widths.
                            int[] borderWidths = new int[] { 20, 30, 50, 30 };
                            if (borderWidths.Length == pdfTable.NumberOfColumns) pdfTable.SetWidths(borderWidths);
                            foreach (DataGridViewRow row in gvshow.Rows)
                            {
                                foreach (DataGridViewCell cell2 in row.Cells)
                                {
                                    // DBNull cell values turn into empty strings through ToString.
                                    iTextSharp.text.pdf.PdfPCell c = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(cell2.Value.ToString(), font));
                                    pdfTable.AddCell(c);
                                }
                            }

                            using (FileStream stream = new FileStream(sfd.FileName, FileMode.Create))
                            {
                                // A4 rotated to landscape, with margins of 2, 2, 10 and 2 points
                                // for left, right, top and bottom.
                                iTextSharp.text.Document pdfDoc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4.Rotate(), 2f, 2f, 10f, 2f);
                                iTextSharp.text.pdf.PdfWriter.GetInstance(pdfDoc, stream);
                                pdfDoc.Open();
                                pdfDoc.Add(pdfTable);
                                pdfDoc.Close();
                                stream.Close();
                            }
                            ut.showMsg(ut.Language == "th" ? "ส่งออกข้อมูลสำเร็จ !!!" : "Data Exported Successfully !!!", "InFo");
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error :" + ex.Message);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(ut.Language == "th" ? "ไม่มีข้อมูล ส่งออก !!!" : "No Record To Export !!!", "Info");
            }
        }
        /// <summary>
        /// Hands the last result table, dtcal, to FrmReport as a modal dialog, passing this form's
        /// Tag and clearing ut.selecteDate first. Nothing happens when dtcal is null or empty.
        /// </summary>
        private void bt_preview_Click(object sender, EventArgs e)
        {
            if (ut.repScanTimeType == 1 || ut.repScanTimeType == 2 || ut.repScanTimeType == 0 || ut.repScanTimeType == 3)
            {
                if (dtcal != null)
                {
                    if (dtcal.Rows.Count > 0)
                    {
                        if (ut.repScanTimeType == 0)
                        {

                            // For the type 0 attendance grid there are six fixed columns (num,
                            // enrollnumber, studentcode, studentname, tdate, detail1) plus one per
                            // scan position, so Count - 4 equals the scan columns plus 2. Nineteen
                            // scan columns give 21 and block the preview; eighteen give 20 and
                            // pass.
                            int datecol = gvshow.Columns.Count - 4;
                            if (datecol > 20)
                            {
                                MessageBox.Show("!::: มีข้อมูล Scan มากว่า 20 columns ไม่สามารถออก รายงานได้ :::", "::เตือน::", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        FrmReport frm = new FrmReport(ut);
                        frm.Tag = this.Tag;
                        frm.dt = dtcal;
                        ut.selecteDate = false;
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and lays out the controls and wires the grid's CellFormatting, the search,
        /// preview, Excel and PDF handlers, both combo change events and Load. cbbStudent starts
        /// hidden with two placeholder items that its first DataSource assignment replaces. The
        /// time boxes use mask "00:00" with defaults 0000 and 2359, shown as 00:00 and 23:59. The
        /// CSV, text and PDF menu items, the Reports button and btnOk are created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle gvshowbackcellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle gvshowCell = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmShowReport));
            this.gvshow = new DataGridView();
            this.dtTo = new DateTimePicker();
            this.label3 = new Label();
            this.dtFrom = new DateTimePicker();
            this.label2 = new Label();
            this.btnOk = new Button();
            this.btsearh = new Button();
            this.cbbStudent = new ComboBox();
            this.lbStudent = new Label();
            this.cbbLevel = new ComboBox();
            this.lbLevel = new Label();
            this.groupBox1 = new GroupBox();
            this.bt_preview = new Button();
            this.ToolStrip1 = new ToolStrip();
            this.ToolExport = new ToolStripDropDownButton();
            this.ToolExcel = new ToolStripMenuItem();
            this.ToolStripMenuItem8 = new ToolStripMenuItem();
            this.ToolStripMenuItem9 = new ToolStripMenuItem();
            this.ExportToPDFFileToolStripMenuItem = new ToolStripMenuItem();
            this.ToolStripDropDownButton1 = new ToolStripDropDownButton();
            this.ToolStripMenuItem10 = new ToolStripMenuItem();
            this.SumReportAllToolStripMenuItem = new ToolStripMenuItem();
            this.ToolStripMenuItem11 = new ToolStripMenuItem();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.time02 = new MaskedTextBox();
            this.time01 = new MaskedTextBox();
            ((ISupportInitialize)this.gvshow).BeginInit();
            this.groupBox1.SuspendLayout();
            this.ToolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            base.SuspendLayout();
            this.gvshow.AllowUserToAddRows = false;
            this.gvshow.AllowUserToDeleteRows = false;
            gvshowbackcellStyle.BackColor = Color.FromArgb(210, 236, 247);
            gvshowbackcellStyle.ForeColor = Color.Black;
            this.gvshow.AlternatingRowsDefaultCellStyle = gvshowbackcellStyle;
            this.gvshow.BackgroundColor = Color.FromArgb(192, 255, 255);
            this.gvshow.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvshow.Dock = DockStyle.Fill;
            this.gvshow.Location = new Point(0, 0);
            this.gvshow.Name = "gvshow";
            this.gvshow.ReadOnly = true;

            this.gvshow.RowHeadersWidth = 25;
            gvshowCell.SelectionBackColor = Color.FromArgb(255, 255, 215);
            gvshowCell.SelectionForeColor = Color.Black;
            this.gvshow.RowsDefaultCellStyle = gvshowCell;
            this.gvshow.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvshow.Size = new Size(0x6bb, 0x3a7);
            this.gvshow.TabIndex = 5;
            this.gvshow.TabStop = false;
            this.gvshow.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gvshow_CellFormatting);
            this.dtTo.CustomFormat = "dd-MM-yyyy";
            this.dtTo.Format = DateTimePickerFormat.Short;
            this.dtTo.Location = new Point(0x91, 0x2d);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new Size(0x71, 20);
            this.dtTo.TabIndex = 9;
            this.label3.AccessibleDescription = "ถึงวันที :";
            this.label3.AccessibleName = "To Date :";
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(9, 0x2d);
            this.label3.Name = "label3";
            this.label3.Size = new Size(130, 0x15);
            this.label3.TabIndex = 8;
            this.label3.Text = "ถึงวันที :";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            this.dtFrom.CustomFormat = "dd-MM-yyyy";
            this.dtFrom.Format = DateTimePickerFormat.Short;
            this.dtFrom.Location = new Point(0x91, 20);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new Size(0x71, 20);
            this.dtFrom.TabIndex = 7;
            this.label2.AccessibleDescription = "จากวันที :";
            this.label2.AccessibleName = "From Date :";
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(9, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(130, 0x15);
            this.label2.TabIndex = 6;
            this.label2.Text = "จากวันที :";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.btnOk.AccessibleDescription = "ตกลง";
            this.btnOk.AccessibleName = "OK";
            this.btnOk.Cursor = Cursors.Hand;
            this.btnOk.Location = new Point(0, 0x13);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0x45, 0x1b);
            this.btnOk.TabIndex = 10;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "ตกลง";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Visible = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btsearh.Anchor = AnchorStyles.Top;
            this.btsearh.Image = (Image)resources.GetObject("btsearh.Image");
            this.btsearh.ImageAlign = ContentAlignment.MiddleLeft;
            this.btsearh.Location = new Point(0x2ec, 20);
            this.btsearh.Name = "btsearh";
            this.btsearh.Size = new Size(0x69, 0x2d);
            this.btsearh.TabIndex = 120;
            this.btsearh.Text = "Search";
            this.btsearh.UseVisualStyleBackColor = true;
            this.btsearh.Click += new EventHandler(this.btsearh_Click);
            this.cbbStudent.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbbStudent.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbbStudent.FormattingEnabled = true;
            this.cbbStudent.Items.AddRange(new object[] { "ระบุแผนก", "ระบุบุคคล" });
            this.cbbStudent.Location = new Point(0x1cb, 0x2c);
            this.cbbStudent.Name = "cbbStudent";
            this.cbbStudent.Size = new Size(0xfd, 0x15);
            this.cbbStudent.TabIndex = 0x7c;
            this.cbbStudent.Visible = false;
            this.cbbStudent.SelectionChangeCommitted += new EventHandler(this.cbbStudent_SelectionChangeCommitted);
            this.lbStudent.AccessibleDescription = "พนักงาน :";
            this.lbStudent.AccessibleName = "Employee :";
            this.lbStudent.BackColor = Color.Transparent;
            this.lbStudent.Location = new Point(0x176, 0x2b);
            this.lbStudent.Name = "lbStudent";
            this.lbStudent.Size = new Size(0x51, 0x15);
            this.lbStudent.TabIndex = 0x7b;
            this.lbStudent.Text = "พนักงาน :";
            this.lbStudent.TextAlign = ContentAlignment.MiddleRight;
            this.lbStudent.Visible = false;
            this.cbbLevel.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbbLevel.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbbLevel.FormattingEnabled = true;
            this.cbbLevel.Location = new Point(0x1cb, 0x13);
            this.cbbLevel.Name = "cbbLevel";
            this.cbbLevel.Size = new Size(0xfd, 0x15);
            this.cbbLevel.TabIndex = 0x7a;
            this.cbbLevel.SelectionChangeCommitted += new EventHandler(this.cbbLevel_SelectionChangeCommitted);
            this.lbLevel.AccessibleDescription = "เลือกแผนก :";
            this.lbLevel.AccessibleName = "Department :";
            this.lbLevel.BackColor = Color.Transparent;
            this.lbLevel.Location = new Point(0x176, 0x11);
            this.lbLevel.Name = "lbLevel";
            this.lbLevel.Size = new Size(0x51, 0x15);
            this.lbLevel.TabIndex = 0x79;
            this.lbLevel.Text = "เลือกแผนก :";
            this.lbLevel.TextAlign = ContentAlignment.MiddleRight;
            this.groupBox1.Controls.Add(this.time02);
            this.groupBox1.Controls.Add(this.time01);
            this.groupBox1.Controls.Add(this.bt_preview);
            this.groupBox1.Controls.Add(this.btnOk);
            this.groupBox1.Controls.Add(this.ToolStrip1);
            this.groupBox1.Controls.Add(this.btsearh);
            this.groupBox1.Controls.Add(this.cbbStudent);
            this.groupBox1.Controls.Add(this.cbbLevel);
            this.groupBox1.Controls.Add(this.lbStudent);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtFrom);
            this.groupBox1.Controls.Add(this.lbLevel);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dtTo);
            this.groupBox1.Dock = DockStyle.Left;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x47d, 0x57);
            this.groupBox1.TabIndex = 0x7d;
            this.groupBox1.TabStop = false;
            this.bt_preview.Anchor = AnchorStyles.Top;

            this.bt_preview.ImageAlign = ContentAlignment.MiddleLeft;
            this.bt_preview.Location = new System.Drawing.Point(996, 17);
            this.bt_preview.Name = "bt_preview";
            this.bt_preview.Size = new System.Drawing.Size(105, 45);
            this.bt_preview.TabIndex = 126;
            this.bt_preview.Text = "Print Preview";
            this.bt_preview.UseVisualStyleBackColor = true;
            this.bt_preview.Click += new System.EventHandler(this.bt_preview_Click);

            //
            // ToolStrip1
            // 
            this.ToolStrip1.Anchor = AnchorStyles.Top;
            this.ToolStrip1.AutoSize = false;
            this.ToolStrip1.BackColor = Color.Transparent;
            this.ToolStrip1.Dock = DockStyle.None;
            this.ToolStrip1.Items.AddRange(new ToolStripItem[] { this.ToolExport, this.ToolStripDropDownButton1});
            this.ToolStrip1.Location = new Point(0x36d, 20);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.RenderMode = ToolStripRenderMode.System;
            this.ToolStrip1.Size = new Size(0x53, 0x2b);
            this.ToolStrip1.TabIndex = 0x7d;
            this.ToolStrip1.Text = "ToolStrip1";
            this.ToolExport.DropDownItems.AddRange(new ToolStripItem[] { this.ToolExcel, this.ToolStripMenuItem8, this.ToolStripMenuItem9, this.ExportToPDFFileToolStripMenuItem });
            this.ToolExport.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ToolExport.Image = (Image)resources.GetObject("ToolExport.Image");
            this.ToolExport.ImageScaling = ToolStripItemImageScaling.None;
            this.ToolExport.ImageTransparentColor = Color.Magenta;
            this.ToolExport.Name = "ToolExport";
            this.ToolExport.Size = new Size(0x34, 40);
            this.ToolExport.Text = "Export";
            this.ToolExport.TextImageRelation = TextImageRelation.ImageAboveText;
            this.ToolExcel.Name = "ToolExcel";
            this.ToolExcel.Size = new Size(0xa4, 0x16);
            this.ToolExcel.Text = "Export to Excel file";
            this.ToolExcel.Click += new EventHandler(this.ToolStripMenuItem7_Click_1);
            this.ToolStripMenuItem8.Name = "ToolStripMenuItem8";
            this.ToolStripMenuItem8.Size = new Size(0xa4, 0x16);
            this.ToolStripMenuItem8.Text = "Export to CSV file";
            this.ToolStripMenuItem8.Visible = false;
            this.ToolStripMenuItem9.Name = "ToolStripMenuItem9";
            this.ToolStripMenuItem9.Size = new Size(0xa4, 0x16);
            this.ToolStripMenuItem9.Text = "Export to Text file";
            this.ToolStripMenuItem9.Visible = false;
            this.ExportToPDFFileToolStripMenuItem.Name = "ExportToPDFFileToolStripMenuItem";
            this.ExportToPDFFileToolStripMenuItem.Size = new Size(0xa4, 0x16);
            this.ExportToPDFFileToolStripMenuItem.Text = "Export to PDF file";
            this.ExportToPDFFileToolStripMenuItem.Visible = false;
            this.ExportToPDFFileToolStripMenuItem.Click += new EventHandler(this.ExportToPDFFileToolStripMenuItem_Click_1);
            this.ToolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] { this.ToolStripMenuItem10, this.SumReportAllToolStripMenuItem, this.ToolStripMenuItem11 });
            this.ToolStripDropDownButton1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ToolStripDropDownButton1.Image = (Image)resources.GetObject("ToolStripDropDownButton1.Image");
            this.ToolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            this.ToolStripDropDownButton1.Name = "ToolStripDropDownButton1";
            this.ToolStripDropDownButton1.Size = new Size(0x3a, 0x21);
            this.ToolStripDropDownButton1.Text = "Reports";
            this.ToolStripDropDownButton1.TextImageRelation = TextImageRelation.ImageAboveText;
            this.ToolStripDropDownButton1.Visible = false;
            this.ToolStripMenuItem10.Name = "ToolStripMenuItem10";
            this.ToolStripMenuItem10.Size = new Size(0xb0, 0x16);
            this.ToolStripMenuItem10.Text = "Sum Reports";
            this.SumReportAllToolStripMenuItem.Name = "SumReportAllToolStripMenuItem";
            this.SumReportAllToolStripMenuItem.Size = new Size(0xb0, 0x16);
            this.SumReportAllToolStripMenuItem.Text = "Sum Report All";
            this.ToolStripMenuItem11.Name = "ToolStripMenuItem11";
            this.ToolStripMenuItem11.Size = new Size(0xb0, 0x16);
            this.ToolStripMenuItem11.Text = "ToolStripMenuItem11";
            this.ToolStripMenuItem11.Visible = false;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x6bb, 0x57);
            this.panel1.TabIndex = 0x7e;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x6bb, 0x57);
            this.panel2.TabIndex = 0x7f;
            this.panel3.Controls.Add(this.gvshow);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 0x57);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x6bb, 0x3a7);
            this.panel3.TabIndex = 0x80;

            this.time02.Location = new Point(278, 45);
            this.time02.Mask = "00:00";
            this.time02.Name = "time02";
            this.time02.Size = new System.Drawing.Size(65, 20);
            this.time02.TabIndex = 128;
            this.time02.Text = "2359";
            this.time02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.time02.ValidatingType = typeof(System.DateTime);

            this.time01.Location = new Point(278, 20);
            this.time01.Mask = "00:00";
            this.time01.Name = "time01";
            this.time01.Size = new System.Drawing.Size(65, 20);
            this.time01.TabIndex = 127;
            this.time01.Text = "0000";
            this.time01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.time01.ValidatingType = typeof(System.DateTime);

            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x6bb, 0x3fe);
            this.ControlBox = false;
            base.Controls.Add(this.panel3);
            base.Controls.Add(this.panel2);
            base.Name = "FrmShowReport";
            this.Text = "FrmShowReport";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.FrmShowReport_Load);
            ((ISupportInitialize)this.gvshow).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
