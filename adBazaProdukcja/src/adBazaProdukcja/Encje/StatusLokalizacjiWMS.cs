/*
 * WMS location state. Nieaktywna 0 is the default, then active and stocktake.
 */
namespace adBazaProdukcja.Encje
{
    public enum StatusLokalizacjiWMS
    {
        Nieaktywna=0,
        Aktywna=1,
        Inwentura=2,
    }
}
