namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NONE is 0 and is the default value; the members mirror FlagaDrukowaniaEtykiety value for
    /// value.
    /// </summary>
    public enum FlagaDrukowania
    {
        NONE=0,
        Wydrukowano = 1,
        BladDrukowania=2,
        PrzekierowanaDoDruku=3,

        /// <summary>Printing skipped on purpose: the entry leaves the print queue unprinted.</summary>
        Pominj=4,
    }
}
