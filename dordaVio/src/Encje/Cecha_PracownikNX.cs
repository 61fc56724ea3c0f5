/*
 * Links one employee record to one employee attribute, keeping both ids and loading the records
 * lazily through Baza. A getter returns its cached record, or returns null for id 0, or else runs
 * a lookup and caches only a successful result, so failed lookups are retried on the next read.
 * Setters keep the id and the cached object in step, storing 0 for null. EncjaZRow fills an
 * instance from cp_ columns of a DataRow.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System.Data;
namespace dordaVio.Encje
{
    /// <summary>
    /// Cecha do pracownika w Subiekcie Nexo
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Cecha_PracownikNX : EncjaBazowy, ICecha_PracownikERP
    {
        /// <summary>
        /// Caches for the two getters; null here means not loaded yet, not necessarily absent.
        /// </summary>
        private IPracownikERP pracownik;
        private ICechaPracownikaERP cechaPracownika;

        /// <summary>
        /// Identyfikator rekordu
        /// </summary>
        public override int Id { get; set; }

        /// <summary>
        /// Identyfikator rekordu Pracownika
        /// </summary>
        public int Pracownik_Id { get; private set; }
        /// <summary>
        /// Rekord Pracownika
        /// </summary>
        public IPracownikERP Pracownik
        {
            get
            {
                if (pracownik == null)
                {
                    // With id 0 no query runs and null is returned.
                    if (Pracownik_Id != 0)
                    {
                        string komunikat;
                        IPracownikERP k;
                        // On failure the message is dropped and null is returned without caching,
                        // so a later read tries again.
                        if (Baza.Pracownicy.PobierzPracownika(out k, out komunikat, Pracownik_Id))
                        {
                            pracownik = k;
                            return pracownik;
                        }
                        else
                            return null;
                    }
                    else
                        return null;
                }
                else
                    return pracownik;
            }
            set
            {
                pracownik = value;
                // Assigning an employee with Id 7 sets Pracownik_Id to 7; the getter then returns
                // that object without a query.
                Pracownik_Id = value == null ? 0 : value.Id;
            }

        }

        /// <summary>
        /// Identyfikator rekordu cechy
        /// </summary>
        public int Cecha_Id { get; private set; }
        /// <summary>
        /// Rekord cechy
        /// </summary>
        public ICechaPracownikaERP CechaPracownika
        {
            get
            {
                if (cechaPracownika == null)
                {
                    if (Cecha_Id != 0)
                    {
                        string komunikat;
                        ICechaPracownikaERP t;
                        if (Baza.CechyPracownika.PobierzCechePracownika(out t, out komunikat, Cecha_Id))
                        {
                            cechaPracownika = t;
                            return cechaPracownika;
                        }
                        else
                            return null;
                    }
                    else
                        return null;
                }
                else
                    return cechaPracownika;
            }
            set
            {
                cechaPracownika = value;
                Cecha_Id = value == null ? 0 : value.Id;
            }
        }

        public Cecha_PracownikNX(IBazaERP erp, int _Pracownik_Id, int _Cecha_Id)
            : base(erp)
        {
            Pracownik_Id = _Pracownik_Id;
            Cecha_Id = _Cecha_Id;
        }

        public static ICecha_PracownikERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Id comes from cp_Id, a column separate from cp_IdCecha, which feeds Cecha_Id.
            return new Cecha_PracownikNX(bazaSubiekta, r["cp_IdPrac"].NaInt(), r["cp_IdCecha"].NaInt())
            {
                Id = r["cp_Id"].NaInt(),
            };
        }
    }
}
