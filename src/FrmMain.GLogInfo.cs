/*
 * Holds one log record as raw numeric fields and exposes read-only properties that turn them into
 * display text: a photo label, a decoded verification mode and a zero-padded timestamp. The
 * verify_mode getter splits the packed vmode integer into three bit fields, maps each to a label
 * and joins them in a fixed order. Beside the nested type, the form gains a static counter and a
 * static lock object.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using Newtonsoft.Json;

namespace TorveLix
{
    public partial class FrmMain : Form
    {
        private static int upCount = 0;
        private static object lockObj = new object();
        private class GLogInfo
        {
            public string sEnrollNumber_;
            public int tmno;
            public int smno;
            public int seno;
            public int vmode;
            public int yr;
            public int mon;
            public int day;
            public int hr;
            public int min;
            public int sec;

            public string sEnrollNumber { get { return sEnrollNumber_; } }
            /// <summary>
            /// A tmno of -1 means no photo; any other value becomes its decimal text, so 5 gives
            /// "5".
            /// </summary>
            public string photo { get { return tmno == -1 ? "No Photo" : Convert.ToString(tmno); } }
            public int enroll { get { return seno; } }
            public int machine { get { return smno; } }
            public string verify_mode
            {
                get
                {
                    string sv = "";
                    // Bits 8–15 of vmode pick a duty or in/out suffix; any value above 5 leaves
                    // the suffix empty.
                    switch ((vmode >> 8) & 0xFF)
                    {
                        case 0: sv = "_DutyOn"; break;
                        case 1: sv = "_DutyOff"; break;
                        case 2: sv = "_OverOn"; break;
                        case 3: sv = "_OverOff"; break;
                        case 4: sv = "_GoIn"; break;
                        case 5: sv = "_GoOut"; break;
                        default: break;
                    }
                    string sap_type = "";
                    // The upper 16 bits carry an in/out tag, and only codes 1 and 3 are labelled.
                    // The 0xFFFF mask keeps the result positive even when the sign bit of vmode is
                    // set.
                    switch ((vmode >> 16) & 0xFFFF)
                    { 
                        case 1: sap_type = "(AP_In)"; break;
                        case 3: sap_type = "(AP_Out)"; break;
                        default: break;
                    }
                    // The low byte names the verification method or event; an unlisted code stays
                    // "--".
                    int mode = vmode & 0xff;
                    string sVerify = "--";
                    switch (mode)
                    {
                        case 1: sVerify = "Fp"; break;
                        case 2: sVerify = "Password"; break;
                        case 3: sVerify = "Card"; break;
                        case 4: sVerify = "FP+Card"; break;
                        case 5: sVerify = "FP+Pwd"; break;
                        case 6: sVerify = "Card+Pwd"; break;
                        case 7: sVerify = "FP+Card+Pwd"; break;
                        case 10: sVerify = "Hand Lock"; break;
                        case 11: sVerify = "Prog Lock"; break;
                        case 12: sVerify = "Prog Open"; break;
                        case 13: sVerify = "Prog Close"; break;
                        case 14: sVerify = "Auto Recover"; break;
                        case 20: sVerify = "Lock Over"; break;
                        case 21: sVerify = "Illegal Open"; break;
                        case 22: sVerify = "Duress alarm"; break;
                        case 23: sVerify = "Tamper detect"; break;
                        case 30: sVerify = "FACE"; break;
                        case 31: sVerify = "FACE+CARD"; break;
                        case 32: sVerify = "FACE+PWD"; break;
                        case 33: sVerify = "FACE+CARD+PWD"; break;
                        case 34: sVerify = "FACE+FP"; break;
                        case 51: sVerify = "Fp"; break;
                        case 52: sVerify = "Password"; break;
                        case 53: sVerify = "Card"; break;
                        case 101: sVerify = "Fp"; break;
                        case 102: sVerify = "Password"; break;
                        case 103: sVerify = "Card"; break;
                        case 151: sVerify = "Fp"; break;
                        case 152: sVerify = "Password"; break;
                        case 153: sVerify = "Card"; break;
                        default: break;
                    }
                    // Only the verification codes get the duty suffix, while door and alarm events
                    // such as 21 do not. The tag is appended in every case: vmode 0x00010101 gives
                    // mode 1 "Fp", suffix "_DutyOff" and tag "(AP_In)", so the result is
                    // "Fp_DutyOff(AP_In)".
                    if ((1 <= mode && mode <= 7) || (30 <= mode && mode <= 34)
                      || (51 <= mode && mode <= 53) || (101 <= mode && mode <= 103)
                      || (151 <= mode && mode <= 153))
                    {
                        sVerify += sv;
                    }
                    sVerify += sap_type;
                    return sVerify;
                }
            }

            /// <summary>
            /// Each field is padded on its own and none is range-checked, so yr 7 prints as "0007".
            /// </summary>
            public string logtime { get { return string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", yr, mon, day, hr, min, sec); } }
        }
    }
}
