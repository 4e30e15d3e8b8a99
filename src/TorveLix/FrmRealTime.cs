/*
 * Listens on a TCP port through the hidden ActiveX control AxRealSvrOcxTcp1 for attendance and
 * door logs pushed by devices, and adds each log as a row in the details list lvwLogList. Load
 * checks the control files and builds the columns, and Shown starts listening at once when
 * ut.autoDnFlg is set; Start calls OpenNetwork and Stop or closing the form calls CloseNetwork,
 * with mbOpenFlag tracking whether the port is open. Three control events feed the list: the
 * extended binary event decodes verify and in/out modes, looks up the name and may send an SMS
 * through ut, while the two JSON events show the fields as sent, display the attached image and
 * reply to the device. The field lang notes which language the columns were built in, so any row
 * added after a language change first rebuilds the list. The auto-download flag is saved when the
 * form loads and written back when listening stops or the form closes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Linq;

// Remote Realtime Monitor
namespace TorveLix
{
    public partial class FrmRealTime : Form
    
    {            String sql;
        /// <summary>
        /// Shared helper passed to the constructor; this form uses it for database lookups, timed
        /// messages, language, SMS sending and the auto-download flag and timers.
        /// </summary>
        Util ut;
        /// <summary>
        /// Result codes returned by control calls such as OpenNetwork; ReturnResultPrint turns them
        /// into text, and -13 is not among them, so it falls to the default text.
        /// </summary>
        public const int RUN_SUCCESS = 1;                      //  Completion of successful work
        public const int RUNERR_NOSUPPORT = 0;                // Does not support this function
        public const int RUNERR_UNKNOWNERROR = (-1);           // Unknown error
        public const int RUNERR_NO_OPEN_COMM = (-2);           // Communication is not connected.
        public const int RUNERR_WRITE_FAIL = (-3);             // Transmission of command failed
        public const int RUNERR_READ_FAIL = (-4);              // Command receive fail
        public const int RUNERR_INVALID_PARAM = (-5);          // Command Contains an Impossible Parameter
        public const int RUNERR_NON_CARRYOUT = (-6);           // Failed to execute the command received
        public const int RUNERR_DATAARRAY_END = (-7);          // Failed to read data because the end of data
        public const int RUNERR_DATAARRAY_NONE = (-8);         // Data does not exist
        public const int RUNERR_MEMORY = (-9);                 // Failure to allocate memory inside memory
        public const int RUNERR_MIS_PASSWORD = (-10);           // Authorized requirements do not match
        public const int RUNERR_MEMORYOVER = (-11);             // FpData or LogData memory is full when trying to store data.
        public const int RUNERR_DATADOUBLE = (-12);             // attempting to store the same value as the data that already exists
        public const int RUNERR_MANAGEROVER = (-14);            // When trying to store the 10th Manager
        public const int RUNERR_FPDATAVERSION = (-15);          // FP data version is different
        public const string gstrNoDevice = "No Device";

        /// <summary>
        /// Door event codes held in the upper three bytes of a log's in/out mode, pulled out by
        /// GetIoModeAndDoorMode; 0 there means the log has no door event.
        /// </summary>
        public enum enumGLogDoorMode
        {
            LOG_CLOSE_DOOR = 1,      //  Door Closed  
            LOG_OPEN_HAND = 2,       //  Door Opened By Hand  
            LOG_PROG_OPEN = 3,       //  Door Opened By Program
            LOG_PROG_CLOSE = 4,      //  Door Closed By Program
            LOG_OPEN_IREGAL = 5,     //  Door Opened in the Case of Attack (Threat Finger)
            LOG_CLOSE_IREGAL = 6,    //  Door Closed in the Case of Attack [Illegal]
            LOG_OPEN_COVER = 7,      //  Door Opened at the Same time the cover is Opened/Removed
            LOG_CLOSE_COVER = 8,     //  Door Closed at the Same Time the Cover is Closed
            LOG_OPEN_DOOR = 9,       //  Door Opened at the time of Verification
            LOG_OPEN_DOOR_THREAT = 10 //  Door Opened at the time of verification (Threat Mode)   
        }
        /// <summary>
        /// In/out codes held in the lowest byte of the in/out mode; the grid shows only the number,
        /// e.g. "( 3 )", not these names.
        /// </summary>
        public enum enumGLogIOMode
        {

            LOG_IOMODE_IO = 0,  //  Check In/Out Common
            LOG_IOMODE_IN1 = 1,  //  Check In  #1
            LOG_IOMODE_OUT1 = 2, //  Check Out #1
            LOG_IOMODE_IN2 = 3,  //  Check In  #2
            LOG_IOMODE_OUT2 = 4, //  Check Out #2
            LOG_IOMODE_IN3 = 5,  //  Check In  #3
            LOG_IOMODE_OUT3 = 6, //  Check Out #3
            LOG_IOMODE_IN4 = 7,  //  Check In  #4
            LOG_IOMODE_OUT4 = 8  //  Check Out #4

        }
        /// <summary>
        /// Verify codes that funcShowGeneralLogDataToGrid names directly; LOG_JOB_NO_VERIFY,
        /// LOG_CARDPASS_VERIFY and any other value go to GetStringVerifyMode, which gives "--" for
        /// 8 and 9 because their top byte is zero.
        /// </summary>
        public enum enumGLogVerifyMode
        {
            LOG_FPVERIFY = 1,        //  Finger Verification
            LOG_PASSVERIFY = 2,      //  Password Verification
            LOG_CARDVERIFY = 3,      //  Card Verification
            LOG_FPPASS_VERIFY = 4,   //  Finger + Password Verification
            LOG_FPCARD_VERIFY = 5,   //  Finger + Card Verification
            LOG_PASSFP_VERIFY = 6,   //  Password + Finger Verification
            LOG_CARDFP_VERIFY = 7,   //  Card + Finger Verification
            LOG_JOB_NO_VERIFY = 8,
            LOG_CARDPASS_VERIFY = 9, //  Card + Password Verification
            // extended verify mode of log data
            LOG_FACEVERIFY = 20,      //  Face Verification
            LOG_FACECARDVERIFY = 21,  //  Face + Card Verification
            LOG_FACEPASSVERIFY = 22,  //  Face + Password Verification
            LOG_CARDFACEVERIFY = 23,  //  Card + Face Verification
            LOG_PASSFACEVERIFY = 24  //  Password + Face Verification
        }
        /// <summary>
        /// Nibble values read by GetStringVerifyMode; each byte of a packed verify mode holds one
        /// kind in its high nibble and another in its low nibble.
        /// </summary>
        public enum enumVerifyKind
        {
            VK_NONE = 0,
            VK_FP = 1,
            VK_PASS = 2,
            VK_CARD = 3,
            VK_FACE = 4,
            VK_VEIN = 5,
            VK_IRIS = 6
        }
        //
        // convert integer value of verify mode to string value of verify mode
        //
        public static string GetStringVerifyMode(int nVerifyMode)
        {
            // Walks the four bytes from index 3 down to 0, which on a little-endian machine such
            // as Windows means from the most significant byte, joining kind names with "+".
            // Example 0x32000000: byte 3 is 0x32, high nibble 3 gives "CARD", low nibble 2 gives
            // "+PASS"; byte 2 is 0 and ends the scan, giving "CARD+PASS".
            string lRetVal = "";
            int maxVK = 4;
            byte[] bVerifyMode = new byte[maxVK];

            // GetBytes returns a new four-byte array, so the array made above is replaced here.
            bVerifyMode = BitConverter.GetBytes(nVerifyMode);
            int i, vk, vkSub;

            for (i = maxVK - 1; i >= 0; i--)
            {
                byte v = bVerifyMode[i];
                vkSub = v;
                vk = v;

                vk &= 0xf0;
                vkSub &= 0x0f;
                vk >>= 4;
                // A zero high nibble marks the end of the packed kinds and stops the whole scan.
                if (vk == 0) break;

                // Bytes after the first one start with a separator, so 0x11230000 reads "FP+FP"
                // then "+PASS+CARD".
                if (i < (maxVK - 1)) lRetVal += "+";
                switch (vk)
                {
                    case (int)enumVerifyKind.VK_FP:
                        lRetVal += "FP";
                        break;
                    case (int)enumVerifyKind.VK_PASS:
                        lRetVal += "PASS";
                        break;
                    case (int)enumVerifyKind.VK_CARD:
                        lRetVal += "CARD";
                        break;
                    case (int)enumVerifyKind.VK_FACE:
                        lRetVal += "FACE";
                        break;
                    case (int)enumVerifyKind.VK_VEIN:
                        lRetVal += "VEIN";
                        break;
                    case (int)enumVerifyKind.VK_IRIS:
                        lRetVal += "IRIS";
                        break;
                }

                // This break leaves the for loop, not just this byte: for 0x10200000 the result is
                // "FP" and the 0x20 byte is never read.
                if (vkSub == 0) break;
                // A nibble outside 1 to 6 adds no name but its separator stays, so 0x71000000
                // gives "+FP".
                lRetVal += "+";
                switch (vkSub)
                {
                    case (int)enumVerifyKind.VK_FP:
                        lRetVal += "FP";
                        break;
                    case (int)enumVerifyKind.VK_PASS:
                        lRetVal += "PASS";
                        break;
                    case (int)enumVerifyKind.VK_CARD:
                        lRetVal += "CARD";
                        break;
                    case (int)enumVerifyKind.VK_FACE:
                        lRetVal += "FACE";
                        break;
                    case (int)enumVerifyKind.VK_VEIN:
                        lRetVal += "VEIN";
                        break;
                    case (int)enumVerifyKind.VK_IRIS:
                        lRetVal += "IRIS";
                        break;
                }
            }
            // Nothing decoded, such as 0 or any value whose top byte has a zero high nibble, gives
            // "--".
            if (lRetVal == "") lRetVal = "--";
            return lRetVal;
        }
        public static void GetIoModeAndDoorMode(int nIoMode, ref int vIoMode, ref int vDoorMode)
        {
            // Splits a packed in/out value: byte 0 becomes the in/out mode and bytes 1 to 3, moved
            // down one place, become the door mode. Example 0x00000903 gives bytes {3, 9, 0, 0},
            // so vIoMode is 3 and vDoorMode is 9 (LOG_OPEN_DOOR).
            int cnt = 4;
            byte[] bIoMode = new byte[cnt];
            byte[] bDoorMode = new byte[cnt];

            bIoMode = BitConverter.GetBytes(nIoMode);
            vIoMode = bIoMode[0];
            for (var i = 0; i < 3; i++)
            {
                bDoorMode[i] = bIoMode[i + 1];
            }
            // With the fourth byte forced to zero the door mode stays at or above 0 even for
            // negative input; -1 gives in/out 255 and door mode 16777215.
            bDoorMode[3] = 0;
            vDoorMode = BitConverter.ToInt32(bDoorMode, 0);
        }
        //
        // convert string value to long
        //
        public static long GetLong(string asVal)
        {
            // Parses through Convert.ToInt32, so any text that isn't an integer, or lies outside
            // the int range, returns 0 instead of throwing.
            try
            {
                return Convert.ToInt32(asVal);
            }
            catch
            {
                return 0;
            }
        }
        //
        // convert string value to int
        //
        public static int GetInt(string asVal)
        {
            try
            {
                // Same parsing as GetLong: non-numeric or out-of-range text gives 0.
                return Convert.ToInt32(asVal);
            }
            catch
            {
                return 0;
            }
        }
        public static byte[] StringToByteArray(string hex)
        {
            // Reads the hex text two characters at a time, so "0AFF" gives {0x0A, 0xFF} and an
            // empty string gives an empty array; an odd length or a non-hex pair throws, which
            // showLogImage catches.
            return Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
        }
        public FrmRealTime(Util u)
        {
            // The designer setup must run first so the controls exist before any handler uses
            // them.
            InitializeComponent();
            ut = u;
        }
        /// <summary>
        /// Value of ut.autoDnFlg saved at Load; btnClosePort_Click and FrmRealTime_FormClosing
        /// write it back.
        /// </summary>
        bool oldAuto = false;
        /// <summary>
        /// Language the list columns were last built in; while it differs from ut.Language, the
        /// next incoming row clears and rebuilds the list first.
        /// </summary>
        string lang = "";
        /// <summary>
        /// Counts rows from the two JSON events; each event increments it before passing it on, and
        /// btnClearList_Click sets it back to 0.
        /// </summary>
        int fnCount = 0;

        private void FrmRealTime_Load(System.Object sender, System.EventArgs e)
        {
            // Both control files must exist under the install folder; if one is missing a timed
            // message (10) is shown and the setup below is skipped.
            String OcxFile = Application.StartupPath + "\\install\\RealSvrOcxTcp.ocx";
            String OcxFile2 = Application.StartupPath + "\\install\\AxImage.ocx";
            if (!File.Exists(OcxFile) || !File.Exists(OcxFile2))
            {
                ut.showMsgTime("หากต้องการใช้ Remote Realtime Monitor กรุณา Download โปรแกรมติดตั้งใหม่ และ ทำการติดตั้งอีกครั้ง\n\nif you want to operate with the realtime monitoring option. \nYou need to redownload the setup file and reinstall it.",
                    "",10);
            }
            else if (!ut.RegOcxFlg)
            {
                // When the controls are not registered the form stays without columns; lang then
                // stays "", so the first incoming row rebuilds the list through
                // btnClearList_Click.
                return;
            }
            else { 
            // Saved here, before Shown can start listening, so stopping can bring back the flag as
            // it was when the form opened.
            oldAuto = ut.autoDnFlg;
            txtHostPort.Text = "7005";
            // true puts the form in its idle state: port editable, Start on, Stop off.
            EnableButtons(true);
            SetupLogListview();
                // The language pass runs after the columns exist; lang records the language used
                // so the row methods can detect a later switch.
                ut.changeLange(this);
                lang = ut.Language;
            }
            return;
        }
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // Stopping first closes the network and restores the auto flag and timers;
            // FrmRealTime_FormClosing then finds mbOpenFlag false and does not call CloseNetwork a
            // second time.
            btnClosePort_Click(sender, e);
            Close();
        }
        private void EnableButtons(bool aEnableFlag)
        {   
        
            // true means idle (port and Start enabled, Stop disabled); false means listening, the
            // reverse.
            txtHostPort.Enabled = aEnableFlag;
            btnOpenPort.Enabled = aEnableFlag;
            btnClosePort.Enabled = !aEnableFlag;
        }

        private void SetupLogListview()
        {
            // Eleven header texts picked by ut.Language, in the same order as the sub-items the
            // two row methods add.
            string[] gh ={ ut.Language == "th" ? "ลำดับ" : "Item",
                ut.Language == "th" ? "เลขที่" : "Enroll#",
                ut.Language == "th" ? "ชื่อ-นามสกุล" : "Name",
                ut.Language == "th" ? "ประเภท" : "Type",
                "InOut",
                ut.Language == "th" ? "วันเวลาบันทึก" : "DateTime",
                ut.Language == "th" ? "ไอพี" : "IP",
                ut.Language == "th" ? "พอร์ต" : "Port",
                ut.Language == "th" ? "เครื่องที่" : "Machine#",
                "SerialNo",
                "RouterIP"
            };
            int i = 0;
            // Items and columns are cleared together, so a list clear and a language switch both
            // restart numbering and rebuild the headers.
            lvwLogList.Items.Clear();
            lvwLogList.Columns.Clear();

            foreach (var it in gh)
            {
                // Index 2 is the name column, the only one created 150 wide.
                if (i == 2)
                {
                    lvwLogList.Columns.Add(it, 150, HorizontalAlignment.Center);
                }
                else
                {
                    lvwLogList.Columns.Add(it, 80, HorizontalAlignment.Center);
                }
                i++;
            }
            lvwLogList.Columns[0].Width = 60;
            lvwLogList.Columns[0].TextAlign = HorizontalAlignment.Center;
            lvwLogList.Columns[2].TextAlign = HorizontalAlignment.Left;
            lvwLogList.Columns[4].TextAlign = HorizontalAlignment.Left;

            lvwLogList.Columns[1].Width = 60;
            // Width 1 all but hides the InOut, SerialNo and RouterIP columns while their values
            // stay in every row.
            lvwLogList.Columns[4].Width = 1;
            lvwLogList.Columns[5].Width = 150;
            lvwLogList.Columns[6].Width = 110;
            lvwLogList.Columns[9].Width = 1;
            lvwLogList.Columns[10].Width = 1;
            lvwLogList.Sort();
            
        }
        public string ReturnResultPrint(int anResultCode)
        {
            string strRetVal = null;
            // Codes with no case of their own, such as -13 or any positive value other than 1, get
            // the same "Unknown error" text as RUNERR_UNKNOWNERROR.
            switch (anResultCode)
            {
                case RUN_SUCCESS:
                    strRetVal = "Successful!";
                    break;
                case RUNERR_NOSUPPORT:
                    strRetVal = "No support";
                    break;
                case RUNERR_UNKNOWNERROR:
                    strRetVal = "Unknown error";
                    break;
                case RUNERR_NO_OPEN_COMM:
                    strRetVal = "No Open Comm";
                    break;
                case RUNERR_WRITE_FAIL:
                    strRetVal = "Write Error";
                    break;
                case RUNERR_READ_FAIL:
                    strRetVal = "Read Error";
                    break;
                case RUNERR_INVALID_PARAM:
                    strRetVal = "Parameter Error";
                    break;
                case RUNERR_NON_CARRYOUT:
                    strRetVal = "execution of command failed";
                    break;
                case RUNERR_DATAARRAY_END:
                    strRetVal = "End of data";
                    break;
                case RUNERR_DATAARRAY_NONE:
                    strRetVal = "Nonexistence data";
                    break;
                case RUNERR_MEMORY:
                    strRetVal = "Memory Allocating Error";
                    break;
                case RUNERR_MIS_PASSWORD:
                    strRetVal = "License Error";
                    break;
                case RUNERR_MEMORYOVER:
                    strRetVal = "full enrolldata & can`t put enrolldata";
                    break;
                case RUNERR_DATADOUBLE:
                    strRetVal = "this ID is already  existed.";
                    break;
                case RUNERR_MANAGEROVER:
                    strRetVal = "full manager & can`t put manager.";
                    break;
                case RUNERR_FPDATAVERSION:
                    strRetVal = "mistake fp data version.";
                    break;
                default:
                    strRetVal = "Unknown error";
                    break;
            }
            return strRetVal;
        }

        private void showLogImage(string astrBuffer)
        {
            byte[] bImage = null;
            try
            {
                // The image comes as hex text; an empty string gives no bytes and returns without
                // touching the image control.
                bImage = StringToByteArray(astrBuffer);
                if (bImage.Length < 1)
                    return;
                // Wrapping the array in VariantWrapper makes COM interop pass it by reference as a
                // variant, as SetJpgImage's ref parameter takes it.
                object obj = new VariantWrapper(bImage);
                axAxImage1.SetJpgImage(ref obj);
                return;
            }
            catch (Exception)
            {

            }
        }
        
        
        private bool funcShowGeneralLogDataToGrid(
            long aEnrollNumber,
                                              long aVerifyMode,
                                               long aInOutMode,
                                              	System.DateTime adtLog,
                                               bool abDrawFlag,
                                              	string astrRemoteIP,
                                               long anRemotePort,
                                               long anDeviceID,
                                              	string astrSerialNo,
                                              	string astrRouterIP,String smsStatus)       

        {
            // After a language change the list is rebuilt before this row is added, so the row
            // numbering starts again at 1.
            if(lang != ut.Language)
            {
                lang = ut.Language;
                btnClearList_Click(null,new EventArgs());
            }
            System.Windows.Forms.ListViewItem lvwItem;
            string strTemp = null;
            int vIoMode = 0; int vDoorMode = 0;
            lvwItem = new ListViewItem();

            // The row number is the current row count plus one, so it follows list clears and not
            // the event count.
            lvwItem.Text = Convert.ToString(lvwLogList.Items.Count + 1);
            lvwItem.SubItems.Add(Convert.ToString(aEnrollNumber));
            // isnull makes the name fall back to the enroll number as text; the SMS status passed
            // in is appended to the name cell.
            sql = "select isnull(studentname,convert(varchar(20),enrollnumber)) as studentname from student where enrollnumber=" + aEnrollNumber;
            strTemp = ut.haveData(sql) + smsStatus;
            lvwItem.SubItems.Add(strTemp);
            {
                // Known single and combined modes get fixed names; any other value is decoded bit
                // by bit by GetStringVerifyMode.
                var withBlock = aVerifyMode;
                switch (withBlock)
                {
                    case (long)enumGLogVerifyMode.LOG_FPVERIFY:
                        strTemp = "Fp";
                        break;
                    case (long)enumGLogVerifyMode.LOG_PASSVERIFY:
                        strTemp = "Password";
                        break;
                    case (long)enumGLogVerifyMode.LOG_CARDVERIFY:
                        strTemp = "Card";
                        break;
                    case (long)enumGLogVerifyMode.LOG_FPPASS_VERIFY:
                        strTemp = "Fp+Password";
                        break;
                    case (long)enumGLogVerifyMode.LOG_FPCARD_VERIFY:
                        strTemp = "Fp+Card";
                        break;
                    case (long)enumGLogVerifyMode.LOG_PASSFP_VERIFY:
                        strTemp = "Password+Fp";
                        break;
                    case (long)enumGLogVerifyMode.LOG_CARDFP_VERIFY:
                        strTemp = "Card+Fp";
                        break;
                    case (long)enumGLogVerifyMode.LOG_FACEVERIFY:
                        strTemp = "Face";
                        break;
                    case (long)enumGLogVerifyMode.LOG_FACECARDVERIFY:
                        strTemp = "Face+Card";
                        break;
                    case (long)enumGLogVerifyMode.LOG_FACEPASSVERIFY:
                        strTemp = "Face+Pass";
                        break;
                    case (long)enumGLogVerifyMode.LOG_PASSFACEVERIFY:
                        strTemp = "Pass+Face";
                        break;
                    case (long)enumGLogVerifyMode.LOG_CARDFACEVERIFY:
                        strTemp = "Card+Face";
                        break;
                    default:
                        strTemp = GetStringVerifyMode((int)aVerifyMode);
                        break;
                }
            }
            lvwItem.SubItems.Add(strTemp);
            // Splits the packed value into the in/out byte and the door code.
            GetIoModeAndDoorMode((int)aInOutMode, ref vIoMode, ref vDoorMode);

            // Example 0x0903 gives "( 3 ) &    Open door" and 0x0001 gives "( 1 )"; a nonzero door
            // code outside 1 to 10 leaves "( n ) &    " with no name after it.
            if (vDoorMode == 0) strTemp = "( " + vIoMode + " )";
            else strTemp = "( " + (vIoMode) + " ) &    ";

            switch (vDoorMode)
            {
                case (int)enumGLogDoorMode.LOG_CLOSE_DOOR:
                    strTemp += "Close Door";
                    break;
                case (int)enumGLogDoorMode.LOG_OPEN_HAND:
                    strTemp += "Hand Open";
                    break;
                case (int)enumGLogDoorMode.LOG_PROG_OPEN:
                    strTemp += "Prog Open";
                    break;
                case (int)enumGLogDoorMode.LOG_PROG_CLOSE:
                    strTemp += "Prog Close";
                    break;
                case (int)enumGLogDoorMode.LOG_OPEN_IREGAL:
                    strTemp += "Illegal Open";
                    break;
                case (int)enumGLogDoorMode.LOG_CLOSE_IREGAL:
                    strTemp += "Illegal Close";
                    break;
                case (int)enumGLogDoorMode.LOG_OPEN_COVER:
                    strTemp += "Cover Open";
                    break;
                case (int)enumGLogDoorMode.LOG_CLOSE_COVER:
                    strTemp += "Cover Close";
                    break;
                case (int)enumGLogDoorMode.LOG_OPEN_DOOR:
                    strTemp += "Open door";
                    break;
                case (int)enumGLogDoorMode.LOG_OPEN_DOOR_THREAT:
                    strTemp += "Open Door as Threat";
                    break;
            }
            if (strTemp == "") strTemp = "--";

            lvwItem.SubItems.Add(strTemp);
            // Convert.ToString on a DateTime uses the current culture's format.
            strTemp = Convert.ToString(adtLog);
            lvwItem.SubItems.Add(strTemp);
            lvwItem.SubItems.Add(astrRemoteIP);
            lvwItem.SubItems.Add(Convert.ToString(anRemotePort));
            lvwItem.SubItems.Add(Convert.ToString(anDeviceID));
            lvwItem.SubItems.Add(astrSerialNo);
            lvwItem.SubItems.Add(astrRouterIP);
            lvwLogList.Items.Add(lvwItem);

            // Past 12 rows the list scrolls so that row Count-12 is in view; with 20 rows that is
            // index 8.
            if (lvwLogList.Items.Count > 12)
            {
                lvwLogList.EnsureVisible(lvwLogList.Items.Count - 12);
            }
            // The total box mirrors the row count after each add.
            txtTotal.Text = lvwLogList.Items.Count.ToString();
            return true;
        }

        private bool ShowGeneralLogDataToGrid(int anCount,
            string astrLogId,
                                            string astrEnrollNumber,
                                             string astrVerifyMode,
                                              	string astrInOutMode,
                                              	string adtLog,
                                               bool abDrawFlag,
                                              	string astrRemoteIP,
                                               long anRemotePort,
                                               string astrDeviceID)
        {
            // Same language check as funcShowGeneralLogDataToGrid: rebuilds the list before adding
            // when the language changed.
            if (lang != ut.Language)
            {
                lang = ut.Language;
                btnClearList_Click(null, new EventArgs());
            }
            System.Windows.Forms.ListViewItem lvwItem;
            string strTemp = null;
            int vIoMode = 0; int vDoorMode = 0;
            lvwItem = new ListViewItem();

            lvwItem.Text = Convert.ToString(lvwLogList.Items.Count + 1);
            // Values from the JSON events are shown as received, without decoding the verify or
            // in/out codes.
            lvwItem.SubItems.Add(astrEnrollNumber);
            long nEnrollNumber;
            // The name lookup runs only for a user id that parses as a long; any other id, such as
            // a text id, leaves the name cell empty.
            if (long.TryParse(astrEnrollNumber, out nEnrollNumber))
            {
                sql = "select isnull(studentname,'') as studentname from student where enrollnumber=" + nEnrollNumber;
                strTemp = ut.haveData(sql);
            }
            else
            {
                strTemp = "";
            }
            lvwItem.SubItems.Add(strTemp);
            lvwItem.SubItems.Add(astrVerifyMode);
            lvwItem.SubItems.Add(astrInOutMode);
            lvwItem.SubItems.Add(adtLog);
            lvwItem.SubItems.Add(astrRemoteIP);
            lvwItem.SubItems.Add(Convert.ToString(anRemotePort));
            // Device id goes under Machine# and the log id under the SerialNo column, so the
            // RouterIP column stays empty for these rows.
            lvwItem.SubItems.Add(astrDeviceID);
            lvwItem.SubItems.Add(astrLogId);
            lvwLogList.Items.Add(lvwItem);

            if (lvwLogList.Items.Count > 12)
            {
                lvwLogList.EnsureVisible(lvwLogList.Items.Count - 12);
            }
            txtTotal.Text = lvwLogList.Items.Count.ToString();
            return true;
        }
        /// <summary>
        /// Set only after OpenNetwork returns RUN_SUCCESS; the stop and closing paths call
        /// CloseNetwork only while it is true.
        /// </summary>
        private bool mbOpenFlag;
        private void btnOpenPort_Click(System.Object sender, System.EventArgs e)
        {
            // This check looks in the startup folder itself, while FrmRealTime_Load looks in the
            // install folder below it.
            String OcxFile = Application.StartupPath + "\\RealSvrOcxTcp.ocx";
            if (!File.Exists(OcxFile))
            {
                ut.showMsgTime("หากต้องการใช้ Remote Realtime Monitor กรุณา Download โปรแกรมติดตั้งใหม่ และ ทำการติดตั้งอีกครั้ง\n\nif you want to operate with the realtime monitoring option. \nYou need to redownload the setup file and reinstall it.",
                    "", 10);
            }
            else
            {
                int anHostPort = 0;
                int nRetValue = 0;

                // Disabled while opening so a second click cannot start another open.
                btnOpenPort.Enabled = false;

                // A port that doesn't parse, such as empty text, shows "Parameter Error" for 3
                // seconds and enables Start again.
                if (!int.TryParse(txtHostPort.Text, out anHostPort))
                {
                    ut.showMsgTime(ReturnResultPrint(RUNERR_INVALID_PARAM), "", 3);
                    btnOpenPort.Enabled = true;
                    return;
                }
                nRetValue = AxRealSvrOcxTcp1.OpenNetwork(anHostPort);

                // Only a RUN_SUCCESS result counts as open; EnableButtons(false) then leaves Stop
                // as the only enabled port button.
                if (nRetValue == RUN_SUCCESS)
                {
                    mbOpenFlag = true;
                    EnableButtons(false);
                }
                else
                {
                    // On failure the result text is shown and Stop is enabled, while Start stays
                    // disabled.
                    ut.showMsgTime(ReturnResultPrint(nRetValue), "", 3);
                    btnClosePort.Enabled = true;
                }
                // The list is cleared after every attempt, whether the port opened or not.
                btnClearList_Click(sender, e);
            }
        }
        private void btnClosePort_Click(System.Object sender, System.EventArgs e)
        {
            int anHostPort = 0;
            anHostPort = Convert.ToInt32(txtHostPort.Text);
            if (mbOpenFlag)
            {
                // Closes the same port number that is currently in the port box.
                AxRealSvrOcxTcp1.CloseNetwork(anHostPort);

                mbOpenFlag = false;
                EnableButtons(true);
            }

            // Runs whether or not the port was open: the flag returns to the value saved at Load
            // and both auto timers follow it.
            ut.autoDnFlg = oldAuto;
            ut.timeAuto1.Enabled = ut.autoDnFlg;
            ut.timeAuto2.Enabled = ut.autoDnFlg;
        }
        private void btnClearList_Click(System.Object sender, System.EventArgs e)
        {
            // Resets the event counter and total, then rebuilds the columns in the current
            // language.
            fnCount= 0;
            txtTotal.Text = "0";
            SetupLogListview();
        }

        private void AxRealSvrOcxTcp1_OnReceiveGLogDataExtend(object sender, AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEvent e)
        {
            // Default status text added to the name cell; ut.sendSms can replace it through its
            // ref parameter.
            String smsStatus = " -> ยังไม่ส่งSMS";
            int nSmsId = 0;
            String enrollnumber;
            int deviceid;
            int verify_mode;
            string logdate;
            string checktime;
            // check if SMS already sent for this log
            enrollnumber = e.anSEnrollNumber.ToString();
            deviceid = e.anDeviceID;
            verify_mode = e.anVerifyMode;
            // The date alone and the full time stamp are both formatted with the invariant
            // culture; the time stamp is 24-hour time followed by an AM/PM designator.
            logdate = e.anLogDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            checktime = e.anLogDate.ToString("yyyy-MM-dd HH:mm:ss tt", CultureInfo.InvariantCulture);
            // Looks for a stored scan with the same enroll number, machine, verify mode and time
            // stamp.
            string sqlCheck = "select machineno from transcantime where enrollnumber=" + enrollnumber + " and machineno="+ deviceid + " and verifymode=" + verify_mode + " and datetimescan=N'" + checktime + "'";
            // An empty result means no matching row, and only then is the SMS sent; the grid row
            // is added either way.
            if(ut.haveData(sqlCheck).Length == 0) { 
                ut.sendSms(enrollnumber, deviceid, verify_mode, checktime, logdate, e.anLogDate, ref nSmsId, ref smsStatus, "S", "");
            }

            funcShowGeneralLogDataToGrid(
                e.anSEnrollNumber,
                e.anVerifyMode,
                e.anInOutMode,
                e.anLogDate,
                 true,
                e.astrDeviceIP,
                e.anDevicePort,
                e.anDeviceID,
                e.astrSerialNo,
                e.astrRootIP,smsStatus);

        }
        
        private void AxRealSvrOcxTcp1_OnReceiveGLogTextOnDoorOpen(object sender, AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogTextOnDoorOpenEvent e)
        {
            // Each key read below must be present; a missing one makes the indexer return null and
            // the ToString call throws before any row or reply.
            var dict = JObject.Parse(e.astrLogText);
            string logId = dict["log_id"].ToString();
            string userId = dict["user_id"].ToString();
            string deviceId = dict["fk_device_id"].ToString();
            string verifyMode = dict["verify_mode"].ToString();
            string ioMode = dict["io_mode"].ToString();

            string ioTime = dict["io_time"].ToString();
            // io_time is taken as 14 digits in year, month, day, hour, minute, second order and
            // rebuilt with dashes, a space and colons; a shorter string throws here.
            string ioTimeStr = ioTime.Substring(0, 4) + "-" + ioTime.Substring(4, 2) + "-" + ioTime.Substring(6, 2) + " " + ioTime.Substring(8, 2) + ":" + ioTime.Substring(10, 2) + ":" + ioTime.Substring(12, 2);

            // The counter is incremented before the call, so the first event after a clear passes
            // 1.
            ShowGeneralLogDataToGrid(
                ++fnCount,
                logId,
                userId,
                verifyMode,
                ioMode,
                ioTimeStr,
                true,
                e.astrClientIP,
                e.anClientPort,
                deviceId);

            // The status box is hidden in the designer but is still updated with the last user and
            // time.
            txtStatus.Text = "Last Log :{ user_id: " + userId + ", io_time :" + ioTimeStr + "}";

            // The image is shown before the reply is built; a bad image is swallowed, so the
            // device still gets its reply.
            showLogImage(e.astrLogImage);

            // Every reply carries the log id and "OK"; the block below adds a "mode" of "open" or
            // "nothing".
            var respObj = new JObject();
            respObj.Add("log_id", logId);
            respObj.Add("result", "OK");

            // "open" is sent only when emergency is "yes" and the non-empty txtActiveId equals the
            // user id; a missing emergency or is_support_string_id key throws into the catch,
            // which sends "nothing".
            try
            {
                var emergency = dict["emergency"].ToString();
                var isSupportStringId = dict["is_support_string_id"].ToString();
                if (emergency.Equals("yes"))
                {
                    if (this.txtActiveId.Text != "" && this.txtActiveId.Text == userId)
                    {
                        respObj.Add("mode", "open");
                    }
                    else
                    {
                        respObj.Add("mode", "nothing");
                    }
                }
                else
                {
                    respObj.Add("mode", "nothing");
                }

            }
            catch (Exception)
            {
                respObj.Add("mode", "nothing");
            }


            string response = respObj.ToString();
            // The reply goes back to the sending client's address and port.
            AxRealSvrOcxTcp1.SendRtLogResponseV3(e.astrClientIP, (int)e.anClientPort, response);

        }

        private void AxRealSvrOcxTcp1_OnReceiveGLogTextAndImage(object sender, AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEvent e)
        {
            // Same parsing and date rebuilding as the door-open handler; a missing key or a short
            // io_time throws before a row is added or a reply is sent.
            var dict = JObject.Parse(e.astrLogText);
            string logId = dict["log_id"].ToString();
            string userId = dict["user_id"].ToString();
            string deviceId = dict["fk_device_id"].ToString();
            string verifyMode = dict["verify_mode"].ToString();
            string ioMode = dict["io_mode"].ToString();

            string ioTime = dict["io_time"].ToString();
            string ioTimeStr = ioTime.Substring(0, 4) + "-" + ioTime.Substring(4, 2) + "-" + ioTime.Substring(6, 2) + " " + ioTime.Substring(8, 2) + ":" + ioTime.Substring(10, 2) + ":" + ioTime.Substring(12, 2);
            
            ShowGeneralLogDataToGrid(
                ++fnCount,
                logId,
                userId,
                verifyMode,
                ioMode,
                ioTimeStr,
                true,
                e.astrClientIP,
                e.anClientPort,
                deviceId);
          

            txtStatus.Text = "Last Log :{ user_id: " + userId + ", io_time :" + ioTimeStr + "}";

            // This reply has only the log id and "OK", with no mode, and goes out through
            // SendResponse after the image is shown.
            var respObj = new JObject();
            respObj.Add("log_id", logId);
            respObj.Add("result", "OK");
            string response = respObj.ToString();
            showLogImage(e.astrLogImage);
            AxRealSvrOcxTcp1.SendResponse(e.astrClientIP, (int)e.anClientPort, response);
        }
        private void FrmRealTime_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the flag is written back here; the auto timers are set by btnClosePort_Click,
            // which btnExit_Click runs before closing.
            ut.autoDnFlg = oldAuto;
            // Closes the network only when it was opened, using the port number in the box.
            if (mbOpenFlag)
            {
                int anHostPort = 0;
                anHostPort = Convert.ToInt32(txtHostPort.Text);
                AxRealSvrOcxTcp1.CloseNetwork(anHostPort);

                mbOpenFlag = false;
                EnableButtons(true);
            }
        }

        private void txtHostPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keeps digits, '.' and backspace (character 8); any other typed key is discarded.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(".") && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }
        private void FrmRealTime_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load, so when the auto-download flag is set, listening starts
            // without a click.
            if (ut.autoDnFlg)
            {
                btnOpenPort_Click(sender, e);
            }
        }
    }
}
