namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Harmonogram is 0 and therefore the default.
    /// </summary>
    public enum RodzajEwidencjiCzasu
    {
        Harmonogram=0,
        Kadry=1,

        // Other names the callers use: hours from the company calendar (HarmonogramPracy), or from the HR
        // records (Pracownik.PobierzGodzinyPracy).
        Czas_pracy=Harmonogram,
        Zmianowa=Harmonogram,
        Pracownik=Harmonogram,
        Wejscia_wyjscia=Kadry,
        Czasowa=Kadry
   }
}
