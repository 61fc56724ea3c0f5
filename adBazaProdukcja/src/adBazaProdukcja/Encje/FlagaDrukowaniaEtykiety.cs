namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Same names and numbers as FlagaDrukowania; changing one without the other breaks casts
    /// between them.
    /// </summary>
    public enum FlagaDrukowaniaEtykiety
    {
        NONE=0,
        Wydrukowano = 1,
        BladDrukowania=2,
        PrzekierowanaDoDruku=3,

        /// <summary>The label is being printed: stored before the print call, so the station's queue
        /// (which reads PrzekierowanaDoDruku) does not take it again. 4 is FlagaDrukowania.Pominj.</summary>
        Drukuje=5,
    }
}
