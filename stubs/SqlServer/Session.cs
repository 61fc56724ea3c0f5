// Stand-in for Microsoft SQL Server: one client connection (PRELOGIN, LOGIN7, SQL batch, RPC,
// transaction-manager requests, attention).
using System.Net.Sockets;
using System.Text;

namespace SqlServer;

sealed class Session
{
    readonly TcpClient client;
    readonly Stream s;
    readonly TdsWriter w = new TdsWriter();
    string loginDb = "master";
    Engine eng;

    public Session(TcpClient c) { client = c; s = c.GetStream(); }

    public void Run()
    {
        var reader = new TdsPacketReader(s);
        try
        {
            while (true)
            {
                var msg = reader.ReadMessage();
                if (msg == null) break;
                if ((reader.FirstStatus & 0x08) != 0 && eng != null) Reset((reader.FirstStatus & 0x10) == 0);
                switch (reader.Type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: if (!Login(msg)) return; break;
                    case 0x01: Batch(msg); break;
                    case 0x03: Rpc(msg); break;
                    case 0x0E: TransactionManager(msg); break;
                    case 0x06: w.Done(0xFD, TdsWriter.DoneAttn, 0, 0); w.Flush(s); break;
                    default:
                        w.Message(true, 4000, 1, 16, "Unsupported TDS message type 0x" + reader.Type.ToString("X2"));
                        w.Done(0xFD, TdsWriter.DoneError, 0, 0); w.Flush(s); break;
                }
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        catch (Exception e) { Console.Error.WriteLine("session: " + e); }
        finally
        {
            eng?.Dispose();
            client.Close();
        }
    }

    void PreLogin()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
        var opts = new (byte token, byte[] data)[]
        {
            (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),
            (1, new byte[] { 2 }),
            (2, new byte[] { 0 }),
            (3, new byte[] { 0, 0, 0, 0 }),
            (4, new byte[] { 0 }),
        };
        int off = opts.Length * 5 + 1;
        foreach (var (token, data) in opts)
        {
            w.Byte(token); w.Byte((byte)(off >> 8)); w.Byte((byte)off); w.Byte(0); w.Byte((byte)data.Length);
            off += data.Length;
        }
        w.Byte(0xFF);
        foreach (var (_, data) in opts) w.Bytes(data);
        w.Flush(s);
    }

    /// <summary>
    /// Only the packet size and database are read. User name and password are never checked,
    /// whereas SQL Server authenticates the login.
    /// </summary>
    bool Login(byte[] msg)
    {
        var r = new TdsIn(msg);
        r.P = 8;
        int packetSize = r.Int();
        int dbOff = BitConverter.ToUInt16(msg, 68), dbLen = BitConverter.ToUInt16(msg, 70);
        string db = dbLen > 0 ? Encoding.Unicode.GetString(msg, dbOff, dbLen * 2) : "master";
        string found = Catalog.Find(db);
        if (found == null)
        {
            w.Message(true, 4060, 1, 11, $"Cannot open database \"{db}\" requested by the login. The login failed.");
            w.Done(0xFD, TdsWriter.DoneError, 0, 0);
            w.Flush(s);
            return false;
        }
        loginDb = found;
        eng = new Engine(found);
        if (packetSize < 512 || packetSize > 32767) packetSize = 4096;
        w.EnvChange(1, found, "master");
        w.Message(false, 5701, 2, 0, $"Changed database context to '{found}'.");
        w.EnvChangeBytes(7, TdsWriter.Collation, Array.Empty<byte>());
        w.EnvChange(2, "us_english", "");
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.Token(0xAD, t =>
        {
            t.Byte(1);
            t.Byte(0x74); t.Byte(0x00); t.Byte(0x00); t.Byte(0x04);
            t.BVarChar("Microsoft SQL Server");
            t.Byte(15); t.Byte(0); t.Byte(0x07); t.Byte(0xD0);
        });
        w.Done(0xFD, 0, 0, 0);
        w.Flush(s);
        w.PacketSize = packetSize;
        return true;
    }

    /// <summary>
    /// Only the transaction, the variables and the database are reset here. SQL Server's connection
    /// reset also drops temporary tables and restores SET options.
    /// </summary>
    void Reset(bool withTran)
    {
        if (withTran) eng.RollbackAll(null);
        eng.Variables.Clear();
        if (!string.Equals(eng.Database, loginDb, StringComparison.OrdinalIgnoreCase)) eng.Use(loginDb, null);
    }

    void Batch(byte[] msg)
    {
        var r = new TdsIn(msg);
        r.AllHeaders();
        string sql = Encoding.Unicode.GetString(msg, r.P, msg.Length - r.P);
        eng.Variables.Clear();
        eng.ExecuteBatch(sql, w, false);
        w.Done(0xFD, 0, 0, 0);
        w.Flush(s);
    }

    void Rpc(byte[] msg)
    {
        var r = new TdsIn(msg);
        r.AllHeaders();
        int nameLen = r.UShort();
        string proc;
        if (nameLen == 0xFFFF)
        {
            int id = r.UShort();
            proc = id switch { 10 => "sp_executesql", 13 => "sp_prepexec", _ => "#" + id };
        }
        else proc = r.Unicode(nameLen);
        r.UShort();
        var pars = new List<(string name, object value)>();
        string error = null;
        try
        {
            while (!r.Eof)
            {
                string name = r.BVarChar();
                r.Byte();
                pars.Add((name, r.TypedValue()));
            }
        }
        catch (Exception e) { error = e.Message; }

        eng.Variables.Clear();
        if (error != null)
            eng.Error(w, error, true);
        else if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            string sql = pars.Count > 0 ? pars[0].value as string : "";
            foreach (var (name, value) in pars.Skip(2))
                eng.Variables[Engine.VarKey(name)] = Values.ToSqlite(value);
            eng.ExecuteBatch(sql ?? "", w, true);
        }
        else if (proc.Equals("sp_reset_connection", StringComparison.OrdinalIgnoreCase))
            Reset(true);
        else
            eng.CallProcedure(proc, pars.Select(p => (p.name, Values.ToSqlite(p.value))).ToList(), w);
        // The return status is always 0 and no output parameter values are sent, while SQL Server
        // returns the procedure's real status and its output parameters.
        w.Byte(0x79); w.Int(0);
        w.Done(0xFE, 0, 0, 0);
        w.Flush(s);
    }

    void TransactionManager(byte[] msg)
    {
        var r = new TdsIn(msg);
        r.AllHeaders();
        int type = r.UShort();
        switch (type)
        {
            case 5: eng.BeginTran(w); break;                       // TM_BEGIN_XACT
            case 7: eng.Commit(w); break;                          // TM_COMMIT_XACT
            case 8: eng.RollbackAll(w); break;                     // TM_ROLLBACK_XACT
            // Save requests are accepted without creating a savepoint, unlike SQL Server.
            case 9: break;                                         // TM_SAVE_XACT
            default:
                w.Message(true, 4001, 1, 16, "Transaction request " + type + " is not supported by the stand-in");
                w.Done(0xFD, TdsWriter.DoneError, 0, 0); w.Flush(s); return;
        }
        w.Done(0xFD, 0, 0, 0);
        w.Flush(s);
    }
}
