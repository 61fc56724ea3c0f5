namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Nieaktywny is 0 and therefore the default; values 2 and 3 are unused.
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
        Brak=Nieaktywny
    }
}
