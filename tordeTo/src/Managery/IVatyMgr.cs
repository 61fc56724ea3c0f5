/*
 * Declares IVatERP lookups: a single record by int va_id or by string va_GUID, and an unfiltered
 * array.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IVatyMgr : IMgr<IVatERP>
    {
        bool PobierzVat(out IVatERP vat, out string err, int va_id);

        bool PobierzVat(out IVatERP vat, out string err, string va_GUID);

        bool PobierzVaty(out IVatERP[] vaty, out string err);
    }
}
