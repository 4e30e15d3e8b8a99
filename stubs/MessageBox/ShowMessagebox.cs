// Stand-in for the "mb" custom message-box library (ShowMessagebox), which no registry serves.
// Only what src/ calls: ShowBox(text, MStyle.YesNo, FStyle.Custom, caption) shows a real modal box and returns the button pressed.
using System.Windows.Forms;

namespace mb
{
    public enum MStyle { YesNo }

    public enum FStyle { Custom }

    public class ShowMessagebox
    {
        public DialogResult ShowBox(string text, MStyle style, FStyle face, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
