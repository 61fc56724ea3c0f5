namespace tordeTo
{
    /// <summary>
    /// An add-on ("plus") licence of the GT line. The numeric value is the program id that the
    /// licence manager is asked about (soldeRio.AppGTContext.CzyLicencjaNaPlusProgramu), so any
    /// member added here must carry that id as its value.
    /// </summary>
    public enum PlusDlaGT
    {
        Brak = 0
    }
}
