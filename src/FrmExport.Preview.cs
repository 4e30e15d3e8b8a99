/*
 * Builds one of several T-SQL attendance scripts from the form's date, time and option controls,
 * hands it to ut.getTable, and lays out the returned columns in gv for preview. The branch follows
 * ut.repScanTimeType. Types 0 and 5 share a #temp table of every student on every day with their
 * scan times: 0 pivots those times into numbered columns and 5 lists one row per scan. Type 4
 * lists the first and last scan per day as I/O rows. Types 1, 2 and 3 give a per-day first/last
 * scan summary with late and early-leave times, and 2 and 3 add a filter taken from
 * ut.repLevelCode. The header code looks columns up by the aliases chosen in the SQL (rep01,
 * rep15, machineno and so on), so renaming an alias means changing both places.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using RestSharp;
using RestSharp.Authenticators;
using System.Globalization;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TorveLix
{
    public partial class FrmExport : Form
    {
        /// <summary>
        /// Click handler that does the whole run in one pass. It stores the chosen range on ut and
        /// assembles the script in sql for the active report type. It then passes the script to
        /// ut.getTable with 3000, false and false, labels and orders gv's columns, and sets
        /// btnExport from whether rows came back. sql is not declared here, so it is a member of
        /// the form. When ut.repScanTimeType is none of 0 to 5, sql is not reassigned here and
        /// keeps its earlier value.
        /// </summary>
        private void bt_showdata_Click(object sender, EventArgs e)
        {
            // The wait cursor stays up while the script is built and run, and is reset to the
            // default at the end of the handler.
            Cursor.Current = Cursors.WaitCursor;

            // The invariant culture fixes the Gregorian calendar and ASCII digits. Under a Thai
            // culture the default calendar is the Buddhist one, and the year would come out 543
            // higher, which the declare lines below would read as a different date.
            ut.dateFrom = dtFrom.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            ut.dateTo = dtTo.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            // time01 and time02 are expected to hold hh:mm. Appending :00 gives a full
            // date-and-time text: for example, 08:30 becomes the From date followed by 08:30:00.
            // Only the time part is kept once the script assigns this text to the time variables
            // @t1 and @t2.
            ut.timeFrom = ut.dateFrom + " " + time01.Text + ":00";
            ut.timeTo = ut.dateTo + " " + time02.Text + ":00";

            String sourceDirectory = txtFolder.Text;
            int setsec = 0;
            // setsec is the char length applied to Convert(..., 108), which yields hh:mi:ss. A
            // length of 8 keeps the seconds (08:05:42) and 5 cuts them off (08:05). It is spliced
            // into every branch's SQL as a bare number.
            if (cbShowSecond.Checked)
            {
                setsec = 8;
            }
            else
            {
                setsec = 5;
            };

            // ut.repLevelCode is refreshed only while cbbLevel is shown. When cbbLevel is hidden,
            // the previous value stays in ut and is still read by report types 2 and 3 below.
            if (cbbLevel.Visible)
            {
                ut.repLevelCode = cbbLevel.SelectedValue.ToString();
            };

            // Types 0 and 5 share the first statement, which fills #temp; each then appends its
            // own final SELECT against #temp before the common drop.
            if (ut.repScanTimeType == 0 || ut.repScanTimeType == 5)
            {
                sql = "";
                sql = " DECLARE @cols AS NVARCHAR(MAX),  @query  AS NVARCHAR(MAX);" + Environment.NewLine;
                // @d1 and @d2 are typed date variables, so the yyyy-MM-dd text is converted once
                // here and every later comparison in the batch works on dates.
                sql = sql + " declare @d1 date = '" + ut.dateFrom + "';" + Environment.NewLine;
                sql = sql + " declare @d2 date = '" + ut.dateTo + "';" + Environment.NewLine;
                // Single quotes are doubled so a quote typed into time01 or time02 stays inside
                // the literal. Text that is not a valid time makes this declare fail, and the
                // batch fails with it.
                sql = sql + " declare @t1 time = '" + ut.timeFrom.Replace("'", "''") + "';" + Environment.NewLine;
                sql = sql + " declare @t2 time = '" + ut.timeTo.Replace("'", "''") + "';" + Environment.NewLine;
                // Both flags are fixed at '0' inside the script, so every CASE on @satwork or
                // @sunwork below takes its '0' arm.
                sql = sql + " declare @satwork varchar(1) = '0';declare @sunwork varchar(1) = '0';" + Environment.NewLine;
                // Recursive CTE yielding one row per calendar day from @d1 through @d2 inclusive;
                // a three-day range gives three rows. The anchor row has no filter, so when @d1 is
                // after @d2 exactly one row, @d1, comes back. A CTE is visible only to the
                // statement that follows it, here the SELECT ... INTO.
                sql = sql + " WITH theDates AS " + Environment.NewLine;
                sql = sql + "  (SELECT @d1 as theDate" + Environment.NewLine;
                sql = sql + "   UNION ALL" + Environment.NewLine;
                sql = sql + "   SELECT DATEADD(day, 1, theDate) " + Environment.NewLine;
                sql = sql + "   FROM theDates " + Environment.NewLine;
                sql = sql + "   WHERE DATEADD(day, 1, theDate) <= @d2" + Environment.NewLine;
                sql = sql + "  )" + Environment.NewLine;
                // SELECT * INTO creates #temp with whatever columns the derived table x returns.
                // The type 0 and type 5 queries later read the aliases chosen here: enrollnumber,
                // studentname, CardDateTime, tdate, detail1, RN, levelcode, studentcode, active,
                // machineno and rep02.
                sql = sql + " SELECT *  INTO #temp" + Environment.NewLine;
                sql = sql + " FROM (" + Environment.NewLine;
                // Person and date come from tempall, the every-student-every-day grid, so a day
                // without scans still yields a row, with CardDateTime NULL.
                sql = sql + " select convert(varchar,tempall.enrollnumber) as enrollnumber,tempall.studentname,a1.CardDateTime,tempall.theDate as tdate," + Environment.NewLine;
                // detail1 is the remark. DATEPART(DW) follows the session's DATEFIRST; with the
                // us_english default of 7, day 7 is Saturday and day 1 is Sunday. On those days
                // the row gets the Thai day label when there is no scan, and an empty string when
                // there is one.
                sql = sql + " case  @satwork when '0'  then " + Environment.NewLine;
                sql = sql + " case DATEPART(DW,theDate) when 7 then " + Environment.NewLine;
                sql = sql + " case  when CardDateTime IS NULL  then N'เสาร์' " + Environment.NewLine;
                sql = sql + "       when (CardDateTime IS not null) then '' end " + Environment.NewLine;
                sql = sql + " else";
                sql = sql + " case @sunwork when '0' then  " + Environment.NewLine;
                sql = sql + " case DATEPART(DW,theDate) when 1 then " + Environment.NewLine;
                sql = sql + " case  when CardDateTime IS NULL  then N'อาทิตย์' " + Environment.NewLine;
                sql = sql + "       when (CardDateTime IS not null) then ''  end" + Environment.NewLine;
                sql = sql + " else " + Environment.NewLine;
                // On other days the first true WHEN wins. No scan, no TranLeave reason and no
                // Holiday row gives the absence label. A leave reason with no holiday gives that
                // reason. Any Holiday row on the date gives its holreason. A day with a scan and
                // neither leave nor holiday matches no arm, so detail1 is NULL.
                sql = sql + " case  when CardDateTime IS NULL  and trl.reason is null  and (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate) = 0 then N'ขาดงาน' " + Environment.NewLine;
                sql = sql + "       when  trl.reason is not null and (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate) = 0 then trl.reason  " + Environment.NewLine;
                sql = sql + "       when  (select count(holreason)  from Holiday where cast(holdate as date) = tempall.theDate) > 0  then  (select holreason  from Holiday where Cast(holdate As Date)  = tempall.theDate )  end" + Environment.NewLine;
                sql = sql + " end end end end as detail1" + Environment.NewLine;
                // Rows without a scan have no a1 match and so no RN. Giving them 1 places their
                // remark in the first numbered column for type 0. Row_Number returns bigint, so
                // the CASE result is bigint and the '1' literal becomes the number 1.
                sql = sql + ",case when a1.RN is null then '1' else a1.RN end as RN" + Environment.NewLine;
                sql = sql + ",tempall.levelcode,tempall.studentcode,tempall.active" + Environment.NewLine;
                sql = sql + ",a1.machineno" + Environment.NewLine;
                // rep02 joins enrollnumber and studentcode with a slash, using an empty code when
                // studentcode is NULL; for example, 105 with a NULL code gives 105/.
                sql = sql + " ,convert(nvarchar, tempall.enrollnumber) + '/'+isnull(tempall.studentcode,'') as rep02" + Environment.NewLine;
                sql = sql + " from " + Environment.NewLine;
                sql = sql + "(" + Environment.NewLine;
                // Row_Number restarts for each enrollnumber, date and machineno and counts scans
                // in time order. A person's first scan on each machine that day is 1, so someone
                // who scanned at two machines has two scans numbered 1.
                sql = sql + "  select st.enrollnumber,st.studentname,tb1.CardDateTime, Cast(tb1.tdate As Date)AS tdate " + Environment.NewLine;
                sql = sql + "         ,Row_Number() over(Partition By st.enrollnumber,Cast(tb1.tdate As Date),tb1.machineno Order By st.enrollnumber,CardDateTime) AS RN " + Environment.NewLine;
                sql = sql + "         ,st.levelcode ,tb1.machineno" + Environment.NewLine;
                sql = sql + "  from Student st" + Environment.NewLine;
                sql = sql + "  left join" + Environment.NewLine;
                sql = sql + "  (" + Environment.NewLine;
                sql = sql + "      SELECT tc.enrollnumber," + Environment.NewLine;
                sql = sql + "             st.studentname," + Environment.NewLine;
                sql = sql + "             st.levelcode," + Environment.NewLine;
                // Style 8 renders the scan as hh:mi:ss text, so CardDateTime is a string. Ordering
                // by it still follows time order because every part is zero-padded to a fixed
                // width.
                sql = sql + "             convert(varchar(8),cast(tc.datetimescan as datetime),8) as CardDateTime," + Environment.NewLine;
                sql = sql + "             Cast(datetimescan As Date)AS tdate" + Environment.NewLine;
                sql = sql + "             ,tc.machineno " + Environment.NewLine;
                sql = sql + "      FROM Transcantime tc" + Environment.NewLine;
                sql = sql + "      left join Student st " + Environment.NewLine;
                sql = sql + "      on tc.enrollnumber = st.enrollnumber" + Environment.NewLine;
                sql = sql + "      where tc.enrollnumber is not null " + Environment.NewLine;
                // The date range and the time-of-day window both apply to each scan on its own.
                // When @t1 is later than @t2 the BETWEEN is never true, and no scans are kept.
                sql = sql + "      and  convert(date,datetimescan) between @d1 and @d2 " + Environment.NewLine;
                sql = sql + "      and convert(time,datetimescan) between @t1 and @t2 " + Environment.NewLine;
                // Grouping on the full datetimescan merges identical rows for the same person,
                // instant and machine, so a punch repeated at the same second is numbered once.
                sql = sql + "      group by tc.enrollnumber,st.studentname,st.levelcode, tc.datetimescan  ,tc.machineno " + Environment.NewLine;
                sql = sql + "  ) tb1 on st.enrollnumber = tb1.enrollnumber" + Environment.NewLine;
                sql = sql + "   group by st.enrollnumber,st.studentname,tb1.CardDateTime,tb1.tdate,st.levelcode ,tb1.machineno" + Environment.NewLine;
                sql = sql + "  ) a1" + Environment.NewLine;
                sql = sql + "    right join" + Environment.NewLine;
                sql = sql + "  (" + Environment.NewLine;
                // tempall pairs every Student row with every date in theDates through a comma join
                // with no condition; 40 students over 31 days give 1,240 rows. The RIGHT JOIN
                // keeps all of them and attaches a1 scans where date and enrollnumber match.
                sql = sql + "  select  theDate, studentname, enrollnumber,levelcode,studentcode,active" + Environment.NewLine;
                sql = sql + "  from theDates AS temp1,Student" + Environment.NewLine;
                sql = sql + "  ) as tempall on a1.tdate =tempall.theDate and a1.enrollnumber = tempall.enrollnumber " + Environment.NewLine;
                // Leave is matched on studentcode and date, so a student whose studentcode is NULL
                // never matches a leave row.
                sql = sql + "    left join TranLeave trl " + Environment.NewLine;
                sql = sql + "   on tempall.studentcode = trl.studentcode and tempall.theDate = trl.leavedate" + Environment.NewLine;
                sql = sql + "  )AS x" + Environment.NewLine;
                // Without this hint, the default recursion limit of 100 would stop theDates with
                // an error past 101 days; 0 removes the limit. The hint belongs to the SELECT ...
                // INTO statement that uses the CTE.
                sql = sql + " option(maxrecursion 0)" + Environment.NewLine;

                // Type 5 lists every #temp row, that is one per scan plus one per day without
                // scans, numbered by enrollnumber and ordered by person and date.
                if (ut.repScanTimeType == 5)
                {
                    sql = sql + " select  ROW_NUMBER() OVER(ORDER BY tt.enrollnumber ASC) AS rep01  " + Environment.NewLine;
                    sql = sql + ",tt.enrollnumber" + Environment.NewLine;
                    sql = sql + ",tt.studentcode" + Environment.NewLine;
                    sql = sql + ",tt.studentname as rep02" + Environment.NewLine;
                    sql = sql + ",tt.tdate as rep04" + Environment.NewLine;
                    // CardDateTime is hh:mi:ss text; it is converted to datetime and back through
                    // style 108, and char(setsec) keeps either hh:mm:ss or hh:mm. A NULL
                    // CardDateTime gives a NULL rep05.
                    sql = sql + ",(Convert(char(" + setsec + "),convert(datetime,tt.CardDateTime), 108)) rep05" + Environment.NewLine;
                    sql = sql + ",tt.RN" + Environment.NewLine;
                    sql = sql + ",tt.machineno" + Environment.NewLine;
                    sql = sql + ",tt.detail1" + Environment.NewLine;
                    sql = sql + "from #temp tt" + Environment.NewLine;
                    sql = sql + " order by tt.enrollnumber ,tt.tdate" + Environment.NewLine;
                }


                // Type 0 turns each person, day and machine into one row, with the scan times
                // spread across columns named 1, 2, 3 and so on. The SQL is dynamic because the
                // number of those columns depends on the largest RN in #temp.
                if(ut.repScanTimeType == 0)
                {
                    // @cols comes from the distinct RN values. FOR XML PATH('') concatenates
                    // ,[1],[2],[3], .value() turns the XML back into plain text, and
                    // STUFF(...,1,1,'') removes the leading comma, leaving [1],[2],[3]. QUOTENAME
                    // supplies the brackets that column names made of digits need.
                    sql += " SET @cols = STUFF((SELECT  ',' + QUOTENAME(convert(nvarchar(max),RN)) ";
                    sql += " FROM #temp  group by RN  ORDER BY RN ";
                    sql += "             FOR XML PATH(''), TYPE";
                    sql += "             ).value('.', 'NVARCHAR(MAX)') ";
                    sql += "             ,1,1,'')";
                    // Everything from the opening quote here to the quote after rep04 near the end
                    // is one T-SQL string literal, joined around @cols, so any single quote added
                    // inside it must be written twice. rep12 carries the remark and rep15 the raw
                    // date.
                    sql = sql + " set @query  = ' select ROW_NUMBER() OVER(ORDER BY enrollnumber ASC) AS rep01,rep02,rep03,rep04, ' + @cols +  ' ,rep12 ,rep15,enrollnumber,studentcode ,machineno " + Environment.NewLine;
                    sql = sql + "  from " + Environment.NewLine;
                    sql = sql + "  ( " + Environment.NewLine;
                    sql = sql + "     select " + Environment.NewLine;
                    sql = sql + "             enrollnumber" + Environment.NewLine;
                    sql = sql + "            ,studentname as rep03  " + Environment.NewLine;
                    // setsec is inserted into the literal before the script is sent, so the
                    // pivoted times arrive as hh:mm:ss or hh:mm text.
                    sql = sql + "            ,(Convert(char(" + setsec + "),convert(datetime,CardDateTime), 108)) as CardDateTime" + Environment.NewLine;
                    // Style 105 gives dd-mm-yyyy text for display, while rep15 keeps the date
                    // value itself.
                    sql = sql + "            ,convert(varchar, convert(date, tDate), 105) as rep04  " + Environment.NewLine;
                    sql = sql + "            ,tDate as rep15 " + Environment.NewLine;
                    sql = sql + "            ,convert(nvarchar(max),RN) as RN" + Environment.NewLine;
                    sql = sql + "            ,levelcode" + Environment.NewLine;
                    sql = sql + "            ,detail1 as rep12  " + Environment.NewLine;
                    sql = sql + "            ,studentcode " + Environment.NewLine;
                    sql = sql + "            ,rep02" + Environment.NewLine;
                   sql = sql + "            ,machineno" + Environment.NewLine;
                    sql = sql + "     from #temp " + Environment.NewLine;
                    // Only active students reach the pivot; rows for inactive students stay in
                    // #temp but are not returned.
                    sql = sql + "     where ( enrollnumber is not null)  and  ( active = 1 )" + Environment.NewLine;
                    sql = sql + "  ) x" + Environment.NewLine;
                    // PIVOT groups by every column of x except CardDateTime and RN. One output row
                    // is therefore one person, day, machine and remark, and each numbered column
                    // holds the time whose RN matches it, or NULL. For example, scans at 08:01 and
                    // 17:05 on one machine, with setsec 5, give column 1 = 08:01 and column 2 =
                    // 17:05.
                    sql = sql + "  pivot" + Environment.NewLine;
                    sql = sql + "  (" + Environment.NewLine;
                    sql = sql + "     max(CardDateTime)" + Environment.NewLine;
                    sql = sql + "     for RN in (' + @cols + ')" + Environment.NewLine;
                    sql = sql + "  ) p  order by enrollnumber,rep04'" + Environment.NewLine;
                    // EXECUTE runs @query as a nested batch in the same session, so #temp is still
                    // visible to it.
                    sql = sql + " execute(@query)" + Environment.NewLine;
                }
                // #temp is dropped once the report's SELECT has run, so the name is free when the
                // next run creates it again in the same session.
                sql += " drop table #temp;";

                if (!cbRawData.Checked)
                {
                }
                else
                {
                    sql += "convert(nvarchar(10), convert(datetime, a.datetimescan), 103) as rep04,substring(isnull(a.datetimescan, 'xxxxxxxxxxxxxxxxxx'), 12, 5) as rep05,";
                    sql += "space(5) as rep06,space(5) as rep07,";
                    sql += "space(5) as rep08,space(5) as rep09,";
                    sql += "space(5) as rep10,space(5) as rep11,";
                    sql += "space(5) as rep12,space(5) as rep13,";
                    sql += "space(5) as rep14,";
                    sql += "convert(varchar(50), convert(datetime, a.datetimescan), 111) as rep15,";
                    sql += "b.enrollnumber,isnull(b.studentcode,'') as studentcode";
                    sql += ",convert(nvarchar(15),a.machineno) as machine";
                    sql += " from transcantime a";
                    sql += " left outer join student b on a.enrollnumber = b.enrollnumber";
                    sql += " where substring(a.datetimescan,1,10) between replace(convert(nvarchar,@d1,111),'/' ,'-') and replace(convert(nvarchar,@d2,111),'/' ,'-') ";


                }

                if (cbRawData.Checked)
                {
                    sql += ") a;";
                    sql += "while @cd <= @d2";
                    sql += " begin";
                    sql += " insert into @tmptbl";
                    sql += " select '0' as rep01, convert(nvarchar, a.enrollnumber) + '/'+isnull(a.studentcode,'') as rep02,a.studentname as rep03,";
                    sql += "convert(nvarchar,  @cd, 103) as rep04,";
                    sql += "'' as rep05,";
                    sql += "'' as rep06,'' as rep07,'' as rep08,'' as rep09,'' as rep10,'' as rep11,";
                    sql += " case  @satwork ";
                    sql += " when '0'  then case DATEPART(DW,@cd) when 7 then N'เสาร์' else case @sunwork when '0' then case DATEPART(DW,@cd) when 1 then N'อาทิตย์' else isnull((select holreason from Holiday where holdate=@cd),(isnull((select leavecode from tranleave where studentcode=a.studentcode and leavedate = replace(convert(nvarchar,@cd,111),'/' ,'-')) ,N'ขาดงาน'))) end else N'ขาดงาน' end end";
                    sql += " when '1' then case DATEPART(DW,@cd) when 7 then N'ขาดงาน' else case @sunwork when '1' then case DATEPART(DW,@cd) when 1 then N'ขาดงาน' else isnull((select holreason from Holiday where holdate=@cd),(isnull((select leavecode from tranleave where studentcode=a.studentcode and leavedate = replace(convert(nvarchar,@cd,111),'/' ,'-')) ,N'ขาดงาน'))) end else N'อาทิตย์' end end";
                    sql += " end";
                    sql += " as rep12,";
                    sql += "'' as rep13,'' as rep14,";
                    sql += "convert(nvarchar,  @cd, 111) as rep15,a.enrollnumber,isnull(a.studentcode,'') as studentcode";
                    sql += ",'0' as machine";
                    sql += " from student a";
                    sql += " where convert(nvarchar, a.enrollnumber) + '/' + isnull(a.studentcode,'')+convert(nvarchar,  @cd, 111)";
                    sql += " not in (select rep02+rep15 from @tmptbl where (rep02+rep15) = (convert(nvarchar, a.enrollnumber) + '/' + isnull(a.studentcode,'')+convert(nvarchar,  @cd, 111))) and a.active=1 ;";
                    sql += " set @cd = DATEADD(day, 1, @cd)";
                    sql += " end;";
                    sql += "select convert(varchar(50),row_number() over(order by enrollnumber,rep15)) as rep01,* from @tmptbl";
                    sql += " where rep02 is not null";
                    sql += " order by enrollnumber,rep15";
                }
                else
                {
                }
            }
            else if(ut.repScanTimeType == 4)
            {
            // Type 4 returns one row per person and day for the earliest scan, tagged I, and
            // another for the latest scan, tagged O. Days without scans are filled in as rows with
            // empty scan columns.
            sql = "";
            sql += "  DECLARE @cols AS NVARCHAR(MAX), @query  AS NVARCHAR(MAX);"+Environment.NewLine;
             sql += "  declare @d1 date = '" + ut.dateFrom + "';"+ Environment.NewLine;
            sql += "  declare @d2 date = '" + ut.dateTo + "';"+ Environment.NewLine;
            sql += " declare @t1 time = '" + ut.timeFrom.Replace("'", "''") + "';" + Environment.NewLine;
            sql += " declare @t2 time = '" + ut.timeTo.Replace("'", "''") + "';" + Environment.NewLine;
            sql += "  declare @satwork varchar(1) = '0'; declare @sunwork varchar(1) = '0';" + Environment.NewLine;
            // The same day series as in the other branches; here only the tempall grid at the end
            // uses it.
            sql += "   WITH theDates AS" + Environment.NewLine;
            sql += "   (SELECT @d1 as theDate" + Environment.NewLine;
            sql += "    UNION ALL   SELECT DATEADD(day, 1, theDate)" + Environment.NewLine;
            sql += "   FROM theDates" + Environment.NewLine;
            sql += "   WHERE DATEADD(day, 1, theDate) <= @d2)" + Environment.NewLine;
            // rep01, enrollnumber, studentcode, rep03 and rep04 come from tempall; rep05,
            // machineno, inout and branchname come from the scan side a. Inside a, the person
            // column is named en1 so that enrollnumber is not ambiguous.
            sql += "  select rep01,enrollnumber,studentcode,rep03,rep04,rep05,machineno,inout,a.branchname  from" + Environment.NewLine;
            sql += "  (" + Environment.NewLine;
            sql += "  select" + Environment.NewLine;
            sql += " a.enrollnumber as en1" + Environment.NewLine;
            sql += ",convert(date, a.mindate) as mindate" + Environment.NewLine;
            sql += ",(Convert(char(" + setsec + "),convert(datetime,datetimescan), 108)) as rep05" + Environment.NewLine;
            sql += " ,tt.machineno" + Environment.NewLine;
            sql += ",a.inout" + Environment.NewLine;
            sql += ",br.branchname " + Environment.NewLine;
            sql += "from(" + Environment.NewLine;
            // First half of the union: the earliest scan per person and day, always tagged I. Only
            // scans from active students that fall inside both the date range and the daily time
            // window count.
            sql += "    select t.enrollnumber" + Environment.NewLine;
            sql += " , min(t.datetimescan) as mindate" + Environment.NewLine;
            sql += ", 'I' as 'inout'" + Environment.NewLine;
            sql += "  from Transcantime t" + Environment.NewLine;
            sql += "  left" + Environment.NewLine;
            sql += "  join Student st on t.enrollnumber = st.enrollnumber" + Environment.NewLine;
            sql += "left" + Environment.NewLine;
            sql += "    join Shift sf on st.shiftcode = sf.shiftcode" + Environment.NewLine;
            sql += "    where t.enrollnumber is not null" + Environment.NewLine;
            sql += "     and st.active = 1" + Environment.NewLine;
            sql += "     and  CONVERT(date, t.datetimescan) between @d1 and @d2" + Environment.NewLine;
            sql += "     and convert(time,t.datetimescan) between @t1 and @t2 " + Environment.NewLine;
            sql += "    group by t.enrollnumber, convert(date, t.datetimescan), sf.flgShift, sf.bst, sf.bet" + Environment.NewLine;
            sql += " union" + Environment.NewLine;
            sql += " select t.enrollnumber" + Environment.NewLine;
            sql += "   , max(t.datetimescan)" + Environment.NewLine;
            sql += "   as maxdate" + Environment.NewLine;
            sql += ",case when min(t.datetimescan) = max(t.datetimescan)" + Environment.NewLine;
            sql += "  then 'I'" + Environment.NewLine;
            sql += " else 'O'" + Environment.NewLine;
            sql += " end as 'timeout'" + Environment.NewLine;
            sql += " from Transcantime t" + Environment.NewLine;
            sql += " left join Student st" + Environment.NewLine;
            sql += " on t.enrollnumber = st.enrollnumber" + Environment.NewLine;
            sql += " left join Shift sf" + Environment.NewLine;
            sql += "  on st.shiftcode = sf.shiftcode" + Environment.NewLine;
            sql += "where t.enrollnumber is not null" + Environment.NewLine;
            sql += " and st.active = 1" + Environment.NewLine;
            sql += " and  CONVERT(date, t.datetimescan) between   @d1 and @d2" + Environment.NewLine;
            sql += " and convert(time,t.datetimescan) between @t1 and @t2 " + Environment.NewLine;
            sql += "group by t.enrollnumber, convert(date, t.datetimescan), sf.flgShift, sf.lst, sf.let" + Environment.NewLine;
            sql += ") a left join Student st" + Environment.NewLine;
            sql += "on a.enrollnumber = st.enrollnumber" + Environment.NewLine;
            // Transcantime is joined back on the exact datetimescan to fetch the machineno of that
            // scan, because the grouped halves do not carry it.
            sql += "left join Transcantime tt" + Environment.NewLine;
            sql += "on a.enrollnumber = tt.enrollnumber and a.mindate = tt.datetimescan" + Environment.NewLine;
            sql += "left join Level lv" + Environment.NewLine;
            sql += "on st.levelcode = lv.levelcode" + Environment.NewLine;
            sql += "left join Branch br" + Environment.NewLine;
            sql += "on st.branchcode = br.branchcode" + Environment.NewLine;
            // Rows from students who are inactive or have no levelcode are dropped here. Their
            // days still appear from tempall, which has no active filter, with empty scan columns.
            sql += "where CONVERT(date, a.mindate) between @d1 and @d2" + Environment.NewLine;
            sql += " and st.active = 1" + Environment.NewLine;
            sql += " and st.levelcode is not null" + Environment.NewLine;
            sql += ") a" + Environment.NewLine;
            sql += " right join" + Environment.NewLine;
            // tempall pairs every student with every date. rep01 is numbered over that grid,
            // ordered by enrollnumber alone, before the join takes place.
            sql += " ( select  ROW_NUMBER() OVER(ORDER BY enrollnumber ASC) AS rep01,  theDate as rep04, studentname as rep03, enrollnumber ,studentcode" + Environment.NewLine;
            sql += "   from theDates AS temp1, Student st" + Environment.NewLine;
            sql += "   left join Level lv" + Environment.NewLine;
            sql += "   on st.levelcode = lv.levelcode" + Environment.NewLine;
            sql += " ) as tempall" + Environment.NewLine;
            sql += "  on tempall.rep04 = a.mindate" + Environment.NewLine;
            sql += " and tempall.enrollnumber = a.en1" + Environment.NewLine;
            sql += "order by  tempall.enrollnumber,tempall.rep04" + Environment.NewLine;
            // Removes the 100-level recursion limit so that date ranges longer than 101 days still
            // work.
            sql += "option(maxrecursion 0)" + Environment.NewLine;
            }
            else if (ut.repScanTimeType == 1 || ut.repScanTimeType == 2  ||  ut.repScanTimeType == 3) 
            {
                // Types 1, 2 and 3 produce one row per active student per day, with first and last
                // scan, late and early-leave time, and a remark. They share this SQL and differ
                // only in the filter and ORDER BY appended at the end.
                sql = "";
                sql += "  DECLARE @cols AS NVARCHAR(MAX),  @query  AS NVARCHAR(MAX);" + Environment.NewLine;
                sql += "  declare @d1 date = '" + ut.dateFrom + "'; declare @d2 date = '" + ut.dateTo + "';" + Environment.NewLine;
                sql += " declare @t1 time = '" + ut.timeFrom.Replace("'", "''") + "';" + Environment.NewLine;
                sql += " declare @t2 time = '" + ut.timeTo.Replace("'", "''") + "';" + Environment.NewLine;
                sql += "  declare @satwork varchar(1) = '0';declare @sunwork varchar(1) = '0';" + Environment.NewLine;
                sql += " WITH theDates AS  " + Environment.NewLine;
                sql += "  (SELECT @d1 as theDate  " + Environment.NewLine;
                sql += "  UNION ALL   SELECT DATEADD(day, 1, theDate) " + Environment.NewLine;
                sql += "  FROM theDates  " + Environment.NewLine;
                sql += "  WHERE DATEADD(day, 1, theDate) <= @d2 )" + Environment.NewLine;
                // rep01 numbers rows by enrollnumber only. st and et carry the shift start and
                // end. tdate keeps the raw date, while rep04 is dd/mm/yyyy text from style 103,
                // and rep15 is the level code, empty when NULL.
                sql += "  select ROW_NUMBER() OVER(ORDER BY tempall.enrollnumber ASC) AS rep01  " + Environment.NewLine;
                sql += "  ,sf.starttime as st " + Environment.NewLine;
                sql += "  ,sf.endtime as et " + Environment.NewLine;
                sql += "  ,convert(varchar(50), tempall.enrollnumber) + '/' + isnull(tempall.studentcode, '') as rep02 " + Environment.NewLine;
                sql += "  ,tempall.studentname as rep03 " + Environment.NewLine;
                sql += "  ,convert(varchar, convert(date, tempall.theDate), 103) as rep04  " + Environment.NewLine;
                sql += "  ,a1.FirstScanTime  as rep05 " + Environment.NewLine;
                sql += "  ,a1.LastScanTime  as rep06 " + Environment.NewLine;
                sql += "  ,tempall.studentcode " + Environment.NewLine;
                sql += "  ,tempall.theDate as tdate " + Environment.NewLine;
                sql += "  , isnull(tempall.levelcode,'') as rep15 " + Environment.NewLine;
                sql += "  ,a1.LateTime as rep07 " + Environment.NewLine;
                sql += "  ,a1.OutTime as rep08 " + Environment.NewLine;
                // rep09 is the remark. Day 7 and day 1 (Saturday and Sunday when DATEFIRST is 7)
                // get their Thai labels whether or not there are scans, because theDate is never
                // NULL for a tempall row. This test comes first, so when @d2 falls on one of those
                // days, the total-late text below is never added.
                sql += "  ,case  @satwork  when '0'  then  case DATEPART(DW, theDate) when 7 then  " + Environment.NewLine;
                sql += "   case  when tempall.theDate IS NULL then N''       when(tempall.theDate IS not null) then N'เสาร์'  end   else " + Environment.NewLine;
                sql += "   case @sunwork  when '0' then case   DATEPART(DW, theDate) when 1 then  case  when tempall.theDate IS NULL then N''  when(tempall.theDate IS not null) then N'อาทิตย์'  end  else " + Environment.NewLine;
                // On the last day of a multi-day range, where theDate = @d2 and @d1 != @d2, the
                // remark gains the total-late text built from b.TotalMinutes, or 0 when that is
                // NULL. For example, an absent last day with 25 late minutes over the range gives
                // the absence label followed by a total of 25 minutes.
                sql += "   case  when((a1.LastScanTime IS  NULL) and(a1.FirstScanTime is null) and trl.reason is null  and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0)   and(tempall.theDate = @d2 and @d1 != @d2)  then N'ขาดงาน.' + N'สายรวม ' + convert(varchar, case when  b.TotalMinutes is null then 0 else  b.TotalMinutes end) + ' นาที'" + Environment.NewLine;
                sql += "         when(trl.reason is not null and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate) = 0)  and(tempall.theDate = @d2 and @d1 != @d2)  then  trl.reason + '. ' + N'สายรวม ' + convert(varchar, case when  b.TotalMinutes is null then 0 else  b.TotalMinutes end) + ' นาที' " + Environment.NewLine;
                sql += "         when((a1.LastScanTime IS not NULL) and(a1.FirstScanTime is null) and trl.reason is null  and(select count(holreason) from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0)  and(tempall.theDate = @d2 and @d1 != @d2)  then N'ไม่ได้แสกนเข้า.' + '. ' + N'สายรวม ' + convert(varchar, case when  b.TotalMinutes is null then 0 else  b.TotalMinutes end) + ' นาที' " + Environment.NewLine;
                sql += "         when((a1.LastScanTime IS Null) and(a1.FirstScanTime is not null) and trl.reason is null and(select count(holreason)  from Holiday where Cast(holdate As Date) = tempall.theDate ) = 0) and(tempall.theDate = @d2 and @d1 != @d2)  then N'ไม่ได้แสกนออก.' + '. ' + N'สายรวม ' + convert(varchar, case when  b.TotalMinutes is null then 0 else  b.TotalMinutes end) + ' นาที' " + Environment.NewLine;
                sql += "         when((select count(holreason)  from Holiday where cast(holdate as date) = tempall.theDate) > 0)  and(tempall.theDate = @d2 and @d1 != @d2)  then (select holreason  from Holiday where Cast(holdate As Date) = tempall.theDate ) + '. ' + N'สายรวม ' + convert(varchar, case when  b.TotalMinutes is null then 0 else  b.TotalMinutes end) + ' นาที' " + Environment.NewLine;
                // A last day that has scans and nothing else to report still shows the total-late
                // text on its own. In a one-day range @d1 != @d2 is false, so the total is never
                // shown.
                sql += "         when tempall.theDate = @d2 and @d1 != @d2 then N'สายรวม ' + convert(varchar, case when  b.TotalMinutes is null then 0 else  b.TotalMinutes end) + ' นาที' " + Environment.NewLine;
                sql += "   else " + Environment.NewLine;
                // Other days follow the same order as type 0: the absence label when nothing was
                // scanned and there is neither leave nor holiday, then the leave reason, then the
                // Holiday reason. An ordinary day with scans and no leave or holiday gets NULL.
                sql += "   case when (a1.LastScanTime IS  NULL) and (a1.FirstScanTime is null) and trl.reason is null  and  (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate ) = 0 then N'ขาดงาน.' " + Environment.NewLine;
                sql += "        when  trl.reason is not null and (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate) = 0  then trl.reason  " + Environment.NewLine;
                sql += "        when (a1.LastScanTime IS not NULL) and (a1.FirstScanTime is null) and trl.reason is null and  (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate ) = 0 then N'ไม่ได้แสกนเข้า.'   " + Environment.NewLine;
                sql += "        when (a1.LastScanTime IS Null) and (a1.FirstScanTime is not null) and trl.reason is null and (select count(holreason)  from Holiday where Cast(holdate As Date)  = tempall.theDate ) = 0 then N'ไม่ได้แสกนออก.' " + Environment.NewLine;
                sql += "        when  (select count(holreason)  from Holiday where cast(holdate as date) = tempall.theDate) > 0  then (select holreason  from Holiday where Cast(holdate As Date)  = tempall.theDate ) end    " + Environment.NewLine;
                sql += " end end end end end as rep09 " + Environment.NewLine;
                sql += "  ,tempall.enrollnumber " + Environment.NewLine;
                sql += " from " + Environment.NewLine;
                // a1 holds, for each student and scanned day, the first and last scan together
                // with the shift times. A student without scans in the window appears once, with
                // NULL day and times, and so never matches a tempall day.
                sql += " (select st.enrollnumber, st.studentname  , tb1.tdate  " + Environment.NewLine;
                sql += "  , convert(varchar(5) " + Environment.NewLine;
                sql += "  , dateadd(second, SUM(DATEDIFF(SECOND, tb1.FirstScanTime, DATEADD(MINUTE, case when tb1.FirstScanTime is not null and tb1.LastScanTime is not null then - 60 else 0 end, tb1.LastScanTime))), 0), 108) as sumtime " + Environment.NewLine;
                sql += "  , st.levelcode, tb1.levelname, tb1.starttime, tb1.endtime  , tb1.FirstScanTime  , tb1.LastScanTime " + Environment.NewLine;
                // LateTime counts the seconds from shift start to the first scan, but only when
                // the first scan is later; otherwise DATEDIFF gets NULL and so does the result.
                // With setsec 8, a start of 08:00 and a first scan of 08:12:30 give 750 seconds.
                // DATEADD onto day 0 gives 00:12:30, and varchar(5) of style 108 keeps 00:12.
                sql += "  , convert(varchar(5), dateadd(second, SUM(DATEDIFF(second, tb1.starttime,case when  tb1.FirstScanTime > tb1.starttime then tb1.FirstScanTime end)), 0), 108) as LateTime  " + Environment.NewLine;
                // OutTime mirrors LateTime for leaving early: the seconds from the last scan to
                // shift end when the last scan is earlier. A shift end of 17:00 and a last scan of
                // 16:45 give 900 seconds, shown as 00:15.
                sql += "  , convert(varchar(5), dateadd(second, SUM(DATEDIFF(second,case when  tb1.LastScanTime < tb1.endtime then tb1.LastScanTime end, tb1.endtime)), 0), 108) as OutTime  " + Environment.NewLine;
                sql += "  ,tb1.shiftname  ,tb1.active  " + Environment.NewLine;
                sql += "  from Student st " + Environment.NewLine; 
                sql += "  left  join " + Environment.NewLine;
                sql += "  (SELECT tc.enrollnumber, st.studentname, st.levelcode " + Environment.NewLine;
                // MIN and MAX work on the hh:mm:ss or hh:mm text. Each part is zero-padded to a
                // fixed width, so text order equals time order: between 08:05 and 17:30, MIN gives
                // 08:05 and MAX 17:30.
                sql += "         ,min(Convert(char(" + setsec + "), convert(datetime, tc.datetimescan), 108)) as FirstScanTime " + Environment.NewLine;
                sql += "         , max(Convert(char(" + setsec + "), convert(datetime, tc.datetimescan), 108)) as LastScanTime " + Environment.NewLine;
                sql += "         ,cast(datetimescan As Date)AS tdate " + Environment.NewLine;
                sql += "         ,sf.starttime, sf.endtime, lv.levelname  ,sf.bst, sf.bet  ,sf.lst, sf.let  ,sf.otst, sf.otet  ,sf.shiftname,sf.flgShift,st.active " + Environment.NewLine;
                sql += "   FROM Transcantime  tc " + Environment.NewLine;
                sql += "   left join Student st" + Environment.NewLine;
                sql += "   on tc.enrollnumber = st.enrollnumber" + Environment.NewLine;
                sql += "   left join Shift sf " + Environment.NewLine;
                sql += "   on st.shiftcode = sf.shiftcode  " + Environment.NewLine;
                sql += "   left join level lv " + Environment.NewLine;
                sql += "   on st.levelcode = lv.levelcode " + Environment.NewLine;
                sql += "   where tc.enrollnumber is not null " + Environment.NewLine;
                sql += "   and st.levelcode is not null " + Environment.NewLine;
                sql += "   and  convert(date, datetimescan) between @d1 and @d2  " + Environment.NewLine;
                sql += "   and convert(time,datetimescan) between @t1 and @t2 " + Environment.NewLine;
                // Grouping per person and calendar day gives one tb1 row per scanned day; a day
                // with a single scan has the same first and last time.
                sql += "   group by   tc.enrollnumber, st.studentname, st.levelcode, Cast(tc.datetimescan As Date), sf.starttime, sf.endtime, lv.levelname, sf.bst, sf.bet, sf.lst, sf.let, sf.otst, sf.otet ,st.active,sf.shiftname ,st.shiftcode,sf.flgShift  " + Environment.NewLine;
                sql += "   ) tb1 " + Environment.NewLine;
                sql += "   on  st.enrollnumber = tb1.enrollnumber " + Environment.NewLine;
                sql += "  group by st.enrollnumber,st.studentname  ,tb1.FirstScanTime ,tb1.LastScanTime   ,tb1.tdate,st.levelcode ,tb1.levelname,tb1.starttime,tb1.endtime,tb1.bst  ,tb1.shiftname ,st.shiftcode,tb1.active " + Environment.NewLine;
                sql += " ) a1" + Environment.NewLine;
                sql += " right join " + Environment.NewLine;
                sql += " ( select  theDate, studentname, enrollnumber, st.levelcode, studentcode,lv.levelname,st.active  " + Environment.NewLine;
                sql += "   from theDates AS temp1, Student st " + Environment.NewLine;
                sql += "   left join Level lv   " + Environment.NewLine;
                sql += "   on st.levelcode = lv.levelcode" + Environment.NewLine;
                    sql += " ) as tempall" + Environment.NewLine;
                    // The match also requires equal levelcode, so a student with a NULL levelcode
                    // never receives scan data, because NULL = NULL is not true; a1 already leaves
                    // out such students' scans.
                    sql += " on tempall.theDate = a1.tdate  " + Environment.NewLine;
                    sql += " and tempall.enrollnumber = a1.enrollnumber " + Environment.NewLine;
                    sql += " and  tempall.levelcode  =  a1.levelcode " + Environment.NewLine;
                    // Leave rows are matched on studentcode and date, as in the type 0 query.
                    sql += " left join TranLeave trl  " + Environment.NewLine;
                    sql += " on tempall.studentcode = trl.studentcode" + Environment.NewLine;
                    sql += " and tempall.theDate = trl.leavedate  " + Environment.NewLine;
                    sql += " left join " + Environment.NewLine;
                    // b gives each student one TotalMinutes over the whole range: the sum of
                    // minutes from shift start to the first scan, on each day where the first scan
                    // came after the start. First scans of 08:10 and 08:05 against an 08:00 start
                    // add up to 15. Days on time give NULL, which SUM ignores.
                    sql += " ( select a.enrollnumber,SUM(DATEDIFF(minute,a.starttime,case when  a.FirstScanTime > a.starttime then a.FirstScanTime end  )) as TotalMinutes  ,a.active ,a.levelcode ,a.shiftcode,a.flgShift  " + Environment.NewLine;
                    sql += "  from " + Environment.NewLine;
                    // A day's first scan counts only when its hh:mm:ss text is earlier than
                    // sf.lst; otherwise FirstScanTime is NULL and the day adds nothing. The kept
                    // value is cut to hh:mm before the minutes are counted.
                    sql += "   ( SELECT tc.enrollnumber  ,sf.starttime  ,case when  min(Convert(char(8), convert(datetime, datetimescan), 108)) < sf.lst  then  min(Convert(char(5), convert(datetime, datetimescan), 108))  else null end as FirstScanTime" + Environment.NewLine;
                    sql += "         ,cast(datetimescan As Date)AS tdate   ,sf.shiftcode,sf.flgShift ,st.active  ,st.levelcode  " + Environment.NewLine;
                    sql += "  FROM Transcantime  tc " + Environment.NewLine;
                    sql += "  left join Student st  " + Environment.NewLine;
                    sql += "  on tc.enrollnumber = st.enrollnumber  " + Environment.NewLine;
                    sql += "  left join Shift sf  " + Environment.NewLine;
                    sql += "  on st.shiftcode = sf.shiftcode  " + Environment.NewLine;
                        sql += "  where tc.enrollnumber is not null    " + Environment.NewLine;
                        sql += "  and convert(date, datetimescan) between @d1 and @d2  " + Environment.NewLine;
                        sql += "  and convert(time,datetimescan) between @t1 and @t2 " + Environment.NewLine;
                    sql += "  group by   tc.enrollnumber  , sf.starttime ,cast(datetimescan As Date), sf.lst ,st.active   ,st.levelcode ,sf.shiftcode,sf.flgShift " + Environment.NewLine;
                sql += "  ) a " + Environment.NewLine;
                    sql += "  group by a.enrollnumber ,a.active,a.levelcode ,a.shiftcode,a.flgShift " + Environment.NewLine;
                    sql += " ) b on " + Environment.NewLine;
                    sql += " tempall.enrollnumber = b.enrollnumber " + Environment.NewLine;
                    // st and et in the output come through this join on b's shift, so they are
                    // NULL for a student with no scans in the range.
                    sql += " left join Shift sf " + Environment.NewLine;
                    sql += " on b.shiftcode  = sf.shiftcode  " + Environment.NewLine;
                    // Only active students with an enrollnumber are returned. The type 2 and 3
                    // filters appended next extend this WHERE before the ORDER BY.
                    sql += " where tempall.enrollnumber is not null  " + Environment.NewLine;
                    sql += " and    tempall.active = 1   " + Environment.NewLine;
                    // Type 1 returns all active students, ordered by person and then by date.
                    if (ut.repScanTimeType == 1)
                    {
                        sql += " order by  tempall.enrollnumber,tempall.theDate " + Environment.NewLine;
            }
                    else if(ut.repScanTimeType == 2)
                    {
                        // For type 2, ut.repLevelCode picks one level, and the value "0" means no
                        // filter. A null value is sent as an empty string, which through isnull
                        // matches students whose levelcode is NULL or empty.
                        if(ut.repLevelCode != "0")
                        {
                        sql += " and  isnull(tempall.levelcode,'') = '" + (ut.repLevelCode ?? "").Replace("'", "''") + "'" + Environment.NewLine;
                        }
                        
                        sql += " order by  tempall.enrollnumber,tempall.theDate " + Environment.NewLine;
                    }
            else if(ut.repScanTimeType == 3)
                {
                    // Type 3 reuses ut.repLevelCode, here compared against studentcode to keep a
                    // single student; "0" again means every student.
                    if (ut.repLevelCode != "0")
                    {
                        sql += " and  tempall.studentcode =N'" + (ut.repLevelCode ?? "").Replace("'", "''") + "'" + Environment.NewLine;
                    }
                    sql += " order by  tempall.enrollnumber,tempall.theDate ";
                }
                // The recursion hint has to be the last clause, after ORDER BY; 0 removes the
                // 100-level limit on theDates.
                sql += " option(maxrecursion 0)" + Environment.NewLine;
            }

            // The script goes to ut.getTable together with 3000, false and false, and the returned
            // table is kept in Dt. The check below treats a null Dt the same way as an empty
            // result.
            Dt = ut.getTable(sql, 3000, false, false);
            System.Windows.Forms.Clipboard.Clear();
            // Clear followed by SetText leaves the whole generated script on the clipboard,
            // replacing anything the user had copied.
            System.Windows.Forms.Clipboard.SetText(sql);
            
            // The lookups below use the SQL aliases as column names, so they rely on gv having a
            // column named after each column of Dt.
            gv.DataSource = Dt;
            // Headers are set up only when rows came back; with no rows the column lookups are
            // skipped and export is disabled.
            if (Dt != null && gv.Rows.Count > 0)
            {
                    // In type 0 the fixed columns are rep01, rep02, rep03, rep04, rep12, rep15,
                    // enrollnumber, studentcode and machineno, nine in all, so the rest are the
                    // pivoted log columns. For example, 12 columns give colMax 3, which means
                    // columns 1 to 3. The value is computed for every type, but only the type 0
                    // branch uses it.
                    int colMax = Dt.Columns.Count - 9;
                    if(ut.repScanTimeType == 0)
                    {
                        gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // Each header is a Thai or English label, chosen by ut.Language; Tag
                        // stores both labels, Thai first, joined by a colon.
                        gv.Columns["rep01"].HeaderText = (ut.Language == "th") ? "ลำดับ" : "Item";
                        gv.Columns["rep01"].Tag = "ลำดับ:Item";

                        gv.Columns["rep01"].Width = 55;
                        gv.Columns["rep01"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        

                        gv.Columns["rep03"].HeaderText = (ut.Language == "th") ? "ชื่อพนักงาน" : "Emp.Name";
                        gv.Columns["rep03"].Tag = "ชื่อพนักงาน:Emp.Code";

                        gv.Columns["rep04"].HeaderText = (ut.Language == "th") ? "วันที่" : "Date";
                        gv.Columns["rep04"].Tag = "วันที่:Date";
                        gv.Columns["rep04"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                            // Row_Number counts from 1 without gaps, so the pivoted columns are
                            // exactly 1 to colMax, and each name col.ToString() exists in gv.
                            for (int col = 1; col <= colMax; col++)
                            {
                                gv.Columns[col.ToString()].HeaderText = (ut.Language == "th") ? "เวลาบันทึก"  + col : "Log Time" + col;
                                gv.Columns[col.ToString()].Tag = "เวลาบันทึก" + col + ":Log Time" + col;
                                gv.Columns[col.ToString()].Width = 55;
                                gv.Columns[col.ToString()].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                             }


                        gv.Columns["rep12"].HeaderText = (ut.Language == "th") ? "หมายเหตุ" : "Remark";
                        gv.Columns["rep12"].Tag = "หมายเหตุ:Remark";

                        gv.Columns["machineno"].HeaderText = (ut.Language == "th") ? "เครื่อง" : "Machine";
                        gv.Columns["machineno"].Tag = "เครื่อง:Machine";
                        gv.Columns["machineno"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["enrollnumber"].HeaderText = (ut.Language == "th") ? "รหัสที่เครื่อง" : "Enroll#";
                        gv.Columns["enrollnumber"].Tag = "รหัสที่เครื่อง:Enroll#";
                        gv.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["studentcode"].HeaderText = (ut.Language == "th") ? "รหัสพนักงาน" : "EmpCode";
                        gv.Columns["studentcode"].Tag = "รหัสพนักงาน:EmpCode";
                        gv.Columns["studentcode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // rep02, the enroll/code text, and rep15, the raw date, are hidden from
                        // view but stay in Dt.
                        gv.Columns["rep02"].Visible = false;
                        gv.Columns["rep15"].Visible = false;

                        // Display order is item, enroll number, name, date, then the log columns
                        // at positions 4 to colMax+3, the remark at colMax+4 and the machine at
                        // colMax+5. With colMax 3, the logs sit at 4, 5 and 6, the remark at 7 and
                        // the machine at 8.
                        gv.Columns["rep01"].DisplayIndex = 0;
                        gv.Columns["enrollnumber"].DisplayIndex = 1;
                        gv.Columns["rep03"].DisplayIndex = 2;
                        gv.Columns["rep04"].DisplayIndex = 3;
                        for (int cn = 1; cn <= colMax; cn++)
                        {
                            gv.Columns[cn.ToString()].DisplayIndex = cn+3;
                        }
                        gv.Columns["rep12"].DisplayIndex = colMax+4;
                        gv.Columns["machineno"].DisplayIndex = colMax + 5;
                    }
                    else if (ut.repScanTimeType == 4)
                    {
                    
                        // Type 4 labels its columns but keeps the display order the query
                        // returned; rep05 holds the scan time of either an in row or an out row.
                        gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["rep01"].HeaderText = (ut.Language == "th") ? "ลำดับ" : "Item";
                        gv.Columns["rep01"].Tag = "ลำดับ:Item";
                        gv.Columns["rep01"].Width = 55;
                        gv.Columns["rep01"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        gv.Columns["enrollnumber"].HeaderText = (ut.Language == "th") ? "รหัสที่เครื่อง" : "Enroll#";
                        gv.Columns["enrollnumber"].Tag = "รหัสที่เครื่อง:Enroll#";
                        gv.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["studentcode"].HeaderText = (ut.Language == "th") ? "รหัสพนักงาน" : "EmpCode";
                        gv.Columns["studentcode"].Tag = "รหัสพนักงาน:EmpCode";
                        gv.Columns["studentcode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        gv.Columns["rep03"].HeaderText = (ut.Language == "th") ? "ชื่อพนักงาน" : "Emp.Name";
                        gv.Columns["rep03"].Tag = "ชื่อพนักงาน:Emp.Code";

                        gv.Columns["rep04"].HeaderText = (ut.Language == "th") ? "วันที่" : "Date";
                        gv.Columns["rep04"].Tag = "วันที่:Date";
                        gv.Columns["rep04"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        gv.Columns["rep05"].HeaderText = (ut.Language == "th") ? "เวลา" : "Time";
                        gv.Columns["rep05"].Tag = "เวลาเข้า:Time In";
                        gv.Columns["rep05"].Width = 55;
                        gv.Columns["rep05"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["inout"].HeaderText = (ut.Language == "th") ? "in/out" : "in/out";
                        gv.Columns["inout"].Tag = "in/out:in/out";
                        gv.Columns["inout"].Width = 55;
                        gv.Columns["inout"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["branchname"].HeaderText = (ut.Language == "th") ? "แผนก" : "Dept.";
                        gv.Columns["branchname"].Tag = "แผนก:Dept.";
                        gv.Columns["branchname"].Width = 55;
                        gv.Columns["branchname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["machineno"].HeaderText = (ut.Language == "th") ? "เครื่อง" : "machineno";
                        gv.Columns["machineno"].Tag = "เครื่อง:machineno";
                        gv.Columns["machineno"].Width = 105;
                      }
                  else if (ut.repScanTimeType == 5)
                    {
                    
                        // In type 5 the name is in rep02, because that query aliases studentname
                        // as rep02 rather than rep03.
                        gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["rep01"].HeaderText = (ut.Language == "th") ? "ลำดับ" : "Item";
                        gv.Columns["rep01"].Tag = "ลำดับ:Item";
                        gv.Columns["rep01"].Width = 55;
                        gv.Columns["rep01"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        gv.Columns["enrollnumber"].HeaderText = (ut.Language == "th") ? "รหัสที่เครื่อง" : "Enroll#";
                        gv.Columns["enrollnumber"].Tag = "รหัสที่เครื่อง:Enroll#";
                        gv.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        gv.Columns["studentcode"].HeaderText = (ut.Language == "th") ? "รหัสพนักงาน" : "EmpCode";
                        gv.Columns["studentcode"].Tag = "รหัสพนักงาน:EmpCode";
                        gv.Columns["studentcode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        gv.Columns["rep02"].HeaderText = (ut.Language == "th") ? "ชื่อพนักงาน" : "Emp.Name";
                        gv.Columns["rep02"].Tag = "ชื่อพนักงาน:Emp.Code";

                        gv.Columns["rep04"].HeaderText = (ut.Language == "th") ? "วันที่" : "Date";
                        gv.Columns["rep04"].Tag = "วันที่:Date";
                        gv.Columns["rep04"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["rep05"].HeaderText = (ut.Language == "th") ? "เวลา" : "Time";
                        gv.Columns["rep05"].Tag = "เวลาเข้า:Time";
                        gv.Columns["rep05"].Width = 55;
                        gv.Columns["rep05"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["detail1"].HeaderText = (ut.Language == "th") ? "หมายเหตุ" : "Remark";
                        gv.Columns["detail1"].Tag = "หมายเหตุ:Remark";
                        gv.Columns["detail1"].Width = 105;
                        gv.Columns["detail1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["machineno"].HeaderText = (ut.Language == "th") ? "เครื่อง" : "machineno";
                        gv.Columns["machineno"].Tag = "เครื่อง:machineno";
                        gv.Columns["machineno"].Width = 55;

                        // RN, the scan's sequence number per person, day and machine, is hidden.
                        gv.Columns["RN"].Visible = false;
                    }
                    else
                    {
                        // This branch matches the columns of the type 1, 2 and 3 query: first and
                        // last scan, late and early-leave times, remark and level. It also hides
                        // st, et, rep02 and tdate and fixes the display order.
                        gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["rep01"].HeaderText = (ut.Language == "th") ? "ลำดับ" : "Item";
                        gv.Columns["rep01"].Tag = "ลำดับ:Item";
                        gv.Columns["rep01"].Width = 55;
                        gv.Columns["rep01"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        gv.Columns["enrollnumber"].HeaderText = (ut.Language == "th") ? "รหัสที่เครื่อง" : "Enroll#";
                        gv.Columns["enrollnumber"].Tag = "รหัสที่เครื่อง:Enroll#";
                        gv.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        gv.Columns["rep03"].HeaderText = (ut.Language == "th") ? "ชื่อพนักงาน" : "Emp.Name";
                        gv.Columns["rep03"].Tag = "ชื่อพนักงาน:Emp.Code";

                        gv.Columns["rep04"].HeaderText = (ut.Language == "th") ? "วันที่" : "Date";
                        gv.Columns["rep04"].Tag = "วันที่:Date";
                        gv.Columns["rep04"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        gv.Columns["rep05"].HeaderText = (ut.Language == "th") ? "เวลาเข้า" : "Time in";
                        gv.Columns["rep05"].Tag = "เวลาเข้า:Time In";
                        gv.Columns["rep05"].Width = 55;
                        gv.Columns["rep05"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        gv.Columns["rep06"].HeaderText = (ut.Language == "th") ? "เวลาออก" : "Time Out";
                        gv.Columns["rep06"].Tag = "เวลาออก:Time Out";
                        gv.Columns["rep06"].Width = 55;
                        gv.Columns["rep06"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        // rep07 and rep08 are hh:mm text from LateTime and OutTime, and are NULL
                        // on days without lateness or early leave.
                        gv.Columns["rep07"].HeaderText = (ut.Language == "th") ? "สาย" : "Late(hh:mm)";
                        gv.Columns["rep07"].Tag = "สาย:Late(hh:mm)";
                        gv.Columns["rep07"].Width = 55;
                        gv.Columns["rep07"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        
                        gv.Columns["rep08"].HeaderText = (ut.Language == "th") ? "ออกก่อน" : "Absent(hh:mm)";
                        gv.Columns["rep08"].Tag = "ออกก่อน:Absent(hh:mm)";
                        gv.Columns["rep08"].Width = 55;
                        gv.Columns["rep08"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        gv.Columns["rep09"].HeaderText = (ut.Language == "th") ? "หมายเหตุ" : "Remark";
                        gv.Columns["rep09"].Tag = "หมายเหตุ:Remark";
                        gv.Columns["rep09"].Width = 105;

                        gv.Columns["rep15"].HeaderText = (ut.Language == "th") ? "แผนก" : "Dept.";
                        gv.Columns["rep15"].Tag = "แผนก:Dept.";
                        gv.Columns["rep15"].Width = 55;

                        gv.Columns["studentcode"].HeaderText = (ut.Language == "th") ? "รหัสพนักงาน" : "EmpCode";
                        gv.Columns["studentcode"].Tag = "รหัสพนักงาน:EmpCode";
                        gv.Columns["studentcode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // st, et and tdate stay in Dt for any code reading the table, but are not
                        // shown.
                        gv.Columns["st"].Visible = false;
                        gv.Columns["et"].Visible = false;
                        gv.Columns["rep02"].Visible = false;
                        gv.Columns["tdate"].Visible = false;
                        // Positions 0 to 9 put item, enroll number, name, date, in, out, late,
                        // early, remark and level first.
                        gv.Columns["rep01"].DisplayIndex = 0;
                        gv.Columns["enrollnumber"].DisplayIndex = 1;
                        gv.Columns["rep03"].DisplayIndex = 2;
                        gv.Columns["rep04"].DisplayIndex = 3;
                        gv.Columns["rep05"].DisplayIndex = 4;
                        gv.Columns["rep06"].DisplayIndex = 5;
                        gv.Columns["rep07"].DisplayIndex = 6;
                        gv.Columns["rep08"].DisplayIndex = 7;
                        gv.Columns["rep09"].DisplayIndex = 8;
                        gv.Columns["rep15"].DisplayIndex = 9;
                    }


                    // Export becomes available only after a result that has rows.
                    btnExport.Enabled = true;
            }
            else
            {
                // A null or empty result disables export.
                btnExport.Enabled = false;
            }


            // ExportColumn receives 10 when index 0 of cbbScantimeType is selected, and the
            // selected index otherwise; this runs whether or not rows came back.
            if (cbbScantimeType.SelectedIndex == 0)
            {
                ExportColumn(10);
            }
            else
            {
                ExportColumn(cbbScantimeType.SelectedIndex);
            }
            // gv is made visible even when the result was empty.
            gv.Visible = true;
            
            // Restores the cursor set at the start of the handler.
            Cursor.Current = Cursors.Default;
        }

    }
}
