namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// No zero member; values run from 1 to 4.
    /// </summary>
    public enum RodzajInwentaryzacji
    {
        Lokalizacji=1,
        Produktu=2,
        Masowa=3,
        Zaginione=4,

        // Other names the callers use: per warehouse (bulk), per product, of the lost items, and the WMS
        // count window's kinds (a location's quantity, a label in the count's location, a label in a
        // location of the hall, a label with no location).
        Magazynowa=Masowa,
        Produktow=Produktu,
        Zaginionych=Zaginione,
        WMS_BrakiLokalizacje=Masowa,
        WMS_LokalizacjaINieskan=Lokalizacji,
        WMS_LokalizacjaINieZgadza=Produktu,
        WMS_LokalizacjaPusta=Zaginione
    }
}
