namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NONE is 0 and therefore the default.
    /// </summary>
    public enum TrybStanowiska
    {
        NONE=0,
        Wspoldzielone=1,

        /// <summary>Levels of the schedule's station tree (manager, brigade, brigade with its workers).</summary>
        Kierowniczy=2,
        Brygadzisty=3,
        BrygadzistyIPracownikow=4,

        /// <summary>Other names the callers use for a station of one assigned worker.</summary>
        Indywidualny=NONE,
        Standard=NONE,
        TABLET=NONE,
        CBR_Grafen=NONE,
        MetodaStartStopBezstanowa=NONE,

        /// <summary>Other names the callers use for a shared (team) station that workers log on to.</summary>
        Zespolowy=Wspoldzielone,
        StandardoweLogowanie=Wspoldzielone,
        Ręczny=Wspoldzielone,
        StoiskoTworzenia=Wspoldzielone,
        Koszykowe=Wspoldzielone,
        RFIDZastepczy=Wspoldzielone,
        PC=Wspoldzielone
    }
}
