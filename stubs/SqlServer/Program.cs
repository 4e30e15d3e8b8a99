// SQL Server stand-in: a stand-in for Microsoft SQL Server, used in place of the real server.
// It listens on 127.0.0.1, speaks TDS 7.4 the way System.Data.SqlClient (Mono 6.8 / CoreFX) needs it,
// parses T-SQL with Microsoft.SqlServer.TransactSql.ScriptDom, executes it with its own interpreter and
// query engine, and stores each database in one SQLite file (<data>/<name>.sqlite).
//
// Usage: dotnet SqlServerStandIn.dll [--host 127.0.0.1] [--port 1433] [--data ./sqldata] [--password <sa password>]
//   --password defaults to $SQLSTANDIN_SA_PASSWORD, then $MSSQL_SA_PASSWORD, then "YourStrong!Passw0rd".
//   Other environment variables: SQLSTANDIN_BACKUP_DIR (root for Windows backup paths, default <data>/backup),
//   SQLSTANDIN_LOCK_TIMEOUT_MS (30000), SQLSTANDIN_SERVERNAME, SQLSTANDIN_STRICT_ADD_DEFAULT=1,
//   SQLSTANDIN_ORDINAL_COLLATION=1. It also answers SSRP on UDP <host>:1434 (unless --no-ssrp), so
//   ".\SQLEXPRESS"-style addresses reach it.
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn;

public static class Program
{
    public static int Main(string[] args)
    {
        int port = 1433;
        IPAddress host = IPAddress.Loopback;
        string data = "./sqldata";
        string password = Environment.GetEnvironmentVariable("SQLSTANDIN_SA_PASSWORD")
            ?? Environment.GetEnvironmentVariable("MSSQL_SA_PASSWORD") ?? "YourStrong!Passw0rd";
        string run = null;
        bool ssrp = true;
        for (int i = 0; i < args.Length; i++)
        {
            string a = args[i];
            string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException("missing value for " + a);
            switch (a)
            {
                case "--port": port = int.Parse(Next()); break;
                case "--host": host = IPAddress.Parse(Next()); break; // a loopback address of this machine (127.x.x.x)
                case "--data": data = Next(); break;
                case "--password": password = Next(); break;
                case "--run": run = Next(); break; // debugging: run a .sql file against master and print results
                case "--no-ssrp": ssrp = false; break;
                case "-h": case "--help":
                    Console.WriteLine("usage: SqlServerStandIn [--host 127.0.0.1] [--port 1433] [--data ./sqldata] [--password <sa password>] [--no-ssrp]");
                    return 0;
                default: Console.Error.WriteLine("unknown argument " + a); return 2;
            }
        }
        var server = new Server(data, password);
        if (run != null) return DebugRun(server, run);
        var listener = new TcpListener(host, port);
        listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        listener.Start();
        if (ssrp) StartSsrp(host, port, server.ServerName);
        Console.WriteLine($"listening on {host}:{port}");
        Console.Out.Flush();
        while (true)
        {
            var client = listener.AcceptTcpClient();
            var conn = new TdsConnection(client, server);
            var t = new Thread(conn.Run) { IsBackground = true, Name = "tds" };
            t.Start();
        }
    }

    /// <summary>SQL Server Resolution Protocol on UDP &lt;host&gt;:1434, so that "host\INSTANCE" addresses
    /// (any instance name) resolve to this server's TCP port. Skipped silently if 1434 is taken.</summary>
    static void StartSsrp(IPAddress host, int port, string serverName)
    {
        UdpClient udp;
        try { udp = new UdpClient(new IPEndPoint(host, 1434)); }
        catch (SocketException) { return; }
        new Thread(() =>
        {
            while (true)
            {
                try
                {
                    IPEndPoint from = null;
                    var req = udp.Receive(ref from);
                    if (req.Length == 0) continue;
                    string inst = req[0] == 0x04 && req.Length > 1 ? System.Text.Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0') : "MSSQLSERVER";
                    var text = $"ServerName;{serverName};InstanceName;{inst.ToUpperInvariant()};IsClustered;No;Version;15.0.2000.5;tcp;{port};;";
                    var body = System.Text.Encoding.ASCII.GetBytes(text);
                    var resp = new byte[3 + body.Length];
                    resp[0] = 0x05; resp[1] = (byte)(body.Length & 0xFF); resp[2] = (byte)(body.Length >> 8);
                    Buffer.BlockCopy(body, 0, resp, 3, body.Length);
                    udp.Send(resp, resp.Length, from);
                }
                catch (Exception) { Thread.Sleep(100); }
            }
        }) { IsBackground = true, Name = "ssrp" }.Start();
    }

    static int DebugRun(Server server, string file)
    {
        var s = new Session(server, server.Dbs["master"], "sa");
        var o = new TextOutput();
        s.ExecuteBatch(File.ReadAllText(file), null, o);
        return 0;
    }

    sealed class TextOutput : IOutput
    {
        public void ResultSet(IList<ColInfo> cols, IList<object[]> rows)
        {
            Console.WriteLine(string.Join(" | ", cols.Select(c => $"{c.Name}:{c.Type}")));
            foreach (var r in rows) Console.WriteLine(string.Join(" | ", r.Select(v => v == null ? "NULL" : v is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff") : V.ToStr(v, null))));
        }
        public void Done(ushort curCmd, long? count, bool error = false) { if (count.HasValue) Console.WriteLine($"({count} rows, cmd {curCmd:X2})"); }
        public void Error(SqlError e) => Console.WriteLine($"ERROR {e.Number}: {e.Message}");
        public void Info(string msg, int number = 0) => Console.WriteLine($"INFO {number}: {msg}");
        public void EnvDatabase(string n, string o) => Console.WriteLine($"USE {n}");
        public void EnvTran(int k, long d) { }
    }
}
