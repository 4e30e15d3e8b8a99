// System catalog views of the SQL Server stand-in (sys.*, INFORMATION_SCHEMA.*, master.dbo.sysdatabases).
namespace SqlServerStandIn;

public sealed class SysView
{
    public List<ColInfo> Cols;
    Func<Session, IEnumerable<object[]>> fn;
    public IEnumerable<object[]> Rows(Session s) => fn(s);

    static ColInfo C(string n, SqlType t) => new(n, t);
    static SqlType N(int n) => SqlType.NVarChar(n);

    static SysView Make(Func<Session, IEnumerable<object[]>> f, params ColInfo[] cols) => new() { Cols = cols.ToList(), fn = f };

    static int SysTypeId(TK k) => k switch
    {
        TK.Image => 34, TK.Text => 35, TK.Guid => 36, TK.Date => 40, TK.Time => 41, TK.DateTime2 => 42, TK.DateTimeOffset => 43, TK.TinyInt => 48,
        TK.SmallInt => 52, TK.Int => 56, TK.SmallDateTime => 58, TK.Real => 59, TK.Money => 60, TK.DateTime => 61, TK.Float => 62, TK.Variant => 98,
        TK.NText => 99, TK.Bit => 104, TK.Decimal => 106, TK.SmallMoney => 122, TK.BigInt => 127, TK.VarBinary => 165, TK.VarChar => 167,
        TK.Binary => 173, TK.Char => 175, TK.NVarChar => 231, TK.NChar => 239, TK.Xml => 241, _ => 231
    };

    static IEnumerable<(Table t, bool temp)> TablesOf(Session s, Database db) =>
        db.Name.Equals("tempdb", StringComparison.OrdinalIgnoreCase)
            ? s.Temp.Values.Select(t => (t, true)).Concat(db.Tables.Values.Select(t => (t, false)))
            : db.Tables.Values.Select(t => (t, false));

    public static SysView Find(string schema, string name, Database db)
    {
        string sch = schema?.ToLowerInvariant();
        string n = name.ToLowerInvariant();
        if (sch == "information_schema")
        {
            switch (n)
            {
                case "tables":
                    return Make(s => TablesOf(s, db).Select(x => new object[] { db.Name, "dbo", x.t.Name, "BASE TABLE" })
                        .Concat(db.Modules.Values.Where(m => m.Kind == "V").Select(m => new object[] { db.Name, "dbo", m.Name, "VIEW" })),
                        C("TABLE_CATALOG", N(128)), C("TABLE_SCHEMA", N(128)), C("TABLE_NAME", N(128)), C("TABLE_TYPE", SqlType.VarChar(10)));
                case "columns":
                    return Make(s => TablesOf(s, db).SelectMany(x => x.t.Def.Columns.Select((c, i) => new object[]
                        {
                            db.Name, "dbo", x.t.Name, c.Name, i + 1, c.DefaultSql == null ? null : "(" + c.DefaultSql + ")", c.Nullable ? "YES" : "NO",
                            V.TypeName(c.Type) == "numeric" ? "decimal" : V.TypeName(c.Type),
                            c.Type.IsString || c.Type.IsBinary ? (object)c.Type.Length : null,
                            c.Type.IsString ? (object)(c.Type.Length < 0 ? -1 : c.Type.IsUnicode ? c.Type.Length * 2 : c.Type.Length) : null,
                            c.Type.IsNumeric ? (object)(byte)(c.Type.Kind == TK.Decimal ? c.Type.Precision : c.Type.Kind switch { TK.Int => 10, TK.BigInt => 19, TK.SmallInt => 5, TK.TinyInt => 3, TK.Float => 53, TK.Real => 24, TK.Money => 19, _ => 1 }) : null,
                            c.Type.IsNumeric ? (object)(int)c.Type.Scale : null,
                            c.Type.IsDateLike ? (object)(short)(c.Type.Kind == TK.DateTime ? 3 : c.Type.Kind == TK.Date ? 0 : 7) : null,
                            c.Type.IsString ? "SQL_Latin1_General_CP1_CI_AS" : null
                        })),
                        C("TABLE_CATALOG", N(128)), C("TABLE_SCHEMA", N(128)), C("TABLE_NAME", N(128)), C("COLUMN_NAME", N(128)), C("ORDINAL_POSITION", SqlType.Int),
                        C("COLUMN_DEFAULT", N(4000)), C("IS_NULLABLE", SqlType.VarChar(3)), C("DATA_TYPE", N(128)), C("CHARACTER_MAXIMUM_LENGTH", SqlType.Int),
                        C("CHARACTER_OCTET_LENGTH", SqlType.Int), C("NUMERIC_PRECISION", SqlType.TinyInt), C("NUMERIC_SCALE", SqlType.Int), C("DATETIME_PRECISION", SqlType.SmallInt),
                        C("COLLATION_NAME", N(128)));
                case "views":
                    return Make(s => db.Modules.Values.Where(m => m.Kind == "V").Select(m => new object[] { db.Name, "dbo", m.Name, m.Text }),
                        C("TABLE_CATALOG", N(128)), C("TABLE_SCHEMA", N(128)), C("TABLE_NAME", N(128)), C("VIEW_DEFINITION", N(4000)));
                case "routines":
                    return Make(s => db.Modules.Values.Where(m => m.Kind != "V").Select(m => new object[] { db.Name, "dbo", m.Name, m.Kind == "P" ? "PROCEDURE" : "FUNCTION", m.Text }),
                        C("ROUTINE_CATALOG", N(128)), C("ROUTINE_SCHEMA", N(128)), C("ROUTINE_NAME", N(128)), C("ROUTINE_TYPE", N(20)), C("ROUTINE_DEFINITION", N(4000)));
                case "schemata":
                    return Make(s => new[] { new object[] { db.Name, "dbo", "dbo" } }, C("CATALOG_NAME", N(128)), C("SCHEMA_NAME", N(128)), C("SCHEMA_OWNER", N(128)));
            }
            return null;
        }
        bool sys = sch == "sys" || sch == null || sch == "dbo";
        if (!sys) return null;
        switch (n)
        {
            // Every database gets the same fixed values here (compatibility level 150, SIMPLE
            // recovery, ONLINE, MULTI_USER) and only some of the columns. SQL Server instead
            // reports each database's own settings, and there owner_sid is typed varbinary(85)
            // rather than int.
            case "databases" when sch == "sys":
                return Make(s => s.Srv.Dbs.Values.OrderBy(d => d.DbId).Select(d => new object[]
                    { d.Name, d.DbId, d.Created, (byte)150, "SQL_Latin1_General_CP1_CI_AS", (byte)0, "MULTI_USER", (byte)0, "ONLINE", (byte)3, "SIMPLE", false, 0x01 }),
                    C("name", N(128)), C("database_id", SqlType.Int), C("create_date", SqlType.DateTime), C("compatibility_level", SqlType.TinyInt), C("collation_name", N(128)),
                    C("user_access", SqlType.TinyInt), C("user_access_desc", N(60)), C("state", SqlType.TinyInt), C("state_desc", N(60)), C("recovery_model", SqlType.TinyInt),
                    C("recovery_model_desc", N(60)), C("is_read_only", SqlType.Bit), C("owner_sid", SqlType.Int));
            case "sysdatabases":
                return Make(s => s.Srv.Dbs.Values.OrderBy(d => d.DbId).Select(d => new object[] { d.Name, (short)d.DbId, d.Created, d.FilePath, (short)0, 65536, (byte)150, new byte[] { 1 } }),
                    C("name", N(128)), C("dbid", SqlType.SmallInt), C("crdate", SqlType.DateTime), C("filename", N(260)), C("mode", SqlType.SmallInt), C("status", SqlType.Int),
                    C("cmptlevel", SqlType.TinyInt), C("sid", new SqlType(TK.VarBinary, 85)));
            case "tables" when sch == "sys":
                return Make(s => TablesOf(s, db).Select(x => new object[] { x.t.Name, (int)x.t.Def.ObjectId, 1, 0, "U ", "USER_TABLE", x.t.Def.Created, x.t.Def.Created, false, false }),
                    C("name", N(128)), C("object_id", SqlType.Int), C("schema_id", SqlType.Int), C("parent_object_id", SqlType.Int), C("type", new SqlType(TK.Char, 2)),
                    C("type_desc", N(60)), C("create_date", SqlType.DateTime), C("modify_date", SqlType.DateTime), C("is_ms_shipped", SqlType.Bit), C("is_published", SqlType.Bit));
            case "views" when sch == "sys":
                return Make(s => db.Modules.Values.Where(m => m.Kind == "V").Select(m => new object[] { m.Name, (int)m.ObjectId, 1, "V ", "VIEW", m.Created, m.Created }),
                    C("name", N(128)), C("object_id", SqlType.Int), C("schema_id", SqlType.Int), C("type", new SqlType(TK.Char, 2)), C("type_desc", N(60)), C("create_date", SqlType.DateTime), C("modify_date", SqlType.DateTime));
            case "procedures" when sch == "sys":
                return Make(s => db.Modules.Values.Where(m => m.Kind == "P").Select(m => new object[] { m.Name, (int)m.ObjectId, 1, "P ", "SQL_STORED_PROCEDURE", m.Created, m.Created }),
                    C("name", N(128)), C("object_id", SqlType.Int), C("schema_id", SqlType.Int), C("type", new SqlType(TK.Char, 2)), C("type_desc", N(60)), C("create_date", SqlType.DateTime), C("modify_date", SqlType.DateTime));
            case "objects" when sch == "sys":
            case "all_objects" when sch == "sys":
            case "sysobjects":
                {
                    Func<Session, IEnumerable<object[]>> rows = s =>
                    {
                        var list = new List<object[]>();
                        foreach (var (t, _) in TablesOf(s, db))
                        {
                            list.Add(new object[] { t.Name, (int)t.Def.ObjectId, 1, 0, "U ", "USER_TABLE", t.Def.Created, t.Def.Created });
                            // All key constraints of one table share a single object_id (table id
                            // times 100 plus 1), and all of its defaults share table id times 100
                            // plus 2. In SQL Server, each of these objects has its own object_id.
                            foreach (var k in t.Def.Constraints)
                                list.Add(new object[] { k.Name, (int)(t.Def.ObjectId * 100 + 1), 1, (int)t.Def.ObjectId, k.Kind == "PK" ? "PK" : "UQ", k.Kind == "PK" ? "PRIMARY_KEY_CONSTRAINT" : "UNIQUE_CONSTRAINT", t.Def.Created, t.Def.Created });
                            foreach (var c in t.Def.Columns.Where(c => c.DefaultName != null))
                                list.Add(new object[] { c.DefaultName, (int)(t.Def.ObjectId * 100 + 2), 1, (int)t.Def.ObjectId, "D ", "DEFAULT_CONSTRAINT", t.Def.Created, t.Def.Created });
                        }
                        foreach (var m in db.Modules.Values)
                            list.Add(new object[] { m.Name, (int)m.ObjectId, 1, 0, m.Kind == "V" ? "V " : m.Kind == "P" ? "P " : "FN", m.Kind == "V" ? "VIEW" : m.Kind == "P" ? "SQL_STORED_PROCEDURE" : "SQL_SCALAR_FUNCTION", m.Created, m.Created });
                        return list;
                    };
                    if (n == "sysobjects")
                        return Make(s => rows(s).Select(r => new object[] { r[0], r[1], r[4], r[4], (short)1, r[3], r[6] }),
                            C("name", N(128)), C("id", SqlType.Int), C("xtype", new SqlType(TK.Char, 2)), C("type", new SqlType(TK.Char, 2)), C("uid", SqlType.SmallInt), C("parent_obj", SqlType.Int), C("crdate", SqlType.DateTime));
                    return Make(rows, C("name", N(128)), C("object_id", SqlType.Int), C("schema_id", SqlType.Int), C("parent_object_id", SqlType.Int), C("type", new SqlType(TK.Char, 2)),
                        C("type_desc", N(60)), C("create_date", SqlType.DateTime), C("modify_date", SqlType.DateTime));
                }
            case "columns" when sch == "sys":
            case "all_columns" when sch == "sys":
                return Make(s => TablesOf(s, db).SelectMany(x => x.t.Def.Columns.Select((c, i) => new object[]
                    {
                        (int)x.t.Def.ObjectId, c.Name, i + 1, (byte)SysTypeId(c.Kind), SysTypeId(c.Kind), Session.ByteLength(c.Type), (byte)(c.Type.Kind == TK.Decimal ? c.Type.Precision : 0),
                        (byte)c.Type.Scale, c.Nullable, c.Identity, false
                    })),
                    C("object_id", SqlType.Int), C("name", N(128)), C("column_id", SqlType.Int), C("system_type_id", SqlType.TinyInt), C("user_type_id", SqlType.Int),
                    C("max_length", SqlType.SmallInt), C("precision", SqlType.TinyInt), C("scale", SqlType.TinyInt), C("is_nullable", SqlType.Bit), C("is_identity", SqlType.Bit), C("is_computed", SqlType.Bit));
            case "syscolumns":
                return Make(s => TablesOf(s, db).SelectMany(x => x.t.Def.Columns.Select((c, i) => new object[] { (int)x.t.Def.ObjectId, c.Name, (short)(i + 1), (byte)SysTypeId(c.Kind), Session.ByteLength(c.Type) })),
                    C("id", SqlType.Int), C("name", N(128)), C("colid", SqlType.SmallInt), C("xtype", SqlType.TinyInt), C("length", SqlType.SmallInt));
            case "schemas" when sch == "sys":
                // Only dbo and sys are listed. SQL Server's sys.schemas also holds guest,
                // INFORMATION_SCHEMA and the fixed database role schemas.
                return Make(s => new[] { new object[] { "dbo", 1, 1 }, new object[] { "sys", 4, 4 } }, C("name", N(128)), C("schema_id", SqlType.Int), C("principal_id", SqlType.Int));
            case "types" when sch == "sys":
                return Make(s => Enum.GetValues<TK>().Where(k => k != TK.Null).Select(k => new object[] { V.TypeName(new SqlType(k)), (byte)SysTypeId(k), SysTypeId(k) }).GroupBy(r => r[0]).Select(g => g.First()),
                    C("name", N(128)), C("system_type_id", SqlType.TinyInt), C("user_type_id", SqlType.Int));
            case "default_constraints" when sch == "sys":
                return Make(s => TablesOf(s, db).SelectMany(x => x.t.Def.Columns.Select((c, i) => (c, i)).Where(z => z.c.DefaultName != null)
                        .Select(z => new object[] { z.c.DefaultName, (int)(x.t.Def.ObjectId * 100 + 2), (int)x.t.Def.ObjectId, z.i + 1, "(" + z.c.DefaultSql + ")" })),
                    C("name", N(128)), C("object_id", SqlType.Int), C("parent_object_id", SqlType.Int), C("parent_column_id", SqlType.Int), C("definition", N(4000)));
            case "key_constraints" when sch == "sys":
                return Make(s => TablesOf(s, db).SelectMany(x => x.t.Def.Constraints.Select(k => new object[] { k.Name, (int)(x.t.Def.ObjectId * 100 + 1), (int)x.t.Def.ObjectId, k.Kind == "PK" ? "PK" : "UQ" })),
                    C("name", N(128)), C("object_id", SqlType.Int), C("parent_object_id", SqlType.Int), C("type", new SqlType(TK.Char, 2)));
            case "indexes" when sch == "sys":
                // Only constraints appear as indexes, each one with type 1 (clustered), and no
                // heap rows are listed. SQL Server gives each index its real type and lists a heap
                // row for every table that has no clustered index.
                return Make(s => TablesOf(s, db).SelectMany(x => x.t.Def.Constraints.Select((k, i) => new object[] { (int)x.t.Def.ObjectId, k.Name, i + 1, (byte)1, k.Kind == "PK", true })),
                    C("object_id", SqlType.Int), C("name", N(128)), C("index_id", SqlType.Int), C("type", SqlType.TinyInt), C("is_primary_key", SqlType.Bit), C("is_unique", SqlType.Bit));
            case "master_files" when sch == "sys":
                return Make(s => s.Srv.Dbs.Values.OrderBy(d => d.DbId).Select(d => new object[]
                    { d.DbId, 1, (byte)0, "ROWS", d.Name, d.FilePath, "ONLINE", (int)Math.Max(1, (d.FileSizeBytes() + 8191) / 8192), -1, 8192, false }),
                    C("database_id", SqlType.Int), C("file_id", SqlType.Int), C("type", SqlType.TinyInt), C("type_desc", N(60)), C("name", N(128)), C("physical_name", N(260)),
                    C("state_desc", N(60)), C("size", SqlType.Int), C("max_size", SqlType.Int), C("growth", SqlType.Int), C("is_percent_growth", SqlType.Bit));
            case "database_files" when sch == "sys":
                return Make(s => new[] { new object[] { 1, (byte)0, "ROWS", db.Name, db.FilePath, "ONLINE", (int)Math.Max(1, (db.FileSizeBytes() + 8191) / 8192), -1, 8192 } },
                    C("file_id", SqlType.Int), C("type", SqlType.TinyInt), C("type_desc", N(60)), C("name", N(128)), C("physical_name", N(260)), C("state_desc", N(60)),
                    C("size", SqlType.Int), C("max_size", SqlType.Int), C("growth", SqlType.Int));
            // Both names return only the current session, using the sysprocesses column names. In
            // SQL Server, each view lists every session, and sys.dm_exec_sessions has its own
            // columns such as session_id and login_name.
            case "sysprocesses" or "dm_exec_sessions" when sch == "sys":
                return Make(s => new[] { new object[] { (short)s.Spid, (short)s.CurrentDb.DbId, "sa", "runnable" } }, C("spid", SqlType.SmallInt), C("dbid", SqlType.SmallInt), C("loginame", N(128)), C("status", N(30)));
        }
        return null;
    }
}
