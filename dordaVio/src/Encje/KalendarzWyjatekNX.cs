/*
 * One dated exception in a calendar, built on DzienPracyNX. It holds its calendar as Kalendarz_Id
 * and fetches that calendar by id on first read. Its hour entries are fetched by passing this
 * exception to Baza.KalendarzWyjatkiGodzin. PracownikNX takes the exceptions whose Data equals the
 * day, picks the one with the highest Id and uses its KalendarzWyjatkiGodzin as the day's hours.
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
    /// Encja nexo kalendarza wyjątku - implementacja IKalendarzWyjatekERP
    /// </summary>
    [ComVisible(false)]
    public class KalendarzWyjatekNX : DzienPracyNX, IKalendarzWyjatekERP
    {
        IKalendarzERP kalendarz;
        IKalendarzWyjatekGodzinaERP[] kalendarzWyjatkiGodzin;

        public override int Id { get; set; }
        /// <summary>
        /// PracownikNX compares this with == against a date at midnight, so a stored time of day
        /// keeps the exception from matching.
        /// </summary>
        public DateTime Data { get; set; }
        public bool WyjatekUstawowy { get; set; }

        public int Kalendarz_Id { get; private set; }
        public IKalendarzERP Kalendarz
        {
            get
            {
                // 0 (zero) oznacza, że encja ma wartość NULL

                if (kalendarz == null && Kalendarz_Id != 0)
                {
                    string blad;
                    IKalendarzERP _kalendarz;

                    if (Baza.Kalendarze.PobierzKalendarz(out _kalendarz, out blad, Kalendarz_Id))
                    {
                        kalendarz = _kalendarz;
                        return kalendarz;
                    }
                    else
                        return null;
                }
                else
                    return kalendarz;
            }
            set
            {
                kalendarz = value;
                // Keeps the id in step with the entity: assigning an entity with Id 12 sets
                // Kalendarz_Id to 12, and assigning null sets 0, which the getter treats as no
                // calendar.
                Kalendarz_Id = value == null ? 0 : value.Id;
            }
        }

        public IKalendarzWyjatekGodzinaERP[] KalendarzWyjatkiGodzin
        {
            get
            {
                if (kalendarzWyjatkiGodzin == null)
                {
                    string bladKalWyj;
                    IKalendarzWyjatekGodzinaERP[] _kalendarzWyjatkiGodzin;

                    // A failed load returns null and leaves the field null, so the next read
                    // queries again. The error text in bladKalWyj is dropped.
                    if (Baza.KalendarzWyjatkiGodzin.PobierzKalendarzWyjatkiGodzin(out _kalendarzWyjatkiGodzin, out bladKalWyj, this))
                    {
                        kalendarzWyjatkiGodzin = _kalendarzWyjatkiGodzin;
                        return kalendarzWyjatkiGodzin;
                    }
                    else
                        return null;
                }
                else
                    return kalendarzWyjatkiGodzin;
            }
            set
            {
                kalendarzWyjatkiGodzin = value;
            }
        }

        public KalendarzWyjatekNX(IBazaERP erp, int _Kalendarz_Id)
            : base(erp)
        {
            Kalendarz_Id = _Kalendarz_Id;
        }


        // Statyczna klasa fabryczna

    }
}
