/*
 * Manager of Uzytkownik_UprawnienieMagazynuNX entities behind IUzytkownik_UprawnienieMagazynuMgr
 * on MgrBazowy; its single lookup reports failure.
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
    public class Uzytkownik_UprawnienieMagazynuNXMgr : MgrBazowy<Uzytkownik_UprawnienieMagazynuNX, IUzytkownik_UprawnienieMagazynuERP>, IUzytkownik_UprawnienieMagazynuMgr
    {
        public Uzytkownik_UprawnienieMagazynuNXMgr(IBazaERP erp) : base(erp)
        {
        }

        /// <summary>
        /// uzytkownik is never read. Whatever user is passed, the result is null, with false and a
        /// fixed error text.
        /// </summary>
        public bool PobierzUzytkownik_UprawnieniaMagazynu(out IUzytkownik_UprawnienieMagazynuERP[] uzytkownik_uprawnienieMagazynu, out string err, IUzytkownikERP uzytkownik)
        {
            uzytkownik_uprawnienieMagazynu = null;
            err = "PobierzUzytkownik_UprawnieniaMagazynu(): dt == null";
            return false;
        }
    }
}
