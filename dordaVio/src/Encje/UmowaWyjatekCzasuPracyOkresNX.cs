/*
 * Links a period back to its parent working-time exception through UmowaWyjatekCzasuPracy_Id,
 * resolved on first read through the exception manager. A nonzero id with nothing cached triggers
 * one lookup. A failure returns null and is retried on the next read. Assigning the parent
 * rewrites the id, and null gives 0.
 */
using System;
using tordeTo.Encje;
using tordeTo;
using adWspolne;
using System.Runtime.InteropServices;

namespace dordaVio.Encje
{
    /// <summary>
    /// One time period inside a working-time exception. PoraDnia, Od and Do come from
    /// GodzinyPracyNX.
    /// </summary>
    [ComVisible(false)]
    public class UmowaWyjatekCzasuPracyOkresNX : GodzinyPracyNX, IUmowaWyjatekCzasuPracyOkresERP
    {
        //Na żądanie
        IUmowaWyjatekCzasuPracyERP umowaWyjatekCzasuPracy = null;

        public override int Id { get; set; }

        //FK
        public int UmowaWyjatekCzasuPracy_Id { get; private set; }

        public IUmowaWyjatekCzasuPracyERP UmowaWyjatekCzasuPracy
        {
            get
            {
                if (umowaWyjatekCzasuPracy == null && UmowaWyjatekCzasuPracy_Id != 0)
                {
                    string blad;
                    IUmowaWyjatekCzasuPracyERP tempUmowaWyjatekCzasuPracy;
                    // Loads the single parent by its id, unlike the parent's period list, which
                    // the manager loads from the parent object.
                    if (Baza.UmowaWyjatkiCzasuPracy.PobierzUmowaWyjatekCzasuPracy(out tempUmowaWyjatekCzasuPracy, out blad, this.UmowaWyjatekCzasuPracy_Id))
                    {
                        umowaWyjatekCzasuPracy = tempUmowaWyjatekCzasuPracy;
                        return umowaWyjatekCzasuPracy;
                    }
                    return null;
                }
                else
                    return umowaWyjatekCzasuPracy;
            }
            set
            {
                umowaWyjatekCzasuPracy = value;
                UmowaWyjatekCzasuPracy_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// The parent id can be set only here or through the navigation setter, since its own
        /// setter is private.
        /// </summary>
        public UmowaWyjatekCzasuPracyOkresNX(IBazaERP erp, int _UmowaWyjatekCzasuPracy_Id)
            : base(erp)
        {
            this.UmowaWyjatekCzasuPracy_Id = _UmowaWyjatekCzasuPracy_Id;
        }

    }
}
