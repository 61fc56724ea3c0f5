/*
 * Sticker states. NONE 0 is the default, and the PZ confirmation states are 10 and 11.
 */
namespace adBazaProdukcja.Encje
{
    public enum StatusNaklejki
    {
        NONE=0,
        PZ_Niepotwierdzona=10,
        PZ_Potwierdzona=11,
    }
}
