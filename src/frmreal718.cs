/*
 * Shows face-scan attendance from CIF718 camera devices and prepares the database these screens
 * need. On load it adds missing columns and default rows to ExportFormat and MachineModel. After
 * that, buttons switch between three panels that host child forms. Once started, a background
 * worker polls the Transcantime row count while Util.timer718 is true. When the count changes, it
 * runs faceRealTime on the UI thread to reload the ten newest scans with their captured and
 * registered photos and show the newest scan in the detail labels. A report panel filters scans by
 * date range, known or unknown person and temperature threshold, and getlog712 pulls records from
 * each device over HTTP into Util.sendline718.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace TorveLix
{
    public partial class frmreal718 : Form
    {
        /// <summary>
        /// Shared helper passed in by the constructor; every query, the language setting and the
        /// report filters go through it.
        /// </summary>
        Util ut;
        /// <summary>
        /// Image column for the captured photo; created once by faceRealTime and kept so later
        /// refreshes can set its layout without adding it again.
        /// </summary>
        private DataGridViewImageColumn Img;
        /// <summary>
        /// Image column for the registered photo, managed the same way as Img.
        /// </summary>
        private DataGridViewImageColumn Im;
        private string stamptime;
        private string rpname;
        /// <summary>
        /// Used by getlog712 to check that a device answers at its IP before its records are
        /// requested over HTTP.
        /// </summary>
        FaceReg face = new FaceReg();
        private string suggMsg = "";
        private int okok1 = 1;
        private int okok2 = 0;

        /// <summary>
        /// Command text reused by most methods; each one overwrites it before running its own
        /// query, so its value between calls means nothing.
        /// </summary>
        string sql = "";
        private string addedit = "";
        private string oldcode = "";
        private string oldname = "";
        private string oldip = "";
        private int fingerflg = 0;
        private int cardflg = 0;
        private int faceflg = 0;
        private bool autoDnflg = false;
        private int nhMc = 0;
        private int con = 0;
        /// <summary>
        /// Transcantime row count last seen by the background worker. It starts at 0, so the first
        /// poll that finds any rows triggers a refresh; faceRealTime declares its own local of the
        /// same name.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Passed by reference to Util.sendline718 in getlog712, which may change it.
        /// </summary>
        private string fflg = " -> สำเร็จ";
        private string strenrollno = "0";
        private uint nenrollno = 0;
        private int verify = 0;
        private int inout = 0;
        private int xlimit = 0;
        private DateTime vDate = DateTime.MinValue;
        private string strDateTime = "";
        private int ar = 0;
        /// <summary>
        /// Passed by reference to Util.sendline718 in getlog712, which may change it.
        /// </summary>
        private int additem = 0;
        private int noadditem = 0;
        private string strspace = "         ";
        private string vd = "";
        private string addlist = "";
        private string addlist2 = "";
        private string lateNote = "";
        /// <summary>
        /// Performs the device record query over HTTP and turns the JSON reply into a DataTable for
        /// getlog712.
        /// </summary>
        private Camera718 face718 = new Camera718();
        private string ip712 = "";
        /// <summary>
        /// Report query text built by getdatareport from the date pickers and filter combos.
        /// </summary>
        private string sqlr = "";

        /// <summary>
        /// Takes the shared Util so this form and every child form it opens work against the same
        /// database helper.
        /// </summary>
        public frmreal718(Util u)
        {
            InitializeComponent();
            ut = u;
        }
        /// <summary>
        /// Runs once when the form loads. Every database step sits in one try, so the first failure
        /// skips all later steps; the panels are still hidden afterwards.
        /// </summary>
        private void realface_Load(object sender, EventArgs e)
        {
            try
            {
                // Index 0 in each combo means no filter; getdatareport and btnreportex read these
                // indexes, so they must be set before any report runs.
                combotype.SelectedIndex = 0;
                comboselect.SelectedIndex = 0;
                combomask.SelectedIndex = 0;
                combotem.SelectedIndex = 0;
                // A null table from selecting ExportFormat.mask is taken to mean the older schema.
                // In that case the mask, temperature and picture columns are added to
                // Transcantime, Student and ExportFormat.
                sql = "select mask from ExportFormat";
                DataTable dt = ut.getTable(sql);
                if (dt == null)
                {
                    sql = " ALTER TABLE Transcantime ADD  [mask] nvarchar(10) ";
                    ut.Execute(sql);
                    sql = " ALTER TABLE Transcantime ADD  [tem] nvarchar(10) ";
                    ut.Execute(sql);
                    sql = " ALTER TABLE Transcantime ADD  [pic] nvarchar(MAX) ";
                    ut.Execute(sql);
                    sql = " ALTER TABLE Student ADD  [pic] nvarchar(MAX) ";
                    ut.Execute(sql);
                    sql = " ALTER TABLE ExportFormat ADD  [tem] nvarchar(MAX) ";
                    ut.Execute(sql);
                    sql = " ALTER TABLE ExportFormat ADD  [mask] nvarchar(10) ";
                    ut.Execute(sql);
                    sql = " ALTER TABLE ExportFormat ADD  [temin] nvarchar(10) ";
                    ut.Execute(sql);
                    sql = " ALTER TABLE ExportFormat ADD  [vol] nvarchar(10) ";
                    ut.Execute(sql);
                    sql = " ALTER TABLE ExportFormat ADD  [lag] nvarchar(10) ";
                    ut.Execute(sql);
                }
                // COL_LENGTH returns null only when the column is absent, so each of these three
                // guarded ALTERs adds its column once and does nothing on later loads.
                sql = "if COL_LENGTH('exportformat','frontspace') is null ";
                sql += "begin ";
                sql += "alter table exportformat add frontspace int default 0; ";
                sql += "end; ";
                ut.Execute(sql);
                sql = "if COL_LENGTH('exportformat','showsecond') is null ";
                sql += "begin ";
                sql += "alter table exportformat add showsecond int default 0; ";
                sql += "end; ";
                ut.Execute(sql);
                sql = "if COL_LENGTH('exportformat','leftside') is null ";
                sql += "begin ";
                sql += "alter table exportformat add leftside int default 0; ";
                sql += "end; ";
                ut.Execute(sql);

                // This long select is used only to test whether ExportFormat has any row. The
                // isnull defaults shape the result here but are never written back.
                sql = "select isnull(filetype,'T') as filetype,isnull(symbol, ',') as symbol,isnull(qty, 0) as qty,isnull(usesymbolflg, 0) as usesymbolflg,";
                sql += "isnull(saveflg, 1) as saveflg,isnull(savelocation, '') as savelocation,isnull(dateformat, 'dd-MM-yyyy') as dateformat,";
                sql += "isnull(openflg, 1) as openflg,isnull(rpt1field, '') as rpt1field,isnull(rpt2field, '') as rpt2field,isnull(rpt3field, '') as rpt3field,";
                sql += "isnull(rpt4field, '') as rpt4field,isnull(rpt5field, '') as rpt5field,isnull(rpt6field, '') as rpt6field,isnull(rpt7field, '') as rpt7field,";
                sql += "isnull(rpt8field, '') as rpt8field,isnull(rpt9field, '') as rpt9field,isnull(rpt10field, '') as rpt10field,isnull(rpt11field, '') as rpt11field,";
                sql += "isnull(rpt12field, '') as rpt12field,isnull(rpt13field, '') as rpt13field,isnull(rpt14field, '') as rpt14field,isnull(rpt15field, '') as rpt15field,";
                sql += "isnull(eachfieldlenflg, 0) as eachfieldlenflg,isnull(rptfield1len, '') as rptfield1len,isnull(rptfield2len, '') as rptfield2len,";
                sql += "isnull(rptfield3len, '') as rptfield3len,isnull(rptfield4len, '') as rptfield4len,";
                sql += "isnull(rptfield5len, '') as rptfield5len,isnull(rptfield6len, '') as rptfield6len,isnull(rptfield7len, '') as rptfield7len,";
                sql += "isnull(rptfield8len, '') as rptfield8len,isnull(rptfield9len, '') as rptfield9len,isnull(rptfield10len, '') as rptfield10len,";
                sql += "isnull(rptfield11len, '') as rptfield11len,isnull(rptfield12len, '') as rptfield12len,isnull(rptfield13len, '') as rptfield13len,";
                sql += "isnull(rptfield14len, '') as rptfield14len,isnull(rptfield15len, '') as rptfield15len,isnull(frontspace,0) as frontspace,isnull(showsecond,0) as showsecond";
                sql += ",isnull(leftside,0) as leftside";
                sql += " from ExportFormat";
                // With no ExportFormat row, one is seeded. Its tem value 37.50 later becomes the
                // threshold in getdatareport's temperature filter.
                if (ut.haveData(sql).Length == 0)
                {
                    sql = "insert into exportformat (filetype,symbol,qty,usesymbolflg,saveflg,savelocation,dateformat,openflg,tem,mask,temin,vol) values (";
                    sql += "N'T',N',',1,1,1,N'D:\\ExportTime',N'dd-MM-yyyy',1,'37.50','true','true','50'";
                    sql += ")";
                    ut.Execute(sql);
                }

                // Registers the CIF718 model as face-only (faceflg 1, finger, card and door flags
                // 0) if no such row exists yet.
                sql = "select modelcode  from MachineModel where modelcode = 'CIF718'";
                DataTable d = ut.getTable(sql);
                if (d == null)
                {
                    sql = "insert into MachineModel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values (";
                    sql += "'CIF718',0,0,1,0,'50000','CIF718'";
                    sql += ")";
                    ut.Execute(sql);
                }
            }
            catch (Exception)
            {
            }
            // Runs after the try whether setup succeeded or not, so the form opens with only the
            // base view visible.
            panel1.Visible = false;
            panel2.Visible = false;
            panel3.Visible = false;
        }
        /// <summary>
        /// Hosts Frmcamera718 inside panel3. A Form can only be added to a control collection when
        /// TopLevel is false. Each click creates and adds another instance.
        /// </summary>
        private void btnfacemanage_Click(object sender, EventArgs e)
        {
            try
            {
                panel1.Visible = false;
                panel2.Visible = false;
                panel3.Visible = true;
                Frmcamera718 frmdevice = new Frmcamera718(ut);
                frmdevice.TopLevel = false;
                frmdevice.AutoScroll = true;
                panel3.Controls.Add(frmdevice);
                frmdevice.Show();
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Shows the live panel and starts the polling worker. If the worker is already busy,
        /// RunWorkerAsync throws InvalidOperationException, which the empty catch absorbs, so a
        /// repeated click changes only the panels.
        /// </summary>
        private void btnface_Click(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                panel1.Visible = false;
                panel2.Visible = true;
                backgroundWorker1.RunWorkerAsync(500);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Refreshes gvdata with the ten newest scans, fills the two photo columns row by row, then
        /// loads the single newest scan into the detail labels and pictureBox1. Every failure ends
        /// silently in the outer catch; a failure inside one row only skips that row's photos.
        /// </summary>
        public void faceRealTime()
        {

            try
            {
                DataTable sqlreal = new DataTable();
                // Time is shown as style 105 plus style 8, dd-mm-yyyy hh:mi:ss. Enrollment '0'
                // gets a fixed label instead of a student name, des comes from the student's
                // level, and mac from the machine number.
                sql = @"select top 10
                     enrollnumber
                      ,convert(nvarchar,CONVERT(datetime,datetimescan), 105) +' '+  convert(nvarchar,CONVERT(datetime,datetimescan), 8) as datetimescan
                      ,case 
                      when t.enrollnumber   = '0' then N'ไม่มีในระบบ' else (SELECT  studentname FROM Student m where m.enrollnumber=t.enrollnumber) end as studentname
                      ,(select levelname from Level l where l.levelcode = (SELECT  levelcode FROM Student m where m.enrollnumber=t.enrollnumber)) as des
                      ,(SELECT  machinename FROM Machine m where m.machineno=t.machineno) as mac 
                      ,tem + ' C' as tem
                        FROM Transcantime t   order by t.datetimescan desc";
                sqlreal = ut.getTable(sql);
                // Invoke keeps the binding on the UI thread whichever thread calls; when the
                // caller is already on it, the delegate runs at once.
                Invoke((MethodInvoker)(() =>
                {
                    gvdata.DataSource = sqlreal;
                }));

                if (gvdata.Rows.Count > 0)
                {
                    // After binding, the grid has the six query columns. The two image columns are
                    // added only while the count is six or less, so later refreshes that already
                    // hold eight columns reuse them.
                    if (gvdata.ColumnCount > 6)
                    {

                    }
                    else
                    {
                        {
                            Img = new DataGridViewImageColumn();
                            Img.Name = "RealTime";
                            Invoke((MethodInvoker)(() =>
                            {
                                gvdata.Columns.Insert(gvdata.Columns.Count, Img);
                            }));
                            Im = new DataGridViewImageColumn();
                            Im.Name = "Register";
                            Invoke((MethodInvoker)(() =>
                            {
                                gvdata.Columns.Insert(gvdata.Columns.Count, Im);
                            }));
                        }
                    }
                    // These lookups need the SQL aliases enrollnumber, datetimescan, studentname,
                    // mac, des and tem; renaming any alias makes the lookup throw and the outer
                    // catch ends the refresh.
                    Invoke((MethodInvoker)(() =>
                    {
                        gvdata.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "ID" : "ID";
                        gvdata.Columns["enrollnumber"].Tag = "ID:ID";
                        gvdata.Columns["enrollnumber"].Width = 50;
                        gvdata.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        gvdata.Columns["datetimescan"].HeaderText = ut.Language == "th" ? "TIME" : "TIME";
                        gvdata.Columns["datetimescan"].Tag = "TIME:TIME";
                        gvdata.Columns["datetimescan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["datetimescan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["datetimescan"].Width = 100;

                        gvdata.Columns["studentname"].HeaderText = ut.Language == "th" ? "Name" : "Name";
                        gvdata.Columns["studentname"].Tag = "Name:Name";
                        gvdata.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["studentname"].Width = 100;

                        gvdata.Columns["mac"].HeaderText = ut.Language == "th" ? "Camera" : "Camera";
                        gvdata.Columns["mac"].Tag = "Camera:Camera";
                        gvdata.Columns["mac"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["mac"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["mac"].Width = 80;

                        gvdata.Columns["des"].HeaderText = ut.Language == "th" ? "department" : "department";
                        gvdata.Columns["des"].Tag = "department:department";
                        gvdata.Columns["des"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["des"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["des"].Width = 100;

                        gvdata.Columns["tem"].HeaderText = ut.Language == "th" ? "TEM" : "TEM";
                        gvdata.Columns["tem"].Tag = "TEM:TEM";
                        gvdata.Columns["tem"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["tem"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["tem"].Width = 80;
                        // Small cell font so the text fits beside the 100-pixel-high photo rows
                        // set in gvdata_RowsAdded.
                        gvdata.DefaultCellStyle.Font = new Font("Tahoma", 6);

                        gvdata.Columns["RealTime"].HeaderText = ut.Language == "th" ? "RealTime" : "RealTime";
                        gvdata.Columns["RealTime"].Tag = "RealTime:RealTime";
                        gvdata.Columns["RealTime"].Width = 80;

                        gvdata.Columns["Register"].HeaderText = ut.Language == "th" ? "Register" : "Register";
                        gvdata.Columns["Register"].Tag = "Register:Register";
                        gvdata.Columns["Register"].Width = 80;

                        gvdata.ClearSelection();

                    }));
                    // Row index for the photo cells. It is incremented after the try even when a
                    // row fails, so it stays in step with the foreach row.
                    int count = 0;
                    string id = "0";

                    gvdata.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    foreach (DataGridViewRow i in gvdata.Rows)
                    {
                        try
                        {
                            // Ids matching the unknown-person label are turned into "0" to match
                            // how unknown scans are stored.
                            id = i.Cells["enrollnumber"].Value.ToString();
                            if (id == "ไม่มีในระบบ")
                            {
                                id = "0";
                            }
                            // Parses the displayed dd-mm-yyyy text back with the current culture,
                            // then reformats it as yyyy-MM-dd HH:mm:ss to match the stored scan
                            // time exactly. Parsing assumes a culture that reads the day first.
                            var datetime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", Convert.ToDateTime(i.Cells["datetimescan"].Value));
                            sql = " select pic from Transcantime where datetimescan = '" + datetime + "'" + "and enrollnumber = '" + id.Replace("'", "''") + "'";
                            DataTable dt = ut.getTable(sql);
                            // Transcantime.pic holds a file path, read from disk here, whereas
                            // Student.pic below holds Base64 text.
                            string savestr = Convert.ToBase64String(File.ReadAllBytes(dt.Rows[0]["pic"].ToString()));
                            byte[] st = Convert.FromBase64String(savestr);
                            using (MemoryStream ms = new MemoryStream(st, 0, st.Length))
                            {
                                // Image.FromStream needs its stream open for the image's lifetime;
                                // copying into a new Bitmap lets the MemoryStream be disposed
                                // safely.
                                Image image = new Bitmap(Image.FromStream(ms, true));
                                Img.ImageLayout = DataGridViewImageCellLayout.Zoom;
                                Invoke((MethodInvoker)(() =>
                                {
                                    // The lambda reads the local count; Invoke is synchronous, so
                                    // it sees the current row index.
                                    gvdata.Rows[count].Cells["RealTime"].Value = image;
                                }));
                                ms.Close();
                            }
                            sql = " select pic from Student where  enrollnumber = '" + id.Replace("'", "''") + "'";
                            DataTable a = ut.getTable(sql);
                            // Without a student row the registered photo stays empty. An empty or
                            // invalid pic makes FromBase64String throw, and the row's catch skips
                            // it.
                            if (a != null)
                            {
                                byte[] by = Convert.FromBase64String(a.Rows[0]["pic"].ToString());
                                using (MemoryStream geti = new MemoryStream(by, 0, by.Length))
                                {
                                    Image imag = new Bitmap(Image.FromStream(geti, true));
                                    Im.ImageLayout = DataGridViewImageCellLayout.Zoom;
                                    Invoke((MethodInvoker)(() =>
                                    {
                                        gvdata.Rows[count].Cells["Register"].Value = imag;
                                    }));
                                    geti.Close();
                                }
                            }


                        }
                        catch (Exception)
                        {
                        }

                        count++;
                    }
                    // The newest single scan, this time with the raw datetimescan value, a yes/NO
                    // mask text and the picture path.
                    sql = @"select top 1
                         enrollnumber
                          ,datetimescan
                          ,case 
                          when t.enrollnumber   = '0' then N'ไม่มีในระบบ' else (SELECT  studentname FROM Student m where m.enrollnumber=t.enrollnumber) end as studentname
                          ,(select levelname from Level l where l.levelcode = (SELECT  levelcode FROM Student m where m.enrollnumber=t.enrollnumber)) as des
                          ,(SELECT  machinename FROM Machine m where m.machineno=t.machineno) as mac
                          ,case 
                          when  mask  = '1' then 'yes' else 'NO' end as mask 
                          ,tem + ' C' as tem
                        ,pic
                            FROM Transcantime t   order by datetimescan desc";
                    // The query itself runs inside the UI-thread delegate, so the labels and the
                    // data are read in one step.
                    Invoke((MethodInvoker)(() =>
                    {
                        DataTable sqlrealt = ut.getTable(sql);

                        lblid.Text = sqlrealt.Rows[0]["enrollnumber"].ToString();
                        lbname.Text = sqlrealt.Rows[0]["studentname"].ToString();
                        lbtime.Text = sqlrealt.Rows[0]["datetimescan"].ToString();
                        txtdes.Text = sqlrealt.Rows[0]["des"].ToString();
                        txtcamera.Text = sqlrealt.Rows[0]["mac"].ToString();
                        txttem.Text = sqlrealt.Rows[0]["tem"].ToString();
                        txtmask.Text = sqlrealt.Rows[0]["mask"].ToString();

                        // The scan picture is loaded from its stored path. FileMode.Open throws
                        // when the file is missing, leaving the labels above already filled and
                        // pictureBox1 unchanged.
                        using (var imageStream = new FileStream
                                       (sqlrealt.Rows[0]["pic"].ToString(), FileMode.Open))
                        {
                            var bitmap = new Bitmap(imageStream);
                            pictureBox1.Image = (Bitmap)bitmap.Clone();
                        }

                    }));

                }
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Stops the timer while closing. The background worker loop depends on Util.timer718 and
        /// is not stopped here.
        /// </summary>
        private void realface_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                timer1.Enabled = false;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Stops the timer again once the form is closed.
        /// </summary>
        private void realface_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                timer1.Enabled = false;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Timer-driven refresh: reloads the grid and stamps today's date in the current culture's
        /// long format.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                faceRealTime();
                lbdatetime.Text = "วันที่ : " + DateTime.Now.ToLongDateString();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Each added row is made 100 pixels high so the zoomed photos are readable; only the row
        /// at e.RowIndex is sized.
        /// </summary>
        private void gvdata_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                gvdata.Rows[e.RowIndex].Height = 100;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Hosts Frmadduser718 inside panel1 as a non-top-level child. Unlike the other buttons,
        /// its catch rethrows, so failures reach the caller.
        /// </summary>
        private void btnadd_Click(object sender, EventArgs e)
        {
            try
            {
                panel1.Visible = true;
                panel2.Visible = false;
                panel3.Visible = false;
                Frmadduser718 frmdevice = new Frmadduser718(ut);
                frmdevice.TopLevel = false;
                frmdevice.AutoScroll = true;
                panel1.Controls.Add(frmdevice);
                frmdevice.Show();
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Hosts the Upload form inside panel3, alongside any forms added there earlier.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                panel1.Visible = false;
                panel2.Visible = false;
                panel3.Visible = true;

                Upload frmdevice = new Upload(ut);
                frmdevice.TopLevel = false;
                frmdevice.AutoScroll = true;
                panel3.Controls.Add(frmdevice);
                frmdevice.Show();

            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Refreshes immediately on the UI thread when the camera selection changes.
        /// </summary>
        private void comcamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            faceRealTime();
        }
        /// <summary>
        /// Polls with no pause between iterations for as long as the static Util.timer718 stays
        /// true. Each failed iteration is swallowed and the loop simply tries again.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            while (Util.timer718)
            {
                try
                {
                    string sql = "select id from Machine where series = 'CIF718'";
                    // The haveData result is parsed as a number, and only a positive value counts
                    // as a configured CIF718 device; unparsable results throw into the catch.
                    int count3 = Convert.ToInt32(ut.haveData(sql));
                    if (count3 > 0)
                    {
                        sql = "select count(id) from  Transcantime";
                        DataTable sqlc = ut.getTable(sql);
                        // A refresh happens only when the total changes. For example, with count
                        // 120 and a new scan the table has 121 rows, so count becomes 121 and the
                        // grid reloads; a deletion also changes the count and reloads.
                        if (Convert.ToInt32(sqlc.Rows[0][0]) != count)
                        {
                            count = Convert.ToInt32(sqlc.Rows[0][0]);
                            // Invoke runs the whole refresh on the UI thread and blocks this
                            // worker until it finishes.
                            Invoke((MethodInvoker)faceRealTime);
                        }
                        Invoke((MethodInvoker)(() => lbdatetime.Text = "วันที่ : " + DateTime.Now.ToLongDateString()));
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Converts seconds since the epoch to local time; for example 86400 gives one day past the
        /// epoch, shifted to the local zone. getlog712 converts milliseconds on its own instead.
        /// </summary>
        public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            // Unix timestamp is seconds past epoch
            System.DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            dtDateTime = dtDateTime.AddSeconds(unixTimeStamp).ToLocalTime();
            return dtDateTime;
        }
        /// <summary>
        /// Downloads attendance records from every CIF718 machine and passes each new one to
        /// Util.sendline718. Records of known students go under their id, others under "0". A
        /// timeout or a short reply from any device ends the whole method, so later devices are not
        /// read; exceptions are rethrown to the caller.
        /// </summary>
        private void getlog712()
        {
            try
            {
                sql = "select ip,port,machineno from Machine where series = 'CIF718'";
                DataTable mc = ut.getTable(sql);
                if (mc != null)
                {
                    // The query window starts at midnight of the day of the newest stored scan, or
                    // at a fixed start date when the table is empty. Starting at midnight
                    // re-fetches that day's records, which the duplicate checks below skip.
                    sql = " select top 1 datetimescan from Transcantime order by id desc";
                    DateTime startdate;
                    DataTable mapping = ut.getTable(sql);
                    if (mapping == null)
                    {
                        startdate = Convert.ToDateTime("2020/06/01 00:00:00");
                    }
                    else
                    {
                        string sd = string.Format("{0:yyyy/MM/dd 00:00:00}", Convert.ToDateTime(mapping.Rows[0][0])).ToString();
                        startdate = Convert.ToDateTime(sd);
                    }
                    string startTime = startdate.Year + "-" + startdate.Month.ToString("D2") + "-" + startdate.Day.ToString("D2") + " " + startdate.Hour.ToString("D2") + ":" + startdate.Minute.ToString("D2") + ":" + startdate.Second.ToString("D2");
                    DateTime nextday = DateTime.Now.AddDays(1);
                    // End is tomorrow's date with the current time of day, so the window always
                    // covers scans up to now.
                    string endTime = nextday.Year + "-" + nextday.Month.ToString("D2") + "-" + nextday.Day.ToString("D2") + " " + DateTime.Now.Hour.ToString("D2") + ":" + DateTime.Now.Minute.ToString("D2") + ":" + DateTime.Now.Second.ToString("D2");


                    for (int i = 0; i < mc.Rows.Count; i++)
                    {
                        // Only devices that ConnectFace reports as reachable at their IP are
                        // queried.
                        if (face.ConnectFace(mc.Rows[i][0].ToString(), 0))
                        {
                            ip712 = "http://" + mc.Rows[i][0].ToString() + ":" + mc.Rows[i][1].ToString() + "/";
                            string result = face718.DeviceLogScan("<device-password>", "-1", 0, 0, startTime, endTime, ip712, "findRecords");
                            if (result == "The operation has timed out")
                            {
                                return;
                            }
                            // A reply of 112 characters or fewer ends the method, so no further
                            // device is read.
                            if (result.Length > 112)
                            {
                                DataTable rawTable = face718.jsonToDataTable(result);
                                DataTable dt = new DataTable();
                                dt.Columns.Add("ID", typeof(int));
                                dt.Columns.Add("Time", typeof(DateTime));
                                dt.Columns.Add("PersonID", typeof(string));
                                dt.Columns.Add("BodyTemp", typeof(string));
                                dt.Columns.Add("Type", typeof(string));
                                dt.Columns.Add("Image", typeof(string));
                                DataRow dr = dt.NewRow();
                                // Builds one dt row per device record in the same order as
                                // rawTable, so index z below addresses the same record in both
                                // tables.
                                for (int j = 0; j < rawTable.Rows.Count; j++)
                                {
                                    int id = Convert.ToInt32(rawTable.Rows[j]["id"]);
                                    dr["ID"] = id;
                                    double unixTimeStamp = Convert.ToDouble(rawTable.Rows[j]["time"]);
                                    // Device time is in milliseconds since the epoch; 1000 becomes
                                    // one second past the epoch, in local time.
                                    DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(unixTimeStamp).ToLocalTime();
                                    dr["Time"] = dateTime;
                                    string personid = rawTable.Rows[j]["personid"].ToString();
                                    dr["PersonID"] = personid;
                                    string extra = rawTable.Rows[j]["extra"].ToString();
                                    string BodyTemp = "";
                                    // The temperature is the text after the first ':' in the third
                                    // comma-separated part of extra; "a:1,b:2,t:36.5" yields
                                    // "36.5". Fewer than three parts throws.
                                    if (extra != "")
                                    {
                                        string[] extrasplited = extra.Split(',');
                                        string[] line = extrasplited[2].Split(':');
                                        dr["BodyTemp"] = @line[1];
                                        BodyTemp = line[1];
                                    }
                                    else
                                    {
                                        dr["BodyTemp"] = ""; BodyTemp = "";
                                    }

                                    string type = rawTable.Rows[j]["type"].ToString();
                                    dr["Type"] = type;
                                    byte[] sbimage = null;
                                    // Fetches the snapshot from the device-supplied path
                                    // synchronously and keeps it as Base64 text for sendline718.
                                    using (WebClient Client = new WebClient())
                                    {
                                        string semg = rawTable.Rows[j]["path"].ToString();
                                        sbimage = Client.DownloadData(semg);
                                    }

                                    string image = Convert.ToBase64String(sbimage, 0, sbimage.Length);
                                    dr["Image"] = image;
                                    dt.Rows.Add(id, dateTime, personid, BodyTemp, type, image);
                                }
                                if (dt != null)
                                {
                                    for (int z = 0; z < dt.Rows.Count; z++)
                                    {
                                        DateTime datetime = Convert.ToDateTime(dt.Rows[z]["time"]);
                                        // A device person id is known when it matches a
                                        // Student.studentcode.
                                        sql = "select enrollnumber from student where studentcode = '" + dt.Rows[z]["personid"].ToString().Replace("'", "''") +"'";
                                        if(ut.haveData(sql).Length > 0)
                                        {
                                            // Skips the record if a scan with the exact same
                                            // second and id is already stored, which keeps
                                            // overlapping windows from adding duplicates.
                                            sql = "select id from Transcantime where datetimescan = '" + datetime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and   enrollnumber='" + rawTable.Rows[z]["personid"].ToString().Replace("'", "''") + "'";
                                            if (ut.haveData(sql).Length == 0)
                                            {
                                                ut.sendline718(dt.Rows[z]["personid"].ToString(),Convert.ToInt32( mc.Rows[i]["machineno"]), 12, datetime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), datetime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), datetime, ref additem, ref fflg, dt.Rows[z]["BodyTemp"].ToString(), "" ,dt.Rows[z]["image"].ToString(),"", "");
                                            }
                                        }
                                        else
                                        {
                                            // Unknown faces are deduplicated on their time alone,
                                            // with enrollment 0.
                                            sql = "select id from Transcantime where datetimescan = '" + datetime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and   enrollnumber=0";
                                            if (ut.haveData(sql).Length == 0)
                                            {
                                                ut.sendline718("0", Convert.ToInt32(mc.Rows[i]["machineno"]), 12, datetime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),  datetime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),datetime, ref additem, ref fflg, dt.Rows[z]["BodyTemp"].ToString(),"" , dt.Rows[z]["image"].ToString(), "", "");
                                            }
                                        }
                                    }
                                }

                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Builds and binds the report for the dates in dtFrom and dtTo, from 00:00:00 of the first
        /// day to 23:59:59 of the last, applying the person and temperature filters.
        /// </summary>
        private void getdatareport()
        {
            sqlr = @"select 
                      enrollnumber
                     ,datetimescan
                     ,case 
                      when t.enrollnumber   = '0' then N'ไม่มีในระบบ' else (SELECT  studentname FROM Student m where m.enrollnumber=t.enrollnumber) end as studentname
                     ,(select levelname from Level l where l.levelcode = (SELECT  levelcode FROM Student m where m.enrollnumber=t.enrollnumber)) as des
                     ,(SELECT  machinename FROM Machine m where m.machineno=t.machineno) as mac                  
                     ,tem + ' C' as tem
                     FROM Transcantime t   where  datetimescan BETWEEN '" + string.Format("{0:yyyy-MM-dd 00:00:00}", dtFrom.Value).ToString() + "' AND '" + string.Format("{0:yyyy-MM-dd 23:59:59}", dtTo.Value).ToString() +"' ";

            // combotype index 1 keeps only known people and index 2 only unknown ones (enrollment
            // 0); index 0 adds no condition.
            if (combotype.SelectedIndex == 1)
            {
                sqlr += " and t.enrollnumber != 0";
            }
            else if (combotype.SelectedIndex == 2)
            {
                sqlr += " and  t.enrollnumber = 0";
            }
            // Both tem columns are nvarchar, so SQL Server compares them as text, character by
            // character. Index 1 keeps readings below the ExportFormat threshold and index 2 those
            // at or above it.
            if(combotem.SelectedIndex == 1)
            {
                sqlr += " and   tem  < (select tem from ExportFormat)";
            }else if (combotem.SelectedIndex == 2)
            {
                sqlr += " and   tem  >= (select tem from ExportFormat)";
            }
            sqlr += " order by datetimescan ";
            DataTable sqlreal = new DataTable();
            sqlreal = ut.getTable(sqlr);
            // Bound before the null check, so a failed query shows an empty grid and skips the
            // column setup below.
            dataGridView1.DataSource = sqlreal;

            if (sqlreal != null)
            {
                dataGridView1.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "ID" : "ID";
                dataGridView1.Columns["enrollnumber"].Tag = "ID:ID";
                dataGridView1.Columns["enrollnumber"].Width = 60;
                dataGridView1.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dataGridView1.Columns["datetimescan"].HeaderText = ut.Language == "th" ? "TIME" : "TIME";
                dataGridView1.Columns["datetimescan"].Tag = "TIME:TIME";
                dataGridView1.Columns["datetimescan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns["datetimescan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns["datetimescan"].Width = 150;

                dataGridView1.Columns["studentname"].HeaderText = ut.Language == "th" ? "Name" : "Name";
                dataGridView1.Columns["studentname"].Tag = "Name:Name";
                dataGridView1.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns["studentname"].Width = 150;

                dataGridView1.Columns["mac"].HeaderText = ut.Language == "th" ? "Camera" : "Camera";
                dataGridView1.Columns["mac"].Tag = "Camera:Camera";
                dataGridView1.Columns["mac"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns["mac"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns["mac"].Width = 100;

                dataGridView1.Columns["des"].HeaderText = ut.Language == "th" ? "department" : "department";
                dataGridView1.Columns["des"].Tag = "department:department";
                dataGridView1.Columns["des"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns["des"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns["des"].Width = 150;

                dataGridView1.Columns["tem"].HeaderText = ut.Language == "th" ? "TEM" : "TEM";
                dataGridView1.Columns["tem"].Tag = "TEM:TEM";
                dataGridView1.Columns["tem"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns["tem"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns["tem"].Width = 80;
                dataGridView1.DefaultCellStyle.Font = new Font("Tahoma", 8);
                dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 10);

                dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

        }
        /// <summary>
        /// Shows the report panel before binding its grid, then runs the report with the current
        /// filters.
        /// </summary>
        private void btnreport_Click(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                panel4.Visible = true; // first: under Mono a grid bound while hidden makes its columns anew when shown
                getdatareport();
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Hides the report panel; the bound data stays until the next report.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            panel4.Visible = false;
        }
        /// <summary>
        /// Reruns the report with whatever dates and filters are now selected.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            getdatareport();
        }
        /// <summary>
        /// Supplies four fixed filter labels to the tree combo whenever it asks for data.
        /// </summary>
        private void cbbLev_DataFill(object sender, UtilityLibrary.Combos.TreeCombo.EventArgsTreeDataFill e)
        {
            e.BindedControl.Nodes.Add("อุณหภูมิปกติ");
            e.BindedControl.Nodes.Add("อุณหภูมิเกินกำหนด");
            e.BindedControl.Nodes.Add("ใส่Mask");
            e.BindedControl.Nodes.Add("ไม่ใส่Mask");
        }
        private void cbbLev_TabIndexChanged(object sender, EventArgs e)
        {

        }
        private void cbbLev_TextChanged(object sender, EventArgs e)
        {

        }
        private void cbbLev_KeyDown(object sender, KeyEventArgs e)
        {

        }
        private void cbbLev_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        private void cbbLev_KeyUp(object sender, KeyEventArgs e)
        {

        }
        private void cbbLev_CloseDropDown(object sender, UtilityLibrary.Combos.CustomCombo.EventArgsCloseDropDown e)
        {

        }
        /// <summary>
        /// On entering a report row, loads the registered photo into pictureBox3 and the scan photo
        /// into pictureBox2. A null query result clears the matching box. Other failures, such as
        /// an invalid Base64 value or a missing file, are not caught here.
        /// </summary>
        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Rows.Count > 0)
            {
                if (e.RowIndex >= 0)
                {
                    // The report's enrollnumber value is matched against Student.studentcode here,
                    // while the live view matches on Student.enrollnumber.
                    sql = " select pic from Student where studentcode = '" + dataGridView1["enrollnumber", e.RowIndex].Value.ToString().Replace("'", "''") + "'";
                    sql += " and pic is not null ";
                    DataTable st = new DataTable();
                    st = ut.getTable(sql);
                    if (st == null)
                    {
                        pictureBox3.Image = null;
                    }
                    else
                    {
                        // Student.pic stores the registered photo as Base64 text; the Bitmap copy
                        // frees the image from the stream that is disposed next.
                        byte[] savestr = Convert.FromBase64String(st.Rows[0][0].ToString());
                        using (MemoryStream sts = new MemoryStream(savestr, 0, savestr.Length))
                        {
                            Image image = new Bitmap(Image.FromStream(sts, true));
                            pictureBox3.Image = image;
                        }

                    }

                    // The time is matched using the grid cell's ToString output, so it depends on
                    // the current culture producing text SQL Server can parse.
                    sql = " select pic from Transcantime where enrollnumber = '" + dataGridView1["enrollnumber", e.RowIndex].Value.ToString().Replace("'", "''") + "' and datetimescan = '" + dataGridView1["datetimescan", e.RowIndex].Value.ToString().Replace("'", "''") + "'";
                    sql += " and pic is not null ";
                    DataTable st2 = new DataTable();
                    st2 = ut.getTable(sql);
                    if (st2 == null)
                    {
                        pictureBox2.Image = null;
                    }
                    else
                    {
                        // Transcantime.pic holds a file path; FileMode.Open throws if the file is
                        // gone.
                        using (var imageStream = new FileStream
                                       (st2.Rows[0][0].ToString(), FileMode.Open))
                        {
                            var bitmap = new Bitmap(imageStream);
                            pictureBox2.Image = (Bitmap)bitmap.Clone();
                        }
                    }
                }

            }

        }
        private void dataGridView1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {

        }
        private void gvdata_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {

        }

        /// <summary>
        /// Copies the current dates and filter indexes into the shared Util for FrmReport718 to
        /// read, then shows it modally. A form shown with ShowDialog is not disposed on close,
        /// hence the explicit Dispose.
        /// </summary>
        private void btnreportex_Click(object sender, EventArgs e)
        {
            ut.dateFrom = dtFrom.Value.ToString("yyyy-MM-dd");
            ut.dateTo = dtTo.Value.ToString("yyyy-MM-dd");
            ut.combomask = combomask.SelectedIndex;
            ut.combotype = combotype.SelectedIndex;
            ut.combotem = combotem.SelectedIndex;
            FrmReport718 fr = new FrmReport718(ut);
            fr.Tag = "718";
            ut.selecteDate = false;
            fr.ShowDialog();
            fr.Dispose();
        }

        private void gvdata_RowPrePaint_1(object sender, DataGridViewRowPrePaintEventArgs e)
        {

        }

        /// <summary>
        /// Opens a new Monitor718 window on each click, modeless, so it runs alongside this form.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            Monitor718 frm = new Monitor718(ut);
            frm.Show();
        }
    }
}
