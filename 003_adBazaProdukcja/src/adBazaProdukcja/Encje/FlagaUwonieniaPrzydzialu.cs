namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NormalnyTryb is 0 and is therefore the default value.
    /// </summary>
    public enum FlagaUwonieniaPrzydzialu
    {
        NormalnyTryb=0,
        UwolnionyZKolejki=1,

        /// <summary>
        /// Other names the callers use for the same two states.
        /// </summary>
        Brak=NormalnyTryb,
        Ręcznie_Zablokowany=NormalnyTryb,
        Uwolniony=UwolnionyZKolejki,
        Ręcznie_Uwolniony=UwolnionyZKolejki,
        NieUwolniony=NormalnyTryb,
        Nieuwolniony=NormalnyTryb,
        Standardowy=NormalnyTryb,
        NieOdebrany=NormalnyTryb,
        Obecny=NormalnyTryb,
        Uwolniona=UwolnionyZKolejki,
        Uwoniony=UwolnionyZKolejki,
        Uwonniony=UwolnionyZKolejki,
        Uwniony=UwolnionyZKolejki,
        DoUwolnienia=UwolnionyZKolejki,
        Odebrany=UwolnionyZKolejki,
        Nieobecny=UwolnionyZKolejki,
        Tak=UwolnionyZKolejki,
        PROGRAM=UwolnionyZKolejki
    }
}
