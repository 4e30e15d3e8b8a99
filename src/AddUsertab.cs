/*
 * A Windows Forms screen that manages the people stored on face terminals and keeps them in step
 * with the Student table. Connecting reads a terminal's IP and password from the Machine table
 * into face.IP and the static FaceregK.pass, and later device calls go through those two values.
 * The first tab lists the terminal's people from its paged JSON reply, lets the user add, edit or
 * delete one with a photo resized to 300x400 and written to cut.jpg, and can pull people and
 * photos down into Student. The second tab lists Student rows with a check column, then pushes the
 * checked rows and their photo files to every checked terminal in gvMachine. The flags add and
 * buttonedit, and the shared sql, part and base64String fields, carry state between the handlers,
 * so a terminal must be connected before any device action.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using Newtonsoft.Json;
using System.IO;
using System.Drawing.Drawing2D;
using System.Net;

namespace TorveLix
{
    /// <summary>
    /// A single form with two tabs. Tab 0 works on one connected terminal; tab 1 uploads database
    /// users to terminals picked in gvMachine. The nested classes at the end are the JSON shapes
    /// read from the terminal replies.
    /// </summary>
    public class AddUsertab : System.Windows.Forms.Form
    {
        private Util ut;
        private DataGridViewImageColumn gvImg;
        private DataGridViewImageColumn Img;
        /// <summary>
        /// Count of gv2 rows whose delflg reads "true". btnUpload_Click sets it, Upload_Click shows
        /// it in labelfull, and exit_pn_Click resets it to zero.
        /// </summary>
        private int con;
        /// <summary>
        /// Successful photo uploads for the terminal being processed in Upload_Click. It is reset
        /// to zero at the start of each checked terminal, so labelcon ends up showing the last
        /// terminal's count, not a total.
        /// </summary>
        private int conreal;
        /// <summary>
        /// Fields of one terminal user line, split on tab, newline and double quote. The download
        /// handlers read positions 8, 38 and 47 from it.
        /// </summary>
        private string[] personFields;
        /// <summary>
        /// Folder chosen in pictureBox5_Click or label7_Click. It stays null until one of those
        /// dialogs returns OK, and picdownload_Click also copies photos from it.
        /// </summary>
        private string photoSourceFolder;
        /// <summary>
        /// Recomputed by GetRectangle on each paint of pictureBox1 from StartLocation and
        /// EndLcation.
        /// </summary>
        private Rectangle rect;
        private Point StartLocation;
        private Point EndLcation;
        private Image<Bgr, Byte> imgInput;
        /// <summary>
        /// face.IP is set by btnconnect_Click and passed to every later device call, including the
        /// facetab calls.
        /// </summary>
        FaceReg face = new FaceReg();
        facecut facec = new facecut();
        /// <summary>
        /// FaceregK.pass is static and is set on connect. btnDownloadEnrollinfo_Click uses it as
        /// the password when it fetches photo URLs.
        /// </summary>
        FaceregK facetab = new FaceregK();
        /// <summary>
        /// Set true only by button1_Click before it reloads the grid. Both branches that test it in
        /// getdataG add the row, so the actual narrowing is done by button1_Click's RowFilter.
        /// </summary>
        bool GFinduser = false;
        int okok2 = 0;
        string sql = "";
        /// <summary>
        /// True after btnedi_Click_1. button3_Click then deletes the terminal user before it
        /// recreates them. btmaddu_Click_1 clears it, but btmaddu_Click does not.
        /// </summary>
        bool buttonedit = false;
        /// <summary>
        /// Rebuilt by getdataG and getdatauser, and bound to gvDeviceUsers by getdataG.
        /// </summary>
        DataTable table = new DataTable();
        /// <summary>
        /// Path of the original picture file chosen in btnBrowsePicture_Click. button3_Click stores
        /// this path, not the resized copy, in Student.pic.
        /// </summary>
        string GfilePath = "";
        /// <summary>
        /// While true, entering a row of gvDeviceUsers does not overwrite the entry fields. The add
        /// handlers set it; button2_Click and X_Click clear it.
        /// </summary>
        bool add = false;
        /// <summary>
        /// Photo path that button3_Click checks is non-empty before saving. btnBrowsePicture_Click
        /// sets it, and so does dataGridView1_RowEnter to the txtFolder path.
        /// </summary>
        string part = "";
        /// <summary>
        /// Base64 of the last resized JPEG. btnBrowsePicture_Click, button3_Click and Upload_Click
        /// each overwrite it before use.
        /// </summary>
        string base64String = "";
        /// <summary>
        /// Closed curve through points, built on mouse-up in pictureBox1 and used as the clip
        /// region.
        /// </summary>
        private GraphicsPath GP = null;
        /// <summary>
        /// Mouse positions collected while the left button is held over pictureBox1. It is cleared
        /// on mouse-down and when a new picture is browsed.
        /// </summary>
        private List<Point> points = new List<Point>();
        private bool IsMouseDown = false;
        /// <summary>
        /// Placed before the exception text in btnDownloadEnrollinfo_Click's error box.
        /// </summary>
        string xxstrid = "";
        private System.ComponentModel.IContainer components = null;
        public AddUsertab(Util u)
        {
            InitializeComponent();
            ut = u;
        }
        /// <summary>
        /// Doubles each apostrophe so the value can sit inside a quoted SQL literal, and turns null
        /// into an empty string. For example, "it's" becomes "it''s", and the query then reads
        /// 'it''s'.
        /// </summary>
        private static string Sq(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
        /// <summary>
        /// Builds "&lt;id&gt;.jpg" for photo copies. Null, or any character
        /// Path.GetInvalidFileNameChars lists, throws IOException: "123" gives "123.jpg", while
        /// "12/3" throws. The download loops catch this per user.
        /// </summary>
        private static string PicFileName(string id)
        {
            if (id == null || id.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                throw new IOException("Invalid picture file name: " + id);
            }
            return id + ".jpg";
        }
        /// <summary>
        /// Runs the FrmScatch form on its own message loop. Callers start it on a new thread and
        /// end it with FrmScatch.Stop, so the wait form stays responsive while the UI thread is
        /// blocked by device calls.
        /// </summary>
        void Splash()
        {
            FrmScatch FRC = new FrmScatch(ut);
            Application.Run(FRC);
        }
        /// <summary>
        /// Runs once when the form loads. It makes sure Student has a pic column, then fills the
        /// terminal picker.
        /// </summary>
        private void AddUser_Load(object sender, EventArgs e)
        {

            sql = "select pic from Student";
            // The code treats a null result here as the pic column being absent and adds it as
            // nvarchar(MAX), which is wide enough for the base64 photos that
            // btnDownloadEnrollinfo_Click stores.
            DataTable ds = ut.getTable(sql, 3000, false, false);
            if (ds == null)
            {
                sql = " ALTER TABLE Student ADD " +
                   " [pic] nvarchar(MAX) ";
                ut.Execute(sql, 0);
            }

            groupBox4.Visible = false;
            sql = "select machinename from Machine  where series = 'facetab' order by modelcode";
            DataTable dtx = ut.getTable(sql, 3000, false, false);
            // Display and value members are both machinename. That is why btnconnect_Click and the
            // download handlers can look up a Machine row by combom.Text.
            combom.DataSource = ut.getTable(sql, 3000, false, false);
            combom.BeginUpdate();
            combom.DisplayMember = "machinename";
            combom.ValueMember = "machinename";
            combom.EndUpdate();
        }

        /// <summary>
        /// Wired to both btnconnect and picconnect. It resolves the picked terminal to an IP and
        /// password, fetches its people, and on a usable reply shows the management panel.
        /// </summary>
        private void btnconnect_Click(object sender, EventArgs e)
        {
            try
            {


                // Without a selection there is no row to look up, so it stops here with a message.
                if (combom.Text == "")
                {
                    ut.showMsg(ut.Language == "th" ? "กรุณาเลือกเครื่องที่ต้องการเชื่อมต่อ " : "Select Connect", "");
                    return;
                }

                GFinduser = false;
                // If no Machine row matches, dt.Rows[0] throws and the outer catch shows the
                // exception text.
                sql = "select ip,password from Machine  where machinename = N'" + Sq(combom.Text.Trim()) + "'";
                DataTable dt = ut.getTable(sql, 3000, false, false);
                face.IP = dt.Rows[0]["ip"].ToString();
                // Static, so every FaceregK call and the WebClient credentials later use this
                // password.
                FaceregK.pass = dt.Rows[0]["password"].ToString();


                // The reply text is split on ':' and '}' only to judge its size. One piece means
                // no usable reply and leads to the disconnected branch.
                string[] ss = facetab.PersonFindByPage(face.IP).ResponseData.Split(':', '}');

                if (ss.Length > 1)
                {

                    // With more than six pieces the list is fetched again and parsed as JSON. The
                    // grid's source is cleared first so getdataG can bind the new table.
                    if (ss.Length > 6)
                    {
                        string eventdata = facetab.PersonFindByPage(face.IP).ResponseData;

                        gvDeviceUsers.DataSource = null;
                        getdataG(eventdata);


                    }
                    // Clock sync failures are ignored, so connecting still succeeds if the
                    // terminal rejects time settings.
                    try
                    {
                        facetab.SetTimeZone(face.IP);
                        facetab.SetTime(face.IP);
                    }
                    catch (Exception)
                    {
                    }


                    groupBox4.Visible = true;
                    paneladd.Visible = false;
                    label42.Visible = true;
                    sumuser.Visible = true;
                    button4.Visible = true;
                    lbconnect.Text = "เชื่อมต่อสำเร็จ.....";
                    lbconnect.ForeColor = Color.Green;
                    lbIP.Text = "IP: " + face.IP;
                    btnDownloadEnrollinfo.Visible = true;
                    lBox.Visible = true;
                    ut.showMsg2(ut.Language == "th" ? "เชื่อมต่อกล้อง: " + combom.Text + "  IP: " + face.IP + "  สำเร็จ....." : "Connect", "");
                }
                else
                {
                    button4.Visible = false;
                    lbconnect.Text = "ใม่สามารถเชื่อมต่อได้.....";
                    lbconnect.ForeColor = Color.Red;
                    btnDownloadEnrollinfo.Visible = false;
                    lBox.Visible = false;
                    ut.showMsg2(ut.Language == "th" ? "ไม่สามารถเชื่อมต่อได้ " : "Not Connect", "");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Turns a PersonFindByPage JSON reply into a two-column table bound to gvDeviceUsers, and
        /// puts the reported total in sumuser.
        /// </summary>
        private  void getdataG(string datauser)
        {
            // portfaceT is declared dynamic, so member access below is checked only at run time. A
            // reply that does not match EventFacetab throws inside the try and ends in the empty
            // catch.
            dynamic portfaceT = JsonConvert.DeserializeObject<EventFacetab>(datauser);
            GC.Collect();
            gvDeviceUsers.Refresh();
            table = new DataTable();
            int i = 0;
            string k = "0";

            try
            {
              
                // The column names double as the keys used by the row-entry handlers and by
                // button1_Click's filter. Renaming them means changing those lookups too.
                DataColumn col5 = new DataColumn();
                col5.ColumnName = ("เลขที่ในกล้อง");
                col5.ReadOnly = true;
                col5.Unique = false;
                table.Columns.Add(col5);

                 col5 = new DataColumn();
                col5.ColumnName = ("ชื่อในกล้อง");
                col5.AutoIncrement = false;
                col5.ReadOnly = false;
                col5.Unique = false;
                table.Columns.Add(col5);
                // total is a string in pageInfo, so "0" is compared as text before the loop is
                // entered.
                sumuser.Text = portfaceT.data.pageInfo.total.ToString();
                if (portfaceT.data.pageInfo.total.ToString() != "0")
                {
                    DataRow row;
                    // The loop runs up to total and indexes personInfos[i], so it needs every
                    // person in one page. If personInfos is shorter, the index throws and the
                    // catch skips the binding below, leaving the grid empty.
                    for (i = 0; i < Convert.ToInt32(portfaceT.data.pageInfo.total); i++)
                    {
                        string personId = portfaceT.data.personInfos[i].id.ToString();
                        string personName = portfaceT.data.personInfos[i].name.ToString();                      
                      
                        row = table.NewRow();
                        row["เลขที่ในกล้อง"] = personId;
                        row["ชื่อในกล้อง"] = personName;

                        if (GFinduser == true)
                        {
                            if (txtse.Text.Trim() == personId || txtse.Text.Trim() == personName)
                            {
                                table.Rows.Add(row);
                            }
                            else
                            {
                                table.Rows.Add(row);
                            }
                        }
                        else
                        {
                            table.Rows.Add(row);
                        }
                    }

                }
                int cct = table.Rows.Count;
                // Binding here raises RowsAdded for each row, which dataGridView1_RowsAdded_1 uses
                // to set a 20-pixel height.
                gvDeviceUsers.DataSource = table;
                gvDeviceUsers.Columns["เลขที่ในกล้อง"].HeaderText = ut.Language == "th" ? "เลขที่ในกล้อง" : "ID";
                gvDeviceUsers.Columns["เลขที่ในกล้อง"].Tag = ("เลขที่ในกล้อง:ID");
                gvDeviceUsers.Columns["เลขที่ในกล้อง"].Width = 150;
                gvDeviceUsers.Columns["ชื่อในกล้อง"].HeaderText = ut.Language == "th" ? "ชื่อในเครื่อง" : "Name";
                gvDeviceUsers.Columns["ชื่อในกล้อง"].Tag = ("ชื่อในเครื่อง:Name");


                gvDeviceUsers.Columns["เลขที่ในกล้อง"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gvDeviceUsers.Columns["ชื่อในกล้อง"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gvDeviceUsers.Columns["ชื่อในกล้อง"].Width = 250;
                gvDeviceUsers.DefaultCellStyle.Font = new Font("Tahoma", 10);
                gvDeviceUsers.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Wired to picadd. It opens the entry panel blank. Unlike btmaddu_Click_1 it leaves
        /// buttonedit as it was, so after an edit a save still takes the delete-and-recreate path.
        /// </summary>
        private void btmaddu_Click(object sender, EventArgs e)
        {
            add = true;
            paneladd.Visible = true;
            txtnameuser.Text = "";
            txtEnrollNumber.Text = "";
            pictureBox1.Image = null;
        }

        /// <summary>
        /// Fills the entry fields from the entered row and shows &lt;txtFolder&gt;\&lt;id&gt;.jpg,
        /// or the placeholder picture when that file is missing.
        /// </summary>
        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (add == true)
            {
                return;
            }
            if (gvDeviceUsers.Rows.Count > 0)
            {
                if (e.RowIndex >= 0)
                {
                    txtEnrollNumber.Text = gvDeviceUsers["เลขที่ในกล้อง", e.RowIndex].Value.ToString();
                    txtnameuser.Text = gvDeviceUsers["ชื่อในกล้อง", e.RowIndex].Value.ToString();

                    string fileNameJPG = txtFolder.Text + "\\" + txtEnrollNumber.Text + ".jpg";

                    if (!File.Exists(fileNameJPG))
                    {
                        fileNameJPG = Application.StartupPath + "\\pictemp\\nopictorg.png";
                    }

                    // The stream is closed right after Image.FromStream. GDI+ may read the stream
                    // lazily, so this pattern depends on the bitmap decoding before the close.
                    FileStream fs = new FileStream(fileNameJPG, FileMode.Open);
                    Image returnImage = Image.FromStream(fs);
                    fs.Close();
                    pictureBox1.Image = returnImage;

                    // Sets part, so button3_Click's photo check passes even when the file does not
                    // exist.
                    part = txtFolder.Text + "\\" + txtEnrollNumber.Text + ".jpg";
                }
            }
        }

        /// <summary>
        /// Cancels the entry. Clearing add lets row selection fill the fields again.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            add = false;
            txtnameuser.Text = "";
            txtEnrollNumber.Text = "";
            pictureBox1.Image = null;
        }

        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            gvDeviceUsers.Rows[e.RowIndex].Height = 100;
        }
        /// <summary>
        /// Draws the whole image into a new bitmap of exactly newsize, stretching it without
        /// keeping the aspect ratio. For example, 600x600 becomes 300x400, with height scaled by
        /// 2/3 and width by 1/2. The source image is not disposed here.
        /// </summary>
        private static Image resize(Image img, Size newsize)
        {
            Image newimg = new Bitmap(newsize.Width, newsize.Height);
            using (Graphics g = Graphics.FromImage(newimg))
            {
                g.DrawImage(img, new Rectangle(Point.Empty, newsize));
            }
            return newimg;
        }
        /// <summary>
        /// Wired to btnBrowsePicture and picim. The chosen picture is resized to 300x400 and
        /// written to cut.jpg under the startup folder. button3_Click later sends that file to the
        /// terminal, so a new pick must come before Save.
        /// </summary>
        private void btnBrowsePicture_Click(object sender, EventArgs e)//เลือกรูป
        {
            points.Clear();
            // Clears the clip region and drawn points from an earlier selection so the new picture
            // shows whole.
            pictureBox1.Region = null;
            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp";
            if (op.ShowDialog() == DialogResult.OK)
            {
                part = op.FileName;
                GfilePath = part;
                string path = op.FileName;

                Size size = new Size(300, 400);
                Image fullsizeImage = Image.FromFile(part);
                fullsizeImage = resize(fullsizeImage, size);
                using (FileStream s = File.Create(Application.StartupPath + @"\cut.jpg")) fullsizeImage.Save(s, System.Drawing.Imaging.ImageFormat.Jpeg);
                pictureBox1.Image = fullsizeImage;
                // Re-reads cut.jpg from disk so the base64 matches the JPEG bytes actually
                // written, not the in-memory bitmap.
                using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(Application.StartupPath + @"\cut.jpg"))))
                {
                    using (MemoryStream m = new MemoryStream())
                    {
                        image.Save(m, image.RawFormat);
                        byte[] imageBytes = m.ToArray();
                        // Convert byte[] to Base64 String
                        base64String = Convert.ToBase64String(imageBytes);
                    }
                }
            }
        }

        /// <summary>
        /// Save for the entry panel, wired to button3 and picsave. It writes the person and the
        /// cut.jpg face to the connected terminal, records them in Student, then reloads the device
        /// list.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {

                    // Checks the ID first and then the photo, so an empty ID is reported even when
                    // both are missing.
                    if (txtEnrollNumber.Text.Length == 0)
                    {

                        ut.showMsg2(ut.Language == "th" ? "กรุณาใส่เลขที่" : "insert ID", "");
                        return;
                    }
                    if (part == "")
                    {
                        ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกรูป" : "insert Image", "");
                        return;
                    }
                    if (face.ConnectFace(face.IP, 0))
                    {
                        string imgs = "";
                        // In edit mode the terminal user is deleted and created again. The image
                        // step only runs if the delete reports success; otherwise imgs stays empty
                        // and the failure message is shown.
                        if (buttonedit == true)
                        {

                            ResponseMsg deleteResult = facetab.deleteuser(face.IP, txtEnrollNumber.Text);
                            if (deleteResult.IsSuccess == true)
                            {
                                ResponseMsg imges = facetab.PersonCreate(face.IP, txtEnrollNumber.Text, txtnameuser.Text, "", "", "", "");
                                ResponseMsg imgfacetab = facetab.Createimg(txtEnrollNumber.Text, Application.StartupPath + @"\cut.jpg", face.IP);
                                // Takes 7 characters from the position of "success", which can
                                // only equal "success". If the reply lacks that word, IndexOf
                                // gives -1, Substring throws, and the inner catch ends the save
                                // silently.
                                int dessuc = imgfacetab.ResponseData.ToString().IndexOf("success");
                                imgs = imgfacetab.ResponseData.ToString().Substring(dessuc, 7);
                            }
                        }
                        else
                        {
                            ResponseMsg imges = facetab.PersonCreate(face.IP, txtEnrollNumber.Text, txtnameuser.Text, "", "", "", "");

                            ResponseMsg imgfacetab = facetab.Createimg(txtEnrollNumber.Text, Application.StartupPath + @"\cut.jpg", face.IP);
                            int dessuc = imgfacetab.ResponseData.ToString().IndexOf("success");
                            // The add path takes 11 characters and the check below accepts
                            // "successfull" or "success". A reply shorter than 11 characters past
                            // that position throws and is swallowed like above.
                            imgs = imgfacetab.ResponseData.ToString().Substring(dessuc, 11);
                        }

                        if (imgs == "successfull" || imgs == "success")
                        {

                            // Recomputed from cut.jpg, but the insert and update below store
                            // GfilePath in pic, not this string.
                            base64String = facetab.getBase64StringFromImagePath(Application.StartupPath + @"\cut.jpg");
                            sql = "select enrollnumber from student where enrollnumber='" + Sq(txtEnrollNumber.Text) + "'";
                            // Upsert keyed by enrollnumber: a new row uses the ID as studentcode,
                            // enrollnumber and webusercode, with cardno set to facetab, while an
                            // existing row only gets cardno and pic updated.
                            if (ut.haveData(sql).Length == 0)
                            {
                                sql = "insert into student (studentcode,enrollnumber,studentname,cardno,webusercode,pic) values (";
                                sql = sql + "N'" + Sq(txtEnrollNumber.Text) + "','" + Sq(txtEnrollNumber.Text) + "',N'" + Sq(txtnameuser.Text) + "',N'facetab','" + Sq(txtEnrollNumber.Text) + "','" + Sq(GfilePath) + "')";
                                ut.Execute(sql, 0);
                            }
                            else
                            {
                                sql = "update student set cardno = 'facetab',pic = '" + Sq(GfilePath) + "' where enrollnumber='" + Sq(txtEnrollNumber.Text) + "'";
                                ut.Execute(sql, 0);
                            }
                            if (buttonedit == true)
                            {
                                MessageBox.Show("ทำการแก้ไขผู้ใช้สำเร็จ");
                            }
                            else
                            {
                                MessageBox.Show("ทำการเพิ่มผู้ใช้สำเร็จ");
                            }

                            txtnameuser.Text = "";
                            txtEnrollNumber.Text = "";
                            pictureBox1.Image = null;
                            // Refreshes the count and the grid the same way btnconnect_Click does,
                            // so the grid shows the terminal's state after the save.
                            string[] ss = facetab.PersonFindByPage(face.IP).ResponseData.Split(':', '}');
                            if (ss.Length > 1)
                            {

                                if (ss.Length > 6)
                                {
                                    sumuser.Text = ss[7];
                                    string eventdata = facetab.PersonFindByPage(face.IP).ResponseData;
                                    getdataG(eventdata);


                                }
                            }


                        }
                        else
                        {
                            MessageBox.Show("ไม่สามารถเพิ่มผู้ใช้ได้กรุณาตรวจสอบ");
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Closes the entry panel and re-enables the ID box that btnedi_Click_1 locked.
        /// </summary>
        private void X_Click(object sender, EventArgs e)
        {
            paneladd.Visible = false;
            add = false;
            txtEnrollNumber.Enabled = true;
        }

        /// <summary>
        /// Wired to picdelete. It removes the selected ID from the terminal through
        /// facetab.deleteuser and reloads the grid on success. It only runs when face.ConnectFace
        /// accepts face.IP.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {

            if (face.ConnectFace(face.IP, 0))
            {
                ResponseMsg deleteResult = facetab.deleteuser(face.IP, txtEnrollNumber.Text);
                if (deleteResult.IsSuccess==false)
                {
                    MessageBox.Show("ไม่สามารถลบรูปได้");
                }
                else
                {

                    ut.showMsg(ut.Language == "th" ? "ทำการลบผู้ใช้สำเร็จ" : "Add user Success.", "");
                    string[] ss = facetab.PersonFindByPage(face.IP).ResponseData.Split(':', '}');

                    if (ss.Length > 1)
                    {
                        if (ss.Length > 6)
                        {
                            sumuser.Text = ss[7];
                            string eventdata = facetab.PersonFindByPage(face.IP).ResponseData;
                            getdataG(eventdata);


                        }
                    }
                }
               
            }

        }

        /// <summary>
        /// The row-entry handler wired to gvDeviceUsers. It copies the row into the entry fields
        /// and shows that person's Student.pic in pictureBox3. Any failure, such as no Student row,
        /// is swallowed.
        /// </summary>
        private void dataGridView1_RowEnter_1(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (add == true)
                {
                    return;
                }

                if (gvDeviceUsers.Rows.Count > 0)
                {
                    if (e.RowIndex >= 0)
                    {
                        txtEnrollNumber.Text = gvDeviceUsers["เลขที่ในกล้อง", e.RowIndex].Value.ToString();
                        txtnameuser.Text = gvDeviceUsers["ชื่อในกล้อง", e.RowIndex].Value.ToString();

                        // The terminal ID is matched against studentcode, which the save and
                        // download paths set equal to enrollnumber.
                        sql = " select pic from Student where studentcode = '" + Sq(txtEnrollNumber.Text) + "'";
                        Image img;
                        DataTable dt = new DataTable();
                        dt = ut.getTable(sql, 3000, false, false);
                        // A null table clears pictureBox1. An empty table makes Rows[0] throw into
                        // the catch, leaving pictureBox3 unchanged.
                        if (dt == null)
                        {
                            pictureBox1.Image = null;
                        }
                        else
                        {
                            // Student.pic can hold either a file path, as written by
                            // button3_Click, or base64 image data, as written by
                            // btnDownloadEnrollinfo_Click. Any value containing ".jpg" is treated
                            // as a path and read from disk.
                            if (dt.Rows[0][0].ToString().Contains(".jpg"))
                            {
                                string base64String = Convert.ToBase64String(File.ReadAllBytes(dt.Rows[0][0].ToString()));
                                byte[] bytes = Convert.FromBase64String(base64String);
                                using (var ms = new MemoryStream(bytes, 0, bytes.Length))
                                {
                                    Image returnImage = Image.FromStream(ms, true);//exact image
                                    pictureBox3.Image = returnImage;
                                }
                            }
                            else
                            {
                                Byte[] bytes = Convert.FromBase64String(dt.Rows[0][0].ToString());
                                using (var ms = new MemoryStream(bytes, 0, bytes.Length))
                                {
                                    Image returnImage = Image.FromStream(ms, true);//exact image
                                    pictureBox3.Image = returnImage;
                                }
                            }
                        }


                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void dataGridView1_RowsAdded_1(object sender, DataGridViewRowsAddedEventArgs e)
        {
            gvDeviceUsers.Rows[e.RowIndex].Height = 20;
        }

        /// <summary>
        /// Entering the upload tab (index 1) reloads the database user list and hides the
        /// terminal-only count and restore button; any other tab shows them again.
        /// </summary>
        private void tabAdd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tab.SelectedIndex == 0)
            {
            }
            if (tab.SelectedIndex == 1)
            {
                getdatauser();
            }
            if (tab.SelectedIndex == 1)
            {
                label42.Visible = false;
                sumuser.Visible = false;
                button4.Visible = false;
            }
            else
            {
                label42.Visible = true;
                sumuser.Visible = true;
                button4.Visible = true;
            }

        }
        /// <summary>
        /// Fills gv2 with Student rows, filtered by txtSearch2, and adds the unbound delflg check
        /// column that the upload flow reads.
        /// </summary>
        void getdatauser()
        {
            GC.Collect();
            table = new DataTable();
            // The count covers all of Student, unlike the listing below, which excludes
            // enrollnumber 0 and applies the search.
            sql = "SELECT count(enrollnumber)   FROM Student";
            table = ut.getTable(sql, 3000, false, false);
            labelconuser.Text = table.Rows[0][0].ToString();
            try
            {
                GC.Collect();
                sql = "SELECT studentcode,studentname,cardno,(select levelname from Level l where l.levelcode = s.levelcode) as levelname    FROM Student s where  s.enrollnumber != 0 ";
                if (txtSearch2.Text.Length > 0)
                {
                    // The search matches studentcode or studentname anywhere in the text. For
                    // example, "12" finds codes "12", "120" and "312".
                    sql = sql + " and (studentcode like N'%" + Sq(txtSearch2.Text) + "%' ";
                    sql = sql + " or studentname like N'%" + Sq(txtSearch2.Text) + "%') ";
                }
                sql += " order by s.studentcode";

                DataTable dt = new DataTable();
                dt = ut.getTable(sql, 3000, false, false);
                gv2.DataSource = dt;
                gv2.ReadOnly = false;
                
                if (gv2.Rows.Count > 0)
                {
                    // The query returns four columns, so more than four means delflg is already
                    // present and is not added twice. txtSearch2_TextChanged removes it first, so
                    // a search re-adds it with every box cleared.
                    if (gv2.ColumnCount > 4)
                    {

                    }
                    else
                    {
                        DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
                        chk.ValueType = typeof(bool);
                        chk.Name = "delflg";
                        chk.HeaderText = "delflg";
                        gv2.Columns.Add(chk);

                        foreach (DataGridViewRow row in gv2.Rows)
                        {
                            // Check state is kept as the strings "True"/"false".
                            // gv2_CellContentClick, cbAllType and the counters compare those
                            // strings, lower-cased where they read it.
                            row.Cells["delflg"].Value = "false";
                        }
                    }

                    gv2.Columns["studentcode"].HeaderText = ut.Language == "th" ? "เลขที่พนักงาน" : "ID";
                    gv2.Columns["studentcode"].Tag = ("เลขที่พนักงาน:ID");
                    gv2.Columns["studentcode"].Width = 60;
                    gv2.Columns["studentcode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อพนักงาน" : "Name";
                    gv2.Columns["studentname"].Tag = ("ชื่อพนักงาน:Name");


                    gv2.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["studentname"].Width = 150;
                    gv2.Columns["cardno"].HeaderText = ut.Language == "th" ? "รหัสบัตร" : "CardId";
                    gv2.Columns["cardno"].Tag = ("รหัสบัตร:CardId");

                    gv2.Columns["cardno"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["cardno"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["cardno"].Width = 100;

                    gv2.Columns["levelname"].HeaderText = ut.Language == "th" ? "แผนก" : "department";
                    gv2.Columns["levelname"].Tag = ("แผนก:department");


                    gv2.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["levelname"].Width = 150;
                    gv2.DefaultCellStyle.Font = new Font("Tahoma", 10);


                    gv2.Columns["delflg"].HeaderText = ut.Language == "th" ? "เลือก" : "select here";
                    gv2.Columns["delflg"].Tag = ("เลือก:select here");

                    gv2.Columns["delflg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["delflg"].Width = 50;

                    int iistar = 0;
                    string uuu = "0";


                    gv2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
            catch (Exception)
            {

            }


        }
        /// <summary>
        /// Wired to btmaddu. It opens a blank entry panel in add mode and clears buttonedit so Save
        /// creates rather than recreates.
        /// </summary>
        private void btmaddu_Click_1(object sender, EventArgs e)
        {
            try
            {
                add = true;
                paneladd.Visible = true;
                txtnameuser.Text = "";
                txtEnrollNumber.Text = "";
                pictureBox1.Image = null;
                buttonedit = false;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Edit needs a selected user. It locks the ID box so the delete-and-recreate in
        /// button3_Click targets the same ID.
        /// </summary>
        private void btnedi_Click_1(object sender, EventArgs e)
        {
            if(txtEnrollNumber.Text == "")
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกผู้ใช้" : "Add user Not", "");
            }
            else
            {
               
                paneladd.Visible = true;
                txtEnrollNumber.Enabled = false;
                buttonedit = true;
            }
        }

        /// <summary>
        /// Wired to btndelete. After confirmation it deletes through face.DeleteUser and does not
        /// reload the grid, unlike btndelete_Click.
        /// </summary>
        private void btndelete_Click_1(object sender, EventArgs e)
        {
           DialogResult dr = MessageBox.Show("คุณต้องการลบผู้ใช้ รหัส:" + txtEnrollNumber.Text + " ชื่อ: "+ txtnameuser.Text+" หรือไม่", "ลบผู้ใช้", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {

                // Repeats the outer Yes check, so it has no effect of its own.
                if (dr == DialogResult.Yes)
                {
                        if (face.ConnectFace(face.IP, 0))
                        {
                            face.DeleteUser(txtEnrollNumber.Text);
                            ut.showMsg2(ut.Language == "th" ? "ทำการลบผู้ใช้สำเร็จ" : "Delete Success.", "");
                        }
                }
            }

        }

        /// <summary>
        /// The delete-all runs only after FrmAskPass closes with the static FaceReg.ckepass true.
        /// That dialog is shown modally, so the flag is read after it closes.
        /// </summary>
        private void deleteall_Click_1(object sender, EventArgs e)
        {
            
            if (face.ConnectFace(face.IP, 0))
            {
                FrmAskPass frmA = new FrmAskPass();
                frmA.ShowDialog();
                if (FaceReg.ckepass == true)
                {
                    face.Deletedall();
                    ut.showMsg2(ut.Language == "th" ? "ทำการลบผู้ใช้ทั้งหมดสำเร็จ" : "Delete Success.", "");
                }
                else
                {

                    ut.showMsg2(ut.Language == "th" ? "Password ไม่ถูกต้อง" : "Delete not Success.", "");
                }
            }
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDlg = new FolderBrowserDialog();
            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                txtFolder.Text = folderDlg.SelectedPath.ToString();
            }
        }

        /// <summary>
        /// Toggles a gv2 check cell between "True" and "false". A null cell becomes "True", and
        /// anything else but "false" becomes "false".
        /// </summary>
        private void gv2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gv2.Columns[e.ColumnIndex].Name == "delflg")
            {
                if (gv2.Rows[e.RowIndex].Cells["delflg"].Value != null)
                {
                    if (gv2.Rows[e.RowIndex].Cells["delflg"].Value.ToString() == "false")
                    {
                        gv2.Rows[e.RowIndex].Cells["delflg"].Value = "True";
                    }
                    else
                    {
                        gv2.Rows[e.RowIndex].Cells["delflg"].Value = "false";
                    }
                }
                else
                {
                    gv2.Rows[e.RowIndex].Cells["delflg"].Value = "True";
                }
            }
        }

        private void gv2_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            gv2.Rows[e.RowIndex].Height = 20;
        }


        /// <summary>
        /// Sets every gv2 check cell at once with the same strings the toggle uses.
        /// </summary>
        private void cbAllType_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAllType.Checked == true)
            {
                for (int i = 0; i < gv2.Rows.Count; i++)
                {
                    gv2.Rows[i].Cells["delflg"].Value = "True";
                }
            }
            else
            {
                for (int i = 0; i < gv2.Rows.Count; i++)
                {
                    gv2.Rows[i].Cells["delflg"].Value = "false";
                }
            }
        }
        /// <summary>
        /// Step one of the upload: it counts checked users and, if any, opens the terminal picker
        /// filled by getEmp.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            con = 0;
            foreach (DataGridViewRow row in gv2.Rows)
            {
               
                try
                { 
                    // A null cell makes ToString throw. The empty catch just skips that row from
                    // the count.
                    if (row.Cells["delflg"].Value.ToString().ToLower() == "true")
                    {
                        con = con + 1;
                    }
                }
                catch (Exception) { }
            }


            if (con == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกกล้องอย่างน้อยหนึ่งเครื่องที่ต้องการจะอัพโหลดข้อมูลผู้ใช้" : "Please select at least one Time Attendace Machine you want to Management", "");
                gv2.Focus();
                return;
            }
            else
            {
                pnselectm.Visible = true;
                getEmp();
            }
        }
        /// <summary>
        /// Loads the facetab terminals into gvMachine with a literal "Disconnect" status and an
        /// unchecked bit column for selection.
        /// </summary>
        private void getEmp()
        {


            sql = "select machineno,isnull(machinename,'') as machinename,isnull(ip,'') as ip,";
            sql += "'Disconnect' as constatus," +
            "convert(bit,'0') as delflg from Machine where series = 'facetab' order by machineno";

            DataTable dt = ut.getTable(sql, 3000, false, false);
            if (dt != null)
            {
                // These columns are computed in the query, so they come back read-only and must be
                // opened up before the grid or code can change them.
                dt.Columns["constatus"].ReadOnly = false;
                dt.Columns["delflg"].ReadOnly = false;
            }

            gvMachine.DataSource = dt;

            if (dt != null)
            {
                if (gvMachine.Rows.Count > 0)
                {
                    gvMachine.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gvMachine.Columns["machineno"].HeaderText = ut.Language == "th" ? "เลขที่เครื่อง" : "Machine#";
                    gvMachine.Columns["machineno"].Tag = ("เลขที่เครื่อง:Machine#");
                    gvMachine.Columns["machineno"].Width = 50;
                    gvMachine.Columns["machineno"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gvMachine.Columns["machinename"].HeaderText = ut.Language == "th" ? "ชื่อเครื่อง" : "Description";
                    gvMachine.Columns["machinename"].Tag = ("ชื่อเครื่อง:Description");
                    gvMachine.Columns["machinename"].Width = 100;
                    gvMachine.Columns["ip"].HeaderText = "IP Address";
                    gvMachine.Columns["ip"].Tag = ("IP Address:IP Address");
                    gvMachine.Columns["ip"].Width = 110;
                    gvMachine.Columns["ip"].DefaultCellStyle.Alignment =DataGridViewContentAlignment.MiddleCenter;
                    gvMachine.Columns["constatus"].HeaderText = ut.Language == "th" ? "สถานะ" : "Status";
                    gvMachine.Columns["constatus"].Tag = ("สถานะ:Status");
                    gvMachine.Columns["constatus"].Width = 90;
                    gvMachine.Columns["delflg"].HeaderText = ut.Language == "th" ? "เลือกเครื่อง" : "select here";
                    gvMachine.Columns["delflg"].Tag = ("เลือกเครื่อง:select here");

                    gvMachine.Columns["delflg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // gvMachine itself is read-only, so only this column can be edited.
                    // gvMachine_CellContentClick does the actual toggling.
                    gvMachine.Columns["delflg"].ReadOnly = false;
                }
            }

        }

        /// <summary>
        /// Hides the picker and the progress labels and zeroes both counters for the next upload.
        /// </summary>
        private void exit_pn_Click(object sender, EventArgs e)
        {
            pnselectm.Visible = false;

            listBox.Visible = false;
            labelse.Visible = false;
            labelfull.Visible = false;
            label9.Visible = false;
            labelcon.Visible = false;
            con = 0;
            conreal = 0;
            labelcon.Text = conreal.ToString();
            labelfull.Text = con.ToString();
        }

        /// <summary>
        /// Step two of the upload. For every checked terminal and every checked gv2 row, it creates
        /// the person and sends the row's photo file. Results are listed in listBox.
        /// </summary>
        private void Upload_Click(object sender, EventArgs e)
        {

            Application.DoEvents();
            // The UI thread sleeps one second before starting the splash thread. Every early
            // return below stops that thread first.
            Thread eTh = new Thread(new ThreadStart(Splash));
            Thread.Sleep(1000);
            eTh.Start();

            lvload.Visible = true;

            listBox.Visible = true;
            labelse.Visible = true;
            labelfull.Visible = true;
            label9.Visible = true;
            labelcon.Visible = true;
            conreal = 0;
            labelfull.Text = Convert.ToInt32(con).ToString();
            labelcon.Text = Convert.ToInt32(conreal).ToString();
            listBox.Items.Clear();
            listBox.Items.Add("---------------------------");
            if (ut.Language == "th")
            {
                listBox.Items.Add("ลำดับ.    เลขที่พนง.    เครื่อง   ประเภทข้อมูล  ");
            }
            else
            {
                listBox.Items.Add("No.  Enroll#   mac        Type ");
            }
            listBox.Items.Add("---------------------------");
            if (gvMachine.Rows.Count == 0)
            {
                FrmScatch.Stop(eTh);
                return;
            }
            else
            {
                int conmac = 0;
                // First pass only checks that at least one terminal is ticked, stopping at the
                // first; a null cell is skipped by the catch.
                foreach (DataGridViewRow row in gvMachine.Rows)
                {
                    try
                    {
                        if (row.Cells["delflg"].Value.ToString().ToLower() == "true")
                        {
                            conmac = 1;
                            break;
                        }
                    }
                    catch (Exception) { }
                }


                if (conmac == 0)
                {
                    FrmScatch.Stop(eTh);
                    ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกกล้องอย่างน้อยหนึ่งเครื่องที่ต้องการจะอัพโหลดข้อมูลผู้ใช้" : "Please select at least one Time Attendace Machine you want to Management", "");
                    gvMachine.Focus();
                    return;
                }
                else
                {
                    conmac = 0;
                    int conNotSuccess = 0;
                    int sp = 0;

                    foreach (DataGridViewRow machine in gvMachine.Rows)
                    {
                        string mac = machine.Cells["machineno"].Value.ToString();

                        if (machine.Cells["delflg"].Value.ToString().ToLower() == "true")
                        {

                            // The counter restarts for each terminal, so list numbering starts
                            // again at 1 on the next one.
                            conreal = 0;
                            foreach (DataGridViewRow row in gv2.Rows)
                            {
                                string stid = row.Cells["studentcode"].Value.ToString();
                                string stidcard = row.Cells["cardno"].Value.ToString();

                                string sql = "";
                                // Read for every row, ticked or not. The value is used below as a
                                // file path.
                                sql = "select pic from Student where studentcode = '" + Sq(stid) + "'";
                                DataTable dt = new DataTable();
                                dt = ut.getTable(sql, 3000, false, false);

                                try
                                {
                                    if (row.Cells["delflg"].Value.ToString().ToLower() == "true")
                                    {
                                        if (face.ConnectFace(machine.Cells["ip"].Value.ToString(), 0))
                                        {

                                            string imgs = "";
                                            // A blank name falls back to the ID, so the terminal
                                            // always gets a non-empty name.
                                            if (row.Cells["studentname"].Value.ToString() == "")
                                            {
                                                ResponseMsg imges = facetab.PersonCreate(machine.Cells["ip"].Value.ToString(), stid, stid, "", "", "", "");
                                                imgs = imges.IsSuccess.ToString();

                                            }
                                            else
                                            {
                                                ResponseMsg imges = facetab.PersonCreate(machine.Cells["ip"].Value.ToString(), stid, row.Cells["studentname"].Value.ToString(), "", "", "", "");
                                                imgs = imges.IsSuccess.ToString();

                                            }
                                            Size size = new Size(300, 400);
                                            // pic must be a path to an image file. A base64 value,
                                            // as stored by the download, makes FromFile throw, and
                                            // the catch skips this row with no list entry.
                                            Image fullsizeImage = Image.FromFile(dt.Rows[0][0].ToString());
                                            fullsizeImage = resize(fullsizeImage, size);
                                            // Every row writes the same upcut.jpg, so rows are
                                            // processed one after another and each upload reads
                                            // only its own fresh copy.
                                            using (FileStream s = File.Create(Application.StartupPath + @"\upcut.jpg")) fullsizeImage.Save(s, System.Drawing.Imaging.ImageFormat.Jpeg);
                                            base64String = "";
                                            using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(Application.StartupPath + @"\upcut.jpg"))))
                                            {
                                                using (MemoryStream m = new MemoryStream())
                                                {
                                                    image.Save(m, image.RawFormat);
                                                    byte[] imageBytes = m.ToArray();
                                                    // Convert byte[] to Base64 String
                                                    base64String = Convert.ToBase64String(imageBytes);

                                                }
                                            }
                                            ResponseMsg imgup = facetab.Createimgup(stid,base64String, machine.Cells["ip"].Value.ToString());
                                            int dessuc = imgup.ResponseData.ToString().IndexOf("success");
                                            // imgs2 is cut from the reply but not used. Only
                                            // IsSuccess decides the result, yet a reply without
                                            // "success" or shorter than 11 characters past it
                                            // throws here and the row gets no list entry.
                                            string imgs2 = imgup.ResponseData.ToString().Substring(dessuc, 11);
                                            string k = imgup.IsSuccess.ToString();
                                            if (k == "True")
                                            {
                                                conreal = conreal + 1;

                                                listBox.Items.Add(conreal + ":     " + row.Cells["studentcode"].Value.ToString() + "      : " + mac + "    :     สำเร็จ");
                                                listBox.TopIndex = listBox.Items.Count - 1;

                                                labelcon.Text = conreal.ToString();
                                            }
                                            else
                                            {

                                                listBox.Items.Add(conreal + ":     " + row.Cells["studentcode"].Value.ToString() + "    : " + mac + "    :     ไม่สำเร็จ");
                                            }
                                        }

                                    }
                                    lvload.Visible = false;
                                }
                                catch (Exception) { }
                            }
                        }
                    }


                }

                // Reached after all terminals even if some rows failed, so the success message
                // does not mean every upload worked.
                FrmScatch.Stop(eTh);
                ut.showMsg2(ut.Language == "th" ? "ทำการดาวโหลดผู้ใช้สำเร็จ" : "Download user Success.", "");


                listBox.Items.Add("-------------------------------");
                listBox.TopIndex = listBox.Items.Count - 1;
                listBox.Items.Add("ดาวโหลดข้อมูลสำเร็จ");


                ut.processing = false;
            }

        }

        /// <summary>
        /// Ticks or clears every terminal at once. Upload_Click lower-cases the value, so "True"
        /// and "false" read the same as the bit values.
        /// </summary>
        private void ckeall_CheckedChanged(object sender, EventArgs e)
        {
            if (ckeall.Checked == true)
            {
                for (int i = 0; i < gvMachine.Rows.Count; i++)
                {
                    gvMachine.Rows[i].Cells["delflg"].Value = "True";
                }
            }
            else
            {
                for (int i = 0; i < gvMachine.Rows.Count; i++)
                {
                    gvMachine.Rows[i].Cells["delflg"].Value = "false";
                }
            }
        }
        private void gvMachine_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {


            if (e.RowIndex >= 0)
            {
                if (gvMachine.Columns[e.ColumnIndex].Name == "delflg")
                {
                    // The bit column's value prints as "True" or "False", so this flips it by
                    // storing 0 or 1. The first Upload_Click loop reads it back as "true" or
                    // "false".
                    gvMachine["delflg", e.RowIndex].Value = gvMachine["delflg", e.RowIndex].Value.ToString() == "True" ? 0 : 1;
                }
            }
        }

        /// <summary>
        /// Starts the splash before the confirmation, so it shows whether the user answers Yes or
        /// No, and is stopped either way.
        /// </summary>
        private void btnre_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            Thread eTh = new Thread(new ThreadStart(Splash));
            Thread.Sleep(1000);
            eTh.Start();
            DialogResult dr = MessageBox.Show("คุณต้องการ Restart กล้องหรือไม่", "Restart", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                face.Restart(face.IP);
            }
            else if (dr == DialogResult.No)
            {
            }
            FrmScatch.Stop(eTh);
        }

        /// <summary>
        /// Restores the connected terminal after confirmation, then sets result to NULL on its
        /// Machine row. The update is passed through ut.getTable, and its return value is not used.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            Thread eTh = new Thread(new ThreadStart(Splash));
            Thread.Sleep(1000);
            eTh.Start();
            DialogResult dr = MessageBox.Show("คุณต้องการ ล้างข้อมูลในกล้องทั้งหมด หรือไม่", "Restore", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                ut.showMsg2(ut.Language == "th" ? " กำลัง Restore.....กรุณารอซักครู่" : "Connect", "");

                face.Restore(face.IP);
                sql = "update  Machine set result = NULL where ip = '" + Sq(face.IP) + "'";
                DataTable dt = ut.getTable(sql, 3000, false, false);
            }
            else if (dr == DialogResult.No)
            {
            }
            FrmScatch.Stop(eTh);
        }

        private void txtse_TextChanged(object sender, EventArgs e)
        {
           

        }
        /// <summary>
        /// Both branches drop delflg and reload, so every search change clears all ticks.
        /// </summary>
        private void txtSearch2_TextChanged(object sender, EventArgs e)
        {
            if (txtSearch2.Text.Length > 0)
            {
                try
                {
                    gv2.Columns.Remove("delflg");
                }
                catch (Exception) { }
                getdatauser();
            }
            else
            {
                try
                {
                    gv2.Columns.Remove("delflg");
                }
                catch (Exception) { }
                getdatauser();
            }
        }

        private void pnselectm_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Bulk import from face.getuserall into Student, keyed on field 47. It also copies the
        /// photo named after field 8 from photoSourceFolder into txtFolder as &lt;field 47&gt;.jpg.
        /// </summary>
        private void picdownload_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("คุณต้องการดาวโหลดผู้ใช้จากเครื่องเข้าฐานข้อมูล  ", "ดาวโหลด", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                try
                {
                    // sumuser must hold a number. The "ผู้ใช้" placeholder makes Convert.ToInt32
                    // throw into the outer catch, so nothing runs before a terminal reports a
                    // count.
                    if (Convert.ToInt32(sumuser.Text) > 0)
                    {
                        Application.DoEvents();
                        Thread eTh = new Thread(new ThreadStart(Splash));
                        Thread.Sleep(1000);
                        eTh.Start();
                        int addedCount = 0;
                        personFields = null;

                        string[] ss = facetab.PersonFindByPage(face.IP).ResponseData.Split(':', '}');
                        sql = "select machineno from Machine  where machinename = N'" + Sq(combom.Text) + "'";
                        DataTable dtnew = ut.getTable(sql, 3000, false, false);

                        for (int i = 0; i < face.getuserall.Length; i++)
                        {

                            if (face.getuserall[i] != "")
                            {
                                try
                                {

                                    // The line is split on tab, newline and quote, and fixed
                                    // positions are read: 47 is the ID and studentcode, 38 the
                                    // name, and 8 the webusercode and photo name. A shorter line
                                    // throws and is skipped by the catch.
                                    personFields = face.getuserall[i].Split('\t', '\n', '"');
                                    sql = "select enrollnumber from student where  enrollnumber='" + Sq(personFields[47]) + "'";
                                    if (ut.haveData(sql).Length == 0)// add new
                                    {
                                        sql = "insert into student (studentcode,enrollnumber,studentname,cardno,webusercode) values (";
                                        sql = sql + "N'" + Sq(personFields[47]) + "','" + Sq(personFields[47]) + "',N'" + Sq(personFields[38]) + "',N'camera',N'" + Sq(personFields[8]) + "'";
                                        sql = sql + ")";
                                        ut.Execute(sql, 0);
                                        try
                                        {
                                            File.Copy(photoSourceFolder + "\\" + PicFileName(personFields[8]), txtFolder.Text + "\\" + PicFileName(personFields[47]), true);
                                        }
                                        catch (IOException iox)
                                        {
                                        }
                                        addedCount++;
                                    }
                                    else// update again
                                    {
                                        // In the update branch the copy has no inner catch, so a
                                        // missing photo ends that user's step in the outer
                                        // per-line catch; the update is already done.
                                        sql = "update student set cardno = 'camera',webusercode = '" + Sq(personFields[8]) + "',idcard = '" + Sq(dtnew.Rows[0][0]) + "' where enrollnumber='" + Sq(personFields[47]) + "'";
                                        ut.Execute(sql, 0);
                                        File.Copy(photoSourceFolder + "\\" + PicFileName(personFields[8]), txtFolder.Text + "\\" + PicFileName(personFields[47]), true);
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                        FrmScatch.Stop(eTh);

                        ut.showMsg2(ut.Language == "th" ? "ทำการดาวโหลดผู้ใช้สำเร็จ" : "Download user Success.", "");
                    }
                }
                catch (Exception) { }
            }
        }

        private void tabAdd_Selecting(object sender, TabControlCancelEventArgs e)
        {
         
        }

        /// <summary>
        /// Search in the terminal list. It reloads the full list, then filters it with a DataView
        /// on both columns and binds a copy of the result.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int okok = 0;
            GFinduser = true;

            string eventdata = facetab.PersonFindByPage(face.IP).ResponseData;
            getdataG(eventdata);
            
            DataTable  dtdbs = (DataTable)gvDeviceUsers.DataSource;

            DataView dv = new DataView(dtdbs);

            // Apostrophes are doubled for the filter literal. LIKE '%x%' keeps rows containing the
            // text: "12" keeps ids "12", "120" and "312", and names containing "12".
            dv.RowFilter = string.Format("[เลขที่ในกล้อง] like '%{0}%' or [ชื่อในกล้อง] like '%{0}%'", txtse.Text.Replace("'", "''"));

            gvDeviceUsers.DataSource =dv.ToTable();
        }

        /// <summary>
        /// Shows a database user's photo in pictureBox4 when a gv2 row is entered.
        /// </summary>
        private void gv2_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {


                if (gv2.Rows.Count > 0)
                {
                    if (e.RowIndex >= 0)
                    {
                        sql = " select pic from Student where studentcode = '" + Sq(gv2["studentcode", e.RowIndex].Value) + "'";
                        Image img;
                        DataTable dt = new DataTable();
                        dt = ut.getTable(sql, 3000, false, false);
                        if (dt == null)
                        {
                            pictureBox1.Image = null;
                        }
                        else
                        {
                           
                            // Only base64 values decode. A file-path value, as stored by
                            // button3_Click, throws and leaves the previous picture shown.
                            Byte[] bytes = Convert.FromBase64String(dt.Rows[0][0].ToString());
                            using (var ms = new MemoryStream(bytes, 0, bytes.Length))
                            {
                                Image returnImage = Image.FromStream(ms, true);//exact image
                                pictureBox4.Image = returnImage;
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        
        }

        /// <summary>
        /// Adds a point only while the left button is held, and invalidates so the paint handler
        /// runs again.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                points.Add(e.Location);
                pictureBox1.Invalidate();
            }
        }

        /// <summary>
        /// Each press starts a new outline from the press location.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            points.Clear();
            points.Add(e.Location);

        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.Red, GetRectangle());
        }
        /// <summary>
        /// Normalises two corners into a rectangle with positive size. Start (50,10) and end
        /// (20,40) give X=20, Y=10, width 30 and height 30.
        /// </summary>
        private Rectangle GetRectangle()
        {
            rect = new Rectangle();
            rect.X = Math.Min(StartLocation.X, EndLcation.X);
            rect.Y = Math.Min(StartLocation.Y, EndLcation.Y);
            rect.Width = Math.Abs(StartLocation.X - EndLcation.X);
            rect.Height = Math.Abs(StartLocation.Y - EndLcation.Y);
            return rect;
        }
        /// <summary>
        /// With at least three points and an image shown, it closes a smooth curve through the
        /// points and paints the image clipped to it into a bitmap the size of the control. The
        /// bitmap is written to the desktop as test.jpg.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
          

            if (points.Count < 3 || pictureBox1.Image == null)
            {
                return;
            }
            GP = new GraphicsPath();
            GP.AddClosedCurve(points.ToArray());
            Rectangle rect = pictureBox1.ClientRectangle;

            using (Bitmap bitmap = new Bitmap(rect.Width, rect.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.SetClip(GP);
                    g.DrawImage(pictureBox1.Image, Point.Empty);
                    bitmap.Save(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\test.jpg");
                }
            }

        }

        /// <summary>
        /// Import keyed on field 8 of each face.getuserall line, after face.getuser() refreshes
        /// that array. New users get idcard set to the picked terminal's machineno and a photo
        /// copy; existing users are only updated.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
      
                try
                {
              

                FolderBrowserDialog folderDlg = new FolderBrowserDialog();
                // On Cancel the earlier folder, or null, is kept and the import still runs.
                if (folderDlg.ShowDialog() == DialogResult.OK)
                {
                    photoSourceFolder = folderDlg.SelectedPath.ToString();
                }
                Application.DoEvents();
                Thread eTh = new Thread(new ThreadStart(Splash));
                Thread.Sleep(1000);
                eTh.Start();
                int addedCount = 0;
                personFields = null;

                face.getuser();
                sql = "select machineno from Machine  where machinename = N'" + Sq(combom.Text) + "'";
                DataTable dt = ut.getTable(sql, 3000, false, false);

                for (int i = 0; i < face.getuserall.Length; i++)
                {

                    if (face.getuserall[i] != "")
                    {
                        try
                        {


                            personFields = face.getuserall[i].Split('\t', '\n', '"');
                            sql = "select enrollnumber from student where  enrollnumber='" + Sq(personFields[8]) + "'";
                            if (ut.haveData(sql).Length == 0)// add new
                            {
                                sql = "insert into student (studentcode,enrollnumber,studentname,cardno,webusercode,idcard) values (";
                                sql = sql + "N'" + Sq(personFields[8]) + "','" + Sq(personFields[8]) + "',N'" + Sq(personFields[38]) + "',N'camera',N'" + Sq(personFields[8]) + "','" + Sq(dt.Rows[0][0]) + "'";
                                sql = sql + ")";
                                ut.Execute(sql, 0);
                                Image theImage;

                                // The photo is re-saved into txtFolder under the same name. A
                                // missing file or a bad name throws after the insert and skips the
                                // count for that user.
                                theImage = Image.FromFile(photoSourceFolder + "\\" + PicFileName(personFields[8]));
                                theImage.Save(txtFolder.Text + "\\" + PicFileName(personFields[8]));
                            }
                            else// update again
                            {
                                sql = "update student set cardno = 'camera',webusercode = '" + Sq(personFields[8]) + "',idcard = '" + Sq(dt.Rows[0][0]) + "' where enrollnumber='" + Sq(personFields[8]) + "'";
                                ut.Execute(sql, 0);
                            }

                            addedCount++;
                        }
                        catch (Exception) { }
                    }
                }
                FrmScatch.Stop(eTh);

                ut.showMsg2(ut.Language == "th" ? "ทำการดาวโหลดผู้ใช้สำเร็จ" : "Download user Success.", "");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same import as pictureBox5_Click, but it copies the photo with File.Copy inside its own
        /// IOException catch. A missing photo still lets the user be counted.
        /// </summary>
        private void label7_Click(object sender, EventArgs e)
        {
   
                try
                {


                    FolderBrowserDialog folderDlg = new FolderBrowserDialog();
                    if (folderDlg.ShowDialog() == DialogResult.OK)
                    {
                        photoSourceFolder = folderDlg.SelectedPath.ToString();
                    }
                    Application.DoEvents();
                    Thread eTh = new Thread(new ThreadStart(Splash));
                    Thread.Sleep(1000);
                    eTh.Start();
                    int addedCount = 0;
                    personFields = null;

                    face.getuser();
             
                    sql = "select machineno from Machine  where machinename = N'" + Sq(combom.Text) + "'";
                    DataTable dt = ut.getTable(sql, 3000, false, false);
 
                    for (int i = 0; i < face.getuserall.Length; i++)
                    {

                        if (face.getuserall[i] != "")
                        {
                            try
                            {


                                personFields = face.getuserall[i].Split('\t', '\n', '"');
                                sql = "select enrollnumber from student where  enrollnumber='" + Sq(personFields[8]) + "'";

                                if (ut.haveData(sql).Length == 0)// add new
                                {
                                    sql = "insert into student (studentcode,enrollnumber,studentname,cardno,webusercode,idcard) values (";
                                    sql = sql + "N'" + Sq(personFields[8]) + "','" + Sq(personFields[8]) + "',N'" + Sq(personFields[38]) + "',N'camera',N'" + Sq(personFields[8]) + "','" + Sq(dt.Rows[0][0]) + "'";
                                    sql = sql + ")";

                                    ut.Execute(sql, 0);

                                    try
                                    {
                                        File.Copy(photoSourceFolder + "\\" + PicFileName(personFields[8]), txtFolder.Text + "\\" + PicFileName(personFields[8]), true);
                                    }
                                    catch (IOException iox)
                                    {
                                    }
                                }
                                else// update again
                                {
                                    sql = "update student set cardno = 'camera',webusercode = '" + Sq(personFields[8]) + "',idcard = '" + Sq(dt.Rows[0][0]) + "' where enrollnumber='" + Sq(personFields[8]) + "'";
                                    ut.Execute(sql, 0);
                                }

                                addedCount++;
                            }
                            catch (Exception) { }
                        }
                    }
                    FrmScatch.Stop(eTh);

                    ut.showMsg2(ut.Language == "th" ? "ทำการดาวโหลดผู้ใช้สำเร็จ" : "Download user Success.", "");
                }
                catch (Exception) { }
            
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {
            face.cleanLog(face.IP);
        }

        private void groupBox8_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pushes the clock to the connected terminal, ignoring any failure.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                facetab.SetTime(face.IP);
            }
            catch (Exception)
            {
            }
        }

        private void Splash1()
        {
            FrmScatch FRC = new FrmScatch(ut);
            Application.Run(FRC);

        }

        /// <summary>
        /// Pulls every person from the terminal into Student, including the face crop downloaded as
        /// base64 into pic. Each result is logged in lBox.
        /// </summary>
        private void btnDownloadEnrollinfo_Click(object sender, EventArgs e)
        {
            Thread eTh = null;
            try
            {


                eTh = new Thread(new ThreadStart(Splash));
                // The UI thread waits 2.5 seconds before the splash thread starts. The catch stops
                // that thread if anything below throws.
                Thread.Sleep(2500);
                eTh.Start();
                string eventdata = facetab.PersonFind(face.IP).ResponseData;
                EventFacetabDownload portfaceT = JsonConvert.DeserializeObject<EventFacetabDownload>(eventdata);

                lBox.Items.Clear();
                lBox.Items.Add("----------------------------------------");
                lBox.Items.Add("เลขที่พนง.  ชื่อพนักงาน  รหัสบัตร  สถานะ");

                for(int i=0;i< portfaceT.data.Count;i++)
                {
                    string cardid = portfaceT.data[i].idcardNum;
                    string id = portfaceT.data[i].id;
                    string name = portfaceT.data[i].name;

                    string eventdatashowpic = facetab.facefind(face.IP, id).ResponseData;
                    EventGetPic portfaceTshowpic = JsonConvert.DeserializeObject<EventGetPic>(eventdatashowpic);


                    // A person with no face entry is logged as failed and nothing is written for
                    // them.
                    if (portfaceTshowpic.data !=null)
                    {
                        // Only the first face entry is used. Its croplmgPath is fetched over HTTP
                        // with the terminal password, and a WebException leaves Picfacetab empty.
                        string linkpic = portfaceTshowpic.data[0].croplmgPath.ToString();
                         byte[] download;
                         string Picfacetab = "";
                            using (var client = new WebClient())
                            {
                            try
                            {
                                if (linkpic != "")
                                {
                                    client.Credentials = new NetworkCredential("admin", FaceregK.pass);
                                    download = client.DownloadData(linkpic);
                                    Picfacetab = Convert.ToBase64String(download, 0, download.Length);
                                }

                            }
                            catch (WebException s)
                            {


                            }

                        }
                        int Number;
                        // IDs must parse as Int32 because the insert writes enrollnumber unquoted.
                        // "105" passes, while "A12" is logged as failed and skipped.
                        bool result = Int32.TryParse(id, out Number);
                        if (!result)
                        {
                            lBox.Items.Add("----------------------------------------");
                            lBox.Items.Add(id + "             " + name + "             ไม่สำเร็จ");
                            lBox.Items.Add("----------------------------------------");
                        }
                        else
                            {
                            string select = "select enrollnumber from student where enrollnumber ='" + id+"'";
                                DataTable dt = ut.getTable(select, 3000, false, false);

                                // The code treats a null table as no existing row and inserts with
                                // the photo. An existing row only gets its card number updated,
                                // and only when the terminal reports one.
                                if (dt == null)
                                {

                                    sql = "";
                                    sql = "insert into student (studentcode,enrollnumber,studentname,cardno,webusercode,pic) values (";

                                    sql = sql + "N'" + id + "'," + id + ",N'" + Sq(name) + "',N'" + Sq(cardid) + "','" + id + "','" + Picfacetab + "')";
                                    ut.Execute(sql, 0);
                                    lBox.Items.Add("----------------------------------------");
                                    lBox.Items.Add(id + "             " + name + "             " + cardid + "             เพิ่มสำเร็จ");
                                    lBox.Items.Add("----------------------------------------");
                                }
                                else
                                {
                                if (cardid != string.Empty)
                                {

                                    sql = "";
                                    sql = "update Student set cardno='" + Sq(cardid) + "' where enrollnumber ='" + id + "' ";
                                    ut.Execute(sql, 0);
                                    lBox.Items.Add("--------------------------------------");
                                    lBox.Items.Add(id + "             " + name + "             " + cardid + "             รหัสบัตรสำเร็จ");
                                    lBox.Items.Add("--------------------------------------");
                                }
                            }
                        }
                    }
                    else
                    {
                        lBox.Items.Add("----------------------------------------");
                        lBox.Items.Add(id + "             " + name + "             ไม่สำเร็จ");
                        lBox.Items.Add("----------------------------------------");
                    }


                }
              

                FrmScatch.Stop(eTh);

            }
            catch (Exception s)
            {
                if (eTh != null)
                {
                    FrmScatch.Stop(eTh);
                }
                MessageBox.Show(xxstrid  + s.ToString());
            }
        }

        /// <summary>
        /// Disposes the component container when disposing, then lets the base form release its
        /// handle and controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires events. Several image boxes share handlers with buttons:
        /// picadd uses btmaddu_Click, picsave uses button3_Click, picim uses
        /// btnBrowsePicture_Click, picdelete uses btndelete_Click, picedit uses btnedi_Click_1,
        /// picconnect uses btnconnect_Click, picup uses Upload_Click and picselect uses
        /// btnUpload_Click. gvDeviceUsers uses the _1 row handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.groupBox1 = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.tab = new TabControl();
            this.tabPage1 = new TabPage();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.paneladd = new Panel();
            this.piccancle = new PictureBox();
            this.picsave = new PictureBox();
            this.picim = new PictureBox();
            this.X = new Button();
            this.label7 = new Label();
            this.groupBox5 = new GroupBox();
            this.pictureBox1 = new PictureBox();
            this.btnOpenFolder = new Button();
            this.txtnameuser = new TextBox();
            this.txtFolder = new TextBox();
            this.label29 = new Label();
            this.txtEnrollNumber = new TextBox();
            this.label22 = new Label();
            this.groupBox9 = new GroupBox();
            this.pictureBox3 = new PictureBox();
            this.checkall = new CheckBox();
            this.picdelete = new PictureBox();
            this.picedit = new PictureBox();
            this.picadd = new PictureBox();
            this.gvDeviceUsers = new DataGridView();
            this.button1 = new Button();
            this.btnBrowsePicture = new Button();
            this.btnconnect = new Button();
            this.btmaddu = new Button();
            this.label8 = new Label();
            this.btnedi = new Button();
            this.txtse = new TextBox();
            this.btndelete = new Button();
            this.deleteall = new Button();
            this.button3 = new Button();
            this.button2 = new Button();
            this.button4 = new Button();
            this.tabPage2 = new TabPage();
            this.pnselectm = new Panel();
            this.button5 = new Button();
            this.listBox = new ListBox();
            this.picup = new PictureBox();
            this.labelfull = new Label();
            this.groupBox6 = new GroupBox();
            this.label35 = new Label();
            this.gvMachine = new DataGridView();
            this.ckeall = new CheckBox();
            this.Upload = new Button();
            this.label40 = new Label();
            this.label9 = new Label();
            this.labelcon = new Label();
            this.labelse = new Label();
            this.exit_pn = new Button();
            this.groupBox7 = new GroupBox();
            this.groupBox10 = new GroupBox();
            this.pictureBox4 = new PictureBox();
            this.labelconuser = new Label();
            this.lvload = new Label();
            this.picselect = new PictureBox();
            this.gv2 = new DataGridView();
            this.cbAllType = new CheckBox();
            this.txtSearch2 = new TextBox();
            this.btnSearch2 = new Button();
            this.label32 = new Label();
            this.btnUpload = new Button();
            this.groupBox8 = new GroupBox();
            this.lBox = new ListBox();
            this.btnDownloadEnrollinfo = new Button();
            this.picconnect = new PictureBox();
            this.lbIP = new Label();
            this.combom = new ComboBox();
            this.lbconnect = new Label();
            this.label4 = new Label();
            this.label42 = new Label();
            this.sumuser = new Label();
            this.saveFileDialog1 = new SaveFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tab.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.paneladd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.piccancle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picsave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picim)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picdelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picedit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picadd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeviceUsers)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.pnselectm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picup)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMachine)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picselect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv2)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picconnect)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox1.BackColor = SystemColors.ButtonHighlight;
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox8);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(1066, 1223);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "เพิ่มผู้ใช้";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = SystemColors.ButtonHighlight;
            this.groupBox4.Controls.Add(this.tab);
            this.groupBox4.Location = new Point(175, 9);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(889, 906);
            this.groupBox4.TabIndex = 28;
            this.groupBox4.TabStop = false;
            // 
            // tab
            // 
            this.tab.AccessibleDescription = "เพิ่มข้อมูลผู้ใช้";
            this.tab.AccessibleName = "เพิ่มข้อมูลผู้ใช้";
            this.tab.Appearance = TabAppearance.Buttons;
            this.tab.Controls.Add(this.tabPage1);
            this.tab.Controls.Add(this.tabPage2);
            this.tab.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.tab.HotTrack = true;
            this.tab.Location = new Point(3, 16);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new Size(883, 887);
            this.tab.TabIndex = 32;
            this.tab.TabStop = false;
            this.tab.SelectedIndexChanged += new EventHandler(this.tabAdd_SelectedIndexChanged);
            this.tab.Selecting += new TabControlCancelEventHandler(this.tabAdd_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.tabPage1.ForeColor = Color.FromArgb(0, 0, 64);
            this.tabPage1.Location = new Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(875, 858);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "เพิ่มผู้ใช้งาน";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox2.BackColor = SystemColors.ButtonHighlight;
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Location = new Point(6, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(716, 978);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "รายละเอียดผู้ใช้";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.paneladd);
            this.groupBox3.Controls.Add(this.groupBox9);
            this.groupBox3.Controls.Add(this.checkall);
            this.groupBox3.Controls.Add(this.picdelete);
            this.groupBox3.Controls.Add(this.picedit);
            this.groupBox3.Controls.Add(this.picadd);
            this.groupBox3.Controls.Add(this.gvDeviceUsers);
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.btnBrowsePicture);
            this.groupBox3.Controls.Add(this.btnconnect);
            this.groupBox3.Controls.Add(this.btmaddu);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.btnedi);
            this.groupBox3.Controls.Add(this.txtse);
            this.groupBox3.Controls.Add(this.btndelete);
            this.groupBox3.Controls.Add(this.deleteall);
            this.groupBox3.Controls.Add(this.button3);
            this.groupBox3.Controls.Add(this.button2);
            this.groupBox3.Controls.Add(this.button4);
            this.groupBox3.Location = new Point(6, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(689, 562);
            this.groupBox3.TabIndex = 28;
            this.groupBox3.TabStop = false;
            // 
            // paneladd
            // 
            this.paneladd.AutoScroll = true;
            this.paneladd.BorderStyle = BorderStyle.FixedSingle;
            this.paneladd.Controls.Add(this.piccancle);
            this.paneladd.Controls.Add(this.picsave);
            this.paneladd.Controls.Add(this.picim);
            this.paneladd.Controls.Add(this.X);
            this.paneladd.Controls.Add(this.label7);
            this.paneladd.Controls.Add(this.groupBox5);
            this.paneladd.Controls.Add(this.btnOpenFolder);
            this.paneladd.Controls.Add(this.txtnameuser);
            this.paneladd.Controls.Add(this.txtFolder);
            this.paneladd.Controls.Add(this.label29);
            this.paneladd.Controls.Add(this.txtEnrollNumber);
            this.paneladd.Controls.Add(this.label22);
            this.paneladd.Location = new Point(43, 69);
            this.paneladd.Name = "paneladd";
            this.paneladd.Size = new Size(529, 255);
            this.paneladd.TabIndex = 18;
            // 
            // piccancle
            // 
            this.piccancle.BackgroundImage = Properties.Resources.btscancle;
            this.piccancle.Location = new Point(335, 132);
            this.piccancle.Name = "piccancle";
            this.piccancle.Size = new Size(106, 43);
            this.piccancle.TabIndex = 23;
            this.piccancle.TabStop = false;
            this.piccancle.Click += new EventHandler(this.button2_Click);
            // 
            // picsave
            // 
            this.picsave.BackgroundImage = Properties.Resources.btsave;
            this.picsave.Location = new Point(223, 132);
            this.picsave.Name = "picsave";
            this.picsave.Size = new Size(106, 43);
            this.picsave.TabIndex = 22;
            this.picsave.TabStop = false;
            this.picsave.Click += new EventHandler(this.button3_Click);
            // 
            // picim
            // 
            this.picim.BackgroundImage = Properties.Resources.btpi1;
            this.picim.Location = new Point(38, 207);
            this.picim.Name = "picim";
            this.picim.Size = new Size(113, 43);
            this.picim.TabIndex = 21;
            this.picim.TabStop = false;
            this.picim.Click += new EventHandler(this.btnBrowsePicture_Click);
            // 
            // X
            // 
            this.X.AccessibleDescription = "X";
            this.X.AccessibleName = "X";
            this.X.BackColor = Color.FromArgb(0, 0, 64);
            this.X.Cursor = Cursors.Hand;
            this.X.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.X.ForeColor = Color.White;
            this.X.Location = new Point(494, 3);
            this.X.Name = "X";
            this.X.Size = new Size(30, 30);
            this.X.TabIndex = 2;
            this.X.TabStop = false;
            this.X.Text = "X";
            this.X.UseVisualStyleBackColor = false;
            this.X.Click += new EventHandler(this.X_Click);
            // 
            // label7
            // 
            this.label7.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = Color.FromArgb(0, 0, 64);
            this.label7.Location = new Point(220, 220);
            this.label7.Name = "label7";
            this.label7.Size = new Size(71, 20);
            this.label7.TabIndex = 19;
            this.label7.Text = "โฟร์เดอร์เก็บรูป";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            this.label7.Visible = false;
            this.label7.Click += new EventHandler(this.label7_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.pictureBox1);
            this.groupBox5.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.groupBox5.ForeColor = Color.FromArgb(0, 0, 64);
            this.groupBox5.Location = new Point(12, 12);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(158, 188);
            this.groupBox5.TabIndex = 19;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "รูปถ่าย";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(6, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(146, 161);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseDown += new MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.BackColor = Color.FromArgb(0, 0, 64);
            this.btnOpenFolder.Cursor = Cursors.Hand;
            this.btnOpenFolder.ForeColor = SystemColors.ButtonFace;
            this.btnOpenFolder.Location = new Point(477, 219);
            this.btnOpenFolder.Margin = new Padding(3, 2, 3, 2);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new Size(40, 24);
            this.btnOpenFolder.TabIndex = 20;
            this.btnOpenFolder.TabStop = false;
            this.btnOpenFolder.Text = "...";
            this.btnOpenFolder.TextAlign = ContentAlignment.TopCenter;
            this.btnOpenFolder.UseVisualStyleBackColor = false;
            this.btnOpenFolder.Visible = false;
            this.btnOpenFolder.Click += new EventHandler(this.btnOpenFolder_Click);
            // 
            // txtnameuser
            // 
            this.txtnameuser.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.txtnameuser.Location = new Point(315, 95);
            this.txtnameuser.Name = "txtnameuser";
            this.txtnameuser.Size = new Size(156, 20);
            this.txtnameuser.TabIndex = 2;
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new Point(300, 220);
            this.txtFolder.Margin = new Padding(3, 2, 3, 2);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new Size(171, 21);
            this.txtFolder.TabIndex = 19;
            this.txtFolder.TabStop = false;
            this.txtFolder.Tag = "";
            this.txtFolder.Visible = false;
            // 
            // label29
            // 
            this.label29.AccessibleDescription = "ชื่อพนักงานในกล้อง :";
            this.label29.AccessibleName = "Name :";
            this.label29.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.label29.ForeColor = Color.FromArgb(0, 0, 64);
            this.label29.Location = new Point(199, 94);
            this.label29.Name = "label29";
            this.label29.Size = new Size(110, 20);
            this.label29.TabIndex = 2;
            this.label29.Text = "ชื่อพนักงานในกล้อง :";
            this.label29.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtEnrollNumber
            // 
            this.txtEnrollNumber.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.txtEnrollNumber.Location = new Point(315, 66);
            this.txtEnrollNumber.Name = "txtEnrollNumber";
            this.txtEnrollNumber.Size = new Size(105, 20);
            this.txtEnrollNumber.TabIndex = 9;
            // 
            // label22
            // 
            this.label22.AccessibleDescription = "เลขที่ในกล้อง :";
            this.label22.AccessibleName = "Enroll # :";
            this.label22.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.label22.ForeColor = Color.FromArgb(0, 0, 64);
            this.label22.Location = new Point(176, 65);
            this.label22.Name = "label22";
            this.label22.Size = new Size(133, 17);
            this.label22.TabIndex = 8;
            this.label22.Text = "เลขที่ในเครื่องบันทึก :";
            this.label22.TextAlign = ContentAlignment.MiddleRight;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.pictureBox3);
            this.groupBox9.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.groupBox9.ForeColor = Color.FromArgb(0, 0, 64);
            this.groupBox9.Location = new Point(512, 52);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(158, 188);
            this.groupBox9.TabIndex = 20;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "รูปถ่าย";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox3.Location = new Point(6, 21);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(146, 161);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 17;
            this.pictureBox3.TabStop = false;
            // 
            // checkall
            // 
            this.checkall.AutoSize = true;
            this.checkall.Location = new Point(619, 26);
            this.checkall.Name = "checkall";
            this.checkall.Size = new Size(63, 17);
            this.checkall.TabIndex = 38;
            this.checkall.Text = "ทั้งหมด";
            this.checkall.UseVisualStyleBackColor = true;
            this.checkall.Visible = false;
            // 
            // picdelete
            // 
            this.picdelete.BackgroundImage = Properties.Resources.ลบ;
            this.picdelete.Location = new Point(538, 246);
            this.picdelete.Name = "picdelete";
            this.picdelete.Size = new Size(85, 41);
            this.picdelete.TabIndex = 31;
            this.picdelete.TabStop = false;
            this.picdelete.Click += new EventHandler(this.btndelete_Click);
            // 
            // picedit
            // 
            this.picedit.BackgroundImage = Properties.Resources.แก้ไข;
            this.picedit.Location = new Point(487, 5);
            this.picedit.Name = "picedit";
            this.picedit.Size = new Size(85, 41);
            this.picedit.TabIndex = 30;
            this.picedit.TabStop = false;
            this.picedit.Click += new EventHandler(this.btnedi_Click_1);
            // 
            // picadd
            // 
            this.picadd.BackgroundImage = Properties.Resources.เพิ่ม;
            this.picadd.Location = new Point(388, 4);
            this.picadd.Name = "picadd";
            this.picadd.Size = new Size(83, 40);
            this.picadd.TabIndex = 29;
            this.picadd.TabStop = false;
            this.picadd.Click += new EventHandler(this.btmaddu_Click);
            // 
            // gvDeviceUsers
            // 
            this.gvDeviceUsers.AllowUserToAddRows = false;
            this.gvDeviceUsers.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(192, 255, 255);
            dataGridViewCellStyle1.ForeColor = Color.Black;
            this.gvDeviceUsers.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gvDeviceUsers.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.gvDeviceUsers.BackgroundColor = Color.FromArgb(192, 255, 255);
            this.gvDeviceUsers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDeviceUsers.Location = new Point(23, 52);
            this.gvDeviceUsers.MinimumSize = new Size(200, 200);
            this.gvDeviceUsers.Name = "gvDeviceUsers";
            this.gvDeviceUsers.ReadOnly = true;
            this.gvDeviceUsers.RowHeadersWidth = 25;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(0, 192, 192);
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            this.gvDeviceUsers.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvDeviceUsers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvDeviceUsers.Size = new Size(450, 475);
            this.gvDeviceUsers.TabIndex = 21;
            this.gvDeviceUsers.TabStop = false;
            this.gvDeviceUsers.RowEnter += new DataGridViewCellEventHandler(this.dataGridView1_RowEnter_1);
            this.gvDeviceUsers.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGridView1_RowsAdded_1);
            // 
            // button1
            // 
            this.button1.BackgroundImageLayout = ImageLayout.Zoom;
            this.button1.Cursor = Cursors.Hand;
            this.button1.Location = new Point(330, 15);
            this.button1.Name = "button1";
            this.button1.Size = new Size(24, 20);
            this.button1.TabIndex = 27;
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // btnBrowsePicture
            // 
            this.btnBrowsePicture.AccessibleDescription = "เลือกรูป";
            this.btnBrowsePicture.AccessibleName = "Esc - Cancel";
            this.btnBrowsePicture.BackColor = Color.FromArgb(255, 224, 192);
            this.btnBrowsePicture.Cursor = Cursors.Hand;
            this.btnBrowsePicture.Location = new Point(175, 406);
            this.btnBrowsePicture.Name = "btnBrowsePicture";
            this.btnBrowsePicture.Size = new Size(126, 34);
            this.btnBrowsePicture.TabIndex = 2;
            this.btnBrowsePicture.TabStop = false;
            this.btnBrowsePicture.Text = "เลือกรูป";
            this.btnBrowsePicture.UseVisualStyleBackColor = true;
            this.btnBrowsePicture.Click += new EventHandler(this.btnBrowsePicture_Click);
            // 
            // btnconnect
            // 
            this.btnconnect.BackgroundImage = Properties.Resources.connect;
            this.btnconnect.Location = new Point(295, 367);
            this.btnconnect.Name = "btnconnect";
            this.btnconnect.Size = new Size(106, 46);
            this.btnconnect.TabIndex = 29;
            this.btnconnect.UseVisualStyleBackColor = true;
            this.btnconnect.Click += new EventHandler(this.btnconnect_Click);
            // 
            // btmaddu
            // 
            this.btmaddu.AccessibleDescription = "เพิ่ม";
            this.btmaddu.AccessibleName = "F2 - Add";
            this.btmaddu.BackgroundImage = Properties.Resources.เพิ่ม;
            this.btmaddu.Cursor = Cursors.Hand;
            this.btmaddu.Location = new Point(283, 386);
            this.btmaddu.Name = "btmaddu";
            this.btmaddu.Size = new Size(96, 48);
            this.btmaddu.TabIndex = 22;
            this.btmaddu.TabStop = false;
            this.btmaddu.UseVisualStyleBackColor = true;
            this.btmaddu.Visible = false;
            this.btmaddu.Click += new EventHandler(this.btmaddu_Click_1);
            // 
            // label8
            // 
            this.label8.AccessibleDescription = "ค้นหาคำ :";
            this.label8.AccessibleName = "Search :";
            this.label8.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = Color.FromArgb(0, 0, 64);
            this.label8.Location = new Point(131, 17);
            this.label8.Name = "label8";
            this.label8.Size = new Size(64, 17);
            this.label8.TabIndex = 26;
            this.label8.Text = "ค้นหาคำ :";
            this.label8.TextAlign = ContentAlignment.TopRight;
            // 
            // btnedi
            // 
            this.btnedi.AccessibleDescription = " แก้ไข";
            this.btnedi.AccessibleName = " Edit";
            this.btnedi.Cursor = Cursors.Hand;
            this.btnedi.Location = new Point(298, 350);
            this.btnedi.Name = "btnedi";
            this.btnedi.Size = new Size(70, 32);
            this.btnedi.TabIndex = 23;
            this.btnedi.TabStop = false;
            this.btnedi.Text = "แก้ไข";
            this.btnedi.UseVisualStyleBackColor = true;
            this.btnedi.Visible = false;
            this.btnedi.Click += new EventHandler(this.btnedi_Click_1);
            // 
            // txtse
            // 
            this.txtse.Location = new Point(197, 15);
            this.txtse.Name = "txtse";
            this.txtse.Size = new Size(133, 21);
            this.txtse.TabIndex = 25;
            this.txtse.TabStop = false;
            this.txtse.TextChanged += new EventHandler(this.txtse_TextChanged);
            // 
            // btndelete
            // 
            this.btndelete.AccessibleDescription = "ลบ";
            this.btndelete.AccessibleName = "Del";
            this.btndelete.Cursor = Cursors.Hand;
            this.btndelete.Location = new Point(309, 374);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new Size(70, 32);
            this.btndelete.TabIndex = 24;
            this.btndelete.TabStop = false;
            this.btndelete.Text = "ลบ";
            this.btndelete.UseVisualStyleBackColor = true;
            this.btndelete.Click += new EventHandler(this.btndelete_Click_1);
            // 
            // deleteall
            // 
            this.deleteall.AccessibleDescription = " ลบทั้งหมด";
            this.deleteall.AccessibleName = "deleteall";
            this.deleteall.Cursor = Cursors.Hand;
            this.deleteall.Location = new Point(283, 469);
            this.deleteall.Name = "deleteall";
            this.deleteall.Size = new Size(103, 32);
            this.deleteall.TabIndex = 28;
            this.deleteall.TabStop = false;
            this.deleteall.Text = " ลบทั้งหมด";
            this.deleteall.UseVisualStyleBackColor = true;
            this.deleteall.Visible = false;
            this.deleteall.Click += new EventHandler(this.deleteall_Click_1);
            // 
            // button3
            // 
            this.button3.AccessibleDescription = "บันทึก";
            this.button3.AccessibleName = "Save";
            this.button3.BackColor = Color.FromArgb(255, 224, 192);
            this.button3.Cursor = Cursors.Hand;
            this.button3.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.button3.Location = new Point(268, 440);
            this.button3.Name = "button3";
            this.button3.Size = new Size(83, 30);
            this.button3.TabIndex = 0;
            this.button3.TabStop = false;
            this.button3.Text = "บันทึก";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.AccessibleDescription = " ยกเลิก";
            this.button2.AccessibleName = "Cancel";
            this.button2.BackColor = Color.FromArgb(255, 224, 192);
            this.button2.Cursor = Cursors.Hand;
            this.button2.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.button2.Location = new Point(253, 395);
            this.button2.Name = "button2";
            this.button2.Size = new Size(83, 30);
            this.button2.TabIndex = 1;
            this.button2.TabStop = false;
            this.button2.Text = "Esc - ยกเลิก";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button4
            // 
            this.button4.BackgroundImage = Properties.Resources.btnre;
            this.button4.Location = new Point(286, 355);
            this.button4.Name = "button4";
            this.button4.Size = new Size(122, 46);
            this.button4.TabIndex = 34;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pnselectm);
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Location = new Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(875, 858);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "อัพโหลด";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnselectm
            // 
            this.pnselectm.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pnselectm.Controls.Add(this.button5);
            this.pnselectm.Controls.Add(this.listBox);
            this.pnselectm.Controls.Add(this.picup);
            this.pnselectm.Controls.Add(this.labelfull);
            this.pnselectm.Controls.Add(this.groupBox6);
            this.pnselectm.Controls.Add(this.label9);
            this.pnselectm.Controls.Add(this.labelcon);
            this.pnselectm.Controls.Add(this.labelse);
            this.pnselectm.Controls.Add(this.exit_pn);
            this.pnselectm.Location = new Point(22, 7);
            this.pnselectm.Name = "pnselectm";
            this.pnselectm.Size = new Size(847, 450);
            this.pnselectm.TabIndex = 18;
            this.pnselectm.Visible = false;
            this.pnselectm.Paint += new PaintEventHandler(this.pnselectm_Paint);
            // 
            // button5
            // 
            this.button5.Location = new Point(535, 366);
            this.button5.Name = "button5";
            this.button5.Size = new Size(104, 31);
            this.button5.TabIndex = 38;
            this.button5.Text = "settime";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // listBox
            // 
            this.listBox.FormattingEnabled = true;
            this.listBox.Location = new Point(533, 110);
            this.listBox.Name = "listBox";
            this.listBox.Size = new Size(217, 238);
            this.listBox.TabIndex = 37;
            // 
            // picup
            // 
            this.picup.BackgroundImage = Properties.Resources.up;
            this.picup.Location = new Point(535, 23);
            this.picup.Name = "picup";
            this.picup.Size = new Size(104, 40);
            this.picup.TabIndex = 30;
            this.picup.TabStop = false;
            this.picup.Click += new EventHandler(this.Upload_Click);
            // 
            // labelfull
            // 
            this.labelfull.AutoSize = true;
            this.labelfull.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.labelfull.ForeColor = Color.FromArgb(0, 0, 64);
            this.labelfull.Location = new Point(665, 83);
            this.labelfull.Name = "labelfull";
            this.labelfull.Size = new Size(14, 13);
            this.labelfull.TabIndex = 20;
            this.labelfull.Text = "0";
            this.labelfull.Visible = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.label35);
            this.groupBox6.Controls.Add(this.gvMachine);
            this.groupBox6.Controls.Add(this.ckeall);
            this.groupBox6.Controls.Add(this.Upload);
            this.groupBox6.Controls.Add(this.label40);
            this.groupBox6.ForeColor = Color.FromArgb(0, 0, 64);
            this.groupBox6.Location = new Point(3, 23);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(499, 434);
            this.groupBox6.TabIndex = 15;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "อัพโหลดข้อมูล";
            // 
            // label35
            // 
            this.label35.AccessibleDescription = "รายการกล้อง ";
            this.label35.AccessibleName = "Camera";
            this.label35.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label35.ForeColor = Color.FromArgb(0, 0, 64);
            this.label35.Location = new Point(105, 20);
            this.label35.Name = "label35";
            this.label35.Size = new Size(175, 30);
            this.label35.TabIndex = 10;
            this.label35.Text = "รายการกล้อง ";
            this.label35.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // gvMachine
            // 
            this.gvMachine.AllowUserToAddRows = false;
            this.gvMachine.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(210, 236, 247);
            dataGridViewCellStyle3.ForeColor = Color.Black;
            this.gvMachine.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvMachine.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.gvMachine.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gvMachine.BackgroundColor = Color.FromArgb(192, 255, 255);
            this.gvMachine.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvMachine.Location = new Point(4, 58);
            this.gvMachine.Name = "gvMachine";
            this.gvMachine.ReadOnly = true;
            this.gvMachine.RowHeadersWidth = 25;
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(255, 255, 215);
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            this.gvMachine.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gvMachine.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvMachine.Size = new Size(464, 368);
            this.gvMachine.TabIndex = 9;
            this.gvMachine.TabStop = false;
            this.gvMachine.CellContentClick += new DataGridViewCellEventHandler(this.gvMachine_CellContentClick);
            // 
            // ckeall
            // 
            this.ckeall.AccessibleDescription = "เลือกทั้งหมด";
            this.ckeall.AccessibleName = "All";
            this.ckeall.AutoSize = true;
            this.ckeall.ForeColor = Color.FromArgb(0, 0, 64);
            this.ckeall.Location = new Point(355, 31);
            this.ckeall.Name = "ckeall";
            this.ckeall.Size = new Size(88, 17);
            this.ckeall.TabIndex = 13;
            this.ckeall.Text = "เลือกทั้งหมด";
            this.ckeall.UseVisualStyleBackColor = true;
            this.ckeall.CheckedChanged += new EventHandler(this.ckeall_CheckedChanged);
            // 
            // Upload
            // 
            this.Upload.AccessibleDescription = "Upload";
            this.Upload.AccessibleName = "F4 - Del Seleted Register";
            this.Upload.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.Upload.BackColor = SystemColors.ControlLight;
            this.Upload.BackgroundImage = Properties.Resources.up;
            this.Upload.Cursor = Cursors.Hand;
            this.Upload.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.Upload.Location = new Point(257, 284);
            this.Upload.Name = "Upload";
            this.Upload.Size = new Size(102, 45);
            this.Upload.TabIndex = 14;
            this.Upload.TabStop = false;
            this.Upload.UseVisualStyleBackColor = false;
            this.Upload.Click += new EventHandler(this.Upload_Click);
            // 
            // label40
            // 
            this.label40.AccessibleDescription = "รายการ";
            this.label40.AccessibleName = "Items";
            this.label40.Font = new Font("Tahoma", 8.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label40.ForeColor = Color.Black;
            this.label40.Location = new Point(331, 119);
            this.label40.Name = "label40";
            this.label40.Size = new Size(46, 17);
            this.label40.TabIndex = 31;
            this.label40.Text = "รายการ";
            this.label40.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.label9.ForeColor = Color.FromArgb(0, 0, 64);
            this.label9.Location = new Point(648, 82);
            this.label9.Name = "label9";
            this.label9.Size = new Size(13, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "/";
            this.label9.Visible = false;
            // 
            // labelcon
            // 
            this.labelcon.AutoSize = true;
            this.labelcon.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.labelcon.ForeColor = Color.FromArgb(0, 0, 64);
            this.labelcon.Location = new Point(626, 83);
            this.labelcon.Name = "labelcon";
            this.labelcon.Size = new Size(14, 13);
            this.labelcon.TabIndex = 18;
            this.labelcon.Text = "0";
            this.labelcon.Visible = false;
            // 
            // labelse
            // 
            this.labelse.AutoSize = true;
            this.labelse.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.labelse.ForeColor = Color.FromArgb(0, 0, 64);
            this.labelse.Location = new Point(530, 83);
            this.labelse.Name = "labelse";
            this.labelse.Size = new Size(85, 13);
            this.labelse.TabIndex = 17;
            this.labelse.Text = "ผลการอัพโหลด";
            this.labelse.Visible = false;
            // 
            // exit_pn
            // 
            this.exit_pn.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.exit_pn.BackgroundImageLayout = ImageLayout.Stretch;
            this.exit_pn.Cursor = Cursors.Hand;
            this.exit_pn.Location = new Point(648, 23);
            this.exit_pn.Name = "exit_pn";
            this.exit_pn.Size = new Size(63, 40);
            this.exit_pn.TabIndex = 12;
            this.exit_pn.TabStop = false;
            this.exit_pn.Text = "ย้อนกลับ";
            this.exit_pn.UseVisualStyleBackColor = true;
            this.exit_pn.Click += new EventHandler(this.exit_pn_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.groupBox10);
            this.groupBox7.Controls.Add(this.labelconuser);
            this.groupBox7.Controls.Add(this.lvload);
            this.groupBox7.Controls.Add(this.picselect);
            this.groupBox7.Controls.Add(this.gv2);
            this.groupBox7.Controls.Add(this.cbAllType);
            this.groupBox7.Controls.Add(this.txtSearch2);
            this.groupBox7.Controls.Add(this.btnSearch2);
            this.groupBox7.Controls.Add(this.label32);
            this.groupBox7.Controls.Add(this.btnUpload);
            this.groupBox7.Location = new Point(30, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(849, 934);
            this.groupBox7.TabIndex = 23;
            this.groupBox7.TabStop = false;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.pictureBox4);
            this.groupBox10.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.groupBox10.ForeColor = Color.FromArgb(0, 0, 64);
            this.groupBox10.Location = new Point(669, 41);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new Size(158, 188);
            this.groupBox10.TabIndex = 43;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "รูปถ่าย";
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox4.Location = new Point(6, 21);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(146, 161);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 17;
            this.pictureBox4.TabStop = false;
            // 
            // labelconuser
            // 
            this.labelconuser.AutoSize = true;
            this.labelconuser.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.labelconuser.ForeColor = Color.FromArgb(0, 0, 64);
            this.labelconuser.Location = new Point(736, 349);
            this.labelconuser.Name = "labelconuser";
            this.labelconuser.Size = new Size(16, 16);
            this.labelconuser.TabIndex = 42;
            this.labelconuser.Text = "0";
            this.labelconuser.TextAlign = ContentAlignment.TopCenter;
            // 
            // lvload
            // 
            this.lvload.AutoSize = true;
            this.lvload.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lvload.ForeColor = Color.FromArgb(0, 0, 64);
            this.lvload.Location = new Point(691, 315);
            this.lvload.Name = "lvload";
            this.lvload.Size = new Size(108, 13);
            this.lvload.TabIndex = 38;
            this.lvload.Text = "ผู้ใช้ในเครื่องทั้งหมด";
            // 
            // picselect
            // 
            this.picselect.BackgroundImage = Properties.Resources.select;
            this.picselect.Location = new Point(694, 254);
            this.picselect.Name = "picselect";
            this.picselect.Size = new Size(104, 40);
            this.picselect.TabIndex = 31;
            this.picselect.TabStop = false;
            this.picselect.Click += new EventHandler(this.btnUpload_Click);
            // 
            // gv2
            // 
            this.gv2.AllowUserToAddRows = false;
            this.gv2.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(210, 236, 247);
            dataGridViewCellStyle5.ForeColor = Color.Black;
            this.gv2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gv2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.gv2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gv2.BackgroundColor = Color.FromArgb(192, 255, 255);
            this.gv2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv2.Location = new Point(0, 41);
            this.gv2.Name = "gv2";
            this.gv2.ReadOnly = true;
            this.gv2.RowHeadersWidth = 25;
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(255, 255, 215);
            dataGridViewCellStyle6.SelectionForeColor = Color.Black;
            this.gv2.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.gv2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gv2.Size = new Size(663, 406);
            this.gv2.TabIndex = 13;
            this.gv2.TabStop = false;
            this.gv2.CellContentClick += new DataGridViewCellEventHandler(this.gv2_CellContentClick);
            this.gv2.RowEnter += new DataGridViewCellEventHandler(this.gv2_RowEnter);
            this.gv2.RowsAdded += new DataGridViewRowsAddedEventHandler(this.gv2_RowsAdded);
            // 
            // cbAllType
            // 
            this.cbAllType.AccessibleDescription = "ทั้งหมด";
            this.cbAllType.AccessibleName = "All type";
            this.cbAllType.Location = new Point(610, 19);
            this.cbAllType.Name = "cbAllType";
            this.cbAllType.Size = new Size(77, 16);
            this.cbAllType.TabIndex = 12;
            this.cbAllType.TabStop = false;
            this.cbAllType.Text = "ทั้งหมด";
            this.cbAllType.UseVisualStyleBackColor = true;
            this.cbAllType.CheckedChanged += new EventHandler(this.cbAllType_CheckedChanged);
            // 
            // txtSearch2
            // 
            this.txtSearch2.Location = new Point(277, 12);
            this.txtSearch2.Name = "txtSearch2";
            this.txtSearch2.Size = new Size(133, 21);
            this.txtSearch2.TabIndex = 8;
            this.txtSearch2.TabStop = false;
            this.txtSearch2.TextChanged += new EventHandler(this.txtSearch2_TextChanged);
            // 
            // btnSearch2
            // 
            this.btnSearch2.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnSearch2.Cursor = Cursors.Hand;
            this.btnSearch2.Location = new Point(416, 10);
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Size = new Size(25, 21);
            this.btnSearch2.TabIndex = 10;
            this.btnSearch2.TabStop = false;
            this.btnSearch2.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.AccessibleDescription = "ค้นหาคำ :";
            this.label32.AccessibleName = "Word Search :";
            this.label32.Font = new Font("Tahoma", 9F);
            this.label32.Location = new Point(179, 14);
            this.label32.Name = "label32";
            this.label32.Size = new Size(96, 17);
            this.label32.TabIndex = 9;
            this.label32.Text = "ค้นหาคำ :";
            this.label32.TextAlign = ContentAlignment.TopRight;
            // 
            // btnUpload
            // 
            this.btnUpload.AccessibleDescription = "อัพโหลดข้อมูลไปที่เครื่องสแกน";
            this.btnUpload.AccessibleName = "Upload all data to machine";
            this.btnUpload.BackColor = Color.FromArgb(255, 224, 192);
            this.btnUpload.Cursor = Cursors.Hand;
            this.btnUpload.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btnUpload.ForeColor = Color.Black;
            this.btnUpload.Location = new Point(525, 52);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(108, 37);
            this.btnUpload.TabIndex = 15;
            this.btnUpload.TabStop = false;
            this.btnUpload.Text = "เลือกเครื่องสแกน";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new EventHandler(this.btnUpload_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.groupBox8.Controls.Add(this.lBox);
            this.groupBox8.Controls.Add(this.btnDownloadEnrollinfo);
            this.groupBox8.Controls.Add(this.picconnect);
            this.groupBox8.Controls.Add(this.lbIP);
            this.groupBox8.Controls.Add(this.combom);
            this.groupBox8.Controls.Add(this.lbconnect);
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Controls.Add(this.label42);
            this.groupBox8.Controls.Add(this.sumuser);
            this.groupBox8.Location = new Point(6, 19);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(163, 968);
            this.groupBox8.TabIndex = 33;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "เชื่อมต่อ";
            this.groupBox8.Enter += new EventHandler(this.groupBox8_Enter);
            // 
            // lBox
            // 
            this.lBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lBox.FormattingEnabled = true;
            this.lBox.HorizontalScrollbar = true;
            this.lBox.Location = new Point(7, 273);
            this.lBox.Name = "lBox";
            this.lBox.ScrollAlwaysVisible = true;
            this.lBox.Size = new Size(150, 199);
            this.lBox.TabIndex = 37;
            this.lBox.TabStop = false;
            this.lBox.Visible = false;
            // 
            // btnDownloadEnrollinfo
            // 
            this.btnDownloadEnrollinfo.AccessibleDescription = "ดาวน์โหลดผู้ใช้";
            this.btnDownloadEnrollinfo.AccessibleName = "Download User";
            this.btnDownloadEnrollinfo.BackColor = Color.LightGoldenrodYellow;
            this.btnDownloadEnrollinfo.Cursor = Cursors.Hand;
            this.btnDownloadEnrollinfo.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btnDownloadEnrollinfo.Location = new Point(19, 235);
            this.btnDownloadEnrollinfo.Name = "btnDownloadEnrollinfo";
            this.btnDownloadEnrollinfo.Size = new Size(115, 27);
            this.btnDownloadEnrollinfo.TabIndex = 36;
            this.btnDownloadEnrollinfo.TabStop = false;
            this.btnDownloadEnrollinfo.Text = "ดาวน์โหลดผู้ใช้";
            this.btnDownloadEnrollinfo.UseVisualStyleBackColor = false;
            this.btnDownloadEnrollinfo.Visible = false;
            this.btnDownloadEnrollinfo.Click += new EventHandler(this.btnDownloadEnrollinfo_Click);
            // 
            // picconnect
            // 
            this.picconnect.BackgroundImage = Properties.Resources.connect;
            this.picconnect.Location = new Point(28, 68);
            this.picconnect.Name = "picconnect";
            this.picconnect.Size = new Size(106, 40);
            this.picconnect.TabIndex = 35;
            this.picconnect.TabStop = false;
            this.picconnect.Click += new EventHandler(this.btnconnect_Click);
            // 
            // lbIP
            // 
            this.lbIP.AutoSize = true;
            this.lbIP.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbIP.ForeColor = Color.FromArgb(0, 0, 64);
            this.lbIP.ImageAlign = ContentAlignment.MiddleLeft;
            this.lbIP.Location = new Point(26, 132);
            this.lbIP.Name = "lbIP";
            this.lbIP.Size = new Size(59, 13);
            this.lbIP.TabIndex = 32;
            this.lbIP.Text = ".............";
            this.lbIP.TextAlign = ContentAlignment.TopCenter;
            // 
            // combom
            // 
            this.combom.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.combom.FormattingEnabled = true;
            this.combom.Location = new Point(29, 38);
            this.combom.Name = "combom";
            this.combom.Size = new Size(127, 24);
            this.combom.TabIndex = 30;
            // 
            // lbconnect
            // 
            this.lbconnect.AutoSize = true;
            this.lbconnect.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbconnect.ImageAlign = ContentAlignment.MiddleLeft;
            this.lbconnect.Location = new Point(25, 116);
            this.lbconnect.Name = "lbconnect";
            this.lbconnect.Size = new Size(59, 13);
            this.lbconnect.TabIndex = 31;
            this.lbconnect.Text = ".............";
            this.lbconnect.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = "เลือกเครื่อง :";
            this.label4.AccessibleName = "Model :";
            this.label4.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = Color.FromArgb(0, 0, 64);
            this.label4.Location = new Point(23, 19);
            this.label4.Name = "label4";
            this.label4.Size = new Size(75, 19);
            this.label4.TabIndex = 20;
            this.label4.Text = "เลือกเครื่อง :";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            this.label4.Click += new EventHandler(this.label4_Click);
            // 
            // label42
            // 
            this.label42.AccessibleDescription = "จำนวนผู้ใช้ ";
            this.label42.AccessibleName = "User Qty :";
            this.label42.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.label42.ForeColor = Color.FromArgb(0, 0, 64);
            this.label42.Location = new Point(26, 155);
            this.label42.Name = "label42";
            this.label42.Size = new Size(110, 17);
            this.label42.TabIndex = 29;
            this.label42.Text = "ผู้ใช้ในกล้อง";
            this.label42.TextAlign = ContentAlignment.MiddleCenter;
            this.label42.Visible = false;
            // 
            // sumuser
            // 
            this.sumuser.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.sumuser.ForeColor = Color.FromArgb(0, 0, 64);
            this.sumuser.Location = new Point(51, 176);
            this.sumuser.Name = "sumuser";
            this.sumuser.Size = new Size(62, 22);
            this.sumuser.TabIndex = 30;
            this.sumuser.Text = "ผู้ใช้";
            this.sumuser.TextAlign = ContentAlignment.MiddleCenter;
            this.sumuser.Visible = false;
            // 
            // AddUsertab
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackgroundImage = Properties.Resources.b;
            this.ClientSize = new Size(1085, 883);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Name = "AddUsertab";
            this.Text = "AddUser";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.AddUser_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tab.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.paneladd.ResumeLayout(false);
            this.paneladd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.piccancle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picsave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picim)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picdelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picedit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picadd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeviceUsers)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.pnselectm.ResumeLayout(false);
            this.pnselectm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picup)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMachine)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picselect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv2)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picconnect)).EndInit();
            this.ResumeLayout(false);

        }

        private GroupBox groupBox1;
        private Label label4;
        /// <summary>
        /// Terminal picker. Its text is the machinename key for every Machine lookup.
        /// </summary>
        private ComboBox combom;
        private GroupBox groupBox4;
        private Label sumuser;
        private Label label42;
        private Label lbconnect;
        private Label lbIP;
        private GroupBox groupBox8;
        private PictureBox picconnect;
        private SaveFileDialog saveFileDialog1;
        private TabControl tab;
        private TabPage tabPage1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Panel paneladd;
        private PictureBox piccancle;
        private PictureBox picsave;
        private PictureBox picim;
        private Button X;
        private Label label7;
        private GroupBox groupBox5;
        private PictureBox pictureBox1;
        private Button btnOpenFolder;
        private TextBox txtnameuser;
        /// <summary>
        /// Read-only and hidden. It is set only through btnOpenFolder_Click, and photo paths built
        /// from it become "\&lt;id&gt;.jpg" while it is empty.
        /// </summary>
        private TextBox txtFolder;
        private Label label29;
        private TextBox txtEnrollNumber;
        private Label label22;
        private GroupBox groupBox9;
        private PictureBox pictureBox3;
        private CheckBox checkall;
        private PictureBox picdelete;
        private PictureBox picedit;
        private PictureBox picadd;
        /// <summary>
        /// Terminal people. Its columns come from getdataG's table and are addressed by their Thai
        /// names.
        /// </summary>
        private DataGridView gvDeviceUsers;
        private Button button1;
        private Button btnBrowsePicture;
        private Button btnconnect;
        private Button btmaddu;
        private Label label8;
        private Button btnedi;
        private TextBox txtse;
        private Button btndelete;
        private Button deleteall;
        private Button button3;
        private Button button2;
        private Button button4;
        private TabPage tabPage2;
        private Panel pnselectm;
        /// <summary>
        /// Upload log for Upload_Click, scrolled to the newest line after each success.
        /// </summary>
        private ListBox listBox;
        private PictureBox picup;
        private Label labelfull;
        private GroupBox groupBox6;
        private Label label35;
        /// <summary>
        /// Terminals for upload, bound to getEmp's table; the delflg bit selects them.
        /// </summary>
        private DataGridView gvMachine;
        private CheckBox ckeall;
        private Button Upload;
        private Label label40;
        private Label label9;
        private Label labelcon;
        private Label labelse;
        private Button exit_pn;
        private GroupBox groupBox7;
        private GroupBox groupBox10;
        private PictureBox pictureBox4;
        private Label labelconuser;
        private Label lvload;
        private PictureBox picselect;
        /// <summary>
        /// Database users for upload; the unbound delflg string column selects them.
        /// </summary>
        private DataGridView gv2;
        private CheckBox cbAllType;
        private TextBox txtSearch2;
        private Button btnSearch2;
        private Label label32;
        private Button btnUpload;
        private Button button5;
        private Button btnDownloadEnrollinfo;
        /// <summary>
        /// Download log for btnDownloadEnrollinfo_Click.
        /// </summary>
        private ListBox lBox;

        /// <summary>
        /// Reply of facetab.facefind. Only data[0].croplmgPath is read, as the URL of the face
        /// crop.
        /// </summary>
        public class EventGetPic
        {
            [JsonProperty("code")]
            public string code { get; set; }
            [JsonProperty("msg")]
            public string msg { get; set; }
            /// <summary>
            /// No attribute, so Newtonsoft matches the JSON name "data" by property name. A missing
            /// member stays null, which the download treats as no face.
            /// </summary>
            public List<data2> data { get; set; }
        }

        public class data2
        {
            [JsonProperty("croplmgPath")]
            public string croplmgPath { get; set; }
            [JsonProperty("faceId")]
            public string faceId { get; set; }
            [JsonProperty("path")]
            public string path { get; set; }
        }

        /// <summary>
        /// Reply of facetab.PersonFind. Each data1 entry supplies the id, name and card number
        /// written to Student.
        /// </summary>
        public class EventFacetabDownload
        {
            [JsonProperty("code")]
            public string code { get; set; }
            public string result { get; set; }
            public List<data1> data { get; set; }
        }

        public class data1
        {
            [JsonProperty("iDNumber")]
            public string iDNumber { get; set; }
            [JsonProperty("id")]
            public string id { get; set; }
            [JsonProperty("idcardNum")]
            public string idcardNum { get; set; }
            [JsonProperty("name")]
            public string name { get; set; }
        }

        /// <summary>
        /// Reply of PersonFindByPage, read by getdataG. Every field is a string, so total is
        /// converted with Convert.ToInt32 before looping.
        /// </summary>
        public class EventFacetab
        {
            [JsonProperty("code")]
            public string code { get; set; }
            public data data { get; set; }
        }

        public class data
        {
            public pageInfo pageInfo { get; set; }
            public List<personInfos> personInfos { get; set; }
        }

        /// <summary>
        /// Paging info from the list reply. getdataG uses only total, as both the count shown and
        /// the loop bound.
        /// </summary>
        public class pageInfo
        {
            [JsonProperty("index")]
            public string index { get; set; }
            [JsonProperty("length")]
            public string length { get; set; }
            [JsonProperty("size")]
            public string size { get; set; }
            [JsonProperty("total")]
            public string total { get; set; }
        }

        /// <summary>
        /// One person in the list reply. getdataG reads only id and name; the other fields are kept
        /// so the JSON maps cleanly.
        /// </summary>
        public class personInfos
        {
            [JsonProperty("createTime")]
            public string createTime { get; set; }
            [JsonProperty("faceAndCardPermission")]
            public string faceAndCardPermission { get; set; }
            [JsonProperty("faceAndPasswordPermission")]
            public string faceAndPasswordPermission { get; set; }
            [JsonProperty("facePermission")]
            public string facePermission { get; set; }
            [JsonProperty("iDNumber")]
            public string iDNumber { get; set; }
            [JsonProperty("id")]
            public string id { get; set; }
            [JsonProperty("idCardPermission")]
            public string idCardPermission { get; set; }
            [JsonProperty("idcardNum")]
            public string idcardNum { get; set; }
            [JsonProperty("name")]
            public string name { get; set; }
            [JsonProperty("password")]
            public string password { get; set; }
            [JsonProperty("passwordPermission")]
            public string passwordPermission { get; set; }
            [JsonProperty("phone")]
            public string phone { get; set; }
            [JsonProperty("tag")]
            public string tag { get; set; }
        }
    }
}
