// Stand-in for the RealSvrOcxTcp ActiveX control (AxRealSvrOcxTcpLib, RealSvrOcxTcp.ocx): the TCP server that the FK
// terminals push their logs to, which can't be had here. Only the members src/ calls.
//
// OpenNetwork(port) listens on 127.0.0.1:port. A terminal, or a person with a TCP client (`nc 127.0.0.1 7005`),
// sends one log a line (UTF-8, ended by a line feed):
//   GLOG <enroll no> <device no> <verify mode> <in/out mode> <yyyyMMddHHmmss> [<serial no>]  -> OnReceiveGLogDataExtend
//   TEXT <log JSON> [<JPEG photo as hex>]                                                   -> OnReceiveGLogTextAndImage
//   DOOR <log JSON> [<JPEG photo as hex>]                                                   -> OnReceiveGLogTextOnDoorOpen
// The log JSON is the terminal's own: {"log_id":..,"user_id":..,"fk_device_id":..,"verify_mode":..,"io_mode":..,
// "io_time":"yyyyMMddHHmmss"} and for a door log optionally "emergency":"yes","is_support_string_id":...
// Each log raises its event on the UI thread, with the connection's far end as the device's IP and port.
// SendResponse / SendRtLogResponseV3 write their text back on the connection from that IP and port, as one line
// (its line breaks sent as spaces). A line of another form is dropped, and so is a log whose handler fails, as the
// OCX gets only a failure back from the event; the stand-in notes both on the standard error.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace AxRealSvrOcxTcpLib
{
    public delegate void _DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEventHandler(object sender, _DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEvent e);
    public delegate void _DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEventHandler(object sender, _DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEvent e);
    public delegate void _DRealSvrOcxTcpEvents_OnReceiveGLogTextOnDoorOpenEventHandler(object sender, _DRealSvrOcxTcpEvents_OnReceiveGLogTextOnDoorOpenEvent e);

    public class _DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEvent
    {
        public int anSEnrollNumber;
        public int anDeviceID;
        public int anVerifyMode;
        public int anInOutMode;
        public DateTime anLogDate;
        public string astrDeviceIP;
        public int anDevicePort;
        public string astrSerialNo;
        public string astrRootIP;
    }

    public class _DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEvent
    {
        public string astrLogText;
        public string astrLogImage;
        public string astrClientIP;
        public long anClientPort;
    }

    public class _DRealSvrOcxTcpEvents_OnReceiveGLogTextOnDoorOpenEvent
    {
        public string astrLogText;
        public string astrLogImage;
        public string astrClientIP;
        public long anClientPort;
    }

    public class AxRealSvrOcxTcp : Control, ISupportInitialize
    {
        private const int RUN_SUCCESS = 1, RUNERR_UNKNOWNERROR = -1, RUNERR_NO_OPEN_COMM = -2, RUNERR_INVALID_PARAM = -5;
        private TcpListener listener;
        private readonly Dictionary<string, TcpClient> clients = new Dictionary<string, TcpClient>();

        public event _DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEventHandler OnReceiveGLogDataExtend;
        public event _DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEventHandler OnReceiveGLogTextAndImage;
        public event _DRealSvrOcxTcpEvents_OnReceiveGLogTextOnDoorOpenEventHandler OnReceiveGLogTextOnDoorOpen;

        // The OCX's saved properties; the stand-in has none and takes the empty state (null).
        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        public int OpenNetwork(int anHostPort)
        {
            if (anHostPort <= 0 || anHostPort > 65535) return RUNERR_INVALID_PARAM;
            if (!IsHandleCreated) CreateHandle();
            TcpListener l = new TcpListener(IPAddress.Loopback, anHostPort);
            try { l.Start(); }
            catch (SocketException) { return RUNERR_UNKNOWNERROR; }
            listener = l;
            new Thread(() => Accept(l)) { IsBackground = true }.Start();
            return RUN_SUCCESS;
        }

        public int CloseNetwork(int anHostPort)
        {
            if (listener == null) return RUNERR_NO_OPEN_COMM;
            listener.Stop();
            listener = null;
            lock (clients)
            {
                foreach (TcpClient c in clients.Values) c.Close();
                clients.Clear();
            }
            return RUN_SUCCESS;
        }

        public int SendResponse(string astrClientIP, int anClientPort, string astrResponse)
        {
            TcpClient c;
            lock (clients)
            {
                if (!clients.TryGetValue(astrClientIP + ":" + anClientPort, out c)) return RUNERR_NO_OPEN_COMM;
            }
            byte[] line = Encoding.UTF8.GetBytes(Regex.Replace(astrResponse, @"\s*[\r\n]+\s*", " ").Trim() + "\n");
            try
            {
                lock (c) c.GetStream().Write(line, 0, line.Length);
            }
            catch (Exception) { return RUNERR_NO_OPEN_COMM; }
            return RUN_SUCCESS;
        }

        public int SendRtLogResponseV3(string astrClientIP, int anClientPort, string astrResponse)
        {
            return SendResponse(astrClientIP, anClientPort, astrResponse);
        }

        private void Accept(TcpListener l)
        {
            try
            {
                while (true)
                {
                    TcpClient c = l.AcceptTcpClient();
                    new Thread(() => Read(l, c)) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { } // stopped by CloseNetwork
        }

        private void Read(TcpListener l, TcpClient c)
        {
            IPEndPoint far = (IPEndPoint)c.Client.RemoteEndPoint;
            string ip = far.Address.ToString(), key = ip + ":" + far.Port;
            lock (clients) clients[key] = c;
            try
            {
                StreamReader r = new StreamReader(c.GetStream(), Encoding.UTF8);
                string line;
                while ((line = r.ReadLine()) != null && listener == l)
                {
                    Action raise = Parse(line.Trim(), ip, far.Port);
                    if (raise == null)
                    {
                        Console.Error.WriteLine("RealSvrOcxTcp stand-in: not a log line: " + line);
                        continue;
                    }
                    try { Invoke((MethodInvoker)(() => { if (listener == l) raise(); })); }
                    catch (Exception e)
                    {
                        if (IsDisposed || !IsHandleCreated) break;
                        Console.Error.WriteLine("RealSvrOcxTcp stand-in: the log's event failed: " + e.Message);
                    }
                }
            }
            catch (Exception) { } // connection or control closed
            lock (clients) clients.Remove(key);
            c.Close();
        }

        // The event a line raises, or null when the line is not a log.
        private Action Parse(string line, string ip, int port)
        {
            int sp = line.IndexOf(' ');
            string kind = sp < 0 ? line : line.Substring(0, sp), rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            if (kind == "GLOG")
            {
                string[] f = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                int enroll, device, verify, inout;
                DateTime date;
                if (f.Length < 5 || f.Length > 6 || !int.TryParse(f[0], out enroll) || !int.TryParse(f[1], out device)
                    || !int.TryParse(f[2], out verify) || !int.TryParse(f[3], out inout)
                    || !DateTime.TryParseExact(f[4], "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    return null;
                var e = new _DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEvent
                {
                    anSEnrollNumber = enroll, anDeviceID = device, anVerifyMode = verify, anInOutMode = inout, anLogDate = date,
                    astrDeviceIP = ip, anDevicePort = port, astrSerialNo = f.Length > 5 ? f[5] : "", astrRootIP = ip
                };
                return () => { if (OnReceiveGLogDataExtend != null) OnReceiveGLogDataExtend(this, e); };
            }
            if (kind != "TEXT" && kind != "DOOR") return null;
            int end = rest.LastIndexOf('}');
            if (!rest.StartsWith("{") || end < 0) return null;
            string text = rest.Substring(0, end + 1), image = rest.Substring(end + 1).Trim();
            if (kind == "TEXT")
            {
                var t = new _DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEvent { astrLogText = text, astrLogImage = image, astrClientIP = ip, anClientPort = port };
                return () => { if (OnReceiveGLogTextAndImage != null) OnReceiveGLogTextAndImage(this, t); };
            }
            var d = new _DRealSvrOcxTcpEvents_OnReceiveGLogTextOnDoorOpenEvent { astrLogText = text, astrLogImage = image, astrClientIP = ip, anClientPort = port };
            return () => { if (OnReceiveGLogTextOnDoorOpen != null) OnReceiveGLogTextOnDoorOpen(this, d); };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && listener != null) CloseNetwork(0);
            base.Dispose(disposing);
        }
    }
}
