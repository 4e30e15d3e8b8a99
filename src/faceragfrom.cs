using System;
using System.Windows.Forms;

namespace TorveLix
{
    // Hub of the "Camera" face series (FaceReg cameras), opened by the toolbar's camera button: the cameras
    // (Frmcamera) and the persons on them (AddUser), each hosted in its panel as frmreal712 hosts its forms.
    // For the series "facetab" (the face tablets) it hosts their copies, Frmcameratab and AddUsertab.
    public partial class faceragfrom : Form
    {
        Util ut;
        string series;

        public faceragfrom(Util u, string s = "Camera")
        {
            InitializeComponent();
            ut = u;
            series = s;
            vi.Text = s;
        }

        private void faceragfrom_Load(object sender, EventArgs e)
        {
            // the cameras first: Frmcamera's Load prepares the photo folder (ckelocation) that AddUser reads
            btnfacemanage_Click(sender, e);
        }

        private void btnfacemanage_Click(object sender, EventArgs e)
        {
            host(panel3, series == "facetab" ? new Frmcameratab(ut) : (Form)new Frmcamera(ut));
        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            host(panel1, series == "facetab" ? new AddUsertab(ut) : (Form)new AddUser(ut));
        }

        private void host(Panel p, Form f)
        {
            panel1.Visible = p == panel1;
            panel3.Visible = p == panel3;
            while (p.Controls.Count > 0)
            {
                p.Controls[0].Dispose();
            }
            f.TopLevel = false;
            f.AutoScroll = true;
            p.Controls.Add(f);
            f.Show();
        }
    }
}
