// Compiles SELECT queries (QuerySpecification / UNION / CTE / FROM clause) into query plans.
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public partial class Compiler
{
    static readonly HashSet<string> AggNames = new(StringComparer.OrdinalIgnoreCase)
    { "count", "count_big", "sum", "avg", "min", "max", "string_agg", "stdev", "stdevp", "var", "varp", "checksum_agg", "grouping" };

    sealed class AggFinder : TSqlFragmentVisitor
    {
        public bool Found;
        public override void ExplicitVisit(ScalarSubquery node) { }
        public override void ExplicitVisit(QueryDerivedTable node) { }
        public override void ExplicitVisit(FunctionCall node)
        {
            if (node.OverClause == null && node.CallTarget == null && AggNames.Contains(node.FunctionName.Value)) { Found = true; return; }
            base.ExplicitVisit(node);
        }
    }

    static bool HasAggregates(params TSqlFragment[] frags)
    {
        var f = new AggFinder();
        foreach (var x in frags) x?.Accept(f);
        return f.Found;
    }

    sealed class TableRefFinder : TSqlFragmentVisitor
    {
        public string Name; public bool Found;
        public override void ExplicitVisit(NamedTableReference node)
        {
            if (node.SchemaObject.SchemaIdentifier == null && string.Equals(node.SchemaObject.BaseIdentifier.Value, Name, StringComparison.OrdinalIgnoreCase)) Found = true;
        }
    }

    public static Scope CteScope(WithCtesAndXmlNamespaces with, Scope parent, IList<OptimizerHint> hints)
    {
        var root = new Scope(parent);
        if (with == null) return root;
        root.Ctes = new Dictionary<string, CteDef>(StringComparer.OrdinalIgnoreCase);
        int maxrec = 100;
        if (hints != null)
            foreach (var h in hints.OfType<LiteralOptimizerHint>())
                if (h.HintKind == OptimizerHintKind.MaxRecursion) maxrec = int.Parse(h.Value.Value, V.Inv);
        foreach (var c in with.CommonTableExpressions)
            root.Ctes[c.ExpressionName.Value] = new CteDef
            {
                DefScope = root,
                Name = c.ExpressionName.Value,
                ColNames = c.Columns?.Count > 0 ? c.Columns.Select(i => i.Value).ToList() : null,
                Q = c.QueryExpression,
                MaxRecursion = maxrec
            };
        return root;
    }

    // ------------------------------------------------------------------ query expressions
    public QueryPlan Query(QueryExpression q, Scope scope, List<(Variable, CExpr, AssignmentKind)> assign)
    {
        switch (q)
        {
            case QueryParenthesisExpression p:
                {
                    var inner = Query(p.QueryExpression, scope, assign);
                    if (p.OrderByClause == null && p.OffsetClause == null) return inner;
                    return WrapOrder(inner, p, scope);
                }
            case QuerySpecification qs: return Spec(qs, scope, assign);
            case BinaryQueryExpression b:
                {
                    var parts = new List<(QueryExpression q, BinaryQueryExpressionType op, bool all)>();
                    void Flatten(QueryExpression x, BinaryQueryExpressionType op, bool all)
                    {
                        if (x is BinaryQueryExpression bx && bx.OrderByClause == null && bx.OffsetClause == null && bx.ForClause == null)
                        {
                            Flatten(bx.FirstQueryExpression, op, all);
                            Flatten(bx.SecondQueryExpression, bx.BinaryQueryExpressionType, bx.All);
                        }
                        else parts.Add((x, op, all));
                    }
                    Flatten(b.FirstQueryExpression, BinaryQueryExpressionType.Union, true);
                    Flatten(b.SecondQueryExpression, b.BinaryQueryExpressionType, b.All);
                    var plan = new UnionPlan();
                    foreach (var (pq, op, all) in parts)
                    {
                        var s = new Scope(scope.Parent);
                        var pp = Query(pq, s, null);
                        plan.Parts.Add((pp, op, all));
                        if (pp.Correlated) { plan.Correlated = true; plan.OuterRefs.AddRange(pp.OuterRefs); }
                    }
                    var first = plan.Parts[0].plan.Cols;
                    plan.Cols = new List<ColInfo>();
                    for (int i = 0; i < first.Count; i++)
                    {
                        var t = first[i].Type;
                        foreach (var p in plan.Parts.Skip(1))
                        {
                            if (p.plan.Cols.Count != first.Count) throw Err(205, "All queries combined using a UNION, INTERSECT or EXCEPT operator must have an equal number of expressions in their target lists.");
                            t = SqlType.Higher(t, p.plan.Cols[i].Type);
                        }
                        plan.Cols.Add(new ColInfo(first[i].Name, t));
                    }
                    if (b.OrderByClause != null)
                        foreach (var o in b.OrderByClause.OrderByElements)
                            plan.Sort.Add(new SortItem { OutIndex = OutputIndex(o.Expression, plan.Cols, true), Desc = o.SortOrder == SortOrder.Descending });
                    if (b.OffsetClause != null) { plan.Offset = Expr(b.OffsetClause.OffsetExpression, scope); plan.Fetch = b.OffsetClause.FetchExpression == null ? null : Expr(b.OffsetClause.FetchExpression, scope); }
                    return plan;
                }
            default: throw Err(102, "Unsupported query expression " + q?.GetType().Name);
        }
    }

    QueryPlan WrapOrder(QueryPlan inner, QueryExpression p, Scope scope)
    {
        var u = new UnionPlan { Cols = inner.Cols, Correlated = inner.Correlated, OuterRefs = inner.OuterRefs };
        u.Parts.Add((inner, BinaryQueryExpressionType.Union, true));
        if (p.OrderByClause != null)
            foreach (var o in p.OrderByClause.OrderByElements)
                u.Sort.Add(new SortItem { OutIndex = OutputIndex(o.Expression, inner.Cols, true), Desc = o.SortOrder == SortOrder.Descending });
        return u;
    }

    static int OutputIndex(ScalarExpression e, List<ColInfo> cols, bool required)
    {
        if (e is IntegerLiteral il)
        {
            int n = int.Parse(il.Value);
            if (n < 1 || n > cols.Count) throw Err(108, $"The ORDER BY position number {n} is out of range of the number of items in the select list.");
            return n - 1;
        }
        if (e is ColumnReferenceExpression c && c.MultiPartIdentifier != null)
        {
            string name = c.MultiPartIdentifier.Identifiers[^1].Value;
            for (int i = 0; i < cols.Count; i++) if (string.Equals(cols[i].Name, name, StringComparison.OrdinalIgnoreCase)) return i;
        }
        if (required) throw Err(104, "ORDER BY items must appear in the select list if the statement contains a UNION, INTERSECT or EXCEPT operator.");
        return -1;
    }

    QueryPlan Spec(QuerySpecification qs, Scope sc, List<(Variable, CExpr, AssignmentKind)> assign)
    {
        var plan = new SpecPlan();
        // FROM
        FromNode from = null;
        if (qs.FromClause != null)
            foreach (var tr in qs.FromClause.TableReferences)
            {
                var n = FromRef(tr, sc, false);
                from = from == null ? n : new JoinNode { L = from, R = n, Kind = JoinKind.Cross, Start = from.Start, End = n.End, BindingIdx = from.BindingIdx.Concat(n.BindingIdx).ToList() };
            }
        plan.From = from;
        plan.W = sc.Width;
        sc.NextSlot = sc.Width;

        // WHERE with push-down of single-source conjuncts
        if (qs.WhereClause?.SearchCondition != null)
        {
            plan.Where = PushWhere(qs.WhereClause.SearchCondition, sc, from);
        }

        // grouping
        var selectFrags = qs.SelectElements.Cast<TSqlFragment>().ToList();
        if (qs.OrderByClause != null) selectFrags.Add(qs.OrderByClause);
        if (qs.HavingClause != null) selectFrags.Add(qs.HavingClause);
        plan.Grouped = qs.GroupByClause != null || HasAggregates(selectFrags.ToArray());
        if (plan.Grouped)
        {
            if (qs.GroupByClause != null)
                foreach (var g in qs.GroupByClause.GroupingSpecifications)
                {
                    // Only plain expressions are accepted as grouping keys. ROLLUP, CUBE and
                    // GROUPING SETS, which SQL Server accepts, end in error 102 in this stub.
                    if (g is ExpressionGroupingSpecification eg) plan.GroupKeys.Add(Expr(eg.Expression, sc));
                    else throw Err(102, "Only plain GROUP BY expressions are supported.");
                }
            plan.Group = new GroupInfo { Base = sc.Width };
            sc.Group = plan.Group;
        }
        sc.Windows = plan.Windows;

        // select list
        plan.Cols = new List<ColInfo>();
        var outNames = new List<string>();
        foreach (var el in qs.SelectElements)
        {
            switch (el)
            {
                case SelectStarExpression star:
                    {
                        string q = star.Qualifier?.Identifiers[^1].Value;
                        bool any = false;
                        foreach (var b in sc.Bindings)
                        {
                            if (q != null && !b.Matches(q)) continue;
                            for (int i = 0; i < b.Cols.Count; i++)
                            {
                                if (b.Cols[i].Hidden) continue;
                                int slot = b.Offset + i;
                                var ci = b.Cols[i];
                                plan.Outs.Add(new CExpr(ci.Type, e => e.Row[slot]));
                                plan.Cols.Add(new ColInfo(ci.Name, ci.Type, ci.Def));
                                any = true;
                            }
                        }
                        if (!any && q != null) throw Err(107, $"The column prefix '{q}' does not match with a table name or alias name used in the query.");
                        if (!any && sc.Bindings.Count == 0) throw Err(263, "Must specify table to select from.");
                        break;
                    }
                case SelectScalarExpression se:
                    {
                        var ce = Expr(se.Expression, sc);
                        string name = se.ColumnName?.Identifier?.Value ?? se.ColumnName?.ValueExpression switch { StringLiteral s => s.Value, _ => null } ?? se.ColumnName?.Value ?? ce.Name ?? "";
                        plan.Outs.Add(ce);
                        plan.Cols.Add(new ColInfo(name, ce.Type, ce.Def));
                        break;
                    }
                case SelectSetVariable sv:
                    {
                        if (assign == null) throw Err(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
                        var v = F.Find(sv.Variable.Name) ?? throw Err(137, $"Must declare the scalar variable \"{sv.Variable.Name}\".");
                        assign.Add((v, Expr(sv.Expression, sc), sv.AssignmentKind));
                        break;
                    }
            }
        }
        if (assign != null && assign.Count > 0) plan.Assign = assign;

        if (qs.HavingClause != null) plan.Having = Pred(qs.HavingClause.SearchCondition, sc);

        // ORDER BY
        if (qs.OrderByClause != null)
        {
            foreach (var o in qs.OrderByClause.OrderByElements)
            {
                var item = new SortItem { Desc = o.SortOrder == SortOrder.Descending };
                if (o.Expression is IntegerLiteral) item.OutIndex = OutputIndex(o.Expression, plan.Cols, true);
                else
                {
                    int idx = -1;
                    if (o.Expression is ColumnReferenceExpression c && c.MultiPartIdentifier?.Identifiers.Count == 1)
                    {
                        string nm = c.MultiPartIdentifier.Identifiers[0].Value;
                        // a select-list alias wins over a source column of the same name
                        for (int i = 0; i < qs.SelectElements.Count && i < plan.Cols.Count; i++)
                            if (string.Equals(plan.Cols[i].Name, nm, StringComparison.OrdinalIgnoreCase)) { idx = i; break; }
                    }
                    if (idx >= 0 && plan.Assign == null) item.OutIndex = idx;
                    else
                    {
                        try { item.Expr = Expr(o.Expression, sc); }
                        catch (SqlError) when (idx >= 0) { item.OutIndex = idx; }
                    }
                }
                plan.Sort.Add(item);
            }
        }
        plan.Distinct = qs.UniqueRowFilter == UniqueRowFilter.Distinct;
        if (qs.TopRowFilter != null)
        {
            plan.Top = Expr(qs.TopRowFilter.Expression, sc);
            plan.TopPercent = qs.TopRowFilter.Percent;
            plan.WithTies = qs.TopRowFilter.WithTies;
        }
        if (qs.OffsetClause != null)
        {
            plan.Offset = Expr(qs.OffsetClause.OffsetExpression, sc);
            plan.Fetch = qs.OffsetClause.FetchExpression == null ? null : Expr(qs.OffsetClause.FetchExpression, sc);
        }
        plan.Width = sc.NextSlot;
        sc.Group = null;
        plan.Correlated = sc.Correlated;
        plan.OuterRefs = sc.OuterRefs;

        if (qs.ForClause is XmlForClause xf)
        {
            var path = xf.Options.FirstOrDefault(o => o.OptionKind == XmlForClauseOptions.Path);
            // Only FOR XML PATH is compiled here. The RAW, AUTO and EXPLICIT modes that SQL Server
            // also offers raise error 6800 in this stub.
            if (path == null) throw Err(6800, "Only FOR XML PATH is supported.");
            var fx = new ForXmlPlan
            {
                Inner = plan,
                Path = path.Value == null ? "row" : path.Value.Value,
                Type = xf.Options.Any(o => o.OptionKind == XmlForClauseOptions.Type),
                Root = xf.Options.FirstOrDefault(o => o.OptionKind == XmlForClauseOptions.Root) is { } root ? (root.Value?.Value ?? "root") : null,
                Correlated = plan.Correlated,
                OuterRefs = plan.OuterRefs
            };
            fx.Cols = new List<ColInfo> { new("XML_F52E2B61-18A1-11d1-B105-00805F49916B", fx.Type ? SqlType.Xml : SqlType.NVarCharMax) };
            return fx;
        }
        return plan;
    }

    /// <summary>Compile a WHERE clause; single-source conjuncts go to that source (cheap ones first), an
    /// equality between a source column and an outer value becomes a hash-index lookup.</summary>
    CExpr PushWhere(BooleanExpression where, Scope sc, FromNode from)
    {
        var residual = new List<CExpr>();
        var pushed = new List<(LeafNode leaf, CExpr e, int cost)>();
        foreach (var conj0 in Conjuncts(where))
        {
            var conj = conj0;
            if (conj is InPredicate ip1 && !ip1.NotDefined && ip1.Subquery == null && ip1.Values.Count == 1)
                conj = new BooleanComparisonExpression { ComparisonType = BooleanComparisonType.Equals, FirstExpression = ip1.Expression, SecondExpression = ip1.Values[0] };
            if (from != null && conj is BooleanComparisonExpression cmp && cmp.ComparisonType == BooleanComparisonType.Equals)
            {
                sc.RefLog = new HashSet<int>();
                var a = Expr(cmp.FirstExpression, sc);
                var da = sc.RefLog; sc.RefLog = new HashSet<int>();
                var b = Expr(cmp.SecondExpression, sc);
                var db = sc.RefLog; sc.RefLog = null;
                for (int side = 0; side < 2; side++)
                {
                    var (ce, de, oe, od, frag) = side == 0 ? (a, da, b, db, cmp.FirstExpression) : (b, db, a, da, cmp.SecondExpression);
                    if (frag is ColumnReferenceExpression && de.Count == 1 && od.Count == 0 && !ContainsSubquery(side == 0 ? cmp.SecondExpression : cmp.FirstExpression))
                    {
                        var leaf = FindLeaf(from, de.First());
                        var kt = KeyTarget(ce.Type, oe.Type);
                        if (!NoOpt && leaf != null && leaf.Stable && leaf.IndexCol < 0 && !leaf.NullableSide && kt != null)
                        {
                            var bnd = sc.Bindings[de.First()];
                            int col = bnd.Find(((ColumnReferenceExpression)frag).MultiPartIdentifier.Identifiers[^1].Value);
                            if (col >= 0)
                            {
                                leaf.IndexCol = col; leaf.IndexKey = oe; leaf.IndexKeyType = oe.Type; leaf.IndexColType = ce.Type;
                                leaf.IndexTarget = kt.Kind == TK.Null ? null : kt;
                                goto next;
                            }
                        }
                    }
                }
                {
                    var deps = new HashSet<int>(da); deps.UnionWith(db);
                    var ce2 = Comparison(cmp.ComparisonType, a, b);
                    LeafNode leaf2 = deps.Count == 1 ? FindLeaf(from, deps.First()) : null;
                    if (leaf2 != null && !leaf2.NullableSide && !ContainsSubquery(cmp)) pushed.Add((leaf2, ce2, Cost(cmp)));
                    else residual.Add(ce2);
                }
            next:
                continue;
            }
            sc.RefLog = new HashSet<int>();
            var c = Pred(conj, sc);
            var dep = sc.RefLog; sc.RefLog = null;
            LeafNode lf = dep.Count == 1 && from != null ? FindLeaf(from, dep.First()) : null;
            if (lf != null && !lf.NullableSide && !ContainsSubquery(conj)) pushed.Add((lf, c, Cost(conj)));
            else residual.Add(c);
        }
        foreach (var p in pushed.OrderBy(p => p.cost)) p.leaf.Filters.Add(p.e);
        return AndAll(residual);
    }

    static int Cost(TSqlFragment f)
    {
        var v = new CostVisitor();
        f.Accept(v);
        return v.N;
    }
    sealed class CostVisitor : TSqlFragmentVisitor
    {
        public int N;
        public override void Visit(FunctionCall node) { N += 2; }
        public override void Visit(ConvertCall node) { N += 3; }
        public override void Visit(CastCall node) { N += 3; }
        public override void Visit(LikePredicate node) { N += 2; }
        public override void Visit(ScalarSubquery node) { N += 20; }
    }

    static bool ContainsVariable(TSqlFragment f)
    {
        var v = new VarFinder();
        f.Accept(v);
        return v.Found;
    }
    sealed class VarFinder : TSqlFragmentVisitor
    {
        public bool Found;
        public override void Visit(VariableReference node) { Found = true; }
        public override void Visit(GlobalVariableExpression node) { Found = true; }
        public override void Visit(ScalarSubquery node) { Found = true; }
        public override void Visit(FunctionCall node) { if (node.FunctionName.Value.Equals("getdate", StringComparison.OrdinalIgnoreCase) || node.FunctionName.Value.Equals("newid", StringComparison.OrdinalIgnoreCase) || node.FunctionName.Value.Equals("rand", StringComparison.OrdinalIgnoreCase)) Found = true; }
    }

    static bool ContainsSubquery(TSqlFragment f)
    {
        var v = new SubqueryFinder();
        f.Accept(v);
        return v.Found;
    }
    sealed class SubqueryFinder : TSqlFragmentVisitor
    {
        public bool Found;
        public override void Visit(ScalarSubquery node) { Found = true; }
        public override void Visit(ExistsPredicate node) { Found = true; }
        public override void Visit(InPredicate node) { if (node.Subquery != null) Found = true; }
    }

    public static IEnumerable<BooleanExpression> Conjuncts(BooleanExpression b)
    {
        if (b is BooleanBinaryExpression bb && bb.BinaryExpressionType == BooleanBinaryExpressionType.And)
            return Conjuncts(bb.FirstExpression).Concat(Conjuncts(bb.SecondExpression));
        if (b is BooleanParenthesisExpression p && p.Expression is BooleanBinaryExpression inner && inner.BinaryExpressionType == BooleanBinaryExpressionType.And)
            return Conjuncts(inner);
        return new[] { b };
    }

    public static CExpr AndAll(List<CExpr> list)
    {
        if (list.Count == 0) return null;
        if (list.Count == 1) return list[0];
        var arr = list.ToArray();
        return new CExpr(SqlType.Bit, e =>
        {
            bool sawNull = false;
            foreach (var c in arr) { var v = c.F(e); if (v is bool b) { if (!b) return false; } else sawNull = true; }
            return sawNull ? null : true;
        });
    }

    static LeafNode FindLeaf(FromNode n, int binding)
    {
        if (n is LeafNode l) return l.BindingIdx.Contains(binding) && l.BindingIdx.Count == 1 ? l : null;
        if (n is JoinNode j) return FindLeaf(j.L, binding) ?? (j.R != null ? FindLeaf(j.R, binding) : null);
        return null;
    }

    // ------------------------------------------------------------------ FROM
    FromNode FromRef(TableReference tr, Scope sc, bool nullable)
    {
        switch (tr)
        {
            case QualifiedJoin qj:
                {
                    var kind = qj.QualifiedJoinType switch
                    {
                        QualifiedJoinType.LeftOuter => JoinKind.Left,
                        QualifiedJoinType.RightOuter => JoinKind.Right,
                        QualifiedJoinType.FullOuter => JoinKind.Full,
                        _ => JoinKind.Inner
                    };
                    var l = FromRef(qj.FirstTableReference, sc, nullable || kind is JoinKind.Right or JoinKind.Full);
                    var r = FromRef(qj.SecondTableReference, sc, nullable || kind is JoinKind.Left or JoinKind.Full);
                    var j = new JoinNode { L = l, R = r, Kind = kind, Start = l.Start, End = r.End, BindingIdx = l.BindingIdx.Concat(r.BindingIdx).ToList(), NullableSide = nullable };
                    var residual = new List<CExpr>();
                    bool pureKeys = true;
                    foreach (var conj in Conjuncts(qj.SearchCondition))
                    {
                        if (conj is BooleanComparisonExpression cmp && cmp.ComparisonType == BooleanComparisonType.Equals)
                        {
                            if (ContainsVariable(cmp)) pureKeys = false;
                            sc.RefLog = new HashSet<int>();
                            var a = Expr(cmp.FirstExpression, sc);
                            var da = sc.RefLog; sc.RefLog = new HashSet<int>();
                            var b = Expr(cmp.SecondExpression, sc);
                            var db = sc.RefLog; sc.RefLog = null;
                            bool aL = da.Count > 0 && da.All(l.BindingIdx.Contains), aR = da.Count > 0 && da.All(r.BindingIdx.Contains);
                            bool bL = db.Count > 0 && db.All(l.BindingIdx.Contains), bR = db.Count > 0 && db.All(r.BindingIdx.Contains);
                            var kt = KeyTarget(a.Type, b.Type);
                            if (kt != null && !ContainsSubquery(cmp))
                            {
                                if (aL && bR) { j.LKeys.Add(a); j.RKeys.Add(b); j.KeyTargets.Add(kt.Kind == TK.Null ? null : kt); continue; }
                                if (aR && bL) { j.LKeys.Add(b); j.RKeys.Add(a); j.KeyTargets.Add(kt.Kind == TK.Null ? null : kt); continue; }
                            }
                            residual.Add(Comparison(cmp.ComparisonType, a, b));
                            continue;
                        }
                        residual.Add(Pred(conj, sc));
                    }
                    j.Residual = AndAll(residual);
                    j.KeysPure = pureKeys;
                    return j;
                }
            case UnqualifiedJoin uj:
                {
                    var l = FromRef(uj.FirstTableReference, sc, nullable);
                    if (uj.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin)
                    {
                        var r = FromRef(uj.SecondTableReference, sc, nullable);
                        return new JoinNode { L = l, R = r, Kind = JoinKind.Cross, Start = l.Start, End = r.End, BindingIdx = l.BindingIdx.Concat(r.BindingIdx).ToList() };
                    }
                    // CROSS / OUTER APPLY: the right side sees the left columns
                    var applyScope = new Scope(sc.Parent) { Width = sc.Width };
                    applyScope.Bindings.AddRange(sc.Bindings);
                    // The right side of CROSS or OUTER APPLY must be a derived table here. SQL
                    // Server also accepts a table-valued function there, which this stub rejects
                    // with error 102.
                    var (plan, alias, names) = uj.SecondTableReference switch
                    {
                        QueryDerivedTable qd => (Query(qd.QueryExpression, new Scope(applyScope), null), qd.Alias?.Value, qd.Columns?.Select(c => c.Value).ToList()),
                        _ => throw Err(102, "APPLY is only supported with a derived table.")
                    };
                    if (applyScope.Correlated || plan.Correlated) { sc.Correlated |= applyScope.Correlated; }
                    var cols = plan.Cols.Select((c, i) => new ColInfo(names != null && i < names.Count ? names[i] : c.Name, c.Type)).ToList();
                    int start = sc.Width;
                    var bnd = sc.Add(alias, null, cols);
                    var jn = new JoinNode
                    {
                        L = l, Kind = uj.UnqualifiedJoinType == UnqualifiedJoinType.OuterApply ? JoinKind.OuterApply : JoinKind.CrossApply,
                        ApplyPlan = plan, ApplyStart = start, ApplyWidth = cols.Count, Start = l.Start, End = sc.Width,
                        BindingIdx = l.BindingIdx.Append(bnd.Index).ToList()
                    };
                    return jn;
                }
            case JoinParenthesisTableReference jp: return FromRef(jp.Join, sc, nullable);
            case PivotedTableReference pv: return Pivot(pv, sc, nullable);
            default:
                {
                    srcTable = null; srcStable = false;
                    var (src, alias, table, cols) = Source(tr, sc);
                    // Source sets srcTable/srcStable last, after compiling any inner query
                    var tbl = cols.Count > 0 && cols[^1].Hidden ? srcTable : null;
                    bool stable = tbl != null || srcStable;
                    int start = sc.Width;
                    var b = sc.Add(alias, table, cols);
                    b.Table = tbl;
                    return new LeafNode { Source = src, Table = tbl, Start = start, End = sc.Width, BindingIdx = new List<int> { b.Index }, NullableSide = nullable, Stable = stable };
                }
        }
    }

    Table srcTable;
    bool srcStable;
    public static readonly bool NoOpt = Environment.GetEnvironmentVariable("SQLSTANDIN_NOOPT") == "1";
    public FromNode FromRefPublic(TableReference tr, Scope sc) => FromRef(tr, sc, false);

    static bool SameFamily(SqlType a, SqlType b)
    {
        int Fam(SqlType t) => t.IsString ? 1 : t.IsNumeric ? 2 : (t.IsDateLike && t.Kind != TK.Time) ? 3 : t.Kind == TK.Time ? 4 : t.IsBinary ? 5 : t.Kind == TK.Guid ? 6 : 0;
        int fa = Fam(a), fb = Fam(b);
        return fa != 0 && fa == fb;
    }

    /// <summary>Type both sides of an equality are converted to for hashing (null: not hashable);
    /// SqlType.Null means "same family, no conversion needed".</summary>
    static SqlType KeyTarget(SqlType a, SqlType b)
    {
        if (a.Kind == TK.Variant || b.Kind == TK.Variant || a.Kind == TK.Null || b.Kind == TK.Null) return null;
        if (SameFamily(a, b)) return SqlType.Null;
        bool an = a.IsNumeric, bn = b.IsNumeric, ad = a.IsDateLike && a.Kind != TK.Time, bd = b.IsDateLike && b.Kind != TK.Time;
        if ((a.IsString && (bn || bd)) || (b.IsString && (an || ad))) return SqlType.Higher(a, b);
        return null;
    }

    (Func<Env, IEnumerable<object[]>> src, string alias, string table, List<ColInfo> cols) Source(TableReference tr, Scope sc)
    {
        switch (tr)
        {
            case NamedTableReference nt:
                {
                    var so = nt.SchemaObject;
                    string name = so.BaseIdentifier.Value;
                    string alias = nt.Alias?.Value ?? name;
                    if (so.SchemaIdentifier == null && so.DatabaseIdentifier == null)
                    {
                        var cte = sc.FindCte(name);
                        if (cte != null)
                        {
                            var cols0 = CteCols(cte);
                            if (cte.Compiling) return (_ => cte.Working ?? new List<object[]>(), alias, name, cols0);
                            srcStable = true;
                            return (env => MaterializeCte(cte, env), alias, name, cols0);
                        }
                    }
                    var tsrc = ResolveTable(so, sc, out var viewPlan, out var sys);
                    if (viewPlan != null)
                    {
                        var vcols = viewPlan.Cols.Select(c => new ColInfo(c.Name, c.Type)).ToList();
                        var vp = viewPlan;
                        srcStable = true;
                        return (Cache(vp, true), alias, name, vcols);
                    }
                    if (sys != null) { srcStable = false; return (env => sys.Rows(env.X.S), alias, name, sys.Cols); }
                    var t = tsrc;
                    srcTable = t;
                    var cols = t.Def.Columns.Select(c => new ColInfo(c.Name, c.Type, c)).ToList();
                    cols.Add(new ColInfo("$row", SqlType.Variant) { Hidden = true });
                    int n = t.Def.Columns.Count;
                    return (_ => TableRows(t, n), alias, t.Name, cols);
                }
            case VariableTableReference vt:
                {
                    var v = F.Find(vt.Variable.Name) ?? throw Err(1087, $"Must declare the table variable \"{vt.Variable.Name}\".");
                    if (v.Table == null) throw Err(1087, $"Must declare the table variable \"{vt.Variable.Name}\".");
                    var t = v.Table;
                    srcTable = t;
                    var cols = t.Def.Columns.Select(c => new ColInfo(c.Name, c.Type, c)).ToList();
                    cols.Add(new ColInfo("$row", SqlType.Variant) { Hidden = true });
                    int n = t.Def.Columns.Count;
                    return (_ => TableRows(t, n), vt.Alias?.Value ?? vt.Variable.Name, vt.Variable.Name, cols);
                }
            case QueryDerivedTable qd:
                {
                    var plan = Query(qd.QueryExpression, new Scope(sc.Parent) { Ctes = null }, null);
                    if (plan.Correlated) { sc.Correlated = true; sc.OuterRefs.AddRange(plan.OuterRefs); }
                    var names = qd.Columns?.Select(c => c.Value).ToList();
                    var cols = plan.Cols.Select((c, i) => new ColInfo(names != null && i < names.Count ? names[i] : c.Name, c.Type, c.Def)).ToList();
                    CheckDerivedNames(cols, qd.Alias?.Value);
                    srcStable = !plan.Correlated;
                    return (Cache(plan), qd.Alias?.Value, null, cols);
                }
            case InlineDerivedTable idt:
                {
                    var rows = idt.RowValues.Select(rv => rv.ColumnValues.Select(x => Expr(x, new Scope(sc.Parent))).ToList()).ToList();
                    var names = idt.Columns?.Select(c => c.Value).ToList();
                    var cols = new List<ColInfo>();
                    for (int i = 0; i < rows[0].Count; i++)
                    {
                        var t = rows.Select(r => r[i].Type).Aggregate(SqlType.Null, SqlType.Higher);
                        cols.Add(new ColInfo(names != null && i < names.Count ? names[i] : "", t));
                    }
                    srcStable = false;
                    return (env => rows.Select(r => r.Select((c, i) => CastTo(c.F(env), cols[i].Type)).ToArray()).ToList(), idt.Alias?.Value, null, cols);
                }
            case SchemaObjectFunctionTableReference or GlobalFunctionTableReference:
                {
                    var ft = FunctionTable(tr, sc);
                    srcStable = false;
                    return ft;
                }
            default: throw Err(102, "Unsupported table source " + tr.GetType().Name);
        }
    }

    /// <summary>Rows of a sub-plan; an uncorrelated plan is run once per statement execution.</summary>
    static Func<Env, IEnumerable<object[]>> Cache(QueryPlan plan, bool detached = false)
    {
        if (plan.Correlated || NoOpt) return env => plan.Run(detached ? new Env(null, null, env.X) : env);
        object key = new object();
        return env =>
        {
            if (env.X.Cache.TryGetValue(key, out var c)) return (List<object[]>)c;
            var r = plan.Run(detached ? new Env(null, null, env.X) : env);
            env.X.Cache[key] = r;
            return r;
        };
    }

    static void CheckDerivedNames(List<ColInfo> cols, string alias)
    {
        for (int i = 0; i < cols.Count; i++)
            if (string.IsNullOrEmpty(cols[i].Name))
                throw Err(8155, $"No column name was specified for column {i + 1} of '{alias}'.");
    }

    static IEnumerable<object[]> TableRows(Table t, int n)
    {
        foreach (var r in t.Rows.ToArray())
        {
            var a = new object[n + 1];
            Array.Copy(r.V, a, Math.Min(n, r.V.Length));
            a[n] = r;
            yield return a;
        }
    }

    List<ColInfo> CteCols(CteDef cte)
    {
        if (cte.Cols != null) return cte.Cols;
        CompileCte(cte);
        return cte.Cols;
    }

    void CompileCte(CteDef cte)
    {
        if (cte.Plan != null) return;
        var finder = new TableRefFinder { Name = cte.Name };
        cte.Q.Accept(finder);
        // the CTE is compiled in the scope of its WITH clause (it sees the other CTEs, no outer columns)
        var defScope = cte.DefScope;
        if (!finder.Found)
        {
            var plan = Query(cte.Q, new Scope(defScope), null);
            cte.Cols = plan.Cols.Select((c, i) => new ColInfo(cte.ColNames != null && i < cte.ColNames.Count ? cte.ColNames[i] : c.Name, c.Type, c.Def)).ToList();
            cte.Plan = plan;
            return;
        }
        var parts = new List<QueryExpression>();
        void Flatten(QueryExpression x)
        {
            if (x is BinaryQueryExpression b && b.BinaryQueryExpressionType == BinaryQueryExpressionType.Union && b.All) { Flatten(b.FirstQueryExpression); Flatten(b.SecondQueryExpression); }
            else parts.Add(x);
        }
        Flatten(cte.Q);
        var rp = new RecursiveCtePlan { Cte = cte };
        foreach (var p in parts)
        {
            var f = new TableRefFinder { Name = cte.Name };
            p.Accept(f);
            if (!f.Found) rp.Anchors.Add(Query(p, new Scope(defScope), null));
        }
        if (rp.Anchors.Count == 0) throw Err(246, $"No anchor member was specified for recursive query \"{cte.Name}\".");
        var a0 = rp.Anchors[0].Cols;
        cte.Cols = a0.Select((c, i) => new ColInfo(cte.ColNames != null && i < cte.ColNames.Count ? cte.ColNames[i] : c.Name, c.Type)).ToList();
        rp.Cols = cte.Cols;
        cte.Compiling = true;
        try
        {
            foreach (var p in parts)
            {
                var f = new TableRefFinder { Name = cte.Name };
                p.Accept(f);
                if (f.Found) rp.Recursives.Add(Query(p, new Scope(defScope), null));
            }
        }
        finally { cte.Compiling = false; }
        cte.Plan = rp;
    }

    List<object[]> MaterializeCte(CteDef cte, Env env)
    {
        if (env.X.Cache.TryGetValue(cte, out var c)) return (List<object[]>)c;
        var rows = cte.Plan.Run(new Env(null, null, env.X));
        env.X.Cache[cte] = rows;
        return rows;
    }

    /// <summary>Resolve a table name: a user table, temp table, view or system view.</summary>
    public Table ResolveTable(SchemaObjectName so, Scope sc, out QueryPlan viewPlan, out SysView sys)
    {
        viewPlan = null; sys = null;
        string name = so.BaseIdentifier.Value;
        string schema = so.SchemaIdentifier?.Value;
        string dbn = so.DatabaseIdentifier?.Value;
        if (name.StartsWith("#"))
        {
            var t = S.FindTemp(name);
            if (t == null) throw Err(208, $"Invalid object name '{name}'.");
            return t;
        }
        var db = dbn == null ? S.CurrentDb : S.Srv.Find(dbn) ?? throw Err(911, $"Database '{dbn}' does not exist. Make sure that the name is entered correctly.");
        sys = SysView.Find(schema, name, db);
        if (sys != null) return null;
        // User tables are looked up by name alone. A schema prefix only matters when it names a
        // system view, so the same name in two schemas resolves to one table here. SQL Server
        // instead resolves the name within the given schema.
        if (db.Tables.TryGetValue(name, out var tbl)) return tbl;
        if (db.Modules.TryGetValue(name, out var m) && m.Kind == "V")
        {
            var parser = new TSql160Parser(true);
            var frag = (TSqlScript)parser.Parse(new StringReader(m.Text), out var errs);
            var cv = frag.Batches.SelectMany(b => b.Statements).OfType<CreateViewStatement>().FirstOrDefault()
                ?? throw Err(208, $"Invalid object name '{name}'.");
            var saved = S.CurrentDb;
            S.CurrentDb = db;
            try
            {
                var root = CteScope(cv.SelectStatement.WithCtesAndXmlNamespaces, null, null);
                var plan = Query(cv.SelectStatement.QueryExpression, new Scope(root), null);
                if (cv.Columns?.Count > 0) plan.Cols = plan.Cols.Select((c, i) => new ColInfo(i < cv.Columns.Count ? cv.Columns[i].Value : c.Name, c.Type)).ToList();
                viewPlan = plan;
            }
            finally { S.CurrentDb = saved; }
            return null;
        }
        throw Err(208, $"Invalid object name '{(dbn != null ? dbn + "." : "")}{(schema != null ? schema + "." : "")}{name}'.");
    }

    (Func<Env, IEnumerable<object[]>>, string, string, List<ColInfo>) FunctionTable(TableReference tr, Scope sc)
    {
        string name; IList<ScalarExpression> ps; string alias;
        if (tr is GlobalFunctionTableReference g) { name = g.Name.Value; ps = g.Parameters; alias = g.Alias?.Value; }
        else if (tr is SchemaObjectFunctionTableReference sf) { name = sf.SchemaObject.BaseIdentifier.Value; ps = sf.Parameters; alias = sf.Alias?.Value; }
        else throw Err(102, "Unsupported table function.");
        // STRING_SPLIT is the only table-valued function recognized here. Others that SQL Server
        // provides, such as OPENJSON, give error 208 in this stub.
        if (name.Equals("string_split", StringComparison.OrdinalIgnoreCase))
        {
            var s = Expr(ps[0], new Scope(sc.Parent)); var sep = Expr(ps[1], new Scope(sc.Parent));
            var cols = new List<ColInfo> { new("value", SqlType.NVarChar(4000)) };
            return (env =>
            {
                var str = V.ToStr(s.F(env), s.Type); var sp = V.ToStr(sep.F(env), sep.Type);
                if (str == null) return new List<object[]>();
                // The separator may be a string of any length, and a third argument is never read.
                // SQL Server requires a one-character separator and adds an ordinal column when
                // enable_ordinal is 1.
                return str.Split(sp).Select(x => new object[] { x }).ToList();
            }, alias ?? name, name, cols);
        }
        throw Err(208, $"Invalid object name '{name}'.");
    }

    // ------------------------------------------------------------------ PIVOT
    FromNode Pivot(PivotedTableReference pv, Scope sc, bool nullable)
    {
        var inner = new Scope(sc.Parent);
        var node = FromRef(pv.TableReference, inner, false);
        int w = inner.Width;
        var all = new List<(ColInfo c, int slot)>();
        foreach (var b in inner.Bindings) for (int i = 0; i < b.Cols.Count; i++) if (!b.Cols[i].Hidden) all.Add((b.Cols[i], b.Offset + i));
        int Find(ColumnReferenceExpression c)
        {
            string n = c.MultiPartIdentifier.Identifiers[^1].Value;
            var hit = all.FindIndex(a => string.Equals(a.c.Name, n, StringComparison.OrdinalIgnoreCase));
            if (hit < 0) throw Err(207, $"Invalid column name '{n}'.");
            return hit;
        }
        int pcol = Find(pv.PivotColumn);
        int vcol = Find(pv.ValueColumns[0]);
        string agg = pv.AggregateFunctionIdentifier.Identifiers[^1].Value.ToLowerInvariant();
        var groupCols = all.Where((_, i) => i != pcol && i != vcol).ToList();
        var inVals = pv.InColumns.Select(i => i.Value).ToList();
        var ptype = all[pcol].c.Type;
        var vtype = all[vcol].c.Type;
        var aggType = agg switch { "count" => SqlType.Int, "sum" or "avg" => AggResultType(agg, vtype), _ => vtype };
        var cols = groupCols.Select(g => new ColInfo(g.c.Name, g.c.Type)).Concat(inVals.Select(v => new ColInfo(v, aggType))).ToList();
        object[] inKeys = inVals.Select(v =>
        {
            try { return V.HashKey(ptype.IsString ? v : V.Convert(v, SqlType.NVarCharMax, ptype)); } catch (SqlError) { return (object)v; }
        }).ToArray();
        if (inner.Correlated) { sc.Correlated = true; sc.OuterRefs.AddRange(inner.OuterRefs); }
        Func<Env, IEnumerable<object[]>> src = env =>
        {
            var rows = node.Exec(env, w);
            var groups = new Dictionary<object[], (object[] first, List<object>[] cells)>(V.KeyComparer.I);
            var order = new List<object[]>();
            foreach (var r in rows)
            {
                var key = groupCols.Select(g => V.HashKey(r[g.slot])).ToArray();
                if (!groups.TryGetValue(key, out var grp))
                {
                    grp = (r, inVals.Select(_ => new List<object>()).ToArray());
                    groups[key] = grp; order.Add(key);
                }
                var pk = V.HashKey(r[all[pcol].slot]);
                for (int i = 0; i < inKeys.Length; i++)
                    if (Equals(inKeys[i], pk)) { grp.cells[i].Add(r[all[vcol].slot]); break; }
            }
            var res = new List<object[]>();
            var sorted = order.Select(k => groups[k]).ToList();
            sorted.Sort((a, b) => { for (int i = 0; i < groupCols.Count; i++) { int c = V.SortCompare(a.first[groupCols[i].slot], b.first[groupCols[i].slot]); if (c != 0) return c; } return 0; });
            foreach (var (first, cells) in sorted)
            {
                var o = new object[cols.Count];
                for (int i = 0; i < groupCols.Count; i++) o[i] = first[groupCols[i].slot];
                for (int i = 0; i < cells.Length; i++) o[groupCols.Count + i] = PivotAgg(agg, cells[i], aggType);
                res.Add(o);
            }
            return res;
        };
        int start = sc.Width;
        var bnd = sc.Add(pv.Alias?.Value, null, cols);
        return new LeafNode { Source = src, Start = start, End = sc.Width, BindingIdx = new List<int> { bnd.Index }, NullableSide = nullable };
    }

    static object PivotAgg(string agg, List<object> vals, SqlType t)
    {
        var nn = vals.Where(v => v != null).ToList();
        switch (agg)
        {
            case "count": return nn.Count;
            case "max": return nn.Count == 0 ? null : nn.Aggregate((a, b) => V.Compare(a, b) >= 0 ? a : b);
            case "min": return nn.Count == 0 ? null : nn.Aggregate((a, b) => V.Compare(a, b) <= 0 ? a : b);
            case "sum": return nn.Count == 0 ? null : t.Kind == TK.Int ? nn.Sum(v => V.ToInt(v)) : t.Kind == TK.BigInt ? nn.Sum(V.ToLong) : t.Kind == TK.Float ? nn.Sum(V.ToDouble) : (object)nn.Sum(V.ToDecimal);
            case "avg": return nn.Count == 0 ? null : t.Kind == TK.Int ? (int)(nn.Sum(V.ToLong) / nn.Count) : t.Kind == TK.Float ? nn.Average(V.ToDouble) : (object)(nn.Sum(V.ToDecimal) / nn.Count);
        }
        // Only COUNT, MAX, MIN, SUM and AVG are evaluated for PIVOT. SQL Server also accepts other
        // aggregates there, such as COUNT_BIG, STDEV or VAR, which give error 195 in this stub.
        throw Err(195, $"'{agg}' is not a recognized aggregate for PIVOT.");
    }

    public static SqlType AggResultType(string f, SqlType t)
    {
        switch (f)
        {
            case "count": return SqlType.Int;
            case "count_big": return SqlType.BigInt;
            case "sum":
                // A bit argument is given an int result for SUM here, and likewise for AVG below.
                // SQL Server rejects SUM and AVG over bit as an invalid operand type.
                if (t.Kind is TK.Int or TK.SmallInt or TK.TinyInt or TK.Bit) return SqlType.Int;
                if (t.Kind == TK.BigInt) return SqlType.BigInt;
                if (t.Kind == TK.Decimal) return SqlType.Decimal(38, t.Scale);
                if (t.Kind is TK.Money or TK.SmallMoney) return SqlType.Money;
                return SqlType.Float;
            case "avg":
                if (t.Kind is TK.Int or TK.SmallInt or TK.TinyInt or TK.Bit) return SqlType.Int;
                if (t.Kind == TK.BigInt) return SqlType.BigInt;
                if (t.Kind == TK.Decimal) return SqlType.Decimal(38, Math.Max(6, t.Scale));
                if (t.Kind is TK.Money or TK.SmallMoney) return SqlType.Money;
                return SqlType.Float;
            // STRING_AGG is always typed as a max-length string here. SQL Server returns
            // nvarchar(4000) or varchar(8000) unless the input itself is a max type.
            case "string_agg": return t.IsUnicode ? SqlType.NVarCharMax : SqlType.VarChar(-1);
            case "stdev": case "stdevp": case "var": case "varp": return SqlType.Float;
            case "checksum_agg": return SqlType.Int;
            case "grouping": return SqlType.TinyInt;
            default: return t.Kind == TK.Null ? SqlType.Int : t;
        }
    }
}
