using System;
using System.Windows.Forms;

namespace TorveLix
{
    // Splash ("please wait") window run with Application.Run on a worker thread by Util.showSplash and the Splash() threads.
    public partial class FrmScatch : Form
    {
        private Util ut;
        public FrmScatch(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        private void FrmScatch_Load(object sender, EventArgs e)
        {
            lbWait.Text = (ut == null || ut.Language == "th") ? lbWait.AccessibleDescription : lbWait.AccessibleName;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            progressBar1.Value = (progressBar1.Value + 10) % (progressBar1.Maximum + 1);
        }
    }
}
