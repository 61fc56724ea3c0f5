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
        PrzekierowanaDoDruku=3
    }
}
