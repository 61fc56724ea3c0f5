/*
 * Adds lookup of one IFormaPlatnosciERP by id, reporting success as bool and failure text through
 * err.
 */
using tordeTo.Managery;
using adKontrolkiADVv2.HtmlNX.Encje;

namespace adKontrolkiADVv2.HtmlNX.Managery
{
    public interface IFormyPlatnosciMgr : IMgr<IFormaPlatnosciERP>
    {
        bool PobierzFormaPlatnosci(out IFormaPlatnosciERP forma, out string err, int id);

    }
}
