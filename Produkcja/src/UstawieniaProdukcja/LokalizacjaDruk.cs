/*
 * Carries four text fields describing a location for printing, including its EAN13 value, without
 * any validation.
 */
using adWspolne;
using adBazaProdukcja.Encje;
using adBazaProdukcja;

namespace Produkcja.UstawieniaProdukcja
{
    public class LokalizacjaDruk
    {
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Magazyn { get; set; }
        public string EAN13 { get; set; }
    }
}
