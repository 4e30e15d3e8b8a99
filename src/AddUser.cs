/*
 * Runs the screen that links a face camera, chosen by name, to the local Student database. From
 * this screen you can connect to the camera, list and search its stored users, and add, edit or
 * delete them one at a time or all at once. You can also push selected employees and their photos
 * to several cameras, or pull the camera's users into Student rows. The shared FaceReg instance
 * face makes every device call, and only btnconnect_Click sets its model and IP, so handlers that
 * use face.IP need a successful connect first. Long jobs run a FrmScatch splash on a second thread
 * through Splash and close it with FrmScatch.Stop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Net.Http;
using RestSharp;
using Newtonsoft.Json;
using Emgu.CV;
using System.Linq;
using Emgu.CV.Structure;
using Emgu.CV.CvEnum;

namespace TorveLix
{
    public partial class AddUser : Form
    {
        /// <summary>
        /// Passed in by the caller and used for every query, command, message box and language
        /// check. It also supplies the employee picture folder empPictPath, so it must be set
        /// before the form loads.
        /// </summary>
        private Util ut;
        private DataGridViewImageColumn gvImg;
        private DataGridViewImageColumn Img;
        private int okok2 = 0;
        /// <summary>
        /// One device session object shared by all handlers. btnconnect_Click writes its model and
        /// IP, and later actions read them back through face.model and face.IP.
        /// </summary>
        FaceReg face = new FaceReg();
        facecut facec = new facecut();
        /// <summary>
        /// Scratch buffer for SQL text that every handler overwrites just before running it. Its
        /// value carries no meaning from one call to the next.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// Rebuilt by getdataG as the two-column camera-user table bound to gvDeviceUsers.
        /// getdatauser also reassigns it, to its count query.
        /// </summary>
        DataTable table = new DataTable();
        /// <summary>
        /// Number of employees ticked in gv2, counted by btnUpload_Click and shown in labelfull by
        /// Upload_Click. The upload loop declares its own local con, so this field keeps the
        /// ticked-employee total while uploads run.
        /// </summary>
        int con;
        /// <summary>
        /// Per-machine counter of upload attempts in Upload_Click. It resets to 0 at each ticked
        /// machine and feeds labelcon after every successful upload.
        /// </summary>
        int conreal;
        private bool chkupload = false;
        /// <summary>
        /// True while the panel is open for a brand-new user. Both row-enter paths do nothing in
        /// this state, so clicking the grid cannot overwrite what is being typed.
        /// </summary>
        bool add = false;
        /// <summary>
        /// Path of the photo that button3_Click hands to face.adduser. Picking a file or entering a
        /// grid row sets it, and saving refuses to run while it is still empty.
        /// </summary>
        private string part = "";
        String[] personFields;
        /// <summary>
        /// Folder chosen in the download handlers. Its image files are looked up by the camera's
        /// faceId, as faceId.jpg.
        /// </summary>
        String photoSourceFolder;
        /// <summary>
        /// Thread field used only by picdownload_Click, so that its outer catch can still stop the
        /// splash. The other handlers keep their splash thread in a local.
        /// </summary>
        Thread t;
        /// <summary>
        /// Rectangle painted in red over pictureBox1. GetRectangle rebuilds it from StartLocation
        /// and EndLcation on every paint.
        /// </summary>
        private Rectangle rect;
        private Point StartLocation, EndLcation;
        /// <summary>
        /// Closed curve built on mouse-up from the collected points. It serves as the clip region
        /// for the cut-out bitmap.
        /// </summary>
        private GraphicsPath GP = null;

        /// <summary>
        /// Mouse positions gathered while the left button drags over pictureBox1. Mouse-down and
        /// picture browsing both clear the list, and mouse-up needs at least 3 points to form a
        /// curve.
        /// </summary>
        private List<Point> points = new List<Point>();
        private bool IsMouseDown = false;
        /// <summary>
        /// Emgu copy of the browsed picture. btnBrowsePicture_Click saves it as test.jpg under the
        /// folder's bkImage subfolder.
        /// </summary>
        Emgu.CV.Image<Bgr, Byte> imgInput;
        public AddUser(Util u)
        {
            InitializeComponent();
            ut = u;
        }
        /// <summary>
        /// Application.Run starts a message loop for the splash form and blocks until that form
        /// closes. That is why every caller starts this method on a new Thread instead of the UI
        /// thread, and later ends it with FrmScatch.Stop(t).
        /// </summary>
        private void Splash()
        {
            FrmScatch frm = new FrmScatch(ut);
            Application.Run(frm);
        }
        /// <summary>
        /// Fills the folder box and the camera list, and hides the tab area until a connect
        /// succeeds.
        /// </summary>
        private void AddUser_Load(object sender, EventArgs e)
        {
            sql = "select location from ckelocation";
            DataTable dt = new DataTable();
            dt = ut.getTable(sql, 3000, false, false);
            // Reads the first row of ckelocation, so that table needs at least one row or Rows[0]
            // throws during load.
            txtFolder.Text = dt.Rows[0][0].ToString();
            groupBox4.Visible = false;
            sql = "select machinename from Machine  where series = 'Camera' order by modelcode";
            DataTable dt1 = ut.getTable(sql, 3000, false, false);
            // Lists only machines whose series is Camera, ordered by modelcode. Display and value
            // members are both machinename, so combom.Text is exactly the name that later lookups
            // put in their WHERE clauses.
            combom.DataSource = ut.getTable(sql, 3000, false, false);
            combom.BeginUpdate();
            combom.DisplayMember = "machinename";
            combom.ValueMember = "machinename";
            combom.EndUpdate();
        }
        /// <summary>
        /// Connects to the camera named in combom and records its IP and model on face for the
        /// later handlers. On success it reveals the tab area and the camera tools and shows the
        /// user count. On failure it hides the restart and restore buttons and turns the status
        /// red. Any exception, such as a name with no Machine row, is caught and nothing is shown.
        /// </summary>
        private void btnconnect_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty selection stops here with a prompt, before any database or device call.
                if (combom.Text == "")
                {
                    ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกเครื่องที่ต้องการเชื่อมต่อ " : "Select Connect", "");
                    return;
                }
                // Looks up the camera's address and model by its display name. The quotes in the
                // name are not doubled, so the name is placed into the SQL exactly as typed.
                sql = "select ip,modelcode from Machine  where machinename = N'" + combom.Text + "'";
                DataTable dt = ut.getTable(sql, 3000, false, false);

                // Rows[0] assumes the name matched a row. If it matched none, the outer catch ends
                // the click with no message.
                if (face.ConnectFace(dt.Rows[0]["ip"].ToString(), 0))
                {
                    face.model = dt.Rows[0]["modelcode"].ToString();
                    face.IP = dt.Rows[0]["ip"].ToString();
                    // groupBox4 holds the tab control. Showing it only here keeps the user, upload
                    // and download tools out of reach until a camera answers.
                    groupBox4.Visible = true;
                    paneladd.Visible = false;
                    label42.Visible = true;
                    sumuser.Visible = true;
                    btnrestart.Visible = true;
                    button4.Visible = true;
                    button5.Visible = true;
                    picdownload.Visible = true;
                    label1.Visible = true;
                    lbconnect.Text = "เชื่อมต่อสำเร็จ.....";
                    lbconnect.ForeColor = Color.Green;
                    lbIP.Text = "IP: " + face.IP;
                    try
                    {
                        // Formats the device count with a fixed capacity suffix. For example, a
                        // count of 250 gives "250/ 10,000 ". If the value cannot be converted to a
                        // number, the label shows "0" and the connect still counts as a success.
                        sumuser.Text = Convert.ToDouble(face.getcountuser(face.model)).ToString() + "/ 10,000 ";
                    }
                    catch (Exception)
                    {
                        sumuser.Text = "0";
                    }
                    ut.showMsg2(ut.Language == "th" ? "เชื่อมต่อกล้อง: "+ combom.Text + "  IP: " + face.IP + "  สำเร็จ....." : "Connect", "");
                }
                else
                {
                    // On a failed connect the restart and restore buttons are hidden again, so an
                    // earlier successful connect does not leave them active.
                    btnrestart.Visible = false;
                    button4.Visible = false;
                    lbconnect.Text = "ใม่สามารถเชื่อมต่อได้.....";
                    lbconnect.ForeColor = Color.Red;
                    ut.showMsg2(ut.Language == "th" ? "ไม่สามารถเชื่อมต่อได้ " : "Not Connect", "");
                }
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Reloads the camera's users into gvDeviceUsers. It first refreshes the picture folder
        /// from ckelocation, then calls face.getuser and reads face.GtermsList. Each list entry is
        /// one JSON text, deserialized as EventResponse101, and each element of its data list
        /// becomes one row holding idcard and username. Any exception stops the method where it is,
        /// leaving the grid bound to whatever it had before.
        /// </summary>
        private void getdataG()
        {
            gvDeviceUsers.Refresh();
            sql = "select location from ckelocation";
            DataTable dt = new DataTable();
            dt = ut.getTable(sql, 3000, false, false);
            txtFolder.Text = dt.Rows[0][0].ToString();
            table = new DataTable();
            int n = 0;
            string oknew = "0";
            try
            {
                // getuser is called before GtermsList is read, and the loop below depends on the
                // list it leaves there.
                face.getuser();
                face.getcountuser(face.model);
                sumuser.Text = Convert.ToDouble(face.getcountuser(face.model)).ToString() + "/ 10,000 ";
                DataColumn dc = new DataColumn();

                // These two column names are the keys that the row-enter handler and the search
                // filter in button1_Click use. Renaming them here breaks those lookups.
                dc.ColumnName = "เลขที่ในกล้อง";
                dc.ReadOnly = true;
                dc.Unique = false;
                table.Columns.Add(dc);
                dc = new DataColumn();
                dc.ColumnName = "ชื่อในกล้อง";
                dc.AutoIncrement = false;
                dc.ReadOnly = false;
                dc.Unique = false;
                table.Columns.Add(dc);
                DataRow drow;

                int m = Convert.ToInt32(face.getcountuser(face.model).ToString());

                // Every page of users adds its rows to one table. For example, two entries holding
                // 100 and 30 users give 130 rows.
                for (int a = 0; a < face.GtermsList.Count(); a++)
                {
                    face.Gstrjson = face.GtermsList[a].ToString();
                    FaceReg.EventResponse101 usersetting = JsonConvert.DeserializeObject<FaceReg.EventResponse101>(face.Gstrjson);
                    for (int b = 0; b < usersetting.data.Count; b++)
                    {
                        drow = table.NewRow();

                        if(usersetting.data.Count > 0)
                        {
                            drow["เลขที่ในกล้อง"] = usersetting.data[b].idcard;
                            drow["ชื่อในกล้อง"] = usersetting.data[b].username;
                        }
                        table.Rows.Add(drow);

                    }
                }

                int rowc = table.Rows.Count;
                // Binding replaces the previous table. Headers, widths and tags must be set
                // afterwards, because the columns exist only once the table is bound.
                gvDeviceUsers.DataSource = table;
                gvDeviceUsers.Columns["เลขที่ในกล้อง"].HeaderText = ut.Language == "th" ? "เลขที่ในกล้อง" : "ID";
                // The tag stores the Thai and English header text joined by a colon.
                gvDeviceUsers.Columns["เลขที่ในกล้อง"].Tag = "เลขที่ในกล้อง:ID";
                gvDeviceUsers.Columns["เลขที่ในกล้อง"].Width = 150;
                gvDeviceUsers.Columns["ชื่อในกล้อง"].HeaderText = ut.Language == "th" ? "ชื่อในเครื่อง" : "Name";
                gvDeviceUsers.Columns["ชื่อในกล้อง"].Tag = "ชื่อในเครื่อง:Name";

                gvDeviceUsers.Columns["เลขที่ในกล้อง"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gvDeviceUsers.Columns["ชื่อในกล้อง"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gvDeviceUsers.Columns["ชื่อในกล้อง"].Width = 250;

                gvDeviceUsers.DefaultCellStyle.Font = new Font("Tahoma", 10F);

                gvDeviceUsers.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Opens the entry panel in add mode with empty fields and no picture. Unlike the load
        /// handler, it refreshes the folder only when ckelocation returns a row.
        /// </summary>
        private void btmaddu_Click(object sender, EventArgs e)
        {
            sql = "select location from ckelocation";
            DataTable dt = new DataTable();
            dt = ut.getTable(sql, 3000, false, false);
            if (dt != null && dt.Rows.Count > 0)
            {
                txtFolder.Text = dt.Rows[0][0].ToString();
            }
            // Setting add before showing the panel stops a row-enter event from filling the fresh
            // fields with the selected grid user.
            add = true;
            paneladd.Visible = true;
            txtnameuser.Text = "";
            txtEnrollNumber.Text = "";
            pictureBox1.Image = null;
        }
        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (add == true)
            {
            }
            else
            {
                if (gvDeviceUsers.Rows.Count > 0)
                {
                    if (e.RowIndex >= 0)
                    {
                        txtEnrollNumber.Text = gvDeviceUsers.Rows[e.RowIndex].Cells["เลขที่ในกล้อง"].Value.ToString();
                        txtnameuser.Text = gvDeviceUsers.Rows[e.RowIndex].Cells["ชื่อในกล้อง"].Value.ToString();
                        string pname = txtFolder.Text + "\\" + txtEnrollNumber.Text + ".jpg";
                        if (!File.Exists(pname))
                        {
                            pname = Application.StartupPath + "\\pictemp\\nopictorg.png";
                        }
                        FileStream fs = new FileStream(pname, FileMode.Open);
                        Image pic = Image.FromStream(fs);
                        fs.Close();
                        pictureBox1.Image = pic;
                        part = txtFolder.Text + "\\" + txtEnrollNumber.Text + ".jpg";
                    }
                }
            }
        }
        /// <summary>
        /// Cancel, used by piccancle and button2. It leaves add mode and clears the ID, name and
        /// picture, but leaves the panel visible and part unchanged.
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
        /// Picks a photo, shows it in pictureBox1, and remembers its path in part for the next
        /// save. The lasso points and any clip region are reset first so an old outline does not
        /// apply to the new image. The cutimage call after the if runs whether or not a file was
        /// chosen. On Cancel it gets whatever path part already held.
        /// </summary>
        private void btnBrowsePicture_Click(object sender, EventArgs e)
        {
            // A new image starts with an empty outline. pictureBox1_MouseUp needs fresh points
            // from this picture.
            points.Clear();
            pictureBox1.Region = null;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            string fildname = "";
            openFileDialog1.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // part is set to the chosen file before anything else, so a later save sends this
                // file rather than the folder copy chosen by a row click.
                part = openFileDialog1.FileName;
                string fileName = openFileDialog1.FileName;
                fildname = Path.GetFileNameWithoutExtension(openFileDialog1.FileName); ;
                // The image is read through a stream that is closed right away, so the file on
                // disk is not held open by the picture box.
                FileStream fs1 = new FileStream(fileName, FileMode.Open);
                Image pic1 = Image.FromStream(fs1);
                fs1.Close();
                imgInput = new Image<Bgr, byte>(openFileDialog1.FileName);

                pictureBox1.Image = pic1;

                // cutimage is pointed at the bkImage subfolder of the chosen picture folder. The
                // subfolder is created when absent, and a copy of the input is saved there as
                // test.jpg.
                face.Gtxtfolder = txtFolder.Text.Trim() + "\\bkImage";
                if (!Directory.Exists(txtFolder.Text.Trim() + "\\bkImage"))
                {
                    Directory.CreateDirectory(txtFolder.Text.Trim() + "\\bkImage");
                }
                string fbk = txtFolder.Text.Trim() + "\\bkImage\\test.jpg";
                imgInput.Save(fbk);
            }
            // Gchkupload is false for this single-user path. Upload_Click sets it true before a
            // bulk upload.
            face.Gchkupload = false;
            face.cutimage(part);

        }
        /// <summary>
        /// Saves the entry panel to the connected camera and mirrors it in Student. The checks run
        /// in a set order: the ID must be non-empty, part must hold a photo path, and txtFolder
        /// must be an existing directory. The folder is then written back to ckelocation, the
        /// camera is reconnected at face.IP, and face.adduser is called. A failed connect ends the
        /// save with no message.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {

                try
                {
                    // The first failed check shows its message and returns, so nothing reaches the
                    // database or the camera.
                    if (txtEnrollNumber.Text.Length == 0)
                    {
                        ut.showMsg(ut.Language == "th" ? "กรุณาใส่เลขที่" : "insert ID", "");
                        return;
                    }
                    if (part == "")
                    {
                        ut.showMsg(ut.Language == "th" ? "กรุณาเลือกรูป" : "insert Image", "");
                        return;
                    }
                    if (!Directory.Exists(txtFolder.Text))
                    {
                        ut.showMsg(ut.Language == "th" ? "กรุณาตรวจสอบโฟร์เดอร์เก็บรูป" : "insert Folder", "");
                        return;
                    }
                    // The folder is stored before the device call, so it is kept even if adding
                    // the user then fails.
                    sql = "update ckelocation set location = '" + txtFolder.Text + "'";
                    ut.Execute(sql, 0);

                    // Reconnects to the IP that btnconnect_Click stored. Without a prior
                    // successful connect, face.IP has not been set by this form.
                    if (face.ConnectFace(face.IP, 0))
                    {
                        // The device call receives the ID, the name, the picture path and the
                        // folder. The database changes run only when this call returns true.
                        if (face.adduser(txtEnrollNumber.Text, txtnameuser.Text, part, txtFolder.Text) == true)
                        {
                           
                                // The ID goes into the query without quotes, so a non-numeric ID
                                // makes the query fail. The inner catch then ends the save without
                                // a message.
                                sql = "select enrollnumber from student where enrollnumber=" + txtEnrollNumber.Text;

                                // When no row has this enrollnumber a new Student row is inserted.
                                // An existing row only gets cardno set to camera.
                                if (ut.haveData(sql).Length == 0)
                                {
                                    sql = "insert into student (studentcode,enrollnumber,studentnamee,cardno,webusercode) values (";
                                    // studentcode, enrollnumber and webusercode all receive the
                                    // typed ID, with single quotes doubled. For example, ID 1005
                                    // and name Somchai give values
                                    // N'1005','1005',N'Somchai',N'camera','1005'.
                                    sql = sql + "N'" + txtEnrollNumber.Text.Replace("'", "''") + "','" + txtEnrollNumber.Text.Replace("'", "''") + "',N'" + txtnameuser.Text.Replace("'", "''") + "',N'camera','" + txtEnrollNumber.Text.Replace("'", "''") + "')";
                                    ut.Execute(sql, 0);
                                }
                                else
                                {
                                    sql = "update student set cardno = 'camera' where enrollnumber=" + txtEnrollNumber.Text;
                                    ut.Execute(sql, 0);
                                }
                                // Reloads the camera list so the new user appears before the
                                // fields are cleared.
                                getdataG();

                                ut.showMsg(ut.Language == "th" ? "ทำการเพิ่มผู้ใช้สำเร็จ" : "Add user Success.", "");
                                txtnameuser.Text = "";
                                txtEnrollNumber.Text = "";
                                pictureBox1.Image = null;
                            }
                            else
                            {
                                ut.showMsg(ut.Language == "th" ? "ไม่สามารถเพิ่มผู้ใช้ได้กรุณาตรวจสอบ" : "Add user Not", "");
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
        /// The panel's X button. It hides the panel, leaves add mode, and unlocks the ID box that
        /// btnedi_Click_1 locks for editing.
        /// </summary>
        private void X_Click(object sender, EventArgs e)
        {
            paneladd.Visible = false;
            add = false;
            txtEnrollNumber.Enabled = true;
        }
        /// <summary>
        /// Deletes the selected user from the connected camera, used by picdelete. It first looks
        /// up webusercode in Student by studentcode. If that lookup throws, for example when no row
        /// exists so Rows[0] fails, it deletes by the typed ID instead. The camera list is then
        /// reloaded. A failed connect returns with no message.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            if (face.ConnectFace(face.IP, 0))
            {
                try
                {
                    // The device delete uses the database's webusercode rather than the grid ID
                    // when a Student row exists for this studentcode.
                    sql = " select webusercode from Student where studentcode = '"+txtEnrollNumber.Text+"'";
                    dt = ut.getTable(sql, 3000, false, false);
                    face.DeleteUser(dt.Rows[0][0].ToString());
                }
                catch (Exception)
                {
                    // Fallback when the lookup throws: the typed ID is sent to the camera as the
                    // user to delete.
                    face.DeleteUser(txtEnrollNumber.Text);
                }
                
                getdataG();
                ut.showMsg(ut.Language == "th" ? "ทำการลบผู้ใช้สำเร็จ" : "Add user Success.", "");


            }
            else { return; }
        }
        /// <summary>
        /// Wired to gvDeviceUsers.RowEnter. Outside add mode it copies the row's ID and name into
        /// the entry fields. It then loads folder\ID.jpg into both the edit picture and the side
        /// preview and points part at that file.
        /// </summary>
        private void dataGridView1_RowEnter_1(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
              
                // In add mode, row changes must not overwrite the half-typed new user, so nothing
                // happens.
                if (add == true)
                {
                }
                else
                {
                    if (gvDeviceUsers.Rows.Count > 0)
                    {
                        if (e.RowIndex >= 0)
                        {
                            txtEnrollNumber.Text = gvDeviceUsers.Rows[e.RowIndex].Cells["เลขที่ในกล้อง"].Value.ToString();
                            txtnameuser.Text = gvDeviceUsers.Rows[e.RowIndex].Cells["ชื่อในกล้อง"].Value.ToString();
                            // The picture is expected as txtFolder\<ID>.jpg. For example, ID 1005
                            // in folder D:\pics gives D:\pics\1005.jpg.
                            string pname = txtFolder.Text + "\\" + txtEnrollNumber.Text + ".jpg";
                            FileStream fs = new FileStream(pname, FileMode.Open);
                            Image pic = Image.FromStream(fs);
                            fs.Close();
                            pictureBox1.Image = pic;
                            pictureBox3.Image = pic;
                            // part is assigned only after the file opens. When the picture is
                            // missing, the catch runs and part keeps its previous value.
                            part = txtFolder.Text + "\\" + txtEnrollNumber.Text + ".jpg";
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A missing or unreadable file clears only pictureBox1, so pictureBox3 keeps the
                // previous user's photo.
                pictureBox1.Image = null;
                pictureBox1.Update();

            }
        }
        /// <summary>
        /// Keeps every camera-user row at 20 pixels high as rows are added.
        /// </summary>
        private void dataGridView1_RowsAdded_1(object sender, DataGridViewRowsAddedEventArgs e)
        {
            gvDeviceUsers.Rows[e.RowIndex].Height = 20;
        }
        /// <summary>
        /// Loads data for the tab that is now selected. The tabs are added in the order connect
        /// (0), add user (1) and upload (2).
        /// </summary>
        private void tabAdd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the camera-user tab, which needs a fresh device list each time it opens.
            if (tab.SelectedIndex == 1)
            {
                getdataG();
            }
            if (tab.SelectedIndex == 2)
            {
                getdatauser();
            }
            // The restart, restore and download controls are hidden on the user tab and shown
            // again on the other two.
            if (tab.SelectedIndex == 1)
            {
                btnrestart.Visible = false;
                button4.Visible = false;
                picdownload.Visible = false;
                listdownload.Visible = false;
            }
            else
            {
                label42.Visible = true;
                sumuser.Visible = true;
                button4.Visible = true;
                picdownload.Visible = true;
                listdownload.Visible = true;
            }
        }
        /// <summary>
        /// Fills labelconuser with the Student row count and binds the employee list to gv2. When
        /// it has rows, a delflg tick column is added once and the headers are set. The search
        /// text, if any, narrows the list by enrollnumber or name. Exceptions after the count step
        /// are caught and leave gv2 as it was.
        /// </summary>
        private void getdatauser()
        {
            GC.Collect();
            sql = "select location from ckelocation";
            DataTable dt = new DataTable();
            dt = ut.getTable(sql, 3000, false, false);
            txtFolder.Text = dt.Rows[0][0].ToString();
            table = new DataTable();

            // Counts every Student row, including enrollnumber 0, which the list below excludes.
            sql = "SELECT count(enrollnumber)   FROM Student ";
            table = ut.getTable(sql, 3000, false, false);
            labelconuser.Text = table.Rows[0][0].ToString();

            try
            {
                GC.Collect();
                // Returns exactly three columns, with levelname resolved from Level through a
                // subquery. gv2 has more than three columns only once the tick column has been
                // added.
                sql = "SELECT enrollnumber,studentnamee,(select levelname from Level l where l.levelcode = s.levelcode) as levelname    FROM Student s  where s.enrollnumber != 0 ";
                // Search text is matched as a substring, with quotes doubled.
                if (txtSearch2.Text.Length > 0)
                {
                    sql = sql + " and (enrollnumber like N'%" + txtSearch2.Text.Replace("'", "''") + "%' ";
                    sql = sql + " or studentname like N'%" + txtSearch2.Text.Replace("'", "''") + "%') ";
                }
                sql += " order by s.enrollnumber";


                DataTable dt1 = new DataTable();

                dt1 = ut.getTable(sql, 3000, false, false);
                gv2.DataSource = dt1;





                // The grid is made editable so the tick column can be clicked.
                gv2.ReadOnly = false;
                if (gv2.Rows.Count > 0)
                {
                    // The added column's name, delflg, is what btnUpload_Click and Upload_Click
                    // read. An empty result adds no tick column, and the header settings below are
                    // skipped.
                    if (gv2.ColumnCount > 3) { }
                    else
                    {
                        DataGridViewCheckBoxColumn checks = new DataGridViewCheckBoxColumn();

                        checks.ValueType = typeof(System.Boolean);
                        checks.Name = "delflg";
                        checks.HeaderText = "delflg";

                        gv2.Columns.Add(checks);
                    }


                    gv2.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "เลขที่พนักงาน" : "ID";
                    gv2.Columns["enrollnumber"].Tag = "เลขที่พนักงาน:ID";
                    gv2.Columns["enrollnumber"].Width = 60;

                    gv2.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gv2.Columns["studentnamee"].HeaderText = ut.Language == "th" ? "ชื่อพนักงาน" : "Name";
                    gv2.Columns["studentnamee"].Tag = "ชื่อพนักงาน:Name";

                    gv2.Columns["studentnamee"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["studentnamee"].Width = 150;

                    gv2.Columns["levelname"].HeaderText = ut.Language == "th" ? "แผนก" : "department";
                    gv2.Columns["levelname"].Tag = "แผนก:department";
                    gv2.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["levelname"].Width = 150;


                    gv2.Columns["delflg"].HeaderText = ut.Language == "th" ? "เลือก" : "select here";
                    gv2.Columns["delflg"].Tag = "เลือก:select here";
                    gv2.Columns["delflg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["delflg"].Width = 50;

                    int a = 0;
                    string proc = "0";

                    gv2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gv2.DefaultCellStyle.Font = new Font("Tahoma", 6F);

                    gvDeviceUsers.DefaultCellStyle.Font = new Font("Tahoma", 8F);
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Wired to the hidden btmaddu button. It opens the panel in add mode like btmaddu_Click,
        /// but without refreshing the folder.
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
            }
            catch (Exception)
            {


            }
        }
        /// <summary>
        /// Edit mode reuses the entry panel, and requires that a grid row has filled the ID.
        /// </summary>
        private void btnedi_Click_1(object sender, EventArgs e)
        {
            if (txtEnrollNumber.Text == "")
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกผู้ใช้" : "Add user Not", "");
            }
            else
            {
                paneladd.Visible = true;
                // Locking the ID box means a save goes to the same camera user and Student row.
                // add stays false, so clicking another row still refills the fields.
                txtEnrollNumber.Enabled = false;
            }
        }

        /// <summary>
        /// Wired to btndelete. After a Yes in the confirm dialog, it reconnects and deletes the
        /// typed ID straight from the camera. Unlike btndelete_Click, it does not look up
        /// webusercode. The camera list is reloaded after the delete.
        /// </summary>
        private void btndelete_Click_1(object sender, EventArgs e)
        {
            DialogResult dialog1 = MessageBox.Show("คุณต้องการลบผู้ใช้ รหัส:" + txtEnrollNumber.Text + " ชื่อ: " + txtnameuser.Text + " หรือไม่", "ลบผู้ใช้", MessageBoxButtons.YesNo);
            if (dialog1 == DialogResult.Yes)

                if (dialog1 == DialogResult.Yes)
                {
                    if (face.ConnectFace(face.IP, 0))
                    {
                        // The delete runs only when the reconnect succeeds. A failed connect shows
                        // nothing.
                        face.DeleteUser(txtEnrollNumber.Text);
                        ut.showMsg2(ut.Language == "th" ? "ทำการลบผู้ใช้สำเร็จ" : "Delete Success.", "");
                        getdataG();
                    }
                }
        }

        /// <summary>
        /// Clears every user on the connected camera after a password check.
        /// </summary>
        private void deleteall_Click_1(object sender, EventArgs e)
        {
            if (face.ConnectFace(face.IP, 0))
            {
                // FrmAskPass is modal. Its result is read afterwards from the static
                // FaceReg.ckepass, not from the dialog's return value.
                FrmAskPass frm = new FrmAskPass();
                frm.ShowDialog();
                // Deletedall runs only when ckepass is true. Otherwise a message is shown and the
                // camera is left unchanged.
                if (FaceReg.ckepass == true)
                {
                    face.Deletedall();
                    getdataG();
                    ut.showMsg(ut.Language == "th" ? "ทำการลบผู้ใช้ทั้งหมดสำเร็จ" : "Delete Success.", "");
                    // The grid's binding is dropped after the reload, so the list shows empty
                    // whatever getdataG returned.
                    gvDeviceUsers.DataSource = null;
                    pictureBox3.Image = null;

                }
                else
                {
                    ut.showMsg2(ut.Language == "th" ? "Password ไม่ถูกต้อง" : "Delete not Success.", "");
                }
            }
        }

        /// <summary>
        /// Lets the user pick the picture folder.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            //ใช้ fs Dialog ในการเลือก​ Folder ที่ต้รงการ
            FolderBrowserDialog fb = new FolderBrowserDialog();
            if (fb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The choice only reaches ckelocation when button3_Click saves. Until then,
                // handlers that reread ckelocation replace it with the stored folder.
                txtFolder.Text = fb.SelectedPath.ToString();

            }
        }

        private void gv2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Keeps each employee row at 20 pixels high as rows are added.
        /// </summary>
        private void gv2_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            gv2.Rows[e.RowIndex].Height = 20;
        }

        /// <summary>
        /// Sets or clears the tick on every employee row. The strings "True" and "false" are used
        /// because every reader compares ToString().ToLower() with "true", so strings and booleans
        /// read alike.
        /// </summary>
        private void cbAllType_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAllType.Checked)
            {
                for (int a = 0; a < gv2.Rows.Count; a++)
                {
                    // Fails if the delflg column has not been added, which happens when the
                    // employee list came back empty.
                    gv2.Rows[a].Cells["delflg"].Value = "True";
                }
            }
            else
            {
                for (int a = 0; a < gv2.Rows.Count; a++)
                {
                    gv2.Rows[a].Cells["delflg"].Value = "false";
                }
            }
        }

        /// <summary>
        /// Counts ticked employees in gv2 into con. When at least one is ticked, it opens the
        /// machine panel and loads the camera list; otherwise it shows a prompt and focuses the
        /// grid.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {

            con = 0;
            foreach (DataGridViewRow dgvr in gv2.Rows)
            {
                try
                {
                    // A cell that was never ticked can hold null, so ToString throws. The empty
                    // catch treats that row as not ticked.
                    if (dgvr.Cells["delflg"].Value.ToString().ToLower() == "true")
                    {
                        con = con + 1;
                    }
                }
                catch (Exception)
                {


                }

            }
            // With no ticked employee the machine panel stays hidden.
            if (con == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกกล้องอย่างน้อยหนึ่งเครื่องที่ต้องการจะอัพโหลดข้อมูลผู้ใช้" : "Please select at least one Time Attendace Machine you want to Management", "");
                gv2.Focus();
            }
            else
            {
                //อัพโหลด user
                pnselectm.Visible = true;
                // getEmp fills gvMachine so that the machines can be ticked before Upload_Click
                // runs.
                getEmp();


            }

        }
        /// <summary>
        /// Binds all camera-series machines to gvMachine. Each row has a fixed 'Disconnect' status
        /// and an unticked bit column named delflg.
        /// </summary>
        private void getEmp()
        {
            sql = "select machineno,isnull(machinename,'') as machinename,isnull(ip,'') as ip,";
            sql += "'Disconnect' as constatus,";
            // The constant columns come back read-only from the query. They are unlocked below so
            // the status and tick cells can be written.
            sql += "convert(bit,'0') as delflg from Machine where series = 'camera' order by machineno";
            DataTable dt = ut.getTable(sql, 3000, false, false);
            if (dt != null)
            {
                // A null table skips the unlocking, and the header setup is skipped as well.
                dt.Columns["constatus"].ReadOnly = false;
                dt.Columns["delflg"].ReadOnly = false;
            }

            gvMachine.DataSource = dt;
            if (dt != null && gvMachine.Rows.Count > 0)
            {
                gvMachine.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gvMachine.Columns["machineno"].HeaderText = ut.Language == "th" ? "เลขที่เครื่อง" : "Machine#";
                gvMachine.Columns["machineno"].Tag = "เลขที่เครื่อง:Machine#";
                gvMachine.Columns["machineno"].Width = 50;
                gvMachine.Columns["machineno"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gvMachine.Columns["machinename"].HeaderText = ut.Language == "th" ? "ชื่อเครื่อง" : "Description";
                gvMachine.Columns["machinename"].Tag = "ชื่อเครื่อง:Description";
                gvMachine.Columns["machinename"].Width = 100;

                gvMachine.Columns["ip"].HeaderText = "IP Address";
                gvMachine.Columns["ip"].Tag = "IP Address:IP Address";
                gvMachine.Columns["ip"].Width = 110;
                gvMachine.Columns["ip"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gvMachine.Columns["constatus"].HeaderText = ut.Language == "th" ? "สถานะ" : "Status";
                gvMachine.Columns["constatus"].Tag = "สถานะ:Status";
                gvMachine.Columns["constatus"].Width = 90;

                gvMachine.Columns["delflg"].HeaderText = ut.Language == "th" ? "เลือกเครื่อง" : "select here";
                gvMachine.Columns["delflg"].Tag = "เลือกเครื่อง:select here";
                gvMachine.Columns["delflg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gvMachine.Columns["delflg"].ReadOnly = false;
            }
        }
        /// <summary>
        /// Closes the machine panel, hides the result labels, and resets both counters to 0 for the
        /// next run.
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
        /// Pushes every ticked employee with a photo to every ticked machine and logs one line per
        /// attempt in listBox. At least one machine must be ticked; otherwise it stops the splash,
        /// shows a prompt and does nothing else. Each upload reconnects to that machine row's own
        /// IP, so this path does not depend on face.IP. When it finishes it stops the splash, shows
        /// a message and sets ut.processing to false.
        /// </summary>
        private void Upload_Click(object sender, EventArgs e)
        {
            // Marks the following cutimage calls as part of a bulk upload.
            face.Gchkupload = true;
            Application.DoEvents();
            // The UI thread sleeps one second before the splash thread starts. The splash then
            // stays up until the FrmScatch.Stop calls that follow.
            Thread t = new Thread(new ThreadStart(Splash));
            Thread.Sleep(1000);
            t.Start();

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
                listBox.Items.Add("ลำดับ.    เลขที่พนง.    เครื่อง   ประเภทข้อมูล  ");
            else
                listBox.Items.Add("No.  Enroll#   mac        Type ");
            listBox.Items.Add("---------------------------");

            // With no machine rows the splash is stopped at once and the method returns.
            if (gvMachine.Rows.Count == 0)
            {
                FrmScatch.Stop(t);
                return;
            }

            int h = 0;

            // Looks only for the first ticked machine. The break leaves h at 1, which is all the
            // check below needs.
            foreach (DataGridViewRow dgvr in gvMachine.Rows)
            {
                try
                {
                    if (dgvr.Cells["delflg"].Value.ToString().ToLower() == "true")
                    {
                        // One ticked machine is enough, so the scan stops at the first one.
                        h = h + 1; break;
                    }
                }
                catch (Exception)
                {


                }
            }
            if (h == 0)
            {
                FrmScatch.Stop(t);
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกกล้องอย่างน้อยหนึ่งเครื่องที่ต้องการจะอัพโหลดข้อมูลผู้ใช้" : "Please select at least one Time Attendace Machine you want to Management", "");

                gvMachine.Focus();

            }
            else
            {
                //อัพโหลด user

                int con = 0;
                int g = 0;
                int f = 0;
                // The outer loop is per machine and the inner loop is per employee. For example, 3
                // ticked employees and 2 ticked machines make 6 upload attempts.
                foreach (DataGridViewRow dgvr in gvMachine.Rows)
                {
                    string machineno = dgvr.Cells["machineno"].Value.ToString();
                    // Unticked machines are skipped, but every one of their rows is still read for
                    // its machine number first.
                    if (dgvr.Cells["delflg"].Value.ToString().ToLower() == "true")
                    {
                        // Restarts the per-machine count. labelfull keeps the ticked-employee
                        // total set in btnUpload_Click.
                        conreal = 0;
                        foreach (DataGridViewRow dgvr2 in gv2.Rows)
                        {
                            string enrollNumber = gv2.Rows[dgvr2.Index].Cells["enrollnumber"].Value.ToString();
                            sql = "select webusercode from Student where enrollnumber = '" + enrollNumber + "'";
                            // The photo check comes before the tick check. An employee with no
                            // photo in ut.empPictPath gets a failure line even when not ticked.
                            if (!File.Exists(ut.empPictPath + "\\" + enrollNumber + ".jpg")) {
                                listBox.Items.Add(conreal + ":     " + enrollNumber + "    : " + machineno + "    :     ไม่สำเร็จ");
                            }
                            else
                            {
                                DataTable dt = new DataTable();
                                dt = ut.getTable(sql, 3000, false, false);
                                try
                                {
                                    // Only ticked employees are uploaded. An employee whose tick
                                    // cell is null throws here and is skipped without a log line.
                                    if (dgvr2.Cells["delflg"].Value.ToString().ToLower() == "true")
                                    {


                                        // Connects using this machine row's IP. A failed connect
                                        // writes no log line for this employee.
                                        if (face.ConnectFace(dgvr.Cells["ip"].Value.ToString(), 0))
                                        {
                                            string st = dgvr2.Cells["studentnamee"].Value.ToString();
                                            string SName = "";
                                            // An empty name is replaced by the enroll number.
                                            if (st == string.Empty)
                                            {
                                                SName = enrollNumber;
                                            }
                                            else
                                            {
                                                // The name is kept only if every character code is
                                                // below 161. For example, Somchai is kept as is,
                                                // while any name containing Thai letters is replaced
                                                // by the enroll number.
                                                foreach (char ch in st)
                                                {
                                                    if (ch < 161)
                                                    {
                                                        SName = st;
                                                    }
                                                    else
                                                    {
                                                        SName = enrollNumber;
                                                        break;
                                                    }

                                                }
                                            }
                                            // The source photo is empPictPath\ID.jpg, and the copy
                                            // sent to the camera is written to txtFolder\ID.jpg.
                                            string empPicturePath = ut.empPictPath + "\\" + enrollNumber + ".jpg";
                                            string fm_echeckname = txtFolder.Text.Trim() + "\\" + enrollNumber + ".jpg";
                                            string fm_bkimage = ut.empPictPath + "\\bkImage\\cut.jpg";

                                            // cutimage is pointed at this bkImage folder below, so
                                            // the folder is created first.
                                            if (!Directory.Exists(ut.empPictPath + "\\bkImage"))
                                            {
                                                Directory.CreateDirectory(ut.empPictPath + "\\bkImage");
                                            }

                                            // Files over 70000 bytes go through cutimage, and the
                                            // result is then moved from bkImage\cut.jpg into
                                            // place. Smaller files are copied as they are. For
                                            // example, a 120,000-byte photo is cut and a
                                            // 40,000-byte photo is copied. If cut.jpg is not
                                            // there, File.Move throws and the catch drops this
                                            // employee with no log line.
                                            int filesize = Convert.ToInt32(new FileInfo(empPicturePath).Length);
                                            if (filesize > 70000)
                                            {
                                                face.Gtxtfolder = ut.empPictPath + "\\bkImage";
                                                face.cutimage(empPicturePath);

                                                // The existing target is deleted first, because
                                                // File.Move and the two-argument File.Copy both
                                                // throw when the destination exists.
                                                if (File.Exists(fm_echeckname))
                                                {
                                                    File.Delete(fm_echeckname);
                                                }
                                                File.Move(fm_bkimage, fm_echeckname);

                                            }
                                            else
                                            {
                                                if (File.Exists(fm_echeckname))
                                                {
                                                    File.Delete(fm_echeckname);
                                                }
                                                File.Copy(empPicturePath, fm_echeckname);
                                            }

                                                // Sends the enroll number, the chosen name, the
                                                // machine IP, the prepared photo path and the enroll
                                                // number again.
                                                if (face.upload(enrollNumber.ToString(), SName, dgvr.Cells["ip"].Value.ToString(), fm_echeckname, enrollNumber))
                                            {
                                                conreal++;
                                                listBox.Items.Add(conreal + ":     " + gv2.Rows[dgvr2.Index].Cells["enrollnumber"].Value.ToString() + "      : " + machineno + "    :     สำเร็จ");
                                                listBox.TopIndex = listBox.Items.Count - 1;

                                                labelcon.Text = conreal.ToString();

                                            }
                                            else
                                            {
                                                // A failed upload still advances conreal, but only a
                                                // success updates labelcon. The count shown can
                                                // therefore lag behind the log lines.
                                                conreal++;
                                                listBox.Items.Add(conreal + ":     " + gv2.Rows[dgvr2.Index].Cells["enrollnumber"].Value.ToString() + "    : " + machineno + "    :     ไม่สำเร็จ");

                                            }
                                        }

                                    }

                                    lvload.Visible = false;
                                }
                                catch (Exception)
                                {

                                }
                            }

                        }

                    }

                }
                // The splash is stopped before the completion message box, so the message box is
                // not hidden behind it.
                FrmScatch.Stop(t);
                ut.showMsg2(ut.Language == "th" ? "ทำการดาวโหลดผู้ใช้สำเร็จ" : "Download user Success.", "");
                listBox.Items.Add("-------------------------------");
                listBox.TopIndex = listBox.Items.Count - 1;
                listBox.Items.Add("ดาวโหลดข้อมูลสำเร็จ");
                ut.processing = false;
            }
        }

        /// <summary>
        /// Ticks or unticks every machine row, using the same string values that
        /// cbAllType_CheckedChanged uses.
        /// </summary>
        private void ckeall_CheckedChanged(object sender, EventArgs e)
        {
            if (ckeall.Checked)
            {
                for (int a = 0; a < gvMachine.Rows.Count; a++)
                {
                    gvMachine.Rows[a].Cells["delflg"].Value = "True";
                }
            }
            else
            {
                for (int a = 0; a < gvMachine.Rows.Count; a++)
                {
                    gvMachine.Rows[a].Cells["delflg"].Value = "false";
                }
            }
        }

        /// <summary>
        /// Flips one machine's tick when its delflg cell is clicked. Clicks on the header row, with
        /// index -1, are ignored.
        /// </summary>
        private void gvMachine_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (gvMachine.Columns[e.ColumnIndex].Name == "delflg")
            {
                // A value whose text is exactly "True" becomes 0, and anything else becomes 1.
                // Upload_Click later reads the value through ToString().ToLower().
                gvMachine["delflg", e.RowIndex].Value = gvMachine["delflg", e.RowIndex].Value.ToString() == "True" ? 0 : 1;
            }
        }
        /// <summary>
        /// Restarts the connected camera after a Yes, used by picrestart and btnrestart.
        /// </summary>
        private void btnre_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            // The splash is started before the confirmation dialog and is stopped after either
            // answer.
            Thread t = new Thread(new ThreadStart(Splash));
            Thread.Sleep(1000);
            t.Start();
            // Restart is sent to face.IP, the address from the last successful connect.
            DialogResult dr = MessageBox.Show("คุณต้องการ Restart กล้องหรือไม่", "Restart", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {

                face.Restart(face.IP);
            }
            else if (dr == DialogResult.No)
            {
            }
            FrmScatch.Stop(t);
        }

        /// <summary>
        /// After a Yes, clears all data on the connected camera and reloads its user list. Used by
        /// picrestore and button4.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            Thread t = new Thread(new ThreadStart(Splash));
            Thread.Sleep(1000);
            t.Start();
            DialogResult dr = MessageBox.Show("คุณต้องการ ล้างข้อมูลในกล้องทั้งหมด หรือไม่", "Restore", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                ut.showMsg2(ut.Language == "th" ? " กำลัง Restore.....กรุณารอซักครู่" : "Connect", "");
                // After Restore, the stored result for this camera is cleared in Machine, and
                // getdataG reloads the list, which now comes from the cleared device.
                face.Restore(face.IP);
                // The update is sent through getTable. Its returned table is not used.
                sql = "update  Machine set result = NULL where ip = '" + face.IP + "'";
                DataTable dt = ut.getTable(sql, 3000, false, false);
                getdataG();
            }
            else if (dr == DialogResult.No)
            {
            }
            FrmScatch.Stop(t);

        }

        private void txtse_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads the employee list on every keystroke. The tick column is removed first so
        /// getdatauser adds it back, which means all ticks are lost on each change.
        /// </summary>
        private void txtSearch2_TextChanged(object sender, EventArgs e)
        {
            if (txtSearch2.Text.Length > 0)
            {
                try
                {
                    // Removing a column that is not there throws. It is caught, and the reload
                    // still runs.
                    gv2.Columns.Remove("delflg");
                }
                catch (Exception) { }
                getdatauser();
            }
            else
            {
                try
                {
                    // When the box is cleared, a failed column removal skips the reload, because
                    // both calls share one try.
                    gv2.Columns.Remove("delflg");
                    getdatauser();
                }
                catch (Exception) { }
            }
        }

        private void pnselectm_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Pulls every user on the connected camera into Student and copies each photo from a
        /// chosen folder. After a Yes and a folder choice, it reads face.Gstrjson after
        /// face.getuser and walks the user count from getcountuser. Each user is inserted if its
        /// idcard is new, or updated otherwise. Only inserts count toward the total, and each gets
        /// a success line.
        /// </summary>
        private void picdownload_Click(object sender, EventArgs e)
        {

            DialogResult dr = MessageBox.Show("คุณต้องการดึงข้อมูลผู้ใช้จาก IVS หรือไม่ ถ้าใช่ กรุณาเลือก ไดร์ ที่ทำ IVS ทำการวางรูป   ", "เลือกไดร์", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                try
                {
                    FolderBrowserDialog fb = new FolderBrowserDialog();
                    if (fb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The folder must hold images named by the camera's faceId, as faceId.jpg.
                        photoSourceFolder = fb.SelectedPath.ToString();

                        Application.DoEvents();
                        // Stored in the field t, so the outer catch can stop this splash.
                        t = new Thread(new ThreadStart(Splash));
                        Thread.Sleep(1000);
                        t.Start();
                        int n = 0;
                        personFields = null;
                        face.getuser();
                        listdownload.Items.Clear();
                        listdownload.Items.Add("---------------------------");
                        if (ut.Language == "th")
                            listdownload.Items.Add("เลขที่พนง.    ประเภทข้อมูล  ");
                        else
                            listdownload.Items.Add("Enroll#      Type ");
                        sql = "select machineno from Machine  where machinename = N'" + combom.Text + "'";
                        DataTable dt = ut.getTable(sql, 3000, false, false);
                        // The loop bound comes from the device count, not from the size of the
                        // data list.
                        int maxRows2 = Convert.ToInt32(face.getcountuser(face.model).ToString());

                        // A single JSON text is read here, whereas getdataG walks every entry of
                        // GtermsList.
                        FaceReg.EventResponse101 usersetting = JsonConvert.DeserializeObject<FaceReg.EventResponse101>(face.Gstrjson);
                        // If the count exceeds the entries in data, usersetting.data[a] throws.
                        // For example, a count of 120 with 100 entries logs 20 failures with an
                        // empty ID.
                        for (int a = 0; a < maxRows2; a++)
                        {

                            // A camera with no user entries adds no log lines, and the total stays
                            // 0.
                            if (usersetting.data.Count > 0)
                            {
                                try
                                {
                                    string idcard = usersetting.data[a].idcard;
                                    string faceId = usersetting.data[a].faceId;
                                    string userName = usersetting.data[a].username?.Replace("'", "''");
                                    string fname;
                                    // Both model branches run the same inserts, updates and
                                    // copies.
                                    if (face.model == "CMQ102")
                                    {
                                        sql = "select enrollnumber from student where  enrollnumber=" + idcard;

                                        if (ut.haveData(sql).Length == 0)
                                        {

                                            sql = "insert into student (studentcode,enrollnumber,studentnamee,cardno,webusercode) values (";
                                            // idcard becomes both studentcode and an unquoted
                                            // enrollnumber, and webusercode stores faceId. A
                                            // non-numeric idcard makes the insert fail, and the
                                            // catch logs it as a failure.
                                            sql = sql + "N'" + idcard + "'," + idcard + ",N'" + userName + "',N'camera',N'" + faceId + "'";
                                            sql = sql + ")";
                                            ut.Execute(sql, 0);
                                            try
                                            {
                                                // The photo is renamed from faceId.jpg to idcard.jpg
                                                // in txtFolder. A copy error from IOException is
                                                // ignored, and the user still counts as added.
                                                File.Copy(photoSourceFolder + "\\" + faceId + ".jpg", txtFolder.Text + "\\" + idcard + ".jpg", true);
                                            }
                                            catch (IOException) { }
                                            listdownload.Items.Add("     " + idcard + "      :      สำเร็จ");
                                            // n counts only newly inserted users. Updated users
                                            // add no log line and are not counted.
                                            n = n + 1;
                                        }
                                        else
                                        {

                                            // The idcard column is set to the machine number of
                                            // the camera chosen in combom.
                                            sql = "update student set cardno = 'camera',webusercode = '" + faceId + "',idcard = '" + dt.Rows[0][0] + "' where enrollnumber=" + idcard;
                                            ut.Execute(sql, 0);
                                            // This copy is outside its own try. A missing photo
                                            // sends an existing user to the catch, which logs a
                                            // failure after the update has already run.
                                            File.Copy(photoSourceFolder + "\\" + faceId + ".jpg", txtFolder.Text + "\\" + idcard + ".jpg", true);
                                        }
                                    }
                                    else
                                    {
                                        sql = "select enrollnumber from student where  enrollnumber=" + idcard;
                                        if (ut.haveData(sql).Length == 0)
                                        {

                                            sql = "insert into student (studentcode,enrollnumber,studentnamee,cardno,webusercode) values (";
                                            sql = sql + "N'" + idcard + "'," + idcard + ",N'" + userName + "',N'camera',N'" + faceId + "'";
                                            sql = sql + ")";
                                            ut.Execute(sql, 0);
                                            try
                                            {
                                                File.Copy(photoSourceFolder + "\\" + faceId + ".jpg", txtFolder.Text + "\\" + idcard + ".jpg", true);
                                            }
                                            catch (IOException) { }
                                            listdownload.Items.Add("     " + idcard + "      :      สำเร็จ");
                                            n = n + 1;
                                        }
                                        else
                                        {

                                            sql = "update student set cardno = 'camera',webusercode = '" + faceId + "',idcard = '" + dt.Rows[0][0] + "' where enrollnumber=" + idcard;
                                            ut.Execute(sql, 0);
                                            File.Copy(photoSourceFolder + "\\" + faceId + ".jpg", txtFolder.Text + "\\" + idcard + ".jpg", true);
                                        }
                                    }

                                }
                                catch (Exception)
                                {
                                    // Both branches log the same failure line.
                                    if (face.model == "CMQ102")
                                    {
                                        listdownload.Items.Add("     " + (a < usersetting.data.Count ? usersetting.data[a].idcard : "") + "      :      ไม่สำเร็จ");
                                    }
                                    else
                                    {
                                        listdownload.Items.Add("     " + (a < usersetting.data.Count ? usersetting.data[a].idcard : "") + "      :      ไม่สำเร็จ");
                                    }
                                    // Stopping the splash here lets a failed user close it while
                                    // the loop keeps going. FrmScatch.Stop runs again after the
                                    // loop.
                                    FrmScatch.Stop(t);
                                }

                            }
                        }
                        // Runs after the last user, whatever the successes and failures were.
                        FrmScatch.Stop(t);
                        ut.showMsg2(ut.Language == "th" ? "ทำการดาวโหลดผู้ใช้สำเร็จ" : "Download user Success.", "");
                        listdownload.Items.Add("-------------------------------");
                        listdownload.Items.Add("จำนวน :" + n + " user");
                        listdownload.Items.Add("ดาวโหลดข้อมูลสำเร็จ");
                    }
                }
                catch (Exception)
                {
                    FrmScatch.Stop(t);

                }
            }
        }

        private void tabAdd_Selecting(object sender, TabControlCancelEventArgs e)
        {

        }

        /// <summary>
        /// Searches the camera users shown in gvDeviceUsers. It always reloads from the device
        /// first, then keeps rows whose ID or name contains the text. An empty box just reloads the
        /// full list.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            int check = 0;
            if (txtse.Text.Length > 0)
            {
                getdataG();
                // Works only while getdataG has left a DataTable bound. A null source makes the
                // DataView constructor throw.
                DataTable dt = (DataTable)gvDeviceUsers.DataSource;
                DataView dv = new DataView(dt);
                // The text goes straight into the RowFilter expression. For example, typing 10
                // keeps the rows whose ID or name contains 10.
                dv.RowFilter = string.Format("เลขที่ในกล้อง like '%{0}%' or ชื่อในกล้อง like '%{0}%'", txtse.Text);
                gvDeviceUsers.DataSource = dv.ToTable();
            }
            else
            {
                getdataG();
            }


        }

        /// <summary>
        /// Shows the selected employee's photo from ut.empPictPath in pictureBox4, or clears the
        /// box when there is no file there.
        /// </summary>
        private void gv2_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (gv2.Rows.Count > 0)
                {
                    if (e.RowIndex >= 0)
                    {
                        string name = ut.empPictPath + "\\" + gv2.Rows[e.RowIndex].Cells["enrollnumber"].Value.ToString() + ".jpg";
                        // The existence check avoids an exception for employees without a photo.
                        if (File.Exists(name))
                        {
                            FileStream fs = new FileStream(name, FileMode.Open);
                            Image pic = Image.FromStream(fs);
                            fs.Close();
                            pictureBox4.Image = pic;
                        }
                        else
                        {
                            pictureBox4.Image = null;
                        }

                    }
                }
            }
            catch (Exception)
            {
                // Used only after an exception. It retries from txtFolder, and if that file is
                // also missing the exception leaves this handler.
                string pname = txtFolder.Text + "\\" + gv2.Rows[e.RowIndex].Cells["enrollnumber"].Value.ToString() + ".jpg";
                FileStream fs = new FileStream(pname, FileMode.Open);
                Image pic = Image.FromStream(fs);
                fs.Close();
                pictureBox4.Image = pic;
            }

        }

        /// <summary>
        /// While the left button is held, each mouse position extends the outline and the box is
        /// repainted.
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
        /// A new press starts a new outline at the press point.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            points.Clear();
            points.Add(e.Location);

        }

        /// <summary>
        /// rect is a Rectangle struct, so it is never null, and GetRectangle's red box is drawn on
        /// every paint.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            if (rect != null)
            {
                e.Graphics.DrawRectangle(System.Drawing.Pens.Red, GetRectangle());

            }
        }
        /// <summary>
        /// Normalizes two corners into a rectangle with non-negative size. For example, a start of
        /// (50,40) and an end of (10,90) give X 10, Y 40, width 40 and height 50.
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
        /// Cuts the picture along the drawn outline and saves the result.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Needs a loaded image and at least 3 points, since a closed curve needs at least
            // three points.
            if (pictureBox1.Image == null || points.Count < 3) return;
            GP = new GraphicsPath();
            // AddClosedCurve joins the last point back to the first, so the outline always
            // encloses an area.
            GP.AddClosedCurve(points.ToArray());

            // The bitmap matches the box's client size, so anything outside the box's area is
            // lost.
            Rectangle rectx = pictureBox1.ClientRectangle;
            using (Bitmap TranspBmp = new Bitmap(rectx.Width, rectx.Height))
            {
                using (Graphics g = Graphics.FromImage(TranspBmp))
                {
                    g.SetClip(GP);
                    // Draws the image at its own size from the top-left, not stretched as the
                    // picture box shows it. Only the part inside the clip is painted.
                    g.DrawImage(pictureBox1.Image, Point.Empty);
                    // Saves the cut-out to the current user's Desktop as test.jpg, replacing any
                    // earlier file.
                    TranspBmp.Save(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\test.jpg");

                }
            }
        }



        /// <summary>
        /// Wired to the hidden pictureBox5. This download variant keys Student rows by idcard and
        /// also stores the selected machine number on insert. If the folder dialog is cancelled,
        /// photoSourceFolder keeps its earlier value and the download still runs.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            string name = "";
            try
            {
                FolderBrowserDialog fb = new FolderBrowserDialog();
                // The folder is set only on OK. The rest of the method runs after either answer.
                if (fb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    photoSourceFolder = fb.SelectedPath.ToString();
                }
                Application.DoEvents();
                Thread t = new Thread(new ThreadStart(Splash));
                Thread.Sleep(1000);
                t.Start();
                int n = 0;
                personFields = null;
                face.getuser();
                listdownload.Items.Clear();
                listdownload.Items.Add("---------------------------");
                if (ut.Language == "th")
                    listdownload.Items.Add("เลขที่พนง.    ประเภทข้อมูล  ");
                else
                    listdownload.Items.Add("Enroll#      Type ");
                sql = "select machineno from Machine  where machinename = N'" + combom.Text + "'";
                DataTable dt = ut.getTable(sql, 3000, false, false);
                int maxRows2 = Convert.ToInt32(face.getcountuser(face.model).ToString());

                FaceReg.EventResponse101 usersetting = JsonConvert.DeserializeObject<FaceReg.EventResponse101>(face.Gstrjson);
                for (int a = 0; a < maxRows2; a++)
                {

                    if (usersetting.data.Count > 0)
                    {
                        try
                        {
                            string idcard = usersetting.data[a].idcard;
                            string faceId = usersetting.data[a].faceId;
                            string userName = usersetting.data[a].username?.Replace("'", "''");
                            name = faceId;
                            // An existing enrollnumber is updated, and any other idcard leads to
                            // an insert.
                            sql = "select enrollnumber from student where  enrollnumber=" + idcard;
                            if (ut.haveData(sql).Length == 0)
                            {

                                sql = "insert into student (studentcode,enrollnumber,studentnamee,cardno,webusercode,idcard) values (";
                                // The insert also writes the idcard column from the chosen
                                // machine's number.
                                sql = sql + "N'" + idcard + "'," + idcard + ",N'" + userName + "',N'camera',N'" + faceId + "','" + dt.Rows[0][0] + "'";
                                sql = sql + ")";
                                ut.Execute(sql, 0);

                                // The photo keeps its faceId file name in txtFolder. A missing
                                // source file throws, so the catch logs this user as a failure
                                // after the insert has run.
                                Image img = Image.FromFile(photoSourceFolder + "\\" + faceId + ".jpg");
                                img.Save(txtFolder.Text + "\\" + faceId + ".jpg");
                            }
                            else
                            {

                                sql = "update student set cardno = 'camera',webusercode = '" + faceId + "',idcard = '" + dt.Rows[0][0] + "' where enrollnumber=" + idcard;
                                ut.Execute(sql, 0);
                            }
                            listdownload.Items.Add("     " + faceId + "      :      สำเร็จ");
                            // Unlike picdownload_Click, this count includes updated users as well
                            // as inserted ones.
                            n = n + 1;
                        }
                        catch (Exception)
                        {
                            listdownload.Items.Add("     " + name + "      :      ไม่สำเร็จ");
                        }

                    }
                }
                FrmScatch.Stop(t);
                ut.showMsg2(ut.Language == "th" ? "ทำการดาวโหลดผู้ใช้สำเร็จ" : "Download user Success.", "");
                listdownload.Items.Add("-------------------------------");
                listdownload.Items.Add("จำนวน :" + n + " user");
                listdownload.Items.Add("ดาวโหลดข้อมูลสำเร็จ");
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Clicking the folder label runs a download variant keyed by faceId. Here faceId becomes
        /// studentcode and enrollnumber.
        /// </summary>
        private void label7_Click(object sender, EventArgs e)
        {
            string name = "";
            try
            {
                FolderBrowserDialog fb = new FolderBrowserDialog();
                if (fb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    photoSourceFolder = fb.SelectedPath.ToString();
                }
                Application.DoEvents();
                Thread t = new Thread(new ThreadStart(Splash));
                Thread.Sleep(1000);
                t.Start();
                int n = 0;
                personFields = null;
                face.getuser();
                listdownload.Items.Clear();
                listdownload.Items.Add("---------------------------");
                if (ut.Language == "th")
                    listdownload.Items.Add("เลขที่พนง.    ประเภทข้อมูล  ");
                else
                    listdownload.Items.Add("Enroll#      Type ");
                sql = "select machineno from Machine  where machinename = N'" + combom.Text + "'";
                DataTable dt = ut.getTable(sql, 3000, false, false);
                int maxRows2 = Convert.ToInt32(face.getcountuser(face.model).ToString());

                FaceReg.EventResponse101 usersetting = JsonConvert.DeserializeObject<FaceReg.EventResponse101>(face.Gstrjson);
                for (int a = 0; a < maxRows2; a++)
                {

                    if (usersetting.data.Count > 0)
                    {
                        try
                        {
                            string idcard = usersetting.data[a].idcard;
                            string faceId = usersetting.data[a].faceId;
                            string userName = usersetting.data[a].username?.Replace("'", "''");
                            name = faceId;
                            // Looks up the Student row by faceId rather than idcard.
                            sql = "select enrollnumber from student where  enrollnumber=" + faceId;
                            if (ut.haveData(sql).Length == 0)
                            {

                                sql = "insert into student (studentcode,enrollnumber,studentnamee,cardno,webusercode,idcard) values (";
                                // On insert, webusercode gets idcard and the idcard column gets
                                // the machine number.
                                sql = sql + "N'" + faceId + "'," + faceId + ",N'" + userName + "',N'camera',N'" + idcard + "','" + dt.Rows[0][0] + "'";
                                sql = sql + ")";
                                ut.Execute(sql, 0);
                                try
                                {
                                    // Copies faceId.jpg into txtFolder under the same name,
                                    // overwriting any existing file. An IOException is ignored and
                                    // the user is still counted.
                                    File.Copy(photoSourceFolder + "\\" + faceId + ".jpg", txtFolder.Text + "\\" + faceId + ".jpg", true);
                                }
                                catch (IOException) { }
                            }
                            else
                            {

                                // On update, webusercode is set to faceId.
                                sql = "update student set cardno = 'camera',webusercode = '" + faceId + "',idcard = '" + dt.Rows[0][0] + "' where enrollnumber=" + faceId;
                                ut.Execute(sql, 0);
                            }
                            listdownload.Items.Add("     " + faceId + "      :      สำเร็จ");
                            n = n + 1;
                        }
                        catch (Exception)
                        {
                            listdownload.Items.Add("     " + name + "      :      ไม่สำเร็จ");
                        }

                    }
                }
                FrmScatch.Stop(t);
                ut.showMsg2(ut.Language == "th" ? "ทำการดาวโหลดผู้ใช้สำเร็จ" : "Download user Success.", "");
                listdownload.Items.Add("-------------------------------");
                listdownload.Items.Add("จำนวน :" + n + " user");
                listdownload.Items.Add("ดาวโหลดข้อมูลสำเร็จ");
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Clears the log on the connected camera through face.IP.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            face.cleanLog(face.IP);
            // Also clears this camera's result in Machine, by the same IP. The update runs through
            // getTable, and the table it returns is not used.
            sql = "update  Machine set result = NULL where ip = '" + face.IP + "'";
            DataTable dt = ut.getTable(sql, 3000, false, false);
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

    }
}
