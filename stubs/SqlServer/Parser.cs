// Stand-in for Microsoft SQL Server: splits a T-SQL batch into statements and control flow
// (statements need no ';' between them, as in the program's batches).
namespace SqlServer;

abstract class Node { }
sealed class SqlNode : Node { public List<Tok> Toks; }
sealed class BlockNode : Node { public List<Node> Body = new(); }
sealed class IfNode : Node { public List<Tok> Cond; public Node Then, Else; }
sealed class WhileNode : Node { public List<Tok> Cond; public Node Body; }
sealed class BreakNode : Node { }
sealed class ReturnNode : Node { }
sealed class TranNode : Node { public string Kind; }
sealed class DeclareNode : Node { public List<(string name, List<Tok> init)> Vars = new(); }
sealed class SetNode : Node { public string Var, Op; public List<Tok> Expr; }
sealed class UseNode : Node { public string Db; }
sealed class ExecNode : Node { public List<Tok> Toks; }

sealed class Parser
{
    readonly List<Tok> t;
    int p;
    Parser(List<Tok> toks) { t = toks; }

    public static List<Node> Parse(List<Tok> toks)
    {
        var ps = new Parser(toks);
        var r = new List<Node>();
        while (ps.p < toks.Count)
        {
            var n = ps.Statement();
            if (n != null) r.Add(n);
        }
        return r;
    }

    Tok Cur => p < t.Count ? t[p] : null;
    Tok Peek(int k) => p + k < t.Count ? t[p + k] : null;

    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "DECLARE", "SET", "EXEC", "EXECUTE",
        "PRINT", "USE", "IF", "WHILE", "BREAK", "CONTINUE", "RETURN", "COMMIT", "ROLLBACK", "BEGIN", "TRUNCATE", "GO", "ELSE", "END", "MERGE"
    };

    /// <summary>End (exclusive) of the plain statement starting at <paramref name="start"/>.</summary>
    int StatementEnd(int start)
    {
        string first = t[start].T.ToUpperInvariant();
        int depth = 0, caseDepth = 0;
        bool insertSelect = first == "INSERT", updateSet = first == "UPDATE", cte = first == "WITH";
        for (int i = start + 1; i < t.Count; i++)
        {
            var x = t[i];
            if (x.K == TK.Sym)
            {
                if (x.T == "(") depth++;
                else if (x.T == ")") depth--;
                else if (x.T == ";" && depth == 0) return i;
                continue;
            }
            if (x.K != TK.Word || depth > 0) continue;
            string w = x.T.ToUpperInvariant();
            if (w == "VALUES") insertSelect = false;
            if (w == "CASE") { caseDepth++; continue; }
            if (w == "END" && caseDepth > 0) { caseDepth--; continue; }
            if (w == "ELSE" && caseDepth > 0) continue;
            if (!Starters.Contains(w)) continue;
            var prev = t[i - 1];
            switch (w)
            {
                case "SELECT":
                    if (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT")) continue;
                    if (insertSelect) { insertSelect = false; continue; }
                    if (cte) { cte = false; continue; }
                    return i;
                case "INSERT": case "UPDATE": case "DELETE":
                    if (prev.Is("ON")) continue;          // ON DELETE / ON UPDATE actions of a key
                    if (cte) { cte = false; continue; }   // WITH x AS (...) INSERT/UPDATE/DELETE
                    return i;
                case "SET":
                    if (updateSet) { updateSet = false; continue; }
                    if (prev.Is("DELETE") || prev.Is("UPDATE")) continue;
                    return i;
                case "ALTER":
                    if (Peek2(i + 1)?.Is("COLUMN") == true) continue;
                    return i;
                case "DROP":
                    if (first == "ALTER") continue;
                    return i;
                case "BEGIN": case "END": case "ELSE":
                    return i;
                default:
                    return i;
            }
        }
        return t.Count;
    }

    Tok Peek2(int i) => i < t.Count ? t[i] : null;

    List<Tok> Range(int a, int b) => t.GetRange(a, b - a);

    /// <summary>Condition of IF/WHILE: tokens up to the first statement start at depth 0.</summary>
    List<Tok> Condition()
    {
        int start = p, depth = 0, caseDepth = 0;
        for (int i = p; i < t.Count; i++)
        {
            var x = t[i];
            if (x.K == TK.Sym) { if (x.T == "(") depth++; else if (x.T == ")") depth--; continue; }
            if (x.K != TK.Word || depth > 0) continue;
            if (x.Is("CASE")) { caseDepth++; continue; }
            if (x.Is("END") && caseDepth > 0) { caseDepth--; continue; }
            if (x.Is("ELSE") && caseDepth > 0) continue;
            if (Starters.Contains(x.T) && i > start) { p = i; return Range(start, i); }
        }
        p = t.Count;
        return Range(start, t.Count);
    }

    Node Statement()
    {
        var x = Cur;
        if (x == null) return null;
        if (x.K == TK.Sym && x.T == ";") { p++; return null; }
        // GO at a statement start is dropped here. SQL Server does not accept GO in a batch, since
        // client tools use it to split batches.
        if (x.Is("GO")) { p++; return null; }
        if (x.Is("BEGIN"))
        {
            if (Peek(1) != null && (Peek(1).Is("TRAN") || Peek(1).Is("TRANSACTION")))
            {
                p += 2; SkipTranName(); return new TranNode { Kind = "BEGIN" };
            }
            if (Peek(1) != null && (Peek(1).Is("TRY") || Peek(1).Is("CATCH"))) throw new SqlError("TRY/CATCH is not supported by the stand-in");
            p++;
            var b = new BlockNode();
            while (Cur != null && !Cur.Is("END"))
            {
                var n = Statement();
                if (n != null) b.Body.Add(n);
            }
            p++; // END
            return b;
        }
        if (x.Is("COMMIT") || x.Is("ROLLBACK"))
        {
            p++;
            if (Cur != null && (Cur.Is("TRAN") || Cur.Is("TRANSACTION") || Cur.Is("WORK"))) { p++; SkipTranName(); }
            // Any savepoint or transaction name has been skipped, so ROLLBACK TRAN name gives the
            // same node as a plain ROLLBACK. In SQL Server a savepoint name rolls back only to
            // that savepoint.
            return new TranNode { Kind = x.T.ToUpperInvariant() };
        }
        if (x.Is("IF"))
        {
            p++;
            var n = new IfNode { Cond = Condition() };
            n.Then = Statement();
            while (Cur != null && Cur.K == TK.Sym && Cur.T == ";") p++;
            if (Cur != null && Cur.Is("ELSE")) { p++; n.Else = Statement(); }
            return n;
        }
        if (x.Is("WHILE"))
        {
            p++;
            return new WhileNode { Cond = Condition(), Body = Statement() };
        }
        if (x.Is("BREAK")) { p++; return new BreakNode(); }
        if (x.Is("RETURN")) { p++; return new ReturnNode(); }
        if (x.Is("CONTINUE")) throw new SqlError("CONTINUE is not supported by the stand-in");
        if (x.Is("DECLARE"))
        {
            int end = StatementEnd(p);
            var d = new DeclareNode();
            foreach (var part in Lexer.SplitCommas(t, p + 1, end))
            {
                if (part.Count == 0 || part[0].K != TK.Var) continue;
                int eq = part.FindIndex(y => y.K == TK.Sym && y.T == "=");
                d.Vars.Add((part[0].T, eq > 0 ? part.GetRange(eq + 1, part.Count - eq - 1) : null));
            }
            p = end;
            return d;
        }
        if (x.Is("SET"))
        {
            int end = StatementEnd(p);
            Node n = null;
            // Only =, += and -= make a SetNode. SET @v *= 2 and other compound assignments, which
            // SQL Server supports, give null and are silently dropped.
            if (Peek(1)?.K == TK.Var && Peek(2) != null && Peek(2).K == TK.Sym && (Peek(2).T is "=" or "+=" or "-="))
                n = new SetNode { Var = Peek(1).T, Op = Peek(2).T, Expr = Range(p + 3, end) };
            p = end;
            return n; // SET options (NOCOUNT, ...) have no effect here
        }
        if (x.Is("USE"))
        {
            p += 2;
            return new UseNode { Db = t[p - 1].T };
        }
        // PRINT is dropped with its expression, while SQL Server sends the text to the client as
        // an informational message.
        if (x.Is("PRINT")) { p = StatementEnd(p); return null; }
        if (x.Is("EXEC") || x.Is("EXECUTE"))
        {
            int end = StatementEnd(p);
            var n = new ExecNode { Toks = Range(p + 1, end) };
            p = end;
            return n;
        }
        if (x.Is("END") || x.Is("ELSE")) throw new SqlError($"Incorrect syntax near the keyword '{x.T}'.", 156);
        {
            int end = StatementEnd(p);
            var n = new SqlNode { Toks = Range(p, end) };
            p = end;
            return n;
        }
    }

    void SkipTranName()
    {
        if (Cur != null && (Cur.K == TK.Word && !Starters.Contains(Cur.T) || Cur.K == TK.Var || Cur.K == TK.Quoted)) p++;
    }
}
