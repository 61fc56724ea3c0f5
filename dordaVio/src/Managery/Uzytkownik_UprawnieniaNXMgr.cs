/*
 * Manager of Uzytkownik_UprawnienieNX entities behind IUzytkownik_UprawnieniaMgr on MgrBazowy.
 * Listing a user's entries and looking one up by an IUprawnienieERP both return false with a null
 * output and an error text, without running a query.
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
    public class Uzytkownik_UprawnieniaNXMgr : MgrBazowy<Uzytkownik_UprawnienieNX, IUzytkownik_UprawnienieERP>, IUzytkownik_UprawnieniaMgr
    {
        public Uzytkownik_UprawnieniaNXMgr(IBazaERP erp) : base(erp)
        {
        }

        public bool PobierzUzytkownik_Uprawnienia(out IUzytkownik_UprawnienieERP[] uzytkownik_uprawnienia, out string err, IUzytkownikERP uzytkownik)
        {
            uzytkownik_uprawnienia = null;
            err = "PobierzUzytkownik_Uprawnienia(): dt == null";
            return false;
        }

        /// <summary>
        /// err is set before the output here. The message embeds the uprawnienie as text through
        /// NaString and uses the dt == null wording even though this is a single-item lookup.
        /// </summary>
        public bool PobierzUzytkownika_Uprawnienia(out IUzytkownik_UprawnienieERP uzytkownik_uprawnienie, out string err, IUprawnienieERP uprawnienie)
        {
            err = "PobierzUzytkownika_Uprawnienia(" + uprawnienie.NaString() + "): dt == null";
            uzytkownik_uprawnienie = null;
            return false;
        }
    }
}
