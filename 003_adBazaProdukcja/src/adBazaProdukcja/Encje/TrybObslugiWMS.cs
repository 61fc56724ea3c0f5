namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Brak is 0 and therefore the default.
    /// </summary>
    public enum TrybObslugiWMS
    {
        Brak=0,
        WP=1,
        Zawieszka=2,

        // Other names the callers use: no WMS handling (module off, or a non-WMS product); the
        // standard or bulk placement of the result (WP); per-position handling with hanging labels.
        BrakObslugi=Brak,
        NieWykryto=Brak,
        Standard=WP,
        Masowy=WP,
        Jednopozycyjny=Zawieszka
    }
}
