namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NONE is -1, so a zero default value matches no named member.
    /// </summary>
    public enum CechaRodzaj
    {
        NONE = -1,
        Instalacja = 1,
        Sygnalizator = 2,
        Kolumny=3,
        SygnalizatoryAut = 4,
        WieżeSygnalizacyjne=5,
        WIEZE_SYGNALIZACYJNE=WieżeSygnalizacyjne, // another spelling the callers use

        // Other names the callers use for the groups of the offer sheets.
        OSPRZET_INSTALACYJNY = Instalacja,
        SYGNALIZATORY = Sygnalizator,
        KOLUMNY_SYGNALIZACYJNE = Kolumny,
        SYGNALIZATORY_INNE = SygnalizatoryAut
    }
}
