/*
 * Declares one lookup that fills an out IUzytkownik_UprawnienieMagazynuERP array for a given
 * IUzytkownikERP, with an error string alongside.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IUzytkownik_UprawnienieMagazynuMgr : IMgr<IUzytkownik_UprawnienieMagazynuERP>
    {
        bool PobierzUzytkownik_UprawnieniaMagazynu(out IUzytkownik_UprawnienieMagazynuERP[] uzytkownik_uprawnienieMagazynu, out string err, IUzytkownikERP uzytkownik);
    }
}
