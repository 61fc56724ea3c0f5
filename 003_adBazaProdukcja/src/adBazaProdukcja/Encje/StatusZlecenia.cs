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

        // Other names the callers use for a draft: saved, new, not (yet) accepted or ordered.
        Zapisane=TylkoZapisane,
        Szkic=TylkoZapisane,
        Utworzone=TylkoZapisane,
        Planowanie=TylkoZapisane,
        Niezaakceptowane=TylkoZapisane,
        ZatwierdzoneBezUwag=TylkoZapisane,
        DoAkceptacji=TylkoZapisane,
        Niezlecony=TylkoZapisane,
        AnulowanyNowy=TylkoZapisane,

        // ... for an accepted order in progress.
        Zaakceptowane=Aktywne,
        Otwarte=Aktywne,
        WToku=Aktywne,
        Zlecony=Aktywne,
        ZwolnionoDoProdukcji=Aktywne,
        RozpoczetePrzygotowania=Aktywne,
        ToDo=Aktywne,

        // ... for one being withdrawn (its cancelled allocations still to be settled).
        Wycofane=Wycofywane,
        Zatwierdzone=Wycofywane,
        Rozpoczęte=Wycofywane,
        Wykonywane=Wycofywane,
        CzesciowyPobrano=Wycofywane,

        // ... for a cancelled and for a finished one.
        Anulowane=AnulowaneZakonczone,
        Zakończone=Zakonczone,
        Zakonczony=Zakonczone,
        Zrealizowane=Zakonczone
    }
}
