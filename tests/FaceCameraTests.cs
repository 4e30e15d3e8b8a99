/*
 * Tests the "Camera" face series against a JSON file of the FaceReg family. The constructor
 * creates the photo-folder table, adds Machine.result and registers one machine whose ip holds
 * "address:port". It seeds two persons and two records, the second with a faceId that matches no
 * person, then opens AddUser, selects Cam1 and connects. Every test shares that open form f, which
 * Dispose closes along with the temp folder. The helpers read the camera's persons, read the
 * form's grid, or call methods on the form's face field.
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
    // The "Camera" face series: AddUser and FaceReg against the camera stand-in that tests/run starts
    // (TORVELIX_CAMERA_PORT; its state is TORVELIX_CAMERA_DATA/127.0.0.1/facereg.json, see stubs/CameraServer/FaceRegApi.cs).
    public class FaceCameraTests : IDisposable
    {
        /// <summary>
        /// For this series the address and port travel as one string, the same as the Machine.ip
        /// value seeded below.
        /// </summary>
        private static readonly string Ip = "127.0.0.1:" + Cameras.Port;
        private static readonly string Data = Cameras.Data;
        private readonly Util ut = Db.NewDatabase();
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cam" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly AddUser f;

        public FaceCameraTests()
        {
            // the photo folder and the scan cursor that Frmcamera's Load sets up
            ut.Execute("CREATE TABLE [dbo].[ckelocation]([location] [nvarchar](50) NULL)");
            ut.Execute("insert into ckelocation (location) values (N'" + folder + "')");
            // result holds the download position on the camera; ClearsTheCameraLog sets it to '2'
            // and expects it to be cleared.
            ut.Execute("ALTER TABLE Machine ADD [result] nvarchar(10)");
            ut.Execute("insert into Machine (machineno,machinename,ip,modelcode,series) values (1,N'Cam1',N'" + Ip + "',N'CMQ101',N'Camera')");
            Camera("{persons:[{faceId:'7',username:'Somchai',idcard:'7'},{faceId:'8',username:'Somsri',idcard:'8'}],"
                + "records:[{faceId:'7',datetime:'2024-05-02 08:01:00'},{faceId:'0123456789abcdef0123456789',datetime:'2024-05-02 08:02:00'}]}");
            f = new AddUser(ut);
            f.Show();
            Ui.Get<ComboBox>(f, "combom").Text = "Cam1";
            Ui.Click(f, "btnconnect_Click");
        }

        public void Dispose()
        {
            f.Dispose();
            Directory.Delete(folder, true);
        }

        private static JObject Camera(string seed = null)
        {
            return Cameras.State("facereg", seed);
        }

        private static string[] Persons()
        {
            return Camera()["persons"].Select(p => p["faceId"] + ":" + p["username"]).ToArray();
        }

        private string[] Listed()
        {
            // Cells are read by position, 0 and 1, and the new-row placeholder is not filtered
            // out.
            return Ui.Get<DataGridView>(f, "gvDeviceUsers").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + ":" + r.Cells[1].Value).ToArray();
        }

        private object Face(string method, params object[] args)
        {
            return Ui.Call(Ui.Get<object>(f, "face"), method, args);
        }

        [Fact]
        public void ListsAndSearchesThePersonsOnTheCamera()
        {
            Assert.Equal("IP: " + Ip, Ui.Get<Label>(f, "lbIP").Text);
            // The count of two persons is shown against a capacity of 10,000, followed by a
            // trailing space.
            Assert.Equal("2/ 10,000 ", Ui.Get<Label>(f, "sumuser").Text);
            Ui.Get<TabControl>(f, "tab").SelectedIndex = 1;
            Assert.Equal(new[] { "7:Somchai", "8:Somsri" }, Listed());
            Ui.Get<TextBox>(f, "txtse").Text = "sri";
            // "sri" matches only the second person's name.
            Ui.Click(f, "button1_Click");
            Assert.Equal(new[] { "8:Somsri" }, Listed());
            // Frmcamera reads the same answer by position (FaceReg.getuserall)
            string[] each = Ui.Get<string[]>(Ui.Get<object>(f, "face"), "getuserall");
            // The second string, split on tab, newline and quote, has the name at token 38 and the
            // id at token 47.
            Assert.Equal(new[] { "Somsri", "8" }, new[] { each[1].Split('\t', '\n', '"')[38], each[1].Split('\t', '\n', '"')[47] });
        }

        [Fact]
        public void AddsAPersonWithTheFaceCroppedFromTheChosenPhoto()
        {
            string photo = Path.Combine(folder, "pick.jpg");
            using (Bitmap b = new Bitmap(400, 300))
            {
                // The 400x300 photo carries a 160x160 circle at (120,70).
                using (Graphics g = Graphics.FromImage(b)) g.FillEllipse(Brushes.Peru, 120, 70, 160, 160);
                b.Save(photo, ImageFormat.Jpeg);
            }
            Action<Form> pick = d =>
            {
                FileDialog dialog = Ui.Get<FileDialog>(d, "owner");
                Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = photo;
                Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
            };
            Ui.Click(f, "btmaddu_Click_1");
            Ui.Get<TextBox>(f, "txtEnrollNumber").Text = "9";
            Ui.Get<TextBox>(f, "txtnameuser").Text = "Somsak";
            Ui.Answer(() => Ui.Click(f, "btnBrowsePicture_Click"), pick);
            // Picking the photo writes a 150x150 crop to bkImage/cut.jpg inside the photo folder.
            using (Image cut = Image.FromFile(folder + "/bkImage/cut.jpg")) Assert.Equal(new Size(150, 150), cut.Size);
            Assert.Contains("ทำการเพิ่มผู้ใช้สำเร็จ", string.Join("|", Ui.Answer(() => Ui.Click(f, "button3_Click"))));

            Assert.Equal(new[] { "7:Somchai", "8:Somsri", "9:Somsak" }, Persons());
            // The image stored on the camera is 1110x1476, not the 150x150 crop.
            using (Image sent = Image.FromFile(Path.Combine(Data, "facereg", "9.jpg"))) Assert.Equal(new Size(1110, 1476), sent.Size);
            // The added person is also saved as a student with code 9 and cardno "camera".
            Assert.Equal("9|Somsak|camera", string.Join("|", ut.getTable("select studentcode,studentnamee,cardno from student").Rows[0].ItemArray));
            Assert.Contains("9:Somsak", Listed());
        }

        [Fact]
        public void DeletesOnePerson()
        {
            Ui.Get<TextBox>(f, "txtEnrollNumber").Text = "7";
            // The confirmation is answered Yes; after that the camera and the grid both lose
            // person 7.
            Ui.Answer(() => Ui.Click(f, "btndelete_Click_1"), DialogResult.Yes);
            Assert.Equal(new[] { "8:Somsri" }, Persons());
            Assert.Equal(new[] { "8:Somsri" }, Listed());
        }

        [Fact]
        public void DeletesAllPersonsOnlyWithThePassword()
        {
            // Builds a dialog answer that types the given password and presses OK.
            Func<string, Action<Form>> password = p => d => { Ui.Get<TextBox>(d, "txtAskPassword").Text = p; Ui.Click(d, "btnOk_Click"); };
            Ui.Answer(() => Ui.Click(f, "deleteall_Click_1"), password("0000"));
            // "0000" is refused, so both persons remain.
            Assert.Equal(2, Persons().Length);
            Assert.Contains("ทำการลบผู้ใช้ทั้งหมดสำเร็จ", string.Join("|", Ui.Answer(() => Ui.Click(f, "deleteall_Click_1"), password("1234"))));
            Assert.Empty(Persons());
            // a wrong password after a right one is refused again
            Ui.Answer(() => Ui.Click(f, "deleteall_Click_1"), password("0000"));
            // ckepass goes back to false after the wrong password, so an earlier right answer is
            // not remembered.
            Assert.False(Ui.Get<bool>(Ui.Get<object>(f, "face"), "ckepass"));
        }

        [Fact]
        public void SetsTheCameraClockAndReadsItBack()
        {
            JObject c = Camera();
            // The camera's clock value starts at -3600, and settime has to bring it to between -2
            // and 0.
            c["clock"] = -3600;
            Camera(c.ToString());
            // as FrmMain.FaceRagGetScan does before each download
            Face("settime", Ip);
            Assert.InRange((long)Camera()["clock"], -2, 0);
            // dtDateTim, read back from the camera, must fall between 2 seconds ahead of now and 5
            // seconds behind it.
            Assert.InRange((DateTime.Now - Ui.Get<DateTime>(Ui.Get<object>(f, "face"), "dtDateTim")).TotalSeconds, -2, 5);
        }

        [Fact]
        public void GivesTheScansOneByOneAsFrmMainReadsThem()
        {
            // FrmMain.FaceRagGetScan asks for record Machine.result, splits the answer on '*' and
            // passes the person and time to ut.faceinsert; NoID is a stranger, "" the end
            Assert.Equal("7*2024-05-02 08:01:00*1", Face("getLogScan", Ip, 0));
            Assert.Equal("NoID*1", Face("getLogScan", Ip, 1));
            Assert.Equal("", Face("getLogScan", Ip, 2));
        }

        [Fact]
        public void ClearsTheCameraLogAndTheDownloadCursor()
        {
            ut.Execute("update Machine set result = '2'");
            Ui.Click(f, "button5_Click");
            Assert.Empty(Camera()["records"]);
            // isnull maps a null result to "", so either a null or an empty cursor passes.
            Assert.Equal("", ut.haveData("select isnull(result,'') from Machine"));
        }

        [Fact]
        public void RestartsTheCamera()
        {
            // Answering No leaves boots absent, which means no restart was sent.
            Ui.Answer(() => Ui.Click(f, "btnre_Click"), DialogResult.No);
            Assert.Null(Camera()["boots"]);
            Ui.Answer(() => Ui.Click(f, "btnre_Click"), DialogResult.Yes);
            // A confirmed restart counts one boot and leaves the persons in place.
            Assert.Equal(1, (int)Camera()["boots"]);
            Assert.Equal(2, Persons().Length);
        }

        [Fact]
        public void TheHubHostsTheCameraManagerAndTheUserForm()
        {
            ut.timeAuto1 = new Timer();
            ut.timeAuto2 = new Timer();
            faceragfrom hub = new faceragfrom(ut);
            hub.Show();
            // DoEvents processes pending messages before panel3's first control is read.
            Application.DoEvents();
            Frmcamera cam = (Frmcamera)Ui.Get<Panel>(hub, "panel3").Controls[0];
            Assert.Equal(Ip, Ui.Get<TextBox>(cam, "txtIP").Text);
            Ui.Answer(() => Ui.Click(cam, "menuConnect_Click"));
            Assert.Equal(new[] { "7:Somchai", "8:Somsri" },
                Ui.Get<DataGridView>(cam, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + ":" + r.Cells[1].Value));
            Ui.Get<TextBox>(cam, "txtEnrollNumber").Text = "7";
            // Deleting from the hosted manager removes person 7 on the camera itself.
            Ui.Click(cam, "btndelete_Click");
            Assert.Equal(new[] { "8:Somsri" }, Persons());
            Ui.Click(hub, "btnadd_Click");
            Assert.IsType<AddUser>(Ui.Get<Panel>(hub, "panel1").Controls[0]);
            // Adding a user puts AddUser into panel1 and hides the manager's panel.
            Assert.False(Ui.Get<Panel>(hub, "panel3").Visible);
            hub.Dispose();
        }
    }
}
