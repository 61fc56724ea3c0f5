/*
 * Represents one cycle of a calendar: a start date Od and the days of the cycle, numbered by
 * NrDniaWCyklu. The parent calendar (by id) and the days (by passing this cycle) are loaded
 * through Baza on first read and cached. DzienWDniu maps any date onto a day of the cycle by
 * counting days from Od.
 */
using System;
using System.Linq;
using tordeTo.Encje;
using tordeTo;
using System.Data;
using adWspolne;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class KalendarzCyklNX : EncjaBazowy, IKalendarzCyklERP
    {		
        public override int Id { get; set; }
        public DateTime Od { get; set; }
        public int Kalendarz_Id { get; private set; }

        private IKalendarzERP kalendarz;
        /// <summary>
        /// Fetches the calendar only while nothing is cached and Kalendarz_Id is nonzero. A failure
        /// returns null uncached, and setting null resets the id to 0.
        /// </summary>
        public IKalendarzERP Kalendarz
        {
            get
            {
                if ((kalendarz == null) && (Kalendarz_Id != 0))
                {
                    string blad;
                    IKalendarzERP wynik;
                    if (Baza.Kalendarze.PobierzKalendarz(out wynik, out blad, Kalendarz_Id))
                    {
                        kalendarz = wynik;
                        return kalendarz;
                    }
                    else
                        return null;
                }
                else
                    return kalendarz;
            }
            set { kalendarz = value; Kalendarz_Id = value == null ? 0 : value.Id; }
        }

		private IKalendarzDzienERP[] dni;
        /// <summary>
        /// Loaded whenever the field is null. A failed query returns null and is retried, and
        /// DzienWDniu turns that null into a null result.
        /// </summary>
        public IKalendarzDzienERP[] Dni
        {
            get
            {
                if (dni == null)
                {
                    string blad;
                    IKalendarzDzienERP[] wynik;
                    if (Baza.KalendarzDni.PobierzKalendarzDni(out wynik, out blad, this))
                    {
                        dni = wynik;
                        return dni;
                    }
                    else
                        return null;
                }
                else
                    return dni;
            }
            set { dni = value; }
        }

        public KalendarzCyklNX(IBazaERP erp, int _Kalendarz_Id)
            : base(erp)
        {
            Kalendarz_Id = _Kalendarz_Id;
        }

        public static IKalendarzCyklERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new KalendarzCyklNX(bazaSubiekta, r["slc_IdKalend"].NaInt())
            {
                Id = r["slc_Id"].NaInt(),
                Od = r["slc_Od"].NaDate(),
            };
        }

        /// <summary>
        /// Counts the days between data and Od, truncated toward zero with the sign dropped, takes
        /// the remainder by the number of days, and adds 1. With 7 days, a date 7 days after Od
        /// gives 1 and one 9 days after gives 3; a date 2 days before Od also gives 3. A null or
        /// empty Dni, or two days sharing a number, throws inside the try and yields null, as does
        /// a missing number.
        /// </summary>
        public IKalendarzDzienERP DzienWDniu(DateTime data)
        {
            try
            {
                int nr = (Math.Abs((int)(data - Od).TotalDays) % Dni.Count()) + 1;
                return Dni.SingleOrDefault(d => d.NrDniaWCyklu == nr);
            }
            catch
            {
                return null;
            }
        }
    }
}
