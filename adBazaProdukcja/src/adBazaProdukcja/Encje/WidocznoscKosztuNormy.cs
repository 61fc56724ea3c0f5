/*
 * Norm cost visibility on SR: visible 1, not visible 2. No member is 0.
 */
namespace adBazaProdukcja.Encje
{
    public enum WidocznoscKosztuNormy
    {
        WidocznyNaSR=1,
        NiewidocznyNaSR=2,
    }
}
