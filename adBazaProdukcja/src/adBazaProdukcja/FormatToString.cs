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
    }
}
