// adLicencja.Licencja: the licence of the maker's licence library (not shipped).
// STAND-IN: the maker's key verification is not available. Wczytaj stands in for it and refuses
// every key, so a licence read from a key never grants anything; no key is made anywhere. The
// program's own code (Ustawienia.Handler.UstawLicencje / LicencjaProgramu) is what sets a licence
// state, e.g. in tests.
using System;

namespace adLicencja
{
    public class Licencja
    {
        public int Id { get; set; }
        public string Klucz { get; set; }
        public RodzajPosiadanejLicencji Rodzaj { get; set; }
        public string NIP { get; set; }
        public int OpiekunId { get; set; }
        public DateTime DataWystawienia { get; set; }
        public DateTime DataWygasniecia { get; set; }

        /// <summary>
        /// Reads the licence from its key. Stand-in for the maker's verification: every key is
        /// refused, the licence stays Brak, and err says why.
        /// </summary>
        public bool Wczytaj(out string err, string klucz)
        {
            Rodzaj = RodzajPosiadanejLicencji.Brak;
            NIP = null;
            DataWystawienia = DateTime.MinValue;
            DataWygasniecia = DateTime.MinValue;
            err = string.IsNullOrWhiteSpace(klucz) ? "Brak klucza licencji" : "Klucz licencji nie został przyjęty";
            return false;
        }

        public override string ToString()
        {
            return Rodzaj.ToString() + (NIP != null ? " (NIP " + NIP + ")" : "") + " do " + DataWygasniecia.ToString("dd.MM.yyyy");
        }

        /// <summary>The kinds of licence term, as values of RodzajPosiadanejLicencji (the type of Rodzaj).</summary>
        public static class RodzajLicencji
        {
            public const RodzajPosiadanejLicencji LicencjaCzasowa = RodzajPosiadanejLicencji.LicencjaCzasowa;
            public const RodzajPosiadanejLicencji LicencjaPrawna = RodzajPosiadanejLicencji.LicencjaPrawna;
            public const RodzajPosiadanejLicencji LicencjaPrawnaBezNexo = RodzajPosiadanejLicencji.LicencjaPrawnaBezNexo;
        }
    }
}
