// Stand-in for SQL Server over PostgreSQL: CREATE / ALTER / DROP of databases, tables, views,
// procedures and triggers, extended properties, and BACKUP / RESTORE DATABASE (pg_dump, pg_restore).
// What PostgreSQL does not keep (names as written, SQL Server types, module texts) goes to
// tables of the schema "standin" in the same database, so a backup carries it.
using System.Diagnostics;
using System.Text;
using Npgsql;

namespace SqlServerStandIn;

sealed partial class Session
{
    sealed class Param { public string Name; public SqlType Type; public object Default; public bool HasDefault, Output; }

    void Ddl(Ctx c, Stmt s)
    {
        var toks = c.Toks;
        string verb = s.Kind, what = toks[s.From + 1].Lower;
        if (what == "proc") what = "procedure";
        names = null;
        switch (verb, what)
        {
            case ("create", "database"): CreateDatabase(c, s); return;
            case ("drop", "database"): DropDatabase(toks[s.From + 2].Text); return;
            case ("create", "table"): CreateTable(c, s); return;
            case ("alter", "table"): AlterTable(c, s); return;
            case ("create", "view"): case ("alter", "view"): CreateView(c, s); return;
            case ("create", "procedure"): case ("alter", "procedure"): CreateModule(c, s, "P"); return;
            case ("create", "trigger"): case ("alter", "trigger"): CreateModule(c, s, "TR"); return;
            // Nothing is built for an index, so a UNIQUE index enforces nothing here, whereas SQL
            // Server rejects rows that repeat its key.
            case ("create", "index"): case ("create", "unique"): case ("create", "clustered"): case ("create", "nonclustered"): return; // indexes are left to PostgreSQL's planner
            case ("drop", "table"): case ("drop", "view"): case ("drop", "procedure"): case ("drop", "trigger"): Drop(c, s, what); return;
        }
        throw new SqlError(50000, $"{verb.ToUpperInvariant()} {what.ToUpperInvariant()} is not supported by the stand-in.");
    }

    /// <summary>Reads [schema.]name at k; returns the last part as written.</summary>
    static string ObjectName(List<Tok> toks, ref int k)
    {
        string name = toks[k].Text;
        while (toks[k + 1].IsOp(".")) { k += 2; name = toks[k].Text; }
        k++;
        return name;
    }

    /// <summary>
    /// Every object lands in the PostgreSQL schema dbo whatever schema was written, since
    /// ObjectName keeps only the last part, so equal names in two SQL Server schemas collide.
    /// </summary>
    static string Pg(string name) => "dbo." + Translator.Ident(name);

    void Remember(params string[] list)
    {
        foreach (var n in list.Where(n => !string.IsNullOrEmpty(n)))
            NonQuery($"insert into standin.names(lname, name) values ({Translator.Literal(n.ToLowerInvariant())}, {Translator.Literal(n)}) on conflict (lname) do nothing");
    }

    // ---- databases -------------------------------------------------------------------------

    void CreateDatabase(Ctx c, Stmt s)
    {
        var toks = c.Toks;
        string name = toks[s.From + 2].Text;
        string collation = S.Collation;
        for (int i = s.From + 3; i < s.To; i++) if (toks[i].Is("collate")) collation = toks[i + 1].Text;
        if (tx != null) throw new SqlError(226, "CREATE DATABASE statement not allowed within multi-statement transaction.");
        MakeDatabase(name);
        using var nc = new NpgsqlConnection(ConnString(PgName(name)));
        nc.Open();
        Catalog.Ensure(nc, name, collation);
    }

    void MakeDatabase(string name)
    {
        NonQuery($"create database {Translator.Ident(name)}");
        NonQuery($"comment on database {Translator.Ident(name)} is {Translator.Literal(name)}");
    }

    void DropDatabase(string name)
    {
        if (string.Equals(name, Db, StringComparison.OrdinalIgnoreCase))
            throw new SqlError(3702, $"Cannot drop database \"{name}\" because it is currently in use.");
        NpgsqlConnection.ClearAllPools();
        // WITH (FORCE) ends other sessions on the database, whereas SQL Server refuses to drop a
        // database that any connection is using.
        NonQuery($"drop database {Translator.Ident(name)} with (force)");
    }

    // ---- tables ----------------------------------------------------------------------------

    sealed class ColumnDef
    {
        public string Name, Sql, DefaultText, DefaultSql, DefaultName, Collation;
        public SqlType Type;
        public bool Nullable = true, Identity;
        public long Seed = 1, Incr = 1;
    }

    void CreateTable(Ctx c, Stmt s)
    {
        var toks = c.Toks;
        var tr = Tr(c);
        int k = s.From + 2;
        string table = ObjectName(toks, ref k);
        if (!toks[k].IsOp("(")) throw new SqlError(102, $"Incorrect syntax near '{toks[k].Text}'.", 15);
        int close = tr.Match(k);
        var parts = new List<string>();
        var cols = new List<ColumnDef>();
        foreach (var (a, b) in tr.Split(k + 1, close))
        {
            if (a >= b) continue; // the trailing comma
            if (toks[a].Is("constraint") || toks[a].Is("primary") || toks[a].Is("unique") || toks[a].Is("foreign") || toks[a].Is("check"))
                parts.Add(TableConstraint(c, tr, a, b));
            else
            {
                var col = Column(c, tr, a, b);
                cols.Add(col);
                parts.Add(col.Sql + (col.DefaultSql != null ? " default " + col.DefaultSql : ""));
            }
        }
        NonQuery($"create table {Pg(table)} ({string.Join(", ", parts)})");
        Remember(table);
        foreach (var col in cols) SaveColumn(table, col);
    }

    string TableConstraint(Ctx c, Translator tr, int a, int b)
    {
        var toks = c.Toks;
        var sb = new StringBuilder();
        int k = a;
        if (toks[k].Is("constraint")) { sb.Append("constraint " + Translator.Ident(toks[k + 1].Text) + " "); k += 2; }
        if (toks[k].Is("primary") || toks[k].Is("unique"))
        {
            sb.Append(toks[k].Is("primary") ? "primary key" : "unique");
            while (!toks[k].IsOp("(")) k++;
            int close = tr.Match(k);
            var names = tr.Split(k + 1, close).Select(p => Translator.Ident(toks[p.a].Text));
            sb.Append(" (" + string.Join(", ", names) + ")");
            return sb.ToString();
        }
        // FOREIGN KEY / CHECK: plain translation, without SQL Server's storage options
        int end = b;
        for (int i = k; i < b; i++) if (toks[i].Is("on") && (toks[i + 1].Is("primary") || toks[i + 1].Kind == T.QIdent)) { end = i; break; }
        sb.Append(tr.Tr(k, end).Replace("clustered", "").Replace(" nonclustered", ""));
        return sb.ToString();
    }

    ColumnDef Column(Ctx c, Translator tr, int a, int b)
    {
        var toks = c.Toks;
        var col = new ColumnDef { Name = toks[a].Text };
        int k = a + 1;
        col.Type = SqlType.Parse(toks, ref k);
        bool pk = false, unique = false;
        // A column-level CHECK or REFERENCES clause falls to the last branch and is skipped token
        // by token, so it is not enforced, unlike in SQL Server.
        while (k < b)
        {
            var t = toks[k];
            if (t.Is("identity"))
            {
                col.Identity = true; col.Nullable = false; k++;
                if (toks[k].IsOp("(")) { col.Seed = long.Parse(toks[k + 1].Text); col.Incr = long.Parse(toks[k + 3].Text); k = tr.Match(k) + 1; }
            }
            else if (t.Is("not") && toks[k + 1].Is("null")) { col.Nullable = false; k += 2; }
            else if (t.Is("null")) { col.Nullable = true; k++; }
            else if (t.Is("collate")) { col.Collation = toks[k + 1].Text; k += 2; }
            else if (t.Is("constraint")) { col.DefaultName = toks[k + 1].Text; k += 2; }
            else if (t.Is("default"))
            {
                int e = k + 1, end;
                if (toks[e].IsOp("(")) end = tr.Match(e) + 1;
                else if (toks[e].IsOp("-")) end = e + 2;
                else if (toks[e + 1].IsOp("(")) end = tr.Match(e + 1) + 1;
                else end = e + 1;
                col.DefaultText = DefaultText(c, e, end);
                col.DefaultSql = $"(cast(({tr.Tr(e, end)}) as {col.Type.Pg()}))";
                k = end;
            }
            else if (t.Is("primary")) { pk = true; k += 2; }
            else if (t.Is("unique")) { unique = true; k++; }
            else k++; // CLUSTERED, ROWGUIDCOL, ON [PRIMARY] ...
        }
        if (col.Type.IsString && col.Collation == null) col.Collation = DatabaseCollation();
        // The collation found above is only saved to standin.columns and never put into the
        // column, so comparisons follow PostgreSQL's default; and "generated by default" lets an
        // insert give its own identity value, which SQL Server allows only with IDENTITY_INSERT
        // on.
        col.Sql = Translator.Ident(col.Name) + " " + col.Type.Pg()
            + (col.Identity ? $" generated by default as identity (start with {col.Seed} increment by {col.Incr})" : "")
            + (col.Nullable ? "" : " not null") + (pk ? " primary key" : "") + (unique ? " unique" : "");
        return col;
    }

    /// <summary>A default's text as SQL Server keeps it: (0) is stored as ((0)), 'x' as ('x').</summary>
    static string DefaultText(Ctx c, int a, int b)
    {
        var toks = c.Toks;
        while (b - a >= 3 && toks[a].IsOp("(") && toks[b - 1].IsOp(")") && new Translator(toks, _ => "").Match(a) == b - 1) { a++; b--; }
        var text = c.Source(a, b);
        bool number = toks[a].Kind == T.Num && b == a + 1 || toks[a].IsOp("-") && b == a + 2;
        return number ? "((" + text + "))" : "(" + text + ")";
    }

    string dbCollation;
    string DatabaseCollation() => dbCollation ??= Query1("select value from standin.info where key = 'collation'") as string ?? S.Collation;

    void SaveColumn(string table, ColumnDef col)
    {
        var t = col.Type;
        NonQuery("insert into standin.columns(tbl, col, name, type, length, prec, scale, ident_seed, ident_incr, default_text, default_name, coll) values ("
            + string.Join(", ", Translator.Literal(table.ToLowerInvariant()), Translator.Literal(col.Name.ToLowerInvariant()), Translator.Literal(col.Name),
                Translator.Literal(t.Name), t.Length, t.Prec, t.Scale, col.Identity ? col.Seed : "null", col.Identity ? col.Incr : "null",
                col.DefaultText == null ? "null" : Translator.Literal(col.DefaultText), col.DefaultName == null ? "null" : Translator.Literal(col.DefaultName),
                col.Collation == null ? "null" : Translator.Literal(col.Collation))
            + ") on conflict (tbl, col) do update set name = excluded.name, type = excluded.type, length = excluded.length, prec = excluded.prec, scale = excluded.scale, "
            + "ident_seed = excluded.ident_seed, ident_incr = excluded.ident_incr, default_text = excluded.default_text, default_name = excluded.default_name, coll = excluded.coll");
        Remember(col.Name);
    }

    void AlterTable(Ctx c, Stmt s)
    {
        var toks = c.Toks;
        var tr = Tr(c);
        int k = s.From + 2;
        string table = ObjectName(toks, ref k);
        string pt = Pg(table);
        if (toks[k].Is("add"))
        {
            k++;
            foreach (var (a, b) in tr.Split(k, s.To))
            {
                if (toks[a].Is("constraint") || toks[a].Is("primary") || toks[a].Is("unique") || toks[a].Is("foreign") || toks[a].Is("check"))
                {
                    NonQuery($"alter table {pt} add {TableConstraint(c, tr, a, b)}");
                    continue;
                }
                var col = Column(c, tr, a, b);
                // SQL Server leaves existing rows NULL when a nullable column gets a default
                if (col.DefaultSql != null && col.Nullable)
                {
                    NonQuery($"alter table {pt} add column {col.Sql}");
                    NonQuery($"alter table {pt} alter column {Translator.Ident(col.Name)} set default {col.DefaultSql}");
                }
                else NonQuery($"alter table {pt} add column {col.Sql}" + (col.DefaultSql != null ? " default " + col.DefaultSql : ""));
                SaveColumn(table, col);
            }
        }
        else if (toks[k].Is("drop"))
        {
            k++;
            bool column = toks[k].Is("column");
            if (column || toks[k].Is("constraint")) k++;
            foreach (var (a, _) in tr.Split(k, s.To))
            {
                var name = toks[a].Text;
                if (column)
                {
                    NonQuery($"alter table {pt} drop column {Translator.Ident(name)}");
                    NonQuery($"delete from standin.columns where tbl = {Translator.Literal(table.ToLowerInvariant())} and col = {Translator.Literal(name.ToLowerInvariant())}");
                }
                else
                {
                    int n = NonQuery($"update standin.columns set default_text = null, default_name = null where tbl = {Translator.Literal(table.ToLowerInvariant())} and lower(default_name) = {Translator.Literal(name.ToLowerInvariant())}");
                    // Dropping a default constraint only clears its row in standin.columns; the
                    // PostgreSQL default stays and still fills new rows, unlike in SQL Server.
                    if (n == 0) NonQuery($"alter table {pt} drop constraint {Translator.Ident(name)}");
                }
            }
        }
        else if (toks[k].Is("alter") && toks[k + 1].Is("column"))
        {
            var col = Column(c, tr, k + 2, s.To);
            var id = Translator.Ident(col.Name);
            NonQuery($"alter table {pt} alter column {id} type {col.Type.Pg()} using {id}::{col.Type.Pg()}, alter column {id} {(col.Nullable ? "drop" : "set")} not null");
            SaveColumn(table, col);
        }
        else throw new SqlError(50000, "This ALTER TABLE form is not supported by the stand-in.");
    }

    void Drop(Ctx c, Stmt s, string what)
    {
        var toks = c.Toks;
        var tr = Tr(c);
        int k = s.From + 2;
        bool ifExists = toks[k].Is("if") && toks[k + 1].Is("exists");
        if (ifExists) k += 2;
        foreach (var (a, b) in tr.Split(k, s.To))
        {
            int i = a;
            string name = ObjectName(toks, ref i), l = Translator.Literal(name.ToLowerInvariant());
            if (what is "table" or "view")
            {
                NonQuery($"drop {what} {(ifExists ? "if exists " : "")}{Pg(name)}");
                NonQuery($"delete from standin.columns where tbl = {l}");
                NonQuery($"delete from standin.props where obj = {l}");
                NonQuery($"delete from standin.modules where lname = {l} and type = 'V'");
                if (what == "table") NonQuery($"delete from standin.modules where parent = {l} and type = 'TR'");
            }
            else
            {
                var type = what == "procedure" ? "P" : "TR";
                int n = NonQuery($"delete from standin.modules where lname = {l} and type = '{type}'");
                NonQuery($"delete from standin.params where module = {l}");
                if (n == 0 && !ifExists) throw new SqlError(3701, $"Cannot drop the {what} '{name}', because it does not exist or you do not have permission.", 11);
            }
        }
    }

    // ---- views, procedures, triggers -------------------------------------------------------

    /// <summary>The text a module was created with: the whole batch when it starts it, as SQL Server keeps it.</summary>
    static string ModuleText(Ctx c, Stmt s) => (c.Toks[0] == c.Toks[s.From] ? c.Text : c.Source(s.From, s.To)).Trim();

    void CreateView(Ctx c, Stmt s)
    {
        var toks = c.Toks;
        var tr = Tr(c);
        int k = s.From + 2;
        string name = ObjectName(toks, ref k);
        string columns = "";
        if (toks[k].IsOp("(")) { int close = tr.Match(k); columns = "(" + tr.Tr(k + 1, close) + ") "; k = close + 1; }
        while (!toks[k].Is("as")) k++;
        var select = tr.Tr(k + 1, s.To);
        // ALTER VIEW drops and recreates the view even when none exists, where SQL Server fails
        // for a missing view.
        if (s.Kind == "alter") NonQuery($"drop view if exists {Pg(name)}");
        NonQuery($"create view {Pg(name)} {columns}as {select}");
        Remember(name);
        Remember(tr.Names.Values.ToArray());
        SaveModule(name, "V", null, ModuleText(c, s));
        ViewColumnTypes(name, select);
    }

    /// <summary>A view's column that selects a column takes that column's SQL Server type and sizes, as in SQL Server's
    /// catalog; PostgreSQL names the column each result column comes from when it describes the select.</summary>
    void ViewColumnTypes(string name, string select)
    {
        var origins = Guarded(() =>
        {
            using var cmd = Command(select);
            using var r = cmd.ExecuteReader(System.Data.CommandBehavior.SchemaOnly);
            return r.GetColumnSchema().Select((col, i) => (i + 1, col.TableOID, col.ColumnAttributeNumber)).Where(o => o.TableOID != 0)
                .Select(o => $"({o.Item1}, {o.TableOID}::oid, {o.ColumnAttributeNumber})").ToList();
        });
        string view = Translator.Literal(name.ToLowerInvariant());
        NonQuery($"delete from standin.columns where tbl = {view}");
        if (origins.Count == 0) return;
        NonQuery("insert into standin.columns(tbl, col, type, length, prec, scale, coll) select v.relname, va.attname, m.type, m.length, m.prec, m.scale, m.coll"
            + $" from (values {string.Join(", ", origins)}) as o(vnum, toid, tnum) join pg_class v on v.relname = {view} and v.relnamespace = 'dbo'::regnamespace"
            + " join pg_attribute va on va.attrelid = v.oid and va.attnum = o.vnum join pg_attribute ta on ta.attrelid = o.toid and ta.attnum = o.tnum"
            + " join pg_class t on t.oid = o.toid join standin.columns m on m.tbl = t.relname and m.col = ta.attname");
    }

    void CreateModule(Ctx c, Stmt s, string type)
    {
        var toks = c.Toks;
        int k = s.From + 2;
        string name = ObjectName(toks, ref k);
        string parent = null;
        var text = ModuleText(c, s);
        if (type == "TR")
        {
            k++; // ON
            parent = ObjectName(toks, ref k);
            using var cmd = Command("select count(*) from pg_class where relnamespace = 'dbo'::regnamespace and relname = $1");
            cmd.Parameters.AddWithValue(parent.ToLowerInvariant());
            if (Convert.ToInt32(cmd.ExecuteScalar()) == 0) throw new SqlError(8197, $"The object '{parent}' does not exist or is invalid for this operation.");
        }
        else
        {
            var (pars, _) = ProcedureHeader(Lexer.Lex(text));
            NonQuery($"delete from standin.params where module = {Translator.Literal(name.ToLowerInvariant())}");
            int ord = 1;
            foreach (var p in pars)
                NonQuery("insert into standin.params(module, ord, name, type, length, prec, scale, is_output) values ("
                    + string.Join(", ", Translator.Literal(name.ToLowerInvariant()), ord++, Translator.Literal(p.Name), Translator.Literal(p.Type.Name), p.Type.Length, p.Type.Prec, p.Type.Scale, p.Output ? "true" : "false") + ")");
        }
        // Procedures and triggers become rows in standin.modules only, with nothing created in
        // PostgreSQL here; ALTER of a missing one is stored through the upsert, while SQL Server
        // fails.
        if (s.Kind == "create")
        {
            var exists = Query1($"select name from sys.standin_objects where lname = {Translator.Literal(name.ToLowerInvariant())}");
            if (exists != null) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
        }
        SaveModule(name, type, parent, text);
    }

    void SaveModule(string name, string type, string parent, string text)
    {
        NonQuery("insert into standin.modules(lname, name, type, parent, definition) values ("
            + string.Join(", ", Translator.Literal(name.ToLowerInvariant()), Translator.Literal(name), Translator.Literal(type),
                parent == null ? "null" : Translator.Literal(parent.ToLowerInvariant()), Translator.Literal(text))
            + ") on conflict (lname) do update set name = excluded.name, type = excluded.type, parent = excluded.parent, definition = excluded.definition, modified = localtimestamp");
        Remember(name);
    }

    /// <summary>Parameters of CREATE PROCEDURE and the index of the first body token (after AS).</summary>
    (List<Param>, int) ProcedureHeader(List<Tok> toks)
    {
        int k = 0;
        while (!(toks[k].Is("procedure") || toks[k].Is("proc"))) k++;
        k++;
        ObjectName(toks, ref k);
        var list = new List<Param>();
        while (toks[k].Kind != T.End && !toks[k].Is("as"))
        {
            if (toks[k].Kind == T.Var)
            {
                var p = new Param { Name = toks[k].Text };
                k++;
                if (toks[k].Is("as")) k++;
                p.Type = SqlType.Parse(toks, ref k);
                if (toks[k].IsOp("="))
                {
                    var d = toks[k + 1];
                    p.HasDefault = true;
                    p.Default = d.Is("null") ? null : d.Kind == T.Num ? decimal.Parse(d.Text, System.Globalization.CultureInfo.InvariantCulture) : d.Text;
                    k += 2;
                }
                if (toks[k].Is("output") || toks[k].Is("out")) { p.Output = true; k++; }
                list.Add(p);
            }
            else k++;
        }
        return (list, k + 1);
    }

    void ExtendedProperty(string proc, List<(string name, object value)> args)
    {
        string[] order = { "@name", "@value", "@level0type", "@level0name", "@level1type", "@level1name", "@level2type", "@level2name" };
        if (proc == "sp_dropextendedproperty") order = order.Where(o => o != "@value").ToArray();
        var v = new Dictionary<string, string>();
        for (int i = 0; i < args.Count; i++)
        {
            var key = args[i].name?.ToLowerInvariant() ?? order[i];
            v[key] = args[i].value is null or DBNull ? null : Convert.ToString(args[i].value, System.Globalization.CultureInfo.InvariantCulture);
        }
        string L(string key) => Translator.Literal((v.GetValueOrDefault(key) ?? "").ToLowerInvariant());
        string name = Translator.Literal(v.GetValueOrDefault("@name") ?? "");
        // Level types and the schema name are ignored: properties are keyed by object and column
        // name alone, where SQL Server keys them by the full level path.
        string obj = L("@level1name"), col = L("@level2name");
        // Dropping a property that does not exist deletes nothing and raises no error, while SQL
        // Server raises one.
        if (proc == "sp_dropextendedproperty") { NonQuery($"delete from standin.props where obj = {obj} and col = {col} and name = {name}"); return; }
        string value = v.GetValueOrDefault("@value") is string s ? Translator.Literal(s) : "null";
        if (proc == "sp_addextendedproperty" && Query1($"select 1 from standin.props where obj = {obj} and col = {col} and name = {name}") != null)
            throw new SqlError(15233, $"Property cannot be added. Property '{v["@name"]}' already exists for '{v.GetValueOrDefault("@level1name")}'.");
        // sp_updateextendedproperty inserts a missing property through the upsert, where SQL
        // Server reports that it does not exist.
        NonQuery($"insert into standin.props(obj, col, name, value) values ({obj}, {col}, {name}, {value}) on conflict (obj, col, name) do update set value = excluded.value");
    }

    // ---- BACKUP / RESTORE ------------------------------------------------------------------

    /// <summary>A backup path as a SQL Server on Linux takes it: backslashes are separators, a drive letter is dropped.</summary>
    static string DiskPath(string p)
    {
        p = p.Replace('\\', '/');
        if (p.Length >= 2 && p[1] == ':' && char.IsLetter(p[0])) p = p.Substring(2);
        return p;
    }

    (string db, string disk, bool replace) BackupArgs(Ctx c, Stmt s)
    {
        var toks = c.Toks;
        int k = s.From + 2;
        string db = toks[k].Kind == T.Var ? Convert.ToString(Scalar(c, k, k + 1)) : toks[k].Text;
        string disk = null; bool replace = false;
        // Only DISK and REPLACE are read; options such as MOVE, FILE or INIT are ignored.
        for (int i = k + 1; i < s.To; i++)
        {
            if (toks[i].Is("disk") && toks[i + 1].IsOp("=")) disk = Convert.ToString(Scalar(c, i + 2, i + 3));
            if (toks[i].Is("replace")) replace = true;
        }
        if (disk == null) throw new SqlError(3206, "Backup device is missing: only TO DISK / FROM DISK is supported.");
        return (db, DiskPath(disk), replace);
    }

    void Backup(Ctx c, Stmt s)
    {
        var (db, path, _) = BackupArgs(c, s);
        var dir = Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            throw new SqlError(3201, $"Cannot open backup device '{path}'. Operating system error 3(The system cannot find the path specified.).");
        // pg_dump writes its own custom format, not a SQL Server backup, and -f overwrites the
        // file, whereas BACKUP appends a backup set unless INIT is given.
        PgTool("pg_dump", $"-Fc -f \"{path}\" {Translator.Ident(PgName(db)).Replace("\"", "")}", "BACKUP DATABASE");
        W.Message(false, 3014, 0, $"BACKUP DATABASE successfully processed database '{db}' to '{path}'.");
    }

    void Restore(Ctx c, Stmt s)
    {
        var (db, path, replace) = BackupArgs(c, s);
        if (!File.Exists(path)) throw new SqlError(3201, $"Cannot open backup device '{path}'. Operating system error 2(The system cannot find the file specified.).");
        if (string.Equals(db, Db, StringComparison.OrdinalIgnoreCase)) throw new SqlError(3102, $"RESTORE cannot process database '{db}' because it is in use by this session.");
        bool exists = Query1($"select 1 from pg_database where datname = {Translator.Literal(PgName(db))}") != null;
        if (exists && !replace) throw new SqlError(3159, $"The tail of the log for the database \"{db}\" has not been backed up. Use WITH REPLACE to overwrite it.");
        var name = exists ? Convert.ToString(Query1($"select coalesce(shobj_description(oid, 'pg_database'), datname) from pg_database where datname = {Translator.Literal(PgName(db))}")) : db;
        // DropDatabase forces out other sessions on that database, whereas SQL Server refuses a
        // restore while others use it.
        if (exists) DropDatabase(db);
        MakeDatabase(name);
        PgTool("pg_restore", $"--no-owner -d {PgName(db)} \"{path}\"", "RESTORE DATABASE");
        // The restored database has new type oids: the pooled connections' type cache must be read again.
        using (var nc = new NpgsqlConnection(ConnString(PgName(db)))) { nc.Open(); nc.ReloadTypes(); }
        W.Message(false, 3014, 0, $"RESTORE DATABASE successfully processed database '{name}' from '{path}'.");
    }

    void PgTool(string tool, string args, string what)
    {
        var psi = new ProcessStartInfo(Path.Combine(S.PgBin, tool), $"-h {S.PgHost} -p {S.PgPort} -U \"{user}\" {args}")
        { RedirectStandardError = true, RedirectStandardOutput = true, UseShellExecute = false };
        psi.Environment["PGPASSWORD"] = password;
        using var p = Process.Start(psi);
        var err = p.StandardError.ReadToEndAsync();
        p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        if (p.ExitCode != 0) throw new SqlError(3013, $"{what} is terminating abnormally. {err.Result.Trim()}");
    }
}
