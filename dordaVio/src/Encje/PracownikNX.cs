/*
 * Employee entity that joins lazily loaded related data (group, features, contracts, leave
 * records, time-recording entries) with methods that turn it into per-day answers. Each collection
 * property queries Baza on first read, caches a successful result and returns null on failure
 * without caching; Umowy asks Buffor instead when one is set. UmowaNaDzien and EcpZapisyNaDzien
 * filter those collections by date. The three per-day methods resolve a date in a fixed order:
 * recording entries, contract work-time exceptions, calendar exceptions, then the calendar cycle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using tordeTo.Encje;
using tordeTo;
using adWspolne;

namespace dordaVio.Encje
{
    /// <summary>
    /// Pracownik nexo
    /// </summary>
    [ComVisible(false)]
    public class PracownikNX : EncjaBazowy, IPracownikERP
    {
        #region IPracownikERP

        /// <summary>
        /// Buffor ERP
        /// </summary>
        public IBufforERP Buffor { get; set; }

        #region IEncja

        /// <summary>
        /// Identyfikator wewnętrzny encji
        /// </summary>
        public override int Id { get; set; }

        #endregion

        #endregion

        #region Właściwości

        /// <summary>
        /// Imię 
        /// </summary>
        public string Imie { get; set; }
        /// <summary>
        /// Imię II
        /// </summary>
        public string Imie2 { get; set; }
        /// <summary>
        /// Nazwisko
        /// </summary>
        public string Nazwisko { get; set; }
        /// <summary>
        /// Nazwisko rodowe
        /// </summary>
        public string NazwiskoRodowe { get; set; }

        /// <summary>
        /// Płeć
        /// </summary>
        public PlecERP Plec { get; set; }

        /// <summary>
        /// NIP
        /// </summary>
        public string NIP { get; set; }

        /// <summary>
        /// Pesel
        /// </summary>
        public string PESEL { get; set; }

        /// <summary>
        /// Aktywny
        /// </summary>
        public bool Aktywny { get; set; }

        /// <summary>
        /// Id grupy pracownika
        /// </summary>
        public int Grupa_Id { get; private set; }

        /// <summary>
        /// Grupa pracownika
        /// </summary>
        public IGrupaPracownikaERP Grupa
        {
            get
            {
                // Grupa_Id 0 stands for no group: no query runs and the null field is returned.
                if (grupa == null && Grupa_Id != 0)
                {
                    IGrupaPracownikaERP _grupa;
                    string blad;

                    // Loaded by id; on failure nothing is cached and the next read queries again.
                    if (Baza.GrupyPracownikow.PobierzGrupePracownika(out _grupa, out blad, Grupa_Id))
                    {
                        grupa = _grupa;
                        return grupa;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return grupa;
                }
            }
            set
            {
                grupa = value;
                // Keeps Grupa_Id equal to the assigned group's Id, or 0 for null, since nothing
                // else outside the constructor can set it.
                Grupa_Id = (value == null) ? 0 : value.Id;
            }
        } IGrupaPracownikaERP grupa;

        /// <summary>
        /// Cechy pracownika
        /// </summary>
        public ICecha_PracownikERP[] Cechy
        {
            get
            {
                if (cechy == null)
                {
                    ICecha_PracownikERP[] _cechy;
                    string blad;

                    // Features are loaded by passing this employee, and the error text in blad is
                    // dropped.
                    if (Baza.Cechy_Pracownika.PobierzCechy(out _cechy, out blad, this))
                    {
                        cechy = _cechy;
                        return cechy;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return cechy;
                }
            }
            set { cechy = value; }
        } ICecha_PracownikERP[] cechy;

        /// <summary>
        /// Umowy pracownika
        /// </summary>
        public IUmowaERP[] Umowy
        {
            get
            {
                if (umowy == null)
                {
                    // With no buffer, contracts come from Baza and are cached on success.
                    if (Buffor == null)
                    {
                        IUmowaERP[] _umowy;
                        string blad;
                        if (Baza.Umowy.PobierzUmowy(out _umowy, out blad, this))
                        {
                            umowy = _umowy;
                            return umowy;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        // pobranie umów z bufora
                        Buffor.GetListaUmowPracownika(this);
                        // Returns the field as it stands after the buffer call. The result is
                        // non-null only if the field was assigned during that call; otherwise the
                        // next read calls the buffer again.
                        return umowy;
                    }
                }
                else
                {
                    return umowy;
                }
            }
            set { umowy = value; }
        } IUmowaERP[] umowy;

        /// <summary>
        /// Urlopy pracownika
        /// </summary>
        public IUrlopERP[] Urlopy
        {
            get
            {
                if (urlopy == null)
                {
                    IUrlopERP[] _urlopy;
                    string blad;
                    // Loaded per employee. UrlopyZalegle_Rok_ZalegleMin needs this to be non-null,
                    // because OrderBy on null throws.
                    if (Baza.Urlopy.PobierzUrlopy(out _urlopy, out blad, this))
                    {
                        urlopy = _urlopy;
                        return urlopy;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return urlopy;
                }
            }
            set { urlopy = value; }
        } IUrlopERP[] urlopy;

        /// <summary>
        /// Zapisy ecp pracownika
        /// </summary>
        public IEcpZapisERP[] EcpZapisy
        {
            get
            {
                if (ecpZapisy == null)
                {
                    IEcpZapisERP[] _ecpZapisy;
                    string blad;
                    // Cached here and filtered by date in EcpZapisyNaDzien.
                    if (Baza.EcpZapisy.PobierzEcpZapisy(out _ecpZapisy, out blad, this))
                    {
                        ecpZapisy = _ecpZapisy;
                        return ecpZapisy;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return ecpZapisy;
                }
            }
            set { ecpZapisy = value; }
        } IEcpZapisERP[] ecpZapisy;

        #endregion

        #region Konstruktory / destrukor    

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="erp">obiekt bazaERP, na którym nastąpi działanie</param>
        public PracownikNX(IBazaERP erp, int _Grupa_Id)
            : base(erp)
        {
            // Only the id is stored; the group itself is loaded when Grupa is first read.
            this.Grupa_Id = _Grupa_Id;
        }

        #endregion

        #region Metody statyczne

        /// <summary>
        /// tworzy encjePracownikERP na podstawie datarow
        /// </summary>
        /// <param name="r">wejściowy datarow</param>
        /// <param name="bazaSubiekta">baza nexo</param>
        /// <returns>encjePracownikERP</returns>
        public static IPracownikERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // pr_IdGrupy goes through the constructor because Grupa_Id has a private setter.
            // pr_Plec is read as an integer and cast to PlecERP.
            return new PracownikNX(bazaSubiekta, r["pr_IdGrupy"].NaInt())
            {
                Id = r["pr_Id"].NaInt(),
                Imie = r["pr_Imie"].NaString(),
                Imie2 = r["pr_Imie2"].NaString(),
                Nazwisko = r["pr_Nazwisko"].NaString(),
                NazwiskoRodowe = r["pr_NazwiskoRodowe"].NaString(),
                Plec = (PlecERP)r["pr_Plec"].NaInt(),
                NIP = r["pr_NIP"].NaString(),
                PESEL = r["pr_PESEL"].NaString(),
                Aktywny = r["pr_Aktywny"].NaBoolean()
            };
        }

        #endregion

        #region Metody

        /// <summary>
        /// Zalegle urlopy - kluczem jest rok, dla którego naliczono urlop
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, int> UrlopyZalegle_Rok_ZalegleMin()
        {
            // Sorting by Rok makes index i+1 the next recorded year, which the loops below depend
            // on. A null Urlopy makes OrderBy throw, and an empty one yields an empty result.
            IUrlopERP[] urlopy = Urlopy.OrderBy(u => u.Rok).ToArray();

            // Intermediate per-year figures: first the leave taken in the year, then the untaken
            // remainder. They are not returned.
            Dictionary<int, int> wynik_niewykorzystane_urlopy = new Dictionary<int, int>();
            // Starts as each year's entitlement and becomes the returned value once the remainders
            // are subtracted.
            Dictionary<int, int> wynik_wymiary_urlopow = new Dictionary<int, int>();

            // przejście po każdy zapisie urlopowym
            foreach (IUrlopERP urlop in urlopy)
            {
                // dodanie urlopu do wyników
                wynik_niewykorzystane_urlopy.Add(urlop.Rok, 0);
                // Dictionary.Add throws ArgumentException when two leave records share the same
                // Rok.
                wynik_wymiary_urlopow.Add(urlop.Rok, urlop.WymiarUrlopu);
            }

            // ustawienie domyślnych wartości w wynikach
            for (int i = 0; i < urlopy.Length - 1; i++)
            {
                // Leave taken in the year: the overdue leave brought in plus the year's entitlement,
                // less the overdue leave carried into the next year. The last year has no next
                // year and keeps the 0 set above.
                wynik_niewykorzystane_urlopy[urlopy[i].Rok] = (urlopy[i].ZaleglyUrlop + urlopy[i].WymiarUrlopu) - urlopy[i + 1].ZaleglyUrlop;
            }

            // nowe dane w wynikach
            for (int i = 0; i < urlopy.Length; i++)
            {
                // After this pass each year holds the part of its entitlement left untaken, and the
                // last year holds its full WymiarUrlopu. Example: 2020 (26 days, none overdue) and
                // 2021 (26 days, 13 overdue) give {2020: 13, 2021: 26}.
                wynik_niewykorzystane_urlopy[urlopy[i].Rok] = urlopy[i].WymiarUrlopu - wynik_niewykorzystane_urlopy[urlopy[i].Rok];
            }

            // For every year but the last, the two passes above leave the next year's ZaleglyUrlop
            // minus this year's, so overdue 10 followed by overdue 4 gives -6. Starting at 1 means
            // only the first year can keep such a negative value.
            for (int i = 1; i < urlopy.Length; i++)
            {
                if (wynik_niewykorzystane_urlopy[urlopy[i].Rok] < 0)
                {
                    // The j loop writes the same entry on each pass, so its effect is a single
                    // assignment of 0.
                    for (int j = 0; j <= i; j++)
                    {
                        wynik_niewykorzystane_urlopy[urlopy[i].Rok] = 0;
                    }
                }
            }

            // Subtracts each year's positive remainder from that same year's entitlement in
            // wynik_wymiary_urlopow. Continuing the example, 2020's entitlement 26 drops to 13,
            // 2021's drops to 0, and the result is {2020: 13, 2021: 0}.
            for (int i = 0; i < urlopy.Length; i++)
            {
                int pozostaloUrlopu = wynik_niewykorzystane_urlopy[urlopy[i].Rok];
                // Zero or negative remainders, including a negative first year, leave the
                // entitlement unchanged.
                if (pozostaloUrlopu > 0)
                {
                    // Every pass works on the same year's entry. The loop ends after one pass with
                    // entitlement minus remainder, or drives the entry to 0 when the remainder is
                    // larger: entitlement 20 with remainder 26 gives 0.
                    for (int j = 0; j < urlopy.Length; j++)
                    {
                        if (wynik_wymiary_urlopow[urlopy[i].Rok] >= pozostaloUrlopu)
                        {
                            wynik_wymiary_urlopow[urlopy[i].Rok] = wynik_wymiary_urlopow[urlopy[i].Rok] - pozostaloUrlopu;
                            break;
                        }
                        else
                        {
                            pozostaloUrlopu -= wynik_wymiary_urlopow[urlopy[i].Rok];
                            wynik_wymiary_urlopow[urlopy[i].Rok] = 0;
                        }
                    }
                }
            }

            // Single-year example: that year's remainder equals its WymiarUrlopu, so 26 days
            // returns {year: 0}.
            return wynik_wymiary_urlopow;
        }

        /// <summary>
        /// Zwraca umowę, która jest aktywna w dniu data
        /// </summary>
        /// <param name="data">aktywna w dniu</param>
        /// <returns></returns>
        public IUmowaERP UmowaNaDzien(DateTime data)
        {
            // Reading Umowy may trigger the lazy load. If that load fails, this method returns
            // null too.
            if (Umowy != null)
            {
                // A contract matches when DataOd is set and on or before data, DataDo is on or
                // after data or empty (open-ended), and DataRozwiazania is empty or after data. A
                // contract with no DataOd never matches, and one terminated on the very day is
                // excluded.
                if (Umowy.Where(u => ((u.DataOd != null && u.DataDo != null &&
                    u.DataOd <= data && u.DataDo >= data) ||
                    (u.DataOd != null && u.DataDo == null && u.DataOd <= data)) &&
                    (u.DataRozwiazania == null || u.DataRozwiazania > data))
                    .Count() == 1)
                {
                    // Runs only when exactly one contract matches, so SingleOrDefault never meets
                    // several.
                    IUmowaERP umowa = 
                        Umowy.SingleOrDefault(u => ((u.DataOd != null && u.DataDo != null &&
                            u.DataOd <= data && u.DataDo >= data) ||
                            (u.DataOd != null && u.DataDo == null && u.DataOd <= data)) &&
                            (u.DataRozwiazania == null || u.DataRozwiazania > data));

                    return umowa;
                }
                else
                {
                    // Two overlapping contracts on the same day give null, the same as no
                    // contract.
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Zwraca zapisy zgodne z datą
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEcpZapisERP[] EcpZapisyNaDzien(DateTime data)
        {
            if (EcpZapisy != null)
            {
                // Same window test as UmowaNaDzien but without a termination date. Returns an
                // empty array when nothing matches, and null only when EcpZapisy is null, which is
                // why callers test both.
                return
                    EcpZapisy.Where(e =>
                        (e.Data != null && e.DataDo != null &&
                        e.Data <= data && e.DataDo >= data)
                        ||
                        (e.Data != null && e.DataDo == null && e.Data <= data)
                        ).ToArray();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Godziny pracy na wybrany dzień dla pracownika, na podstawie umowy
        /// </summary>
        /// <param name="dzienPracy">dzien pracy</param>
        /// <param name="godzinyPracy">godziny pracy</param>
        /// <param name="data">dzień</param>
        /// <param name="zapis">zwraca znalezioną encję zapisu ecp, która pasuje do daty</param>
        public void GodzinyPracyNaDzien(out IDzienPracyERP dzienPracy, out IGodzinyPracyERP[] godzinyPracy, out IEcpZapisERP zapis, DateTime data)
        {            
            // Drops the time of day so the == comparisons against stored dates can match: 14:30
            // becomes 00:00 of the same day.
            DateTime data_dzien = new DateTime(data.Year, data.Month, data.Day);
            // Without exactly one contract on that day, all three outputs end as null.
            IUmowaERP umowa = UmowaNaDzien(data_dzien);

            if (umowa != null)
            {
                #region Zapis ECP

                // sprawdzenie zapisów ECP

                IEcpZapisERP[] ecpZapisy = EcpZapisyNaDzien(data_dzien);
                // Recording entries take precedence over every other source; dzienPracy stays null
                // on this path.
                if (ecpZapisy != null && ecpZapisy.Any())
                {
                    // An entry with detailed working hours is preferred even when it is not first;
                    // otherwise the first entry for the day is used.
                    if (ecpZapisy.Any(e => e.RodzajZapisu == RodzajZapisuERP.SzczegoloweGodzPracy))
                    {
                        dzienPracy = null;
                        zapis = ecpZapisy.First(e => e.RodzajZapisu == RodzajZapisuERP.SzczegoloweGodzPracy);
                        godzinyPracy = zapis.EcpGodziny;
                    }
                    else
                    {
                        dzienPracy = null;
                        godzinyPracy = ecpZapisy[0].EcpGodziny;
                        zapis = ecpZapisy[0];
                    }

                    return;
                }

                #endregion

                #region Wyjątki czasu pracy

                // sprawdzenie wyjątków czasu pracy

                IUmowaWyjatekCzasuPracyERP[] uwcp = umowa.UmowaWyjatekCzasuPracy.Where(w => w.Data == data_dzien).ToArray();
                // The contract's work-time exceptions dated exactly this day come next.
                if (uwcp.Any())
                {
                    // Among several exceptions for the day, the one with the highest Id wins.
                    // SingleOrDefault throws if two share that Id.
                    dzienPracy = uwcp.SingleOrDefault(q => q.Id == uwcp.Max(w => w.Id));
                    // The cast holds because the selected object was taken from uwcp.
                    godzinyPracy = ((IUmowaWyjatekCzasuPracyERP)dzienPracy).UmowaWyjatkiCzasowPracyOkres;
                    zapis = null;

                    return;
                }

                #endregion

                #region Wyjątki Kalendarza

                // sprawdzenie wyjątków kalendarza

                IUmowa_KalendarzERP umowa_kalendarz = umowa.Umowa_KalendarzNaDzien(data_dzien);
                // The calendar assigned to the contract for this day. Without one, the method
                // falls through to all-null outputs.
                if (umowa_kalendarz != null)
                {                    
                    // KalendarzWyjatki must load successfully, because Where on a null result
                    // throws.
                    IKalendarzWyjatekERP[] kwyj =
                        umowa_kalendarz.Kalendarz.KalendarzWyjatki.Where(w => w.Data == data_dzien).ToArray();

                    if (kwyj.Any())
                    {
                        // Same highest-Id rule as for the contract exceptions.
                        dzienPracy = kwyj.SingleOrDefault(q => q.Id == kwyj.Max(w => w.Id));
                        godzinyPracy = ((IKalendarzWyjatekERP)dzienPracy).KalendarzWyjatkiGodzin;
                        zapis = null;

                        return;
                    }
                }

                #endregion

                #region Kalendarz

                // sprawdzenie kalendarza
                if (umowa_kalendarz != null)
                {
                    // Only the first cycle is consulted, so the calendar needs at least one. The
                    // day found by DzienWDniu is reported even when no hours are.
                    IKalendarzDzienERP kal_dzien = umowa_kalendarz.Kalendarz.KalendarzCykle[0].DzienWDniu(data_dzien);
                    dzienPracy = kal_dzien;
                    
                    // Hours are returned only for a calendar with detailed hours and a day found;
                    // otherwise godzinyPracy is null while dzienPracy may still be set.
                    if (umowa_kalendarz.Kalendarz.RodzajGodzin == RodzajGodzinERP.Szczegółowe && kal_dzien != null)
                    {
                        godzinyPracy = kal_dzien.Godziny;
                    }
                    else
                    {
                        godzinyPracy = null;
                    }

                    zapis = null;

                    return;
                }

                #endregion
            }

            // Reached when there is no contract or no calendar for the day.
            dzienPracy = null;
            godzinyPracy = null;
            zapis = null;
        }

        /// <summary>
        /// Wyjątki czasu pracy pracownika na wybrany dzień, na podstawie umowy
        /// </summary>
        /// <param name="zapis">encja zapisy ecp, które pasuje do daty</param>
        /// <param name="uwcPr">encja UmowaWyjatekCzasuPracy, która pasuje do daty</param>
        /// <param name="kwPr">encja KalendarzWyjatek, która pasuje do daty</param>
        /// <param name="data">dzień</param>
        public void WyjatkiPracyNaDzien(out IEcpZapisERP zapis, out IUmowaWyjatekCzasuPracyERP uwcPr, out IKalendarzWyjatekERP kwPr, DateTime data)
        {
            // Checks the sources in the same order as GodzinyPracyNaDzien but only reports which
            // one decided the day, so at most one output is non-null. The plain calendar cycle is
            // not checked here.
            DateTime data_dzien = new DateTime(data.Year, data.Month, data.Day);
            IUmowaERP umowa = UmowaNaDzien(data_dzien);

            if (umowa != null)            
            {
                #region Zapis ECP

                // sprawdzenie zapisów ECP

                IEcpZapisERP[] ecpZapisy = EcpZapisyNaDzien(data_dzien);
                if (ecpZapisy != null && ecpZapisy.Any())
                {
                    // Takes the first entry of any kind, whereas GodzinyPracyNaDzien prefers an
                    // entry with detailed hours.
                    zapis = ecpZapisy[0];
                    uwcPr = null;
                    kwPr = null;

                    return;
                }

                #endregion

                #region Wyjątki czasu pracy

                // sprawdzenie wyjątków czasu pracy

                IUmowaWyjatekCzasuPracyERP[] uwcp = umowa.UmowaWyjatekCzasuPracy.Where(w => w.Data == data_dzien).ToArray();
                if (uwcp.Any())
                {
                    // Highest Id wins, as in GodzinyPracyNaDzien.
                    uwcPr = uwcp.SingleOrDefault(q => q.Id == uwcp.Max(w => w.Id));
                    zapis = null;
                    kwPr = null;

                    return;
                }

                #endregion

                #region Wyjątki Kalendarza

                // sprawdzenie wyjątków kalendarza

                IUmowa_KalendarzERP umowa_kalendarz = umowa.Umowa_KalendarzNaDzien(data_dzien);
                if (umowa_kalendarz != null)
                {                    
                    IKalendarzWyjatekERP[] kwyj =
                        umowa_kalendarz.Kalendarz.KalendarzWyjatki.Where(w => w.Data == data_dzien).ToArray();

                    if (kwyj.Any())
                    {
                        kwPr = kwyj.SingleOrDefault(q => q.Id == kwyj.Max(w => w.Id));
                        zapis = null;
                        uwcPr = null;

                        return;
                    }
                }

                #endregion

                // A contract exists but no entry or exception applies to this day.
                zapis = null;
                uwcPr = null;
                kwPr = null;

                return;
            }

            zapis = null;
            uwcPr = null;
            kwPr = null;
        }

        /// <summary>
        /// Godziny pracy na wybrany dzień dla pracownika, na podstawie umowy z pominięciem wskazanych rodzajów
        /// </summary>
        /// <param name="dzienPracy">dzien pracy</param>
        /// <param name="godzinyPracy">godziny pracy</param>
        /// <param name="data">dzień</param>
        /// <param name="zapis">zwraca znalezioną encję zapisu ecp, która pasuje do daty</param>
        /// <param name="idAbsencjiWlicznych">id typów absencji, które mają być włączone do godzin pracy, wpisz -1 żeby dodać wpisy ECP</param>
        public void GodzinyPracyNaDzienZPomienieciemAbsencji(out IDzienPracyERP dzienPracy, out IGodzinyPracyERP[] godzinyPracy, out IEcpZapisERP zapis, DateTime data, int[] idAbsencjiWlicznych)
        {
            // Same order of sources as GodzinyPracyNaDzien, except that recording entries count
            // only when the caller's list admits them.
            DateTime data_dzien = new DateTime(data.Year, data.Month, data.Day);

            IUmowaERP umowa = UmowaNaDzien(data_dzien);

            if (umowa != null)
            {
                #region Zapis ECP

                // sprawdzenie zapisów ECP

                IEcpZapisERP[] ecpZapisy = EcpZapisyNaDzien(data_dzien);
                // Entries are used when the list holds -1 and a detailed-hours entry exists, or
                // when the integer value of the first entry's first absence type is in the list.
                // Example: {-1} on a day with only an absence entry skips the entries and takes
                // hours from the exceptions or the calendar. idAbsencjiWlicznych must be non-null
                // whenever entries exist for the day.
                if (ecpZapisy != null && ecpZapisy.Any() && (idAbsencjiWlicznych.Contains(-1) && ecpZapisy.Any(e => e.RodzajZapisu == RodzajZapisuERP.SzczegoloweGodzPracy) || ecpZapisy[0].Absencje.Any() && ecpZapisy[0].Absencje[0] != null && idAbsencjiWlicznych.Contains((int)ecpZapisy[0].Absencje[0].RodzajAbsencji)))
                {
                    // When both conditions hold, the detailed-hours entry is chosen over the first
                    // entry.
                    if (idAbsencjiWlicznych.Contains(-1) && ecpZapisy.Any(e => e.RodzajZapisu == RodzajZapisuERP.SzczegoloweGodzPracy))
                    {
                        dzienPracy = null;
                        zapis = ecpZapisy.First(e => e.RodzajZapisu == RodzajZapisuERP.SzczegoloweGodzPracy);
                        godzinyPracy = zapis.EcpGodziny;
                    }
                    else
                    {
                        // Reached only through the absence condition, so the first entry is the
                        // one whose absence type is listed.
                        dzienPracy = null;
                        godzinyPracy = ecpZapisy[0].EcpGodziny;
                        zapis = ecpZapisy[0];
                    }

                    return;
                }

                #endregion

                #region Wyjątki czasu pracy

                // sprawdzenie wyjątków czasu pracy

                IUmowaWyjatekCzasuPracyERP[] uwcp = umowa.UmowaWyjatekCzasuPracy.Where(w => w.Data == data_dzien).ToArray();
                if (uwcp.Any())
                {
                    dzienPracy = uwcp.SingleOrDefault(q => q.Id == uwcp.Max(w => w.Id));
                    godzinyPracy = ((IUmowaWyjatekCzasuPracyERP)dzienPracy).UmowaWyjatkiCzasowPracyOkres;
                    zapis = null;

                    return;
                }

                #endregion

                #region Wyjątki Kalendarza

                // sprawdzenie wyjątków kalendarza

                IUmowa_KalendarzERP umowa_kalendarz = umowa.Umowa_KalendarzNaDzien(data_dzien);
                if (umowa_kalendarz != null)
                {
                    IKalendarzWyjatekERP[] kwyj = umowa_kalendarz.Kalendarz.KalendarzWyjatki.Where(w => w.Data == data_dzien).ToArray();

                    if (kwyj.Any())
                    {
                        // Highest Id wins, as in the other per-day methods.
                        dzienPracy = kwyj.SingleOrDefault(q => q.Id == kwyj.Max(w => w.Id));
                        godzinyPracy = ((IKalendarzWyjatekERP)dzienPracy).KalendarzWyjatkiGodzin;
                        zapis = null;

                        return;
                    }
                }

                #endregion

                #region Kalendarz

                // sprawdzenie kalendarza
                if (umowa_kalendarz != null)
                {
                    // First cycle only, as in GodzinyPracyNaDzien.
                    IKalendarzDzienERP kal_dzien = umowa_kalendarz.Kalendarz.KalendarzCykle[0].DzienWDniu(data_dzien);
                    dzienPracy = kal_dzien;

                    if (umowa_kalendarz.Kalendarz.RodzajGodzin == RodzajGodzinERP.Szczegółowe && kal_dzien != null)
                    {
                        godzinyPracy = kal_dzien.Godziny;
                    }
                    else
                    {
                        godzinyPracy = null;
                    }

                    zapis = null;

                    return;
                }

                #endregion
            }

            dzienPracy = null;
            godzinyPracy = null;
            zapis = null;
        }

        /// <summary>
        /// Wyświetla nazwisko i imie pracownika
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Surname, a space, then first name; a null part becomes empty in the concatenation.
            return Nazwisko + " " + Imie;
        }

        #endregion
    }
}
