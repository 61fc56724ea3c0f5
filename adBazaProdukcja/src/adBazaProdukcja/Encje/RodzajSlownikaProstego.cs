namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NONE is 0 and therefore the default.
    /// </summary>
    public enum RodzajSlownikaProstego
    {
        NONE = 0,
        NotatkaPracownika = 1,

        NotatkaZlecenia = 2 // notes for production orders
    }
}
