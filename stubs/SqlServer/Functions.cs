// Stand-in for Microsoft SQL Server: T-SQL functions and the Polish case-insensitive collation
// supplied to SQLite.
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace SqlServer;

static class Functions
{
    static readonly CompareInfo Pl = CultureInfo.GetCultureInfo("pl-PL").CompareInfo;
    const CompareOptions CI = CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth;

    public static void Register(SqliteConnection c, Engine e)
    {
        c.CreateCollation("PL_CI", (a, b) => Pl.Compare(a.TrimEnd(' '), b.TrimEnd(' '), CI));
        c.CreateCollation("PL_CS", (a, b) => Pl.Compare(a.TrimEnd(' '), b.TrimEnd(' '), CompareOptions.None));
        c.CreateFunction("getdate", () => DateTime.Now.ToString(Values.DateFormat, CultureInfo.InvariantCulture), isDeterministic: false);
        c.CreateFunction("sysdatetime", () => DateTime.Now.ToString(Values.DateFormat, CultureInfo.InvariantCulture), isDeterministic: false);
        c.CreateFunction("len", (object v) => v == null || v is DBNull ? (long?)null : Values.ToText(v).TrimEnd(' ').Length, isDeterministic: true);
        // Text always counts two bytes per character here, and other values twice the length of
        // their text. SQL Server counts varchar in single bytes and gives a type's storage size,
        // such as 4 for an int.
        c.CreateFunction("datalength", (object v) => v == null || v is DBNull ? (long?)null : v is byte[] b ? b.Length : Values.ToText(v).Length * 2L, isDeterministic: true);
        c.CreateFunction("upper", (string s) => s?.ToUpper(CultureInfo.GetCultureInfo("pl-PL")), isDeterministic: true);
        c.CreateFunction("lower", (string s) => s?.ToLower(CultureInfo.GetCultureInfo("pl-PL")), isDeterministic: true);
        c.CreateFunction("newid", () => Guid.NewGuid().ToString("D").ToUpperInvariant(), isDeterministic: false);
        // '$' or '.' give 0 here, while SQL Server's ISNUMERIC gives 1 for them.
        c.CreateFunction("isnumeric", (object v) => v is long or double ? 1L : v is string s && double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out _) ? 1L : 0L, isDeterministic: true);
        c.CreateFunction("charindex", (string find, string s) => s == null || find == null ? (long?)null : Pl.IndexOf(s, find, CI) + 1L, isDeterministic: true);
        c.CreateFunction("left", (string s, long n) => s == null ? null : s[..(int)Math.Min(n, s.Length)], isDeterministic: true);
        c.CreateFunction("right", (string s, long n) => s == null ? null : s[(int)Math.Max(0, s.Length - n)..], isDeterministic: true);
        c.CreateFunction("stuff", (string s, long start, long len, string repl) =>
            s == null || start < 1 || start > s.Length + 1 ? null : s[..(int)(start - 1)] + repl + s[(int)Math.Min(s.Length, start - 1 + len)..], isDeterministic: true);
        c.CreateFunction("fninsmuldiv", (double? a, double? b, double? div, long? round) =>
            a == null || b == null || div == null || div == 0 ? (double?)null : Math.Round(a.Value * b.Value / div.Value, (int)(round ?? 2), MidpointRounding.AwayFromZero), isDeterministic: true);
        // Here and in DateAdd, a unit not listed, or not in lower case, counts milliseconds. SQL
        // Server accepts any case, supports week and quarter, and rejects unknown units.
        c.CreateFunction("datediff", (string unit, object a, object b) => DateDiff(unit, a, b), isDeterministic: true);
        c.CreateFunction("dateadd", (string unit, long n, object d) => DateAdd(unit, n, d), isDeterministic: true);
        c.CreateFunction("year", (object d) => d == null || d is DBNull ? (long?)null : Values.ToDateTime(d).Year, isDeterministic: true);
        c.CreateFunction("month", (object d) => d == null || d is DBNull ? (long?)null : Values.ToDateTime(d).Month, isDeterministic: true);
        c.CreateFunction("day", (object d) => d == null || d is DBNull ? (long?)null : Values.ToDateTime(d).Day, isDeterministic: true);
        c.CreateFunction("object_id", (string name) =>
        {
            if (name == null) return (long?)null;
            string n = name.Split('.').Last().Trim('[', ']');
            // Only tables are found here, while SQL Server's OBJECT_ID also finds views,
            // procedures and other objects.
            return e.TableNames.Contains(n) ? Engine.ObjectId(n) : (long?)null;
        }, isDeterministic: false);
        c.CreateFunction("col_length", (string table, string col) =>
        {
            string t = table?.Split('.').Last().Trim('[', ']');
            // Any existing column gives 8 here, while SQL Server gives the column's defined length
            // in bytes.
            return t != null && e.TableColumns.TryGetValue(t, out var cols) && cols.Any(x => x.Equals(col, StringComparison.OrdinalIgnoreCase)) ? 8L : (long?)null;
        }, isDeterministic: false);
        c.CreateFunction("like", (string pattern, string s) => Like(pattern, s), isDeterministic: true);
    }

    static object DateDiff(string unit, object a, object b)
    {
        if (a == null || b == null || a is DBNull || b is DBNull) return null;
        DateTime x = Values.ToDateTime(a), y = Values.ToDateTime(b);
        return unit switch
        {
            "year" or "yy" or "yyyy" => (long)(y.Year - x.Year),
            "month" or "mm" or "m" => (long)((y.Year - x.Year) * 12 + y.Month - x.Month),
            "day" or "dd" or "d" => (long)(y.Date - x.Date).TotalDays,
            "hour" or "hh" => (long)Math.Floor((Trunc(y, TimeSpan.TicksPerHour) - Trunc(x, TimeSpan.TicksPerHour)).TotalHours),
            "minute" or "mi" or "n" => (long)Math.Floor((Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute)).TotalMinutes),
            "second" or "ss" or "s" => (long)Math.Floor((Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond)).TotalSeconds),
            _ => (long)(y - x).TotalMilliseconds
        };
    }

    static DateTime Trunc(DateTime d, long ticks) => new DateTime(d.Ticks - d.Ticks % ticks);

    static object DateAdd(string unit, long n, object d)
    {
        if (d == null || d is DBNull) return null;
        var x = Values.ToDateTime(d);
        x = unit switch
        {
            "year" or "yy" or "yyyy" => x.AddYears((int)n),
            "month" or "mm" or "m" => x.AddMonths((int)n),
            "day" or "dd" or "d" => x.AddDays(n),
            "hour" or "hh" => x.AddHours(n),
            "minute" or "mi" or "n" => x.AddMinutes(n),
            "second" or "ss" or "s" => x.AddSeconds(n),
            _ => x.AddMilliseconds(n)
        };
        return x.ToString(Values.DateFormat, CultureInfo.InvariantCulture);
    }

    /// <summary>LIKE with the server's case-insensitive Polish comparison ( % _ [..] ).</summary>
    static long? Like(string pattern, string s)
    {
        if (pattern == null || s == null) return null;
        var rx = new System.Text.StringBuilder("^");
        for (int i = 0; i < pattern.Length; i++)
        {
            char ch = pattern[i];
            if (ch == '%') rx.Append(".*");
            else if (ch == '_') rx.Append('.');
            else if (ch == '[')
            {
                int e = pattern.IndexOf(']', i + 1);
                if (e < 0) { rx.Append("\\["); continue; }
                string set = pattern.Substring(i + 1, e - i - 1);
                rx.Append('[').Append(set.StartsWith("^") ? "^" + System.Text.RegularExpressions.Regex.Escape(set[1..]) : System.Text.RegularExpressions.Regex.Escape(set).Replace("\\-", "-")).Append(']');
                i = e;
            }
            else rx.Append(System.Text.RegularExpressions.Regex.Escape(ch.ToString()));
        }
        rx.Append('$');
        return System.Text.RegularExpressions.Regex.IsMatch(s, rx.ToString(), System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.CultureInvariant) ? 1 : 0;
    }
}
