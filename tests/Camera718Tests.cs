/*
 * Drives the CIF718 forms through their event handlers and checks each action on three sides: the
 * JSON state the camera keeps, the database rows read through Util, and the controls on screen.
 * The constructor gives every test instance a fresh database and temp folder. It seeds a branch, a
 * level, employee 7, a CIF718 machine and a camera holding two persons, then opens Frmadduser718
 * and connects it. Dispose disposes that form and deletes the folder. Persons and Listed reduce
 * the camera and the grid to "id:name" strings, Jpeg builds solid images, and Row flattens a
 * query's first row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using Xunit;

namespace TorveLix.Tests
{
    // The CIF718 face/temperature cameras: Frmadduser718, Frmcamera718, Monitor718 and frmreal718 through
    // Camera718, against the camera stand-in that tests/run starts (its state: TORVELIX_CAMERA_DATA/127.0.0.1/cif718.json, see
    // stubs/CameraServer/Camera718Api.cs).
    public class Camera718Tests : IDisposable
    {
        /// <summary>
        /// Port goes into the Machine row so that connecting reaches the camera. Data is where the
        /// camera keeps its files, and tests read "cif718/&lt;id&gt;.jpg" there.
        /// </summary>
        private static readonly string Port = Cameras.Port;
        private static readonly string Data = Cameras.Data;
        /// <summary>
        /// xUnit creates a new instance for each Fact, so every test starts from its own database.
        /// </summary>
        private readonly Util ut = Db.NewDatabase();
        /// <summary>
        /// Format "N" gives the Guid as 32 hex digits without dashes, so the folder name is unique
        /// per instance. The whole folder is removed in Dispose.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "c718" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly Frmadduser718 f;

        public Camera718Tests()
        {
            // the columns and settings row that frmreal718's Load adds
            foreach (string c in new[] { "Transcantime,mask", "Transcantime,tem", "ExportFormat,tem", "ExportFormat,mask", "ExportFormat,temin", "ExportFormat,vol", "ExportFormat,lag" })
                ut.Execute("alter table " + c.Split(',')[0] + " add [" + c.Split(',')[1] + "] nvarchar(10)");
            // The settings row the settings tab reads: tem '37.50' and temin 'true' are what
            // txtwarn and checkBox2 show in the settings test.
            ut.Execute("insert into exportformat (filetype,symbol,qty,usesymbolflg,saveflg,savelocation,dateformat,openflg,tem,mask,temin,vol) values (N'T',N',',1,1,1,N'D:\\ExportTime',N'dd-MM-yyyy',1,'37.50','true','true','50')");
            ut.Execute("insert into branch (branchcode,branchname,active) values (N'B1',N'Head office',1)");
            ut.Execute("insert into level (levelcode,levelname,active) values (N'L1',N'Office',1)");
            // Employee 7's branch and level match the rows inserted above, so the lookups by code
            // find them. The photo is stored as base64 of a generated JPEG.
            ut.Execute("insert into student (studentcode,enrollnumber,studentname,branchcode,levelcode,shiftcode,pic) values (N'7','7',N'Somchai',N'B1',N'L1',N'01','" + Convert.ToBase64String(Jpeg(Color.Peru)) + "')");
            ut.Execute("insert into Machine (machineno,machinename,ip,port,modelcode,series) values (1,N'Cam718',N'127.0.0.1',N'" + Port + "',N'CIF718',N'CIF718')");
            // The camera holds persons 7 and 8, but only 7 is in the student table, which is why
            // the connect test lists just one. The clock is seeded outside the range asserted
            // after connecting, so passing that check shows that connecting set it.
            Camera("{persons:[{id:'7',name:'Somchai',cardNo:'0'},{id:'8',name:'Somsri',cardNo:'0'}],faces:[{faceId:'7',personId:'7'}],clock:-3600000}");
            // A photo file for person 7 on the camera side; the delete test checks that it is
            // removed.
            File.WriteAllBytes(Path.Combine(Directory.CreateDirectory(Path.Combine(Data, "cif718")).FullName, "7.jpg"), Jpeg(Color.Peru));
            f = new Frmadduser718(ut);
            f.Show();
            Ui.Get<ComboBox>(f, "combom").Text = "Cam718";
            // The machine is chosen by name in the combo box before connecting. The click runs
            // inside Ui.Answer, as clicks that may open a message do elsewhere; its result is
            // ignored here.
            Ui.Answer(() => Ui.Click(f, "picconnect_Click"));
        }

        public void Dispose()
        {
            f.Dispose();
            Directory.Delete(folder, true);
        }

        private static JObject Camera(string seed = null)
        {
            // Without a seed this only reads the state. Tests pass a JSON seed to set up persons,
            // records or the clock before acting.
            return Cameras.State("cif718", seed);
        }

        private static string[] Persons()
        {
            // Gives each camera person as id, a colon and the name, in camera order.
            return Camera()["persons"].Select(p => p["id"] + ":" + p["name"]).ToArray();
        }

        private string[] Listed()
        {
            // The same "id:name" shape, built from the grid's ID and NAME cells, so camera and
            // grid lists compare directly.
            return Ui.Get<DataGridView>(f, "gvDeviceUsers").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ID"].Value + ":" + r.Cells["NAME"].Value).ToArray();
        }

        private static byte[] Jpeg(Color c)
        {
            // A 40 by 50 image of one colour. Tests compare these bytes with stored copies, so two
            // calls with one colour must yield equal arrays.
            using (Bitmap b = new Bitmap(40, 50))
            using (MemoryStream m = new MemoryStream())
            {
                // The Graphics is disposed before Save, so the fill is finished when the image is
                // encoded.
                using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
                b.Save(m, ImageFormat.Jpeg);
                return m.ToArray();
            }
        }

        private string Row(string sql)
        {
            DataTable t = ut.getTable(sql);
            // A null table gives null, which tests use to show a row is absent. Otherwise the
            // first row's values are joined with "|".
            return t == null ? null : string.Join("|", t.Rows[0].ItemArray);
        }

        [Fact]
        public void ConnectingListsTheCamerasEmployeesAndSetsItsClock()
        {
            // Somsri is on the camera but not an employee here
            Assert.Equal(new[] { "7:Somchai" }, Listed());
            // Connecting moved the camera clock from the seeded value into this window.
            Assert.InRange((long)Camera()["clock"], -3000, 1000);
            Camera("{}");
            TabControl tab = Ui.Get<TabControl>(f, "tab");
            // Emptying the camera, then switching to tab 2 and back to 0, reloads the list from a
            // camera with no persons. The test checks the text of the message shown then.
            Assert.Contains("ไม่มีข้อมูลผู้ใช้ในเครื่อง", string.Join("|", Ui.Answer(() => { tab.SelectedIndex = 2; tab.SelectedIndex = 0; })));
        }

        [Fact]
        public void AddsAnEmployeeWithTheChosenPhotoToTheCameraAndTheDatabase()
        {
            string photo = Path.Combine(folder, "pick.jpg");
            File.WriteAllBytes(photo, Jpeg(Color.Tan));
            Ui.Click(f, "adduser_Click");
            Ui.Get<TextBox>(f, "txtEnrollNumber").Text = "9";
            Ui.Get<TextBox>(f, "txtName").Text = "Somsak";
            Ui.Get<TextBox>(f, "txtcard").Text = "4455";
            // Index 1 in both combo boxes selects B1 and L1, which the saved student row holds
            // (checked below).
            Ui.Get<ComboBox>(f, "cbbBranch").SelectedIndex = 1;
            Ui.Get<ComboBox>(f, "cbbLevel").SelectedIndex = 1;
            // The second argument handles the dialog form: it finds the FileDialog, types the
            // photo path into its file name box and presses open.
            Ui.Answer(() => Ui.Click(f, "importimag_Click"), (Action<Form>)(d =>
            {
                FileDialog dialog = Ui.Get<FileDialog>(d, "owner");
                Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = photo;
                Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
            }));
            Assert.Contains("ทำการบันทึกข้อมูลสำเร็จ", string.Join("|", Ui.Answer(() => Ui.Click(f, "btnok_Click"))));

            JToken p = Camera()["persons"].Single(x => (string)x["id"] == "9");
            // The card number is sent as typed, and passTime is sent as the whole day.
            Assert.Equal("Somsak|4455|00:00:00,23:59:59", p["name"] + "|" + p["cardNo"] + "|" + p["passTime"]);
            byte[] sent = File.ReadAllBytes(Path.Combine(Data, "cif718", "9.jpg"));
            // The 40 by 50 picture reaches the camera resized to 300 by 400.
            using (Image i = Image.FromStream(new MemoryStream(sent))) Assert.Equal(new Size(300, 400), i.Size);
            // The student row keeps base64 of exactly the bytes the camera received, not the
            // original file. studentcode equals the enroll number, and shiftcode is '01' although
            // the form never set it.
            Assert.Equal("9|Somsak|B1|L1|01|" + Convert.ToBase64String(sent), Row("select studentcode,studentname,branchcode,levelcode,shiftcode,pic from student where enrollnumber = 9"));
            Assert.Contains("9:Somsak", Listed());
        }

        [Fact]
        public void APhotoTheCameraFindsNoFaceInIsRefusedAndNothingIsKept()
        {
            Ui.Get<TextBox>(f, "txtEnrollNumber").Text = "9";
            Ui.Get<TextBox>(f, "txtName").Text = "Somsak";
            using (MemoryStream png = new MemoryStream())
            {
                // A blank 30 by 30 PNG is put straight into the form's base64String field,
                // bypassing the dialog.
                new Bitmap(30, 30).Save(png, ImageFormat.Png);
                Ui.Set(f, "base64String", Convert.ToBase64String(png.ToArray()));
            }
            Assert.Contains("รูป ไม่สามารถจับหน้าได้", string.Join("|", Ui.Answer(() => Ui.Click(f, "btnok_Click"))));
            // After the refusal, the camera still holds only the two seeded persons and no student
            // row exists.
            Assert.Equal(new[] { "7:Somchai", "8:Somsri" }, Persons());
            Assert.Null(Row("select studentcode from student where studentcode = '9'"));
        }

        [Fact]
        public void DeletesOneEmployeeFromTheCameraThenAll()
        {
            Ui.Get<TextBox>(f, "txtEnrollNumber").Text = "7";
            Ui.Click(f, "btndeleteuser_Click");
            Assert.Equal(new[] { "8:Somsri" }, Persons());
            // Deleting one person also removes that person's photo file on the camera side.
            Assert.False(File.Exists(Path.Combine(Data, "cif718", "7.jpg")));
            Assert.Contains("ลบพนักงานทั้งหมดสำเร็จ", string.Join("|", Ui.Answer(() => Ui.Click(f, "button5_Click_1"))));
            Assert.Empty(Persons());
        }

        [Fact]
        public void SavesTheTemperatureMaskVolumeAndLanguageSettings()
        {
            Ui.Get<TabControl>(f, "tab").SelectedIndex = 2;
            // Both values come from the ExportFormat row inserted in the constructor.
            Assert.Equal("37.50", Ui.Get<TextBox>(f, "txtwarn").Text);
            Assert.True(Ui.Get<CheckBox>(f, "checkBox2").Checked);
            Ui.Get<TextBox>(f, "txtwarn").Text = "38.0";
            Ui.Get<CheckBox>(f, "checkBox2").Checked = false;
            Ui.Get<TextBox>(f, "textBox11").Text = "80";
            Ui.Get<ComboBox>(f, "comboBox1").SelectedIndex = 1;
            Ui.Answer(() => Ui.Click(f, "btnsaveset_Click"));
            JObject c = Camera();
            // The camera holds the threshold as the number 38 from "38.0". temperature comes from
            // checkBox2's setting, and language from comboBox1 index 1. Saving also raises the
            // camera's boots counter to 1.
            Assert.Equal("38|True|False|80|en_US|1", string.Join("|", c["threshold"], c["temperature"], c["mask"], c["volume"], c["language"], c["boots"]));
            // The database keeps the threshold as typed, "38.0", unlike the camera's number.
            Assert.Equal("38.0|true|false|80|en_US", Row("select tem,temin,mask,vol,lag from ExportFormat"));
        }

        [Fact]
        public void SetsTheClockOpensTheDoorRestartsAndClearsTheScanLog()
        {
            // One record and a shifted clock, so the later steps can show the clock reset and the
            // log emptied.
            Camera("{records:[{id:1,personId:'7',time:'2024-05-02 08:01:00',temperature:36.5,mask:1}],clock:-3600000}");
            Assert.Contains("ตั้งเวลาสำเร็จ", string.Join("|", Ui.Answer(() => Ui.Click(f, "button13_Click"))));
            Assert.InRange((long)Camera()["clock"], -3000, 1000);
            Ui.Click(f, "button16_Click");
            Assert.Equal(1, (int)Camera()["doorOpens"]);
            Assert.Contains("กำลัง restart เครื่อง", string.Join("|", Ui.Answer(() => Ui.Click(f, "button17_Click"))));
            Assert.Equal(1, (int)Camera()["boots"]);
            Assert.Contains("ลบ LOG ทั้งหมดสำเร็จ", string.Join("|", Ui.Answer(() => Ui.Click(f, "button20_Click"))));
            Assert.Empty(Camera()["records"]);
        }

        [Fact]
        public void UploadsTheChosenEmployeesToTheChosenCameras()
        {
            // A second employee with only a level, to be uploaded.
            ut.Execute("insert into student (studentcode,enrollnumber,studentname,levelcode,pic) values (N'10','10',N'Somying',N'L1','" + Convert.ToBase64String(Jpeg(Color.Khaki)) + "')");
            Ui.Get<TabControl>(f, "tab").SelectedIndex = 1;
            DataGridView gv2 = Ui.Get<DataGridView>(f, "gv2");
            foreach (DataGridViewRow r in gv2.Rows) r.Cells["delflg"].Value = false;
            Ui.Click(f, "picselect_Click_2");
            // With every row unticked, the select click leaves the selection panel hidden.
            Assert.False(Ui.Get<Panel>(f, "pnselectm").Visible);
            gv2.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["enrollnumber"].Value.ToString() == "10").Cells["delflg"].Value = true;
            Ui.Click(f, "picselect_Click_2");
            Ui.Get<CheckBox>(f, "ckeall").Checked = true;
            // Employee 10 is ticked in the grid and every camera is ticked through ckeall, then
            // the upload runs.
            Ui.Answer(() => Ui.Click(f, "picup_Click"));
            Assert.Equal(new[] { "7:Somchai", "8:Somsri", "10:Somying" }, Persons());
            // The uploaded file equals the stored photo byte for byte, so this path does not
            // resize as adding does.
            Assert.Equal(Jpeg(Color.Khaki), File.ReadAllBytes(Path.Combine(Data, "cif718", "10.jpg")));
            Assert.Contains(Ui.Get<ListBox>(f, "listBox").Items.Cast<string>(), s => s.Contains("10") && s.Contains("สำเร็จ"));
        }

        [Fact]
        public void ImportsEmployeesFromExcelWithTheirPhotosToTheCamera()
        {
            string xls = Path.Combine(folder, "emp.xlsx");
            using (ExcelPackage p = new ExcelPackage())
            {
                ExcelWorksheet ws = p.Workbook.Worksheets.Add("Sheet1");
                // A header row plus two rows; the import reads rows 2 to 3, so the header is
                // skipped.
                object[,] cells = { { "Code", "Name" }, { 9, "Somsak" }, { 10, "Somying" } };
                for (int r = 0; r < 3; r++) for (int c = 0; c < 2; c++) ws.Cells[r + 1, c + 1].Value = cells[r, c];
                p.SaveAs(new FileInfo(xls));
            }
            File.WriteAllBytes(Path.Combine(folder, "9.jpg"), Jpeg(Color.Tan));
            // A PNG saved under a .jpg name, so employee 10's photo is not a JPEG.
            new Bitmap(30, 30).Save(Path.Combine(folder, "10.jpg"), ImageFormat.Png);
            Ui.Get<TextBox>(f, "txtFileName").Text = xls;
            Ui.Get<TextBox>(f, "txtStartRow").Text = "2";
            Ui.Get<TextBox>(f, "txtEndRow").Text = "3";
            Ui.Get<TextBox>(f, "textBox1").Text = folder;
            Ui.Click(f, "btnImpExcelUpdate_Click_1");
            // the camera finds no face in Somying's photo (not a JPEG): she is taken off it and not saved
            Assert.Equal(new[] { "7:Somchai", "8:Somsri", "9:Somsak" }, Persons());
            Assert.Equal("9|Somsak|" + Convert.ToBase64String(Jpeg(Color.Tan)), Row("select studentcode,studentname,pic from student where enrollnumber = 9"));
            Assert.Null(Row("select studentcode from student where enrollnumber = 10"));
            // listBox1 holds exactly one entry, and it mentions code 10.
            Assert.Contains("10", Ui.Get<ListBox>(f, "listBox1").Items.Cast<string>().Single());
        }

        [Fact]
        public void RegistersACif718CameraInFrmcamera718()
        {
            ut.timeAuto1 = new Timer();
            // Util's two timers are set before Frmcamera718 is created.
            ut.timeAuto2 = new Timer();
            using (Frmcamera718 m = new Frmcamera718(ut))
            {
                m.Show();
                Ui.Click(m, "btnAdd_Click");
                // Add proposes code 2, since machine 1 exists, and port 8090.
                Assert.Equal("2|8090", Ui.Get<TextBox>(m, "txtCode").Text + "|" + Ui.Get<TextBox>(m, "txtPort").Text);
                Ui.Get<TextBox>(m, "txtName").Text = "Gate";
                Ui.Get<TextBox>(m, "txtIP").Text = "127.0.0.2";
                Ui.Get<ComboBox>(m, "cbbModel").Text = "CIF718";
                Ui.Answer(() => Ui.Click(m, "btnSave_Click"));
                // The series is saved equal to the chosen model.
                Assert.Equal("Gate|127.0.0.2|8090|CIF718|CIF718", Row("select machinename,ip,port,modelcode,series from machine where machineno = 2"));
                Assert.Equal(2, Ui.Get<DataGridView>(m, "gv").Rows.Count);
            }
        }

        [Fact]
        public void TheMonitorShowsTheLatestCameraScanAndFollowsNewOnes()
        {
            string scan = Path.Combine(folder, "scan.jpg");
            File.WriteAllBytes(scan, Jpeg(Color.Olive));
            // A second machine with another model; it is the target of the later scan that the
            // monitor skips.
            ut.Execute("insert into Machine (machineno,machinename,ip,port,modelcode,series) values (2,N'Door',N'127.0.0.3',N'5005',N'S',N'S')");
            // The scan's picture is stored as a file path, with mask '1' and temperature 38.2.
            ut.Execute("insert into transcantime (enrollnumber,machineno,datetimescan,pic,mask,tem) values (7,1,'2024-05-02 08:01:00',N'" + scan + "','1','38.2')");
            using (Monitor718 m = new Monitor718(ut))
            {
                m.Show();
                Func<string, string> text = n => Ui.Get<Label>(m, n).Text;
                Assert.Equal("7|Somchai|Office|Cam718|2024-05-02 08:01:00|38.2 C|ใส่", string.Join("|", new[] { "lbid", "lbname", "lbdes", "lbcamera", "lbtime", "lbtem", "lbmask" }.Select(text)));
                // 38.2 shows red, and 36.5 shows lime below; they lie on either side of the 37.50
                // in the seeded settings row.
                Assert.Equal(Color.Red, Ui.Get<Label>(m, "lbtem").ForeColor);
                Assert.NotNull(Ui.Get<PictureBox>(m, "picscan").Image);
                Assert.NotNull(Ui.Get<PictureBox>(m, "picreg").Image);
                // a stranger at the camera, then a fingerprint scan elsewhere (not this monitor's)
                ut.Execute("insert into transcantime (enrollnumber,machineno,datetimescan,pic,mask,tem) values (0,1,'2024-05-02 08:02:00','" + Convert.ToBase64String(Jpeg(Color.Navy)) + "','0','36.5')");
                ut.Execute("insert into transcantime (enrollnumber,machineno,datetimescan) values (7,2,'2024-05-02 08:03:00')");
                // Calling the tick handler directly forces a refresh without waiting for the
                // timer.
                Ui.Click(m, "timer1_Tick");
                // The stranger's scan on machine 1 is shown, not the later scan on machine 2.
                Assert.Equal("0|ไม่มีในระบบ|36.5 C|ไม่ใส่", string.Join("|", new[] { "lbid", "lbname", "lbtem", "lbmask" }.Select(text)));
                Assert.Equal(Color.Lime, Ui.Get<Label>(m, "lbtem").ForeColor);
                // Enroll number 0 has no student row, so there is no registered picture.
                Assert.Null(Ui.Get<PictureBox>(m, "picreg").Image);
            }
        }

        private Form Real()
        {
            // frmreal718 is created through reflection from the assembly that holds Util, with ut
            // passed to its constructor.
            Form r = (Form)Activator.CreateInstance(typeof(Util).Assembly.GetType("TorveLix.frmreal718"), ut);
            r.Show();
            return r;
        }

        [Fact]
        public void DownloadsTheCamerasScansIntoTranscantimeOnce()
        {
            // frmreal718.getlog712, the same reading as FrmMain.getlog718
            Camera("{persons:[{id:'7',name:'Somchai'}],records:[{id:1,personId:'7',time:'2024-05-02 08:01:00',temperature:36.5,mask:1},"
                + "{id:2,personId:'STRANGER',time:'2024-05-02 08:02:00',temperature:38.1,mask:0}]}");
            File.WriteAllBytes(Path.Combine(Data, "cif718", "record1.jpg"), Jpeg(Color.Olive));
            File.WriteAllBytes(Path.Combine(Data, "cif718", "record2.jpg"), Jpeg(Color.Navy));
            using (Form r = Real())
            {
                Ui.Call(r, "getlog712");
                // Run twice on purpose: the count of two rows asserted below shows the second
                // download added nothing.
                Ui.Call(r, "getlog712");
            }
            Assert.Equal(2, ut.getTable("select id from transcantime").Rows.Count);
            Assert.Equal("7|2024-05-02 08:01:00|36.5|" + Convert.ToBase64String(Jpeg(Color.Olive)), Row("select enrollnumber,datetimescan,tem,pic from transcantime where enrollnumber = 7"));
            // The unknown person id is stored as enroll number 0.
            Assert.Equal("2024-05-02 08:02:00|38.1", Row("select datetimescan,tem from transcantime where enrollnumber = 0"));
        }

        [Fact]
        public void TheHubShowsTheScansFiltersThemAndOpensTheReportAndTheMonitor()
        {
            string scan = Path.Combine(folder, "scan.jpg");
            File.WriteAllBytes(scan, Jpeg(Color.Olive));
            // Today's date is used so the hub's views of the current day include both rows.
            ut.Execute("insert into transcantime (enrollnumber,machineno,datetimescan,pic,mask,tem) values (7,1,'" + DateTime.Today.ToString("yyyy-MM-dd") + " 08:01:00',N'" + scan + "','1','38.2')");
            ut.Execute("insert into transcantime (enrollnumber,machineno,datetimescan,pic,mask,tem) values (0,1,'" + DateTime.Today.ToString("yyyy-MM-dd") + " 08:02:00',N'" + scan + "','0','36.5')");
            using (Form r = Real())
            {
                Ui.Click(r, "timer1_Tick");
                Assert.Equal(2, Ui.Get<DataGridView>(r, "gvdata").Rows.Count);
                // The newest scan, the stranger's at 08:02, fills the detail boxes.
                Assert.Equal("0|ไม่มีในระบบ|36.5 C", Ui.Get<TextBox>(r, "lblid").Text + "|" + Ui.Get<TextBox>(r, "lbname").Text + "|" + Ui.Get<TextBox>(r, "txttem").Text);
                Assert.NotNull(Ui.Get<PictureBox>(r, "pictureBox1").Image);

                Ui.Click(r, "btnface_Click"); // the list button, reached from the live view as frmreal712's
                Ui.Click(r, "btnreport_Click");
                Assert.True(Ui.Get<Panel>(r, "panel4").Visible);
                Assert.Equal("ID|TIME|Name", string.Join("|", Ui.Get<DataGridView>(r, "dataGridView1").Columns.Cast<DataGridViewColumn>().Take(3).Select(c => c.HeaderText)));
                Func<string[]> listed = () => Ui.Get<DataGridView>(r, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(x => x.Cells["enrollnumber"].Value.ToString()).ToArray();
                Assert.Equal(new[] { "7", "0" }, listed());
                Ui.Get<ComboBox>(r, "combotype").SelectedIndex = 1;
                Ui.Click(r, "button1_Click");
                // combotype index 1 leaves only employee 7.
                Assert.Equal(new[] { "7" }, listed());
                Ui.Get<ComboBox>(r, "combotype").SelectedIndex = 0;
                Ui.Get<ComboBox>(r, "combotem").SelectedIndex = 1;
                Ui.Click(r, "button1_Click");
                // combotem index 1, with combotype back at 0, leaves only the 36.5 scan.
                Assert.Equal(new[] { "0" }, listed());

                // the report (FrmReport718) of the same days and filter
                DataTable shown = null;
                Ui.Answer(() => Ui.Click(r, "btnreportex_Click"), (Action<Form>)(d =>
                {
                    shown = (DataTable)Ui.Get<DataGridView>(Ui.Get<Control>(d, "rpView"), "gvReport").DataSource;
                    // The report form is closed only once its grid has a table bound, and the test
                    // keeps that table.
                    if (shown != null) d.Close();
                }));
                // The report's rep01 column holds the enroll number, and the same filter applies.
                Assert.Equal(new[] { "0" }, shown.Rows.Cast<DataRow>().Select(x => x["rep01"].ToString()));

                Ui.Click(r, "button3_Click_1");
                Monitor718 m = Application.OpenForms.OfType<Monitor718>().Single();
                // The monitor opened from the hub shows the newest scan.
                Assert.Equal("0", Ui.Get<Label>(m, "lbid").Text);
                m.Dispose();

                // an older day's scan, downloaded late, stays below the day's
                ut.Execute("insert into transcantime (enrollnumber,machineno,datetimescan) values (7,1,'2024-12-31 08:00:00')");
                Ui.Click(r, "timer1_Tick");
                // The row inserted last carries an older date, and the first grid row is still the
                // stranger's, so the grid follows scan time, not insertion order.
                Assert.Equal("0", Ui.Get<DataGridView>(r, "gvdata").Rows[0].Cells["enrollnumber"].Value.ToString());
            }
        }
    }
}
