/*
 * Represents a contract with lazily resolved links to its employee and its termination reason,
 * plus two child collections: calendar assignments and working-time exceptions. Each single link
 * follows one rule. A nonzero id with an empty cache triggers one lookup through Baza, a failure
 * returns null without caching, and assigning the object rewrites the id. The calendar list comes
 * from the database, or from Buffor when one is set. Umowa_KalendarzNaDzien uses that list to pick
 * the calendar in force on a given date.
 */
using System;
using System.Linq;
using tordeTo.Encje;
using adWspolne;
using System.Runtime.InteropServices;
using tordeTo;

namespace dordaVio.Encje
{
    [ComVisible(false)]
    public class UmowaNX : EncjaBazowy, IUmowaERP
    {
        //private
        IPracownikERP pracownik = null;
        IPowodRozwiazaniaERP powodRozwiazania = null;
        IUmowa_KalendarzERP[] umowa_Kalendarze;
        IUmowaWyjatekCzasuPracyERP[] umowaWyjatekCzasuPracy = null;

        #region public
        public IBufforERP Buffor { get; set; }

        public override int Id { get; set; }

        //FK
        public int Pracownik_Id { get; private set; }
        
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

        public string Numer { get; set; }

        public RodzajUmowyERP RodzajUmowy { get; set; }

        public DateTime? DataOd { get; set; }

        public DateTime? DataDo { get; set; }

        public DateTime? DataRozwiazania { get; set; }

        //FK
        public int PowodRozwiazania_Id { get; private set; }
        
        public IPowodRozwiazaniaERP PowodRozwiazania
        {
            get
            {
                if (powodRozwiazania == null && PowodRozwiazania_Id != 0)
                {
                    string blad;
                    IPowodRozwiazaniaERP tempPowodRozwiazania;
                    if (Baza.PowodyRozwiazania.PobierzPowodRozwiazania(out tempPowodRozwiazania, out blad, PowodRozwiazania_Id))
                    {
                        powodRozwiazania = tempPowodRozwiazania;
                        return powodRozwiazania;
                    }
                    return null;
                }
                else
                    return powodRozwiazania;
            }
            set
            {
                powodRozwiazania = value;
                PowodRozwiazania_Id = value == null ? 0 : value.Id;
            }
        }

        public IUmowa_KalendarzERP[] Umowa_Kalendarze
        {
            get
            {
                // The collections have no id check. The contract itself is passed to the manager,
                // so a read queries whenever the cache is null.
                if (umowa_Kalendarze == null)
                {
                    if (this.Buffor == null)
                    {
                        IUmowa_KalendarzERP[] tempUmowa_Kalendarze;
                        string blad;
                        if (Baza.Umowa_Kalendarze.PobierzUmowa_Kalendarze(out tempUmowa_Kalendarze, out blad, this))
                        {
                            umowa_Kalendarze = tempUmowa_Kalendarze;
                            return umowa_Kalendarze;
                        }
                        // A failed load returns null and leaves the cache empty, so the next read
                        // tries again.
                        return null;                        
                    }
                    else
                    {
                        // The buffer call's return value is not used. The getter returns the
                        // field, which is non-null only if the buffer assigned the list through
                        // the setter on this contract.
                        Buffor.GetListaKalendarzyUmowy(this);
                        return umowa_Kalendarze;
                    }
                }
                else return umowa_Kalendarze;
            }

            // There is no id to keep in step, so the setter only replaces the cache. Assigning
            // null makes the next read load again.
            set
            {
                umowa_Kalendarze = value;
            }
        }
      
        public IUmowaWyjatekCzasuPracyERP[] UmowaWyjatekCzasuPracy
        {
            get
            {
                // Unlike the calendars, this list is always read from the database; Buffor plays
                // no part here.
                if (umowaWyjatekCzasuPracy == null)
                {
                    IUmowaWyjatekCzasuPracyERP[] tempUmowaWyjatekCzasuPracy;
                    string blad;
                    if (Baza.UmowaWyjatkiCzasuPracy.PobierzUmowaWyjatkiCzasuPracy(out tempUmowaWyjatekCzasuPracy, out blad, this))
                    {
                        umowaWyjatekCzasuPracy = tempUmowaWyjatekCzasuPracy;
                        return umowaWyjatekCzasuPracy;
                    }
                    return null;
                }
                else return umowaWyjatekCzasuPracy;
            }  

            set
            {
                umowaWyjatekCzasuPracy = value;
            }
        }
        #endregion

        public UmowaNX(IBazaERP erp, int _Pracownik_Id, int _PowodRozwiazania_Id)
            : base(erp)
        {
            this.Pracownik_Id = _Pracownik_Id;
            this.PowodRozwiazania_Id = _PowodRozwiazania_Id;
        }

        /// <summary>
        /// Matches an assignment if both ends are set and DataOd.Date &lt;= data &lt;= DataDo.Date,
        /// or if only DataOd is set and DataOd.Date &lt;= data. Entries without DataOd never match.
        /// The highest Id wins among matches. Example: Id 3 (1 Jan–31 Dec) and Id 7 (from 1 Jun,
        /// open) both cover 15 Jun, so Id 7 is returned; for 15 Mar only Id 3 matches. data is
        /// compared with its time of day, so 31 Dec at 14:00 lies after a DataDo of 31 Dec.
        /// </summary>
        public IUmowa_KalendarzERP Umowa_KalendarzNaDzien(DateTime data)
        {
            if (this.Umowa_Kalendarze != null)
            {
                // The same filter runs twice, once to test for any match and once to order and
                // take the first. Each pass reads the getter, which returns the cached array after
                // the first load.
                if (this.Umowa_Kalendarze.Where(k => (k.DataOd.HasValue && k.DataDo.HasValue && k.DataOd.Value.Date <= data && k.DataDo.Value.Date >= data) || (k.DataOd.HasValue && !k.DataDo.HasValue && k.DataOd.Value.Date <= data)).Count() > 0)
                    return this.Umowa_Kalendarze.Where(k => (k.DataOd.HasValue && k.DataDo.HasValue && k.DataOd.Value.Date <= data && k.DataDo.Value.Date >= data) || (k.DataOd.HasValue && !k.DataDo.HasValue && k.DataOd.Value.Date <= data)).OrderByDescending(k => k.Id).First();
                else return null;
            }
            else return null;
        }
    }
}
