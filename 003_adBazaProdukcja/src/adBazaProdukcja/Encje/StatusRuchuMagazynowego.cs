namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// No zero member; TylkoZapisane is 1 and Zaakceptowane is 2.
    /// </summary>
    public enum StatusRuchuMagazynowego
    {
        TylkoZapisane=1,
        Zaakceptowane=2,

        // Other names the callers use: a movement saved or prepared and not yet accepted, and one
        // accepted (settled in the ERP, finished).
        Przygotowany=TylkoZapisane,
        Tworzony=TylkoZapisane,
        W_trakcie=TylkoZapisane,
        roboczy=TylkoZapisane,
        Oczekujący=TylkoZapisane,
        Zaakceptowany=Zaakceptowane,
        Zatwierdzony=Zaakceptowane,
        zatwierdzony=Zaakceptowane,
        ZaakceptowanyIWykonany=Zaakceptowane,
        Rozliczony=Zaakceptowane,
        Zakonczony=Zaakceptowane
    }
}
