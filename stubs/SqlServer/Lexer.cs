// Stand-in for Microsoft SQL Server: T-SQL tokens, and SQLite text made back from tokens.
using System.Text;

namespace SqlServer;

enum TK { Word, Quoted, Str, Num, Var, Sym }

sealed class Tok
{
    public TK K;
    public string T;      // word / identifier / string content / symbol; variables lower-cased
    public bool N;        // N'...' literal
    public Tok(TK k, string t) { K = k; T = t; }
    public bool Is(string w) => (K == TK.Word || K == TK.Sym) && string.Equals(T, w, StringComparison.OrdinalIgnoreCase);
    public bool IsName => K == TK.Word || K == TK.Quoted;
    public override string ToString() => T;
}

static class Lexer
{
    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = e < 0 ? n : e + 2; continue;
            }
            if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'')
            {
                i++;
                var t = new Tok(TK.Str, ReadQuoted(s, ref i, '\'', '\'')) { N = true };
                r.Add(t); continue;
            }
            if (c == '\'') { r.Add(new Tok(TK.Str, ReadQuoted(s, ref i, '\'', '\''))); continue; }
            if (c == '[') { r.Add(new Tok(TK.Quoted, ReadQuoted(s, ref i, '[', ']'))); continue; }
            if (c == '"') { r.Add(new Tok(TK.Quoted, ReadQuoted(s, ref i, '"', '"'))); continue; }
            if (c == '@')
            {
                int st = i; i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                r.Add(new Tok(TK.Var, s[st..i].ToLowerInvariant())); continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                int st = i;
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++;
                    r.Add(new Tok(TK.Num, s[st..i])); continue;
                }
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+'))
                {
                    i += 2; while (i < n && char.IsDigit(s[i])) i++;
                }
                r.Add(new Tok(TK.Num, s[st..i])); continue;
            }
            if (char.IsLetter(c) || c == '_' || c == '#')
            {
                int st = i;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                r.Add(new Tok(TK.Word, s[st..i])); continue;
            }
            if (i + 1 < n)
            {
                string two = s.Substring(i, 2);
                if (two is "<=" or ">=" or "<>" or "!=" or "||" or "+=" or "-=" or "!<" or "!>")
                {
                    r.Add(new Tok(TK.Sym, two)); i += 2; continue;
                }
            }
            r.Add(new Tok(TK.Sym, c.ToString())); i++;
        }
        return r;
    }

    static string ReadQuoted(string s, ref int i, char open, char close)
    {
        var sb = new StringBuilder();
        i++;
        while (i < s.Length)
        {
            if (s[i] == close)
            {
                if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                i++; return sb.ToString();
            }
            sb.Append(s[i++]);
        }
        // An unclosed quote yields the text up to the end here, while SQL Server fails such a
        // batch with an unclosed quotation mark error.
        return sb.ToString();
    }

    /// <summary>SQLite text of the tokens.</summary>
    public static string Text(IEnumerable<Tok> toks)
    {
        var sb = new StringBuilder();
        Tok prev = null;
        foreach (var t in toks)
        {
            bool glue = prev != null && (prev.T == "." && prev.K == TK.Sym || t.K == TK.Sym && (t.T == "." || t.T == "," || t.T == ")")
                                         || prev.K == TK.Sym && prev.T == "(" || t.K == TK.Sym && t.T == "(" && prev.K == TK.Word);
            if (prev != null && !glue) sb.Append(' ');
            sb.Append(t.K switch
            {
                TK.Quoted => "\"" + t.T.Replace("\"", "\"\"") + "\"",
                TK.Str => "'" + t.T.Replace("'", "''") + "'",
                _ => t.T
            });
            prev = t;
        }
        return sb.ToString();
    }

    /// <summary>Index of the token closing the parenthesis opened at <paramref name="open"/>.</summary>
    public static int Close(List<Tok> t, int open)
    {
        int d = 0;
        for (int i = open; i < t.Count; i++)
        {
            if (t[i].K != TK.Sym) continue;
            if (t[i].T == "(") d++;
            else if (t[i].T == ")" && --d == 0) return i;
        }
        return t.Count - 1;
    }

    /// <summary>Splits tokens [from, to) at top-level commas.</summary>
    public static List<List<Tok>> SplitCommas(List<Tok> t, int from, int to)
    {
        var r = new List<List<Tok>>();
        var cur = new List<Tok>();
        int d = 0;
        for (int i = from; i < to; i++)
        {
            var x = t[i];
            if (x.K == TK.Sym && x.T == "(") d++;
            if (x.K == TK.Sym && x.T == ")") d--;
            if (d == 0 && x.K == TK.Sym && x.T == ",") { r.Add(cur); cur = new List<Tok>(); continue; }
            cur.Add(x);
        }
        if (cur.Count > 0) r.Add(cur);
        return r;
    }
}
