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
        // Other names the callers use: a receipt sticker of goods with a delivery code, and the simple
        // handwritten sticker (the kind that WMS operations accept).
        TowarGT=PZ,
        ProstaAktywna=TowarPlaski,
        EtykietaDataYzatwierdzenia=TowarPlaski,
        J_JednoorazowaZReki=TowarPlaski,
        PustaPaleta=TowarPlaski
    }
}
