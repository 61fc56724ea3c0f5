namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Lower numbers mean higher priority; there is no zero member, and Ukryty (6) is the last.
    /// </summary>
    public enum PriorytetLokalizacjiWMS
    {
        Najwyzszy = 1,
        Wyskoki=2,
        Sredni=3,
        Niski=4,
        Najnizszy=5,
        Ukryty=6,

        // Other names the callers use: the location window lists them in this order and selects by value - 1.
        _01_GruntowyDrogi=Najwyzszy,
        _02_GruntowyŚredni=Wyskoki,
        _03_OgólnyGruntowy=Sredni,
        _04_OgólnyNiski=Niski,
        _05_OgólnyŚredni=Najnizszy,
        _06_OgólnyWysoki=Ukryty
    }
}
