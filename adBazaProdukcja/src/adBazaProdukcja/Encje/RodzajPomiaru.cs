/*
 * Measurement kind. From production is 1 and NONE 0 the default.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajPomiaru
    {
        NONE=0,
        Zprodukcji = 1,
    }
}
