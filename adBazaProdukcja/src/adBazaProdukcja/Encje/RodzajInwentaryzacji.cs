/*
 * Stocktake kinds numbered 1 to 4. No member is 0, the default value.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajInwentaryzacji
    {
        Lokalizacji=1,
        Produktu=2,
        Masowa=3,
        Zaginione=4,
    }
}
