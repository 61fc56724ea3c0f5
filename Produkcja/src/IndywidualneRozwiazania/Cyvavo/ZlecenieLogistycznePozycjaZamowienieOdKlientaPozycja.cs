using System;

namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    /// <summary>
    /// Plain data holder with no logic, so any rule about how these fields relate is kept by
    /// whoever fills them, not here.
    /// </summary>
    public class ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja
    {
        public int Id { get; set; }
        public int ZamowienieOdKlientaId { get; set; }
        public int ZamowienieOdKlientaPozycjaId { get; set; }
        public int ZlecenieId { get; set; }
        public int ZlecenieLogistyczneId { get; set; }
        public int ZleceniePozycjaId { get; set; }

        public int TowarId { get; set; }
        public decimal Ilosc { get; set; }
        public string Jm { get; set; }
        public decimal IloscMag { get; set; }
        public string JmMag { get; set; }
        /// <summary>
        /// Nullable, unlike the other quantities, so a missing ready quantity stays distinct from
        /// zero.
        /// </summary>
        public decimal? IloscGotowa { get; set; }
        public string Status { get; set; }
        public bool Zablokowane { get; set; }
        public bool Nietypowa { get; set; }
        public bool Anulowana { get; set; }
        public string ZTNumerPelny { get; set; }
        /// <summary>
        /// Non-nullable, so an unset deadline reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime ZTTermin { get; set; }

        private string towar;
        /// <summary>
        /// The product's code (symbol), as the linking code compares it with ITowarERP.Kod. The loaders read
        /// TowarId only, so the code is read from the ERP on first use.
        /// </summary>
        public string Towar
        {
            get
            {
                if (towar == null)
                {
                    tordeTo.Encje.ITowarERP t;
                    string err;
                    towar = Program.BazaMagazyn.Towary.PobierzTowar(out t, out err, TowarId) && t != null ? t.Symbol : "";
                }
                return towar;
            }
            set { towar = value; }
        }

        /// <summary>
        /// The line's figures under the names the linking code reads: lp orders the lines (their Id, in the
        /// order they were written), zapotrzebowania is the quantity still needed (warehouse quantity less the
        /// ready one) and status is the line's status.
        /// </summary>
        public DaneLinii Dane
        {
            get { return new DaneLinii { lp = Id, zapotrzebowania = IloscMag - (IloscGotowa ?? 0m), status = Status }; }
        }

        public class DaneLinii
        {
            public int lp;
            public decimal zapotrzebowania;
            public string status;
        }
    }
}
