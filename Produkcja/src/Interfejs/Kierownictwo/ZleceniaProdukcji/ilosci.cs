/*
 * Plain data holder pairing a decimal amount with two independent boolean flags.
 */
using System.Data.SqlClient;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    class Ilosci
    {
        public decimal ilosc { get; set; }
        public bool rozbic { get; set; }
        public bool przeliczyc { get; set; }


    }
}
