namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Flag colours numbered 1 to 8. NONE is 0, so it is the default.
    /// </summary>
    public enum KolorFlagi
    {
        NONE = 0,
        Czerwony=1,
        Zielony=2,
        Niebieski=3,
        Zolty=4,
        Rozowy=5,
        Blekit=6,
        Czarny=7,        
        Bialy=8,
    }
}
