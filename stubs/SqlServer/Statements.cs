// DML, DDL, cursors, EXEC and metadata functions of the SQL Server stand-in session.
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public sealed partial class Session
{
    static readonly bool StrictAddDefault = Environment.GetEnvironmentVariable("SQLSTANDIN_STRICT_ADD_DEFAULT") == "1";

    // ------------------------------------------------------------------ tables
    public Table ResolveForWrite(SchemaObjectName so, Exec x)
    {
        string name = so.BaseIdentifier.Value;
        if (name.StartsWith("#")) return FindTemp(name) ?? throw new SqlError(208, $"Invalid object name '{name}'.", 16, true);
        var db = so.DatabaseIdentifier == null ? CurrentDb : Srv.Find(so.DatabaseIdentifier.Value) ?? throw new SqlError(911, $"Database '{so.DatabaseIdentifier.Value}' does not exist. Make sure that the name is entered correctly.");
        if (db.Tables.TryGetValue(name, out var t)) return t;
        throw new SqlError(208, $"Invalid object name '{name}'.", 16, true);
    }

    public Table TryResolveTable(string name)
    {
        if (name == null) return null;
        var parts = SplitName(name);
        string n = parts[^1];
        if (n.StartsWith("#")) return FindTemp(n);
        var db = parts.Count >= 3 && parts[^3].Length > 0 ? Srv.Find(parts[^3]) : CurrentDb;
        if (db == null) return null;
        return db.Tables.TryGetValue(n, out var t) ? t : null;
    }

    static List<string> SplitName(string s)
    {
        var parts = new List<string>();
        var cur = new System.Text.StringBuilder();
        bool br = false, q = false;
        foreach (char c in s.Trim())
        {
            if (br) { if (c == ']') br = false; else cur.Append(c); continue; }
            if (q) { if (c == '"') q = false; else cur.Append(c); continue; }
            if (c == '[') br = true;
            else if (c == '"') q = true;
            else if (c == '.') { parts.Add(cur.ToString()); cur.Clear(); }
            else cur.Append(c);
        }
        parts.Add(cur.ToString());
        return parts;
    }

    public TableDef TableDefFrom(string name, TableDefinition def)
    {
        var td = new TableDef { Name = name, Created = DateTime.Now };
        foreach (var c in def.ColumnDefinitions)
        {
            if (td.ColIndex(c.ColumnIdentifier.Value) >= 0)
                throw new SqlError(2705, $"Column names in each table must be unique. Column name '{c.ColumnIdentifier.Value}' in table '{name}' is specified more than once.");
            td.Columns.Add(ColumnFrom(c, td));
        }
        foreach (var tc in def.TableConstraints) AddConstraint(td, tc, null);
        return td;
    }

    static string FragmentText(TSqlFragment f) =>
        string.Concat(f.ScriptTokenStream.Skip(f.FirstTokenIndex).Take(f.LastTokenIndex - f.FirstTokenIndex + 1).Select(t => t.Text));

    ColumnDef ColumnFrom(ColumnDefinition c, TableDef td)
    {
        SqlType type;
        if (c.DataType == null && c.ComputedColumnExpression != null) type = SqlType.NVarCharMax;
        else type = Compiler.TypeFromRef(c.DataType, false);
        var cd = new ColumnDef { Name = c.ColumnIdentifier.Value, Type = type };
        if (c.IdentityOptions != null)
        {
            cd.Identity = true; cd.Nullable = false;
            if (c.IdentityOptions.IdentitySeed != null) cd.Seed = (long)V.ToDecimal(LiteralValue(c.IdentityOptions.IdentitySeed));
            if (c.IdentityOptions.IdentityIncrement != null) cd.Incr = (long)V.ToDecimal(LiteralValue(c.IdentityOptions.IdentityIncrement));
        }
        if (c.DefaultConstraint != null) { cd.DefaultSql = FragmentText(c.DefaultConstraint.Expression); cd.DefaultName = c.DefaultConstraint.ConstraintIdentifier?.Value; }
        foreach (var k in c.Constraints)
        {
            switch (k)
            {
                case NullableConstraintDefinition n: cd.Nullable = n.Nullable; break;
                case UniqueConstraintDefinition u:
                    td.Constraints.Add(new ConstraintDef { Name = u.ConstraintIdentifier?.Value ?? $"{(u.IsPrimaryKey ? "PK" : "UQ")}__{td.Name}__{Guid.NewGuid().ToString("N")[..16].ToUpperInvariant()}", Kind = u.IsPrimaryKey ? "PK" : "UQ", Columns = { cd.Name } });
                    if (u.IsPrimaryKey) cd.Nullable = false;
                    break;
                case DefaultConstraintDefinition d: cd.DefaultSql = FragmentText(d.Expression); cd.DefaultName = d.ConstraintIdentifier?.Value; break;
            }
        }
        return cd;
    }

    static object LiteralValue(ScalarExpression e) => e switch
    {
        IntegerLiteral i => decimal.Parse(i.Value, V.Inv),
        NumericLiteral n => decimal.Parse(n.Value, V.Inv),
        UnaryExpression u when u.UnaryExpressionType == UnaryExpressionType.Negative => -(decimal)LiteralValue(u.Expression),
        ParenthesisExpression p => LiteralValue(p.Expression),
        _ => 1m
    };

    void AddConstraint(TableDef td, ConstraintDefinition tc, Table existing)
    {
        switch (tc)
        {
            case UniqueConstraintDefinition u:
                {
                    var cols = u.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers[^1].Value).ToList();
                    foreach (var c in cols) if (td.ColIndex(c) < 0) throw new SqlError(1911, $"Column name '{c}' does not exist in the target table or view.");
                    string name = u.ConstraintIdentifier?.Value ?? $"{(u.IsPrimaryKey ? "PK" : "UQ")}__{td.Name}__{Guid.NewGuid().ToString("N")[..16].ToUpperInvariant()}";
                    if (u.IsPrimaryKey && td.Constraints.Any(k => k.Kind == "PK")) throw new SqlError(1779, $"Table '{td.Name}' already has a primary key defined on it.");
                    var cd = new ConstraintDef { Name = name, Kind = u.IsPrimaryKey ? "PK" : "UQ", Columns = cols };
                    if (existing != null)
                    {
                        var idx = cols.Select(td.ColIndex).ToArray();
                        var keys = new HashSet<object[]>(V.KeyComparer.I);
                        foreach (var r in existing.Rows)
                            if (!keys.Add(idx.Select(i => V.HashKey(r.V[i])).ToArray()))
                                throw new SqlError(1505, $"The CREATE UNIQUE INDEX statement terminated because a duplicate key was found for the object name 'dbo.{td.Name}' and the index name '{name}'.");
                    }
                    td.Constraints.Add(cd);
                    if (u.IsPrimaryKey) foreach (var c in cols) td.Columns[td.ColIndex(c)].Nullable = false;
                    break;
                }
            case DefaultConstraintDefinition d:
                {
                    string col = d.Column?.Value;
                    int i = col == null ? -1 : td.ColIndex(col);
                    if (i < 0) throw new SqlError(1752, $"Column '{col}' in table '{td.Name}' is invalid for creating a default constraint.");
                    if (td.Columns[i].DefaultSql != null) throw new SqlError(1781, $"Column already has a DEFAULT bound to it.");
                    td.Columns[i].DefaultSql = FragmentText(d.Expression);
                    td.Columns[i].DefaultName = d.ConstraintIdentifier?.Value;
                    td.Columns[i].DefaultExpr = null;
                    break;
                }
        }
    }

    bool ObjectExists(Database db, string name) => db.Tables.ContainsKey(name) || db.Modules.ContainsKey(name);

    public Table CreateTableObject(SchemaObjectName so, TableDef def, Exec x)
    {
        string name = so.BaseIdentifier.Value;
        def.Name = name;
        def.Created = DateTime.Now;
        if (name.StartsWith("#"))
        {
            def.ObjectId = name.StartsWith("##") ? -Spid : Interlocked.Decrement(ref nextTempId);
            var t = new Table(def, null);
            if (name.StartsWith("##"))
            {
                if (Srv.GlobalTemp.ContainsKey(name)) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
                Srv.GlobalTemp[name] = t;
            }
            else
            {
                if (Temp.ContainsKey(name)) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
                Temp[name] = t;
            }
            Server.Bump();
            return t;
        }
        var db = so.DatabaseIdentifier == null ? CurrentDb : Srv.Find(so.DatabaseIdentifier.Value) ?? throw new SqlError(911, $"Database '{so.DatabaseIdentifier.Value}' does not exist. Make sure that the name is entered correctly.");
        if (ObjectExists(db, name)) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
        Touch(db);
        def.ObjectId = Interlocked.Increment(ref Srv.NextObjectId);
        return db.CreateTable(def);
    }

    void CreateTable(CreateTableStatement ct, Exec x)
    {
        var def = TableDefFrom(ct.SchemaObjectName.BaseIdentifier.Value, ct.Definition);
        CreateTableObject(ct.SchemaObjectName, def, x);
    }

    object EvalDefault(ColumnDef c, Exec x)
    {
        if (c.DefaultSql == null) return null;
        if (c.DefaultExpr == null)
        {
            var script = Parse("SELECT " + c.DefaultSql);
            var sel = (SelectStatement)script.Batches[0].Statements[0];
            var se = (SelectScalarExpression)((QuerySpecification)sel.QueryExpression).SelectElements[0];
            c.DefaultExpr = new Compiler(this, new Frame()).Expr(se.Expression, new Scope(null));
        }
        var v = c.DefaultExpr.F(new Env(Array.Empty<object>(), null, x));
        return Exec.StoreAs(v, c.Type);
    }

    void AlterAdd(AlterTableAddTableElementStatement at, Exec x)
    {
        var t = ResolveForWrite(at.SchemaObjectName, x);
        if (t.Db != null) Touch(t.Db);
        foreach (var c in at.Definition.ColumnDefinitions)
            if (t.Def.ColIndex(c.ColumnIdentifier.Value) >= 0)
                throw new SqlError(2705, $"Column names in each table must be unique. Column name '{c.ColumnIdentifier.Value}' in table '{t.Name}' is specified more than once.");
        foreach (var c in at.Definition.ColumnDefinitions)
        {
            var tmp = new TableDef { Name = t.Name };
            var cd = ColumnFrom(c, tmp);
            // By default the stub fills existing rows with the default value whenever a default is
            // given, even for a nullable column added without WITH VALUES; SQL Server leaves those
            // rows NULL in that case. The stub matches SQL Server only when
            // SQLSTANDIN_STRICT_ADD_DEFAULT is set to 1.
            bool fill = cd.DefaultSql != null && (!StrictAddDefault || !cd.Nullable || c.DefaultConstraint?.WithValues == true);
            if (!cd.Nullable && cd.DefaultSql == null && !cd.Identity && t.Rows.Count > 0)
                throw new SqlError(4901, $"ALTER TABLE only allows columns to be added that can contain nulls, or have a DEFAULT definition specified, or the column being added is an identity or timestamp column, or alternatively if none of the previous conditions are satisfied the table must be empty to allow addition of this column. Column '{cd.Name}' cannot be added to non-empty table '{t.Name}' because it does not satisfy these conditions.");
            Func<object> filler = null;
            if (cd.Identity) { var tt = t; filler = () => tt.NextIdentity(cd); }
            else if (fill) filler = () => EvalDefault(cd, x);
            if (t.Db != null) t.Db.AddColumn(t, cd, filler);
            else
            {
                t.Def.Columns.Add(cd);
                foreach (var r in t.Rows) { var nv = r.V.Append(filler?.Invoke()).ToArray(); r.V = nv; }
                Server.Bump();
            }
            foreach (var k in tmp.Constraints) { t.Def.Constraints.Add(k); }
        }
        foreach (var tc in at.Definition.TableConstraints)
        {
            AddConstraint(t.Def, tc, t);
            if (t.Db != null) t.Db.SaveDef(t); else Server.Bump();
        }
        t.DropCache();
    }

    void AlterColumn(AlterTableAlterColumnStatement ac, Exec x)
    {
        var t = ResolveForWrite(ac.SchemaObjectName, x);
        int i = t.Def.ColIndex(ac.ColumnIdentifier.Value);
        if (i < 0) throw new SqlError(4924, $"ALTER TABLE ALTER COLUMN failed because column '{ac.ColumnIdentifier.Value}' does not exist in table '{t.Name}'.");
        if (t.Db != null) Touch(t.Db);
        var col = t.Def.Columns[i];
        if (ac.DataType != null)
        {
            var nt = Compiler.TypeFromRef(ac.DataType, false);
            var old = col.Type;
            Func<object, object> conv = v =>
            {
                if (v == null) return null;
                var r = V.Convert(v, old, nt);
                if (r is string s && nt.Length > 0 && V.RTrim(s).Length > nt.Length) throw new SqlError(2628, "String or binary data would be truncated.");
                return Exec.StoreAs(r, nt);
            };
            if (t.Db != null) t.Db.RewriteColumn(t, i, conv);
            else foreach (var r in t.Rows) r.V[i] = conv(r.V[i]);
            col.Type = nt;
        }
        if (ac.AlterTableAlterColumnOption == AlterTableAlterColumnOption.NoOptionDefined || ac.AlterTableAlterColumnOption == AlterTableAlterColumnOption.Null || ac.AlterTableAlterColumnOption == AlterTableAlterColumnOption.NotNull)
        {
            // nullability: "NOT NULL" / "NULL" after the type
            var text = FragmentText(ac).ToUpperInvariant();
            // When neither NULL nor NOT NULL ends the ALTER COLUMN text, the stub leaves the
            // column's nullability as it was. SQL Server, under default settings, makes a column
            // altered without either keyword nullable.
            if (System.Text.RegularExpressions.Regex.IsMatch(text, @"NOT\s+NULL\s*$"))
            {
                if (t.Rows.Any(r => r.V[i] == null)) throw new SqlError(515, $"Cannot insert the value NULL into column '{col.Name}', table '{t.Name}'; column does not allow nulls. UPDATE fails.");
                col.Nullable = false;
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(text, @"\bNULL\s*$")) col.Nullable = true;
        }
        if (t.Db != null) t.Db.SaveDef(t); else Server.Bump();
        t.DropCache();
    }

    void AlterDrop(AlterTableDropTableElementStatement ad, Exec x)
    {
        var t = ResolveForWrite(ad.SchemaObjectName, x);
        if (t.Db != null) Touch(t.Db);
        foreach (var el in ad.AlterTableDropTableElements)
        {
            string name = el.Name.Value;
            if (el.TableElementType == TableElementType.Column)
            {
                int i = t.Def.ColIndex(name);
                if (i < 0) { if (el.IsIfExists) continue; throw new SqlError(4924, $"ALTER TABLE DROP COLUMN failed because column '{name}' does not exist in table '{t.Name}'."); }
                var col = t.Def.Columns[i];
                // Only a named default blocks the drop here, so a column whose default was
                // declared without a name is dropped along with it. SQL Server gives every default
                // constraint a system-generated name and refuses with error 5074 whenever any
                // default is bound to the column.
                if (col.DefaultName != null) throw new SqlError(5074, $"The object '{col.DefaultName}' is dependent on column '{col.Name}'.");
                if (t.Db != null) t.Db.DropColumn(t, name);
                else
                {
                    t.Def.Columns.RemoveAt(i);
                    foreach (var r in t.Rows) r.V = r.V.Where((_, k) => k != i).ToArray();
                    Server.Bump();
                }
            }
            else
            {
                bool found = false;
                foreach (var c in t.Def.Columns)
                    if (string.Equals(c.DefaultName, name, StringComparison.OrdinalIgnoreCase)) { c.DefaultName = null; c.DefaultSql = null; c.DefaultExpr = null; found = true; }
                found |= t.Def.Constraints.RemoveAll(k => string.Equals(k.Name, name, StringComparison.OrdinalIgnoreCase)) > 0;
                if (!found && !el.IsIfExists) throw new SqlError(3728, $"'{name}' is not a constraint.");
                if (t.Db != null) t.Db.SaveDef(t); else Server.Bump();
                t.DropCache();
            }
        }
    }

    void DropTables(DropTableStatement dt, Exec x)
    {
        foreach (var so in dt.Objects)
        {
            string name = so.BaseIdentifier.Value;
            if (name.StartsWith("#"))
            {
                if (name.StartsWith("##") ? Srv.GlobalTemp.Remove(name) : Temp.Remove(name)) { Server.Bump(); continue; }
                if (dt.IsIfExists) continue;
                throw new SqlError(3701, $"Cannot drop the table '{name}', because it does not exist or you do not have permission.");
            }
            var db = so.DatabaseIdentifier == null ? CurrentDb : Srv.Find(so.DatabaseIdentifier.Value);
            if (db == null || !db.Tables.ContainsKey(name))
            {
                if (dt.IsIfExists) continue;
                throw new SqlError(3701, $"Cannot drop the table '{name}', because it does not exist or you do not have permission.");
            }
            Touch(db);
            db.DropTable(name);
        }
    }

    void SaveModule(TSqlStatement st, SchemaObjectName name, string kind, bool createOnly)
    {
        var db = name.DatabaseIdentifier == null ? CurrentDb : Srv.Find(name.DatabaseIdentifier.Value);
        string n = name.BaseIdentifier.Value;
        if (createOnly && ObjectExists(db, n)) throw new SqlError(2714, $"There is already an object named '{n}' in the database.");
        if (db.Tables.ContainsKey(n)) throw new SqlError(2714, $"There is already an object named '{n}' in the database.");
        Touch(db);
        var text = FragmentText(st);
        var existing = db.Modules.TryGetValue(n, out var m) ? m : null;
        db.SaveModule(new ModuleDef { Name = n, Kind = kind, Text = text, Created = existing?.Created ?? DateTime.Now, ObjectId = existing?.ObjectId ?? Interlocked.Increment(ref Srv.NextObjectId) });
    }

    // ------------------------------------------------------------------ INSERT
    sealed class InsertPlan
    {
        public Table T;
        public int[] Map;                       // source column -> table column
        public List<List<CExpr>> Values;
        public QueryPlan Source;
        public ExecuteSpecification Exec;
    }

    Table TargetTable(TableReference tr, Exec x)
    {
        switch (tr)
        {
            case NamedTableReference nt:
                {
                    var so = nt.SchemaObject;
                    var comp = new Compiler(this, x.F);
                    var t = comp.ResolveTable(so, new Scope(null), out var view, out var sys);
                    if (t == null) throw new SqlError(4406, $"Update or insert of view or function '{so.BaseIdentifier.Value}' failed because it contains a derived or constant field.");
                    return t;
                }
            case VariableTableReference vt:
                return x.F.Find(vt.Variable.Name)?.Table ?? throw new SqlError(1087, $"Must declare the table variable \"{vt.Variable.Name}\".", 15, true);
            default: throw new SqlError(102, "Unsupported INSERT target.");
        }
    }

    InsertPlan CompileInsert(InsertStatement ins, Exec x)
    {
        var spec = ins.InsertSpecification;
        var p = new InsertPlan { T = TargetTable(spec.Target, x) };
        var t = p.T;
        if (spec.Columns.Count > 0)
        {
            p.Map = spec.Columns.Select(c =>
            {
                var n = c.MultiPartIdentifier.Identifiers[^1].Value;
                int i = t.Def.ColIndex(n);
                if (i < 0) throw new SqlError(207, $"Invalid column name '{n}'.", 16, true);
                return i;
            }).ToArray();
        }
        else p.Map = Enumerable.Range(0, t.Def.Columns.Count).Where(i => !t.Def.Columns[i].Identity || IdentityInsert.Contains(t.Name)).ToArray();
        var comp = new Compiler(this, x.F);
        var root = Compiler.CteScope(ins.WithCtesAndXmlNamespaces, null, ins.OptimizerHints);
        switch (spec.InsertSource)
        {
            case ValuesInsertSource vs:
                if (vs.IsDefaultValues) { p.Values = new List<List<CExpr>> { new() }; p.Map = Array.Empty<int>(); break; }
                p.Values = vs.RowValues.Select(r => r.ColumnValues.Select(v => comp.Expr(v, new Scope(root))).ToList()).ToList();
                foreach (var r in p.Values)
                    if (r.Count != p.Map.Length)
                        throw new SqlError(r.Count > p.Map.Length ? 110 : 109, r.Count > p.Map.Length ? "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement." : "There are more columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.", 15, true);
                break;
            case SelectInsertSource ss:
                p.Source = comp.Query(ss.Select, new Scope(root), null);
                if (p.Source.Cols.Count != p.Map.Length)
                    throw new SqlError(120, "The select list for the INSERT statement contains fewer items than the insert list. The number of SELECT values must match the number of INSERT columns.", 15, true);
                break;
            case ExecuteInsertSource es:
                p.Exec = es.Execute;
                break;
        }
        return p;
    }

    void Insert(InsertStatement ins, Exec x)
    {
        var p = Cached(ins, x, () => CompileInsert(ins, x));
        var t = p.T;
        List<object[]> src;
        List<SqlType> srcTypes;
        var env = new Env(Array.Empty<object>(), null, x);
        if (p.Values != null)
        {
            src = p.Values.Select(r => r.Select(c => c.F(env)).ToArray()).ToList();
            srcTypes = p.Values.Count > 0 ? p.Values[0].Select(c => c.Type).ToList() : new List<SqlType>();
        }
        else if (p.Source != null) { src = p.Source.Run(env); srcTypes = p.Source.Cols.Select(c => c.Type).ToList(); }
        else
        {
            var cap = new CaptureOutput(Out);
            var saved = Out;
            Out = cap;
            try { ExecuteSpec(p.Exec, x); } finally { Out = saved; }
            src = cap.Rows ?? new List<object[]>();
            srcTypes = cap.Cols?.Select(c => c.Type).ToList() ?? new List<SqlType>();
        }
        if (t.Db != null) Touch(t.Db);
        var cols = t.Def.Columns;
        bool identInsert = IdentityInsert.Contains(t.Name);
        int idCol = cols.FindIndex(c => c.Identity);
        if (idCol >= 0 && !identInsert && p.Map.Contains(idCol))
            throw new SqlError(544, $"Cannot insert explicit value for identity column in table '{t.Name}' when IDENTITY_INSERT is set to OFF.");
        long? lastId = null;
        foreach (var r in src)
        {
            var v = new object[cols.Count];
            var given = new bool[cols.Count];
            for (int k = 0; k < p.Map.Length; k++)
            {
                int ci = p.Map[k];
                var val = r[k];
                given[ci] = true;
                if (val is DefaultMarker) { given[ci] = false; continue; }
                v[ci] = StoreColumn(val, k < srcTypes.Count ? srcTypes[k] : null, cols[ci], t);
            }
            for (int ci = 0; ci < cols.Count; ci++)
            {
                if (given[ci]) continue;
                if (cols[ci].Identity) { v[ci] = Exec.StoreAs(t.NextIdentity(cols[ci]), cols[ci].Type); lastId = t.IdentCurrent; }
                else if (cols[ci].DefaultSql != null) v[ci] = EvalDefault(cols[ci], x);
            }
            if (idCol >= 0 && given[idCol] && v[idCol] != null) t.NoteExplicitIdentity(cols[idCol], V.ToLong(v[idCol]));
            t.Insert(v);
        }
        if (idCol >= 0 && src.Count > 0)
        {
            if (t.Db != null) t.Db.SaveIdentity(t);
            if (lastId != null) { LastIdentity = lastId; ScopeIdentity = lastId; }
        }
        RowCount = src.Count;
        Done(0xC3, src.Count);
    }

    object StoreColumn(object val, SqlType from, ColumnDef c, Table t)
    {
        if (val == null) return null;
        var ct = c.Type;
        object r;
        try { r = V.Convert(val, from, ct.IsString || ct.IsBinary ? new SqlType(ct.Kind, -1) : ct); }
        catch (SqlError e) when (e.Number == 245 || e.Number == 241 || e.Number == 8114) { throw new SqlError(e.Number, e.Message, 16); }
        if (r is string s && ct.IsString && ct.Length > 0)
        {
            if (s.Length > ct.Length)
            {
                if (V.RTrim(s).Length > ct.Length)
                    throw new SqlError(2628, $"String or binary data would be truncated in table '{(t.Db?.Name ?? "tempdb")}.dbo.{t.Name}', column '{c.Name}'. Truncated value: '{s.Substring(0, ct.Length)}'.", 16);
                s = s.Substring(0, ct.Length);
            }
            if ((ct.Kind == TK.Char || ct.Kind == TK.NChar) && s.Length < ct.Length) s = s.PadRight(ct.Length);
            r = s;
        }
        else if (r is byte[] b && ct.Length > 0 && b.Length > ct.Length)
            throw new SqlError(2628, $"String or binary data would be truncated in table '{(t.Db?.Name ?? "tempdb")}.dbo.{t.Name}', column '{c.Name}'.", 16);
        return r;
    }

    // ------------------------------------------------------------------ UPDATE / DELETE
    sealed class DmlPlan
    {
        public SpecPlan Plan;
        public Table T;
        public List<(int col, int outIdx, AssignmentKind kind)> Sets = new();
        public List<(Variable v, int outIdx, AssignmentKind kind, int col)> VarSets = new();
    }

    DmlPlan CompileDml(TableReference target, FromClause from, WhereClause where, TopRowFilter top, WithCtesAndXmlNamespaces with, IList<OptimizerHint> hints, IList<SetClause> sets, Exec x)
    {
        var comp = new Compiler(this, x.F);
        var root = Compiler.CteScope(with, null, hints);
        var sc = new Scope(root);
        var p = new DmlPlan();
        var plan = new SpecPlan { ImplicitSort = false };
        Binding tb = null;
        FromNode node = null;
        string targetName = target switch
        {
            NamedTableReference nt => nt.Alias?.Value ?? nt.SchemaObject.BaseIdentifier.Value,
            VariableTableReference vt => vt.Alias?.Value ?? vt.Variable.Name,
            _ => throw new SqlError(102, "Unsupported UPDATE/DELETE target.")
        };
        if (from != null)
        {
            foreach (var tr in from.TableReferences)
            {
                var n = comp.FromRefPublic(tr, sc);
                node = node == null ? n : new JoinNode { L = node, R = n, Kind = JoinKind.Cross, Start = node.Start, End = n.End, BindingIdx = node.BindingIdx.Concat(n.BindingIdx).ToList() };
            }
            tb = sc.Bindings.FirstOrDefault(b => string.Equals(b.Alias, targetName, StringComparison.OrdinalIgnoreCase));
            if (tb == null && target is NamedTableReference nt2)
                tb = sc.Bindings.FirstOrDefault(b => string.Equals(b.TableName, nt2.SchemaObject.BaseIdentifier.Value, StringComparison.OrdinalIgnoreCase));
        }
        if (tb == null)
        {
            var n = comp.FromRefPublic(target, sc);
            tb = sc.Bindings[^1];
            node = node == null ? n : new JoinNode { L = node, R = n, Kind = JoinKind.Cross, Start = node.Start, End = n.End, BindingIdx = node.BindingIdx.Concat(n.BindingIdx).ToList() };
        }
        p.T = tb.Table ?? throw new SqlError(4405, $"View or function '{targetName}' is not updatable because the modification affects multiple base tables.");
        plan.From = node;
        plan.W = sc.Width;
        sc.NextSlot = sc.Width;
        if (where?.SearchCondition != null) plan.Where = comp.Pred(where.SearchCondition, sc);
        int rowSlot = tb.Offset + tb.Cols.Count - 1;
        plan.Outs.Add(new CExpr(SqlType.Variant, e => e.Row[rowSlot]));
        if (sets != null)
        {
            foreach (var s in sets)
            {
                if (s is not AssignmentSetClause a) throw new SqlError(102, "Unsupported SET clause.");
                var ce = comp.Expr(a.NewValue, sc);
                int outIdx = plan.Outs.Count;
                plan.Outs.Add(ce);
                int col = -1;
                if (a.Column != null)
                {
                    var cn = a.Column.MultiPartIdentifier.Identifiers[^1].Value;
                    col = p.T.Def.ColIndex(cn);
                    if (col < 0) throw new SqlError(207, $"Invalid column name '{cn}'.", 16, true);
                    if (p.T.Def.Columns[col].Identity) throw new SqlError(8102, $"Cannot update identity column '{cn}'.");
                    p.Sets.Add((col, outIdx, a.AssignmentKind));
                }
                if (a.Variable != null)
                {
                    var v = x.F.Find(a.Variable.Name) ?? throw new SqlError(137, $"Must declare the scalar variable \"{a.Variable.Name}\".", 15, true);
                    p.VarSets.Add((v, outIdx, a.AssignmentKind, col));
                }
            }
        }
        if (top != null) { plan.Top = comp.Expr(top.Expression, sc); plan.TopPercent = top.Percent; }
        plan.Width = sc.NextSlot;
        plan.Cols = plan.Outs.Select(o => new ColInfo("", o.Type)).ToList();
        plan.Windows = sc.Windows ?? new List<WinSpec>();
        p.Plan = plan;
        return p;
    }

    void Update(UpdateStatement us, Exec x)
    {
        var u = us.UpdateSpecification;
        var p = Cached(us, x, () => CompileDml(u.Target, u.FromClause, u.WhereClause, u.TopRowFilter, us.WithCtesAndXmlNamespaces, us.OptimizerHints, u.SetClauses, x));
        var rows = p.Plan.Run(new Env(Array.Empty<object>(), null, x));
        var t = p.T;
        if (t.Db != null && rows.Count > 0) Touch(t.Db);
        var done = new HashSet<Row>(ReferenceEqualityComparer.Instance as IEqualityComparer<Row>);
        int n = 0;
        foreach (var r in rows)
        {
            var row = (Row)r[0];
            if (row == null || !done.Add(row)) continue;
            var nv = (object[])row.V.Clone();
            foreach (var (col, outIdx, kind) in p.Sets)
            {
                var c = t.Def.Columns[col];
                object val = r[outIdx];
                if (val is DefaultMarker) { nv[col] = EvalDefault(c, x); continue; }
                if (kind != AssignmentKind.Equals)
                {
                    var tmp = new Variable { Type = c.Type, Value = row.V[col] };
                    Exec.AssignVar(tmp, val, p.Plan.Outs[outIdx].Type, kind);
                    val = tmp.Value;
                }
                nv[col] = StoreColumn(val, p.Plan.Outs[outIdx].Type, c, t);
            }
            foreach (var (v, outIdx, kind, col) in p.VarSets)
                Exec.AssignVar(v, col >= 0 ? nv[col] : r[outIdx], col >= 0 ? t.Def.Columns[col].Type : p.Plan.Outs[outIdx].Type, col >= 0 ? AssignmentKind.Equals : kind);
            t.Update(row, nv);
            n++;
        }
        RowCount = n;
        Done(0xC5, n);
    }

    void Delete(DeleteStatement ds, Exec x)
    {
        var d = ds.DeleteSpecification;
        var p = Cached(ds, x, () => CompileDml(d.Target, d.FromClause, d.WhereClause, d.TopRowFilter, ds.WithCtesAndXmlNamespaces, ds.OptimizerHints, null, x));
        var rows = p.Plan.Run(new Env(Array.Empty<object>(), null, x));
        var set = new HashSet<Row>(ReferenceEqualityComparer.Instance as IEqualityComparer<Row>);
        foreach (var r in rows) if (r[0] is Row row) set.Add(row);
        if (p.T.Db != null && set.Count > 0) Touch(p.T.Db);
        p.T.Delete(set);
        RowCount = set.Count;
        Done(0xC4, set.Count);
    }

    // ------------------------------------------------------------------ cursors
    void DeclareCursor(string name, CursorDefinition def, Exec x, bool local)
    {
        if (!local && GlobalCursors.ContainsKey(name)) throw new SqlError(16915, $"A cursor with the name '{name}' already exists.");
        var c = new Cursor { Name = name, Select = def.Select, Frame = x.F };
        if (local) x.F.LocalCursors[name] = c; else GlobalCursors[name] = c;
    }

    Cursor FindCursor(CursorId id, Exec x)
    {
        if (id.Name.ValueExpression is VariableReference vr)
        {
            var v = x.F.Find(vr.Name) ?? throw new SqlError(137, $"Must declare the scalar variable \"{vr.Name}\".", 15, true);
            return v.Cursor ?? throw new SqlError(16950, $"The variable '{vr.Name}' does not currently have a cursor allocated to it.");
        }
        string name = id.Name.Identifier?.Value ?? V.ToStr(Eval(id.Name.ValueExpression, x), null);
        if (!id.IsGlobal && x.F.LocalCursors.TryGetValue(name, out var lc)) return lc;
        if (GlobalCursors.TryGetValue(name, out var c)) return c;
        throw new SqlError(16916, $"A cursor with the name '{name}' does not exist.");
    }

    void OpenCursor(Cursor c, Exec x)
    {
        if (c.IsOpen) throw new SqlError(16905, "The cursor is already open.");
        var fx = c.Frame == x.F ? x : new Exec { S = this, F = c.Frame };
        var sp = Cached(c.Select, fx, () => CompileSelect(c.Select, fx));
        c.Rows = sp.Plan.Run(new Env(Array.Empty<object>(), null, fx));
        c.Cols = sp.Plan.Cols;
        c.Pos = -1;
        c.IsOpen = true;
        CursorRows = c.Rows.Count;
    }

    void Fetch(FetchCursorStatement fc, Exec x)
    {
        var c = FindCursor(fc.Cursor, x);
        if (!c.IsOpen) throw new SqlError(16917, "Cursor is not open.");
        var kind = fc.FetchType?.Orientation ?? FetchOrientation.Next;
        int n = c.Rows.Count;
        switch (kind)
        {
            case FetchOrientation.Next: case FetchOrientation.None: c.Pos = Math.Min(c.Pos + 1, n); break;
            case FetchOrientation.Prior: c.Pos = Math.Max(c.Pos - 1, -1); break;
            case FetchOrientation.First: c.Pos = 0; break;
            case FetchOrientation.Last: c.Pos = n - 1; break;
            case FetchOrientation.Absolute:
                {
                    int k = V.ToInt(Eval(fc.FetchType.RowOffset, x));
                    c.Pos = k > 0 ? k - 1 : k < 0 ? n + k : -1;
                    break;
                }
            case FetchOrientation.Relative: c.Pos += V.ToInt(Eval(fc.FetchType.RowOffset, x)); break;
        }
        if (c.Pos < 0 || c.Pos >= n) { FetchStatus = -1; if (c.Pos >= n) c.Pos = n; if (c.Pos < 0) c.Pos = -1; return; }
        FetchStatus = 0;
        var row = c.Rows[c.Pos];
        if (fc.IntoVariables.Count > 0)
        {
            if (fc.IntoVariables.Count != row.Length) throw new SqlError(16924, "Cursorfetch: The number of variables declared in the INTO list must match that of selected columns.");
            for (int i = 0; i < row.Length; i++)
            {
                var v = x.F.Find(fc.IntoVariables[i].Name) ?? throw new SqlError(137, $"Must declare the scalar variable \"{fc.IntoVariables[i].Name}\".", 15, true);
                v.Value = Exec.StoreAs(row[i], v.Type);
            }
        }
        else
        {
            Out.ResultSet(c.Cols, new List<object[]> { row });
            Done(0xC1, 1);
        }
        RowCount = 1;
    }

    // ------------------------------------------------------------------ EXEC
    void ExecuteStmt(ExecuteStatement es, Exec x) => ExecuteSpec(es.ExecuteSpecification, x);

    void ExecuteSpec(ExecuteSpecification spec, Exec x)
    {
        switch (spec.ExecutableEntity)
        {
            case ExecutableStringList sl:
                {
                    var sb = new System.Text.StringBuilder();
                    foreach (var s in sl.Strings) sb.Append(V.ToStr(Eval(s, x), null) ?? "");
                    RunNested(sb.ToString(), new Frame(), x);
                    break;
                }
            case ExecutableProcedureReference pr:
                {
                    string name = pr.ProcedureReference?.ProcedureReference?.Name?.BaseIdentifier?.Value
                        ?? V.ToStr(Eval(pr.ProcedureReference.ProcedureVariable, x), null);
                    var args = pr.Parameters.Select(p => (name: p.Variable?.Name, value: p.ParameterValue is ColumnReferenceExpression cr && cr.MultiPartIdentifier?.Identifiers.Count == 1 && !cr.MultiPartIdentifier.Identifiers[0].Value.StartsWith("@") ? cr.MultiPartIdentifier.Identifiers[0].Value : Eval(p.ParameterValue, x), type: Scalar(p.ParameterValue, x).Type, isDefault: p.ParameterValue is DefaultLiteral)).ToList();
                    int rc = CallProcedure(name, args.Select(a => (a.name, a.type, a.value)).ToList(), x);
                    if (spec.Variable != null) x.F.Find(spec.Variable.Name).Value = rc;
                    break;
                }
        }
    }

    void RunNested(string sql, Frame frame, Exec x)
    {
        var script = Parse(sql);
        var nx = new Exec { S = this, F = frame, InTry = x.InTry };
        NestLevel++;
        int saved = stmtDepth;
        try
        {
            foreach (var b in script.Batches)
            {
                Prescan(b, frame);
                RunList(b.Statements, nx);
            }
        }
        finally { NestLevel--; stmtDepth = saved; }
    }

    int CallProcedure(string name, List<(string name, SqlType type, object value)> args, Exec x)
    {
        switch (name.ToLowerInvariant())
        {
            case "sp_executesql":
                {
                    string stmt = V.ToStr(args.Count > 0 ? args[0].value : null, null) ?? "";
                    string def = args.Count > 1 ? V.ToStr(args[1].value, null) : null;
                    var frame = new Frame();
                    var rp = new RpcParams(def, args.Skip(2).Select(a => (a.name, a.type, a.value)).ToList());
                    // positional values follow the order of @params
                    if (def != null && rp.Values.Any(v => v.name == null))
                    {
                        var names = System.Text.RegularExpressions.Regex.Matches(def, @"@\w+").Select(m => m.Value).ToList();
                        rp.Values = rp.Values.Select((v, i) => (v.name ?? (i < names.Count ? names[i] : null), v.type, v.value)).ToList();
                    }
                    DeclareRpcParams(frame, rp);
                    RunNested(stmt, frame, x);
                    return 0;
                }
            case "sp_rename":
                {
                    string obj = V.ToStr(args[0].value, null), nn = V.ToStr(args[1].value, null);
                    string type = args.Count > 2 ? V.ToStr(args[2].value, null)?.ToUpperInvariant() : null;
                    var parts = SplitName(obj);
                    if (type == "COLUMN" || (type == null && parts.Count >= 2 && TryResolveTable(string.Join(".", parts.Take(parts.Count - 1))) != null && type != "OBJECT"))
                    {
                        var t = TryResolveTable(string.Join(".", parts.Take(parts.Count - 1))) ?? throw new SqlError(15248, "Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
                        int i = t.Def.ColIndex(parts[^1]);
                        if (i < 0) throw new SqlError(15248, "Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
                        if (t.Db != null) { Touch(t.Db); t.Db.Exec($"ALTER TABLE {Database.Q(t.Name)} RENAME COLUMN {Database.Q(t.Def.Columns[i].Name)} TO {Database.Q(nn)}"); }
                        t.Def.Columns[i].Name = nn;
                        if (t.Db != null) t.Db.SaveDef(t); else Server.Bump();
                    }
                    else
                    {
                        var t = TryResolveTable(obj) ?? throw new SqlError(15248, "Either the parameter @objname is ambiguous or the claimed @objtype (OBJECT) is wrong.");
                        if (t.Db == null) throw new SqlError(15248, "Cannot rename temporary tables.");
                        Touch(t.Db);
                        t.Db.RenameTable(t, nn);
                    }
                    Out.Info("Caution: Changing any part of an object name could break scripts and stored procedures.", 15477);
                    return 0;
                }
            // These procedures return 0 and do nothing in this stub: no result set, no setting
            // changed, no command run. In SQL Server, sp_who lists sessions, sp_configure changes
            // or shows server options, and xp_cmdshell runs an operating-system command and
            // returns its output lines.
            case "sp_who": case "sp_who2": case "sp_configure": case "sp_dboption": case "sp_addlogin": case "sp_adduser": case "sp_changedbowner":
            case "sp_setapprole": case "sp_refreshview": case "sp_updatestats": case "sp_detach_db": case "sp_attach_db": case "xp_cmdshell":
                return 0;
            case "sp_tables":
                {
                    var cols = new List<ColInfo> { new("TABLE_QUALIFIER", SqlType.NVarChar(128)), new("TABLE_OWNER", SqlType.NVarChar(128)), new("TABLE_NAME", SqlType.NVarChar(128)), new("TABLE_TYPE", SqlType.VarChar(32)), new("REMARKS", SqlType.VarChar(254)) };
                    // Only the current database's tables are listed, each with owner "dbo" and
                    // type "TABLE". SQL Server's sp_tables also returns views and system tables,
                    // and it takes filter arguments that this stub ignores.
                    var rows = CurrentDb.Tables.Values.Select(t => new object[] { CurrentDb.Name, "dbo", t.Name, "TABLE", null }).ToList();
                    Out.ResultSet(cols, rows); Done(0xC1, rows.Count);
                    return 0;
                }
        }
        var db = CurrentDb;
        if (!db.Modules.TryGetValue(name, out var m) || m.Kind != "P")
            throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        var script = Parse(m.Text);
        var proc = script.Batches.SelectMany(b => b.Statements).OfType<ProcedureStatementBody>().First();
        var frame2 = new Frame();
        var nx = new Exec { S = this, F = frame2, InTry = x.InTry };
        for (int i = 0; i < proc.Parameters.Count; i++)
        {
            var pp = proc.Parameters[i];
            var v = new Variable { Name = pp.VariableName.Value, Type = Compiler.TypeFromRef(pp.DataType, false) };
            frame2.Vars[v.Name] = v;
            var arg = args.FirstOrDefault(a => string.Equals(a.name, v.Name, StringComparison.OrdinalIgnoreCase));
            if (arg.name == null && i < args.Count && args[i].name == null) arg = args[i];
            if (arg.name != null || (i < args.Count && args[i].name == null)) v.Value = Exec.StoreAs(arg.value, v.Type);
            else if (pp.Value != null) v.Value = Exec.StoreAs(new Compiler(this, frame2).Expr(pp.Value, new Scope(null)).F(new Env(Array.Empty<object>(), null, nx)), v.Type);
        }
        Prescan(proc.StatementList, frame2);
        NestLevel++;
        int saved = stmtDepth;
        try { RunList(proc.StatementList.Statements, nx); }
        finally { NestLevel--; stmtDepth = saved; }
        // The procedure's RETURN value is never read, so the return code is always 0. As a result,
        // EXEC @rc = proc stores 0 even when the procedure executes RETURN n, whereas SQL Server
        // stores n. Argument variables are not copied back either, so OUTPUT parameters leave the
        // caller's variables unchanged.
        return 0;
    }

    public bool ExecuteProcedure(string proc, List<(string name, SqlType type, object value)> values, IOutput o)
    {
        Out = o;
        errorsInBatch = false;
        try
        {
            var x = new Exec { S = this, F = new Frame() };
            lock (Srv.Lock) CallProcedure(proc, values, x);
        }
        catch (BatchAbort) { }
        catch (Cancelled) { }
        catch (SqlError e) { ReportError(e); }
        return errorsInBatch;
    }

    public object CallFunction(FunctionStatementBody f, Database db, List<object> args, SqlType rtype)
    {
        var frame = new Frame();
        var x = new Exec { S = this, F = frame };
        for (int i = 0; i < f.Parameters.Count; i++)
        {
            var v = new Variable { Name = f.Parameters[i].VariableName.Value, Type = Compiler.TypeFromRef(f.Parameters[i].DataType, false) };
            v.Value = i < args.Count ? Exec.StoreAs(args[i], v.Type) : null;
            frame.Vars[v.Name] = v;
        }
        Prescan(f.StatementList, frame);
        var saved = CurrentDb;
        CurrentDb = db;
        object result = null;
        try
        {
            foreach (var st in Flatten(f.StatementList.Statements))
            {
                if (st is ReturnStatement rs) { result = rs.Expression == null ? null : new Compiler(this, frame).Expr(rs.Expression, new Scope(null)).F(new Env(Array.Empty<object>(), null, x)); break; }
                RunStmt(st, x);
            }
        }
        finally { CurrentDb = saved; }
        return Exec.StoreAs(result, rtype);
    }

    static IEnumerable<TSqlStatement> Flatten(IList<TSqlStatement> list)
    {
        foreach (var s in list)
            if (s is BeginEndBlockStatement b) foreach (var i in Flatten(b.StatementList.Statements)) yield return i;
            else yield return s;
    }

    // ------------------------------------------------------------------ metadata functions
    public object ObjectId(string name, string type)
    {
        var parts = SplitName(name);
        string n = parts[^1];
        type = type?.Trim().ToUpperInvariant();
        if (n.StartsWith("#"))
        {
            var t = FindTemp(n);
            return t == null || (type != null && type != "U") ? null : (object)(int)t.Def.ObjectId;
        }
        Database db = parts.Count >= 3 && parts[^3].Length > 0 ? Srv.Find(parts[^3]) : CurrentDb;
        if (db == null) return null;
        if (db.Tables.TryGetValue(n, out var tb)) return type == null || type == "U" ? (int)tb.Def.ObjectId : null;
        if (db.Modules.TryGetValue(n, out var m))
        {
            if (type == null || type == m.Kind || (type is "FN" or "IF" or "TF" && m.Kind == "FN")) return (int)m.ObjectId;
            return null;
        }
        foreach (var t in db.Tables.Values)
        {
            foreach (var k in t.Def.Constraints)
                if (string.Equals(k.Name, n, StringComparison.OrdinalIgnoreCase) && (type == null || type == k.Kind)) return (int)(t.Def.ObjectId * 100 + 1);
            foreach (var c in t.Def.Columns)
                if (string.Equals(c.DefaultName, n, StringComparison.OrdinalIgnoreCase) && (type == null || type == "D")) return (int)(t.Def.ObjectId * 100 + 2);
        }
        return null;
    }

    public object ObjectName(long id)
    {
        foreach (var t in Temp.Values) if (t.Def.ObjectId == id) return t.Name;
        foreach (var t in CurrentDb.Tables.Values) if (t.Def.ObjectId == id) return t.Name;
        foreach (var m in CurrentDb.Modules.Values) if (m.ObjectId == id) return m.Name;
        return null;
    }

    Table TableById(long id) => Temp.Values.Concat(CurrentDb.Tables.Values).FirstOrDefault(t => t.Def.ObjectId == id);

    public static short ByteLength(SqlType t) => t.Kind switch
    {
        TK.NVarChar or TK.NChar => (short)(t.Length < 0 ? -1 : t.Length * 2),
        TK.VarChar or TK.Char or TK.VarBinary or TK.Binary => (short)(t.Length < 0 ? -1 : t.Length),
        TK.NText or TK.Text or TK.Image => 16,
        TK.Int => 4, TK.BigInt => 8, TK.SmallInt => 2, TK.TinyInt => 1, TK.Bit => 1,
        TK.DateTime => 8, TK.SmallDateTime => 4, TK.Date => 3, TK.Time => 5, TK.DateTime2 => 8, TK.DateTimeOffset => 10,
        TK.Float => 8, TK.Real => 4, TK.Money => 8, TK.SmallMoney => 4, TK.Guid => 16, TK.Xml => -1, TK.Variant => 8016,
        TK.Decimal => (short)(t.Precision <= 9 ? 5 : t.Precision <= 19 ? 9 : t.Precision <= 28 ? 13 : 17),
        _ => 8
    };

    public object ColLength(string table, string col)
    {
        var t = TryResolveTable(table);
        if (t == null) return null;
        int i = t.Def.ColIndex(col);
        return i < 0 ? null : ByteLength(t.Def.Columns[i].Type);
    }

    public object ColName(long id, int colId)
    {
        var t = TableById(id);
        return t == null || colId < 1 || colId > t.Def.Columns.Count ? null : t.Def.Columns[colId - 1].Name;
    }

    public object ColumnProperty(long id, string col, string prop)
    {
        var t = TableById(id);
        int i = t?.Def.ColIndex(col) ?? -1;
        if (i < 0) return null;
        var c = t.Def.Columns[i];
        return prop?.ToLowerInvariant() switch
        {
            "isidentity" => c.Identity ? 1 : 0,
            "allowsnull" => c.Nullable ? 1 : 0,
            "precision" => c.Type.IsString ? c.Type.Length : c.Type.Precision,
            "scale" => c.Type.Scale,
            "columnid" => i + 1,
            _ => null
        };
    }

    public object ObjectProperty(long id, string prop)
    {
        var t = TableById(id);
        if (t == null) return null;
        // A property name the stub does not recognize yields 0 here. SQL Server's OBJECTPROPERTY
        // returns NULL for a property it does not recognize.
        return prop?.ToLowerInvariant() switch
        {
            "isusertable" or "istable" => 1,
            "tablehasidentity" => t.Def.Columns.Any(c => c.Identity) ? 1 : 0,
            "tablehasprimarykey" => t.Def.Constraints.Any(c => c.Kind == "PK") ? 1 : 0,
            _ => 0
        };
    }
}

/// <summary>Collects result sets (INSERT ... EXEC); messages pass through.</summary>
public sealed class CaptureOutput : IOutput
{
    readonly IOutput inner;
    public List<ColInfo> Cols;
    public List<object[]> Rows;
    public CaptureOutput(IOutput i) { inner = i; }
    public void ResultSet(IList<ColInfo> cols, IList<object[]> rows) { Cols ??= cols.ToList(); Rows ??= new(); Rows.AddRange(rows); }
    public void Done(ushort curCmd, long? count, bool error = false) { if (error) inner.Done(curCmd, count, error); }
    public void Error(SqlError e) => inner.Error(e);
    public void Info(string msg, int number = 0) => inner.Info(msg, number);
    public void EnvDatabase(string n, string o) => inner.EnvDatabase(n, o);
    public void EnvTran(int k, long d) => inner.EnvTran(k, d);
}
