/*
 * Categories of a feature. NONE is -1, so the default value 0 names no member.
 */
namespace adBazaProdukcja.Encje
{
    public enum CechaKategoria
    {
        NONE = -1,
        SAP = 1,
        SSWiN = 2,
        ST= 3,
        AUT = 4,
    }
}
