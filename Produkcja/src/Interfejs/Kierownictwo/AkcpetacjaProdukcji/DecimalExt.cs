/*
 * Extension methods that divide a decimal by 100 when the format string contains "%" and multiply
 * it back for the reverse; other formats leave the value unchanged, and the nullable overloads
 * return null for null.
 */
using System;
using System.Linq;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    public static class DecimalExt
    {
        public static decimal ValueNaProcent(this decimal val, string format)
        {
            // For example, 25 with format "0.0%" becomes 0.25.
            if (format.Contains("%"))
                return val / 100m;
            return val;
        }
        public static decimal? ValueNaProcent(this decimal? val, string format)
        {
            if (val == null)
                return null;
            if (format.Contains("%"))
                return val / 100m;
            return val;
        }
        public static decimal ProcentNaValue(this decimal pro, string format)
        {
            // Inverse of ValueNaProcent: 0.25 with "0.0%" gives 25 again.
            if (format.Contains("%"))
                return pro * 100m;
            return pro;
        }
        public static decimal? ProcentNaValue(this decimal? pro, string format)
        {
            if (pro == null)
                return null;
            if (format.Contains("%"))
                return pro * 100m;
            return pro;
        }
    }
}
