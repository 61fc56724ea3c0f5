/*
 * Correction kinds. Brak 0, the default, means no correction.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajKorygowania
    {
        Brak=0,
        TylkoSkladniki=1,
        TylkoSkladnikiStale=2,
        ProdukcjaPaletami=3,
        ProdukcjaPaletamiAdv=4,
    }
}
