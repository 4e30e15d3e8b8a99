// Compiles ScriptDom scalar and boolean expressions into closures with static SQL Server types.
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public delegate object Eval(Env e);

public sealed class CExpr
{
    public SqlType Type;
    public Eval F;
    public bool IsConst;
    public string Name;          // column name when the expression is a plain column reference
    public ColumnDef Def;        // base table column, if any
    public CExpr(SqlType t, Eval f) { Type = t; F = f; }
    public static CExpr Const(object v, SqlType t) => new(t, _ => v) { IsConst = true };
}

public sealed class Env
{
    public object[] Row;
    public Env Outer;
    public Exec X;
    public Env(object[] row, Env outer, Exec x) { Row = row; Outer = outer; X = x; }
}

public sealed class ColInfo
{
    public string Name;
    public SqlType Type;
    public ColumnDef Def;
    public bool Hidden;
    public ColInfo(string n, SqlType t, ColumnDef d = null) { Name = n; Type = t; Def = d; }
}

public sealed class Binding
{
    public string Alias;        // alias or table name used to qualify
    public string TableName;    // underlying table name (for dbo.t.col references)
    public List<ColInfo> Cols;
    public int Offset;
    public int Index;
    public Table Table;         // base/temp table or table variable behind this binding
    public int Width => Cols.Count;
    public int Find(string col)
    {
        for (int i = 0; i < Cols.Count; i++) if (!Cols[i].Hidden && string.Equals(Cols[i].Name, col, StringComparison.OrdinalIgnoreCase)) return i;
        return -1;
    }
    public bool Matches(string q) => string.Equals(Alias, q, StringComparison.OrdinalIgnoreCase);
}

public sealed class Scope
{
    public Scope Parent;
    public List<Binding> Bindings = new();
    public int Width;
    public bool Correlated;
    public HashSet<int> RefLog;
    public GroupInfo Group;         // set when compiling in aggregate mode
    public List<WinSpec> Windows;   // window functions collected for this query level
    public Dictionary<string, CteDef> Ctes;
    public List<(int level, int index)> OuterRefs = new();
    public bool AllowAggregates;
    public int NextSlot;
    public Scope(Scope parent) { Parent = parent; }

    public Binding Add(string alias, string table, List<ColInfo> cols)
    {
        var b = new Binding { Alias = alias, TableName = table, Cols = cols, Offset = Width, Index = Bindings.Count };
        Bindings.Add(b);
        Width += cols.Count;
        return b;
    }

    public CteDef FindCte(string name)
    {
        for (var s = this; s != null; s = s.Parent)
            if (s.Ctes != null && s.Ctes.TryGetValue(name, out var c)) return c;
        return null;
    }
}

public sealed class GroupInfo
{
    public List<AggSpec> Aggs = new();
    public int Base;   // slot index where aggregate values start
}

public sealed class AggSpec
{
    public string Func;
    public CExpr Arg;     // null for COUNT(*)
    public bool Distinct;
    public CExpr Extra;   // separator for STRING_AGG
    public List<(CExpr, bool)> WithinOrder;
    public SqlType Type;
    public int Slot;
}

public sealed class WinSpec
{
    public string Func;
    public List<CExpr> Args = new();
    public List<CExpr> Partition = new();
    public List<(CExpr e, bool desc)> Order = new();
    public SqlType Type;
    public int Slot;
    public bool RowsFrame;
}

public partial class Compiler
{
    public readonly Session S;
    public readonly Frame F;
    public Compiler(Session s, Frame f) { S = s; F = f; }

    static SqlError Err(int n, string m) => new(n, m, 16, true);

    // ------------------------------------------------------------------ names
    public static string Id(Identifier i) => i?.Value;

    CExpr ColumnRef(ColumnReferenceExpression c, Scope sc)
    {
        if (c.ColumnType == ColumnType.Wildcard) throw Err(102, "Incorrect syntax near '*'.");
        var ids = c.MultiPartIdentifier?.Identifiers;
        if (ids == null || ids.Count == 0)
        {
            if (c.ColumnType == ColumnType.IdentityCol) return FindIdentityCol(sc);
            throw Err(207, "Invalid column name.");
        }
        string col = ids[^1].Value;
        string qual = ids.Count >= 2 ? ids[^2].Value : null;
        int level = 0;
        for (var s = sc; s != null; s = s.Parent, level++)
        {
            Binding found = null; int idx = -1;
            foreach (var b in s.Bindings)
            {
                if (qual != null && !b.Matches(qual)) continue;
                int i = b.Find(col);
                if (i < 0) continue;
                if (found != null && qual == null) throw Err(209, $"Ambiguous column name '{col}'.");
                if (found == null) { found = b; idx = i; }
            }
            if (found == null) continue;
            int slot = found.Offset + idx;
            s.RefLog?.Add(found.Index);
            var ci = found.Cols[idx];
            if (level > 0)
            {
                for (var t = sc; t != s; t = t.Parent) { t.Correlated = true; }
                // remember outer references for memoization of correlated subqueries
                var lv = level;
                for (var t = sc; t != s; t = t.Parent, lv--) t.OuterRefs.Add((lv, slot));
            }
            Eval f = level switch
            {
                0 => e => e.Row[slot],
                1 => e => e.Outer.Row[slot],
                2 => e => e.Outer.Outer.Row[slot],
                _ => MakeDeep(level, slot)
            };
            return new CExpr(ci.Type, f) { Name = ci.Name, Def = ci.Def };
        }
        if (ids.Count == 1 && col.StartsWith("@")) return Variable(col);
        if (qual != null)
        {
            // could be a 3/4-part name whose table part did not match any binding
            throw Err(4104, $"The multi-part identifier \"{string.Join(".", ids.Select(i => i.Value))}\" could not be bound.");
        }
        throw Err(207, $"Invalid column name '{col}'.");
    }

    CExpr FindIdentityCol(Scope sc)
    {
        foreach (var b in sc.Bindings)
            for (int i = 0; i < b.Cols.Count; i++)
                if (b.Cols[i].Def?.Identity == true) { int slot = b.Offset + i; return new CExpr(b.Cols[i].Type, e => e.Row[slot]) { Name = b.Cols[i].Name }; }
        throw Err(207, "Invalid column name '$IDENTITY'.");
    }

    static Eval MakeDeep(int level, int slot) => e => { for (int i = 0; i < level; i++) e = e.Outer; return e.Row[slot]; };

    public CExpr Variable(string name)
    {
        var v = F.Find(name) ?? throw Err(137, $"Must declare the scalar variable \"{name}\".");
        return new CExpr(v.Type, _ => v.Value) { Name = "" };
    }

    // ------------------------------------------------------------------ scalar expressions
    public CExpr Expr(ScalarExpression x, Scope sc)
    {
        switch (x)
        {
            case null: return CExpr.Const(null, SqlType.Null);
            case ColumnReferenceExpression c: return ColumnRef(c, sc);
            case IntegerLiteral il:
                {
                    if (int.TryParse(il.Value, out var iv)) return CExpr.Const(iv, SqlType.Int);
                    var dv = decimal.Parse(il.Value, V.Inv);
                    return CExpr.Const(dv, SqlType.Decimal(il.Value.Length, 0));
                }
            case NumericLiteral nl:
                {
                    var dv = decimal.Parse(nl.Value, System.Globalization.NumberStyles.Float, V.Inv);
                    int dot = nl.Value.IndexOf('.');
                    int scale = dot < 0 ? 0 : nl.Value.Length - dot - 1;
                    int prec = nl.Value.Replace(".", "").TrimStart('-', '+').TrimStart('0').Length;
                    return CExpr.Const(dv, SqlType.Decimal(Math.Max(prec, scale) == 0 ? 1 : Math.Max(prec, scale), scale));
                }
            case RealLiteral rl: return CExpr.Const(double.Parse(rl.Value, System.Globalization.NumberStyles.Float, V.Inv), SqlType.Float);
            case MoneyLiteral ml: return CExpr.Const(decimal.Parse(ml.Value.TrimStart('$', '£', '€', '¥'), System.Globalization.NumberStyles.Float, V.Inv), SqlType.Money);
            case StringLiteral sl: return CExpr.Const(sl.Value, sl.IsNational ? SqlType.NVarChar(Math.Max(1, sl.Value.Length)) : SqlType.VarChar(Math.Max(1, sl.Value.Length)));
            case NullLiteral: return CExpr.Const(null, SqlType.Null);
            case IdentifierLiteral idl: return CExpr.Const(idl.Value, SqlType.NVarChar(Math.Max(1, idl.Value.Length)));
            case BinaryLiteral bl:
                {
                    var hex = bl.Value.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? bl.Value.Substring(2) : bl.Value;
                    if (hex.Length % 2 == 1) hex = "0" + hex;
                    var bytes = Convert.FromHexString(hex);
                    return CExpr.Const(bytes, new SqlType(TK.VarBinary, Math.Max(1, bytes.Length)));
                }
            case DefaultLiteral: return new CExpr(SqlType.Null, _ => DefaultMarker.I) { IsConst = true };
            case VariableReference vr: return Variable(vr.Name);
            case GlobalVariableExpression g: return GlobalVar(g.Name);
            case ParenthesisExpression p: return Expr(p.Expression, sc);
            case UnaryExpression u: return Unary(u, sc);
            case BinaryExpression b: return Binary(b, sc);
            case ScalarSubquery sq: return Subquery(sq.QueryExpression, sc);
            case SearchedCaseExpression sce: return SearchedCase(sce, sc);
            case SimpleCaseExpression sce: return SimpleCase(sce, sc);
            case CoalesceExpression ce: return Coalesce(ce.Expressions.Select(e => Expr(e, sc)).ToList());
            case NullIfExpression ni:
                {
                    var a = Expr(ni.FirstExpression, sc); var b = Expr(ni.SecondExpression, sc);
                    return new CExpr(a.Type, e => { var x = a.F(e); if (x == null) return null; var y = b.F(e); return y != null && V.Compare(x, y, a.Type, b.Type) == 0 ? null : x; });
                }
            case IIfCall iif:
                {
                    var p = Pred(iif.Predicate, sc); var a = Expr(iif.ThenExpression, sc); var b = Expr(iif.ElseExpression, sc);
                    var t = SqlType.Higher(a.Type, b.Type);
                    return new CExpr(t, e => CastTo(V.IsTrue(p.F(e)) ? a.F(e) : b.F(e), t));
                }
            case ConvertCall cc: return ConvertX(cc.DataType, Expr(cc.Parameter, sc), cc.Style == null ? null : Expr(cc.Style, sc), false);
            case TryConvertCall tc: return ConvertX(tc.DataType, Expr(tc.Parameter, sc), tc.Style == null ? null : Expr(tc.Style, sc), true);
            case CastCall ca: return ConvertX(ca.DataType, Expr(ca.Parameter, sc), null, false);
            case TryCastCall tca: return ConvertX(tca.DataType, Expr(tca.Parameter, sc), null, true);
            // The USING culture of PARSE and TRY_PARSE is never read, and the string goes through
            // the same conversion as CAST. SQL Server parses it by the named culture.
            case ParseCall pc: return ConvertX(pc.DataType, Expr(pc.StringValue, sc), null, false);
            case TryParseCall tpc: return ConvertX(tpc.DataType, Expr(tpc.StringValue, sc), null, true);
            case LeftFunctionCall lf: return Function("left", lf.Parameters, sc, null);
            case RightFunctionCall rf: return Function("right", rf.Parameters, sc, null);
            case ParameterlessCall pl:
                // CURRENT_TIMESTAMP reads the clock each time the closure runs, so rows of one
                // statement can get different times, while SQL Server evaluates it once per query.
                // SYSTEM_USER always gives sa here, and the other parameterless calls always give
                // dbo, whatever the login or user.
                return pl.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp
                    ? new CExpr(SqlType.DateTime, _ => V.RoundDateTime(DateTime.Now))
                    : CExpr.Const(pl.ParameterlessCallType == ParameterlessCallType.SystemUser ? "sa" : "dbo", SqlType.NVarChar(128));
            case FunctionCall fc: return FunctionCall(fc, sc);
            case IdentityFunctionCall: throw Err(177, "The IDENTITY function can only be used when the SELECT statement has an INTO clause.");
            default: throw Err(102, $"Unsupported expression: {x.GetType().Name}");
        }
    }

    public static object CastTo(object v, SqlType t)
    {
        if (v == null || t.Kind == TK.Null || t.Kind == TK.Variant) return v;
        if (V.ValueMatchesKind(v, t.Kind))
        {
            if (t.Kind == TK.Date && v is DateTime d && d.TimeOfDay != TimeSpan.Zero) return d.Date;
            return v;
        }
        return V.Convert(v, null, t);
    }

    CExpr GlobalVar(string name)
    {
        switch (name.ToLowerInvariant())
        {
            case "@@rowcount": return new CExpr(SqlType.Int, e => e.X.S.RowCount);
            case "@@identity": return new CExpr(SqlType.Decimal(38, 0), e => e.X.S.LastIdentity == null ? null : (object)(decimal)e.X.S.LastIdentity.Value);
            case "@@error": return new CExpr(SqlType.Int, e => e.X.S.LastError);
            case "@@fetch_status": return new CExpr(SqlType.Int, e => e.X.S.FetchStatus);
            case "@@trancount": return new CExpr(SqlType.Int, e => e.X.S.TranCount);
            // @@VERSION is a fixed string here, not the build of a running server.
            case "@@version": return CExpr.Const("Microsoft SQL Server 2019 (RTM) - 15.0.2000.5 (X64) (SQL Server stand-in on SQLite)", SqlType.NVarChar(300));
            case "@@servername": return CExpr.Const(S.Srv.ServerName, SqlType.NVarChar(128));
            case "@@servicename": return CExpr.Const("MSSQLSERVER", SqlType.NVarChar(128));
            case "@@spid": return new CExpr(SqlType.SmallInt, e => (short)e.X.S.Spid);
            case "@@datefirst": return new CExpr(SqlType.TinyInt, e => (byte)e.X.S.DateFirst);
            // @@LANGUAGE is fixed here, while in SQL Server SET LANGUAGE changes it.
            case "@@language": return CExpr.Const("us_english", SqlType.NVarChar(128));
            case "@@nestlevel": return new CExpr(SqlType.Int, e => e.X.S.NestLevel);
            // @@PROCID is always 0 here. In SQL Server it gives the object id of the running
            // module.
            case "@@procid": return CExpr.Const(0, SqlType.Int);
            case "@@max_precision": return CExpr.Const((byte)38, SqlType.TinyInt);
            // @@TEXTSIZE, @@LOCK_TIMEOUT and @@OPTIONS are fixed values here, so SET TEXTSIZE, SET
            // LOCK_TIMEOUT and the other SET options do not show in them as they do in SQL Server.
            case "@@textsize": return CExpr.Const(2147483647, SqlType.Int);
            case "@@lock_timeout": return CExpr.Const(-1, SqlType.Int);
            case "@@options": return CExpr.Const(5496, SqlType.Int);
            case "@@cursor_rows": return new CExpr(SqlType.Int, e => e.X.S.CursorRows);
            // @@DBTS is a fixed value here. In SQL Server it follows the database's last used
            // rowversion value.
            case "@@dbts": return CExpr.Const(new byte[8], new SqlType(TK.VarBinary, 8));
            default: throw Err(137, $"Must declare the scalar variable \"{name}\".");
        }
    }

    CExpr Unary(UnaryExpression u, Scope sc)
    {
        var a = Expr(u.Expression, sc);
        switch (u.UnaryExpressionType)
        {
            case UnaryExpressionType.Positive: return a;
            case UnaryExpressionType.Negative:
                {
                    var t = a.Type.IsString ? SqlType.Float : a.Type.Kind == TK.Bit || a.Type.Kind == TK.TinyInt ? SqlType.Int : a.Type;
                    if (a.IsConst)
                    {
                        var v = Neg(a.F(null));
                        if (v is decimal dd && a.Type.Kind == TK.Decimal) return CExpr.Const(dd, a.Type);
                        return CExpr.Const(v, t);
                    }
                    return new CExpr(t, e => Neg(a.F(e)));
                }
            default:
                return new CExpr(a.Type, e => { var v = a.F(e); return v switch { null => null, int i => ~i, long l => ~l, short s => (short)~s, byte b => (byte)~b, bool b => !b, _ => ~V.ToLong(v) }; });
        }
    }

    static object Neg(object v) => v switch
    {
        null => null, int i => -i, long l => -l, short s => -s, byte b => -(int)b, decimal d => -d, double d => -d, float f => -f,
        string s => -V.ToDouble(s), bool b => b ? -1 : 0, _ => throw new SqlError(8117, "Operand data type is invalid for minus operator.")
    };

    static bool IsIntKind(TK k) => k is TK.Int or TK.BigInt or TK.SmallInt or TK.TinyInt or TK.Bit;

    CExpr Binary(BinaryExpression b, Scope sc)
    {
        var a = Expr(b.FirstExpression, sc);
        var c = Expr(b.SecondExpression, sc);
        var op = b.BinaryExpressionType;
        SqlType ta = a.Type, tc = c.Type;
        if (op == BinaryExpressionType.Add && (ta.IsString || ta.Kind == TK.Null) && (tc.IsString || tc.Kind == TK.Null) && !(ta.Kind == TK.Null && tc.Kind == TK.Null))
        {
            // string concatenation
            bool uni = ta.IsUnicode || tc.IsUnicode;
            int len = ta.Length < 0 || tc.Length < 0 ? -1 : ta.Length + tc.Length;
            // When the summed length passes 8000 (4000 for Unicode), the result type becomes max
            // length, so nothing is cut off. SQL Server instead truncates a concatenation of two
            // non-max strings at 8000 bytes.
            if (len > (uni ? 4000 : 8000)) len = -1;
            var t = new SqlType(uni ? TK.NVarChar : TK.VarChar, len);
            return new CExpr(t, e => { var x = a.F(e); if (x == null) return null; var y = c.F(e); if (y == null) return null; return (x as string ?? V.ToStr(x, ta)) + (y as string ?? V.ToStr(y, tc)); });
        }
        var rt = ArithType(op, ta, tc);
        return new CExpr(rt, e =>
        {
            var x = a.F(e); if (x == null) return null;
            var y = c.F(e); if (y == null) return null;
            return Arith(op, x, y, ta, tc, rt);
        });
    }

    static SqlType ArithType(BinaryExpressionType op, SqlType a, SqlType b)
    {
        if (a.Kind == TK.Null) a = b.Kind == TK.Null ? SqlType.Int : b;
        if (b.Kind == TK.Null) b = a;
        if (a.Kind == TK.Variant || b.Kind == TK.Variant) return SqlType.Variant;
        if (op is BinaryExpressionType.BitwiseAnd or BinaryExpressionType.BitwiseOr or BinaryExpressionType.BitwiseXor)
            return SqlType.Prec(a.Kind) >= SqlType.Prec(b.Kind) ? (a.IsInteger ? a : SqlType.Int) : (b.IsInteger ? b : SqlType.Int);
        if (a.IsString && b.IsString) return SqlType.NVarCharMax;
        // dates
        if (a.IsDateLike && a.Kind != TK.Time) return a.Kind == TK.Date ? SqlType.DateTime : a;
        if (b.IsDateLike && b.Kind != TK.Time && op == BinaryExpressionType.Add) return b.Kind == TK.Date ? SqlType.DateTime : b;
        var t = SqlType.Higher(a, b);
        if (t.IsString) t = a.IsString ? b : a;
        if (t.Kind == TK.Bit) t = SqlType.Int;
        if (t.Kind == TK.Decimal)
        {
            var da = SqlType.AsDecimal(a.IsString ? t : a); var db = SqlType.AsDecimal(b.IsString ? t : b);
            int p1 = da.Precision, s1 = da.Scale, p2 = db.Precision, s2 = db.Scale, p, s;
            switch (op)
            {
                case BinaryExpressionType.Add: case BinaryExpressionType.Subtract:
                    s = Math.Max(s1, s2); p = Math.Max(p1 - s1, p2 - s2) + s + 1; break;
                case BinaryExpressionType.Multiply: p = p1 + p2 + 1; s = s1 + s2; break;
                case BinaryExpressionType.Divide: s = Math.Max(6, s1 + p2 + 1); p = p1 - s1 + s2 + s; break;
                default: s = Math.Max(s1, s2); p = Math.Min(p1 - s1, p2 - s2) + s; break;
            }
            if (p > 38) { int intDigits = p - s; s = Math.Max(Math.Min(s, 6), 38 - intDigits); if (s < 0) s = 0; p = 38; }
            // Scale is capped at 28, the limit of System.Decimal, where SQL Server allows up to
            // 38. For example, decimal(38,30) + decimal(38,30) gives s = 30 and p = 39 above, then
            // s = max(min(30, 6), 38 - 9) = 29 and p = 38, and this line lowers the scale to 28.
            if (s > 28) s = 28;
            return SqlType.Decimal(p, s);
        }
        if (t.Kind is TK.TinyInt or TK.SmallInt) return SqlType.Int;
        return t;
    }

    public static object Arith(BinaryExpressionType op, object x, object y, SqlType ta, SqlType tc, SqlType rt)
    {
        // date arithmetic
        if (x is DateTime dx)
        {
            if (y is DateTime dy) return op == BinaryExpressionType.Add ? dx + (dy - V.Base1900) : V.Base1900 + (dx - dy);
            double days = y is string ys ? V.ToDouble(V.Convert(ys, tc, SqlType.DateTime) is DateTime d2 ? (d2 - V.Base1900).TotalDays : 0) : V.ToDouble(y);
            return V.RoundDateTime(op == BinaryExpressionType.Add ? dx.AddDays(days) : dx.AddDays(-days));
        }
        if (y is DateTime dy2 && op == BinaryExpressionType.Add)
        {
            double days = x is string xs ? ((DateTime)V.Convert(xs, ta, SqlType.DateTime) - V.Base1900).TotalDays : V.ToDouble(x);
            return V.RoundDateTime(dy2.AddDays(days));
        }
        var k = rt.Kind;
        if (k == TK.Variant)
        {
            k = SqlType.Higher(SqlType.OfValue(x), SqlType.OfValue(y)).Kind;
            if (k is TK.NVarChar or TK.VarChar) { if (op == BinaryExpressionType.Add) return V.ToStr(x, null) + V.ToStr(y, null); k = TK.Float; }
        }
        try
        {
            switch (k)
            {
                case TK.Int: case TK.SmallInt: case TK.TinyInt: case TK.Bit:
                    {
                        long a = V.ToLong(x is string ? V.Convert(x, ta, SqlType.Int) : x), b = V.ToLong(y is string ? V.Convert(y, tc, SqlType.Int) : y);
                        long r = IntOp(op, a, b);
                        if (r > int.MaxValue || r < int.MinValue) throw new SqlError(8115, "Arithmetic overflow error converting expression to data type int.");
                        return (int)r;
                    }
                case TK.BigInt:
                    {
                        long a = V.ToLong(x is string ? V.Convert(x, ta, SqlType.BigInt) : x), b = V.ToLong(y is string ? V.Convert(y, tc, SqlType.BigInt) : y);
                        return IntOp(op, a, b);
                    }
                case TK.Decimal: case TK.Money: case TK.SmallMoney:
                    {
                        // Values are held in System.Decimal, whose range ends near 7.9 × 10^28. A
                        // result above that raises error 8115 here even when decimal(38) could
                        // hold it in SQL Server.
                        decimal a = V.ToDecimal(x), b = V.ToDecimal(y), r;
                        switch (op)
                        {
                            case BinaryExpressionType.Add: r = a + b; break;
                            case BinaryExpressionType.Subtract: r = a - b; break;
                            case BinaryExpressionType.Multiply: r = a * b; break;
                            case BinaryExpressionType.Divide: if (b == 0) throw DivZero(); r = a / b; break;
                            case BinaryExpressionType.Modulo: if (b == 0) throw DivZero(); r = a % b; break;
                            default: r = IntOp(op, (long)a, (long)b); break;
                        }
                        if (op == BinaryExpressionType.Divide && k == TK.Decimal) r = TruncScale(r, rt.Scale); // SQL Server truncates quotients
                        return k == TK.Decimal ? V.SetScale(r, rt.Scale) : Math.Round(r, 4);
                    }
                case TK.Float: case TK.Real:
                    {
                        double a = V.ToDouble(x), b = V.ToDouble(y), r;
                        switch (op)
                        {
                            case BinaryExpressionType.Add: r = a + b; break;
                            case BinaryExpressionType.Subtract: r = a - b; break;
                            case BinaryExpressionType.Multiply: r = a * b; break;
                            case BinaryExpressionType.Divide: if (b == 0) throw DivZero(); r = a / b; break;
                            // Float modulo gives a result here, whereas SQL Server rejects % on
                            // float operands with error 402.
                            case BinaryExpressionType.Modulo: if (b == 0) throw DivZero(); r = a % b; break;
                            default: throw new SqlError(402, "The data types float and float are incompatible in the bitwise operator.");
                        }
                        return k == TK.Real ? (object)(float)r : r;
                    }
                case TK.Time:
                    throw new SqlError(8117, "Operand data type time is invalid for add operator.");
                default:
                    throw new SqlError(402, $"The data types {V.TypeName(ta)} and {V.TypeName(tc)} are incompatible in the {op.ToString().ToLowerInvariant()} operator.");
            }
        }
        catch (OverflowException) { throw new SqlError(8115, $"Arithmetic overflow error converting expression to data type {V.TypeName(rt)}."); }
    }

    public static decimal TruncScale(decimal d, int scale)
    {
        if (scale >= 28) return d;
        decimal f = 1m;
        for (int i = 0; i < scale; i++) f *= 10m;
        try { return decimal.Truncate(d * f) / f; } catch (OverflowException) { return d; }
    }

    static SqlError DivZero() => new(8134, "Divide by zero error encountered.");

    static long IntOp(BinaryExpressionType op, long a, long b) => op switch
    {
        BinaryExpressionType.Add => checked(a + b),
        BinaryExpressionType.Subtract => checked(a - b),
        BinaryExpressionType.Multiply => checked(a * b),
        BinaryExpressionType.Divide => b == 0 ? throw DivZero() : a / b,
        BinaryExpressionType.Modulo => b == 0 ? throw DivZero() : a % b,
        BinaryExpressionType.BitwiseAnd => a & b,
        BinaryExpressionType.BitwiseOr => a | b,
        BinaryExpressionType.BitwiseXor => a ^ b,
        _ => throw new SqlError(102, "Unsupported operator")
    };

    CExpr SearchedCase(SearchedCaseExpression c, Scope sc)
    {
        var whens = c.WhenClauses.Select(w => (p: Pred(w.WhenExpression, sc), v: Expr(w.ThenExpression, sc))).ToArray();
        var els = c.ElseExpression == null ? null : Expr(c.ElseExpression, sc);
        var t = whens.Select(w => w.v.Type).Aggregate(els?.Type ?? SqlType.Null, SqlType.Higher);
        return new CExpr(t, e =>
        {
            foreach (var w in whens) if (w.p.F(e) is bool b && b) return CastTo(w.v.F(e), t);
            return els == null ? null : CastTo(els.F(e), t);
        });
    }

    CExpr SimpleCase(SimpleCaseExpression c, Scope sc)
    {
        var input = Expr(c.InputExpression, sc);
        var whens = c.WhenClauses.Select(w => (k: Expr(w.WhenExpression, sc), v: Expr(w.ThenExpression, sc))).ToArray();
        var els = c.ElseExpression == null ? null : Expr(c.ElseExpression, sc);
        var t = whens.Select(w => w.v.Type).Aggregate(els?.Type ?? SqlType.Null, SqlType.Higher);
        return new CExpr(t, e =>
        {
            var x = input.F(e);
            if (x != null)
                foreach (var w in whens)
                {
                    var k = w.k.F(e);
                    if (k != null && V.Compare(x, k, input.Type, w.k.Type) == 0) return CastTo(w.v.F(e), t);
                }
            return els == null ? null : CastTo(els.F(e), t);
        });
    }

    public static CExpr Coalesce(List<CExpr> args)
    {
        var t = args.Select(a => a.Type).Aggregate(SqlType.Null, SqlType.Higher);
        return new CExpr(t, e => { foreach (var a in args) { var v = a.F(e); if (v != null) return CastTo(v, t); } return null; });
    }

    public static SqlType TypeFromRef(DataTypeReference dt, bool forConvert = true)
    {
        if (dt is SqlDataTypeReference s)
        {
            var ps = s.Parameters;
            int P(int i, int def) => ps.Count > i ? (ps[i] is MaxLiteral ? -1 : int.Parse(ps[i].Value, V.Inv)) : def;
            int defLen = forConvert ? 30 : 1;
            switch (s.SqlDataTypeOption)
            {
                case SqlDataTypeOption.Int: return SqlType.Int;
                case SqlDataTypeOption.BigInt: return SqlType.BigInt;
                case SqlDataTypeOption.SmallInt: return SqlType.SmallInt;
                case SqlDataTypeOption.TinyInt: return SqlType.TinyInt;
                case SqlDataTypeOption.Bit: return SqlType.Bit;
                case SqlDataTypeOption.Float: return ps.Count > 0 && P(0, 53) <= 24 ? SqlType.Real : SqlType.Float;
                case SqlDataTypeOption.Real: return SqlType.Real;
                case SqlDataTypeOption.Decimal: case SqlDataTypeOption.Numeric: return SqlType.Decimal(P(0, 18), P(1, 0));
                case SqlDataTypeOption.Money: return SqlType.Money;
                case SqlDataTypeOption.SmallMoney: return new SqlType(TK.SmallMoney, 0, 10, 4);
                case SqlDataTypeOption.DateTime: return SqlType.DateTime;
                case SqlDataTypeOption.SmallDateTime: return new SqlType(TK.SmallDateTime);
                case SqlDataTypeOption.Date: return SqlType.Date;
                case SqlDataTypeOption.Time: return SqlType.Time;
                case SqlDataTypeOption.DateTime2: return SqlType.DateTime2;
                case SqlDataTypeOption.DateTimeOffset: return new SqlType(TK.DateTimeOffset);
                case SqlDataTypeOption.Char: return new SqlType(TK.Char, P(0, defLen));
                case SqlDataTypeOption.VarChar: return new SqlType(TK.VarChar, P(0, defLen));
                case SqlDataTypeOption.NChar: return new SqlType(TK.NChar, P(0, defLen));
                case SqlDataTypeOption.NVarChar: return new SqlType(TK.NVarChar, P(0, defLen));
                case SqlDataTypeOption.Text: return new SqlType(TK.Text, -1);
                case SqlDataTypeOption.NText: return new SqlType(TK.NText, -1);
                case SqlDataTypeOption.Binary: return new SqlType(TK.Binary, P(0, defLen));
                case SqlDataTypeOption.VarBinary: return new SqlType(TK.VarBinary, P(0, defLen));
                case SqlDataTypeOption.Image: return new SqlType(TK.Image, -1);
                case SqlDataTypeOption.UniqueIdentifier: return SqlType.Guid;
                case SqlDataTypeOption.Sql_Variant: return SqlType.Variant;
                case SqlDataTypeOption.Timestamp: case SqlDataTypeOption.Rowversion: return new SqlType(TK.Binary, 8);
            }
        }
        if (dt is XmlDataTypeReference) return SqlType.Xml;
        var name = dt?.Name?.BaseIdentifier?.Value?.ToLowerInvariant();
        // Only these names resolve here. Any other, such as a user-defined alias type, gives error
        // 2715, whereas SQL Server would look it up in the database.
        return name switch
        {
            "sysname" => SqlType.NVarChar(128),
            "xml" => SqlType.Xml,
            "int" => SqlType.Int,
            "varchar" => SqlType.VarChar(forConvert ? 30 : 1),
            "nvarchar" => SqlType.NVarChar(forConvert ? 30 : 1),
            "date" => SqlType.Date,
            "datetime" => SqlType.DateTime,
            _ => throw Err(2715, $"Column, parameter, or variable: Cannot find data type {name}.")
        };
    }

    public static SqlType ParseTypeName(string s)
    {
        var p = new TSql160Parser(true);
        var frag = p.Parse(new StringReader("DECLARE @x " + s), out var errs);
        if (errs.Count > 0) throw Err(2715, $"Cannot find data type {s}.");
        var st = (DeclareVariableStatement)((TSqlScript)frag).Batches[0].Statements[0];
        return TypeFromRef(st.Declarations[0].DataType, true);
    }

    CExpr ConvertX(DataTypeReference dtr, CExpr arg, CExpr style, bool tryMode)
    {
        var t = TypeFromRef(dtr, true);
        var from = arg.Type;
        if (t.IsString && t.Length == 30 && (from.IsString) && dtr is SqlDataTypeReference sd && sd.Parameters.Count == 0)
            t = new SqlType(t.Kind, 30);
        return new CExpr(t, e =>
        {
            var v = arg.F(e);
            if (v == null) return null;
            int st = -1;
            if (style != null) { var sv = style.F(e); if (sv != null) st = V.ToInt(sv); }
            return V.Convert(v, from, t, st, tryMode);
        });
    }

    // ------------------------------------------------------------------ boolean expressions (true/false/null)
    public CExpr Pred(BooleanExpression b, Scope sc)
    {
        switch (b)
        {
            case BooleanParenthesisExpression p: return Pred(p.Expression, sc);
            case BooleanNotExpression n:
                {
                    var a = Pred(n.Expression, sc);
                    return new CExpr(SqlType.Bit, e => a.F(e) is bool v ? !v : null);
                }
            case BooleanBinaryExpression bb:
                {
                    var a = Pred(bb.FirstExpression, sc); var c = Pred(bb.SecondExpression, sc);
                    if (bb.BinaryExpressionType == BooleanBinaryExpressionType.And)
                        return new CExpr(SqlType.Bit, e =>
                        {
                            var x = a.F(e);
                            if (x is bool xb && !xb) return false;
                            var y = c.F(e);
                            if (y is bool yb && !yb) return false;
                            return x == null || y == null ? null : true;
                        });
                    return new CExpr(SqlType.Bit, e =>
                    {
                        var x = a.F(e);
                        if (x is bool xb && xb) return true;
                        var y = c.F(e);
                        if (y is bool yb && yb) return true;
                        return x == null || y == null ? null : false;
                    });
                }
            case BooleanComparisonExpression cmp:
                {
                    var a = Expr(cmp.FirstExpression, sc); var c = Expr(cmp.SecondExpression, sc);
                    return Comparison(cmp.ComparisonType, a, c);
                }
            case BooleanIsNullExpression isn:
                {
                    var a = Expr(isn.Expression, sc);
                    bool not = isn.IsNot;
                    return new CExpr(SqlType.Bit, e => (a.F(e) == null) != not);
                }
            case BooleanTernaryExpression t:
                {
                    var x = Expr(t.FirstExpression, sc); var lo = Expr(t.SecondExpression, sc); var hi = Expr(t.ThirdExpression, sc);
                    bool not = t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween;
                    return new CExpr(SqlType.Bit, e =>
                    {
                        var v = x.F(e); var l = lo.F(e); var h = hi.F(e);
                        object r1 = v == null || l == null ? null : V.Compare(v, l, x.Type, lo.Type) >= 0;
                        object r2 = v == null || h == null ? null : V.Compare(v, h, x.Type, hi.Type) <= 0;
                        object r = (r1 is bool b1 && !b1) || (r2 is bool b2 && !b2) ? false : r1 == null || r2 == null ? null : true;
                        return not && r is bool rb ? !rb : r;
                    });
                }
            case LikePredicate lp:
                {
                    var a = Expr(lp.FirstExpression, sc); var p = Expr(lp.SecondExpression, sc);
                    var esc = lp.EscapeExpression == null ? null : Expr(lp.EscapeExpression, sc);
                    bool not = lp.NotDefined;
                    return new CExpr(SqlType.Bit, e =>
                    {
                        var v = a.F(e); var pat = p.F(e);
                        if (v == null || pat == null) return null;
                        char? ec = null;
                        if (esc != null && esc.F(e) is string es && es.Length > 0) ec = es[0];
                        string sv = v as string ?? V.ToStr(v, a.Type);
                        return V.Like(sv, pat as string ?? V.ToStr(pat, p.Type), ec) != not;
                    });
                }
            case InPredicate ip: return InPred(ip, sc);
            case ExistsPredicate ex:
                {
                    var plan = SubPlan(ex.Subquery.QueryExpression, sc, out bool correlated, out var outerRefs);
                    object key = new object();
                    return new CExpr(SqlType.Bit, e =>
                    {
                        if (!correlated && e.X.Cache.TryGetValue(key, out var cached)) return cached;
                        var r = plan.Exists(e);
                        if (!correlated) e.X.Cache[key] = r;
                        return r;
                    });
                }
            case SubqueryComparisonPredicate scp:
                {
                    var a = Expr(scp.Expression, sc);
                    var plan = SubPlan(scp.Subquery.QueryExpression, sc, out _, out _);
                    var ct = scp.ComparisonType; bool all = scp.SubqueryComparisonPredicateType == SubqueryComparisonPredicateType.All;
                    var ctype = plan.Cols[0].Type;
                    return new CExpr(SqlType.Bit, e =>
                    {
                        var v = a.F(e);
                        var rows = plan.Run(e);
                        bool sawNull = false;
                        foreach (var r in rows)
                        {
                            object res = v == null || r[0] == null ? null : CmpResult(ct, V.Compare(v, r[0], a.Type, ctype));
                            if (res == null) { sawNull = true; continue; }
                            if (all && !(bool)res) return false;
                            if (!all && (bool)res) return true;
                        }
                        if (sawNull) return null;
                        return all;
                    });
                }
            case BooleanExpressionSnippet: throw Err(102, "Unsupported boolean expression.");
            default: throw Err(102, $"Unsupported predicate: {b?.GetType().Name}");
        }
    }

    static object CmpResult(BooleanComparisonType t, int c) => t switch
    {
        BooleanComparisonType.Equals => c == 0,
        BooleanComparisonType.GreaterThan => c > 0,
        BooleanComparisonType.LessThan => c < 0,
        BooleanComparisonType.GreaterThanOrEqualTo => c >= 0,
        BooleanComparisonType.LessThanOrEqualTo => c <= 0,
        BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => c != 0,
        BooleanComparisonType.NotLessThan => c >= 0,
        BooleanComparisonType.NotGreaterThan => c <= 0,
        _ => c == 0
    };

    public static CExpr Comparison(BooleanComparisonType ct, CExpr a, CExpr c)
    {
        var ta = a.Type; var tc = c.Type;
        return new CExpr(SqlType.Bit, e =>
        {
            var x = a.F(e); if (x == null) return null;
            var y = c.F(e); if (y == null) return null;
            return CmpResult(ct, V.Compare(x, y, ta, tc));
        });
    }

    CExpr InPred(InPredicate ip, Scope sc)
    {
        var a = Expr(ip.Expression, sc);
        bool not = ip.NotDefined;
        if (ip.Subquery != null)
        {
            var plan = SubPlan(ip.Subquery.QueryExpression, sc, out bool correlated, out _);
            var ct = plan.Cols[0].Type;
            var target = SqlType.Higher(a.Type, ct);
            object key = new object();
            return new CExpr(SqlType.Bit, e =>
            {
                var v = a.F(e);
                if (!correlated)
                {
                    if (!e.X.Cache.TryGetValue(key, out var cached))
                    {
                        var set = new HashSet<object>();
                        bool hasNull = false;
                        foreach (var r in plan.Run(e))
                        {
                            if (r[0] == null) { hasNull = true; continue; }
                            object conv;
                            try { conv = V.HashKey(target.IsString ? V.ToStr(r[0], ct) : V.Convert(r[0], ct, target)); }
                            catch (SqlError) { conv = V.HashKey(r[0]); }
                            set.Add(conv);
                        }
                        e.X.Cache[key] = cached = (set, hasNull);
                    }
                    var (hs, hn) = ((HashSet<object>, bool))cached;
                    if (v == null) return hs.Count == 0 && !hn ? (object)not : null;
                    var kv = V.HashKey(target.IsString ? V.ToStr(v, a.Type) : V.Convert(v, a.Type, target));
                    if (hs.Contains(kv)) return !not;
                    return hn ? null : not;
                }
                var rows = plan.Run(e);
                if (rows.Count == 0) return not;
                if (v == null) return null;
                bool sawNull = false;
                foreach (var r in rows)
                {
                    if (r[0] == null) { sawNull = true; continue; }
                    if (V.Compare(v, r[0], a.Type, ct) == 0) return !not;
                }
                return sawNull ? null : not;
            });
        }
        var items = ip.Values.Select(x => Expr(x, sc)).ToArray();
        return new CExpr(SqlType.Bit, e =>
        {
            var v = a.F(e);
            if (v == null) return items.Length == 0 ? not : null;
            bool sawNull = false;
            foreach (var it in items)
            {
                var w = it.F(e);
                if (w == null) { sawNull = true; continue; }
                if (V.Compare(v, w, a.Type, it.Type) == 0) return !not;
            }
            return sawNull ? null : not;
        });
    }

    // ------------------------------------------------------------------ subqueries
    QueryPlan SubPlan(QueryExpression q, Scope sc, out bool correlated, out List<(int, int)> outerRefs)
    {
        var inner = new Scope(sc);
        var plan = Query(q, inner, null);
        correlated = plan.Correlated;
        outerRefs = plan.OuterRefs;
        return plan;
    }

    CExpr Subquery(QueryExpression q, Scope sc)
    {
        var plan = SubPlan(q, sc, out bool correlated, out var outerRefs);
        if (plan.Cols.Count != 1 && !(plan is SpecPlan sp0 && sp0.ForXml != null))
            throw Err(116, "Only one expression can be specified in the select list when the subquery is not introduced with EXISTS.");
        var t = plan.Cols[0].Type;
        object key = new object();
        // memoize correlated subqueries on the outer values they use (within one statement execution)
        var refs = outerRefs.Distinct().ToArray();
        bool memo = correlated && refs.Length > 0 && refs.Length <= 4 && refs.All(r => r.Item1 == 1);
        return new CExpr(t, e =>
        {
            if (!correlated)
            {
                if (e.X.Cache.TryGetValue(key, out var c)) return c;
                var v = ScalarOf(plan.Run(e));
                e.X.Cache[key] = v;
                return v;
            }
            if (memo && !e.X.NoMemo)
            {
                var k = new object[refs.Length + 1];
                k[0] = key;
                for (int i = 0; i < refs.Length; i++) k[i + 1] = V.HashKey(e.Row[refs[i].Item2]);
                var dict = e.X.Memo;
                if (dict.TryGetValue(k, out var mv)) return mv;
                var v = ScalarOf(plan.Run(e));
                dict[k] = v;
                return v;
            }
            return ScalarOf(plan.Run(e));
        }) { Name = "" };
    }

    static object ScalarOf(List<object[]> rows)
    {
        if (rows.Count == 0) return null;
        if (rows.Count > 1) throw new SqlError(512, "Subquery returned more than 1 value. This is not permitted when the subquery follows =, !=, <, <= , >, >= or when the subquery is used as an expression.");
        return rows[0][0];
    }
}

public sealed class DefaultMarker { public static readonly DefaultMarker I = new(); }
