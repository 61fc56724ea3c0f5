/*
 * One row of RIDrukDokument.Pozycje, held as strings stored exactly as assigned, with no parsing
 * or checks.
 */
namespace Produkcja.IndywidualneRozwiazania.Zenroro
{
    public class RIDrukPozycja
    {
        public RIDrukPozycja() { }

        public string Lp { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string FSC { get; set; }
        public string NrZamowienia { get; set; }
        public string Ilosc { get; set; }
        public string Jm { get; set; }
        public string Masa { get; set; }
        /// <summary>
        /// Set separately from Masa and Ilosc; nothing here multiplies or checks them.
        /// </summary>
        public string MasaCalkowita { get; set; }
        public string Kod { get; set; }
        public string Kod2 { get; set; }
    }
}
