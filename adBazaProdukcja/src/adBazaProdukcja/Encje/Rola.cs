namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// User roles, declared out of numeric order. Values run 0 to 7, plus Serwisant 10.
    /// </summary>
    public enum Rola
    {
        BezUprawnien = 0,
        Szef = 1,
        Kierownik = 2,
        Brygadzista = 3,
        Analityk = 6,
        BezRoli = 7,
        Technolog_OLD_OLD = 4,
        Pracownik = 5,
        Serwisant=10,
    }
}
