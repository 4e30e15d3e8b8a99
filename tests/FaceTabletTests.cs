/*
 * Drives the face-tablet screens end to end: AddUsertab connects to the tablet listed in the
 * Machine table, lists and searches its persons, and adds, edits, uploads, deletes and downloads
 * them, while the faceragfrom hub and its Frmcameratab manage the tablet rows. Each test checks
 * three places: the tablet's JSON state read through Cameras.State, the form's grids and labels
 * read through Ui.Get, and the database rows read through Util. The constructor seeds a machine
 * row whose password matches the seeded tablet, writes one face photo and connects before any test
 * runs, so every test starts from a tablet already listed in the grid.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TorveLix.Tests
{
    // The face tablet, series "facetab": AddUsertab and Frmcameratab through FaceregK against the camera stand-in
    // (its state is TORVELIX_CAMERA_DATA/127.0.0.1/facetab.json, see stubs/CameraServer/FaceTabApi.cs).
    public class FaceTabletTests : IDisposable
    {
        /// <summary>
        /// Machine rows store the tablet address as host:port, so the port of the camera server is
        /// part of the ip column.
        /// </summary>
        private static readonly string Ip = "127.0.0.1:" + Cameras.Port;
        private static readonly string Data = Cameras.Data;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own database, temp
        /// folder and connected form.
        /// </summary>
        private readonly Util ut = Db.NewDatabase();
        /// <summary>
        /// The Guid in "N" format gives a folder name without dashes; Dispose deletes it with
        /// everything in it.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tab" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly AddUsertab f;

        /// <summary>
        /// The order matters: the machine row and the tablet state must exist before AddUsertab is
        /// built and connected, and connecting is what fills gvDeviceUsers for the tests.
        /// </summary>
        public FaceTabletTests()
        {
            // the first ping of the process (JIT) can outlast the 1 ms that FaceReg.ConnectFace waits
            new System.Net.NetworkInformation.Ping().Send("127.0.0.1", 1000);
            // Password 1234 matches the tablet's seeded password; the wrong-password test relies
            // on a row with a different one.
            ut.Execute("insert into Machine (machineno,machinename,ip,modelcode,series,password) values (1,N'Tab1',N'" + Ip + "',N'facetab',N'facetab',N'1234')");
            // The clock of -3600000 and zone +09:30 are set so the clock test can see that
            // connecting overwrote both; person 8 has no face, which the download test relies on.
            Tablet("{password:'1234',clock:-3600000,timeZone:'+09:30',persons:[{id:'7',name:'Somchai'},{id:'8',name:'Somsri'}],faces:[{faceId:'7_1',personId:'7'}]}");
            // The file name matches faceId 7_1, so downloading person 7 finds this photo; its
            // bytes are rebuilt with the same color when the download is checked.
            File.WriteAllBytes(Path.Combine(Directory.CreateDirectory(Path.Combine(Data, "facetab")).FullName, "7_1.jpg"), Jpeg(Color.Peru));
            f = new AddUsertab(ut);
            f.Show();
            Ui.Get<ComboBox>(f, "combom").Text = "Tab1";
            // Ui.Answer runs the click and answers any message boxes it raises, so the connect
            // does not block on a dialog.
            Ui.Answer(() => Ui.Click(f, "btnconnect_Click"));
        }

        public void Dispose()
        {
            // The form is disposed before the folder goes, as it may still hold a picked photo.
            f.Dispose();
            Directory.Delete(folder, true);
            // the photos AddUsertab cuts beside the program
            File.Delete(Path.Combine(Application.StartupPath, "cut.jpg"));
            // File.Delete does nothing when the file is absent, so tests that never cut a photo
            // are fine.
            File.Delete(Path.Combine(Application.StartupPath, "upcut.jpg"));
        }

        /// <summary>
        /// With no seed it reads the tablet's current state; with JSON it replaces it, which the
        /// clock and download tests do by editing a read copy and writing it back.
        /// </summary>
        private static JObject Tablet(string seed = null)
        {
            return Cameras.State("facetab", seed);
        }

        private static string[] Persons()
        {
            // Gives each tablet person as "id:name" in the tablet's own order, e.g. "7:Somchai".
            return Tablet()["persons"].Select(p => p["id"] + ":" + p["name"]).ToArray();
        }

        private string[] Listed()
        {
            // Reads the first two cells of each grid row in the same "id:name" form, so it
            // compares directly with Persons.
            return Ui.Get<DataGridView>(f, "gvDeviceUsers").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + ":" + r.Cells[1].Value).ToArray();
        }

        /// <summary>
        /// Draws a filled circle on a 400×300 bitmap; the color is the only difference between
        /// photos, so each test can tell its photo apart.
        /// </summary>
        private static byte[] Jpeg(Color c)
        {
            using (Bitmap b = new Bitmap(400, 300))
            using (MemoryStream m = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(b)) g.FillEllipse(new SolidBrush(c), 120, 70, 160, 160);
                b.Save(m, ImageFormat.Jpeg);
                return m.ToArray();
            }
        }

        [Fact]
        public void ConnectingListsAndSearchesThePersonsOnTheTablet()
        {
            // After connecting the label shows the tablet address and sumuser counts the two
            // seeded persons.
            Assert.Equal("IP: " + Ip, Ui.Get<Label>(f, "lbIP").Text);
            Assert.Equal("2", Ui.Get<Label>(f, "sumuser").Text);
            Assert.Equal(new[] { "7:Somchai", "8:Somsri" }, Listed());
            Ui.Get<TextBox>(f, "txtse").Text = "sri";
            // The search text "sri" matches only person 8's name, so the grid is cut to that one
            // row.
            Ui.Click(f, "button1_Click");
            Assert.Equal(new[] { "8:Somsri" }, Listed());
        }

        [Fact]
        public void ATabletThatDoesNotAnswerOrRefusesThePasswordListsNothing()
        {
            // Machine 2 points at port 1, where nothing answers; machine 3 has the right address
            // but password 0000 against the tablet's 1234.
            ut.Execute("insert into Machine (machineno,machinename,ip,modelcode,series,password) values (2,N'Off',N'127.0.0.1:1',N'facetab',N'facetab',N'1234')");
            ut.Execute("insert into Machine (machineno,machinename,ip,modelcode,series,password) values (3,N'Wrong',N'" + Ip + "',N'facetab',N'facetab',N'0000')");
            var g = new AddUsertab(ut);
            g.Show();
            Ui.Get<ComboBox>(g, "combom").Text = "Off";
            Ui.Answer(() => Ui.Click(g, "btnconnect_Click"));
            // An unreachable tablet shows the failure text on lbconnect.
            Assert.Equal("ใม่สามารถเชื่อมต่อได้.....", Ui.Get<Label>(g, "lbconnect").Text);
            Ui.Get<ComboBox>(g, "combom").Text = "Wrong";
            Ui.Answer(() => Ui.Click(g, "btnconnect_Click"));
            // A refused password leaves the grid with no data source rather than an empty table.
            Assert.Null(Ui.Get<DataGridView>(g, "gvDeviceUsers").DataSource);
            g.Dispose();
        }

        [Fact]
        public void AddsAPersonWithTheChosenPhotoAndEditsIt()
        {
            string photo = Path.Combine(folder, "pick.jpg");
            File.WriteAllBytes(photo, Jpeg(Color.Tan));
            // Answers the open dialog by typing the photo path into its file name box and pressing
            // its open button.
            Action<Form> pick = d =>
            {
                FileDialog dialog = Ui.Get<FileDialog>(d, "owner");
                Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = photo;
                Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
            };
            Ui.Click(f, "btmaddu_Click");
            Ui.Get<TextBox>(f, "txtEnrollNumber").Text = "9";
            Ui.Get<TextBox>(f, "txtnameuser").Text = "Somsak";
            Ui.Answer(() => Ui.Click(f, "btnBrowsePicture_Click"), pick);
            // button3 saves the new person; the joined texts of every message box shown must
            // include the success message.
            Assert.Contains("ทำการเพิ่มผู้ใช้สำเร็จ", string.Join("|", Ui.Answer(() => Ui.Click(f, "button3_Click"))));

            Assert.Equal(new[] { "7:Somchai", "8:Somsri", "9:Somsak" }, Persons());
            // The tablet stores the face as enrollnumber_1.jpg, and it is 300×400 although the
            // picked photo is 400×300, so the program reshapes it before sending.
            using (Image sent = Image.FromFile(Path.Combine(Data, "facetab", "9_1.jpg"))) Assert.Equal(new Size(300, 400), sent.Size);
            // The new student row keeps the code and name typed, the tablet series in cardno and
            // the picked file path in pic.
            Assert.Equal("9|Somsak|facetab|" + photo, string.Join("|", ut.getTable("select studentcode,studentname,cardno,pic from student").Rows[0].ItemArray));
            Assert.Equal("3", Ui.Get<Label>(f, "sumuser").Text);

            // edit: the person is made again under the new name, with the photo
            Ui.Click(f, "X_Click");
            // Row 2 is the third grid row, person 9, added above.
            Ui.Get<DataGridView>(f, "gvDeviceUsers").CurrentCell = Ui.Get<DataGridView>(f, "gvDeviceUsers")[0, 2];
            Ui.Click(f, "btnedi_Click_1");
            Ui.Get<TextBox>(f, "txtnameuser").Text = "Somsak K.";
            Assert.Contains("ทำการแก้ไขผู้ใช้สำเร็จ", string.Join("|", Ui.Answer(() => Ui.Click(f, "button3_Click"))));
            Assert.Equal(new[] { "7:Somchai", "8:Somsri", "9:Somsak K." }, Persons());
            // Editing re-creates person 9 yet still leaves exactly one face, 9_1, beside the
            // seeded 7_1.
            Assert.Equal(new[] { "7_1", "9_1" }, Tablet()["faces"].Select(x => (string)x["faceId"]));
        }

        [Fact]
        public void UploadsTheChosenEmployeesToTheChosenTablets()
        {
            string photo = Path.Combine(folder, "e5.jpg");
            File.WriteAllBytes(photo, Jpeg(Color.Sienna));
            // Both employees use the same photo, but only the first row of gv2 is ticked below, so
            // only employee 5 may reach the tablet.
            ut.Execute("insert into student (studentcode,enrollnumber,studentname,pic) values (N'5',5,N'Malee',N'" + photo + "')");
            ut.Execute("insert into student (studentcode,enrollnumber,studentname,pic) values (N'6',6,N'Mana',N'" + photo + "')");
            // Tab index 1 holds the upload grids gv2 and gvMachine.
            Ui.Get<TabControl>(f, "tab").SelectedIndex = 1;
            Ui.Get<DataGridView>(f, "gv2")["delflg", 0].Value = "True";
            Ui.Click(f, "btnUpload_Click");
            // Row 0 of gvMachine is Tab1, the only machine, so the upload goes to that tablet.
            Ui.Get<DataGridView>(f, "gvMachine")["delflg", 0].Value = "True";
            Ui.Answer(() => Ui.Click(f, "Upload_Click"));

            Assert.Equal(new[] { "7:Somchai", "8:Somsri", "5:Malee" }, Persons());
            using (Image sent = Image.FromFile(Path.Combine(Data, "facetab", "5_1.jpg"))) Assert.Equal(new Size(300, 400), sent.Size);
            // The log line starts with the machine number and the employee code and ends with the
            // success text.
            Assert.Contains(Ui.Get<ListBox>(f, "listBox").Items.Cast<string>(), s => s.StartsWith("1:     5") && s.EndsWith("สำเร็จ"));
        }

        [Fact]
        public void DeletesAPersonAndItsFaces()
        {
            Ui.Get<TextBox>(f, "txtEnrollNumber").Text = "7";
            // Deleting person 7 must also remove its only face, 7_1, and refresh the grid.
            Assert.Contains("ทำการลบผู้ใช้สำเร็จ", string.Join("|", Ui.Answer(() => Ui.Click(f, "btndelete_Click"))));
            Assert.Equal(new[] { "8:Somsri" }, Persons());
            Assert.Empty(Tablet()["faces"]);
            Assert.Equal(new[] { "8:Somsri" }, Listed());
            Ui.Get<TextBox>(f, "txtEnrollNumber").Text = "7";
            // A second delete of the same number, now gone from the tablet, shows a different
            // message.
            Assert.Contains("ไม่สามารถลบรูปได้", string.Join("|", Ui.Answer(() => Ui.Click(f, "btndelete_Click"))));
        }

        [Fact]
        public void SetsTheTabletClockAndTimeZone()
        {
            // connecting set both
            TimeSpan z = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            // TimeSpan's "hh\:mm" format drops the sign, so it is added by hand: an offset of
            // -05:00 gives "-05:00", +07:00 gives "+07:00".
            Assert.Equal((z < TimeSpan.Zero ? "-" : "+") + z.ToString("hh\\:mm"), (string)Tablet()["timeZone"]);
            // The seeded -3600000 has been replaced by a value within two seconds below zero.
            Assert.InRange((long)Tablet()["clock"], -2000, 0);
            JObject t = Tablet();
            // Moves the clock two hours away so button5 has something to correct.
            t["clock"] = 7200000;
            Tablet(t.ToString());
            Ui.Click(f, "button5_Click");
            Assert.InRange((long)Tablet()["clock"], -2000, 0);
        }

        [Fact]
        public void DownloadsThePersonsWithTheirFaceCrops()
        {
            // Person x1 gets a face entry but no x1_1.jpg is written, and person 8 has no face at
            // all, so only person 7 can be downloaded with a photo.
            JObject t = Tablet();
            ((JArray)t["persons"]).Add(JObject.Parse("{id:'x1',name:'Guest'}"));
            ((JArray)t["faces"]).Add(JObject.Parse("{faceId:'x1_1',personId:'x1'}"));
            Tablet(t.ToString());
            Ui.Click(f, "btnDownloadEnrollinfo_Click");

            // The pic column holds the downloaded face as Base64, equal to the seeded Peru photo
            // redrawn here.
            Assert.Equal(Convert.ToBase64String(Jpeg(Color.Peru)), ut.haveData("select pic from student where enrollnumber=7"));
            Assert.Equal("Somchai", ut.haveData("select studentname from student where enrollnumber=7"));
            Assert.Equal("1", ut.haveData("select count(*) from student"));
            // Lines starting with "-" are separators in the log and are left out.
            string[] lines = Ui.Get<ListBox>(f, "lBox").Items.Cast<string>().Where(s => !s.StartsWith("-")).ToArray();
            Assert.Contains(lines, s => s.StartsWith("7 ") && s.EndsWith("เพิ่มสำเร็จ"));
            Assert.Contains(lines, s => s.StartsWith("8 ") && s.EndsWith("ไม่สำเร็จ"));
            Assert.Contains(lines, s => s.StartsWith("x1 ") && s.EndsWith("ไม่สำเร็จ"));
        }

        [Fact]
        public void TheHubManagesTheTabletsAndHostsTheUserForm()
        {
            // ut is given fresh timers before the hub is built.
            ut.timeAuto1 = new Timer();
            ut.timeAuto2 = new Timer();
            faceragfrom hub = new faceragfrom(ut, "facetab");
            hub.Show();
            // Lets the hub finish loading, which puts Frmcameratab into panel3.
            Application.DoEvents();
            Frmcameratab tab = (Frmcameratab)Ui.Get<Panel>(hub, "panel3").Controls[0];
            // Building the hub left a machinemodel row for facetab with series facetab.
            Assert.Equal("facetab", ut.haveData("select series from machinemodel where modelcode='facetab'"));
            Ui.Click(tab, "btnAdd_Click");
            Ui.Get<TextBox>(tab, "txtName").Text = "Tab2";
            Ui.Get<TextBox>(tab, "txtIP").Text = "127.0.0.1:9";
            Ui.Get<ComboBox>(tab, "cbbModel").Text = "facetab";
            Ui.Get<TextBox>(tab, "txtpass").Text = "4321";
            Ui.Click(tab, "btnSave_Click");
            // The new tablet takes machine number 2, the next after the seeded 1, with the typed
            // model and password.
            Assert.Equal("2|Tab2|facetab|4321", string.Join("|", ut.getTable("select machineno,machinename,series,password from machine where ip=N'127.0.0.1:9'").Rows[0].ItemArray));
            Assert.Equal(2, Ui.Get<DataGridView>(tab, "gv").Rows.Count);

            // Row 1 is the new Tab2, so the edit and the delete below act on it and not on Tab1.
            Ui.Get<DataGridView>(tab, "gv").CurrentCell = Ui.Get<DataGridView>(tab, "gv")[1, 1];
            Ui.Click(tab, "btnEdit_Click");
            Ui.Get<TextBox>(tab, "txtpass").Text = "5555";
            Ui.Click(tab, "btnSave_Click");
            Assert.Equal("5555", ut.haveData("select password from machine where machineno=2"));
            // The delete asks for confirmation; answering Yes leaves only the seeded machine.
            Ui.Answer(() => Ui.Click(tab, "btnDel_Click"), DialogResult.Yes);
            Assert.Equal("1", ut.haveData("select count(*) from machine"));

            Ui.Click(hub, "btnadd_Click");
            // The hub's add button hosts an AddUsertab in panel1.
            Assert.IsType<AddUsertab>(Ui.Get<Panel>(hub, "panel1").Controls[0]);
            hub.Dispose();
        }
    }
}
