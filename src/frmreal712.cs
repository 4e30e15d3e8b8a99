/*
 * Runs a face-scan monitoring screen for CIF712 devices: it polls the devices for new scans,
 * stores each scan's picture and record, shows the latest scans with their pictures, and offers a
 * filtered history with a report button. On load it adds missing database columns and seeds a
 * default ExportFormat row and a CIF712 MachineModel row. The face button starts
 * backgroundWorker1, which loops while Util.timer712 is true and calls faceRealTime whenever the
 * Transcantime row count changes. faceRealTime fills gvdata and the detail fields on the UI
 * thread. When timer1 ticks, getlog712 pulls device logs twice a minute and inserts new scans
 * through ut.sendline712. Most methods build their SQL in the shared sql field, so each one reads
 * it back right after setting it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using RestSharp;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Net.Http;

namespace TorveLix
{
    public partial class frmreal712 : Form
    {
        /// <summary>
        /// Database and settings helper, set only by the constructor that takes a Util; every
        /// query, picture path and report filter in this form goes through it.
        /// </summary>
        Util ut;
        /// <summary>
        /// getlog712 calls ConnectFace on this object with a machine's IP before asking face712 for
        /// that machine's log, so a device that fails to connect is skipped for that pass.
        /// </summary>
        FaceReg face = new FaceReg();
        string suggMsg = "";
        int okok1 = 1;
        int okok2 = 0;
        /// <summary>
        /// Shared query text, overwritten by Load, faceRealTime and getlog712 alike; code that sets
        /// it reads it back at once and never depends on an older value.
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
        int con = 0;
        /// <summary>
        /// Last Transcantime row count seen by the background loop; it starts at 0, so the first
        /// pass over a table with any rows triggers a refresh, and later refreshes happen only when
        /// the count changes.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Passed by reference to every ut.sendline712 call, so that method can read or replace
        /// this text between scans.
        /// </summary>
        string fflg = " -> สำเร็จ";


        /// <summary>
        /// Image columns appended to gvdata after the bound columns; faceRealTime creates them only
        /// once, as long as gvdata has no more than seven columns, and reuses them on later
        /// refreshes.
        /// </summary>
        DataGridViewImageColumn Img;
        DataGridViewImageColumn Im;
        string stamptime;
        string rpname;

        string strenrollno = "0";
        uint nenrollno = 0;
        int verify = 0;
        int inout = 0;
        int xlimit = 0;
        DateTime vDate = DateTime.MinValue;
        string strDateTime = "";
        int ar = 0;
        /// <summary>
        /// additem is passed by reference to ut.sendline712 for each inserted scan, so its value
        /// carries over from one scan to the next.
        /// </summary>
        int additem = 0, noadditem = 0;
        string strspace = "         ";

        string vd = "";
        string addlist = "";
        string addlist2 = "";
        string lateNote = "";

        /// <summary>
        /// Fetches device logs; GetLog takes the address built as "ip:port" plus start and end time
        /// strings and returns a DataTable with signTime, userid, signAvatar, temperature and
        /// wearMask columns.
        /// </summary>
        CIF712 face712 = new CIF712();
        /// <summary>
        /// Address of the device being read, "ip:port" taken from the Machine row; rewritten for
        /// each machine in getlog712.
        /// </summary>
        string ip712 = "";
        /// <summary>
        /// History query built by getdatareport from the date pickers and the three filter combos.
        /// </summary>
        string sqlr = "";

        /// <summary>
        /// InitializeComponent must run before ut is used, because Load and the handlers it wires
        /// read the controls it creates.
        /// </summary>
        public frmreal712(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        public frmreal712()
        {

        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null gives an empty string.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Resolves both paths to full form and checks that the file path starts with the folder
        /// path plus one separator. The added separator stops a sibling folder from matching: for
        /// folder C:\pics\day the prefix is C:\pics\day\, so C:\pics\dayx\a.jpg fails, while
        /// C:\pics\day\a.jpg passes. A file name carrying \..\..\ segments resolves above the
        /// folder and also fails.
        /// </summary>
        private static bool isInsideFolder(string folder, string file)
        {
            string baseDir = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(file).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Keeps at most the first four characters of a temperature string, e.g. 36.75 becomes 36.7
        /// and 36.5 stays as it is; a null value throws.
        /// </summary>
        private static string temText(string value)
        {
            return value.Length > 4 ? value.Substring(0, 4) : value;
        }

        /// <summary>
        /// Selecting index 0 in each combo makes the history start with no filter, since
        /// getdatareport adds a condition only for indexes 1 and 2.
        /// </summary>
        private void realface_Load(object sender, EventArgs e)
        {
            try
            {
                combotype.SelectedIndex = 0;
                comboselect.SelectedIndex = 0;
                combomask.SelectedIndex = 0;
                combotem.SelectedIndex = 0;

                sql = "select mask from ExportFormat";
                // A null result from this select is read as the sign that the mask column is
                // missing, which triggers the whole set of ALTER statements below; if any
                // statement in the try block throws, the catch skips every later step in it,
                // including the seeding of ExportFormat.
                DataTable mask = ut.getTable(sql, 3000, false, false);
                if (mask == null) // เพิ่มตการเปลี่ยนเเปลงของข้อมูล
                {
                    sql = " ALTER TABLE Transcantime ADD  [mask] nvarchar(10) ";
                    ut.Execute(sql, 0);

                    sql = " ALTER TABLE Transcantime ADD  [tem] nvarchar(10) ";
                    ut.Execute(sql, 0);

                    sql = " ALTER TABLE Transcantime ADD  [pic] nvarchar(MAX) ";
                    ut.Execute(sql, 0);

                    sql = " ALTER TABLE Student ADD  [pic] nvarchar(MAX) ";
                    ut.Execute(sql, 0);

                    sql = " ALTER TABLE ExportFormat ADD  [tem] nvarchar(MAX) ";
                    ut.Execute(sql, 0);

                    sql = " ALTER TABLE ExportFormat ADD  [mask] nvarchar(10) ";
                    ut.Execute(sql, 0);

                    sql = " ALTER TABLE ExportFormat ADD  [temin] nvarchar(10) ";
                    ut.Execute(sql, 0);

                    sql = " ALTER TABLE ExportFormat ADD  [vol] nvarchar(10) ";
                    ut.Execute(sql, 0);

                    sql = " ALTER TABLE ExportFormat ADD  [lag] nvarchar(10) ";
                    ut.Execute(sql, 0);
                }



                // COL_LENGTH returns null only when the column is missing, so these three batches
                // add frontspace, showsecond and leftside once and do nothing on later loads.
                sql = "if COL_LENGTH('exportformat','frontspace') is null ";
                sql += "begin ";
                sql += "alter table exportformat add frontspace int default 0; ";
                sql += "end; ";
                ut.Execute(sql, 0);

                sql = "if COL_LENGTH('exportformat','showsecond') is null ";
                sql += "begin ";
                sql += "alter table exportformat add showsecond int default 0; ";
                sql += "end; ";
                ut.Execute(sql, 0);
                sql = "if COL_LENGTH('exportformat','leftside') is null ";
                sql += "begin ";
                sql += "alter table exportformat add leftside int default 0; ";
                sql += "end; ";
                ut.Execute(sql, 0);

                // The long select serves only as an existence check: when ExportFormat has no row,
                // a default row is inserted, and its tem value of 37.50 is the limit the
                // temperature filter in getdatareport compares against.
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
                if (ut.haveData(sql).Length == 0)
                {
                    sql = "insert into exportformat (filetype,symbol,qty,usesymbolflg,saveflg,savelocation,dateformat,openflg,tem) values (";
                    sql += "N'T',N',',1,1,1,N'D:\\ExportTime',N'dd-MM-yyyy',1,'37.50'";
                    sql += ")";
                    ut.Execute(sql, 0);
                }
            }
            catch (Exception) { }

            // Registers the CIF712 model once, as a face-only device (fingerflg and cardflg 0,
            // faceflg 1) with a capacity of 50000 records; this step runs outside the try above,
            // so a failure here is not swallowed.
            sql = "select modelcode  from MachineModel where modelcode = 'CIF712'";
            DataTable che = ut.getTable(sql, 3000, false, false);
            if (che == null)
            {
                sql = "insert into MachineModel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values (";
                sql += "'CIF712',0,0,1,0,50000,'CIF712'";
                sql += ")";
                ut.Execute(sql, 0);
            }

            // All three content panels start hidden, so only the toolbar pictures and buttons show
            // until one of them is clicked.
            panel1.Visible = false;
            panel2.Visible = false;
            panel3.Visible = false;
        }

        private void btnfacemanage_Click(object sender, EventArgs e)
        {
            try
            {
                panel1.Visible = false;
                panel2.Visible = false;
                panel3.Visible = true;

                // The camera form is hosted as a child control by clearing TopLevel before adding
                // it to panel3; each click adds a new instance and leaves the earlier ones in
                // panel3.Controls.
                Frmcamera712 c = new Frmcamera712(ut);

                c.TopLevel = false;
                c.AutoScroll = true;
                panel3.Controls.Add(c);
                c.Show();

            }
            catch (Exception) { }
        }

        private void btnface_Click(object sender, EventArgs e)
        {
            try
            {
                panel1.Visible = false;
                panel2.Visible = true;

                // Starting the worker while it is still busy throws InvalidOperationException,
                // which the empty catch swallows, so repeated clicks keep the one running loop.
                backgroundWorker1.RunWorkerAsync(1000);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Reloads gvdata with the ten newest scans, attaches the scan picture and the registered
        /// picture to each row, then fills the detail fields and pictureBox1 from the single newest
        /// scan. Called from the background loop and from comcamera.
        /// </summary>
        public void faceRealTime()
        {
            try
            {
                // When called from the worker thread, the whole method re-enters itself on the UI
                // thread, so the rest of the body always runs there and the later Invoke calls run
                // inline.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(faceRealTime));
                    return;
                }
                DataTable sqlreal = new DataTable();

                // Dates are rendered with style 105 and 8 (day-month-year and time) for display,
                // while ordering uses style 120 (year-month-day time), whose text sorts in time
                // order. Scans with enrollnumber '0' get fixed text as their name.
                sql = @"select top 10
                     enrollnumber
                      ,convert(nvarchar,CONVERT(datetime,datetimescan), 105) +' '+  convert(nvarchar,CONVERT(datetime,datetimescan), 8) as datetimescan
                      ,case 
                      when t.enrollnumber   = '0' then N'ไม่มีในระบบ' else (SELECT  studentname FROM Student m where m.enrollnumber=t.enrollnumber) end as studentname
                      ,(select levelname from Level l where l.levelcode = (SELECT  levelcode FROM Student m where m.enrollnumber=t.enrollnumber)) as des
                      ,(SELECT  machinename FROM Machine m where m.machineno=t.machineno) as mac
                      ,case 
                      when  mask  = '1' then 'yes' else 'NO' end as mask 
                      ,tem + ' C' as tem
                        FROM Transcantime t   order by convert(nvarchar,CONVERT(datetime,datetimescan), 120) desc ";


                sqlreal = ut.getTable(sql, 3000, false, false);
                this.Invoke(new MethodInvoker(delegate
                {
                    gvdata.DataSource = sqlreal;
                }));
                
                if (gvdata.Rows.Count > 0)
                {
                    // The query yields seven bound columns; once RealTime and Register are
                    // appended the count is nine, so this check stops the image columns from being
                    // added again on each refresh.
                    if (gvdata.ColumnCount > 7)
                    {
                    }
                    else
                    {
                        Img = new DataGridViewImageColumn();
                        Img.Name = "RealTime";
                        this.Invoke(new MethodInvoker(delegate
                        {
                            gvdata.Columns.Insert(gvdata.Columns.Count, Img);
                        }));

                        Im = new DataGridViewImageColumn();
                        Im.Name = "Register";
                        this.Invoke(new MethodInvoker(delegate
                        {
                            gvdata.Columns.Insert(gvdata.Columns.Count, Im);
                        }));
                    }

                    this.Invoke(new MethodInvoker(delegate
                    {
                        gvdata.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "ID" : "ID";
                        gvdata.Columns["enrollnumber"].Tag = "ID:ID";
                        gvdata.Columns["enrollnumber"].Width = 60;
                        gvdata.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        gvdata.Columns["datetimescan"].HeaderText = ut.Language == "th" ? "TIME" : "TIME";
                        gvdata.Columns["datetimescan"].Tag = "TIME:TIME";
                        gvdata.Columns["datetimescan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["datetimescan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["datetimescan"].Width = 60;

                        gvdata.Columns["studentname"].HeaderText = ut.Language == "th" ? "Name" : "Name";
                        gvdata.Columns["studentname"].Tag = "Name:Name";
                        gvdata.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["studentname"].Width = 70;

                        gvdata.Columns["mac"].HeaderText = ut.Language == "th" ? "Camera" : "Camera";
                        gvdata.Columns["mac"].Tag = "Camera:Camera";
                        gvdata.Columns["mac"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["mac"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["mac"].Width = 50;

                        gvdata.Columns["des"].HeaderText = ut.Language == "th" ? "department" : "department";
                        gvdata.Columns["des"].Tag = "department:department";
                        gvdata.Columns["des"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["des"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["des"].Width = 80;

                        gvdata.Columns["mask"].HeaderText = ut.Language == "th" ? "mask" : "mask";
                        gvdata.Columns["mask"].Tag = "mask:mask";
                        gvdata.Columns["mask"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["mask"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["mask"].Width = 50;

                        gvdata.Columns["tem"].HeaderText = ut.Language == "th" ? "TEM" : "TEM";
                        gvdata.Columns["tem"].Tag = "TEM:TEM";
                        gvdata.Columns["tem"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["tem"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gvdata.Columns["tem"].Width = 50;



                        // A six-point font keeps text small beside the 100-pixel-tall rows that
                        // gvdata_RowsAdded sets for the thumbnails.
                        gvdata.DefaultCellStyle.Font = new Font("Tahoma", 6);
                        gvdata.Columns["RealTime"].HeaderText = ut.Language == "th" ? "RealTime" : "RealTime";
                        gvdata.Columns["RealTime"].Tag = "RealTime:RealTime";
                        gvdata.Columns["RealTime"].Width = 80;

                        gvdata.Columns["Register"].HeaderText = ut.Language == "th" ? "Register" : "Register";
                        gvdata.Columns["Register"].Tag = "Register:Register";
                        gvdata.Columns["Register"].Width = 80;

                        gvdata.ClearSelection();
                    }));


                    // i tracks the grid row being filled; it is incremented outside the per-row
                    // try, so a row whose lookup fails stays blank and the next row still gets its
                    // own images.
                    int i = 0;
                    string uid = "0";
                    gvdata.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    foreach (DataGridViewRow dataGridViewRow in gvdata.Rows)
                    {
                        try
                        {
                            uid = dataGridViewRow.Cells["enrollnumber"].Value.ToString();
                            // If the cell holds the same text the queries use for unregistered
                            // scans, the lookup key falls back to "0".
                            if (uid == "ไม่มีในระบบ") { uid = "0"; }
                            // The displayed dd-MM-yyyy HH:mm:ss text is parsed back to a DateTime
                            // and rewritten as yyyy-MM-dd HH:mm:ss, so the lookup matches the
                            // stored scan time together with the enrollment number.
                            string b = string.Format("{0:yyyy-MM-dd HH:mm:ss}", Convert.ToDateTime(dataGridViewRow.Cells["datetimescan"].Value));
                            sql = " select pic from Transcantime where datetimescan = '" + b + "'and enrollnumber = '" + sqlText(uid) + "'";
                            DataTable str = ut.getTable(sql, 3000, false, false);

                            // The pic column holds either a path ending in .jpg or the picture
                            // itself as base64; a path is read from disk, and the base64 round
                            // trip leaves the same bytes as the file.
                            if (str.Rows[0]["pic"].ToString().Contains(".jpg") == true)
                            {
                                string photo = Convert.ToBase64String(File.ReadAllBytes(str.Rows[0]["pic"].ToString()));
                                byte[] imageBytes = Convert.FromBase64String(photo);
                                using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                                {
                                    Image image = Image.FromStream(ms, true);
                                    Img.ImageLayout = DataGridViewImageCellLayout.Zoom;
                                    this.Invoke(new MethodInvoker(delegate
                                    {
                                        gvdata.Rows[i].Cells["RealTime"].Value = image;
                                    }));
                                }
                            }
                            else
                            {
                                byte[] imageBytes = Convert.FromBase64String(str.Rows[0]["pic"].ToString());
                                using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                                {
                                    Image image = Image.FromStream(ms, true);
                                    Img.ImageLayout = DataGridViewImageCellLayout.Zoom;
                                    this.Invoke(new MethodInvoker(delegate
                                    {
                                        gvdata.Rows[i].Cells["RealTime"].Value = image;
                                    }));
                                }
                            }

                            // The registered picture follows the same path-or-base64 rule; a null
                            // result leaves the Register cell empty.
                            sql = " select pic from Student where  enrollnumber = '" + sqlText(uid) + "'";
                            DataTable strr = ut.getTable(sql, 3000, false, false);
                            if (strr != null)
                            {
                                if (strr.Rows[0]["pic"].ToString().Contains(".jpg") == true)
                                {
                                    string photo = Convert.ToBase64String(File.ReadAllBytes(strr.Rows[0]["pic"].ToString()));
                                    byte[] imageBytes = Convert.FromBase64String(photo);
                                    using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                                    {
                                        Image image = Image.FromStream(ms, true);
                                        Im.ImageLayout = DataGridViewImageCellLayout.Zoom;
                                        this.Invoke(new MethodInvoker(delegate
                                        {
                                            gvdata.Rows[i].Cells["Register"].Value = image;
                                        }));
                                    }
                                }
                                else
                                {
                                    byte[] imageBytes = Convert.FromBase64String(strr.Rows[0]["pic"].ToString());
                                    using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                                    {
                                        Image image = Image.FromStream(ms, true);
                                        Im.ImageLayout = DataGridViewImageCellLayout.Zoom;
                                        this.Invoke(new MethodInvoker(delegate
                                        {
                                            gvdata.Rows[i].Cells["Register"].Value = image;
                                        }));
                                    }
                                }
                            }
                            else
                            {
                            }

                        }
                        catch (Exception)
                        {
                        }
                        i++;
                    }

                    // A second query re-reads the newest scan with its raw datetimescan and pic so
                    // the left panel shows the latest person even when the grid's image loading
                    // failed.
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

                    this.Invoke(new MethodInvoker(delegate
                    {
                        DataTable str = ut.getTable(sql, 3000, false, false);

                        lblid.Text = str.Rows[0]["enrollnumber"].ToString();
                        lbname.Text = str.Rows[0]["studentname"].ToString();
                        lbtime.Text = str.Rows[0]["datetimescan"].ToString();
                        txtdes.Text = str.Rows[0]["des"].ToString();
                        txtcamera.Text = str.Rows[0]["mac"].ToString();
                        txttem.Text = str.Rows[0]["tem"].ToString();
                        txtmask.Text = str.Rows[0]["mask"].ToString();

                        try
                        {
                            // Here pic is always treated as a file path; if it holds base64
                            // instead, ReadAllBytes throws and pictureBox1 keeps its previous
                            // image.
                            string photo = Convert.ToBase64String(File.ReadAllBytes(str.Rows[0]["pic"].ToString()));
                            byte[] imageBytes = Convert.FromBase64String(photo);
                            if (imageBytes != null && imageBytes.Length > 0)
                            {
                                using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                                {
                                    Image image = Image.FromStream(ms, true);
                                    pictureBox1.Image = image;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }));
                }
            }
            catch (Exception) { }
        }

        private void realface_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                timer1.Enabled = false;
            }
            catch (Exception) { }
        }

        private void realface_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                timer1.Enabled = false;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Runs getlog712 only while Util.timer712 is true, a CIF712 machine exists, and the clock
        /// is at second 0 or 30, so with the one-second interval a device pull happens about twice
        /// a minute.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (Util.timer712 == true)
            {
                try
                {
                    string sql = "";
                    sql = "select id from Machine where series = 'CIF712'";
                    // haveData returns text; its value is converted to the first machine id, and a
                    // positive id counts as a CIF712 machine being present.
                    int i = Convert.ToInt32(ut.haveData(sql));
                    if (i > 0)
                    {
                        if (DateTime.Now.Second == 0 || DateTime.Now.Second == 30)
                        {
                            getlog712();
                        }
                    }
                }
                catch (Exception) { }
            }
        }

        private void gvdata_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Each new row gets a height of 100 pixels so the two zoomed image cells are large
                // enough to see.
                gvdata.Rows[e.RowIndex].Height = 100;
            }
            catch (Exception) { }
        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            try
            {
                panel1.Visible = true;
                panel2.Visible = false;
                panel3.Visible = false;

                // Unlike the other panel buttons, this handler rethrows, so a failure creating or
                // showing the add-user form reaches the caller.
                Frmadduser712 f = new Frmadduser712(ut);
                f.TopLevel = false;
                f.AutoScroll = true;
                panel1.Controls.Add(f);
                f.Show();


            }
            catch (Exception) { throw; }

        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                panel1.Visible = false;
                panel2.Visible = false;
                panel3.Visible = true;

                Upload c = new Upload(ut);

                c.TopLevel = false;
                c.AutoScroll = true;
                panel3.Controls.Add(c);
                c.Show();

            }
            catch (Exception) { }
        }

        /// <summary>
        /// comcamera is hidden by the designer, so this refresh runs only if its selection is
        /// changed in code.
        /// </summary>
        private void comcamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            faceRealTime();
        }

        /// <summary>
        /// Polls while Util.timer712 is true: for each pass with a CIF712 machine it reads the
        /// Transcantime count, refreshes the grid only when the count differs from the stored one,
        /// then updates the date label. Clearing Util.timer712 is what ends the loop.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            while (Util.timer712 == true)
            {
                string sql = "select id from Machine where series = 'CIF712'";
                int i = Convert.ToInt32(ut.haveData(sql));
                if (i > 0)
                {
                    try
                    {
                        sql = "select count(id) from  Transcantime";
                        DataTable dd = ut.getTable(sql, 3000, false, false);
                        if (Convert.ToInt32(dd.Rows[0][0]) != count)
                        {
                            count = Convert.ToInt32(dd.Rows[0][0]);
                            faceRealTime();
                        }

                        this.Invoke(new MethodInvoker(delegate { lbdatetime.Text = "วันที่ : " + DateTime.Now.ToLongDateString(); }));
                    }
                    catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// For every CIF712 machine, fetches the device log from one hour before the start of the
        /// hour of the newest stored scan up to the end of today. Each entry's picture is saved to
        /// disk, and a row is added through ut.sendline712 unless a scan with the same time and
        /// enrollment number already exists.
        /// </summary>
        private void getlog712() // ดึงตามชัวโมง
        {
            DateTime dtrage = DateTime.MinValue;

            try
            {
                sql = "select ip,port,machineno from Machine where series = 'CIF712'";
                DataTable dtt1 = ut.getTable(sql, 3000, false, false);
                if (dtt1 != null)
                {
                    for (int s = 0; s < dtt1.Rows.Count; s++)
                    {
                        sql = " select top 1 datetimescan from Transcantime where machineno = " + dtt1.Rows[s]["machineno"] + " order by datetimescan desc";
                        DataTable Usingdata = ut.getTable(sql, 3000, false, false);

                        DateTime End;
                        if (Usingdata == null)
                        {
                            // With no stored scans for this machine, the start is the fixed
                            // timestamp written literally in the format string, so the whole log
                            // from that point is requested; DateTime.Now supplies no digits here.
                            End = Convert.ToDateTime(string.Format("{0:2020/08/01 00:00:01}", DateTime.Now));
                        }
                        else
                        {
                            // The newest scan's time is truncated to minute 00, second 01 of its
                            // hour and then moved back one hour, e.g. a last scan at 14:25:10
                            // gives a start of 13:00:01 the same day; the overlap is re-read and
                            // the duplicate check below drops scans already stored.
                            string Start = string.Format("{0:yyyy/MM/dd HH:00:01}", Convert.ToDateTime(Usingdata.Rows[0][0])).ToString();
                            End = Convert.ToDateTime(Start).AddHours(-1);
                        }

                        string format = "dd/MM/yyyy";
                        CultureInfo uc = new CultureInfo("en-US");
                        CultureInfo th = new CultureInfo("th-TH");

                        // Both dates are written as dd/MM/yyyy with en-US rules, so the digits
                        // stay Gregorian even when the thread culture is Thai with its Buddhist
                        // calendar.
                        string D = End.ToString(format, uc);
                        string D1 = DateTime.Now.ToString(format, uc);

                        try
                        {
                            if (face.ConnectFace(dtt1.Rows[s][0].ToString(), 0))
                            {
                                ip712 = dtt1.Rows[s][0].ToString() + ':' + dtt1.Rows[s][1].ToString();

                                // The start string appends the hour, minute and second of End as
                                // two digits each, and the end is fixed at 23:59:59 of today.
                                DataTable User = face712.GetLog(ip712, D + " " + End.Hour.ToString("D2") + ":" + End.Minute.ToString("D2") + ":" + End.Second.ToString("D2"), D1 + " 23:59:59");
                                if (User != null)
                                {
                                    for (int i = 0; i < User.Rows.Count; i++)
                                    {
                                        try
                                        {
                                            // signTime is a Unix time in seconds; it is converted
                                            // to local time, turned into text and parsed back into
                                            // dtrage.
                                            dtrage = Convert.ToDateTime(UnixTimeStampToDateTime(Convert.ToDouble(User.Rows[i]["signTime"])).ToString());
                                            string enrollnumber = User.Rows[i]["userid"].ToString();
                                            string image = User.Rows[i]["signAvatar"].ToString();
                                            string fol = dtrage.ToString("dd-MM-yyyy");
                                            // The picture goes to empPictPath\<scan day as
                                            // dd-MM-yyyy>\<HHmmss>_<userid>.jpg, e.g.
                                            // 143005_1024.jpg for user 1024 at 14:30:05; the path
                                            // check right after skips an entry whose userid would
                                            // place the file outside that day folder.
                                            string savefiles = ut.empPictPath + @"\" + fol + @"\" + dtrage.ToString("HHmmss") + "_" + enrollnumber + ".jpg";
                                            if (!isInsideFolder(ut.empPictPath + @"\" + fol, savefiles))
                                            {
                                                continue;
                                            }
                                            if (!Directory.Exists(ut.empPictPath + @"\" + fol))
                                            {
                                                Directory.CreateDirectory(ut.empPictPath + @"\" + fol);
                                            }
                                            // An existing file is never overwritten, so re-reading
                                            // the overlapping hour does not rewrite pictures saved
                                            // on an earlier pass.
                                            if (!File.Exists(savefiles))
                                            {
                                                File.WriteAllBytes(savefiles, Convert.FromBase64String(image));
                                            }

                                            // A userid found in Student is stored under that id;
                                            // an unknown or empty userid is stored as enrollment
                                            // number 0, each time after the same duplicate check
                                            // on scan time and enrollment number.
                                            if (User.Rows[i]["userid"].ToString() != "")
                                            {
                                                sql = "select enrollnumber from student where enrollnumber='" + sqlText(User.Rows[i]["userid"].ToString()) + "'";
                                                if (ut.haveData(sql).Length > 0)
                                                {
                                                    sql = "select id from Transcantime where datetimescan = '" + Convert.ToDateTime(string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrage)).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' and   enrollnumber='" + sqlText(User.Rows[i]["userid"].ToString()) + "'";
                                                    if (ut.haveData(sql).Length == 0)
                                                    {
                                                        // Arguments are the id, the machine number, the
                                                        // fixed value 12, the scan time as text, the scan
                                                        // date as text, the scan time as DateTime, the two
                                                        // ref fields, the temperature cut to four
                                                        // characters, the mask flag and the saved picture
                                                        // path.
                                                        ut.sendline712(User.Rows[i]["userid"].ToString(), Convert.ToInt32(dtt1.Rows[s]["machineno"]), 12, Convert.ToDateTime(string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrage)).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), Convert.ToDateTime(string.Format("{0:yyyy-MM-dd}", dtrage)).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture), Convert.ToDateTime(string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrage)), ref additem, ref fflg, temText(User.Rows[i]["temperature"].ToString()), User.Rows[i]["wearMask"].ToString(), savefiles, "", "");

                                                    }
                                                }
                                                else
                                                {
                                                    sql = "select id from Transcantime where datetimescan = '" + Convert.ToDateTime(string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrage)).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' and   enrollnumber=0";
                                                    if (ut.haveData(sql).Length == 0)
                                                    {
                                                        ut.sendline712("0", Convert.ToInt32(dtt1.Rows[s]["machineno"]), 12, Convert.ToDateTime(string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrage)).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), Convert.ToDateTime(string.Format("{0:yyyy-MM-dd}", dtrage)).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture), Convert.ToDateTime(string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrage)), ref additem, ref fflg, temText(User.Rows[i]["temperature"].ToString()), User.Rows[i]["wearMask"].ToString(), savefiles, "", "");
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                sql = "select id from Transcantime where datetimescan = '" + Convert.ToDateTime(string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrage)).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' and   enrollnumber=0";
                                                if (ut.haveData(sql).Length == 0)
                                                {
                                                    ut.sendline712("0", Convert.ToInt32(dtt1.Rows[s]["machineno"]), 12, Convert.ToDateTime(string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrage)).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), Convert.ToDateTime(string.Format("{0:yyyy-MM-dd}", dtrage)).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture), Convert.ToDateTime(string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrage)), ref additem, ref fflg, temText(User.Rows[i]["temperature"].ToString()), User.Rows[i]["wearMask"].ToString(), savefiles, "", "");
                                                }
                                            }

                                        }
                                        catch (Exception) { }
                                    }
                                }
                            }
                        }
                        catch (Exception) { }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Adds the seconds to the Unix epoch in UTC and then converts to the machine's local zone,
        /// e.g. on a UTC+7 machine a value of 3600 becomes 08:00 on the epoch day.
        /// </summary>
        public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            // Unix timestamp is seconds past epoch
            System.DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            dtDateTime = dtDateTime.AddSeconds(unixTimeStamp).ToLocalTime();
            return dtDateTime;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            panel4.Visible = false;
        }

        private void btnreport_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending window messages are processed before the history panel is shown and
                // queried.
                Application.DoEvents();
                panel4.Visible = true; // first: under Mono a grid bound while hidden makes its columns anew when shown
                getdatareport();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds the history query from the date pickers and the three filter combos, binds it to
        /// dataGridView1 and formats its columns; index 0 of any combo adds no condition.
        /// </summary>
        private void getdatareport()
        {

            // The range runs from 00:00:00 on the From day to 23:59:59 on the To day, both ends
            // included by BETWEEN; when From is later than To no rows match.
            sqlr = @"select 
                      enrollnumber
                     ,datetimescan
                     ,case 
                      when t.enrollnumber   = '0' then N'ไม่มีในระบบ' else (SELECT  studentname FROM Student m where m.enrollnumber=t.enrollnumber) end as studentname
                     ,(select levelname from Level l where l.levelcode = (SELECT  levelcode FROM Student m where m.enrollnumber=t.enrollnumber)) as des
                     ,(SELECT  machinename FROM Machine m where m.machineno=t.machineno) as mac
                     ,case 
                     when  mask  = '1' then 'yes' else 'NO' end as mask 
                     ,tem + ' C' as tem
                     FROM Transcantime t   where  datetimescan BETWEEN '" + String.Format("{0:yyyy-MM-dd 00:00:00}", dtFrom.Value).ToString() + "' AND '" + String.Format("{0:yyyy-MM-dd 23:59:59}", dtTo.Value).ToString() + "' ";

            // Index 1 keeps registered scans (enrollnumber not 0), index 2 keeps only unregistered
            // ones.
            if (combotype.SelectedIndex == 1)
            {
                sqlr += " and t.enrollnumber != 0";
            }
            else if (combotype.SelectedIndex == 2)
            {
                sqlr += " and  t.enrollnumber = 0";
            }
            if (combomask.SelectedIndex == 1)
            {
                sqlr += " and  mask  = '1' ";
            }
            else if (combomask.SelectedIndex == 2)
            {
                sqlr += " and  mask  = '0' ";
            }
            // Index 1 keeps temperatures below the single ExportFormat tem value and index 2 keeps
            // those at or above it, so a reading equal to the limit counts as over.
            if (combotem.SelectedIndex == 1)
            {
                sqlr += "and   tem  < (select tem from ExportFormat)";
            }
            else if (combotem.SelectedIndex == 2)
            {
                sqlr += "and   tem  >= (select tem from ExportFormat)";
            }


            sqlr += @" order by datetimescan desc ";
            DataTable str = ut.getTable(sqlr, 3000, false, false);
            dataGridView1.DataSource = str;

            // Columns are formatted only for a non-null result, since the named columns exist only
            // once a table is bound.
            if (str != null)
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

                dataGridView1.Columns["mask"].HeaderText = ut.Language == "th" ? "mask" : "mask";
                dataGridView1.Columns["mask"].Tag = "mask:mask";
                dataGridView1.Columns["mask"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns["mask"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns["mask"].Width = 50;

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

        private void button1_Click(object sender, EventArgs e)
        {
            getdatareport();
        }

        /// <summary>
        /// Fills a tree combo with four filter options: normal temperature, temperature over the
        /// limit, mask worn and no mask.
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
        /// Shows two pictures for the selected history row: pictureBox3 gets the registered picture
        /// from Student, matched by studentcode against the row's enrollment number, and
        /// pictureBox2 gets that scan's own picture from Transcantime.
        /// </summary>
        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Rows.Count > 0)
            {
                if (e.RowIndex >= 0)
                {
                    string sql = " select pic from Student where studentcode = '" + sqlText(dataGridView1["enrollnumber", e.RowIndex].Value.ToString()) + "'";
                    DataTable chk = new DataTable();
                    chk = ut.getTable(sql, 3000, false, false);

                    if (chk == null)
                    {
                        pictureBox3.Image = null;
                    }
                    else
                    {
                        if (chk.Rows[0][0].ToString() != "")
                        {
                            string path = "";
                            // When the stored registered path no longer exists on disk, the code
                            // looks for <empPictPath>\<enrollnumber>.jpg instead; whether the
                            // value is treated as a path or as base64 is still decided by the
                            // stored value.
                            if (!File.Exists(chk.Rows[0][0].ToString()))
                            {
                                path = ut.empPictPath + "\\" + dataGridView1["enrollnumber", e.RowIndex].Value.ToString() + ".jpg";
                            }
                            else
                            {
                                path = chk.Rows[0][0].ToString();
                            }

                            if (chk.Rows[0][0].ToString().Contains(".jpg") == true)
                            {
                                string photo = Convert.ToBase64String(File.ReadAllBytes(path));
                                byte[] imageBytes = Convert.FromBase64String(photo);
                                using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                                {
                                    Image image = Image.FromStream(ms, true);
                                    pictureBox3.Image = image;
                                }
                            }
                            else
                            {
                                byte[] imageBytes = Convert.FromBase64String(path);
                                using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                                {
                                    Image image = Image.FromStream(ms, true);
                                    pictureBox3.Image = image;
                                }
                            }
                        }
                    }


                    // The scan is matched on both enrollment number and the grid's datetimescan
                    // text; its id is fetched so a stale picture path can be repaired.
                    sql = " select pic,convert(varchar,convert(date,datetimescan),105) as datetimescan,id from Transcantime where enrollnumber = '" + sqlText(dataGridView1["enrollnumber", e.RowIndex].Value.ToString()) + "' and datetimescan = '" + sqlText(dataGridView1["datetimescan", e.RowIndex].Value.ToString()) + "'";
                    DataTable chk1 = new DataTable();
                    chk1 = ut.getTable(sql, 3000, false, false);
                    if (chk1 == null)
                    {
                        pictureBox2.Image = null;
                    }
                    else
                    {
                        if (chk1.Rows[0][0].ToString() != "")
                        {
                            string path = "";
                            // If the stored file is missing, update_Path_image rewrites the path
                            // under the current empPictPath and saves it back, so the next
                            // selection of this row reads the file directly.
                            if (!File.Exists(chk1.Rows[0][0].ToString()))
                            {
                                path = update_Path_image(chk1.Rows[0][2].ToString());
                            }
                            else
                            {
                                path = chk1.Rows[0][0].ToString();
                            }

                            if (chk1.Rows[0][0].ToString().Contains(".jpg") == true)
                            {
                                string photo = Convert.ToBase64String(File.ReadAllBytes(path));
                                byte[] imageBytes = Convert.FromBase64String(photo);
                                using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                                {
                                    Image image = Image.FromStream(ms, true);
                                    pictureBox2.Image = image;
                                }
                            }
                            else
                            {
                                byte[] imageBytes = Convert.FromBase64String(path);
                                using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                                {
                                    Image image = Image.FromStream(ms, true);
                                    pictureBox2.Image = image;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds a scan's picture path from its last two segments, the day folder and the file
        /// name, under the current empPictPath, and writes it back to Transcantime. For example
        /// &lt;old root&gt;\&lt;day&gt;\143005_12.jpg becomes
        /// &lt;empPictPath&gt;\&lt;day&gt;\143005_12.jpg. It returns the last path built, or an
        /// empty string when no row matches.
        /// </summary>
        private string update_Path_image(string id)
        {
            string sqln = " select pic,id from Transcantime where id ='" + sqlText(id) + "'";
            DataTable resu = new DataTable();
            resu = ut.getTable(sqln, 3000, false, false);
            string strr = "";
            if (resu != null)
            {
                for (int i = 0; i < resu.Rows.Count; i++)
                {
                    string[] last = resu.Rows[i][0].ToString().Split('\\');
                    string id2 = resu.Rows[i][1].ToString();
                    // A stored value with fewer than two backslash-separated segments makes these
                    // indexes go out of range and throws to the caller.
                    string day = last[last.Length - 2];
                    string day1 = last[last.Length - 1];
                    string path = ut.empPictPath;
                    strr = path + "\\" + day + "\\" + day1;
                    string sql1 = " update Transcantime set pic ='" + sqlText(strr) + "' where id = '" + sqlText(id2) + "' ";
                    ut.Execute(sql1, 0);
                }
            }
            return strr;
        }

        private void dataGridView1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
        }

        private void btnreportex_Click(object sender, EventArgs e)
        {
            // The filters are copied into ut before FrmReport712 is built, so the report form
            // receives the same date range and combo indexes as the history grid.
            ut.dateFrom = dtFrom.Value.ToString("yyyy-MM-dd");
            ut.dateTo = dtTo.Value.ToString("yyyy-MM-dd");
            ut.combomask = combomask.SelectedIndex;
            ut.combotype = combotype.SelectedIndex;
            ut.combotem = combotem.SelectedIndex;
            FrmReport712 F = new FrmReport712(ut);
            F.Tag = "712";
            ut.selecteDate = false;
            // The report is modal and disposed as soon as it closes, so a new instance is built
            // from the current filters on every click.
            F.ShowDialog();
            F.Dispose();
        }

        private void gvdata_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void button3_Click(object sender, EventArgs e)
        {
            // The monitor form opens modeless, so each click opens another window alongside this
            // one.
            Monitor712 f = new Monitor712(ut);
            f.Show();
        }

    }
}
