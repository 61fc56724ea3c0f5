// Stand-in for Microsoft SQL Server: rewrites of the T-SQL that the program sends into SQLite.
namespace SqlServer;

static class Translator
{
    static readonly HashSet<string> Hints = new(StringComparer.OrdinalIgnoreCase)
        { "NOLOCK", "ROWLOCK", "UPDLOCK", "READPAST", "HOLDLOCK", "READUNCOMMITTED", "TABLOCK", "TABLOCKX", "PAGLOCK", "XLOCK", "NOWAIT", "SERIALIZABLE" };

    static bool IsSym(Tok t, string s) => t != null && t.K == TK.Sym && t.T == s;
    static Tok At(List<Tok> t, int i) => i >= 0 && i < t.Count ? t[i] : null;

    /// <summary>Expression/query rewrite: names, hints, functions, TOP, OFFSET/FETCH, string +, COLLATE.</summary>
    public static List<Tok> Rewrite(List<Tok> src)
    {
        var t = new List<Tok>(src);
        // schema prefixes dbo. and ModelDanychContainer.
        for (int i = 0; i + 2 < t.Count; i++)
        {
            if (t[i].IsName && (t[i].T.Equals("dbo", StringComparison.OrdinalIgnoreCase) || t[i].T.Equals("ModelDanychContainer", StringComparison.OrdinalIgnoreCase))
                && IsSym(t[i + 1], ".") && t[i + 2].IsName && !IsSym(At(t, i - 1), "."))
            { t.RemoveRange(i, 2); i--; }
            else if (t[i].IsName && IsSym(t[i + 1], ".") && t[i + 2].IsName && (t[i + 2].T.Equals("dbo", StringComparison.OrdinalIgnoreCase) || t[i + 2].T.Equals("ModelDanychContainer", StringComparison.OrdinalIgnoreCase)) && IsSym(At(t, i + 3), "."))
            {   // db.dbo.table: the current database's tables only
                // Any database name before dbo is dropped, so the current database's table is
                // read; SQL Server would read the named database.
                t.RemoveRange(i, 4); i--;
            }
        }
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            // table hints WITH (NOLOCK) / (NOLOCK)
            if ((x.Is("WITH") && IsSym(At(t, i + 1), "(") && At(t, i + 2) != null && Hints.Contains(t[i + 2].T))
                || (IsSym(x, "(") && At(t, i + 1) != null && t[i + 1].K == TK.Word && Hints.Contains(t[i + 1].T) && IsSym(At(t, i + 2), ")")))
            {
                int open = x.Is("WITH") ? i + 1 : i;
                int close = Lexer.Close(t, open);
                // Locking hints are removed and have no effect here, unlike SQL Server, where they
                // change locking and isolation.
                t.RemoveRange(i, close - i + 1); i--; continue;
            }
            if (x.K == TK.Word && IsSym(At(t, i + 1), "("))
            {
                string f = x.T.ToUpperInvariant();
                if (f == "ISNULL") t[i] = new Tok(TK.Word, "COALESCE");
                else if (f == "DATEDIFF" && At(t, i + 2) != null && t[i + 2].K == TK.Word) t[i + 2] = new Tok(TK.Str, t[i + 2].T.ToLowerInvariant());
                else if (f == "DATEADD" && At(t, i + 2) != null && t[i + 2].K == TK.Word) t[i + 2] = new Tok(TK.Str, t[i + 2].T.ToLowerInvariant());
                else if (f == "SCOPE_IDENTITY" || f == "IDENT_CURRENT") { int c = Lexer.Close(t, i + 1); t.RemoveRange(i, c - i + 1); t.InsertRange(i, Lexer.Lex("NULLIF(last_insert_rowid(), 0)")); }
                else if (f == "DB_NAME") { int c = Lexer.Close(t, i + 1); t.RemoveRange(i, c - i + 1); t.Insert(i, new Tok(TK.Var, "@__dbname")); }
                else if (f == "CONVERT") { ConvertToCast(t, i); }
                // SQL Server's LOWER/UPPER keep their argument's (case-insensitive) collation; SQLite's return none
                else if (f == "LOWER" || f == "UPPER") t.InsertRange(Lexer.Close(t, i + 1) + 1, Lexer.Lex(" COLLATE PL_CI"));
                else if (f == "FNSUB_CENASERIIOSTATNIA")
                {
                    // ERP function: the latest price of a delivery series
                    int c = Lexer.Close(t, i + 1);
                    var arg = t.GetRange(i + 2, c - i - 2);
                    t.RemoveRange(i, c - i + 1);
                    var sub = Lexer.Lex("(SELECT mw_Cena FROM vwDokMagWart WHERE mw_SeriaId = (");
                    sub.AddRange(arg);
                    sub.AddRange(Lexer.Lex(") ORDER BY mw_Data DESC LIMIT 1)"));
                    t.InsertRange(i, sub);
                }
                else if (f == "CAST") { CastTypes(t, i); }
                else if (f == "FN_LISTEXTENDEDPROPERTY")
                {
                    int c = Lexer.Close(t, i + 1);
                    t.RemoveRange(i, c - i + 1);
                    // The function's arguments are ignored and only database-level rows come back,
                    // unlike SQL Server, which filters by the object levels passed.
                    t.InsertRange(i, Lexer.Lex("(SELECT 'DATABASE' AS objtype, NULL AS objname, name, value FROM __ext_props)"));
                }
            }
            if (x.K == TK.Var)
            {
                if (x.T == "@@identity") { t.RemoveAt(i); t.InsertRange(i, Lexer.Lex("NULLIF(last_insert_rowid(), 0)")); }
                else if (x.T == "@@rowcount") t[i] = new Tok(TK.Var, "@__rowcount");
                else if (x.T == "@@trancount") t[i] = new Tok(TK.Var, "@__trancount");
                else if (x.T == "@@version") t[i] = new Tok(TK.Str, "Microsoft SQL Server (stand-in over SQLite)");
                else if (x.T == "@@spid") t[i] = new Tok(TK.Num, "51");
            }
            if (x.Is("COLLATE") && At(t, i + 1) != null)
            {
                string c = t[i + 1].T.ToUpperInvariant();
                t[i + 1] = new Tok(TK.Word, c.Contains("_BIN") ? "BINARY" : c.Contains("_CS") ? "PL_CS" : "PL_CI");
            }
            if (x.K == TK.Sym && x.T == "+" && (At(t, i - 1)?.K == TK.Str || At(t, i + 1)?.K == TK.Str))
                t[i] = new Tok(TK.Sym, "||");
        }
        StringPlusChains(t);
        ForXmlPath(t);
        TopToLimit(t);
        OffsetFetch(t);
        return t;
    }

    /// <summary>(SELECT x FROM … FOR XML PATH('')) → (SELECT group_concat(x, '') FROM …): rows joined as text.</summary>
    static void ForXmlPath(List<Tok> t)
    {
        for (int i = 0; i + 5 < t.Count; i++)
        {
            if (!(t[i].Is("FOR") && t[i + 1].Is("XML") && t[i + 2].Is("PATH") && IsSym(t[i + 3], "(") && t[i + 4].K == TK.Str && t[i + 4].T == "" && IsSym(t[i + 5], ")"))) continue;
            t.RemoveRange(i, 6);
            // the SELECT of this subquery: walk back to the unmatched "(" before it
            int d = 0, sel = -1;
            for (int j = i - 1; j >= 0; j--)
            {
                if (IsSym(t[j], ")")) d++;
                else if (IsSym(t[j], "(")) { if (d == 0) { sel = j + 1; break; } d--; }
            }
            if (sel < 0 || !t[sel].Is("SELECT")) continue;
            int from = -1; d = 0;
            for (int j = sel + 1; j < i; j++)
            {
                if (IsSym(t[j], "(")) d++;
                else if (IsSym(t[j], ")")) d--;
                else if (d == 0 && t[j].Is("FROM")) { from = j; break; }
            }
            if (from < 0) continue;
            t.InsertRange(from, new[] { new Tok(TK.Sym, ","), new Tok(TK.Str, ""), new Tok(TK.Sym, ")") });
            t.InsertRange(sel + 1, new[] { new Tok(TK.Word, "group_concat"), new Tok(TK.Sym, "(") });
        }
    }

    /// <summary>a + 'x' + b: every + in a chain that holds a string literal joins strings.</summary>
    static void StringPlusChains(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!(t[i].K == TK.Sym && t[i].T == "||")) continue;
            // walk left and right over "operand +" pairs at this depth
            for (int j = i + 2; j + 1 < t.Count && t[j].K == TK.Sym && (t[j].T == "+" || t[j].T == "||"); j += 2) t[j] = new Tok(TK.Sym, "||");
            for (int j = i - 2; j >= 1 && t[j].K == TK.Sym && (t[j].T == "+" || t[j].T == "||"); j -= 2) t[j] = new Tok(TK.Sym, "||");
        }
    }

    static readonly string[] DateTypes = { "DATETIME", "DATE", "SMALLDATETIME", "DATETIME2", "UNIQUEIDENTIFIER", "TIME", "DATETIMEOFFSET" };

    /// <summary>CONVERT(type, expr [, style]) → CAST(expr AS type).</summary>
    static void ConvertToCast(List<Tok> t, int i)
    {
        // A third style argument of CONVERT is dropped, so date and number formatting by style has
        // no effect, unlike SQL Server.
        int c = Lexer.Close(t, i + 1);
        var parts = Lexer.SplitCommas(t, i + 2, c);
        if (parts.Count < 2) return;
        var repl = new List<Tok> { new Tok(TK.Word, "CAST"), new Tok(TK.Sym, "(") };
        repl.AddRange(parts[1]);
        repl.Add(new Tok(TK.Word, "AS"));
        repl.AddRange(parts[0]);
        repl.Add(new Tok(TK.Sym, ")"));
        t.RemoveRange(i, c - i + 1);
        t.InsertRange(i, repl);
        CastTypes(t, i);
    }

    /// <summary>CAST(x AS datetime/uniqueidentifier) keeps the text form; varchar/nvarchar lengths go.</summary>
    static void CastTypes(List<Tok> t, int i)
    {
        int c = Lexer.Close(t, i + 1);
        int d = 0;
        for (int j = i + 2; j < c; j++)
        {
            if (IsSym(t[j], "(")) d++;
            if (IsSym(t[j], ")")) d--;
            if (d == 0 && t[j].Is("AS") && j + 1 < c)
            {
                string ty = t[j + 1].T.ToUpperInvariant();
                if (DateTypes.Contains(ty) || ty.EndsWith("CHAR") || ty == "TEXT" || ty == "NTEXT")
                {
                    // The length of varchar/nvarchar is dropped, so values are not truncated to n
                    // characters as SQL Server does.
                    t.RemoveRange(j + 1, c - j - 1);
                    t.Insert(j + 1, new Tok(TK.Word, "TEXT"));
                }
                else if (ty == "BIT" || ty.EndsWith("INT"))
                {
                    t.RemoveRange(j + 1, c - j - 1);
                    t.Insert(j + 1, new Tok(TK.Word, "INTEGER"));
                }
                else if (ty is "DECIMAL" or "NUMERIC" or "MONEY" or "FLOAT" or "REAL")
                {
                    // Precision and scale are dropped, so no rounding to the declared scale
                    // happens, unlike SQL Server.
                    t.RemoveRange(j + 1, c - j - 1);
                    t.Insert(j + 1, new Tok(TK.Word, "REAL"));
                }
                return;
            }
        }
    }

    /// <summary>SELECT [DISTINCT] TOP n / TOP (n) → LIMIT n at the end of that query level.</summary>
    static void TopToLimit(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].Is("TOP")) continue;
            int sel = i - 1;
            if (At(t, sel) != null && (t[sel].Is("DISTINCT") || t[sel].Is("ALL"))) sel--;
            if (At(t, sel) == null || !t[sel].Is("SELECT")) continue;
            List<Tok> n;
            int after;
            if (IsSym(At(t, i + 1), "("))
            {
                int c = Lexer.Close(t, i + 1);
                n = t.GetRange(i + 2, c - i - 2); after = c + 1;
            }
            else { n = new List<Tok> { t[i + 1] }; after = i + 2; }
            bool percent = At(t, after) != null && t[after].Is("PERCENT");
            if (percent) after++;
            // A TOP n PERCENT value is used as a plain row count; SQL Server returns that
            // percentage of the rows.
            t.RemoveRange(i, after - i);
            // end of this query level
            int d = 0, e = i;
            for (; e < t.Count; e++)
            {
                if (IsSym(t[e], "(")) d++;
                else if (IsSym(t[e], ")")) { if (d == 0) break; d--; }
                else if (d == 0 && (t[e].Is("UNION") || t[e].Is("EXCEPT") || t[e].Is("INTERSECT") || IsSym(t[e], ";"))) break;
            }
            var lim = new List<Tok> { new Tok(TK.Word, "LIMIT") };
            lim.AddRange(n);
            t.InsertRange(e, lim);
        }
    }

    /// <summary>OFFSET n ROWS FETCH NEXT m ROWS ONLY → LIMIT m OFFSET n.</summary>
    static void OffsetFetch(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].Is("OFFSET")) continue;
            int r = i + 1;
            while (r < t.Count && !t[r].Is("ROWS") && !t[r].Is("ROW")) r++;
            if (r >= t.Count) continue;
            var n = t.GetRange(i + 1, r - i - 1);
            int f = r + 1;
            List<Tok> m = new List<Tok> { new Tok(TK.Num, "-1") };
            int end = f;
            if (At(t, f) != null && t[f].Is("FETCH"))
            {
                int r2 = f + 2;
                while (r2 < t.Count && !t[r2].Is("ROWS") && !t[r2].Is("ROW")) r2++;
                m = t.GetRange(f + 2, r2 - f - 2);
                end = r2 + 2; // ROWS ONLY
            }
            t.RemoveRange(i, Math.Min(end, t.Count) - i);
            var ins = new List<Tok> { new Tok(TK.Word, "LIMIT"), new Tok(TK.Sym, "(") };
            ins.AddRange(m); ins.Add(new Tok(TK.Sym, ")"));
            ins.Add(new Tok(TK.Word, "OFFSET")); ins.Add(new Tok(TK.Sym, "(")); ins.AddRange(n); ins.Add(new Tok(TK.Sym, ")"));
            t.InsertRange(i, ins);
            i += ins.Count;
        }
    }

    /// <summary>Declared T-SQL types of the top-level select items (CAST/CONVERT, SCOPE_IDENTITY), by position.</summary>
    public static string[] SelectItemTypes(List<Tok> t)
    {
        var items = SelectItems(t);
        if (items == null) return null;
        var r = new string[items.Count];
        for (int k = 0; k < items.Count; k++)
        {
            var it = items[k];
            if (it.Count == 0) continue;
            var f = it[0];
            if (f.Is("CONVERT") && it.Count > 2) r[k] = TypeText(it, 2, x => IsSym(x, ","));
            else if (f.Is("CAST") && it.Count > 2)
            {
                int c = Lexer.Close(it, 1), dd = 0;
                for (int j = 2; j < c; j++)
                {
                    if (IsSym(it[j], "(")) dd++; else if (IsSym(it[j], ")")) dd--;
                    else if (dd == 0 && it[j].Is("AS")) { r[k] = TypeText(it, j + 1, x => false, c); break; }
                }
            }
            else if (f.Is("SCOPE_IDENTITY") || (f.K == TK.Var && f.T == "@@identity")) r[k] = "decimal(38,0)";
        }
        return r;
    }

    /// <summary>Column whose type an ISNULL/COALESCE/SUM/MIN/MAX select item takes (its first argument), by position.</summary>
    public static string[] SelectItemSourceColumns(List<Tok> t)
    {
        var items = SelectItems(t);
        if (items == null) return null;
        var r = new string[items.Count];
        for (int k = 0; k < items.Count; k++)
        {
            var it = items[k];
            if (it.Count < 4 || it[0].K != TK.Word || !IsSym(it[1], "(")) continue;
            string f = it[0].T.ToUpperInvariant();
            if (f is not ("ISNULL" or "COALESCE" or "SUM" or "MIN" or "MAX")) continue;
            int j = 2;
            while (j + 1 < it.Count && it[j].K == TK.Word && IsSym(it[j + 1], "(") && it[j].T.ToUpperInvariant() is "ISNULL" or "COALESCE" or "SUM" or "MIN" or "MAX") j += 2;
            if (it[j].Is("DISTINCT")) j++;
            if (j + 2 < it.Count && it[j].IsName && IsSym(it[j + 1], ".") && it[j + 2].IsName) j += 2;
            if (j + 1 < it.Count && it[j].IsName && (IsSym(it[j + 1], ",") || IsSym(it[j + 1], ")"))) r[k] = it[j].T;
        }
        return r;
    }

    /// <summary>Top-level select items that are expressions without an alias (SQL Server gives them no name).</summary>
    public static bool[] UnnamedItems(List<Tok> t)
    {
        var items = SelectItems(t);
        if (items == null) return null;
        var r = new bool[items.Count];
        for (int k = 0; k < items.Count; k++)
        {
            var it = items[k];
            if (it.Count == 0) continue;
            bool columnRef = it.All(x => x.IsName || IsSym(x, "."));
            var last = it[^1];
            bool alias = it.Count >= 2 && last.IsName && !IsSym(it[^2], ".") || it.Count >= 2 && last.K == TK.Str && it[^2].Is("AS");
            r[k] = !columnRef && !alias && !(it.Count >= 3 && IsSym(it[1], "=") && it[0].IsName);
        }
        return r;
    }

    static List<List<Tok>> SelectItems(List<Tok> t)
    {
        if (t.Count == 0 || !t[0].Is("SELECT")) return null;
        int i = 1;
        if (At(t, i) != null && (t[i].Is("DISTINCT") || t[i].Is("ALL"))) i++;
        if (At(t, i) != null && t[i].Is("TOP")) i += IsSym(At(t, i + 1), "(") ? Lexer.Close(t, i + 1) - i + 1 : 2;
        int end = i, d = 0;
        for (; end < t.Count; end++)
        {
            if (IsSym(t[end], "(")) d++;
            else if (IsSym(t[end], ")")) d--;
            else if (d == 0 && (t[end].Is("FROM") || t[end].Is("WHERE") || t[end].Is("UNION") || t[end].Is("ORDER") || t[end].Is("GROUP") || IsSym(t[end], ";"))) break;
        }
        var items = Lexer.SplitCommas(t, i, end);
        if (items.Any(it => it.Any(x => IsSym(x, "*")) && it.Count <= 3)) return null;
        return items;
    }

    static string TypeText(List<Tok> it, int from, Func<Tok, bool> stop, int to = int.MaxValue)
    {
        var sb = new System.Text.StringBuilder();
        int d = 0;
        for (int j = from; j < it.Count && j < to; j++)
        {
            if (IsSym(it[j], "(")) d++;
            if (IsSym(it[j], ")")) { if (d == 0) break; d--; }
            if (d == 0 && stop(it[j])) break;
            sb.Append(it[j].T);
        }
        return sb.ToString();
    }

    // ---------------- DDL ----------------

    static bool IsCharType(string ty)
    {
        ty = ty.ToLowerInvariant();
        return ty.Contains("char") || ty == "text" || ty == "ntext" || ty == "xml" || ty == "sysname";
    }

    /// <summary>One column definition of CREATE TABLE / ALTER TABLE ADD → SQLite; identity reported.</summary>
    public static string ColumnDef(List<Tok> it, out bool identity, out bool hasDefault, out bool volatileDefault, out bool notNull)
    {
        identity = hasDefault = volatileDefault = notNull = false;
        string name = it[0].T;
        int i = 1;
        string type = "";
        if (i < it.Count && it[i].IsName && !it[i].Is("CONSTRAINT"))
        {
            type = it[i].T; i++;
            // decimals keep REAL affinity in SQLite (NUMERIC would turn 5.0 into 5 and divide as integers)
            if (type.ToLowerInvariant() is "decimal" or "numeric" or "money" or "smallmoney") type += " REAL";
            if (IsSym(At(it, i), "("))
            {
                int c = Lexer.Close(it, i);
                // SQLite takes numbers only: (max) is kept as the largest length
                type += "(" + string.Join(",", it.GetRange(i + 1, c - i - 1).Where(x => !IsSym(x, ",")).Select(x => x.Is("max") ? "2147483647" : x.T)) + ")";
                i = c + 1;
            }
        }
        var sb = new System.Text.StringBuilder();
        string def = null;
        bool pk = false;
        for (; i < it.Count; i++)
        {
            var x = it[i];
            // The identity seed and increment are skipped, so numbering always starts at 1 and
            // steps by 1, unlike IDENTITY(seed, step) in SQL Server.
            if (x.Is("IDENTITY")) { identity = true; if (IsSym(At(it, i + 1), "(")) i = Lexer.Close(it, i + 1); }
            else if (x.Is("NOT") && At(it, i + 1) != null && it[i + 1].Is("NULL")) { notNull = true; i++; }
            else if (x.Is("NULL")) { }
            else if (x.Is("CONSTRAINT")) i++;
            else if (x.Is("PRIMARY")) { pk = true; i++; if (At(it, i + 1) != null && (it[i + 1].Is("CLUSTERED") || it[i + 1].Is("NONCLUSTERED"))) i++; }
            else if (x.Is("COLLATE")) i++;
            else if (x.Is("ROWGUIDCOL") || x.Is("SPARSE")) { }
            else if (x.Is("DEFAULT"))
            {
                hasDefault = true;
                var e = new List<Tok>();
                int j = i + 1;
                if (IsSym(At(it, j), "(")) { int c = Lexer.Close(it, j); e = it.GetRange(j, c - j + 1); i = c; }
                else
                {
                    if (IsSym(At(it, j), "-")) { e.Add(it[j]); j++; }
                    e.Add(it[j]); i = j;
                    if (IsSym(At(it, j + 1), "(")) { int c = Lexer.Close(it, j + 1); e.AddRange(it.GetRange(j + 1, c - j)); i = c; }
                }
                if (e.Any(y => y.Is("GETDATE") || y.Is("SYSDATETIME") || y.Is("CURRENT_TIMESTAMP")))
                {
                    volatileDefault = true;
                    def = "(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))";
                }
                else if (e.Any(y => y.Is("NEWID")))
                {
                    volatileDefault = true;
                    // The text has a GUID's shape, but its version and variant digits are random,
                    // unlike SQL Server's NEWID.
                    def = "(upper(substr(hex(randomblob(16)),1,8)||'-'||substr(hex(randomblob(16)),1,4)||'-'||substr(hex(randomblob(16)),1,4)||'-'||substr(hex(randomblob(16)),1,4)||'-'||substr(hex(randomblob(16)),1,12)))";
                }
                else
                {
                    string txt = Lexer.Text(Rewrite(e));
                    def = txt.StartsWith("(") ? txt : "(" + txt + ")";
                }
            }
        }
        sb.Append('"').Append(name.Replace("\"", "\"\"")).Append("\" ");
        if (identity) sb.Append("INTEGER PRIMARY KEY AUTOINCREMENT");
        else
        {
            sb.Append(type.Length > 0 ? type : "");
            if (pk) sb.Append(" PRIMARY KEY");
            if (notNull) sb.Append(" NOT NULL");
            if (def != null) sb.Append(" DEFAULT ").Append(def);
            if (IsCharType(type)) sb.Append(" COLLATE PL_CI");
            // a uniqueidentifier is kept as text: literals and parameters match it in any letter case
            else if (type.Equals("uniqueidentifier", StringComparison.OrdinalIgnoreCase)) sb.Append(" COLLATE NOCASE");
        }
        return sb.ToString();
    }

    /// <summary>CREATE TABLE → SQLite CREATE TABLE (constraints other than keys dropped).</summary>
    public static string CreateTable(List<Tok> t)
    {
        int i = 2;
        string name = t[i].T;
        i++;
        int open = i;
        while (open < t.Count && !IsSym(t[open], "(")) open++;
        int close = Lexer.Close(t, open);
        var items = new List<List<Tok>>();
        foreach (var it0 in Lexer.SplitCommas(t, open + 1, close))
        {
            // "col type CONSTRAINT pk PRIMARY KEY (cols)" without a comma: a column, then a table key
            int k = it0.FindIndex(1, x => x.Is("CONSTRAINT"));
            if (k > 0 && k + 2 < it0.Count && (it0[k + 2].Is("PRIMARY") || it0[k + 2].Is("UNIQUE") || it0[k + 2].Is("FOREIGN"))
                && it0.Skip(k + 2).TakeWhile(x => !IsSym(x, ")")).Any(x => IsSym(x, "(")))
            {
                items.Add(it0.GetRange(0, k));
                items.Add(it0.GetRange(k, it0.Count - k));
            }
            else items.Add(it0);
        }
        var cols = new List<string>();
        string identityCol = null;
        var keys = new List<(bool pk, List<string> cols)>();
        foreach (var it in items)
        {
            if (it.Count == 0) continue;
            int k = 0;
            if (it[0].Is("CONSTRAINT")) k = 2;
            if (k < it.Count && (it[k].Is("PRIMARY") || it[k].Is("UNIQUE")))
            {
                int p = k; while (p < it.Count && !IsSym(it[p], "(")) p++;
                int c = Lexer.Close(it, p);
                var kc = Lexer.SplitCommas(it, p + 1, c).Select(x => x[0].T).ToList();
                keys.Add((it[k].Is("PRIMARY"), kc));
                continue;
            }
            // FOREIGN KEY, CHECK and table-level DEFAULT constraints are dropped, so they are not
            // enforced, unlike SQL Server.
            if (k < it.Count && (it[k].Is("FOREIGN") || it[k].Is("CHECK") || it[k].Is("DEFAULT"))) continue;
            cols.Add(ColumnDef(it, out bool ident, out _, out _, out _));
            if (ident) identityCol = it[0].T;
        }
        foreach (var (pk, kc) in keys)
        {
            if (pk && identityCol != null && kc.Count == 1 && kc[0].Equals(identityCol, StringComparison.OrdinalIgnoreCase)) continue;
            if (pk && identityCol != null) { cols.Add("UNIQUE (" + string.Join(",", kc.Select(Q)) + ")"); continue; }
            cols.Add((pk ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(",", kc.Select(Q)) + ")");
        }
        return "CREATE TABLE " + Q(name) + " (\n  " + string.Join(",\n  ", cols) + "\n)";
    }

    public static string Q(string n) => "\"" + n.Replace("\"", "\"\"") + "\"";

    /// <summary>CREATE [UNIQUE] [NON]CLUSTERED INDEX n ON t (cols) … → SQLite; index names are kept per table.</summary>
    public static string CreateIndex(List<Tok> t)
    {
        int i = 1;
        bool unique = false;
        while (i < t.Count && !t[i].Is("INDEX")) { if (t[i].Is("UNIQUE")) unique = true; i++; }
        string name = t[i + 1].T;
        string table = t[i + 3].T;
        int open = i + 4;
        int close = Lexer.Close(t, open);
        var cols = Lexer.SplitCommas(t, open + 1, close).Select(x => Q(x[0].T) + (x.Count > 1 && x[1].Is("DESC") ? " DESC" : ""));
        // Index names get the table name as a prefix because SQLite needs index names to be unique
        // across the whole database, while SQL Server needs them unique only within a table.
        return $"CREATE {(unique ? "UNIQUE " : "")}INDEX {Q(table + "__" + name)} ON {Q(table)} ({string.Join(",", cols)})";
    }
}
