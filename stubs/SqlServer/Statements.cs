// Stand-in for Microsoft SQL Server: one statement at a time - DDL rewrites, queries and their
// result sets, EXEC of dynamic SQL and of the few procedures the program calls.
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace SqlServer;

sealed partial class Engine
{
    static bool IsSym(Tok t, string s) => t != null && t.K == TK.Sym && t.T == s;

    void RunSql(List<Tok> toks)
    {
        if (toks.Count == 0) return;
        var f = toks[0];
        if (f.Is("CREATE"))
        {
            var k = toks.FirstOrDefault(x => x.Is("TABLE") || x.Is("INDEX") || x.Is("DATABASE") || x.Is("VIEW") || x.Is("PROCEDURE") || x.Is("FUNCTION"));
            if (k != null && k.Is("DATABASE")) { CreateDatabase(toks[2].T); return; }
            var q = Translator.Rewrite(toks);
            if (k != null && k.Is("TABLE")) { Ddl(Translator.CreateTable(q)); return; }
            if (k != null && k.Is("INDEX")) { Ddl(Translator.CreateIndex(q)); return; }
            // CREATE VIEW, PROCEDURE and FUNCTION end in this error, and so does a CREATE with
            // none of the listed kinds, whereas SQL Server creates views, procedures and
            // functions.
            throw new SqlError("CREATE " + k?.T + " is not supported by the stand-in");
        }
        if (f.Is("ALTER") && toks.Count > 2 && toks[1].Is("TABLE")) { AlterTable(Translator.Rewrite(toks)); return; }
        if (f.Is("DROP") && toks.Count > 2 && toks[1].Is("INDEX"))
        {
            var q = Translator.Rewrite(toks);
            int on = q.FindIndex(x => x.Is("ON"));
            string name = on > 0 ? q[on + 1].T + "__" + q[2].T : IsSym(q.ElementAtOrDefault(3), ".") ? q[2].T + "__" + q[4].T : q[2].T;
            Ddl("DROP INDEX IF EXISTS " + Translator.Q(name));
            return;
        }
        if (f.Is("TRUNCATE") && toks.Count > 2) { Ddl("DELETE FROM " + Translator.Q(Translator.Rewrite(toks)[2].T)); return; }
        if (f.Is("SELECT") && IsAssignSelect(toks)) { AssignSelect(toks); return; }
        Query(toks);
    }

    void Ddl(string sql)
    {
        declCache.Clear();
        typeByColumn = null;
        using var c = con.CreateCommand();
        c.CommandText = sql;
        c.ExecuteNonQuery();
    }

    void CreateDatabase(string name)
    {
        if (Catalog.Find(name) != null) throw new SqlError($"Database '{name}' already exists. Choose a different database name.", 1801);
        Catalog.Ensure(name);
    }

    // ---------------- ALTER TABLE ----------------

    void AlterTable(List<Tok> t)
    {
        string table = t[2].T;
        int i = 3;
        if (i < t.Count && t[i].Is("WITH")) i += 2;       // WITH CHECK / WITH NOCHECK
        if (i >= t.Count) return;
        var op = t[i];
        if (op.Is("CHECK") || op.Is("NOCHECK")) return;  // (NO)CHECK CONSTRAINT: SQLite keeps no such constraints
        if (op.Is("ADD"))
        {
            var items = Lexer.SplitCommas(t, i + 1, t.Count);
            foreach (var it in items)
            {
                if (it.Count == 0) continue;
                // Table constraints listed in ADD are skipped without effect. SQL Server would add
                // and then enforce the primary key, unique, foreign key or check constraint.
                if (it[0].Is("CONSTRAINT") || it[0].Is("PRIMARY") || it[0].Is("FOREIGN") || it[0].Is("UNIQUE") || it[0].Is("CHECK")) continue;
                var items1 = it[0].Is("COLUMN") ? it.Skip(1).ToList() : it;
                string def = Translator.ColumnDef(items1, out _, out bool hasDefault, out bool volatileDefault, out bool notNull);
                if (notNull && !hasDefault && TableHasRows(table) == true)
                    throw new SqlError("ALTER TABLE only allows columns to be added that can contain nulls, or have a DEFAULT definition specified, or the table being altered is empty.", 4901);
                if (volatileDefault || (notNull && !hasDefault))
                    Rebuild(table, cols =>
                    {
                        int k = cols.FindIndex(c => System.Text.RegularExpressions.Regex.IsMatch(c, @"^(PRIMARY|UNIQUE|CONSTRAINT|FOREIGN|CHECK)\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase));
                        cols.Insert(k < 0 ? cols.Count : k, def);
                        return cols;
                    });
                else
                    Ddl($"ALTER TABLE {Translator.Q(table)} ADD COLUMN {def}");
            }
            return;
        }
        if (op.Is("ALTER") && i + 1 < t.Count && t[i + 1].Is("COLUMN"))
        {
            var it = t.GetRange(i + 2, t.Count - i - 2);
            string col = it[0].T;
            string def = Translator.ColumnDef(it, out _, out _, out _, out _);
            Rebuild(table, cols =>
            {
                for (int k = 0; k < cols.Count; k++)
                {
                    var ct = Lexer.Lex(cols[k]);
                    if (ct.Count > 0 && ct[0].IsName && ct[0].T.Equals(col, StringComparison.OrdinalIgnoreCase))
                    {
                        // keep an existing default, as SQL Server keeps the default constraint
                        int d = ct.FindIndex(x => x.Is("DEFAULT"));
                        string keep = "";
                        if (d > 0 && !def.Contains(" DEFAULT "))
                        {
                            int e = IsSym(ct.ElementAtOrDefault(d + 1), "(") ? Lexer.Close(ct, d + 1) : d + 1;
                            keep = " DEFAULT " + Lexer.Text(ct.GetRange(d + 1, e - d));
                        }
                        int coll = def.IndexOf(" COLLATE ", StringComparison.Ordinal);
                        cols[k] = coll > 0 ? def.Insert(coll, keep) : def + keep;
                    }
                }
                return cols;
            });
            return;
        }
        if (op.Is("DROP"))
        {
            // DROP CONSTRAINT does nothing and reports success. SQL Server removes the named
            // constraint, and raises an error when no constraint of that name exists.
            if (i + 1 < t.Count && t[i + 1].Is("CONSTRAINT")) return;
            int s = i + 1;
            if (s < t.Count && t[s].Is("COLUMN")) s++;
            foreach (var it in Lexer.SplitCommas(t, s, t.Count))
                if (it.Count > 0) Ddl($"ALTER TABLE {Translator.Q(table)} DROP COLUMN {Translator.Q(it[0].T)}");
            return;
        }
        throw new SqlError("ALTER TABLE " + op.T + " is not supported by the stand-in");
    }

    bool? TableHasRows(string table)
    {
        using var c = con.CreateCommand();
        c.CommandText = $"SELECT EXISTS(SELECT 1 FROM {Translator.Q(table)})";
        return (long)c.ExecuteScalar() == 1;
    }

    /// <summary>Rebuilds a table with changed column definitions (SQLite cannot alter columns).</summary>
    void Rebuild(string table, Func<List<string>, List<string>> change)
    {
        string sql;
        var indexes = new List<string>();
        using (var c = con.CreateCommand())
        {
            c.CommandText = "SELECT type, sql FROM main.sqlite_master WHERE tbl_name = @t COLLATE NOCASE AND sql IS NOT NULL";
            c.Parameters.AddWithValue("@t", table);
            using var r = c.ExecuteReader();
            sql = null;
            while (r.Read())
                if (r.GetString(0) == "table") sql = r.GetString(1); else indexes.Add(r.GetString(1));
        }
        if (sql == null) throw new SqlError($"Cannot find the object \"{table}\" because it does not exist or you do not have permissions.", 4902);
        var toks = Lexer.Lex(sql);
        int open = toks.FindIndex(x => IsSym(x, "("));
        int close = Lexer.Close(toks, open);
        var parts = Lexer.SplitCommas(toks, open + 1, close);
        var oldCols = parts.Where(p => !(p[0].Is("PRIMARY") || p[0].Is("UNIQUE") || p[0].Is("CONSTRAINT") || p[0].Is("FOREIGN") || p[0].Is("CHECK"))).Select(p => p[0].T).ToList();
        var defs = parts.Select(p => Lexer.Text(p)).ToList();
        defs = change(defs);
        string tmp = "__rebuild_" + table;
        var common = string.Join(",", oldCols.Select(Translator.Q));
        Ddl("SAVEPOINT rebuild");
        try
        {
            Ddl($"CREATE TABLE {Translator.Q(tmp)} (\n  {string.Join(",\n  ", defs)}\n)");
            Ddl($"INSERT INTO {Translator.Q(tmp)} ({common}) SELECT {common} FROM {Translator.Q(table)}");
            Ddl($"DROP TABLE {Translator.Q(table)}");
            Ddl($"ALTER TABLE {Translator.Q(tmp)} RENAME TO {Translator.Q(table)}");
            foreach (var ix in indexes) Ddl(ix);
            Ddl("RELEASE rebuild");
        }
        catch
        {
            Ddl("ROLLBACK TO rebuild"); Ddl("RELEASE rebuild");
            throw;
        }
    }

    // ---------------- queries ----------------

    static bool IsAssignSelect(List<Tok> t)
    {
        int i = 1;
        if (i < t.Count && t[i].Is("TOP")) i += IsSym(t.ElementAtOrDefault(i + 1), "(") ? Lexer.Close(t, i + 1) - i + 1 : 2;
        return i + 1 < t.Count && t[i].K == TK.Var && !t[i].T.StartsWith("@@") && IsSym(t[i + 1], "=");
    }

    /// <summary>SELECT @a = x, @b = y FROM … : the variables take the last row's values.</summary>
    void AssignSelect(List<Tok> t)
    {
        int i = 1;
        if (t[i].Is("TOP")) i += IsSym(t[i + 1], "(") ? Lexer.Close(t, i + 1) - i + 1 : 2;
        int end = i, d = 0;
        for (; end < t.Count; end++)
        {
            if (IsSym(t[end], "(")) d++;
            else if (IsSym(t[end], ")")) d--;
            else if (d == 0 && (t[end].Is("FROM") || t[end].Is("WHERE") || t[end].Is("ORDER") || t[end].Is("GROUP") || t[end].Is("UNION"))) break;
        }
        var items = Lexer.SplitCommas(t, i, end);
        var vars = new List<string>();
        var q = t.GetRange(0, i);
        for (int k = 0; k < items.Count; k++)
        {
            vars.Add(items[k][0].T);
            if (k > 0) q.Add(new Tok(TK.Sym, ","));
            q.AddRange(items[k].Skip(2));
        }
        q.AddRange(t.Skip(end));
        var rq = Translator.Rewrite(q);
        using var c = Command(Lexer.Text(rq), rq);
        using var r = c.ExecuteReader();
        long n = 0;
        while (r.Read())
        {
            n++;
            for (int k = 0; k < vars.Count; k++) Variables[vars[k]] = r.IsDBNull(k) ? null : r.GetValue(k);
        }
        rowcount = n;
    }

    void Query(List<Tok> toks)
    {
        var q = Translator.Rewrite(toks);
        var hints = Translator.SelectItemTypes(toks);
        string first = toks[0].T.ToUpperInvariant();
        using var c = Command(Lexer.Text(q), q);
        using var r = c.ExecuteReader();
        if (r.FieldCount > 0)
        {
            var rows = new List<object[]>();
            while (r.Read()) { var v = new object[r.FieldCount]; r.GetValues(v); rows.Add(v); }
            var cols = Columns(r, rows, hints, Translator.UnnamedItems(toks), Translator.SelectItemSourceColumns(toks));
            w.ColMetadata(cols);
            foreach (var row in rows) w.Row(cols, row);
            rowcount = rows.Count;
            w.Done(DoneToken, TdsWriter.DoneMore | TdsWriter.DoneCount, TdsWriter.CmdSelect, rows.Count);
            while (r.NextResult()) { }
            return;
        }
        while (r.NextResult()) { }
        int n = r.RecordsAffected;
        ushort cmd = first switch { "INSERT" => TdsWriter.CmdInsert, "UPDATE" => TdsWriter.CmdUpdate, "DELETE" => TdsWriter.CmdDelete, _ => (ushort)0 };
        if (cmd != 0)
        {
            rowcount = Math.Max(n, 0);
            w.Done(DoneToken, TdsWriter.DoneMore | TdsWriter.DoneCount, cmd, rowcount);
        }
        else rowcount = 0;
    }

    List<Column> Columns(SqliteDataReader r, List<object[]> rows, string[] hints, bool[] unnamed, string[] sources)
    {
        var cols = new List<Column>();
        using (var v = con.CreateCommand())
        {
            // another connection may have changed the schema: forget the cached column types
            v.CommandText = "PRAGMA main.schema_version";
            long ver = (long)v.ExecuteScalar();
            if (ver != schemaVersion) { declCache.Clear(); typeByColumn = null; schemaVersion = ver; }
        }
        System.Data.DataTable schema = null;
        try { schema = r.GetSchemaTable(); } catch { }
        for (int i = 0; i < r.FieldCount; i++)
        {
            string decl = null;
            if (hints != null && i < hints.Length && hints[i] != null) decl = hints[i];
            else decl = DeclType(schema, i);
            if (decl == null && sources != null && i < sources.Length && sources[i] != null) decl = ColumnTypeByName(sources[i]);
            var col = new Column { Name = unnamed != null && i < unnamed.Length && unnamed[i] ? "" : r.GetName(i) };
            // Where no declared type is found, the type is guessed from the returned values, and
            // the next two steps can still change it because of the data. So the same query can
            // report different column types for different rows; for example, an empty result
            // always reports nvarchar. SQL Server takes result types from the query alone.
            if (!FromDecl(col, decl)) Sniff(col, rows, i);
            if (col.Type == ColType.NVarChar && !col.Max && rows.Any(x => x[i] is string s && s.Length > 4000)) col.Max = true;
            if (col.Type is ColType.DateTime or ColType.Date or ColType.Guid && rows.Any(x => x[i] != null && x[i] is not DBNull && !Convertible(col.Type, x[i])))
                col.Type = ColType.NVarChar;
            cols.Add(col);
        }
        return cols;
    }

    static bool Convertible(ColType t, object v)
    {
        if (t == ColType.Guid) return v is byte[] { Length: 16 } || Guid.TryParse(Values.ToText(v), out _);
        return v is string && Values.TryDate(v, out _);
    }

    readonly Dictionary<string, string> declCache = new(StringComparer.OrdinalIgnoreCase);
    Dictionary<string, string> typeByColumn;
    long schemaVersion = -1;

    /// <summary>Declared type of a column name in this database's tables, when all tables having it agree.</summary>
    string ColumnTypeByName(string column)
    {
        if (typeByColumn == null)
        {
            typeByColumn = new(StringComparer.OrdinalIgnoreCase);
            using var c = con.CreateCommand();
            c.CommandText = "SELECT p.name, p.type FROM main.sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type = 'table'";
            using var rd = c.ExecuteReader();
            while (rd.Read())
            {
                string n = rd.GetString(0), ty = rd.IsDBNull(1) ? "" : rd.GetString(1);
                if (typeByColumn.TryGetValue(n, out var old) && !string.Equals(old, ty, StringComparison.OrdinalIgnoreCase)) typeByColumn[n] = null;
                else if (!typeByColumn.ContainsKey(n)) typeByColumn[n] = ty;
            }
        }
        var d = typeByColumn.GetValueOrDefault(column);
        return d != null && d.StartsWith("INTEGER", StringComparison.OrdinalIgnoreCase) ? "int" : d;
    }

    /// <summary>Declared type of a result column that comes straight from a table column, else null.</summary>
    string DeclType(System.Data.DataTable schema, int i)
    {
        if (schema == null || i >= schema.Rows.Count) return null;
        var row = schema.Rows[i];
        string table = row["BaseTableName"] as string, column = row["BaseColumnName"] as string;
        string db = schema.Columns.Contains("BaseSchemaName") ? row["BaseSchemaName"] as string : null;
        if (string.IsNullOrEmpty(table) || string.IsNullOrEmpty(column)) return null;
        string key = (db ?? "main") + "." + table + "." + column;
        if (declCache.TryGetValue(key, out var d)) return d;
        using var c = con.CreateCommand();
        c.CommandText = "SELECT type FROM pragma_table_info(@t, @s) WHERE name = @c COLLATE NOCASE";
        c.Parameters.AddWithValue("@t", table);
        c.Parameters.AddWithValue("@s", string.IsNullOrEmpty(db) ? "main" : db);
        c.Parameters.AddWithValue("@c", column);
        d = c.ExecuteScalar() as string;
        if (db is not ("sys" or "INFORMATION_SCHEMA")) declCache[key] = d;
        return d;
    }

    static bool FromDecl(Column c, string decl)
    {
        if (string.IsNullOrEmpty(decl)) return false;
        string d = decl.ToLowerInvariant().Replace("[", "").Replace("]", "").Replace(" ", "");
        string baseT = d.Split('(')[0];
        if (baseT.EndsWith("real") && baseT.Length > 4) baseT = baseT[..^4];
        switch (baseT)
        {
            case "bigint": c.Type = ColType.BigInt; return true;
            case "int": case "integer": c.Type = ColType.Int; return true;
            case "smallint": c.Type = ColType.SmallInt; return true;
            case "tinyint": c.Type = ColType.TinyInt; return true;
            case "bit": c.Type = ColType.Bit; return true;
            case "decimal": case "numeric":
                {
                    c.Type = ColType.Decimal;
                    var m = System.Text.RegularExpressions.Regex.Match(d, @"\((\d+)(?:,(\d+))?\)");
                    if (m.Success) { c.Precision = byte.Parse(m.Groups[1].Value); c.Scale = m.Groups[2].Success ? byte.Parse(m.Groups[2].Value) : (byte)0; }
                    else { c.Precision = 18; c.Scale = 0; }
                    return true;
                }
            case "money": case "smallmoney": c.Type = ColType.Money; return true;
            case "float": case "double": case "real": c.Type = baseT == "real" ? ColType.Real : ColType.Float; return true;
            // smalldatetime, datetime2 and datetimeoffset are all sent as datetime. Clients
            // therefore lose the datetime2 precision finer than 1/300 second, and the offset that
            // SQL Server would return.
            case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset": c.Type = ColType.DateTime; return true;
            case "date": c.Type = ColType.Date; return true;
            case "uniqueidentifier": c.Type = ColType.Guid; return true;
            case "varbinary": case "binary": case "image": case "blob": case "rowversion": case "timestamp": c.Type = ColType.VarBinary; return true;
            // varchar, char, text, ntext, xml and sysname all come back as nvarchar, while SQL
            // Server sends each of them with its own type on the wire.
            case "nvarchar": case "varchar": case "nchar": case "char": case "text": case "ntext": case "xml": case "sysname":
                c.Type = ColType.NVarChar;
                c.Max = d.Contains("max") || baseT is "text" or "ntext" or "xml"
                        || (System.Text.RegularExpressions.Regex.Match(d, @"\((\d+)\)") is { Success: true } m2 && long.Parse(m2.Groups[1].Value) > 4000);
                return true;
        }
        return false;
    }

    static void Sniff(Column c, List<object[]> rows, int i)
    {
        bool any = false, dbl = false, str = false, blob = false, big = false;
        foreach (var row in rows)
        {
            var v = row[i];
            if (v == null || v is DBNull) continue;
            any = true;
            if (v is long l) { if (l > int.MaxValue || l < int.MinValue) big = true; }
            else if (v is double) dbl = true;
            else if (v is byte[]) blob = true;
            else str = true;
        }
        c.Type = !any ? ColType.NVarChar : str ? ColType.NVarChar : blob ? ColType.VarBinary : dbl ? ColType.Decimal : big ? ColType.BigInt : ColType.Int;
        // text in the stored date form (e.g. MAX of a datetime column) comes back as datetime
        if (str && rows.All(x => x[i] is null or DBNull || x[i] is string s && s.Length == Values.DateFormat.Length
                                   && DateTime.TryParseExact(s, Values.DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out _)))
            c.Type = ColType.DateTime;
        // Unlike SQL Server, which takes the type from the operands, the scale here comes from the
        // values seen: the longest fraction, capped at 10, at least 2, and float from 1e15 up. For
        // example, the values 12.5 and 3.125 give decimal(38, 3).
        if (c.Type == ColType.Decimal)
        {
            // computed numbers come back as decimal like SQL Server's sums and products of decimals
            int scale = 0;
            foreach (var row in rows)
                if (row[i] is double d)
                {
                    if (Math.Abs(d) >= 1e15) { c.Type = ColType.Float; return; }
                    string txt = ((decimal)d).ToString(CultureInfo.InvariantCulture);
                    int dot = txt.IndexOf('.');
                    if (dot >= 0) scale = Math.Max(scale, Math.Min(10, txt.Length - dot - 1));
                }
            c.Precision = 38; c.Scale = (byte)Math.Max(scale, 2);
        }
        if (str && rows.Any(x => x[i] is not (null or DBNull or string))) c.Type = ColType.NVarChar;
    }

    // ---------------- EXEC ----------------

    void RunExec(ExecNode e)
    {
        var t = e.Toks;
        if (t.Count == 0) return;
        if (IsSym(t[0], "("))
        {
            int c = Lexer.Close(t, 0);
            var sql = Values.ToText(Scalar(t.GetRange(1, c - 1)));
            RunNested(sql, new Dictionary<string, object>());
            return;
        }
        string rv = null;
        int i = 0;
        if (t[0].K == TK.Var && IsSym(t.ElementAtOrDefault(1), "=")) { rv = t[0].T; i = 2; }
        // procedure name, possibly [dbo].[name]
        var nameParts = new List<string>();
        while (i < t.Count && (t[i].IsName || IsSym(t[i], "."))) { if (t[i].IsName) nameParts.Add(t[i].T); i++; }
        string proc = nameParts.LastOrDefault() ?? "";
        var args = new List<(string name, List<Tok> expr, bool output)>();
        foreach (var part in Lexer.SplitCommas(t, i, t.Count))
        {
            if (part.Count == 0) continue;
            string name = null;
            var ex = part;
            if (part.Count > 2 && part[0].K == TK.Var && IsSym(part[1], "=")) { name = part[0].T; ex = part.Skip(2).ToList(); }
            bool output = ex.Count > 1 && (ex[^1].Is("OUTPUT") || ex[^1].Is("OUT"));
            if (output) ex = ex.Take(ex.Count - 1).ToList();
            args.Add((name, ex, output));
        }
        if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            string sql = Values.ToText(Scalar(args[0].expr));
            var scope = new Dictionary<string, object>();
            // The second argument, the parameter definition string, is skipped. Values therefore
            // keep the types they arrived with instead of being converted to the declared types as
            // SQL Server does, and values passed without a name are dropped rather than bound in
            // order.
            foreach (var a in args.Skip(2))
                if (a.name != null) scope[a.name] = Scalar(a.expr);
            var after = RunNested(sql, scope);
            foreach (var a in args.Skip(2))
                if (a.output && a.expr.Count == 1 && a.expr[0].K == TK.Var) Variables[a.expr[0].T] = after.GetValueOrDefault(a.name);
            return;
        }
        var vals = args.Select(a => (a.name, Scalar(a.expr))).ToList();
        var outs = Procedure(proc, vals);
        for (int k = 0; k < args.Count; k++)
        {
            var a = args[k];
            if (!a.output || a.expr.Count != 1 || a.expr[0].K != TK.Var) continue;
            string key = a.name ?? "#" + k;
            if (outs.TryGetValue(key, out var v) || outs.TryGetValue("#" + k, out v)) Variables[a.expr[0].T] = v;
        }
        if (rv != null) Variables[rv] = 0L;
    }

    Dictionary<string, object> RunNested(string sql, Dictionary<string, object> scope)
    {
        var saved = Variables;
        Variables = scope;
        try
        {
            RunBlock(Parser.Parse(Lexer.Lex(sql)));
        }
        catch (ReturnSignal) { }
        finally { Variables = saved; }
        return scope;
    }

    /// <summary>RPC call of a named procedure (CommandType.StoredProcedure).</summary>
    public void CallProcedure(string proc, List<(string name, object value)> pars, TdsWriter tw)
    {
        w = tw; inProc = true;
        // SQLite failures are reported with number 50000 plus the SQLite error code, which are
        // numbers SQL Server does not use for these cases.
        try { Procedure(proc.Split('.').Last().Trim('[', ']'), pars.Select(p => (string.IsNullOrEmpty(p.name) ? null : p.name.ToLowerInvariant(), p.value)).ToList()); }
        catch (SqlError e) { Error(tw, e.Message, true, e.Number); }
        catch (SqliteException e) { Error(tw, SqliteMessage(e), true, 50000 + e.SqliteErrorCode); }
    }

    object Arg(List<(string name, object value)> a, int pos, string name)
    {
        foreach (var x in a) if (x.name != null && x.name.Equals(name, StringComparison.OrdinalIgnoreCase)) return x.value;
        return pos < a.Count && a[pos].name == null ? a[pos].value : null;
    }

    /// <summary>The system and ERP procedures the program calls; output values by name or "#position".</summary>
    Dictionary<string, object> Procedure(string proc, List<(string name, object value)> a)
    {
        // Only the names handled below run; any other name gives error 2812, including procedures
        // a script created, since CREATE PROCEDURE is not kept. Extended properties are stored by
        // name only: the level type and level name arguments that SQL Server uses to attach a
        // property to an object are ignored, and a name is not checked for duplicates.
        var outs = new Dictionary<string, object>();
        string p = proc.ToLowerInvariant();
        if (p == "sp_rename")
        {
            // SQL Server also returns a caution message about renaming objects; no message is sent
            // here.
            string obj = Values.ToText(Arg(a, 0, "@objname")), nn = Values.ToText(Arg(a, 1, "@newname"));
            string kind = Values.ToText(Arg(a, 2, "@objtype") ?? "");
            var parts = obj.Split('.').Select(x => x.Trim('[', ']')).Where(x => !x.Equals("dbo", StringComparison.OrdinalIgnoreCase)).ToArray();
            if (kind.Equals("COLUMN", StringComparison.OrdinalIgnoreCase))
                Ddl($"ALTER TABLE {Translator.Q(parts[0])} RENAME COLUMN {Translator.Q(parts[1])} TO {Translator.Q(nn)}");
            else
                Ddl($"ALTER TABLE {Translator.Q(parts[0])} RENAME TO {Translator.Q(nn)}");
        }
        else if (p == "sp_addextendedproperty")
            Run("INSERT INTO __ext_props(name, value) VALUES (@n, @v)", ("@n", Arg(a, 0, "@name")), ("@v", Arg(a, 1, "@value")));
        else if (p == "sp_dropextendedproperty")
            Run("DELETE FROM __ext_props WHERE name = @n", ("@n", Arg(a, 0, "@name")));
        else if (p == "spidentyfikator")
        {
            // ERP key generator: next free value of the table's first (key) column
            string table = Values.ToText(Arg(a, 0, "@tabela"));
            long count = Values.ToLong(Arg(a, 1, "@ile") ?? 1L);
            RefreshCatalog();
            if (!TableColumns.TryGetValue(table, out var cols)) throw new SqlError($"Invalid object name '{table}'.", 208);
            using var c = con.CreateCommand();
            c.CommandText = $"SELECT COALESCE(MAX({Translator.Q(cols[0])}), 0) + 1 FROM {Translator.Q(table)}";
            long id = (long)c.ExecuteScalar();
            outs["#2"] = id;
            outs["@id"] = id;
            _ = count;
        }
        else if (p == "spflaguj")
        {
            // ERP flag of an object: one value per flag group, object type and object; no flag clears it
            var g = Arg(a, 0, "@IdGrupyFlag"); var typ = Arg(a, 1, "@TypObiektu"); var obj = Arg(a, 2, "@IdObiektu");
            var flag = Arg(a, 3, "@IdFlagi");
            Run("DELETE FROM fl_Wartosc WHERE flw_IdGrupyFlag = @g AND flw_TypObiektu = @t AND flw_IdObiektu = @o", ("@g", g), ("@t", typ), ("@o", obj));
            if (flag != null && Values.ToLong(flag) != 0)
                Run(@"INSERT INTO fl_Wartosc (flw_IdGrupyFlag, flw_TypObiektu, flw_IdObiektu, flw_IdFlagi, flw_Komentarz, flw_IdUzytkownika, flw_CzasOstatniejZmiany)
                      VALUES (@g, @t, @o, @f, @k, @u, @d)", ("@g", g), ("@t", typ), ("@o", obj), ("@f", flag), ("@k", Arg(a, 4, "@Komentarz")),
                    ("@u", Arg(a, 5, "@IdUzytkownika")), ("@d", DateTime.Now.ToString(Values.DateFormat, CultureInfo.InvariantCulture)));
        }
        else if (p.StartsWith("spsub_cenypoziom_"))
        {
            // ERP price of a level: net price N of the item's price row
            string lvl = p["spsub_cenypoziom_".Length..];
            if (!int.TryParse(lvl, out int n) || n < 0 || n > 10) throw new SqlError($"Could not find stored procedure '{proc}'.", 2812);
            using var c = con.CreateCommand();
            c.CommandText = $"SELECT tc_CenaNetto{n} FROM tw_Cena WHERE tc_IdTowar = @t";
            c.Parameters.AddWithValue("@t", Arg(a, 0, "@towid") ?? DBNull.Value);
            var v = c.ExecuteScalar();
            outs["@cena"] = v is DBNull ? null : v;
            outs["#1"] = outs["@cena"];
        }
        else throw new SqlError($"Could not find stored procedure '{proc}'.", 2812);
        return outs;
    }
}
