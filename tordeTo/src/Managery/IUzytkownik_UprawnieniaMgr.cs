/*
 * Declares IUzytkownik_UprawnienieERP lookups: an array for one IUzytkownikERP, and a single
 * record for one IUprawnienieERP, under two method names that differ by one letter.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IUzytkownik_UprawnieniaMgr : IMgr<IUzytkownik_UprawnienieERP>
    {
        bool PobierzUzytkownik_Uprawnienia(out IUzytkownik_UprawnienieERP[] uzytkownik_uprawnienia, out string err, IUzytkownikERP uzytkownik);

        bool PobierzUzytkownika_Uprawnienia(out IUzytkownik_UprawnienieERP uzytkownik_uprawnienie, out string err, IUprawnienieERP uprawnienie);
    }
}
