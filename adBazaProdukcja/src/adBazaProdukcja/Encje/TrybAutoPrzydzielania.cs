namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Domyslnie is 0 and therefore the default.
    /// </summary>
    public enum TrybAutoPrzydzielania
    {
        Domyslnie=0,
        NaKoniec=1,
        Na3miejsce=2,
        WedlugTerminu=3,
        WedlugMaszyny=4,

        /// <summary>Further modes the norm form, the importer and the customer solutions set.</summary>
        Rownomiernie=5,
        WgObciazenia=6,
        WgPriorytetu=7,
        Ktem16mm=8,
        NajwiekszyKtem=9,
        Plasko=10,
        Zakatny=11,
        Objetosc=12,
        Plan=13,
    }
}
