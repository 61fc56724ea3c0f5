namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NiePrzydzialaj sits apart at 100, outside the 0 to 2 range; the kinds added later take 3 and up.
    /// </summary>
    public enum RodzajAutoPrzydzielania
    {
        Domyslnie=0,
        NaBrygade=1,
        Na1Stanowisko=2,
        NiePrzydzialaj=100,

        /// <summary>Further kinds the norm form and the order form offer.</summary>
        Automatyczne=3,
        Polautomatyczne=4,
        JezeliOperatorJestEksperymentalny=5,
        JezeliOperatorJestEksperymentalny_WPowiazanymKontekscie=6,
        Makulatura=7,
        Sprawdz1PozniejZespol=8,
        WgStanowiska=9,
    }
}
