/*
 * Lets a user tick employees and camera machines, then uploads each ticked employee's photo to
 * each ticked camera that accepts a connection. On load, getdatauser reads the photo folder from
 * ckelocation into locationll and fills gv2 with employees, a photo column and a tick column.
 * btnUpload_Click shows the hidden pnselectm panel and getEmp fills gvMachine with cameras.
 * button1_Click walks both grids' delflg ticks, calls FaceReg to connect and upload, and shows the
 * per-photo results in gvse with a success count over an attempt count. The shared sql string is
 * overwritten by each query method, and locationll must be loaded before button1_Click builds its
 * photo paths.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Data.SqlClient;

namespace TorveLix {
    public partial class Upload : Form
    {
        /// <summary>
        /// Supplies getTable for queries, showMsg for errors and Language ("th" or otherwise) for
        /// every header choice; it comes from the constructor and is used from the first load on.
        /// </summary>
        private Util ut;
        private byte[] mbytPhotoImage;
        /// <summary>
        /// Holds the camera link: ConnectFace and upload are both called on this one instance
        /// inside button1_Click.
        /// </summary>
        private FaceReg face = new FaceReg();
        private string suggMsg = "";

        private int okok1 = 1;
        private int okok2 = 0;
        /// <summary>
        /// Scratch query text shared by getdatauser and getEmp; each method rebuilds it from
        /// scratch before use.
        /// </summary>
        string sql = "";
        string addedit = "";
        string oldcode = "";
        string oldname = "";
        string oldip = "";
        int fingerflg = 0;
        int cardflg = 0;
        int faceflg = 0;
        bool autoDnflg = false;
        int nhMc = 0;
        string locationll = ""; // ที่อยู่รูป (ckelocation)

        public Upload(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// The machine panel starts hidden, so only the employee grid is shown until btnUpload is
        /// clicked.
        /// </summary>
        private void Upload_Load(object sender, EventArgs e)
        {
            pnselectm.Visible = false;
            getdatauser(); // ใส่ข้อมูลรายคน

        }




        #region Func

        /// <summary>
        /// Loads the photo folder, queries employees joined to their level, binds them to gv2, adds
        /// the photo and tick columns, sets headers, and places each employee's photo file in its
        /// row.
        /// </summary>
        private void getdatauser()
        {
            DataTable dt = new DataTable();
            try
            {
                sql = "select location from ckelocation"; // ที่อยู่รูป
                DataTable dtll = new DataTable();
                dtll = ut.getTable(sql, 3000, false, false);
                // Only the first row's first column is used; with no row the folder is empty, so
                // paths become "\<enrollnumber>.jpg".
                locationll = dtll != null && dtll.Rows.Count > 0 ? dtll.Rows[0][0].ToString() : "";

                sql = "SELECT enrollnumber,studentname,l.levelname    FROM Student s join Level l on s.levelcode = l.levelcode ";
                // An empty search box skips the filter and lists everyone; quotes are doubled so a
                // keyword such as O'Neil stays inside the N'...' literals, and the keyword is
                // matched against ID, name and level name.
                if (txtSearch2.Text.Length > 0)
                {
                    string keyword = txtSearch2.Text.Replace("'", "''");
                    sql = sql + " where (enrollnumber like N'%" + keyword + "%' ";
                    sql = sql + " or studentname like N'%" + keyword + "%' ";
                    sql = sql + " or l.levelname like N'%" + keyword + "%')";
                }
                sql += " order by s.enrollnumber";

                DataTable dt2 = new DataTable();
                dt2 = ut.getTable(sql, 3000, false, false);

                gv2.DataSource = dt2; // อันนี้อันแรก แล้วใช้อันนี้แสดง
                // Turned off so the unbound delflg check boxes can be ticked; the bound columns
                // are still only changed in code.
                gv2.ReadOnly = false;
                // With no rows nothing is added or styled, so the "delflg" and "im" columns are
                // missing until a load returns data.
                if (gv2.Rows.Count > 0) // หากมีข้อมูล
                {

                    // The query gives three columns; after "im" and "delflg" are added the count
                    // is five, so a later reload with those columns still present does not add
                    // them twice.
                    if (gv2.ColumnCount <= 4) // เพิ่ม column รูป
                    {

                        Img = new DataGridViewImageColumn(); // ใช้กับ column แบบรูป
                        Img.Name = "im";
                        // Inserting at Columns.Count puts the photo column after the three bound
                        // columns, and the tick column follows it.
                        gv2.Columns.Insert(gv2.Columns.Count, Img);
                        gv2.Columns["im"].HeaderText = ut.Language == "th" ? "ภาพ" : "Photo";
                        // Tag keeps both header texts as "Thai:English", the same pattern used by
                        // every column header on this form.
                        gv2.Columns["im"].Tag = "ภาพ:Photo";
                        gv2.Columns["im"].Width = 60;

                        DataGridViewCheckBoxColumn chkCell = new DataGridViewCheckBoxColumn();
                        chkCell.ValueType = typeof(bool);
                        chkCell.Name = "delflg";
                        chkCell.HeaderText = "delflg";
                        gv2.Columns.Add(chkCell);
                    }

                    gv2.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "เลขที่พนักงาน" : "ID";
                    gv2.Columns["enrollnumber"].Tag = "เลขที่พนักงาน:ID";
                    gv2.Columns["enrollnumber"].Width = 100;
                    gv2.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


                    gv2.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อพนักงาน" : "Name";
                    gv2.Columns["studentname"].Tag = "ชื่อพนักงาน:Name";
                    gv2.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gv2.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gv2.Columns["studentname"].Width = 200;

                    gv2.Columns["levelname"].HeaderText = ut.Language == "th" ? "แผนก" : "department";
                    gv2.Columns["levelname"].Tag = "แผนก:department";
                    gv2.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["levelname"].Width = 200;

               

                    gv2.DefaultCellStyle.Font = new Font("Tahoma", 10);

                    gv2.Columns["delflg"].HeaderText = ut.Language == "th" ? "เลือก" : "select here";
                    gv2.Columns["delflg"].Tag = "เลือก:select here";
                    gv2.Columns["delflg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["delflg"].Width = 50;

                    // i follows the foreach so that Rows[i] is the same row as r.
                    int i = 0;
                    string uid = "0";
                    gv2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    foreach (DataGridViewRow r in gv2.Rows)
                    {
                        uid = r.Cells["enrollnumber"].Value.ToString();
                        // Photos are looked up by enrollnumber, e.g. folder D:\pic and ID 1001
                        // give D:\pic\1001.jpg; rows without that file keep an empty photo cell.
                        string xpath = locationll + "\\" + uid + ".jpg";

                        if (File.Exists(xpath))
                        {
                            FileStream fs = new FileStream(xpath, FileMode.Open);
                            System.Drawing.Image srcImage = System.Drawing.Image.FromStream(fs);
                            // Copying into a new Bitmap lets the source image and its stream be
                            // released here, since an image read by Image.FromStream needs its
                            // stream kept open.
                            System.Drawing.Image returnImage = new Bitmap(srcImage);
                            srcImage.Dispose();
                            fs.Close();

                            Img.ImageLayout = DataGridViewImageCellLayout.Zoom;
                            gv2.Rows[i]
                                      .Cells["im"].Value = returnImage;
                        }
                        i++;
                    }


               
                }
            }
            catch (Exception ex)
            {
                // Any failure stops the rest of the rows and only shows the exception text.
                ut.showMsg(ex.Message, "");
            }
        }




        #endregion

        private void gvMachine_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            if (gvMachine.Columns[e.ColumnIndex].Name == "delflg")
            {
                // Flips the tick: a cell reading "True" becomes 0, anything else becomes 1, which
                // the bit column holds as false or true.
                gvMachine["delflg", e.RowIndex].Value = gvMachine["delflg", e.RowIndex].Value.ToString() == "True" ? 0 : 1;

            }
        }

        private void gvMachine_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            if (gvMachine.Columns[e.ColumnIndex].Name == "delflg")
            {
                // Only cells in the delflg column recolor the status cell, green for "Connect" and
                // black otherwise.
                gvMachine["constatus", e.RowIndex].Style.ForeColor = gvMachine["constatus", e.RowIndex].Value.ToString() == "Connect" ? Color.Green : Color.Black;
            }
            // Runs for every cell formatted in a connected row, setting the status font to
            // 12-point bold.
            if (gvMachine["constatus", e.RowIndex].Value.ToString() == "Connect")
            {
                gvMachine["constatus", e.RowIndex].Style.Font = new Font(this.Font.FontFamily, 12, FontStyle.Bold);

            }
        }

        private void ckeall_CheckedChanged(object sender, EventArgs e)
        {
            if (ckeall.Checked)
            {
                for (int i = 0; i < gvMachine.Rows.Count; i++)
                {
                    // Strings are written here; button1_Click compares ToString().ToLower() with
                    // "true", so both "True" and a bool true count as ticked.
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

        private void btnUpload_Click(object sender, EventArgs e)
        {
            pnselectm.Visible = true;
            getEmp();
        }

        private void cbAllType_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < gv2.Rows.Count; i++)
            {
                // Writes the checkbox state to every employee row, ticking or clearing all at
                // once.
                gv2.Rows[i].Cells["delflg"].Value = cbAllType.Checked;
            }
        }

        private void getEmp()
        {
            // Null ip, name and port become empty strings; constatus and delflg are constants so
            // every camera starts as "Disconnect" and unticked, and only rows whose series is
            // 'camera' are listed.
            sql = "select machineno,isnull(machinename,'') as machinename,isnull(ip,'') as ip,isnull(port,'') as port,";
            sql += "'Disconnect' as constatus,";
            sql += "convert(bit,'0') as delflg from Machine where series = 'camera' order by machineno";
            DataTable dataSrc = ut.getTable(sql, 3000, false, false);
            if (dataSrc != null)
            {
                // Cleared so button1_Click can write the connection result and the grid can change
                // the tick on these computed columns.
                dataSrc.Columns["constatus"].ReadOnly = false;
                dataSrc.Columns["delflg"].ReadOnly = false;
            }
            gvMachine.DataSource = dataSrc;
            // When the query returns null the grid is left unbound and no headers are set.
            if (dataSrc != null)
            {
                gvMachine.Columns["machineno"].HeaderText = ut.Language == "th" ? "เลขที่เครื่อง" : "Machine#";
                gvMachine.Columns["machineno"].Tag = "เลขที่เครื่อง:Machine#";
                gvMachine.Columns["machinename"].HeaderText = ut.Language == "th" ? "ชื่อเครื่อง" : "Description";
                gvMachine.Columns["machinename"].Tag = "ชื่อเครื่อง:Description";
                gvMachine.Columns["ip"].HeaderText = "IP Address";
                gvMachine.Columns["port"].HeaderText = "Port";
                gvMachine.Columns["constatus"].HeaderText = ut.Language == "th" ? "สถานะ" : "Status";
                gvMachine.Columns["constatus"].Tag = "สถานะ:Status";
                gvMachine.Columns["delflg"].HeaderText = ut.Language == "th" ? "เลือกเครื่อง" : "select here";
                gvMachine.Columns["delflg"].Tag = "เลือกเครื่อง:select here";
            }
        }

        // อัพโหลด: the photo <ckelocation>\<enrollnumber>.jpg of each employee ticked, to each camera ticked
        private void button1_Click(object sender, EventArgs e)
        {
            DataTable table = new DataTable();
            table.Columns.Add("เลขที่");
            table.Columns.Add("ชื่อ");
            table.Columns.Add("สถานะ");
            int con = 0, conreal = 0;
            // Each ticked camera is connected once by its IP; a camera that fails is marked
            // "Disconnect" and none of its uploads are tried or listed.
            foreach (DataGridViewRow rs in gvMachine.Rows)
            {
                if (rs.Cells["delflg"].Value.ToString().ToLower() != "true")
                {
                    continue;
                }
                bool connect = face.ConnectFace(rs.Cells["ip"].Value.ToString(), 0);
                rs.Cells["constatus"].Value = connect ? "Connect" : "Disconnect";
                foreach (DataGridViewRow gv2r in gv2.Rows)
                {
                    if (connect && Convert.ToString(gv2r.Cells["delflg"].Value).ToLower() == "true")
                    {
                        string enroll = gv2r.Cells["enrollnumber"].Value.ToString();
                        // con counts attempts and conreal successes: 2 connected cameras and 3
                        // ticked employees give con 6, and if one upload fails conreal is 5.
                        con++;
                        if (face.upload(enroll, gv2r.Cells["studentname"].Value.ToString(), rs.Cells["ip"].Value.ToString(),
                            locationll + "\\" + enroll + ".jpg", 55.ToString()))
                        {
                            conreal++;
                            // One result row is added per attempt, so an employee appears once for
                            // each connected camera.
                            table.Rows.Add(enroll, gv2r.Cells["studentname"].Value, "สำเร็จ");
                        }
                        else
                        {
                            table.Rows.Add(enroll, gv2r.Cells["studentname"].Value, "ไม่สำเร็จ!");
                        }
                    }
                }
            }
            gvse.DataSource = table;
            gvse.Visible = true;
            labelse.Visible = true;
            labelfull.Visible = true;
            label9.Visible = true;
            labelcon.Visible = true;
            // labelcon, the "/" label and labelfull read as successes over attempts, e.g. 5 / 6.
            labelcon.Text = conreal.ToString();
            labelfull.Text = con.ToString();
        }

        private void exit_pn_Click(object sender, EventArgs e)
        {
            // Hides the machine panel and empties the results grid; the machine list is reloaded
            // by getEmp on the next btnUpload click.
            pnselectm.Visible = false;
            gvse.Visible = false;
            gvse.DataSource = null;
        }

        private void gv2_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {  //เพิ่มความสูงแถวใน gridview

            // Sets the row at e.RowIndex to 100 pixels high, giving the zoomed photo cell room.
            gv2.Rows[e.RowIndex].Height = 100;
        }
    }
}
