/*
 * Links one contractor record to one contractor attribute, holding both ids and loading the full
 * records only when they are first read. Each navigation getter caches the record it finds. A
 * failed lookup is not cached, so the next read asks Baza again. Each setter stores the object and
 * copies its Id, with null stored as id 0, which the getters treat as no link. EncjaZRow builds an
 * instance from a DataRow, passing the two ids through the constructor.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System.Data;

namespace dordaVio.Encje
{
    /// <summary>
    /// Cecha do kontrahenta w Subiekcie Nexo
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Cecha_KontrahentNX : EncjaBazowy, ICecha_KontrahentERP
    {
        /// <summary>
        /// Cache behind Kontrahent and CechaKontrahenta; each stays null until a lookup succeeds or
        /// the setter assigns a value.
        /// </summary>
        private IKontrahentERP kontrahent;
        private ICechaKontrahentaERP cechaKontrahenta;
        
        /// <summary>
        /// Identyfikator rekordu
        /// </summary>
        public override int Id { get; set; }

        /// <summary>
        /// Identyfikator rekordu kontrahenta
        /// </summary>
        public int Kontrahent_Id { get; private set; }
        /// <summary>
        /// Rekord kontrahenta
        /// </summary>
        public IKontrahentERP Kontrahent
        {
            get
            {
                // Once cached, the record is returned without a query; only the setter replaces
                // it.
                if (kontrahent == null)
                {
                    // Id 0 means no contractor, so null is returned without asking Baza.
                    if (Kontrahent_Id != 0)
                    {
                        string komunikat;
                        IKontrahentERP k;
                        // The lookup message is discarded; on failure null is returned and the
                        // cache stays empty.
                        if (Baza.Kontrahenci.PobierzKontrahenta(out k, out komunikat, Kontrahent_Id))
                        {
                            kontrahent = k;
                            return kontrahent;
                        }
                        else
                            return null;
                    }
                    else
                        return null;
                }
                else
                    return kontrahent;
            }
            set
            {
                kontrahent = value;
                // Keeps the id in step with the object, e.g. assigning a record with Id 42 sets
                // Kontrahent_Id to 42, and assigning null sets it to 0.
                Kontrahent_Id = value == null ? 0 : value.Id;
            }

        }

        /// <summary>
        /// Identyfikator rekordu cechy
        /// </summary>
        public int Cecha_Id { get; private set; }
        /// <summary>
        /// Rekord cechy
        /// </summary>
        public ICechaKontrahentaERP CechaKontrahenta
        {
            get
            {
                if (cechaKontrahenta == null)
                {
                    if (Cecha_Id != 0)
                    {
                        string komunikat;
                        ICechaKontrahentaERP t;
                        if (Baza.CechyKontrahenta.PobierzCecheKontrahenta(out t, out komunikat, Cecha_Id))
                        {
                            cechaKontrahenta = t;
                            return cechaKontrahenta;
                        }
                        else
                            return null;
                    }
                    else
                        return null;
                }
                else
                    return cechaKontrahenta;
            }
            set
            {
                cechaKontrahenta = value;
                Cecha_Id = value == null ? 0 : value.Id;
            }
        }

        public Cecha_KontrahentNX(IBazaERP erp, int _Kontrahent_Id, int _Cecha_Id)
            : base(erp)
        {
            Kontrahent_Id = _Kontrahent_Id;
            Cecha_Id = _Cecha_Id;
        }

        public static ICecha_KontrahentERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Id is read from ck_IdCecha, the same column that feeds Cecha_Id, so both hold one
            // value.
            return new Cecha_KontrahentNX(bazaSubiekta, r["ck_IdKhnt"].NaInt(), r["ck_IdCecha"].NaInt())
            {
                Id = r["ck_IdCecha"].NaInt(),
            };
        }
    }
}
