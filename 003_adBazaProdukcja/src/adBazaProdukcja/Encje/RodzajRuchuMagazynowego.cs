namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// No zero member; the kinds run from 1 to 11.
    /// </summary>
    public enum RodzajRuchuMagazynowego
    {
        WydanieNaProdukcję=1,
        WydanieNadmiaroweNaProdukcję=2,
        PrzyjęcieZProdukcji=3,
        PrzyjecieZProdukcji=PrzyjęcieZProdukcji, // another spelling the callers use

        // Kinds of their own: corrections of issued and of received quantities, the type-5 PWZ
        // issue, a transfer between warehouses, moves to and from the hall's auxiliary warehouse,
        // a reservation and a receipt on a call-off.
        KorektaRozchodu=4,
        WydaniePWZTypu5=5,
        KorektaPrzychodu=6,
        przesuniecieMiedzyMagazynami=7,
        DoMagazynuPomocniczego=8,
        ZWMagazynuPomocniczego=9,
        Rezerwacja=10,
        PrzyjecieZOdwolania=11,
        KorektaIlości=KorektaRozchodu,
        PrzesunięcieMiedzyMagazynem=przesuniecieMiedzyMagazynami,
        PrzesunięcieReaizacji=przesuniecieMiedzyMagazynami,

        // Other names the callers use for an issue to production (RW; on the station, its receipt).
        Wydanie=WydanieNaProdukcję,
        RW=WydanieNaProdukcję,
        ZWMagazynu=WydanieNaProdukcję,
        WydanieSurowcaPodPrzydział=WydanieNaProdukcję,
        Pobranie=WydanieNaProdukcję,
        PobranieSurowców=WydanieNaProdukcję,
        Produkcja=WydanieNaProdukcję,
        WydaniePWZ=WydanieNaProdukcję,
        WyWewn=WydanieNaProdukcję,
        przyjecieWewnetrzne=WydanieNaProdukcję,

        // ... for an extra issue beyond the need (RWN), checked against stock only.
        WydanieNadmiarowe=WydanieNadmiaroweNaProdukcję,
        RWN=WydanieNadmiaroweNaProdukcję,
        PW_Magazyn=WydanieNadmiaroweNaProdukcję,

        // ... for a receipt back from production (PW, a return; on the station, its issue).
        Przyjęcie=PrzyjęcieZProdukcji,
        PW=PrzyjęcieZProdukcji,
        PW_Produkcja=PrzyjęcieZProdukcji,
        PrzyjecieNadmiarowe=PrzyjęcieZProdukcji,
        Zwrot=PrzyjęcieZProdukcji,
        OdłożenieSurowców=PrzyjęcieZProdukcji,
        WydanieZPrzydziału=PrzyjęcieZProdukcji,
        PrModelowa=PrzyjęcieZProdukcji,
        wydanieWewnetrzne=PrzyjęcieZProdukcji
    }
}
