/*
 * Runs the main form's recurring background jobs and the handlers for its secondary grid and panel
 * views. On each tick, timer1_Tick does these steps in order: it refreshes the clock label,
 * restarts the program at 23:59:00, reruns machineMonitor when the two machine counts differ,
 * switches on the auto-download timers, calls resend when unsent scan rows exist and the internet
 * is reachable, then calls recordToStudent and ExportAuto and starts backgroundWorker3. resend
 * re-delivers LINE messages for transcantime rows that failed with a connection error and writes
 * the outcome back to sendsmsflg, timetype and sentremark. ExportAuto appends unexported scans to
 * one text file per day, and getlog718 pulls records and images from CIF718 face devices over HTTP
 * and passes new ones to ut.sendline718. These methods all reuse the form field sql as a scratch
 * query string and read their switches, tokens and paths from ut.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;
using RestSharp;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Windows.Forms.DataVisualization.Charting;
using CrystalDecisions;
using Image = System.Drawing.Image;

namespace TorveLix
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Selects unsent rows whose last failure was a network error, newest first. For each row
        /// it counts the messages already sent for that enrollnumber that day, picks a LINE token,
        /// sends, and records the result. Any exception ends the whole pass silently, and the rows
        /// not yet handled keep sendsmsflg=0 for the next tick.
        /// </summary>
        public void resend() //เพิ่มการ resend กรณี internet หลุด
        {
            try
            {
                // Only rows whose sentremark equals one of these two exact messages are retried,
                // so rows that failed for any other reason or have an empty remark are never
                // picked up here.
                sql = "select a.id,b.studentcode,isnull(b.studentname,'') as studentname,a.datetimescan,isnull(sentremark,'') as sr";
                sql += " from transcantime a ";
                sql += " left outer join student b on a.enrollnumber = b.enrollnumber";
                sql += " where a.sendsmsflg=0 and (sentremark = 'Unable to connect to the remote server' or sentremark = 'The remote name could not be resolved: notify-api.line.me')  ";
                sql += " order by a.datetimescan desc, a.enrollnumber";

                // A null table skips the whole pass.
                DataTable tb = ut.getTable(sql, 3000, false, false);
                if (tb != null)
                {
                    string id = "", row = "";
                    string dt = "";
                    string enrollnumber = "", machineno = "", verifym = "";
                    int vm = 0;
                    int count = 0;
                    DateTime Tscan;
                    bool send = false;
                    string late = "";
                    DataTable dtSh;
                    // status is the text written into sentremark on success; it is reset for each
                    // row at the top of the loop.
                    var status = " -> สำเร็จ";

                    for (int key = 0; key < tb.Rows.Count; key++)
                    {
                        // iotype is cleared for each row, so only the day's first message (count
                        // 0) is stored with timetype IN and later ones get an empty timetype.
                        string iotype = "";
                        status = " -> สำเร็จ";
                        dt = tb.Rows[key]["datetimescan"].ToString();
                        id = tb.Rows[key]["id"].ToString();

                        // Reads the row again by id (column 0 of tb) to get verifymode,
                        // enrollnumber, machineno and the scan time as typed values. If the row
                        // has gone, Rows[0] throws and the outer catch ends the pass.
                        sql = "select top 1 verifymode,enrollnumber,machineno,datetimescan from transcantime where id=" + tb.Rows[key][0].ToString() + "";
                        dtSh = ut.getTable(sql, 3000, false, false);

                        enrollnumber = (dtSh.Rows[0]["enrollnumber"].ToString());
                        vm = Convert.ToInt32(dtSh.Rows[0]["verifymode"].ToString());
                        machineno = dtSh.Rows[0]["machineno"].ToString();
                        Tscan = Convert.ToDateTime(dtSh.Rows[0]["datetimescan"].ToString());

                        // Counts the messages already sent to this enrollnumber on the scan's day
                        // by comparing the first 10 characters of datetimescan with yyyy-MM-dd.
                        // For example, with two rows already flagged and smsLimitTimes 3, count is
                        // 2, so the message goes out labelled Resend-3. With a limit of 2 the row
                        // is left untouched.
                        sql = "select count(id) from transcantime where sendsmsflg=1 and enrollnumber=" + enrollnumber + " and substring(datetimescan,1,10)=N'" + Tscan.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'";
                        count = Convert.ToInt32(ut.haveData(sql));

                        // When autoSMSFlg is off, or count has reached the limit, the row is not
                        // written to at all and stays eligible on later ticks.
                        if (ut.autoSMSFlg)
                        {
                            if (count < ut.smsLimitTimes)
                            {
                                // Stays 1 when the school-wide token is used, which later triggers
                                // a second delivery to the level token. It becomes 0 when the
                                // level token is the only token, so that second delivery is
                                // skipped.
                                int useCloudEclassLineToken = 1;
                                // The school token comes first. The per-level token is read only
                                // when smsAsLevel is 1 and the school token is empty.
                                ut.lineTKA = ut.haveData("select top 1 isnull(linetokenaccess,'') as linetokenaccess from school");
                                if (ut.smsAsLevel == 1 && ut.lineTKA.Length == 0)
                                {
                                    sql = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                    sql += " left outer join level b on a.levelcode = b.levelcode";
                                    sql += " where a.enrollnumber = " + enrollnumber;
                                    ut.lineTKA = ut.haveData(sql);
                                    useCloudEclassLineToken = 0;
                                }
                                // When neither source gives a token, the else branch below writes
                                // a remark carrying the current count and leaves sendsmsflg at 0.
                                if (ut.lineTKA.Length > 0)
                                {
                                    row = ut.smsPrefix + " (SMS-" + (count + 1).ToString() + ")";

                                    // Only the day's first message computes lateness and sets
                                    // send, which later allows the second level-token delivery.
                                    if (count == 0)
                                    {
                                        send = true;
                                        iotype = "IN";
                                        // Finds the shift start for the student, using the
                                        // StudentShift entry for the server's current date if
                                        // there is one, otherwise the student's default shiftcode.
                                        // It then formats how far the scan's HH:mm is past that
                                        // start.
                                        sql = "declare @stamptime datetime = convert(datetime,'" + Tscan.ToString("HH:mm") + "')";
                                        sql += " declare @vdate nvarchar(10) = replace(convert(nvarchar,getdate(),111),'/','-')";
                                        sql += " declare @st datetime";
                                        sql += " select @st = convert(datetime, isnull(b.starttime, ''))";
                                        sql += " from student a";
                                        sql += ",(";
                                        sql += "select s.starttime,t.* from (";
                                        sql += "select  isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = " + enrollnumber;
                                        sql += "), (select shiftcode from student where enrollnumber = " + enrollnumber;
                                        sql += ")) as shiftcode ";
                                        sql += ") t left join shift s on t.shiftcode = s.shiftcode) b";
                                        sql += " where a.enrollnumber = " + enrollnumber;
                                        // Worked example: start 08:00 and stamp 09:25 gives 85
                                        // minutes; 85 > 60, so the result is 85/60 = 1 hour and 85
                                        // - 60 = 25 minutes. A stamp at 08:20 gives only "20
                                        // minutes", and any stamp at or before the start gives an
                                        // empty string.
                                        sql += " select case when datediff(minute, @st, @stamptime) > 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                                        sql += " case when datediff(minute, @st, @stamptime) > 60 then convert(varchar(50), datediff(minute, @st, @stamptime) / 60) + N' ชั่วโมง ' + convert(varchar(50), datediff(minute, @st, @stamptime) - (60 * (datediff(minute, @st, @stamptime) / 60))) + N' นาที'";
                                        sql += " else ";
                                        sql += " convert(varchar(50), datediff(minute, @st, @stamptime) - (60 * (datediff(minute, @st, @stamptime) / 60))) + N' นาที'";
                                        sql += " end";
                                        sql += " else '' end as late";
                                        late = ut.haveData(sql);
                                        row += " IN";
                                    }

                                    if (ut.lineTKA.Length > 0)
                                    {
                                        // The message is rebuilt from the prefix with Resend-n,
                                        // where n is count+1. It then adds a greeting with the
                                        // student name and level in brackets, the machine number,
                                        // the day as dd-MM-yyyy and the time.
                                        row = ut.smsPrefix + " (Resend-" + (count + 1).ToString() + ")";
                                        row += "\nสวัสดีค่ะ " + ut.haveData("select studentname+ ' ['+isnull(l.levelname ,'')+']' as studentname from student s join Level l on s.levelcode = l.levelcode where enrollnumber=" + enrollnumber)
                                            + Environment.NewLine + "คุณบันทึกเวลาด้วยเครื่อง " + machineno
                                            + Environment.NewLine + "วันที่ " + Tscan.ToString("dd-MM-yyyy").Substring(0, 10)
                                            + Environment.NewLine + "เวลา " + Tscan.ToString("HH:mm:ss");
                                        // Only the Face, Fp and Card verify modes add a suffix;
                                        // any other mode leaves the time line bare.
                                        if (ut.getVerifymodeToString(vm) == "Face")
                                            row += " (Face)";
                                        if (ut.getVerifymodeToString(vm) == "Fp")
                                            row += " (Finger)";
                                        if (ut.getVerifymodeToString(vm) == "Card")
                                            row += " (Card)";
                                        if (late.Length > 0)
                                        {
                                        }

                                        // The row is flagged sent right after the first delivery
                                        // succeeds, so a failure in the second delivery only
                                        // rewrites sentremark and does not reset sendsmsflg.
                                        try
                                        {
                                            status = " -> สำเร็จ";
                                            // The third argument is 0 here; the second delivery
                                            // passes 1 only when ut.sendPicFlg is set.
                                            ut.smsLine(row, enrollnumber + ":" + machineno.ToString(), 0);

                                            sql = "update transcantime set sendsmsflg=1,sentsmsdate=getdate(),sentremark=N'" + status + "'  where id = " + tb.Rows[key][0].ToString() + "";
                                            ut.Execute(sql, 0);

                                            // A second delivery goes to the student's level token
                                            // only after a successful send on the school token
                                            // with smsAsLevel 1. ut.lineTKA now holds the level
                                            // token until the next row reloads the school token.
                                            if (ut.smsAsLevel == 1 && useCloudEclassLineToken == 1)
                                            {
                                                ut.lineTKA = null;
                                                sql = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                                sql += " left outer join level b on a.levelcode = b.levelcode";
                                                sql += " where a.enrollnumber = " + enrollnumber;
                                                ut.lineTKA = ut.haveData(sql);
                                                if (ut.lineTKA.Length > 0)
                                                {
                                                    if (send)
                                                    {
                                                        if (ut.sendPicFlg)
                                                        {
                                                            ut.smsLine(row, enrollnumber + ":" + machineno.ToString(), 1);
                                                        }
                                                        else
                                                        {
                                                            ut.smsLine(row, enrollnumber + ":" + machineno.ToString(), 0);
                                                        }
                                                    }

                                                }
                                            }

                                            // Writes the flag again, this time also storing
                                            // timetype (IN for the day's first message, empty
                                            // otherwise).
                                            sql = "update transcantime set sendsmsflg=1,timetype=N'" + iotype + "',sentsmsdate=getdate(),sentremark=N'" + status + "' where id  = " + id + "";
                                            ut.Execute(sql, 0);
                                        }
                                        catch (Exception ex)
                                        {
                                            // The exception text replaces sentremark, with single
                                            // quotes doubled for the SQL literal. If the first
                                            // send failed, sendsmsflg stays 0, and the row is
                                            // retried only if this message matches one of the two
                                            // network errors in the selection query.
                                            status = " -> ไม่สำเร็จ";
                                            sql = "update transcantime set sentremark = N'" + ex.Message.ToString().Replace("'", "''") + "' where id = " + id + "";
                                            ut.Execute(sql, 0);
                                        }
                                    }
                                    else
                                    {
                                        status = " -> ไม่สำเร็จ";
                                        sql = "update transcantime set sentremark = N'ไม่มี Line Token แผนกที่สังกัด' where id = " + id + "";
                                        ut.Execute(sql, 0);
                                    }
                                }
                                else
                                {
                                    status = " -> ไม่สำเร็จ";
                                    sql = "update transcantime set sentremark = N'เกินจำนวนครั้งที่กำหนดไว้ให้ส่งแค่ " + count.ToString() + "' where id  = " + id + "";
                                    ut.Execute(sql, 0);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// Reads the export folder from the first ExportFormat row and makes sure today's file
        /// exists. It then appends one line per unexported scan to the file named after that scan's
        /// day, and marks each row export='1' right after its line is written. Any exception,
        /// including an empty ExportFormat table, ends the run silently, and rows already marked
        /// stay marked.
        /// </summary>
        private void ExportAuto()
        { 
            try
        {
            //*************เตรียมข้อมูล ********************
            string meg;
            DataTable dta = new DataTable();

            meg = " select savelocation FROM [dbo].[ExportFormat]";
            dta = ut.QueryDataTable(meg);
            string ExportLocation = dta.Rows[0]["savelocation"].ToString();
            //*************เตรียมข้อมูล ********************

            string path = "";
            // File names are yyyyMMdd.txt directly under savelocation.
            path = ExportLocation + "\\" + string.Format("{0:yyyyMMdd}", DateTime.Now) + ".txt";
            FileInfo fi = new FileInfo(path);
            if (!fi.Exists)
            {
                // Opening in append mode and disposing at once creates an empty file without
                // touching an existing one.
                using (StreamWriter sw = new StreamWriter(path, true))  //  true = append || false = overwrite
                {
                }
            }
            //----------------------ข้อมูลdb มาตัดสตริง---------------------
            dta = new DataTable();

            meg = " select t.id,t.datetimescan,t.enrollnumber,t.machineno ";
            // The inner join means scans from machine numbers missing from Machine are never
            // selected or marked.
            meg += " from Transcantime  t INNER JOIN Machine ";
            meg += " ON t.machineno = Machine.machineno where export is null or export = '0'  order by t.id";
            dta = ut.QueryDataTable(meg);

            if (dta.Rows.Count > 0)
            {
                for (int i = 0; i < dta.Rows.Count; i++)
                {
                    DateTime dt = Convert.ToDateTime(dta.Rows[i]["datetimescan"]);
                    // Fixed-width line: enrollnumber padded to 7 digits, four spaces, the day as
                    // yyyyMMdd, the time as HHmm, then the machine padded to 4 digits. For
                    // example, enroll 42 on machine 3 at 07:05 gives "0000042    <yyyyMMdd> 0705
                    // 0003" when the columns are numeric.
                    string stamptime = String.Format("{0:0000000}", dta.Rows[i]["enrollnumber"]) + "    " + String.Format("{0:yyyyMMdd}", dt) + " " + String.Format("{0:HHmm}", dt) + " " + String.Format("{0:0000}", dta.Rows[i]["machineno"]);

                    // The path is chosen from the scan's own day, so late-arriving scans go into
                    // the earlier day's file, not today's.
                    path = ExportLocation + "\\" + string.Format("{0:yyyyMMdd}", dt) + ".txt";

                    using (StreamWriter sw = new StreamWriter(path, true))  //  true = append || false = overwrite
                    {
                        sw.WriteLine(stamptime);
                    }
                    // The update matches on both id and the datetimescan value as converted to
                    // string.
                    meg = "update [dbo].[Transcantime] set export = '1' where id = '" + dta.Rows[i]["id"] + "'and datetimescan = '" + dta.Rows[i]["datetimescan"] + "'";
                    ut.Execute(meg, 0);
                }
            }
        }
            catch (Exception ex)
            {
            
            }
        }

        /// <summary>
        /// For each CIF718 machine that answers face.ConnectFace, it asks the device for records
        /// from midnight of the latest Transcantime scan day through the end of tomorrow, ten per
        /// page. It saves each record's image under ut.empPictPath and passes records not yet in
        /// Transcantime to ut.sendline718. Errors are shown in a message box.
        /// </summary>
        private void getlog718()
        {
            DateTime d1 = DateTime.MinValue;

            try
            {
                //เรียกหาค่าในตาราง Machine
                sql = "select ip,port,machineno from Machine where series = 'CIF718'";
                // A null machine list skips everything.
                DataTable dt = ut.getTable(sql, 3000, false, false);
                if (dt != null)
                {
                    //หาเวลา log ล่าสุด
                    sql = " select top 1 datetimescan from Transcantime order by id desc";
                    DateTime sd1;
                    DataTable dtAutoscantime = ut.getTable(sql, 3000, false, false);
                    // With no scans stored yet, the query starts from a fixed start date.
                    if (dtAutoscantime == null)
                    {
                        sd1 = Convert.ToDateTime("2020/06/01 00:00:00");
                    }
                    else
                    {
                        // The start is cut back to midnight. For example, a latest scan at 14:32
                        // starts the query at 00:00 that day, so the whole day is fetched again
                        // and duplicates are filtered by the Transcantime lookups below.
                        string dtsub = string.Format("{0:yyyy/MM/dd 00:00:00}", Convert.ToDateTime(dtAutoscantime.Rows[0][0]));
                        sd1 = Convert.ToDateTime(dtsub);
                    }
                    string d2 = sd1.Year.ToString() + "-" + sd1.Month.ToString("D2") + "-" + sd1.Day.ToString("D2") + " " +
                                sd1.Hour.ToString("D2") + ":" + sd1.Minute.ToString("D2") + ":" + sd1.Second.ToString("D2");
                    DateTime td1 = (DateTime.Now);
                    // The end is 23:59:59 of tomorrow, so records stamped slightly ahead of the PC
                    // clock still fall inside the range.
                    td1 = td1.AddDays(1);
                    string td2 = td1.ToString("yyyy-MM-dd 23:59:59");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (face.ConnectFace(dt.Rows[i][0].ToString(), 0))//ping
                        {
                            string ip712 = "http://" + dt.Rows[i][0].ToString() + ":" + dt.Rows[i][1].ToString() + "/"; // its own: getlog712 keeps its camera in the field ip712 on another thread at the same time
                            //ดึง url ข้อมูล json log
                            string ret = face718.DeviceLogScan("abc123", "-1", 0, 0, d2, td2, ip712, "findRecords");
                            // A timeout leaves the whole method, so the remaining machines are
                            // skipped on this run.
                            if (ret == "The operation has timed out")
                            {
                                return;
                            }
                            //หา ตัวเลข total
                            var datetest = System.Text.RegularExpressions.Regex.Split(ret.Replace("\\", ""), ",");
                            var datetotal = datetest[3].Split(':');
                            int itotal = Convert.ToInt32(datetotal[1].Replace("}", ""));

                            // Page count: 25 records gives total 2, and the loop below runs j = 0,
                            // 1, 2, so 3 pages of 10. 7 records gives 0, raised to 1, so pages 0
                            // and 1. With 0 records the machine is skipped.
                            int total = itotal / 10;
                            if (total <= 0)
                            {
                                total = 1;
                            }
                            if(itotal <= 0)
                            {
                                continue;
                            }

                            decimal dl = (Convert.ToDecimal(100.0 / total) * 10);
                            int limit = (Convert.ToInt32(dl));

                            for (int j = 0; j <= total; j++)
                            {
                                ret = face718.DeviceLogScan("abc123", "-1", 10, j, d2, td2, ip712, "findRecords");
                                // A reply of 112 characters or fewer ends paging for this machine.
                                if (ret.Length > 112)
                                {
                                    DataTable ret2 = face718.jsonToDataTable(ret);

                                    //cut DataTable
                                    DataTable dtCut = new DataTable();
                                    dtCut.Columns.Add("ID", typeof(int));
                                    dtCut.Columns.Add("Time", typeof(DateTime));
                                    dtCut.Columns.Add("PersonID", typeof(string));
                                    dtCut.Columns.Add("BodyTemp", typeof(string));
                                    dtCut.Columns.Add("Type", typeof(string));
                                    dtCut.Columns.Add("Image", typeof(string));

                                    DataRow dr = dtCut.NewRow();

                                    for (int a = 0; a < ret2.Rows.Count; a++)
                                    {
                                        //ID
                                        int Id = Convert.ToInt32(ret2.Rows[a]["id"]);
                                        dr["ID"] = Id;
                                        //Time
                                        double unixTime = Convert.ToDouble(ret2.Rows[a]["time"]);
                                        var stime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                                        d1 = stime.AddMilliseconds(unixTime);
                                        stime = d1.ToLocalTime();
                                        dr["Time"] = stime;
                                        //PersonID
                                        string PersonID = ret2.Rows[a]["personid"].ToString();
                                        dr["PersonID"] = PersonID;
                                        //BodyTemp
                                        string extra = ret2.Rows[a]["extra"].ToString();
                                        string BodyTemp = "";
                                        // Body temperature is the text after the colon in the
                                        // third comma-separated piece of extra; an empty extra
                                        // stores an empty string.
                                        if (extra != "")
                                        {
                                            string[] dataextra = extra.Split(',');
                                            string[] cuttempt = dataextra[2].Split(':');
                                            dr["BodyTemp"] = cuttempt[1];
                                            BodyTemp = cuttempt[1];
                                        }
                                        else
                                        {
                                            dr["BodyTemp"] = "";
                                            BodyTemp = "";
                                        }
                                        //Type
                                        string Type = ret2.Rows[a]["type"].ToString();
                                        dr["Type"] = Type;

                                        //Image
                                        byte[] imageBytes = null;
                                        // Any download failure falls back to icon\noimage.png in
                                        // the application folder, so every record still gets a
                                        // file.
                                        using (WebClient web1 = new WebClient())
                                        {
                                            string url = ret2.Rows[a]["path"].ToString();
                                            try
                                            {
                                                imageBytes = web1.DownloadData(url);
                                            }
                                            catch (Exception em)
                                            {
                                                imageBytes = File.ReadAllBytes(Application.StartupPath + "\\\\icon\\\\noimage.png");
                                            }
                                        }
                                        //convert to base64
                                        string base64str = Convert.ToBase64String(imageBytes, 0, imageBytes.Length);
                                        //foldername = Time
                                        string foldername = stime.ToString("dd-MM-yyyy");
                                        // Images go to empPictPath\dd-MM-yyyy\HHmmss_id.jpg, and
                                        // an existing file is never overwritten, so fetching the
                                        // same day again does not rewrite images.
                                        string pathimage = ut.empPictPath + "\\" + foldername + "\\" + stime.ToString("HHmmss") + "_" + Id + ".jpg";
                                        if (!Directory.Exists(ut.empPictPath + "\\" + foldername))
                                        {
                                            Directory.CreateDirectory(ut.empPictPath + "\\" + foldername);
                                        }
                                        if (!File.Exists(pathimage))
                                        {
                                            File.WriteAllBytes(pathimage, Convert.FromBase64String(base64str));
                                        }
                                        dr["Image"] = pathimage;
                                        //add rows
                                        dtCut.Rows.Add(Id, stime, PersonID, BodyTemp, Type, pathimage);
                                    }
                                    //sendline718
                                    if (dtCut != null)
                                    {
                                        // A personid that matches a student's studentcode is
                                        // stored under that personid. Any other personid is stored
                                        // as enrollnumber 0. In both cases the row is sent only
                                        // when no Transcantime row exists at that exact second for
                                        // that number.
                                        for (int x = 0; x < dtCut.Rows.Count; x++)
                                        {
                                             
                                            DateTime datetime = Convert.ToDateTime(dtCut.Rows[x]["time"]);
                                            sql = "select enrollnumber from student where studentcode = '" + dtCut.Rows[x]["personid"].ToString().Replace("'", "''") + "'";
                                            if (ut.haveData(sql).Length > 0)
                                            {
                                                // The duplicate check compares enrollnumber with the
                                                // device personid itself, not with the enrollnumber
                                                // looked up above.
                                                sql = "select id from Transcantime where datetimescan = '" + datetime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and   enrollnumber=" + ret2.Rows[x]["personid"].ToString();
                                                if (ut.haveData(sql).Length == 0)
                                                {
                                                    ut.sendline718(dtCut.Rows[x]["personid"].ToString(), Convert.ToInt32(dt.Rows[i]["machineno"]), 12, datetime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), datetime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), datetime, ref additem, ref fflg, dtCut.Rows[x]["BodyTemp"].ToString(), "", dtCut.Rows[x]["image"].ToString(),"","");
                                                }
                                            }
                                            else//data from other device
                                            {
                                                //datetime
                                                sql = "select id from Transcantime where datetimescan = '" + datetime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and   enrollnumber=0";
                                                    if (ut.haveData(sql).Length == 0)
                                                    {
                                                        ut.sendline718("0", Convert.ToInt32(dt.Rows[i]["machineno"]), 12, datetime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), datetime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), datetime, ref additem, ref fflg, dtCut.Rows[x]["BodyTemp"].ToString(), "", dtCut.Rows[x]["image"].ToString(), "", "");
                                                    }
                                            }

                                        }

                                    }
                                }
                                else
                                {
                                    break;
                                }
                                
                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("getlog718 " + e.Message);
            }
        }

        
        /// <summary>
        /// Decodes base64 into bytes and builds an Image over a MemoryStream with embedded colour
        /// management on. Input that is not valid base64 throws FormatException from Convert.
        /// </summary>
        public System.Drawing.Image Base64ToImage(string base64String)
        {
            byte[] imageBytes = Convert.FromBase64String(base64String);
            var ms = new MemoryStream(imageBytes, 0, imageBytes.Length); // the image reads from it as long as it lives
            return System.Drawing.Image.FromStream(ms, true);
        }
        
        /// <summary>
        /// Interprets the value as whole seconds (86400 is one day after the epoch) and returns
        /// local time, unlike getlog718, which reads its device times as milliseconds.
        /// </summary>
        public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            // Unix timestamp is seconds past epoch
            DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            dateTime = dateTime.AddSeconds(unixTimeStamp).ToLocalTime();
            return dateTime;
        }

        /// <summary>
        /// Each step runs only if the steps before it did not throw, since one catch covers the
        /// whole handler and discards the error.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                string a = string.Format("{0:HH:mm:ss}", DateTime.Now);

                // The restart happens only if a tick falls within that exact second. It starts a
                // new TorveLix.exe from the startup folder and then kills the current process.
                if (a == "23:59:00")
                {
                    Process.Start(Application.StartupPath + "\\TorveLix.exe");
                    Process.GetCurrentProcess().Kill();
                }

                if (ut.ConnectOkFlg)
                {
                    if (ut.MachineQty != ut.MachineQty2)
                    {
                        machineMonitor();
                    }
                }

                lbCurDate.Text = (ut.Language == "th" ? "วันที่ : " : " Date : ") + DateTime.Today.ToString("dd-MM-yyyy") + Environment.NewLine
                    + (ut.Language == "th" ? "เวลา : " : "Time : ") + DateTime.Now.ToString("HH:mm:ss") + " ";

                Label lb = null;
                try
                {
                    // Searches all nested controls by name, so the label is found wherever it sits
                    // on the form.
                    lb = (Label)this.Controls.Find("lbAuDn2", true).FirstOrDefault();
                }
                catch (Exception errlb)
                {
                    ut.showMsg(errlb.ToString() + "\n Line : 2304", "");
                }
                if (lb != null)
                {
                    if (ut.Language == "en")
                    {
                        lb.Text = ut.autoDnFlg ? "Yes" : "No";
                    }
                    else
                    {
                        lb.Text = ut.autoDnFlg ? "ใช่" : "ไม่ใช่";
                    }
                }

                // This only ever switches both auto-load timers on; clearing autoDnFlg does not
                // stop them here.
                if (ut.autoDnFlg && !timerAutoLoad.Enabled)
                {
                    timerAutoLoad.Enabled = ut.autoDnFlg;
                    timerAutoLoad2.Enabled = ut.autoDnFlg;
                }

                // resend runs only when unsent rows exist, auto SMS is on and
                // ut.IsInternetAvailable reports a connection.
                sql = "select count(id) from transcantime where sendsmsflg=0";
                int nc = Convert.ToInt32(ut.haveData(sql));
                if (nc > 0)
                {
                    if (ut.autoSMSFlg && ut.IsInternetAvailable())
                    {
                        resend();
                    }
                }

                recordToStudent();
                ExportAuto();
                // RunWorkerAsync throws if backgroundWorker3 is still busy from an earlier tick;
                // the handler's catch absorbs that.
                backgroundWorker3.RunWorkerAsync(1000);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sets the attendance device's clock to the PC's current time through the handle held in
        /// FKAttendDLL.nCommHandleIndex and reports the return code with ReturnResultPrint.
        /// Exceptions are discarded.
        /// </summary>
        private void Autotime()
        {
            try
            {
                int Ret;
                DateTime st = System.DateTime.Now;
                Ret = FKAttendDLL.FK_SetDeviceTime(FKAttendDLL.nCommHandleIndex, st);
                FKAttendDLL.ReturnResultPrint(Ret);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Closing the side view resets firstDisplay and releases both preview images.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            firstDisplay = false;
            pnOtherView.Visible = false;
            pictureBox1.Image = null;
            pictureBox2.Image = null;
        }

        /// <summary>
        /// otherView 1 asks for confirmation, then empties the whole AutoLoadErr table and hides
        /// the panel. otherView 2 instead opens the password panel.
        /// </summary>
        private void btnDelLog_Click(object sender, EventArgs e)
        {
            if (otherView == 1)
            {
                if (ut.confirm(ut.Language == "th" ? "คุณต้องการลบ Log ทั้งหมด ?" : "Do you want to delete Error Log ?", ""))
                {
                    ut.Execute("truncate table AutoLoadErr", 0);
                    gv.DataSource = null;
                    pnOtherView.Visible = false;
                }
            }
            else if (otherView == 2)
            {
                // Stores the grid height as a string in gv.Tag and disables the grid and buttons
                // while the password panel is up.
                gv.Tag = gv.Height.ToString();
                gv.Enabled = false;
                btnClose.Visible = false;
                btnDelLog.Visible = false;
                pnPassword.Visible = true;
                pnPassword.Top = 200;
                // Centres the password panel across the view. For example, an 800-pixel view with
                // a 300-pixel panel puts its left edge at 250.
                pnPassword.Left = (pnOtherView.Width - pnPassword.Width) / 2;
                txtAskPassword.Text = "";
                txtAskPassword.Focus();
            }
        }

        private void menuViewErrorLog_Click(object sender, EventArgs e)
        {
            // Both menu items open the same form and differ only in the Tag they set before
            // showForm.
            FrmShowRealTimeScan frm = new FrmShowRealTimeScan(ut);
            frm.Tag = "1";
            showForm(frm, true);
        }

        private void menuRawScanData_Click(object sender, EventArgs e)
        {
            FrmShowRealTimeScan frm = new FrmShowRealTimeScan(ut);
            frm.Tag = "2";
            showForm(frm, true);
        }       

        /// <summary>
        /// Sets header text by ut.Language. In scan mode it also sets each column's Tag to a
        /// "Thai:English" pair and centres most columns; otherwise it relabels the enrollment
        /// columns. The scan layout looks columns up by their Thai names, so a missing column
        /// throws and is shown with showMsg. An empty or unbound grid clears both preview pictures
        /// instead.
        /// </summary>
        private void gvColumnTxt()
        {

            if (gv.DataSource != null && gv.Rows.Count > 0)
            {
                try
                {
                    if (rdbScan.Checked)
                    {
                        gv.Columns["item"].HeaderText = (ut.Language == "th" ? "ลำดับ" : "Item");
                        gv.Columns["item"].Tag = "ลำดับ:Item";
                        gv.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["เลขที่ในเครื่อง"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["เลขที่ในเครื่อง"].HeaderText = (ut.Language == "th" ? "เลขที่ในเครื่อง" : "Enroll#");
                        gv.Columns["เลขที่ในเครื่อง"].Tag = "เลขที่ในเครื่อง:Enroll#";
                        gv.Columns["ชื่อนามสกุล"].HeaderText = (ut.Language == "th" ? "ชื่อนามสกุล" : "Name");
                        gv.Columns["ชื่อนามสกุล"].Tag = "ชื่อนามสกุล:Name";
                        gv.Columns["แผนก"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["แผนก"].HeaderText = (ut.Language == "th" ? "แผนก" : "Department");
                        gv.Columns["แผนก"].Tag = "แผนก:Department";
                        gv.Columns["บันทึกที่เครื่อง"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["บันทึกที่เครื่อง"].HeaderText = (ut.Language == "th" ? "บันทึกที่เครือง" : "Machine");
                        gv.Columns["บันทึกที่เครื่อง"].Tag = "บันทึกที่เครือง:Machine";
                        gv.Columns["ประเภท"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["ประเภท"].HeaderText = (ut.Language == "th" ? "ประเภท" : "Type");
                        gv.Columns["ประเภท"].Tag = "ประเภท:Type";
                        gv.Columns["วันเวลาที่บันทึก"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["วันเวลาที่บันทึก"].HeaderText = (ut.Language == "th" ? "วันเวลาที่บันทึก" : "Stamped");
                        gv.Columns["วันเวลาที่บันทึก"].Tag = "วันเวลาที่บันทึก:Stamped";
                        gv.Columns["วันเวลาที่ดึงข้อมูลเข้าระบบ"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["วันเวลาที่ดึงข้อมูลเข้าระบบ"].HeaderText = (ut.Language == "th" ? "วันเวลาที่ดึงข้อมูลเข้าระบบ" : "Get Data Date");
                        gv.Columns["วันเวลาที่ดึงข้อมูลเข้าระบบ"].Tag = "วันเวลาที่ดึงข้อมูลเข้าระบบ:Get Data Date";
                        gv.Columns["การส่งSMS"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["การส่งSMS"].HeaderText = (ut.Language == "th" ? "การส่งSMS" : "SMS Sent");
                        gv.Columns["การส่งSMS"].Tag = "การส่งSMS:SMS Sent";
                        gv.Columns["วันเวลาส่งSMS"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["วันเวลาส่งSMS"].HeaderText = (ut.Language == "th" ? "วันเวลาส่งSMS" : "SMS Date");
                        gv.Columns["วันเวลาส่งSMS"].Tag = "วันเวลาส่งSMS:SMS Date";
                        gv.Columns["sentremark"].HeaderText = (ut.Language == "th" ? "หมายเหตุ" : "Remark");
                        gv.Columns["sentremark"].Tag = "หมายเหตุ:Remark";
                    }
                    else
                    {
                        gv.Columns["item"].HeaderText = (ut.Language == "th" ? "ลำดับ" : "Item");
                        gv.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["enrollnumber"].HeaderText = (ut.Language == "th" ? "เลขที่ในเครื่อง" : "Enroll#");
                        gv.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gv.Columns["studentname"].HeaderText = (ut.Language == "th" ? "ชื่อนามสกุล" : "Name");
                        gv.Columns["levelcode"].HeaderText = (ut.Language == "th" ? "แผนก" : "Department");
                        gv.Columns["levelcode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }

                }
                catch (Exception ex)
                {
                    ut.showMsg(ex.ToString() + "\n Line : 2476", "");
                }
            }
            else
            {
                pictureBox1.Image = null;
                pictureBox2.Image = null;
            }
        }




    }
}
