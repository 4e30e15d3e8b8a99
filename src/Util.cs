/*
 * Shared helper object for a time-attendance desktop program. It holds connection strings, display
 * settings and per-session state in public fields, and offers SQL Server and OleDb helpers,
 * message boxes, relabelling of WinForms screens, file helpers and network helpers. Scan events
 * come in through sendlinefacetab, sendline712, sendline718, sendSms and faceinsert. Each of these
 * inserts a transcantime row, counts the notices already sent that day, builds a Thai or English
 * message and posts it to LINE Notify through the smsLine family, then marks the newest
 * transcantime row with the outcome. A timer-driven routine builds a daily attendance summary as
 * an Excel workbook, chart images and an HTML table and mails them. Almost every member reads or
 * writes shared fields such as strCon, lineTKA and Language, so strCon must be set before any
 * database call and the order of calls matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Data;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Mail;
using System.Net.Sockets;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Text;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms.DataVisualization.Charting;

namespace TorveLix
{
    /// <summary>
    /// All state lives on the instance except the static flags, which every instance shares.
    /// Callers keep one object and fill strCon, Language and the sending flags before using the
    /// database or LINE helpers, because none of the methods take these values as arguments.
    /// </summary>
    public class Util
    {
        /// <summary>
        /// Scratch buffer for query text, written by genMachineModel, sendMail, smsLineface and
        /// SendlineGroup. sendMail also stores the server time in it for a moment. Each user
        /// overwrites it first, so no method may rely on a value another method left behind.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// Win32 locale item codes passed to SetLocaleInfo: the first selects the short-date
        /// picture and the second selects the date separator of the user locale.
        /// </summary>
        public const int LOCALE_SSHORTDATE = 0X001F;
        public const int LOCALE_SDATE = 0X001D;

        /// <summary>
        /// Win32 test for whether the machine has any network route to the Internet.
        /// IsInternetAvailable wraps it and falls back to the .NET network check when the library
        /// cannot be loaded.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int description, int reservedValue);

        /// <summary>
        /// Returns the handle of the window that has keyboard focus on the calling thread's message
        /// queue. GetFocusedControl maps that handle back to a WinForms control.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr GetFocus();

        /// <summary>
        /// Writes one locale item for the given locale id. SetShortDate uses it to change the short
        /// date format of the user profile, which affects other programs too, not just this
        /// process.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern Boolean SetLocaleInfo(UInt32 Locale, UInt32 LCType, string lpLCData);

        /// <summary>
        /// Locale id of the current user; SetShortDate passes it to SetLocaleInfo so that the
        /// user's own locale is the one edited.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern UInt32 GetUserDefaultLCID();
        
        /// <summary>
        /// SQL Server connection string used by Con, Conauto, ConExport and QueryDataTable.
        /// ConMaster derives a master-database string from it by replacing dbname, so dbname must
        /// appear in it only as the database name.
        /// </summary>
        public string strCon { get; set; }
        /// <summary>
        /// OleDb connection string opened by ConAc for getTableAc.
        /// </summary>
        public string strConAc { get; set; }
        /// <summary>
        /// Inserted into the capture folder path that smsLineface searches, between the scan date
        /// and the fixed "(8200)" segment, so it must match the folder names the capture software
        /// writes.
        /// </summary>
        public string Gip = "";
        public string Gresult = "";
        public string GRellog = "";
        public string Gid = "";
        public string Gdate = "";

        public string SystemName = "TALVOVEX Time 4.0 (HT4.0)";
        public int leftPlus = 0;
        public string SystemKey = "-1";
        public string CompName = "Sample Systems Co., Ltd.";

        public string repLevelName = "";
        public string CompAddr1 = "";
        public string CompAddr2 = "";
        public bool MachineConected = false;
        /// <summary>
        /// Default shift start and end as HH:mm text. The late and OUT checks in the scan methods
        /// fall back to them when the student's shift has no starttime or endtime. sendMail adds
        /// cmpcutminute to starttime to find the time of the daily report.
        /// </summary>
        public string starttime = "08:00";
        public string endtime = "17:30";
        public string startOT = "18:00";
        public string stopOT = "22.00";
        public string series = "";
        public string addedit = "";
        public int edlevel = 3;
        public string userCode = "";
        /// <summary>
        /// Drives sendMail. callTimerSendMail attaches the handler only while Interval still has
        /// the WinForms default of 100 ms and then sets it to 2000, so repeated calls do not stack
        /// handlers.
        /// </summary>
        public System.Windows.Forms.Timer timerSendMail = new System.Windows.Forms.Timer();
        /// <summary>
        /// True once today's report has been mailed or found already mailed. sendMail clears it
        /// again when the lastsendmail value in school is empty or earlier than the computed report
        /// time.
        /// </summary>
        public bool sendMaillFlg = false;
        /// <summary>
        /// Report time as "yyyy-MM-dd HH:mm". sendMail compares it as text with the server time and
        /// with lastsendmail; this works because that fixed-width format sorts in time order.
        /// </summary>
        private string timeSend = "";
        /// <summary>
        /// Result of the last SendEmail call. Once it is false, SendEmail returns false at once
        /// without trying, so no further report mail goes out until something sets it back to true.
        /// </summary>
        public bool rssendmail = true;
        /// <summary>
        /// Minutes after starttime at which the daily report is due. For example starttime 08:00
        /// and 90 give a report time of 09:30 today.
        /// </summary>
        public int cmpcutminute = 0;
        /// <summary>
        /// Sender account, its password, the single recipient and the SMTP host used by SendEmail.
        /// callTimerSendMail does nothing unless sender, password and recipient are all non-empty.
        /// </summary>
        public string cmpsendemail = "";
        public string cmpsendemailpassword = "";
        public string cmprecvemail = "";
        public string cmpmailserver = "";
        /// <summary>
        /// Created anew by every showMsgTime call to dismiss the message shown right after it.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Tray icon handed over by callTimerSendMail; sendMail uses it for the balloon that
        /// reports a sent mail.
        /// </summary>
        public NotifyIcon xnotify;
        public string satWork = "0";
        public string sunWork = "0";
        public string MonWork = "0";
        public string TueWork = "0";
        public string WedWork = "0";
        public string ThuWork = "0";
        public string FriWork = "0";
        public int machineHandle = 0;
        public int intervaltime = 9000;
        public int MachineQty = 0;
        public int MachineQty2 = 0;
        public bool ConnectOkFlg = false;
        public bool processing = false;
        public bool selecteDate = false;
        public int combomask = 0;
        public int combotem = 0;
        public int combotype = 0;
        public string dateFrom = "";
        public string dateTo = "";
        public string timeFrom = "";
        public string timeTo = "";
        public string timeFromst = "";
        public string timeTost = "";
        public string timeFromed = "";
        public string timeToed = "";
        /// <summary>
        /// Splash form that showSplash runs on its own message loop and that closeSplash closes.
        /// </summary>
        public FrmScatch frmWait = null;
        public Color lostBgColor = Color.White;
        public int repIndicator = 0;
        public int repScanTimeType = 0;
        public int repLevelIndex = 0;
        public int repEmpIndex = 0;
        /// <summary>
        /// Milliseconds that timer1_Tick waits between its ESC and Enter keystrokes; showMsgTime
        /// sets it to showtime × 1000.
        /// </summary>
        public int showDuration = 0;
        public String repLevelCode = "0";
        public String repEmpCode = "0";
        public int indexLevelCode = 0;
        public int indexEmpCode = 0;
        public bool autoDnFlg = false;
        /// <summary>
        /// Master switch for LINE notices in the scan methods. When it is on, the senders also stay
        /// silent about failed HTTP responses instead of showing them in a box.
        /// </summary>
        public bool autoSMSFlg = false;
        /// <summary>
        /// In each scan method, chooses the picture-capable sender (smsLinefacetab, smsLine712,
        /// smsLine718, smsLineface, or smsLine with picflg 1) instead of the plain text path.
        /// </summary>
        public bool sendPicFlg = false;
        /// <summary>
        /// When 1, the picture senders write the scan photo and post it. smsLine also takes its
        /// picture branch when the message mentions "face", but even there it posts text only.
        /// </summary>
        public int sendPhotoSms = 0;
        /// <summary>
        /// Rule for scans after the first one of a day. 1 sends a single OUT notice once a scan is
        /// at or after the shift end time. 2 does the same against the shift's otet time. Any other
        /// value sends a notice for every scan up to the daily cap.
        /// </summary>
        public int sendFirstLast = 0;
        /// <summary>
        /// Folder where scan photos are written as &lt;enroll&gt;.png and where the nopict.png
        /// placeholder with the student's name is drawn.
        /// </summary>
        public string empPictPath = "";
        /// <summary>
        /// LINE Notify token used by every send method. The scan methods overwrite it several times
        /// per scan (school token, level tokens, room token), so after a call it holds whichever
        /// token was read last, not a configured value.
        /// </summary>
        public string lineTKA = "";
        /// <summary>
        /// Start of each notice text, followed by " (SMS-n" where n is the count of notices already
        /// sent that day plus one.
        /// </summary>
        public string smsPrefix = "";
        /// <summary>
        /// Per-person daily cap used by sendSms and faceinsert. A notice goes out only while the
        /// sent count is below it, so 2 allows two notices a day.
        /// </summary>
        public int smsLimitTimes = 2;
        public int smsAsLevel = 0;
        public int usertype = -1;
        public int userusertype = -1;
        public string userName = "";
        public string svname = @"dbhost.example\instance1";
        /// <summary>
        /// Database name. ConMaster replaces this exact text inside strCon with "master", so the
        /// same characters must not also occur in the server name or login.
        /// </summary>
        public string dbname = @"torvelix";
        public string usr = @"sa";
        public string paword = @"YOUR_DB_PASSWORD";
        public string Authen = "1";
        /// <summary>
        /// "th" chooses Thai texts. Most helpers treat every other value as English, but
        /// GetAllControls switches to AccessibleName only when the value is exactly "en".
        /// </summary>
        public string Language = "th";
        public bool UseShiftTimeTable = false;
        public bool UseShiftTimeRange = false;
        public bool RegOcxFlg = false;
        /// <summary>
        /// Byte lengths that getFpData copies out of mbytCurEnrollData for a fingerprint, face,
        /// password or card, and palm-vein template. The 20080-byte buffer below covers the largest
        /// of them.
        /// </summary>
        public int FP_DATA_SIZE = 1680;
        public int FACE_DATA_SIZE = 20080;
        public int PWD_DATA_SIZE = 40;
        public int PALMVEIN_DATA_SIZE = 20080;
        /// <summary>
        /// Template most recently read from a device. getFpData slices it by backup number, so it
        /// must be filled before getFpData is called.
        /// </summary>
        public byte[] mbytCurEnrollData = new Byte[20080];
        public System.Drawing.Image bgImg3;
        public System.Windows.Forms.Timer timeAuto1;
        public System.Windows.Forms.Timer timeAuto2;
        /// <summary>
        /// en-US culture that takes user overrides. setCultureInfo changes its short date pattern
        /// in place, so every holder of this object sees dd-MM-yyyy afterwards.
        /// </summary>
        public CultureInfo CT = new CultureInfo("en-US", true);
        private const int face_data_size = 20080;
        /// <summary>
        /// Flat array of pairs: each even slot holds an int backup number and the next odd slot
        /// holds its display text. FuncStringFromBackupNumber, nBackupNumber and getBackupString
        /// walk it in steps of two, so its length must be even.
        /// </summary>
        public object[] mListBoxItemBackupNumber;
        /// <summary>
        /// Static, so shared by every instance. Con sets timercke to false whenever opening a
        /// connection fails.
        /// </summary>
        public static bool timercke = false;
        public static bool timer712 = false;
        public static bool timer718 = false;
        public static bool getlog = false;
        public static bool facepad = false;

        private string pathpop = "";
        /// <summary>
        /// Last scan photo decoded by popupwin; it stays referenced by the instance after the call
        /// returns.
        /// </summary>
        private Image image;
        /// <summary>
        /// Returns the WinForms control that has keyboard focus, or null when nothing has focus or
        /// the focused window was not created by WinForms. GetFocus only sees the focus of the
        /// calling thread, so the result is meaningful only on the UI thread.
        /// </summary>
        public Control GetFocusedControl()
        {
            Control focusedControl = null;
            // To get hold of the focused control:
            IntPtr focusedHandle;
            try { focusedHandle = GetFocus(); }
            catch (TypeLoadException) // no user32 under Mono: the focused control of the active form's chain instead
            {
                // Starts at the active form and follows ActiveControl down through nested
                // containers. The loop stops at the first control that is not a ContainerControl,
                // so the last one reached is the innermost focused control.
                for (Control c = Form.ActiveForm; c != null; c = c is ContainerControl ? ((ContainerControl)c).ActiveControl : null) focusedControl = c;
                return focusedControl;
            }
            // A zero handle means no window of this thread has focus, and the method then returns
            // null.
            if (focusedHandle != IntPtr.Zero)
                // Note that if the focused Control is not a .Net control, then this will return null.
                focusedControl = Control.FromHandle(focusedHandle);
            return focusedControl;
        }

        /// <summary>
        /// Sets the user locale's short date picture to strShortDate and its separator to "/". A
        /// caller passing "dd/MM/yyyy" makes dates read day, month, then a four-digit year. The
        /// change is made to the user profile.
        /// </summary>
        public void SetShortDate(string strShortDate)
        {
            UInt32 lcid = GetUserDefaultLCID();
            SetLocaleInfo(lcid, LOCALE_SSHORTDATE, strShortDate);
            SetLocaleInfo(lcid, LOCALE_SDATE, "/");
        }

        /// <summary>
        /// Logs a scan from a face tablet and sends a LINE notice for it. It inserts the scan,
        /// counts today's IN notices, picks a token, builds the message and sends it, then marks
        /// the newest transcantime row. additem goes up by one on every call. fflg returns the Thai
        /// success or failure marker. At most 500 notices go out per enroll number per day.
        /// </summary>
        public void sendlinefacetab(string strenrollno, int mcno, int verify, string strDateTime, string vd,
            DateTime vDate, ref int additem, ref String fflg, String tem, String mask, string pic, string typescan, string idlog)
        {
            String strSQL, strSQL2;
            int mlen;
            string dname = "";
            String msgstr = "", cname = "", strfl;
            bool sendSMS = false;
            string strmode = "IN", msgmode = ""; ;
            string[] namearr;
            int slvl;

            try
            {
                // Split always returns at least one element, so namearr[0] exists for any non-null
                // input; "1001 Smith" becomes "1001". The number is later placed into SQL without
                // quotes, so it must be numeric text.
                namearr = strenrollno.Split(' ');
                strenrollno = namearr[0];
            }
            catch (Exception)
            {

            }
            
            cname = "";
            mlen = 0;
            dname = "";
            msgstr = "";
            sendSMS = false;
            strmode = "IN";
            msgmode = "";

            msgstr = "";

            string nmc;
            // Machine name for the message body; haveData returns "" when the machine number is
            // unknown.
            nmc = haveData("select isnull(machinename,'') as mcn from machine where machineno=" + mcno);

            // The row is written before any sending, so the scan is logged even when no notice
            // goes out. The later updates find it as the row with the highest id.
            strSQL = "insert into transcantime (enrollnumber,machineno,verifymode,verifymodestr,datetimescan,sendsmsflg,pic) values (";
            strSQL += strenrollno + "," + mcno + "," + verify + ",'Facetab','" + strDateTime + "',0,'"+ pic +"'";
            strSQL += ")";
            Execute(strSQL);
            // mlen is the number of IN notices already sent today for this person. vd must match
            // the first ten characters of datetimescan exactly. Otherwise the count is 0 and the
            // scan is treated as the first of the day.
            strSQL = "select count(id) from transcantime where timetype=N'IN' and sendsmsflg=1 and enrollnumber=" + strenrollno +
                " and substring(datetimescan,1,10)=N'" + vd + "'";
            mlen = Convert.ToInt32(haveData(strSQL));
            additem++;

            //if usesendtolevel is enable It means get lineToken from table level (for sender is Level,and Employee is reciever)
            //wherther conditions below has been satisfied directly recieve message from group Level
            //if smsformlevel is false It means collect lientoken as employee

            lineTKA = haveData("select top 1 isnull(linetokenaccess,'') as linetokenaccess from school");

            // slvl 1 means the school-wide token is in use, so the level token may still receive a
            // copy after the main send. 0 means the level token has already replaced the school
            // token.
            slvl = 1; //send level line token
            // With per-level sending on and no school token, the student's level token takes its
            // place. If that is also empty, the whole send block below is skipped and the row
            // keeps sendsmsflg 0.
            if (smsAsLevel == 1 && lineTKA.Length == 0)
            {
                //get line manage by level
                lineTKA = null;//set line token
                strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                strSQL2 += " left outer join level b on a.levelcode = b.levelcode";
                strSQL2 += " where a.enrollnumber = " + strenrollno;
                lineTKA = haveData(strSQL2);
                slvl = 0;
            }

            // fflg starts as the success marker and keeps it even when no notice ends up being
            // sent; only the failure branches change it.
            fflg = " -> สำเร็จ";
            // Sending happens only when all three hold: sending is switched on, a token is
            // present, and the operating system reports a connection. Otherwise only the insert
            // happens.
            if (autoSMSFlg == true && lineTKA.Length > 0 && IsInternetAvailable())
            {
                cname = "";
                // Fixed cap of 500 IN notices per person per day in this method. At the cap, the
                // else branch writes the Thai limit text with the count into sentremark.
                if (mlen < 500)
                {
                    if (lineTKA.Length > 0)
                    {
                        // Message header. For example prefix "ABC" and mlen 0 give "ABC (SMS-1".
                        // The closing parenthesis is added after the IN or OUT choice below.
                        msgstr = smsPrefix + " (SMS-" + (mlen + 1).ToString();
                        // The first notice of the day is an IN notice. The batch sets @stamptime
                        // from the scan's HH:mm and takes today's shift (a StudentShift row for
                        // today, else student.shiftcode). It then takes that shift's starttime, or
                        // the starttime field when the shift has none, and returns how late the
                        // scan is.
                        if (mlen == 0)
                        {
                            sendSMS = true;
                            strmode = "IN";
                            strSQL2 = "declare @stamptime datetime = convert(datetime,'" + vDate.ToString("HH:mm") + "')";
                            strSQL2 += " declare @vdate nvarchar(10) = replace(convert(nvarchar,getdate(),111),'/','-')";
                            strSQL2 += " declare @st datetime";
                            strSQL2 += " select @st = convert(datetime, isnull(b.starttime, '" + starttime + "'))";
                            strSQL2 += " from student a";
                            strSQL2 += ",(";
                            strSQL2 += "select s.starttime,t.* from (";
                            strSQL2 += "select isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = " + strenrollno;
                            strSQL2 += "), (select shiftcode from student where enrollnumber = " + strenrollno;
                            strSQL2 += ")) as shiftcode ";
                            strSQL2 += ") t left join shift s on t.shiftcode = s.shiftcode) b";
                            strSQL2 += " where a.enrollnumber = " + strenrollno;
                            // Lateness text. Over 60 minutes gives hours and the remaining
                            // minutes, e.g. 95 minutes gives 1 hour and 35 minutes. Smaller
                            // positive values give minutes only, e.g. 20. A scan on time or early
                            // gives "".
                            strSQL2 += " select case when datediff(minute, @st, @stamptime) > 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                            strSQL2 += " case when datediff(minute, @st, @stamptime) > 60 then convert(varchar(50), datediff(minute, @st, @stamptime) / 60) + N' ชั่วโมง ' + convert(varchar(50), datediff(minute, @st, @stamptime) - (60 * (datediff(minute, @st, @stamptime) / 60))) + N' นาที'";
                            strSQL2 += " else ";
                            strSQL2 += " convert(varchar(50), datediff(minute, @st, @stamptime) - (60 * (datediff(minute, @st, @stamptime) / 60))) + N' นาที'";
                            strSQL2 += " end";
                            strSQL2 += " else '' end as late";
                            cname = haveData(strSQL2);
                            msgstr += " IN";
                        }
                        else
                        {
                            // Later scans. With sendFirstLast 1 or 2, only OUT notices sent today
                            // are counted; otherwise every notice sent today is counted. mlen is
                            // reused for this count and then for the SMS-n number.
                            if (sendFirstLast == 1 || sendFirstLast == 2)
                            {
                                strSQL2 = "select count(id) from transcantime where timetype=N'OUT' and sendsmsflg=1 and enrollnumber=" + strenrollno +
                                " and substring(datetimescan,1,10)=N'" + vd + "'";
                            }
                            else
                            {
                                strSQL2 = "select count(id) from transcantime where sendsmsflg=1 and enrollnumber=" + strenrollno +
                                " and substring(datetimescan,1,10)=N'" + vd + "'";
                            }
                            mlen = Convert.ToInt32(haveData(strSQL2));

                            // sendFirstLast 1 sends one OUT notice, only when none was sent today
                            // and the scan is at or after the shift end (shift endtime, else the
                            // endtime field). The query returns "OUT" or "", and that value
                            // becomes strmode.
                            if (sendFirstLast == 1)
                            {
                                if (mlen == 0)
                                {
                                    strSQL2 = "declare @stamptime datetime = convert(datetime,'" + vDate.ToString("HH:mm") + "')";
                                    strSQL2 += " declare @vdate nvarchar(10) = replace(convert(nvarchar,getdate(),111),'/','-')";
                                    strSQL2 += " declare @st datetime";
                                    strSQL2 += " select @st = convert(datetime, isnull(b.endtime,'" + endtime + "'))";
                                    strSQL2 += " from student a";
                                    strSQL2 += ",(";
                                    strSQL2 += "select s.endtime,t.* from (";
                                    strSQL2 += "select isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = " + strenrollno;
                                    strSQL2 += "), (select shiftcode from student where enrollnumber = " + strenrollno;
                                    strSQL2 += ")) as shiftcode ";
                                    strSQL2 += ") t left join shift s on t.shiftcode = s.shiftcode) b";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    strSQL2 += " select case when datediff(minute, @st, @stamptime) >= 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                                    strSQL2 += " 'OUT'";
                                    strSQL2 += " else '' end as late";

                                    strmode = haveData(strSQL2);
                                    if (strmode.Length > 0)
                                    {
                                        sendSMS = true;
                                        msgstr += " OU";
                                    }
                                }
                            }
                            else if (sendFirstLast == 2)
                            {
                                // sendFirstLast 2 runs the same test against the otet column. It
                                // reads otet from the shift on the student's own row, or looks the
                                // shift up by studentcode when that value is null.
                                if (mlen == 0)
                                {
                                    strSQL2 = "declare @stamptime datetime = convert(datetime,'" + vDate.ToString("HH:mm") + "')";
                                    strSQL2 += " declare @vdate nvarchar(10) = replace(convert(nvarchar,getdate(),111),'/','-')";
                                    strSQL2 += " declare @st datetime";
                                    strSQL2 += " select @st = convert(datetime, isnull(h.otet,(select otet from shift where shiftcode = (select shiftcode from student where studentcode = '" + strenrollno + "'     )   )))";
                                    strSQL2 += " from student a join shift h on a.shiftcode = h.shiftcode";
                                    strSQL2 += ",(";
                                    strSQL2 += "select s.endtime,t.* from (";
                                    strSQL2 += "select isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = " + strenrollno;
                                    strSQL2 += "), (select shiftcode from student where enrollnumber = " + strenrollno;
                                    strSQL2 += ")) as shiftcode ";
                                    strSQL2 += ") t left join shift s on t.shiftcode = s.shiftcode) b";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    strSQL2 += " select case when datediff(minute, @st, @stamptime) >= 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                                    strSQL2 += " 'OUT'";
                                    strSQL2 += " else '' end as late";

                                    strmode = haveData(strSQL2);
                                    if (strmode.Length > 0)
                                    {
                                        sendSMS = true;
                                        msgstr += " OU";
                                    }
                                }
                            }
                            else
                            {
                                // Any other sendFirstLast value sends on every scan. The header is
                                // rebuilt from the count of all notices sent today, without the "
                                // IN" tag; strmode stays "IN", so each such row adds to
                                // tomorrow's-style IN count for today.
                                sendSMS = true;
                                msgstr = smsPrefix + " (SMS-" + (mlen + 1).ToString();
                            }
                        }
                        // Closes the header and adds the enroll number in braces, e.g. "ABC
                        // (SMS-2) {1001}", followed by a line break.
                        msgstr += ")";
                        msgstr += " {" + strenrollno + "}";
                        msgstr += System.Environment.NewLine;

                        //get fname lname && /get emp

                        dname = haveData("select studentname+ ' ['+isnull(l.levelname ,'')+']' as studentname from student s join Level l on s.levelcode = l.levelcode where enrollnumber=" + strenrollno);

                        // Students not found, or whose levelcode has no Level row (the join is an
                        // inner join), are named by their enroll number instead.
                        if (dname.Length == 0)
                        {
                            dname = strenrollno;
                        }

                        if (Language == "th")
                        {
                            // Enroll number 0 is a scan the device could not match to a person; it
                            // is shown with a Thai text for an unregistered user.
                            if (strenrollno == "0") { dname = " ไม่ได้ลงทะเบียน"; }
                            if (mask == "1")
                            {
                                mask = "YES.";
                            }
                            else
                            {
                                mask = "NO.";
                            }

                            // Thai body: greeting with the name, machine number, machine name,
                            // date as dd-MM-yyyy and time as HH:mm:ss, each on its own line. The
                            // dd-MM-yyyy text is already exactly ten characters, so
                            // Substring(0,10) keeps all of it.
                            msgstr += "สวัสดีค่ะ " + dname + System.Environment.NewLine +
                            " คุณบันทึกเวลาด้วยเครื่องที่ " + mcno + " " + System.Environment.NewLine +
                            nmc + System.Environment.NewLine +
                            "วันที่ " + vDate.ToString("dd-MM-yyyy").Substring(0, 10) + System.Environment.NewLine +
                            "เวลา " + vDate.ToString("HH:mm:ss");
                        }
                        else
                        {
                            msgstr += "Hello, " + dname + System.Environment.NewLine +
                            "You stamp the clock at Machine# " + mcno + " " + System.Environment.NewLine +
                            nmc + System.Environment.NewLine +
                            "Date " + vDate.ToString("dd-MM-yyyy").Substring(0, 10) + System.Environment.NewLine +
                            "Time " + vDate.ToString("HH:mm:ss");
                        }

                        // Any exception from a send lands in the catch below. It stores the
                        // exception text, with single quotes removed, in sentremark of the newest
                        // row and sets the failure marker, and the success update is skipped.
                        try
                        {
                            string nstr = "";
                            fflg = " -> สำเร็จ";

                            if (sendSMS == true)
                            {
                                // With pictures on, a single smsLinefacetab call sends the message
                                // and photo. Without pictures, the text goes to the current token
                                // and then, one second apart, to the tokens of the student's
                                // second and third levels when those are present and not "N/A".
                                if (sendPicFlg == true)
                                {
                                    smsLinefacetab( msgstr, strenrollno + ":" + mcno.ToString(), 1, pic);
                                }
                                else
                                {
                                    smsLine( msgstr, strenrollno + ":" + mcno.ToString());

                                    // The one-second pauses space out consecutive posts to the
                                    // notify service. Each pause blocks the calling thread.
                                    Thread.Sleep(1000);
                                    strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                    strSQL2 += " left outer join level b on a.levelcode2 = b.levelcode";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    nstr = haveData(strSQL2);
                                    if (nstr.Length > 0 && nstr != "N/A")
                                    {
                                        lineTKA = nstr;
                                        smsLine( msgstr, strenrollno + ":" + mcno.ToString());
                                    }

                                    Thread.Sleep(1000);
                                    strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                    strSQL2 += " left outer join level b on a.levelcode3 = b.levelcode";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    nstr = haveData(strSQL2);
                                    if (nstr.Length > 0 && nstr != "N/A")
                                    {
                                        lineTKA = nstr;
                                        smsLine( msgstr, strenrollno + ":" + mcno.ToString());
                                    }
                                }
                            }

                            // Marks the newest transcantime row (highest id) as handled, with
                            // strmode as timetype and the success text. This runs whenever no
                            // exception occurred, even when sendSMS stayed false; such rows then
                            // count as sent in later queries for the same day.
                            strSQL = "update transcantime set sendsmsflg=1,timetype=N'" + strmode + "',sentsmsdate=getdate(),sentremark=N'" + fflg +
                                "' where id  in(select top 1 id from transcantime order by id desc)";
                            Execute(strSQL);

                            // When the school token was used and per-level sending is on, the same
                            // message also goes to the student's level token, with or without the
                            // picture according to sendPicFlg.
                            if (smsAsLevel == 1 && slvl == 1)
                            {
                                lineTKA = null;//set line token
                                strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                strSQL2 += " left outer join level b on a.levelcode = b.levelcode";
                                strSQL2 += " where a.enrollnumber = " + strenrollno;
                                lineTKA = haveData(strSQL2);

                                if (lineTKA.Length > 0)
                                {
                                    if (sendSMS == true)
                                    {
                                        if (sendPicFlg == true)
                                        {
                                            smsLinefacetab( msgstr, strenrollno + ":" + mcno.ToString(), 1, pic);
                                        }
                                        else
                                        {
                                            smsLine( msgstr, strenrollno + ":" + mcno.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            fflg = " -> ไม่สำเร็จ";
                            strSQL = "update transcantime set sentremark = N'" + ex.Message.ToString().Replace("'", "") + "' where id in(select top 1 id from transcantime order by id desc)";
                            Execute(strSQL, 5);
                        }
                    }
                    else
                    {
                        fflg = " -> ไม่สำเร็จ";
                        strSQL = "update transcantime set sentremark = N'ไม่มี Line Token ในแผนกที่สังกัด' where id in(select top 1 id from transcantime order by id desc)";
                        Execute(strSQL, 5);
                    }
                }
                else
                {
                    // Cap reached: nothing is sent, and sentremark records the Thai limit text
                    // together with the current count.
                    fflg = " -> ไม่สำเร็จ";
                    strSQL = "update transcantime set sentremark = N'เกินจำนวนครั้งที่กำหนดไว้ให้ส่งแค่ " + mlen.ToString() + "' where id in(select top 1 id from transcantime order by id desc)";
                    Execute(strSQL, 5);
                }
            }
        }

        /// <summary>
        /// Writes the short date value sShortDate under HKCU\Control Panel\International;
        /// CreateSubKey opens the key when it already exists. Unlike SetShortDate, it goes through
        /// the registry rather than the locale API.
        /// </summary>
        public void setDateFomat(string fm)
        {
            // This Function will Change The Default Dateformat when you start the program.
            RegistryKey date;
            date = Registry.CurrentUser.CreateSubKey(@"Control Panel\International");
            date.SetValue("sShortDate", @fm);
        }

        /// <summary>
        /// True when the operating system reports a connection of any kind. This shows that a route
        /// exists, not that the LINE or mail servers answer.
        /// </summary>
        public bool IsInternetAvailable()
        {
            int Desc;
            try { return InternetGetConnectedState(out Desc, 0); }
            catch (DllNotFoundException) { return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable(); } // no wininet under Mono
        }
        /// <summary>
        /// Forces dd-MM-yyyy as the short date pattern of CT and returns that same object. Other
        /// code that formats with CT then prints dates in day-month-year order.
        /// </summary>
        public System.Globalization.CultureInfo setCultureInfo()
        {
            CT.DateTimeFormat.ShortDatePattern = @"dd-MM-yyyy";
            return CT;
        }

        /// <summary>
        /// Runs the splash form on a message loop of the calling thread, so the call blocks until
        /// the form closes. Failures are shown through showMsg.
        /// </summary>
        public void showSplash()
        {
            frmWait = new FrmScatch(null);
            frmWait.BringToFront();
            frmWait.TopLevel = true;
            try
            {
                Application.Run(frmWait);
            }
            catch (Exception emessx)
            {
                showMsg(emessx.ToString());
            }
        }
        /// <summary>
        /// Closes the splash. Any exception is swallowed, including one caused by calling before
        /// showSplash, when frmWait is still null.
        /// </summary>
        public void closeSplash()
        {
            try { frmWait.Close(); } catch { }
        }

        /// <summary>
        /// Shows an OK box with the information icon and returns the pressed button's name as text.
        /// With a single OK button this is "OK" in practice. An empty caption becomes the Thai or
        /// English word for result.
        /// </summary>
        public string showMsg(string str, string capt = "")
        {
            if (string.IsNullOrEmpty(capt))
            {
                capt = Language == "th" ? @"ผลการทำงาน" : @"Result";
            }
            return MessageBox.Show(str, capt, MessageBoxButtons.OK,
                 MessageBoxIcon.Asterisk).ToString();
        }

        /// <summary>
        /// Shows a message through showMsg2 and arms timer1 to dismiss it. The timer first fires
        /// after showtime × 500 ms, e.g. 5 gives 2.5 seconds; the tick then sends ESC, waits
        /// showtime × 1000 ms, and sends Enter.
        /// </summary>
        public string showMsgTime(string str, string capt = "", int showtime = 5)
        {
            timer1 = new System.Windows.Forms.Timer();
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Interval = showtime * 500;
            showDuration = showtime * 1000;
            timer1.Enabled = true;
            timer1.Start();
            return showMsg2(str, capt);
        }

        /// <summary>
        /// Stops itself first so that it fires only once. ESC goes to the window that has focus at
        /// that moment. The loop holds the UI thread until showDuration has passed, and only then
        /// is Enter sent.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            timer1.Stop();
            SendKeys.Send("{ESC}");
            DateTime current = DateTime.Now;
            TimeSpan ts = new TimeSpan(0, 0, 0, 0, showDuration);
            DateTime wwait = current.Add(ts);
            while (DateTime.Now <= wwait)
            {
            }
            SendKeys.Send("{Enter}");
        }

        /// <summary>
        /// Accepts any short date pattern that, lower-cased and with '/' and '-' removed, reads
        /// ddmmyyyy: "dd/MM/yyyy" and "dd-MM-yyyy" pass, while "d/M/yyyy" and "MM/dd/yyyy" fail.
        /// The pattern is read from CurrentUICulture, and the current pattern is shown when the
        /// check fails.
        /// </summary>
        public bool chkShortDateFormat()
        {
            string sdf = System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern.ToLower();
            string sdf2 = sdf;

            sdf = sdf.Replace("/", "").Replace("-", "");

            if (sdf != "ddmmyyyy")
            {
                showMsg2((Language == "th" ? "กรุณาตั่งค่ารูปแบบวันที่ให้อยู่ในรูป " : "Please set short date formate as ") +
                    "dd/MM/yyyy (25/10/2018)\n" +
                 (Language == "th" ? "ขณะนี้เครื่องคุณตั้งค่าอยู่ในรูป " : "Now this machine short date format is set like ") + sdf2);
            }
            return (sdf == "ddmmyyyy");
        }

        /// <summary>
        /// Switches the keyboard input language to en-US unless the current layout name is already
        /// "us", in any letter case.
        /// </summary>
        public void setLangToEng()
        {
            InputLanguage il = InputLanguage.CurrentInputLanguage;
            if (il.LayoutName.ToString().ToLower() != "us")
            {
                InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(new CultureInfo("en-US"));
            }
        }

        // A stored Windows folder (C:\TALVOVEX_IMAGE) as a folder of this machine. Off Windows (Mono) it is C:/TALVOVEX_IMAGE
        // under the working folder, made absolute: Mono creates "C:\TALVOVEX_IMAGE\<day>" as one folder of that name but
        // writes a file there to C:/TALVOVEX_IMAGE/<day>/..., while the "\" after an absolute folder it maps alike for both.
        public string localFolder(string folder)
        {
            // An empty folder is returned as it is, because GetFullPath does not accept an empty
            // path. On Windows the input is always returned unchanged.
            return folder.Length == 0 || Path.DirectorySeparatorChar == '\\' ? folder : Path.GetFullPath(folder.Replace('\\', '/'));
        }

        /// <summary>
        /// Empty text counts as a valid time. Otherwise the text needs at least five characters;
        /// hours come from positions 0-1 and minutes from 3-4, and the separator is not checked.
        /// "08:30" and "08.30" pass, "24:00" and "12:60" fail, and non-digits make Convert throw to
        /// the caller.
        /// </summary>
        public bool chkTimeVal(string st)
        {
            bool chkFlg = false;

            if (st.Length == 0)
            {
                chkFlg = true;
            }
            else
            {
                if (st.Length > 0 && st.Length >= 5)
                {
                    if (Convert.ToInt32(st.Substring(0, 2)) <= 23 &&
                        Convert.ToInt32(st.Substring(3, 2)) <= 59)
                    {
                        chkFlg = true;
                    }
                }
            }
            return chkFlg;
        }

        /// <summary>
        /// Adds a series column with default 'S' to machinemodel when it is missing, then empties
        /// the table and inserts the fixed list of models. Each row gives finger, card, face and
        /// door flags plus the record capacity. Running it again gives the same table, and any rows
        /// added by other means are removed.
        /// </summary>
        public void genMachineModel()
        {
            //machinemodel default series S/H/S cloud
            sql = "if COL_LENGTH('machinemodel','series') is null ";
            sql += "begin ";
            sql += "alter table machinemodel add series nvarchar(50) default 'S'; ";
            sql += "end; ";
            // The column is added in its own batch first. A batch whose inserts name a column that
            // does not exist yet when the batch is compiled would fail as a whole.
            Execute(sql);
            string sqlini = "truncate table machinemodel;";
            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('Ci100S', 0, 1, 0, 1, 160000,N'S'); ";
            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('Ci690S', 1, 1, 0, 1, 160000,N'S'); ";
            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('Ci691S', 1, 1, 0, 1, 160000,N'S'); ";
            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('Ci691TS', 1, 1, 0, 1, 160000,N'S'); ";

            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CiF69S', 1, 1, 1, 1, 160000,N'S'); ";
            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CiF69TS', 1, 1, 1, 1, 200000,N'S'); ";

            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMi681S', 1, 1, 0, 0, 160000,N'S'); ";
            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMi682S', 1, 1, 0, 0, 160000,N'S'); ";
            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMi683S', 1, 1, 0, 0, 160000,N'S'); ";

            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMiF63S', 1, 1, 1, 0, 200000,N'S'); ";
            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMiF65S', 1, 1, 1, 0, 200000,N'S'); ";
            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMiF66S', 1, 1, 1, 0, 200000,N'S'); ";
            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMiF68S', 1, 1, 1, 0, 160000,N'S'); ";
            // The only row with series 'H'; all other rows are series 'S'.
            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('H22', 0, 1, 1, 0, 160000,N'H'); ";

            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMi671S', 1, 1, 0, 0, 200000,N'S'); ";
            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMi58S', 1, 1, 1, 0, 200000,N'S'); ";
            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMiF75S', 1, 1, 1, 0, 160000,N'S'); ";
            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CiF76S', 1, 1, 1, 0, 160000,N'S'); ";
            sqlini += "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CiF77S', 1, 1, 1, 0, 200000,N'S'); ";
            Execute(sqlini);
        }

        public string showMsg2(string str, string capt = "")
        {
            if (string.IsNullOrEmpty(capt))
            {
                capt = Language == "th" ? "ผลการทำงาน" : "Result";
            }
            mb.ShowMessagebox xb = new mb.ShowMessagebox();
            return "OK";
        }

        public void delay()
        {
            int i = 0;
            if (i < 1)
            {
                i++;
            }
        }

        /// <summary>
        /// Returns the token of the active level with code lvc, or "" for an empty code or no
        /// match. Single quotes in the code are doubled so that they stay inside the SQL literal.
        /// </summary>
        public string findLineToken(string lvc = "")
        {
            string s = "";
            if (lvc.Length == 0)
            {
                return s;
            }

            string sqlstr = "select linetokenaccess from level where active=1 and levelcode=N'" + lvc.Replace("'", "''") + "'";
            return s = haveData(sqlstr);
        }

        /// <summary>
        /// Recursive pass that relabels a screen for the current Language and collects the
        /// relabelled plain controls. Text comes from AccessibleDescription for Thai or from
        /// AccessibleName when Language is "en", and falls back to the existing text. Tool strips,
        /// tree views, grids and the export list box get their own handling. The children of every
        /// control are visited, whatever its type.
        /// </summary>
        private List<Control> GetAllControls(Control container, List<Control> list)
        {
            // The form's own caption uses AccessibleDescription for Thai and AccessibleName for
            // any other language, and it changes only when both are set.
            if (container is Form)
            {
                if (container.AccessibleDescription != null &&
                    container.AccessibleName != null)
                {
                    container.Text = Language == "th" ? container.AccessibleDescription.ToString() :
                     container.AccessibleName.ToString();
                }
            }
            foreach (Control c in container.Controls)
            {
                // MenuStrip derives from ToolStrip, so menus pass this test through the ToolStrip
                // check. Controls of types not listed here are not relabelled, but their children
                // are still visited below.
                if (c is Label ||
                    c is RichTextBox ||
                    c is Button ||
                    c is ToolStrip ||
                    c is RadioButton ||
                    c is TreeView ||
                    c is CheckBox ||
                    c is Form ||
                    c is DataGridView ||
                    c is ListBox ||
                    c is GroupBox ||
                    c is TabPage
                    )
                {
                    string sstr = "";
                    if (c is MenuStrip || c is ToolStrip)
                    {
                        //Menu Strip
                        foreach (Object tsmi in ((ToolStrip)c).Items)
                        {
                            sstr = "";
                            if ((tsmi is ToolStripButton))
                            {
                                if (((ToolStripButton)tsmi).AccessibleDescription != null)
                                {
                                    sstr = ((ToolStripButton)tsmi).AccessibleDescription.ToString();
                                }
                                if (Language == "en")
                                {
                                    if (((ToolStripButton)tsmi).AccessibleName != null)
                                    {
                                        sstr = ((ToolStripButton)tsmi).AccessibleName.ToString();
                                    }
                                }
                                if (sstr.Length == 0)
                                {
                                    sstr = ((ToolStripButton)tsmi).Text;
                                }
                                ((ToolStripButton)tsmi).Text = sstr;
                            }
                            else if (tsmi is ToolStripMenuItem)
                            {
                                if (((ToolStripMenuItem)tsmi).AccessibleDescription != null)
                                {
                                    sstr = ((ToolStripMenuItem)tsmi).AccessibleDescription.ToString();
                                }
                                if (Language == "en")
                                {
                                    if (((ToolStripMenuItem)tsmi).AccessibleName != null)
                                    {
                                        sstr = ((ToolStripMenuItem)tsmi).AccessibleName.ToString();
                                    }
                                }
                                if (sstr.Length == 0) { sstr = ((ToolStripMenuItem)tsmi).Text; }
                                ((ToolStripMenuItem)tsmi).Text = sstr;

                                foreach (Object tsmi2 in ((ToolStripMenuItem)tsmi).DropDownItems)
                                {
                                    if (tsmi2 is ToolStripMenuItem)
                                    {
                                        sstr = "";
                                        if (((ToolStripMenuItem)tsmi2).AccessibleDescription != null)
                                        {
                                            sstr = ((ToolStripMenuItem)tsmi2).AccessibleDescription.ToString();
                                        }
                                        if (Language == "en")
                                        {
                                            if (((ToolStripMenuItem)tsmi2).AccessibleName != null)
                                            {
                                                sstr = ((ToolStripMenuItem)tsmi2).AccessibleName.ToString();
                                            }
                                        }
                                        if (sstr.Length == 0) { sstr = ((ToolStripMenuItem)tsmi2).Text; }
                                        ((ToolStripMenuItem)tsmi2).Text = sstr;
                                    }
                                }
                            }
                        }
                    }
                    else if (c is TreeView)
                    {
                        // Tree views are rebuilt from scratch by addNode rather than relabelled,
                        // so any nodes added in the designer are replaced.
                        addNode((TreeView)c);
                    }
                    else if (c is DataGridView)
                    {

                        // Each column's Tag holds "thai:english". Language "th" takes the part
                        // before ':' and any other value the part after it. Columns without a Tag
                        // keep their header.
                        foreach (DataGridViewColumn xc in ((DataGridView)c).Columns)
                        {
                            if (xc.Tag != null)
                            {
                                string[] xarr;
                                xarr = xc.Tag.ToString().Split(':');
                                if (!(xarr.Length == 0))
                                {
                                    xc.HeaderText = Language == "th" ? xarr[0] : xarr[1];
                                }
                            }
                        }

                    }
                    else if (c is ListBox)
                    {
                        // Only list boxes two levels inside a form named frmexport are translated.
                        // Each item has one known heading swapped between Thai and English; the
                        // order of the if-chain decides which heading wins when an item holds
                        // several.
                        if (c.Parent.Parent != null)
                            if (c.Parent.Parent.Name.ToString().ToLower() == "frmexport")
                            {
                                string chl = Language;
                                int i;
                                i = ((ListBox)c).Items.Count;
                                int j;
                                string ss, ss2;
                                for (j = 0; j < i; j++)
                                {
                                    ss = ((ListBox)c).Items[j].ToString();
                                    ss2 = "";
                                    if (chl == "th")
                                    {
                                        ss2 = ss.Replace("Item", "ลำดับ");
                                        ss2 = ss.Replace("EmpCode", "รหัสพนักงาน");
                                        ss2 = ss.Replace("Enroll#", "รหัสที่เครื่อง");
                                        ss2 = ss.Replace("Emp.Name", "ชื่อพนักงาน");
                                        ss2 = ss.Replace("Date", "วันที่");
                                        ss2 = ss.Replace("Log Time", "เวลาบันทึก");
                                        ss2 = ss.Replace("Remark", "หมายเหตุ");
                                        ss2 = ss.Replace("Machine", "เครื่อง");
                                        if (ss.Contains("Item"))
                                        {
                                            ss2 = ss.Replace("Item", "ลำดับ");
                                        }
                                        else if (ss.Contains("Enroll#"))
                                        {
                                            ss2 = ss.Replace("Enroll#", "รหัสที่เครื่อง");
                                        }
                                        else if (ss.Contains("EmpCode"))
                                        {
                                            ss2 = ss.Replace("Enroll#", "รหัสพนักงาน");
                                        }
                                        else if (ss.Contains("Emp.Name"))
                                        {
                                            ss2 = ss.Replace("Emp.Name", "ชื่อพนักงาน");
                                        }
                                        else if (ss.Contains("Date"))
                                        {
                                            ss2 = ss.Replace("Date", "วันที่");
                                        }
                                        else if (ss.Contains("Log Time"))
                                        {
                                            ss2 = ss.Replace("Log Time", "เวลาบันทึก");
                                        }
                                        else if (ss.Contains("Remark"))
                                        {
                                            ss2 = ss.Replace("Remark", "หมายเหตุ");
                                        }
                                        else if (ss.Contains("Machine"))
                                        {
                                            ss2 = ss.Replace("Machine", "เครื่อง");
                                        }
                                    }
                                    else
                                    {
                                        if (ss.Contains("ลำดับ"))
                                        {
                                            ss2 = ss.Replace("ลำดับ", "Item");
                                        }
                                        else if (ss.Contains("รหัสที่เครื่อง"))
                                        {
                                            ss2 = ss.Replace("รหัสที่เครื่อง", "Enroll#");
                                        }
                                        else if (ss.Contains("รหัสพนักงาน"))
                                        {
                                            ss2 = ss.Replace("รหัสพนักงาน", "EmpCode");
                                        }
                                        else if (ss.Contains("ชื่อพนักงาน"))
                                        {
                                            ss2 = ss.Replace("ชื่อพนักงาน", "Emp.Name");
                                        }
                                        else if (ss.Contains("วันที่"))
                                        {
                                            ss2 = ss.Replace("วันที่", "Date");
                                        }
                                        else if (ss.Contains("เวลาบันทึก"))
                                        {
                                            ss2 = ss.Replace("เวลาบันทึก", "Log Time");
                                        }
                                        else if (ss.Contains("หมายเหตุ"))
                                        {
                                            ss2 = ss.Replace("หมายเหตุ", "Remark");
                                        }
                                        else if (ss.Contains("เครื่อง"))
                                        {
                                            ss2 = ss.Replace("เครื่อง", "Machine");
                                        }

                                    }
                                    // The item is written back only when a replacement text was
                                    // produced.
                                    if (ss2.Length > 0)
                                    {
                                        ((ListBox)c).Items[j] = ss2;
                                    }
                                }
                            }
                    }
                    else
                    {
                        sstr = "";
                        if (c.AccessibleDescription != null)
                        {
                            sstr = c.AccessibleDescription.ToString();
                        }
                        if (Language == "en")
                        {
                            if (c.AccessibleName != null)
                            {
                                sstr = c.AccessibleName.ToString();
                            }
                        }
                        // The existing text is kept when neither accessibility property supplies
                        // one.
                        if (sstr.Length == 0) { sstr = c.Text; }
                        c.Text = sstr;
                        // Only these plain controls are returned in the list; strips, trees, grids
                        // and list boxes are relabelled but not collected.
                        list.Add(c);
                    }
                }
                // The recursion passes the same list down, so the result holds matching controls
                // from every nesting depth.
                if (c.Controls.Count > 0)
                    list = GetAllControls(c, list);
            }
            return list;
        }

        private List<Control> GetAllControls(Control container)
        {
            // Entry point that starts the recursive pass with an empty list.
            return GetAllControls(container, new List<Control>());
        }

        /// <summary>
        /// Sets the form icon from icon\hiptimelogo.ico under the start-up folder, ignoring a
        /// missing or bad file, then relabels every control of the form through GetAllControls.
        /// </summary>
        public void changeLange(System.Windows.Forms.Form xfrm)
        {
            try
            {
                xfrm.Icon = new System.Drawing.Icon(Application.StartupPath + @"\icon\hiptimelogo.ico");
            }
            catch
            {
            }
            List<Control> allControlsInForm = GetAllControls(xfrm);
            allControlsInForm = null;
        }

        /// <summary>
        /// Selects the whole masked text and sets an explicit range from 0 to its length.
        /// </summary>
        public void SetMaskedTextBoxSelectAll(MaskedTextBox txtbox)
        {
            txtbox.SelectAll();
            txtbox.SelectionStart = 0; txtbox.SelectionLength = txtbox.TextLength;
        }

        /// <summary>
        /// Rebuilds the navigation tree: four root nodes with image 0, whose children use images 1
        /// to 4 by branch. Each child carries a numeric text Tag that identifies the entry;
        /// separator rows have no Tag, so code that reads Tag must allow null. Node keys equal the
        /// display text, so the keys change with Language.
        /// </summary>
        public void addNode(TreeView tv)
        {
            string snod = "";

            tv.Nodes.Clear();
            snod = Language == "th" ? "ข้อมูลหลัก" : "Database";
            tv.Nodes.Add(snod, snod, 0);

            snod = Language == "th" ? "ข้อมูลบริษัท" : "Company";
            tv.Nodes[0].Nodes.Add(snod, snod, 1).Tag = "1";

            snod = Language == "th" ? "ข้อมูลสาขา" : "Branch";
            tv.Nodes[0].Nodes.Add(snod, snod, 1).Tag = "9";

            snod = Language == "th" ? "ข้อมูลแผนก" : "Departments";
            tv.Nodes[0].Nodes.Add(snod, snod, 1).Tag = "2";

            snod = Language == "th" ? "ข้อมูลพนักงาน" : "Employees";
            tv.Nodes[0].Nodes.Add(snod, snod, 1).Tag = "4";

            snod = Language == "th" ? "ข้อมูลแผนกพนักงาน" : "Departments Employees";
            tv.Nodes[0].Nodes.Add(snod, snod, 1).Tag = "99";

            snod = Language == "th" ? "ข้อมูลกะ" : "Shifts";
            tv.Nodes[0].Nodes.Add(snod, snod, 1).Tag = "3";

            snod = Language == "th" ? "ข้อมูลวันหยุดประจำปี" : "Yearly Holidays";
            tv.Nodes[0].Nodes.Add(snod, snod, 1).Tag = "5";

            snod = Language == "th" ? "ข้อมูลประเภทการลา" : "Leave Types";
            tv.Nodes[0].Nodes.Add(snod, snod, 1).Tag = "6";

            snod = Language == "th" ? "ข้อมูลเครื่องบันทึกเวลา" : "Scanner Machines";
            tv.Nodes[0].Nodes.Add(snod, snod, 1).Tag = "7";

            snod = Language == "th" ? "ตั้งเวลาดึงข้อมูลจากเครื่องบันทึกเวลา" : "Get Log Time Schedule";
            tv.Nodes[0].Nodes.Add(snod, snod, 1).Tag = "8";

            ///////////// 2nd branch
            snod = Language == "th" ? "ข้อมูลประจำวัน" : "Daily Transcation";
            tv.Nodes.Add(snod, snod, 0);

            snod = Language == "th" ? "ข้อมูลการลา" : "Employee Leave";
            tv.Nodes[1].Nodes.Add(snod, snod, 2).Tag = "21";

            snod = Language == "th" ? "แก้ไขข้อมูลการบันทึกเวลา เข้า-ออก" : "Modify Employee Stamped Time";
            tv.Nodes[1].Nodes.Add(snod, snod, 2).Tag = "22";

            snod = Language == "th" ? "ตั้งกะให้พนักงาน" : "Set Employee Shift Schedule";
            tv.Nodes[1].Nodes.Add(snod, snod, 2).Tag = "23";

            /////////// 3rd branch
            snod = Language == "th" ? "รายงาน" : "Reports";
            tv.Nodes.Add(snod, snod, 0);

            snod = Language == "th" ? "รายงานการบันทึกเวลาเข้า-ออก" : "Time IN-OUT Report";
            tv.Nodes[2].Nodes.Add(snod, snod, 3).Tag = "31";

            snod = Language == "th" ? "รายงานสถิติการ ขาด ลา มาสาย" : "Leave Statistic Report";
            tv.Nodes[2].Nodes.Add(snod, snod, 3).Tag = "32";

            ///////// 4th branch
            snod = Language == "th" ? "อื่น ๆ" : "Others";
            tv.Nodes.Add(snod, snod, 0);

            snod = Language == "th" ? "ข้อมูล Auto Download Error Log" : "Auto Download Error Log Report";
            tv.Nodes[3].Nodes.Add(snod, snod, 4).Tag = "41";

            snod = Language == "th" ? "ตั้งค่าจัดการประตูให้พนักงาน" : "Employee Time Zone Setting";
            tv.Nodes[3].Nodes.Add(snod, snod, 4).Tag = "42";

            snod = Language == "th" ? "โลคัลเรียลไทม์มอนิเตอร์" : "Local Real Time Monitor";
            tv.Nodes[3].Nodes.Add(snod, snod, 4).Tag = "43";

            snod = Language == "th" ? "สถิติการบันทึกเวลา" : "Department Monitor";
            tv.Nodes[3].Nodes.Add(snod, snod, 4).Tag = "44";

            snod = "------------------------------------------";
            tv.Nodes[3].Nodes.Add(snod, snod, 4);

            snod = Language == "th" ? "เริ่มต้นการใช้ระบบงานใหม่" : "Reset Data for New Starting";
            tv.Nodes[3].Nodes.Add(snod, snod, 4).Tag = "45";

            snod = Language == "th" ? "สร้างฐานข้อมูลใหม่" : "Create New Empty Database";
            tv.Nodes[3].Nodes.Add(snod, snod, 4).Tag = "46";

            snod = "------------------------------------------";
            tv.Nodes[3].Nodes.Add(snod, snod, 4);

            snod = Language == "th" ? "นำเข้าข้อมูลจาก Premium Time" : "Import Data from Premium Time";
            tv.Nodes[3].Nodes.Add(snod, snod, 4).Tag = "47";
            snod = "------------------------------------------";
            tv.Nodes[3].Nodes.Add(snod, snod, 4);

            snod = Language == "th" ? "สำรองข้อมูล" : "Backup Database";
            tv.Nodes[3].Nodes.Add(snod, snod, 4).Tag = "48";

            snod = Language == "th" ? "นำข้อมูลที่สำรองกลับมาใช้" : "Restore from Backup Database";
            tv.Nodes[3].Nodes.Add(snod, snod, 4).Tag = "49";

            snod = "------------------------------------------";
            tv.Nodes[3].Nodes.Add(snod, snod, 4);

            // The tree is expanded before the root nodes are coloured, so all entries are visible
            // at once.
            tv.ExpandAll();
            tv.Nodes[0].ForeColor = Color.Blue;
            tv.Nodes[1].ForeColor = Color.Blue;
            tv.Nodes[2].ForeColor = Color.Blue;
            tv.Nodes[3].ForeColor = Color.Blue;

            snod = null;
        }

        /// <summary>
        /// Fills the control's client area with a gradient from white to clr. flip 0 uses 90
        /// degrees, white at the top down to clr at the bottom; any other value uses 270 degrees,
        /// which reverses it.
        /// </summary>
        public void paint(Control sender, PaintEventArgs e, Color clr, int flip = 0)
        {
            // LinearGradientBrush Object
            LinearGradientBrush linearBrush;
            // Flag for drawing the default background
            bool drawDefaultBg = false;
            linearBrush =
            new LinearGradientBrush(sender.ClientRectangle, Color.White, clr,
            (flip == 0) ? 90.0f : 270.0f);
            e.Graphics.FillRectangle(linearBrush, sender.ClientRectangle);
        }

        /// <summary>
        /// Writes an Internet shortcut file named linkName.url on the user's desktop with one URL
        /// entry. An existing file with that name is overwritten.
        /// </summary>
        public void ShortcutToDesktop(string linkName, string linkUrl)
        {
            string deskDir = Environment.GetFolderPath(
                       Environment.SpecialFolder.DesktopDirectory);
            using (StreamWriter writer = new StreamWriter(deskDir + "\\" + linkName + ".url"))
            {
                writer.WriteLine("[InternetShortcut]");
                writer.WriteLine("URL=" + linkUrl);
                writer.Flush();
            }
        }

        /// <summary>
        /// Spells an amount as Thai baht words inside parentheses, and unparsable text counts as 0.
        /// The amount is formatted "####.00" and split at '.'; each non-zero digit gets its word
        /// plus its place name. For example "21.50" gives twenty-one baht and fifty satang: the
        /// tens digit 2 uses its special word, and the final 1 uses its special word.
        /// </summary>
        public string thaiBaht(string txt)
        {
            string bahtTxt, n, bahtTH = "";
            double amount;
            try
            {
                amount = Convert.ToDouble(txt);
            }
            catch
            {
                amount = 0;
            }
            bahtTxt = amount.ToString("####.00");
            string[] num = { "ศูนย์", "หนึ่ง", "สอง", "สาม", "สี่", "ห้า", "หก", "เจ็ด", "แปด", "เก้า", "สิบ" };
            string[] rank = { "", "สิบ", "ร้อย", "พัน", "หมื่น", "แสน", "ล้าน" };
            string[] bahtVar = bahtTxt.Split('.');
            string bahtI = bahtVar[0];
            string bahtS = bahtVar[1];
            // A zero amount gives the fixed phrase for zero baht exactly.
            if (Convert.ToDouble(bahtTxt) == 0)
                bahtTH = "ศูนย์บาทถ้วน";
            else
            {
                for (int i = 0; i < bahtI.Length; i++)
                {
                    n = bahtI.Substring(i, 1);
                    if (n != "0")
                    {
                        // Thai counting rules: a final 1 has its own word, a tens digit 2 has its
                        // own word, and a tens digit 1 drops the digit word so only the tens place
                        // is said. All other digits use the num table. The rank table covers seven
                        // places, up to millions.
                        if (i == (bahtI.Length - 1) && n == "1")
                            bahtTH += ("เอ็ด");
                        else if ((i == (bahtI.Length - 2)) && (n == "2"))
                            bahtTH += ("ยี่");
                        else if ((i == (bahtI.Length - 2)) && (n == "1"))
                            bahtTH += "";
                        else
                            bahtTH += (num[Convert.ToInt32(n)]);
                        bahtTH += (rank[(bahtI.Length - i) - 1]);
                    }
                }
                bahtTH += "บาท";
                // No satang part gives the word for "exactly" after baht; otherwise the two
                // decimal digits are spelled with the same rules and followed by the satang word.
                if (bahtS == "00")
                    bahtTH += "ถ้วน";
                else
                {
                    for (int i = 0; i < bahtS.Length; i++)
                    {
                        n = bahtS.Substring(i, 1);
                        if (n != "0")
                        {
                            if (i == (bahtS.Length - 1) && n == "1")
                                bahtTH += ("เอ็ด");
                            else if ((i == (bahtS.Length - 2)) && (n == "2"))
                                bahtTH += ("ยี่");
                            else if ((i == (bahtS.Length - 2)) && (n == "1"))
                                bahtTH += "";
                            else
                                bahtTH += (num[Convert.ToInt32(n)]);
                            bahtTH += (rank[(bahtS.Length - i) - 1]);
                        }
                    }
                    bahtTH += "สตางค์";
                }
            }
            return "(" + bahtTH + ")";
        }

        /// <summary>
        /// Removes linkName.url from the desktop when it exists; a missing file is not an error.
        /// </summary>
        public void DeleteShortCut(string linkName)
        {
            string deskDir = Environment.GetFolderPath(
                       Environment.SpecialFolder.DesktopDirectory);
            string fname = deskDir + "\\" + linkName + ".url";
            if (System.IO.File.Exists(fname))
            {
                System.IO.File.Delete(fname);
            }
        }

        /// <summary>
        /// Loads an image, draws txtWrite in 12-point Tahoma blue, centred across the width and 55
        /// pixels from the top, and saves the result to saveImgFileName. The text is measured with
        /// the image width as its limit to find the centre.
        /// </summary>
        public void writeTxtinPict(string orgImgFileName, string saveImgFileName, string txtWrite)
        {

            Bitmap bmp = new Bitmap(System.Drawing.Image.FromFile(orgImgFileName));
            using (Graphics grp = Graphics.FromImage(bmp))
            {
                using (Font ArialFont = new Font("Tahoma", 12))
                {
                    SizeF size = grp.MeasureString(txtWrite, ArialFont, bmp.Width);
                    PointF pf = new PointF((bmp.Width - size.Width) / 2, 55);
                    grp.DrawString(txtWrite, ArialFont, Brushes.Blue,
                    pf);
                }
            }
            bmp.Save(saveImgFileName);
            bmp.Dispose();
        }

        /// <summary>
        /// Logs a face scan that carries mask and temperature values, then sends a notice. The flow
        /// matches sendlinefacetab with a 500 per-day cap. The Thai text also shows temperature and
        /// mask and uses '*' as a line marker, and pictures go through smsLine712.
        /// </summary>
        public void sendline712(string strenrollno, int mcno, int verify, string strDateTime, string vd,
            DateTime vDate, ref int additem, ref String fflg, String tem, String mask, string pic, string typescan, string idlog)
        {
            String strSQL, strSQL2;
            int mlen;
            string dname = "";
            String msgstr = "", cname = "", strfl;
            bool sendSMS = false;
            string strmode = "IN", msgmode = ""; ;
            string[] namearr;
            int slvl;

            try
            {
                namearr = strenrollno.Split(' ');
                strenrollno = namearr[0];
            }
            catch (Exception)
            {
                MessageBox.Show("error");
            }


            cname = "";
            mlen = 0;
            dname = "";
            msgstr = "";
            sendSMS = false;
            strmode = "IN";
            msgmode = "";
            
            msgstr = "";

            string nmc;
            nmc = haveData("select isnull(machinename,'') as mcn from machine where machineno=" + mcno);

            strSQL = "insert into transcantime (enrollnumber,machineno,verifymode,verifymodestr,datetimescan,sendsmsflg,pic,mask,tem) values (";
            // pic, mask and tem are stored as quoted text with single quotes doubled; a null value
            // is stored as empty text.
            strSQL += strenrollno + "," + mcno + "," + verify + ",'Face','" + strDateTime + "',0,'" + (pic ?? "").Replace("'", "''") + "','" + (mask ?? "").Replace("'", "''") + "','" + (tem ?? "").Replace("'", "''") + "'";
            strSQL += ")";
            Execute(strSQL);
            // Counts today's IN notices for this enroll number; this count decides between the
            // first-scan IN path and the later-scan paths below.
            strSQL = "select count(id) from transcantime where timetype=N'IN' and sendsmsflg=1 and enrollnumber=" + strenrollno +
                " and substring(datetimescan,1,10)=N'" + vd + "'";
            mlen = Convert.ToInt32(haveData(strSQL));
            additem++;

            //if usesendtolevel is enable It means get lineToken from table level (for sender is Level,and Employee is reciever)
            //wherther conditions below has been satisfied directly recieve message from group Level
            //if smsformlevel is false It means collect lientoken as employee

            lineTKA = haveData("select top 1 isnull(linetokenaccess,'') as linetokenaccess from school");

            slvl = 1; //send level line token
            // Same token choice as the other scan methods: the school token, or the level token
            // when per-level sending is on and the school token is empty.
            if (smsAsLevel == 1 && lineTKA.Length == 0)
            {
                //get line manage by level
                lineTKA = null;//set line token
                strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                strSQL2 += " left outer join level b on a.levelcode = b.levelcode";
                strSQL2 += " where a.enrollnumber = " + strenrollno;
                lineTKA = haveData(strSQL2);
                slvl = 0;
            }

            fflg = " -> สำเร็จ";
            if (autoSMSFlg == true && lineTKA.Length > 0 && IsInternetAvailable())
            {
                cname = "";
                // Fixed daily cap of 500 here as well, rather than smsLimitTimes.
                if (mlen < 500)
                {
                    if (lineTKA.Length > 0)
                    {
                        msgstr = smsPrefix + " (SMS-" + (mlen + 1).ToString();
                        if (mlen == 0)
                        {
                            sendSMS = true;
                            strmode = "IN";
                            strSQL2 = "declare @stamptime datetime = convert(datetime,'" + vDate.ToString("HH:mm") + "')";
                            strSQL2 += " declare @vdate nvarchar(10) = replace(convert(nvarchar,getdate(),111),'/','-')";
                            strSQL2 += " declare @st datetime";
                            strSQL2 += " select @st = convert(datetime, isnull(b.starttime, '" + starttime + "'))";
                            strSQL2 += " from student a";
                            strSQL2 += ",(";
                            strSQL2 += "select s.starttime,t.* from (";
                            strSQL2 += "select isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = " + strenrollno;
                            strSQL2 += "), (select shiftcode from student where enrollnumber = " + strenrollno;
                            strSQL2 += ")) as shiftcode ";
                            strSQL2 += ") t left join shift s on t.shiftcode = s.shiftcode) b";
                            strSQL2 += " where a.enrollnumber = " + strenrollno;
                            strSQL2 += " select case when datediff(minute, @st, @stamptime) > 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                            strSQL2 += " case when datediff(minute, @st, @stamptime) > 60 then convert(varchar(50), datediff(minute, @st, @stamptime) / 60) + N' ชั่วโมง ' + convert(varchar(50), datediff(minute, @st, @stamptime) - (60 * (datediff(minute, @st, @stamptime) / 60))) + N' นาที'";
                            strSQL2 += " else ";
                            strSQL2 += " convert(varchar(50), datediff(minute, @st, @stamptime) - (60 * (datediff(minute, @st, @stamptime) / 60))) + N' นาที'";
                            strSQL2 += " end";
                            strSQL2 += " else '' end as late";
                            cname = haveData(strSQL2);
                            msgstr += " IN";
                        }
                        else
                        {
                            if (sendFirstLast == 1 || sendFirstLast == 2)
                            {
                                strSQL2 = "select count(id) from transcantime where timetype=N'OUT' and sendsmsflg=1 and enrollnumber=" + strenrollno +
                                " and substring(datetimescan,1,10)=N'" + vd + "'";
                            }
                            else
                            {
                                strSQL2 = "select count(id) from transcantime where sendsmsflg=1 and enrollnumber=" + strenrollno +
                                " and substring(datetimescan,1,10)=N'" + vd + "'";
                            }
                            mlen = Convert.ToInt32(haveData(strSQL2));

                            // OUT logic for sendFirstLast 1: one OUT notice per day, at or after
                            // the shift end time.
                            if (sendFirstLast == 1)
                            {
                                if (mlen == 0)
                                {
                                    strSQL2 = "declare @stamptime datetime = convert(datetime,'" + vDate.ToString("HH:mm") + "')";
                                    strSQL2 += " declare @vdate nvarchar(10) = replace(convert(nvarchar,getdate(),111),'/','-')";
                                    strSQL2 += " declare @st datetime";
                                    strSQL2 += " select @st = convert(datetime, isnull(b.endtime,'" + endtime + "'))";
                                    strSQL2 += " from student a";
                                    strSQL2 += ",(";
                                    strSQL2 += "select s.endtime,t.* from (";
                                    strSQL2 += "select isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = " + strenrollno;
                                    strSQL2 += "), (select shiftcode from student where enrollnumber = " + strenrollno;
                                    strSQL2 += ")) as shiftcode ";
                                    strSQL2 += ") t left join shift s on t.shiftcode = s.shiftcode) b";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    strSQL2 += " select case when datediff(minute, @st, @stamptime) >= 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                                    strSQL2 += " 'OUT'";
                                    strSQL2 += " else '' end as late";

                                    strmode = haveData(strSQL2);
                                    if (strmode.Length > 0)
                                    {
                                        sendSMS = true;
                                        msgstr += " OU";
                                    }
                                }
                            }
                            else if (sendFirstLast == 2)
                            {
                                // OUT logic for sendFirstLast 2: one OUT notice per day, at or
                                // after the shift's otet time.
                                if (mlen == 0)
                                {
                                    strSQL2 = "declare @stamptime datetime = convert(datetime,'" + vDate.ToString("HH:mm") + "')";
                                    strSQL2 += " declare @vdate nvarchar(10) = replace(convert(nvarchar,getdate(),111),'/','-')";
                                    strSQL2 += " declare @st datetime";
                                    strSQL2 += " select @st = convert(datetime, isnull(h.otet,(select otet from shift where shiftcode = (select shiftcode from student where studentcode = '" + strenrollno + "'     )   )))";
                                    strSQL2 += " from student a join shift h on a.shiftcode = h.shiftcode";
                                    strSQL2 += ",(";
                                    strSQL2 += "select s.endtime,t.* from (";
                                    strSQL2 += "select isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = " + strenrollno;
                                    strSQL2 += "), (select shiftcode from student where enrollnumber = " + strenrollno;
                                    strSQL2 += ")) as shiftcode ";
                                    strSQL2 += ") t left join shift s on t.shiftcode = s.shiftcode) b";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    strSQL2 += " select case when datediff(minute, @st, @stamptime) >= 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                                    strSQL2 += " 'OUT'";
                                    strSQL2 += " else '' end as late";

                                    strmode = haveData(strSQL2);
                                    if (strmode.Length > 0)
                                    {
                                        sendSMS = true;
                                        msgstr += " OU";
                                    }
                                }
                            }
                            else
                            {
                                // Any other setting sends on every scan, numbered by the count of
                                // all notices sent today.
                                sendSMS = true;
                                msgstr = smsPrefix + " (SMS-" + (mlen + 1).ToString();
                            }
                        }
                        msgstr += ")";
                        msgstr += " {" + strenrollno + "}";
                        msgstr += System.Environment.NewLine;

                        //get fname lname && /get emp

                        dname = haveData("select studentname+ ' ['+isnull(l.levelname ,'')+']' as studentname from student s join Level l on s.levelcode = l.levelcode where enrollnumber=" + strenrollno);

                        if (dname.Length == 0)
                        {
                            dname = strenrollno;
                        }

                        if (Language == "th")
                        {
                            if (strenrollno == "0") { dname = " ไม่ได้ลงทะเบียน"; }
                            // Mask value "1" is shown as "YES." and anything else as "NO.".
                            if (mask == "1")
                            {
                                mask = "YES.";
                            }
                            else
                            {
                                mask = "NO.";
                            }
                            // The Thai body uses '*' instead of line breaks. smsLine712 splits on
                            // '*' and puts each part on its own line, while the plain smsLine path
                            // sends the '*' characters as they are.
                            msgstr += "* สวัสดีค่ะ " + dname + "* คุณบันทึกเวลาด้วยเครื่องที่ " + mcno + " *" + nmc 
                            + "*วันที่ " + vDate.ToString("dd-MM-yyyy").Substring(0, 10) + "*เวลา " + vDate.ToString("HH:mm:ss")
                            + "*อุณหภูมิ : " + tem + " C"
                            + " *Mask : " + mask
                            ;
                        }
                        else
                        {
                            msgstr += "Hello, " + dname + System.Environment.NewLine +
                            "You stamp the clock at Machine# " + mcno + " " + System.Environment.NewLine +
                            nmc + System.Environment.NewLine +
                            "Date " + vDate.ToString("dd-MM-yyyy").Substring(0, 10) + System.Environment.NewLine +
                            "Time " + vDate.ToString("HH:mm:ss");
                        }

                        try
                        {
                            string nstr = "";
                            fflg = " -> สำเร็จ";

                            if (sendSMS == true)
                            {
                                // With pictures on, smsLine712 posts text and photo together in
                                // one request. Without pictures, the text goes out up to three
                                // times: to the current token and to the second and third level
                                // tokens.
                                if (sendPicFlg == true)
                                {
                                    smsLine712(msgstr, strenrollno + ":" + mcno.ToString(), 1, pic);
                                }
                                else
                                {
                                    smsLine(msgstr, strenrollno + ":" + mcno.ToString());

                                    Thread.Sleep(1000);
                                    strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                    strSQL2 += " left outer join level b on a.levelcode2 = b.levelcode";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    nstr = haveData(strSQL2);
                                    if (nstr.Length > 0 && nstr != "N/A")
                                    {
                                        lineTKA = nstr;
                                        smsLine(msgstr, strenrollno + ":" + mcno.ToString());
                                    }

                                    Thread.Sleep(1000);
                                    strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                    strSQL2 += " left outer join level b on a.levelcode3 = b.levelcode";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    nstr = haveData(strSQL2);
                                    if (nstr.Length > 0 && nstr != "N/A")
                                    {
                                        lineTKA = nstr;
                                        smsLine(msgstr, strenrollno + ":" + mcno.ToString());
                                    }
                                }
                            }

                            // Marks the newest row as handled whenever no exception occurred,
                            // whether or not a notice went out.
                            strSQL = "update transcantime set sendsmsflg=1,timetype=N'" + strmode + "',sentsmsdate=getdate(),sentremark=N'" + fflg +
                                "' where id  in(select top 1 id from transcantime order by id desc)";
                            Execute(strSQL);

                            // Extra copy to the student's level token when the school token was
                            // used and per-level sending is on.
                            if (smsAsLevel == 1 && slvl == 1)
                            {
                                lineTKA = null;//set line token
                                strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                strSQL2 += " left outer join level b on a.levelcode = b.levelcode";
                                strSQL2 += " where a.enrollnumber = " + strenrollno;
                                lineTKA = haveData(strSQL2);

                                if (lineTKA.Length > 0)
                                {
                                    if (sendSMS == true)
                                    {
                                        if (sendPicFlg == true)
                                        {
                                            smsLine712(msgstr, strenrollno + ":" + mcno.ToString(), 1, pic);
                                        }
                                        else
                                        {
                                            smsLine(msgstr, strenrollno + ":" + mcno.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The failure marker plus the exception text, quotes removed, are
                            // written to the newest row.
                            fflg = " -> ไม่สำเร็จ";
                            strSQL = "update transcantime set sentremark = N'" + ex.Message.ToString().Replace("'", "") + "' where id in(select top 1 id from transcantime order by id desc)";
                            Execute(strSQL, 5);
                        }
                    }
                    else
                    {
                        fflg = " -> ไม่สำเร็จ";
                        strSQL = "update transcantime set sentremark = N'ไม่มี Line Token ในแผนกที่สังกัด' where id in(select top 1 id from transcantime order by id desc)";
                        Execute(strSQL, 5);
                    }
                }
                else
                {
                    // Daily cap reached: the count is recorded in sentremark and nothing is sent.
                    fflg = " -> ไม่สำเร็จ";
                    strSQL = "update transcantime set sentremark = N'เกินจำนวนครั้งที่กำหนดไว้ให้ส่งแค่ " + mlen.ToString() + "' where id in(select top 1 id from transcantime order by id desc)";
                    Execute(strSQL, 5);
                }
            }

        }

        /// <summary>
        /// Shows a tray balloon for a scan with the enroll number, student name, scan time and
        /// machine number. pic must be base64 image data: it is decoded, written as &lt;id&gt;.ico
        /// on the desktop, reloaded as an icon, and the file is deleted afterwards. Any exception,
        /// such as bad base64, ends the method silently.
        /// </summary>
        public void popupwin(string id,DateTime vdate, string pic, int mc)
        {
            try
            {
                string dname = "";
                
                //image to icon
                var base64 = pic;
                var imageBytes = System.Convert.FromBase64String(base64);
                using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                {
                    image = Image.FromStream(ms, true);
                    image.Save(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\" + id +".ico", System.Drawing.Imaging.ImageFormat.Icon);
                }


                // Enroll number 0 means the device did not match anyone, so a Thai text for an
                // unknown user is shown instead of a name.
                if (id == "0") { dname = "ผู้ใช้ไม่มีในระบบ"; }
                else
                {
                    // The enroll number is quoted here. getTable returns null when there are no
                    // rows, so a non-null table always has a first row to read.
                    DataTable dt = getTable("select studentname from  Student where enrollnumber = '" + id + "'",3000, false, false);
                    if (dt!=null)
                    {
                        dname = dt.Rows[0][0].ToString();
                    }
                }

                //show pop up notification
                Icon favicon = Icon.ExtractAssociatedIcon(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\" + id + ".ico");
                Image img = favicon.ToBitmap();

                System.ComponentModel.Container _components;
                System.Windows.Forms.NotifyIcon _notifyIcon;
                _components = new System.ComponentModel.Container();
                _notifyIcon = new System.Windows.Forms.NotifyIcon(_components);
                _notifyIcon.Visible = true;
                _notifyIcon.Icon = favicon;
                _notifyIcon.Icon = SystemIcons.Application;
                _notifyIcon.BalloonTipText = "รหัส : "
                    +id
                    +" ชื่อ : "
                    + dname
                    + System.Environment.NewLine
                    +" เวลาสแกน :"
                    +vdate.ToString()
                    + System.Environment.NewLine
                    + " เครื่องสแกน :" + mc;
                // The balloon is asked to show for 2000 ms, and the icon is disposed right after
                // the request.
                _notifyIcon.ShowBalloonTip(2000);
                _notifyIcon.Dispose();

                try
                {
                    File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\" + id + ".ico");
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same flow as sendline712, with three differences: a tray popup appears right after the
        /// insert, the Thai text shows temperature but not mask, and pictures go through
        /// smsLine718. The daily cap is 500.
        /// </summary>
        public void sendline718(string strenrollno, int mcno, int verify, string strDateTime, string vd,
            DateTime vDate, ref int additem, ref String fflg, String tem, String mask, string pic, string typescan, string idlog)
        {
            String strSQL, strSQL2;
            int mlen;
            string dname = "";
            String msgstr = "", cname = "", strfl;
            bool sendSMS = false;
            string strmode = "IN", msgmode = ""; ;
            string[] namearr;
            int slvl;

            try
            {
                namearr = strenrollno.Split(' ');
                strenrollno = namearr[0];
            }
            catch (Exception)
            {

            }


            cname = "";
            mlen = 0;
            dname = "";
            msgstr = "";
            sendSMS = false;
            strmode = "IN";
            msgmode = "";

            msgstr = "";

            string nmc;
            nmc = haveData("select isnull(machinename,'') as mcn from machine where machineno=" + mcno);

            strSQL = "insert into transcantime (enrollnumber,machineno,verifymode,verifymodestr,datetimescan,sendsmsflg,pic,mask,tem) values (";
            // Stores pic, mask and tem as quoted text with single quotes doubled; null values
            // become empty text.
            strSQL += strenrollno + "," + mcno + "," + verify + ",'Face','" + strDateTime + "',0,'" + (pic ?? "").Replace("'", "''") + "','" + (mask ?? "").Replace("'", "''") + "','" + (tem ?? "").Replace("'", "''") + "'";
            strSQL += ")";
            Execute(strSQL);
            // The popup appears for every scan before any send check, so it shows even when no
            // notice goes out.
            popupwin(strenrollno, vDate, pic, mcno);
            strSQL = "select count(id) from transcantime where timetype=N'IN' and sendsmsflg=1 and enrollnumber=" + strenrollno +
                " and substring(datetimescan,1,10)=N'" + vd + "'";
            // Today's IN notice count for this person, which chooses between the first-scan and
            // later-scan branches.
            mlen = Convert.ToInt32(haveData(strSQL));
            additem++;

            //if usesendtolevel is enable It means get lineToken from table level (for sender is Level,and Employee is reciever)
            //wherther conditions below has been satisfied directly recieve message from group Level
            //if smsformlevel is false It means collect lientoken as employee

            lineTKA = haveData("select top 1 isnull(linetokenaccess,'') as linetokenaccess from school");

            slvl = 1; //send level line token
            // Falls back to the level token when per-level sending is on and the school has no
            // token.
            if (smsAsLevel == 1 && lineTKA.Length == 0)
            {
                //get line manage by level
                lineTKA = null;//set line token
                strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                strSQL2 += " left outer join level b on a.levelcode = b.levelcode";
                strSQL2 += " where a.enrollnumber = " + strenrollno;
                lineTKA = haveData(strSQL2);
                slvl = 0;
            }

            fflg = " -> สำเร็จ";
            if (autoSMSFlg == true && lineTKA.Length > 0 && IsInternetAvailable())
            {
                cname = "";
                // Fixed cap of 500 notices per person per day.
                if (mlen < 500)
                {
                    if (lineTKA.Length > 0)
                    {
                        msgstr = smsPrefix + " (SMS-" + (mlen + 1).ToString();
                        if (mlen == 0)
                        {
                            sendSMS = true;
                            strmode = "IN";
                            strSQL2 = "declare @stamptime datetime = convert(datetime,'" + vDate.ToString("HH:mm") + "')";
                            strSQL2 += " declare @vdate nvarchar(10) = replace(convert(nvarchar,getdate(),111),'/','-')";
                            strSQL2 += " declare @st datetime";
                            strSQL2 += " select @st = convert(datetime, isnull(b.starttime, '" + starttime + "'))";
                            strSQL2 += " from student a";
                            strSQL2 += ",(";
                            strSQL2 += "select s.starttime,t.* from (";
                            strSQL2 += "select isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = " + strenrollno;
                            strSQL2 += "), (select shiftcode from student where enrollnumber = " + strenrollno;
                            strSQL2 += ")) as shiftcode ";
                            strSQL2 += ") t left join shift s on t.shiftcode = s.shiftcode) b";
                            strSQL2 += " where a.enrollnumber = " + strenrollno;
                            strSQL2 += " select case when datediff(minute, @st, @stamptime) > 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                            strSQL2 += " case when datediff(minute, @st, @stamptime) > 60 then convert(varchar(50), datediff(minute, @st, @stamptime) / 60) + N' ชั่วโมง ' + convert(varchar(50), datediff(minute, @st, @stamptime) - (60 * (datediff(minute, @st, @stamptime) / 60))) + N' นาที'";
                            strSQL2 += " else ";
                            strSQL2 += " convert(varchar(50), datediff(minute, @st, @stamptime) - (60 * (datediff(minute, @st, @stamptime) / 60))) + N' นาที'";
                            strSQL2 += " end";
                            strSQL2 += " else '' end as late";
                            cname = haveData(strSQL2);
                            msgstr += " IN";
                        }
                        else
                        {
                            if (sendFirstLast == 1 || sendFirstLast == 2)
                            {
                                strSQL2 = "select count(id) from transcantime where timetype=N'OUT' and sendsmsflg=1 and enrollnumber=" + strenrollno +
                                " and substring(datetimescan,1,10)=N'" + vd + "'";
                            }
                            else
                            {
                                strSQL2 = "select count(id) from transcantime where sendsmsflg=1 and enrollnumber=" + strenrollno +
                                " and substring(datetimescan,1,10)=N'" + vd + "'";
                            }
                            mlen = Convert.ToInt32(haveData(strSQL2));

                            // One OUT notice per day once the scan reaches the shift end time.
                            if (sendFirstLast == 1)
                            {
                                if (mlen == 0)
                                {
                                    strSQL2 = "declare @stamptime datetime = convert(datetime,'" + vDate.ToString("HH:mm") + "')";
                                    strSQL2 += " declare @vdate nvarchar(10) = replace(convert(nvarchar,getdate(),111),'/','-')";
                                    strSQL2 += " declare @st datetime";
                                    strSQL2 += " select @st = convert(datetime, isnull(b.endtime,'" + endtime + "'))";
                                    strSQL2 += " from student a";
                                    strSQL2 += ",(";
                                    strSQL2 += "select s.endtime,t.* from (";
                                    strSQL2 += "select isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = " + strenrollno;
                                    strSQL2 += "), (select shiftcode from student where enrollnumber = " + strenrollno;
                                    strSQL2 += ")) as shiftcode ";
                                    strSQL2 += ") t left join shift s on t.shiftcode = s.shiftcode) b";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    strSQL2 += " select case when datediff(minute, @st, @stamptime) >= 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                                    strSQL2 += " 'OUT'";
                                    strSQL2 += " else '' end as late";

                                    strmode = haveData(strSQL2);
                                    if (strmode.Length > 0)
                                    {
                                        sendSMS = true;
                                        msgstr += " OU";
                                    }
                                }
                            }
                            else if (sendFirstLast == 2)
                            {
                                // One OUT notice per day once the scan reaches the shift's otet
                                // time.
                                if (mlen == 0)
                                {
                                    strSQL2 = "declare @stamptime datetime = convert(datetime,'" + vDate.ToString("HH:mm") + "')";
                                    strSQL2 += " declare @vdate nvarchar(10) = replace(convert(nvarchar,getdate(),111),'/','-')";
                                    strSQL2 += " declare @st datetime";
                                    strSQL2 += " select @st = convert(datetime, isnull(h.otet,(select otet from shift where shiftcode = (select shiftcode from student where studentcode = '" + strenrollno + "'     )   )))";
                                    strSQL2 += " from student a join shift h on a.shiftcode = h.shiftcode";
                                    strSQL2 += ",(";
                                    strSQL2 += "select s.endtime,t.* from (";
                                    strSQL2 += "select isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = " + strenrollno;
                                    strSQL2 += "), (select shiftcode from student where enrollnumber = " + strenrollno;
                                    strSQL2 += ")) as shiftcode ";
                                    strSQL2 += ") t left join shift s on t.shiftcode = s.shiftcode) b";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    strSQL2 += " select case when datediff(minute, @st, @stamptime) >= 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                                    strSQL2 += " 'OUT'";
                                    strSQL2 += " else '' end as late";

                                    strmode = haveData(strSQL2);
                                    if (strmode.Length > 0)
                                    {
                                        sendSMS = true;
                                        msgstr += " OU";
                                    }
                                }
                            }
                            else
                            {
                                // Every scan sends, numbered by today's total sent count plus one.
                                sendSMS = true;
                                msgstr = smsPrefix + " (SMS-" + (mlen + 1).ToString();
                            }
                        }
                        msgstr += ")";
                        msgstr += " {" + strenrollno + "}";
                        msgstr += System.Environment.NewLine;

                        //get fname lname && /get emp

                        dname = haveData("select studentname+ ' ['+isnull(l.levelname ,'')+']' as studentname from student s join Level l on s.levelcode = l.levelcode where enrollnumber=" + strenrollno);

                        if (dname.Length == 0)
                        {
                            dname = strenrollno;
                        }

                        if (Language == "th")
                        {
                            if (strenrollno == "0") { dname = " ไม่ได้ลงทะเบียน"; }
                            if (mask == "1")
                            {
                                mask = "YES.";
                            }
                            else
                            {
                                mask = "NO.";
                            }
                            // Thai body with '*' as line markers, which smsLine718 turns into line
                            // breaks, followed by the temperature.
                            msgstr += "*สวัสดีค่ะ " + dname + "* คุณบันทึกเวลาด้วยเครื่องที่ " + mcno + " *" + nmc
                            + "*วันที่ " + vDate.ToString("dd-MM-yyyy").Substring(0, 10) + "*เวลา " + vDate.ToString("HH:mm:ss")
                            + "*อุณหภูมิ : " + tem + " ํC"
                            ;
                        }
                        else
                        {
                            msgstr += "Hello, " + dname + System.Environment.NewLine +
                            "You stamp the clock at Machine# " + mcno + " " + System.Environment.NewLine +
                            nmc + System.Environment.NewLine +
                            "Date " + vDate.ToString("dd-MM-yyyy").Substring(0, 10) + System.Environment.NewLine +
                            "Time " + vDate.ToString("HH:mm:ss");
                        }

                        try
                        {
                            string nstr = "";
                            fflg = " -> สำเร็จ";

                            if (sendSMS == true)
                            {
                                // With pictures on, one multipart post carries text and photo.
                                // Otherwise the text goes to the current token and to the tokens
                                // of the second and third levels.
                                if (sendPicFlg == true)
                                {
                                    smsLine718(msgstr, strenrollno + ":" + mcno.ToString(), 1, pic);
                                }
                                else
                                {
                                    smsLine(msgstr, strenrollno + ":" + mcno.ToString());

                                    Thread.Sleep(1000);
                                    strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                    strSQL2 += " left outer join level b on a.levelcode2 = b.levelcode";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    nstr = haveData(strSQL2);
                                    if (nstr.Length > 0 && nstr != "N/A")
                                    {
                                        lineTKA = nstr;
                                        smsLine(msgstr, strenrollno + ":" + mcno.ToString());
                                    }

                                    Thread.Sleep(1000);
                                    strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                    strSQL2 += " left outer join level b on a.levelcode3 = b.levelcode";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    nstr = haveData(strSQL2);
                                    if (nstr.Length > 0 && nstr != "N/A")
                                    {
                                        lineTKA = nstr;
                                        smsLine(msgstr, strenrollno + ":" + mcno.ToString());
                                    }
                                }
                            }

                            // Marks the newest row handled with strmode as timetype, even when
                            // sendSMS stayed false.
                            strSQL = "update transcantime set sendsmsflg=1,timetype=N'" + strmode + "',sentsmsdate=getdate(),sentremark=N'" + fflg +
                                "' where id  in(select top 1 id from transcantime order by id desc)";
                            Execute(strSQL);

                            // Extra copy to the student's level token under the same conditions as
                            // the other scan methods.
                            if (smsAsLevel == 1 && slvl == 1)
                            {
                                lineTKA = null;//set line token
                                strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                strSQL2 += " left outer join level b on a.levelcode = b.levelcode";
                                strSQL2 += " where a.enrollnumber = " + strenrollno;
                                lineTKA = haveData(strSQL2);

                                if (lineTKA.Length > 0)
                                {
                                    if (sendSMS == true)
                                    {
                                        if (sendPicFlg == true)
                                        {
                                            smsLine718(msgstr, strenrollno + ":" + mcno.ToString(), 1, pic);
                                        }
                                        else
                                        {
                                            smsLine(msgstr, strenrollno + ":" + mcno.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Records the failure marker and the exception text on the newest row.
                            fflg = " -> ไม่สำเร็จ";
                            strSQL = "update transcantime set sentremark = N'" + ex.Message.ToString().Replace("'", "") + "' where id in(select top 1 id from transcantime order by id desc)";
                            Execute(strSQL, 5);
                        }
                    }
                    else
                    {
                        fflg = " -> ไม่สำเร็จ";
                        strSQL = "update transcantime set sentremark = N'ไม่มี Line Token ในแผนกที่สังกัด' where id in(select top 1 id from transcantime order by id desc)";
                        Execute(strSQL, 5);
                    }
                }
                else
                {
                    // Limit reached: the Thai limit remark and the count are recorded.
                    fflg = " -> ไม่สำเร็จ";
                    strSQL = "update transcantime set sentremark = N'เกินจำนวนครั้งที่กำหนดไว้ให้ส่งแค่ " + mlen.ToString() + "' where id in(select top 1 id from transcantime order by id desc)";
                    Execute(strSQL, 5);
                }
            }
        }

        /// <summary>
        /// Logs a scan read from a device and sends a notice. For series "H" or "S on cloud",
        /// verifymodestr comes from typescan; for "S" it comes from getVerifymodeToString(verify).
        /// Any other series inserts nothing, yet the count and send steps still run. It uses
        /// smsLimitTimes as the daily cap, adds the scan type and a late line, and always sends
        /// text through smsLine.
        /// </summary>
        public void sendSms(string strenrollno, int mcno, int verify, string strDateTime, string vd,
            DateTime vDate, ref int additem, ref String fflg, string series, string typescan)
        {
            String strSQL, strSQL2;
            int mlen;
            string dname = "";
            String msgstr = "", cname = "", strfl = "";
            bool sendSMS = false;
            string strmode = "IN", msgmode = "";;
            string[] namearr;
            int slvl;

            try
            {
                // Keeps only the part before the first space; the number is used unquoted in the
                // SQL that follows.
                namearr = strenrollno.Split(' ');
                strenrollno = namearr[0];
            }
            catch (Exception)
            {

            }

            cname = "";
            mlen = 0;
            dname = "";
            msgstr = "";
            sendSMS = false;
            strmode = "IN";
            msgmode = "";

            msgstr = "";

            string nmc;
            nmc = haveData("select isnull(machinename,'') as mcn from machine where machineno=" + mcno);
            // Cloud and H-series devices report the scan type as text, so typescan is stored as it
            // is.
            if (series == "H" || series == "S on cloud")
            {
                strSQL = "insert into transcantime (enrollnumber,machineno,verifymode,verifymodestr,datetimescan,sendsmsflg) values (";
                strSQL += strenrollno + "," + mcno + "," + verify + ",'" + typescan + "','" + strDateTime + "',0";
                strSQL += ")";
                Execute(strSQL);
            }
            else if (series == "S")
            {
                // S-series devices report a numeric verify code, which is turned into text for
                // verifymodestr.
                strSQL = "insert into transcantime (enrollnumber,machineno,verifymode,verifymodestr,datetimescan,sendsmsflg) values (";
                strSQL += strenrollno + "," + mcno + "," + verify + ",'" + getVerifymodeToString(verify) + "','" + strDateTime + "',0";
                strSQL += ")";
                Execute(strSQL);
            }

            // Counts today's IN notices; vd must match the first ten characters of datetimescan.
            strSQL = "select count(id) from transcantime where timetype=N'IN' and sendsmsflg=1 and enrollnumber=" + strenrollno +
               " and substring(datetimescan,1,10)=N'" + vd + "'";
            mlen = Convert.ToInt32(haveData(strSQL));
            additem++;

            //if usesendtolevel is enable It means get lineToken from table level (for sender is Level,and Employee is reciever)
            //wherther conditions below has been satisfied directly recieve message from group Level
            //if smsformlevel is false It means collect lientoken as employee

            lineTKA = haveData("select top 1 isnull(linetokenaccess,'') as linetokenaccess from school");

            // slvl 1 marks that the school token is in use, which allows the extra level copy
            // after the main send.
            slvl = 1; //send level line token
            if (smsAsLevel == 1 && lineTKA.Length == 0)
            {
                //get line manage by level
                lineTKA = null;//set line token
                strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                strSQL2 += " left outer join level b on a.levelcode = b.levelcode";
                strSQL2 += " where a.enrollnumber = " + strenrollno;
                lineTKA = haveData(strSQL2);
                slvl = 0;
            }

            fflg = " -> สำเร็จ";
            // Nothing is sent unless sending is on, a token exists and a connection is reported.
            if (autoSMSFlg == true && lineTKA.Length > 0 && IsInternetAvailable())
            {
                cname = "";
                // The daily cap here is smsLimitTimes, so with the default 2 a person gets at most
                // two notices per day.
                if (mlen < smsLimitTimes )
                {
                    if (lineTKA.Length > 0)
                    {
                        msgstr = smsPrefix + " (SMS-" + (mlen + 1).ToString();
                        // First notice of the day: an IN notice, and the lateness text against the
                        // shift start is computed into cname.
                        if (mlen == 0)
                        {
                            sendSMS = true;
                            strmode = "IN";
                            strSQL2 = "declare @stamptime datetime = convert(datetime,'" + vDate.ToString("HH:mm") + "')";
                            strSQL2 += " declare @vdate nvarchar(10) = replace(convert(nvarchar,getdate(),111),'/','-')";
                            strSQL2 += " declare @st datetime";
                            strSQL2 += " select @st = convert(datetime, isnull(b.starttime, '" + starttime + "'))";
                            strSQL2 += " from student a";
                            strSQL2 += ",(";
                            strSQL2 += "select s.starttime,t.* from (";
                            strSQL2 += "select isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = " + strenrollno;
                            strSQL2 += "), (select shiftcode from student where enrollnumber = " + strenrollno;
                            strSQL2 += ")) as shiftcode ";
                            strSQL2 += ") t left join shift s on t.shiftcode = s.shiftcode) b";
                            strSQL2 += " where a.enrollnumber = " + strenrollno;
                            strSQL2 += " select case when datediff(minute, @st, @stamptime) > 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                            strSQL2 += " case when datediff(minute, @st, @stamptime) > 60 then convert(varchar(50), datediff(minute, @st, @stamptime) / 60) + N' ชั่วโมง ' + convert(varchar(50), datediff(minute, @st, @stamptime) - (60 * (datediff(minute, @st, @stamptime) / 60))) + N' นาที'";
                            strSQL2 += " else ";
                            strSQL2 += " convert(varchar(50), datediff(minute, @st, @stamptime) - (60 * (datediff(minute, @st, @stamptime) / 60))) + N' นาที'";
                            strSQL2 += " end";
                            strSQL2 += " else '' end as late";
                            cname = haveData(strSQL2);
                            msgstr += " IN";
                        }
                        else
                        {
                            // Later scans count OUT notices for sendFirstLast 1 or 2, and all
                            // notices otherwise.
                            if (sendFirstLast == 1 || sendFirstLast == 2)
                            {
                                strSQL2 = "select count(id) from transcantime where timetype=N'OUT' and sendsmsflg=1 and enrollnumber=" + strenrollno +
                                " and substring(datetimescan,1,10)=N'" + vd + "'";
                            }
                            else
                            {
                                strSQL2 = "select count(id) from transcantime where sendsmsflg=1 and enrollnumber=" + strenrollno +
                                " and substring(datetimescan,1,10)=N'" + vd + "'";
                            }
                            mlen = Convert.ToInt32(haveData(strSQL2));

                            // One OUT notice, at or after the shift end time or the endtime field.
                            if (sendFirstLast == 1)
                            {
                                if (mlen == 0)
                                {
                                    strSQL2 = "declare @stamptime datetime = convert(datetime,'" + vDate.ToString("HH:mm") + "')";
                                    strSQL2 += " declare @vdate nvarchar(10) = replace(convert(nvarchar,getdate(),111),'/','-')";
                                    strSQL2 += " declare @st datetime";
                                    strSQL2 += " select @st = convert(datetime, isnull(b.endtime,'" + endtime + "'))";
                                    strSQL2 += " from student a";
                                    strSQL2 += ",(";
                                    strSQL2 += "select s.endtime,t.* from (";
                                    strSQL2 += "select isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = " + strenrollno;
                                    strSQL2 += "), (select shiftcode from student where enrollnumber = " + strenrollno;
                                    strSQL2 += ")) as shiftcode ";
                                    strSQL2 += ") t left join shift s on t.shiftcode = s.shiftcode) b";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    strSQL2 += " select case when datediff(minute, @st, @stamptime) >= 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                                    strSQL2 += " 'OUT'";
                                    strSQL2 += " else '' end as late";

                                    strmode = haveData(strSQL2);
                                    if (strmode.Length > 0)
                                    {
                                        sendSMS = true;
                                        msgstr += " OU";
                                    }
                                }
                            }
                            else if (sendFirstLast == 2)
                            {
                                // One OUT notice, at or after the shift's otet time.
                                if (mlen == 0)
                                {
                                    strSQL2 = "declare @stamptime datetime = convert(datetime,'" + vDate.ToString("HH:mm") + "')";
                                    strSQL2 += " declare @vdate nvarchar(10) = replace(convert(nvarchar,getdate(),111),'/','-')";
                                    strSQL2 += " declare @st datetime";
                                    strSQL2 += " select @st = convert(datetime, isnull(h.otet,(select otet from shift where shiftcode = (select shiftcode from student where studentcode = '" + strenrollno + "'     )   )))";
                                    strSQL2 += " from student a join shift h on a.shiftcode = h.shiftcode";
                                    strSQL2 += ",(";
                                    strSQL2 += "select s.endtime,t.* from (";
                                    strSQL2 += "select isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = " + strenrollno;
                                    strSQL2 += "), (select shiftcode from student where enrollnumber = " + strenrollno;
                                    strSQL2 += ")) as shiftcode ";
                                    strSQL2 += ") t left join shift s on t.shiftcode = s.shiftcode) b";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    strSQL2 += " select case when datediff(minute, @st, @stamptime) >= 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                                    strSQL2 += " 'OUT'";
                                    strSQL2 += " else '' end as late";

                                    strmode = haveData(strSQL2);
                                    if (strmode.Length > 0)
                                    {
                                        sendSMS = true;
                                        msgstr += " OU";
                                    }
                                }
                            }
                            else
                            {
                                // Every later scan sends, numbered from the count of all notices
                                // sent today.
                                sendSMS = true;
                                msgstr = smsPrefix + " (SMS-" + (mlen + 1).ToString();
                            }
                        }
                        msgstr += ")";
                        msgstr += " {" + strenrollno + "}";
                        msgstr += System.Environment.NewLine;

                        //get fname lname && /get emp

                        dname = haveData("select studentname+ ' ['+isnull(l.levelname ,'')+']' as studentname from student s join Level l on s.levelcode = l.levelcode where enrollnumber=" + strenrollno);

                        // Falls back to the enroll number when the name query returns nothing.
                        if (dname.Length == 0)
                        {
                            dname = strenrollno;
                        }

                        // Plain line breaks are used here, because smsLine sends the text
                        // unchanged.
                        if (Language == "th")
                        {
                            msgstr += "สวัสดีค่ะ " + dname + System.Environment.NewLine +
                            "คุณบันทึกเวลาด้วยเครื่องที่ " + mcno + " " + System.Environment.NewLine +
                            nmc + System.Environment.NewLine +
                            "วันที่ " + vDate.ToString("dd-MM-yyyy").Substring(0, 10) + System.Environment.NewLine +
                            "เวลา " + vDate.ToString("HH:mm:ss");
                        }
                        else
                        {
                            msgstr += "Hello, " + dname + System.Environment.NewLine +
                            "You stamp the clock at Machine# " + mcno + " " + System.Environment.NewLine +
                            nmc + System.Environment.NewLine +
                            "Date " + vDate.ToString("dd-MM-yyyy").Substring(0, 10) + System.Environment.NewLine +
                            "Time " + vDate.ToString("HH:mm:ss");
                        }
                        // Scan-type suffix. For series S it comes from the verify code, e.g. 20
                        // gives "face", which adds " (Face)"; combined modes such as "Fp+Card"
                        // match none of the tests and add nothing. For other series, typescan is
                        // matched either bare, as in FACE, or as a one-element JSON array.
                        if (series == "S")
                        {
                            strfl = getVerifymodeToString(verify).ToLower();
                            if (strfl == "face") msgstr += " (Face)";
                            if (strfl == "fp") msgstr += " (Finger)";
                            if (strfl == "card") msgstr += " (Card)";
                            if (strfl == "password" || strfl == "pass") msgstr += " (Password)";
                        }
                        else
                        {
                            if (typescan == "FACE" || typescan == "[\"FACE\"]") msgstr += " (Face)";
                            if (typescan == "FP" || typescan == "[\"FP\"]") msgstr += " (Finger)";
                            if (typescan == "CARD" || typescan == "[\"CARD\"]") msgstr += " (Card)";
                            if (typescan == "PASS" || typescan == "[\"PASS\"]" || strfl == "pass") msgstr += " (Password)";
                        }
                        // cname is filled only on the first scan of the day and only when the scan
                        // is late, so the late line appears only on IN notices.
                        if (cname.Length > 0)
                        {
                            msgstr += System.Environment.NewLine + "คุณเข้างานสาย " + cname;
                        }

                        try
                        {
                            string nstr = "";
                            fflg = " -> สำเร็จ";

                            if (sendSMS == true)
                            {
                                // With pictures on, smsLine is called with picflg 1, which saves
                                // the stored face image but still posts text only. The second and
                                // third level tokens each get a copy one second apart.
                                if (sendPicFlg == true)
                                {
                                    smsLine(msgstr, strenrollno + ":" + mcno.ToString(), 1);

                                    Thread.Sleep(1000);
                                    strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                    strSQL2 += " left outer join level b on a.levelcode2 = b.levelcode";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    nstr = haveData(strSQL2);
                                    if (nstr.Length > 0 && nstr != "N/A")
                                    {
                                        lineTKA = nstr;
                                        smsLine(msgstr, strenrollno + ":" + mcno.ToString(), 1);
                                    }

                                    Thread.Sleep(1000);
                                    strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                    strSQL2 += " left outer join level b on a.levelcode3 = b.levelcode";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    nstr = haveData(strSQL2);
                                    if (nstr.Length > 0 && nstr != "N/A")
                                    {
                                        lineTKA = nstr;
                                        smsLine(msgstr, strenrollno + ":" + mcno.ToString(), 1);
                                    }
                                }
                                else
                                {
                                    // Text-only path: the current token, then the second and third
                                    // level tokens when present and not "N/A".
                                    smsLine(msgstr, strenrollno + ":" + mcno.ToString());

                                    Thread.Sleep(1000);
                                    strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                    strSQL2 += " left outer join level b on a.levelcode2 = b.levelcode";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    nstr = haveData(strSQL2);
                                    if (nstr.Length > 0 && nstr != "N/A")
                                    {
                                        lineTKA = nstr;
                                        smsLine(msgstr, strenrollno + ":" + mcno.ToString());
                                    }

                                    Thread.Sleep(1000);
                                    strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                    strSQL2 += " left outer join level b on a.levelcode3 = b.levelcode";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    nstr = haveData(strSQL2);
                                    if (nstr.Length > 0 && nstr != "N/A")
                                    {
                                        lineTKA = nstr;
                                        smsLine(msgstr, strenrollno + ":" + mcno.ToString());
                                    }
                                }
                            }

                            // Marks the newest row handled whenever no exception occurred, with
                            // strmode as timetype.
                            strSQL = "update transcantime set sendsmsflg=1,timetype=N'" + strmode + "',sentsmsdate=getdate(),sentremark=N'" + fflg +
                                "' where id  in(select top 1 id from transcantime order by id desc)";
                            Execute(strSQL);

                            // Extra copy to the level token when the school token was used and
                            // per-level sending is on.
                            if (smsAsLevel == 1 && slvl == 1)
                            {
                                lineTKA = null;//set line token
                                strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                strSQL2 += " left outer join level b on a.levelcode = b.levelcode";
                                strSQL2 += " where a.enrollnumber = " + strenrollno;
                                lineTKA = haveData(strSQL2);

                                if (lineTKA.Length > 0)
                                {
                                    if (sendSMS == true)
                                    {
                                        if (sendPicFlg == true)
                                        {
                                            smsLine(msgstr, strenrollno + ":" + mcno.ToString(), 1);
                                        }
                                        else
                                        {
                                            smsLine(msgstr, strenrollno + ":" + mcno.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failure marker and exception text, quotes removed, stored on the
                            // newest row.
                            fflg = " -> ไม่สำเร็จ";
                            strSQL = "update transcantime set sentremark = N'" + ex.Message.ToString().Replace("'", "") + "' where id in(select top 1 id from transcantime order by id desc)";
                            Execute(strSQL, 5);
                        }
                    }
                    else
                    {
                        fflg = " -> ไม่สำเร็จ";
                        strSQL = "update transcantime set sentremark = N'ไม่มี Line Token ในแผนกที่สังกัด' where id in(select top 1 id from transcantime order by id desc)";
                        Execute(strSQL, 5);
                    }
                }
                else
                {
                    // Cap reached: the limit remark with the current count is stored and nothing
                    // is sent.
                    fflg = " -> ไม่สำเร็จ";
                    strSQL = "update transcantime set sentremark = N'เกินจำนวนครั้งที่กำหนดไว้ให้ส่งแค่ " + mlen.ToString() + "' where id in(select top 1 id from transcantime order by id desc)";
                    Execute(strSQL, 5);
                }
            }
        }

        /// <summary>
        /// Opens a new connection on strCon for export queries and returns it open, or null when
        /// opening fails. The caller owns the connection.
        /// </summary>
        public SqlConnection ConExport()
        {
            try
            {
                SqlConnection am = new SqlConnection(strCon);
                if (am.State == ConnectionState.Open)
                {
                    am.Close();
                }
                am.Open();
                return am;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs sql on a fresh ConExport connection and returns its rows. It returns null for empty
        /// sql, for any failure including a null connection, and for no rows unless returnrecord is
        /// true; in that case an empty table with the result's columns comes back. A tmout above 0
        /// sets the command timeout in seconds.
        /// </summary>
        public DataTable getTableExport(string sql, int tmout = 0, bool showsql = false, bool returnrecord=false)
        {
            DataTable dt = new DataTable();
            if (sql.Length == 0) { return null; }

            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;
                if (tmout > 0)
                {
                    cmd.CommandTimeout = tmout;
                }
                cmd.Connection = ConExport();
                try
                {
                    // CloseConnection makes closing the reader also close the connection that
                    // ConExport opened.
                    SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    if (dr.HasRows)
                    {
                        dt.Load(dr);
                    }
                    else {
                        if (returnrecord)
                        {
                            dt.Load(dr);
                        }
                        else
                        {
                            dt = null;
                        }
                    }
                    dr.Close();
                }
                catch (Exception)
                {
                    dt = null;
                }
            }
            return dt; 
        }

        /// <summary>
        /// Posts a notice to LINE Notify with the token in lineTKA. picflg 0 sends the message as
        /// form text. Otherwise, with sendPhotoSms 1, it writes the scan photo to
        /// empPictPath\&lt;enroll&gt;.png and posts text plus image through SendlineFrg, falling
        /// back to a text-only post if that throws. With any other sendPhotoSms it posts text.
        /// Remaining exceptions are rethrown to the caller.
        /// </summary>
        public void smsLinefacetab(string msg = "", string enroll = "", int picflg = 0, string pic = "")
        {
            try
            {
                String msgstr = "";
                msgstr = msg;
                if (picflg == 0)
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://notify-api.line.me/api/notify");
                    // ContentLength must be the UTF-8 byte count, not the character count, because
                    // each Thai character takes three bytes.
                    string stringData = string.Format("message={0}",msg);
                    var data = Encoding.UTF8.GetBytes(stringData);
                    string token = lineTKA;

                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = data.Length;

                    request.Headers.Add("Authorization", "Bearer " + token);
                    using (var stream = request.GetRequestStream())
                    {
                        try
                        {
                            stream.Write(data, 0, data.Length);
                        }
                        catch (Exception ex)
                        {
                            showMsg2(ex.ToString());
                        }
                    }
                    try
                    {
                        // The response body is read and dropped. Errors show a box only when
                        // automatic sending is off, so background scans stay silent.
                        var response = (HttpWebResponse)request.GetResponse();
                        var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    }
                    catch (Exception ex)
                    {
                        if (!autoSMSFlg)
                        {
                            showMsg2(ex.ToString());
                        }
                    }
                }
                else
                {
                    if (sendPhotoSms == 1)
                    {
                        // enroll must have the form "enroll:machine"; without a ':' the [1] index
                        // throws, and the outer handler rethrows it.
                        String field = enroll.Split(':')[0];
                        string mcno = enroll.Split(':')[1];

                        // A pic value containing ".jpg" is read as a file path; any other value is
                        // decoded as base64 image data. Either way the image is saved again under
                        // the enroll number.
                        if (pic.Contains(".jpg"))
                        {
                            var fileBase64 = System.Convert.ToBase64String(System.IO.File.ReadAllBytes(pic));
                            var fileBytes = System.Convert.FromBase64String(fileBase64);
                            using (var ms = new MemoryStream(fileBytes, 0, fileBytes.Length))
                            {
                                Image empimg = Image.FromStream(ms, true);
                                empimg.Save(empPictPath + "\\" + field + ".png");
                            }
                        }
                        else
                        {
                            var base64 = pic;
                            var imageBytes = System.Convert.FromBase64String(base64);
                            using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                            {
                                Image empimg = Image.FromStream(ms, true);
                                empimg.Save(empPictPath + "\\" + field + ".png");
                            }
                        }

                        // Line breaks are removed from the text that goes with an image post.
                        msg = msg.Replace(System.Environment.NewLine, "");
                        String Gfl, nopict, fname, imgFile;
                        Gfl = empPictPath + "\\" + field + ".png";
                        nopict = "nopict" ;
                        fname = field.Trim();
                        imgFile = empPictPath + "\\" + fname + ".png";
                        // When the photo file is missing, a placeholder nopict.png is drawn with
                        // the student's name, and that file is sent instead.
                        if (!System.IO.File.Exists(Gfl))
                        {
                            string str;
                            str = haveData("select isnull(studentname,'ไม่มีภาพคุณในฐานข้อมูล') as studentname from student where enrollnumber=" + field);

                            writeTxtinPict(System.Windows.Forms.Application.StartupPath + @"\pictemp\nopictorg.png",
                                empPictPath + "\\nopict.png", str);

                            imgFile = empPictPath + "\\" + nopict + ".png";
                        }
                        try
                        {
                            // SendlineFrg itself retries once without the image when the service
                            // answers with its image rate limit text.
                            SendlineFrg("https://notify-api.line.me/api/notify", lineTKA, msg, System.IO.File.ReadAllBytes(imgFile), false);
                        }
                        catch
                        {
                            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://notify-api.line.me/api/notify");
                            string stringData = string.Format("message={0}", msgstr);
                            var data = Encoding.UTF8.GetBytes(stringData);
                            string token = lineTKA;

                            request.Method = "POST";
                            request.ContentType = "application/x-www-form-urlencoded";
                            request.ContentLength = data.Length;

                            request.Headers.Add("Authorization", "Bearer " + token);
                            using (var stream = request.GetRequestStream())
                            {
                                stream.Write(data, 0, data.Length);
                            }
                            var response = (HttpWebResponse)request.GetResponse();
                            var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                        }
                    }
                    else
                    {
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://notify-api.line.me/api/notify");
                        string stringData = string.Format("message={0}", msg);
                        var data = Encoding.UTF8.GetBytes(stringData);
                        string token = lineTKA;

                        request.Method = "POST";
                        request.ContentType = "application/x-www-form-urlencoded";
                        request.ContentLength = data.Length;

                        request.Headers.Add("Authorization", "Bearer " + token);
                        using (var stream = request.GetRequestStream())
                        {
                            stream.Write(data, 0, data.Length);
                        }
                        var response = (HttpWebResponse)request.GetResponse();
                        var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    }
                }
            }
            catch (Exception sSendUDP)
            {
                throw;
            }
        }

        /// <summary>
        /// Like smsLinefacetab, but the photo always comes from base64 in pic and the multipart
        /// post is built here. The message is split on '*' and each part is followed by a line
        /// break, so "A*B" is sent as two lines. picflg 0 and sendPhotoSms other than 1 post text
        /// only.
        /// </summary>
        public void smsLine712(string msg = "", string enroll = "", int picflg = 0, string pic = "")
        {
            try
            {
                String msgstr = "";
                msgstr = msg;
                if (picflg == 0)
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://notify-api.line.me/api/notify");
                    string stringData = string.Format("message={0}",msg);
                    var data = Encoding.UTF8.GetBytes(stringData);
                    string token = lineTKA;

                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = data.Length;

                    request.Headers.Add("Authorization", "Bearer " + token);
                    using (var stream = request.GetRequestStream())
                    {
                        try
                        {
                            stream.Write(data, 0, data.Length);
                        }
                        catch (Exception ex)
                        {
                            showMsg2(ex.ToString());
                        }
                    }
                    try
                    {
                        var response = (HttpWebResponse)request.GetResponse();
                        var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    }
                    catch (Exception ex)
                    {
                        if (!autoSMSFlg)
                        {
                            showMsg2(ex.ToString());
                        }
                    }
                }
                else
                {
                    if (sendPhotoSms == 1)
                    {
                        String field = enroll.Split(':')[0];
                        // enroll must be "enroll:machine"; the machine part is read but the photo
                        // name uses only the enroll part.
                        string mcno = enroll.Split(':')[1];

                        var base64 = pic;
                        var imageBytes = System.Convert.FromBase64String(base64);
                        using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                        {
                            Image empimg = Image.FromStream(ms, true);
                            empimg.Save(empPictPath + "\\" + field + ".png");
                        }

                        msg = msg.Replace(System.Environment.NewLine, "");
                        String Gfl;
                        Gfl = empPictPath + "\\" + field + ".png";
                        string imagename = field + ".png";
                        // post picture here
                        var url = "https://notify-api.line.me/api/notify";
                        var token2 = lineTKA;
                        var message = msg;

                        var imagePath = Gfl;
                        var imageBytes2 = System.IO.File.ReadAllBytes(imagePath);
                        // The token is sent as a Bearer authorization header, and the image goes
                        // as the imageFile part named <enroll>.png.
                        using (HttpClient client = new HttpClient())
                        {
                            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token2);
                            using (var content = new MultipartFormDataContent())
                            {
                                string[] message2;
                                message2 = message.Split('*');
                                int i;
                                string tempmsg1 = "";
                                for (i = 0; i <= message2.Length-1; i++)
                                {
                                    tempmsg1 = tempmsg1 + message2[i] + System.Environment.NewLine;
                                }

                                content.Add(new StringContent(tempmsg1), "message");
                                content.Add(new ByteArrayContent(imageBytes2), "imageFile", imagename);
                                
                                // .Result blocks the calling thread until the post finishes; the
                                // response body is not inspected.
                                var response = client.PostAsync(url, content).Result;
                                var responseContent = response.Content.ReadAsStreamAsync().Result;
                            }
                        }

                        // The placeholder check runs after the post, so it only prepares
                        // nopict.png for later calls.
                        if (!System.IO.File.Exists(Gfl))
                        {
                            string str;
                            str = haveData("select isnull(studentname,'ไม่มีภาพคุณในฐานข้อมูล') as studentname from student where enrollnumber=" + field);

                            writeTxtinPict(System.Windows.Forms.Application.StartupPath + @"\pictemp\nopictorg.png",
                                empPictPath + "\\nopict.png", str);
                        }
                    }
                    else
                    {
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://notify-api.line.me/api/notify");
                        string stringData = string.Format("message={0}", msg);
                        var data = Encoding.UTF8.GetBytes(stringData);
                        string token = lineTKA;

                        request.Method = "POST";
                        request.ContentType = "application/x-www-form-urlencoded";
                        request.ContentLength = data.Length;

                        request.Headers.Add("Authorization", "Bearer " + token);
                        using (var stream = request.GetRequestStream())
                        {
                            stream.Write(data, 0, data.Length);
                        }
                        var response = (HttpWebResponse)request.GetResponse();
                        var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    }
                }
            }
            catch (Exception sSendUDP)
            {
                throw;
            }
        }

        /// <summary>
        /// Same behaviour as smsLine712, used by sendline718: base64 photo in pic, '*' turned into
        /// line breaks, and a multipart post when sendPhotoSms is 1.
        /// </summary>
        public void smsLine718(string msg = "", string enroll = "", int picflg = 0, string pic = "")
        {
            try
            {
                String msgstr = "";
                msgstr = msg;
                if (picflg == 0)
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://notify-api.line.me/api/notify");
                    string stringData = string.Format("message={0}", msg);
                    var data = Encoding.UTF8.GetBytes(stringData);
                    string token = lineTKA;

                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = data.Length;

                    request.Headers.Add("Authorization", "Bearer " + token);
                    using (var stream = request.GetRequestStream())
                    {
                        try
                        {
                            stream.Write(data, 0, data.Length);
                        }
                        catch (Exception ex)
                        {
                            showMsg2(ex.ToString());
                        }
                    }
                    try
                    {
                        var response = (HttpWebResponse)request.GetResponse();
                        var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    }
                    catch (Exception ex)
                    {
                        if (!autoSMSFlg)
                        {
                            showMsg2(ex.ToString());
                        }
                    }
                }
                else
                {
                    if (sendPhotoSms == 1)
                    {
                        String field = enroll.Split(':')[0];
                        string mcno = enroll.Split(':')[1];

                        var base64 = pic;
                        var imageBytes = System.Convert.FromBase64String(base64);
                        using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                        {
                            Image empimg = Image.FromStream(ms, true);
                            empimg.Save(empPictPath + "\\" + field + ".png");
                        }

                        msg = msg.Replace(System.Environment.NewLine, "");
                        String Gfl;
                        Gfl = empPictPath + "\\" + field + ".png";
                        string imagename = field + ".png";
                        // post picture here
                        var url = "https://notify-api.line.me/api/notify";
                        var token2 = lineTKA;
                        var message = msg;

                        var imagePath = Gfl;
                        var imageBytes2 = System.IO.File.ReadAllBytes(imagePath);
                        using (HttpClient client = new HttpClient())
                        {
                            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token2);
                            using (var content = new MultipartFormDataContent())
                            {
                                string[] message2;
                                message2 = message.Split('*');
                                int i;
                                string tempmsg1 = "";
                                for (i = 0; i <= message2.Length - 1; i++)
                                {
                                    tempmsg1 = tempmsg1 + message2[i] + System.Environment.NewLine;
                                }

                                content.Add(new StringContent(tempmsg1), "message");
                                content.Add(new ByteArrayContent(imageBytes2), "imageFile", imagename);

                                // Blocks until the post completes; a failed request throws out
                                // through the rethrowing handler.
                                var response = client.PostAsync(url, content).Result;
                                var responseContent = response.Content.ReadAsStreamAsync().Result;
                            }
                        }

                        if (!System.IO.File.Exists(Gfl))
                        {
                            string str;
                            str = haveData("select isnull(studentname,'ไม่มีภาพคุณในฐานข้อมูล') as studentname from student where enrollnumber=" + field);

                            writeTxtinPict(System.Windows.Forms.Application.StartupPath + @"\pictemp\nopictorg.png",
                                empPictPath + "\\nopict.png", str);
                        }
                    }
                    else
                    {
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://notify-api.line.me/api/notify");
                        string stringData = string.Format("message={0}", msg);
                        var data = Encoding.UTF8.GetBytes(stringData);
                        string token = lineTKA;

                        request.Method = "POST";
                        request.ContentType = "application/x-www-form-urlencoded";
                        request.ContentLength = data.Length;

                        request.Headers.Add("Authorization", "Bearer " + token);
                        using (var stream = request.GetRequestStream())
                        {
                            stream.Write(data, 0, data.Length);
                        }
                        var response = (HttpWebResponse)request.GetResponse();
                        var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    }
                }
            }
            catch (Exception sSendUDP)
            {
                throw;
            }
        }

        /// <summary>
        /// Text sender used by most scan paths. picflg 0 posts msg. With picflg set and either
        /// "face" in the message (any case) or sendPhotoSms 1, it loads the face record for this
        /// enrollment and machine, saves it as &lt;enroll&gt;.png, prepares the placeholder if
        /// needed, then posts the text. It never attaches an image itself.
        /// </summary>
        public void smsLine(string msg = "", string enroll = "", int picflg = 0)
        {
            try
            {
                String msgstr = "";
                msgstr = msg;
                if (picflg == 0)
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://notify-api.line.me/api/notify");
                    string stringData = string.Format("message={0}",msg);
                    var data = Encoding.UTF8.GetBytes(stringData);
                    string token = lineTKA;

                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = data.Length;

                    request.Headers.Add("Authorization", "Bearer " + token);
                    using (var stream = request.GetRequestStream())
                    {
                        try
                        {
                            stream.Write(data, 0, data.Length);
                        }
                        catch (Exception ex)
                        {
                            showMsg2(ex.ToString());
                        }
                    }
                    try
                    {
                        var response = (HttpWebResponse)request.GetResponse();
                        var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    }
                    catch (Exception ex)
                    {
                        if (!autoSMSFlg)
                        {
                            showMsg2(ex.ToString());
                        }
                    }
                }
                else
                {
                    // The condition reduces to: the message contains "face", or sendPhotoSms is 1.
                    if (msg.ToLower().Contains("face") || (!msg.ToLower().Contains("face") && sendPhotoSms == 1))
                    {
                        String field = enroll.Split(':')[0];
                        string mcno = enroll.Split(':')[1];

                        // fingerno 12 selects the face record, the same number getFpData treats as
                        // face data. Any failure while loading or saving the image is ignored, and
                        // the text is still sent.
                        string sqlCom = "select face from studentmachine where enrollnumber=" + field + " and machineno=" + mcno + " and fingerno=12";
                        using (SqlCommand cmd = new SqlCommand(sqlCom))
                        {
                            cmd.Connection = Con();
                            try
                            {
                                Object img = cmd.ExecuteScalar();
                                MemoryStream ms = new MemoryStream((byte[])img);
                                Image images = Image.FromStream(ms);
                                try
                                {
                                    images.Save(empPictPath + "\\" + field + ".png");
                                }
                                catch
                                {
                                }
                                ms.Dispose();
                            }
                            catch { }
                            finally
                            {
                                // close() は必ず行う
                                if (cmd.Connection != null) cmd.Connection.Close();
                            }
                        }
                        String Gfl;
                        Gfl = empPictPath + "\\" + field + ".png";
                        // With sendPhotoSms not 0, the placeholder check looks for <enroll>_1.png
                        // instead of the file written above.
                        if (sendPhotoSms != 0)
                        {
                            Gfl = empPictPath + "\\" + field + "_1.png";
                        }
                        if (!System.IO.File.Exists(Gfl))
                        {
                            string str;
                            str = haveData("select isnull(studentname,'ไม่มีภาพคุณในฐานข้อมูล') as studentname from student where enrollnumber=" + field);

                            writeTxtinPict(System.Windows.Forms.Application.StartupPath + @"\pictemp\nopictorg.png",
                                empPictPath + "\\nopict.png", str);
                        }
                        // The try and its catch post the same text, so a first failure gets
                        // exactly one retry; a second failure propagates to the caller.
                        try
                        {
                            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://notify-api.line.me/api/notify");
                            string stringData = string.Format("message={0}", msgstr);
                            var data = Encoding.UTF8.GetBytes(stringData);
                            string token = lineTKA;

                            request.Method = "POST";
                            request.ContentType = "application/x-www-form-urlencoded";
                            request.ContentLength = data.Length;

                            request.Headers.Add("Authorization", "Bearer " + token);
                            using (var stream = request.GetRequestStream())
                            {
                                stream.Write(data, 0, data.Length);
                            }
                            var response = (HttpWebResponse)request.GetResponse();
                            var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                        }
                        catch
                        {
                            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://notify-api.line.me/api/notify");
                            string stringData = string.Format("message={0}", msgstr);
                            var data = Encoding.UTF8.GetBytes(stringData);
                            string token = lineTKA;

                            request.Method = "POST";
                            request.ContentType = "application/x-www-form-urlencoded";
                            request.ContentLength = data.Length;

                            request.Headers.Add("Authorization", "Bearer " + token);
                            using (var stream = request.GetRequestStream())
                            {
                                stream.Write(data, 0, data.Length);
                            }
                            var response = (HttpWebResponse)request.GetResponse();
                            var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                        }
                    }
                    else
                    {
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://notify-api.line.me/api/notify");
                        string stringData = string.Format("message={0}",msg);
                        var data = Encoding.UTF8.GetBytes(stringData);
                        string token = lineTKA;

                        request.Method = "POST";
                        request.ContentType = "application/x-www-form-urlencoded";
                        request.ContentLength = data.Length;

                        request.Headers.Add("Authorization", "Bearer " + token);
                        using (var stream = request.GetRequestStream())
                        {
                            stream.Write(data, 0, data.Length);
                        }
                        var response = (HttpWebResponse)request.GetResponse();
                        var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    }
                }
            }
            catch (Exception sSendUDP)
            {
                throw;
            }
        }

        /// <summary>
        /// Opens a new connection on strCon for each call, and the caller owns it. The Execute
        /// family closes it in finally; getTable closes it through CommandBehavior.CloseConnection.
        /// On failure it clears the static timercke flag and returns null, and the command that
        /// uses it then throws inside the caller's try.
        /// </summary>
        public SqlConnection Con()
        {
            try
            {
                SqlConnection cnn = new SqlConnection(strCon);
                if (cnn.State == ConnectionState.Open)
                {
                    cnn.Close();
                }
                cnn.Open();
                return cnn;
            }
            catch
            {
                timercke = false;
                return null;
            }
        }

        /// <summary>
        /// Opens the OleDb connection on strConAc. Any failure shows a Thai or English connection
        /// error through showMsg2 and returns null.
        /// </summary>
        public OleDbConnection ConAc()

        {
            try
            {
                if (Type.GetType("Mono.Runtime") != null) throw new NotSupportedException("OleDb"); // Mono's OleDbConnection throws from its constructor and again from its finalizer, which ends the process
                OleDbConnection cona = new OleDbConnection(strConAc);
                if (cona.State == ConnectionState.Open)
                {
                    cona.Close();
                }
                cona.Open();
                return cona;
            }
            catch
            {
                showMsg2(Language == "th" ? "ติดต่อฐานข้อมูล Access ไม่ได้....." : "Can not Connect to Access Database");
                return null;
            }
        }

        /// <summary>
        /// Rows from the OleDb database, or null for empty sql, no rows or an error. Errors are
        /// reported with the SQL text appended.
        /// </summary>
        public DataTable getTableAc(string sql)
        {
            DataTable dt = new DataTable();
            if (sql.Length == 0) { return null; }

            OleDbCommand cmd = new OleDbCommand();
            GC.SuppressFinalize(cmd); // Mono implements no OleDb: its Dispose and finalizer throw NotImplementedException
            {
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = ConAc();
                try
                {
                    // CloseConnection makes closing the reader also close the OleDb connection
                    // from ConAc.
                    OleDbDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    if (dr.HasRows)
                    {
                        dt.Load(dr);
                    }
                    else
                    {
                        dt = null;
                    }
                    dr.Close();
                }
                catch (Exception ex)
                {
                    showMsg2(ex.ToString() + "\n" + sql);
                    dt = null;
                }
            }
            return dt;
        }

        /// <summary>
        /// Connection to the master database, made by replacing every occurrence of dbname in
        /// strCon with "master". A failure shows a Thai or English message and returns null.
        /// </summary>
        public SqlConnection ConMaster()
        {
            try
            {
                String strcmst = strCon.Replace(dbname, "master");

                SqlConnection cnm = new SqlConnection(strcmst);
                if (cnm.State == ConnectionState.Open)
                {
                    cnm.Close();
                }
                cnm.Open();
                return cnm;
            }
            catch
            {
                showMsg(Language == "th" ? "ติดต่อฐานข้อมูลไม่ได้....." : "Can not connect to database");
                return null;
            }
        }

        /// <summary>
        /// Runs a non-query against master and closes the connection. It returns true only when
        /// ExecuteNonQuery reports affected rows; statements such as CREATE or BACKUP report -1, so
        /// they give false even when they succeed. Errors are shown with the SQL text.
        /// </summary>
        public bool ExecuteMaster(string sql)
        {
            if (sql.Length == 0) { return false; }

            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = ConMaster();
                try
                {
                    return cmd.ExecuteNonQuery() > 0;
                }
                catch (Exception ex)
                {
                    showMsg(ex.ToString() + "\n" + sql);
                    return false;
                }
                finally
                {
                    if (cmd.Connection != null) cmd.Connection.Close();
                }

            }
        }

        /// <summary>
        /// Same as Con, but a failure only returns null and leaves timercke untouched.
        /// </summary>
        public SqlConnection Conauto()
        {
            try
            {
                SqlConnection dcon;
                dcon = new SqlConnection(strCon);
                if (dcon.State == ConnectionState.Open)
                {
                    dcon.Close();
                }
                dcon.Open();
                return dcon;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same contract as getTableExport, on a Conauto connection: null for empty sql, errors, or
        /// no rows unless returnrecord is true.
        /// </summary>
        public DataTable getTableauto(string sql, int tmout = 0, bool showsql = false, bool returnrecord = false)
        {
            DataTable dt = new DataTable();
            if (sql.Length == 0) { return null; }

            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;
                if (tmout > 0)
                {
                    cmd.CommandTimeout = tmout;
                }
                cmd.Connection = Conauto();
                try
                {
                    SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    if (dr.HasRows)
                    {
                        dt.Load(dr);
                    }
                    else
                    {
                        if (returnrecord)
                        {
                            dt.Load(dr);
                        }
                        else
                        {
                            dt = null;
                        }
                    }
                    dr.Close();
                }
                catch (Exception ex)
                {
                    dt = null;
                }
            }
            return dt;
        }
       
        /// <summary>
        /// Main reader behind haveData. It runs sql on a Con connection with a command timeout in
        /// seconds (3000 by default, 50 minutes). It returns null for empty sql, on any error, and
        /// for no rows unless insert is true. noForm true shows the error with the SQL text; the
        /// default stays silent.
        /// </summary>
        public DataTable getTable(string sql, int comTimeOut = 3000, bool noForm = false, bool insert = false)
        {
            DataTable dt = new DataTable();
            if (sql.Length == 0) { return null; }

            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;
                if (comTimeOut > 0)
                {
                    cmd.CommandTimeout = comTimeOut;
                }
                cmd.Connection = Con();
                try
                {
                    SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    // With rows present, Load copies them and consumes the reader; without rows
                    // and with insert true, Load still gives an empty table with the result's
                    // columns.
                    if (dr.HasRows)
                    { dt.Load(dr); }
                    else
                    {
                        if (insert)
                        {
                            dt.Load(dr);
                        }
                        else
                        {
                            dt = null;
                        }
                    }
                    dr.Close();
                }
                catch (Exception ex)
                {
                    if (noForm)
                    {
                        showMsg(ex.ToString() + "\n" + sql);
                    }
                    dt = null;
                }
            }
            return dt;
        }

        /// <summary>
        /// First column of the first row as trimmed text, or "" when the query fails or returns no
        /// rows; a DBNull value also becomes "". Callers cannot tell an error from an empty value.
        /// Count queries always return one row, which is why the scan methods can convert the
        /// result to an integer.
        /// </summary>
        public string haveData(string sql)
        {
            string s = "";

            DataTable dt = getTable(sql);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    s = dt.Rows[0][0].ToString().Trim();
                }
                dt.Dispose(); dt = null;
            }
            return s;
        }

        /// <summary>
        /// Starts the mail timer only when sender, password and recipient are all set, and
        /// remembers the tray icon for later balloons.
        /// </summary>
        public void callTimerSendMail(NotifyIcon xntf)
        {
            if (cmpsendemailpassword.Length > 0 && cmpsendemail.Length > 0 && cmprecvemail.Length > 0)
            {
                xnotify = xntf;
                timerSendMail.Enabled = true;
                // A fresh WinForms timer has Interval 100, so the handler is attached only on the
                // first call. After Interval becomes 2000, later calls skip this step.
                if (timerSendMail.Interval <= 100)
                {
                    timerSendMail.Tick += new EventHandler(sendMail);
                }
                timerSendMail.Interval = 2000;
                timerSendMail.Start();
            }
        }




        /// <summary>
        /// Timer handler that runs every 2 seconds. It stops the timer, reads server time as
        /// "yyyy-MM-dd HH:mm", and computes today's report time as starttime plus cmpcutminute.
        /// Once server time reaches that time and the report is not marked sent, it builds the
        /// summary, mails it, stores lastsendmail and shows a balloon. The timer is re-enabled at
        /// the end, except when saving the workbook fails.
        /// </summary>
        private void sendMail(object sender, EventArgs e)
        {
            String str = "";

            timerSendMail.Stop();
            sql = "select convert(nvarchar(16),getdate(),120) as ctime";
            sql = haveData(sql);
            string snm = "";

            if (!sendMaillFlg)
            {
                // Convert.ToDateTime on a bare time gives today's date at that time. So starttime
                // 08:00 with cmpcutminute 90 gives today's date with 09:30, and snm names the
                // workbook after today's date in the start-up folder.
                timeSend = Convert.ToDateTime(starttime).AddMinutes(cmpcutminute).ToString("yyyy-MM-dd HH:mm");
                snm = Application.StartupPath.ToString() + @"\" + timeSend.Substring(0, 10) + ".xlsx";

                // If lastsendmail already equals this report time, the report counts as sent and
                // the flag is set.
                if (timeSend == haveData("select top 1 isnull(lastsendmail,'') as lastsendmail from school"))
                {
                    sendMaillFlg = true;
                }
            }
            else
            {
                timeSend = sql;
                string s = haveData("select top 1 isnull(lastsendmail,'') as lastsendmail from school");

                timeSend = Convert.ToDateTime(starttime).AddMinutes(cmpcutminute).ToString("yyyy-MM-dd HH:mm");
                snm = Application.StartupPath.ToString() + @"\" + timeSend.Substring(0, 10) + ".xlsx";

                // Clears the flag when lastsendmail is empty or earlier than today's report time,
                // so a new day's report becomes due again.
                if (s.Length == 0 || string.Compare(timeSend, s, StringComparison.OrdinalIgnoreCase) > 0)
                {
                    sendMaillFlg = false;
                }
            }





            // Ordinal comparison of two timestamps in the same "yyyy-MM-dd HH:mm" form orders them
            // by time, so this block runs at or after the report time.
            if (string.Compare(sql, timeSend, StringComparison.OrdinalIgnoreCase) >= 0 && timeSend.Length > 0)
            {
                if (!sendMaillFlg)
                {
                    int i = 0;
                    string[] xfn = { };
                    // The batch builds one row per level: the head count of active students, the
                    // number who scanned on @xdate up to @xtime, and counts per leave code. Levels
                    // where nobody scanned drop out, because they are joined with the scan counts.
                    sql = @"

                    declare @tmptbl table(department nvarchar(100),levelcode nvarchar(50),fullqty int,comeqty int,personalleave int ,sick int,vocation int,ordination int,maternity int );
                    declare @xdate nvarchar(10) = (select top 1 datetimescan from transcantime order by datetimescan desc);
                    declare @leavecode nvarchar(50);
                    declare @xtime nvarchar(5);
                    ";

                    // Positions 0-9 of timeSend are the report day, which replaces the default
                    // taken from the latest scan.
                    sql += "set @xdate = '" + timeSend.Substring(0, 10) + "'; ";

                    // Positions 11-15 of timeSend are HH:mm; scans after this time on the report
                    // day are not counted as arrivals.
                    sql += "set @xtime = '" + timeSend.Substring(11, 5) + "'; ";

                    sql += @"
                    with scanfile (enrollnumber,studentcode,levelcode) 
                    as 
                    (
                    select distinct a.enrollnumber,b.studentcode,b.levelcode from transcantime a, student b where a.enrollnumber=b.enrollnumber and substring(a.datetimescan,1,10) = @xdate
                    and substring(datetimescan,12,5) <= @xtime
                    )
                    ,
                    studentfile (levelname,levelcode,fullqty)
                    as (
                    select b.levelname , a.levelcode,count(a.studentcode) as fullqty 
                    from student a 
                    left outer join level b on a.levelcode = b.levelcode
                    where a.active=1 
                    group by b.levelname , a.levelcode 
                    )
                    insert into @tmptbl
                    select a.*,b.comeqty,0,0,0,0,0 from studentfile a,
                    --select a.levelname as department,a.levelcode,a.fullqty,b.comeqty,0,0,0,0,0 from studentfile a,
                    (select levelcode,count(*) as comeqty from scanfile group by levelcode) b
                    where a.levelcode=b.levelcode
                    order by a.levelname
					declare cs cursor for select levelcode from @tmptbl
					open cs
					fetch next from cs into @leavecode
					while @@FETCH_STATUS=0 
					begin
					update @tmptbl set personalleave =  (select count(*) from TranLeave a left outer join student b on a.studentcode=b.studentcode where a.leavedate = @xdate and a.leavecode=N'ลก' and b.levelcode=@leavecode) where levelcode=@leavecode
					update @tmptbl set sick =  (select count(*) from TranLeave a left outer join student b on a.studentcode=b.studentcode where a.leavedate = @xdate and a.leavecode=N'ลป' and b.levelcode=@leavecode) where levelcode=@leavecode
					update @tmptbl set vocation = (select count(*) from TranLeave a left outer join student b on a.studentcode=b.studentcode where a.leavedate = @xdate and a.leavecode=N'ลพ' and b.levelcode=@leavecode) where levelcode=@leavecode
					update @tmptbl set maternity = (select count(*) from TranLeave a left outer join student b on a.studentcode=b.studentcode where a.leavedate = @xdate and a.leavecode=N'ลค' and b.levelcode=@leavecode) where levelcode=@leavecode
					update @tmptbl set ordination = (select count(*) from TranLeave a left outer join student b on a.studentcode=b.studentcode where a.leavedate = @xdate and a.leavecode=N'ลบ' and b.levelcode=@leavecode) where levelcode=@leavecode
					fetch next from cs into @leavecode
					end
					close cs
					deallocate cs
                    select * from @tmptbl
                    ";

                    // Copies the batch text to the clipboard, replacing what the user had there.
                    // Clipboard access needs the STA UI thread that runs this timer.
                    Clipboard.Clear();
                    Clipboard.SetText(sql);
                    DataTable dtab = getTable(sql);
                    if (dtab != null && dtab.Rows.Count > 0)
                    {
                        // Starts an Excel instance through interop and writes into Sheet1 of a new
                        // workbook.
                        Excel.Application xlApp = new Excel.Application();
                        Excel.Workbook xlWorkBook;
                        Excel.Worksheet xlWorkShe;

                        xlWorkBook = xlApp.Workbooks.Add(Type.Missing);
                        xlWorkShe = (Excel.Worksheet)xlWorkBook.Sheets["Sheet1"];
                        int icol, irow;
                        icol = 0;
                        irow = 2;
                        // Title date: Substring(8,2) is the day, Substring(4,4) is "-MM-" and
                        // Substring(0,4) is the year, which turns "yyyy-MM-dd HH:mm" into
                        // "dd-MM-yyyy HH:mm".
                        xlWorkShe.Cells[1, 1] = "รายงาน ณ วันที่ " + timeSend.Substring(8,2) + timeSend.Substring(4,4) + timeSend.Substring(0 ,4) + " " + timeSend.Substring(11,5);

                        // Header row 2 skips levelcode and inserts "come(%)" and "absent" after
                        // the third column. The header thus reads department, fullqty, comeqty,
                        // come(%), absent, then the five leave counts in query order, which
                        // matches the columns filled for each row below.
                        foreach (DataColumn col in dtab.Columns)
                        {
                            if (col.ColumnName.ToString() == "levelcode") { continue; }
                            icol++;
                            xlWorkShe.Cells[2, icol] = col.ColumnName.ToString();
                            if (icol == 3)
                            {
                                xlWorkShe.Cells[2, icol + 1] = "come(%)";
                                icol++;
                                xlWorkShe.Cells[2, icol + 1] = "absent";
                                icol++;
                            }
                        }
                        xlWorkShe = (Excel.Worksheet)xlWorkBook.ActiveSheet;
                        str = "";
                        str += "<table width='100%'><tr>";
                        str += "<th align='center'>แผนก</th>";
                        str += "<th align='center'>จำนวน</th>";
                        str += "<th align='center'>เข้างาน</th>";
                        str += "<th align='center'>%เข้างาน</th>";
                        str += "<th align='center'>ขาด</th>";
                        str += "<th align='center'>ลากิจ</th>";
                        str += "<th align='center'>ลาป่วย</th>";
                        str += "<th align='center'>พักร้อน</th>";
                        str += "<th align='center'>ลาคลอด</th>";
                        str += "<th align='center'>ลาบวช</th>";
                        str += "</tr>";
                        foreach (DataRow row in dtab.Rows)
                        {
                            // Levels with a head count of 0 are skipped, which also keeps the
                            // percentage below from dividing by zero.
                            if (row["fullqty"].ToString() == "0") { continue; }
                            i++;
                            xlWorkShe.Cells[i + irow, 1] = row["department"].ToString();
                            xlWorkShe.Cells[i + irow, 2] = row["fullqty"].ToString();
                            xlWorkShe.Cells[i + irow, 3] = row["comeqty"].ToString();
                            // Percentage is comeqty × 100 / fullqty, formatted "###.#0" with a "%"
                            // sign; for example 1 of 3 gives "33.33%".
                            xlWorkShe.Cells[i + irow, 4] = (Convert.ToDecimal(row["comeqty"].ToString()) * 100 /
                                Convert.ToDecimal(row["fullqty"].ToString())).ToString("###.#0") + "%";
                            // Absent is the head count minus those who scanned, e.g. 12 − 9 = 3.
                            xlWorkShe.Cells[i + irow, 5] = (Convert.ToInt32(row["fullqty"].ToString()) - Convert.ToInt32(row["comeqty"].ToString())).ToString();
                            xlWorkShe.Cells[i + irow, 6] = row["personalleave"].ToString();
                            xlWorkShe.Cells[i + irow, 7] = row["sick"].ToString();
                            xlWorkShe.Cells[i + irow, 8] = row["vocation"].ToString();
                            xlWorkShe.Cells[i + irow, 9] = row["ordination"].ToString();
                            xlWorkShe.Cells[i + irow, 10] = row["maternity"].ToString();

                            str += "<tr>";
                            str += "<td align='left'>" + row["department"].ToString() + "</td>";
                            str += "<td align='right'>" + row["fullqty"].ToString() + "</td>";
                            str += "<td align='right'>" + row["comeqty"].ToString() + "</td>";
                            str += "<td align='right'>" + (Convert.ToDecimal(row["comeqty"].ToString()) * 100 /
                                Convert.ToDecimal(row["fullqty"].ToString())).ToString("###.#0") + "%</td>";
                            str += "<td align='right'>" + (Convert.ToInt32(row["fullqty"].ToString()) - Convert.ToInt32(row["comeqty"].ToString())) + "</td>";
                            str += "<td align='right'>" + row["personalleave"].ToString() + "</td>";
                            str += "<td align='right'>" + row["sick"].ToString() + "</td>";
                            str += "<td align='right'>" + row["vocation"].ToString() + "</td>";
                            str += "<td align='right'>" + row["maternity"].ToString() + "</td>";
                            str += "<td align='right'>" + row["ordination"].ToString() + "</td>";
                            str += "</tr>";


                            // Chart data always has "came" and "absent" slices, plus one slice for
                            // each leave type with a non-zero count. yarry and xarry grow
                            // together, so labels and values stay paired by index.
                            string[] yarry = new string[] { "มา [" + row["comeqty"].ToString() + "]", 
                             "ขาด [" + (Convert.ToInt32(row["fullqty"].ToString()) - Convert.ToInt32(row["comeqty"].ToString())).ToString() + "]" };
                            int[] xarry = new int[] { Convert.ToInt32(row["comeqty"].ToString()), 
                            Convert.ToInt32((Convert.ToInt32(row["fullqty"].ToString()) - Convert.ToInt32(row["comeqty"].ToString())).ToString())};
                            if (row["personalleave"].ToString().Length > 0 && Convert.ToInt32(row["personalleave"].ToString()) > 0)
                            {
                                Array.Resize(ref yarry, yarry.Length + 1);
                                Array.Resize(ref xarry, xarry.Length + 1);
                                yarry[yarry.Length - 1] = "ลากิจ [" + row["personalleave"].ToString() + "]";
                                xarry[xarry.Length - 1] = Convert.ToInt32(row["personalleave"].ToString());
                            }
                            if (row["sick"].ToString().Length > 0 && Convert.ToInt32(row["sick"].ToString()) > 0)
                            {
                                Array.Resize(ref yarry, yarry.Length + 1);
                                Array.Resize(ref xarry, xarry.Length + 1);
                                yarry[yarry.Length - 1] = "ลาป่วย [" + row["sick"].ToString() + "]";
                                xarry[xarry.Length - 1] = Convert.ToInt32(row["sick"].ToString());
                            }
                            if (row["vocation"].ToString().Length > 0 && Convert.ToInt32(row["vocation"].ToString()) > 0)
                            {
                                Array.Resize(ref yarry, yarry.Length + 1);
                                Array.Resize(ref xarry, xarry.Length + 1);
                                yarry[yarry.Length - 1] = "พักร้อน [" + row["vocation"].ToString() + "]";
                                xarry[xarry.Length - 1] = Convert.ToInt32(row["vocation"].ToString());
                            }
                            if (row["maternity"].ToString().Length > 0 && Convert.ToInt32(row["maternity"].ToString()) > 0)
                            {
                                Array.Resize(ref yarry, yarry.Length + 1);
                                Array.Resize(ref xarry, xarry.Length + 1);
                                yarry[yarry.Length - 1] = "ลาคลอด [" + row["maternity"].ToString() + "]";
                                xarry[xarry.Length - 1] = Convert.ToInt32(row["maternity"].ToString());
                            }
                            if (row["ordination"].ToString().Length > 0 && Convert.ToInt32(row["ordination"].ToString()) > 0)
                            {
                                Array.Resize(ref yarry, yarry.Length + 1);
                                Array.Resize(ref xarry, xarry.Length + 1);
                                yarry[yarry.Length - 1] = "ลาบวช [" + row["ordination"].ToString() + "]";
                                xarry[xarry.Length - 1] = Convert.ToInt32(row["ordination"].ToString());
                            }

                            // One doughnut chart per level, 250 × 250 pixels, saved as
                            // ch<department>.png in the current working folder.
                            Chart chart1 = new Chart();
                            chart1.Size = new System.Drawing.Size(250, 250);
                            chart1.Titles.Add("s");
                            chart1.Titles.Add("s2");
                            chart1.Titles[0].Text = "รายงาน ณ วันที่ " + timeSend.Substring(8, 2) + timeSend.Substring(4, 4) 
                                + timeSend.Substring(0, 4) + " " + timeSend.Substring(11, 5);
                            chart1.Titles[1].Text = "แผนก ：" + row["department"].ToString();
                            chart1.Visible = true;
                            chart1.Series.Add("s");
                            chart1.Series[0].ChartType = SeriesChartType.Doughnut;
                            chart1.Series[0].Points.DataBindXY(
                                yarry,
                                xarry
                                );
                            chart1.Legends.Add("s");
                            chart1.Legends[0].Enabled = true;

                            chart1.ChartAreas.Add("s");
                            chart1.ChartAreas[0].Area3DStyle.Enable3D = true;
                            try
                            {
                                chart1.SaveImage("ch" + row["department"].ToString() + ".png", ChartImageFormat.Png);
                            }
                            catch (Exception ex)
                            {
                                showMsgTime(ex.ToString(), "", 2);
                            }

                            // xfn has one chart file name per written row, in row order; the
                            // workbook path is appended after it.
                            Array.Resize(ref xfn, i);
                            xfn[i - 1] = "ch" + row["department"].ToString() + ".png";
                        }

                        try
                        {
                            // The workbook is saved to snm. On failure a message is shown and the
                            // method returns before mailing, so the timer stays stopped.
                            xlWorkBook.SaveAs(snm, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                            Type.Missing, Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing,
                            Type.Missing, Type.Missing, Type.Missing);
                            Array.Resize(ref xfn, xfn.Length + 1);
                            xfn[xfn.Length - 1] = snm;
                        }
                        catch (Exception ex)
                        {
                            showMsg((Language == "th" ? "ไม่สามารถบันทึกข้อมูล ตามตำแหน่งที่ต้องการ อาจมีการเปิดไฟล์อยู่" : "Can not save file to the lacation may be file is in use" ) + 
                                "\n" + ex.ToString());
                            return;
                        }

                        xlWorkBook.Close(Type.Missing, Type.Missing, Type.Missing);
                        xlApp.Quit();
                        xlApp = null;
                        str += "</table>";
                        dtab.Dispose();
                    }
                    else
                    {
                        // With no rows, the mail body is a single Thai line saying that nobody
                        // came to work at the report time.
                        str = "<p><strong>ไม่มีพนักงานเข้างาน ณ วันที่ " + timeSend.Substring(8, 2) + timeSend.Substring(4, 4)
                               + timeSend.Substring(0, 4) +  " เวลา " + timeSend.Substring(11, 5) + "</strong></p>";
                    }


                    // On failure lastsendmail is not updated, so later ticks reach this point
                    // again; SendEmail then returns false at once while rssendmail stays false.
                    rssendmail = SendEmail(timeSend, xfn, str);
                    sendMaillFlg = true;

                    if (rssendmail == true)
                    {
                        // Storing this report time in school marks the report as sent for the next
                        // ticks and after a restart.
                        sql = "update school set lastsendmail=N'" + timeSend + "'";
                        Execute(sql);
                        xnotify.Visible = true;
                        xnotify.BalloonTipTitle = "TALVOVEX Time 4.0";
                        xnotify.BalloonTipText = "Send mail to " + cmprecvemail;
                        xnotify.ShowBalloonTip(500);
                    }
                    else
                    {
                        timerSendMail.Stop(); timerSendMail.Enabled = false;
                        sendMaillFlg = true;
                    }
                }
            }
            timerSendMail.Enabled = true;
        }

        /// <summary>
        /// Builds an HTML body with a style block, a title with vdt, a greeting to the recipient,
        /// the msg table and the server time, and sends it with every file in xfn attached. It
        /// returns false at once when a previous send failed. Host and credentials come from the
        /// cmp* fields. A failure shows a timed message and returns false.
        /// </summary>
        public bool SendEmail(string vdt, string[] xfn, string msg = "")
        {

            if (!rssendmail)
            {
                return false;
            }
            String subjstr = "รายการพนักงานที่เข้างาน ณ วันที่ " + vdt;
            bool flgSent = false;
            String strBody = "";

            strBody += " <style = 'text/css'>";
            strBody += ".datagrid table { border-collapse: collapse; text-align: left; width: 100%; border : 1px solid black;} .datagrid table th, td , tr { border : 1px solid black; } .datagrid {font: normal 12px/150% Arial, Helvetica, sans-serif; background: #fff; overflow: hidden; border: 1px solid #A65B1A; -webkit-border-radius: 6px; -moz-border-radius: 6px; border-radius: 6px; }.datagrid table td, .datagrid table th { padding: 2px 10px; }.datagrid table thead th {background:-webkit-gradient( linear, left top, left bottom, color-stop(0.05, #A65B1A), color-stop(1, #7F4614) );background:-moz-linear-gradient( center top, #A65B1A 5%, #7F4614 100% );filter:progid:DXImageTransform.Microsoft.gradient(startColorstr='#A65B1A', endColorstr='#7F4614');background-color:#A65B1A; color:#FFFFFF; font-size: 15px; font-weight: bold; border-left: 1px solid #BF691E; } .datagrid table thead th:first-child { border: none; }.datagrid table tbody td { color: #7F4614; font-size: 13px;font-weight: normal; }.datagrid table tbody .alt td { background: #F0E5CC; color: #7F4614; }.datagrid table tbody td:first-child { border-left: none; }.datagrid table tbody tr:last-child td { border-bottom: none; }.datagrid table tfoot td div { border-top: 1px solid #A65B1A;background: #F0E5CC;} .datagrid table tfoot td { padding: 0; font-size: 12px } .datagrid table tfoot td div{ padding: 2px; }.datagrid table tfoot td ul { margin: 0; padding:0; list-style: none; text-align: right; }.datagrid table tfoot  li { display: inline; }.datagrid table tfoot li a { text-decoration: none; display: inline-block;  padding: 2px 8px; margin: 1px;color: #FFFFFF;border: 1px solid #A65B1A;-webkit-border-radius: 3px; -moz-border-radius: 3px; border-radius: 3px; background:-webkit-gradient( linear, left top, left bottom, color-stop(0.05, #A65B1A), color-stop(1, #7F4614) );background:-moz-linear-gradient( center top, #A65B1A 5%, #7F4614 100% );filter:progid:DXImageTransform.Microsoft.gradient(startColorstr='#A65B1A', endColorstr='#7F4614');background-color:#A65B1A; }.datagrid table tfoot ul.active, .datagrid table tfoot ul a:hover { text-decoration: none;border-color: #7F4614; color: #FFFFFF; background: none; background-color:#A65B1A;}div.dhtmlx_window_active, div.dhx_modal_cover_dv { position: fixed !important; }";
            strBody += "</style >";
            strBody += "<div class = 'datagrid'>";

            strBody += "<br />";
            strBody += "<h3 style='background-color: blueviolet; color:white; margin-top:0px;'>" + subjstr + "</h3>";
            strBody += "<br />";
            strBody += "Dear " + cmprecvemail;
            strBody += "<br />";
            strBody += msg;
            strBody += "<p>";
            strBody += "ขอบคุณค่ะ";
            strBody += "<br />";

            // Style 121 gives "yyyy-mm-dd hh:mi:ss.mmm"; nvarchar(16) keeps up to the minutes. The
            // substrings (1-based) put the day, "-mm-", the year and the time in that order.
            sql = "declare @nw nvarchar(16) = convert(nvarchar(16),getdate(),121);";
            sql += "select substring(@nw,9, 2) +substring(@nw, 5, 4) + substring(@nw, 1, 4) + ' ' + substring(@nw, 11, 6)";

            strBody += haveData(sql);
            strBody += "</p>";
            strBody += " <br />";
            strBody += "Thanks,";
            strBody += "<br />";
            strBody += "<b>Sample Systems Co., Ltd.</b>";
            strBody += "</div>";
            MailMessage xmsg = new MailMessage();
            xmsg.From = new MailAddress(cmpsendemail);
            xmsg.Subject = subjstr;
            xmsg.To.Add(new MailAddress(cmprecvemail));
            xmsg.IsBodyHtml = true;
            xmsg.BodyEncoding = UTF8Encoding.UTF8;
            xmsg.Body = strBody;
            xmsg.Priority = MailPriority.High;
            xmsg.DeliveryNotificationOptions = DeliveryNotificationOptions.None;
            // Each path in xfn must point to an existing file, because an Attachment opens its
            // file when it is created.
            foreach (String yf in xfn)
            {
                xmsg.Attachments.Add(new System.Net.Mail.Attachment(yf));
            }
            SmtpClient xsmtp = new SmtpClient(); // port and STARTTLS (587, on) from App.config's system.net/mailSettings
            xsmtp.Host = cmpmailserver;
            xsmtp.DeliveryMethod = SmtpDeliveryMethod.Network;
            xsmtp.UseDefaultCredentials = false;
            xsmtp.Credentials = new NetworkCredential(cmpsendemail, cmpsendemailpassword);

            try
            {
                xsmtp.Send(xmsg);
                flgSent = true;
            }
            catch (Exception emessx)
            {
                flgSent = false;


                showMsgTime((Language == "th" ? "ไม่สามารถส่งอีเมล... " : "Cannot Send Email for reporting amount of today working employee...")  + "\n" 
                    + emessx.Message.ToString(),"", 3);
            }
            // Disposing the message releases the attachment files, so the charts and workbook can
            // be overwritten by the next report.
            xsmtp.Dispose();
            xmsg.Dispose();
            return flgSent;
        }

        /// <summary>
        /// Pulls a card number out of a card reader string. Each ';' clears what was collected and
        /// skips one following '0'; '?' characters are dropped; everything else is kept. For
        /// example ";0123456?" gives "123456". Empty input gives "".
        /// </summary>
        public string getCardNumber(string xcard)
        {
            int i;
            i = xcard.Length;
            if (i == 0) { return ""; }

            String tmpstr = "";
            String tmpstr2 = "";
            for (int j = 0; j < i; j++)
            {
                tmpstr2 = xcard.Substring(j, 1);
                if (tmpstr2 == ";")
                {
                    tmpstr = "";
                    if (j + 1 < i)
                    {
                        if (xcard.Substring(j + 1, 1) == "0") { j++; }
                        continue;
                    }
                    continue;
                }
                if ((tmpstr2 == ";") || (tmpstr2 == "?"))
                {
                    continue;
                }
                tmpstr = tmpstr + tmpstr2;
            }
            return tmpstr;
        }

        public void testSocket()
        {
            IPAddress ipAd = IPAddress.Parse("192.168.9.99");
            //Initializes a new instance of the IPEndPoint class.
            IPEndPoint ipEnd = new IPEndPoint(ipAd, 80);
            // Creates the Socket for sending data
            System.Net.Sockets.Socket sock = new System.Net.Sockets.Socket(
            AddressFamily.InterNetwork, SocketType.Stream,
                     ProtocolType.Tcp);
        }

        /// <summary>
        /// Returns dns trimmed when it is already an IP address. Otherwise it resolves the trimmed
        /// name and returns the last address in the list, or "" when resolution fails.
        /// </summary>
        public string urlToIP(string dns)
        {
            string s = "";
            IPAddress myIPAddress;
            if (IPAddress.TryParse(dns, out myIPAddress))
            {
                s = dns.Trim();
                return s;
            }
            try
            {
                IPHostEntry ipHostInfo = Dns.GetHostEntry("www.google.co.th");
                IPAddress[] IPA = ipHostInfo.AddressList;
            }
            catch
            {
            }
            try
            {
                foreach (IPAddress p in Dns.GetHostAddresses(dns.Trim().ToString()))
                {
                    s = p.ToString();
                }
            }
            catch
            {
            }
            return s;
        }

        /// <summary>
        /// Reads a version text file from the update server and returns true when its text differs
        /// in any way from ProductVersion. The comparison is exact, so the file must hold the bare
        /// version string; any network failure gives false.
        /// </summary>
        public bool newVersion()
        {
            // Function will check version.
            bool nvfl = false;
            string str = (Application.ProductVersion.ToString());
            string version;

            using (WebClient wClient = new WebClient())
            {
                try
                {
                    Stream xStream = wClient.OpenRead(@"http://www.update-center.example");
                    if (xStream != null)
                    {
                        StreamReader sr = new StreamReader(wClient.OpenRead(@"http://www.update-center.example/newpro/download/auto_update/timeupdate.txt"));
                        version = sr.ReadToEnd();
                        if (!string.IsNullOrEmpty(version))
                        {
                            if (string.Compare(version, str) != 0)
                            {
                                nvfl = true;
                            }
                        }
                    }
                }
                catch
                {
                    nvfl = false;
                }
            }
            return nvfl;
        }

        /// <summary>
        /// Same check as newVersion against a second version file.
        /// </summary>
        public bool newVersion2()
        {
            // Function will check version.
            bool nvfl = false;
            string str = (Application.ProductVersion.ToString());
            string version;

            using (WebClient wClient = new WebClient())
            {
                try
                {
                    Stream xStream = wClient.OpenRead(@"http://www.update-center.example");
                    if (xStream != null)
                    {
                        StreamReader sr = new StreamReader(wClient.OpenRead(@"http://www.update-center.example/newpro/download/auto_update/timeupdate2.txt"));
                        version = sr.ReadToEnd();
                        if (!string.IsNullOrEmpty(version))
                        {
                            if (string.Compare(version, str) != 0)
                            {
                                nvfl = true;
                            }
                        }
                    }
                }
                catch
                {
                    nvfl = false;
                }
            }
            return nvfl;
        }

        /// <summary>
        /// Returns the first column of the first row as a byte array, or null when there is no row.
        /// A DBNull or non-binary value fails the cast and is shown with the SQL text. The
        /// connection is closed in finally.
        /// </summary>
        public byte[] getByteData(string sql)
        {
            byte[] data = null;
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sql;
            cmd.Connection = Con();
            try
            {
                data = (byte[])cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                showMsg(ex.ToString() + "\n" + sql);
            }
            finally
            {
                if (cmd.Connection != null) cmd.Connection.Close();
            }
            return data;
        }

        /// <summary>
        /// Same contract as Execute: true only when rows were affected, false for empty sql or any
        /// error, and the connection is always closed.
        /// </summary>
        public bool Executecre(string sql, int showTime = 0)
        {
            if (sql.Length == 0) { return false; }

            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = Con();
                try
                {
                    return cmd.ExecuteNonQuery() > 0;
                }
                catch (Exception ex)
                {
                    return false;
                }
                finally
                {
                    if (cmd.Connection != null) cmd.Connection.Close();
                }

            }
        }

        /// <summary>
        /// Runs a non-query on a fresh Con connection and closes it in finally. It returns true
        /// only when at least one row was affected; false for empty sql, for errors, which are
        /// swallowed, and for statements that report -1, such as DDL.
        /// </summary>
        public bool Execute(string sql, int showTime = 0)
        {
            if (sql.Length == 0) { return false; }

            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = Con();
                try
                {
                    return cmd.ExecuteNonQuery() > 0;
                }
                catch (Exception ex)
                {
                    return false;
                }
                finally
                {
                    if (cmd.Connection != null) cmd.Connection.Close();
                }

            }
        }

        /// <summary>
        /// Returns the first column of the first row unboxed as int. The value must be a SQL int; a
        /// numeric or bigint result fails the cast, shows an error with the SQL text, and returns
        /// 0, as does empty sql.
        /// </summary>
        public int ExecuteGetID(string sql)
        {
            if (sql.Length == 0) { return 0; }

            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = Con();
                try
                {
                    return (int)cmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    showMsg(ex.ToString() + "\n" + sql);
                    return 0;
                }
                finally
                {
                    if (cmd.Connection != null) cmd.Connection.Close();
                }

            }
        }

        /// <summary>
        /// Asks a Yes/No question in the custom message box and returns true only for Yes. An empty
        /// caption becomes a Thai or English confirmation title.
        /// </summary>
        public bool confirm(string tx = "ต้องการทำงานตามที่เลือกหรือไม่", string ct = "")
        {
            if (ct.Length == 0)
            {
                ct = Language == "th" ? "ยืนยันการทำงาน" : "Confrimation";
            }
            mb.ShowMessagebox xmb = new mb.ShowMessagebox();
            return xmb.ShowBox(tx, mb.MStyle.YesNo, mb.FStyle.Custom, ct) == DialogResult.Yes;
        }

        /// <summary>
        /// Maps 1 = Sunday through 7 = Saturday to a Thai or English day name; any other value
        /// gives "". This numbering is one higher than DayOfWeek, where Sunday is 0.
        /// </summary>
        public String dayWeek(int wk)
        {
            String s = "";
            switch (wk)
            {
                case 1:
                    {
                        s = Language == "th" ? "วันอาทิตย์" : DayOfWeek.Sunday.ToString();
                        break;
                    }
                case 2:
                    {
                        s = Language == "th" ? "วันจันทร์" : DayOfWeek.Monday.ToString();
                        break;
                    }
                case 3:
                    {
                        s = Language == "th" ? "วันอังคาร" : DayOfWeek.Tuesday.ToString();
                        break;
                    }
                case 4:
                    {
                        s = Language == "th" ? "วันพุธ" : DayOfWeek.Wednesday.ToString();
                        break;
                    }
                case 5:
                    {
                        s = Language == "th" ? "วันพฤหัสบดี" : DayOfWeek.Thursday.ToString();
                        break;
                    }
                case 6:
                    {
                        s = Language == "th" ? "วันศุกร์" : DayOfWeek.Friday.ToString();
                        break;
                    }
                case 7:
                    {
                        s = Language == "th" ? "วันเสาร์" : DayOfWeek.Saturday.ToString();
                        break;
                    }
            }
            return s;
        }

        /// <summary>
        /// MD5 of the ASCII bytes of s, so characters outside ASCII become '?' before hashing.
        /// hexflg 1 gives 32 upper-case hex digits. Any other value appends each byte as a decimal
        /// number with no separator, e.g. bytes 5 and 200 give "5200", so that form has variable
        /// length.
        /// </summary>
        public String MD5String(String s, int hexflg = 0)
        {
            // Create MD5 hasher
            MD5 md5 = MD5.Create();
            // Compute hash from the bytes of text
            md5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(s));
            // Get hash result after compute it
            byte[] result = md5.Hash;
            StringBuilder strBuilder = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                // Change it into 2 hexadecimal digits
                // for each byte
                if (hexflg == 1)
                {
                    strBuilder.Append(result[i].ToString("X2"));
                }
                else
                {
                    strBuilder.Append(result[i]).ToString();

                }
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// Finds the display text for a backup number in the pair array. A trailing space is added
        /// for every number except 10 and 11. Not found returns eight spaces. The loop bound is the
        /// last index, an odd slot, so every even slot is still compared.
        /// </summary>
        public string FuncStringFromBackupNumber(int anBackupNumber)
        {
            int i;
            string sTmp = "        ";
            for (i = 0; i < mListBoxItemBackupNumber.GetUpperBound(0); i += 2)
            {
                if ((int)mListBoxItemBackupNumber[i] == anBackupNumber)
                {
                    sTmp = (string)mListBoxItemBackupNumber[i + 1];
                    if (anBackupNumber != 10 && anBackupNumber != 11) sTmp += " ";
                    return sTmp;
                }
            }
            return sTmp;
        }

        /// <summary>
        /// Returns the pair index (i − 1) / 2 for the first odd slot whose text equals strno, e.g.
        /// a match at slot 5 gives 2. Without a match it returns 0, which is also the index of the
        /// first pair.
        /// </summary>
        public int nBackupNumber(string strno)
        {
            int m = 0;
            for (int i = 1; i < mListBoxItemBackupNumber.GetUpperBound(0); i += 2)
            {
                if (mListBoxItemBackupNumber[i].ToString() == strno)
                {
                    m = (i - 1) / 2;
                    break;
                }
            }
            return m;
        }

        /// <summary>
        /// Copies the current template out of mbytCurEnrollData by backup number. 10 or 11 gives
        /// PWD_DATA_SIZE bytes; 0-9 gives a fingerprint converted to the database layout; 12 gives
        /// face data; 13-16 gives palm-vein data. Any other number returns null.
        /// </summary>
        public byte[] getFpData(int anBackupNumber)
        {
            byte[] data = null;
            if (anBackupNumber == 10 || anBackupNumber == 11)
            {
                data = new byte[PWD_DATA_SIZE];
                Array.Copy(mbytCurEnrollData, data, PWD_DATA_SIZE);
            }
            else if (anBackupNumber >= 0 && anBackupNumber <= 9)
            {
                data = new byte[FP_DATA_SIZE];
                Array.Copy(mbytCurEnrollData, data, FP_DATA_SIZE);
                byte[] bytMyDB = new byte[1];
                // The 1680-byte fingerprint is 420 four-byte words, which become 2100 bytes in the
                // five-byte-per-word database layout.
                convFpDataToSaveInDbForCompatibility(data, ref bytMyDB);
                data = bytMyDB; // 데이터베이스에 저장할 지문 데이터를 반환 한다.
            }
            else if (anBackupNumber == 12)
            {
                data = new byte[FACE_DATA_SIZE];
                Array.Copy(mbytCurEnrollData, data, FACE_DATA_SIZE);
            }
            else if (anBackupNumber >= 13 && anBackupNumber <= 16)
            {
                data = new byte[PALMVEIN_DATA_SIZE];
                Array.Copy(mbytCurEnrollData, data, PALMVEIN_DATA_SIZE);
            }

            return data;
        }
        /// <summary>
        /// Each 4-byte little-endian Int32 becomes 5 bytes: a sign byte, then the magnitude in
        /// big-endian order. The sign byte is 1 for non-negative, 0 for negative (magnitude
        /// stored), or 2 for Int32.MinValue, whose magnitude does not fit. For example FF FF FF FF
        /// (−1) becomes 00 00 00 00 01. Bytes past the last full word are dropped.
        /// </summary>
        private void convFpDataToSaveInDbForCompatibility(byte[] abytSrc, ref byte[] abytDest)
        {
            int h = abytSrc.Length / 4;
            int l = h * 5;

            byte[] _abytDst = new byte[l];
            byte[] bytTmp = new byte[4];

            for (int i = 0; i < h; i++)
            {
                bytTmp[0] = abytSrc[i * 4];
                bytTmp[1] = abytSrc[i * 4 + 1];
                bytTmp[2] = abytSrc[i * 4 + 2];
                bytTmp[3] = abytSrc[i * 4 + 3];

                Int32 d = BitConverter.ToInt32(bytTmp, 0);
                _abytDst[i * 5] = 1;

                if (d < 0)
                {
                    // Int32.MinValue cannot be negated within Int32, so it is stored as sign 2
                    // with 0x7FFFFFFF, and the reverse conversion maps sign 2 back to MinValue.
                    if (d == Int32.MinValue)
                    {
                        _abytDst[i * 5] = 2;
                        d = 0x7FFFFFFF;
                    }
                    else
                    {
                        _abytDst[i * 5] = 0;
                        d = -d;
                    }
                }
                bytTmp = BitConverter.GetBytes(d);
                _abytDst[i * 5 + 1] = bytTmp[3];
                _abytDst[i * 5 + 2] = bytTmp[2];
                _abytDst[i * 5 + 3] = bytTmp[1];
                _abytDst[i * 5 + 4] = bytTmp[0];
            }
            abytDest = _abytDst;
        }

        /// <summary>
        /// Codes 1-7 and 20-24 are named here, e.g. 5 gives "Fp+Card" and 20 gives "Face"; any
        /// other code is passed to FKAttendDLL.GetStringVerifyMode.
        /// </summary>
        public string getVerifymodeToString(int anVerifyMode)
        {
            string str;
            switch (anVerifyMode)
            {
                case 1:
                    str = "Fp";
                    break;
                case 2:
                    str = "Password";
                    break;
                case 3:
                    str = "Card";
                    break;
                case 4:
                    str = "Fp+Password";
                    break;
                case 5:
                    str = "Fp+Card";
                    break;
                case 6:
                    str = "Password+Fp";
                    break;
                case 7:
                    str = "Card+Fp";
                    break;
                case 20:
                    str = "Face";
                    break;
                case 21:
                    str = "Face+Card";
                    break;
                case 22:
                    str = "Face+Pass";
                    break;
                case 24:
                    str = "Pass+Face";
                    break;
                case 23:
                    str = "Card+Face";
                    break;

                default:
                    str = FKAttendDLL.GetStringVerifyMode(anVerifyMode);
                    break;
            }
            return str;
        }
        /// <summary>
        /// Reverse of the save conversion. Each 5-byte group becomes one little-endian Int32; sign
        /// byte 0 negates the value, 2 gives Int32.MinValue, and any other value keeps it. For
        /// example 00 00 00 00 01 gives FF FF FF FF. The result is at least FP_DATA_SIZE bytes with
        /// zero padding, so a short record still yields a full-size template.
        /// </summary>
        public void convFpDataAfterReadFromDbForCompatibility(byte[] abytSrc, ref byte[] abytDest)
        {
            int h = abytSrc.Length / 5;
            int l = h * 4;
            if (l < FP_DATA_SIZE) l = FP_DATA_SIZE;

            byte[] _abytDst = new byte[l];
            byte[] bytTmp = new byte[4];

            for (int i = 0; i < h; i++)
            {
                bytTmp[0] = abytSrc[i * 5 + 4];
                bytTmp[1] = abytSrc[i * 5 + 3];
                bytTmp[2] = abytSrc[i * 5 + 2];
                bytTmp[3] = abytSrc[i * 5 + 1];

                Int32 d = BitConverter.ToInt32(bytTmp, 0);
                if (abytSrc[i * 5] == 0)
                {
                    d = -d;
                }
                else if (abytSrc[i * 5] == 2)
                {
                    d = Int32.MinValue;
                }
                bytTmp = BitConverter.GetBytes(d);
                _abytDst[i * 4 + 3] = bytTmp[3];
                _abytDst[i * 4 + 2] = bytTmp[2];
                _abytDst[i * 4 + 1] = bytTmp[1];
                _abytDst[i * 4 + 0] = bytTmp[0];
            }
            abytDest = _abytDst;
        }

        /// <summary>
        /// Returns the text of the v-th pair's first slot with "BACKUP_" removed, or "" when v is
        /// beyond the last pair.
        /// </summary>
        public string getBackupString(int v = 0)
        {
            string str = "";
            int x = 0;
            for (int i = 0; i < mListBoxItemBackupNumber.GetUpperBound(0); i += 2)
            {
                if (x == v)
                {
                    str = mListBoxItemBackupNumber.GetValue(i).ToString().Replace("BACKUP_", "");
                    break;
                }
                x++;
            }
            return str;
        }

        /// <summary>
        /// Connects to master on nSvName with Windows authentication and runs create database with
        /// the name in brackets (']' doubled). On success a Thai message and an English box are
        /// shown; an error shows the exception. It returns true only when the statement ran.
        /// </summary>
        public bool CreateNewDatabase(string nSvName, string nDbName)
        {
            bool isCreated = false;

            SqlConnection myConn = new SqlConnection(
                "Server=" + nSvName + ";Integrated security=SSPI;database=master");

            string str = "create database [" + (nDbName ?? "").Replace("]", "]]") + "]";

            SqlCommand myCommand = new SqlCommand(str, myConn);
            try
            {
                myConn.Open();
                myCommand.ExecuteNonQuery();
                isCreated = true;
                showMsg("สร้างฐานข้อมูล " + nDbName + " เสร็จเรียบร้อย");
                MessageBox.Show("DataBase is Created Successfully", "MyProgram", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString(), "MyProgram", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                if (myConn.State == ConnectionState.Open)
                {
                    myConn.Close();
                }
            }
            return isCreated;
        }

        /// <summary>
        /// Yields local SQL Server instance names from the registry: "." for the default instance
        /// and ".\NAME" for named ones. On 64-bit Windows both the 64-bit and 32-bit views are
        /// read, so an instance registered in both appears twice.
        /// </summary>
        public IEnumerable<String> ListLocalSqlInstances()
        {
            if (Environment.Is64BitOperatingSystem)
            {
                using (var hive = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                    foreach (var item in ListLocalSqlInstances(hive)) yield return item;
                using (var hive = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                    foreach (var item in ListLocalSqlInstances(hive)) yield return item;
            }
            else
            {
                foreach (var item in ListLocalSqlInstances(Registry.LocalMachine)) yield return item;
            }
        }

        /// <summary>
        /// Returns an empty sequence when the SQL Server key or its InstalledInstances value is
        /// missing. The array read from the registry is rewritten in place and returned.
        /// </summary>
        private static IEnumerable<String> ListLocalSqlInstances(RegistryKey hive)
        {
            using (var serverKey = hive.OpenSubKey(@"Software\Microsoft\Microsoft SQL Server", false))
            {
                if (serverKey == null) return Enumerable.Empty<string>();
                var instances = serverKey.GetValue("InstalledInstances") as string[];
                if (instances == null) return Enumerable.Empty<string>();
                for (int i = 0; i < instances.Length; ++i)
                {
                    if (String.Equals(instances[i], "MSSQLSERVER", StringComparison.OrdinalIgnoreCase))
                    {
                        instances[i] = ".";
                    }
                    else
                    {
                        instances[i] = @".\" + instances[i];
                    }
                }
                return instances;
            }
        }

        /// <summary>
        /// Builds the 40-byte card record: a fixed 8-byte ASCII prefix, then the card number as
        /// ASCII digits padded with zero bytes to 32. Numbers above Int32.MaxValue are first turned
        /// into their signed 32-bit value, e.g. 3000000000 becomes −1294967296. The card text must
        /// be at most 32 characters, or the padding size becomes negative.
        /// </summary>
        public byte[] getCard(string card)
        {
            long cardvalue = Convert.ToInt64(card);
            if (cardvalue > 2147483647)
            {
                cardvalue = cardvalue - 4294967295 - 1;
                card = cardvalue.ToString();
            }
            byte[] data = new byte[PWD_DATA_SIZE];
            byte[] str1 = Encoding.ASCII.GetBytes("IDC_HS1:");
            byte[] str2 = System.Text.Encoding.ASCII.GetBytes(card);
            byte[] str3 = new byte[32 - str2.Length];
            byte[] str = MergerArray(str2, str3);
            data = MergerArray(str1, str);
            return data;
        }

        public byte[] MergerArray(byte[] First, byte[] Second)  // 우선 합쳐 줄 byte배열 2개를 선언 합니다.
        {
            // new 명령어로 새로 배열(반환형)을 생성 합니다. 배열의 크기는 두개의 배열을 더한 만큼으로 합니다.
            byte[] ret = new byte[First.Length + Second.Length];

            First.CopyTo(ret, 0);   // 배열명.CpyTo() 명령어를 이용하여 지정된 배열에 배열 요소를 복사 합니다. 
            // 두개의 배열 중 앞쪽의 배열부터 복사해 줍니다.

            Second.CopyTo(ret, First.Length);   // 두개의 배열 중 앞쪽 배열의 길이만큼 위치(byte), 즉 다음 위치(byte)부터 값을 채워 나갑니다.

            return ret;   // 두개의 배열이 합쳐진 배열을 반환 합니다.

        }
        /// <summary>
        /// Face-recognition variant. It inserts with verifymodestr "Face Recognition" and a result
        /// value, looks up the level token by enroll number or student code, and caps notices at
        /// smsLimitTimes. It appends "(Face Recognition)" and a late line, and sends pictures
        /// through smsLineface using strDateTime to find the capture.
        /// </summary>
        public void faceinsert(string strenrollno, int mcno, int verify, string strDateTime, string vd,
            DateTime vDate, ref int additem, ref String fflg, int result)
        {
            String strSQL;
            String strSQL2;
            int mlen;
            string dname = "";
            String msgstr = "";
            String cname = "";
            bool sendSMS = false;
            string strmode = "IN";
            int slvl;

            msgstr = "";
            string nmc;
            // Machine name for the message body, or "" for an unknown machine number.
            nmc = haveData("select isnull(machinename,'') as mcn from machine where machineno=" + mcno);
            // result goes in quoted, so it is stored as text in the result column.
            strSQL = "insert into transcantime (enrollnumber,machineno,verifymode,verifymodestr,datetimescan,sendsmsflg,result) values (";
            strSQL += strenrollno + "," + mcno + "," + verify + ",'Face Recognition','" + strDateTime + "',0,'" + result + "'";
            strSQL += ")";
            Execute(strSQL);

            // Today's IN notice count for this person; vd must match the first ten characters of
            // datetimescan.
            strSQL = "select count(id) from transcantime where timetype=N'IN' and sendsmsflg=1 and enrollnumber=" + strenrollno +
                " and substring(datetimescan,1,10)=N'" + vd + "'";
            mlen = Convert.ToInt32(haveData(strSQL));
            additem++;

            //if usesendtolevel is enable It means get lineToken from table level (for sender is Level,and Employee is reciever)
            //wherther conditions below has been satisfied directly recieve message from group Level
            //if smsformlevel is false It means collect lientoken as employee

            lineTKA = haveData("select top 1 isnull(linetokenaccess,'') as linetokenaccess from school");

            // slvl 1 marks use of the school token, which allows the extra level copy later.
            slvl = 1; //send level line token
            if (smsAsLevel == 1 && lineTKA.Length == 0)
            {
                //get line manage by level
                strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                strSQL2 += " left outer join level b on a.levelcode = b.levelcode";
                // Matches either enrollnumber or studentcode, so the same value is used once
                // unquoted and once quoted.
                strSQL2 += "  where (a.enrollnumber = " + strenrollno + " or a.studentcode = '" + strenrollno + "')";
                lineTKA = haveData(strSQL2);
                slvl = 0;
            }

            fflg = " -> สำเร็จ";
            // The usual three conditions: sending on, a token present, and a connection reported.
            if (autoSMSFlg == true && lineTKA.Length > 0 && IsInternetAvailable())
            {
                cname = "";
                // Daily cap from smsLimitTimes, as in sendSms.
                if (mlen < smsLimitTimes)
                {

                    if (lineTKA.Length > 0)
                    {
                        msgstr = smsPrefix + " (SMS-" + (mlen + 1).ToString();
                        // First notice of the day: IN, with the lateness text against the shift
                        // start.
                        if (mlen == 0)
                        {
                            sendSMS = true;
                            strmode = "IN";
                            strSQL2 = "declare @stamptime datetime = convert(datetime,'" + vDate.ToString("HH:mm") + "')";
                            strSQL2 += " declare @vdate nvarchar(10) = replace(convert(nvarchar,getdate(),111),'/','-')";
                            strSQL2 += " declare @st datetime";
                            strSQL2 += " select @st = convert(datetime, isnull(b.starttime, '" + starttime + "'))";
                            strSQL2 += " from student a";
                            strSQL2 += ",(";
                            strSQL2 += "select s.starttime,t.* from (";
                            strSQL2 += "select isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = " + strenrollno;
                            strSQL2 += "), (select shiftcode from student where enrollnumber = " + strenrollno;
                            strSQL2 += ")) as shiftcode ";
                            strSQL2 += ") t left join shift s on t.shiftcode = s.shiftcode) b";
                            strSQL2 += " where a.enrollnumber = " + strenrollno;
                            strSQL2 += " select case when datediff(minute, @st, @stamptime) > 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                            strSQL2 += " case when datediff(minute, @st, @stamptime) > 60 then convert(varchar(50), datediff(minute, @st, @stamptime) / 60) + N' ชั่วโมง ' + convert(varchar(50), datediff(minute, @st, @stamptime) - (60 * (datediff(minute, @st, @stamptime) / 60))) + N' นาที'";
                            strSQL2 += " else ";
                            strSQL2 += " convert(varchar(50), datediff(minute, @st, @stamptime) - (60 * (datediff(minute, @st, @stamptime) / 60))) + N' นาที'";
                            strSQL2 += " end";
                            strSQL2 += " else '' end as late";
                            cname = haveData(strSQL2);
                            msgstr += " IN";
                        }
                        else
                        {
                            // Later scans count OUT notices for sendFirstLast 1 or 2, and all
                            // notices otherwise.
                            if (sendFirstLast == 1 || sendFirstLast == 2)
                            {
                                strSQL2 = "select count(id) from transcantime where timetype=N'OUT' and sendsmsflg=1 and enrollnumber=" + strenrollno +
                                " and substring(datetimescan,1,10)=N'" + vd + "'";
                            }
                            else
                            {
                                strSQL2 = "select count(id) from transcantime where sendsmsflg=1 and enrollnumber=" + strenrollno +
                                " and substring(datetimescan,1,10)=N'" + vd + "'";
                            }
                            mlen = Convert.ToInt32(haveData(strSQL2));

                            // One OUT notice once the scan reaches the shift end time.
                            if (sendFirstLast == 1)
                            {
                                if (mlen == 0)
                                {
                                    strSQL2 = "declare @stamptime datetime = convert(datetime,'" + vDate.ToString("HH:mm") + "')";
                                    strSQL2 += " declare @vdate nvarchar(10) = replace(convert(nvarchar,getdate(),111),'/','-')";
                                    strSQL2 += " declare @st datetime";
                                    strSQL2 += " select @st = convert(datetime, isnull(b.endtime,'" + endtime + "'))";
                                    strSQL2 += " from student a";
                                    strSQL2 += ",(";
                                    strSQL2 += "select s.endtime,t.* from (";
                                    strSQL2 += "select isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = " + strenrollno;
                                    strSQL2 += "), (select shiftcode from student where enrollnumber = " + strenrollno;
                                    strSQL2 += ")) as shiftcode ";
                                    strSQL2 += ") t left join shift s on t.shiftcode = s.shiftcode) b";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    strSQL2 += " select case when datediff(minute, @st, @stamptime) >= 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                                    strSQL2 += " 'OUT'";
                                    strSQL2 += " else '' end as late";

                                    strmode = haveData(strSQL2);
                                    if (strmode.Length > 0)
                                    {
                                        sendSMS = true;
                                        msgstr += " OU";
                                    }
                                }
                            }
                            else if (sendFirstLast == 2)
                            {
                                // One OUT notice once the scan reaches the shift's otet time.
                                if (mlen == 0)
                                {
                                    strSQL2 = "declare @stamptime datetime = convert(datetime,'" + vDate.ToString("HH:mm") + "')";
                                    strSQL2 += " declare @vdate nvarchar(10) = replace(convert(nvarchar,getdate(),111),'/','-')";
                                    strSQL2 += " declare @st datetime";
                                    strSQL2 += " select @st = convert(datetime, isnull(h.otet,(select otet from shift where shiftcode = (select shiftcode from student where studentcode = '" + strenrollno + "'     )   )))";
                                    strSQL2 += " from student a join shift h on a.shiftcode = h.shiftcode";
                                    strSQL2 += ",(";
                                    strSQL2 += "select s.endtime,t.* from (";
                                    strSQL2 += "select isnull((select shiftcode from StudentShift where tdate = @vdate and enrollnumber = " + strenrollno;
                                    strSQL2 += "), (select shiftcode from student where enrollnumber = " + strenrollno;
                                    strSQL2 += ")) as shiftcode ";
                                    strSQL2 += ") t left join shift s on t.shiftcode = s.shiftcode) b";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    strSQL2 += " select case when datediff(minute, @st, @stamptime) >= 0 and len(convert(nvarchar, @stamptime)) > 0 then ";
                                    strSQL2 += " 'OUT'";
                                    strSQL2 += " else '' end as late";

                                    strmode = haveData(strSQL2);
                                    if (strmode.Length > 0)
                                    {
                                        sendSMS = true;
                                        msgstr += " OU";
                                    }
                                }
                            }
                            else
                            {
                                // Every later scan sends, numbered by today's total sent count
                                // plus one.
                                sendSMS = true;
                                msgstr = smsPrefix + " (SMS-" + (mlen + 1).ToString();
                            }
                        }
                        msgstr += ")";
                        msgstr += " {" + strenrollno + "}";
                        msgstr += System.Environment.NewLine;

                        //get fname lname && /get emp

                        dname = haveData("select studentname+ ' ['+isnull(l.levelname ,'')+']' as studentname from student s join Level l on s.levelcode = l.levelcode where enrollnumber=" + strenrollno);

                        if (dname.Length == 0)
                        {
                            dname = strenrollno;
                        }

                        // Plain line breaks are used, because smsLineface and smsLine post the
                        // text unchanged.
                        if (Language == "th")
                        {
                            msgstr += "สวัสดีค่ะ " + dname + System.Environment.NewLine +
                            "คุณบันทึกเวลาด้วยเครื่องที่ " + mcno + " " + System.Environment.NewLine +
                            nmc + System.Environment.NewLine +
                            "วันที่ " + vDate.ToString("dd-MM-yyyy").Substring(0, 10) + System.Environment.NewLine +
                            "เวลา " + vDate.ToString("HH:mm:ss");
                        }
                        else
                        {
                            msgstr += "Hello, " + dname + System.Environment.NewLine +
                            "You stamp the clock at Machine# " + mcno + " " + System.Environment.NewLine +
                            nmc + System.Environment.NewLine +
                            "Date " + vDate.ToString("dd-MM-yyyy").Substring(0, 10) + System.Environment.NewLine +
                            "Time " + vDate.ToString("HH:mm:ss");
                        }
                        // smsLineface looks for this "face recognition" text (any case) to decide
                        // whether to take the image from the capture folder.
                        msgstr += " (Face Recognition)";

                        if (cname.Length > 0)
                        {
                            // The late line is Thai or English. For English the Thai hour and
                            // minute words from the query are replaced with "Hr." and "Min.", e.g.
                            // 95 minutes reads "1 Hr. 35 Min.".
                            msgstr += System.Environment.NewLine + (Language == "th" ? "คุณเข้างานสาย " : "You are late ");
                            msgstr += Language == "th" ? cname : cname.Replace("ชั่วโมง", "Hr.").Replace("นาที", "Min.");
                        }

                        try
                        {
                            string nstr = "";
                            fflg = " -> สำเร็จ";

                            if (sendSMS == true)
                            {
                                // With pictures on, smsLineface sends the captured image to the
                                // current token and to the student's room token. The second and
                                // third level tokens then get text through smsLine with picflg 1.
                                if (sendPicFlg == true)
                                {
                                    smsLineface(msgstr, strenrollno + ":" + mcno.ToString(), 1, strDateTime);

                                    Thread.Sleep(1000);
                                    strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                    strSQL2 += " left outer join level b on a.levelcode2 = b.levelcode";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    nstr = haveData(strSQL2);
                                    if (nstr.Length > 0 && nstr != "N/A")
                                    {
                                        lineTKA = nstr;
                                        smsLine(msgstr, strenrollno + ":" + mcno.ToString(), 1);
                                    }

                                    Thread.Sleep(1000);
                                    strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                    strSQL2 += " left outer join level b on a.levelcode3 = b.levelcode";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    nstr = haveData(strSQL2);
                                    if (nstr.Length > 0 && nstr != "N/A")
                                    {
                                        lineTKA = nstr;
                                        smsLine(msgstr, strenrollno + ":" + mcno.ToString(), 1);
                                    }
                                }
                                else
                                {
                                    // Text-only path to the current, second-level and third-level
                                    // tokens, one second apart.
                                    smsLine(msgstr, strenrollno + ":" + mcno.ToString());

                                    Thread.Sleep(1000);
                                    strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                    strSQL2 += " left outer join level b on a.levelcode2 = b.levelcode";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    nstr = haveData(strSQL2);
                                    if (nstr.Length > 0 && nstr != "N/A")
                                    {
                                        lineTKA = nstr;
                                        smsLine(msgstr, strenrollno + ":" + mcno.ToString());
                                    }

                                    Thread.Sleep(1000);
                                    strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                    strSQL2 += " left outer join level b on a.levelcode3 = b.levelcode";
                                    strSQL2 += " where a.enrollnumber = " + strenrollno;
                                    nstr = haveData(strSQL2);
                                    if (nstr.Length > 0 && nstr != "N/A")
                                    {
                                        lineTKA = nstr;
                                        smsLine(msgstr, strenrollno + ":" + mcno.ToString());
                                    }

                                }
                            }

                            // Marks the newest row handled whenever no exception occurred, with
                            // strmode as timetype.
                            strSQL = "update transcantime set sendsmsflg=1,timetype=N'" + strmode + "',sentsmsdate=getdate(),sentremark=N'" + fflg +
                                "' where id  in(select top 1 id from transcantime order by id desc)";
                            Execute(strSQL);

                            if (smsAsLevel == 1 && slvl == 1)
                            {
                                strSQL2 = "select isnull(b.linetokenaccess,'') as linetokenaccess from student a";
                                strSQL2 += " left outer join level b on a.levelcode = b.levelcode";
                                // The level token is looked up again by enroll number or student
                                // code for the extra copy.
                                strSQL2 += " where (a.enrollnumber = " + strenrollno + " or a.studentcode = '" + strenrollno + "')";
                                lineTKA = haveData(strSQL2);

                                if (lineTKA.Length > 0)
                                {
                                    if (sendSMS == true)
                                    {
                                        if (sendPicFlg == true)
                                        {
                                            smsLineface(msgstr, strenrollno + ":" + mcno.ToString(), 1, strDateTime);
                                        }
                                        else
                                        {
                                            smsLine(msgstr, strenrollno + ":" + mcno.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failure marker and exception text, quotes removed, stored on the
                            // newest row.
                            fflg = " -> ไม่สำเร็จ";
                            strSQL = "update transcantime set sentremark = N'" + ex.Message.ToString().Replace("'", "") + "' where id in(select top 1 id from transcantime order by id desc)";
                            Execute(strSQL, 5);
                        }
                    }
                    else
                    {
                        fflg = " -> ไม่สำเร็จ";
                        strSQL = "update transcantime set sentremark = N'ไม่มี Line Token ในแผนกที่สังกัด' where id in(select top 1 id from transcantime order by id desc)";
                        Execute(strSQL, 5);
                    }
                }
                else
                {
                    // Limit reached: the remark records the count and nothing is sent.
                    fflg = " -> ไม่สำเร็จ";
                    strSQL = "update transcantime set sentremark = N'เกินจำนวนครั้งที่กำหนดไว้ให้ส่งแค่ " + mlen.ToString() + "' where id in(select top 1 id from transcantime order by id desc)";
                    Execute(strSQL, 5);
                }
            }
        }

        public void ResendLine(string strenrollno, int mcno, int verify, string strDateTime, string vd,
            DateTime vDate, ref int additem, ref String fflg, int result)
        {

        }

        /// <summary>
        /// Sends a face-scan notice. The fallback image folder is read from ckelocation first.
        /// picflg 0 posts text. Otherwise, when the message contains "face recognition" or
        /// sendPhotoSms is 1, it looks in the capture folder for the scan date and Gip. It moves
        /// the earliest matching capture and its paired file into a dated archive folder and posts
        /// the image; with no capture it uses &lt;location&gt;\&lt;enroll&gt;.jpg.
        /// </summary>
        public void smsLineface(string msg = "", string enroll = "", int picflg = 0, string strdatetime = "")
        {

            sql = "select location from ckelocation";
            DataTable dtckelocation = getTable(sql);
                String msgstr = "";
                msgstr = msg;
                if (picflg == 0)
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://notify-api.line.me/api/notify");
                    string stringData = string.Format("message={0}",msg);
                    var data = Encoding.UTF8.GetBytes(stringData);
                    string token = lineTKA;

                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = data.Length;

                    request.Headers.Add("Authorization", "Bearer " + token);
                    using (var stream = request.GetRequestStream())
                    {
                        try
                        {
                            stream.Write(data, 0, data.Length);
                        }
                        catch (Exception ex)
                        {
                            showMsg2(ex.ToString());
                        }
                    }
                    try
                    {
                        var response = (HttpWebResponse)request.GetResponse();
                        var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    }
                    catch (Exception ex)
                    {
                        if (!autoSMSFlg)
                        {
                            showMsg2(ex.ToString());
                        }
                    }
                }
                else
                {
                string uristr2 = "https://notify-api.line.me/api/notify";
                string token = lineTKA;
                string field = enroll.Split(':')[0];
                byte[] images;

                if (msg.ToLower().Contains("face recognition") || (!msg.ToLower().Contains("face recognition") && sendPhotoSms == 1))
                {

                    string mcno = enroll.Split(':')[1];
                    //แปลงสตริงเป็น datetime
                    try
                    {
                        // strdatetime must parse under the current culture. The date is used
                        // twice: as yyyy-MM-dd to find the capture folder and as dd-MM-yyyy to
                        // name the archive folder.
                        DateTime mconvertdatetime = DateTime.Parse(strdatetime);
                        string mstrdt = mconvertdatetime.Date.ToString("yyyy-MM-dd");
                        string mpathdate = mconvertdatetime.Date.ToString("dd-MM-yyyy");

                        string initialpath = Directory.GetCurrentDirectory();
                        string mpath = @"D:\NVFile\Capture\"+ mstrdt +"\\" + Gip +"(8200)\\CompOk";

                        string mdir = System.DateTime.Now.ToString("dd-MM-yyyy");

                        // Creates the archive root and today's dated subfolder when they are
                        // missing, so the moves below have a target.
                        if (!Directory.Exists("D:\\TalvovexCaptuer"))
                        {
                            Directory.CreateDirectory("D:\\TalvovexCaptuer");
                            Directory.CreateDirectory("D:\\TalvovexCaptuer\\" + mpathdate);
                        }
                        else
                        {
                            if (!Directory.Exists("D:\\TalvovexCaptuer\\" + mpathdate))
                            {
                                Directory.CreateDirectory("D:\\TalvovexCaptuer\\" + mpathdate);
                            }
                        }


                        DirectoryInfo d = new DirectoryInfo(mpath + "\\");
                        // Captures whose names start with the enroll number and end in _SRC.JPG
                        // are ordered by creation time, so Files[0] is the earliest one.
                        FileInfo[] Files = d.GetFiles(field + "*_SRC.JPG").OrderBy(fi => fi.CreationTime).ToArray();
                        int fileqty = Directory.GetFiles("d:\\TalvovexCaptuer\\" + mpathdate, "*.*", SearchOption.AllDirectories).Length;
                       
                        if (Files.Length != 0)
                        {
                            string fourdigid = "";
                            FileInfo fi = Files[0];
                            // The capture name is split on '_'. The value in parentheses in the
                            // third part, with '.' replaced by '_', plus the fourth part forms the
                            // name prefix of the paired file.
                            string[] arry = fi.Name.ToString().Split('_');
                            var indB = arry[2].IndexOf("(") + 1;
                            var indE = arry[2].IndexOf(")", indB);
                            string str2 = arry[2].Substring(indB, indE - indB);
                            str2 = str2.Replace('.', '_') + "_" + arry[3];
                            string id2file = "";
                            // field is partial name of file __ have to search before agian
                            FileInfo[] findfnamebypic = d.GetFiles(str2 + "*", SearchOption.TopDirectoryOnly);
                            if (findfnamebypic.Length != 0)
                            {
                                fi = findfnamebypic[0];
                                fourdigid = fi.Name.ToString();
                                string filenew = fi.CreationTime.ToString("ddMMyyyy-HHmmss");
                                filenew += fi.Extension.ToString();
                                string sour = mpath + "\\" + fourdigid;
                                id2file = "d:\\TalvovexCaptuer\\" + mpathdate + "\\" + "(" + field + ")" + fourdigid;
                                // Directory.Move also moves single files. The paired file is
                                // renamed with the enroll number in parentheses in front of its
                                // name.
                                Directory.Move(sour, id2file);
                            }
                            string source = mpath + "\\" + Files[0].ToString();
                            string destination = "d:\\TalvovexCaptuer\\" + mpathdate + "\\" + Files[0].ToString();
                            Directory.Move(source, destination);

                            //if fourdigid equal to null copy destination to fourdigid
                            if (findfnamebypic.Length == 0)
                            {
                                // Without a paired file, the moved capture itself is the image
                                // that is sent.
                                id2file = destination;
                            }

                            images = File.ReadAllBytes(id2file);
                        }
                        else
                        {
                            // No capture for this enroll number: the stored photo
                            // <location>\<enroll>.jpg is used. dtckelocation must have at least
                            // one row.
                            images = File.ReadAllBytes(dtckelocation.Rows[0][0] + "\\" + field + ".jpg"); //read image as file
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure above, such as a missing capture folder, a move clash or an
                        // unparsable date, leads to the noimage.png placeholder from the start-up
                        // folder, which is sent from here.
                        images = File.ReadAllBytes(Application.StartupPath + @"\" + "icon\\noimage.png");

                        // send pic to group
                        if (lineTKA != string.Empty)
                        {
                            SendlineFrg(uristr2, token, msgstr, images, false);
                            SendlineGroup(uristr2, msgstr, field, images);
                        }
                        else
                        {
                            SendlineGroup(uristr2, msgstr, field, images);
                        }
                    }
                }
                else
                {
                    // Neither the face marker nor sendPhotoSms 1: the stored photo from the
                    // ckelocation folder is used.
                    images = File.ReadAllBytes(dtckelocation.Rows[0][0] + "\\" + field + ".jpg"); //read image as file
                }

                //send image to line frofile
                if (lineTKA != string.Empty)
                {
                    // Sends to lineTKA, then SendlineGroup sends to the room token. SendlineGroup
                    // also leaves the room token in lineTKA.
                    SendlineFrg(uristr2, token, msgstr, images, false);
                    SendlineGroup(uristr2, msgstr, field, images);
                }
                else //send image to line group
                {
                    SendlineGroup(uristr2, msgstr, field, images);
                }
            }
        }

        /// <summary>
        /// Posts the message and the image, named imagesx.png, as multipart data with the Bearer
        /// token. If the reply text contains the service's image rate limit message, it calls
        /// itself once with chkEror true, which leaves out the image. .Result blocks the caller
        /// until each post finishes.
        /// </summary>
        public static void SendlineFrg(string url, string token, string message, byte[] images, bool chkEror)
        {
            using (HttpClient httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
                using (var content = new MultipartFormDataContent())
                {
                    content.Add(new StringContent(message), "message");
                    if (!chkEror)
                    {
                        content.Add(new ByteArrayContent(images), "imageFile", "imagesx.png");
                    }
                    var response = httpClient.PostAsync(url, content).Result;
                    var responseContent = response.Content.ReadAsStringAsync().Result;

                    if (responseContent.Contains("Image rate limit exceeded"))
                    {
                        SendlineFrg(url, token, message, images, true);
                    }
                    Console.WriteLine("Resul : {0}", responseContent);
                }
            }
        }

        /// <summary>
        /// Looks up the token of the student's LevelRoom, stores it in lineTKA, and posts the
        /// message and image there when the token is not empty. It uses and overwrites the shared
        /// sql field.
        /// </summary>
        private void SendlineGroup(string url, string msgstr, string strenrollno, byte[] images)
        {
            sql = "select isnull(b.linetoken,'') as linetokenaccess from student a";
            sql += " left outer join LevelRoom b on a.levelRoomCode = b.levelRoomCode";
            sql += " where a.enrollnumber = " + strenrollno;
            lineTKA = haveData(sql);

            if (lineTKA.Length > 0)
            {
                SendlineFrg(url, lineTKA, msgstr, images, false);
            }
        }

        /// <summary>
        /// Fills a DataTable through SqlDataAdapter on its own connection. Unlike getTable, it
        /// returns an empty table when there are no rows and lets exceptions reach the caller.
        /// </summary>
        public DataTable QueryDataTable(string strSQL)
        {
            SqlDataAdapter MyData;
            DataTable dt = new DataTable();
            SqlConnection en = new SqlConnection();
            en.ConnectionString = strCon;
            en.Open();
            MyData = new SqlDataAdapter(strSQL, en);
            MyData.Fill(dt);
            en.Close();
            return dt;
        }

        /// <summary>
        /// Closes cn. Setting the parameter to null only clears the local copy; the caller's
        /// variable still refers to the closed connection.
        /// </summary>
        private void CloseConnection(SqlConnection cn)
        {
            cn.Close();
            cn = null;
        }
    }
}
