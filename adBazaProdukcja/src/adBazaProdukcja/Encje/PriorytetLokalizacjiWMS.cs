/*
 * WMS location priority from Najwyzszy 1 down to Ukryty 6. A lower number means a higher priority.
 */
namespace adBazaProdukcja.Encje
{
    public enum PriorytetLokalizacjiWMS
    {
        Najwyzszy = 1,
        Wyskoki=2,
        Sredni=3,
        Niski=4,
        Najnizszy=5,
        Ukryty=6,
    }
}
