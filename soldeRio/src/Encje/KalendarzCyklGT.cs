/*
 * Represents one cycle of an IKalendarzERP that starts at Od. Its IKalendarzDzienERP days are
 * loaded through Baza on first read and then cached. DzienWDniu maps a date onto a day of the
 * cycle by counting whole days from Od and wrapping by the number of loaded days, so it relies on
 * Dni loading successfully.
 */
using System;
using System.Linq;
using System.Data;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;
using InsERT;
using adWspolne;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class KalendarzCyklGT : EncjaBazowy, IKalendarzCyklERP
    {
        #region IKalendarzCyklERP Members

        private IKalendarzERP kalendarz;
        private IKalendarzDzienERP[] dni;

        public override int Id { get; set; }

        public DateTime Od { get; set; }
        
        /// <summary>
        /// Changed only by the constructor and the Kalendarz setter. A value of 0 makes the
        /// Kalendarz getter return null without a lookup.
        /// </summary>
        public int Kalendarz_Id { get; private set; }

        public IKalendarzERP Kalendarz
        {
            get
            {
                if (kalendarz == null && Kalendarz_Id != 0)
                {
                    string bd; IKalendarzERP kalendarz2;
                    if (Baza.Kalendarze.PobierzKalendarz(out kalendarz2, out bd, Kalendarz_Id))
                    {
                        kalendarz = kalendarz2;
                        return kalendarz;
                    }
                    return null;
                }
                return kalendarz;
            }
            set
            {
                kalendarz = value;
                Kalendarz_Id = (value == null ? 0 : value.Id);
            }
        }

        public IKalendarzDzienERP[] Dni
        {
            get
            {
                // The lookup gets this cycle object. A failure returns null and is retried on the
                // next read, and assigning null forces a reload.
                if (dni == null)
                {
                    string bd; IKalendarzDzienERP[] dni2;
                    if (Baza.KalendarzDni.PobierzKalendarzDni(out dni2, out bd, this))
                    {
                        dni = dni2;
                        return dni;
                    }
                    return null;
                }
                return dni;
            }
            set
            {
                dni = value;
            }
        }

        public KalendarzCyklGT(IBazaERP erp, int _Kalendarz_Id)
            : base(erp)            
        {
            Kalendarz_Id = _Kalendarz_Id;
        }

        public static IKalendarzCyklERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new KalendarzCyklGT(bazaSubiekta, r["slc_IdKalend"].NaInt2())
            {
                Id = r["slc_Id"].NaInt2()
                ,
                Od = r["slc_Od"].NaDate2()
            };
        }

        /// <summary>
        /// Example: with Od on 1 March, data on 10 March and seven days loaded, 9 % 7 + 1 = 3, so
        /// the day with NrDniaWCyklu 3 is returned. The int cast truncates partial days, and
        /// Math.Abs makes a date before Od resolve like one the same distance after it.
        /// </summary>
        public IKalendarzDzienERP DzienWDniu(DateTime data)
        {
            // Any exception yields null. This covers an empty Dni (division by zero in the
            // modulo), a failed load that leaves Dni null, and more than one day with the same
            // number under SingleOrDefault. A number that matches no day also gives null.
            try
            {
                int ilDni = Math.Abs((int)(data - Od).TotalDays) % Dni.Count() + 1;
                return Dni.SingleOrDefault(d => d.NrDniaWCyklu == ilDni);
            }
            catch
            {
                return null;
            }
        }

        #endregion
    }
}
