namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Do_Akceptacji is 0 and therefore the default.
    /// </summary>
    public enum StatusProdukcji
    {
        Do_Akceptacji=0,
        Zaakceptowane=1,

        // A state of its own: the filter value for allocations whose production is not known
        // yet (none is registered, so only those without production match).
        Nieznany=2,

        // Other names the callers use for registered production not yet accepted (declared,
        // reported, finished at the station, planned or in progress, or with acceptance undone).
        Oczekująca_akceptacji=Do_Akceptacji,
        Deklaracja=Do_Akceptacji,
        Zarejestrowana=Do_Akceptacji,
        RaportowaneWPOprzydzialu=Do_Akceptacji,
        ToSa=Do_Akceptacji,
        Wykonana=Do_Akceptacji,
        Zakonczona=Do_Akceptacji,
        Nowa=Do_Akceptacji,
        Nierozpoczeta=Do_Akceptacji,
        Nierozpoczęta=Do_Akceptacji,
        NierozpoczętaW=Do_Akceptacji,
        Niewykonana=Do_Akceptacji,
        Planowana=Do_Akceptacji,
        Zaplanowana=Do_Akceptacji,
        Przygotowana=Do_Akceptacji,
        Odłożona=Do_Akceptacji,
        TrwajacaWRealizacji=Do_Akceptacji,
        WTrakcie=Do_Akceptacji,

        // ... and for accepted production.
        ZAAKCEPTOWANE=Zaakceptowane,
        Zatwierdzony=Zaakceptowane,
        Zakończona=Zaakceptowane,
        Zakończone=Zaakceptowane,
        Zrealizowana=Zaakceptowane
    }
}
