namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// No zero member; values run from 1 to 3.
    /// </summary>
    public enum RodzajKosztuNormy
    {
        WedlugCzasuWP=1,
        WedlugPodanegoParametru=2,
        ProcentKosztuMagazynowego=3,

        // Other names the callers use: labour by the result's time, a value given per assignment (the
        // worker's cost grid), and a percentage of the stock cost (multiplier times 0.01).
        RobociznaLiczonaWgCzasuWynikuProdukcji=WedlugCzasuWP,
        Pracochłonność=WedlugCzasuWP,
        KosztStaly=WedlugPodanegoParametru,
        NaPrzydzial=WedlugPodanegoParametru,
        Robocizna=WedlugPodanegoParametru,
        PowiekszonyOProcentKosztuMagazynowego=ProcentKosztuMagazynowego,
        Wydanie=ProcentKosztuMagazynowego
    }
}
