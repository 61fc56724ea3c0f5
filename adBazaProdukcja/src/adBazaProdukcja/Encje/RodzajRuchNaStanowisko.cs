namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Values 1, 2 and 4 are powers of two, but the enum has no [Flags] attribute.
    /// </summary>
    public enum RodzajRuchNaStanowisko
    {
        Ogolny=0, // no particular kind: a filter over every kind
        RuchNaStanowisko=1,
        RuchZeStanowiska=2,
        RozchodzWewnetrzny=4,
    }
}
