namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// No zero member, so the default value is unnamed.
    /// </summary>
    public enum RodzajObszaru
    {
        Zalecany=1,
        Niezalecany=2,

        // Other names the callers use: the worker's own (home, work) area, shown green, and the
        // other area, shown pink.
        Glowny=Zalecany,
        Dzienny=Zalecany,
        Praca=Zalecany,
        Pracy=Zalecany,
        Macierzysty=Zalecany,
        MacierzystyNormowany=Zalecany,
        GTPrzydzial=Zalecany,
        Odbycia=Niezalecany,
        Miesiąc=Niezalecany,
        Pakowanie=Niezalecany,
        Kompletacji=Niezalecany
    }
}
