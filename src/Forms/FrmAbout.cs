using System;
using System.Windows.Forms;

namespace TorveLix
{
    // About box: the system name, the build the main window shows in its title, and the company.
    public partial class FrmAbout : Form
    {
        Util ut;

        public FrmAbout(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            ut.changeLange(this);
            lbSystemName.Text = ut.SystemName;
            lbBuild.Text = "TALVOVEX Time 4.0 (Build 05/10/2021 )";
            lbCompName.Text = ut.CompName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
