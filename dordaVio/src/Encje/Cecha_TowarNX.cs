/*
 * Links one product record to one product attribute, keeping both ids and loading the records
 * lazily through Baza. Getters return a cached record when present, null for id 0, and otherwise
 * run a lookup whose success alone is cached. Setters store the object and copy its Id, with null
 * becoming 0. IdCechy and Nazwa expose the attribute's id and name for callers, and EncjaZRow
 * fills an instance from cht_ columns of a DataRow.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System.Data;
namespace dordaVio.Encje
{
    /// <summary>
    /// Cecha do towaru w Subiekcie Nexo
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Cecha_TowarNX : EncjaBazowy, ICecha_TowarERP
    {
        /// <summary>
        /// Caches; a null value triggers a lookup on the next read when the matching id is nonzero.
        /// </summary>
        private ITowarERP towar;
        private ICechaTowaruERP cechaTowaru;
        
        /// <summary>
        /// Identyfikator rekordu
        /// </summary>
        public override int Id { get; set; }

        /// <summary>
        /// Identyfikator rekordu towaru
        /// </summary>
        public int Towar_Id { get; private set; }
        /// <summary>
        /// Rekord towaru
        /// </summary>
        public ITowarERP Towar
        {
            get
            {
                if (towar == null)
                {
                    if (Towar_Id != 0)
                    {
                        string komunikat;
                        ITowarERP t;
                        // The lookup message is discarded; a failed lookup returns null and leaves
                        // the cache empty.
                        if (Baza.Towary.PobierzTowar(out t, out komunikat, Towar_Id))
                        {
                            towar = t;
                            return towar;
                        }
                        else
                            return null;
                    }
                    else
                        return null;
                }
                else
                    return towar;
            }
            set
            {
                towar = value;
                // Assigning a product with Id 15 sets Towar_Id to 15; assigning null sets it to 0.
                Towar_Id = value == null ? 0 : value.Id;
            }

        }

        /// <summary>
        /// Identyfikator rekordu cechy
        /// </summary>
        public int CechaTowaru_Id { get; private set; }
        /// <summary>
        /// Rekord cechy
        /// </summary>
        public ICechaTowaruERP CechaTowaru
        {
            get
            {
                if (cechaTowaru == null)
                {
                    if (CechaTowaru_Id != 0)
                    {
                        string komunikat;
                        ICechaTowaruERP t;
                        if (Baza.CechyTowaru.PobierzCecheTowaru(out t, out komunikat, CechaTowaru_Id))
                        {
                            cechaTowaru = t;
                            return cechaTowaru;
                        }
                        else
                            return null;
                    }
                    else
                        return null;
                }
                else
                    return cechaTowaru;
            }
            set
            {
                cechaTowaru = value;
                CechaTowaru_Id = value == null ? 0 : value.Id;
            }
        }
        
        /// <summary>
        /// Returns the stored id directly, without loading the attribute record.
        /// </summary>
        public int IdCechy { get { return CechaTowaru_Id; } }
        /// <summary>
        /// Goes through the CechaTowaru getter, so reading it can trigger a query; an empty string
        /// stands for an attribute that is absent or failed to load.
        /// </summary>
        public string Nazwa { get { return CechaTowaru == null ? "" : CechaTowaru.Nazwa; } }

        public Cecha_TowarNX(IBazaERP erp, int _Towar_Id, int _Cecha_Id)
            : base(erp)
        {
            Towar_Id = _Towar_Id;
            CechaTowaru_Id = _Cecha_Id;
        }

        public static ICecha_TowarERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Id is read from cht_IdCecha, the same column as CechaTowaru_Id.
            return new Cecha_TowarNX(bazaSubiekta, r["cht_IdTowar"].NaInt(), r["cht_IdCecha"].NaInt())
            {
                Id = r["cht_IdCecha"].NaInt(),
            };
        }
    }
}
