/*
 * Declares the ITowarERP manager contract. Single-item lookups take tw_id or a string key. The
 * array-returning queries combine id lists, RodzajTowaruERP and IGrupaTowaruERP, ICechaTowaruERP
 * and IKontrahentERP filters, and have ZeStanami and ZeSkladnikami variants.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface ITowaryMgr : IMgr<ITowarERP>
    {
        bool PobierzTowar(out ITowarERP towar, out string err, int tw_id);

        bool PobierzTowary(out ITowarERP[] towary, out string err, int[] idsTw, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw, IKontrahentERP dostawcaTw);
		
        bool PobierzTowaryZeStanamiKodow(out ITowarERP[] towary, out string err, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw);
		
        /// <summary>
        /// Default arguments let a caller pass only idsTw, with RodzajTowaruERP.Dowolny and null
        /// filling the rest; a call with seven arguments binds here rather than to the magId
        /// overload.
        /// </summary>
        bool PobierzTowaryZeStanami(out ITowarERP[] towary, out string err, int[] idsTw, RodzajTowaruERP rodzaj = RodzajTowaruERP.Dowolny, IGrupaTowaruERP grupaTw = null, ICechaTowaruERP cechaTw = null, IKontrahentERP dostawcaTw = null);
        bool PobierzTowaryZeStanami(out ITowarERP[] towary, out string err, int[] idsTw, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw, IKontrahentERP dostawcaTw, int? magId);
        /// <summary>
        /// Takes an int[] of magIds, where the overload above takes one nullable int magId.
        /// </summary>
        bool PobierzTowaryZeStanamiMagazynow(out ITowarERP[] towary, out string err, int[] idsTw, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw, IKontrahentERP dostawcaTw, int[] magIds);
		
        /// <summary>
        /// A bare null third argument is ambiguous between this int[] overload and the string
        /// opisLIKE overload, so callers must cast it.
        /// </summary>
        bool PobierzTowary(out ITowarERP[] towary, out string err, int[] ids);

        bool PobierzTowaryZeSkladnikamiIStanamiWgCechy(out ITowarERP[] towary, out string err, int cechaTw);

        bool PobierzTowaryZeSkladnikami(out ITowarERP[] towary, out string err, int[] ids);
		
        bool PobierzTowaryZeSkladnikamizPW(out ITowarERP[] towary, out string err, int[] ids);
		
        bool PobierzTowaryZeSkladnikamiIStanamiKodow(out ITowarERP[] towary, out string err, int[] ids);
		
        bool PobierzTowaryZeSkladnikamiIStanami(out ITowarERP[] towary, out string err, int[] ids);
		
        bool PobierzTowaryZeStanamiKodow(out ITowarERP[] towary, out string err, int[] idsTw, RodzajTowaruERP rodzaj = RodzajTowaruERP.Dowolny, IGrupaTowaruERP grupaTw = null, ICechaTowaruERP cechaTw = null, IKontrahentERP dostawcaTw = null);

        bool PobierzTowary(out ITowarERP[] towary, out string err);

        /// <summary>
        /// grupaTwId is an int here, while the other filtering PobierzTowary overload takes an
        /// IGrupaTowaruERP object.
        /// </summary>
        bool PobierzTowary(out ITowarERP[] towary, out string err, RodzajTowaruERP rodzaj, int grupaTwId);

        bool PobierzTowarWgSymbol(out ITowarERP towar, out string err, string symbol);

        bool PobierzTowarWgNazwa(out ITowarERP towar, out string err, string nazwa);

        bool PobierzTowarWgKodu(out ITowarERP towar, out string err, string kodKreskowy);

        bool PobierzTowarWgKoduAktywny(out ITowarERP towar, out string err, string kodKreskowy);

        /// <summary>
        /// cechaTwId is an int, so a call that passes null in that position resolves to the
        /// ICechaTowaruERP overload instead.
        /// </summary>
        bool PobierzTowaryZeStanami(out ITowarERP[] towary, out string err, int[] idsTw, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, int cechaTwId, IKontrahentERP dostawcaTw);

        bool PobierzTowary(out ITowarERP[] towary, out string err, string opisLIKE);

        bool PobierzTowarWgSymboluDostawcy(out ITowarERP towar, out string err, string symbol);
    }
}
