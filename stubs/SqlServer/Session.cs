// One client session of the SQL Server stand-in: runs T-SQL batches statement by statement (control flow,
// variables, cursors, transactions, DML and DDL), sending results and messages to the TDS output.
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>
/// Runs T-SQL batches for one client session. Each batch is parsed with ScriptDom, and its
/// variables are created up front in a Frame. RunList then walks the statements, handling control
/// flow itself and passing each leaf statement to Leaf under the server lock. Writes go through
/// Touch, which claims a whole database for the session; EndStatement later commits or rolls back
/// that claim. Explicit transactions keep their databases claimed until COMMIT or ROLLBACK, and
/// results, messages and errors go to the IOutput given to ExecuteBatch.
/// </summary>
public sealed class Variable
{
    public string Name;
    public SqlType Type;
    public object Value;
    public Table Table;      // table variable
    public Cursor Cursor;    // cursor variable
    public bool IsCursor;
}

public sealed class Frame
{
    public readonly Dictionary<string, Variable> Vars = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<TSqlFragment, (int gen, object plan)> Plans = new();
    public readonly Dictionary<string, Cursor> LocalCursors = new(StringComparer.OrdinalIgnoreCase);
    public Variable Find(string name) => Vars.TryGetValue(name, out var v) ? v : null;
}

public sealed class Cursor
{
    public string Name;
    public SelectStatement Select;
    public Frame Frame;
    public List<object[]> Rows;
    public List<ColInfo> Cols;
    public int Pos = -1;
    public bool IsOpen;
}

/// <summary>Execution context of one statement (caches for uncorrelated subqueries and CTEs).</summary>
public sealed class Exec
{
    public Session S;
    public Frame F;
    public Dictionary<object, object> Cache = new();
    public Dictionary<object[], object> Memo = new(V.KeyComparer.I);
    public bool NoMemo;
    public int InTry;

    public void ResetStatement() { if (Cache.Count > 0) Cache.Clear(); if (Memo.Count > 0) Memo.Clear(); NoMemo = false; }

    public static void AssignVar(Variable v, object val, SqlType from, AssignmentKind k)
    {
        if (k != AssignmentKind.Equals)
        {
            var op = k switch
            {
                AssignmentKind.AddEquals => BinaryExpressionType.Add,
                AssignmentKind.SubtractEquals => BinaryExpressionType.Subtract,
                AssignmentKind.MultiplyEquals => BinaryExpressionType.Multiply,
                AssignmentKind.DivideEquals => BinaryExpressionType.Divide,
                AssignmentKind.ModEquals => BinaryExpressionType.Modulo,
                AssignmentKind.BitwiseAndEquals => BinaryExpressionType.BitwiseAnd,
                AssignmentKind.BitwiseOrEquals => BinaryExpressionType.BitwiseOr,
                _ => BinaryExpressionType.BitwiseXor
            };
            if (v.Value == null || val == null) val = null;
            else if (op == BinaryExpressionType.Add && v.Type.IsString) val = V.ToStr(v.Value, v.Type) + V.ToStr(val, from);
            else val = Compiler.Arith(op, v.Value, val, v.Type, from, v.Type);
        }
        v.Value = StoreAs(val, v.Type);
    }

    /// <summary>Convert a value for storing into a variable (silent truncation, char padding).</summary>
    public static object StoreAs(object val, SqlType t)
    {
        if (val == null) return null;
        if (t.Kind == TK.Variant) return val;
        var r = Compiler.CastTo(val, t);
        if (r is string s && t.IsString)
        {
            if (t.Length > 0 && s.Length > t.Length) s = s.Substring(0, t.Length);
            if ((t.Kind == TK.Char || t.Kind == TK.NChar) && t.Length > 0 && s.Length < t.Length) s = s.PadRight(t.Length);
            r = s;
        }
        if (r is decimal d && t.Kind == TK.Decimal) r = V.SetScale(d, t.Scale);
        return r;
    }
}

sealed class BatchAbort : Exception { }
sealed class Cancelled : Exception { }
enum Flow { Normal, Break, Continue, Return, Goto }

public sealed partial class Session
{
    public readonly Server Srv;
    public Database CurrentDb;
    readonly Database loginDb;
    public readonly int Spid;
    public readonly string User;
    public IOutput Out;
    public volatile bool CancelRequested;
    public readonly Dictionary<string, Table> Temp = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, Cursor> GlobalCursors = new(StringComparer.OrdinalIgnoreCase);
    public readonly HashSet<string> IdentityInsert = new(StringComparer.OrdinalIgnoreCase);
    public int DateFirst = 7;
    public bool NoCount;
    public long? LastIdentity, ScopeIdentity;
    public int RowCount, LastError, FetchStatus = -1, TranCount, NestLevel, CursorRows;
    public SqlError CatchError;
    long txDescriptor;
    static long nextTx = 1;
    static long nextTempId = -1000;
    readonly HashSet<Database> txDbs = new();
    readonly HashSet<Database> stmtDbs = new();
    int stmtDepth;
    string gotoLabel;
    /// <summary>
    /// Lock waits time out after 30 seconds unless this variable sets another value, and the lock
    /// covers a whole database. SQL Server's default LOCK_TIMEOUT of -1 waits without limit, and it
    /// locks rows or pages.
    /// </summary>
    static readonly int LockTimeoutMs = int.TryParse(Environment.GetEnvironmentVariable("SQLSTANDIN_LOCK_TIMEOUT_MS"), out var lt) ? lt : 30000;

    public Session(Server srv, Database db, string user)
    {
        Srv = srv; CurrentDb = db; loginDb = db; User = user; Spid = srv.NewSpid();
    }

    // ------------------------------------------------------------------ session state
    public void Reset()
    {
        lock (Srv.Lock)
        {
            RollbackAll();
            CurrentDb = Srv.Find(loginDb.Name) ?? Srv.Dbs["master"];
            foreach (var t in Temp.Keys.ToList()) DropTemp(t);
            GlobalCursors.Clear();
            IdentityInsert.Clear();
            DateFirst = 7; NoCount = false; V.DateFormatOrder = 0;
            LastIdentity = ScopeIdentity = null; RowCount = 0; LastError = 0; FetchStatus = -1;
        }
    }

    public void Close()
    {
        lock (Srv.Lock)
        {
            RollbackAll();
            foreach (var t in Temp.Keys.ToList()) DropTemp(t);
            foreach (var k in Srv.GlobalTemp.Where(kv => kv.Value.Def.ObjectId == -Spid).Select(kv => kv.Key).ToList()) Srv.GlobalTemp.Remove(k);
        }
    }

    void DropTemp(string name) { Temp.Remove(name); Server.Bump(); }

    public Table FindTemp(string name)
    {
        if (name.StartsWith("##")) return Srv.GlobalTemp.TryGetValue(name, out var g) ? g : null;
        return Temp.TryGetValue(name, out var t) ? t : null;
    }

    // ------------------------------------------------------------------ transactions
    void RollbackAll()
    {
        foreach (var db in txDbs) { if (db.Conn != null) db.Rollback(); db.TxOwner = null; }
        txDbs.Clear();
        TranCount = 0;
        Monitor.PulseAll(Srv.Lock);
    }

    /// <summary>Called before the first write to a database in the current statement.</summary>
    public void Touch(Database db)
    {
        if (stmtDbs.Contains(db)) return;
        var deadline = Environment.TickCount64 + LockTimeoutMs;
        while (db.TxOwner != null && db.TxOwner != this)
        {
            long left = deadline - Environment.TickCount64;
            if (left <= 0 || !Monitor.Wait(Srv.Lock, (int)left)) throw new SqlError(1222, "Lock request time out period exceeded.", 16);
        }
        if (TranCount > 0)
        {
            if (txDbs.Add(db)) { db.Begin(); db.TxOwner = this; }
            db.Exec("SAVEPOINT standin_stmt");
        }
        else { db.Begin(); db.TxOwner = this; }
        stmtDbs.Add(db);
    }

    void EndStatement(bool ok)
    {
        foreach (var db in stmtDbs)
        {
            if (db.Conn == null) continue;
            if (txDbs.Contains(db))
            {
                if (ok) db.Exec("RELEASE standin_stmt");
                else { try { db.Exec("ROLLBACK TO standin_stmt"); db.Exec("RELEASE standin_stmt"); } catch { } db.ReloadCatalog(); }
            }
            else
            {
                if (ok) db.Commit(); else db.Rollback();
                db.TxOwner = null;
            }
        }
        stmtDbs.Clear();
        Monitor.PulseAll(Srv.Lock);
    }

    public void TmBegin(IOutput o)
    {
        lock (Srv.Lock)
        {
            TranCount++;
            if (TranCount == 1) { txDescriptor = Interlocked.Increment(ref nextTx); o.EnvTran(8, txDescriptor); }
        }
    }

    public void TmCommit(IOutput o)
    {
        lock (Srv.Lock)
        {
            if (TranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.", 16);
            TranCount--;
            if (TranCount == 0)
            {
                foreach (var db in txDbs) { if (db.Conn != null) db.Commit(); db.TxOwner = null; }
                txDbs.Clear();
                Monitor.PulseAll(Srv.Lock);
                o.EnvTran(9, txDescriptor);
            }
        }
    }

    public void TmRollback(IOutput o)
    {
        lock (Srv.Lock)
        {
            if (TranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.", 16);
            RollbackAll();
            o.EnvTran(10, txDescriptor);
        }
    }

    // ------------------------------------------------------------------ batches
    static readonly TSql160Parser Parser = new(true);

    public static TSqlScript Parse(string sql)
    {
        IList<ParseError> errs;
        TSqlFragment frag;
        lock (Parser) frag = Parser.Parse(new StringReader(sql), out errs);
        if (errs.Count > 0)
        {
            var e = errs[0];
            string msg = e.Message;
            // Every parse error becomes error 102 here, whereas SQL Server reports other numbers
            // for some syntax errors, such as 156 near a misplaced keyword.
            if (e.Number == 46010 || msg.StartsWith("Incorrect syntax")) throw new SqlError(102, msg, 15, true);
            throw new SqlError(102, msg, 15, true);
        }
        return (TSqlScript)frag;
    }

    /// <summary>Runs a batch; returns true when an error was reported.</summary>
    public bool ExecuteBatch(string sql, RpcParams rpc, IOutput o)
    {
        Out = o;
        errorsInBatch = false;
        ScopeIdentity = null;
        try
        {
            var script = Parse(sql);
            var frame = new Frame();
            if (rpc != null) DeclareRpcParams(frame, rpc);
            var x = new Exec { S = this, F = frame };
            foreach (var b in script.Batches)
            {
                Prescan(b, frame);
                RunList(b.Statements, x);
            }
        }
        catch (BatchAbort) { }
        catch (Cancelled) { }
        catch (SqlError e) { ReportError(e); }
        PrintProfile();
        return errorsInBatch;
    }

    bool errorsInBatch;

    void ReportError(SqlError e)
    {
        errorsInBatch = true;
        LastError = e.Number;
        Out.Error(e);
        Out.Done(0, null, true);
    }

    void DeclareRpcParams(Frame frame, RpcParams rpc)
    {
        if (!string.IsNullOrWhiteSpace(rpc.Definition))
        {
            var def = System.Text.RegularExpressions.Regex.Replace(rpc.Definition, @"\s+(output|out|readonly)\b", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            var script = Parse("DECLARE " + def);
            foreach (var st in script.Batches.SelectMany(b => b.Statements).OfType<DeclareVariableStatement>())
                foreach (var d in st.Declarations)
                    frame.Vars[d.VariableName.Value] = new Variable { Name = d.VariableName.Value, Type = Compiler.TypeFromRef(d.DataType, false) };
        }
        foreach (var (name, type, value) in rpc.Values)
        {
            if (string.IsNullOrEmpty(name)) continue;
            if (!frame.Vars.TryGetValue(name, out var v)) frame.Vars[name] = v = new Variable { Name = name, Type = type };
            v.Value = value == null ? null : Exec.StoreAs(V.Convert(value, type, v.Type), v.Type);
        }
    }

    sealed class DeclFinder : TSqlFragmentVisitor
    {
        public List<TSqlFragment> Found = new();
        public override void Visit(DeclareVariableElement node) => Found.Add(node);
        public override void Visit(DeclareTableVariableBody node) => Found.Add(node);
        public override void ExplicitVisit(CreateProcedureStatement node) { }
        public override void ExplicitVisit(AlterProcedureStatement node) { }
        public override void ExplicitVisit(CreateOrAlterProcedureStatement node) { }
        public override void ExplicitVisit(CreateFunctionStatement node) { }
        public override void ExplicitVisit(AlterFunctionStatement node) { }
        public override void ExplicitVisit(CreateOrAlterFunctionStatement node) { }
    }

    /// <summary>T-SQL variables are declared for the whole batch: create them up front.</summary>
    void Prescan(TSqlFragment batch, Frame frame)
    {
        // Variables of every batch in the script go into one frame before any statement runs. A
        // variable used above its DECLARE therefore works here, and a name declared again in a
        // later batch raises 134. SQL Server rejects the first with error 137 and scopes variables
        // to one batch.
        var f = new DeclFinder();
        batch.Accept(f);
        foreach (var n in f.Found)
        {
            if (n is DeclareVariableElement d)
            {
                string name = d.VariableName.Value;
                if (frame.Vars.ContainsKey(name)) throw new SqlError(134, $"The variable name '{name}' has already been declared. Variable names must be unique within a query batch or stored procedure.", 15, true);
                bool isCursor = d.DataType is SqlDataTypeReference sd && sd.SqlDataTypeOption == SqlDataTypeOption.Cursor;
                frame.Vars[name] = new Variable { Name = name, Type = isCursor ? SqlType.Variant : Compiler.TypeFromRef(d.DataType, false), IsCursor = isCursor };
            }
            else if (n is DeclareTableVariableBody tb)
            {
                string name = tb.VariableName.Value;
                if (frame.Vars.ContainsKey(name)) throw new SqlError(134, $"The variable name '{name}' has already been declared. Variable names must be unique within a query batch or stored procedure.", 15, true);
                var def = TableDefFrom(name, tb.Definition);
                frame.Vars[name] = new Variable { Name = name, Type = SqlType.Variant, Table = new Table(def, null) };
            }
        }
    }

    Flow RunList(IList<TSqlStatement> list, Exec x)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (CancelRequested) throw new Cancelled();
            var f = RunStmt(list[i], x);
            if (f == Flow.Goto)
            {
                int idx = -1;
                for (int j = 0; j < list.Count; j++)
                    if (list[j] is LabelStatement ls && string.Equals(ls.Value.TrimEnd(':'), gotoLabel, StringComparison.OrdinalIgnoreCase)) { idx = j; break; }
                if (idx < 0) return Flow.Goto;
                gotoLabel = null;
                i = idx;
                continue;
            }
            if (f != Flow.Normal) return f;
        }
        return Flow.Normal;
    }

    Flow RunStmt(TSqlStatement st, Exec x)
    {
        switch (st)
        {
            case BeginEndBlockStatement be: return RunList(be.StatementList.Statements, x);
            case IfStatement ifs:
                {
                    bool cond;
                    try { cond = Truth(ifs.Predicate, x); }
                    catch (SqlError e) { if (x.InTry > 0) throw; ReportError(e); throw new BatchAbort(); }
                    if (cond) return RunStmt(ifs.ThenStatement, x);
                    return ifs.ElseStatement != null ? RunStmt(ifs.ElseStatement, x) : Flow.Normal;
                }
            case WhileStatement ws:
                while (true)
                {
                    bool cond;
                    try { cond = Truth(ws.Predicate, x); }
                    catch (SqlError e) { if (x.InTry > 0) throw; ReportError(e); throw new BatchAbort(); }
                    if (!cond) break;
                    if (CancelRequested) throw new Cancelled();
                    var f = RunStmt(ws.Statement, x);
                    if (f == Flow.Break) break;
                    if (f == Flow.Return || f == Flow.Goto) return f;
                }
                return Flow.Normal;
            case BreakStatement: return Flow.Break;
            case ContinueStatement: return Flow.Continue;
            case ReturnStatement: return Flow.Return;
            case GoToStatement g: gotoLabel = g.LabelName.Value; return Flow.Goto;
            case LabelStatement: return Flow.Normal;
            case WaitForStatement wf when wf.WaitForOption == WaitForOption.Delay:
                {
                    // sleeps without holding the server lock
                    object v;
                    lock (Srv.Lock) { x.ResetStatement(); v = Eval(wf.Parameter, x); }
                    var ts = v is DateTime dt ? dt.TimeOfDay : v is string str && V.TryParseDateTime(str, out var d2) ? d2.TimeOfDay : TimeSpan.Zero;
                    var until = DateTime.UtcNow + ts;
                    while (DateTime.UtcNow < until)
                    {
                        if (CancelRequested) throw new Cancelled();
                        Thread.Sleep(Math.Max(1, Math.Min(50, (int)(until - DateTime.UtcNow).TotalMilliseconds)));
                    }
                    return Flow.Normal;
                }
            case TryCatchStatement tc:
                {
                    x.InTry++;
                    Flow f;
                    try { f = RunList(tc.TryStatements.Statements, x); x.InTry--; }
                    catch (SqlError e)
                    {
                        x.InTry--;
                        LastError = e.Number;
                        var saved = CatchError;
                        CatchError = e;
                        try { f = RunList(tc.CatchStatements.Statements, x); }
                        finally { CatchError = saved; }
                    }
                    return f;
                }
        }
        // a leaf statement
        long t0 = Profile ? System.Diagnostics.Stopwatch.GetTimestamp() : 0;
        try { return RunLeaf(st, x); }
        finally
        {
            if (Profile)
            {
                var key = (st.StartLine, st.GetType().Name);
                prof.TryGetValue(key, out var cur);
                prof[key] = (cur.n + 1, cur.ticks + System.Diagnostics.Stopwatch.GetTimestamp() - t0);
            }
        }
    }

    static readonly bool Profile = Environment.GetEnvironmentVariable("SQLSTANDIN_PROFILE") == "1";
    readonly Dictionary<(int, string), (int n, long ticks)> prof = new();

    void PrintProfile()
    {
        if (!Profile || prof.Count == 0) return;
        foreach (var kv in prof.OrderByDescending(k => k.Value.ticks).Take(12))
            Console.Error.WriteLine($"profile line {kv.Key.Item1} {kv.Key.Item2}: {kv.Value.n}x {kv.Value.ticks * 1000.0 / System.Diagnostics.Stopwatch.Frequency:F0} ms");
        prof.Clear();
    }

    Flow RunLeaf(TSqlStatement st, Exec x)
    {
        bool outer = stmtDepth == 0;
        stmtDepth++;
        bool ok = false;
        try
        {
            lock (Srv.Lock)
            {
                try
                {
                    x.ResetStatement();
                    var f = Leaf(st, x);
                    ok = true;
                    return f;
                }
                finally
                {
                    if (outer) EndStatement(ok);
                }
            }
        }
        catch (SqlError e)
        {
            LastError = e.Number;
            if (Profile) Console.Error.WriteLine($"error {e.Number} at line {st.StartLine} {st.GetType().Name}: {e.Message}\n{e.StackTrace}");
            if (x.InTry > 0) throw;
            ReportError(e);
            if (e.AbortsBatch) throw new BatchAbort();
            return Flow.Normal;
        }
        catch (BatchAbort) { throw; }
        catch (Cancelled) { throw; }
        catch (Exception e) when (e is not SqlError)
        {
            var err = new SqlError(50000, "Internal error in the SQL Server stand-in: " + e.Message, 16, true);
            Console.Error.WriteLine(e);
            LastError = err.Number;
            if (x.InTry > 0) throw err;
            ReportError(err);
            throw new BatchAbort();
        }
        finally { stmtDepth--; }
    }

    bool Truth(BooleanExpression b, Exec x)
    {
        lock (Srv.Lock)
        {
            x.ResetStatement();
            var c = Cached(b, x, () => new Compiler(this, x.F).Pred(b, new Scope(null)));
            return c.F(new Env(Array.Empty<object>(), null, x)) is bool v && v;
        }
    }

    public T Cached<T>(TSqlFragment key, Exec x, Func<T> make) where T : class
    {
        int gen = Server.SchemaGen;
        if (x.F.Plans.TryGetValue(key, out var p) && p.gen == gen && p.plan is T t) return t;
        var v = make();
        x.F.Plans[key] = (Server.SchemaGen == gen ? gen : -1, v);
        return v;
    }

    CExpr Scalar(ScalarExpression e, Exec x) => Cached(e, x, () => new Compiler(this, x.F).Expr(e, new Scope(null)));
    object Eval(ScalarExpression e, Exec x) => Scalar(e, x).F(new Env(Array.Empty<object>(), null, x));

    void Done(ushort cmd, long count) => Out.Done(cmd, NoCount ? null : count);

    Flow Leaf(TSqlStatement st, Exec x)
    {
        switch (st)
        {
            case SelectStatement s: Select(s, x); break;
            case InsertStatement i: Insert(i, x); break;
            case UpdateStatement u: Update(u, x); break;
            case DeleteStatement d: Delete(d, x); break;
            case DeclareVariableStatement dv:
                foreach (var d in dv.Declarations)
                {
                    var v = x.F.Find(d.VariableName.Value);
                    if (d.Value != null)
                    {
                        var ce = Scalar(d.Value, x);
                        v.Value = Exec.StoreAs(ce.F(new Env(Array.Empty<object>(), null, x)), v.Type);
                    }
                }
                break;
            case DeclareTableVariableStatement: break;
            case DeclareCursorStatement dc: DeclareCursor(dc.Name.Value, dc.CursorDefinition, x, dc.CursorDefinition.Options.Any(o => o.OptionKind == CursorOptionKind.Local)); break;
            case SetVariableStatement sv:
                {
                    var v = x.F.Find(sv.Variable.Name) ?? throw new SqlError(137, $"Must declare the scalar variable \"{sv.Variable.Name}\".", 15, true);
                    if (sv.CursorDefinition != null)
                    {
                        v.Cursor = new Cursor { Name = v.Name, Select = sv.CursorDefinition.Select, Frame = x.F };
                        break;
                    }
                    var ce = Scalar(sv.Expression, x);
                    Exec.AssignVar(v, ce.F(new Env(Array.Empty<object>(), null, x)), ce.Type, sv.AssignmentKind);
                    RowCount = 1;
                    break;
                }
            case PrintStatement p:
                {
                    var v = Eval(p.Expression, x);
                    Out.Info(v == null ? "" : V.ToStr(v, null), 0);
                    break;
                }
            case RaiseErrorStatement re:
                {
                    var msg = Eval(re.FirstParameter, x);
                    int sev = V.ToInt(Eval(re.SecondParameter, x));
                    int state = V.ToInt(Eval(re.ThirdParameter, x));
                    // A numeric message id gives the text "Error n" here, while SQL Server takes
                    // that message's text from sys.messages.
                    string text = msg is int num ? $"Error {num}" : FormatMessage(V.ToStr(msg, null), re.OptionalParameters.Select(p => Eval(p, x)).ToList());
                    if (sev <= 10) Out.Info(text, 50000);
                    else throw new SqlError(msg is int n2 ? n2 : 50000, text, sev) { State = state };
                    break;
                }
            case ThrowStatement th:
                {
                    if (th.ErrorNumber == null) throw CatchError ?? new SqlError(10704, "To rethrow an error, a THROW statement must be used inside a CATCH block.");
                    throw new SqlError(V.ToInt(Eval(th.ErrorNumber, x)), V.ToStr(Eval(th.Message, x), null), 16) { State = V.ToInt(Eval(th.State, x)) };
                }
            case ExecuteStatement es: ExecuteStmt(es, x); break;
            case OpenCursorStatement oc: OpenCursor(FindCursor(oc.Cursor, x), x); break;
            case FetchCursorStatement fc: Fetch(fc, x); break;
            case CloseCursorStatement cc:
                {
                    var c = FindCursor(cc.Cursor, x);
                    if (!c.IsOpen) throw new SqlError(16917, "Cursor is not open.");
                    c.IsOpen = false; c.Rows = null;
                    break;
                }
            case DeallocateCursorStatement dc:
                {
                    var c = FindCursor(dc.Cursor, x);
                    if (dc.Cursor.Name.ValueExpression is VariableReference vr) x.F.Find(vr.Name).Cursor = null;
                    else { GlobalCursors.Remove(c.Name); x.F.LocalCursors.Remove(c.Name); }
                    break;
                }
            case BeginTransactionStatement: TmBegin(Out); break;
            case CommitTransactionStatement: TmCommit(Out); break;
            case RollbackTransactionStatement: TmRollback(Out); break;
            // SAVE TRANSACTION does nothing here, and TmRollback ignores any savepoint name, so
            // rolling back to a savepoint undoes the whole transaction. SQL Server undoes only the
            // work after the savepoint and keeps @@TRANCOUNT.
            case SaveTransactionStatement: break;
            case UseStatement us:
                {
                    var db = Srv.Find(us.DatabaseName.Value) ?? throw new SqlError(911, $"Database '{us.DatabaseName.Value}' does not exist. Make sure that the name is entered correctly.", 16);
                    var old = CurrentDb;
                    CurrentDb = db;
                    Out.EnvDatabase(db.Name, old.Name);
                    Out.Info($"Changed database context to '{db.Name}'.", 5701);
                    Server.Bump();
                    break;
                }
            case PredicateSetStatement ps:
                // Only NOCOUNT is honored among these options. SQL Server also applies others,
                // such as XACT_ABORT, which makes a run-time error roll back the transaction and
                // end the batch.
                if ((ps.Options & SetOptions.NoCount) != 0) NoCount = ps.IsOn;
                break;
            case SetCommandStatement sc:
                foreach (var cmd in sc.Commands)
                    if (cmd is GeneralSetCommand g)
                    {
                        if (g.CommandType == GeneralSetCommandType.DateFirst) DateFirst = V.ToInt(Eval(g.Parameter, x));
                        else if (g.CommandType == GeneralSetCommandType.DateFormat)
                        {
                            var f = (V.ToStr(Eval(g.Parameter, x), null) ?? (g.Parameter as ColumnReferenceExpression)?.MultiPartIdentifier.Identifiers[0].Value ?? "mdy").ToLowerInvariant();
                            // Any format starting with d counts as day-first and every other as
                            // month-first. The setting is stored in V rather than in this session,
                            // whereas SQL Server keeps all six orders apart per session.
                            V.DateFormatOrder = f.StartsWith("d") ? 1 : 0;
                        }
                    }
                break;
            case SetIdentityInsertStatement si:
                // Several tables can have IDENTITY_INSERT on at once here, matched by base name
                // only. SQL Server allows one table per session and raises error 8107 for a
                // second.
                if (si.IsOn) IdentityInsert.Add(si.Table.BaseIdentifier.Value); else IdentityInsert.Remove(si.Table.BaseIdentifier.Value);
                break;
            // SET ROWCOUNT, TEXTSIZE and the isolation level are accepted without effect, unlike
            // SQL Server, where ROWCOUNT limits the rows a statement handles.
            case SetOnOffStatement or SetTransactionIsolationLevelStatement or SetRowCountStatement or SetTextSizeStatement or SetErrorLevelStatement: break;
            // WAITFOR TIME returns at once here, while SQL Server waits until that time of day.
            case WaitForStatement: break;
            case CreateTableStatement ct: CreateTable(ct, x); break;
            case AlterTableAddTableElementStatement at: AlterAdd(at, x); break;
            case AlterTableAlterColumnStatement ac: AlterColumn(ac, x); break;
            case AlterTableDropTableElementStatement ad: AlterDrop(ad, x); break;
            case AlterTableConstraintModificationStatement or AlterTableTriggerModificationStatement: break;
            case DropTableStatement dt: DropTables(dt, x); break;
            case TruncateTableStatement tt:
                {
                    var t = ResolveForWrite(tt.TableName, x);
                    if (t.Db != null) Touch(t.Db);
                    t.Truncate();
                    break;
                }
            // Indexes and statistics are ignored, so a unique index enforces nothing here, unlike
            // SQL Server.
            case CreateIndexStatement or DropIndexStatement or AlterIndexStatement or CreateStatisticsStatement or UpdateStatisticsStatement or DropStatisticsStatement: break;
            case CreateViewStatement or AlterViewStatement or CreateOrAlterViewStatement: SaveModule(st, ((ViewStatementBody)st).SchemaObjectName, "V", st is CreateViewStatement); break;
            case CreateProcedureStatement or AlterProcedureStatement or CreateOrAlterProcedureStatement:
                SaveModule(st, ((ProcedureStatementBody)st).ProcedureReference.Name, "P", st is CreateProcedureStatement); break;
            case CreateFunctionStatement or AlterFunctionStatement or CreateOrAlterFunctionStatement:
                SaveModule(st, ((FunctionStatementBody)st).Name, "FN", st is CreateFunctionStatement); break;
            case DropViewStatement or DropProcedureStatement or DropFunctionStatement:
                {
                    var ds = (DropObjectsStatement)st;
                    foreach (var o in ds.Objects)
                    {
                        var db = o.DatabaseIdentifier != null ? Srv.Find(o.DatabaseIdentifier.Value) : CurrentDb;
                        if (db == null || !db.Modules.ContainsKey(o.BaseIdentifier.Value))
                        {
                            if (ds.IsIfExists) continue;
                            throw new SqlError(3701, $"Cannot drop the {(st is DropViewStatement ? "view" : st is DropProcedureStatement ? "procedure" : "function")} '{o.BaseIdentifier.Value}', because it does not exist or you do not have permission.");
                        }
                        Touch(db);
                        db.DropModule(o.BaseIdentifier.Value);
                    }
                    break;
                }
            case CreateDatabaseStatement cd:
                if (TranCount > 0) throw new SqlError(226, "CREATE DATABASE statement not allowed within multi-statement transaction.");
                Srv.CreateDatabase(cd.DatabaseName.Value);
                break;
            case DropDatabaseStatement dd:
                foreach (var d in dd.Databases)
                {
                    var db = Srv.Find(d.Value);
                    if (db == null) { if (dd.IsIfExists) continue; throw new SqlError(3701, $"Cannot drop the database '{d.Value}', because it does not exist or you do not have permission."); }
                    // Only this session's current database or a database held by an open write
                    // blocks the drop. SQL Server also refuses while any other connection is using
                    // the database.
                    if (CurrentDb == db) throw new SqlError(3702, $"Cannot drop database \"{db.Name}\" because it is currently in use.");
                    if (db.TxOwner != null) throw new SqlError(3702, $"Cannot drop database \"{db.Name}\" because it is currently in use.");
                    Srv.DropDatabase(db.Name);
                    Server.Bump();
                }
                break;
            case BackupDatabaseStatement bd:
                {
                    string name = bd.DatabaseName.Identifier?.Value ?? V.ToStr(Eval(bd.DatabaseName.ValueExpression, x), null);
                    var db = Srv.Find(name) ?? throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
                    if (db.InTx) throw new SqlError(3021, "Cannot perform a backup or restore operation within a transaction.");
                    var dev = bd.Devices.FirstOrDefault() ?? throw new SqlError(102, "Incorrect syntax near 'BACKUP'.");
                    string path = V.ToStr(Eval(dev.PhysicalDevice, x), null);
                    var real = Srv.MapBackupPath(path);
                    Srv.Backup(db, real);
                    long pages = Math.Max(1, new FileInfo(real).Length / 8192);
                    Out.Info($"Processed {pages} pages for database '{db.Name}', file '{db.Name}' on file 1.", 4035);
                    // The elapsed time is always reported as 0.010 seconds and the page count is
                    // derived from the file size. SQL Server reports measured time and throughput.
                    Out.Info($"BACKUP DATABASE successfully processed {pages} pages in 0.010 seconds.", 3014);
                    break;
                }
            case RestoreStatement rs:
                {
                    var dev = rs.Devices.FirstOrDefault() ?? throw new SqlError(102, "Incorrect syntax near 'RESTORE'.");
                    string path = V.ToStr(Eval(dev.PhysicalDevice, x), null);
                    var real = Srv.MapBackupPath(path);
                    // Other RESTORE kinds only check that the file exists, and FILELISTONLY
                    // returns five columns, far fewer than SQL Server returns.
                    if (rs.Kind != RestoreStatementKind.Database)
                    {
                        if (!File.Exists(real)) throw new SqlError(3201, $"Cannot open backup device '{path}'. Operating system error 2(The system cannot find the file specified.).");
                        if (rs.Kind == RestoreStatementKind.FileListOnly)
                        {
                            var cols = new List<ColInfo> { new("LogicalName", SqlType.NVarChar(128)), new("PhysicalName", SqlType.NVarChar(260)), new("Type", SqlType.NVarChar(1)), new("FileGroupName", SqlType.NVarChar(128)), new("Size", SqlType.Decimal(20, 0)) };
                            Out.ResultSet(cols, new List<object[]> { new object[] { "data", real, "D", "PRIMARY", (decimal)new FileInfo(real).Length } });
                            Done(0xC1, 1);
                        }
                        break;
                    }
                    string name = rs.DatabaseName.Identifier?.Value ?? V.ToStr(Eval(rs.DatabaseName.ValueExpression, x), null);
                    if (TranCount > 0) throw new SqlError(3021, "Cannot perform a backup or restore operation within a transaction.");
                    var existing = Srv.Find(name);
                    if (existing != null && existing == CurrentDb) throw new SqlError(3101, "Exclusive access could not be obtained because the database is in use.");
                    var db = Srv.Restore(name, real, true);
                    Server.Bump();
                    Out.Info($"RESTORE DATABASE successfully processed {Math.Max(1, new FileInfo(real).Length / 8192)} pages in 0.010 seconds.", 3014);
                    break;
                }
            case AlterDatabaseStatement ads:
                {
                    string name = ads.DatabaseName?.Value;
                    if (name != null && !ads.UseCurrent && Srv.Find(name) == null) throw new SqlError(5011, $"User does not have permission to alter database '{name}', the database does not exist, or the database is not in a state that allows access checks.");
                    break;
                }
            // These statements are accepted without effect, so no trigger fires and no permission
            // is checked, unlike SQL Server.
            case CreateSchemaStatement or GrantStatement or RevokeStatement or DenyStatement or CreateLoginStatement or CreateUserStatement or AlterLoginStatement
                or DbccStatement or CheckpointStatement or CreateTriggerStatement or DropTriggerStatement or EnableDisableTriggerStatement or AlterAuthorizationStatement: break;
            default:
                throw new SqlError(102, $"The SQL Server stand-in does not support the statement {st.GetType().Name}.", 15);
        }
        return Flow.Normal;
    }

    static string FormatMessage(string fmt, List<object> args)
    {
        int ai = 0;
        // Width, precision and flag markers are dropped, and each argument is inserted as its
        // plain string. RAISERROR in SQL Server applies them, so %5d pads to five characters there
        // but not here.
        return System.Text.RegularExpressions.Regex.Replace(fmt ?? "", @"%[-+ 0#]*\d*(?:\.\d+)?(?:h|l)?[sdiuoxX]", m => ai < args.Count ? V.ToStr(args[ai++], null) ?? "(null)" : m.Value);
    }

    // ------------------------------------------------------------------ SELECT
    sealed class SelectPlan
    {
        public QueryPlan Plan;
        public List<(Variable, CExpr, AssignmentKind)> Assign;
    }

    SelectPlan CompileSelect(SelectStatement s, Exec x)
    {
        var comp = new Compiler(this, x.F);
        var root = Compiler.CteScope(s.WithCtesAndXmlNamespaces, null, s.OptimizerHints);
        var assign = new List<(Variable, CExpr, AssignmentKind)>();
        var plan = comp.Query(s.QueryExpression, new Scope(root), assign);
        return new SelectPlan { Plan = plan, Assign = assign.Count > 0 ? assign : null };
    }

    void Select(SelectStatement s, Exec x)
    {
        var sp = Cached(s, x, () => CompileSelect(s, x));
        var env = new Env(Array.Empty<object>(), null, x);
        var rows = sp.Plan.Run(env);
        if (sp.Assign != null) { RowCount = rows.Count; Done(0xC1, rows.Count); return; }
        if (s.Into != null)
        {
            var def = new TableDef { Name = s.Into.BaseIdentifier.Value };
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var c in sp.Plan.Cols)
            {
                if (string.IsNullOrEmpty(c.Name)) throw new SqlError(1038, "An object or column name is missing or empty. For SELECT INTO statements, verify each column has a name.");
                if (!seen.Add(c.Name)) throw new SqlError(2705, $"Column names in each table must be unique. Column name '{c.Name}' in table '{def.Name}' is specified more than once.");
                var t = c.Type.Kind == TK.Null ? SqlType.Int : c.Type.Kind == TK.Variant ? InferType(rows, sp.Plan.Cols.IndexOf(c)) : c.Type;
                // An xml column from SELECT INTO becomes nvarchar(max) here, while SQL Server
                // creates it as xml.
                if (t.Kind == TK.Xml) t = SqlType.NVarCharMax;
                def.Columns.Add(new ColumnDef { Name = c.Name, Type = t, Identity = c.Def?.Identity == true && sp.Plan.Cols.Count(z => z.Def?.Identity == true) == 1, Seed = c.Def?.Seed ?? 1, Incr = c.Def?.Incr ?? 1 });
            }
            var table = CreateTableObject(s.Into, def, x);
            foreach (var r in rows)
            {
                var v = new object[def.Columns.Count];
                for (int i = 0; i < v.Length; i++) v[i] = Exec.StoreAs(r[i], def.Columns[i].Type);
                table.Insert(v);
                var idc = def.Columns.FindIndex(c => c.Identity);
                if (idc >= 0 && v[idc] != null) table.NoteExplicitIdentity(def.Columns[idc], V.ToLong(v[idc]));
            }
            if (table.Db != null && def.Columns.Any(c => c.Identity)) table.Db.SaveIdentity(table);
            RowCount = rows.Count;
            Done(0xC3, rows.Count);
            return;
        }
        Out.ResultSet(sp.Plan.Cols, rows);
        RowCount = rows.Count;
        Done(0xC1, rows.Count);
    }

    static SqlType InferType(List<object[]> rows, int i)
    {
        foreach (var r in rows) if (r[i] != null) { var t = SqlType.OfValue(r[i]); return t.IsString ? SqlType.NVarCharMax : t; }
        return SqlType.NVarCharMax;
    }
}
