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

        // Other names the callers use, in the order of the norm window's lists (Brak first, or after Domyslna).
        Rejestruj = Brak,
        NAktualna = Brak,
        Globalnie = Poswiadczenie,
        Uproszczona = Poswiadczenie,
        Poswiadczone = Poswiadczenie,
        Operacyjnie = BezOgraniczen,
        Pelna = BezOgraniczen,
        OperacyjnieStanowiskowo = BezOgraniczenPlusPoswiadczenieInneStanowiska,
        Szczegolowa = BezOgraniczenPlusPoswiadczenieInneStanowiska,
        // Other stations: with a supervisor's confirmation, or without.
        Tylko_dokładna_ilość = BezOgraniczenPlusPoswiadczenieInneStanowiska,
        Dokładna_ilość_i_zasoby = BezOgraniczenPlusInneStanowiska,
        Inna = BezOgraniczenPlusInneStanowiska
    }
}
