namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Skojarzony is 0 and therefore the default.
    /// </summary>
    public enum RodzajPowiazania
    {
        Skojarzony=0,
        Wyrob=1,
        ElementZestawu=2,

        // Other names the callers use for the norm's linked kits (the "powiązane komplety" list), and for
        // its linked products (the list with WartoscPowiazania, e.g. a test norm's product).
        Komplet=Skojarzony,
        Głowa=Skojarzony,
        KompletAlums=Skojarzony,
        Montaz=Skojarzony,
        ElementWchodzacy=Skojarzony,
        Akcesorium=Wyrob,
        s=Wyrob
    }
}
