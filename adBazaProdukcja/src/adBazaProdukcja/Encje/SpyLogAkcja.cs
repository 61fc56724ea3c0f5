/*
 * Logged action kinds: saved 1, deleted 2. NONE 0 is the default.
 */
namespace adBazaProdukcja.Encje
{
    public enum SpyLogAkcja
    {
        NONE = 0,
        Zapisano = 1,
        Usunieto=2
        
    }
}
