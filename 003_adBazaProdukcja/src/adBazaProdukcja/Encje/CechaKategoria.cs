namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NONE is -1, so default(CechaKategoria) is 0, which is not a named member.
    /// </summary>
    public enum CechaKategoria
    {
        NONE = -1,
        SAP = 1,
        SSWiN = 2,
        ST= 3,
        AUT = 4,

        // Other names the callers use: the offer sheets of template A (SAP, SSWiN, ST) and of template B (AUT).
        PN = SAP,
        ESPRIT = SSWiN,
        AKCESORIA = ST,
        PRZEMYSLOWE = AUT
    }
}
