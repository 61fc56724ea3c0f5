namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NONE is 0; the Wymaga variants run from 2 to 5.
    /// </summary>
    public enum RodzajPrzygotowania
    {
        NONE=0,        
        NieWymaga=1,
        Wymaga=2,
        WymagaProste=3,
        WymagaBezMM=4,
        WymagaProsteBezMM=5,

        /// <summary>Kinds a customer solution and the norm importer set: ask at the order, outgoing, from goods.</summary>
        Zapytaj=6,
        Odejscie=7,
        ZTowaru=8,
    }
}
