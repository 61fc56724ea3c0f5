/*
 * Holds an exception's contract link, resolved lazily from Umowa_Id, and its list of time periods,
 * loaded by passing the exception itself to the period manager. The contract getter queries only
 * when the id is nonzero. The periods getter queries whenever its cache is null. In both, a failed
 * load returns null and is retried on the next read. Setting Umowa rewrites Umowa_Id, while
 * setting the periods only replaces the cache.
 */
using System;
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System.Runtime.InteropServices;

namespace dordaVio.Encje
{
    /// <summary>
    /// A per-day working-time exception for a contract, with a day type and day and night durations
    /// inherited from DzienPracyNX. Its periods load on demand.
    /// </summary>
    [ComVisible(false)]
    public class UmowaWyjatekCzasuPracyNX : DzienPracyNX, IUmowaWyjatekCzasuPracyERP
    {
        IUmowaERP umowa = null;
        IUmowaWyjatekCzasuPracyOkresERP[] umowaWyjatkiCzasowPracyOkres = null;

        #region Właściwości

        public override int Id { get; set; }

        public DateTime Data { get; set; }

        public bool Ustawowy { get; set; }

        //FK
        public int Umowa_Id { get; private set; }

        public IUmowaERP Umowa
        {
            get
            {
                if (umowa == null && Umowa_Id != 0)
                {
                    IUmowaERP tempUmowa;
                    string blad;
                    if (Baza.Umowy.PobierzUmowe(out tempUmowa, out blad, this.Umowa_Id))
                    {
                        umowa = tempUmowa;
                        return umowa;
                    }
                    return null;
                }
                else
                    return umowa;
            }
            set
            {
                umowa = value;
                Umowa_Id = value == null ? 0 : value.Id;
            }
        }

        public IUmowaWyjatekCzasuPracyOkresERP[] UmowaWyjatkiCzasowPracyOkres
        {
            get
            {
                if (umowaWyjatkiCzasowPracyOkres == null)
                {
                    IUmowaWyjatekCzasuPracyOkresERP[] tempUmowaWyjatkiCzasowPracyOkres;
                    string blad;
                    // The exception object, not an id, is handed to the manager, so this getter
                    // also runs for an exception whose Id is still 0.
                    if (Baza.UmowaWyjatkiCzasowPracyOkres.PobierzUmowaWyjatkiCzasowPracyOkresy(out tempUmowaWyjatkiCzasowPracyOkres, out blad, this))
                    {
                        umowaWyjatkiCzasowPracyOkres = tempUmowaWyjatkiCzasowPracyOkres;
                        return umowaWyjatkiCzasowPracyOkres;
                    }
                    return null;
                }
                else return umowaWyjatkiCzasowPracyOkres;
            }

            set
            {
                umowaWyjatkiCzasowPracyOkres = value;
            }
        }

        #endregion

        /// <summary>
        /// Only the contract id is stored here; Data, Ustawowy and the inherited durations are
        /// assigned after construction.
        /// </summary>
        public UmowaWyjatekCzasuPracyNX(IBazaERP erp, int _Umowa_Id)
            : base(erp)
        {
            this.Umowa_Id = _Umowa_Id;
        }

    }
}
