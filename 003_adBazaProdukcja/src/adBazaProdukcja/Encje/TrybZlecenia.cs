namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NONE is -1, so Prosty (0) is the default value.
    /// </summary>
    public enum TrybZlecenia
    {
        NONE=-1,
        Prosty=0,
        Kaskadowy=1,

        // Other names the callers use: no mode (to be decided), a simple order, and a cascade order
        // (with dependencies between its items).
        ToDecyzji=NONE,
        Normalny=Prosty,
        Zaawansowany=Kaskadowy,
        NaZlecenie=Kaskadowy,
        Obsluga=Kaskadowy,
        REALIZACJA=Kaskadowy,
        DysponujacyPrzydzial=Kaskadowy,
        Wplywowy=Kaskadowy
    }
}
