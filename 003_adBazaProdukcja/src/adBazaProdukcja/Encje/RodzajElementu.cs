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

        /// <summary>Other names the callers use: the order's components, kits and products from stock.</summary>
        Towar = TowaryDoZamowienia,
        Potrzebny = TowaryDoZamowienia,
        PozostaleElementy = TowaryDoZamowienia,
        Kompletacja = KompletyNaStanie,
        Komplet = KompletyNaStanie,
        Przebudowa = WyrobyNaStanie,
        WyrobGotowy = WyrobyNaStanie,
        TowarZaopatzenie = WyrobyNaStanie,

        /// <summary>Other names the callers use for an element tied to a document position (PozycjaDokGT).</summary>
        Material = PodpietaPozycja,
        TowarPozycjiZKObcej = PodpietaPozycja,
        ZamowieniodoDostawcy = PodpietaPozycja,
        zlecenie = PodpietaPozycja,
        TowarKarta = PodpietaPozycja,
        Zasob = PodpietaPozycja,
        KomentarzSystemowy = PodpietaPozycja,
        ZlecenieLogistyczne = PodpietaPozycja,
        PołFabrykat = ProdukowanaPozycja,

        /// <summary>Another name the customer solution writes its order-line elements under; its readers read RI1000.</summary>
        ZamzOdbWlasny = RI1000
    }
}
