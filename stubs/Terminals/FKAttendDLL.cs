// Stand-in for the FK fingerprint/card terminals' SDK (FKAttendDLL), a device SDK that can't be had here.
// Only the members src/ calls. Each terminal is a file (format and folder: TerminalMemory.cs): FK_ConnectNet opens the
// one at the address and port and returns a handle; every call through that handle reads and writes the file.
// Result codes: 1 success, 0 not supported, -2 no open connection, -5 bad parameter, -7 end of data, -8 no data.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Keeps the program's FK terminal calls working against terminal files instead of real devices.
/// Most calls go through Use, which takes the shared TerminalMemory lock, reloads the handle's
/// file, runs the step and saves only when the step asked to save and returned success. Enumeration
/// keeps cursor state on the connection between calls, so FK_ReadAllUserID must come before the
/// FK_GetAllUserID loop and FK_LoadGeneralLogData before the FK_GetGeneralLogData loop; both loops
/// end at -7. The user loop yields one entry per enroll data record, so a user with several backups
/// appears several times. Handle 0 skips Use and reads the list that
/// FK_USBLoadGeneralLogDataFromFile last filled.
/// </summary>
public static class FKAttendDLL
{
    public const int RUN_SUCCESS = 1;
    public const int FK_TRUE = 1;
    private const int NOSUPPORT = 0, NO_OPEN_COMM = -2, INVALID_PARAM = -5, DATAARRAY_END = -7, DATAARRAY_NONE = -8;

    public static int nCommHandleIndex = 0;
    public static int autonCommHandleIndex = 0;

    private class Conn
    {
        public string File;
        public List<TerminalMemory.Data> Users = new List<TerminalMemory.Data>();
        public List<TerminalMemory.Log> Logs = new List<TerminalMemory.Log>();
        public int UserAt, LogAt;
    }

    private static readonly Dictionary<int, Conn> conns = new Dictionary<int, Conn>();
    private static int lastHandle = 0;
    private static readonly Conn usb = new Conn();   // handle 0 reads the USB log file last loaded

    public static int FK_ConnectNet(int machineNo, string ip, int port, int timeOut, int protocol, int password, int license)
    {
        string file = TerminalMemory.PathOf(ip + "_" + port);
        lock (TerminalMemory.Lock)
        {
            if (TerminalMemory.Load(file) == null) return NO_OPEN_COMM;
            conns[++lastHandle] = new Conn { File = file };
            return lastHandle;
        }
    }

    public static void FK_DisConnect(int handle)
    {
        lock (TerminalMemory.Lock) conns.Remove(handle);
    }

    // Runs work on the terminal behind the handle; saves the terminal when save is set and the work succeeds.
    private static int Use(int handle, bool save, Func<Conn, TerminalMemory, int> work)
    {
        lock (TerminalMemory.Lock)
        {
            Conn c;
            TerminalMemory m = conns.TryGetValue(handle, out c) ? TerminalMemory.Load(c.File) : null;
            if (m == null) return NO_OPEN_COMM;
            int r = work(c, m);
            if (save && r == RUN_SUCCESS) m.Save();
            return r;
        }
    }

    public static int FK_EnableDevice(int handle, int enable)
    {
        return Use(handle, false, (c, m) => RUN_SUCCESS);
    }

    public static int FK_PowerOffDevice(int handle)
    {
        return Use(handle, false, (c, m) => RUN_SUCCESS);
    }

    public static int FK_PowerOnAllDevice(int handle)
    {
        return Use(handle, false, (c, m) => RUN_SUCCESS);
    }

    public static int FK_GetIsSupportStringID(int handle)
    {
        return Use(handle, false, (c, m) => m.StringId ? RUN_SUCCESS : NOSUPPORT);
    }

    public static int FK_GetLogDataIsSupportStringID(int handle)
    {
        return FK_GetIsSupportStringID(handle);
    }

    public static int FK_GetProductData(int handle, int index, ref string value)
    {
        string v = value;
        int r = Use(handle, false, (c, m) => { if (index != (int)DEVICE_PIN_NUM.SN) return NOSUPPORT; v = m.Serial; return RUN_SUCCESS; });
        value = v;
        return r;
    }

    public static int FK_GetDeviceInfo(int handle, int index, ref int value)
    {
        int v = value;
        int r = Use(handle, false, (c, m) => { if (index != (int)DEVICE_SETTINGS_MAIN.DEVICE_NUMBER) return INVALID_PARAM; v = int.Parse(m.Number); return RUN_SUCCESS; });
        value = v;
        return r;
    }

    // Counts of what the terminal holds, by DEVICE_SETTINGS_EXT index.
    public static int FK_GetDeviceStatus(int handle, int index, ref int value)
    {
        int v = value;
        int r = Use(handle, false, (c, m) =>
        {
            switch ((DEVICE_SETTINGS_EXT)index)
            {
                case DEVICE_SETTINGS_EXT.USER_AMOUNT: v = m.Users.Count; break;
                case DEVICE_SETTINGS_EXT.MANAGER_AMOUNT: v = m.Users.Count(u => u.Privilege == 1); break;
                case DEVICE_SETTINGS_EXT.FP_AMOUNT: v = m.Datas.Count(d => d.Backup <= 9); break;
                case DEVICE_SETTINGS_EXT.PASSWORD_AMOUNT: v = m.Datas.Count(d => d.Backup == 10); break;
                case DEVICE_SETTINGS_EXT.RFCARD_AMOUNT: v = m.Datas.Count(d => d.Backup == 11); break;
                case DEVICE_SETTINGS_EXT.FACE_AMOUNT: v = m.Datas.Count(d => d.Backup == 12); break;
                case DEVICE_SETTINGS_EXT.ATTLOG_AMOUNT: v = m.Logs.Count; break;
                default: return INVALID_PARAM;
            }
            return RUN_SUCCESS;
        });
        value = v;
        return r;
    }

    public static int FK_GetDeviceTime(int handle, ref DateTime time)
    {
        DateTime v = time;
        int r = Use(handle, false, (c, m) => { v = DateTime.Now.AddSeconds(m.Clock); return RUN_SUCCESS; });
        time = v;
        return r;
    }

    public static int FK_SetDeviceTime(int handle, DateTime time)
    {
        return Use(handle, true, (c, m) => { m.Clock = (long)Math.Round((time - DateTime.Now).TotalSeconds); return RUN_SUCCESS; });
    }

    // ---- users and enroll data
    public static int FK_ReadAllUserID(int handle)
    {
        return Use(handle, false, (c, m) => { c.Users = m.Datas.OrderBy(d => d.Enroll).ThenBy(d => d.Backup).ToList(); c.UserAt = 0; return RUN_SUCCESS; });
    }

    public static int FK_GetAllUserID(int handle, ref uint enrollNo, ref int backupNo, ref int privilege, ref int enabled)
    {
        string id = enrollNo.ToString();
        int r = FK_GetAllUserID_StringID(handle, ref id, ref backupNo, ref privilege, ref enabled);
        if (r == RUN_SUCCESS) enrollNo = uint.Parse(id);
        return r;
    }

    public static int FK_GetAllUserID_StringID(int handle, ref string enrollId, ref int backupNo, ref int privilege, ref int enabled)
    {
        string id = enrollId;
        int b = backupNo, p = privilege, en = enabled;
        int r = Use(handle, false, (c, m) =>
        {
            if (c.UserAt >= c.Users.Count) return DATAARRAY_END;
            TerminalMemory.Data d = c.Users[c.UserAt++];
            TerminalMemory.User u = m.FindUser(d.Enroll);
            id = d.Enroll.ToString();
            b = d.Backup;
            p = u == null ? 0 : u.Privilege;
            en = u == null ? 1 : u.Enabled;
            return RUN_SUCCESS;
        });
        enrollId = id; backupNo = b; privilege = p; enabled = en;
        return r;
    }

    public static int FK_GetEnrollData(int handle, uint enrollNo, int backupNo, ref int privilege, byte[] enrollData, ref int password)
    {
        int p = privilege, pw = password;
        int r = Use(handle, false, (c, m) =>
        {
            TerminalMemory.Data d = m.FindData(enrollNo, backupNo);
            if (d == null) return DATAARRAY_NONE;
            TerminalMemory.User u = m.FindUser(enrollNo);
            p = u == null ? 0 : u.Privilege;
            pw = d.Password;
            Array.Copy(d.Bytes, enrollData, Math.Min(d.Bytes.Length, enrollData.Length));
            return RUN_SUCCESS;
        });
        privilege = p; password = pw;
        return r;
    }

    public static int FK_GetEnrollData_StringID(int handle, string enrollId, int backupNo, ref int privilege, byte[] enrollData, ref int password)
    {
        return FK_GetEnrollData(handle, GetInt(enrollId), backupNo, ref privilege, enrollData, ref password);
    }

    // Two steps: with a buffer too small it only gives the photo's length; with a big enough one it fills it.
    public static int FK_GetEnrollPhoto(int handle, uint enrollNo, byte[] photo, ref int length)
    {
        int len = length;
        int r = Use(handle, false, (c, m) =>
        {
            byte[] p;
            if (!m.Photos.TryGetValue(enrollNo, out p)) return DATAARRAY_NONE;
            len = p.Length;
            if (photo != null && photo.Length >= p.Length) Array.Copy(p, photo, p.Length);
            return RUN_SUCCESS;
        });
        length = len;
        return r;
    }

    public static int FK_IsSupportedEnrollData(int handle, int backupNo, ref int supported)
    {
        int s = supported;
        int r = Use(handle, false, (c, m) => { s = backupNo >= 0 && backupNo <= 16 ? 1 : 0; return RUN_SUCCESS; });
        supported = s;
        return r;
    }

    public static int FK_PutEnrollData(int handle, uint enrollNo, int backupNo, int privilege, byte[] enrollData, int password)
    {
        return Use(handle, true, (c, m) =>
        {
            if (backupNo < 0 || backupNo > 16 || enrollData == null) return INVALID_PARAM;
            TerminalMemory.User u = m.FindUser(enrollNo);
            if (u == null) m.Users.Add(u = new TerminalMemory.User { Enroll = enrollNo, Enabled = 1 });
            u.Privilege = privilege;
            byte[] bytes = new byte[TerminalMemory.DataSize(backupNo)];
            Array.Copy(enrollData, bytes, Math.Min(bytes.Length, enrollData.Length));
            m.Datas.RemoveAll(d => d.Enroll == enrollNo && d.Backup == backupNo);
            m.Datas.Add(new TerminalMemory.Data { Enroll = enrollNo, Backup = backupNo, Password = password, Bytes = bytes });
            return RUN_SUCCESS;
        });
    }

    public static int FK_SetUserName(int handle, uint enrollNo, string name)
    {
        return Use(handle, true, (c, m) =>
        {
            TerminalMemory.User u = m.FindUser(enrollNo);
            if (u == null) return DATAARRAY_NONE;
            u.Name = (name ?? "").Replace("\r", " ").Replace("\n", " ").Trim();
            return RUN_SUCCESS;
        });
    }

    // The terminal keeps each change as it is made, so there is nothing left to save.
    public static int FK_SaveEnrollData(int handle)
    {
        return Use(handle, false, (c, m) => RUN_SUCCESS);
    }

    public static int FK_DeleteEnrollData(int handle, uint enrollNo, int backupNo)
    {
        return Use(handle, true, (c, m) => m.Delete(enrollNo, backupNo) ? RUN_SUCCESS : DATAARRAY_NONE);
    }

    public static int FK_DeleteEnrollData_StringID(int handle, string enrollId, int backupNo)
    {
        return FK_DeleteEnrollData(handle, GetInt(enrollId), backupNo);
    }

    public static int FK_EmptyEnrollData(int handle)
    {
        return Use(handle, true, (c, m) => { m.Users.Clear(); m.Datas.Clear(); m.Photos.Clear(); m.WeekPass.Clear(); return RUN_SUCCESS; });
    }

    // ---- general log
    public static int FK_EmptyGeneralLogData(int handle)
    {
        return Use(handle, true, (c, m) => { m.Logs.Clear(); m.LogMark = 0; return RUN_SUCCESS; });
    }

    // readMark 1: only the entries not read as new before (then marked read); else all. -8 when there are none.
    public static int FK_LoadGeneralLogData(int handle, int readMark)
    {
        return Use(handle, true, (c, m) =>
        {
            c.Logs = m.ReadLogs(readMark);
            c.LogAt = 0;
            return c.Logs.Count == 0 ? DATAARRAY_NONE : RUN_SUCCESS;
        });
    }

    // Reads the USB log file (format: TerminalMemory.cs) for handle 0.
    public static int FK_USBLoadGeneralLogDataFromFile(int handle, string path)
    {
        lock (TerminalMemory.Lock)
        {
            try
            {
                usb.Logs = System.IO.File.ReadAllLines(path).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#"))
                    .Select(l => TerminalMemory.ParseLog(l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries), 0)).ToList();
            }
            catch (Exception)
            {
                usb.Logs.Clear();
                return INVALID_PARAM;
            }
            usb.LogAt = 0;
            return RUN_SUCCESS;
        }
    }

    private static int NextLog(int handle, out TerminalMemory.Log log)
    {
        TerminalMemory.Log l = null;
        Func<Conn, TerminalMemory, int> next = (c, m) =>
        {
            if (c.LogAt >= c.Logs.Count) return DATAARRAY_END;
            l = c.Logs[c.LogAt++];
            return RUN_SUCCESS;
        };
        int r;
        if (handle == 0) lock (TerminalMemory.Lock) r = next(usb, null);
        else r = Use(handle, false, next);
        log = l;
        return r;
    }

    public static int FK_GetGeneralLogData(int handle, ref uint enrollNo, ref int verifyMode, ref int inOutMode, ref DateTime time)
    {
        TerminalMemory.Log l;
        int r = NextLog(handle, out l);
        if (r == RUN_SUCCESS) { enrollNo = l.Enroll; verifyMode = l.Verify; inOutMode = l.InOut; time = l.Time; }
        return r;
    }

    public static int FK_GetGeneralLogData_StringID(int handle, ref string enrollId, ref int verifyMode, ref int inOutMode, ref DateTime time)
    {
        TerminalMemory.Log l;
        int r = NextLog(handle, out l);
        if (r == RUN_SUCCESS) { enrollId = l.Enroll.ToString(); verifyMode = l.Verify; inOutMode = l.InOut; time = l.Time; }
        return r;
    }

    public static int FK_GetGeneralLogData_StringID_Workcode(int handle, ref string enrollId, ref int verifyMode, ref int inOutMode, ref DateTime time, ref int workCode)
    {
        workCode = 0;
        return FK_GetGeneralLogData_StringID(handle, ref enrollId, ref verifyMode, ref inOutMode, ref time);
    }

    // ---- access control (door time zones)
    public static int FK_HS_SetTimeZone(int handle, byte[] timeZone)
    {
        TIME_ZONE tz = (TIME_ZONE)ConvertByteArrayToStructure(timeZone, typeof(TIME_ZONE));
        return Use(handle, true, (c, m) =>
        {
            if (tz.TimeZoneId <= 0) return INVALID_PARAM;
            m.TimeZones[tz.TimeZoneId] = tz.TimeSlots.Select(s => string.Format("{0:00}:{1:00}-{2:00}:{3:00}", s.StartHour, s.StartMinute, s.EndHour, s.EndMinute)).ToArray();
            return RUN_SUCCESS;
        });
    }

    public static int FK_HS_SetUserWeekPassTime(int handle, byte[] weekPassTime)
    {
        USER_WEEK_PASS_TIME w = (USER_WEEK_PASS_TIME)ConvertByteArrayToStructure(weekPassTime, typeof(USER_WEEK_PASS_TIME));
        return Use(handle, true, (c, m) =>
        {
            if (m.FindUser(w.UserId) == null) return DATAARRAY_NONE;
            m.WeekPass[w.UserId] = w.WeekPassTime;
            return RUN_SUCCESS;
        });
    }

    // Fills WeekPassTime of the user whose UserId the buffer holds.
    public static int FK_HS_GetUserWeekPassTime(int handle, byte[] weekPassTime)
    {
        USER_WEEK_PASS_TIME w = (USER_WEEK_PASS_TIME)ConvertByteArrayToStructure(weekPassTime, typeof(USER_WEEK_PASS_TIME));
        return Use(handle, false, (c, m) =>
        {
            byte[] days;
            if (!m.WeekPass.TryGetValue(w.UserId, out days)) return DATAARRAY_NONE;
            w.WeekPassTime = days;
            ConvertStructureToByteArray(w, weekPassTime);
            return RUN_SUCCESS;
        });
    }

    // ---- utilities
    public static string ReturnResultPrint(long result)
    {
        switch (result)
        {
            case 1: return "Successful!";
            case 0: return "No support";
            case -2: return "No Open Comm";
            case -3: return "Write Error";
            case -4: return "Read Error";
            case -5: return "Parameter Error";
            case -6: return "execution of command failed";
            case -7: return "End of data";
            case -8: return "Nonexistence data";
            case -9: return "Memory Allocating Error";
            case -10: return "License Error";
            case -11: return "Memory over";
            case -12: return "Data double";
            case -14: return "Manager over";
            case -15: return "FP data version error";
            default: return "Unknown error";
        }
    }

    public static uint GetInt(string s)
    {
        uint v;
        return uint.TryParse((s ?? "").Trim(), out v) ? v : 0;
    }

    public static bool IsNumeric(string s)
    {
        long v;
        return long.TryParse(s, out v);
    }

    public static string ByteArrayUtf8ToString(byte[] data)
    {
        return Encoding.UTF8.GetString(data).TrimEnd('\0');
    }

    public static void ConvertStructureToByteArray(object structure, byte[] bytes)
    {
        int size = Marshal.SizeOf(structure);
        IntPtr p = Marshal.AllocHGlobal(size);
        try
        {
            Marshal.StructureToPtr(structure, p, false);
            Marshal.Copy(p, bytes, 0, Math.Min(size, bytes.Length));
        }
        finally { Marshal.FreeHGlobal(p); }
    }

    public static object ConvertByteArrayToStructure(byte[] bytes, Type type)
    {
        int size = Marshal.SizeOf(type);
        IntPtr p = Marshal.AllocHGlobal(size);
        try
        {
            Marshal.Copy(new byte[size], 0, p, size);
            Marshal.Copy(bytes, 0, p, Math.Min(size, bytes.Length));
            return Marshal.PtrToStructure(p, type);
        }
        finally { Marshal.FreeHGlobal(p); }
    }

    // The terminal's packed verify mode named as the program's own FrmRealTime.GetStringVerifyMode names it.
    public static string GetStringVerifyMode(int nVerifyMode)
    {
        return TorveLix.FrmRealTime.GetStringVerifyMode(nVerifyMode);
    }
}

// Enroll data kinds (backup numbers), in the order of the program's list.
public enum enumBackupNumberType
{
    BACKUP_FP_0, BACKUP_FP_1, BACKUP_FP_2, BACKUP_FP_3, BACKUP_FP_4, BACKUP_FP_5, BACKUP_FP_6, BACKUP_FP_7, BACKUP_FP_8, BACKUP_FP_9,
    BACKUP_PSW, BACKUP_CARD, BACKUP_FACE, BACKUP_PALMVEIN_0, BACKUP_PALMVEIN_1, BACKUP_PALMVEIN_2, BACKUP_PALMVEIN_3
}

public enum DEVICE_PIN_NUM { SN = 1 }

public enum DEVICE_SETTINGS_MAIN { DEVICE_NUMBER = 2 }

public enum DEVICE_SETTINGS_EXT { USER_AMOUNT = 2, PASSWORD_AMOUNT = 3, ATTLOG_AMOUNT = 4, FACE_AMOUNT = 6, RFCARD_AMOUNT = 8, MANAGER_AMOUNT = 9, FP_AMOUNT = 10 }

namespace RESULT
{
    public enum RESULT { SUCCESS = 1, NO_ENROLLDATA = -7 }

    public enum ENUM_BACKUPNUMBER { RFIDCARD = 11, FACE = 12 }
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TIME_SLOT
{
    public byte StartHour, StartMinute, EndHour, EndMinute;
}

// 32 bytes: the id, six slots, four spare bytes.
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TIME_ZONE
{
    public int TimeZoneId;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public TIME_SLOT[] TimeSlots;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] Reserved;

    public void Init()
    {
        TimeSlots = new TIME_SLOT[6];
        Reserved = new byte[4];
    }
}

// 16 bytes: the user, a time zone id per weekday (Sunday first), five spare bytes.
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct USER_WEEK_PASS_TIME
{
    public uint UserId;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] WeekPassTime;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] Reserved;

    public void Init()
    {
        WeekPassTime = new byte[7];
        Reserved = new byte[5];
    }
}
