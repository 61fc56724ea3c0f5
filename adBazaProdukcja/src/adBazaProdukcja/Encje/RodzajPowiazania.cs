/*
 * Link kinds. Skojarzony 0 is the default, then product and set element.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajPowiazania
    {
        Skojarzony=0,
        Wyrob=1,
        ElementZestawu=2,
    }
}
