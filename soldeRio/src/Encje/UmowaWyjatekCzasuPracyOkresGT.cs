/*
 * Represents one time period within a work-time exception (`uwg_` columns). It extends
 * `GodzinyPracyGT` and fills its time-of-day and its start and end offsets from the row. The
 * parent exception is loaded lazily from `Baza` by `UmowaWyjatekCzasuPracy_Id`.
 */
using System;
using tordeTo.Encje;
using tordeTo;
using adWspolne;
using System.Runtime.InteropServices;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class UmowaWyjatekCzasuPracyOkresGT : GodzinyPracyGT, IUmowaWyjatekCzasuPracyOkresERP
    {
        //Na żądanie
        IUmowaWyjatekCzasuPracyERP umowaWyjatekCzasuPracy = null;

        public override int Id { get; set; }

        //FK
        public int UmowaWyjatekCzasuPracy_Id { get; private set; }

        /// <summary>
        /// Looks up the parent exception by id through `Baza.UmowaWyjatkiCzasuPracy`, the same
        /// store that lists exceptions per contract. An id of 0 returns null with no query.
        /// </summary>
        public IUmowaWyjatekCzasuPracyERP UmowaWyjatekCzasuPracy
        {
            get
            {
                if (umowaWyjatekCzasuPracy == null && UmowaWyjatekCzasuPracy_Id != 0)
                {
                    string blad;
                    IUmowaWyjatekCzasuPracyERP tempUmowaWyjatekCzasuPracy;
                    // The error text in `blad` is dropped. On failure nothing is cached and null
                    // is returned.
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
        /// The parent id is passed in here because its setter is private.
        /// </summary>
        public UmowaWyjatekCzasuPracyOkresGT(IBazaERP erp, int _UmowaWyjatekCzasuPracy_Id)
            : base(erp)
        {
            this.UmowaWyjatekCzasuPracy_Id = _UmowaWyjatekCzasuPracy_Id;
        }

         public static IUmowaWyjatekCzasuPracyOkresERP EncjaZRow(System.Data.DataRow r, IBazaERP bazaSubiekta)
        {
            // `uwg_Od` and `uwg_Do` are minute counts turned into `TimeSpan`s, so 450 and 960 give
            // 7:30 and 16:00. `uwg_PoraDnia` is cast straight to `PoraDniaERP` without a range
            // check.
            var t = new UmowaWyjatekCzasuPracyOkresGT(bazaSubiekta, r["uwg_IdWyj"].NaInt2())
            {
                Id = r["uwg_Id"].NaInt2(),
                PoraDnia = (PoraDniaERP)r["uwg_PoraDnia"].NaInt2(),
                Od = new TimeSpan(0,r["uwg_Od"].NaInt2(),0),
                Do = new TimeSpan(0,r["uwg_Do"].NaInt2(),0)
            };

            return t;
        }
    }
}
