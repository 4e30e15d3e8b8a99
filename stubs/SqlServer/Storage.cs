// Storage for the SQL Server stand-in: one SQLite file per database. Each user table is a real SQLite table
// (same name and columns); the SQL Server column types, identities, defaults and constraints live in the
// side catalog table __standin_tables (one JSON definition per table). Table rows are cached in memory and
// written through to SQLite; a rolled-back transaction drops the cache so it is reloaded from the file.
using System.Globalization;
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public class ColumnDef
{
    public string Name { get; set; }
    public TK Kind { get; set; }
    public int Length { get; set; }
    public int Precision { get; set; }
    public int Scale { get; set; }
    public bool Nullable { get; set; } = true;
    public bool Identity { get; set; }
    public long Seed { get; set; } = 1;
    public long Incr { get; set; } = 1;
    public string DefaultSql { get; set; }
    public string DefaultName { get; set; }
    [System.Text.Json.Serialization.JsonIgnore] public SqlType Type { get => new(Kind, Length, Precision, Scale); set { Kind = value.Kind; Length = value.Length; Precision = value.Precision; Scale = value.Scale; } }
    [System.Text.Json.Serialization.JsonIgnore] public CExpr DefaultExpr;
    public ColumnDef Clone() => (ColumnDef)MemberwiseClone();
}

public class ConstraintDef
{
    public string Name { get; set; }
    public string Kind { get; set; } // PK, UQ
    public List<string> Columns { get; set; } = new();
}

public class TableDef
{
    public string Name { get; set; }
    public long ObjectId { get; set; }
    public DateTime Created { get; set; }
    public List<ColumnDef> Columns { get; set; } = new();
    public List<ConstraintDef> Constraints { get; set; } = new();
    public int ColIndex(string n) { for (int i = 0; i < Columns.Count; i++) if (string.Equals(Columns[i].Name, n, StringComparison.OrdinalIgnoreCase)) return i; return -1; }
}

public sealed class Row
{
    public object[] V;
    public long RowId;
    public Row(object[] v, long id = 0) { V = v; RowId = id; }
}

public class Table
{
    public TableDef Def;
    public Database Db;           // null for temp tables and table variables
    public bool IsTemp => Db == null;
    List<Row> rows;
    public long IdentCurrent;     // last identity value handed out
    public long Version;          // bumped on every change of the rows (caches of derived data check it)
    public bool IdentUsed;
    public int SchemaVersion;

    public Table(TableDef def, Database db) { Def = def; Db = db; if (db == null) rows = new List<Row>(); }
    public string Name => Def.Name;

    public List<Row> Rows
    {
        get
        {
            if (rows == null) rows = Db.LoadRows(this);
            return rows;
        }
    }
    public void DropCache() { if (Db != null) rows = null; uniq = null; Version++; }

    Dictionary<string, HashSet<object[]>> uniq;

    HashSet<object[]> UniqueSet(ConstraintDef c)
    {
        uniq ??= new Dictionary<string, HashSet<object[]>>(StringComparer.OrdinalIgnoreCase);
        if (!uniq.TryGetValue(c.Name, out var set))
        {
            set = new HashSet<object[]>(V.KeyComparer.I);
            var idx = c.Columns.Select(Def.ColIndex).ToArray();
            foreach (var r in Rows) set.Add(idx.Select(i => V.HashKey(r.V[i])).ToArray());
            uniq[c.Name] = set;
        }
        return set;
    }

    object[] KeyOf(ConstraintDef c, object[] v) => c.Columns.Select(n => V.HashKey(v[Def.ColIndex(n)])).ToArray();

    void CheckUnique(object[] v, Row except)
    {
        foreach (var c in Def.Constraints)
        {
            var key = KeyOf(c, v);
            // A UNIQUE key whose columns are all NULL is skipped here, so any number of such rows
            // can coexist. SQL Server treats NULLs as equal in a unique constraint and allows only
            // one such row.
            if (c.Kind == "UQ" && key.All(k => k is DBNull)) continue;
            var set = UniqueSet(c);
            if (set.Contains(key) && (except == null || !V.KeyComparer.I.Equals(KeyOf(c, except.V), key)))
            {
                string vals = string.Join(", ", c.Columns.Select(n => V.ToStr(v[Def.ColIndex(n)], null) ?? "<NULL>"));
                if (c.Kind == "PK")
                    throw new SqlError(2627, $"Violation of PRIMARY KEY constraint '{c.Name}'. Cannot insert duplicate key in object 'dbo.{Name}'. The duplicate key value is ({vals}).", 14);
                throw new SqlError(2627, $"Violation of UNIQUE KEY constraint '{c.Name}'. Cannot insert duplicate key in object 'dbo.{Name}'. The duplicate key value is ({vals}).", 14);
            }
        }
    }

    void CheckNulls(object[] v)
    {
        for (int i = 0; i < v.Length; i++)
            if (v[i] == null && !Def.Columns[i].Nullable)
                throw new SqlError(515, $"Cannot insert the value NULL into column '{Def.Columns[i].Name}', table '{(Db?.Name ?? "tempdb")}.dbo.{Name}'; column does not allow nulls. INSERT fails.", 16);
    }

    public Row Insert(object[] v)
    {
        CheckNulls(v);
        CheckUnique(v, null);
        Version++;
        var list = Rows; // load the cache before writing the new row to the file
        var r = new Row(v);
        if (Db != null) r.RowId = Db.InsertRow(this, v);
        list.Add(r);
        if (uniq != null) foreach (var c in Def.Constraints) if (uniq.TryGetValue(c.Name, out var s)) s.Add(KeyOf(c, v));
        return r;
    }

    public void Update(Row r, object[] nv)
    {
        Version++;
        for (int i = 0; i < nv.Length; i++)
            if (nv[i] == null && !Def.Columns[i].Nullable)
                throw new SqlError(515, $"Cannot insert the value NULL into column '{Def.Columns[i].Name}', table '{(Db?.Name ?? "tempdb")}.dbo.{Name}'; column does not allow nulls. UPDATE fails.", 16);
        if (Def.Constraints.Count > 0)
        {
            CheckUnique(nv, r);
            if (uniq != null) foreach (var c in Def.Constraints) if (uniq.TryGetValue(c.Name, out var s)) { s.Remove(KeyOf(c, r.V)); s.Add(KeyOf(c, nv)); }
        }
        if (Db != null) Db.UpdateRow(this, r, nv);
        r.V = nv;
    }

    public void Delete(ICollection<Row> del)
    {
        if (del.Count == 0) return;
        Version++;
        if (Db != null) Db.DeleteRows(this, del);
        var set = new HashSet<Row>(del, ReferenceEqualityComparer.Instance as IEqualityComparer<Row>);
        Rows.RemoveAll(set.Contains);
        uniq = null;
    }

    public void Truncate()
    {
        Version++;
        if (Db != null) Db.TruncateRows(this);
        Rows.Clear();
        uniq = null;
        IdentUsed = false; IdentCurrent = 0;
        if (Db != null) Db.SaveIdentity(this);
    }

    public long NextIdentity(ColumnDef c)
    {
        IdentCurrent = IdentUsed ? IdentCurrent + c.Incr : c.Seed;
        IdentUsed = true;
        return IdentCurrent;
    }

    public void NoteExplicitIdentity(ColumnDef c, long v)
    {
        if (!IdentUsed || (c.Incr > 0 ? v > IdentCurrent : v < IdentCurrent)) { IdentCurrent = v; IdentUsed = true; }
    }
}

public class ModuleDef
{
    public string Name { get; set; }
    public string Kind { get; set; } // V (view), P (procedure), FN (function)
    public long ObjectId { get; set; }
    public DateTime Created { get; set; }
    public string Text { get; set; }
}

public class Database
{
    public string Name;
    public string FilePath;
    public int DbId;
    public DateTime Created;
    public SqliteConnection Conn;
    public Dictionary<string, Table> Tables = new(StringComparer.OrdinalIgnoreCase);
    public Dictionary<string, ModuleDef> Modules = new(StringComparer.OrdinalIgnoreCase);
    public Session TxOwner;   // session holding an open SQLite transaction on this database
    public int SchemaVersion;

    public Database(string name, string path, int id) { Name = name; FilePath = path; DbId = id; }

    public void Open()
    {
        Conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = FilePath, Pooling = false }.ToString());
        Conn.Open();
        Exec("PRAGMA journal_mode=WAL");
        Exec("PRAGMA synchronous=NORMAL");
        Exec("CREATE TABLE IF NOT EXISTS __standin_tables (name TEXT PRIMARY KEY COLLATE NOCASE, def TEXT NOT NULL, ident INTEGER, identused INTEGER DEFAULT 0)");
        Exec("CREATE TABLE IF NOT EXISTS __standin_modules (name TEXT PRIMARY KEY COLLATE NOCASE, def TEXT NOT NULL)");
        Exec("CREATE TABLE IF NOT EXISTS __standin_info (key TEXT PRIMARY KEY, value TEXT)");
        Open0Catalog();
        var created = GetInfo("created");
        if (created == null) { Created = DateTime.Now; SetInfo("created", Created.ToString("o")); }
        else Created = DateTime.Parse(created, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        SchemaVersion++; Server.Bump();
    }

    public void Close()
    {
        if (Conn != null) { Conn.Close(); Conn.Dispose(); Conn = null; SqliteConnection.ClearAllPools(); }
    }

    public string GetInfo(string key)
    {
        using var cmd = Conn.CreateCommand();
        cmd.CommandText = "SELECT value FROM __standin_info WHERE key=$k";
        cmd.Parameters.AddWithValue("$k", key);
        return cmd.ExecuteScalar() as string;
    }
    public void SetInfo(string key, string value) => Exec("INSERT OR REPLACE INTO __standin_info(key,value) VALUES($a,$b)", key, value);

    public int Exec(string sql, params object[] args)
    {
        using var cmd = Conn.CreateCommand();
        cmd.CommandText = sql;
        for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("$" + (char)('a' + i), args[i] ?? DBNull.Value);
        return cmd.ExecuteNonQuery();
    }

    public static string Q(string ident) => "\"" + ident.Replace("\"", "\"\"") + "\"";

    // ---- transactions (the server's global lock is held by the caller) ----
    public bool InTx;
    public void Begin() { if (!InTx) { Exec("BEGIN"); InTx = true; } }
    public void Commit() { if (InTx) { Exec("COMMIT"); InTx = false; } }
    public void Rollback()
    {
        if (InTx) { try { Exec("ROLLBACK"); } catch { } InTx = false; }
        ReloadCatalog();
    }
    public void ReloadCatalog()
    {
        // schema and rows may have changed: reload everything from the file
        Open0Catalog();
        SchemaVersion++; Server.Bump();
    }
    void Open0Catalog()
    {
        Tables = new(StringComparer.OrdinalIgnoreCase); Modules.Clear();
        using (var cmd = Conn.CreateCommand())
        {
            cmd.CommandText = "SELECT def, ident, identused FROM __standin_tables";
            using var rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                var def = JsonSerializer.Deserialize<TableDef>(rd.GetString(0));
                Tables[def.Name] = new Table(def, this) { IdentCurrent = rd.IsDBNull(1) ? 0 : rd.GetInt64(1), IdentUsed = !rd.IsDBNull(2) && rd.GetInt64(2) != 0 };
            }
        }
        using (var cmd = Conn.CreateCommand())
        {
            cmd.CommandText = "SELECT def FROM __standin_modules";
            using var rd = cmd.ExecuteReader();
            while (rd.Read()) { var m = JsonSerializer.Deserialize<ModuleDef>(rd.GetString(0)); Modules[m.Name] = m; }
        }
    }

    // ---- value mapping ----
    public static object ToDb(object v)
    {
        switch (v)
        {
            case null: return DBNull.Value;
            case bool b: return b ? 1L : 0L;
            case int or long or short or byte: return Convert.ToInt64(v);
            case decimal d: return d.ToString(CultureInfo.InvariantCulture);
            case double or float: return Convert.ToDouble(v);
            case DateTime dt: return dt.ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture);
            case TimeSpan ts: return ts.ToString("c", CultureInfo.InvariantCulture);
            case Guid g: return g.ToString();
            default: return v;
        }
    }

    public static object FromDb(object raw, SqlType t)
    {
        if (raw == null || raw is DBNull) return null;
        switch (t.Kind)
        {
            case TK.Bit: return Convert.ToInt64(raw) != 0;
            case TK.TinyInt: return (byte)Convert.ToInt64(raw);
            case TK.SmallInt: return (short)Convert.ToInt64(raw);
            case TK.Int: return (int)Convert.ToInt64(raw);
            case TK.BigInt: return Convert.ToInt64(raw);
            case TK.Decimal: case TK.Money: case TK.SmallMoney:
                return raw is string s ? decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture) : Convert.ToDecimal(raw);
            case TK.Float: return Convert.ToDouble(raw);
            case TK.Real: return (float)Convert.ToDouble(raw);
            // Every date and time kind reads back as a DateTime, so a datetimeoffset column loses
            // its offset in this stub. SQL Server returns such a column as a DateTimeOffset.
            case TK.Date: case TK.DateTime: case TK.DateTime2: case TK.SmallDateTime: case TK.DateTimeOffset:
                return DateTime.ParseExact((string)raw, "yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture);
            case TK.Time: return TimeSpan.ParseExact((string)raw, "c", CultureInfo.InvariantCulture);
            case TK.Guid: return Guid.Parse((string)raw);
            case TK.Binary: case TK.VarBinary: case TK.Image: return raw as byte[] ?? System.Text.Encoding.UTF8.GetBytes(raw.ToString());
            default: return raw is string ? raw : Convert.ToString(raw, CultureInfo.InvariantCulture);
        }
    }

    public List<Row> LoadRows(Table t)
    {
        var list = new List<Row>();
        var cols = t.Def.Columns;
        using var cmd = Conn.CreateCommand();
        cmd.CommandText = "SELECT rowid" + string.Concat(cols.Select(c => ", " + Q(c.Name))) + " FROM " + Q(t.Name) + " ORDER BY rowid";
        using var rd = cmd.ExecuteReader();
        var types = cols.Select(c => c.Type).ToArray();
        while (rd.Read())
        {
            var v = new object[cols.Count];
            for (int i = 0; i < v.Length; i++) v[i] = FromDb(rd.GetValue(i + 1), types[i]);
            list.Add(new Row(v, rd.GetInt64(0)));
        }
        return list;
    }

    readonly Dictionary<string, SqliteCommand> insertCmds = new(StringComparer.OrdinalIgnoreCase);

    public long InsertRow(Table t, object[] v)
    {
        string key = t.Name + "|" + t.Def.Columns.Count + "|" + SchemaVersion;
        if (!insertCmds.TryGetValue(key, out var cmd))
        {
            cmd = Conn.CreateCommand();
            cmd.CommandText = "INSERT INTO " + Q(t.Name) + " (" + string.Join(",", t.Def.Columns.Select(c => Q(c.Name))) + ") VALUES (" +
                string.Join(",", t.Def.Columns.Select((c, i) => "$p" + i)) + "); SELECT last_insert_rowid();";
            for (int i = 0; i < v.Length; i++) cmd.Parameters.Add(new SqliteParameter("$p" + i, DBNull.Value));
            insertCmds[key] = cmd;
        }
        for (int i = 0; i < v.Length; i++) cmd.Parameters[i].Value = ToDb(v[i]);
        return (long)cmd.ExecuteScalar();
    }

    public void UpdateRow(Table t, Row r, object[] nv)
    {
        var changed = new List<int>();
        for (int i = 0; i < nv.Length; i++) if (!Equals(nv[i], r.V[i]) || (nv[i] is byte[])) changed.Add(i);
        if (changed.Count == 0) return;
        using var cmd = Conn.CreateCommand();
        cmd.CommandText = "UPDATE " + Q(t.Name) + " SET " + string.Join(",", changed.Select(i => Q(t.Def.Columns[i].Name) + "=$p" + i)) + " WHERE rowid=$rid";
        foreach (var i in changed) cmd.Parameters.AddWithValue("$p" + i, ToDb(nv[i]));
        cmd.Parameters.AddWithValue("$rid", r.RowId);
        cmd.ExecuteNonQuery();
    }

    public void DeleteRows(Table t, ICollection<Row> rows)
    {
        if (rows.Count == t.Rows.Count) { Exec("DELETE FROM " + Q(t.Name)); return; }
        foreach (var chunk in rows.Chunk(500))
            Exec("DELETE FROM " + Q(t.Name) + " WHERE rowid IN (" + string.Join(",", chunk.Select(r => r.RowId)) + ")");
    }

    public void TruncateRows(Table t) => Exec("DELETE FROM " + Q(t.Name));

    public void SaveIdentity(Table t) => Exec("UPDATE __standin_tables SET ident=$a, identused=$b WHERE name=$c", t.IdentCurrent, t.IdentUsed ? 1 : 0, t.Name);

    public void SaveDef(Table t)
    {
        Exec("INSERT OR REPLACE INTO __standin_tables(name, def, ident, identused) VALUES($a,$b,$c,$d)", t.Name, JsonSerializer.Serialize(t.Def), t.IdentCurrent, t.IdentUsed ? 1 : 0);
        SchemaVersion++; Server.Bump();
    }

    // ---- DDL ----
    public Table CreateTable(TableDef def)
    {
        Exec("CREATE TABLE " + Q(def.Name) + " (" + string.Join(", ", def.Columns.Select(c => Q(c.Name))) + ")");
        var t = new Table(def, this);
        Tables[def.Name] = t;
        SaveDef(t);
        return t;
    }

    public void DropTable(string name)
    {
        if (!Tables.TryGetValue(name, out var t)) return;
        Exec("DROP TABLE " + Q(t.Name));
        Exec("DELETE FROM __standin_tables WHERE name=$a", t.Name);
        Tables.Remove(name);
        SchemaVersion++; Server.Bump();
    }

    public void AddColumn(Table t, ColumnDef c, Func<object> fill)
    {
        Exec("ALTER TABLE " + Q(t.Name) + " ADD COLUMN " + Q(c.Name));
        t.Def.Columns.Add(c);
        t.DropCache();
        var rows = t.Rows; // reloads with the new column (null)
        if (fill != null)
        {
            foreach (var r in rows)
            {
                var v = fill();
                if (v != null)
                {
                    var nv = (object[])r.V.Clone();
                    nv[^1] = v;
                    UpdateRow(t, r, nv);
                    r.V = nv;
                }
            }
        }
        SaveDef(t);
    }

    public void DropColumn(Table t, string name)
    {
        int i = t.Def.ColIndex(name);
        Exec("ALTER TABLE " + Q(t.Name) + " DROP COLUMN " + Q(t.Def.Columns[i].Name));
        t.Def.Columns.RemoveAt(i);
        t.Def.Constraints.RemoveAll(c => c.Columns.Any(x => string.Equals(x, name, StringComparison.OrdinalIgnoreCase)));
        t.DropCache();
        SaveDef(t);
    }

    public void RewriteColumn(Table t, int col, Func<object, object> conv)
    {
        foreach (var r in t.Rows)
        {
            var nv = (object[])r.V.Clone();
            nv[col] = conv(nv[col]);
            using var cmd = Conn.CreateCommand();
            cmd.CommandText = "UPDATE " + Q(t.Name) + " SET " + Q(t.Def.Columns[col].Name) + "=$v WHERE rowid=$r";
            cmd.Parameters.AddWithValue("$v", ToDb(nv[col]));
            cmd.Parameters.AddWithValue("$r", r.RowId);
            cmd.ExecuteNonQuery();
            r.V = nv;
        }
    }

    public void RenameTable(Table t, string newName)
    {
        Exec("ALTER TABLE " + Q(t.Name) + " RENAME TO " + Q(newName));
        Exec("DELETE FROM __standin_tables WHERE name=$a", t.Name);
        Tables.Remove(t.Name);
        t.Def.Name = newName;
        Tables[newName] = t;
        SaveDef(t);
    }

    public void SaveModule(ModuleDef m)
    {
        Exec("INSERT OR REPLACE INTO __standin_modules(name, def) VALUES($a,$b)", m.Name, JsonSerializer.Serialize(m));
        Modules[m.Name] = m;
        SchemaVersion++; Server.Bump();
    }

    public void DropModule(string name)
    {
        Exec("DELETE FROM __standin_modules WHERE name=$a", name);
        Modules.Remove(name);
        SchemaVersion++; Server.Bump();
    }

    public long FileSizeBytes()
    {
        long n = 0;
        foreach (var f in new[] { FilePath, FilePath + "-wal" }) if (File.Exists(f)) n += new FileInfo(f).Length;
        return n;
    }
}

public class Server
{
    static int schemaGen;
    public static int SchemaGen => Volatile.Read(ref schemaGen);
    public static void Bump() => Interlocked.Increment(ref schemaGen);
    public readonly string DataDir;
    public readonly string Password;
    public readonly object Lock = new();
    public readonly Dictionary<string, Database> Dbs = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, Table> GlobalTemp = new(StringComparer.OrdinalIgnoreCase);
    public long NextObjectId = 1000000;
    int nextSpid = 51;
    public int NewSpid() => Interlocked.Increment(ref nextSpid);
    public string ServerName = Environment.GetEnvironmentVariable("SQLSTANDIN_SERVERNAME") ?? "SQLSTANDIN";
    static readonly string[] SystemDbs = { "master", "tempdb", "model", "msdb" };

    public Server(string dataDir, string password)
    {
        DataDir = Path.GetFullPath(dataDir);
        Password = password;
        Directory.CreateDirectory(DataDir);
        var tempPath = Path.Combine(DataDir, "tempdb.sqlite");
        foreach (var f in new[] { tempPath, tempPath + "-wal", tempPath + "-shm" }) if (File.Exists(f)) File.Delete(f);
        int id = 1;
        foreach (var s in SystemDbs) OpenDb(s, Path.Combine(DataDir, s + ".sqlite"), id++);
        var master = Dbs["master"];
        foreach (var f in Directory.GetFiles(DataDir, "*.sqlite"))
        {
            string name = Path.GetFileNameWithoutExtension(f);
            if (Dbs.ContainsKey(name)) continue;
            var probe = new Database(name, f, 0);
            probe.Open();
            string realName = probe.GetInfo("name") ?? name;
            string dbid = probe.GetInfo("dbid");
            probe.Close();
            OpenDb(realName, f, dbid != null ? int.Parse(dbid) : NextDbId());
        }
        NextObjectId = Math.Max(NextObjectId, Dbs.Values.SelectMany(d => d.Tables.Values.Select(t => t.Def.ObjectId).Concat(d.Modules.Values.Select(m => m.ObjectId))).DefaultIfEmpty(0).Max() + 1);
    }

    int NextDbId() => Math.Max(5, Dbs.Values.Select(d => d.DbId).DefaultIfEmpty(0).Max() + 1);

    Database OpenDb(string name, string path, int id)
    {
        var db = new Database(name, path, id);
        db.Open();
        db.SetInfo("name", name);
        db.SetInfo("dbid", id.ToString());
        Dbs[name] = db;
        return db;
    }

    public static string SafeFileName(string name)
    {
        var bad = Path.GetInvalidFileNameChars();
        return new string(name.Select(c => bad.Contains(c) || c == '\\' || c == ':' ? '_' : c).ToArray());
    }

    public Database Find(string name) => name != null && Dbs.TryGetValue(name, out var d) ? d : null;

    public Database CreateDatabase(string name)
    {
        if (Dbs.ContainsKey(name)) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.", 16);
        // The new database starts as an empty SQLite file. SQL Server copies the objects of the
        // model database into every new database.
        var path = Path.Combine(DataDir, SafeFileName(name) + ".sqlite");
        foreach (var f in new[] { path, path + "-wal", path + "-shm" }) if (File.Exists(f)) File.Delete(f);
        return OpenDb(name, path, NextDbId());
    }

    public void DropDatabase(string name)
    {
        var db = Find(name) ?? throw new SqlError(3701, $"Cannot drop the database '{name}', because it does not exist or you do not have permission.", 16);
        if (SystemDbs.Contains(db.Name.ToLowerInvariant())) throw new SqlError(3708, $"Cannot drop the database '{db.Name}' because it is a system database.", 16);
        // Nothing here checks whether the database is in use, so it is closed and deleted anyway.
        // SQL Server refuses to drop a database that is in use (error 3702).
        db.Close();
        Dbs.Remove(db.Name);
        foreach (var f in new[] { db.FilePath, db.FilePath + "-wal", db.FilePath + "-shm" }) if (File.Exists(f)) File.Delete(f);
    }

    /// <summary>Where a BACKUP/RESTORE path goes. Unix absolute paths are used as they are (a backslash in one is a
    /// folder separator, as for a program running with MONO_IOMAP=all); Windows paths
    /// (C:\dir\x.bak, \\host\share\x.bak) and relative names are mapped under &lt;data&gt;/backup/
    /// (e.g. C:\backup\x.bak -> &lt;data&gt;/backup/C/backup/x.bak), or under $SQLSTANDIN_BACKUP_DIR if set.</summary>
    public string MapBackupPath(string p)
    {
        p = p.Trim();
        if (p.StartsWith("/")) return p.Replace('\\', '/');
        string root = Environment.GetEnvironmentVariable("SQLSTANDIN_BACKUP_DIR") ?? Path.Combine(DataDir, "backup");
        var parts = p.Replace('/', '\\').Split('\\', StringSplitOptions.RemoveEmptyEntries).Select(x => x.TrimEnd(':')).Where(x => x.Length > 0 && x != "." && x != "..");
        return Path.Combine(new[] { root }.Concat(parts.Select(SafeFileName)).ToArray());
    }

    public void Backup(Database db, string path)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        if (File.Exists(path)) File.Delete(path);
        // VACUUM INTO writes a SQLite copy of the database, not SQL Server's backup format.
        // Restore copies a file back in as a SQLite database, so a .bak written by a real SQL
        // Server cannot be restored in this stub.
        db.Exec("VACUUM INTO $a", path);
    }

    public Database Restore(string name, string path, bool replace)
    {
        if (!File.Exists(path)) throw new SqlError(3201, $"Cannot open backup device '{path}'. Operating system error 2(The system cannot find the file specified.).", 16);
        // The replace argument is ignored, so an existing database of that name is always
        // overwritten. SQL Server can refuse to restore over an existing database unless WITH
        // REPLACE is given.
        var db = Find(name);
        if (db != null)
        {
            // Only an open SQLite transaction counts as use in this stub. SQL Server needs
            // exclusive access and also refuses while another session is merely connected to the
            // database.
            if (db.InTx) throw new SqlError(3101, "Exclusive access could not be obtained because the database is in use.", 16);
            db.Close();
            foreach (var f in new[] { db.FilePath + "-wal", db.FilePath + "-shm" }) if (File.Exists(f)) File.Delete(f);
            File.Copy(path, db.FilePath, true);
            db.Open();
            db.SetInfo("name", db.Name);
            db.SetInfo("dbid", db.DbId.ToString());
            return db;
        }
        var np = Path.Combine(DataDir, SafeFileName(name) + ".sqlite");
        File.Copy(path, np, true);
        return OpenDb(name, np, NextDbId());
    }
}
