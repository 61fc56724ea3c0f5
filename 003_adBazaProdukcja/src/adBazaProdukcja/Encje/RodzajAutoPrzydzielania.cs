namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NiePrzydzialaj sits apart at 100, outside the 0 to 2 range.
    /// </summary>
    public enum RodzajAutoPrzydzielania
    {
        Domyslnie=0,
        NaBrygade=1,
        Na1Stanowisko=2,
        NiePrzydzialaj=100,

        /// <summary>
        /// The name the callers use for "none set", which is the default.
        /// </summary>
        Brak=Domyslnie
        
    }
}
