namespace adBazaProdukcja
{
   /// <summary>
   /// Member order sets the values, so ImieNazwasko is 0 and NazwiskoImie is 1.
   /// </summary>
   public enum FormatToString
    {
        ImieNazwasko,
        NazwiskoImie
    }

    /// <summary>
    /// Values are explicit and have gaps (3 to 30, 31 to 40), so numbers must never be renumbered.
    /// </summary>
    public enum RodzajEtykiety
    {
        NONE=0,
        NaklejkaWP=1,
        Zawieszka=2,
        TowarPlaski=3,
        Paleta = 30,
        NaklejkaProsta=31,
        LokalizacjaWMS = 40,

        /// <summary>
        /// A goods barcode of the ERP rather than a label of the program.
        /// </summary>
        Towar = 50,

        /// <summary>
        /// Other names the callers use for the same kinds.
        /// </summary>
        Nieznany = NONE,
        Nieokreslony = NONE,
        NaklejkiKProcesu = NaklejkaWP,
        Zawieszki = Zawieszka,
        Naklejka = NaklejkaProsta,
        Lokalizacja = LokalizacjaWMS,

        /// <summary>
        /// Other names the callers use: pallet labels, the label of warehouse stock (the hanging label),
        /// the one-off flat label, and the label kinds that carry stock in WMS.
        /// </summary>
        EtykietaPalety = Paleta,
        paleta = Paleta,
        EtykietaZarzadzaniemagazynem = Zawieszka,
        EtykietaZarządzaniemagazynem = Zawieszka,
        EtykietyZarzadzaniemagazynem = Zawieszka,
        EtykietyZarządzaniemagazynem = Zawieszka,
        J_JednoorazowaZReki = TowarPlaski,
        TowarWMS = Zawieszka,
        Kontener = Paleta,
        CFV = TowarPlaski,
        MasaTaraProdukt = NaklejkaWP,
        ElementZamienny = NaklejkaProsta
    }
}
