/*
 * Manages users on networked devices of the CIF712 series. A machine is picked by name and
 * connected through the CIF712 object, and its user list is merged with student, level, branch and
 * shift rows from the database into a grid. The first tab edits one user: selecting a row fills
 * the editors, importimag_Click prepares a resized photo as Base64 text, and btnok_Click sends it
 * to the device before inserting or updating the student row. The second tab ticks database users
 * and machines, and Upload_Click pushes every ticked user to every ticked machine, logging each
 * result. The third tab stores a temperature value and sends configuration and a time sync. Shared
 * fields carry state between handlers: ip holds the connected address, table holds the merged rows
 * for searching, and base64String and GfilePath carry the current photo from picking to saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;

namespace TorveLix
{
    public partial class Frmadduser712 : Form
    {
        /// <summary>
        /// Single device client used by every device call in this form. The address text it
        /// receives is built either from the ip field or from cells of the machine grid.
        /// </summary>
        private CIF712 face = new CIF712();
        private Util ut;
        private facecut facec = new facecut();
        private DataGridViewImageColumn gvImg;
        int okok2 = 0;
        /// <summary>
        /// Shared SQL buffer. Each method rebuilds it before running a query, so between calls it
        /// holds whatever statement ran last.
        /// </summary>
        private String sql = "";
        /// <summary>
        /// Rows merged from the device and the database. getdataG rebuilds it when type is 0 and
        /// appends to it for other types. button1_Click filters over it, so a search only has data
        /// after getdataG has run.
        /// </summary>
        private System.Data.DataTable table = new System.Data.DataTable();
        /// <summary>
        /// Ga, des, ve and ba are set to zero on each connect. At the end of getdataG they are
        /// copied into num0 to num3, and their sum goes into sum.
        /// </summary>
        int Ga = 0;
        int des = 0;
        int ve = 0;
        int ba = 0;
        /// <summary>
        /// Connected address in the form "ip:port". btnconnect_Click sets it only after ConnectFace
        /// returns true. Tab reloads, save, delete, configuration and time sync all pass it on, so
        /// before a successful connect it is null.
        /// </summary>
        String ip;
        private DataColumn column;
        private DataRow row;
        private DataGridViewImageColumn Img;
        /// <summary>
        /// Number of ticked database users counted by btnUpload_Click. Upload_Click shows it as the
        /// total in labelfull.
        /// </summary>
        private int con;
        /// <summary>
        /// Count of successful uploads to the machine currently being processed. Upload_Click
        /// resets it to zero at the start of each ticked machine.
        /// </summary>
        private int conreal;
        private string[] personFields;
        private string photoSourceFolder;
        private System.Drawing.Rectangle rect;
        private System.Drawing.Point StartLocation;
        private System.Drawing.Point EndLcation;
        /// <summary>
        /// Path of the image picked in importimag_Click; this path, not the resized copy, is
        /// written to the pic column. btncancel_Click empties it, and an update with an empty value
        /// leaves pic unchanged.
        /// </summary>
        private string GfilePath = "";
        private Image<Bgr, Byte> imgInput;
        private Capture cap;
        private HaarCascade haar;
        /// <summary>
        /// While true, the gvDeviceUsers row-enter handler leaves the editors untouched. The
        /// btmaddu handlers set it and button2_Click clears it.
        /// </summary>
        private bool add = false;
        private string part = "";
        private System.Drawing.Drawing2D.GraphicsPath GP = null;
        /// <summary>
        /// Mouse trail collected by the pictureBox1 handlers. It is cleared whenever a new image is
        /// picked so an old outline is not reused.
        /// </summary>
        private List<Point> points = new List<Point>();
        private System.Drawing.Rectangle crop;
        private bool IsMouseDown = false;
        /// <summary>
        /// Photo payload that btnok_Click sends to the device. importimag_Click fills it with
        /// Base64 JPEG data, and both row-enter handlers overwrite it with the raw pic column text
        /// of the selected user.
        /// </summary>
        private string base64String = "";
        /// <summary>
        /// Stores the supplied Util in ut; every getTable, haveData, Execute and showMsg2 call
        /// below is made on it.
        /// </summary>
        public Frmadduser712(Util u)
        {
            InitializeComponent();
            this.ut = u;
        }
        /// <summary>
        /// Thread-start target for the progress form. Application.Run blocks this worker thread in
        /// FrmScatch's message loop. Each caller creates a new Thread for it and later hands that
        /// thread to FrmScatch.Stop.
        /// </summary>
        private void Splash()
        {
            FrmScatch tc = new FrmScatch(ut);
            Application.Run(tc);
        }
        /// <summary>
        /// Prepares the editors before any device is connected: it seeds the required shifts, binds
        /// the machine, shift, level and branch lists, and hides the tab area until a connect
        /// succeeds.
        /// </summary>
        private void AddUser_Load(object sender, EventArgs e)
        {
            // When the shift table has no rows, a default shift '01' with fixed times is inserted,
            // so the shift list always has at least one real entry.
            sql = "select top 1 shiftcode from shift";
            if (this.ut.haveData(sql).Length == 0)
            {
                sql = "insert into shift (shiftcode, shiftname, starttime, endtime, bst, bet, lst, let, est, eet, botst, botet, otst, otet)";
                sql += " values(N'01', N'กะงานปกติ', N'08:00', N'17:00', N'06:00', N'08:00', N'12:01', N'12:30', N'12:02', N'13:00', N'17:30', N'18:00', N'18:00', N'22:00')";
                this.ut.Execute(sql, 0);
            }
            // Shift '99' is checked on its own, so it is added even when other shifts already
            // exist.
            sql = "select shiftcode from shift where shiftcode=N'99'";
            if (this.ut.haveData(sql).Length == 0)
            {
                sql = "insert into shift (shiftcode, shiftname, starttime, endtime, bst, bet, lst, let, est, eet, botst, botet, otst, otet)";
                sql += " values(N'99', N'กะวันหยุด', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00', N'00:00')";
                this.ut.Execute(sql, 0);
            }
            // Builds the display text from the name and times. For example, a shift named X
            // running 08:00 to 17:00 is shown as "X [08:00 - 17:00 ]", while the value stays the
            // shift code.
            System.Data.DataTable dtselect = this.ut.getTable("select shiftcode,shiftname + ' ['+ starttime+' - ' + endtime+' ]' as shiftname from shift order by shiftcode", 3000, false, false);
            if (dtselect != null && dtselect.Rows.Count > 0)
            {
                // Puts a prompt row with value "N/A" at index 0. adduser_Click selects index 0, so
                // new entries start on this prompt instead of a real shift.
                DataRow row = dtselect.NewRow();
                row["shiftcode"] = "N/A";
                row["shiftname"] = this.ut.Language == "th" ? "กรุณาเลือกข้อมูล ..." : "Select a choice";
                dtselect.Rows.InsertAt(row, 0);
                dtselect.Dispose();
                // ValueMember and DisplayMember are set before DataSource, so the combo reads the
                // intended columns as soon as the table is bound.
                cbbShift.BeginUpdate();
                cbbShift.ValueMember = "shiftcode";
                cbbShift.DisplayMember = "shiftname";
                cbbShift.EndUpdate();
                cbbShift.DataSource = dtselect;
            }
            else
            {

            }

            this.vs.SelectedIndex = 0;

            // The tab area stays hidden until btnconnect_Click succeeds. Because of this, the tab
            // handlers that pass ip to the device only become reachable after ip has been set.
            groupBox4.Visible = false;
            // Only machines of series CIF712 are listed. The name serves as both display and value
            // because btnconnect_Click looks the machine up by name.
            this.sql = "select machinename from Machine  where series = 'CIF712' order by modelcode";
            dtselect = this.ut.getTable(this.sql, 3000, false, false);
            this.combom.DataSource = this.ut.getTable(this.sql, 3000, false, false);
            this.combom.BeginUpdate();
            this.combom.DisplayMember = "machinename";
            this.combom.ValueMember = "machinename";
            this.combom.EndUpdate();
            // Lists active levels, plus inactive levels that some student still references, so
            // existing users keep a valid choice.
            dtselect = this.ut.getTable("select levelcode,levelname from level a where a.active=1 or (a.active=0 and (a.levelcode = (select levelcode from student where levelcode=a.levelcode ))) order by levelcode", 3000, false, false);
            if (dtselect != null && dtselect.Rows.Count > 0)
            {
                DataRow row1 = dtselect.NewRow();
                row1["levelcode"] = "N/A";
                row1["levelname"] = "เลือก ...";
                dtselect.Rows.InsertAt(row1, 0);
                dtselect.Dispose();
                cbbLevel.BeginUpdate();
                cbbLevel.ValueMember = "levelcode";
                cbbLevel.DisplayMember = "levelname";
                cbbLevel.EndUpdate();
                cbbLevel.DataSource = dtselect;
            }

            //Branch
            dtselect = this.ut.getTable("select branchcode,branchname from branch a where a.active=1 or a.active is null or (a.active=0 and (a.branchcode in (select branchcode from student where branchcode=a.branchcode))) order by branchcode", 3000, false, false);
            // Branches with a null active flag count as active here, unlike the level query.
            // Inactive branches are kept only while a student still uses them.
            if (dtselect != null && dtselect.Rows.Count > 0)
            {
                DataRow row1 = dtselect.NewRow();
                row1["branchcode"] = "N/A";
                row1["branchname"] = "เลือก ...";
                dtselect.Rows.InsertAt(row1, 0);
                dtselect.Dispose();
                cbbBranch.BeginUpdate();
                cbbBranch.ValueMember = "branchcode";
                cbbBranch.DisplayMember = "branchname";
                cbbBranch.EndUpdate();
                cbbBranch.DataSource = dtselect;
            }
            else
            {
                // With no branch rows, this message is shown and cbbBranch stays unbound.
                this.ut.showMsg2((this.ut.Language == "th" ? "ยังไม่มีข้อมูลสาขา กรุณาออกไปสร้างข้อมูลสาขาก่อนค่ะ..." : "No have any branch data, create a new one first..."), "");
            }
        }

        /// <summary>
        /// Connects to the machine named in combom, loads its users into gvDeviceUsers and, only on
        /// success, reveals the tabs. Every exit path stops the progress thread it started.
        /// </summary>
        private void btnconnect_Click(object sender, EventArgs e)
        {
            System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(this.Splash));
            try
            {
                // Unbinding first keeps the previous machine's users from staying on screen if
                // this connect fails.
                gvDeviceUsers.DataSource = null;
                th.Start();
                Ga = 0;
                des = 0;
                ve = 0;
                ba = 0;
                if (combom.Text == "")
                {
                    FrmScatch.Stop(th);
                    this.ut.showMsg2((this.ut.Language == "th" ? "กรุณาเลือกเครื่องที่ต้องการเชื่อมต่อ " : "Select Connect"), "");
                    return;
                }
                // The name is embedded inside N'...' after SqlText doubles any quotes. If the name
                // matches no row, Rows[0] throws, and the outer catch only stops the progress
                // form.
                sql = "select ip,port from Machine  where machinename = N'" + SqlText(combom.Text) + "'";
                System.Data.DataTable dtselect = this.ut.getTable(sql, 3000, false, false);
                // ConnectFace receives the bare ip column. The port is added only to the stored
                // address: ip A with port P becomes "A:P".
                if (face.ConnectFace(dtselect.Rows[0]["ip"].ToString()))
                {
                    ip = dtselect.Rows[0]["ip"].ToString() + ":" + dtselect.Rows[0]["port"].ToString();
                    // Type 0 must come first because it rebuilds table; type 1 then appends.
                    // Switching back to the first tab later reloads types 0 through 3.
                    getdataG(face.GetUser(ip, 0), 0);
                    getdataG(face.GetUser(ip, 1), 1);
                    groupBox4.Visible = true;
                    button4.Visible = true;
                    label1.Visible = true;
                    lbconnect.Text = "เชื่อมต่อสำเร็จ.....";
                    lbconnect.ForeColor = Color.Green;
                    FrmScatch.Stop(th);
                    try
                    {
                    }
                    catch (Exception)
                    { }
                }
                else
                {
                    FrmScatch.Stop(th);
                    button4.Visible = false;
                    lbconnect.Text = "ใม่สามารถเชื่อมต่อได้.....";
                    lbconnect.ForeColor = Color.Red;

                    this.ut.showMsg2((this.ut.Language == "th" ? "ไม่สามารถเชื่อมต่อได้ " : "Not Connect"), "");
                }


            }
            catch (Exception)
            {
                // Any failure, including a missing machine row, ends the progress form without
                // showing a message.
                FrmScatch.Stop(th);
            }
        }
        //หน้าเพิ่ม
        private void btmaddu_Click(object sender, EventArgs e)
        {
            sql = "select location from ckelocation";
            System.Data.DataTable dtselect = new System.Data.DataTable();
            dtselect = this.ut.getTable(sql, 3000, false, false);
            // The only lasting effect is that row selection in gvDeviceUsers stops filling the
            // editors until button2_Click clears the flag.
            add = true;
        }
        /// <summary>
        /// Converts a device user table into rows of table, keeping only IDs that also exist in
        /// student. For each kept ID it runs five more queries to fetch the name, level, branch and
        /// shift, then rebinds and formats gvDeviceUsers.
        /// </summary>
        private void getdataG(System.Data.DataTable datauser, int type)
        {
            String studentName = "";
            String checkphone = "";
            String depart = "";
            String branchName = "";
            String jobs = "";
            var i = 0;
            // Only type 0 creates a fresh table with six columns. Any other type appends to the
            // current one, so calling type 1 alone would add rows to whatever the previous load
            // left behind.
            if (type == 0)
            {
                table = new System.Data.DataTable();
                i = 0;
                column = new DataColumn();
                column.ColumnName = "ID";
                column.ReadOnly = true;
                column.Unique = false;
                this.table.Columns.Add(column);
                column = new DataColumn();
                column.ColumnName = "NAME";
                column.AutoIncrement = false;
                column.ReadOnly = false;
                column.Unique = false;
                this.table.Columns.Add(column);
                column = new DataColumn();
                column.ColumnName = "STATUS";
                column.AutoIncrement = false;
                column.ReadOnly = true;
                column.Unique = false;
                this.table.Columns.Add(column);
                column = new DataColumn();
                column.ColumnName = "bea";
                column.AutoIncrement = false;
                column.ReadOnly = true;
                column.Unique = false;
                this.table.Columns.Add(column);
                column = new DataColumn();
                column.ColumnName = "des";
                column.AutoIncrement = false;
                column.ReadOnly = true;
                column.Unique = false;
                this.table.Columns.Add(column);
                column = new DataColumn();
                column.ColumnName = "work";
                column.AutoIncrement = false;
                column.ReadOnly = true;
                column.Unique = false;
                this.table.Columns.Add(column);
            }
            if (datauser != null && datauser.Rows.Count > 0)
            {
                for (int u = 0; u < datauser.Rows.Count; i = u++)
                {

                    if (datauser != null)
                    {
                        // Device IDs with no matching student row are skipped entirely, so the
                        // grid can show fewer users than the device holds.
                        sql = "select enrollnumber from student where enrollnumber ='" + SqlText(datauser.Rows[u][0].ToString()) + "'";
                        if (this.ut.haveData(sql).Length != 0)
                        {
                            this.row = this.table.NewRow();
                            this.row["ID"] = datauser.Rows[u][0].ToString();
                            // STATUS gets checkphone, which stays an empty string in this method,
                            // so that column is always blank.
                            this.row["STATUS"] = checkphone;
                            sql = "select studentname from student where enrollnumber = '" + SqlText(datauser.Rows[u][0].ToString()) + "'";
                            System.Data.DataTable dus = this.ut.getTable(sql, 3000, false, false);
                            // A null result falls back to an empty name. A non-null result always
                            // uses its first row.
                            if (dus != null)
                            {
                                studentName = dus.Rows[0][0].ToString();
                            }
                            else
                            {
                                studentName = "";
                            }
                            this.row["NAME"] = studentName;
                            // Level, branch and shift names are each found through a subquery on
                            // the student row that has this enroll number.
                            sql = "select levelname from  Level where levelcode = (select levelcode from student where enrollnumber = '" + SqlText(datauser.Rows[u][0].ToString()) + "' )";
                            System.Data.DataTable dtl = this.ut.getTable(sql, 3000, false, false);
                            if (dtl != null)
                            {
                                depart = dtl.Rows[0][0].ToString();
                            }
                            else
                            {
                                depart = "";
                            }
                            sql = "select branchname from  Branch where branchcode = (select branchcode from student where enrollnumber = '" + SqlText(datauser.Rows[u][0].ToString()) + "' )";
                            System.Data.DataTable dth = this.ut.getTable(sql, 3000, false, false);
                            if (dth != null)
                            {
                                branchName = dth.Rows[0][0].ToString();
                            }
                            else
                            {
                                branchName = "";

                            }
                            sql = "select shiftname from  Shift where shiftcode = (select shiftcode from student where enrollnumber = '" + SqlText(datauser.Rows[u][0].ToString()) + "' )";
                            System.Data.DataTable ds = this.ut.getTable(sql, 3000, false, false);
                            if (ds != null)
                            {
                                jobs = ds.Rows[0][0].ToString();
                            }
                            else
                            {
                                jobs = "";
                            }

                            // The "des" column holds the level name and "bea" holds the branch
                            // name. Later code reads them by these column names to refill cbbLevel
                            // and cbbBranch.
                            this.row["des"] = depart;
                            this.row["bea"] = branchName;
                            this.row["work"] = jobs;
                            this.table.Rows.Add(this.row);
                        }

                    }


                }
            }
            // The grid is rebound to the whole table after every call. With four calls in a row,
            // the display ends on the full merged set.
            gvDeviceUsers.DataSource = this.table;

            gvDeviceUsers.DefaultCellStyle.Font = new Font("Tahoma", 8);

            gvDeviceUsers.Columns["ID"].HeaderText = ut.Language == "th" ? "ID " : "ID";
            gvDeviceUsers.Columns["ID"].Tag = "ID :ID";
            gvDeviceUsers.Columns["ID"].Width = 50;
            gvDeviceUsers.Columns["ID"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvDeviceUsers.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 6);
            gvDeviceUsers.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvDeviceUsers.Columns["NAME"].HeaderText = ut.Language == "th" ? "NAME" : "Name";
            gvDeviceUsers.Columns["NAME"].Tag = "USER NAME:Name";
            gvDeviceUsers.Columns["NAME"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvDeviceUsers.Columns["NAME"].Width = 100;
            gvDeviceUsers.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvDeviceUsers.Columns["STATUS"].HeaderText = ut.Language == "th" ? "STATUS" : "STATUS";
            gvDeviceUsers.Columns["STATUS"].Tag = "STATUS:STATUS";
            gvDeviceUsers.Columns["STATUS"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvDeviceUsers.Columns["STATUS"].Width = 50;
            gvDeviceUsers.Columns["bea"].HeaderText = ut.Language == "th" ? "สาขา" : "สาขา";
            gvDeviceUsers.Columns["bea"].Tag = "สาขา:สาขา";
            gvDeviceUsers.Columns["bea"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvDeviceUsers.Columns["bea"].Width = 100;
            gvDeviceUsers.Columns["des"].HeaderText = ut.Language == "th" ? "แผนก" : "แผนก";
            gvDeviceUsers.Columns["des"].Tag = "แผนก:แผนก";
            gvDeviceUsers.Columns["des"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvDeviceUsers.Columns["des"].Width = 100;
            // These labels show the counters zeroed in btnconnect_Click. sum is their total, for
            // example 0+0+0+0 gives "0".
            num0.Text = Ga.ToString();
            num1.Text = des.ToString();
            num2.Text = ve.ToString();
            num3.Text = ba.ToString();
            sum.Text = Convert.ToInt32((Ga + des + ve + ba)).ToString();

            gvDeviceUsers.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (add)
            {
            }
            else
            {
                if (gvDeviceUsers.Rows.Count > 0)
                {
                    if (e.RowIndex >= 0)
                    {
                    }
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            add = false;
        }

        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            gvDeviceUsers.Rows[e.RowIndex].Height = 100;
        }
        /// <summary>
        /// Copies the chosen image through Emgu into test.jpg on the desktop, which is the same
        /// file cutimage reads back. The path is kept in part.
        /// </summary>
        private void btnBrowsePicture_Click(object sender, System.EventArgs e)
        {
            points.Clear();
            var fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                part = fileDialog.FileName;
                var filePath = fileDialog.FileName;
                FileStream fs = new FileStream(filePath, FileMode.Open);
                Image image = Image.FromStream(fs);
                fs.Close();
                imgInput = new Image<Bgr, byte>(fileDialog.FileName);
                imgInput.Save(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\test.jpg");
            }
        }
        //บันทึก
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {


            }
            catch (Exception eee)
            {
                throw;
            }
        }
        private void X_Click(object sender, EventArgs e)
        {

        }
        //หน้าลบ

        private void btndelete_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the editor group from the selected device-user row, unless add is set. It rebuilds
        /// the level and branch lists around the row's names and shows the stored photo. Any
        /// exception, such as a null cell, is swallowed, leaving the editors partly filled.
        /// </summary>
        private void dataGridView1_RowEnter_1(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                if (add)
                {
                }
                else
                {
                    if (gvDeviceUsers.Rows.Count > 0)
                    {
                        if (e.RowIndex >= 0)
                        {
                            txtEnrollNumber.Text = gvDeviceUsers["ID", e.RowIndex].Value.ToString();
                            txtName.Text = gvDeviceUsers["NAME", e.RowIndex].Value.ToString();
                            cbbShift.Text = gvDeviceUsers["work", e.RowIndex].Value.ToString();
                            // The prompt row is replaced by one showing this user's level name,
                            // still with value "N/A". The combo therefore displays the current
                            // level while SelectedValue stays "N/A" until another entry is picked.
                            DataTable dtselect = this.ut.getTable("select levelcode,levelname from level a where a.active=1 or (a.active=0 and (a.levelcode = (select levelcode from student where levelcode=a.levelcode ))) order by levelcode", 3000, false, false);
                            if (dtselect != null && dtselect.Rows.Count > 0)
                            {
                                DataRow row1 = dtselect.NewRow();
                                row1["levelcode"] = "N/A";
                                row1["levelname"] = gvDeviceUsers["des", e.RowIndex].Value.ToString();
                                dtselect.Rows.InsertAt(row1, 0);
                                dtselect.Dispose();
                                cbbLevel.BeginUpdate();
                                cbbLevel.ValueMember = "levelcode";
                                cbbLevel.DisplayMember = "levelname";
                                cbbLevel.EndUpdate();
                                cbbLevel.DataSource = dtselect;
                            }

                            //Branch
                            dtselect = this.ut.getTable("select branchcode,branchname from branch a where a.active=1 or a.active is null or (a.active=0 and (a.branchcode in (select branchcode from student where branchcode=a.branchcode))) order by branchcode", 3000, false, false);
                            if (dtselect != null && dtselect.Rows.Count > 0)
                            {
                                DataRow row1 = dtselect.NewRow();
                                row1["branchcode"] = "N/A";
                                // Same arrangement for branch: the first entry shows the row's
                                // branch name but carries the value "N/A".
                                row1["branchname"] = gvDeviceUsers["bea", e.RowIndex].Value.ToString();
                                dtselect.Rows.InsertAt(row1, 0);
                                dtselect.Dispose();
                                cbbBranch.BeginUpdate();
                                cbbBranch.ValueMember = "branchcode";
                                cbbBranch.DisplayMember = "branchname";
                                cbbBranch.EndUpdate();
                                cbbBranch.DataSource = dtselect;
                            }
                            // The pic column holds either a file path or Base64 image text. Which
                            // one is decided by the ".jpg" test below.
                            sql = " select pic from Student where enrollnumber = '" + SqlText(txtEnrollNumber.Text) + "'";
                            System.Data.DataTable dtl = new System.Data.DataTable();
                            dtl = ut.getTable(sql, 3000, false, false);
                            if (dtl == null)
                            {
                                pictureBox1.Image = null;
                            }
                            else
                            {
                                base64String = dtl.Rows[0][0].ToString();
                                // Text containing ".jpg" is treated as a path. The file bytes are
                                // encoded and then decoded again, which gives back the same bytes
                                // before the image is built.
                                if (base64String.Contains(".jpg"))
                                {
                                    var toBase64String = Convert.ToBase64String(System.IO.File.ReadAllBytes((dtl.Rows[0][0].ToString())));
                                    Byte[] bytes = Convert.FromBase64String(toBase64String);
                                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes, 0, bytes.Length))
                                    {
                                        Image image = Image.FromStream(ms, true);
                                        pictureBox1.Image = image;
                                    }
                                }
                                else
                                {
                                    // Any other text is decoded as Base64. Text that is not valid
                                    // Base64 throws FormatException, which is swallowed here.
                                    Byte[] bytes = Convert.FromBase64String(dtl.Rows[0][0].ToString());
                                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes, 0, bytes.Length))
                                    {
                                        Image image = Image.FromStream(ms, true);
                                        pictureBox1.Image = image;
                                    }
                                }
                            }


                        }
                    }
                }
            }
            catch (Exception ww)
            {
            }
        }

        private void dataGridView1_RowsAdded_1(object sender, DataGridViewRowsAddedEventArgs e)
        {
            gvDeviceUsers.Rows[e.RowIndex].Height = 20;
        }


        /// <summary>
        /// Loads each tab's data when it is selected: tab 1 loads database users, tab 0 reloads the
        /// connected device's users of types 0 to 3, and tab 2 reads the temperature setting.
        /// </summary>
        private void tabAdd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tab.SelectedIndex == 1)
            {
                getdatauser();
            }
            else if (tab.SelectedIndex == 0)
            {
                // Type 0 goes first so the table is rebuilt before types 1 to 3 append to it.
                getdataG(face.GetUser(ip, 0), 0);
                getdataG(face.GetUser(ip, 1), 1);
                getdataG(face.GetUser(ip, 2), 2);
                getdataG(face.GetUser(ip, 3), 3);
            }
            else if (tab.SelectedIndex == 2)
            {
                getset();
            }
        }

        private void getset()
        {
            // Only the first row of ExportFormat is read, and its tem value is shown in txtwarn
            // for editing.
            sql = "select tem from ExportFormat";
            System.Data.DataTable dtselect = this.ut.getTable(sql, 3000, false, false);
            if (dtselect != null)
            {
                txtwarn.Text = dtselect.Rows[0][0].ToString();
            }
        }
        /// <summary>
        /// Binds database users to gv2, filtered by txtSearch2. It adds a checkbox column named
        /// delflg, which the upload handlers read to decide which users to send.
        /// </summary>
        private void getdatauser()
        {
            System.Data.DataTable table = new System.Data.DataTable();

            sql = "SELECT count(enrollnumber)   FROM Student ";

            table = this.ut.getTable(sql, 3000, false, false);

            // Shows the total number of students, ignoring the search filter.
            labelconuser.Text = table.Rows[0][0].ToString();
            try
            {
                System.GC.Collect();

                // Students whose enroll number is 0 are left out. The level name comes from a
                // correlated subquery that skips empty level codes.
                sql = "SELECT enrollnumber,studentname,(select levelname from Level l where l.levelcode = s.levelcode and l.levelcode !='') as levelname    FROM Student s where  s.enrollnumber != 0 ";
                // The search text is matched anywhere in either field. For example, "12" adds
                // enrollnumber like N'%12%' or studentname like N'%12%'.
                if (txtSearch2.Text.Length > 0)
                {
                    sql += " and (enrollnumber like N'%" + SqlText(txtSearch2.Text) + "%' ";
                    sql += " or studentname like N'%" + SqlText(txtSearch2.Text) + "%') ";
                }
                sql += " order by s.enrollnumber";
                System.Data.DataTable dtselect = new System.Data.DataTable();
                dtselect = this.ut.getTable(sql, 3000, false, false);
                gv2.DataSource = dtselect;
                // Makes the grid editable so the delflg checkboxes can be toggled; the bound
                // columns stay as returned.
                this.gv2.ReadOnly = false;
                if (gv2.Rows.Count > 0)
                {


                    // The query returns three columns, so a fourth column means delflg already
                    // exists. txtSearch2_TextChanged removes delflg before reloading, so each
                    // reload gets a fresh, unticked column.
                    if (gv2.ColumnCount > 3)
                    { }
                    else
                    {
                        DataGridViewCheckBoxColumn Type1 = new DataGridViewCheckBoxColumn();
                        Type1.ValueType = typeof(bool);
                        Type1.Name = "delflg";
                        Type1.HeaderText = "delflg";
                        this.gv2.Columns.Add(Type1);
                    }
                    gv2.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "เลขที่พนักงาน" : "ID";
                    this.gv2.Columns["enrollnumber"].Tag = "เลขที่พนักงาน:ID";
                    this.gv2.Columns["enrollnumber"].Width = 60;
                    gv2.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อพนักงาน" : "Name";
                    this.gv2.Columns["studentname"].Tag = "ชื่อพนักงาน:Name";
                    gv2.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.gv2.Columns["studentname"].Width = 150;
                    gv2.Columns["levelname"].HeaderText = ut.Language == "th" ? "แผนก" : "department";
                    this.gv2.Columns["levelname"].Tag = "แผนก:department";
                    gv2.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.gv2.Columns["levelname"].Width = 150;

                    this.gv2.DefaultCellStyle.Font = new Font("Tahoma", 10);

                    this.gv2.Columns["delflg"].HeaderText = ut.Language == "th" ? "เลือก" : "select here";
                    this.gv2.Columns["delflg"].Tag = "เลือก:select here";
                    this.gv2.Columns["delflg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.gv2.Columns["delflg"].Width = 50;
                    gv2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
            catch (Exception ert)
            {
            }
        }

        private void btmaddu_Click_1(object sender, EventArgs e)
        {
            try
            {
                add = true;
            }
            catch (Exception ww)
            {
            }
        }

        private void btnedi_Click_1(object sender, EventArgs e)
        {

        }



        private void btndelete_Click_1(object sender, EventArgs e)
        {

        }

        private void deleteall_Click_1(object sender, EventArgs e)
        {
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            var fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {

            }
        }

        private void gv2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void gv2_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }
        /// <summary>
        /// Ticks or clears every user row. The strings "True" and "false" both work because the
        /// readers compare the lower-cased text with "true".
        /// </summary>
        private void cbAllType_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAllType.Checked)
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
        /// Counts ticked users into con. When there is at least one, it opens the machine panel and
        /// loads the machine list. A cell with a null value throws inside the try, so that row is
        /// simply not counted.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            this.con = 0;
            foreach (DataGridViewRow dr in gv2.Rows)
            {
                try
                {
                    if (dr.Cells["delflg"].Value.ToString().ToLower() == "true")
                    {
                        this.con++;
                    }
                }
                catch (Exception er) { }
            }
            // For example, five rows with two ticked give con = 2 and open the panel. Zero ticked
            // rows show a message and return focus to gv2.
            if (this.con == 0)
            {
                this.ut.showMsg2(this.ut.Language == "th" ? "กรุณาเลือกกล้องอย่างน้อยหนึ่งเครื่องที่ต้องการจะอัพโหลดข้อมูลผู้ใช้" : "Please select at least one Time Attendace Machine you want to Management", "");
                gv2.Focus();
            }
            else
            {
                pnselectm.Visible = true;
                getEmp();
            }
        }

        /// <summary>
        /// Loads all CIF712 machines with a fixed "Disconnect" status and an unticked delflg bit.
        /// Both columns are made writable so ticks and status edits can be stored in the bound
        /// table.
        /// </summary>
        private void getEmp()
        {
            sql = "select machineno,isnull(machinename,'') as machinename,isnull(ip,'') as ip,isnull(port,'') as port,";
            sql += "'Disconnect' as constatus,";
            sql += "convert(bit,'0') as delflg from Machine where series = 'CIF712' order by machineno";
            System.Data.DataTable dtselect = ut.getTable(sql, 3000, false, false);
            if (dtselect != null)
            {
                dtselect.Columns["constatus"].ReadOnly = false;
                dtselect.Columns["delflg"].ReadOnly = false;
            }
            gvMachine.DataSource = dtselect;
            if (dtselect != null && gvMachine.Rows.Count > 0)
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
        /// Closes the machine panel and hides the upload result labels. It also zeroes both
        /// counters so the next upload starts its display from 0.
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
        /// Sends each ticked gv2 user to each ticked machine and writes one list line per attempt.
        /// Application.DoEvents flushes pending UI work, and the one-second sleep blocks this
        /// thread before the progress form starts.
        /// </summary>
        private void Upload_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(this.Splash));
            System.Threading.Thread.Sleep(1000);
            th.Start();
            lvload.Visible = true;
            listBox.Visible = true;
            labelse.Visible = true;
            labelfull.Visible = true;
            label9.Visible = true;
            labelcon.Visible = true;

            conreal = 0;
            // labelfull shows the total from btnUpload_Click. labelcon climbs as uploads succeed.
            labelfull.Text = Convert.ToInt32(this.con).ToString();
            labelcon.Text = Convert.ToInt32(conreal).ToString();
            listBox.Items.Clear();
            listBox.Items.Add("---------------------------");
            if (this.ut.Language == "th")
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
                FrmScatch.Stop(th);
                return;
            }
            // The first pass only checks whether any machine is ticked and stops at the first one
            // found. With none ticked, it shows a message and returns.
            int con1 = 0;
            foreach (DataGridViewRow dr in gvMachine.Rows)
            {
                try
                {
                    if (dr.Cells["delflg"].Value.ToString().ToLower() == "true")
                    {
                        con1 = 1;
                        break;
                    }
                }
                catch (Exception er) { }
            }
            if (con1 == 0)
            {
                FrmScatch.Stop(th);
                this.ut.showMsg2(this.ut.Language == "th" ? "กรุณาเลือกกล้องอย่างน้อยหนึ่งเครื่องที่ต้องการจะอัพโหลดข้อมูลผู้ใช้" : "Please select at least one Time Attendace Machine you want to Management", "");
                gvMachine.Focus();
                return;
            }
            con1 = 0;
            // Machines form the outer loop and users the inner loop. With 2 machines and 3 ticked
            // users, AddUser is called 6 times, and labelcon goes 1, 2, 3 and then restarts from 0
            // for the second machine.
            foreach (DataGridViewRow dg in gvMachine.Rows)
            {
                String host = dg.Cells["machineno"].Value.ToString();

                if (dg.Cells["delflg"].Value.ToString().ToLower() == "true")
                {
                    conreal = 0;
                    foreach (DataGridViewRow dr in gv2.Rows)
                    {
                        String enroll = dr.Cells["enrollnumber"].Value.ToString();
                        String sqlpic = "";
                        // The pic query runs for every user row, ticked or not, before the tick is
                        // checked.
                        sqlpic = "select pic from Student where enrollnumber = '" + SqlText(enroll) + "'";
                        System.Data.DataTable dtselect = new DataTable();
                        dtselect = ut.getTable(sqlpic, 3000, false, false);

                        try
                        {
                            if (dr.Cells["delflg"].Value.ToString().ToLower() == "true")
                            {
                                string base64strAdd = "";
                                DataTable datauser = new DataTable();
                                // A stored path is loaded, stretched to 300x400, written as
                                // cut.jpg in the startup folder and read back as JPEG bytes to
                                // produce the Base64 payload.
                                if (dtselect.Rows[0][0].ToString().Contains(".jpg") || dtselect.Rows[0][0].ToString().Contains(".jpeg"))
                                {
                                    Size size = new Size(300, 400);
                                    Image img = Image.FromFile(dtselect.Rows[0][0].ToString());
                                    img = resize(img, size);
                                    using (FileStream s = File.Create(Application.StartupPath + "\\cut.jpg")) img.Save(s, System.Drawing.Imaging.ImageFormat.Jpeg);
                                    using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(Application.StartupPath + "\\cut.jpg"))))
                                    {
                                        using (MemoryStream m = new MemoryStream())
                                        {
                                            image.Save(m, image.RawFormat);
                                            byte[] imageBytes = m.ToArray();

                                            // Convert byte[] to Base64 String
                                            base64strAdd = Convert.ToBase64String(imageBytes);
                                        }
                                    }
                                    // The address comes from this machine row's ip and port cells,
                                    // not from the ip field set at connect time.
                                    datauser = face.AddUser(dg.Cells["ip"].Value.ToString() + ":" + dg.Cells["port"].Value.ToString(), dr.Cells["enrollnumber"].Value.ToString(),
                                    1, base64strAdd, "", "", "", "", "", "", 0, 0, "", "",
                                    "", "", 0, "", 0, 0, "", "", "", "");
                                }
                                else
                                {
                                    // Text that is not a path is passed to the device as-is, on
                                    // the assumption that it is already Base64.
                                    datauser = face.AddUser(dg.Cells["ip"].Value.ToString() + ":" + dg.Cells["port"].Value.ToString(), dr.Cells["enrollnumber"].Value.ToString(),
                                    1, dtselect.Rows[0][0].ToString(), "", "", "", "", "", "", 0, 0, "", "",
                                    "", "", 0, "", 0, 0, "", "", "", "");
                                }



                                // An empty result table counts as a failure. Only a non-empty
                                // result increments conreal and scrolls the list to the newest
                                // line.
                                if (datauser.Rows.Count == 0)
                                {
                                    listBox.Items.Add(conreal + ":     " + dr.Cells["enrollnumber"].Value.ToString() + "    : " + host + "    :     ไม่สำเร็จ");
                                }
                                else
                                {
                                    conreal++;
                                    listBox.Items.Add(conreal + ":     " + dr.Cells["enrollnumber"].Value.ToString() + "      : " + host + "    :     สำเร็จ");
                                    listBox.TopIndex = listBox.Items.Count - 1;
                                    labelcon.Text = conreal.ToString();
                                }
                            }
                            // The loading label is hidden after the first user row is processed
                            // without an exception.
                            lvload.Visible = false;
                        }
                        catch (Exception er)
                        {
                            // An exception on a ticked row is logged as a failure line. Exceptions
                            // on unticked rows leave no trace.
                            if (dr.Cells["delflg"].Value != null && dr.Cells["delflg"].Value.ToString().ToLower() == "true")
                            {
                                listBox.Items.Add(conreal + ":     " + enroll + "    : " + host + "    :     ไม่สำเร็จ");
                            }
                        }
                    }
                }
            }
            // The completion message appears whether or not individual uploads failed.
            FrmScatch.Stop(th);
            ut.showMsg2(ut.Language == "th" ? "ทำการดาวโหลดผู้ใช้สำเร็จ" : "Download user Success.", "");
            listBox.Items.Add("-------------------------------");
            listBox.TopIndex = listBox.Items.Count - 1;
            listBox.Items.Add("ดาวโหลดข้อมูลสำเร็จ");
            ut.processing = false;
        }

        private void ckeall_CheckedChanged(object sender, EventArgs e)
        {
            if (ckeall.Checked)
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

        /// <summary>
        /// Flips a machine's tick when its checkbox cell is clicked. Header clicks are ignored
        /// because their row index is negative.
        /// </summary>
        private void gvMachine_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (gvMachine.Columns[e.ColumnIndex].Name == "delflg")
                {
                    // The cell text is compared with "True": a ticked cell becomes 0 and anything
                    // else becomes 1.
                    gvMachine["delflg", e.RowIndex].Value = (gvMachine["delflg", e.RowIndex].Value.ToString() == "True" ? 0 : 1);
                }
            }
        }

        private void btnre_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(this.Splash));
            System.Threading.Thread.Sleep(1000);
            th.Start();
            DialogResult check = MessageBox.Show("คุณต้องการ Restart กล้องหรือไม่", "Restart", MessageBoxButtons.YesNo);

            if (check == DialogResult.Yes)
            {
                if (check == DialogResult.Yes)
                {

                }
                else if (check == DialogResult.No)
                {

                }
            }
            FrmScatch.Stop(th);
        }

        private void button4_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(this.Splash));
            System.Threading.Thread.Sleep(1000);
            th.Start();
            DialogResult check = MessageBox.Show("คุณต้องการ ล้างข้อมูลในกล้องทั้งหมด หรือไม่", "Restore", MessageBoxButtons.YesNo);

            if (check == DialogResult.Yes)
            {

                this.ut.showMsg2(this.ut.Language == "th" ? " กำลัง Restore.....กรุณารอซักครู่" : "Connect", "");
                System.Data.DataTable dtselect = this.ut.getTable(sql, 3000, false, false);
            }
            else if (check == DialogResult.No)
            {
            }
            FrmScatch.Stop(th);
        }

        /// <summary>
        /// Delegates to button1_Click, so the device-user filter runs again on every keystroke.
        /// </summary>
        private void txtse_TextChanged(object sender, EventArgs e)
        {
            button1_Click(sender, e);
        }

        /// <summary>
        /// Both branches do the same thing: drop delflg and reload. Any ticks are lost whenever the
        /// search text changes.
        /// </summary>
        private void txtSearch2_TextChanged(object sender, EventArgs e)
        {
            if (txtSearch2.Text.Length > 0)
            {
                try
                {
                    this.gv2.Columns.Remove("delflg");
                }
                catch (Exception er) { }

                getdatauser();
            }
            else
            {
                try
                {
                    this.gv2.Columns.Remove("delflg");
                }
                catch (Exception er) { }
                getdatauser();
            }
        }

        private void pnselectm_Paint(object sender, PaintEventArgs e)
        {

        }

        private void picdownload_Click(object sender, EventArgs e)
        {
            DialogResult check = MessageBox.Show("คุณต้องการดึงข้อมูลผู้ใช้จาก IVS หรือไม่ ถ้าใช่ กรุณาเลือก ไดร์ ที่ทำ IVS ทำการวางรูป   ", "เลือกไดร์", MessageBoxButtons.YesNo);

            if (check == DialogResult.Yes)
            {
                try
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        this.photoSourceFolder = fbd.SelectedPath.ToString();
                        Application.DoEvents();
                        System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(this.Splash));
                        System.Threading.Thread.Sleep(1000);
                        th.Start();
                        this.personFields = null;
                        sql = "select machineno from Machine  where machinename = N'" + SqlText(combom.Text) + "'";
                        System.Data.DataTable dtselect = this.ut.getTable(sql, 3000, false, false);
                        FrmScatch.Stop(th);
                        ut.showMsg2(ut.Language == "th" ? "ทำการดาวโหลดผู้ใช้สำเร็จ" : "Download user Success.", "");
                    }
                }
                catch (Exception er)
                {
                }
            }
        }

        private void tabAdd_Selecting(object sender, TabControlCancelEventArgs e)
        {

        }

        /// <summary>
        /// Filters the in-memory table rather than querying again. For example, typing ab gives ID
        /// like '%ab%' or NAME like '%ab%' and so on over five columns, with single quotes doubled
        /// for the filter syntax.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (txtse.Text.Length > 0)
            {
                DataTable dt = this.table;
                DataView dv = new DataView(dt);

                dv.RowFilter = string.Format("ID like '%{0}%' or NAME like '%{0}%' or des like '%{0}%' or bea like '%{0}%' or STATUS like '%{0}%'", txtse.Text.Replace("'", "''"));
                gvDeviceUsers.DataSource = dv.ToTable();
            }
            else
            {
                // Empty search text rebinds the full table.
                gvDeviceUsers.DataSource = this.table;
            }
        }

        /// <summary>
        /// Shows the selected database user's photo in pictureBox4 and ticks that row. Moving to a
        /// row therefore also marks it for upload.
        /// </summary>
        private void gv2_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (gv2.Rows.Count > 0)
                {
                    if (e.RowIndex >= 0)
                    {

                        String sql = "";
                        sql = " select pic from Student where enrollnumber = '" + SqlText(gv2["enrollnumber", e.RowIndex].Value.ToString()) + "'";
                        DataTable dtl = new DataTable();
                        dtl = ut.getTable(sql, 3000, false, false);
                        if (dtl == null)
                        {
                            pictureBox4.Image = null;
                        }
                        else
                        {
                            base64String = dtl.Rows[0][0].ToString();
                            // The same path-or-Base64 test as the device-user row handler. Errors
                            // are swallowed, and in that case the row is not ticked either.
                            if (base64String.Contains(".jpg"))
                            {
                                var toBase64String = Convert.ToBase64String(System.IO.File.ReadAllBytes((dtl.Rows[0][0].ToString())));
                                Byte[] bytes = Convert.FromBase64String(toBase64String);
                                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes, 0, bytes.Length))
                                {
                                    Image image = Image.FromStream(ms, true);
                                    pictureBox4.Image = image;
                                }
                            }
                            else
                            {
                                Byte[] bytes = Convert.FromBase64String(dtl.Rows[0][0].ToString());
                                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes, 0, bytes.Length))
                                {
                                    Image image = Image.FromStream(ms, true);
                                    pictureBox4.Image = image;
                                }
                            }
                        }
                        
                        gv2["delflg", e.RowIndex].Value = true;
                    }
                }
            }
            catch (Exception er)
            {
            }
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {

            // Points are recorded only while the left button is held, extending the trail started
            // in MouseDown.
            if (e.Button == MouseButtons.Left)
            {
                points.Add(e.Location);
            }
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Each new press discards the previous trail and starts a new one at the press point.
            points.Clear();
            points.Add(e.Location);
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.Red, GetRectangle());
        }
        /// <summary>
        /// Builds a normalized rectangle from two corners. For example, start (50,80) and end
        /// (20,30) give X 20, Y 30, width 30 and height 50.
        /// </summary>
        private Rectangle GetRectangle()
        {

            rect.X = Math.Min(StartLocation.X, EndLcation.X);
            rect.Y = Math.Min(StartLocation.Y, EndLcation.Y);
            rect.Width = Math.Abs(StartLocation.X - EndLcation.X);
            rect.Height = Math.Abs(StartLocation.Y - EndLcation.Y);
            return rect;
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Closes the recorded trail into a curved outline and stores it in GP.
            GP = new System.Drawing.Drawing2D.GraphicsPath();
            GP.AddClosedCurve(points.ToArray());

        }

        /// <summary>
        /// Lets the user pick an image, stretches it to 300x400, shows it and stores its JPEG bytes
        /// as Base64 in base64String for btnok_Click. GfilePath keeps the original path for the
        /// database.
        /// </summary>
        private void importimag_Click(object sender, EventArgs e)
        {
            points.Clear();
            // Clearing Region makes the whole picture box visible again after any earlier
            // clipping.
            pictureBox1.Region = null;
            var fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                part = fileDialog.FileName;
                GfilePath = part;

                Size size = new Size(300, 400);
                Image img = Image.FromFile(part);

                img = resize(img, size);
                // cut.jpg in the startup folder is overwritten on each pick. Upload_Click writes
                // the same file.
                using (FileStream s = File.Create(Application.StartupPath + "\\cut.jpg")) img.Save(s, System.Drawing.Imaging.ImageFormat.Jpeg);
                pictureBox1.Image = img;
                // Reading the file into a MemoryStream avoids holding a lock on cut.jpg. RawFormat
                // is JPEG, so the Base64 text encodes JPEG bytes.
                using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(Application.StartupPath + "\\cut.jpg"))))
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
        /// Draws the whole source image into a new bitmap of the target size, ignoring the aspect
        /// ratio. For example, 600x600 becomes 300x400, scaled by 0.5 across and about 0.67 down.
        /// </summary>
        private static Image resize(Image img, Size newsize)
        {
            Image newimage = new Bitmap(newsize.Width, newsize.Height);

            using (Graphics g = Graphics.FromImage(newimage))
            {
                g.DrawImage(img, new Rectangle(Point.Empty, newsize));
            }

            return newimage;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; null becomes an
        /// empty string. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Prepares the editors for a new user: it clears and enables the fields, selects the
        /// prompt entries and rebinds the branch and level lists.
        /// </summary>
        private void adduser_Click(object sender, EventArgs e)
        {

            txtEnrollNumber.Enabled = true;
            pictureBox1.Image = null;
            txtEnrollNumber.Text = "";
            txtName.Enabled = true;
            txtName.Text = "";
            cbbBranch.Enabled = true;
            cbbLevel.Enabled = true;
            importimag.Enabled = true;
            btncancel.Enabled = true;
            btnok.Enabled = true;
            vs.Enabled = true;
            cbbShift.Enabled = true;
            // Index 0 is the prompt row. It must exist, so an unbound combo would throw here.
            cbbShift.SelectedIndex = 0;
            cbbBranch.SelectedIndex = 0;
            cbbLevel.SelectedIndex = 0;

            // Rebinding restores the prompt text in the first branch and level entries, which the
            // row-enter handler replaced with the selected user's names.
            DataTable dtselect = this.ut.getTable("select branchcode,branchname from branch a where a.active=1 or a.active is null or (a.active=0 and (a.branchcode in (select branchcode from student where branchcode=a.branchcode))) order by branchcode", 3000, false, false);
            if (dtselect != null && dtselect.Rows.Count > 0)
            {
                DataRow row1 = dtselect.NewRow();
                row1["branchcode"] = "N/A";
                row1["branchname"] = "เลือก ...";
                dtselect.Rows.InsertAt(row1, 0);
                dtselect.Dispose();
                cbbBranch.BeginUpdate();
                cbbBranch.ValueMember = "branchcode";
                cbbBranch.DisplayMember = "branchname";
                cbbBranch.EndUpdate();
                cbbBranch.DataSource = dtselect;
            }
            dtselect = this.ut.getTable("select levelcode,levelname from level a where a.active=1 or (a.active=0 and (a.levelcode = (select levelcode from student where levelcode=a.levelcode ))) order by levelcode", 3000, false, false);
            if (dtselect != null && dtselect.Rows.Count > 0)
            {
                DataRow row1 = dtselect.NewRow();
                row1["levelcode"] = "N/A";
                row1["levelname"] = "เลือก ...";
                dtselect.Rows.InsertAt(row1, 0);
                dtselect.Dispose();
                cbbLevel.BeginUpdate();
                cbbLevel.ValueMember = "levelcode";
                cbbLevel.DisplayMember = "levelname";
                cbbLevel.EndUpdate();
                cbbLevel.DataSource = dtselect;
            }
        }

        /// <summary>
        /// Returns the editors to their disabled, empty state. Clearing GfilePath means a later
        /// update will not overwrite pic, but base64String keeps its last value.
        /// </summary>
        private void btncancel_Click(object sender, EventArgs e)
        {
            GfilePath = "";
            cbbShift.Enabled = false;
            txtEnrollNumber.Enabled = false;
            txtEnrollNumber.Text = "";
            txtName.Enabled = false;
            txtName.Text = "";
            cbbBranch.Enabled = false;
            cbbLevel.Enabled = false;
            importimag.Enabled = false;
            btncancel.Enabled = false;
            btnok.Enabled = false;
            vs.Enabled = false;
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    this.photoSourceFolder = fbd.SelectedPath.ToString();

                }
                Application.DoEvents();
                System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(this.Splash));
                System.Threading.Thread.Sleep(1000);
                th.Start();
                this.personFields = null;
                System.Data.DataTable dtselect = new System.Data.DataTable();
                sql = "select machineno from Machine  where machinename = N'" + SqlText(combom.Text) + "'";
                dtselect = this.ut.getTable(sql, 3000, false, false);
                FrmScatch.Stop(th);
                ut.showMsg2(ut.Language == "th" ? "ทำการดาวโหลดผู้ใช้สำเร็จ" : "Download user Success.", "");
            }
            catch (Exception er)
            {
            }
        }

        private void label7_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    this.photoSourceFolder = fbd.SelectedPath.ToString();

                }
                Application.DoEvents();
                System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(this.Splash));
                System.Threading.Thread.Sleep(1000);
                th.Start();
                this.personFields = null;
                System.Data.DataTable dtselect = new System.Data.DataTable();
                sql = "select machineno from Machine  where machinename = N'" + SqlText(combom.Text) + "'";
                dtselect = this.ut.getTable(sql, 3000, false, false);
                FrmScatch.Stop(th);
                ut.showMsg2(ut.Language == "th" ? "ทำการดาวโหลดผู้ใช้สำเร็จ" : "Download user Success.", "");
            }
            catch (Exception er)
            {
            }

        }

        private void button5_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves the user in the editors. The device comes first: an empty result shows an error
        /// and writes nothing to the database. Otherwise the student row is inserted or updated,
        /// the grid is reloaded and the editors are reset.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            try
            {

                // An empty enroll number stops the save before any device call.
                if(txtEnrollNumber.Text.Length == 0)
                {
                    MessageBox.Show("กรุณาใส่ข้อมูลรหัส");
                    return;
                }
                // Sends the current base64String to the connected address with type 1. The
                // remaining arguments are fixed empty strings and zeros.
                DataTable datauser = face.AddUser(ip, txtEnrollNumber.Text.Trim(),
                    1, base64String, "", "", "", "", "", "", 0, 0, "", "",
                            "", "", 0, "", 0, 0, "", "", "", "");
                if (datauser.Rows.Count == 0)
                {
                    MessageBox.Show("รูป ไม่สามารถจับหน้าได้ กรุณาตรวจสอบ", "รูปผิดพลาด");
                    return;
                }
                
                var sqlcheckinsert = "";
                // Insert when no student has this enroll number, otherwise update.
                sqlcheckinsert = "select enrollnumber from student where enrollnumber='" + SqlText(txtEnrollNumber.Text.Trim()) + "'";
                if (ut.haveData(sqlcheckinsert).Length == 0)
                {
                    // studentcode is set equal to the enroll number, which is what the update's
                    // where clause relies on. pic receives GfilePath, the original file path.
                    sqlcheckinsert = "insert into student (studentcode,enrollnumber,branchcode,levelcode,pic,studentname,shiftcode) values (";
                    sqlcheckinsert += "N'" + SqlText(txtEnrollNumber.Text.Trim()) + "','" + SqlText(txtEnrollNumber.Text.Trim()) + "',N'" + SqlText(cbbBranch.SelectedValue) + "',";
                    sqlcheckinsert += "N'" + SqlText(cbbLevel.SelectedValue) + "','" + SqlText(GfilePath) + "',N'" + SqlText(txtName.Text) + "','" + SqlText(cbbShift.SelectedValue) + "'";
                    sqlcheckinsert += ")";
                    this.ut.Execute(sqlcheckinsert, 0);
                }
                else
                {
                    MessageBox.Show("update");

                    // The update matches on studentcode. pic changes only when GfilePath is
                    // non-empty, so saving without picking a new image keeps the stored photo.
                    this.sql = "update student set branchcode=N'" + SqlText(cbbBranch.SelectedValue) + "',levelcode = '" + SqlText(cbbLevel.SelectedValue) + "',studentname = N'" + SqlText(txtName.Text) + "',shiftcode='" + SqlText(cbbShift.SelectedValue.ToString()) + "'" + (GfilePath.Length > 0 ? " , pic='" + SqlText(GfilePath) + "'" : "") + " where studentcode='" + SqlText(txtEnrollNumber.Text.Trim()) + "'";
                    this.ut.Execute(sql, 0);

                }
                pictureBox1.Image = null;
                // Reloads all four user types (0 first, to rebuild table), then reuses
                // btncancel_Click to disable and clear the editors.
                getdataG(face.GetUser(ip, 0), 0);
                getdataG(face.GetUser(ip, 1), 1);
                getdataG(face.GetUser(ip, 2), 2);
                getdataG(face.GetUser(ip, 3), 3);
                MessageBox.Show("ทำการบันทึกข้อมูลสำเร็จ", "บันทึกข้อมูล");
                btncancel_Click(sender, e);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Removes the user in txtEnrollNumber from the connected device. Only the exact reply "OK"
        /// counts as success. Afterwards it clears the grid, opens blank editors through
        /// adduser_Click and reloads the device users.
        /// </summary>
        private void btndeleteuser_Click(object sender, EventArgs e)
        {
            try
            {
                string check = face.Delete(ip, txtEnrollNumber.Text);
                if (check == "OK")
                {
                    MessageBox.Show("ลบข้อมูลพนักงาน :" + txtEnrollNumber.Text + "  ออกจากเครื่องสำเร็จ");
                }
                else
                {
                    MessageBox.Show("ลบข้อมูลพนักงาน :" + txtEnrollNumber.Text + "  ออกจากเ ไม่สำเร็จครื่องสำเร็จ");

                }
                gvDeviceUsers.DataSource = null;
                adduser_Click(sender, e);
                getdataG(face.GetUser(ip, 0), 0);
                getdataG(face.GetUser(ip, 1), 1);
                getdataG(face.GetUser(ip, 2), 2);
                getdataG(face.GetUser(ip, 3), 3);

            }
            catch (Exception)
            {

                throw;
            }
        }

        private void gvMachine_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Stores the warning temperature in the database, then sends configuration built from the
        /// checkboxes and comboBox2 to the connected device.
        /// </summary>
        private void btnsaveset_Click(object sender, EventArgs e)
        {
            // The update runs before the text is parsed. A non-numeric value is therefore stored,
            // after which double.Parse throws FormatException and Config is never called.
            this.sql = " update ExportFormat set tem = '" + SqlText(txtwarn.Text) + "'";
            this.ut.Execute(sql, 0);

            int mask = 0;
            int temp = 0;
            // Each checkbox becomes 1 when ticked and 0 otherwise before being passed to Config.
            if (checkmask.Checked)
            {
                mask = 1;
            }
            if (checktem.Checked)
            {
                temp = 1;
            }
            // comboBox2's index (0 or 1) is passed as both of the first two settings. For example,
            // "37.5" is parsed with the current culture and passed as the warning value.
            face.Config(ip, comboBox2.SelectedIndex, comboBox2.SelectedIndex, 60,
                220, 420, 6, 0, mask, temp,
                double.Parse(txtwarn.Text),1,1);
            MessageBox.Show("บันทุกข้อมูลสำเร็จ");

        }

        private void button13_Click(object sender, EventArgs e)
        {
            // Sends a time sync to the machine at the connected address.
            face.syncTime(ip);
        }

        private void btnuploadfile_Click(object sender, EventArgs e)
        {

        }

        private void txtEnrollNumber_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtEnrollNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks every typed character except digits and control keys such as Backspace.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// Unlike adduser_Click, this keeps the text loaded from the selected row and only enables
        /// the editors. It clears only the photo box.
        /// </summary>
        private void edituser_Click(object sender, EventArgs e)
        {
            txtEnrollNumber.Enabled = true;
            pictureBox1.Image = null;
            txtName.Enabled = true;
            cbbBranch.Enabled = true;
            cbbLevel.Enabled = true;
            importimag.Enabled = true;
            btncancel.Enabled = true;
            btnok.Enabled = true;
            vs.Enabled = true;
            cbbShift.Enabled = true;
        }



        /// <summary>
        /// Finds faces in the image file with a Haar cascade and crops the last face found,
        /// extended downward, into cut.jpg on the desktop. If any step fails, it launches
        /// DetectFaceAndCrop.exe from the face folder under the startup path.
        /// </summary>
        public void cutimage(String img)
        {
            try
            {
                int x = 0;
                int y = 0;
                int width = 0;
                int height = 0;
                int imgwidth = 0;
                int imgheight = 0;
                {
                    Emgu.CV.Image<Emgu.CV.Structure.Bgr, byte> imgg = new Emgu.CV.Image<Emgu.CV.Structure.Bgr, byte>(img);
                    imgwidth = imgg.Width;
                    imgheight = imgg.Height;
                    // Detection runs on a grayscale copy with histogram equalization applied in
                    // place.
                    Emgu.CV.Image<Emgu.CV.Structure.Gray, byte> grayframe = imgg.Convert<Emgu.CV.Structure.Gray, byte>();
                    var stopwatch = System.Diagnostics.Stopwatch.StartNew();
                    grayframe._EqualizeHist();
                    // The cascade file is opened by relative name, so it must be in the current
                    // working directory.
                    Emgu.CV.HaarCascade face = new Emgu.CV.HaarCascade("haarcascade_frontalface_alt_tree.xml");

                    // Uses a scale step of 1.1, at least 10 neighbouring hits, Canny pruning and a
                    // minimum face size of 20x20. Only the first array of results is read.
                    Emgu.CV.Structure.MCvAvgComp[][] facesDetected = grayframe.DetectHaarCascade(face, 1.1, 10, Emgu.CV.CvEnum.HAAR_DETECTION_TYPE.DO_CANNY_PRUNING
                   , new Size(20, 20));
                    // Each face overwrites x, y, width and height, so the last face detected is
                    // the one cropped. The original image is saved to test.jpg on every pass.
                    foreach (Emgu.CV.Structure.MCvAvgComp f in facesDetected[0])
                    {
                        grayframe.ROI = f.rect;
                        grayframe.ROI = Rectangle.Empty;
                        x = f.rect.X;
                        y = f.rect.Y;
                        width = f.rect.Width;
                        height = f.rect.Height;
                        imgg.Save(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\test.jpg");
                    }


                    stopwatch.Stop();
                    FileStream fs = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\test.jpg", System.IO.FileMode.Open);
                    Image image = Image.FromStream(fs);
                    fs.Close();
                    using (Bitmap bmpImage = new Bitmap(image))
                    {
                        // Extends the crop below the face. For example, a face 100 high in a
                        // 600-high image gets 100+300 = 400, because 450 < 600. In a 200-high
                        // image it gets 150, because 450 is not below 200 but 150 is.
                        if (height + 350 < imgheight)
                        {
                            height = height + 300;
                        }
                        else if (height + 50 < imgheight)
                        {
                            height = height + 50;

                        }
                        try
                        {
                            // The crop starts 40 pixels above the detected face.
                            crop = new System.Drawing.Rectangle(x, y - 40, width, height);
                        }
                        catch (Exception)
                        {
                            crop = new System.Drawing.Rectangle(x, y, width, height);

                        }



                        // A crop that reaches outside the bitmap makes Clone throw, which sends
                        // control to the outer catch.
                        using (Bitmap bmpCrop = bmpImage.Clone(crop,
                                                    bmpImage.PixelFormat))
                        {
                            bmpCrop.Save(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\cut.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                            bmpCrop.Dispose();
                        };
                    };
                }
            }
            catch (Exception er)
            {
                // Every failure in the method ends here, and the external tool is started without
                // waiting for it.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\face\\DetectFaceAndCrop.exe");

                return;
            }
        }
    }
}
