namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// The single member is 0 and is the default.
    /// </summary>
    public enum RodzajSkladnika
    {
        Zwykly=0,

        // Other names the callers use for an ordinary component.
        Podstawowy=Zwykly,
        Wszystkie=Zwykly
    }
}
