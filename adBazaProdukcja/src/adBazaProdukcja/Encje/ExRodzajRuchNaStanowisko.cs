/*
 * Maps each RodzajRuchNaStanowisko value to a Polish display label, and returns "-" for any value
 * without a case.
 */
namespace adBazaProdukcja.Encje
{
    public static class ExRodzajRuchNaStanowisko
    {
        public static string GetNapis(this RodzajRuchNaStanowisko sz)
        {
            switch (sz)
            {
                case RodzajRuchNaStanowisko.RuchNaStanowisko: return "Wydanie na stanowisko";
                case RodzajRuchNaStanowisko.RuchZeStanowiska: return "Przyjęcie ze stanowiska";
                case RodzajRuchNaStanowisko.RozchodzWewnetrzny: return "Rozchód na stanowisku";
            }

            return "-";
        }
    }
}
