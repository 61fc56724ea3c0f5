// Stand-in for Microsoft SQL Server: runs T-SQL batches (statements, variables, IF/WHILE, EXEC,
// transactions, catalog views) on the SQLite file of the current database.
using Microsoft.Data.Sqlite;

namespace SqlServer;

sealed class SqlError : Exception
{
    public int Number;
    public SqlError(string m, int number = 50000) : base(m) { Number = number; }
}

sealed partial class Engine : IDisposable
{
    public string Database { get; private set; }
    SqliteConnection con;
    /// <summary>
    /// Variables live on the engine and survive from one batch to the next, unlike SQL Server,
    /// where a DECLAREd variable is gone when its batch ends.
    /// </summary>
    public Dictionary<string, object> Variables = new();
    int tranCount;
    long tranId;
    static long nextTranId;
    long rowcount;

    public static string VarKey(string name) => (name.StartsWith('@') ? name : "@" + name).ToLowerInvariant();

    public Engine(string db) { Open(db); }

    void Open(string db)
    {
        Database = db;
        con = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = Catalog.PathOf(db), DefaultTimeout = 30, Pooling = false }.ToString());
        con.Open();
        Functions.Register(con, this);
        Exec("PRAGMA journal_mode=WAL; ATTACH ':memory:' AS sys; ATTACH ':memory:' AS INFORMATION_SCHEMA; CREATE TABLE IF NOT EXISTS main.__ext_props(name TEXT, value TEXT);");
        Exec(@"CREATE TABLE sys.databases(name TEXT COLLATE PL_CI, database_id INT, state INT, state_desc TEXT, collation_name TEXT, create_date TEXT);
CREATE TABLE sys.objects(name TEXT COLLATE PL_CI, object_id INT, schema_id INT, parent_object_id INT, type TEXT, type_desc TEXT);
CREATE TABLE sys.tables(name TEXT COLLATE PL_CI, object_id INT, schema_id INT, type TEXT, type_desc TEXT);
CREATE TABLE sys.columns(object_id INT, name TEXT COLLATE PL_CI, column_id INT, system_type_id INT, max_length INT, is_nullable BIT, is_identity BIT, default_object_id INT);
CREATE TABLE sys.default_constraints(name TEXT COLLATE PL_CI, object_id INT, parent_object_id INT, parent_column_id INT, definition TEXT);
CREATE TABLE sys.indexes(object_id INT, name TEXT COLLATE PL_CI, index_id INT, type INT, is_primary_key BIT, is_unique BIT);
CREATE TABLE sys.index_columns(object_id INT, index_id INT, column_id INT, key_ordinal INT);
CREATE TABLE sys.schemas(schema_id INT, name TEXT);
CREATE TABLE INFORMATION_SCHEMA.TABLES(TABLE_CATALOG TEXT, TABLE_SCHEMA TEXT, TABLE_NAME TEXT COLLATE PL_CI, TABLE_TYPE TEXT);
CREATE TABLE INFORMATION_SCHEMA.COLUMNS(TABLE_CATALOG TEXT, TABLE_SCHEMA TEXT, TABLE_NAME TEXT COLLATE PL_CI, COLUMN_NAME TEXT COLLATE PL_CI, ORDINAL_POSITION INT, IS_NULLABLE TEXT, DATA_TYPE TEXT);");
    }

    void Exec(string sql)
    {
        using var c = con.CreateCommand();
        c.CommandText = sql;
        c.ExecuteNonQuery();
    }

    public void Dispose()
    {
        try { if (tranCount > 0) Exec("ROLLBACK"); } catch { }
        con?.Dispose();
    }

    // ---------------- catalog ----------------

    public HashSet<string> TableNames = new(StringComparer.OrdinalIgnoreCase);
    public Dictionary<string, List<string>> TableColumns = new(StringComparer.OrdinalIgnoreCase);

    public static int ObjectId(string name)
    {
        // The id is a hash of the lower-cased name rather than an allocated number, unlike SQL
        // Server, so a dropped and recreated table keeps its id here and two names can share one.
        uint h = 2166136261;
        foreach (char ch in name.ToLowerInvariant()) { h ^= ch; h *= 16777619; }
        return (int)(h & 0x3FFFFFFF) + 1000;
    }

    /// <summary>Fills the sys.* and INFORMATION_SCHEMA views from the SQLite schema.</summary>
    void RefreshCatalog()
    {
        TableNames.Clear(); TableColumns.Clear();
        var tables = new List<string>();
        using (var c = con.CreateCommand())
        {
            c.CommandText = "SELECT name FROM main.sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite_%' AND name <> '__ext_props'";
            using var r = c.ExecuteReader();
            while (r.Read()) tables.Add(r.GetString(0));
        }
        using var tx = con.CreateCommand();
        tx.CommandText = @"DELETE FROM sys.databases; DELETE FROM sys.objects; DELETE FROM sys.tables; DELETE FROM sys.columns; DELETE FROM sys.indexes; DELETE FROM sys.schemas;
DELETE FROM INFORMATION_SCHEMA.TABLES; DELETE FROM INFORMATION_SCHEMA.COLUMNS; INSERT INTO sys.schemas VALUES (1,'dbo');";
        // sys.indexes is cleared and never refilled, and sys.default_constraints and
        // sys.index_columns are never filled, so these views stay empty here, unlike SQL Server,
        // which lists every table's indexes and defaults.
        tx.ExecuteNonQuery();
        int dbid = 1;
        // Every database gets the same fixed collation and create_date here, unlike SQL Server,
        // which reports each database's own.
        foreach (var db in Catalog.Names())
            Run("INSERT INTO sys.databases VALUES (@n, @i, 0, 'ONLINE', 'Polish_CI_AS', '2020-01-01 00:00:00.000')", ("@n", db), ("@i", dbid++));
        foreach (var t in tables)
        {
            int oid = ObjectId(t);
            TableNames.Add(t);
            Run("INSERT INTO sys.objects VALUES (@n, @i, 1, 0, 'U', 'USER_TABLE'); INSERT INTO sys.tables VALUES (@n, @i, 1, 'U', 'USER_TABLE'); INSERT INTO INFORMATION_SCHEMA.TABLES VALUES (@d, 'dbo', @n, 'BASE TABLE')",
                ("@n", t), ("@i", oid), ("@d", Database));
            var cols = new List<string>();
            using (var c = con.CreateCommand())
            {
                c.CommandText = "SELECT cid, name, type, \"notnull\", pk FROM pragma_table_info(@t)";
                c.Parameters.AddWithValue("@t", t);
                using var r = c.ExecuteReader();
                var rows = new List<object[]>();
                while (r.Read()) { var v = new object[5]; r.GetValues(v); rows.Add(v); }
                r.Close();
                foreach (var v in rows)
                {
                    cols.Add((string)v[1]);
                    // Any INTEGER primary key is marked as identity, and system_type_id and
                    // max_length are always 0 and -1 here, unlike SQL Server, which reports each
                    // column's real type id and length and marks only IDENTITY columns.
                    bool ident = (long)v[4] == 1 && ((string)v[2]).Equals("INTEGER", StringComparison.OrdinalIgnoreCase);
                    Run("INSERT INTO sys.columns VALUES (@o, @n, @c, 0, -1, @nl, @id, 0); INSERT INTO INFORMATION_SCHEMA.COLUMNS VALUES (@d, 'dbo', @t, @n, @c, @isn, @ty)",
                        ("@o", oid), ("@n", v[1]), ("@c", (long)v[0] + 1), ("@nl", (long)v[3] == 0 ? 1 : 0), ("@id", ident ? 1 : 0),
                        ("@d", Database), ("@t", t), ("@isn", (long)v[3] == 0 ? "YES" : "NO"), ("@ty", v[2]));
                }
            }
            TableColumns[t] = cols;
        }
    }

    void Run(string sql, params (string, object)[] ps)
    {
        using var c = con.CreateCommand();
        c.CommandText = sql;
        foreach (var (n, v) in ps) c.Parameters.AddWithValue(n, v ?? DBNull.Value);
        c.ExecuteNonQuery();
    }

    // ---------------- transactions ----------------

    byte[] TranBytes() => BitConverter.GetBytes(tranId);

    public void BeginTran(TdsWriter w)
    {
        if (tranCount == 0)
        {
            Exec("BEGIN IMMEDIATE");
            tranId = Interlocked.Increment(ref nextTranId);
            w?.EnvChangeBytes(8, TranBytes(), Array.Empty<byte>());
        }
        tranCount++;
    }

    public void Commit(TdsWriter w)
    {
        if (tranCount == 0) throw new SqlError("The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3902);
        if (--tranCount == 0)
        {
            Exec("COMMIT");
            w?.EnvChangeBytes(9, Array.Empty<byte>(), TranBytes());
        }
    }

    public void RollbackAll(TdsWriter w)
    {
        if (tranCount == 0) return;
        tranCount = 0;
        try { Exec("ROLLBACK"); } catch { }
        w?.EnvChangeBytes(10, Array.Empty<byte>(), TranBytes());
    }

    public string Use(string db, TdsWriter w)
    {
        string found = Catalog.Find(db);
        if (found == null) throw new SqlError($"Database '{db}' does not exist. Make sure that the name is entered correctly.", 911);
        if (found == Database) return null;
        // An open transaction is rolled back on a database switch here, unlike SQL Server, where
        // USE leaves the transaction open across databases.
        RollbackAll(w);
        string old = Database;
        con.Dispose();
        Open(found);
        w?.EnvChange(1, found, old);
        w?.Message(false, 5701, 2, 0, $"Changed database context to '{found}'.");
        return null;
    }

    // ---------------- batches ----------------

    sealed class BreakSignal : Exception { }
    sealed class ReturnSignal : Exception { }

    TdsWriter w;
    bool inProc;
    byte DoneToken => inProc ? (byte)0xFF : (byte)0xFD;

    string lastError;

    public void Error(TdsWriter tw, string msg, bool proc, int number = 50000)
    {
        lastError = msg;
        tw.Message(true, number, 1, 16, msg);
        tw.Done(proc ? (byte)0xFF : (byte)0xFD, TdsWriter.DoneError | TdsWriter.DoneMore, 0, 0);
    }

    /// <summary>Runs a batch, writing its results to <paramref name="tw"/>; errors end the batch.</summary>
    public void ExecuteBatch(string sql, TdsWriter tw, bool proc)
    {
        w = tw; inProc = proc;
        // Any error here ends the whole batch, unlike SQL Server, where many errors, such as a
        // constraint violation, end only the failing statement and the batch goes on.
        try
        {
            var nodes = Parser.Parse(Lexer.Lex(sql));
            RunBlock(nodes);
        }
        catch (ReturnSignal) { }
        catch (BreakSignal) { }
        catch (SqlError e) { Error(tw, e.Message, proc, e.Number); }
        catch (SqliteException e) { Error(tw, SqliteMessage(e), proc, 50000 + e.SqliteErrorCode); }
        catch (Exception e)
        {
            Console.Error.WriteLine("batch: " + e);
            Error(tw, e.Message, proc);
        }
    }

    static string SqliteMessage(SqliteException e)
    {
        string m = e.Message;
        const string pre = "SQLite Error ";
        if (m.StartsWith(pre)) { int q = m.IndexOf(": '"); if (q > 0 && m.EndsWith("'.")) m = m[(q + 3)..^2]; }
        return m;
    }

    /// <summary>Runs a whole script (used by --load); returns the first error or null.</summary>
    public string RunScript(string sql)
    {
        lastError = null;
        ExecuteBatch(sql, new TdsWriter(), false);
        return lastError;
    }

    void RunBlock(List<Node> nodes)
    {
        foreach (var n in nodes) RunNode(n);
    }

    void RunNode(Node n)
    {
        switch (n)
        {
            case BlockNode b: RunBlock(b.Body); break;
            case IfNode i:
                if (Truth(i.Cond)) RunNode(i.Then);
                else if (i.Else != null) RunNode(i.Else);
                break;
            case WhileNode wl:
                {
                    int guard = 0;
                    while (Truth(wl.Cond))
                    {
                        try { RunNode(wl.Body); }
                        catch (BreakSignal) { break; }
                        // After a million passes the loop fails with an error, unlike SQL Server,
                        // which sets no limit on WHILE.
                        if (++guard > 1_000_000) throw new SqlError("WHILE loop did not end");
                    }
                    break;
                }
            case BreakNode: throw new BreakSignal();
            case ReturnNode: throw new ReturnSignal();
            case TranNode t:
                if (t.Kind == "BEGIN") BeginTran(w);
                else if (t.Kind == "COMMIT") Commit(w);
                else
                {
                    if (tranCount == 0) throw new SqlError("The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3903);
                    RollbackAll(w);
                }
                break;
            // Declaring a name that is already declared just overwrites its value here, unlike SQL
            // Server, which reports an error when a batch declares the same variable twice.
            case DeclareNode d:
                foreach (var (name, init) in d.Vars)
                    Variables[name] = init == null ? null : Scalar(init);
                break;
            case SetNode s:
                {
                    object v = Scalar(s.Expr);
                    if (s.Op != "=")
                    {
                        Variables.TryGetValue(s.Var, out var old);
                        v = s.Op == "+=" ? (old is string || v is string ? Values.ToText(old) + Values.ToText(v) : Values.ToDouble(old) + Values.ToDouble(v)) : Values.ToDouble(old) - Values.ToDouble(v);
                    }
                    Variables[s.Var] = v;
                    break;
                }
            case UseNode u: Use(u.Db, w); break;
            case ExecNode e: RunExec(e); break;
            case SqlNode q: RunSql(q.Toks); break;
        }
    }

    bool Truth(List<Tok> cond)
    {
        var t = new List<Tok>();
        t.AddRange(Lexer.Lex("SELECT CASE WHEN ("));
        t.AddRange(cond);
        t.AddRange(Lexer.Lex(") THEN 1 ELSE 0 END"));
        return Values.ToLong(Scalar(t, true) ?? 0L) == 1;
    }

    /// <summary>Value of an expression, or of a SELECT when <paramref name="isSelect"/>.</summary>
    object Scalar(List<Tok> expr, bool isSelect = false)
    {
        var t = expr;
        if (!isSelect)
        {
            t = new List<Tok> { new Tok(TK.Word, "SELECT") };
            t.AddRange(expr);
        }
        var q = Translator.Rewrite(t);
        using var c = Command(Lexer.Text(q), q);
        using var r = c.ExecuteReader();
        return r.Read() && !r.IsDBNull(0) ? r.GetValue(0) : null;
    }

    SqliteCommand Command(string text, List<Tok> toks)
    {
        var c = con.CreateCommand();
        c.CommandText = text;
        Variables["@__rowcount"] = rowcount;
        Variables["@__trancount"] = (long)tranCount;
        Variables["@__dbname"] = Database;
        var used = new HashSet<string>(toks.Where(x => x.K == TK.Var).Select(x => x.T));
        foreach (var v in used)
        {
            if (!Variables.TryGetValue(v, out var val))
                throw new SqlError($"Must declare the scalar variable \"{v}\".", 137);
            c.Parameters.AddWithValue(v, val ?? DBNull.Value);
        }
        if (toks.Any(x => x.IsName && (x.T.Equals("sys", StringComparison.OrdinalIgnoreCase) || x.T.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)
                                       || x.T.Equals("OBJECT_ID", StringComparison.OrdinalIgnoreCase) || x.T.Equals("COL_LENGTH", StringComparison.OrdinalIgnoreCase))))
            RefreshCatalog();
        return c;
    }
}
