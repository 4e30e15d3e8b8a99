/*
 * Each timer tick refreshes the clock and counts every Transcantime row. On a new count, it reads
 * the newest scan from the CIF718 cameras, fills the labels and both pictures, and colours the
 * temperature by the ExportFormat limit. Any error inside showScan is swallowed and the screen
 * stays as it was.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TorveLix
{
    // The latest scan of the CIF718 face cameras, large, in a window of its own (frmreal718's "Monitor"): the scan's
    // and the registered photo, who, department, camera, time, temperature (red from ExportFormat.tem up) and mask;
    // it shows the next scan as soon as Transcantime grows.
    public partial class Monitor718 : Form
    {
        Util ut;
        string sql = "";
        /// <summary>
        /// Starts at -1, below any count the query can return, so the first call always reads a
        /// scan.
        /// </summary>
        int count = -1;

        public Monitor718(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        private void Monitor718_Load(object sender, EventArgs e)
        {
            ut.changeLange(this);
            showScan();
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            showScan();
        }

        private void Monitor718_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Enabled = false;
        }

        public void showScan()
        {
            try
            {
                // The clock updates on every tick, even when no new scan has arrived.
                lbdatetime.Text = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
                sql = "select count(id) from Transcantime";
                // A reply that is not a number throws here; the catch below swallows it and
                // nothing is shown.
                int n = Convert.ToInt32(ut.haveData(sql));
                if (n == count)
                {
                    return;
                }
                count = n;
                // The count covers scans from all cameras, but this query keeps only CIF718
                // cameras. A scan on another series therefore triggers a re-read that shows the
                // same CIF718 scan again.
                sql = @"select top 1
                     enrollnumber
                      ,datetimescan
                      ,(SELECT  studentname FROM Student m where m.enrollnumber=t.enrollnumber) as studentname
                      ,(select levelname from Level l where l.levelcode = (SELECT  levelcode FROM Student m where m.enrollnumber=t.enrollnumber)) as des
                      ,(SELECT  machinename FROM Machine m where m.machineno=t.machineno) as mac
                      ,mask
                      ,tem
                      ,pic
                      ,(SELECT  pic FROM Student m where m.enrollnumber=t.enrollnumber) as regpic
                        FROM Transcantime t where t.machineno in (select machineno from Machine where series = 'CIF718') order by datetimescan desc";
                DataTable dt = ut.getTable(sql);
                if (dt == null)
                {
                    return;
                }
                DataRow r = dt.Rows[0];
                lbid.Text = r["enrollnumber"].ToString();
                // Enroll number "0" is shown as not in the system, in the current language.
                lbname.Text = lbid.Text == "0" ? (ut.Language == "th" ? "ไม่มีในระบบ" : "Not in the system") : r["studentname"].ToString();
                lbdes.Text = r["des"].ToString();
                lbcamera.Text = r["mac"].ToString();
                lbtime.Text = r["datetimescan"].ToString();
                lbmask.Text = r["mask"].ToString() == "1" ? (ut.Language == "th" ? "ใส่" : "Yes") : (ut.Language == "th" ? "ไม่ใส่" : "No");
                // An empty temperature leaves the label blank instead of showing " C".
                lbtem.Text = r["tem"].ToString().Length > 0 ? r["tem"] + " C" : "";
                decimal tem, limit;
                // The temperature is hot only when both values parse and it is at or above the
                // limit: 37.5 against 37.5 turns red. If either value fails to parse, the text is
                // lime.
                bool hot = decimal.TryParse(r["tem"].ToString(), out tem) && decimal.TryParse(ut.haveData("select tem from ExportFormat"), out limit) && tem >= limit;
                lbtem.ForeColor = hot ? Color.Red : Color.Lime;
                picscan.Image = toImage(r["pic"].ToString());
                picreg.Image = toImage(r["regpic"].ToString());
            }
            catch (Exception)
            {
            }
        }

        // A photo kept as a file path or as base64 text.
        private Image toImage(string pic)
        {
            try
            {
                // The text counts as a path only when such a file exists; otherwise it is decoded
                // as base64.
                byte[] b = File.Exists(pic) ? File.ReadAllBytes(pic) : Convert.FromBase64String(pic);
                using (MemoryStream ms = new MemoryStream(b))
                {
                    // Copying into a new Bitmap frees the image from the stream that the using
                    // block disposes.
                    return new Bitmap(Image.FromStream(ms));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
