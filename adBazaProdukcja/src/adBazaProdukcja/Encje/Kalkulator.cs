using adWspolne;
using adBaza;
using System.Data.SqlClient;
using tordeTo;
using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    public class Kalkulator
    {
        public decimal CenaSztuka { get; set; }
        public decimal Ilosc { get; set; }
        public decimal Cena { get; set; }
        public decimal CenaOstateczna { get; set; }
        public decimal C_Wartosc(RodzajTowaruERP rodzaj)
        {
            // Usluga quantities are minutes, priced per hour: 90 at 40 per hour gives (90 / 60)
            // * 40 = 60. Every other kind is quantity times unit price.
            if (rodzaj == RodzajTowaruERP.Usluga) return (Ilosc / 60) * CenaSztuka;
            else return Ilosc * CenaSztuka;
        }

        public decimal C_Zysk(RodzajTowaruERP rodzaj)
        {
            // Zero quantity or unit price returns 0 instead of dividing by a zero base value. The
            // result is a fraction: value 100 at price 125 gives 0.25.
            if (Ilosc == 0 || CenaSztuka == 0) return 0;
            else if (rodzaj == RodzajTowaruERP.Usluga) return (Cena / ((Ilosc / 60) * CenaSztuka)) - 1;
            else return (Cena / (Ilosc * CenaSztuka)) - 1;
        }

        public decimal C_Upust()
        {
            // Returns a fraction: price 200 with final price 180 gives 1 - 0.9 = 0.1. Zero price
            // returns 0 instead of dividing by zero.
            if (CenaSztuka == 0 || Cena == 0) return 0;
            else return 1 - (CenaOstateczna / Cena);
        }

        public decimal C_ZyskOstateczny(RodzajTowaruERP rodzaj)
        {
            // Same base value and zero guard as C_Zysk, measured against the final price instead
            // of the price.
            if (CenaSztuka == 0 || Ilosc == 0) return 0;
            else if (rodzaj == RodzajTowaruERP.Usluga) return (CenaOstateczna / ((Ilosc / 60) * CenaSztuka)) - 1;
            else return (CenaOstateczna / (Ilosc * CenaSztuka)) - 1;
        }

        public Kalkulator()
        {
        }

        /// <summary>
        /// zysk and upust are multipliers: 10 * 3 * 1.2 gives price 36, then * 0.9 gives final
        /// price 32.4. Usluga minutes are not converted to hours here.
        /// </summary>
        public Kalkulator(decimal cena_szt, decimal ilosc, decimal zysk, decimal upust)
        {
            CenaSztuka = cena_szt;
            Cena = cena_szt * ilosc * zysk;
            CenaOstateczna = cena_szt * ilosc * zysk * upust;
            Ilosc = ilosc;
        }

    }

}
