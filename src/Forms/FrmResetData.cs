/*
 * A dialog whose OK handler runs a password check, then two yes/no prompts, then two SQL calls
 * through the shared Util. Util also translates the form on load and supplies the language that
 * picks the Thai or English text.
 */
using System;
using System.Windows.Forms;

namespace TorveLix
{
    // "Reset data for new starting": behind the password and a double confirmation, clears the transaction data
    // (scans, kept in TranscantimeBK as the delete-all-scans job does, day sheets, leave, shift plans, download errors,
    // department present counts). Master data stays.
    public partial class FrmResetData : Form
    {
        /// <summary>
        /// Helper passed in by the creator, used for translation, prompts, messages and SQL
        /// execution.
        /// </summary>
        Util ut;
        string sql = "";

        public FrmResetData(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        private void FrmResetData_Load(object sender, EventArgs e)
        {
            ut.changeLange(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            FrmAskPass f = new FrmAskPass();
            f.ShowDialog();
            // The password dialog reports its result through Tag, read after it closes; any value
            // other than "OK" closes this form with no data touched.
            string oKflg = f.Tag.ToString();
            f.Dispose();

            if (oKflg != "OK")
            {
                Close();
                return;
            }

            if (ut.confirm(ut.Language == "th" ? "คุณต้องการล้างข้อมูล เพื่อเริ่มต้นการใช้ระบบงานใหม่แน่หรือ ?" : "Do you want to clear the data for new starting ?"))
            {
                if (ut.confirm(ut.Language == "th" ? "คุณต้องการล้างข้อมูล เพื่อเริ่มต้นการใช้ระบบงานใหม่แน่หรือ [ถามครั้งสุดท้าย] ?" : "Do you want to clear the data for new starting ? [ Last time question ]"))
                {
                    // The copy into the backup table runs before the truncates, so the scans
                    // survive there; rows are appended, so repeated resets add to the backup.
                    sql = "insert into transcantimebk (enrollnumber,machineno,verifymode,verifymodestr,datetimescan,adddate,sendsmsflg,sentsmsdate,sentremark,recordtostudent)";
                    sql += " select enrollnumber,machineno,verifymode,verifymodestr,datetimescan,adddate,sendsmsflg,sentsmsdate,sentremark,recordtostudent from transcantime";
                    ut.Execute(sql);

                    sql = "truncate table transcantime;truncate table studenttime;truncate table tranleave;";
                    // Level rows are kept; only their comeqty counts are set back to zero.
                    sql += "truncate table studentshift;truncate table autoloaderr;update level set comeqty =0";
                    ut.Execute(sql);

                    ut.showMsg(ut.Language == "th" ? "ทำงานสำเร็จ..." : "Complete to be cleared the data for new starting...");
                    Close();
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmResetData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 27 is Escape, which closes the form just as Exit does.
            if (e.KeyChar == 27)
            {
                Close();
            }
        }
    }
}
