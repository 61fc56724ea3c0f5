namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NONE is 0; the Wymaga variants run from 2 to 5.
    /// </summary>
    public enum RodzajPrzygotowania
    {
        NONE=0,        
        NieWymaga=1,
        Wymaga=2,
        WymagaProste=3,
        WymagaBezMM=4,
        WymagaProsteBezMM=5,

        /// <summary>
        /// Other names the callers use: no preparation, and the preparation (drying) an old yes/no flag meant.
        /// </summary>
        Brak=NieWymaga,
        Suszenie=Wymaga,
    }
}
