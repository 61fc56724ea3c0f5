/*
 * Third flag option set with one option besides NONE, which is 0.
 */
namespace adBazaProdukcja.Encje
{
    public enum OpcjeFlagi3
    {
        NONE = 0,
        FW_Prz_Powiadomienie = 1
    }
}
