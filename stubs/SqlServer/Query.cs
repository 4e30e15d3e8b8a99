// Query plans for the SQL Server stand-in: SELECT evaluation over in-memory rows (joins with hash keys,
// WHERE push-down, GROUP BY/aggregates, window functions, DISTINCT/ORDER BY/TOP, UNION, CTEs, PIVOT, FOR XML).
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public abstract class QueryPlan
{
    public List<ColInfo> Cols;
    public bool Correlated;
    public List<(int, int)> OuterRefs = new();
    public abstract List<object[]> Run(Env outer);
    public virtual bool Exists(Env outer) => Run(outer).Count > 0;
}

public sealed class CteDef
{
    public string Name;
    public List<string> ColNames;
    public QueryExpression Q;
    public QueryPlan Plan;
    public List<ColInfo> Cols;
    public bool Recursive, Compiling;
    public List<object[]> Working;
    public int MaxRecursion = 100;
    public Scope DefScope;
}

// ---------------------------------------------------------------- FROM tree
public abstract class FromNode
{
    public int Start, End;            // slot range filled by this node
    public List<int> BindingIdx = new();
    public bool NullableSide;
    public abstract List<object[]> Exec(Env outer, int width);
}

public sealed class LeafNode : FromNode
{
    public Func<Env, IEnumerable<object[]>> Source;   // yields rows of the binding's own width
    public Table Table;                  // base table: rows are read directly (plus the hidden Row slot)
    public List<CExpr> Filters = new();
    public bool Stable;                  // the source gives the same rows for every use within a statement
    public int IndexCol = -1;            // equality with an outer value: looked up in a per-statement hash index
    public CExpr IndexKey;
    public SqlType IndexKeyType, IndexColType, IndexTarget;

    IEnumerable<object[]> Raw(Env outer)
    {
        if (Table == null) return Source(outer);
        return Table.Rows.ToArray().Select(r => { var a = new object[r.V.Length + 1]; Array.Copy(r.V, a, r.V.Length); a[^1] = r; return a; });
    }

    public static object KeyOf(object v, SqlType from, SqlType target)
    {
        if (v == null) return null;
        if (target != null && !V.ValueMatchesKind(v, target.Kind)) v = V.Convert(v, from, target);
        return V.HashKey(v);
    }

    IEnumerable<object[]> Rows(Env outer)
    {
        if (IndexCol < 0) return Raw(outer);
        var key = IndexKey.F(new Env(Array.Empty<object>(), outer, outer.X));
        if (key == null) return Array.Empty<object[]>();
        var x = outer.X;
        if (!x.Cache.TryGetValue(this, out var o))
        {
            var d = new Dictionary<object, List<object[]>>();
            foreach (var r in Raw(outer))
            {
                var k = KeyOf(r[IndexCol], IndexColType, IndexTarget);
                if (k == null) continue;
                if (!d.TryGetValue(k, out var l)) d[k] = l = new List<object[]>();
                l.Add(r);
            }
            x.Cache[this] = o = d;
        }
        var kk = KeyOf(key, IndexKeyType, IndexTarget);
        return ((Dictionary<object, List<object[]>>)o).TryGetValue(kk, out var hit) ? hit : Array.Empty<object[]>();
    }

    public override List<object[]> Exec(Env outer, int width)
    {
        var list = new List<object[]>();
        int n = End - Start;
        var scratch = new object[width];
        var env = new Env(scratch, outer, outer.X);
        foreach (var src in Rows(outer))
        {
            if (Filters.Count > 0)
            {
                Array.Copy(src, 0, scratch, Start, Math.Min(n, src.Length));
                bool ok = true;
                foreach (var f in Filters) if (!(f.F(env) is bool b && b)) { ok = false; break; }
                if (!ok) continue;
            }
            var row = new object[width];
            Array.Copy(src, 0, row, Start, Math.Min(n, src.Length));
            list.Add(row);
        }
        return list;
    }
}

public enum JoinKind { Inner, Left, Right, Full, Cross, CrossApply, OuterApply }

public sealed class JoinNode : FromNode
{
    public FromNode L, R;
    public JoinKind Kind;
    public List<CExpr> LKeys = new(), RKeys = new();
    public List<SqlType> KeyTargets = new();
    public CExpr Residual;
    public QueryPlan ApplyPlan;       // for APPLY: evaluated per left row
    public bool KeysPure;             // build keys use only the build side's columns (no variables/subqueries)
    Table cachedTable; long cachedVersion = -1; List<object[]> cachedBuild; Dictionary<object, List<int>> cachedHash;
    public int ApplyStart, ApplyWidth;

    static object[] Merge(object[] l, object[] r, FromNode rn)
    {
        var m = (object[])l.Clone();
        Array.Copy(r, rn.Start, m, rn.Start, rn.End - rn.Start);
        return m;
    }

    object KeyOf(List<CExpr> keys, Env env)
    {
        if (keys.Count == 1) { var v = keys[0].F(env); return v == null ? null : LeafNode.KeyOf(v, keys[0].Type, KeyTargets[0]); }
        var k = new object[keys.Count];
        for (int i = 0; i < k.Length; i++) { var v = keys[i].F(env); if (v == null) return null; k[i] = LeafNode.KeyOf(v, keys[i].Type, KeyTargets[i]); }
        return new KeyBox(k);
    }

    sealed class KeyBox
    {
        readonly object[] k; readonly int h;
        public KeyBox(object[] k) { this.k = k; h = V.KeyComparer.I.GetHashCode(k); }
        public override int GetHashCode() => h;
        public override bool Equals(object o) => o is KeyBox b && V.KeyComparer.I.Equals(k, b.k);
    }

    public override List<object[]> Exec(Env outer, int width)
    {
        var env = new Env(null, outer, outer.X);
        List<object[]> left = null;
        if (!(Kind == JoinKind.Right && KeysPure && L is LeafNode ll && ll.Table != null && ll.Filters.Count == 0 && ll.IndexCol < 0 && cachedTable == ll.Table && cachedVersion == ll.Table.Version))
            left = L.Exec(outer, width);
        var result = new List<object[]>();
        if (Kind is JoinKind.CrossApply or JoinKind.OuterApply)
        {
            foreach (var l in left)
            {
                var aenv = new Env(l, outer, outer.X);
                var rows = ApplyPlan.Run(aenv);
                foreach (var r in rows)
                {
                    var m = (object[])l.Clone();
                    Array.Copy(r, 0, m, ApplyStart, Math.Min(r.Length, ApplyWidth));
                    result.Add(m);
                }
                if (rows.Count == 0 && Kind == JoinKind.OuterApply) result.Add((object[])l.Clone());
            }
            return result;
        }
        bool swap0 = Kind == JoinKind.Right;
        var buildNode = swap0 ? L : R;
        var bleaf = buildNode as LeafNode;
        bool cacheable = KeysPure && bleaf != null && bleaf.Table != null && bleaf.Filters.Count == 0 && bleaf.IndexCol < 0 && (swap0 ? LKeys : RKeys).Count > 0;
        bool useCache = cacheable && cachedTable == bleaf.Table && cachedVersion == bleaf.Table.Version;
        List<object[]> right = swap0 ? null : useCache ? cachedBuild : R.Exec(outer, width);
        if (swap0) { right = R.Exec(outer, width); if (useCache) left = cachedBuild; }
        bool Pass(object[] m) { if (Residual == null) return true; env.Row = m; return Residual.F(env) is bool b && b; }

        if (Kind == JoinKind.Cross)
        {
            foreach (var l in left) foreach (var r in right) result.Add(Merge(l, r, R));
            return result;
        }
        bool swap = Kind == JoinKind.Right;
        var probe = swap ? right : left;
        var build = swap ? left : right;
        var probeKeys = swap ? RKeys : LKeys;
        var buildKeys = swap ? LKeys : RKeys;
        Dictionary<object, List<int>> hash = null;
        if (useCache) hash = cachedHash;
        else if (buildKeys.Count > 0)
        {
            hash = new Dictionary<object, List<int>>();
            for (int i = 0; i < build.Count; i++)
            {
                env.Row = build[i];
                var k = KeyOf(buildKeys, env);
                if (k == null) continue;
                if (!hash.TryGetValue(k, out var lst)) hash[k] = lst = new List<int>();
                lst.Add(i);
            }
        }
        if (cacheable && !useCache) { cachedTable = bleaf.Table; cachedVersion = bleaf.Table.Version; cachedBuild = build; cachedHash = hash; }
        bool[] buildMatched = Kind == JoinKind.Full ? new bool[build.Count] : null;
        var all = hash == null ? Enumerable.Range(0, build.Count).ToList() : null;
        foreach (var p in probe)
        {
            List<int> cands;
            if (hash != null)
            {
                env.Row = p;
                var k = KeyOf(probeKeys, env);
                cands = k != null && hash.TryGetValue(k, out var lst) ? lst : null;
            }
            else cands = all;
            bool matched = false;
            if (cands != null)
                foreach (var bi in cands)
                {
                    var m = swap ? Merge(build[bi], p, R) : Merge(p, build[bi], R);
                    if (!Pass(m)) continue;
                    matched = true;
                    if (buildMatched != null) buildMatched[bi] = true;
                    result.Add(m);
                }
            if (!matched && Kind != JoinKind.Inner) result.Add((object[])p.Clone());
        }
        if (buildMatched != null)
            for (int i = 0; i < build.Count; i++) if (!buildMatched[i]) result.Add((object[])build[i].Clone());
        return result;
    }
}

// ---------------------------------------------------------------- SELECT
public sealed class SortItem { public CExpr Expr; public int OutIndex = -1; public bool Desc; }

public sealed class SpecPlan : QueryPlan
{
    public FromNode From;
    public int W, Width;
    public CExpr Where;
    public bool Grouped;
    public List<CExpr> GroupKeys = new();
    public GroupInfo Group;
    public CExpr Having;
    public List<WinSpec> Windows = new();
    public List<CExpr> Outs = new();
    public List<SortItem> Sort = new();
    public bool Distinct;
    public CExpr Top; public bool TopPercent, WithTies;
    public CExpr Offset, Fetch;
    public List<(Variable v, CExpr e, AssignmentKind k)> Assign;
    public string ForXml; public bool ForXmlType; public string ForXmlRoot;
    public bool ImplicitSort = true;

    public override bool Exists(Env outer) => Run(outer).Count > 0;

    public override List<object[]> Run(Env outer)
    {
        var x = outer.X;
        List<object[]> rows;
        if (From != null) rows = From.Exec(outer, W);
        else rows = new List<object[]> { new object[W] };
        var env = new Env(null, outer, x);
        if (Where != null)
        {
            var kept = new List<object[]>(rows.Count);
            foreach (var r in rows) { env.Row = r; if (Where.F(env) is bool b && b) kept.Add(r); }
            rows = kept;
        }
        int extra = Width - W;
        List<object[]> work;
        if (Grouped)
        {
            work = new List<object[]>();
            var groups = new Dictionary<object[], List<object[]>>(V.KeyComparer.I);
            var order = new List<(object[] key, object[] raw)>();
            if (GroupKeys.Count == 0)
            {
                order.Add((Array.Empty<object>(), null));
                groups[Array.Empty<object>()] = rows;
            }
            else
            {
                foreach (var r in rows)
                {
                    env.Row = r;
                    var raw = new object[GroupKeys.Count];
                    var key = new object[GroupKeys.Count];
                    for (int i = 0; i < key.Length; i++) { raw[i] = GroupKeys[i].F(env); key[i] = V.HashKey(raw[i]); }
                    if (!groups.TryGetValue(key, out var g)) { groups[key] = g = new List<object[]>(); order.Add((key, raw)); }
                    g.Add(r);
                }
                // With no ORDER BY, groups come out in ascending order of their key values unless
                // ImplicitSort is false. SQL Server guarantees no order for GROUP BY output
                // without ORDER BY, so code that relies on this order may see a different order
                // against a real server.
                if (Sort.Count == 0 && ImplicitSort)
                    order.Sort((a, b) => { for (int i = 0; i < a.raw.Length; i++) { int c = V.SortCompare(a.raw[i], b.raw[i]); if (c != 0) return c; } return 0; });
            }
            foreach (var (key, _) in order)
            {
                var g = groups[key];
                var wr = new object[Width];
                if (g.Count > 0) Array.Copy(g[0], wr, W);
                for (int a = 0; a < Group.Aggs.Count; a++) wr[Group.Aggs[a].Slot] = Aggregate(Group.Aggs[a], g, env);
                if (Having != null) { env.Row = wr; if (!(Having.F(env) is bool hb && hb)) continue; }
                work.Add(wr);
            }
        }
        else if (extra > 0)
        {
            work = new List<object[]>(rows.Count);
            foreach (var r in rows) { var wr = new object[Width]; Array.Copy(r, wr, W); work.Add(wr); }
        }
        else work = rows;

        foreach (var ws in Windows) ComputeWindow(ws, work, env);

        if (Assign != null)
        {
            x.NoMemo = true;
            var sorted = SortRows(work, null, env);
            foreach (var wr in sorted)
            {
                env.Row = wr;
                foreach (var (v, e, k) in Assign) Exec.AssignVar(v, e.F(env), e.Type, k);
            }
            x.S.RowCount = sorted.Count;
            return sorted;
        }

        var outs = new List<object[]>(work.Count);
        foreach (var wr in work)
        {
            env.Row = wr;
            var o = new object[Outs.Count];
            for (int i = 0; i < o.Length; i++) o[i] = Outs[i].F(env);
            outs.Add(o);
        }
        List<object[]> result;
        // DISTINCT without ORDER BY sorts its rows in ascending order of all output columns here,
        // for example (2,'b'),(1,'a') becomes (1,'a'),(2,'b'). SQL Server promises no order in
        // that case.
        if (Sort.Count > 0 || (Distinct && ImplicitSort))
        {
            var keys = new List<object[]>(outs.Count);
            var items = Sort.Count > 0 ? Sort : Enumerable.Range(0, Outs.Count).Select(i => new SortItem { OutIndex = i }).ToList();
            for (int i = 0; i < outs.Count; i++)
            {
                env.Row = work[i];
                keys.Add(items.Select(s => s.OutIndex >= 0 ? outs[i][s.OutIndex] : s.Expr.F(env)).ToArray());
            }
            var idx = Enumerable.Range(0, outs.Count).ToList();
            if (Distinct) idx = DistinctIdx(outs, idx);
            idx = StableSort(idx, keys, items);
            result = idx.Select(i => outs[i]).ToList();
            if (WithTies && Top != null) return ApplyTop(result, env, idx.Select(i => keys[i]).ToList(), items);
        }
        else
        {
            result = outs;
            if (Distinct) result = DistinctIdx(outs, Enumerable.Range(0, outs.Count).ToList()).Select(i => outs[i]).ToList();
        }
        return ApplyTop(result, env, null, null);
    }

    List<object[]> SortRows(List<object[]> work, List<object[]> outs, Env env)
    {
        if (Sort.Count == 0) return work;
        var keys = work.Select(w => { env.Row = w; return Sort.Select(s => s.Expr?.F(env)).ToArray(); }).ToList();
        return StableSort(Enumerable.Range(0, work.Count).ToList(), keys, Sort).Select(i => work[i]).ToList();
    }

    static List<int> DistinctIdx(List<object[]> outs, List<int> idx)
    {
        var seen = new HashSet<object[]>(V.KeyComparer.I);
        var res = new List<int>();
        foreach (var i in idx) if (seen.Add(outs[i].Select(V.HashKey).ToArray())) res.Add(i);
        return res;
    }

    static List<int> StableSort(List<int> idx, List<object[]> keys, List<SortItem> items)
    {
        var arr = idx.ToArray();
        var pos = new Dictionary<int, int>();
        for (int i = 0; i < arr.Length; i++) pos[arr[i]] = i;
        Array.Sort(arr, (a, b) =>
        {
            var ka = keys[a]; var kb = keys[b];
            for (int i = 0; i < items.Count; i++)
            {
                int c = V.SortCompare(ka[i], kb[i]);
                if (c != 0) return items[i].Desc ? -c : c;
            }
            return pos[a].CompareTo(pos[b]);
        });
        return arr.ToList();
    }

    List<object[]> ApplyTop(List<object[]> rows, Env env, List<object[]> keys, List<SortItem> items)
    {
        if (Offset != null)
        {
            long off = V.ToLong(Offset.F(env) ?? 0);
            rows = rows.Skip((int)Math.Min(off, int.MaxValue)).ToList();
            if (keys != null) keys = keys.Skip((int)Math.Min(off, int.MaxValue)).ToList();
            if (Fetch != null) rows = rows.Take((int)Math.Min(V.ToLong(Fetch.F(env) ?? 0), int.MaxValue)).ToList();
        }
        if (Top == null) return rows;
        var tv = Top.F(env);
        long n;
        if (TopPercent) n = (long)Math.Ceiling(rows.Count * V.ToDouble(tv) / 100.0);
        else n = V.ToLong(tv);
        if (n < 0) throw new SqlError(1060, "The number of rows in the TOP clause must be an integer.");
        if (n >= rows.Count) return rows;
        int take = (int)n;
        if (WithTies && keys != null && take > 0)
            while (take < rows.Count && items.Select((s, i) => V.SortCompare(keys[take][i], keys[take - 1][i]) == 0).All(b => b)) take++;
        return rows.Take(take).ToList();
    }

    static object Aggregate(AggSpec a, List<object[]> rows, Env env)
    {
        string f = a.Func;
        if (f == "count" || f == "count_big")
        {
            long n = 0;
            if (a.Arg == null) n = rows.Count;
            else if (a.Distinct)
            {
                var set = new HashSet<object>();
                foreach (var r in rows) { env.Row = r; var v = a.Arg.F(env); if (v != null) set.Add(V.HashKey(v)); }
                n = set.Count;
            }
            else foreach (var r in rows) { env.Row = r; if (a.Arg.F(env) != null) n++; }
            return f == "count" ? (object)(int)n : n;
        }
        var vals = new List<object>();
        HashSet<object> seen = a.Distinct ? new HashSet<object>() : null;
        List<object[]> ordered = rows;
        if (a.WithinOrder != null && a.WithinOrder.Count > 0)
        {
            var keys = rows.Select(r => { env.Row = r; return a.WithinOrder.Select(o => o.Item1.F(env)).ToArray(); }).ToList();
            var idx = Enumerable.Range(0, rows.Count).ToArray();
            Array.Sort(idx, (x, y) => { for (int i = 0; i < a.WithinOrder.Count; i++) { int c = V.SortCompare(keys[x][i], keys[y][i]); if (c != 0) return a.WithinOrder[i].Item2 ? -c : c; } return x.CompareTo(y); });
            ordered = idx.Select(i => rows[i]).ToList();
        }
        foreach (var r in ordered)
        {
            env.Row = r;
            var v = a.Arg.F(env);
            if (v == null) continue;
            if (seen != null && !seen.Add(V.HashKey(v))) continue;
            vals.Add(v);
        }
        switch (f)
        {
            case "sum":
                if (vals.Count == 0) return null;
                return a.Type.Kind switch
                {
                    TK.Int => (object)checked((int)vals.Sum(v => V.ToLong(v))),
                    TK.BigInt => vals.Sum(v => V.ToLong(v)),
                    TK.Float => vals.Sum(v => V.ToDouble(v)),
                    _ => vals.Aggregate(0m, (s, v) => s + V.ToDecimal(v))
                };
            case "avg":
                if (vals.Count == 0) return null;
                return a.Type.Kind switch
                {
                    TK.Int => (object)(int)(vals.Sum(v => V.ToLong(v)) / vals.Count),
                    TK.BigInt => vals.Sum(v => V.ToLong(v)) / vals.Count,
                    TK.Float => vals.Average(v => V.ToDouble(v)),
                    _ => V.SetScale(Compiler.TruncScale(vals.Aggregate(0m, (s, v) => s + V.ToDecimal(v)) / vals.Count, a.Type.Scale), a.Type.Scale)
                };
            case "min":
            case "max":
                {
                    object best = null;
                    foreach (var v in vals)
                        if (best == null || (f == "min" ? V.Compare(v, best) < 0 : V.Compare(v, best) > 0)) best = v;
                    return best;
                }
            case "string_agg":
                {
                    if (vals.Count == 0) return null;
                    env.Row = rows.Count > 0 ? rows[0] : null;
                    var sep = V.ToStr(a.Extra?.F(env), null) ?? "";
                    return string.Join(sep, vals.Select(v => V.ToStr(v, a.Arg.Type)));
                }
            case "stdev": case "stdevp": case "var": case "varp":
                {
                    if (vals.Count == 0) return null;
                    var d = vals.Select(V.ToDouble).ToList();
                    double mean = d.Average();
                    double ss = d.Sum(v => (v - mean) * (v - mean));
                    bool pop = f.EndsWith("p");
                    if (!pop && d.Count < 2) return null;
                    double var = ss / (pop ? d.Count : d.Count - 1);
                    return f.StartsWith("stdev") ? Math.Sqrt(var) : var;
                }
            case "checksum_agg": return vals.Aggregate(0, (s, v) => s ^ V.ToInt(v));
            // GROUPING always returns 0 as a tinyint here. In SQL Server it returns 1 on the
            // summary rows added by ROLLUP, CUBE or GROUPING SETS.
            case "grouping": return (byte)0;
        }
        throw new SqlError(195, $"'{f}' is not a recognized built-in function name.");
    }

    static void ComputeWindow(WinSpec ws, List<object[]> work, Env env)
    {
        var parts = new Dictionary<object[], List<int>>(V.KeyComparer.I);
        var partOrder = new List<List<int>>();
        for (int i = 0; i < work.Count; i++)
        {
            env.Row = work[i];
            var k = ws.Partition.Select(p => V.HashKey(p.F(env))).ToArray();
            if (!parts.TryGetValue(k, out var l)) { parts[k] = l = new List<int>(); partOrder.Add(l); }
            l.Add(i);
        }
        foreach (var part in partOrder)
        {
            var keys = part.Select(i => { env.Row = work[i]; return ws.Order.Select(o => o.e.F(env)).ToArray(); }).ToList();
            var ord = Enumerable.Range(0, part.Count).ToArray();
            Array.Sort(ord, (a, b) =>
            {
                for (int j = 0; j < ws.Order.Count; j++) { int c = V.SortCompare(keys[a][j], keys[b][j]); if (c != 0) return ws.Order[j].desc ? -c : c; }
                return a.CompareTo(b);
            });
            bool Peer(int a, int b) { for (int j = 0; j < ws.Order.Count; j++) if (V.SortCompare(keys[a][j], keys[b][j]) != 0) return false; return true; }
            string f = ws.Func;
            int n = ord.Length;
            switch (f)
            {
                case "row_number":
                    for (int r = 0; r < n; r++) work[part[ord[r]]][ws.Slot] = (long)(r + 1);
                    break;
                case "rank":
                case "dense_rank":
                    {
                        long rank = 0, dense = 0;
                        for (int r = 0; r < n; r++)
                        {
                            if (r == 0 || !Peer(ord[r], ord[r - 1])) { rank = r + 1; dense++; }
                            work[part[ord[r]]][ws.Slot] = f == "rank" ? rank : dense;
                        }
                        break;
                    }
                case "ntile":
                    {
                        env.Row = work[part[0]];
                        long buckets = V.ToLong(ws.Args[0].F(env));
                        long size = n / buckets, rem = n % buckets; int r = 0;
                        for (long b = 1; b <= buckets && r < n; b++)
                        {
                            long cnt = size + (b <= rem ? 1 : 0);
                            for (long c = 0; c < cnt && r < n; c++, r++) work[part[ord[r]]][ws.Slot] = b;
                        }
                        break;
                    }
                case "lag":
                case "lead":
                    for (int r = 0; r < n; r++)
                    {
                        env.Row = work[part[ord[r]]];
                        long off = ws.Args.Count > 1 ? V.ToLong(ws.Args[1].F(env)) : 1;
                        int t = f == "lag" ? r - (int)off : r + (int)off;
                        object v;
                        if (t >= 0 && t < n) { env.Row = work[part[ord[t]]]; v = ws.Args[0].F(env); }
                        else { env.Row = work[part[ord[r]]]; v = ws.Args.Count > 2 ? ws.Args[2].F(env) : null; }
                        work[part[ord[r]]][ws.Slot] = v;
                    }
                    break;
                case "first_value":
                case "last_value":
                    for (int r = 0; r < n; r++)
                    {
                        int t = f == "first_value" ? 0 : (ws.Order.Count == 0 ? n - 1 : LastPeer(r));
                        env.Row = work[part[ord[t]]];
                        work[part[ord[r]]][ws.Slot] = ws.Args[0].F(env);
                    }
                    break;
                default:
                    {
                        // aggregate over the partition (running when ordered)
                        var spec = new AggSpec { Func = f, Arg = ws.Args.Count > 0 ? ws.Args[0] : null, Type = ws.Type };
                        if (ws.Order.Count == 0)
                        {
                            var rows = part.Select(i => work[i]).ToList();
                            var v = Aggregate(spec, rows, env);
                            foreach (var i in part) work[i][ws.Slot] = v;
                        }
                        else
                        {
                            for (int r = 0; r < n; r++)
                            {
                                int last = ws.RowsFrame ? r : LastPeer(r);
                                var rows = Enumerable.Range(0, last + 1).Select(t => work[part[ord[t]]]).ToList();
                                work[part[ord[r]]][ws.Slot] = Aggregate(spec, rows, env);
                            }
                        }
                        break;
                    }
            }
            int LastPeer(int r) { int t = r; while (t + 1 < n && Peer(ord[t + 1], ord[r])) t++; return t; }
        }
    }
}

public sealed class UnionPlan : QueryPlan
{
    public List<(QueryPlan plan, BinaryQueryExpressionType op, bool all)> Parts = new();
    public List<SortItem> Sort = new();
    public CExpr Top; public bool TopPercent;
    public CExpr Offset, Fetch;

    public override List<object[]> Run(Env outer)
    {
        List<object[]> acc = null;
        foreach (var (plan, op, all) in Parts)
        {
            var rows = plan.Run(outer).Select(r => Conform(r)).ToList();
            if (acc == null) { acc = rows; continue; }
            switch (op)
            {
                case BinaryQueryExpressionType.Union:
                    acc.AddRange(rows);
                    // A UNION without ALL removes duplicates and then sorts by every column in
                    // ascending order. SQL Server removes the same duplicates but guarantees no
                    // row order without ORDER BY.
                    if (!all) acc = Distinct(acc, true);
                    break;
                case BinaryQueryExpressionType.Except:
                    {
                        var set = new HashSet<object[]>(rows.Select(Key), V.KeyComparer.I);
                        acc = Distinct(acc.Where(r => !set.Contains(Key(r))).ToList(), false);
                        break;
                    }
                default:
                    {
                        var set = new HashSet<object[]>(rows.Select(Key), V.KeyComparer.I);
                        acc = Distinct(acc.Where(r => set.Contains(Key(r))).ToList(), false);
                        break;
                    }
            }
        }
        if (Sort.Count > 0)
        {
            var idx = Enumerable.Range(0, acc.Count).ToArray();
            var a2 = acc;
            Array.Sort(idx, (x, y) =>
            {
                foreach (var s in Sort) { int c = V.SortCompare(a2[x][s.OutIndex], a2[y][s.OutIndex]); if (c != 0) return s.Desc ? -c : c; }
                return x.CompareTo(y);
            });
            acc = idx.Select(i => a2[i]).ToList();
        }
        var env = new Env(null, outer, outer.X);
        if (Offset != null)
        {
            acc = acc.Skip((int)V.ToLong(Offset.F(env))).ToList();
            if (Fetch != null) acc = acc.Take((int)V.ToLong(Fetch.F(env))).ToList();
        }
        if (Top != null)
        {
            long n = TopPercent ? (long)Math.Ceiling(acc.Count * V.ToDouble(Top.F(env)) / 100) : V.ToLong(Top.F(env));
            // A negative TOP value is not checked here: Take with a negative count gives no rows.
            // SQL Server rejects a negative TOP with error 1060, the error that SpecPlan.ApplyTop
            // raises.
            acc = acc.Take((int)Math.Min(n, int.MaxValue)).ToList();
        }
        return acc;
    }

    object[] Conform(object[] r)
    {
        var o = new object[Cols.Count];
        for (int i = 0; i < o.Length && i < r.Length; i++) o[i] = Compiler.CastTo(r[i], Cols[i].Type);
        return o;
    }

    static object[] Key(object[] r) => r.Select(V.HashKey).ToArray();

    static List<object[]> Distinct(List<object[]> rows, bool sort)
    {
        var seen = new HashSet<object[]>(V.KeyComparer.I);
        var res = rows.Where(r => seen.Add(Key(r))).ToList();
        if (sort)
            res.Sort((a, b) => { for (int i = 0; i < a.Length; i++) { int c = V.SortCompare(a[i], b[i]); if (c != 0) return c; } return 0; });
        return res;
    }
}

/// <summary>FOR XML PATH result: one row, one column with the concatenated XML text.</summary>
public sealed class ForXmlPlan : QueryPlan
{
    public SpecPlan Inner;
    public string Path;   // element name per row ("" = none)
    public bool Type;
    public string Root;
    public override List<object[]> Run(Env outer)
    {
        var rows = Inner.Run(outer);
        var sb = new StringBuilder();
        if (Root != null) sb.Append('<').Append(Root).Append('>');
        foreach (var r in rows)
        {
            if (!string.IsNullOrEmpty(Path)) sb.Append('<').Append(Path).Append('>');
            for (int i = 0; i < r.Length; i++)
            {
                if (r[i] == null) continue;
                string name = Inner.Cols[i].Name;
                string text = Inner.Cols[i].Type.Kind == TK.Xml ? V.ToStr(r[i], null) : Esc(V.ToStr(r[i], Inner.Cols[i].Type));
                if (string.IsNullOrEmpty(name) || name == "*") sb.Append(text);
                else if (name.StartsWith("@")) continue;
                else sb.Append('<').Append(name).Append('>').Append(text).Append("</").Append(name).Append('>');
            }
            if (!string.IsNullOrEmpty(Path)) sb.Append("</").Append(Path).Append('>');
        }
        if (Root != null) sb.Append("</").Append(Root).Append('>');
        if (rows.Count == 0 && Root == null) return new List<object[]> { new object[] { null } };
        return new List<object[]> { new object[] { sb.ToString() } };
    }

    public static string Esc(string s) => s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\r", "&#x0D;");

    public static string Unescape(string s)
    {
        if (s == null) return null;
        s = System.Text.RegularExpressions.Regex.Replace(s, "<[^>]*>", "");
        return System.Net.WebUtility.HtmlDecode(s);
    }
}

/// <summary>Rows of a query, renamed (derived tables, views, CTEs).</summary>
public sealed class RecursiveCtePlan : QueryPlan
{
    public CteDef Cte;
    public List<QueryPlan> Anchors = new(), Recursives = new();
    public override List<object[]> Run(Env outer)
    {
        var result = new List<object[]>();
        var working = new List<object[]>();
        foreach (var a in Anchors) foreach (var r in a.Run(outer)) working.Add(Conform(r));
        result.AddRange(working);
        int level = 0;
        var saved = Cte.Working;
        try
        {
            while (working.Count > 0)
            {
                if (Cte.MaxRecursion > 0 && level >= Cte.MaxRecursion)
                    throw new SqlError(530, $"The statement terminated. The maximum recursion {Cte.MaxRecursion} has been exhausted before statement completion.");
                Cte.Working = working;
                var next = new List<object[]>();
                foreach (var p in Recursives) foreach (var r in p.Run(outer)) next.Add(Conform(r));
                result.AddRange(next);
                working = next;
                level++;
            }
        }
        finally { Cte.Working = saved; }
        return result;
    }
    object[] Conform(object[] r)
    {
        var o = new object[Cols.Count];
        for (int i = 0; i < o.Length; i++) o[i] = Compiler.CastTo(r[i], Cols[i].Type);
        return o;
    }
}
