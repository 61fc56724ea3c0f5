namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Do_Akceptacji is 0 and therefore the default.
    /// </summary>
    public enum StatusProdukcji
    {
        Do_Akceptacji=0,
        Zaakceptowane=1,

        // A state of its own: the filter value for allocations whose production is not known
        // yet (none is registered, so only those without production match).
        Nieznany=2,
    }
}
