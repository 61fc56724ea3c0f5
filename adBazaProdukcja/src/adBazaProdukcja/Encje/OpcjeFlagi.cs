/*
 * Flag option set with one option besides NONE, which is 0.
 */
namespace adBazaProdukcja.Encje
{
    public enum OpcjeFlagi
    {
        NONE=0,
        FW_Prz_NaZP = 1,
    }
}
