// Stand-in for Microsoft SQL Server: TDS 7.4 packet and token encoding (no encryption).
using System.Buffers.Binary;
using System.Numerics;
using System.Text;

namespace SqlServer;

/// <summary>Column types the stand-in sends back, mapped from SQLite declared types or values.</summary>
enum ColType { Int, BigInt, SmallInt, TinyInt, Bit, Decimal, Float, Real, Money, DateTime, Date, NVarChar, VarBinary, Guid }

sealed class Column
{
    public string Name;
    public ColType Type;
    public byte Precision = 18, Scale = 0;
    public bool Max;
}

/// <summary>Reads whole TDS messages (one or more packets up to EOM) from the socket.</summary>
sealed class TdsPacketReader
{
    readonly Stream s;
    public TdsPacketReader(Stream s) { this.s = s; }

    public byte Type;
    public byte FirstStatus;

    public byte[] ReadMessage()
    {
        var ms = new MemoryStream();
        var hdr = new byte[8];
        bool first = true;
        while (true)
        {
            if (!ReadExact(hdr, 8)) return null;
            int len = BinaryPrimitives.ReadUInt16BigEndian(hdr.AsSpan(2));
            if (first) { Type = hdr[0]; FirstStatus = hdr[1]; first = false; }
            var body = new byte[len - 8];
            if (!ReadExact(body, body.Length)) return null;
            ms.Write(body);
            if ((hdr[1] & 0x01) != 0) break;
        }
        return ms.ToArray();
    }

    bool ReadExact(byte[] b, int n)
    {
        int off = 0;
        while (off < n)
        {
            int r = s.Read(b, off, n - off);
            if (r <= 0) return false;
            off += r;
        }
        return true;
    }
}

/// <summary>Builds a reply (token stream) and sends it split into packets of the negotiated size.</summary>
sealed class TdsWriter
{
    public MemoryStream Buf = new MemoryStream();
    public int PacketSize = 4096;
    static readonly Encoding U = Encoding.Unicode;

    public void Byte(byte b) => Buf.WriteByte(b);
    public void UShort(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); Buf.Write(b); }
    public void Int(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); Buf.Write(b); }
    public void UInt(uint v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(b, v); Buf.Write(b); }
    public void Long(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); Buf.Write(b); }
    public void Bytes(byte[] b) => Buf.Write(b);
    public void BVarChar(string s) { s ??= ""; Byte((byte)s.Length); Bytes(U.GetBytes(s)); }
    public void UsVarChar(string s) { s ??= ""; UShort(s.Length); Bytes(U.GetBytes(s)); }

    /// <summary>
    /// Every string column carries these same collation bytes, whatever collation the column or
    /// database was declared with, whereas SQL Server reports each column's own collation.
    /// </summary>
    public static readonly byte[] Collation = { 0x15, 0x04, 0xD0, 0x00, 0x00 }; // Polish, case-insensitive

    /// <summary>Writes a token whose body is length-prefixed with a USHORT.</summary>
    public void Token(byte token, Action<TdsWriter> body)
    {
        var inner = new TdsWriter();
        body(inner);
        Byte(token);
        UShort((int)inner.Buf.Length);
        Bytes(inner.Buf.ToArray());
    }

    public void EnvChange(byte type, string newV, string oldV) => Token(0xE3, w => { w.Byte(type); w.BVarChar(newV); w.BVarChar(oldV); });
    public void EnvChangeBytes(byte type, byte[] newV, byte[] oldV) => Token(0xE3, w =>
    {
        w.Byte(type);
        w.Byte((byte)newV.Length); w.Bytes(newV);
        w.Byte((byte)oldV.Length); w.Bytes(oldV);
    });

    public void Message(bool error, int number, byte state, byte cls, string text, string proc = "", int line = 1) => Token(error ? (byte)0xAA : (byte)0xAB, w =>
    {
        w.Int(number); w.Byte(state); w.Byte(cls); w.UsVarChar(text); w.BVarChar(Program.ServerName); w.BVarChar(proc); w.Int(line);
    });

    public const ushort DoneMore = 0x01, DoneError = 0x02, DoneInXact = 0x04, DoneCount = 0x10, DoneAttn = 0x20;
    public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;

    public void Done(byte token, ushort status, ushort curCmd, long count)
    {
        Byte(token); UShort(status); UShort(curCmd); Long(count);
    }

    public void ColMetadata(List<Column> cols)
    {
        Byte(0x81);
        UShort(cols.Count);
        foreach (var c in cols)
        {
            UInt(0);
            // Every column is sent with user type 0 as nullable and updatable, whatever the table
            // defines. SQL Server reports the real nullability and identity flags.
            UShort(0x0001 | 0x0008); // nullable, updatable
            TypeInfo(c);
            BVarChar(c.Name);
        }
    }

    void TypeInfo(Column c)
    {
        switch (c.Type)
        {
            case ColType.Int: Byte(0x26); Byte(4); break;
            case ColType.BigInt: Byte(0x26); Byte(8); break;
            case ColType.SmallInt: Byte(0x26); Byte(2); break;
            case ColType.TinyInt: Byte(0x26); Byte(1); break;
            case ColType.Bit: Byte(0x68); Byte(1); break;
            case ColType.Decimal: Byte(0x6A); Byte(17); Byte(c.Precision); Byte(c.Scale); break;
            case ColType.Float: Byte(0x6D); Byte(8); break;
            case ColType.Real: Byte(0x6D); Byte(4); break;
            // smallmoney columns are sent as 8-byte money as well, since both map to this one
            // type.
            case ColType.Money: Byte(0x6E); Byte(8); break;
            case ColType.DateTime: Byte(0x6F); Byte(8); break;
            case ColType.Date: Byte(0x28); break;
            case ColType.Guid: Byte(0x24); Byte(16); break;
            // Non-max strings always declare 8000 bytes instead of the column's own length, so a
            // client sees nvarchar(4000) even for an nvarchar(50) column.
            case ColType.NVarChar: Byte(0xE7); UShort(c.Max ? 0xFFFF : 8000); Bytes(Collation); break;
            // Binary data is always declared as varbinary(max), including binary(n), image and
            // rowversion columns.
            case ColType.VarBinary: Byte(0xA5); UShort(0xFFFF); break;
        }
    }

    static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);

    public void Row(List<Column> cols, object[] vals)
    {
        Byte(0xD1);
        for (int i = 0; i < cols.Count; i++) Value(cols[i], vals[i]);
    }

    void Value(Column c, object v)
    {
        bool isNull = v == null || v is DBNull;
        switch (c.Type)
        {
            case ColType.Int: case ColType.BigInt: case ColType.SmallInt: case ColType.TinyInt:
                if (isNull) { Byte(0); break; }
                long l = Values.ToLong(v);
                switch (c.Type)
                {
                    case ColType.Int: Byte(4); Int((int)l); break;
                    case ColType.BigInt: Byte(8); Long(l); break;
                    case ColType.SmallInt: Byte(2); UShort((ushort)(short)l); break;
                    default: Byte(1); Byte((byte)l); break;
                }
                break;
            case ColType.Bit:
                if (isNull) { Byte(0); break; }
                Byte(1); Byte(Values.ToLong(v) != 0 ? (byte)1 : (byte)0); break;
            case ColType.Decimal:
                {
                    if (isNull) { Byte(0); break; }
                    decimal d = Math.Round(Values.ToDecimal(v), Math.Min((int)c.Scale, 28), MidpointRounding.AwayFromZero);
                    var bi = new BigInteger(d * Pow10(c.Scale));
                    Byte(17);
                    Byte(bi.Sign < 0 ? (byte)0 : (byte)1);
                    var mag = BigInteger.Abs(bi).ToByteArray(isUnsigned: true, isBigEndian: false);
                    var b16 = new byte[16];
                    Array.Copy(mag, b16, Math.Min(16, mag.Length));
                    Bytes(b16);
                    break;
                }
            case ColType.Float:
                if (isNull) { Byte(0); break; }
                Byte(8); Long(BitConverter.DoubleToInt64Bits(Values.ToDouble(v))); break;
            case ColType.Real:
                if (isNull) { Byte(0); break; }
                Byte(4); Int(BitConverter.SingleToInt32Bits((float)Values.ToDouble(v))); break;
            case ColType.Money:
                {
                    if (isNull) { Byte(0); break; }
                    long m = (long)Math.Round(Values.ToDecimal(v) * 10000m);
                    Byte(8); Int((int)(m >> 32)); UInt((uint)(m & 0xFFFFFFFF));
                    break;
                }
            case ColType.DateTime:
                {
                    if (isNull) { Byte(0); break; }
                    DateTime dt = Values.ToDateTime(v);
                    int days = (int)(dt.Date - Epoch1900).TotalDays;
                    uint ticks = (uint)Math.Round((dt - dt.Date).TotalMilliseconds * 0.3);
                    Byte(8); Int(days); UInt(ticks);
                    break;
                }
            case ColType.Date:
                {
                    if (isNull) { Byte(0); break; }
                    int days = (int)(Values.ToDateTime(v).Date - DateTime.MinValue).TotalDays;
                    Byte(3); Byte((byte)days); Byte((byte)(days >> 8)); Byte((byte)(days >> 16));
                    break;
                }
            case ColType.Guid:
                if (isNull) { Byte(0); break; }
                Byte(16); Bytes(Values.ToGuid(v).ToByteArray()); break;
            case ColType.NVarChar:
                {
                    if (isNull) { if (c.Max) Long(-1); else UShort(0xFFFF); break; }
                    var b = U.GetBytes(Values.ToText(v));
                    if (c.Max) Plp(b); else { UShort(b.Length); Bytes(b); }
                    break;
                }
            case ColType.VarBinary:
                if (isNull) { Long(-1); break; }
                Plp(v is byte[] bb ? bb : Encoding.UTF8.GetBytes(Values.ToText(v)));
                break;
        }
    }

    void Plp(byte[] b)
    {
        Long(b.Length);
        if (b.Length > 0) { Int(b.Length); Bytes(b); }
        Int(0);
    }

    static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }

    /// <summary>Sends the buffered reply as a tabular-result message and clears the buffer.</summary>
    public void Flush(Stream s, byte type = 0x04)
    {
        var data = Buf.ToArray();
        int max = PacketSize - 8;
        int off = 0; byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            // The session id bytes and the window byte stay zero in every packet, while SQL Server
            // puts the session's SPID in each packet it sends.
            var pkt = new byte[n + 8];
            pkt[0] = type;
            pkt[1] = (byte)(off + n >= data.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(pkt.AsSpan(2), (ushort)(n + 8));
            pkt[6] = id++;
            Array.Copy(data, off, pkt, 8, n);
            s.Write(pkt);
            off += n;
        } while (off < data.Length);
        s.Flush();
        Buf = new MemoryStream();
    }
}

/// <summary>Cursor over a received message body.</summary>
sealed class TdsIn
{
    public readonly byte[] B;
    public int P;
    public TdsIn(byte[] b, int p = 0) { B = b; P = p; }
    public bool Eof => P >= B.Length;
    public byte Byte() => B[P++];
    public int UShort() { int v = BinaryPrimitives.ReadUInt16LittleEndian(B.AsSpan(P)); P += 2; return v; }
    public int Int() { int v = BinaryPrimitives.ReadInt32LittleEndian(B.AsSpan(P)); P += 4; return v; }
    public uint UInt() { uint v = BinaryPrimitives.ReadUInt32LittleEndian(B.AsSpan(P)); P += 4; return v; }
    public long Long() { long v = BinaryPrimitives.ReadInt64LittleEndian(B.AsSpan(P)); P += 8; return v; }
    public byte[] Bytes(int n) { var r = B.AsSpan(P, n).ToArray(); P += n; return r; }
    public string Unicode(int chars) { var s = Encoding.Unicode.GetString(B, P, chars * 2); P += chars * 2; return s; }
    public string BVarChar() => Unicode(Byte());

    /// <summary>Skips ALL_HEADERS and returns the transaction descriptor found there (0 if none).</summary>
    public long AllHeaders()
    {
        int start = P;
        int total = Int();
        long desc = 0;
        while (P < start + total)
        {
            int hlen = Int();
            int htype = UShort();
            if (htype == 2) desc = BinaryPrimitives.ReadInt64LittleEndian(B.AsSpan(P));
            P += hlen - 6;
        }
        P = start + total;
        return desc;
    }

    byte[] ReadPlp()
    {
        long total = Long();
        if (total == -1) return null;
        var ms = new MemoryStream();
        while (true)
        {
            int n = Int();
            if (n == 0) break;
            ms.Write(B, P, n); P += n;
        }
        return ms.ToArray();
    }

    /// <summary>Reads one RPC parameter value: TYPE_INFO followed by the data.</summary>
    public object TypedValue()
    {
        byte t = Byte();
        switch (t)
        {
            case 0x26: // INTN
                {
                    Byte(); int n = Byte();
                    if (n == 0) return null;
                    return n switch { 1 => (long)Byte(), 2 => (long)(short)UShort(), 4 => (long)Int(), _ => Long() };
                }
            case 0x38: return (long)Int();
            case 0x7F: return Long();
            case 0x34: return (long)(short)UShort();
            case 0x30: return (long)Byte();
            case 0x32: return (long)Byte();
            case 0x68: { Byte(); int n = Byte(); return n == 0 ? null : (long)Byte(); }
            case 0x6A: case 0x6C: case 0x37: case 0x3F:
                {
                    Byte(); Byte(); int scale = Byte();
                    int n = Byte();
                    if (n == 0) return null;
                    int sign = Byte();
                    var mag = new BigInteger(Bytes(n - 1), isUnsigned: true, isBigEndian: false);
                    decimal d = (decimal)mag;
                    for (int i = 0; i < scale; i++) d /= 10;
                    return sign == 0 ? -d : d;
                }
            case 0x6D:
                {
                    Byte(); int n = Byte();
                    if (n == 0) return null;
                    return n == 4 ? (double)BitConverter.Int32BitsToSingle(Int()) : BitConverter.Int64BitsToDouble(Long());
                }
            case 0x6E:
                {
                    Byte(); int n = Byte();
                    if (n == 0) return null;
                    if (n == 4) return Int() / 10000m;
                    long hi = Int(); long lo = UInt();
                    return ((hi << 32) | lo) / 10000m;
                }
            case 0x6F:
                {
                    Byte(); int n = Byte();
                    if (n == 0) return null;
                    if (n == 4) { int d = UShort(); int m = UShort(); return new DateTime(1900, 1, 1).AddDays(d).AddMinutes(m); }
                    int days = Int(); uint ticks = UInt();
                    return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3));
                }
            case 0x28:
                {
                    int n = Byte();
                    if (n == 0) return null;
                    return DateTime.MinValue.AddDays(Byte() | (Byte() << 8) | (Byte() << 16));
                }
            case 0x29: case 0x2A: case 0x2B:
                {
                    int scale = Byte();
                    int n = Byte();
                    if (n == 0) return null;
                    int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    long units = 0;
                    for (int i = 0; i < tlen; i++) units |= (long)Byte() << (8 * i);
                    long tick = units; for (int i = scale; i < 7; i++) tick *= 10;
                    if (t == 0x29) return new DateTime(tick);
                    var dt = DateTime.MinValue.AddDays(Byte() | (Byte() << 8) | (Byte() << 16)).AddTicks(tick);
                    if (t == 0x2B) { short off = (short)UShort(); dt = dt.AddMinutes(off); }
                    return dt;
                }
            case 0x24:
                {
                    Byte(); int n = Byte();
                    return n == 0 ? null : new Guid(Bytes(16));
                }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                {
                    int max = UShort(); Bytes(5);
                    bool uni = t == 0xE7 || t == 0xEF;
                    byte[] data;
                    if (max == 0xFFFF) data = ReadPlp();
                    else { int n = UShort(); data = n == 0xFFFF ? null : Bytes(n); }
                    if (data == null) return null;
                    return uni ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                }
            case 0xA5: case 0xAD:
                {
                    int max = UShort();
                    if (max == 0xFFFF) return ReadPlp();
                    int n = UShort();
                    return n == 0xFFFF ? null : Bytes(n);
                }
            case 0x63: case 0x23: case 0x22:
                {
                    Int();
                    if (t != 0x22) Bytes(5);
                    int n = Int();
                    if (n == -1) return null;
                    var data = Bytes(n);
                    return t == 0x63 ? Encoding.Unicode.GetString(data) : t == 0x23 ? Encoding.Latin1.GetString(data) : data;
                }
            case 0x1F: return null;
            // Other parameter types, such as table-valued parameters or sql_variant, fail here,
            // while SQL Server accepts them.
            default: throw new NotSupportedException("Parameter type 0x" + t.ToString("X2") + " not supported by the stand-in");
        }
    }
}
