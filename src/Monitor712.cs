/*
 * Shows the newest scan from Transcantime in a window of labels and two picture boxes, and
 * refreshes it on a timer. Load applies the language, fills the window once and starts the timer.
 * Each tick calls showLast again, and closing the form stops the timer. showLast runs the full
 * query only when the scan count has changed since its last call. photo turns each stored picture
 * string into an image, or into null.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TorveLix
{
    // The CIF712 monitor, opened by frmreal712's "Monitor" button: a window of its own showing the latest scan large
    // (photo, name, department, camera, temperature, mask), as frmreal712.faceRealTime shows it in its panel.
    public partial class Monitor712 : Form
    {
        Util ut;
        string sql = "";
        /// <summary>
        /// The count text seen by the last showLast call. Each later call compares the new count
        /// with it to decide whether to query again.
        /// </summary>
        string count = "";

        public Monitor712(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        private void Monitor712_Load(object sender, EventArgs e)
        {
            ut.changeLange(this);
            // Filled before the timer starts, so the window is not blank while it waits for the
            // first tick.
            showLast();
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            showLast();
        }

        private void Monitor712_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer here keeps showLast from running again while the form closes.
            timer1.Enabled = false;
        }

        // Read again only when the number of scans has changed.
        private void showLast()
        {
            string n = ut.haveData("select count(id) from Transcantime");
            if (n == count)
            {
                return;
            }
            // Stored before the query runs. A later tick with the same count does not query again,
            // even if this query returned null.
            count = n;

            // Takes the single newest row by datetimescan. SQL Server styles 105 and 8 give
            // dd-mm-yyyy and hh:mi:ss, joined by a space. Enroll number '0' gets a fixed label
            // instead of a student name. des is the level name of the student's level. mask '1'
            // becomes "yes" and any other value "NO", so '0' shows "NO". tem gets " C" appended,
            // and regpic is the registered photo from Student.
            sql = @"select top 1
                     enrollnumber
                      ,convert(nvarchar,CONVERT(datetime,datetimescan), 105) +' '+  convert(nvarchar,CONVERT(datetime,datetimescan), 8) as datetimescan
                      ,case 
                      when t.enrollnumber   = '0' then N'ไม่มีในระบบ' else (SELECT  studentname FROM Student m where m.enrollnumber=t.enrollnumber) end as studentname
                      ,(select levelname from Level l where l.levelcode = (SELECT  levelcode FROM Student m where m.enrollnumber=t.enrollnumber)) as des
                      ,(SELECT  machinename FROM Machine m where m.machineno=t.machineno) as mac
                      ,case 
                      when  mask  = '1' then 'yes' else 'NO' end as mask 
                      ,tem + ' C' as tem
                      ,pic
                      ,(SELECT  pic FROM Student m where m.enrollnumber=t.enrollnumber) as regpic
                        FROM Transcantime t   order by t.datetimescan desc";
            DataTable str = ut.getTable(sql, 3000, false, false);
            // A null table leaves every label and picture as it was.
            if (str == null)
            {
                return;
            }
            lbid.Text = str.Rows[0]["enrollnumber"].ToString();
            lbname.Text = str.Rows[0]["studentname"].ToString();
            lbtime.Text = str.Rows[0]["datetimescan"].ToString();
            lbdes.Text = str.Rows[0]["des"].ToString();
            lbcamera.Text = str.Rows[0]["mac"].ToString();
            lbtem.Text = str.Rows[0]["tem"].ToString();
            lbmask.Text = str.Rows[0]["mask"].ToString();
            picscan.Image = photo(str.Rows[0]["pic"].ToString());
            // When photo returns null, that picture box is cleared.
            picregister.Image = photo(str.Rows[0]["regpic"].ToString());
        }

        // A photo kept as the path of a .jpg file or as base64 (Transcantime.pic, Student.pic).
        private Image photo(string pic)
        {
            try
            {
                // Any text containing ".jpg" anywhere is read as a file path, and all other text
                // is decoded as base64. A missing file or bad base64 throws, and the catch below
                // turns that into null.
                byte[] imageBytes = pic.Contains(".jpg") ? File.ReadAllBytes(pic) : Convert.FromBase64String(pic);
                using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                {
                    // Copying into a new Bitmap gives an image that does not depend on the stream,
                    // which is disposed when the using block ends.
                    return new Bitmap(Image.FromStream(ms, true));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
