namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// No zero member; this enum has the same numbers as StatusRuchuMagazynowego.
    /// </summary>
    public enum StatusRuchuNaStanowisko
    {
        TylkoZapisane=1,
        Zaakceptowane=2,

        // Other names the callers use: a movement saved and not yet accepted, and one accepted.
        Nowy=TylkoZapisane,
        Utworzony=TylkoZapisane,
        Zatwierdzony=Zaakceptowane,
        Zrealizowany=Zaakceptowane
    }
}
