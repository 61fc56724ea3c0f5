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

        /// <summary>
        /// The name the callers use for "none set", which is the default.
        /// </summary>
        Brak=Domyslnie,
        /// <summary>Other names the callers use: the default a new norm gets, a crew, the first station, none.</summary>
        Zawsze=Domyslnie,
        Zespol=NaBrygade,
        Sprawdz1Stanowisko=Na1Stanowisko,
        Nie=NiePrzydzialaj,
        BezAutoPrzydzielania=NiePrzydzialaj,
        Wylaczone=NiePrzydzialaj
    }
}
