namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Declared out of numeric order (1, 20, 2, 3, 4, 30); compare by value, not by position.
    /// </summary>
    public enum StatusEtykietaPozycjiZlecenia
    {
        CzekaNaKontroleJakosci = 1,
        CofnieteDoNaprawy = 20,
        Sprawdzone = 2,
        PodniesionePrzezWozek = 3,
        OdstawionePrzezWozek = 4,
        Wyslane=30,

        // States of their own: a label whose quantity was lowered or raised.
        IloscObniżona=5,
        IloscZwiekszona=6,
    }
}
