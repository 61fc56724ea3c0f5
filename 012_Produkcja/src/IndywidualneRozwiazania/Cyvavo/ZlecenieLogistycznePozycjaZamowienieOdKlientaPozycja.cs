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
    }
}
