/*
 * Pulls attendance logs from networked time-clock devices on timers, turns raw scan rows into one
 * time row per person and day, prints a list of who clocked in today, and closes the device
 * connection on exit. Two timers each start a worker thread (autoDn, autoDn2), and each worker
 * runs autoDnData back on the UI thread with Invoke. autoDnData reads the machine table, picks the
 * SBXPCDLL or FKAttendDLL routines by device series, stores new scans through ut.sendSms and
 * repaints gvMonitor. The runTHR/runTHR2 flags and the THR/THR2 fields are shared by the timer
 * handlers, the workers and menuOut_Click, which aborts the threads before disconnecting.
 * recordToStudent separately pivots unprocessed transcantime rows into studenttime columns and
 * then marks them processed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using sbxpc;

namespace TorveLix
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Sets ut.RegOcxFlg to true when both RealSvrOcxTcp.ocx and AxImage.ocx are present. If
        /// either file is missing the flag keeps whatever value it already had; it is not cleared
        /// here.
        /// </summary>
        private void regOcx()
        {
            string RealSvrOcxTcpPath;
            string AxImagePath;

            // Each path is built by joining a backslash and the file name onto
            // Application.StartupPath, so the files are looked for only in the program's own
            // folder.
            RealSvrOcxTcpPath = Application.StartupPath + "\\RealSvrOcxTcp.ocx";
            AxImagePath = Application.StartupPath + "\\AxImage.ocx";

            if ((System.IO.File.Exists(RealSvrOcxTcpPath) == true) &&
                (System.IO.File.Exists(AxImagePath) == true))
            {
                ut.RegOcxFlg = true;
            }
        }


        /// <summary>
        /// Prints the day's clock-in list through a Crystal Reports document. When the query yields
        /// no table, it shows a short message on a side thread while input is blocked for about two
        /// seconds. Any exception that escapes the body, including a failure to load the report
        /// engine, ends in the message asking for the 32-bit Crystal Reports runtime.
        /// </summary>
        private void inPersonPrint(object sender, EventArgs e)
        {
            try
            {
                closeMonitor();
                // Builds a result with generic column names rep01 to rep06: a running number,
                // level name, both name columns joined by a space, both mobile columns joined, and
                // two fixed labels. rep01 is ROW_NUMBER over levelcode concatenated with
                // studentname, the same key as the final ORDER BY, so the numbering follows the
                // printed order. isnull keeps a missing part from turning the joined text into
                // NULL.
                sql = "select convert(nvarchar,row_number() over (order by b.levelcode + a.studentname)) as rep01,isnull(b.levelname, '') as rep02,";
                sql += "isnull(a.studentname, '') + ' ' + isnull(a.studentnamee, '') as rep03,";
                sql += "ISNULL(a.mobile, '') + ' ' + isnull(a.mobilerecvmsg, '') as rep04,";
                // The last two columns are constant text, Thai when ut.Language is "th" and
                // English otherwise, repeated in every row.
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
                // The inner join keeps only students who have a matching scan, and it yields one
                // row per IN scan of the day, so a student who scanned in twice today is listed
                // twice.
                sql += " inner join Transcantime c on a.enrollnumber = c.enrollnumber";
                // Compares the first ten characters of datetimescan with the server's current
                // date. Style 111 gives yyyy/mm/dd and the replace turns the slashes into dashes,
                // so datetimescan must begin with a yyyy-mm-dd date to match.
                sql += " where substring(c.datetimescan, 1, 10) = replace(convert(nvarchar, getdate(), 111), '/', '-')";
                sql += " and a.active = 1 and c.timetype = 'IN'";
                sql += " order by b.levelcode + a.studentname";

                // A null table from ut.getTable is the "nothing to print" signal; the else branch
                // below handles that case.
                DataTable Tp = ut.getTable(sql, 3000, false, false);
                if (Tp != null)
                {
                    string rpt;

                    // report4.rpt is loaded from the Report subfolder of the startup path. A
                    // missing file or a missing runtime throws, and the exception lands in the
                    // outer catch.
                    rpt = "report4.rpt";
                    CrystalDecisions.CrystalReports.Engine.ReportDocument crystalReport =
                        new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    crystalReport.Load(Application.StartupPath + "\\Report\\" + rpt);

                    crystalReport.SetDataSource(Tp);
                    // Formula field text is a Crystal formula, so the company name and caption are
                    // wrapped in single quotes to make them string literals.
                    crystalReport.DataDefinition.FormulaFields["compname"].Text =
                        "'" + ut.CompName + "'";
                    if (ut.Language == "th")
                    {
                        crystalReport.DataDefinition.FormulaFields["caption"].Text =
                            "'" + "รายชื่อพนักงานที่ยังทำงานอยู่" + "'";
                    }
                    else
                    {
                        crystalReport.DataDefinition.FormulaFields["caption"].Text =
                            "'" + "In Person Woking List" + "'";
                    }

                    try
                    {
                        // A fresh PrinterSettings receives only the printer name and the page
                        // range chosen in the dialog. Cancelling the dialog skips printing. Errors
                        // while printing are swallowed by the empty catch, so the report is still
                        // disposed below.
                        System.Drawing.Printing.PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();
                        using (PrintDialog dialog = new PrintDialog())
                        {
                            dialog.AllowSomePages = true;
                            dialog.PrinterSettings.PrintRange = System.Drawing.Printing.PrintRange.AllPages;
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                printerSettings.PrinterName = dialog.PrinterSettings.PrinterName;
                                printerSettings.FromPage = dialog.PrinterSettings.FromPage;
                                printerSettings.ToPage = dialog.PrinterSettings.ToPage;
                                printerSettings.PrintRange = dialog.PrinterSettings.PrintRange;
                                // The third argument false asks for uncollated output. A default
                                // PageSettings supplies paper and margins.
                                crystalReport.PrintToPrinter(printerSettings, new System.Drawing.Printing.PageSettings(), false);
                            }
                        }
                    }
                    catch
                    {
                    }

                    // Frees the report on both the printed and the cancelled paths. An exception
                    // thrown earlier in the block skips this line.
                    crystalReport.Dispose();
                }
                else
                {
                    // With no data, the cursor is moved to the screen point given by half the
                    // form's width and height, and is confined to the form's rectangle.
                    Cursor = new System.Windows.Forms.Cursor(Cursor.Current.Handle);
                    Cursor.Position = new Point(this.Width / 2, this.Height / 2);
                    Cursor.Clip = new Rectangle(this.Location, this.Size);
                    // BlockInput(true) stops keyboard and mouse input until the matching
                    // BlockInput(false) below. Both calls are guarded the same way, so the release
                    // is still attempted where the block could not be made.
                    try { BlockInput(true); } catch (TypeLoadException) { } // no user32 under Mono

                    // msgFewMin runs on its own thread so that the UI thread stays free to time
                    // the message out.
                    Thread THR3 = new Thread(msgFewMin);

                    THR3.Start();
                    // The UI thread waits two seconds; input stays blocked for that whole time.
                    Thread.Sleep(2000);

                    // If the message thread is still alive after two seconds, it is aborted, focus
                    // returns to gvMonitor, and the cursor is moved 50 pixels up and left and
                    // clipped to the form again. If the thread has already finished, these steps
                    // are skipped.
                    if (THR3.IsAlive)
                    {
                        THR3.Abort();

                        this.gvMonitor.Focus();
                        this.ActiveControl = this.gvMonitor;
                        this.gvMonitor.Select();
                        Cursor = new System.Windows.Forms.Cursor(Cursor.Current.Handle);
                        Cursor.Position = new Point(Cursor.Position.X - 50, Cursor.Position.Y - 50);
                        Cursor.Clip = new Rectangle(this.Location, this.Size);
                        
                    }

                    

                    // Input is released on both paths here. The cursor clip set above stays in
                    // place.
                    try { BlockInput(false); } catch (TypeLoadException) { }


                }
            }
            catch {
                // Every failure in the method is handled the same way: the user is told to install
                // the 32-bit Crystal Reports runtime from the install folder under the startup
                // path, in Thai or English depending on ut.Language.
                if (ut.Language == "th")
                {
                    ut.showMsg2("กรุณา Install CystalReport 32 บิต เพื่อให้ระบบสามารถทำงานได้อย่างถูกต้อง\n" +
                        " อยู่ที่ " + Application.StartupPath.ToString() + "\\install\\CRRuntime_32bit_13_0_21.msi", "");
                }
                else
                {
                    ut.showMsg2("Please install CystalReport 32 bit first.\n" +
                        " It is in " + Application.StartupPath.ToString() + "\\install\\CRRuntime_32bit_13_0_21.msi", "");
                }
            }
        }

        /// <summary>
        /// Shows the "no clock-in for today" notice in the current language. It runs on the thread
        /// started by inPersonPrint, which aborts it if it is still alive after two seconds.
        /// </summary>
        private void msgFewMin()
        {
            ut.showMsg2((ut.Language == "th") ? "ไม่พบข้อมูลพนักงานที่สแกนเข้างานในวันนี้..." : "No have any employeee clock in for today...", "");
        }

        /// <summary>
        /// Deletes every StudentTime row for one enroll number whose tdate falls on the given day.
        /// Only the date part is compared, so any time stored in tdate is ignored. Both values are
        /// passed as SQL parameters, and enda must be text that SQL Server can convert to a date.
        /// </summary>
        private void deleteStudenttime(string enno,string enda)
        {
           string sqlStu = " delete StudentTime where enrollnumber = @enno and"
                         + "  convert(date,tdate) = @enda";
            SqlCommand commandStu = new SqlCommand();
            commandStu.CommandText = sqlStu;
            commandStu.CommandType = CommandType.Text;
            commandStu.Connection = ut.Con();
            // A null argument is replaced by an empty string, because AddWithValue with a null
            // value leaves the parameter without a value and the command fails when run.
            commandStu.Parameters.AddWithValue("@enno", (object)enno ?? string.Empty);
            commandStu.Parameters.AddWithValue("@enda", (object)enda ?? string.Empty);
            // ExecuteNonQuery needs the connection from ut.Con() to be open already. If it throws,
            // the exception reaches the caller and the Close below does not run.
            commandStu.ExecuteNonQuery();
            commandStu.Connection.Close();
        }
        /// <summary>
        /// Copies unprocessed scans from transcantime into studenttime, one row per enroll number
        /// and day, with the scans spread across numbered time columns. For each unprocessed scan
        /// it pivots all of that person's scans for the same day, inserts or updates the
        /// studenttime row, and then sets recordtostudent to 1 on all of them. A failure in one
        /// pass is shown in a message box and the loop continues with the next row.
        /// </summary>
        private void recordToStudent()
        {
            DataTable T1 = new DataTable();

            // sdate and stime are cut from datetimescan by position: characters 1 to 10 give the
            // date and 12 to 19 the time, so the stored text must look like yyyy-mm-dd hh:mm:ss.
            // The list is ordered by person, date and time.
            sql = "select id,enrollnumber, substring(datetimescan,1,10) as sdate, substring(datetimescan,12,8) as stime from transcantime where recordtostudent=0 or recordtostudent is null order by enrollnumber,sdate,stime";

            DataTable T = ut.getTable(sql, 3000, false, false);
            if (T == null)
            {

            }
            else
            {
                if(T!=null)
                {
                    int cT = T.Rows.Count;
                    string idx = "";
                    string id = "0";
                    string enn = "0";
                    string endate = "";
                    string sentime = "";
                    int tn = 0;
                    // Rows that share a person and day each pass through this body. Once the first
                    // of them marks the day processed, whether the rest are skipped depends on the
                    // T2 query below, which is only tested for null.
                    foreach (DataRow dr in T.Rows)
                    {
                        id = dr["id"].ToString();
                        enn     =dr["enrollnumber"].ToString();
                        endate  =dr["sdate"].ToString();
                        sentime =dr["stime"].ToString();
                        // T2 re-reads the unprocessed scans for this person and day. Its rows are
                        // not read; only its null test gates the rest of the pass.
                        sql = "select id,enrollnumber, substring(datetimescan,1,10) as sdate, substring(datetimescan,12,8) as stime from transcantime ";
                        sql += " where ( recordtostudent=0  or recordtostudent is null)";
                        sql = sql + "  and enrollnumber ='" + enn + "'"; ;
                        sql = sql + "         and  convert(date,datetimescan) between '" + endate + "' and '" + endate + "'";
                        sql += " order by enrollnumber,sdate,stime";
                        DataTable T2 = ut.getTable(sql, 3000, false, false);
                        if (T2 == null)
                        {

                        }
                        else
                        {
                            try
                            {
                                // The batch first copies every scan of this person on this day,
                                // processed or not, into #temp.
                                sql = " DECLARE @cols AS NVARCHAR(MAX),  @query  AS NVARCHAR(MAX);";
                                sql += " SELECT * ";
                                sql += " INTO #temp";
                                sql += " FROM (";
                                sql += "      SELECT enrollnumber,";
                                sql += "             convert(datetime,datetimescan) as CardDateTime,";
                                sql += "             Cast(datetimescan As Date)AS tdate,";
                                // RN numbers the day's scans 1, 2, 3 and so on in time order,
                                // restarting for each person and date.
                                sql += "             Row_Number() over(Partition By enrollnumber,Cast(datetimescan As Date) Order By enrollnumber,datetimescan) AS RN";
                                sql += "      FROM Transcantime";
                                sql = sql + "      where enrollnumber ='" + enn + "'"; ;
                                sql = sql + "            and  convert(date,datetimescan) between '" + endate + "' and '" + endate + "'";
                                sql += "      )AS x";
                                // @cols is built from the distinct RN values as a comma-separated
                                // list of bracketed names; with three scans it becomes
                                // [1],[2],[3]. FOR XML PATH('') joins the pieces and STUFF removes
                                // the leading comma.
                                sql += " SET @cols = STUFF((SELECT  ',' + QUOTENAME(convert(nvarchar(max),RN)) ";
                                sql += " FROM #temp  group by RN  ORDER BY RN ";
                                sql += "             FOR XML PATH(''), TYPE";
                                sql += "             ).value('.', 'NVARCHAR(MAX)') ";
                                sql += "             ,1,1,'')";


                                // The pivot query is assembled as text because its column list
                                // depends on how many scans the day has. It returns one row
                                // holding enrollnumber, tdate and one column per RN.
                                sql += "set @query  = ' select enrollnumber,tdate,' + @cols + '  from";
                                sql += "  ( ";
                                sql += "     select enrollnumber";
                                // Style 108 reduces each scan to its hh:mm:ss text, which is the
                                // value the pivot places under each RN column.
                                sql += "            ,(Convert(char(8),convert(datetime,CardDateTime), 108)) as CardDateTime";
                                sql += "            ,tdate";
                                sql += "            ,convert(nvarchar(max),RN) as RN";
                                sql += "     from #temp ";
                                sql += "  ) x";
                                sql += "  pivot";
                                sql += "  (";
                                sql += "     max(CardDateTime)";
                                sql += "     for RN in (' + @cols + ')";
                                sql += "  ) p  order by enrollnumber,tdate'";



                                sql += " execute(@query)";

                                // Dropping #temp at the end of the batch lets the next pass create
                                // it again on the same session without a name clash.
                                sql += " drop table #temp;";

                                DataTable T3 = ut.getTable(sql, 3000, false, false);

                                string tt1="0";
                                string tt2="0";


                                // When the pivot returns no table or no rows, nothing is written
                                // and the scans stay unprocessed.
                                if (T3 != null && T3.Rows.Count > 0)
                                {
                                    // Looks up an existing studenttime row for this day and
                                    // person. A null table is taken to mean that no row exists.
                                    sql = "select top 1 id,enrollnumber from "
                                            + "  studenttime where tdate=N'" + endate + "' "
                                            + " and enrollnumber =" + enn  ?? "";
                                     

                                     DataTable T4 = ut.getTable(sql, 3000, false, false);

                                     // A new row starts with time01 and time21 both set to the
                                     // time of the scan that started this pass. The loop below
                                     // then writes every pivoted time into the numbered columns.
                                     if (T4 == null)
                                     {
                                        sql = "insert into studenttime (enrollnumber,tdate,time01,time21) values (";
                                        sql = sql + enn + ",N'" + endate + "',N'" + sentime + "',N'" + sentime + "'";
                                        sql += ")";

                                         ut.Execute(sql, 0);

                                         // Walks the single pivoted row and skips the two key
                                         // columns, so only RN columns are written.
                                         foreach (DataRow dr2 in T3.Rows)
                                         {
                                             foreach (DataColumn dc in T3.Columns)
                                             {
                                                 if (dc.ColumnName != "enrollnumber" && dc.ColumnName != "tdate")
                                                 {
                                                     if (dr2[dc] != null)
                                                     {
                                                         string mtime = dr2[dc].ToString();
                                                         // Pivot column names are RN numbers, so they parse
                                                         // as integers.
                                                         int columnname = Convert.ToInt32(dc.ColumnName);
                                                         // Each time is written twice, to time{RN} and to
                                                         // time{RN+20}, with a leading zero added below 10.
                                                         // For example, RN 3 writes time03 and time23, and RN
                                                         // 12 writes time12 and time32.
                                                         if (columnname < 10)
                                                         {
                                                             tt1 = "0";
                                                             tt1 = tt1 + columnname;
                                                         }
                                                         else
                                                         {
                                                             tt1 = columnname.ToString();
                                                         }

                                                         tt2 = (20 + columnname).ToString();
                                                         // From RN 20 on, every scan goes to time20 and
                                                         // time40. With 25 scans, those two columns end up
                                                         // holding the 25th time, because each later write
                                                         // replaces the one before.
                                                         if (columnname > 19)
                                                         {
                                                             tt1 = "20";
                                                             tt2 = "40";
                                                         }
                                                         // This update finds the new row by date and enroll
                                                         // number, the same keys used in the insert just
                                                         // above.
                                                         sql = "update studenttime set time" + tt1 + " = N'" + mtime + "' ,time" + tt2 + " = N'" + mtime + "'";
                                                         sql += "  where tdate =N'" + endate + "' and enrollnumber =" + enn;
                                                         ut.Execute(sql, 0);
                                                     }
                                                     else
                                                     {
                                                         break;
                                                     }
                                                 }

                                             }
                                         }

                                     }

                                   // When a row already exists, its id from the top-1 lookup
                                   // drives the updates. The loop rewrites the numbered columns
                                   // with the whole day's pivoted times, including scans recorded
                                   // earlier.
                                   if (T4 != null && T4.Rows.Count > 0)
                                   {
                                     idx = T4.Rows[0][0].ToString();
                                     foreach (DataRow dr2 in T3.Rows)
                                     {
                                         foreach (DataColumn dc in T3.Columns)
                                         {
                                             if (dc.ColumnName != "enrollnumber" && dc.ColumnName != "tdate")
                                             {
                                                 if (dr2[dc] != null)
                                                 {
                                                     string mtime = dr2[dc].ToString();
                                                     int columnname = Convert.ToInt32(dc.ColumnName);
                                                     if (columnname < 10)
                                                     {
                                                         tt1 = "0";
                                                         tt1 = tt1 + columnname;
                                                     }
                                                     else
                                                     {
                                                         tt1 = columnname.ToString();
                                                     }

                                                     tt2 = (20+columnname).ToString();
                                                     if(columnname > 19)
                                                     {
                                                         tt1 = "20";
                                                         tt2 = "40";
                                                     }
                                                     sql = "update studenttime set time" + tt1 + " = N'" + mtime + "' ,time" + tt2 + " = N'" + mtime + "'";
                                                     // Here the row is addressed by its id rather than by
                                                     // date and person.
                                                     sql += "  where id = " + idx;
                                                     ut.Execute(sql, 0);
                                                 }
                                                 else
                                                 {
                                                     break;
                                                 }
                                             }
                                             
                                         }
                                     }
                                   }

                                   // Marks all of this person's scans on this day as processed,
                                   // not only the one that started the pass, since the pivot
                                   // covered them all. It runs on both the insert and the update
                                   // paths.
                                   sql = "update transcantime set " +
                                         "  recordtostudent =1 " +
                                         "where enrollnumber= " + enn +
                                         " and CONVERT(date,datetimescan) between '" + endate + "' and '" + endate + "'";
                                    ut.Execute(sql, 0);

                                }



                            }
                            catch (Exception xx)
                            {
                                // Any failure in this pass is shown with the full exception text,
                                // and the loop moves on. If the error came before the marking
                                // update, the scans of this pass stay unprocessed.
                                MessageBox.Show(xx.ToString());
                            }

                        }
                        

                    }
                    // Releases the scan list once every row has been visited.
                    if(T!=null)
                    {
                        T.Dispose();
                    }

                    if(T1!=null)
                    {
                        T1.Dispose();
                    }
                }
            }
        }

        private void lbLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }


        /// <summary>
        /// Closes the form. When a device is connected, it first aborts the running download
        /// threads, turns their timers off, zeroes ut.mbytCurEnrollData, re-enables the device on
        /// the FKAttendDLL.nCommHandleIndex handle and then disconnects it.
        /// </summary>
        private void menuOut_Click(object sender, EventArgs e)
        {
            if (ut.MachineConected == true)
            {
                //timer
                if (runTHR)
                {
                    // A thread is aborted only while its run flag is set, and the field is set to
                    // null so that a later tick would create a fresh thread.
                    if (THR != null)
                    {
                        THR.Abort();
                        THR = null;
                    }
                    timerAutoLoad.Enabled = false;
                }
                if (runTHR2)
                {
                    if (THR2 != null)
                    {
                        THR2.Abort();
                        THR2 = null;
                    }
                    timerAutoLoad2.Enabled = false;
                }

                //clear memory
                Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                // The device is switched back to enabled before the disconnect, so it is not left
                // in the disabled state.
                FKAttendDLL.FK_EnableDevice(FKAttendDLL.nCommHandleIndex, 1);
                FKAttendDLL.FK_DisConnect(FKAttendDLL.nCommHandleIndex);
            }
            #region << Add timer for check machine >>

            // Both check-machine timer flags are cleared whether or not a device was connected.
            Util.timer718 = false;
            Util.timer712 = false;

            #endregion
            // Close runs on every path, after the device and thread cleanup above.
            Close();
        }

        /// <summary>
        /// Starts or clears the first download worker. When no run is active, a null THR leads to a
        /// new autoDn thread, while a non-null THR (a finished run) is aborted and set to null
        /// instead. With runs shorter than the interval this alternates: tick 1 starts a run, tick
        /// 2 clears it, tick 3 starts again. While runTHR is true the tick does nothing.
        /// </summary>
        private void timerAutoLoad_Tick(object sender, EventArgs e)
        {
            
            if (runTHR == false)
            { 
                if (THR == null)
                {
                    THR = new Thread(new ThreadStart(autoDn));
                    THR.Start();

                }
                else
                {
                    // Reaching this line means the previous autoDn thread has reset runTHR, so
                    // only the field is cleared here; no download starts on this tick.
                    THR.Abort();
                    THR = null;
                }

                // The timer is re-armed from ut.autoDnFlg only on ticks where no run is active.
                timerAutoLoad.Enabled = ut.autoDnFlg;
               
           }

        }
        /// <summary>
        /// Uses the same start-or-clear cycle as the first timer, driving autoDn2. Here the timer
        /// is re-armed from ut.autoDnFlg on every tick, even while a run is active.
        /// </summary>
        private void timerAutoLoad2_Tick(object sender, EventArgs e)
        {
            if (runTHR2 == false)
            {
                if (THR2 == null)
                {
                    THR2 = new Thread(new ThreadStart(autoDn2));
                    THR2.Start();

                }
                else
                {

                    THR2.Abort();
                    THR2 = null;
                }

            }
            timerAutoLoad2.Enabled = ut.autoDnFlg;
        }

        /// <summary>
        /// Worker for the first timer. It downloads only when the server's current hh:mm appears in
        /// autoloadtime, and then only from machines whose autodownloadtype is 0. runTHR is true
        /// during the run so that timer ticks leave the thread alone.
        /// </summary>
        private void autoDn()
        {
            string v;
            int ret = 0;


            // Returning here before runTHR is set means the next tick sees an idle worker and
            // clears THR.
            if (ut.ConnectOkFlg == false)
            {
                return;
            }
            runTHR = true;
            string str = "";
           
            #region << กำหนดช่วงเวลาดึงข้อมูล >>

            str = "";
            // Style 108 yields hh:mi:ss and varchar(5) keeps only hh:mi, so a loadtime of 08:30
            // matches any tick during that server minute.
            str = "declare @tn varchar(5);";
            str += "set @tn = convert(varchar(5), getdate(), 108);";
            str += "select loadtime from autoloadtime where loadtime = @tn";
            // An empty string from ut.haveData is read as "no matching load time", and the run
            // ends without contacting any device.
            v = ut.haveData(str);
            if (v.Length > 0)
            {
                // The machine identified by ut.machineHandle is left out of the list.
                str = "select machineno,ip,port,password,modelcode,autodownloadtype,isnull(dnsflg,0) as dnsflg from machine where machineno != " + ut.machineHandle.ToString() + " and autodownloadtype = 0 " + " order by machineno";
                // Invoke runs autoDnData on the UI thread and blocks this worker until it returns,
                // since autoDnData updates gvMonitor and the timers. The result is the count from
                // the latest batch of added records.
                ret = (int)Invoke(new Func<int>(() => autoDnData(str)));
                if (ret > 0)
                {
                    // UpdateComeQty is called only when the run added records.
                    UpdateComeQty("");
                }
            }

            #endregion

            runTHR = false;
        }


        /// <summary>
        /// Worker for the second timer. Unlike autoDn, it has no load-time check, so every run
        /// downloads from all machines whose autodownloadtype is 1, again excluding
        /// ut.machineHandle.
        /// </summary>
        private void autoDn2()
        {
            string tname = " -> สำเร็จ";
            string id = "0";
            UInt32 iPIN = 0;
            int ret = 0;
            int itmp = 0;
            int iflg = 0;
            DateTime date = DateTime.MinValue;
            string strTime = "";
            int iCnt = 0;
            int enrNum = 0;
            int idwInOutMode = 0;
            string sEnrollNumber_ = "         ";   // own spaces for working '0' prefix
            string str0 = "";
            string str1 = "";
            string ticTime = date.ToString("HH:mm");
            string stampTime = "";


            // As in autoDn, an early return leaves runTHR2 false, so the next tick clears THR2.
            if (ut.ConnectOkFlg == false)
            {
                return;
            }
            runTHR2 = true;
            string str = "";

            #region << กำหนดช่วงเวลาดึงข้อมูล >>

            str = "";
            str = "select machineno,ip,port,password,modelcode,autodownloadtype,isnull(dnsflg,0) as dnsflg from machine where machineno != " + ut.machineHandle.ToString() + " and autodownloadtype = 1 " + " order by machineno";
            // autoDnData runs on the UI thread through Invoke while this worker waits for its
            // count.
            ret = (int)Invoke(new Func<int>(() => autoDnData(str)));
            
            if (ret > 0)
            {
                UpdateComeQty("");
            }
            

            #endregion

            runTHR2 = false;
        }

        /// <summary>
        /// Downloads attendance logs from each machine row returned by sql and stores the new
        /// scans. It returns the count from the most recent batch that added records, or 0. It
        /// reads each machine's series from the Machine table: "H" devices go through SBXPCDLL, "S"
        /// devices through FKAttendDLL, and other series are passed over. The grid row of the
        /// machine being read is shown green while it is connected. Any exception ends the whole
        /// run and returns ret as it stood.
        /// </summary>
        private int autoDnData(string sql)
        {
            // These two SBXPCDLL calls are made once per call, before any device is contacted.
            SBXPCDLL.DotNET();
            SBXPCDLL._DisableTranseiveCallback();

            int ret = 0;
            try
            {


                // The query passed in must supply machineno, ip, port, password, autodownloadtype
                // and dnsflg, which the loop reads by name.
                DataTable Tb = ut.getTable(sql, 3000, false, false);
                if (Tb != null)
                {

                    string ma = "";
                    string str = "";
                    int itmp = 0;
                    int machineno = 0;
                    string mip = "";
                    int port = 0;
                    int timeOut = 5000;
                    int net_id = 0;
                    int pwd = 0;
                    int ads = 0;
                    string umc = "0";
                    bool cloud = false;
                    string work =  "IN";

                    

                    int iCnt = 0;
                    int totalData = 0;

                    totalData = Tb.Rows.Count;

                    foreach (DataRow dr in Tb.Rows)
                    {
                        // Clearing ut.autoDnFlg stops the run between machines and turns both
                        // timers off.
                        if (ut.autoDnFlg == false)
                        {
                            timerAutoLoad.Enabled = ut.autoDnFlg;
                            timerAutoLoad2.Enabled = ut.autoDnFlg;
                            break;
                        }


                        iCnt++;

                        cloud = false;
                        work = "IN";

                        machineno = Convert.ToInt32(dr["machineno"].ToString());
                        mip = dr["ip"].ToString();
                        umc = dr["dnsflg"].ToString();
                        // When dnsflg is 1, the ip column holds a host name that ut.urlToIP
                        // resolves. The resolved mip is what the S-series connect below uses.
                        if(umc == "1")
                        {
                            mip = ut.urlToIP(mip);
                        }
                        port = Convert.ToInt32(dr["port"].ToString());
                        // port, password and autodownloadtype must be integer text. A bad value
                        // throws and ends the run through the outer catch.
                        pwd = Convert.ToInt32(dr["password"].ToString());
                        ads = Convert.ToInt32(dr["autodownloadtype"].ToString());

                        sql = "select series from Machine where machineno = '" + machineno + "'";
                        DataTable Td = ut.getTable(sql, 3000, false, false);

                        // The series value picks the device library. An empty Td throws at Rows[0]
                        // and ends the run through the outer catch.
                        if (Td.Rows[0][0].ToString() == "H")
                        {
                            int iFlag = 0;

                            
                            // DoEvents lets the form repaint while blocking device calls run on
                            // the UI thread.
                            Application.DoEvents();

                            bool result = false;
                            result = SBXPCDLL.ConnectTcpip(Convert.ToInt32(machineno),
                                                         dr["ip"].ToString(),
                                                         port,
                                                         pwd
                                                         );

                            if (result == true)
                            {
                                // Every grid row is repainted: the row whose machineno matches
                                // turns green with "Conn.", and all other rows turn white with
                                // "Disconn.".
                                foreach (DataGridViewRow R in gvMonitor.Rows)
                                {
                                    if (R.Cells["machineno"].Value.ToString().Trim() == machineno.ToString().Trim())
                                    {

                                        R.Cells[3].Value = "Conn.";
                                        R.DefaultCellStyle.BackColor = System.Drawing.Color.Green;
                                        R.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                                    }
                                    else
                                    {
                                        R.Cells[3].Value = "Disconn.";
                                        R.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                                        R.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                                    }
                                }


                                //禁用设备
                                result = SBXPCDLL.EnableDevice(machineno, 0);


                                // The device has just been disabled with EnableDevice(machineno,
                                // 0) and is re-enabled after the loop. ReadGeneralLogData must
                                // succeed first; GetGeneralLogData then returns one record per
                                // call until it returns false.
                                result = SBXPCDLL.ReadGeneralLogData(machineno, 1);
                                if (result == true)
                                {
                                    
                                    Application.DoEvents();

                                    while (true)
                                    {
                                        GLogInfo gLogInfo = new GLogInfo();

                                        result = SBXPCDLL.GetGeneralLogData(machineno, out gLogInfo.tmno,
                                                           out gLogInfo.seno,
                                                           out gLogInfo.smno,
                                                           out gLogInfo.vmode,
                                                           out gLogInfo.yr,
                                                           out gLogInfo.mon,
                                                           out gLogInfo.day,
                                                           out gLogInfo.hr,
                                                           out gLogInfo.min,
                                                           out gLogInfo.sec
                                                           );

                                        // The enroll number as text is fetched for every call,
                                        // before the end-of-data test below.
                                        SBXPCDLL.GetLastBigUserId_AsString1(machineno, out gLogInfo.sEnrollNumber_, true);

                                        if (result == false)
                                        {
                                            break;
                                        }

                                        // Every record read, including those with seno 0, is
                                        // appended to glogs_.
                                        this.glogs_.Add(gLogInfo);

                                        Application.DoEvents();


                                        // Records with seno 0 stay in glogs_ but are not stored or
                                        // counted.
                                        if (gLogInfo.seno != 0)
                                        {
                                            
                                            string sTime = gLogInfo.day + "-" + gLogInfo.mon + "-" + gLogInfo.yr;
                                            string vType = "";
                                            string s0 = "         ";   // own spaces for working '0' prefix
                                            string s1 = "";
                                            string s2 = "";
                                            string str11 = "";
                                            // Maps the record's verify-mode text to the label
                                            // passed to sendSms; any other value leaves vType
                                            // empty.
                                            if (gLogInfo.verify_mode == "--") vType = "face";
                                            else if (gLogInfo.verify_mode == "Card_DutyOff") vType = "Card";
                                            else if (gLogInfo.verify_mode == "Password_DutyOff") vType = "Password";

                                            stamptime = vDate.ToString("HH:mm");

                                            this.ar++;

                                            s2 = s0 + gLogInfo.seno + s0 + s0 + vType + s0 + vDate.ToString("dd-MM-yyyy   HH:mm:ss tt");
                                            str11 = s0 + gLogInfo.seno + s0 + s0 + vType + "     " + vDate.ToString("dd-MM-yyyy   HH:mm:ss tt");
                                            s1 = vDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                                            strDateTime = vDate.ToString("yyyy-MM-dd HH:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture);

                                            #region << check data before execute >>

                                            // A scan counts as new only if no transcantime row has
                                            // the same enroll number, machine, verify mode and
                                            // datetimescan text. This keeps a re-read of the
                                            // device log from storing the same scan twice.
                                            str = "select machineno from transcantime where enrollnumber="
                                                 + "" + gLogInfo.seno + ""
                                                 + " and machineno=" + gLogInfo.smno
                                                 + " and verifymode=" + gLogInfo.vmode + ""
                                                 + " and datetimescan=N'" + gLogInfo.logtime + "'";

                                            if(ut.haveData(str).Length == 0)
                                            {
                                                // ut.sendSms receives the record and the ref
                                                // counters additem and fflg. The balloon and ret
                                                // below rely on sendSms raising additem when it
                                                // stores a scan.
                                                ut.sendSms(gLogInfo.seno.ToString(),
                                            gLogInfo.smno,
                                            gLogInfo.vmode,
                                            gLogInfo.logtime,
                                            gLogInfo.logtime,
                                            Convert.ToDateTime(gLogInfo.logtime),
                                            ref additem,
                                            ref fflg,
                                            "H",
                                            vType
                                            );

                                            
                                            //auto resend
                                            string linetokenaccess = ut.haveData("select top 1 isnull(linetokenaccess,'') as linetokenaccess from school");
                                            // After a new scan, resend runs only when automatic
                                            // SMS is on, the school table holds a non-empty line
                                            // token, and ut.IsInternetAvailable reports a
                                            // connection.
                                            if (ut.autoSMSFlg == true && linetokenaccess.Length > 0 && ut.IsInternetAvailable() == true)
                                            {
                                                resend();
                                                
                                            }
                                            
                                            }
                                            else
                                            {
                                                // Duplicates raise noadditem, which the balloon text
                                                // reports as items with problems.
                                                this.noadditem++;
                                            }

                                            #endregion
                                            // This check runs after every record, so a
                                            // Thai-language balloon appears as soon as additem is
                                            // above zero, and additem is then reset to 0. ret
                                            // keeps the size of that latest batch, which is what
                                            // the caller's ret > 0 test uses.
                                            if (additem > 0)
                                            {
                                                //show ballone tip - balloon
                                                System.ComponentModel.Container components = new System.ComponentModel.Container();
                                                NotifyIcon notifyIcon1 = new NotifyIcon(components);
                                                notifyIcon1.Visible = true;
                                                notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
                                                notifyIcon1.BalloonTipTitle = "ผลการดึงข้อมูลจาก เครื่องที่ " + machineno.ToString();
                                                notifyIcon1.BalloonTipText = "จำนวนที่ดึงเข้าระบบ : " + additem.ToString() + " รายการ" + Environment.NewLine + "จำนวนที่มีปัญหาในการดึง : " + noadditem.ToString() + " รายการ";
                                                notifyIcon1.ShowBalloonTip(2000);
                                                notifyIcon1.Dispose();
                                                ret = additem;
                                                additem = 0;
                                                
                                            }
                                        }
                                    }
                                }

                                
                                
                                
                            }

                            // After the H-series attempt, whether or not it connected, every grid
                            // row goes back to "Disconn." and the device is re-enabled and
                            // disconnected.
                            foreach (DataGridViewRow R in gvMonitor.Rows)
                            {
                                R.Cells[3].Value = "Disconn.";
                                R.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                                R.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                            }
                            SBXPCDLL.EnableDevice(machineno, 1); //ENABLE machine เดิม
                            SBXPCDLL.Disconnect(machineno);


                        }
                        else if (Td.Rows[0][0].ToString() == "S")
                        {
                            // Opens the S-series device with the resolved address, a 5000 ms
                            // timeout, net_id 0 and the stored password. The result goes into
                            // FKAttendDLL.autonCommHandleIndex, a separate field from the
                            // nCommHandleIndex used by menuOut_Click, and a value above zero
                            // counts as connected.
                            FKAttendDLL.autonCommHandleIndex = FKAttendDLL.FK_ConnectNet(machineno,
                                              mip,
                                              port,
                                              timeOut,
                                              net_id,
                                              pwd,
                                              1261
                                              );

                            if (FKAttendDLL.autonCommHandleIndex > 0)
                            {

                                // itmp is set to 1 here, so the block below runs on every
                                // successful connect.
                                itmp = 1;
                                if (itmp == 1)
                                {

                                    foreach (DataGridViewRow R in gvMonitor.Rows)
                                    {
                                        if (R.Cells["machineno"].Value.ToString().Trim() == machineno.ToString().Trim())
                                        {

                                            R.Cells[3].Value = "Conn.";
                                            R.DefaultCellStyle.BackColor = System.Drawing.Color.Green;
                                            R.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                                        }
                                        else
                                        {
                                            R.Cells[3].Value = "Disconn.";
                                            R.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                                            R.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                                        }
                                    }



                                    // FK_LoadGeneralLogData must return 1 before records are read.
                                    // Any other code goes to the error-log branch below.
                                    itmp = FKAttendDLL.FK_LoadGeneralLogData(FKAttendDLL.autonCommHandleIndex, 1);
                                    if (itmp == 1)
                                    {
                                        string index2 = " -> สำเร็จ";
                                        string index = "0";
                                        uint idwEnrollNumber = 0;
                                        int idwVerifyMode = 0, idwInOutMode = 0;
                                        DateTime lastdatetime = DateTime.MinValue;
                                        string strlogtime = "";
                                        int iCnt2 = 0;
                                        int addCount = 0;
                                        int noAddCount = 0;
                                        string sEnrollNumber_2 = "         ";
                                        string s11 = "";
                                        string s22 = "";
                                        string s33 = "";
                                        string ticTime = lastdatetime.ToString("HH:mm");
                                        string stampTime2 = "";
                                        // Devices that report string-ID support are read with the
                                        // string variant, which returns the enroll number as text.
                                        // Other devices return a uint that is converted to text.
                                        // Both paths leave the number in index.
                                        int supportStringID = FKAttendDLL.FK_GetLogDataIsSupportStringID(FKAttendDLL.autonCommHandleIndex);
                                        string tempstr = "";
                                        while (true)
                                        {
                                            if (supportStringID == 1)
                                            {
                                                itmp = FKAttendDLL.FK_GetGeneralLogData_StringID(FKAttendDLL.autonCommHandleIndex, ref index, ref idwVerifyMode, ref idwInOutMode, ref lastdatetime);
                                                index = index.Trim();
                                            }
                                            else
                                            {
                                                itmp = FKAttendDLL.FK_GetGeneralLogData(FKAttendDLL.autonCommHandleIndex, ref idwEnrollNumber, ref idwVerifyMode, ref idwInOutMode, ref lastdatetime);
                                                index = idwEnrollNumber.ToString().Trim();
                                            }
                                            // The loop ends on the first result other than 1, and
                                            // -7 is rewritten to 1 before leaving.
                                            if (itmp != 1)
                                            {
                                                if (itmp == -7)
                                                {
                                                    itmp = 1;
                                                }
                                                break;
                                            }

                                            iCnt2++;
                                            // strlogtime uses the invariant culture with a 24-hour
                                            // clock followed by the AM/PM designator, so one
                                            // o'clock in the afternoon reads 13:05:00 PM. That
                                            // exact text is compared with datetimescan and passed
                                            // to sendSms.
                                            s22 = sEnrollNumber_2 + index + sEnrollNumber_2 + sEnrollNumber_2 + ut.getVerifymodeToString(idwVerifyMode) + sEnrollNumber_2 + lastdatetime.ToString("dd-MM-yyyy   HH:mm:ss tt");
                                            s33 = sEnrollNumber_2 + index + sEnrollNumber_2 + sEnrollNumber_2 + ut.getVerifymodeToString(idwVerifyMode) + "     " + lastdatetime.ToString("dd-MM-yyyy   HH:mm:ss tt");
                                            s11 = lastdatetime.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                                            strlogtime = lastdatetime.ToString("yyyy-MM-dd HH:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture);


                                            #region << check data before execute and get descript name of company >>

                                            // Uses the same duplicate key as the H path, but with
                                            // the machine number from the table rather than one
                                            // from the record.
                                            str = "select machineno from transcantime where enrollnumber="
                                                 + "" + index + ""
                                                 + " and machineno=" + machineno
                                                 + " and verifymode=" + idwVerifyMode + ""
                                                 + " and datetimescan=N'" + strlogtime + "'";

                                            if (ut.haveData(str).Length == 0)
                                            {
                                                // addCount is raised through ref by sendSms. Unlike
                                                // the H path, no SMS resend is attempted here.
                                                ut.sendSms(index,
                                                machineno,
                                                idwVerifyMode,
                                                strlogtime,
                                                s11,
                                                lastdatetime,
                                                ref addCount,
                                                ref index2,
                                                "S",
                                                ""
                                                );
                                            }
           
                                            #endregion
                                            bool bSupportGetInOutReasonFromDevice = true;
                                        }

                                        
                                        // One balloon per machine is shown after the whole log has
                                        // been read, and ret takes that machine's count.
                                        if (addCount > 0)
                                        {
                                            //show ballone tip - balloon
                                            System.ComponentModel.Container components = new System.ComponentModel.Container();
                                            NotifyIcon notifyIcon1 = new NotifyIcon(components);
                                            notifyIcon1.Visible = true;
                                            notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
                                            notifyIcon1.BalloonTipTitle = "ผลการดึงข้อมูลจาก เครื่องที่ " + machineno.ToString();
                                            notifyIcon1.BalloonTipText = "จำนวนที่ดึงเข้าระบบ : " + addCount.ToString() + " รายการ" + Environment.NewLine + "จำนวนที่มีปัญหาในการดึง : " + noAddCount.ToString() + " รายการ";
                                            notifyIcon1.ShowBalloonTip(2000);
                                            notifyIcon1.Dispose();
                                            ret = addCount;
                                        }
                                    }
                                    else
                                    {
                                        // A load failure other than -8 is written to autoloaderr
                                        // with the machine number, the result text from
                                        // ReturnResultPrint, this computer's host name and the
                                        // code.
                                        if (itmp != -8)
                                        {
                                            str = "insert into autoloaderr (machineno,errmsg,machinename,errcode) values (";
                                            str = str + machineno.ToString() + ",N'" +
                                                  FKAttendDLL.ReturnResultPrint(itmp) +
                                                  "',N'" + Dns.GetHostName().ToString() +
                                                  "',N'" + itmp.ToString() + "'";
                                            str += ")";
                                            ut.Execute(str, 0);
                                        }

                                    }
                                }
                                // The handle is disconnected on both the success and the
                                // load-failure paths, and then the grid is reset.
                                FKAttendDLL.FK_DisConnect(FKAttendDLL.autonCommHandleIndex);

                                foreach (DataGridViewRow R in gvMonitor.Rows)
                                {
                                    R.Cells[3].Value = "Disconn.";
                                    R.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                                    R.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                                }
                            }
                            else
                            {
                                // On a failed connect, itmp holds the value left by earlier
                                // machines in this run, which is 0 before any S device has been
                                // read. The failure is logged and shown in a balloon only when
                                // itmp is something other than 0 or 1, and ReturnResultPrint is
                                // given the handle value here.
                                if (itmp != 0 && itmp != 1)
                                {
                                    str = "insert into autoloaderr (machineno,errmsg,machinename,errcode) values (";
                                    str = str + machineno.ToString() + ",N'" +
                                          FKAttendDLL.ReturnResultPrint(FKAttendDLL.autonCommHandleIndex) +
                                          "',N'" + Dns.GetHostName().ToString() +
                                          "',N'" + itmp.ToString() + "'";
                                    str += ")";
                                    ut.Execute(str, 0);

                                    //show ballone tip - balloon
                                    System.ComponentModel.Container components = new System.ComponentModel.Container();
                                    NotifyIcon notifyIcon1 = new NotifyIcon(components);
                                    notifyIcon1.Visible = true;
                                    notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
                                    notifyIcon1.BalloonTipTitle = "ผลการดึงข้อมูลจาก เครื่องที่ " + machineno.ToString();
                                    notifyIcon1.BalloonTipText = "ข้อผิดพลาด : " + FKAttendDLL.ReturnResultPrint(FKAttendDLL.autonCommHandleIndex);
                                    notifyIcon1.ShowBalloonTip(2000);
                                    notifyIcon1.Dispose();
                                }

                                if (iCnt < totalData)
                                {
                                    continue;
                                }
                            }
                        }
                    }
                    
                }

                // Releases the machine table after the loop ends, including after a break on
                // ut.autoDnFlg.
                if (Tb != null)
                {
                    Tb.Dispose();
                }

                Tb = null;
            }
            catch { }
            // Because exceptions are swallowed above, the caller receives ret as it stood when the
            // loop ended or failed.
            return ret;
        }




    }
}
