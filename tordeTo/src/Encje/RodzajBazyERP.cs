namespace tordeTo.Encje
{
    /// <summary>
    /// Kind of ERP database behind an IBazaERP, as its RodzajERP detects it: Subiekt GT, Navireo
    /// (Subiekt Quattro, same SQL schema as GT) or nexo. The callers name these kinds in several
    /// ways; every other name is an alias of the detected kind with the same value, so a check
    /// written with any of them matches what RodzajERP returns:
    /// GT, MSSQL, etAssistEliteGT = SubiektGT;
    /// Navireo, SubiektZalneTec, SQLLite, etAssistBusinessGT = SubiektQuattro (GT schema);
    /// NX, SubiektNX, etNexo, XmlNEXO = SubiektNexo.
    /// </summary>
    public enum RodzajBazyERP
    {
        Nieznana = 0,
        SubiektGT = 1,
        SubiektQuattro = 2,
        SubiektNexo = 3,
    }
}
