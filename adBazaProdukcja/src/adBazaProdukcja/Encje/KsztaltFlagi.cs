/*
 * Flag shapes. NONE is 0, so an unset shape means none.
 */
namespace adBazaProdukcja.Encje
{
    public enum KsztaltFlagi
    {
        NONE=0,
        Flaga=1,
        Box=2,
        Circle=3,
    }
}
