// Stand-in for SQL Server over PostgreSQL: cuts a T-SQL batch into statements. T-SQL needs no
// semicolons, so a statement ends where a keyword that starts the next one appears outside
// parentheses; IF, ELSE and BEGIN ... END become a tree.
namespace SqlServerStandIn;

sealed class Stmt
{
    public string Kind;          // first word, lower case ("select", "if", "block", "call" ...)
    public int From, To;         // tokens [From, To)
    public int CondFrom, CondTo; // IF / WHILE condition
    public List<Stmt> Body = new();
    public Stmt Then, Else;
}

static class Parser
{
    /// <summary>
    /// RAISERROR, WAITFOR, MERGE and DBCC are absent, so none of them ends the statement before it,
    /// unlike in SQL Server.
    /// </summary>
    static readonly HashSet<string> Starts = new()
    {
        "select", "insert", "update", "delete", "set", "declare", "if", "else", "begin", "end", "exec", "execute",
        "create", "alter", "drop", "use", "backup", "restore", "print", "return", "truncate", "while", "commit",
        "rollback", "save", "grant", "revoke", "break", "continue"
    };

    public static List<Stmt> Parse(List<Tok> toks)
    {
        int p = 0;
        var list = new List<Stmt>();
        while (toks[p].Kind != T.End)
        {
            if (toks[p].IsOp(";")) { p++; continue; }
            if (toks[p].Is("end")) throw new SqlError(156, "Incorrect syntax near the keyword 'END'.", 15);
            list.Add(Statement(toks, ref p));
        }
        return list;
    }

    static Stmt Statement(List<Tok> toks, ref int p)
    {
        while (toks[p].IsOp(";")) p++;
        var t = toks[p];
        if (t.Kind == T.End) throw new SqlError(102, "Incorrect syntax near the end of the batch.", 15);
        // BEGIN TRY and BEGIN CATCH fall into this plain block, with TRY or CATCH read as a
        // statement, unlike SQL Server's TRY...CATCH construct.
        if (t.Is("begin") && !(toks[p + 1].Is("tran") || toks[p + 1].Is("transaction")))
        {
            var block = new Stmt { Kind = "block", From = p };
            p++;
            while (!toks[p].Is("end"))
            {
                if (toks[p].Kind == T.End) throw new SqlError(102, "Incorrect syntax near the end of the batch: BEGIN without END.", 15);
                if (toks[p].IsOp(";")) { p++; continue; }
                block.Body.Add(Statement(toks, ref p));
            }
            p++;
            block.To = p;
            return block;
        }
        if (t.Is("if") || t.Is("while"))
        {
            var s = new Stmt { Kind = t.Lower, From = p, CondFrom = p + 1 };
            p = Scan(toks, p + 1, "cond");
            s.CondTo = p;
            s.Then = Statement(toks, ref p);
            while (toks[p].IsOp(";")) p++;
            if (s.Kind == "if" && toks[p].Is("else")) { p++; s.Else = Statement(toks, ref p); }
            s.To = p;
            return s;
        }
        string kind = t.Kind == T.Word && Starts.Contains(t.Lower) ? t.Lower : "call";
        if (kind == "execute") kind = "exec";
        var st = new Stmt { Kind = kind, From = p };
        // The rest of the batch becomes the module body, but there is no check that this CREATE or
        // ALTER comes first in the batch, which SQL Server requires.
        bool module = kind is "create" or "alter" && (toks[p + 1].Is("view") || toks[p + 1].Is("procedure") || toks[p + 1].Is("proc") || toks[p + 1].Is("trigger") || toks[p + 1].Is("function"));
        p = module ? toks.Count - 1 : Scan(toks, p + 1, kind);
        st.To = p;
        return st;
    }

    /// <summary>Finds the end of the statement (or condition) that starts before i.</summary>
    static int Scan(List<Tok> toks, int i, string kind)
    {
        int depth = 0, cases = 0;
        bool seenSelect = false, seenSet = false;
        for (; toks[i].Kind != T.End; i++)
        {
            var t = toks[i];
            if (t.IsOp("(")) { depth++; continue; }
            if (t.IsOp(")")) { if (--depth < 0) return i; continue; }
            if (depth > 0) continue;
            if (t.IsOp(";")) return i;
            if (t.Kind != T.Word) continue;
            if (t.Is("case")) { cases++; continue; }
            if (cases > 0) { if (t.Is("end")) cases--; continue; }
            if (kind == "insert" && t.Is("values")) seenSelect = true;
            if (!Starts.Contains(t.Lower)) continue;
            var prev = toks[i - 1];
            if (t.Is("select") && (prev.Is("union") || prev.Is("all") || prev.Is("except") || prev.Is("intersect"))) continue;
            if (kind == "insert" && !seenSelect && (t.Is("select") || t.Is("exec") || t.Is("execute"))) { seenSelect = true; continue; }
            if (kind == "update" && !seenSet && t.Is("set")) { seenSet = true; continue; }
            if (kind == "alter" && t.Is("alter") && toks[i + 1].Is("column")) continue; // ALTER TABLE ... ALTER COLUMN
            return i;
        }
        return i;
    }
}
