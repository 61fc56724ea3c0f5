namespace tordeTo.Encje
{
    /// <summary>
    /// Kind of a kit component (ISkladnikERP.Typ). SferaNX.WystawWZ counts only standard components
    /// when it splits a packaging kit.
    /// </summary>
    public enum TypSkladnikaERP
    {
        Standardowy = 0
    }
}
