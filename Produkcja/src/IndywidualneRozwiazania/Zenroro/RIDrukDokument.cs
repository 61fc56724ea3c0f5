/*
 * Plain string fields of one document header plus a list of RIDrukPozycja rows; with no logic
 * here, callers must format every value before assigning it.
 */
using System.Collections.Generic;

namespace Produkcja.IndywidualneRozwiazania.Zenroro
{
    public class RIDrukDokument
    {
        public RIDrukDokument() { }

        public string MiejsceWyst { get; set; }
        public string DataWyst { get; set; }
        public string DataWystENG { get; set; }
        public string Odbiorca { get; set; }
        public string OdbiorcaAdres { get; set; }
        public string OdbiorcaKodMiasto { get; set; }
        /// <summary>
        /// Not created by the constructor, so it stays null until a caller assigns a list.
        /// </summary>
        public List<RIDrukPozycja> Pozycje { get; set; }
        public string WZnumer { get; set; }
        public string WZnumerENG { get; set;}
        public string SumaMas { get; set; }
        public string Uwagi { get; set; }
        public string UwagiENG { get; set; }
        public string Wystawil { get; set; }
        public string Odebral { get; set; }
        public string Numerator { get; set; }
    }
}
