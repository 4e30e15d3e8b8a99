// TDS 7.4 protocol for the SQL Server stand-in: PRELOGIN (no encryption), LOGIN7, SQL batches, RPC
// sp_executesql, transaction-manager requests, attention, and the token stream of the replies.
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

public interface IOutput
{
    void ResultSet(IList<ColInfo> cols, IList<object[]> rows);
    void Done(ushort curCmd, long? count, bool error = false);
    void Error(SqlError e);
    void Info(string msg, int number = 0);
    void EnvDatabase(string newDb, string oldDb);
    void EnvTran(int kind, long descriptor); // 8 begin, 9 commit, 10 rollback
}

public sealed class TokenWriter : IOutput
{
    public readonly MemoryStream Ms = new();
    readonly BinaryWriter w;
    public bool InProc;          // RPC: DONEINPROC instead of DONE
    public int LastDonePos = -1;
    public string ServerName = "SQLSTANDIN";
    public int Spid;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public TokenWriter() { w = new BinaryWriter(Ms, Encoding.Unicode); }

    void BVarChar(string s) { s ??= ""; if (s.Length > 255) s = s.Substring(0, 255); w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
    void USVarChar(string s) { s ??= ""; if (s.Length > 65535) s = s.Substring(0, 65535); w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

    public void LoginAck()
    {
        w.Write((byte)0xAD);
        var name = "Microsoft SQL Server";
        w.Write((ushort)(1 + 4 + 1 + name.Length * 2 + 4));
        w.Write((byte)1);
        // The acknowledged TDS version is always 7.4, whatever the client asked for. SQL Server
        // answers with the version it agrees to use with that client.
        w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        BVarChar(name);
        w.Write(new byte[] { 0x0F, 0x00, 0x07, 0xD0 });
    }

    public void EnvString(byte type, string nv, string ov)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + 1 + nv.Length * 2 + 1 + ov.Length * 2));
        w.Write(type); BVarChar(nv); BVarChar(ov);
    }

    public void EnvCollation()
    {
        w.Write((byte)0xE3); w.Write((ushort)(1 + 1 + 5 + 1)); w.Write((byte)7);
        w.Write((byte)5); w.Write(Collation); w.Write((byte)0);
    }

    public void EnvDatabase(string newDb, string oldDb) => EnvString(1, newDb, oldDb);

    public void EnvTran(int kind, long descriptor)
    {
        w.Write((byte)0xE3); w.Write((ushort)(1 + 1 + 8 + 1)); w.Write((byte)kind);
        if (kind == 8) { w.Write((byte)8); w.Write(descriptor); w.Write((byte)0); }
        else { w.Write((byte)0); w.Write((byte)8); w.Write(descriptor); }
    }

    public void Done(ushort curCmd, long? count, bool error = false) => DoneToken(InProc ? (byte)0xFF : (byte)0xFD, (ushort)(0x0001 | (count.HasValue ? 0x10 : 0) | (error ? 0x02 : 0)), curCmd, count ?? 0);

    public void DoneToken(byte token, ushort status, ushort curCmd, long count)
    {
        LastDonePos = (int)Ms.Position;
        w.Write(token); w.Write(status); w.Write(curCmd); w.Write(count);
    }

    /// <summary>Clear DONE_MORE on the last DONE if it ends the stream, else append a final DONE.</summary>
    public void Finish(bool error = false)
    {
        if (!InProc && LastDonePos >= 0 && LastDonePos == Ms.Length - 13 && Ms.GetBuffer()[LastDonePos] == 0xFD)
        {
            var buf = Ms.GetBuffer();
            buf[LastDonePos + 1] &= 0xFE;
            if (error) buf[LastDonePos + 1] |= 0x02;
        }
        else if (!InProc) DoneToken(0xFD, (ushort)(error ? 2 : 0), 0, 0);
    }

    public void FinishProc(bool error)
    {
        // The return status is always 0, and no RETURNVALUE tokens are written for output
        // parameters. SQL Server sends the procedure's actual return value and the final value of
        // each output parameter.
        w.Write((byte)0x79); w.Write(0); // RETURNSTATUS 0
        DoneToken(0xFE, (ushort)(error ? 2 : 0), 0xE0, 0);
    }

    public void Error(SqlError e) => Message(0xAA, e.Number, (byte)e.State, (byte)e.Class, e.Message);
    public void Info(string msg, int number = 0) => Message(0xAB, number, 1, 0, msg);

    void Message(byte token, int number, byte state, byte cls, string msg)
    {
        msg ??= "";
        if (msg.Length > 4000) msg = msg.Substring(0, 4000);
        int len = 4 + 1 + 1 + 2 + msg.Length * 2 + 1 + ServerName.Length * 2 + 1 + 0 + 4;
        w.Write(token); w.Write((ushort)len); w.Write(number); w.Write(state); w.Write(cls);
        USVarChar(msg); BVarChar(ServerName); BVarChar(""); w.Write(1);
    }

    // ---------------- result sets ----------------
    static SqlType WireType(ColInfo c, IList<object[]> rows, int idx)
    {
        var t = c.Type;
        // A sql_variant column goes out typed as its first non-null value. SQL Server sends such
        // columns with the sql_variant wire type and a base type for each value.
        if (t.Kind == TK.Variant || t.Kind == TK.Null)
        {
            object first = null;
            foreach (var r in rows) if (r[idx] != null) { first = r[idx]; break; }
            t = first == null ? (t.Kind == TK.Null ? SqlType.Int : SqlType.NVarChar(1)) : SqlType.OfValue(first);
            if (t.IsString) t = SqlType.NVarCharMax;
            if (t.Kind == TK.Decimal) t = SqlType.Decimal(38, Math.Min(t.Scale, 10));
            if (t.IsBinary) t = SqlType.VarBinaryMax;
        }
        // Xml columns are sent as nvarchar here, while SQL Server sends them with the XML wire
        // type.
        if (t.IsString || t.Kind == TK.Xml)
        {
            int len = t.Length;
            if (len > 0 && len <= 4000)
                foreach (var r in rows) if (r[idx] is string s && s.Length > len) { len = s.Length; if (len > 4000) break; }
            if (len <= 0 || len > 4000) return SqlType.NVarCharMax;
            return SqlType.NVarChar(len);
        }
        if (t.IsBinary)
        {
            int len = t.Length;
            if (len > 0 && len <= 8000)
                foreach (var r in rows) if (r[idx] is byte[] b && b.Length > len) { len = b.Length; if (len > 8000) break; }
            // Image columns always become varbinary(max) here, while SQL Server sends them with
            // the IMAGE wire type.
            if (len <= 0 || len > 8000 || t.Kind == TK.Image) return SqlType.VarBinaryMax;
            return new SqlType(TK.VarBinary, len);
        }
        if (t.Kind == TK.Decimal && t.Precision == 0) return SqlType.Decimal(18, 0);
        return t;
    }

    public void ResultSet(IList<ColInfo> cols, IList<object[]> rows)
    {
        var types = new SqlType[cols.Count];
        for (int i = 0; i < cols.Count; i++) types[i] = WireType(cols[i], rows, i);
        w.Write((byte)0x81);
        w.Write((ushort)cols.Count);
        for (int i = 0; i < cols.Count; i++)
        {
            w.Write(0); // user type
            // Every column is flagged nullable, and the integer, float, money and datetime kinds
            // always use their nullable wire types. SQL Server sets the flag from the column's
            // nullability and sends NOT NULL columns with fixed-length types such as INT4.
            ushort flags = 0x0001 | 0x0008; // nullable, updatable unknown
            if (cols[i].Def?.Identity == true) flags |= 0x0010;
            w.Write(flags);
            TypeInfo(types[i]);
            BVarChar(cols[i].Name ?? "");
        }
        foreach (var r in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < cols.Count; i++) Value(types[i], r[i], cols[i].Type);
        }
    }

    void TypeInfo(SqlType t)
    {
        switch (t.Kind)
        {
            case TK.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
            case TK.TinyInt: w.Write((byte)0x26); w.Write((byte)1); break;
            case TK.SmallInt: w.Write((byte)0x26); w.Write((byte)2); break;
            case TK.Int: case TK.Null: w.Write((byte)0x26); w.Write((byte)4); break;
            case TK.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
            case TK.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
            case TK.Real: w.Write((byte)0x6D); w.Write((byte)4); break;
            case TK.Decimal: w.Write((byte)0x6A); w.Write(DecLen(t.Precision)); w.Write((byte)t.Precision); w.Write((byte)t.Scale); break;
            case TK.Money: case TK.SmallMoney: w.Write((byte)0x6E); w.Write((byte)8); break;
            case TK.DateTime: case TK.SmallDateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
            case TK.Date: w.Write((byte)0x28); break;
            case TK.Time: w.Write((byte)0x29); w.Write((byte)7); break;
            // Datetimeoffset goes out as datetime2 with no offset, and time and datetime2 always
            // go out with scale 7. SQL Server sends datetimeoffset with its own type and sends
            // each column with its declared scale.
            case TK.DateTime2: case TK.DateTimeOffset: w.Write((byte)0x2A); w.Write((byte)7); break;
            case TK.Guid: w.Write((byte)0x24); w.Write((byte)16); break;
            case TK.VarBinary: w.Write((byte)0xA5); w.Write((ushort)(t.Length < 0 ? 0xFFFF : t.Length)); break;
            default: // all character data goes out as NVARCHAR
                w.Write((byte)0xE7); w.Write((ushort)(t.Length < 0 ? 0xFFFF : t.Length * 2)); w.Write(Collation); break;
        }
    }

    static byte DecLen(int p) => (byte)(p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17);

    void Value(SqlType t, object v, SqlType declared)
    {
        if (v != null && !V.ValueMatchesKind(v, t.Kind))
        {
            try { v = V.Convert(v, declared.Kind == TK.Variant || declared.Kind == TK.Null ? null : declared, t); }
            catch { v = t.IsString ? V.ToStr(v, null) : null; }
        }
        switch (t.Kind)
        {
            case TK.Bit: if (v == null) w.Write((byte)0); else { w.Write((byte)1); w.Write((byte)((bool)v ? 1 : 0)); } break;
            case TK.TinyInt: if (v == null) w.Write((byte)0); else { w.Write((byte)1); w.Write((byte)v); } break;
            case TK.SmallInt: if (v == null) w.Write((byte)0); else { w.Write((byte)2); w.Write((short)v); } break;
            case TK.Int: case TK.Null: if (v == null) w.Write((byte)0); else { w.Write((byte)4); w.Write((int)v); } break;
            case TK.BigInt: if (v == null) w.Write((byte)0); else { w.Write((byte)8); w.Write((long)v); } break;
            case TK.Float: if (v == null) w.Write((byte)0); else { w.Write((byte)8); w.Write((double)v); } break;
            case TK.Real: if (v == null) w.Write((byte)0); else { w.Write((byte)4); w.Write((float)v); } break;
            case TK.Decimal:
                if (v == null) { w.Write((byte)0); break; }
                {
                    byte len = DecLen(t.Precision);
                    decimal d = V.SetScale((decimal)v, t.Scale);
                    int[] bits = decimal.GetBits(d);
                    w.Write(len);
                    w.Write((byte)(d < 0 ? 0 : 1));
                    var mag = new byte[16];
                    BinaryPrimitives.WriteInt32LittleEndian(mag.AsSpan(0), bits[0]);
                    BinaryPrimitives.WriteInt32LittleEndian(mag.AsSpan(4), bits[1]);
                    BinaryPrimitives.WriteInt32LittleEndian(mag.AsSpan(8), bits[2]);
                    w.Write(mag, 0, len - 1);
                }
                break;
            case TK.Money: case TK.SmallMoney:
                if (v == null) { w.Write((byte)0); break; }
                {
                    long m = (long)decimal.Round((decimal)v * 10000m);
                    w.Write((byte)8); w.Write((int)(m >> 32)); w.Write((uint)(m & 0xFFFFFFFF));
                }
                break;
            case TK.DateTime: case TK.SmallDateTime:
                if (v == null) { w.Write((byte)0); break; }
                {
                    var dt = (DateTime)v;
                    int days = (int)(dt.Date - V.Base1900).TotalDays;
                    uint ticks = (uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                    if (ticks >= 25920000) { ticks = 0; days++; }
                    w.Write((byte)8); w.Write(days); w.Write(ticks);
                }
                break;
            case TK.Date:
                if (v == null) { w.Write((byte)0); break; }
                { w.Write((byte)3); Write3((int)(((DateTime)v).Date - DateTime.MinValue).TotalDays); }
                break;
            case TK.Time:
                if (v == null) { w.Write((byte)0); break; }
                { w.Write((byte)5); Write5(((TimeSpan)v).Ticks); }
                break;
            case TK.DateTime2: case TK.DateTimeOffset:
                if (v == null) { w.Write((byte)0); break; }
                { var dt = (DateTime)v; w.Write((byte)8); Write5(dt.TimeOfDay.Ticks); Write3((int)(dt.Date - DateTime.MinValue).TotalDays); }
                break;
            case TK.Guid:
                if (v == null) w.Write((byte)0); else { w.Write((byte)16); w.Write(((Guid)v).ToByteArray()); }
                break;
            case TK.VarBinary:
                {
                    var b = (byte[])v;
                    if (t.Length < 0) Plp(b);
                    else if (b == null) w.Write((ushort)0xFFFF);
                    else { w.Write((ushort)b.Length); w.Write(b); }
                }
                break;
            default:
                {
                    var s = v == null ? null : v as string ?? V.ToStr(v, null);
                    var b = s == null ? null : Encoding.Unicode.GetBytes(s);
                    if (t.Length < 0) Plp(b);
                    else if (b == null) w.Write((ushort)0xFFFF);
                    else { w.Write((ushort)b.Length); w.Write(b); }
                }
                break;
        }
    }

    void Write3(int v) { w.Write((byte)(v & 0xFF)); w.Write((byte)((v >> 8) & 0xFF)); w.Write((byte)((v >> 16) & 0xFF)); }
    void Write5(long v) { for (int i = 0; i < 5; i++) w.Write((byte)((v >> (8 * i)) & 0xFF)); }

    void Plp(byte[] b)
    {
        if (b == null) { w.Write(ulong.MaxValue); return; }
        w.Write((ulong)b.Length);
        if (b.Length > 0) { w.Write((uint)b.Length); w.Write(b); }
        w.Write(0u);
    }
}

/// <summary>One client connection: reads TDS messages and answers them.</summary>
public sealed class TdsConnection
{
    readonly TcpClient client;
    readonly NetworkStream ns;
    readonly Server srv;
    Session session;
    int packetSize = 4096;
    string user = "";

    public TdsConnection(TcpClient c, Server s) { client = c; ns = c.GetStream(); srv = s; }

    byte[] ReadExact(int n)
    {
        var b = new byte[n];
        int off = 0;
        while (off < n)
        {
            int r = ns.Read(b, off, n - off);
            if (r <= 0) throw new EndOfStreamException();
            off += r;
        }
        return b;
    }

    /// <summary>Reads one message (all packets up to EOM). Returns its type; status of the first packet in status.</summary>
    byte ReadMessage(out byte[] data, out byte status)
    {
        var ms = new MemoryStream();
        byte type = 0; status = 0;
        bool first = true;
        while (true)
        {
            var h = ReadExact(8);
            int len = (h[2] << 8) | h[3];
            if (first) { type = h[0]; status = h[1]; first = false; }
            if (len > 8) ms.Write(ReadExact(len - 8));
            if ((h[1] & 0x01) != 0) break;
        }
        data = ms.ToArray();
        return type;
    }

    void Send(byte type, byte[] payload, int length)
    {
        int max = packetSize - 8;
        int off = 0;
        byte pid = 1;
        var pkt = new byte[packetSize];
        do
        {
            int n = Math.Min(max, length - off);
            bool last = off + n >= length;
            pkt[0] = type; pkt[1] = (byte)(last ? 1 : 0);
            pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)((n + 8) & 0xFF);
            int spid = session?.Spid ?? 0;
            pkt[4] = (byte)(spid >> 8); pkt[5] = (byte)spid; pkt[6] = pid++; pkt[7] = 0;
            Buffer.BlockCopy(payload, off, pkt, 8, n);
            ns.Write(pkt, 0, n + 8);
            off += n;
        } while (off < length);
        ns.Flush();
    }

    void Reply(TokenWriter tw) => Send(0x04, tw.Ms.GetBuffer(), (int)tw.Ms.Length);

    // A reader thread takes every incoming message; attention (cancel) packets are noted at once so a running
    // request can stop, and the reply to the request then ends with DONE(ATTN).
    readonly System.Collections.Concurrent.BlockingCollection<(byte type, byte status, byte[] data)> inbox = new();
    readonly object sendLock = new();
    int attnCount;
    bool busy;

    void ReaderLoop()
    {
        try
        {
            while (true)
            {
                byte type = ReadMessage(out var data, out var status);
                if (type == 0x06)
                {
                    lock (sendLock)
                    {
                        if (busy) { attnCount++; if (session != null) session.CancelRequested = true; }
                        else
                        {
                            var tw = NewWriter();
                            tw.DoneToken(0xFD, 0x0020, 0, 0);
                            Reply(tw);
                        }
                    }
                    continue;
                }
                inbox.Add((type, status, data));
            }
        }
        catch (Exception) { }
        finally { inbox.CompleteAdding(); }
    }

    public void Run()
    {
        try
        {
            client.NoDelay = true;
            new Thread(ReaderLoop) { IsBackground = true, Name = "tds-reader" }.Start();
            foreach (var (type, status, data) in inbox.GetConsumingEnumerable())
            {
                lock (sendLock) busy = true;
                if (session != null) session.CancelRequested = false;
                if ((status & 0x08) != 0 || (status & 0x10) != 0) session?.Reset();
                switch (type)
                {
                    case 0x12: PreLogin(data); break;
                    case 0x10: if (!Login(data)) return; break;
                    case 0x01: Batch(data); break;
                    case 0x03: Rpc(data); break;
                    case 0x0E: TransMgr(data); break;
                    default: return;
                }
                lock (sendLock) busy = false;
            }
        }
        catch (EndOfStreamException) { }
        catch (IOException) { }
        catch (SocketException) { }
        catch (Exception ex) { Console.Error.WriteLine("connection error: " + ex); }
        finally
        {
            try { session?.Close(); } catch { }
            try { client.Close(); } catch { }
        }
    }

    /// <summary>Send a reply; if an attention arrived meanwhile, end it with DONE(ATTN).</summary>
    void ReplyFinal(TokenWriter tw)
    {
        lock (sendLock)
        {
            if (attnCount > 0)
            {
                attnCount = 0;
                tw.DoneToken(0xFD, 0x0020, 0, 0);
            }
            Reply(tw);
            busy = false;
        }
    }

    TokenWriter NewWriter() => new() { ServerName = srv.ServerName, Spid = session?.Spid ?? 0 };

    /// <summary>
    /// The reply always says encryption is not supported, so the whole connection, login included,
    /// stays unencrypted. SQL Server by default still encrypts at least the login packet with TLS.
    /// </summary>
    void PreLogin(byte[] data)
    {
        // options: VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS
        var opts = new List<(byte tok, byte[] val)>
        {
            (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),
            (1, new byte[] { 0x02 }),
            (2, new byte[] { 0 }),
            (3, Array.Empty<byte>()),
            (4, new byte[] { 0 }),
        };
        var ms = new MemoryStream();
        int off = opts.Count * 5 + 1;
        foreach (var (tok, val) in opts)
        {
            ms.WriteByte(tok); ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)off);
            ms.WriteByte((byte)(val.Length >> 8)); ms.WriteByte((byte)val.Length);
            off += val.Length;
        }
        ms.WriteByte(0xFF);
        foreach (var (_, val) in opts) ms.Write(val);
        Send(0x04, ms.ToArray(), (int)ms.Length);
    }

    static string LoginString(byte[] d, int posOfOffset, bool password = false)
    {
        int off = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(posOfOffset));
        int len = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(posOfOffset + 2));
        if (len == 0 || off + len * 2 > d.Length) return "";
        var bytes = d.AsSpan(off, len * 2).ToArray();
        if (password)
            for (int i = 0; i < bytes.Length; i++) { byte b = (byte)(bytes[i] ^ 0xA5); bytes[i] = (byte)((b << 4) | (b >> 4)); }
        return Encoding.Unicode.GetString(bytes);
    }

    bool Login(byte[] d)
    {
        int reqPacket = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(8));
        user = LoginString(d, 40);
        string pwd = LoginString(d, 44, true);
        string db = LoginString(d, 68);
        var tw = NewWriter();
        // Only the login sa with the server's password is accepted, and no integrated
        // authentication is tried. SQL Server checks the credentials of any login defined on it.
        if (!string.Equals(user, "sa", StringComparison.OrdinalIgnoreCase) || pwd != srv.Password)
        {
            tw.Error(new SqlError(18456, $"Login failed for user '{user}'.", 14));
            tw.DoneToken(0xFD, 0x02, 0, 0);
            Reply(tw);
            return false;
        }
        if (string.IsNullOrEmpty(db)) db = "master";
        Database database;
        lock (srv.Lock) database = srv.Find(db);
        if (database == null)
        {
            tw.Error(new SqlError(4060, $"Cannot open database \"{db}\" requested by the login. The login failed.", 11));
            tw.Error(new SqlError(18456, $"Login failed for user '{user}'.", 14));
            tw.DoneToken(0xFD, 0x02, 0, 0);
            Reply(tw);
            return false;
        }
        session = new Session(srv, database, user);
        tw.Spid = session.Spid;
        tw.EnvDatabase(database.Name, "master");
        tw.Info($"Changed database context to '{database.Name}'.", 5701);
        tw.EnvCollation();
        tw.EnvString(2, "us_english", "");
        tw.Info("Changed language setting to us_english.", 5703);
        tw.LoginAck();
        if (reqPacket >= 512 && reqPacket <= 32767) packetSize = reqPacket;
        else if (reqPacket == 0) packetSize = 4096;
        tw.EnvString(4, packetSize.ToString(), "4096");
        tw.DoneToken(0xFD, 0, 0, 0);
        Reply(tw);
        return true;
    }

    static int SkipAllHeaders(byte[] d)
    {
        if (d.Length < 4) return 0;
        int total = BinaryPrimitives.ReadInt32LittleEndian(d);
        return total >= 4 && total <= d.Length ? total : 0;
    }

    void Batch(byte[] d)
    {
        int off = SkipAllHeaders(d);
        string sql = Encoding.Unicode.GetString(d, off, d.Length - off);
        var tw = NewWriter();
        bool err = session.ExecuteBatch(sql, null, tw);
        tw.Finish(err);
        ReplyFinal(tw);
    }

    void TransMgr(byte[] d)
    {
        int off = SkipAllHeaders(d);
        int req = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(off));
        var tw = NewWriter();
        try
        {
            switch (req)
            {
                // The isolation level and transaction name carried in the request are not read.
                // SQL Server applies them to the new transaction.
                case 5: session.TmBegin(tw); break;
                case 7:
                    {
                        session.TmCommit(tw);
                        int p = off + 2; int nl = d[p]; p += 1 + nl * 2;
                        if (p < d.Length && (d[p] & 1) != 0) session.TmBegin(tw);
                        break;
                    }
                case 8:
                    {
                        session.TmRollback(tw);
                        int p = off + 2; int nl = d[p]; p += 1 + nl * 2;
                        if (p < d.Length && (d[p] & 1) != 0) session.TmBegin(tw);
                        break;
                    }
                // Nothing is recorded for the save point. In SQL Server, it marks a point that the
                // transaction can later roll back to.
                case 9: break; // save point: accepted
                default: throw new SqlError(3971, "The server failed to resume the transaction.");
            }
            tw.DoneToken(0xFD, 0, 0, 0);
        }
        catch (SqlError e)
        {
            tw.Error(e);
            tw.DoneToken(0xFD, 2, 0, 0);
        }
        ReplyFinal(tw);
    }

    // ---------------- RPC ----------------
    sealed class Reader
    {
        public byte[] D; public int P;
        public byte U8() => D[P++];
        public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(D.AsSpan(P)); P += 2; return v; }
        public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(D.AsSpan(P)); P += 4; return v; }
        public uint U32() { var v = BinaryPrimitives.ReadUInt32LittleEndian(D.AsSpan(P)); P += 4; return v; }
        public long I64() { var v = BinaryPrimitives.ReadInt64LittleEndian(D.AsSpan(P)); P += 8; return v; }
        public byte[] Bytes(int n) { var b = D.AsSpan(P, n).ToArray(); P += n; return b; }
        public string BVarChar() { int n = U8(); var s = Encoding.Unicode.GetString(D, P, n * 2); P += n * 2; return s; }
    }

    static object ReadParamValue(Reader r, out SqlType type)
    {
        byte t = r.U8();
        type = SqlType.Variant;
        switch (t)
        {
            case 0x1F: type = SqlType.Null; return null;
            case 0x30: type = SqlType.TinyInt; return r.U8();
            case 0x32: type = SqlType.Bit; return r.U8() != 0;
            case 0x34: type = SqlType.SmallInt; return (short)r.U16();
            case 0x38: type = SqlType.Int; return r.I32();
            case 0x7F: type = SqlType.BigInt; return r.I64();
            case 0x3B: type = SqlType.Real; return BitConverter.Int32BitsToSingle(r.I32());
            case 0x3E: type = SqlType.Float; return BitConverter.Int64BitsToDouble(r.I64());
            case 0x3D: type = SqlType.DateTime; return DateTimeFrom(r.I32(), r.U32());
            case 0x3A: { type = SqlType.DateTime; int days = r.U16(); int mins = r.U16(); return V.Base1900.AddDays(days).AddMinutes(mins); }
            case 0x3C: { type = SqlType.Money; long hi = r.I32(); long lo = r.U32(); return ((hi << 32) | lo) / 10000m; }
            case 0x7A: type = SqlType.Money; return r.I32() / 10000m;
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                {
                    int maxLen = r.U8();
                    int len = r.U8();
                    if (len == 0)
                    {
                        type = t switch { 0x26 => maxLen == 8 ? SqlType.BigInt : maxLen == 2 ? SqlType.SmallInt : maxLen == 1 ? SqlType.TinyInt : SqlType.Int, 0x68 => SqlType.Bit, 0x6D => SqlType.Float, 0x6E => SqlType.Money, 0x6F => SqlType.DateTime, _ => SqlType.Guid };
                        return null;
                    }
                    switch (t)
                    {
                        case 0x26:
                            switch (len)
                            {
                                case 1: type = SqlType.TinyInt; return r.U8();
                                case 2: type = SqlType.SmallInt; return (short)r.U16();
                                case 4: type = SqlType.Int; return r.I32();
                                default: type = SqlType.BigInt; return r.I64();
                            }
                        case 0x68: type = SqlType.Bit; return r.U8() != 0;
                        case 0x6D:
                            if (len == 4) { type = SqlType.Real; return BitConverter.Int32BitsToSingle(r.I32()); }
                            type = SqlType.Float; return BitConverter.Int64BitsToDouble(r.I64());
                        case 0x6E:
                            type = SqlType.Money;
                            if (len == 4) return r.I32() / 10000m;
                            { long hi = r.I32(); long lo = r.U32(); return ((hi << 32) | lo) / 10000m; }
                        case 0x6F:
                            type = SqlType.DateTime;
                            if (len == 4) { int days = r.U16(); int mins = r.U16(); return V.Base1900.AddDays(days).AddMinutes(mins); }
                            return DateTimeFrom(r.I32(), r.U32());
                        default: type = SqlType.Guid; return new Guid(r.Bytes(16));
                    }
                }
            case 0x6A: case 0x6C:
                {
                    r.U8(); int prec = r.U8(); int scale = r.U8();
                    type = SqlType.Decimal(prec, scale);
                    int len = r.U8();
                    if (len == 0) return null;
                    bool pos = r.U8() == 1;
                    var mag = r.Bytes(len - 1);
                    var full = new byte[16]; Array.Copy(mag, full, Math.Min(16, mag.Length));
                    var dec = new decimal(BitConverter.ToInt32(full, 0), BitConverter.ToInt32(full, 4), BitConverter.ToInt32(full, 8), !pos, (byte)Math.Min(28, scale));
                    return dec;
                }
            case 0x28:
                {
                    type = SqlType.Date;
                    int len = r.U8(); if (len == 0) return null;
                    var b = r.Bytes(3); return DateTime.MinValue.AddDays(b[0] | (b[1] << 8) | (b[2] << 16));
                }
            case 0x29: case 0x2A: case 0x2B:
                {
                    int scale = r.U8();
                    int len = r.U8();
                    type = t == 0x29 ? SqlType.Time : SqlType.DateTime2;
                    if (len == 0) return null;
                    int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    var tb = r.Bytes(tlen); long tv = 0;
                    for (int i = tlen - 1; i >= 0; i--) tv = (tv << 8) | tb[i];
                    for (int i = scale; i < 7; i++) tv *= 10;
                    if (t == 0x29) return new TimeSpan(tv);
                    var db = r.Bytes(3);
                    var dt = DateTime.MinValue.AddDays(db[0] | (db[1] << 8) | (db[2] << 16)).AddTicks(tv);
                    // The offset of a datetimeoffset parameter is added into the time, and the
                    // value comes back typed as datetime2, so the offset itself is lost. SQL
                    // Server keeps the offset.
                    if (t == 0x2B) { short offMin = (short)r.U16(); dt = dt.AddMinutes(offMin); }
                    return dt;
                }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                {
                    int maxLen = r.U16();
                    bool isChar = t is 0xA7 or 0xAF or 0xE7 or 0xEF;
                    bool uni = t is 0xE7 or 0xEF;
                    if (isChar) r.Bytes(5);
                    byte[] data;
                    if (maxLen == 0xFFFF) data = ReadPlp(r);
                    else { int len = r.U16(); data = len == 0xFFFF ? null : r.Bytes(len); }
                    if (!isChar) { type = maxLen == 0xFFFF ? SqlType.VarBinaryMax : new SqlType(TK.VarBinary, maxLen); return data; }
                    type = maxLen == 0xFFFF ? (uni ? SqlType.NVarCharMax : SqlType.VarChar(-1)) : (uni ? SqlType.NVarChar(Math.Max(1, maxLen / 2)) : SqlType.VarChar(Math.Max(1, maxLen)));
                    if (data == null) return null;
                    return uni ? Encoding.Unicode.GetString(data) : Cp1252.GetString(data);
                }
            case 0x23: case 0x63: case 0x22:
                {
                    r.I32();
                    if (t != 0x22) r.Bytes(5);
                    int len = r.I32();
                    type = t == 0x63 ? SqlType.NVarCharMax : t == 0x23 ? SqlType.VarChar(-1) : SqlType.VarBinaryMax;
                    if (len == -1) return null;
                    var data = r.Bytes(len);
                    return t == 0x63 ? Encoding.Unicode.GetString(data) : t == 0x23 ? Cp1252.GetString(data) : data;
                }
            case 0xF1:
                {
                    int schemaPresent = r.U8();
                    if (schemaPresent != 0) { r.BVarChar(); r.BVarChar(); int n = r.U16(); r.P += n * 2; }
                    type = SqlType.NVarCharMax;
                    var data = ReadPlp(r);
                    return data == null ? null : Encoding.Unicode.GetString(data);
                }
            // Parameter types not handled above, such as sql_variant, table-valued and CLR
            // user-defined types, end in error 8016. SQL Server accepts them.
            default:
                throw new SqlError(8016, $"The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Parameter type 0x{t:X2} is not supported.");
        }
    }

    // VARCHAR data from the client is in the code page of the collation announced at login (1252)
    static readonly Encoding Cp1252 = GetCp1252();
    static Encoding GetCp1252()
    {
        try { Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); return Encoding.GetEncoding(1252); }
        catch { return Encoding.Latin1; }
    }

    static byte[] ReadPlp(Reader r)
    {
        ulong total = (ulong)r.I64();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true)
        {
            uint n = r.U32();
            if (n == 0) break;
            ms.Write(r.Bytes((int)n));
        }
        return ms.ToArray();
    }

    static DateTime DateTimeFrom(int days, uint ticks) => V.Base1900.AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3));

    void Rpc(byte[] d)
    {
        var r = new Reader { D = d, P = SkipAllHeaders(d) };
        var tw = NewWriter();
        tw.InProc = true;
        bool err = false;
        try
        {
            int nameLen = r.U16();
            string proc; int procId = 0;
            // Only procedure id 10 is mapped to a name. Other ids that SQL Server accepts, such as
            // those of sp_prepare, sp_execute and sp_prepexec, become a name starting with # and
            // are run as that procedure.
            if (nameLen == 0xFFFF) { procId = r.U16(); proc = procId == 10 ? "sp_executesql" : "#" + procId; }
            else { proc = Encoding.Unicode.GetString(d, r.P, nameLen * 2); r.P += nameLen * 2; }
            r.U16(); // option flags
            var ps = new List<(string name, SqlType type, object value)>();
            while (r.P < d.Length)
            {
                if (d[r.P] == 0x80 || d[r.P] == 0xFF) break; // batched RPCs: only the first is run
                string pname = r.BVarChar();
                // The status byte is skipped, so by-reference (output) parameters are treated as
                // plain inputs.
                r.U8(); // status flags
                var v = ReadParamValue(r, out var t);
                ps.Add((pname, t, v));
            }
            string pn = proc.ToLowerInvariant();
            if (pn.StartsWith("dbo.")) pn = pn.Substring(4);
            if (pn.StartsWith("sys.")) pn = pn.Substring(4);
            if (pn == "sp_executesql")
            {
                string stmt = ps.Count > 0 ? ps[0].value as string ?? "" : "";
                string pdef = ps.Count > 1 ? ps[1].value as string ?? "" : "";
                var values = new List<(string, SqlType, object)>();
                for (int i = 2; i < ps.Count; i++) values.Add(ps[i]);
                err = session.ExecuteBatch(stmt, new RpcParams(pdef, values), tw);
            }
            else
            {
                // any other procedure: run it as EXEC with the given parameters
                var values = ps.Select(p => (p.name, p.type, p.value)).ToList();
                err = session.ExecuteProcedure(proc, values, tw);
            }
        }
        catch (SqlError e) { tw.Error(e); err = true; }
        tw.FinishProc(err);
        ReplyFinal(tw);
    }
}

public sealed class RpcParams
{
    public string Definition;
    public List<(string name, SqlType type, object value)> Values;
    public RpcParams(string def, List<(string, SqlType, object)> values) { Definition = def; Values = values; }
}
