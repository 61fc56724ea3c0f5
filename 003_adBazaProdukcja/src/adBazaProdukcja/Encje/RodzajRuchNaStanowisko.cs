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

        // Other names the callers use: an issue to the station, a receipt back from it, and a
        // consumption at the station.
        Wydanie=RuchNaStanowisko,
        Wejście=RuchNaStanowisko,
        Przyjecie=RuchZeStanowiska,
        Przyjęcie=RuchZeStanowiska,
        WydajNadmiar=RozchodzWewnetrzny,
        InnyRozchodZeStanowiska=RozchodzWewnetrzny,
        Rozchód_z_procesu_produkcji=RozchodzWewnetrzny
    }
}
