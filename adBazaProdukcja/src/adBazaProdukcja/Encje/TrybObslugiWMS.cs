/*
 * WMS handling mode. Brak 0 is the default, then WP 1 and Zawieszka 2.
 */
namespace adBazaProdukcja.Encje
{
    public enum TrybObslugiWMS
    {
        Brak=0,
        WP=1,
        Zawieszka=2,
    }
}
