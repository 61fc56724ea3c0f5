namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NONE is 0 and therefore the default.
    /// </summary>
    public enum StatusExLokalizacjiWMS
    {
        NONE = 0,
        Podejrzana = 1,

        // Other names the callers use: no extra status, and a location to be checked (cleared by a stocktaking).
        Brak = NONE,
        Normalny = NONE,
        Wolna = NONE,
        Podejrzane = Podejrzana,
        Inwentaryzacja = Podejrzana
    }
}
