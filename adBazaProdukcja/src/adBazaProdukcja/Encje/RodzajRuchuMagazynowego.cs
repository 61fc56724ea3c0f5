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
    }
}
