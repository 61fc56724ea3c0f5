using adWspolne;

namespace ProdukcjaNX
{
    /// <summary>
    /// Variables of the RWzOdrzutow transaction, under the names WystawRWNaOdrzuty passes them:
    /// each reject as (item kind, item id, quantity, description), the delivery code, the
    /// display flag, the warehouse id, the remarks, the RW category id and the defined RW id.
    /// </summary>
    public sealed class ParametryRWNaOdrzuty
    {
        public Tuple2<int, int, decimal, string>[] RWodrzutIloscOpis { get; set; }
        public string kodDostawyRW { get; set; }
        public bool wyswietl { get; set; }
        public int id_magazynu { get; set; }
        public string uwagi { get; set; }
        public int katRWo { get; set; }
        public int defRWo { get; set; }
    }
}
