namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// There is a gap between 1 and 10; keep the numbers as they are.
    /// </summary>
    public enum RodzajNaklejki
    {
        NONE=0,
        PZ=1,
        TowarPlaski=10,

        /// <summary>A sticker printed with the WP label pattern (F_Glowne's print queue).</summary>
        NAKeleton=2,
    }
}
