/*
 * Manager of UzytkownikMagazynDomyslnyNX entities behind IUzytkownikMagazynyDomyslneMgr, built on
 * MgrBazowy over the given IBazaERP.
 */
namespace dordaVio.Managery
{
    using dordaVio.Encje;
    using tordeTo;
    using tordeTo.Encje;
    using tordeTo.Managery;
    using adWspolne;
    using System.Data.SqlClient;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class UzytkownikMagazynyDomyslneNXMgr : MgrBazowy<UzytkownikMagazynDomyslnyNX, IUzytkownikMagazynDomyslnyERP>, IUzytkownikMagazynyDomyslneMgr
    {
        public UzytkownikMagazynyDomyslneNXMgr(IBazaERP erp) : base(erp)
        {
        }

        /// <summary>
        /// Returns false with an empty err and has no output parameter, so the caller gets neither
        /// a value nor an error text; uzytkownik is never read.
        /// </summary>
        public bool PobierzMagazynDomyslnyUzytkownika(out string err, IUzytkownikERP uzytkownik)
        {
            err = "";
            return false;
        }
    }
}
