// Stand-in for Microsoft SQL Server: how values are kept in SQLite and read back for TDS.
using System.Globalization;

namespace SqlServer;

static class Values
{
    public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    /// <summary>Client value (from an RPC parameter) as stored in SQLite.</summary>
    public static object ToSqlite(object v) => v switch
    {
        null => DBNull.Value,
        DateTime d => d.ToString(DateFormat, Inv),
        Guid g => g.ToString("D").ToUpperInvariant(),
        bool b => b ? 1L : 0L,
        decimal m => (double)m,
        _ => v
    };

    /// <summary>
    /// Fractional values are rounded here, both doubles and numeric strings such as '2.5'; SQL
    /// Server truncates a float converted to int and rejects a string with a decimal point with
    /// error 245.
    /// </summary>
    public static long ToLong(object v) => v switch
    {
        long l => l,
        int i => i,
        double d => (long)Math.Round(d),
        decimal m => (long)m,
        bool b => b ? 1 : 0,
        string s => s.Trim().Length == 0 ? 0 : long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out var l) ? l
                  : double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var d) ? (long)Math.Round(d)
                  : throw new SqlError($"Conversion failed when converting the nvarchar value '{s}' to data type int.", 245),
        _ => Convert.ToInt64(v, Inv)
    };

    public static double ToDouble(object v) => v switch
    {
        double d => d,
        long l => l,
        string s => double.Parse(s.Trim().Replace(',', '.'), Inv),
        _ => Convert.ToDouble(v, Inv)
    };

    public static decimal ToDecimal(object v) => v switch
    {
        double d => (decimal)d,
        long l => l,
        decimal m => m,
        string s => decimal.Parse(s.Trim().Replace(',', '.'), NumberStyles.Float, Inv),
        _ => Convert.ToDecimal(v, Inv)
    };

    static readonly string[] DateFormats = { DateFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss", "yyyyMMdd", "yyyy-MM-dd HH:mm:ss.FFFFFFF" };

    public static DateTime ToDateTime(object v)
    {
        if (v is DateTime dt) return dt;
        if (v is string s)
        {
            if (DateTime.TryParseExact(s.Trim(), DateFormats, Inv, DateTimeStyles.None, out var r)) return r;
            return DateTime.Parse(s, Inv);
        }
        if (v is long l) return new DateTime(1900, 1, 1).AddDays(l);
        if (v is double d) return new DateTime(1900, 1, 1).AddDays(d);
        return Convert.ToDateTime(v, Inv);
    }

    public static bool TryDate(object v, out DateTime d)
    {
        try { d = ToDateTime(v); return true; } catch { d = default; return false; }
    }

    public static Guid ToGuid(object v) => v switch
    {
        Guid g => g,
        byte[] b when b.Length == 16 => new Guid(b),
        _ => Guid.Parse(ToText(v))
    };

    public static string ToText(object v) => v switch
    {
        string s => s,
        double d => d.ToString("0.############", Inv),
        byte[] b => Convert.ToHexString(b),
        DateTime t => t.ToString(DateFormat, Inv),
        _ => Convert.ToString(v, Inv)
    };
}
