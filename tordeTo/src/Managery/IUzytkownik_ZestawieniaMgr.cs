/*
 * Declares IUzytkownik_ZestawienieERP lookups: an array for one IUzytkownikERP, and a single
 * record for one IZestawienieERP. The two method names differ by one letter.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IUzytkownik_ZestawieniaMgr : IMgr<IUzytkownik_ZestawienieERP>
    {
        bool PobierzUzytkownik_Zestawienia(out IUzytkownik_ZestawienieERP[] uzytkownik_zestawienia, out string err, IUzytkownikERP uzytkownik);

        bool PobierzUzytkownika_Zestawienia(out IUzytkownik_ZestawienieERP uzytkownika_zestawienia, out string err, IZestawienieERP zestawienie);
    }
}
