// Stand-in for the memory of the FK ("S" series, FKAttendDLL) and SBXPC ("H" series, sbxpc.SBXPCDLL) time-clock
// terminals, devices that can't be had here. Each terminal is a text file, so what the program uploads can be read back
// and a log written there is what the program downloads.
//
// Folder: the environment variable TORVELIX_TERMINALS names it; without it, the folder "Terminals" beside the program.
// File:   an FK terminal at address A, port P is "A_P.txt" (e.g. 192.168.1.201_5005.txt);
//         an SBXPC terminal with machine number N is "sbxpc_N.txt".
//         A terminal answers only while its file exists: connecting to one without a file fails.
// Format: one entry a line, fields separated by spaces; blank lines and lines starting with # are ignored.
//   serial <text>                          serial number (FK_GetProductData index 1)
//   number <n>                             device number (FK_GetDeviceInfo index 2)
//   clock <seconds>                        the terminal's clock minus this PC's clock
//   stringid 1                             the terminal takes string user ids
//   user <enroll> <privilege> <enabled> <name ...>      privilege 1 = manager; enabled 1 = yes
//   data <enroll> <backup> <password> <base64 or ->     enroll data; backup 0-9 fingerprint (1680 bytes),
//                                          10 password, 11 card (40 bytes; a card is "IDC_HS1:<number>"),
//                                          12 face, 13-16 palm vein (20080 bytes); shorter data is padded with zeros
//   photo <enroll> <base64>                enrolled photo (image file bytes)
//   timezone <id> <hh:mm-hh:mm> x 6        door time zone: six time slots
//   weekpass <enroll> <tz> x 7             time zone id per weekday, Sunday first
//   log <enroll> <verify> <inout> <yyyy-MM-dd HH:mm:ss>  general log, oldest first
//   logmark <n>                            how many log entries were already read as new
// USB log file (FK_USBLoadGeneralLogDataFromFile): one scan a line, "<enroll> <verify> <inout> <yyyy-MM-dd HH:mm:ss>".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

internal class TerminalMemory
{
    public class User { public uint Enroll; public int Privilege, Enabled; public string Name = ""; }
    public class Data { public uint Enroll; public int Backup, Password; public byte[] Bytes; }
    public class Log { public uint Enroll; public int Verify, InOut; public DateTime Time; }

    public static readonly object Lock = new object();
    public string File;
    public string Serial = "", Number = "1";
    public long Clock;
    public bool StringId;
    public List<User> Users = new List<User>();
    public List<Data> Datas = new List<Data>();
    public SortedDictionary<uint, byte[]> Photos = new SortedDictionary<uint, byte[]>();
    public SortedDictionary<int, string[]> TimeZones = new SortedDictionary<int, string[]>();
    public SortedDictionary<uint, byte[]> WeekPass = new SortedDictionary<uint, byte[]>();
    public List<Log> Logs = new List<Log>();
    public int LogMark;

    public static string PathOf(string name)
    {
        string folder = Environment.GetEnvironmentVariable("TORVELIX_TERMINALS");
        if (string.IsNullOrEmpty(folder)) folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Terminals");
        return Path.Combine(folder, name + ".txt");
    }

    public static int DataSize(int backup)
    {
        return backup <= 9 ? 1680 : backup <= 11 ? 40 : 20080;
    }

    // The terminal in the file, or null when there is none (the terminal does not answer).
    public static TerminalMemory Load(string file)
    {
        if (!System.IO.File.Exists(file)) return null;
        TerminalMemory m = new TerminalMemory { File = file };
        foreach (string line in System.IO.File.ReadAllLines(file))
        {
            string[] f = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (f.Length < 2 || f[0].StartsWith("#")) continue;
            switch (f[0])
            {
                case "serial": m.Serial = f[1]; break;
                case "number": m.Number = f[1]; break;
                case "clock": m.Clock = long.Parse(f[1]); break;
                case "stringid": m.StringId = f[1] == "1"; break;
                case "user": m.Users.Add(new User { Enroll = uint.Parse(f[1]), Privilege = int.Parse(f[2]), Enabled = int.Parse(f[3]), Name = string.Join(" ", f.Skip(4)) }); break;
                case "data":
                    int b = int.Parse(f[2]);
                    byte[] d = new byte[DataSize(b)];
                    if (f.Length > 4 && f[4] != "-") { byte[] s = Convert.FromBase64String(f[4]); Array.Copy(s, d, Math.Min(s.Length, d.Length)); }
                    m.Datas.Add(new Data { Enroll = uint.Parse(f[1]), Backup = b, Password = int.Parse(f[3]), Bytes = d });
                    break;
                case "photo": m.Photos[uint.Parse(f[1])] = Convert.FromBase64String(f[2]); break;
                case "timezone": m.TimeZones[int.Parse(f[1])] = f.Skip(2).ToArray(); break;
                case "weekpass": m.WeekPass[uint.Parse(f[1])] = f.Skip(2).Select(byte.Parse).ToArray(); break;
                case "log": m.Logs.Add(ParseLog(f, 1)); break;
                case "logmark": m.LogMark = int.Parse(f[1]); break;
            }
        }
        return m;
    }

    public static Log ParseLog(string[] f, int at)
    {
        return new Log
        {
            Enroll = uint.Parse(f[at]), Verify = int.Parse(f[at + 1]), InOut = int.Parse(f[at + 2]),
            Time = DateTime.ParseExact(f[at + 3] + " " + f[at + 4], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
        };
    }

    public void Save()
    {
        StringBuilder s = new StringBuilder();
        s.AppendLine("serial " + Serial).AppendLine("number " + Number).AppendLine("clock " + Clock);
        if (StringId) s.AppendLine("stringid 1");
        foreach (User u in Users.OrderBy(x => x.Enroll)) s.AppendLine(string.Join(" ", "user", u.Enroll, u.Privilege, u.Enabled, u.Name).TrimEnd());
        foreach (Data d in Datas.OrderBy(x => x.Enroll).ThenBy(x => x.Backup)) s.AppendLine(string.Join(" ", "data", d.Enroll, d.Backup, d.Password, Convert.ToBase64String(d.Bytes)));
        foreach (var p in Photos) s.AppendLine("photo " + p.Key + " " + Convert.ToBase64String(p.Value));
        foreach (var t in TimeZones) s.AppendLine("timezone " + t.Key + " " + string.Join(" ", t.Value));
        foreach (var w in WeekPass) s.AppendLine("weekpass " + w.Key + " " + string.Join(" ", w.Value));
        foreach (Log l in Logs) s.AppendLine(string.Join(" ", "log", l.Enroll, l.Verify, l.InOut, l.Time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)));
        s.AppendLine("logmark " + LogMark);
        System.IO.File.WriteAllText(File, s.ToString());
    }

    public User FindUser(uint enroll)
    {
        return Users.FirstOrDefault(u => u.Enroll == enroll);
    }

    public Data FindData(uint enroll, int backup)
    {
        return Datas.FirstOrDefault(d => d.Enroll == enroll && d.Backup == backup);
    }

    // Removes one enroll record; a user left with none is removed with the photo and pass times.
    public bool Delete(uint enroll, int backup)
    {
        Data d = FindData(enroll, backup);
        if (d == null) return false;
        Datas.Remove(d);
        if (!Datas.Any(x => x.Enroll == enroll))
        {
            Users.RemoveAll(u => u.Enroll == enroll);
            Photos.Remove(enroll);
            WeekPass.Remove(enroll);
        }
        return true;
    }

    // The log entries to hand out: all of them, or (readMark 1) only those not read as new before, which are then marked.
    public List<Log> ReadLogs(int readMark)
    {
        List<Log> list = Logs.Skip(readMark == 1 ? Math.Min(LogMark, Logs.Count) : 0).ToList();
        if (readMark == 1) LogMark = Logs.Count;
        return list;
    }
}
