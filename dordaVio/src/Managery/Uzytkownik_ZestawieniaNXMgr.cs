/*
 * Manager of Uzytkownik_ZestawienieNX entities behind IUzytkownik_ZestawieniaMgr on MgrBazowy. The
 * per-user list and the lookup by IZestawienieERP both return false with a null output and an
 * error text, and neither reads any data.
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
    public class Uzytkownik_ZestawieniaNXMgr : MgrBazowy<Uzytkownik_ZestawienieNX, IUzytkownik_ZestawienieERP>, IUzytkownik_ZestawieniaMgr
    {
        public Uzytkownik_ZestawieniaNXMgr(IBazaERP erp) : base(erp)
        {
        }

        public bool PobierzUzytkownik_Zestawienia(out IUzytkownik_ZestawienieERP[] uzytkownik_zestawienia, out string err, IUzytkownikERP uzytkownik)
        {
            uzytkownik_zestawienia = null;
            err = "PobierzUzytkownik_Zestawienia(): dt == null";
            return false;
        }

        /// <summary>
        /// The zestawienie argument appears only in the message, turned into text by NaString; the
        /// output stays null.
        /// </summary>
        public bool PobierzUzytkownika_Zestawienia(out IUzytkownik_ZestawienieERP uzytkownika_zestawienia, out string err, IZestawienieERP zestawienie)
        {
            err = "PobierzUzytkownika_Zestawienia(" + zestawienie.NaString() + "): dt == null";
            uzytkownika_zestawienia = null;
            return false;
        }
    }
}
