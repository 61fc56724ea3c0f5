/*
 * Reads workers and users and changes user activation, on top of the static loaders of the entity
 * classes, with this, BazaMagazyn and BazaKadry passed to each. It also reads a product's quantity
 * in production and its active production norm, and issues sequential numbers. Each public method
 * returns a success flag and gives its result through an out parameter or a passed object. Every
 * method except PobierzNumeratorZPc, which checks its input first, wraps its work in a try whose
 * catch turns any exception into false with null, -1, 0 or an empty string. Numbers come from
 * Numerator records keyed by period date and object type; the stored Numer is the next number to
 * issue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Globalization;
using System.Data;
using System.Xml.Serialization;
using adWspolne;
using adLicencja;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars.Ribbon;
using adKontrolki;
using DevExpress.XtraEditors;
using adBazaProdukcja.Encje;

namespace adBazaProdukcja
{
    public partial class BazaProdukcji
    {
/// <summary>
/// Metoda pobiera pracowników, które są obsadzeni na aktualnie pobranych brygadach.
/// </summary>
/// <param name="pracownicy">Tablica wyjściowa pracowników.</param>
/// <param name="brygady">Tabela brygad, z których pobiorę pracowników. Jeżeli wartość tej 
/// zmiennej wynosi NULL, to metoda wczytuje wszystkich pracowników, szczególny przypadek występuje 
/// przy użytkowniku z rolą BRYGADZISTA, kiedy wczytuje wszystkich pracowników na wszystkich brygadach.</param>
/// <param name="bez_stanowiska">Wartość mówiąca o tym, czy pobrać pracowników, którzy nie posiadają przypisanego stanowiska.</param>
/// <param name="st">Dodatkowy argument. Użytkownik podaje w nim stanowisko aktualnie wskazane, aby pracownik na tym stanowisku przestał być 
/// wykluczany z listy wyjściowej.</param>
/// <param name="buffor">Obiekt bufforujący.</param>
/// <returns>Wartość mówiąca o powodzeniu operacji.</returns>
        public bool PobierzPracownikow(out Pracownik[] pracownicy, Stanowisko[] brygady = null, bool bez_stanowiska = false, Stanowisko st = null, _Buffor buffor = null)
        {
            try
            {
                // A non-null brygady must hold at least one element, because brygady[0] is read
                // below; an empty array throws, and the catch turns that into null and false. Only
                // the first element's Rola picks the branch, and the roles of the other elements
                // are never checked.
                if (brygady != null)
                {
                    // When bez_stanowiska is false, every branch of this switch returns. The code
                    // from the load of occupied positions onward therefore runs only when
                    // bez_stanowiska is true.
                    if (!bez_stanowiska)
                        switch (brygady[0].Rola)
                        {
                            // Brigade leader case: the result joins the workers on positions under
                            // the given brigades with the workers who appear in no position's
                            // shift list.
                            case Rola.Brygadzista:
                                Stanowisko[] stanowiska;
                                if (Stanowisko.Wczytaj_Wszystkie(out stanowiska, this, BazaMagazyn, BazaKadry, buffor))
                                {
                                    Pracownik[] pracownicy_tmp;
                                    if (Pracownik.Wczytaj_Wszystkie(out pracownicy_tmp, this, BazaMagazyn, BazaKadry, buffor))
                                    {
                                        // A position counts when it has a worker, a parent and a
                                        // parent user, and when its Ojciec_Id equals the Id of any
                                        // supplied brigade. The worker of each such position is
                                        // taken. Example: brigades with Id 4 and 9 keep the
                                        // positions whose Ojciec_Id is 4 or 9.
                                        pracownicy = stanowiska.Where(s => s.Pracownik != null).Where(b => b.Ojciec != null).Where(n => n.Ojciec.Użytkownik != null).Where
                                        (
                                            s => brygady.Count(b => b.Id == s.Ojciec_Id) > 0
                                        )
                                        .Select(s => s.Pracownik).ToArray();
                                        // Adds each loaded worker whose Id is not among
                                        // PracownicyZmian() of any loaded position. Union drops
                                        // items that compare equal under Pracownik's equality.
                                        pracownicy = pracownicy.Union(pracownicy_tmp.Where(p => !stanowiska.SelectMany(s => s.PracownicyZmian()).Any(q => q.Id == p.Id))).ToArray();
                                        return true;
                                    }
                                    pracownicy = null;
                                    return false;
                                }
                                pracownicy = null;
                                return false;
                            // For any other role of the first brigade, every worker is returned
                            // and brygady and st play no further part.
                            default:
                                Pracownik[] wszyscyPracownicy;
                                if (Pracownik.Wczytaj_Wszystkie(out wszyscyPracownicy, this, BazaMagazyn, BazaKadry, buffor))
                                {
                                    pracownicy = wszyscyPracownicy;
                                    return true;
                                }
                                pracownicy = null;
                                return false;
                        }
                    // Loads the positions that have a worker. Their Pracownik_Id values form the
                    // occupied list used below to exclude workers from the result.
                    if (Stanowisko.Wczytaj_WgIdPracownikaNOTNULL(out Stanowisko[] obsadzone, this, BazaMagazyn, BazaKadry, buffor))
                    {
                        int[] obsadzeni = obsadzone.Select(s => s.Pracownik_Id).ToArray();
                        switch (brygady[0].Rola)
                        {
                            case Rola.Brygadzista:
                                Stanowisko[] stanowiska;
                                if (Stanowisko.Wczytaj_Wszystkie(out stanowiska, this, BazaMagazyn, BazaKadry, buffor))
                                {
                                    // Uses the same brigade filter as above, but compares
                                    // s.Ojciec.Id. A position's worker is kept only if its
                                    // Pracownik_Id is not occupied, or if st has a worker with the
                                    // same id, so the worker of the position passed in st stays in
                                    // the list.
                                    pracownicy = stanowiska.Where(s => s.Pracownik != null).Where(b => b.Ojciec != null).Where(n => n.Ojciec.Użytkownik != null).Where
                                    (
                                        s => brygady.Count(b => b.Id == s.Ojciec.Id) > 0
                                    ).Where
                                    (
                                        s => obsadzeni.Contains(s.Pracownik_Id) == false || (st != null && st.Pracownik != null && s.Pracownik_Id == st.Pracownik_Id)
                                    ).Select(s => s.Pracownik).ToArray();
                                    return true;
                                }
                                pracownicy = null;
                                return false;
                            default:
                                Pracownik[] pr;
                                if (Pracownik.Wczytaj_Wszystkie(out pr, this, BazaMagazyn, BazaKadry, buffor))
                                {
                                    // With no st, or an st without a worker, all workers not in
                                    // the occupied list are returned; otherwise st's worker is
                                    // added back. Example: occupied {3, 7} with st.Pracownik_Id =
                                    // 7 returns everyone except worker 3.
                                    if (st == null) pracownicy = pr.Where(p => !obsadzeni.Contains(p.Id)).ToArray();
                                    else if (st.Pracownik == null) pracownicy = pr.Where(p => !obsadzeni.Contains(p.Id)).ToArray();
                                    else pracownicy = pr.Where(p => !obsadzeni.Contains(p.Id) || p.Id == st.Pracownik_Id).ToArray();
                                    return true;
                                }
                                pracownicy = null;
                                return false;
                        }
                    }
                    // Reached only when loading the occupied positions fails.
                    pracownicy = null;
                    return false;
                }
                else
                {
                    // With brygady null, bez_stanowiska and st are ignored and every worker is
                    // returned.
                    Pracownik[] pr;
                    if (Pracownik.Wczytaj_Wszystkie(out pr, this, BazaMagazyn, BazaKadry, buffor))
                    {
                        pracownicy = pr;
                        return true;
                    }
                    pracownicy = null;
                    return false;
                }
            }
            catch
            {
                // An exception from any loader or LINQ filter above ends here, so callers only see
                // false and a null array.
                pracownicy = null;
                return false;
            }
        }

/// <summary>
/// Wczytuje niearchiwalnych pracowników.
/// </summary>
        public bool PobierzPracownikowNiearchiwalnych(out Pracownik[] pracownicy, _Buffor buffor)
        {
            try
            {

                Pracownik[] pr;
                // The loader's array is passed through unchanged; a failed load or an exception
                // gives null and false.
                if (Pracownik.Wczytaj_Niearchiwalnych(out pr, this, BazaMagazyn, BazaKadry, buffor))
                {
                    pracownicy = pr;
                    return true;
                }
                pracownicy = null;
                return false;
            }
            catch
            {
                pracownicy = null;
                return false;
            }
        }

/// <summary>
/// Metoda zwraca tablicę użytkowników na podstawie wskazanej roli.
/// </summary>
/// <param name="użytkownicy">Tablica wyjściowa użytkowników.</param>
/// <param name="rola">Wskazana rola.</param>
/// <returns>Wartość mówiąca o powodzeniu operacji.</returns>
        public bool PobierzUżytkowników(out Uzytkownik[] użytkownicy, Rola rola)
        {
            // Collects the accepted users for the BezUprawnien case only; every other role goes
            // straight to Wczytaj_WgRoli.
            var usery = new List<Uzytkownik>();
            try
            {
                switch (rola)
                {
                    case Rola.BezUprawnien:
                        // Each user from PobierzUzytkownikow is checked against the records loaded
                        // for its IdSub. A single failed lookup makes the whole call return false.
                        if (PobierzUzytkownikow(out Uzytkownik[] uzytkownicy))
                        {
                            foreach (Uzytkownik u in uzytkownicy)
                            {
                                if (Uzytkownik.Wczytaj_WgIdSubNieSerwisanta(out Uzytkownik[] uzy_tmp, this, BazaMagazyn, BazaKadry, u.IdSub))
                                {
                                    // No record was loaded for this IdSub, so the user is added
                                    // unchanged and keeps the Id it came with.
                                    if (uzy_tmp.Count() == 0)
                                    {
                                        usery.Add(u);
                                    }
                                    else if (uzy_tmp.Count(us => us.IdSub == u.IdSub) == 1)
                                    {
                                        // When exactly one loaded record has this IdSub, the user
                                        // is listed only if the first loaded record is inactive
                                        // with BezUprawnien or active with BezRoli; otherwise the
                                        // user is skipped. Inactive with BezUprawnien is what
                                        // DeaktuwujUzytkownika writes when no module is available.
                                        if ((uzy_tmp[0].Aktywny == false && uzy_tmp[0].Rola == Rola.BezUprawnien) || (uzy_tmp[0].Aktywny == true && uzy_tmp[0].Rola == Rola.BezRoli))
                                        {
                                            // The loaded record's Id replaces u.Id, so the
                                            // returned object carries the Id that
                                            // AktywujUzytkownika and DeaktuwujUzytkownika load by.
                                            u.Id = uzy_tmp[0].Id;
                                            usery.Add(u);
                                        }
                                    }
                                    else
                                    {
                                        // Reached when the lookup returned records but the count
                                        // with this IdSub is not exactly one, for example two rows
                                        // for the same IdSub. The whole list is then discarded and
                                        // false is returned.
                                        użytkownicy = null;
                                        return false;
                                    }
                                }
                                else
                                {
                                    użytkownicy = null;
                                    return false;
                                }
                            }
                            użytkownicy = usery.ToArray();
                            return true;
                        }
                        else
                        {
                            użytkownicy = null;
                            return false;
                        }
                    default:
                        // Any role other than BezUprawnien is loaded directly by role, with no
                        // IdSub matching.
                        if (Uzytkownik.Wczytaj_WgRoli(out Uzytkownik[] us, this, BazaMagazyn, BazaKadry, rola))
                        {
                            użytkownicy = us;
                            return true;
                        }
                        użytkownicy = null;
                        return false;
                }
            }
            catch
            {
                użytkownicy = null;
                return false;
            }
        }

/// <summary>
/// Metoda wczytuje użytkowników, którzy odpowiadają rzeczywistym użytkownikom.
/// </summary>
/// <param name="użytkownicy">Tablica wjściowa użytkowników.</param>
/// <returns>Wartość mówiąca o powodzeniu operacji.</returns>
        public bool PobierzUżytkownikówWszystkich(out Uzytkownik[] użytkownicy)
        {
            try
            {
                var usery = new List<Uzytkownik>();
                if (PobierzUzytkownikow(out Uzytkownik[] uzytkownicy))
                {
                    foreach (Uzytkownik u in uzytkownicy)
                    {
                        // When a record exists for the IdSub, the first one replaces the incoming
                        // user object, so callers get its Id, Rola and Aktywny. Otherwise the
                        // incoming user is returned as is.
                        if (Uzytkownik.Wczytaj_WgIdSubNieSerwisanta(out Uzytkownik[] uzy_tmp, this, BazaMagazyn, BazaKadry, u.IdSub))
                        {
                            if (uzy_tmp.Count() > 0)
                            {
                                usery.Add(uzy_tmp[0]);
                            }
                            else
                            {
                                usery.Add(u);
                            }
                        }
                        else
                        {
                            // One failed lookup discards every user collected so far.
                            użytkownicy = null;
                            return false;
                        }
                    }
                    użytkownicy = usery.ToArray();
                    return true;
                }
                else
                {
                    użytkownicy = null;
                    return false;
                }
            }
            catch
            {
                użytkownicy = null;
                return false;
            }
        }

/// <summary>
/// Metoda aktywuje użytkownika udzielając mu rolę podaną w argumencie.
/// </summary>
/// <param name="id">Id użytkownika</param>
/// <param name="nowa_rola">Nowa rola, jaka zostanie ustawiona aktywowanemu użytkownikowi..</param>
/// <returns>Wartość mówiąca o powodzeniu operacji.</returns>
        public bool AktywujUzytkownika(int id, Rola nowa_rola)
        {
            try
            {
                // Loads the user by id; if the load fails, false is returned and nothing is
                // changed.
                if (Uzytkownik.Wczytaj(out Uzytkownik uzytkownik, this, BazaMagazyn, BazaKadry, id, false))
                {
                    uzytkownik.Aktywny = true;
                    uzytkownik.Rola = nowa_rola;
                    // Zapisz is passed true here and false in DeaktuwujUzytkownika. The method
                    // returns true once Zapisz has completed without throwing.
                    uzytkownik.Zapisz(this, true);
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

/// <summary>
/// Metoda deaktywuje użytkownika.
/// </summary>
/// <param name="id">Id użytkownika</param>
/// <returns>Wartość mówiąca o powodzeniu operacji.</returns>
        public bool DeaktuwujUzytkownika(int id)
        {
            try
            {
                if (Uzytkownik.Wczytaj(out Uzytkownik uzytkownik, this, BazaMagazyn, BazaKadry, id, false))
                {
                    uzytkownik.Aktywny = false;
                    // The role falls back to BezUprawnien and becomes BezRoli when
                    // DostepneModuly() has at least one entry whose Value is true. Example:
                    // entries {A: false, B: true} give BezRoli; all false, or no entries, give
                    // BezUprawnien.
                    uzytkownik.Rola = Rola.BezUprawnien;
                    if (uzytkownik.DostepneModuly().Any(x => x.Value))
                        uzytkownik.Rola = Rola.BezRoli;
                    uzytkownik.Zapisz(this, false);
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
/// <summary>
/// Metoda sumuje ilość w spięciach do zleceń.
/// </summary>
/// <param name="id_tw">Id towaru.</param>
/// <param name="pozycja">Przekazana pozycja, do której wpiszę informację.</param>
/// <returns>Wartość mówiąca o powodzeniu operacji.</returns>
        public bool IloscWProdukcji(int id_tw, PozycjaZlecenia pozycja)
        {
            try
            {
                decimal ilosc = 0;
                // The loaded total is written into pozycja.Ilosc_Produkcja rather than returned.
                // On a failed load or an exception the field is reset to 0, which requires pozycja
                // to be non-null.
                if (PozycjaZlecenia.Wczytaj_WgIdTw_Ilosc_Produkcja(out ilosc, this, BazaMagazyn, BazaKadry, id_tw))
                {
                    pozycja.Ilosc_Produkcja = ilosc;
                    return true;
                }
                pozycja.Ilosc_Produkcja = 0;
                return false;
            }
            catch
            {
                pozycja.Ilosc_Produkcja = 0;
                return false;
            }
        }
/// <summary>
/// Metoda zwraca aktualną aktywną normę produkcji dla towaru.
/// </summary>
/// <param name="norma">Norma wyjściowa produkcji.</param>
/// <param name="id_tw">Id towaru.</param>
/// <returns>Wartość mówiąca o powodzeniu operacji.</returns>
        public bool PobierzAktualnaAktywnaNormeProdukcjiTowaru(out NormaProdukcji norma, int id_tw)
        {
            try
            {
                NormaProdukcji[] normy;
                if (NormaProdukcji.Wczytaj_WgIdTwAktualna(out normy, this, BazaMagazyn, BazaKadry, id_tw, true))
                {
                    // Of the loaded norms, only those with Aktywna set to true are kept.
                    normy = normy.Where(n => n.Aktywna == true).ToArray();
                    // Exactly one active norm is returned. None, or several, set norma to null but
                    // still return true, so callers must test norma for null separately from the
                    // return value.
                    if (normy.Count() == 1)
                    {
                        norma = normy[0];
                        return true;
                    }
                    norma = null;
                    return true;
                }
                norma = null;
                return false;
            }
            catch
            {
                norma = null;
                return false;
            }
        }

/// <summary>
/// Pobiera kolejnego numerace dla danego typu obiektu w danym roku.
/// </summary>
/// <param name="numer">Numer tworzony.</param>
/// <param name="Data">Data tworzonego obiektu.</param>
/// <param name="typObiektu">Typ obiektu.</param>
/// <returns>Wartość mówiąca o powodzeniu operacji.</returns>
        public bool PobierzNumerator(out int numer, DateTime Data, TypObiektu typObiektu, bool bezZapisu = false)
        {
            try
            {
                // The counter is keyed by January 1 of the given year plus the object type, so
                // every date within one year shares one counter.
                DateTime data = new DateTime(Data.Year, 1, 1);
                if (Numerator.Wczytaj_WgRoku(out Numerator[] numeratory, this, data, typObiektu))
                {
                    if (numeratory.Count() == 0)
                    {
                        // With no counter yet, number 1 is issued and the new record stores 2, the
                        // next number to issue.
                        Numerator numerator = new Numerator(this, null) { Id = 0, Numer = 2, Rok = data, TypObiektu = typObiektu };
                        // With bezZapisu, the number is returned without saving, so nothing is
                        // consumed and the next call returns the same number.
                        if (bezZapisu)
                        {
                            numer = 1;
                            return true;
                        }
                        if (numerator.Zapisz(this, false))
                        {
                            numer = 1;
                            return true;
                        }
                        numer = -1;
                        return false;
                    }
                    else
                    {
                        // Only the first loaded counter is used. Example: a stored Numer of 5
                        // gives numer = 5 and saves 6.
                        Numerator numerator = numeratory[0];
                        numer = numerator.Numer;
                        numerator.Numer++;
                        // With bezZapisu, the increment exists only on the loaded object and is
                        // never saved, so the stored value stays the same.
                        if (bezZapisu)
                            return true;

                        if (numerator.Zapisz(this, false))
                        {
                            return true;
                        }
                        // A failed save gives -1, even though the loaded object has already been
                        // incremented in memory.
                        numer = -1;
                        return false;
                    }
                }
                numer = -1;
                return false;
            }
            catch
            {
                numer = -1;
                return false;
            }
        }

/// <summary>
/// Zwraca kolejny numer zlecenia produkcji cyklicznej.
/// </summary>
        public bool PobierzNumeratorZPc(out string numer, int rodzajZPc, DateTime data)
        {
            // Only kinds 1 to 5 are handled, each with its own suffix: year only, quarter K, month
            // M, week T and day of year D. Any other value returns false with an empty string.
            if (rodzajZPc <= 0 || rodzajZPc >= 6)
            {
                numer = "";
                return false;
            }
            // PodajDateZPc returns a nullable date, which becomes the counter's Rok key; a null
            // result fails with an empty string.
            var dataDoOperacji = PodajDateZPc(data, rodzajZPc);
            if (dataDoOperacji == null)
            {
                numer = "";
                return false;
            }

            // Each kind repeats the counter logic of PobierzNumerator, keyed by the date from
            // PodajDateZPc and type ZlecenieProdukcjiCyklicznej; only the text suffix differs.
            // There is no bezZapisu option here, so every successful call consumes a number.
            if (rodzajZPc == 1)
            {
                try
                {
                    if (Numerator.Wczytaj_WgRoku(out Numerator[] numeratory, this, dataDoOperacji.Value, TypObiektu.ZlecenieProdukcjiCyklicznej))
                    {
                        if (numeratory.Count() == 0)
                        {
                            Numerator numerator = new Numerator(this, null) { Id = 0, Numer = 2, Rok = dataDoOperacji.Value, TypObiektu = TypObiektu.ZlecenieProdukcjiCyklicznej };
                            if (numerator.Zapisz(this, false))
                            {
                                // The first number of a period is written as the literal 0001
                                // while the stored counter becomes 2. The year in the text comes
                                // from data, not from the counter key.
                                numer = "ZPc 0001/" + data.Year;
                                return true;
                            }
                            numer = "";
                            return false;
                        }
                        else
                        {
                            Numerator numerator = numeratory[0];
                            int wydanyNumer = numerator.Numer;
                            numerator.Numer++;
                            if (numerator.Zapisz(this, false))
                            {
                                // PadLeft pads to four digits but never shortens: 7 becomes 0007,
                                // while 12345 stays 12345.
                                numer = "ZPc " + wydanyNumer.ToString().PadLeft(4, '0') + "/" + data.Year;
                                return true;
                            }
                            numer = "";
                            return false;
                        }
                    }
                    numer = "";
                    return false;
                }
                catch
                {
                    numer = "";
                    return false;
                }
            }
            else if (rodzajZPc == 2)
            {
                try
                {
                    if (Numerator.Wczytaj_WgRoku(out Numerator[] numeratory, this, dataDoOperacji.Value, TypObiektu.ZlecenieProdukcjiCyklicznej))
                    {
                        if (numeratory.Count() == 0)
                        {
                            Numerator numerator = new Numerator(this, null) { Id = 0, Numer = 2, Rok = dataDoOperacji.Value, TypObiektu = TypObiektu.ZlecenieProdukcjiCyklicznej };
                            if (numerator.Zapisz(this, false))
                            {
                                // The quarter is (Month - 1) / 3 + 1 with integer division. May
                                // gives 4 / 3 + 1 = 2, so K2; December gives 11 / 3 + 1 = 4, so
                                // K4.
                                numer = "ZPc 0001/K" + ((data.Month - 1) / 3 + 1) + "/" + data.Year;
                                return true;
                            }
                            numer = "";
                            return false;
                        }
                        else
                        {
                            Numerator numerator = numeratory[0];
                            int wydanyNumer = numerator.Numer;
                            numerator.Numer++;
                            if (numerator.Zapisz(this, false))
                            {
                                numer = "ZPc " + wydanyNumer.ToString().PadLeft(4, '0') + "/K" + ((data.Month - 1) / 3 + 1) + "/" + data.Year;
                                return true;
                            }
                            numer = "";
                            return false;
                        }
                    }
                    numer = "";
                    return false;
                }
                catch
                {
                    numer = "";
                    return false;
                }
            }
            else if (rodzajZPc == 3)
            {
                try
                {
                    if (Numerator.Wczytaj_WgRoku(out Numerator[] numeratory, this, dataDoOperacji.Value, TypObiektu.ZlecenieProdukcjiCyklicznej))
                    {
                        if (numeratory.Count() == 0)
                        {
                            Numerator numerator = new Numerator(this, null) { Id = 0, Numer = 2, Rok = dataDoOperacji.Value, TypObiektu = TypObiektu.ZlecenieProdukcjiCyklicznej };
                            if (numerator.Zapisz(this, false))
                            {
                                // The month is padded to two digits, so month 3 gives M03.
                                numer = "ZPc 0001/M" + data.Month.ToString().PadLeft(2, '0') + "/" + data.Year;
                                return true;
                            }
                            numer = "";
                            return false;
                        }
                        else
                        {
                            Numerator numerator = numeratory[0];
                            int wydanyNumer = numerator.Numer;
                            numerator.Numer++;
                            if (numerator.Zapisz(this, false))
                            {
                                numer = "ZPc " + wydanyNumer.ToString().PadLeft(4, '0') + "/M" + data.Month.ToString().PadLeft(2, '0') + "/" + data.Year;
                                return true;
                            }
                            else
                            {
                                numer = "";
                                return false;
                            }
                        }
                    }
                    numer = "";
                    return false;
                }
                catch
                {
                    numer = "";
                    return false;
                }
            }
            else if (rodzajZPc == 4)
            {
                try
                {
                    CultureInfo ciCurr = CultureInfo.CurrentCulture;
                    // The week number uses the current culture's calendar, with week 1 starting on
                    // January 1 and each new week starting on Monday. If January 1 is a Sunday,
                    // the Monday after it already falls in week 2.
                    int tydzien = ciCurr.Calendar.GetWeekOfYear(data, CalendarWeekRule.FirstDay, System.DayOfWeek.Monday);

                    if (Numerator.Wczytaj_WgRoku(out Numerator[] numeratory, this, dataDoOperacji.Value, TypObiektu.ZlecenieProdukcjiCyklicznej))
                    {
                        if (numeratory.Count() == 0)
                        {
                            Numerator numerator = new Numerator(this, null) { Id = 0, Numer = 2, Rok = dataDoOperacji.Value, TypObiektu = TypObiektu.ZlecenieProdukcjiCyklicznej };
                            if (numerator.Zapisz(this, false))
                            {
                                numer = "ZPc 0001/T" + tydzien.ToString().PadLeft(2, '0') + "/" + data.Year;
                                return true;
                            }
                            numer = "";
                            return false;
                        }
                        else
                        {
                            Numerator numerator = numeratory[0];
                            int wydanyNumer = numerator.Numer;
                            numerator.Numer++;
                            if (numerator.Zapisz(this, false))
                            {
                                numer = "ZPc " + wydanyNumer.ToString().PadLeft(4, '0') + "/T" + tydzien.ToString().PadLeft(2, '0') + "/" + data.Year;
                                return true;
                            }
                            numer = "";
                            return false;
                        }
                    }
                    numer = "";
                    return false;
                }
                catch
                {
                    numer = "";
                    return false;
                }
            }
            else if (rodzajZPc == 5)
            {
                try
                {
                    if (Numerator.Wczytaj_WgRoku(out Numerator[] numeratory, this, dataDoOperacji.Value, TypObiektu.ZlecenieProdukcjiCyklicznej))
                    {
                        if (numeratory.Count() == 0)
                        {
                            Numerator numerator = new Numerator(this, null) { Id = 0, Numer = 2, Rok = dataDoOperacji.Value, TypObiektu = TypObiektu.ZlecenieProdukcjiCyklicznej };
                            if (numerator.Zapisz(this, false))
                            {
                                // The day of the year is padded to three digits, so the 45th day
                                // gives D045.
                                numer = "ZPc 0001/D" + data.DayOfYear.ToString().PadLeft(3, '0') + "/" + data.Year;
                                return true;
                            }
                            numer = "";
                            return false;
                        }
                        else
                        {
                            Numerator numerator = numeratory[0];
                            int wydanyNumer = numerator.Numer;
                            numerator.Numer++;
                            if (numerator.Zapisz(this, false))
                            {
                                numer = "ZPc " + wydanyNumer.ToString().PadLeft(4, '0') + "/D" + data.DayOfYear.ToString().PadLeft(3, '0') + "/" + data.Year;
                                return true;
                            }
                            numer = "";
                            return false;
                        }
                    }
                    numer = "";
                    return false;
                }
                catch
                {
                    numer = "";
                    return false;
                }
            }
            else
            {
                numer = "";
                return false;
            }
        }
    }
}
