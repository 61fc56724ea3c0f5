/*
 * Holds one employee's yearly leave figures and fetches that employee through Baza.Pracownicy only
 * when Pracownik is first read, caching the result after a successful lookup.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System.Data;
using System.Runtime.InteropServices;

namespace dordaVio.Encje
{
    /// <summary>
    /// A yearly leave entitlement for one employee.
    /// </summary>
    [ComVisible(false)]
    public class UrlopNX : EncjaBazowy, IUrlopERP
    {
        /// <summary>
        /// Stays null until a lookup succeeds or an object is assigned, and the getter fetches only
        /// while it is null.
        /// </summary>
        private IPracownikERP pracownik = null;

        public override int Id { get; set; }

        //FK
        public int Pracownik_Id { get; private set; }

        /// <summary>
        /// Pracownik_Id 0 gives null without a query. A failed fetch returns null and is retried on
        /// the next access.
        /// </summary>
        public IPracownikERP Pracownik
        {
            get
            {
                if (pracownik == null && Pracownik_Id != 0)
                {
                    string blad;
                    IPracownikERP tempPracownik;
                    // The error text is discarded, and only the returned flag decides whether the
                    // result is cached.
                    if (Baza.Pracownicy.PobierzPracownika(out tempPracownik, out blad, Pracownik_Id))
                    {
                        pracownik = tempPracownik;
                        return pracownik;
                    }
                    return null;
                }
                else
                    return pracownik;
            }
            set
            {
                pracownik = value;
                // Assigning null sets the id to 0, which stops later fetches.
                Pracownik_Id = value == null ? 0 : value.Id;
            }
        }

        public int Rok { get; set; }

        public int ZaleglyUrlop { get; set; }

        public int WymiarUrlopu { get; set; }

        public UrlopNX(IBazaERP erp, int _Pracownik_Id)
            : base(erp)
        {
            // Construction stores just the id, and no query runs until Pracownik is read.
            this.Pracownik_Id = _Pracownik_Id;
        }

    }
}
