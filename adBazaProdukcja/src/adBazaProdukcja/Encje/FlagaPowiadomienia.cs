/*
 * Notification state, 1 or 2. No member is 0, so a default value is neither.
 */
namespace adBazaProdukcja.Encje
{
    public enum FlagaPowiadomienia
    {
        Aktywne = 1,
        Zdeaktywowane=2
    }
}
