namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// The single member is 0.
    /// </summary>
    public enum TrybPomiarow
    {
        BRAK=0,
        Brak=BRAK, // another spelling the callers use

        // Other names the callers use for a norm without measurements.
        BezPomiarow=BRAK,
        Nie_Mierz=BRAK
    }
}
