/*
 * Order modes. NONE is -1, so the default value 0 means Prosty.
 */
namespace adBazaProdukcja.Encje
{
    public enum TrybZlecenia
    {
        NONE=-1,
        Prosty=0,
        Kaskadowy=1,
    }
}
