namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Values here are one lower than the same names in RejestracjaFaktowStanowiska.
    /// </summary>
    public enum RejestracjaFaktow
    {
        Brak=0,
        Poswiadczenie = 1,
        BezOgraniczen=2,
        BezOgraniczenPlusPoswiadczenieInneStanowiska=3,
        BezOgraniczenPlusInneStanowiska=4,

        // "Default from the options": RejestracjaFaktowStanowiska.Domyslnie (0) one lower, as above.
        Domyslna = -1,
    }
}
