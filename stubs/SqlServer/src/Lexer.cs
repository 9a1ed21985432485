// Stand-in for SQL Server over PostgreSQL: splits T-SQL text into tokens.
// Comments and white space are dropped; each token keeps its place in the source text.
using System.Text;

namespace SqlServerStandIn;

enum T { Word, QIdent, Str, Num, Var, Op, End }

sealed class Tok
{
    public T Kind;
    public string Text;     // Word: as written; QIdent: name inside the brackets; Str: value; Var: "@name"
    public int Start, Stop; // span in the source
    public bool Is(string word) => Kind == T.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string op) => Kind == T.Op && Text == op;
    public bool IsName => Kind == T.Word || Kind == T.QIdent;
    public string Lower => Text.ToLowerInvariant();
    public override string ToString() => Text;
}

static class Lexer
{
    public static List<Tok> Lex(string s)
    {
        var list = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-')
            {   // a line comment ends at CR or LF
                while (i < n && s[i] != '\r' && s[i] != '\n') i++;
                continue;
            }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int depth = 0;
                while (i < n)
                {
                    if (i + 1 < n && s[i] == '/' && s[i + 1] == '*') { depth++; i += 2; }
                    else if (i + 1 < n && s[i] == '*' && s[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; }
                    else i++;
                }
                continue;
            }
            int start = i;
            if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
            if (c == '\'')
            {
                var sb = new StringBuilder();
                i++;
                while (i < n)
                {
                    if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                // An unclosed quote runs to the end of the text and still gives a string token,
                // where SQL Server raises error 105.
                list.Add(new Tok { Kind = T.Str, Text = sb.ToString(), Start = start, Stop = i });
                continue;
            }
            // Double quotes always give an identifier here, while SQL Server takes them as string
            // quotes under SET QUOTED_IDENTIFIER OFF.
            if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"';
                var sb = new StringBuilder();
                i++;
                while (i < n)
                {
                    if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                list.Add(new Tok { Kind = T.QIdent, Text = sb.ToString(), Start = start, Stop = i });
                continue;
            }
            // 0x1F lexes here as the number 0 followed by the word x1F, while SQL Server reads it
            // as one binary constant.
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < n && (s[i] == 'e' || s[i] == 'E')) { i++; if (i < n && (s[i] == '+' || s[i] == '-')) i++; while (i < n && char.IsDigit(s[i])) i++; }
                list.Add(new Tok { Kind = T.Num, Text = s.Substring(start, i - start), Start = start, Stop = i });
                continue;
            }
            if (c == '@' || c == '#' || c == '_' || char.IsLetter(c))
            {
                i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                var text = s.Substring(start, i - start);
                list.Add(new Tok { Kind = c == '@' ? T.Var : T.Word, Text = text, Start = start, Stop = i });
                continue;
            }
            string op = c.ToString();
            if (i + 1 < n)
            {
                var two = s.Substring(i, 2);
                if (two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>") op = two;
            }
            i += op.Length;
            list.Add(new Tok { Kind = T.Op, Text = op, Start = start, Stop = i });
        }
        list.Add(new Tok { Kind = T.End, Text = "", Start = n, Stop = n });
        return list;
    }
}
