namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Values 100 and up, and 1000 and up, form separate groups; keep the gaps.
    /// </summary>
    public enum RodzajElementu
    {
        TowaryDoZamowienia = 0,
        KompletyNaStanie = 1,
        WyrobyNaStanie = 2,
        /// <summary>Stock taken from a warehouse movement for production to stock (PNS).</summary>
        PobranieZRuchu_PNS = 3,
        /// <summary>Pallets counted against a production order.</summary>
        Paleta = 4,
        PodpietaPozycja = 100,
        ProdukowanaPozycja = 101,
        RI1000 = 1000,
        RI1001 = 1001,
    }
}
