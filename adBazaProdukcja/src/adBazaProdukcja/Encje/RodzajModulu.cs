/*
 * Program module kinds numbered 1 to 4. NONE 0 is the default.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajModulu
    {
        NONE=0,
        Technolog=1,
        Magazynier=2,
        Handlowiec=3,
        Logistyk=4,
    }
}
