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

        /// <summary>
        /// The name the callers use for "none set", which is the default.
        /// </summary>
        Brak=Domyslnie
    }
}
