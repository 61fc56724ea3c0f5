/*
 * Declares IStanMagazynowyERP lookups for one ITowarERP, either with no date or for a given
 * DateTime data.
 */
using tordeTo.Encje;
using System;

namespace tordeTo.Managery
{
    public interface IStanyMagazynoweMgr : IMgr<IStanMagazynowyERP>
    {
		bool PobierzStanyMagazynowe(out IStanMagazynowyERP[] stany, out string err, ITowarERP towar);
		
		bool PobierzStanyMagazynoweNaDzien(out IStanMagazynowyERP[] stany, out string err, ITowarERP towar, DateTime data);
    }
}
