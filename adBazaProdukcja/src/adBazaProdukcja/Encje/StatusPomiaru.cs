/*
 * Measurement state. Nowy 1 is the only member besides NONE 0, the default.
 */
namespace adBazaProdukcja.Encje
{
    public enum StatusPomiaru
    {
        NONE = 0,
        Nowy = 1,
    }
}
