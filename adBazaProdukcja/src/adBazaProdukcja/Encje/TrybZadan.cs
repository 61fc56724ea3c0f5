/*
 * Task mode. DOWOLNE 0 is the default; the others allow only piecework or only queued tasks.
 */
namespace adBazaProdukcja.Encje
{
    public enum TrybZadan
    {
        DOWOLNE=0,
        TylkoAkordowe=1,
        TylkoKolejkowe=2,
    }
}
