/*
 * Declares IMgr lookups for IStanMagazynowyKoduDostawyERP, either for one ITowarERP or for several
 * towary.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IStanyMagazynoweKoduDostawyMgr : IMgr<IStanMagazynowyKoduDostawyERP>
    {
		bool PobierzStanyMagazynoweKoduDostawy(out IStanMagazynowyKoduDostawyERP[] stany, out string err, ITowarERP towar);
		
		/// <summary>
		/// Unlike the overload above, this one has no out array; params lets callers pass towary as
		/// separate arguments or as one array.
		/// </summary>
		bool PobierzStanyMagazynoweKoduDostawy(out string err, params ITowarERP[] towary);
    }
}
