/*
 * Kinds of a feature, numbered 1 to 5. NONE is -1, so 0 names no member.
 */
namespace adBazaProdukcja.Encje
{
    public enum CechaRodzaj
    {
        NONE = -1,
        Instalacja = 1,
        Sygnalizator = 2,
        Kolumny=3,
        SygnalizatoryAut = 4,
        WieżeSygnalizacyjne=5,
    }
}
