/*
 * Pallet states: active 1, deleted 6. No member is 0.
 */
namespace adBazaProdukcja.Encje
{
    public enum StatusPalety
    {
        Aktywna=1,
        Usunieta=6,
    }
}
