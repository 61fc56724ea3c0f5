/*
 * Break mode: Standard 0, the default, or one-off 1.
 */
namespace adBazaProdukcja.Encje
{
    public enum TrybPrzerwy
    {
        Standard=0,
        Jednorazowa=1,
    }
}
