/*
 * Drives the CIF712 temperature-camera forms through their own controls and handlers, then checks
 * three places: the SQL tables, the camera's JSON state and the photo files stored on the camera
 * side under Data. The fields give each test a fresh database and temp folder. The constructor
 * seeds one CIF712 machine named Gate, employee 7 with a 200x260 photo, and a camera holding
 * persons 7 and 8 and two scans. The tests give their JPEGs different sizes, so PhotoSize shows
 * which picture ended up where. Dispose deletes the folder.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TorveLix.Tests
{
    // The CIF712 temperature camera: the hub frmreal712 and the forms it hosts against the camera stand-in that
    // tests/run starts (TORVELIX_CAMERA_DATA/127.0.0.1/cif712.json, see stubs/CameraServer/Cif712Api.cs) and the SQL stand-in.
    public class Cif712Tests : IDisposable
    {
        /// <summary>
        /// The port and data folder come from the shared Cameras helper. Photos kept on the camera
        /// side are read back as Data\&lt;family&gt;\&lt;id&gt;.jpg, e.g. Data\cif712\9.jpg after
        /// employee 9 is added.
        /// </summary>
        private static readonly string Port = Cameras.Port;
        private static readonly string Data = Cameras.Data;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test runs on its own database and
        /// temp folder, and the constructor's seeding is repeated each time.
        /// </summary>
        private readonly Util ut = Db.NewDatabase();
        /// <summary>
        /// GUID format N gives 32 hex digits without hyphens, so each instance gets a distinct
        /// folder; Dispose deletes it with every photo written into it.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cif" + Guid.NewGuid().ToString("N"))).FullName;

        public Cif712Tests()
        {
            // what frmreal712's Load adds (it hosts the other forms): scans' mask and temperature, the alarm threshold
            foreach (string c in new[] { "Transcantime ADD [mask] nvarchar(10)", "Transcantime ADD [tem] nvarchar(10)", "ExportFormat ADD [tem] nvarchar(MAX)", "ExportFormat ADD [mask] nvarchar(10)" })
            {
                // The columns are added before any form opens, because the inserts below and the
                // forms' queries use tem and mask.
                ut.Execute("ALTER TABLE " + c, 0);
            }
            // ExportFormat.tem holds the alarm threshold; the settings tab reads it back as
            // "37.50" before a test changes it to 37.3.
            ut.Execute("insert into exportformat (filetype,symbol,qty,usesymbolflg,saveflg,savelocation,dateformat,openflg,tem) values (N'T',N',',1,1,1,N'D:\\ExportTime',N'dd-MM-yyyy',1,'37.50')", 0);
            ut.Execute("insert into MachineModel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CIF712',0,0,1,0,50000,'CIF712')", 0);
            ut.Execute("insert into Machine (machineno,machinename,ip,port,modelcode,series) values (1,N'Gate',N'127.0.0.1',N'" + Port + "',N'CIF712',N'CIF712')", 0);
            ut.Execute("insert into branch (branchcode,branchname,active) values (N'B1',N'Head office',1)", 0);
            ut.Execute("insert into level (levelcode,levelname,active) values (N'L1',N'Sales',1)", 0);
            // Employee 7's pic is the path of a 200x260 JPEG, <folder>\7.jpg, which is also the
            // name the Upload form looks for under ckelocation; that size is expected later on the
            // camera and as the monitor's registered photo.
            ut.Execute("insert into student (studentcode,enrollnumber,studentname,levelcode,branchcode,shiftcode,pic) values (N'7',7,N'Somchai',N'L1',N'B1',N'01',N'" + Jpeg("7.jpg", 200, 260) + "')", 0);
            // Downloaded scan photos go under this folder in a day subfolder, e.g.
            // <folder>\02-05-2024\080100_7.jpg.
            ut.empPictPath = folder;
            // Person 8 is on the camera but is not an employee, so the person list shows only 7.
            // The first record (7, 36.5, mask, 120x160 avatar) and the second (empty userId, 37.8,
            // no mask, no avatar) are the scans the download and GetLog tests count on.
            Camera("{persons:[{userId:'7',userType:1,name:'7'},{userId:'8',userType:1,name:'8'}],records:["
                + "{userId:'7',signTime:'2024-05-02 08:01:00',temperature:36.5,wearMask:1,signAvatar:'" + Convert.ToBase64String(File.ReadAllBytes(Jpeg("s1.jpg", 120, 160))) + "'},"
                + "{userId:'',signTime:'2024-05-02 08:02:00',temperature:37.8,wearMask:0}]}");
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// With no seed the tests use the result to read the family's current state. With a JSON
        /// seed they set it, as the settings test does when it edits the read object and writes it
        /// back with ToString.
        /// </summary>
        private static JObject Camera(string seed = null, string family = "cif712")
        {
            return Cameras.State(family, seed);
        }

        /// <summary>
        /// Writes a w by h JPEG into the test folder and returns its full path; the differing sizes
        /// let PhotoSize tell which picture reached the camera, the database or a day folder.
        /// </summary>
        private string Jpeg(string name, int w, int h)
        {
            string file = Path.Combine(folder, name);
            using (Bitmap b = new Bitmap(w, h))
            {
                // The ellipse fills the middle half, e.g. for 200x260 it starts at (50,65) and is
                // 100x130.
                using (Graphics g = Graphics.FromImage(b)) g.FillEllipse(Brushes.Peru, w / 4, h / 4, w / 2, h / 2);
                b.Save(file, ImageFormat.Jpeg);
            }
            return file;
        }

        private static Size PhotoSize(string file)
        {
            // Disposing the Image releases the file, which Image.FromFile keeps open, so Dispose
            // can delete the folder later.
            using (Image i = Image.FromFile(file)) return i.Size;
        }

        private static string[] Rows(DataGridView gv, params string[] columns)
        {
            // Skips the grid's empty new-row placeholder and joins the named cells with ":" in the
            // order given, so ID and NAME give "7:Somchai"; a null cell becomes an empty part.
            return gv.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => string.Join(":", columns.Select(c => r.Cells[c].Value))).ToArray();
        }

        private Frmadduser712 Users()
        {
            // Every Frmadduser712 test starts here: the form is shown and the camera Gate chosen
            // and connected, so its person list is loaded from the camera state at this moment.
            Frmadduser712 f = new Frmadduser712(ut);
            f.Show();
            Ui.Get<ComboBox>(f, "combom").Text = "Gate";
            Ui.Click(f, "btnconnect_Click");
            return f;
        }

        private Form Hub()
        {
            // frmreal712 is found by name in the assembly holding Util and built with ut as its
            // one constructor argument; the tests dispose it themselves.
            Form hub = (Form)Activator.CreateInstance(typeof(Util).Assembly.GetType("TorveLix.frmreal712"), ut);
            hub.Show();
            return hub;
        }

        [Fact]
        public void ListsAddsWithAPhotoAndDeletesThePersonsOnTheCamera()
        {
            using (Frmadduser712 f = Users())
            {
                // the camera's persons that are employees here
                Assert.Equal(new[] { "7:Somchai" }, Rows(Ui.Get<DataGridView>(f, "gvDeviceUsers"), "ID", "NAME"));
                // a search that finds no one, then cleared: the list is whole again
                Ui.Get<TextBox>(f, "txtse").Text = "9";
                // Setting the search text alone filters the grid; no search button is clicked.
                Assert.Empty(Rows(Ui.Get<DataGridView>(f, "gvDeviceUsers"), "ID", "NAME"));
                Ui.Get<TextBox>(f, "txtse").Text = "";
                Assert.Equal(new[] { "7:Somchai" }, Rows(Ui.Get<DataGridView>(f, "gvDeviceUsers"), "ID", "NAME"));

                // The add starts with enroll number 9, which is in neither the camera nor the
                // student table.
                Ui.Click(f, "adduser_Click");
                Ui.Get<TextBox>(f, "txtEnrollNumber").Text = "9";
                Ui.Get<TextBox>(f, "txtName").Text = "Somsak";
                Ui.Get<ComboBox>(f, "cbbLevel").SelectedValue = "L1";
                // no photo: the camera finds no face, nothing is saved
                Assert.Contains("รูป ไม่สามารถจับหน้าได้", string.Join("|", Ui.Answer(() => Ui.Click(f, "btnok_Click"))));
                // haveData gives "" here because the failed save wrote no student 9.
                Assert.Equal("", ut.haveData("select studentname from student where enrollnumber=9"));

                string photo = Jpeg("pick.jpg", 600, 800);
                // The open-file dialog is answered through its own controls: the 600x800 photo's
                // path is typed into its file-name box and its open button pressed.
                Ui.Answer(() => Ui.Click(f, "importimag_Click"), (Action<Form>)(d =>
                {
                    FileDialog dialog = Ui.Get<FileDialog>(d, "owner");
                    Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = photo;
                    Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
                }));
                Assert.Contains("ทำการบันทึกข้อมูลสำเร็จ", string.Join("|", Ui.Answer(() => Ui.Click(f, "btnok_Click"))));
                // The add keeps the camera's other persons, 8 included, and appends 9.
                Assert.Equal(new[] { "7", "8", "9" }, Camera()["persons"].Select(p => (string)p["userId"]));
                // The 600x800 pick reaches the camera as 300x400; the upload test gets the same
                // size from the 200x260 employee photo.
                Assert.Equal(new Size(300, 400), PhotoSize(Path.Combine(Data, "cif712", "9.jpg")));
                // The student row keeps the path of the picked file, not the camera's copy.
                Assert.Equal("Somsak|L1|" + photo, string.Join("|", ut.getTable("select studentname,levelcode,pic from student where enrollnumber=9").Rows[0].ItemArray));
                Assert.Equal(new[] { "7:Somchai", "9:Somsak" }, Rows(Ui.Get<DataGridView>(f, "gvDeviceUsers"), "ID", "NAME"));

                Ui.Get<TextBox>(f, "txtEnrollNumber").Text = "7";
                // Deletion takes the enroll number typed into txtEnrollNumber, not the grid's
                // selection.
                Assert.Contains("ออกจากเครื่องสำเร็จ", string.Join("|", Ui.Answer(() => Ui.Click(f, "btndeleteuser_Click"))));
                Assert.Equal(new[] { "8", "9" }, Camera()["persons"].Select(p => (string)p["userId"]));
                // Removing person 7 also removes its stored photo on the camera side.
                Assert.False(File.Exists(Path.Combine(Data, "cif712", "7.jpg")));
                Assert.Equal(new[] { "9:Somsak" }, Rows(Ui.Get<DataGridView>(f, "gvDeviceUsers"), "ID", "NAME"));
                Ui.Get<TextBox>(f, "txtEnrollNumber").Text = "7";
                // Deleting 7 a second time finds no such person and ends in the failure message.
                Assert.Contains("ไม่สำเร็จ", string.Join("|", Ui.Answer(() => Ui.Click(f, "btndeleteuser_Click"))));
            }
        }

        [Fact]
        public void SavesTheSmartFaceSettingsAndSetsTheCameraClock()
        {
            JObject c = Camera();
            // The camera clock is seeded an hour off (-3600) so the clock button's effect shows as
            // a return to near zero.
            c["clock"] = -3600;
            Camera(c.ToString());
            using (Frmadduser712 f = Users())
            {
                // Tab 2 is the smart-face settings page; its warning box is filled from
                // ExportFormat.tem.
                Ui.Get<TabControl>(f, "tab").SelectedIndex = 2;
                Assert.Equal("37.50", Ui.Get<TextBox>(f, "txtwarn").Text);
                Ui.Get<TextBox>(f, "txtwarn").Text = "37.3";
                Ui.Get<ComboBox>(f, "comboBox2").SelectedIndex = 1;
                Ui.Get<CheckBox>(f, "checkmask").Checked = false;
                // The save writes the threshold to ExportFormat.tem and to the camera's smartface
                // settings; any message it shows is answered.
                Ui.Answer(() => Ui.Click(f, "btnsaveset_Click"));
                Assert.Equal("37.3", ut.haveData("select tem from ExportFormat"));
                JObject set = (JObject)Camera()["smartface"];
                // Unticking checkmask gives maskDetecEnable 0, and tempWarnThre carries the typed
                // 37.3.
                Assert.Equal("1|1|0|1|37.3", string.Join("|", new[] { "faceEnable", "faceCmpEnable", "maskDetecEnable", "tempDetecEnable", "tempWarnThre" }.Select(k => set[k])));

                Ui.Click(f, "button13_Click");
                Assert.InRange((long)Camera()["clock"], -2, 1);
            }
        }

        [Fact]
        public void UploadsTheTickedEmployeesToTheTickedCamerasAtTheirPort()
        {
            using (Frmadduser712 f = Users())
            {
                // The camera is emptied after Users has connected, so the one person found
                // afterwards can only come from this upload.
                Camera("{persons:[]}");
                // Tab 1 lists the employees, and only 7 is in the student table.
                Ui.Get<TabControl>(f, "tab").SelectedIndex = 1;
                DataGridView gv2 = Ui.Get<DataGridView>(f, "gv2");
                Assert.Equal(new[] { "7" }, Rows(gv2, "enrollnumber"));
                gv2.Rows[0].Cells["delflg"].Value = true;
                // btnUpload_Click brings up the machine list; the ticked machine and Upload_Click
                // do the sending.
                Ui.Click(f, "btnUpload_Click");
                Ui.Get<DataGridView>(f, "gvMachine").Rows[0].Cells["delflg"].Value = true;
                Ui.Answer(() => Ui.Click(f, "Upload_Click"));
                Assert.Equal("7", (string)Camera()["persons"].Single()["userId"]);
                // The 200x260 employee photo is stored on the camera as 300x400.
                Assert.Equal(new Size(300, 400), PhotoSize(Path.Combine(Data, "cif712", "7.jpg")));
                Assert.Equal("1", Ui.Get<Label>(f, "labelcon").Text);
            }
        }

        [Fact]
        public void GivesTheScansOfTheTimeWindowPageByPageAsFrmMainReadsThem()
        {
            JObject c = Camera();
            // i.ToString("D2") gives 00 to 10, so eleven scans of person 8 run from 09:00 to 09:10
            // on 3 May; all are returned even though 8 is not an employee.
            for (int i = 0; i < 11; i++) ((JArray)c["records"]).Add(JObject.Parse("{userId:'8',signTime:'2024-05-03 09:" + i.ToString("D2") + ":00',temperature:36,wearMask:1}"));
            Camera(c.ToString());
            using (Frmadduser712 f = Users())
            {
                // FrmMain.getlog712 asks a day at a time and reads these columns
                DataTable scans = (DataTable)Ui.Call(Ui.Get<object>(f, "face"), "GetLog", "127.0.0.1:" + Port, "03/05/2024 00:00:00", "03/05/2024 23:59:59");
                Assert.Equal(11, scans.Rows.Count);
                DataRow last = scans.Rows[10];
                // Temperature 36 reads back as "36.0", and wearMask as 1.
                Assert.Equal("8|36.0|1", last["userid"] + "|" + last["temperature"] + "|" + last["wearMask"]);
                // signTime comes back as Unix seconds; converted to local time it is the seeded
                // 09:10.
                Assert.Equal(new DateTime(2024, 5, 3, 9, 10, 0), frmreal712Time(Convert.ToDouble(last["signTime"])));
                // The window from 1 Aug 2020 to 31 Dec 2024 also takes the constructor's two scans
                // of 2 May: 11 + 2 = 13.
                Assert.Equal(13, ((DataTable)Ui.Call(Ui.Get<object>(f, "face"), "GetLog", "127.0.0.1:" + Port, "01/08/2020 00:00:01", "31/12/2024 23:59:59")).Rows.Count);
            }
        }

        private static DateTime frmreal712Time(double unix)
        {
            // Adds the seconds to the Unix epoch in UTC, then converts to the machine's local
            // time, so a seeded local 09:10 compares equal.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unix).ToLocalTime();
        }

        [Fact]
        public void AddsACif712Camera()
        {
            ut.timeAuto1 = new Timer(); // FrmMain's auto-download timers, which the form sets back on leaving an edit
            ut.timeAuto2 = new Timer();
            using (Frmcamera712 f = new Frmcamera712(ut))
            {
                f.Show();
                Ui.Click(f, "btnAdd_Click");
                // Add proposes machine number 2, the one after the seeded machine 1, and port
                // 8899.
                Assert.Equal("2|8899", Ui.Get<TextBox>(f, "txtCode").Text + "|" + Ui.Get<TextBox>(f, "txtPort").Text);
                Ui.Get<TextBox>(f, "txtName").Text = "Lobby";
                Ui.Get<ComboBox>(f, "cbbModel").Text = "CIF712";
                Ui.Get<TextBox>(f, "txtIP").Text = "127.0.0.2";
                Ui.Click(f, "btnSave_Click");
                // Port 8899 stays as proposed, and model and series both read CIF712.
                Assert.Equal("Lobby|127.0.0.2|8899|CIF712|CIF712", string.Join("|", ut.getTable("select machinename,ip,port,modelcode,series from machine where machineno=2").Rows[0].ItemArray));
                // The grid lists the seeded Gate and the new Lobby.
                Assert.Equal(new[] { "Gate", "Lobby" }, Rows(Ui.Get<DataGridView>(f, "gv"), "machinename"));
            }
        }

        // Connect: the camera at the address and port of the chosen row lists its persons (through FaceReg, as the "Camera" series)
        [Fact]
        public void ConnectsToTheChosenCameraAndListsItsPersons()
        {
            ut.timeAuto1 = new Timer();
            ut.timeAuto2 = new Timer();
            // This test seeds the facereg family, not cif712, with two persons keyed by faceId.
            Camera("{persons:[{faceId:'7',username:'Somchai',idcard:'7'},{faceId:'8',username:'Somsri',idcard:'8'}]}", "facereg");
            using (Frmcamera712 f = new Frmcamera712(ut))
            {
                f.Show();
                // On load the form shows the first machine's address and port, those of the seeded
                // Gate.
                Assert.Equal("127.0.0.1|" + Port, Ui.Get<TextBox>(f, "txtIP").Text + "|" + Ui.Get<TextBox>(f, "txtPort").Text);
                // Connecting opens no message window.
                Assert.Empty(Ui.Answer(() => Ui.Click(f, "menuConnect_Click")));
                // The grid's Thai-named columns are filled from each person's faceId and username.
                Assert.Equal(new[] { "7:Somchai", "8:Somsri" }, Rows(Ui.Get<DataGridView>(f, "dataGridView1"), "เลขที่ในกล้อง", "ชื่อในกล้อง"));
                Assert.True(Ui.Get<Panel>(f, "pnTab").Visible);
            }
        }

        [Fact]
        public void UploadsTheTickedPhotosToTheTickedCameras()
        {
            // the photos are <ckelocation>\<enrollnumber>.jpg; the cameras are the "Camera" series (FaceReg)
            ut.Execute("CREATE TABLE [dbo].[ckelocation]([location] [nvarchar](50) NULL)");
            ut.Execute("insert into ckelocation (location) values (N'" + folder + "')");
            ut.Execute("insert into Machine (machineno,machinename,ip,modelcode,series) values (3,N'Cam',N'127.0.0.1:" + Port + "',N'CMQ101',N'Camera')");
            Camera("{persons:[]}", "facereg");
            using (Upload f = new Upload(ut))
            {
                f.Show();
                // gv2 lists the employees with their level name: Sales, from level L1.
                Assert.Equal(new[] { "7:Somchai:Sales" }, Rows(Ui.Get<DataGridView>(f, "gv2"), "enrollnumber", "studentname", "levelname"));
                // cbAllType ticks every listed employee before the machine list is brought up.
                Ui.Get<CheckBox>(f, "cbAllType").Checked = true;
                Ui.Click(f, "btnUpload_Click");
                DataGridView machines = Ui.Get<DataGridView>(f, "gvMachine");
                Assert.Equal(new[] { "3:Cam" }, Rows(machines, "machineno", "machinename"));
                machines.Rows[0].Cells["delflg"].Value = true;
                Ui.Click(f, "button1_Click");
                // The facereg person is built from the enroll number and name: faceId 7, username
                // Somchai.
                Assert.Equal("7:Somchai", string.Join("|", Camera(null, "facereg")["persons"].Select(p => p["faceId"] + ":" + p["username"])));
                // Unlike the CIF712 path, the 200x260 photo reaches this camera at its own size.
                Assert.Equal(new Size(200, 260), PhotoSize(Path.Combine(Data, "facereg", "7.jpg")));
                // gvse holds one status row per sent employee.
                Assert.Equal(new[] { "7:สำเร็จ" }, Rows(Ui.Get<DataGridView>(f, "gvse"), "เลขที่", "สถานะ"));
            }
        }

        [Fact]
        public void TheMonitorShowsTheLatestScanLarge()
        {
            // A scan of employee 7 whose pic is a file path (120x160), with mask '1' and tem
            // '36.5'; these are shown as "yes" and "36.5 C".
            ut.Execute("insert into transcantime (enrollnumber,machineno,verifymode,verifymodestr,datetimescan,sendsmsflg,pic,mask,tem) values (7,1,12,'Face','2024-05-02 08:01:00',0,'" + Jpeg("scan.jpg", 120, 160) + "','1','36.5')");
            using (Monitor712 m = new Monitor712(ut))
            {
                m.Show();
                Func<string> shown = () => string.Join("|", new[] { "lbid", "lbname", "lbdes", "lbcamera", "lbtime", "lbtem", "lbmask" }.Select(l => Ui.Get<Label>(m, l).Text));
                // The time is shown as dd-MM-yyyy HH:mm:ss, the name and department come from the
                // student and level rows, and the camera from machine 1.
                Assert.Equal("7|Somchai|Sales|Gate|02-05-2024 08:01:00|36.5 C|yes", shown());
                Assert.Equal(new Size(120, 160), Ui.Get<PictureBox>(m, "picscan").Image.Size);
                // The registered photo is the employee's own 200x260 picture.
                Assert.Equal(new Size(200, 260), Ui.Get<PictureBox>(m, "picregister").Image.Size);
                // a stranger's scan, its photo kept as base64
                ut.Execute("insert into transcantime (enrollnumber,machineno,verifymode,verifymodestr,datetimescan,sendsmsflg,pic,mask,tem) values (0,1,12,'Face','2024-05-02 08:02:00',0,'" + Convert.ToBase64String(File.ReadAllBytes(Jpeg("s.jpg", 90, 90))) + "','0','37.8')");
                // timer1_Tick is run directly to refresh, instead of waiting for the timer.
                Ui.Call(m, "timer1_Tick", m, EventArgs.Empty);
                // Enroll number 0 has no student row, so the name shows the not-in-system text and
                // the department is empty; mask '0' shows NO.
                Assert.Equal("0|ไม่มีในระบบ||Gate|02-05-2024 08:02:00|37.8 C|NO", shown());
                // Here pic holds base64 text instead of a path, and the 90x90 image is still
                // shown.
                Assert.Equal(new Size(90, 90), Ui.Get<PictureBox>(m, "picscan").Image.Size);
                // With no employee there is no registered photo.
                Assert.Null(Ui.Get<PictureBox>(m, "picregister").Image);
                // an older day's scan, stored after it, leaves the latest shown
                ut.Execute("insert into transcantime (enrollnumber,machineno,verifymode,verifymodestr,datetimescan,sendsmsflg,mask,tem) values (7,1,12,'Face','2024-04-30 09:00:00',0,'1','36.6')");
                // The 30 April scan is inserted last, yet the 2 May 08:02 scan stays shown: the
                // latest is picked by scan time, not by insertion order.
                Ui.Call(m, "timer1_Tick", m, EventArgs.Empty);
                Assert.Equal("0|ไม่มีในระบบ||Gate|02-05-2024 08:02:00|37.8 C|NO", shown());
            }
        }

        [Fact]
        public void DownloadsTheScansWithTheirPhotosAndTemperatures()
        {
            // the same person again in the afternoon, with no temperature taken
            JObject state = Camera();
            ((JArray)state["records"]).Add(JObject.Parse("{userId:'7',signTime:'2024-05-02 17:00:00',temperature:0,wearMask:1,signAvatar:'" + Convert.ToBase64String(File.ReadAllBytes(Jpeg("s2.jpg", 60, 80))) + "'}"));
            // The camera now holds three scans: 7 at 08:01, the stranger at 08:02, and 7 again at
            // 17:00 with temperature 0 and a 60x80 avatar.
            Camera(state.ToString());
            Form hub = Hub();
            Ui.Call(hub, "getlog712");
            // After two polls each of the three scans is still in transcantime only once.
            Ui.Call(hub, "getlog712");
            DataTable t = ut.getTable("select enrollnumber,machineno,datetimescan,tem,mask,pic from transcantime order by datetimescan");
            string day = Path.Combine(folder, "02-05-2024");
            // Each photo path is <empPictPath>\dd-MM-yyyy\HHmmss_<userId>.jpg. The stranger's
            // empty userId gives 080200_.jpg and enrollnumber 0, and temperature 0 is stored as
            // "0.0".
            Assert.Equal(new[] { "7|1|2024-05-02 08:01:00|36.5|1|" + folder + "\\02-05-2024\\080100_7.jpg", "0|1|2024-05-02 08:02:00|37.8|0|" + folder + "\\02-05-2024\\080200_.jpg",
                "7|1|2024-05-02 17:00:00|0.0|1|" + folder + "\\02-05-2024\\170000_7.jpg" },
                t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            // The day folder keeps each avatar at the size it was sent: 120x160 and 60x80.
            Assert.Equal(new Size(120, 160), PhotoSize(Path.Combine(day, "080100_7.jpg")));
            Assert.Equal(new Size(60, 80), PhotoSize(Path.Combine(day, "170000_7.jpg")));
            hub.Dispose();
        }

        [Fact]
        public void TheHubListsTheScansFilteredByMaskAndTemperature()
        {
            // Three scans dated today, so the list's default day includes them: 7 masked at 36.5,
            // 7 unmasked at 37.8, and stranger 0 masked at 38.1.
            ut.Execute("insert into transcantime (enrollnumber,machineno,verifymode,verifymodestr,datetimescan,sendsmsflg,pic,mask,tem) values "
                + "(7,1,12,'Face','" + DateTime.Today.ToString("yyyy-MM-dd") + " 08:01:00',0,'" + Jpeg("a.jpg", 50, 50) + "','1','36.5'),"
                + "(7,1,12,'Face','" + DateTime.Today.ToString("yyyy-MM-dd") + " 12:00:00',0,'" + Jpeg("b.jpg", 50, 50) + "','0','37.8'),"
                + "(0,1,12,'Face','" + DateTime.Today.ToString("yyyy-MM-dd") + " 13:00:00',0,'" + Jpeg("c.jpg", 50, 50) + "','1','38.1')");
            Form hub = Hub();
            // the list button, reached from the live view: the panel shows the day's scans under the list's headers
            Ui.Click(hub, "btnface_Click");
            Ui.Click(hub, "btnreport_Click");
            Assert.True(Ui.Get<Panel>(hub, "panel4").Visible);
            Assert.Equal("ID|TIME|Name", string.Join("|", Ui.Get<DataGridView>(hub, "dataGridView1").Columns.Cast<DataGridViewColumn>().Take(3).Select(c => c.HeaderText)));
            // Each call presses the search button and reads the enroll number, mask and
            // temperature; rows come newest first.
            Func<string[]> listed = () => { Ui.Click(hub, "button1_Click"); return Rows(Ui.Get<DataGridView>(hub, "dataGridView1"), "enrollnumber", "mask", "tem"); };
            Assert.Equal(new[] { "0:yes:38.1 C", "7:NO:37.8 C", "7:yes:36.5 C" }, listed());
            Ui.Get<ComboBox>(hub, "combomask").SelectedIndex = 1;
            // Mask filter index 1 drops the unmasked 37.8 scan.
            Assert.Equal(new[] { "0:yes:38.1 C", "7:yes:36.5 C" }, listed());
            Ui.Get<ComboBox>(hub, "combotem").SelectedIndex = 2;
            // Temperature filter index 2 keeps only the 38.1 scan of the two masked ones.
            Assert.Equal(new[] { "0:yes:38.1 C" }, listed());
            Ui.Get<ComboBox>(hub, "combotype").SelectedIndex = 1;
            // Type filter index 1, with the mask and temperature filters still set, leaves no row.
            Assert.Empty(listed());

            // the live panel: the latest scans, the newest large
            Ui.Click(hub, "comcamera_SelectedIndexChanged");
            // The live grid lists the same three scans newest first, with Somchai for 7 and the
            // not-in-system text for 0.
            Assert.Equal(new[] { "0:ไม่มีในระบบ:38.1 C", "7:Somchai:37.8 C", "7:Somchai:36.5 C" }, Rows(Ui.Get<DataGridView>(hub, "gvdata"), "enrollnumber", "studentname", "tem"));
            // The large view shows the newest scan: the stranger at 38.1 C, masked.
            Assert.Equal("ไม่มีในระบบ|38.1 C|yes", Ui.Get<TextBox>(hub, "lbname").Text + "|" + Ui.Get<TextBox>(hub, "txttem").Text + "|" + Ui.Get<TextBox>(hub, "txtmask").Text);
            Ui.Click(hub, "button3_Click");
            // button3 opens a Monitor712 window, found among the open forms.
            Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is Monitor712);
            // The list is copied before the loop because disposing a form changes
            // Application.OpenForms.
            foreach (Form m in Application.OpenForms.OfType<Monitor712>().ToList()) m.Dispose();
            hub.Dispose();
        }
    }
}
