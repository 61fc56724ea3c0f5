/*
 * Entity for one employee entry, tied to an IPracownikERP and carrying arrays of IAbsencjaERP and
 * IEcpGodzinaERP. Data and DataDo are both nullable.
 */
using System;
using System.Data.SqlClient;

namespace tordeTo.Encje
{
    public interface IEcpZapisERP: IEncja
    {
        int Pracownik_Id { get; }
        IPracownikERP Pracownik { get; set; }
        IAbsencjaERP[] Absencje { get; set; }
        IEcpGodzinaERP[] EcpGodziny { get; set; }
        DateTime? Data { get; set; }
        DateTime? DataDo { get; set; }
        RodzajZapisuERP RodzajZapisu { get; set; }
        /// <summary>
        /// The Korekta group holds PrzedKorekta as a string, KorektaPrzedRodzajZapisu as an enum,
        /// who as the int KorektaKto and when as a nullable date.
        /// </summary>
        bool Korekta { get; set; }
        string PrzedKorekta { get; set; }
        DateTime? KorektaKiedy { get; set; }
        int KorektaKto { get; set; }
        bool KorektaRozliczWyplata { get; set; }
        int KorektaIdRozliczajacejWyplaty { get; set; }
        KorektaPrzedRodzajZapisuERP KorektaPrzedRodzajZapisu { get; set; }
    }
}
