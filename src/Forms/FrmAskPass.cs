using System;
using System.Windows.Forms;

namespace TorveLix
{
    // Password prompt shown before deleting all users of a device, deleting users from time clocks and restoring a backup.
    // Tag "OK" on the right password, "NOOK" otherwise (Esc, closing, a wrong password).
    public partial class FrmAskPass : Form
    {
        public FrmAskPass()
        {
            InitializeComponent();
            Tag = "NOOK";
            FaceReg.ckepass = false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtAskPassword.Text.Trim() == "1234")
            {
                Tag = "OK";
                FaceReg.ckepass = true;
            }
            Close();
        }

        private void btnEscape_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
