namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// GetNapis maps each warehouse movement kind to its display label; any value without a case
    /// falls through to "-".
    /// </summary>
    public static class ExRodzajRuchuMagazynowego
    {
        public static string GetNapis(this RodzajRuchuMagazynowego rodzaj)
        {
            switch (rodzaj)
            {
                case RodzajRuchuMagazynowego.WydanieNaProdukcję: return "Wydanie na produkcję";
                case RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję: return "Wydanie nadmiarowe na produkcję";
                case RodzajRuchuMagazynowego.PrzyjęcieZProdukcji: return "Przyjęcie z produkcji";
            }

            return "-";
        }
    }
}
