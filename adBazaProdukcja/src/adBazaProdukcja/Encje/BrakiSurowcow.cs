using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Shortage row for one raw material; the constructor fills only the named fields, so
    /// PotrzebaSzt2 and NaStanieSzt2 always start at 0 and are set elsewhere if at all.
    /// </summary>
    public class BrakiSurowcow
    {
        public decimal PotrzebaSzt2 = 0;
        public decimal NaStanieSzt2 = 0;

        public ITowarERP Towar;

        public string KodDostawy;

        public bool Masowy;

        public decimal WkomplecieSzt;

        /// <summary>
        /// Ile wymagane jak nie wyjdzie w produkcji w tej wersji. Do pokazania.
        /// </summary>
        public decimal PotrzebaSzt;

        /// <summary>
        /// Ile jest na magazynie. (bez ERP)
        /// </summary>
        public decimal NaStanieSzt;

        /// <summary>
        /// Na stanie tyle, ile jeszcze zarezerwowane przez magazynierów.
        /// </summary>
        public decimal NaStanieSzt_2;

        /// <summary>
        /// Arguments are stored as given, with no checks; a null _Towar or _KodDostawy is kept as
        /// null.
        /// </summary>
        public BrakiSurowcow(ITowarERP _Towar, string _KodDostawy, bool _Masowy, decimal _WkomplecieSzt, decimal _PotrzebaSzt, decimal _NaStanieSzt, decimal _NaStanieSzt_2)
        {
            Towar = _Towar;
            KodDostawy = _KodDostawy;
            Masowy = _Masowy;
            WkomplecieSzt = _WkomplecieSzt;
            PotrzebaSzt = _PotrzebaSzt;
            NaStanieSzt = _NaStanieSzt;
            NaStanieSzt_2 = _NaStanieSzt_2;
        }
    }
}
