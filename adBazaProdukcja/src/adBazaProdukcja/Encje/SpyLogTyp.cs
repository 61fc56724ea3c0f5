/*
 * Logged object type. Dokument 1 is the only member besides NONE.
 */
namespace adBazaProdukcja.Encje
{
    public enum SpyLogTyp
    {
        NONE=0,
        Dokument=1
        
    }
}
