namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// The only member is 1, so the default 0 is unnamed.
    /// </summary>
    public enum RodzajElementuLokalizacjiWMS
    {
        Masowy=1,

        // Other names the callers use for a bulk item held in a location's ElementyMasowe.
        ElementyMasowe=Masowy,
        NaOneKgProdukcyjneMasowoObiegowe=Masowy,
        Towar=Masowy,
        TowarMasowy=Masowy,
        TowarWMS=Masowy
    }
}
