namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Only 1 and 6 are used; the default 0 is unnamed.
    /// </summary>
    public enum StatusPalety
    {
        Aktywna=1,
        Usunieta=6,

        // Other names the callers use: a pallet in use (new, planned, set aside), and one taken out
        // of use (cancelled, deactivated, archived, rebooked, its RW withdrawn), which still
        // counts only where it stands on a document.
        Niezatwierdzona=Aktywna,
        Planowana=Aktywna,
        Odlozona=Aktywna,
        Anulowana=Usunieta,
        Dezaktywowana=Usunieta,
        Zdezaktywowana=Usunieta,
        Zarchiwizowana=Usunieta,
        WycofanoDokumentRw=Usunieta,
        przeksiegowane=Usunieta,
        PobranoBlokada=Usunieta,
        Z=Usunieta
    }
}
