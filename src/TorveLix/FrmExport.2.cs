using System.Windows.Forms;

namespace TorveLix
{
    public partial class FrmExport : System.Windows.Forms.Form
    {
    }
}
