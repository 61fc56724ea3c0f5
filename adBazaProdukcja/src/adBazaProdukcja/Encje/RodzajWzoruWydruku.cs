/*
 * Print template kinds, with gaps between values. NONE 0 is the default.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajWzoruWydruku
    {
        NONE=0,
        LABEL_DYMO=1,        
        ZEBRA=2,
        LABEL_DYMO_CONNECT=11,
        A4=22,
    }
}
