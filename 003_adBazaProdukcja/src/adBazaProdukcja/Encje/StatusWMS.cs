namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Nieaktywny is 0 and therefore the default.
    /// </summary>
    public enum StatusWMS
    {
        Nieaktywny=0,
        Aktywny=1,
        Masowy=4,
        Usunieta=5,
        WydanieZewnetrzne=6,

        /// <summary>
        /// The name the callers use for a label not (yet) in the warehouse, the default.
        /// </summary>
        Brak=Nieaktywny,

        // States of their own: a label not found at a stocktake (damaged), one held by a
        // stocktake, and one in automatic issue.
        Uszkodzony=2,
        WMSInwentaryzacja=3,
        WMSAutoWydanie=7,

        // Other names the callers use: a label created and not yet (or no longer) placed, one
        // active at its location, and a bulk one.
        Domyślny=Nieaktywny,
        Puste=Nieaktywny,
        Utworzona=Nieaktywny,
        Oczekujace=Nieaktywny,
        UtworzonyKonfekcjonowanie=Nieaktywny,
        Dostepne=Aktywny,
        Przydzielony=Aktywny,
        Zajety=Aktywny,
        Przyjeta=Aktywny,
        WLokalizacji=Aktywny,
        Zaakceptowany=Aktywny,
        DoPrzeniesienia=Aktywny,
        NieZakonczona=Aktywny,
        MasoweOczekiwaniew=Masowy,
        StanowiMasowa=Masowy
    }
}
