/*
 * File kinds: graphic 1, installer 2. NONE 0 is the default.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajPliku
    {
        NONE = 0,
        Graficzny = 1,

        Instalator = 2,
    }
}
