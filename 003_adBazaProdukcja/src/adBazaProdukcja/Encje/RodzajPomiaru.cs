namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NONE is 0 and therefore the default.
    /// </summary>
    public enum RodzajPomiaru
    {
        NONE=0,
        Zprodukcji = 1,

        Pomiar = Zprodukcji // another name the callers use for a measurement taken in production
    }
}
