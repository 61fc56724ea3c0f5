namespace adKontrolki
{
    /// <summary>
    /// Ustawienia wspólne kontrolek, nadawane przez program przy wczytaniu ustawień.
    /// </summary>
    public static class Kontrolki
    {
        /// <summary>
        /// Adres strony pomocy; hasło kontrolki jest doklejane na końcu.
        /// </summary>
        public static string AdresStronyWiki { get; set; } = "";
    }
}
