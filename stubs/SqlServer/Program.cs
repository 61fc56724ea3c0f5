// Stand-in for Microsoft SQL Server: a TDS 7.4 listener on 127.0.0.1 that keeps one SQLite file per
// database in a data folder and runs the program's T-SQL there after translation.
//
// Usage: SqlServer [--port N] [--data FOLDER] [--load DATABASE=script.sql ...]
//   --port  TCP port on 127.0.0.1 (default 1433); a bare number works too
//   --data  folder of the database files (default ./sqldata); a bare path works too
//   --load  DATABASE=a.sql[,b.sql...]: creates DATABASE and runs the T-SQL scripts into it, e.g. the
//           ERP schema and seed data in erp/; a database that exists already is left as it is
using System.Net;
using System.Net.Sockets;

namespace SqlServer;

static class Program
{
    public const string ServerName = "SQLSTANDIN";
    public static string DataDir;

    static int Main(string[] args)
    {
        int port = 1433;
        DataDir = Path.GetFullPath("sqldata");
        var loads = new List<(string db, string[] files)>();
        for (int i = 0; i < args.Length; i++)
        {
            string a = args[i];
            if (a == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
            else if (a == "--data" && i + 1 < args.Length) DataDir = Path.GetFullPath(args[++i]);
            else if (a == "--load" && i + 1 < args.Length)
            {
                string v = args[++i];
                int eq = v.IndexOf('=');
                if (eq <= 0) { Console.Error.WriteLine("--load expects DATABASE=script.sql"); return 2; }
                loads.Add((v[..eq], v[(eq + 1)..].Split(',').Select(Path.GetFullPath).ToArray()));
            }
            else if (int.TryParse(a, out int p)) port = p;
            else DataDir = Path.GetFullPath(a);
        }
        Directory.CreateDirectory(DataDir);
        Catalog.Ensure("master");

        foreach (var (db, files) in loads)
        {
            if (Catalog.Exists(db)) { Console.WriteLine($"{db}: exists, scripts not loaded"); continue; }
            Catalog.Ensure(db);
            var eng = new Engine(db);
            foreach (var file in files)
            {
                string err = eng.RunScript(File.ReadAllText(file));
                if (err != null)
                {
                    eng.Dispose();
                    Console.Error.WriteLine($"{db}: {Path.GetFileName(file)}: {err}");
                    Catalog.Drop(db);
                    return 1;
                }
                Console.WriteLine($"{db}: loaded {Path.GetFileName(file)}");
            }
            eng.Dispose();
        }

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, data in {DataDir}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            var t = new Thread(() => new Session(client).Run()) { IsBackground = true };
            t.Start();
        }
    }
}

/// <summary>Database names and their SQLite files in the data folder.</summary>
static class Catalog
{
    static readonly object Lock = new();

    public static string PathOf(string name) => Path.Combine(Program.DataDir, name + ".db");

    public static bool Exists(string name)
    {
        lock (Lock) return Names().Any(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>Name as stored (matching is case-insensitive like the server's), or null.</summary>
    public static string Find(string name)
    {
        lock (Lock) return Names().FirstOrDefault(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
    }

    public static List<string> Names()
    {
        var r = Directory.GetFiles(Program.DataDir, "*.db").Select(f => Path.GetFileNameWithoutExtension(f)).ToList();
        r.Sort(StringComparer.OrdinalIgnoreCase);
        r.Remove("master"); r.Insert(0, "master");
        return r;
    }

    public static void Ensure(string name)
    {
        lock (Lock)
        {
            if (Find(name) != null) return;
            using var c = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=" + PathOf(name));
            c.Open();
            using var cmd = c.CreateCommand();
            cmd.CommandText = "PRAGMA journal_mode=WAL; CREATE TABLE IF NOT EXISTS __ext_props(name TEXT, value TEXT)";
            cmd.ExecuteNonQuery();
        }
    }

    public static void Drop(string name)
    {
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        foreach (var suffix in new[] { "", "-wal", "-shm" })
            File.Delete(PathOf(name) + suffix);
    }
}
