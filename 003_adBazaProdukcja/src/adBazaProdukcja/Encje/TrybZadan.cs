namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// DOWOLNE is 0 and therefore the default.
    /// </summary>
    public enum TrybZadan
    {
        DOWOLNE=0,
        TylkoAkordowe=1,
        TylkoKolejkowe=2,

        // Other names the callers use for piecework-only stations (they take the piecework estimates).
        Akord = TylkoAkordowe,
        akord = TylkoAkordowe,
        Akordowe = TylkoAkordowe,
        Akordowo = TylkoAkordowe,
        Akordowy = TylkoAkordowe,
        AkordKross = TylkoAkordowe,
        Ciągły = TylkoAkordowe,
        ZtablicyWyklejanejAnkiet = TylkoAkordowe,
        // Other names the callers use for queue-only stations (their assignments are never piecework).
        Godzinowo = TylkoKolejkowe,
        Godzinowy = TylkoKolejkowe,
        Indywidualne = TylkoKolejkowe,
        baza = TylkoKolejkowe


    }
}
