/*
 * Declares one call that takes an IUzytkownikERP and gives back only a bool and err, with no out
 * value.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IUzytkownikMagazynyDomyslneMgr : IMgr<IUzytkownikMagazynDomyslnyERP>
    {
        bool PobierzMagazynDomyslnyUzytkownika(out string err, IUzytkownikERP uzytkownik);
    }
}
