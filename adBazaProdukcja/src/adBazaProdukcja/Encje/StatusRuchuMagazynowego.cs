/*
 * Warehouse movement state: only saved 1, accepted 2. No member is 0.
 */
namespace adBazaProdukcja.Encje
{
    public enum StatusRuchuMagazynowego
    {
        TylkoZapisane=1,
        Zaakceptowane=2,
    }
}
