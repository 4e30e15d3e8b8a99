/*
 * Runs the realtime monitor form against real TCP connections on the loopback address. The
 * constructor copies the OCX files next to the test host, and Dispose removes whatever it created
 * in reverse order. OpenAndStart opens the form, picks a free port and clicks the open-port
 * handler. Terminal plays a device: it writes newline-ended lines and reads newline-ended JSON
 * answers. Until pumps the WinForms message loop while waiting, so the form keeps handling
 * messages on the test's thread, and it fails after ten seconds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TorveLix.Tests
{
    // The remote realtime monitor: terminals push logs over TCP to the port FrmRealTime opens.
    public class RealTimeTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own
        /// database.
        /// </summary>
        private readonly Util ut = Db.NewDatabase();
        /// <summary>
        /// Paths this instance created, in the order they were created, so Dispose can remove the
        /// files before the folder that holds them.
        /// </summary>
        private readonly List<string> installed = new List<string>();

        // The OCX files the monitor looks for in the program's folder, which the build puts beside TorveLix.dll: put in
        // the test host's folder, the program's folder here, while the tests run.
        public RealTimeTests()
        {
            // The install folder is recorded only if it does not exist yet. Because it is recorded
            // before its files, the reverse walk deletes it last, once it is empty.
            if (!Directory.Exists(Path.Combine(Application.StartupPath, "install"))) installed.Add(Path.Combine(Application.StartupPath, "install"));
            foreach (string ocx in new[] { "RealSvrOcxTcp.ocx", "AxImage.ocx", "install/RealSvrOcxTcp.ocx", "install/AxImage.ocx" })
            {
                string to = Path.Combine(Application.StartupPath, ocx);
                // Files that already exist are neither copied nor recorded, so Dispose never
                // deletes them.
                if (File.Exists(to)) continue;
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ocx), to);
                installed.Add(to);
            }
        }

        public void Dispose()
        {
            // Any recorded path that is not a file is the install folder. A non-recursive
            // Directory.Delete needs it empty by this point.
            foreach (string f in Enumerable.Reverse(installed))
            {
                if (File.Exists(f)) File.Delete(f);
                else Directory.Delete(f);
            }
        }

        // A terminal: a TCP connection to the monitor's port that sends log lines and reads the answers.
        private class Terminal : IDisposable
        {
            private readonly TcpClient tcp;
            private readonly StreamReader reader;

            public Terminal(int port)
            {
                // Connects over IPv4 loopback. If the monitor is not listening, this throws
                // SocketException, which the close-port check relies on.
                tcp = new TcpClient("127.0.0.1", port);
                reader = new StreamReader(tcp.GetStream());
            }

            public void Send(string line)
            {
                // Each log is sent as one UTF-8 line ending in \n.
                byte[] b = System.Text.Encoding.UTF8.GetBytes(line + "\n");
                tcp.GetStream().Write(b, 0, b.Length);
            }

            public JObject Answer()
            {
                // Read as a task so that Until can keep pumping messages on this thread until the
                // line arrives. A line that is not JSON makes Parse throw.
                Task<string> t = reader.ReadLineAsync();
                Until(() => t.IsCompleted);
                return JObject.Parse(t.Result);
            }

            public void Dispose() { tcp.Close(); }
        }

        private static void Until(Func<bool> done)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!done())
            {
                // Fails the test once 10 s of pumping have passed without the condition becoming
                // true.
                Assert.True(w.ElapsedMilliseconds < 10000, "timed out");
                Application.DoEvents();
            }
        }

        // Opens the monitor as FrmMain does once regOcx found the OCX files, with FrmMain's timers handed on, and starts
        // it on a free port.
        private FrmRealTime OpenAndStart(out int port)
        {
            ut.RegOcxFlg = true;
            ut.timeAuto1 = new Timer();
            ut.timeAuto2 = new Timer();
            FrmRealTime f = new FrmRealTime(ut);
            f.Show();
            Application.DoEvents();
            // Port 0 lets the operating system choose a free port. The listener is stopped at once
            // so the monitor can bind that port itself.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Ui.Get<TextBox>(f, "txtHostPort").Text = port.ToString();
            Ui.Click(f, "btnOpenPort_Click");
            // The close button being enabled shows that the port opened.
            Assert.True(Ui.Get<Button>(f, "btnClosePort").Enabled);
            return f;
        }

        private static ListView Grid(FrmRealTime f)
        {
            return Ui.Get<ListView>(f, "lvwLogList");
        }

        [Fact]
        public void PushedLogIsListedAndSavedOnceUntilStopped()
        {
            ut.Execute("insert into student (studentcode,studentname,enrollnumber,active) values (N'E07',N'สมชาย',7,1)");
            int port;
            using (FrmRealTime f = OpenAndStart(out port))
            {
                using (Terminal t = new Terminal(port))
                {
                    // The same log twice: both appear in the grid, but only one row reaches
                    // transcantime, and the second grid line carries a different status text.
                    t.Send("GLOG 7 1 1 1 20240501080000 SN01");
                    t.Send("GLOG 7 1 1 1 20240501080000 SN01");
                    Until(() => Grid(f).Items.Count == 2);
                }
                DataTable dt = ut.getTable("select enrollnumber,machineno,verifymode,verifymodestr,datetimescan from transcantime");
                Assert.Equal(new[] { "7|1|1|Fp|2024-05-01 08:00:00 AM" }, dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
                ListViewItem first = Grid(f).Items[0], again = Grid(f).Items[1];
                Assert.Equal(new[] { "1", "7", "สมชาย -> สำเร็จ", "Fp" }, first.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(s => s.Text));
                Assert.Equal("สมชาย -> ยังไม่ส่งSMS", again.SubItems[2].Text);
                Assert.Equal("SN01", again.SubItems[9].Text);

                Ui.Click(f, "btnClosePort_Click");
                Assert.True(Ui.Get<Button>(f, "btnOpenPort").Enabled);
                // After the port is closed, a new connection to it must be refused.
                Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
            }
        }

        [Fact]
        public void TextAndDoorLogsAreShownAndAnswered()
        {
            string jpeg;
            using (Bitmap b = new Bitmap(8, 8))
            using (MemoryStream ms = new MemoryStream())
            {
                b.Save(ms, ImageFormat.Jpeg);
                // The JPEG's bytes as uppercase hex with the dashes removed, which is the form the
                // photo is sent in after the JSON.
                jpeg = BitConverter.ToString(ms.ToArray()).Replace("-", "");
            }
            // {0} is the log number, used in log_id and as the last digit of io_time; for example,
            // 1 gives L1 and 20240501081501. {1} adds extra fields. The JSON braces are doubled so
            // that string.Format does not read them as placeholders.
            string log = "{{\"log_id\":\"L{0}\",\"user_id\":\"7\",\"fk_device_id\":\"D1\",\"verify_mode\":\"FACE\",\"io_mode\":\"IN\",\"io_time\":\"2024050108150{0}\"{1}}}";
            int port;
            using (FrmRealTime f = OpenAndStart(out port))
            using (Terminal t = new Terminal(port))
            {
                t.Send("TEXT " + string.Format(log, 1, "") + " " + jpeg);
                JObject a = t.Answer();
                Assert.Equal("L1", (string)a["log_id"]);
                Assert.Equal("OK", (string)a["result"]);
                Assert.Equal(new[] { "7", "", "FACE", "IN", "2024-05-01 08:15:01" }, Grid(f).Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(5).Select(s => s.Text));
                Assert.NotNull(Ui.Get<PictureBox>(f, "axAxImage1").Image);

                // emergency opening for the user in the open-door box; a log without the emergency fields, or one whose
                // photo is not hex, is still answered
                Ui.Get<TextBox>(f, "txtActiveId").Text = "7";
                // With txtActiveId set to 7 and the emergency fields present, the answer's mode is
                // "open". The next log has neither the fields nor a hex photo, and is answered
                // with mode "nothing".
                t.Send("DOOR " + string.Format(log, 2, ",\"emergency\":\"yes\",\"is_support_string_id\":\"1\""));
                Assert.Equal("open", (string)t.Answer()["mode"]);
                t.Send("DOOR " + string.Format(log, 3, "") + " xyz");
                a = t.Answer();
                Assert.Equal("L3", (string)a["log_id"]);
                Assert.Equal("nothing", (string)a["mode"]);

                // a log without its user fails in the handler: neither listed nor answered, and the next one goes on
                t.Send("TEXT {\"log_id\":\"L4\"}");
                // The answer to L5 shows that the monitor kept going after the broken L4.
                t.Send("TEXT " + string.Format(log, 5, ""));
                Assert.Equal("L5", (string)t.Answer()["log_id"]);
                // Four rows, from L1, L2, L3 and L5.
                Assert.Equal(4, Grid(f).Items.Count);
                Assert.Equal("Last Log :{ user_id: 7, io_time :2024-05-01 08:15:05}", Ui.Get<TextBox>(f, "txtStatus").Text);
            }
        }
    }
}
