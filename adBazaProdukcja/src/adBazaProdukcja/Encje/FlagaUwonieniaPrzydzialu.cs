/*
 * Allocation release flag. NormalnyTryb is 0, so it is the default.
 */
namespace adBazaProdukcja.Encje
{
    public enum FlagaUwonieniaPrzydzialu
    {
        NormalnyTryb=0,
        UwolnionyZKolejki=1,
    }
}
