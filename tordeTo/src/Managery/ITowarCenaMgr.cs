/*
 * Declares one price lookup for an ITowarERP, which gives a single ITowarCenaERP rather than an
 * array.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface ITowarCenaMgr : IMgr<ITowarCenaERP>
    {
        bool PobierzCeny(out ITowarCenaERP ceny, out string err, ITowarERP towar);
    }
}
