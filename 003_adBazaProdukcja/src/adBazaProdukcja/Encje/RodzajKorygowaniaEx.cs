namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Only NONE exists, so every value is 0.
    /// </summary>
    public enum RodzajKorygowaniaEx
    {
        NONE=0,

        // Other names the callers use for a new norm's default.
        BezKorygowania = NONE,
        Jak_Operacje = NONE,
        NiezdefiniowaneDlaMag = NONE,
        Tylko_wyrob = NONE
    }
}
