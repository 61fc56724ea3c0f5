/*
 * Screen shown after login. Zadanie is 0, so it is the default.
 */
namespace adBazaProdukcja.Encje
{
    public enum EkranPoZalogowaniu
    {
        Zadanie = 0,
        WyborZadania = 1,
    }
}
