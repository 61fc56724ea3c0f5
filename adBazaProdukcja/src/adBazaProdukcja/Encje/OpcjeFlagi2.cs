/*
 * Second flag option set with one option besides NONE, which is 0.
 */
namespace adBazaProdukcja.Encje
{
    public enum OpcjeFlagi2
    {
        NONE = 0,
        FW_Prz_Ramka = 1
    }
}
