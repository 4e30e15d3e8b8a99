// Built-in T-SQL functions, aggregates and window functions for the SQL Server stand-in.
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public partial class Compiler
{
    CExpr FunctionCall(FunctionCall fc, Scope sc)
    {
        string name = fc.FunctionName.Value.ToLowerInvariant();
        if (fc.CallTarget is ExpressionCallTarget ect)
        {
            var target = Expr(ect.Expression, sc);
            if (name == "value")
            {
                var t = fc.Parameters.Count > 1 && fc.Parameters[1] is StringLiteral sl ? ParseTypeName(sl.Value) : SqlType.NVarCharMax;
                return new CExpr(t, e => { var v = target.F(e); return v == null ? null : V.Convert(ForXmlPlan.Unescape(V.ToStr(v, null)), SqlType.NVarCharMax, t); });
            }
            throw Err(4121, $"Cannot find either column \"{name}\" or the user-defined function or aggregate \"{name}\", or the name is ambiguous.");
        }
        if (fc.CallTarget is MultiPartIdentifierCallTarget mp)
        {
            var fdb = mp.MultiPartIdentifier.Identifiers.Count > 1 ? S.Srv.Find(mp.MultiPartIdentifier.Identifiers[0].Value) : S.CurrentDb;
            if (fdb != null && fdb.Modules.TryGetValue(fc.FunctionName.Value, out var mod) && mod.Kind == "FN")
                return UserFunction(mod, fc.Parameters.Select(p => Expr(p, sc)).ToList());
            throw Err(4121, $"Cannot find either column \"{mp.MultiPartIdentifier.Identifiers[^1].Value}\" or the user-defined function or aggregate \"{mp.MultiPartIdentifier.Identifiers[^1].Value}.{fc.FunctionName.Value}\", or the name is ambiguous.");
        }
        if (fc.OverClause != null) return Window(name, fc, sc);
        if (AggNames.Contains(name))
        {
            if (sc.Group == null) throw Err(147, "An aggregate may not appear in the WHERE clause unless it is in a subquery contained in a HAVING clause or a select list, and the column being aggregated is an outer reference.");
            var g = sc.Group;
            sc.Group = null;
            try
            {
                var spec = new AggSpec { Func = name, Distinct = fc.UniqueRowFilter == UniqueRowFilter.Distinct };
                bool star = fc.Parameters.Count == 1 && fc.Parameters[0] is ColumnReferenceExpression c && c.ColumnType == ColumnType.Wildcard;
                if (!star && fc.Parameters.Count > 0) spec.Arg = Expr(fc.Parameters[0], sc);
                if (name == "string_agg" && fc.Parameters.Count > 1) spec.Extra = Expr(fc.Parameters[1], sc);
                if (fc.WithinGroupClause?.OrderByClause != null)
                    spec.WithinOrder = fc.WithinGroupClause.OrderByClause.OrderByElements.Select(o => (Expr(o.Expression, sc), o.SortOrder == SortOrder.Descending)).ToList();
                spec.Type = AggResultType(name, spec.Arg?.Type ?? SqlType.Int);
                spec.Slot = sc.NextSlot++;
                g.Aggs.Add(spec);
                int slot = spec.Slot;
                return new CExpr(spec.Type, e => e.Row[slot]) { Name = "" };
            }
            finally { sc.Group = g; }
        }
        if (S.CurrentDb.Modules.TryGetValue(fc.FunctionName.Value, out var m2) && m2.Kind == "FN")
            return UserFunction(m2, fc.Parameters.Select(p => Expr(p, sc)).ToList());
        return Function(name, fc.Parameters, sc, fc);
    }

    CExpr Window(string name, FunctionCall fc, Scope sc)
    {
        var ws = new WinSpec { Func = name };
        foreach (var p in fc.Parameters)
            if (!(p is ColumnReferenceExpression c && c.ColumnType == ColumnType.Wildcard)) ws.Args.Add(Expr(p, sc));
        foreach (var p in fc.OverClause.Partitions) ws.Partition.Add(Expr(p, sc));
        if (fc.OverClause.OrderByClause != null)
            foreach (var o in fc.OverClause.OrderByClause.OrderByElements) ws.Order.Add((Expr(o.Expression, sc), o.SortOrder == SortOrder.Descending));
        ws.RowsFrame = fc.OverClause.WindowFrameClause?.WindowFrameType == WindowFrameType.Rows;
        ws.Type = name switch
        {
            "row_number" or "rank" or "dense_rank" or "ntile" => SqlType.BigInt,
            "lag" or "lead" or "first_value" or "last_value" => ws.Args[0].Type,
            _ => AggResultType(name, ws.Args.Count > 0 ? ws.Args[0].Type : SqlType.Int)
        };
        if (name is "count") ws.Type = SqlType.Int;
        ws.Slot = sc.NextSlot++;
        if (sc.Windows == null) throw Err(4108, "Windowed functions can only appear in the SELECT or ORDER BY clauses.");
        sc.Windows.Add(ws);
        int slot = ws.Slot;
        return new CExpr(ws.Type, e => e.Row[slot]) { Name = "" };
    }

    CExpr UserFunction(ModuleDef m, List<CExpr> args)
    {
        var parser = new TSql160Parser(true);
        var frag = (TSqlScript)parser.Parse(new StringReader(m.Text), out _);
        var cf = frag.Batches.SelectMany(b => b.Statements).OfType<FunctionStatementBody>().FirstOrDefault() ?? throw Err(208, $"Invalid object name '{m.Name}'.");
        if (cf.ReturnType is not ScalarFunctionReturnType srt) throw Err(4121, $"Function '{m.Name}' is not a scalar function.");
        var rtype = TypeFromRef(srt.DataType, false);
        var db = S.CurrentDb;
        return new CExpr(rtype, e =>
        {
            var vals = args.Select(a => a.F(e)).ToList();
            return e.X.S.CallFunction(cf, db, vals, rtype);
        });
    }

    // ------------------------------------------------------------------ builtins
    static string DatePartName(ScalarExpression e)
    {
        string s = e switch
        {
            ColumnReferenceExpression c => c.MultiPartIdentifier.Identifiers[^1].Value,
            IdentifierLiteral il => il.Value,
            StringLiteral sl => sl.Value,
            _ => throw Err(1023, "Invalid parameter 1 specified for datepart.")
        };
        return s.ToLowerInvariant() switch
        {
            "year" or "yy" or "yyyy" => "year",
            "quarter" or "qq" or "q" => "quarter",
            "month" or "mm" or "m" => "month",
            "dayofyear" or "dy" or "y" => "dayofyear",
            "day" or "dd" or "d" => "day",
            "week" or "wk" or "ww" => "week",
            "weekday" or "dw" or "w" => "weekday",
            "hour" or "hh" => "hour",
            "minute" or "mi" or "n" => "minute",
            "second" or "ss" or "s" => "second",
            "millisecond" or "ms" => "millisecond",
            "microsecond" or "mcs" => "microsecond",
            "nanosecond" or "ns" => "nanosecond",
            "iso_week" or "isowk" or "isoww" => "iso_week",
            "tzoffset" or "tz" => "tzoffset",
            _ => throw Err(155, $"'{s}' is not a recognized datepart option.")
        };
    }

    static DateTime ToDate(object v, SqlType t)
    {
        return v switch
        {
            DateTime d => d,
            TimeSpan ts => V.Base1900 + ts,
            string s => (DateTime)V.Convert(s, t, SqlType.DateTime2),
            _ => (DateTime)V.Convert(v, t, SqlType.DateTime)
        };
    }

    public static int DatePart(string part, DateTime d, int dateFirst)
    {
        switch (part)
        {
            case "year": return d.Year;
            case "quarter": return (d.Month - 1) / 3 + 1;
            case "month": return d.Month;
            case "dayofyear": return d.DayOfYear;
            case "day": return d.Day;
            case "weekday": return ((int)d.DayOfWeek - dateFirst + 7) % 7 + 1;
            case "week":
                {
                    var jan1 = new DateTime(d.Year, 1, 1);
                    int jan1dw = ((int)jan1.DayOfWeek - dateFirst + 7) % 7;
                    return (d.DayOfYear - 1 + jan1dw) / 7 + 1;
                }
            case "iso_week": return ISOWeek.GetWeekOfYear(d);
            case "hour": return d.Hour;
            case "minute": return d.Minute;
            case "second": return d.Second;
            case "millisecond": return d.Millisecond;
            case "microsecond": return (int)(d.Ticks % TimeSpan.TicksPerSecond / 10);
            case "nanosecond": return (int)(d.Ticks % TimeSpan.TicksPerSecond * 100);
            // The tzoffset part is always 0 in this stub, while SQL Server returns the value's
            // time zone offset in minutes.
            case "tzoffset": return 0;
        }
        throw Err(155, $"'{part}' is not a recognized datepart option.");
    }

    static long DateDiff(string part, DateTime a, DateTime b)
    {
        switch (part)
        {
            case "year": return b.Year - a.Year;
            case "quarter": return (b.Year * 4 + (b.Month - 1) / 3) - (a.Year * 4 + (a.Month - 1) / 3);
            case "month": return (b.Year * 12 + b.Month) - (a.Year * 12 + a.Month);
            case "dayofyear": case "day": case "weekday": return (long)(b.Date - a.Date).TotalDays;
            case "week":
                {
                    var sa = a.Date.AddDays(-(int)a.DayOfWeek); var sb = b.Date.AddDays(-(int)b.DayOfWeek);
                    return (long)(sb - sa).TotalDays / 7;
                }
            case "iso_week": goto case "week";
            case "hour": return b.Ticks / TimeSpan.TicksPerHour - a.Ticks / TimeSpan.TicksPerHour;
            case "minute": return b.Ticks / TimeSpan.TicksPerMinute - a.Ticks / TimeSpan.TicksPerMinute;
            case "second": return b.Ticks / TimeSpan.TicksPerSecond - a.Ticks / TimeSpan.TicksPerSecond;
            case "millisecond": return b.Ticks / TimeSpan.TicksPerMillisecond - a.Ticks / TimeSpan.TicksPerMillisecond;
            case "microsecond": return (b.Ticks - a.Ticks) / 10;
            case "nanosecond": return (b.Ticks - a.Ticks) * 100;
        }
        throw Err(155, $"'{part}' is not a recognized datepart option.");
    }

    static DateTime DateAdd(string part, long n, DateTime d)
    {
        try
        {
            return part switch
            {
                "year" => d.AddYears((int)n),
                "quarter" => d.AddMonths((int)n * 3),
                "month" => d.AddMonths((int)n),
                "dayofyear" or "day" or "weekday" => d.AddDays(n),
                "week" or "iso_week" => d.AddDays(7 * n),
                "hour" => d.AddHours(n),
                "minute" => d.AddMinutes(n),
                "second" => d.AddSeconds(n),
                "millisecond" => d.AddMilliseconds(n),
                "microsecond" => d.AddTicks(n * 10),
                "nanosecond" => d.AddTicks(n / 100),
                _ => throw Err(155, $"'{part}' is not a recognized datepart option.")
            };
        }
        catch (ArgumentOutOfRangeException) { throw new SqlError(517, "Adding a value to a 'datetime' column caused an overflow."); }
    }

    static SqlType StrType(SqlType t, int len) => new(t.IsUnicode || t.Kind == TK.Variant || t.Kind == TK.Null ? TK.NVarChar : TK.VarChar, len);
    static SqlType StrTypeOf(SqlType t) => t.IsString ? new SqlType(t.Kind is TK.NChar or TK.NText ? TK.NVarChar : t.Kind is TK.Char or TK.Text ? TK.VarChar : t.Kind, t.Length) : SqlType.NVarChar(30);

    static string S0(object v, SqlType t) => v == null ? null : v as string ?? V.ToStr(v, t);

    CExpr Fn(SqlType t, Func<object[], object> f, List<CExpr> args, bool nullIfAnyNull = true)
    {
        var arr = args.ToArray();
        return new CExpr(t, e =>
        {
            var vals = new object[arr.Length];
            for (int i = 0; i < arr.Length; i++)
            {
                vals[i] = arr[i].F(e);
                if (nullIfAnyNull && vals[i] == null) return null;
            }
            return f(vals);
        });
    }

    static int ConstInt(CExpr c, int def) { try { return c.IsConst && c.F(null) is { } v ? V.ToInt(v) : def; } catch { return def; } }

    CExpr Function(string name, IList<ScalarExpression> ps, Scope sc, FunctionCall fc)
    {
        // functions whose first argument is a date part keyword
        switch (name)
        {
            case "dateadd":
                {
                    string part = DatePartName(ps[0]);
                    var n = Expr(ps[1], sc); var d = Expr(ps[2], sc);
                    var t = d.Type.IsString || d.Type.Kind == TK.Null ? SqlType.DateTime : d.Type;
                    if (t.Kind == TK.Date && part is "hour" or "minute" or "second" or "millisecond") throw Err(9810, $"The datepart {part} is not supported by date function dateadd for data type date.");
                    return Fn(t, a =>
                    {
                        long k = V.ToLong(a[0] is string ? V.Convert(a[0], n.Type, SqlType.Int) : a[0]);
                        if (a[1] is TimeSpan ts) return (DateAdd(part, k, V.Base1900 + ts)).TimeOfDay;
                        var r = DateAdd(part, k, ToDate(a[1], d.Type));
                        return t.Kind == TK.DateTime ? V.RoundDateTime(r) : t.Kind == TK.Date ? r.Date : r;
                    }, new() { n, d });
                }
            case "datediff":
            case "datediff_big":
                {
                    string part = DatePartName(ps[0]);
                    var a = Expr(ps[1], sc); var b = Expr(ps[2], sc);
                    bool big = name == "datediff_big";
                    return Fn(big ? SqlType.BigInt : SqlType.Int, v =>
                    {
                        long r = DateDiff(part, ToDate(v[0], a.Type), ToDate(v[1], b.Type));
                        if (!big && (r > int.MaxValue || r < int.MinValue)) throw new SqlError(535, "The datediff function resulted in an overflow. The number of dateparts separating two date/time instances is too large. Try to use datediff with a less precise datepart.");
                        return big ? r : (object)(int)r;
                    }, new() { a, b });
                }
            case "datepart":
                {
                    string part = DatePartName(ps[0]);
                    var d = Expr(ps[1], sc);
                    return new CExpr(SqlType.Int, e => { var v = d.F(e); return v == null ? null : DatePart(part, ToDate(v, d.Type), e.X.S.DateFirst); });
                }
            case "datename":
                {
                    string part = DatePartName(ps[0]);
                    var d = Expr(ps[1], sc);
                    return new CExpr(SqlType.NVarChar(30), e =>
                    {
                        var v = d.F(e); if (v == null) return null;
                        var dt = ToDate(v, d.Type);
                        return part switch
                        {
                            "month" => V.MonthNames[dt.Month - 1],
                            "weekday" => V.DayNames[(int)dt.DayOfWeek],
                            _ => DatePart(part, dt, e.X.S.DateFirst).ToString(V.Inv)
                        };
                    });
                }
            case "datetrunc":
                {
                    string part = DatePartName(ps[0]);
                    var d = Expr(ps[1], sc);
                    return Fn(d.Type, a =>
                    {
                        var dt = ToDate(a[0], d.Type);
                        return part switch
                        {
                            "year" => new DateTime(dt.Year, 1, 1), "quarter" => new DateTime(dt.Year, (dt.Month - 1) / 3 * 3 + 1, 1),
                            "month" => new DateTime(dt.Year, dt.Month, 1), "day" or "dayofyear" => dt.Date,
                            "hour" => new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, 0, 0), "minute" => new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, 0),
                            "second" => new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second), _ => dt
                        };
                    }, new() { d });
                }
        }

        var args = ps.Select(p => Expr(p, sc)).ToList();
        CExpr A(int i) => i < args.Count ? args[i] : throw Err(174, $"The {name} function requires {i + 1} argument(s).");
        switch (name)
        {
            // ---------------- null handling
            case "isnull":
                {
                    var a = A(0); var b = A(1);
                    var t = a.Type.Kind == TK.Null ? b.Type : a.Type;
                    return new CExpr(t, e =>
                    {
                        var v = a.F(e);
                        if (v != null) return v;
                        var w = b.F(e);
                        if (w == null) return null;
                        w = CastTo(w, t);
                        if (w is string s && t.IsString && t.Length > 0 && s.Length > t.Length) w = s.Substring(0, t.Length);
                        return w;
                    }) { Name = "" };
                }
            case "coalesce": return Coalesce(args);
            case "nullif":
                {
                    var a = A(0); var b = A(1);
                    return new CExpr(a.Type, e => { var x = a.F(e); if (x == null) return null; var y = b.F(e); return y != null && V.Compare(x, y, a.Type, b.Type) == 0 ? null : x; });
                }
            case "choose":
                {
                    var t = args.Skip(1).Select(x => x.Type).Aggregate(SqlType.Null, SqlType.Higher);
                    return new CExpr(t, e => { var i = A(0).F(e); if (i == null) return null; int k = V.ToInt(i); return k >= 1 && k < args.Count ? CastTo(args[k].F(e), t) : null; });
                }

            // ---------------- date/time
            case "getdate": case "current_timestamp": return new CExpr(SqlType.DateTime, _ => V.RoundDateTime(DateTime.Now));
            case "getutcdate": return new CExpr(SqlType.DateTime, _ => V.RoundDateTime(DateTime.UtcNow));
            // SYSDATETIMEOFFSET here returns a datetime2 local time with no offset, unlike SQL
            // Server, which returns a datetimeoffset that carries the server's time zone offset.
            case "sysdatetime": case "sysdatetimeoffset": return new CExpr(SqlType.DateTime2, _ => DateTime.Now);
            case "sysutcdatetime": return new CExpr(SqlType.DateTime2, _ => DateTime.UtcNow);
            case "year": return Fn(SqlType.Int, a => ToDate(a[0], A(0).Type).Year, args);
            case "month": return Fn(SqlType.Int, a => ToDate(a[0], A(0).Type).Month, args);
            case "day": return Fn(SqlType.Int, a => ToDate(a[0], A(0).Type).Day, args);
            case "eomonth":
                return Fn(SqlType.Date, a =>
                {
                    var d = ToDate(a[0], A(0).Type);
                    if (a.Length > 1) d = d.AddMonths(V.ToInt(a[1]));
                    return new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month));
                }, args);
            case "datefromparts": return Fn(SqlType.Date, a => new DateTime(V.ToInt(a[0]), V.ToInt(a[1]), V.ToInt(a[2])), args);
            case "datetimefromparts": return Fn(SqlType.DateTime, a => new DateTime(V.ToInt(a[0]), V.ToInt(a[1]), V.ToInt(a[2]), V.ToInt(a[3]), V.ToInt(a[4]), V.ToInt(a[5])).AddMilliseconds(V.ToInt(a[6])), args);
            case "datetime2fromparts": return Fn(SqlType.DateTime2, a => new DateTime(V.ToInt(a[0]), V.ToInt(a[1]), V.ToInt(a[2]), V.ToInt(a[3]), V.ToInt(a[4]), V.ToInt(a[5])), args);
            case "timefromparts": return Fn(SqlType.Time, a => new TimeSpan(V.ToInt(a[0]), V.ToInt(a[1]), V.ToInt(a[2])), args);
            case "isdate":
                return new CExpr(SqlType.Int, e => { var v = A(0).F(e); if (v == null) return 0; if (v is DateTime) return 1; return v is string s && s.Trim().Length > 0 && V.TryParseDateTime(s, out _) ? 1 : 0; });

            // ---------------- strings
            case "len":
                return Fn(SqlType.Int, a => V.RTrim(S0(a[0], A(0).Type)).Length, args);
            case "datalength":
                return Fn(SqlType.Int, a => a[0] switch
                {
                    string s => A(0).Type.IsUnicode || A(0).Type.Kind == TK.Variant ? s.Length * 2 : Encoding.UTF8.GetByteCount(s) == s.Length ? s.Length : s.Length,
                    byte[] b => b.Length,
                    int => 4, long => 8, short => 2, byte => 1, bool => 1, double => 8, float => 4, DateTime => A(0).Type.Kind == TK.Date ? 3 : 8, decimal => 9, Guid => 16,
                    _ => 8
                }, args);
            case "substring":
                {
                    var t = StrTypeOf(A(0).Type);
                    int cl = ConstInt(A(2), -1);
                    if (cl > 0 && (t.Length < 0 || cl < t.Length)) t = new SqlType(t.Kind, cl);
                    return Fn(A(0).Type.IsBinary ? A(0).Type : t, a =>
                    {
                        long start = V.ToLong(a[1]), len = V.ToLong(a[2]);
                        if (len < 0) throw new SqlError(537, "Invalid length parameter passed to the LEFT or SUBSTRING function.");
                        long from = Math.Max(1, start), to = start + len; // exclusive
                        if (a[0] is byte[] bin)
                        {
                            if (to <= from || from > bin.Length) return Array.Empty<byte>();
                            return bin.Skip((int)from - 1).Take((int)Math.Min(to - from, bin.Length - from + 1)).ToArray();
                        }
                        var s = S0(a[0], A(0).Type);
                        if (to <= from || from > s.Length) return "";
                        return s.Substring((int)from - 1, (int)Math.Min(to - from, s.Length - from + 1));
                    }, args);
                }
            case "left":
            case "right":
                {
                    var t = StrTypeOf(A(0).Type);
                    int cl = ConstInt(A(1), -1);
                    if (cl > 0 && (t.Length < 0 || cl < t.Length)) t = new SqlType(t.Kind, cl);
                    bool left = name == "left";
                    return Fn(t, a =>
                    {
                        var s = S0(a[0], A(0).Type); long n = V.ToLong(a[1]);
                        if (n < 0) throw new SqlError(536, $"Invalid length parameter passed to the {name.ToUpperInvariant()} function.");
                        if (n >= s.Length) return s;
                        return left ? s.Substring(0, (int)n) : s.Substring(s.Length - (int)n);
                    }, args);
                }
            case "upper": return Fn(StrTypeOf(A(0).Type), a => S0(a[0], A(0).Type).ToUpperInvariant(), args);
            case "lower": return Fn(StrTypeOf(A(0).Type), a => S0(a[0], A(0).Type).ToLowerInvariant(), args);
            case "ltrim": return Fn(StrTypeOf(A(0).Type), a => args.Count > 1 ? S0(a[0], A(0).Type).TrimStart(S0(a[1], null).ToCharArray()) : S0(a[0], A(0).Type).TrimStart(' '), args);
            case "rtrim": return Fn(StrTypeOf(A(0).Type), a => args.Count > 1 ? S0(a[0], A(0).Type).TrimEnd(S0(a[1], null).ToCharArray()) : S0(a[0], A(0).Type).TrimEnd(' '), args);
            case "trim": return Fn(StrTypeOf(A(0).Type), a => S0(a[0], A(0).Type).Trim(' '), args);
            case "reverse": return Fn(StrTypeOf(A(0).Type), a => new string(S0(a[0], A(0).Type).Reverse().ToArray()), args);
            case "replace":
                {
                    var t = A(0).Type.Length < 0 ? StrTypeOf(A(0).Type) : StrType(A(0).Type.IsUnicode || A(1).Type.IsUnicode || A(2).Type.IsUnicode ? SqlType.NVarCharMax : SqlType.VarChar(1), A(0).Type.IsUnicode ? 4000 : 8000);
                    return Fn(t, a =>
                    {
                        var s = S0(a[0], A(0).Type); var f = S0(a[1], A(1).Type); var r = S0(a[2], A(2).Type);
                        if (f.Length == 0) return s;
                        return s.Replace(f, r, StringComparison.OrdinalIgnoreCase);
                    }, args);
                }
            case "charindex":
                return new CExpr(SqlType.Int, e =>
                {
                    var f = A(0).F(e); var s = A(1).F(e);
                    if (f == null || s == null) return null;
                    int start = 1;
                    if (args.Count > 2) { var st = args[2].F(e); if (st != null) start = Math.Max(1, V.ToInt(st)); }
                    var ss = S0(s, A(1).Type); var ff = S0(f, A(0).Type);
                    if (ff.Length == 0) return 0;
                    if (start > ss.Length) return 0;
                    return ss.IndexOf(ff, start - 1, StringComparison.OrdinalIgnoreCase) + 1;
                });
            case "patindex":
                return Fn(SqlType.Int, a =>
                {
                    var pat = S0(a[0], A(0).Type); var s = S0(a[1], A(1).Type);
                    string core = pat.StartsWith("%") ? pat.Substring(1) : pat;
                    if (core.EndsWith("%")) core = core.Substring(0, core.Length - 1);
                    for (int i = 0; i < s.Length; i++)
                        for (int j = s.Length; j >= i; j--)
                            if (V.Like(s.Substring(i, j - i), core)) { if (!pat.StartsWith("%") && i > 0) return 0; return i + 1; }
                    return 0;
                }, args);
            case "replicate":
                {
                    int n = ConstInt(A(1), -1);
                    var t = StrType(A(0).Type, A(0).Type.Length > 0 && n >= 0 ? Math.Min(A(0).Type.Length * Math.Max(1, n), A(0).Type.IsUnicode ? 4000 : 8000) : -1);
                    return Fn(t, a => { long k = V.ToLong(a[1]); if (k < 0) return null; return string.Concat(Enumerable.Repeat(S0(a[0], A(0).Type), (int)k)); }, args);
                }
            case "space":
                {
                    int n = ConstInt(A(0), -1);
                    return Fn(SqlType.VarChar(n > 0 ? n : 8000), a => { long k = V.ToLong(a[0]); return k < 0 ? null : new string(' ', (int)k); }, args);
                }
            case "stuff":
                {
                    var t = StrType(A(0).Type, A(0).Type.Length < 0 || A(3).Type.Length < 0 ? -1 : Math.Min(4000, A(0).Type.Length + A(3).Type.Length));
                    return new CExpr(t, e =>
                    {
                        var s0 = A(0).F(e); var st = A(1).F(e); var ln = A(2).F(e);
                        if (s0 == null || st == null || ln == null) return null;
                        var s = S0(s0, A(0).Type); long start = V.ToLong(st), len = V.ToLong(ln);
                        if (start < 1 || start > s.Length || len < 0) return null;
                        var iv = A(3).F(e);
                        var ins = iv == null ? "" : S0(iv, A(3).Type);
                        int del = (int)Math.Min(len, s.Length - start + 1);
                        return s.Substring(0, (int)start - 1) + ins + s.Substring((int)start - 1 + del);
                    });
                }
            case "quotename":
                return Fn(SqlType.NVarChar(258), a =>
                {
                    var s = S0(a[0], A(0).Type);
                    string q = args.Count > 1 ? S0(a[1], null) : "[";
                    if (s.Length > 128) return null;
                    return q switch
                    {
                        "[" or "]" => "[" + s.Replace("]", "]]") + "]",
                        "'" => "'" + s.Replace("'", "''") + "'",
                        "\"" => "\"" + s.Replace("\"", "\"\"") + "\"",
                        "(" or ")" => "(" + s + ")", "<" or ">" => "<" + s + ">", "{" or "}" => "{" + s + "}", "`" => "`" + s + "`",
                        _ => null
                    };
                }, args);
            case "concat":
                {
                    bool uni = args.Any(x => x.Type.IsUnicode || !x.Type.IsString);
                    int len = args.Any(x => x.Type.Length < 0) ? -1 : args.Sum(x => x.Type.IsString ? x.Type.Length : 30);
                    return Fn(new SqlType(uni ? TK.NVarChar : TK.VarChar, len > 4000 ? -1 : len), a => string.Concat(a.Select((v, i) => v == null ? "" : S0(v, args[i].Type))), args, false);
                }
            case "concat_ws":
                return Fn(SqlType.NVarCharMax, a => string.Join(S0(a[0], null) ?? "", a.Skip(1).Select((v, i) => v == null ? null : S0(v, args[i + 1].Type)).Where(x => x != null)), args, false);
            case "str":
                {
                    int len = args.Count > 1 ? ConstInt(args[1], 10) : 10;
                    return Fn(SqlType.VarChar(len), a =>
                    {
                        double d = V.ToDouble(a[0]);
                        int l = a.Length > 1 ? V.ToInt(a[1]) : 10, dec = a.Length > 2 ? V.ToInt(a[2]) : 0;
                        var s = Math.Round(d, Math.Min(dec, 16), MidpointRounding.AwayFromZero).ToString("F" + dec, V.Inv);
                        if (s.Length > l) return new string('*', l);
                        return s.PadLeft(l);
                    }, args);
                }
            case "format":
                return Fn(SqlType.NVarChar(4000), a =>
                {
                    var fmt = S0(a[1], null);
                    var ci = a.Length > 2 ? CultureInfo.GetCultureInfo(S0(a[2], null)) : CultureInfo.GetCultureInfo("en-US");
                    return a[0] switch
                    {
                        DateTime d => d.ToString(fmt, ci),
                        TimeSpan t => t.ToString(fmt.Replace(":", "\\:").Replace(".", "\\."), ci),
                        IFormattable f => f.ToString(fmt, ci),
                        _ => S0(a[0], null)
                    };
                }, args);
            case "ascii": return Fn(SqlType.Int, a => { var s = S0(a[0], A(0).Type); return s.Length == 0 ? null : (object)(int)s[0]; }, args);
            case "unicode": return Fn(SqlType.Int, a => { var s = S0(a[0], A(0).Type); return s.Length == 0 ? null : (object)(int)s[0]; }, args);
            case "char": return Fn(SqlType.VarChar(1), a => { int c = V.ToInt(a[0]); return c < 0 || c > 255 ? null : ((char)c).ToString(); }, args);
            case "nchar": return Fn(SqlType.NVarChar(1), a => ((char)V.ToInt(a[0])).ToString(), args);
            // This stub maps characters by position without checking the lengths of the second and
            // third arguments, and keeps unmatched characters when the third is shorter, unlike
            // SQL Server, which raises an error when their lengths differ.
            case "translate":
                return Fn(StrTypeOf(A(0).Type), a =>
                {
                    var s = S0(a[0], null); var f = S0(a[1], null); var t = S0(a[2], null);
                    var sb = new StringBuilder();
                    foreach (var ch in s) { int i = f.IndexOf(ch); sb.Append(i >= 0 && i < t.Length ? t[i] : ch); }
                    return sb.ToString();
                }, args);
            case "string_escape": return Fn(SqlType.NVarCharMax, a => System.Text.Json.JsonEncodedText.Encode(S0(a[0], null)).ToString(), args);
            case "soundex": return Fn(SqlType.VarChar(4), a => Soundex(S0(a[0], null)), args);

            // ---------------- numbers
            case "abs": return Fn(A(0).Type.IsString ? SqlType.Float : A(0).Type, a => a[0] switch { int i => Math.Abs(i), long l => Math.Abs(l), decimal d => Math.Abs(d), double d => Math.Abs(d), float f => Math.Abs(f), short s => Math.Abs((int)s), _ => Math.Abs(V.ToDouble(a[0])) }, args);
            case "round":
                {
                    var t = A(0).Type.IsString ? SqlType.Float : A(0).Type;
                    return Fn(t, a =>
                    {
                        int n = V.ToInt(a[1]);
                        bool trunc = a.Length > 2 && a[2] != null && V.ToInt(a[2]) != 0;
                        return a[0] switch
                        {
                            decimal d => (object)V.SetScale(RoundDec(d, n, trunc), t.Kind == TK.Decimal ? t.Scale : Math.Max(0, n)),
                            double d => RoundDbl(d, n, trunc),
                            float f => (float)RoundDbl(f, n, trunc),
                            int i => (int)RoundDec(i, n, trunc),
                            long l => (long)RoundDec(l, n, trunc),
                            _ => RoundDbl(V.ToDouble(a[0]), n, trunc)
                        };
                    }, args.Take(2).ToList().Concat(args.Skip(2)).ToList());
                }
            case "floor":
            case "ceiling":
                {
                    var t = A(0).Type.Kind == TK.Decimal ? SqlType.Decimal(A(0).Type.Precision, 0) : A(0).Type.IsString ? SqlType.Float : A(0).Type;
                    bool fl = name == "floor";
                    return Fn(t, a => a[0] switch
                    {
                        decimal d => fl ? Math.Floor(d) : Math.Ceiling(d),
                        double d => fl ? Math.Floor(d) : Math.Ceiling(d),
                        float f => (float)(fl ? Math.Floor(f) : Math.Ceiling(f)),
                        int or long or short or byte => a[0],
                        _ => fl ? Math.Floor(V.ToDouble(a[0])) : Math.Ceiling(V.ToDouble(a[0]))
                    }, args);
                }
            case "power":
                {
                    var t = A(0).Type.Kind == TK.Decimal ? SqlType.Decimal(38, A(0).Type.Scale) : A(0).Type.IsInteger ? A(0).Type : SqlType.Float;
                    return Fn(t, a => { double r = Math.Pow(V.ToDouble(a[0]), V.ToDouble(a[1])); return CastTo(r, t); }, args);
                }
            case "sqrt": return Fn(SqlType.Float, a => Math.Sqrt(V.ToDouble(a[0])), args);
            case "square": return Fn(SqlType.Float, a => Math.Pow(V.ToDouble(a[0]), 2), args);
            case "exp": return Fn(SqlType.Float, a => Math.Exp(V.ToDouble(a[0])), args);
            case "log": return Fn(SqlType.Float, a => a.Length > 1 ? Math.Log(V.ToDouble(a[0]), V.ToDouble(a[1])) : Math.Log(V.ToDouble(a[0])), args);
            case "log10": return Fn(SqlType.Float, a => Math.Log10(V.ToDouble(a[0])), args);
            case "sin": return Fn(SqlType.Float, a => Math.Sin(V.ToDouble(a[0])), args);
            case "cos": return Fn(SqlType.Float, a => Math.Cos(V.ToDouble(a[0])), args);
            case "tan": return Fn(SqlType.Float, a => Math.Tan(V.ToDouble(a[0])), args);
            case "atan": return Fn(SqlType.Float, a => Math.Atan(V.ToDouble(a[0])), args);
            case "pi": return CExpr.Const(Math.PI, SqlType.Float);
            // Any seed argument is evaluated but ignored, so RAND(seed) is not repeatable here,
            // unlike SQL Server, where the same seed gives the same result.
            case "rand": return new CExpr(SqlType.Float, _ => Random.Shared.NextDouble());
            case "sign": return Fn(A(0).Type, a => CastTo(Math.Sign(V.ToDouble(a[0])), A(0).Type.IsString ? SqlType.Float : A(0).Type), args);
            case "isnumeric":
                return new CExpr(SqlType.Int, e =>
                {
                    var v = A(0).F(e);
                    if (v == null) return 0;
                    if (V.IsNum(v)) return 1;
                    var s = S0(v, A(0).Type).Trim();
                    return s.Length > 0 && (decimal.TryParse(s.TrimStart('$'), NumberStyles.Any, V.Inv, out _) || double.TryParse(s, NumberStyles.Float, V.Inv, out _)) ? 1 : 0;
                });

            // ---------------- metadata / system
            case "newid": return new CExpr(SqlType.Guid, _ => Guid.NewGuid());
            // In this stub NEWSEQUENTIALID returns a random GUID from Guid.NewGuid, so successive
            // values are not ordered, unlike SQL Server, where each value is greater than any it
            // generated earlier on that machine since Windows last started.
            case "newsequentialid": return new CExpr(SqlType.Guid, _ => Guid.NewGuid());
            case "db_name":
                return new CExpr(SqlType.NVarChar(128), e =>
                {
                    if (args.Count == 0) return e.X.S.CurrentDb.Name;
                    var v = A(0).F(e); if (v == null) return e.X.S.CurrentDb.Name;
                    int id = V.ToInt(v);
                    return e.X.S.Srv.Dbs.Values.FirstOrDefault(d => d.DbId == id)?.Name;
                });
            case "db_id":
                return new CExpr(SqlType.SmallInt, e =>
                {
                    if (args.Count == 0) return (short)e.X.S.CurrentDb.DbId;
                    var v = A(0).F(e); if (v == null) return (short)e.X.S.CurrentDb.DbId;
                    var d = e.X.S.Srv.Find(S0(v, null)); return d == null ? null : (object)(short)d.DbId;
                });
            case "object_id":
                return new CExpr(SqlType.Int, e =>
                {
                    var n = A(0).F(e); if (n == null) return null;
                    string type = args.Count > 1 ? S0(A(1).F(e), null) : null;
                    return e.X.S.ObjectId(S0(n, null), type);
                });
            case "object_name":
                return new CExpr(SqlType.NVarChar(128), e => { var v = A(0).F(e); return v == null ? null : e.X.S.ObjectName(V.ToLong(v)); });
            // OBJECT_SCHEMA_NAME and SCHEMA_NAME always return "dbo", and SCHEMA_ID always returns
            // 1, whatever argument is passed, while SQL Server looks up the actual schema.
            case "object_schema_name": return CExpr.Const("dbo", SqlType.NVarChar(128));
            case "schema_name": return CExpr.Const("dbo", SqlType.NVarChar(128));
            case "schema_id": return CExpr.Const(1, SqlType.Int);
            case "col_length":
                return new CExpr(SqlType.SmallInt, e =>
                {
                    var t = A(0).F(e); var c = A(1).F(e);
                    if (t == null || c == null) return null;
                    return e.X.S.ColLength(S0(t, null), S0(c, null));
                });
            case "col_name":
                return new CExpr(SqlType.NVarChar(128), e => e.X.S.ColName(V.ToLong(A(0).F(e)), V.ToInt(A(1).F(e))));
            case "columnproperty":
                return new CExpr(SqlType.Int, e => e.X.S.ColumnProperty(V.ToLong(A(0).F(e)), S0(A(1).F(e), null), S0(A(2).F(e), null)));
            case "objectproperty": return new CExpr(SqlType.Int, e => e.X.S.ObjectProperty(V.ToLong(A(0).F(e)), S0(A(1).F(e), null)));
            case "scope_identity": return new CExpr(SqlType.Decimal(38, 0), e => e.X.S.ScopeIdentity == null ? null : (object)(decimal)e.X.S.ScopeIdentity.Value);
            case "ident_current":
                return new CExpr(SqlType.Decimal(38, 0), e =>
                {
                    var t = e.X.S.TryResolveTable(S0(A(0).F(e), null));
                    return t == null || !t.IdentUsed ? null : (object)(decimal)t.IdentCurrent;
                });
            // IDENT_SEED and IDENT_INCR are fixed at 1 here, unlike SQL Server, which returns the
            // table's declared seed and increment, and NULL for a table without an identity
            // column.
            case "ident_seed": return CExpr.Const(1m, SqlType.Decimal(38, 0));
            case "ident_incr": return CExpr.Const(1m, SqlType.Decimal(38, 0));
            // The user functions return the fixed "dbo", and the login functions on the next line
            // return the fixed "sa", ignoring any argument, while SQL Server reports the actual
            // user or login of the session.
            case "user_name": case "current_user": case "session_user": return CExpr.Const("dbo", SqlType.NVarChar(128));
            case "suser_sname": case "suser_name": case "system_user": case "original_login": return CExpr.Const("sa", SqlType.NVarChar(128));
            case "host_name": return CExpr.Const(Environment.MachineName, SqlType.NVarChar(128));
            // APP_NAME is a fixed string here, while SQL Server returns whatever application name
            // the client connection supplied.
            case "app_name": return CExpr.Const("Core .Net SqlClient Data Provider", SqlType.NVarChar(128));
            // SERVERPROPERTY answers from a fixed table of values, with NULL for any other
            // property, while SQL Server reports the properties of the running instance.
            case "serverproperty":
                return Fn(SqlType.Variant, a => S0(a[0], null).ToLowerInvariant() switch
                {
                    "productversion" => "15.0.2000.5", "edition" => "Express Edition (64-bit)", "servername" => S.Srv.ServerName,
                    "machinename" => S.Srv.ServerName, "collation" => "SQL_Latin1_General_CP1_CI_AS", "productlevel" => "RTM", "engineedition" => 4,
                    "instancename" => null, "isintegratedsecurityonly" => 0, _ => null
                }, args);
            case "databasepropertyex":
                // DATABASEPROPERTYEX ignores the database argument and gives the same fixed
                // answers for every database, while SQL Server reads the named database's
                // settings.
                return Fn(SqlType.Variant, a => S0(a[1], null).ToLowerInvariant() switch
                {
                    "status" => "ONLINE", "collation" => "SQL_Latin1_General_CP1_CI_AS", "recovery" => "SIMPLE", "useraccess" => "MULTI_USER", "updateability" => "READ_WRITE", _ => null
                }, args);
            case "error_message": return new CExpr(SqlType.NVarChar(4000), e => e.X.S.CatchError?.Message);
            case "error_number": return new CExpr(SqlType.Int, e => e.X.S.CatchError?.Number);
            case "error_severity": return new CExpr(SqlType.Int, e => e.X.S.CatchError?.Class);
            case "error_state": return new CExpr(SqlType.Int, e => e.X.S.CatchError?.State);
            // ERROR_LINE is always 1 inside a CATCH here, while SQL Server returns the line where
            // the error occurred.
            case "error_line": return new CExpr(SqlType.Int, e => e.X.S.CatchError == null ? null : (object)1);
            // ERROR_PROCEDURE is always NULL in this stub, while SQL Server returns the name of
            // the procedure or trigger in which the error occurred.
            case "error_procedure": return new CExpr(SqlType.NVarChar(128), _ => null);
            // XACT_STATE here gives only 1 or 0 and never -1, while SQL Server returns -1 when the
            // open transaction can no longer be committed.
            case "xact_state": return new CExpr(SqlType.SmallInt, e => (short)(e.X.S.TranCount > 0 ? 1 : 0));
            case "checksum":
            case "binary_checksum":
                // CHECKSUM and BINARY_CHECKSUM are built from .NET hash codes here, so their
                // values do not match the values SQL Server computes for the same input.
                return Fn(SqlType.Int, a => a.Aggregate(17, (h, v) => h * 31 + (v == null ? 0 : V.HashKey(v).GetHashCode())), args, false);
            case "hashbytes":
                return Fn(new SqlType(TK.VarBinary, 64), a =>
                {
                    var alg = S0(a[0], null).ToUpperInvariant();
                    // Only the MD5, SHA1/SHA, SHA2_256 and SHA2_512 names are known here, and any
                    // other name gives NULL, whereas SQL Server also accepts MD2 and MD4.
                    var data = a[1] is byte[] b ? b : (A(1).Type.IsUnicode ? Encoding.Unicode : Encoding.Latin1).GetBytes(S0(a[1], A(1).Type));
                    return alg switch
                    {
                        "MD5" => MD5.HashData(data), "SHA1" or "SHA" => SHA1.HashData(data), "SHA2_256" => SHA256.HashData(data),
                        "SHA2_512" => SHA512.HashData(data), _ => null
                    };
                }, args);
            // COMPRESS and DECOMPRESS return their input unchanged here, while SQL Server applies
            // GZIP compression and decompression.
            case "compress": case "decompress": return Fn(SqlType.VarBinaryMax, a => a[0], args);
            case "json_value":
                return Fn(SqlType.NVarChar(4000), a =>
                {
                    try
                    {
                        var doc = System.Text.Json.JsonDocument.Parse(S0(a[0], null));
                        var el = doc.RootElement;
                        // The path is split only on dots after a leading "$", so array indexes
                        // such as "$.a[0]" and the lax or strict prefixes that SQL Server supports
                        // are not understood, and such paths give NULL in this stub.
                        foreach (var part in S0(a[1], null).TrimStart('$').Split('.', StringSplitOptions.RemoveEmptyEntries))
                            if (!el.TryGetProperty(part, out el)) return null;
                        return el.ValueKind == System.Text.Json.JsonValueKind.String ? el.GetString() : el.ValueKind is System.Text.Json.JsonValueKind.Object or System.Text.Json.JsonValueKind.Array ? null : el.ToString();
                    }
                    catch { return null; }
                }, args);
        }
        throw Err(195, $"'{name}' is not a recognized built-in function name.");
    }

    static decimal RoundDec(decimal d, int n, bool trunc)
    {
        if (n >= 0)
        {
            if (n > 28) return d;
            if (trunc) { decimal f = (decimal)Math.Pow(10, n); return Math.Truncate(d * f) / f; }
            return Math.Round(d, n, MidpointRounding.AwayFromZero);
        }
        decimal p = (decimal)Math.Pow(10, -n);
        return trunc ? Math.Truncate(d / p) * p : Math.Round(d / p, MidpointRounding.AwayFromZero) * p;
    }

    static double RoundDbl(double d, int n, bool trunc)
    {
        if (n >= 0)
        {
            if (trunc) { double f = Math.Pow(10, n); return Math.Truncate(d * f) / f; }
            return Math.Round(d, Math.Min(n, 15), MidpointRounding.AwayFromZero);
        }
        double p = Math.Pow(10, -n);
        return trunc ? Math.Truncate(d / p) * p : Math.Round(d / p, MidpointRounding.AwayFromZero) * p;
    }

    static string Soundex(string s)
    {
        s = new string(s.ToUpperInvariant().Where(char.IsLetter).ToArray());
        if (s.Length == 0) return "0000";
        const string codes = "01230120022455012623010202";
        var sb = new StringBuilder().Append(s[0]);
        char last = s[0] >= 'A' && s[0] <= 'Z' ? codes[s[0] - 'A'] : '0';
        foreach (var ch in s.Skip(1))
        {
            if (ch < 'A' || ch > 'Z') continue;
            char c = codes[ch - 'A'];
            if (c != '0' && c != last) sb.Append(c);
            if (ch != 'H' && ch != 'W') last = c;
            if (sb.Length == 4) break;
        }
        return sb.ToString().PadRight(4, '0');
    }
}
