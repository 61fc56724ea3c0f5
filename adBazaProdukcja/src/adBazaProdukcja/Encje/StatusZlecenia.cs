namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// TylkoZapisane is 10 but declared first; the default 0 matches no named member.
    /// </summary>
    public enum StatusZlecenia
    {
        TylkoZapisane=10, // nie mozna dodawac przydzialu
        Aktywne=1, // mozna dodawac przydzialy
        Wycofywane=2, // nie mozna dodawac przydzialu AlE  mozna dzialac na juz przydzielonych elementach
        AnulowaneZakonczone=3, //nie mozna przydzielic, nie mozna dzialac
        Zakonczone=4, //nie mozna przydzielic, nie mozna dzialac

        // Names of their own: the list filter for active and withdrawn orders together, and an
        // order under technical correction.
        AktywneIWycofane=5,
        Tech_POPRAWA=6,
    }
}
