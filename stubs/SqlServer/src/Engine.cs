// Stand-in for SQL Server over PostgreSQL: runs the statements of a batch. Control flow
// (IF, BEGIN ... END, WHILE), variables and procedure calls are run here; each query or DML
// statement is translated and handed to PostgreSQL.
using System.Globalization;
using Npgsql;

namespace SqlServerStandIn;

/// <summary>
/// Runs T-SQL batches by lexing and parsing the text, carrying out control flow, variables and
/// procedure calls in C#, and translating each query, condition or DML statement into PostgreSQL.
/// Scope holds the variables, return value and loop-break flag of one batch or procedure. Each EXEC
/// of a procedure or of dynamic text, and each sp_executesql call, runs in a new Scope.
/// </summary>
sealed class Scope
{
    public readonly Dictionary<string, (SqlType type, object value)> Vars = new();
    public int ReturnValue;
    public bool Returned, Break;
    public void Set(string name, SqlType type, object value) => Vars[name.ToLowerInvariant()] = (type, type.Coerce(value));
}

sealed partial class Session
{
    Dictionary<string, string> names;   // lower-case name -> name as created, for result column names

    void Batch(string sql)
    {
        RunText(sql, new Scope());
        W.Done(0, 0, lastRowCount = 0);
    }

    /// <summary>Runs T-SQL text in a scope; used for batches, sp_executesql and procedure bodies.</summary>
    void RunText(string sql, Scope scope, int from = 0)
    {
        var toks = Lexer.Lex(sql);
        if (from > 0) toks = toks.Skip(from).ToList();
        var stmts = Parser.Parse(toks);
        var ctx = new Ctx { Toks = toks, Scope = scope, Text = sql };
        foreach (var s in stmts)
        {
            if (scope.Returned) break;
            Exec(ctx, s);
        }
    }

    sealed class Ctx
    {
        public List<Tok> Toks;
        public Scope Scope;
        public string Text;
        public string Source(int a, int b) => Text.Substring(Toks[a].Start, Toks[b - 1].Stop - Toks[a].Start);
    }

    Translator lastTr;
    Translator Tr(Ctx c) => lastTr = new(c.Toks, v => VarLiteral(c.Scope, v));

    string VarLiteral(Scope scope, string name)
    {
        var key = name.ToLowerInvariant();
        switch (key)
        {
            case "@@rowcount": return lastRowCount.ToString(CultureInfo.InvariantCulture);
            case "@@identity": return "lastval()";
            // @@error is always 0 in this stub, unlike SQL Server, which gives the number of the
            // error raised by the previous statement.
            case "@@error": return "0";
            // @@trancount is only ever 0 or 1 here, whereas SQL Server counts each nested BEGIN
            // TRANSACTION.
            case "@@trancount": return tx == null ? "0" : "1";
            case "@@servername": return Translator.Literal(S.ServerName);
            case "@@version": return Translator.Literal("Microsoft SQL Server (stand-in over PostgreSQL)");
            case "@@spid": return "pg_backend_pid()";
        }
        if (!scope.Vars.TryGetValue(key, out var v)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
        return Literal(v.value, v.type);
    }

    public static string Literal(object v, SqlType t)
    {
        if (t.Name == "bit" && v != null) return Convert.ToInt32(v) != 0 ? "cast(1 as standin.bit)" : "cast(0 as standin.bit)";
        if (v == null) return t.IsString ? "cast(null as public.citext)" : $"cast(null as {t.Pg(true)})";
        return v switch
        {
            string s => Translator.Literal(s),
            DateTime d => $"timestamp '{d:yyyy-MM-dd HH:mm:ss.fff}'",
            bool b => b ? "cast(1 as standin.bit)" : "cast(0 as standin.bit)",
            Guid g => $"uuid '{g}'",
            byte[] bytes => $"'\\x{Convert.ToHexString(bytes)}'::bytea",
            IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
            _ => Translator.Literal(v.ToString()),
        };
    }

    void Done(ushort curCmd, long count)
    {
        lastRowCount = count;
        W.Done((ushort)(Tds.DoneMore | (noCount ? 0 : Tds.DoneCount)), curCmd, count, depth > 0 ? (byte)0xFF : (byte)0xFD);
    }

    void Exec(Ctx c, Stmt s)
    {
        if (c.Scope.Returned || c.Scope.Break) return;
        var toks = c.Toks;
        switch (s.Kind)
        {
            case "block": foreach (var b in s.Body) Exec(c, b); return;
            case "if":
                if (Condition(c, s.CondFrom, s.CondTo)) Exec(c, s.Then);
                else if (s.Else != null) Exec(c, s.Else);
                return;
            case "while":
                for (int guard = 0; Condition(c, s.CondFrom, s.CondTo); guard++)
                {
                    // The stub stops any WHILE loop after about a million iterations with error
                    // 50000; SQL Server sets no such limit.
                    if (guard > 1_000_000) throw new SqlError(50000, "WHILE loop ran too long.");
                    Exec(c, s.Then);
                    if (c.Scope.Break) { c.Scope.Break = false; break; }
                    if (c.Scope.Returned) break;
                }
                return;
            case "break": c.Scope.Break = true; return;
            // CONTINUE does nothing here, so the statements after it in the loop body still run,
            // unlike SQL Server, which jumps straight back to the loop condition.
            case "continue": return;
            case "declare": Declare(c, s); return;
            case "set": SetStatement(c, s); return;
            case "select": Select(c, s); return;
            case "insert": case "update": case "delete": case "truncate": Dml(c, s); return;
            case "exec": Execute(c, s.From + 1, s.To); return;
            case "call": Execute(c, s.From, s.To); return;
            case "use":
                UseDatabase(toks[s.From + 1].Text);
                return;
            case "print":
                W.Message(false, 0, 0, Convert.ToString(Scalar(c, s.From + 1, s.To), CultureInfo.InvariantCulture) ?? "");
                return;
            case "return":
                if (s.To > s.From + 1) c.Scope.ReturnValue = Convert.ToInt32(Scalar(c, s.From + 1, s.To));
                c.Scope.Returned = true;
                return;
            case "begin": BeginTran(); return;
            case "commit": if (tx != null) CommitTran(); return;
            case "rollback": if (tx != null) RollbackTran(); return;
            case "create": case "alter": case "drop": Ddl(c, s); return;
            case "backup": Backup(c, s); return;
            case "restore": Restore(c, s); return;
            // SAVE TRANSACTION, GRANT and REVOKE are accepted and ignored, where SQL Server would
            // create a savepoint or change permissions.
            case "grant": case "revoke": case "save": return;
        }
        throw new SqlError(102, $"Incorrect syntax near '{toks[s.From].Text}'.", 15);
    }

    bool Condition(Ctx c, int a, int b)
    {
        var sql = $"select case when ({Tr(c).Tr(a, b)}) then 1 else 0 end";
        return Convert.ToInt32(Query1(sql)) == 1;
    }

    object Scalar(Ctx c, int a, int b) => Query1("select " + Tr(c).Tr(a, b));

    object Query1(string sql) => Guarded(() =>
    {
        using var cmd = Command(sql);
        var v = cmd.ExecuteScalar();
        return v is DBNull ? null : v;
    });

    NpgsqlCommand Command(string sql)
    {
        if (cancelled) throw new SqlError(3617, "The query was cancelled.", 11);
        Alive();
        return current = new NpgsqlCommand(sql, conn) { Transaction = tx };
    }

    /// <summary>Runs one PostgreSQL statement; inside a transaction a failure rolls back only that statement, as SQL Server does.</summary>
    T Guarded<T>(Func<T> f)
    {
        if (tx == null) return f();
        tx.Save("standin_stmt");
        try { var r = f(); tx.Release("standin_stmt"); return r; }
        catch (PostgresException) { tx.Rollback("standin_stmt"); throw; }
    }

    public int NonQuery(string sql) => Guarded(() => { using var cmd = Command(sql); return cmd.ExecuteNonQuery(); });

    void Declare(Ctx c, Stmt s)
    {
        var tr = Tr(c);
        foreach (var (a, b) in tr.Split(s.From + 1, s.To))
        {
            var name = c.Toks[a].Text;
            int k = a + 1;
            if (c.Toks[k].Is("as")) k++;
            if (c.Toks[k].Is("table")) throw new SqlError(50000, "Table variables are not supported by the stand-in.");
            var type = SqlType.Parse(c.Toks, ref k);
            object value = null;
            if (k < b && c.Toks[k].IsOp("=")) value = Scalar(c, k + 1, b);
            c.Scope.Set(name, type, value);
        }
    }

    void SetStatement(Ctx c, Stmt s)
    {
        var t = c.Toks[s.From + 1];
        if (t.Kind != T.Var)
        {
            if (t.Is("nocount")) noCount = c.Toks[s.From + 2].Is("on");
            return; // ANSI_NULLS, QUOTED_IDENTIFIER and the like
        }
        var key = t.Text.ToLowerInvariant();
        if (!c.Scope.Vars.TryGetValue(key, out var v)) throw new SqlError(137, $"Must declare the scalar variable \"{t.Text}\".", 15);
        int k = s.From + 2;
        string op = c.Toks[k].Text;
        object value = Scalar(c, k + 1, s.To);
        // SQL Server accepts compound assignments such as SET @n += 1; the stub rejects them, and
        // only after it has already evaluated the right-hand side.
        if (op is "+" or "-" or "*" or "/") throw new SqlError(102, "Compound assignment is not supported by the stand-in.");
        c.Scope.Set(key, v.type, value);
    }

    void Select(Ctx c, Stmt s)
    {
        var toks = c.Toks;
        int k = s.From + 1;
        string head = "select";
        if (toks[k].Is("distinct")) { head += " distinct"; k++; }
        string limit = null;
        if (toks[k].Is("top")) { limit = toks[k + 1].Kind == T.Var ? VarLiteral(c.Scope, toks[k + 1].Text) : toks[k + 1].Text; k += 2; }
        if (toks[k].Kind == T.Var && toks[k + 1].IsOp("="))
        {   // SELECT @v = expr, ... [FROM ...]: assigns from the last row, returns no rows
            var tr = Tr(c);
            int listEnd = ListEnd(toks, k, s.To);
            var targets = new List<string>();
            var exprs = new List<string>();
            foreach (var (a, b) in tr.Split(k, listEnd))
            {
                targets.Add(toks[a].Text);
                exprs.Add(tr.Tr(a + 2, b));
            }
            var sql = head + " " + string.Join(", ", exprs) + " " + tr.Tr(listEnd, s.To) + (limit != null ? " limit " + limit : "");
            object[] last = null;
            Guarded(() =>
            {
                using var cmd = Command(sql);
                using var r = cmd.ExecuteReader();
                while (r.Read()) { last = new object[r.FieldCount]; r.GetValues(last); }
                return 0;
            });
            if (last != null)
                for (int i = 0; i < targets.Count; i++)
                {
                    var key = targets[i].ToLowerInvariant();
                    if (!c.Scope.Vars.TryGetValue(key, out var v)) throw new SqlError(137, $"Must declare the scalar variable \"{targets[i]}\".", 15);
                    c.Scope.Set(key, v.type, last[i] is DBNull ? null : last[i]);
                }
            return;
        }
        var t = Tr(c);
        var text = t.Tr(s.From, s.To);
        Results(text, t);
    }

    /// <summary>End of a select list: the first FROM, WHERE, GROUP, ORDER, HAVING or UNION outside parentheses.</summary>
    static int ListEnd(List<Tok> toks, int a, int b)
    {
        int depth = 0;
        for (int i = a; i < b; i++)
        {
            if (toks[i].IsOp("(")) depth++;
            else if (toks[i].IsOp(")")) depth--;
            else if (depth == 0 && (toks[i].Is("from") || toks[i].Is("where") || toks[i].Is("group") || toks[i].Is("order") || toks[i].Is("having") || toks[i].Is("union") || toks[i].Is("into"))) return i;
        }
        return b;
    }

    /// <summary>Runs a query and sends its rows as a SQL Server result set.</summary>
    void Results(string sql, Translator t)
    {
        var cols = new List<Col>();
        var rows = new List<object[]>();
        names ??= LoadNames();
        Guarded(() =>
        {
            using var cmd = Command(sql);
            using var r = cmd.ExecuteReader();
            for (int i = 0; i < r.FieldCount; i++) cols.Add(new Col { Name = ColumnName(r.GetName(i), t), Type = WireOf(r.GetFieldType(i)) });
            while (r.Read())
            {
                var row = new object[r.FieldCount];
                for (int i = 0; i < row.Length; i++)
                {
                    object v;
                    try { v = r.GetValue(i); } catch (InvalidCastException) { v = r.GetFieldValue<string>(i); }
                    if (v is TimeSpan or Array and not byte[]) v = Convert.ToString(v, CultureInfo.InvariantCulture);
                    if (v is uint ui) v = (long)ui;
                    row[i] = v;
                }
                rows.Add(row);
            }
            return 0;
        });
        for (int i = 0; i < cols.Count; i++)
        {
            var c = cols[i];
            // Decimal scale comes from the returned values, taking the largest scale among the
            // rows: 1.50 and 2.125 give 3, and no rows give 0. SQL Server instead reports the
            // column's declared scale.
            if (c.Type == Wire.Decimal) c.Scale = (byte)Math.Min(38, rows.Select(x => x[i] is decimal d ? (decimal.GetBits(d)[3] >> 16) & 0xFF : 0).DefaultIfEmpty(0).Max());
            if (c.Type == Wire.NVarChar) c.Max = rows.Any(x => x[i] is string s && s.Length > 4000);
            if (c.Type == Wire.VarBinary) c.Max = rows.Any(x => x[i] is byte[] b && b.Length > 8000);
        }
        W.ColMetadata(cols);
        foreach (var row in rows) W.Row(cols, row);
        Done(0xC1, rows.Count);
    }

    static Wire WireOf(Type t) =>
        t == typeof(bool) || t == typeof(short) ? Wire.Bit        // int2 is the bit domain; smallint columns are int4
        : t == typeof(int) ? Wire.Int4
        : t == typeof(long) || t == typeof(uint) ? Wire.Int8
        : t == typeof(float) ? Wire.Float4
        : t == typeof(double) ? Wire.Float8
        : t == typeof(decimal) ? Wire.Decimal
        : t == typeof(DateTime) || t == typeof(DateTimeOffset) || t == typeof(DateOnly) ? Wire.DateTime
        : t == typeof(byte[]) ? Wire.VarBinary
        : t == typeof(Guid) ? Wire.Guid
        : Wire.NVarChar;

    string ColumnName(string pg, Translator t)
    {
        if (pg == "?column?") return "";
        if (t != null && t.Aliases.Contains(pg) && t.Names.TryGetValue(pg, out var a)) return a;
        if (t != null && t.Names.TryGetValue(pg, out var w)) return w;
        names ??= LoadNames();
        if (names.TryGetValue(pg, out var n)) return n;
        return AutoNames.Contains(pg) ? "" : pg;   // SQL Server leaves an expression without alias unnamed
    }

    static readonly HashSet<string> AutoNames = new() { "count", "coalesce", "case", "left", "right", "len", "lower", "upper", "ltrim", "rtrim",
        "substring", "getdate", "str", "charindex", "style", "max", "min", "sum", "avg", "lastval", "object_id", "object_definition",
        "ident_seed", "ident_incr", "objectproperty", "db_name", "current_user", "replace", "octet_length", "citext", "int4", "varchar", "bpchar", "numeric", "timestamp" };

    string Original(string pg)
    {
        if (string.IsNullOrEmpty(pg)) return pg;
        if (lastTr != null && lastTr.Names.TryGetValue(pg, out var w)) return w;
        try { names ??= LoadNames(); } catch (Exception) { return pg; }
        return names.TryGetValue(pg, out var n) ? n : pg;
    }

    Dictionary<string, string> LoadNames()
    {
        var d = new Dictionary<string, string>();
        using var cmd = Command("select lname, name from standin.names");
        using var r = cmd.ExecuteReader();
        while (r.Read()) d[r.GetString(0)] = r.GetString(1);
        return d;
    }

    void Dml(Ctx c, Stmt s)
    {
        var toks = c.Toks;
        var tr = Tr(c);
        string sql;
        ushort cmd = 0;
        switch (s.Kind)
        {
            case "insert":
                cmd = 0xC3;
                sql = "insert " + (toks[s.From + 1].Is("into") ? "" : "into ") + tr.Tr(s.From + 1, s.To);
                break;
            case "delete":
                cmd = 0xC4;
                sql = "delete " + (toks[s.From + 1].Is("from") ? "" : "from ") + tr.Tr(s.From + 1, s.To);
                break;
            case "update":
                cmd = 0xC5;
                sql = Update(c, s, tr);
                break;
            default:
                sql = tr.Tr(s.From, s.To);
                break;
        }
        int n = NonQuery(sql);
        Done(cmd, Math.Max(n, 0));
    }

    /// <summary>UPDATE t SET a.x = ... FROM T a, U b WHERE ... becomes UPDATE T a SET x = ... FROM U b WHERE ...</summary>
    string Update(Ctx c, Stmt s, Translator tr)
    {
        var toks = c.Toks;
        int set = -1, from = -1, where = -1, depth = 0;
        for (int i = s.From + 1; i < s.To; i++)
        {
            if (toks[i].IsOp("(")) depth++;
            else if (toks[i].IsOp(")")) depth--;
            else if (depth == 0)
            {
                if (set < 0 && toks[i].Is("set")) set = i;
                else if (set >= 0 && from < 0 && where < 0 && toks[i].Is("from")) from = i;
                else if (set >= 0 && where < 0 && toks[i].Is("where")) where = i;
            }
        }
        int setEnd = from >= 0 ? from : where >= 0 ? where : s.To;
        var assigns = tr.Split(set + 1, setEnd).Select(p =>
        {
            int eq = p.a; while (!toks[eq].IsOp("=")) eq++;
            return tr.Tr(eq - 1, eq) + " = " + tr.Tr(eq + 1, p.b);
        });
        string target = tr.Tr(s.From + 1, set);
        string rest = where >= 0 ? " " + tr.Tr(where, s.To) : "";
        string fromSql = "";
        if (from >= 0)
        {
            var items = tr.Split(from + 1, where >= 0 ? where : s.To).Select(p => (p, text: tr.Tr(p.a, p.b))).ToList();
            string targetLower = toks[set - 1].Lower;
            var own = items.FirstOrDefault(x => toks[x.p.b - 1].Lower == targetLower && x.p.b - x.p.a >= 2);
            if (own.text != null)
            {
                target = own.text;
                items.Remove(own);
            }
            if (items.Count > 0) fromSql = " from " + string.Join(", ", items.Select(x => x.text));
        }
        return $"update {target} set {string.Join(", ", assigns)}{fromSql}{rest}";
    }

    // ---- EXEC and procedures -------------------------------------------------------------

    void Execute(Ctx c, int a, int b)
    {
        var toks = c.Toks;
        string retVar = null;
        if (toks[a].Kind == T.Var && toks[a + 1].IsOp("=")) { retVar = toks[a].Text; a += 2; }
        if (toks[a].IsOp("("))
        {   // EXEC ('dynamic sql')
            var text = Convert.ToString(Scalar(c, a, b));
            depth++; try { RunText(text, new Scope()); } finally { depth--; }
            return;
        }
        int k = a;
        string name = toks[k].Text;
        while (toks[k + 1].IsOp(".")) { k += 2; name = toks[k].Text; }
        k++;
        var args = new List<(string, object)>();
        var tr = Tr(c);
        foreach (var (x, y) in tr.Split(k, b))
        {
            int e = x; string pname = null;
            if (toks[x].Kind == T.Var && toks[x + 1].IsOp("=")) { pname = toks[x].Text; e = x + 2; }
            // OUTPUT is only stripped from the argument; the stub never copies parameter values
            // back into the caller's variables, unlike SQL Server.
            int end = y; if (end - 1 > e && (toks[end - 1].Is("output") || toks[end - 1].Is("out"))) end--;
            object value = toks[e].Kind == T.Str && end == e + 1 ? toks[e].Text : toks[e].Is("default") ? DBNull.Value : Scalar(c, e, end);
            args.Add((pname, value));
        }
        var scope = new Scope();
        depth++;
        try
        {
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var stmt = args.FirstOrDefault(x => x.Item1 == null || x.Item1.Equals("@statement", StringComparison.OrdinalIgnoreCase)).Item2 as string ?? "";
                var rest = args.Where(x => x.Item1 == null || !x.Item1.Equals("@statement", StringComparison.OrdinalIgnoreCase)).ToList();
                if (rest.Count > 0 && (rest[0].Item1 == null || rest[0].Item1.Equals("@params", StringComparison.OrdinalIgnoreCase)))
                {
                    var decl = ParseParamDecl(rest[0].Item2 as string ?? "");
                    int i = 0;
                    foreach (var (pn, pv) in rest.Skip(1))
                    {
                        var key = pn?.ToLowerInvariant() ?? decl.Keys.ElementAt(i);
                        scope.Set(key, decl[key], pv is DBNull ? null : pv);
                        i++;
                    }
                }
                RunText(stmt, scope);
            }
            else CallProcedure(name, args, scope);
        }
        finally { depth--; }
        // A return variable that was never declared is silently skipped here, whereas SQL Server
        // raises error 137.
        if (retVar != null && c.Scope.Vars.TryGetValue(retVar.ToLowerInvariant(), out var rv)) c.Scope.Set(retVar, rv.type, scope.ReturnValue);
    }

    void CallProcedure(string name, List<(string name, object value)> args, Scope scope)
    {
        switch (name.ToLowerInvariant())
        {
            case "sp_addextendedproperty": case "sp_updateextendedproperty": case "sp_dropextendedproperty":
                ExtendedProperty(name.ToLowerInvariant(), args); return;
        }
        string def;
        using (var cmd = Command("select definition from standin.modules where lname = $1 and type = 'P'"))
        {
            cmd.Parameters.AddWithValue(name.ToLowerInvariant());
            def = cmd.ExecuteScalar() as string;
        }
        if (def == null) throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        var toks = Lexer.Lex(def);
        var (pars, body) = ProcedureHeader(toks);
        // Only declared parameters are bound, so extra positional arguments and unknown parameter
        // names are ignored. SQL Server reports too many arguments or an unknown parameter
        // instead.
        for (int i = 0; i < pars.Count; i++)
        {
            var p = pars[i];
            var arg = args.FirstOrDefault(x => x.name != null && x.name.Equals(p.Name, StringComparison.OrdinalIgnoreCase));
            object v;
            if (arg.name != null) v = arg.value;
            else if (i < args.Count && args[i].name == null) v = args[i].value;
            else if (p.HasDefault) v = p.Default;
            else throw new SqlError(201, $"Procedure or function '{name}' expects parameter '{p.Name}', which was not supplied.");
            scope.Set(p.Name, p.Type, v is DBNull ? null : v);
        }
        RunText(def, scope, body);
    }
}
