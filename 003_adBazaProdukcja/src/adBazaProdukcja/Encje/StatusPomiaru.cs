namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NONE is 0; Nowy is 1.
    /// </summary>
    public enum StatusPomiaru
    {
        NONE = 0,
        Nowy = 1,

        ZRejestratora = Nowy // another name the callers use for a newly recorded measurement
    }
}
