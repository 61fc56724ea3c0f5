/*
 * WMS label movement kind. Issue is 1 and NONE 0 the default.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajRuchuEtykietuWMS
    {
        NONE = 0,
        Wydanie = 1
    }
}
