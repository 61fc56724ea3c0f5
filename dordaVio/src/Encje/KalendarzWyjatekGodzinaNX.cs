/*
 * Hours entry of a calendar exception. It keeps its parent as an id and loads the parent exception
 * on demand through Baza.KalendarzWyjatki, while its hour fields come from GodzinyPracyNX.
 */
using System;
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace dordaVio.Encje
{
    /// <summary>
    /// Encja nexo kalendarza wyjątku godziny - implementacja IKalendarzWyjatekGodzinaERP
    /// </summary>
    [ComVisible(false)]
    public class KalendarzWyjatekGodzinaNX : GodzinyPracyNX, IKalendarzWyjatekGodzinaERP
    {
        IKalendarzWyjatekERP kalendarzWyjatek;

        public override int Id { get; set; }

        /// <summary>
        /// Private setter: only the constructor and the KalendarzWyjatek setter change it, and that
        /// setter keeps it equal to the assigned entity's Id, or 0 for null.
        /// </summary>
        public int KalendarzWyjatek_Id { get; private set; }
        public IKalendarzWyjatekERP KalendarzWyjatek
        {
            get
            {
                // 0 (zero) oznacza, że encja ma wartość NULL

                if (kalendarzWyjatek == null && KalendarzWyjatek_Id != 0)
                {
                    string blad;
                    IKalendarzWyjatekERP _kalendarzWyjatek;

                    // On failure nothing is cached and null is returned, so the next read tries
                    // the lookup again. With id 0 no query runs and the null field is returned as
                    // it is.
                    if (Baza.KalendarzWyjatki.PobierzKalendarzWyjatek(out _kalendarzWyjatek, out blad, KalendarzWyjatek_Id))
                    {
                        kalendarzWyjatek = _kalendarzWyjatek;
                        return kalendarzWyjatek;
                    }
                    else
                        return null;
                }
                else
                    return kalendarzWyjatek;
            }
            set
            {
                kalendarzWyjatek = value;
                KalendarzWyjatek_Id = value == null ? 0 : value.Id;
            }
        }

        public KalendarzWyjatekGodzinaNX(IBazaERP erp, int _KalendarzWyjatek_Id)
            : base(erp)
        {
            KalendarzWyjatek_Id = _KalendarzWyjatek_Id;
        }


        // Statyczna klasa fabryczna

    }
}
