/*
 * Log entry processing states: new, done and error. NONE 0 is the default.
 */
namespace adBazaProdukcja.Encje
{
    public enum SpyLogStatus
    {
        NONE=0,
        Nowy=1,
        Wykoanano=2,
        Error=3
    }
}
