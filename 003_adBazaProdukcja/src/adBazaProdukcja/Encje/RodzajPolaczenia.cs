namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Brak is 0 and therefore the default.
    /// </summary>
    public enum RodzajPolaczenia
    {
        Brak=0,
        Magazyn=1,
        Kadry=2,
        Produkcja=3,

        // Other names the callers use for the ERP database (Subiekt GT or nexo, also reached through Sfera),
        // and for the HR database, which in GT is the same database as the warehouse one.
        Magazynowe=Magazyn,
        SubiektGT=Magazyn,
        Sfera_SubiektGT=Magazyn,
        SferaNexo=Magazyn,
        SQLServer=Magazyn,
        PGS=Magazyn,
        ManagerJakości=Kadry
    }
}
