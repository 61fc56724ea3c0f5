/*
 * Shared by IKalendarzDzienERP and IKalendarzWyjatekERP; MinutDziennych and MinutNocnych are
 * TimeSpan values, not integer counts.
 */
using System;
using System.Data.SqlClient;

namespace tordeTo.Encje
{
    public interface IDzienPracyERP: IEncja
    {
        string Nazwa { get; set; }
        RodzajDniaERP RodzajDnia { get; set; }
        TimeSpan MinutDziennych { get; set; }
        TimeSpan MinutNocnych { get; set; }
    }
}
