namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Values jump (5, 33, 44, 1000); they are stored numbers and must stay unchanged.
    /// </summary>
    public enum RodzajOdrzutu
    {
        ElementUszkodzony=1,
        // Damaged elements are the rejects that SferaNX.WystawRWNaOdrzuty issues on their own RW.
        Surowiec=2,
        RozchodPaletyZaplanowany=3,
        RozchodDokumentem=4,
        RezerwacjaPalety=5,
        RozchodPaletyPoMontazu=33,
        WyrobDodatkowy=44,
        RI_Dobrane=1000,
        RI_Domawiane=1001,
    }
}
