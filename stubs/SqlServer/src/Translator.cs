// Stand-in for SQL Server over PostgreSQL: rewrites the tokens of a T-SQL expression, query or
// DML statement into PostgreSQL SQL (names folded to lower case, T-SQL functions mapped).
using System.Text;

namespace SqlServerStandIn;

sealed class Translator
{
    readonly List<Tok> toks;
    readonly Func<string, string> variable;                       // "@name" -> SQL literal
    public readonly Dictionary<string, string> Names = new();     // lower case -> as written in the query
    public readonly HashSet<string> Aliases = new();              // lower-case select aliases

    public Translator(List<Tok> toks, Func<string, string> variable) { this.toks = toks; this.variable = variable; }

    // Compatibility views that the code reaches through dbo.
    static readonly HashSet<string> SysViews = new() { "sysobjects", "syscolumns", "systypes", "syscomments", "sysproperties", "sysdatabases" };

    /// <summary>
    /// isnull becomes coalesce, which takes the type of higher precedence; SQL Server's ISNULL
    /// takes the first argument's type and cuts the replacement to it. datalength becomes
    /// octet_length, which counts UTF-8 bytes, so an nvarchar 'abc' gives 3 here and 6 in SQL
    /// Server.
    /// </summary>
    static readonly Dictionary<string, string> Functions = new()
    {
        ["isnull"] = "coalesce", ["len"] = "standin.len", ["getdate"] = "standin.getdate", ["charindex"] = "standin.charindex",
        ["str"] = "standin.str", ["datalength"] = "octet_length", ["newid"] = "gen_random_uuid", ["db_name"] = "standin.db_name",
        ["object_id"] = "sys.object_id", ["objectproperty"] = "sys.objectproperty", ["object_definition"] = "sys.object_definition",
        ["ident_seed"] = "sys.ident_seed", ["ident_incr"] = "sys.ident_incr", ["object_name"] = "sys.object_name",
        ["user_name"] = "current_user", ["suser_sname"] = "current_user",
    };

    public int Match(int open)
    {
        int depth = 0;
        for (int i = open; i < toks.Count; i++)
        {
            if (toks[i].IsOp("(")) depth++;
            else if (toks[i].IsOp(")") && --depth == 0) return i;
        }
        throw new SqlError(102, $"Incorrect syntax near '{toks[open].Text}'.");
    }

    /// <summary>Splits [a,b) at commas outside parentheses.</summary>
    public List<(int a, int b)> Split(int a, int b)
    {
        var parts = new List<(int, int)>();
        int depth = 0, s = a;
        for (int i = a; i < b; i++)
        {
            if (toks[i].IsOp("(")) depth++;
            else if (toks[i].IsOp(")")) depth--;
            else if (depth == 0 && toks[i].IsOp(",")) { parts.Add((s, i)); s = i + 1; }
        }
        if (s < b) parts.Add((s, b));
        return parts;
    }

    public static string Ident(string name) => "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";
    public static string Literal(string s) => "'" + s.Replace("'", "''") + "'";

    string Name(Tok t)
    {
        if (!Names.ContainsKey(t.Lower)) Names[t.Lower] = t.Text;
        return t.Kind == T.QIdent || PgReserved.Contains(t.Lower) ? Ident(t.Text) : t.Lower;
    }

    // Words that PostgreSQL will not take as a bare column name where T-SQL does.
    static readonly HashSet<string> PgReserved = new() { "precision", "user", "desc_", "analyse", "analyze", "authorization", "binary", "collation", "offset", "window", "limit", "freeze", "verbose" };

    /// <summary>Translates tokens [a,b). A TOP in this scope becomes a LIMIT at its end.</summary>
    public string Tr(int a, int b)
    {
        var sb = new StringBuilder();
        string limit = null;
        void Emit(string s)
        {
            if (sb.Length > 0 && !(s == "." || s == ")" || s == "," || sb[^1] == '.' || sb[^1] == '(')) sb.Append(' ');
            sb.Append(s);
        }
        for (int i = a; i < b; i++)
        {
            var t = toks[i];
            switch (t.Kind)
            {
                case T.Op:
                    if (t.Text == "(") { int j = Match(i); Emit("(" + Tr(i + 1, j) + ")"); i = j; }
                    else if (t.Text == ";") { }
                    else Emit(t.Text switch { "!<" => ">=", "!>" => "<=", _ => t.Text });
                    break;
                case T.Str:
                    if (t.Text == "" && i - 2 >= a && (toks[i - 1].IsOp("=") || toks[i - 1].IsOp("<>") || toks[i - 1].IsOp("!=")) && toks[i - 2].IsName && !toks[i - 2].Is("end"))
                    {   // column = '': '' takes the column's type (0 for a number) through standin.empty
                        int j = i - 2;
                        while (j - 2 >= a && toks[j - 1].IsOp(".") && toks[j - 2].IsName) j -= 2;
                        Emit("standin.empty(" + Tr(j, i - 1) + ")");
                    }
                    else Emit(Literal(t.Text));
                    break;
                case T.Num: Emit(t.Text); break;
                case T.Var: Emit(variable(t.Text)); break;
                case T.QIdent: Emit(Name(t)); break;
                case T.Word:
                    {
                        string w = t.Lower;
                        var next = toks[i + 1];
                        if (w == "select")
                        {
                            Emit("select");
                            int k = i + 1;
                            if (toks[k].Is("distinct") || toks[k].Is("all")) { Emit(toks[k].Lower); k++; }
                            if (toks[k].Is("top"))
                            {
                                k++;
                                if (toks[k].IsOp("(")) { int j = Match(k); limit = Tr(k + 1, j); k = j + 1; }
                                else limit = toks[k++].Kind == T.Var ? variable(toks[k - 1].Text) : toks[k - 1].Text;
                                // PERCENT is skipped, so TOP 10 PERCENT returns 10 rows, not ten
                                // percent of them as in SQL Server.
                                if (toks[k].Is("percent")) k++;
                            }
                            i = k - 1;
                        }
                        else if (next.IsOp("(") && i + 1 < b && !(i > a && toks[i - 1].IsOp(".")))
                        {
                            int j = Match(i + 1);
                            Emit(Function(w, i + 2, j));
                            i = j;
                        }
                        else if (w == "dbo" && next.IsOp(".") && toks[i + 2].IsName && SysViews.Contains(toks[i + 2].Lower)) Emit("sys");
                        else if (w == "as" && i + 1 < b && (next.IsName || next.Kind == T.Str))
                        {
                            Names[next.Text.ToLowerInvariant()] = next.Text;
                            Aliases.Add(next.Text.ToLowerInvariant());
                            Emit("as " + Ident(next.Text));
                            i++;
                        }
                        else if (w == "case") { int j = CaseEnd(i); Emit(Case(i + 1, j)); i = j; }
                        else if (w == "top") { }
                        else Emit(Name(t));
                        break;
                    }
            }
        }
        if (limit != null) sb.Append(" limit " + limit);
        return sb.ToString();
    }

    int CaseEnd(int i)
    {
        int depth = 0, cases = 0;
        for (; toks[i].Kind != T.End; i++)
        {
            if (toks[i].IsOp("(")) depth++;
            else if (toks[i].IsOp(")")) depth--;
            else if (depth == 0 && toks[i].Is("case")) cases++;
            else if (depth == 0 && toks[i].Is("end") && --cases == 0) return i;
        }
        throw new SqlError(102, "Incorrect syntax near 'CASE': no END.", 15);
    }

    /// <summary>CASE ... END (tokens (a, end)). When one result is a number and another is not,
    /// the others are cast to it, as SQL Server converts to the type of higher precedence.</summary>
    string Case(int a, int end)
    {
        var parts = new List<(string kw, int a, int b)>();
        int depth = 0, cases = 0, start = a; string kw = "";
        for (int i = a; i <= end; i++)
        {
            var t = toks[i];
            if (t.IsOp("(")) depth++;
            else if (t.IsOp(")")) depth--;
            else if (depth == 0 && t.Is("case")) cases++;
            else if (depth == 0 && cases > 0 && t.Is("end")) cases--;
            else if (depth == 0 && cases == 0 && (t.Is("when") || t.Is("then") || t.Is("else") || i == end))
            {
                parts.Add((kw, start, i));
                kw = t.Lower; start = i + 1;
            }
        }
        bool IsNum((string kw, int a, int b) p) => p.b == p.a + 1 && toks[p.a].Kind == T.Num || p.b == p.a + 2 && toks[p.a].IsOp("-") && toks[p.a + 1].Kind == T.Num;
        bool IsNull((string kw, int a, int b) p) => p.b == p.a + 1 && toks[p.a].Is("null");
        var results = parts.Where(p => p.kw is "then" or "else").ToList();
        var num = results.FirstOrDefault(IsNum);
        // Only a literal number among the results picks the cast; a numeric column or variable
        // result casts nothing, where SQL Server applies type precedence to every result.
        string cast = num.kw == null ? null : toks[num.b - 1].Text.Contains('.') ? "numeric" : "integer";
        var sb = new StringBuilder("case");
        foreach (var p in parts)
        {
            var text = Tr(p.a, p.b);
            if (cast != null && p.kw is "then" or "else" && !IsNum(p) && !IsNull(p)) text = $"cast(({text}) as {cast})";
            sb.Append(p.kw == "" ? (text == "" ? "" : " " + text) : " " + p.kw + " " + text);
        }
        return sb.Append(" end").ToString();
    }

    string Function(string w, int a, int b)
    {
        var args = Split(a, b);
        switch (w)
        {
            case "convert":
                {
                    int k = args[0].a;
                    var type = SqlType.Parse(toks, ref k);
                    string e = Tr(args[1].a, args[1].b);
                    if (args.Count > 2) e = $"standin.style({e}, {Tr(args[2].a, args[2].b)})";
                    return Cast(e, type);
                }
            case "cast":
                {
                    int asAt = -1, depth = 0;
                    for (int i = a; i < b; i++)
                    {
                        if (toks[i].IsOp("(")) depth++; else if (toks[i].IsOp(")")) depth--;
                        else if (depth == 0 && toks[i].Is("as")) asAt = i;
                    }
                    int k = asAt + 1;
                    return Cast(Tr(a, asAt), SqlType.Parse(toks, ref k));
                }
            case "count": return $"cast(count({Tr(a, b)}) as integer)";
        }
        var name = Functions.TryGetValue(w, out var f) ? f : toks[a - 2].Kind == T.QIdent ? Ident(toks[a - 2].Text) : w;
        // Any argument is ignored and the PostgreSQL role is returned; SQL Server's USER_NAME(id)
        // gives the user with that id.
        if (w == "user_name" || w == "suser_sname") return "current_user::public.citext";
        return name + "(" + Tr(a, b) + ")";
    }

    public static string Cast(string e, SqlType type)
    {
        // A string type without a length is cast to citext with no limit, where SQL Server's CAST
        // and CONVERT cut the value to 30 characters.
        if (type.IsString && type.Length > 0) return $"cast(cast({e} as {type.Pg(true)}) as public.citext)";
        return $"cast({e} as {type.Pg(true)})";
    }
}
