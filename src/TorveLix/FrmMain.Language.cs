/*
 * Switches the form's display language when the language button is clicked. The chosen code comes
 * from the button's Tag and is saved to settings, and the Tag then flips to the other language.
 * The form is relabelled, students are reloaded and the toolbar menu item is restyled to match.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace TorveLix
{
    public partial class FrmMain : Form
    {
        private void changeLang(object sender, EventArgs e)
        {
            Button _sender = (Button)sender;
            // Tag holds the language to switch to. Lowercasing turns "En"/"Th" into "en"/"th", the
            // codes saved and compared below.
            string strLanguage = _sender.Tag.ToString().ToLower();

            ppt.Lang = strLanguage;
            ppt.Save();

            // After choosing "en", Tag becomes "Th" so the next click switches back. Any value
            // other than "en" is handled as Thai.
            if (strLanguage == "en")
            {
                _sender.Tag = "Th";

                try
                { _sender.BackgroundImage = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Application.StartupPath + @"\icon\Menu013.png"))); }
                catch (Exception ex)
                { ut.showMsg(ex.ToString() + "\nLine 581", ""); }
            }
            else
            {
                _sender.Tag = "En";

                try
                { _sender.BackgroundImage = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Application.StartupPath + @"\icon\Menu013.png"))); }
                catch (Exception ex)
                { ut.showMsg(ex.ToString() + "\nLine : 594", ""); }
            }

            // Must be set before changeLange and the toolbar texts below, which read ut.Language.
            // For example, choosing "th" makes the menu item read "Eng".
            ut.Language = strLanguage;
            ut.changeLange(this);
            showStudent();

            ((ToolStrip)this.Controls.Find("toolStrip1", true).FirstOrDefault()).Items.Find("menuChangeLang", true).FirstOrDefault().Image = _sender.BackgroundImage;
            ((ToolStrip)this.Controls.Find("toolStrip1", true).FirstOrDefault()).Items.Find("menuChangeLang", true).FirstOrDefault().Font = new System.Drawing.Font("tahoma", 8.25f, FontStyle.Bold);
            ((ToolStrip)this.Controls.Find("toolStrip1", true).FirstOrDefault()).Items.Find("menuChangeLang", true).FirstOrDefault().ForeColor = Color.FromArgb(64, 64, 64);
            ((ToolStrip)this.Controls.Find("toolStrip1", true).FirstOrDefault()).Items.Find("menuChangeLang", true).FirstOrDefault().Text = (ut.Language == "th") ? "Eng" : "Thai";
            ((ToolStrip)this.Controls.Find("toolStrip1", true).FirstOrDefault()).Items.Find("menuPrintInPerson", true).FirstOrDefault().Text = (ut.Language == "th") ? "พิมพ์ฉุกเฉิน" : "Emergency";
            hideTree();
        }

        private void ckename_PC()
        {
        }

    }
}
