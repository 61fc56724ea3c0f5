namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Domyslnie takes 0, which shifts each shared name up by one compared with RejestracjaFaktow.
    /// </summary>
    public enum RejestracjaFaktowStanowiska
    {
        Domyslnie=0,
        Brak=1,
        Poswiadczenie=2,
        BezOgraniczen=3,
        BezOgraniczenPlusPoswiadczenieInneStanowiska=4,
        BezOgraniczenPlusInneStanowiska=5,

        // Other names the callers use: the global option decides; always with a supervisor's confirmation;
        // other stations may be chosen with a confirmation (Indywidualny) or without one (Globalny...).
        Domyślnie_z_Opcji=Domyslnie,
        Standardowa=Domyslnie,
        zawsze_z_poswiadczeniem=Poswiadczenie,
        Indywidualny=BezOgraniczenPlusPoswiadczenieInneStanowiska,
        Globalny_wybór_przy_wprowadzaniu_zadań=BezOgraniczenPlusInneStanowiska
    }
}
