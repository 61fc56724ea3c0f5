/*
 * Declares IUzytkownikERP array lookups, unfiltered or filtered by StatusUzytkownikaERP, plus a
 * single record by uz_id.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IUzytkownicyMgr : IMgr<IUzytkownikERP>
    {
        bool PobierzUzytkownika(out IUzytkownikERP uzytkownik, out string err, int uz_id);

        bool PobierzUzytkownikow(out IUzytkownikERP[] uzytkownicy, out string err);

        bool PobierzUzytkownikow(out IUzytkownikERP[] uzytkownicy, out string err, StatusUzytkownikaERP status);
		
		/// <summary>
		/// Takes an int[] of ids under a distinct name instead of adding another
		/// PobierzUzytkownikow overload.
		/// </summary>
		bool PobierzUzytkownikow_WgIds(out IUzytkownikERP[] uzytkownicy, out string err, int[] ids);
    }
}
