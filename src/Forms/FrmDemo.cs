using System;
using System.Windows.Forms;

namespace TorveLix
{
    // Opened modeless by double-clicking the main window's empty work area. Nothing in the program says more than
    // its name, so it is a plain empty window.
    public partial class FrmDemo : Form
    {
        Util ut;

        public FrmDemo(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        private void FrmDemo_Load(object sender, EventArgs e)
        {
            ut.changeLange(this);
        }
    }
}
