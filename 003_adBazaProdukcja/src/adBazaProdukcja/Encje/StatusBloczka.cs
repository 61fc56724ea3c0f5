namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// No zero member, so the default value is unnamed.
    /// </summary>
    public enum StatusBloczka
    {
        Otwarty=1,
        Zamknięty=2,

        // Other names the callers use for a block still running (no end yet), and for a finished one.
        Aktywny=Otwarty,
        AktywnyPlanowany=Otwarty,
        RealizacjaKoszyka=Otwarty,
        Rozpoczety=Otwarty,
        START=Otwarty,
        WTrakcie=Otwarty,
        STOP=Zamknięty,
        Zakonczony=Zamknięty,
        ZrealizowanyPlanowany=Zamknięty
    }
}
