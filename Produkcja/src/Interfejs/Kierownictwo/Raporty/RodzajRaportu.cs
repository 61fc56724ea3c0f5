/*
 * Report kinds in two ranges: negative values for the Talnerio and W2 reports, and positive values
 * 1 to 14 for the rest.
 */
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Raporty
{
    public enum RodzajRaportu
    {
        TalnerioProdukcjaNaStan = -100,
        W2WydajnoscPracownikow = -101,
        /// <summary>
        /// The value -1010 stays negative and apart from -101 and -102. Enum values must stay
        /// distinct, because a duplicate value makes two names aliases of one value.
        /// </summary>
        W2WydajnoscPracownikow2023 = -1010,
        TalnerioLutowIPowierzchni = -102,


        DetaliZniszczonych = 1,
        ZaplanowanejProdukcji = 2,
        ZestawienieCzasuPracyPracownika = 3,
        PrzydziałówBrygadzistów = 4,
        ZestawienieNorm = 5,
        NormayProdukcji = 6,
        KreatorZlecen = 7,
        WydaniaNaProdukcje = 8,
        WynikiProdukcji = 9,
        WynikiTestow = 10,
        Zapasow = 11,
        RuchowNaStanowiska = 12,
        WynikiProdukcjiZgrupowane = 13,
        KalendarzWynikowProdukcji = 14
    }
}
