/*
 * Declares two delegate signatures nested in the form class.
 */
using System.Windows.Forms;

namespace TorveLix
{
    public partial class FrmMain : Form
    {
        delegate void StatusMsg(object msg);
        delegate long GetUserEnrollNumbers(string sn);
    }
}
