/*
 * Represents one employee leave entry for a year (`pur_` columns), holding the year, carried-over
 * leave and the leave entitlement as integers. The employee is loaded lazily from `Baza` by
 * `Pracownik_Id`, and `EncjaZRow` builds the object from a `DataRow`.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System.Data;
using System.Runtime.InteropServices;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class UrlopGT : EncjaBazowy, IUrlopERP
    {
        private IPracownikERP pracownik = null;

        public override int Id { get; set; }

        //FK
        public int Pracownik_Id { get; private set; }

        /// <summary>
        /// Loads the employee once through `Baza.Pracownicy` and caches it on success. A key of 0
        /// or a failed lookup returns null, and a failure is retried on the next read. The setter
        /// keeps `Pracownik_Id` in step and resets it to 0 on null.
        /// </summary>
        public IPracownikERP Pracownik
        {
            get
            {
                if (pracownik == null && Pracownik_Id != 0)
                {
                    string blad;
                    IPracownikERP tempPracownik;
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
                Pracownik_Id = value == null ? 0 : value.Id;
            }
        }

        public int Rok { get; set; }

        public int ZaleglyUrlop { get; set; }

        public int WymiarUrlopu { get; set; }

        /// <summary>
        /// The employee key is passed in here because its setter is private.
        /// </summary>
        public UrlopGT(IBazaERP erp, int _Pracownik_Id)
            : base(erp)
        {
            this.Pracownik_Id = _Pracownik_Id;
        }

        public static IUrlopERP EncjaZRow(System.Data.DataRow r, IBazaERP bazaSubiekta)
        {
            // `pur_IdPracownika` goes to the constructor and the other columns through the
            // initializer. No employee lookup happens until `Pracownik` is read.
            var t = new UrlopGT(bazaSubiekta, r["pur_IdPracownika"].NaInt2())
            {
                Id = r["pur_Id"].NaInt2(),                
                Rok = r["pur_Rok"].NaInt2(),                
                ZaleglyUrlop = r["pur_ZaleglyUrlop"].NaInt2(),
                WymiarUrlopu = r["pur_WymiarUrlopu"].NaInt2()
            };

            return t;
        }
    }
}
