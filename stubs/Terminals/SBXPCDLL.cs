// Stand-in for the SBXPC terminals' SDK (sbxpc.SBXPCDLL, the "H" series), a device SDK that can't be had here.
// Only the members src/ calls. A terminal is known by its machine number: its memory is the file "sbxpc_<number>.txt"
// (format and folder: TerminalMemory.cs). ConnectTcpip opens it (false when there is no file); the other calls
// work on an open one and give false otherwise.
using System.Collections.Generic;

namespace sbxpc
{
    public static class SBXPCDLL
    {
        private class Conn
        {
            public List<TerminalMemory.Log> Logs = new List<TerminalMemory.Log>();
            public int LogAt;
            public string LastId = "";
        }

        private static readonly Dictionary<int, Conn> conns = new Dictionary<int, Conn>();

        public static void DotNET()
        {
        }

        public static void _DisableTranseiveCallback()
        {
        }

        private static TerminalMemory Open(int machineNo, out Conn c)
        {
            return conns.TryGetValue(machineNo, out c) ? TerminalMemory.Load(TerminalMemory.PathOf("sbxpc_" + machineNo)) : null;
        }

        public static bool ConnectTcpip(int machineNo, string ip, int port, int password)
        {
            lock (TerminalMemory.Lock)
            {
                if (TerminalMemory.Load(TerminalMemory.PathOf("sbxpc_" + machineNo)) == null) return false;
                conns[machineNo] = new Conn();
                return true;
            }
        }

        public static void Disconnect(int machineNo)
        {
            lock (TerminalMemory.Lock) conns.Remove(machineNo);
        }

        public static bool EnableDevice(int machineNo, int enable)
        {
            Conn c;
            lock (TerminalMemory.Lock) return Open(machineNo, out c) != null;
        }

        // readMark 1: only the entries not read as new before (then marked read); else all. False when there are none.
        public static bool ReadGeneralLogData(int machineNo, int readMark)
        {
            Conn c;
            lock (TerminalMemory.Lock)
            {
                TerminalMemory m = Open(machineNo, out c);
                if (m == null) return false;
                c.Logs = m.ReadLogs(readMark);
                c.LogAt = 0;
                m.Save();
                return c.Logs.Count > 0;
            }
        }

        // One log entry: photo number (-1: none), enroll number, machine number, verify mode (bits 0-7 the verify
        // kind, bits 8-15 the in/out state) and the time. False after the last.
        public static bool GetGeneralLogData(int machineNo, out int tmno, out int seno, out int smno, out int vmode,
            out int yr, out int mon, out int day, out int hr, out int min, out int sec)
        {
            Conn c;
            tmno = seno = smno = vmode = yr = mon = day = hr = min = sec = 0;
            lock (TerminalMemory.Lock)
            {
                if (Open(machineNo, out c) == null || c.LogAt >= c.Logs.Count) return false;
                TerminalMemory.Log l = c.Logs[c.LogAt++];
                tmno = -1;
                seno = (int)l.Enroll;
                smno = machineNo;
                vmode = l.Verify | (l.InOut << 8);
                yr = l.Time.Year; mon = l.Time.Month; day = l.Time.Day;
                hr = l.Time.Hour; min = l.Time.Minute; sec = l.Time.Second;
                c.LastId = l.Enroll.ToString();
                return true;
            }
        }

        public static bool GetLastBigUserId_AsString1(int machineNo, out string enrollId, bool flag)
        {
            Conn c;
            enrollId = "";
            lock (TerminalMemory.Lock)
            {
                if (Open(machineNo, out c) == null) return false;
                enrollId = c.LastId;
                return true;
            }
        }

        public static bool SetLastBigUserId_AsString1(int machineNo, string enrollId, bool flag)
        {
            Conn c;
            lock (TerminalMemory.Lock)
            {
                if (Open(machineNo, out c) == null) return false;
                c.LastId = enrollId;
                return true;
            }
        }

        public static bool DeleteEnrollData(int machineNo, int enrollNo, int eMachineNo, int backupNo)
        {
            Conn c;
            lock (TerminalMemory.Lock)
            {
                TerminalMemory m = Open(machineNo, out c);
                if (m == null || !m.Delete((uint)enrollNo, backupNo)) return false;
                m.Save();
                return true;
            }
        }
    }
}
