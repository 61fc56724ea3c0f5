/*
 * Looks up warehouse users, pallets, stickers and purchase orders, and records warehouse
 * operations on them, through static methods that return bool and pass results and an error text
 * back in out parameters. Pallet methods take either a pallet id or a 13-digit label code, load
 * the pallet, then read it, lock it, unlock it, book a consumption against a WZ or dispatch a set
 * of pallets. The receipt methods are meant to be called in sequence: stickers are created or
 * edited, ZrealizujPrzyjecie turns them into PZ documents and returns their ids, and
 * DrukujEtykietePrzyjecia prints labels for those ids. Likewise RozchodPaletZwystawieniemWZ
 * returns ZK/WZ pairs that DrukujWzetki prints. The methods share the static Program databases and
 * the Ustawienia.Handler settings, and most failures are written as LogSerwisowy entries with
 * status Brak or DoWyslania.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using adWspolne;
using adBazaProdukcja;
using adBazaProdukcja.Encje;

using Produkcja.IndywidualneRozwiazania.Zenroro;
using tordeTo.Encje;
using tordeTo.Managery;
using ProdukcjaNX;
using tordeTo;
namespace Produkcja.UrzadzeniaZewnetrzne
{
    /// <summary>
    /// Klasa metod rozszerzających możliwości kolektorów
    /// </summary>   
    public static class Kolektory2
    {
        #region magazynierzy

        /// <summary>
        /// Metoda zwraca liste aktywnych magazynierow
        /// </summary> 
        /// <param name="magazynierzy">Dostarczona do wypełnienia lista magazynierow</param>
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>        
        public static bool Kolektory2_ListaMagazynierow(BazaProdukcji bazaPGT, out adBazaProdukcja.Encje.Uzytkownik[] magazynierzy)
        {
            // Any exception, including one from a user whose Pin is null and so fails on Trim,
            // ends in the catch below, which logs it and returns false with a null list.
            try
            {
                adBazaProdukcja.Encje.Uzytkownik[] uzytkownicy;
                // Asks for the users attached to the Magazynier module; the loader fills
                // uzytkownicy only when it returns true, so the array is read only in that branch.
                if (adBazaProdukcja.Encje.Uzytkownik.Wczytaj_WgModulu(out uzytkownicy, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, RodzajModulu.Magazynier))
                {
                    // Keeps a user only when all three hold: Aktywny is set, a linked UzytkownikGT
                    // exists and the trimmed Pin is non-empty. For example, an active user whose
                    // Pin is "  " is dropped because it trims to length 0.
                    magazynierzy = uzytkownicy.Where(u => u.Aktywny && u.UzytkownikGT != null && u.Pin.Trim().Length > 0).ToArray();
                    return true;
                }
                else
                {
                    magazynierzy = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                magazynierzy = null;
                // The exception text goes into the log entry's Opis with status DoWyslania; the
                // caller receives only false and a null array, not the message.
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_ListaMagazynierow", Opis = e.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        #region zarzadzanie paleta
        /// <summary>
        /// Returns active users with a linked UzytkownikGT and a non-empty Pin whose Rola is
        /// Kierownik, Brygadzista or Pracownik. Unlike ListaMagazynierow it starts from every user
        /// rather than one module, and the out parameter keeps the name magazynierzy even though
        /// the filter is by role.
        /// </summary>
        public static bool Kolektory2_ListaKierownikow(BazaProdukcji bazaPGT, out adBazaProdukcja.Encje.Uzytkownik[] magazynierzy)
        {

            try
            {
                adBazaProdukcja.Encje.Uzytkownik[] uzytkownicy;
                // Loads every user; the role filter is applied in memory afterwards, so the result
                // cost grows with the whole user table.
                if (adBazaProdukcja.Encje.Uzytkownik.Wczytaj_Wszystkich(out uzytkownicy, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry))
                {
                    // Same three-part activity test as the Magazynier list, plus a role check; any
                    // other Rola value, such as a role not listed here, excludes the user even if
                    // it is active and has a Pin.
                    magazynierzy = uzytkownicy.Where(u => u.Aktywny && u.UzytkownikGT != null && u.Pin.Trim().Length > 0 && (u.Rola == Rola.Kierownik || u.Rola == Rola.Brygadzista || u.Rola == Rola.Pracownik)).ToArray();
                    return true;
                }
                else
                {
                    magazynierzy = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                magazynierzy = null;
                // Failures are logged under this method's name with status DoWyslania, and the out
                // array is set to null before returning false.
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_ListaKierownikow", Opis = e.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        #endregion
        #endregion

        #region palety
        #region zakladka - Paleta
        /// <summary>
        /// Metoda zwraca pelne dane palety. 
        /// </summary> 
        /// <param name="err">String do wypełnienia z błędem podczas wykonywania metody</param>
        /// <param name="paleta">Dostarczony obiekt do wypełniania palety</param>
        /// <param name="kodKreskowy">EAN Palety</param>                
        /// <param name="LUBidPalety">Id Palety</param>  
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>               
        public static bool Kolektory2_DanePalety(BazaProdukcji bazaPGT, out string err, out Paleta paleta, out IDokumentERP zk, string kodKreskowy, int LUBidPalety = 0)
        {
            try
            {

                // Accepts the request when an id is given or when the trimmed code, after
                // OczyscIntegera, has exactly 13 characters. Because of the short-circuit, a
                // non-zero LUBidPalety means kodKreskowy is never touched and may be null; with id
                // 0 a null code throws and is reported through the catch.
                if (LUBidPalety != 0 || kodKreskowy.Trim().OczyscIntegera().Length == 13)
                {
                    // An explicit id takes priority: the label code is decoded only when
                    // LUBidPalety is 0.
                    if (LUBidPalety == 0)
                    {
                        // The cleaned 13-character code is handed to EAN13Etykiety together with
                        // the database, which tells the label kind and the pallet id it carries.
                        EAN13Etykiety e13 = new EAN13Etykiety(kodKreskowy.Trim().OczyscIntegera(), bazaPGT);
                        // Only labels of kind Paleta are accepted; any other kind ends in the "not
                        // a pallet" branch further down, logged with status Brak.
                        if (e13.Rodzaj == RodzajEtykiety.Paleta)
                        {
                            Paleta pal;
                            // The pallet id read from the label is converted with NaInt before
                            // loading; a failed load returns "Nie znaleziono palety o takim
                            // numerze".
                            if (Paleta.Wczytaj(out pal, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, e13.Paleta_IdPalety.NaInt(), false))
                            {
                                // On the label path the pallet must have at least one ZK document
                                // with a non-null DokumentGT on its order; DoPozycjaDokumentu is
                                // not consulted here, unlike the id path below.
                                if (
                                    pal.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].Where(d => d.DokumentGT != null).Count()
                                    == 0)
                                {
                                    paleta = null;
                                    zk = null;
                                    err = "Paleta ta nie ma przypisanego ZK";
                                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_DanePalety", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                                    return false;
                                }

                                // On success err is reset to the empty string, which the callers
                                // in this class treat as "no error".
                                err = "";
                                paleta = pal;
                                // When several ZK documents qualify, the one with the lowest
                                // Dokument_Id is returned. For example, ZK links with Dokument_Id
                                // 40 and 25 give the document of 25.
                                zk = pal.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].
                                    Where(d => d.DokumentGT != null).
                                    OrderBy(d => d.Dokument_Id).
                                    First().DokumentGT;

                                return true;

                            }
                            else
                            {
                                paleta = null;
                                zk = null;
                                err = "Nie znaleziono palety o takim numerze";
                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_DanePalety", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                                return false;
                            }

                        }
                        else
                        {
                            paleta = null;
                            zk = null;
                            err = "Zeskanowana ektykieta nie jest paletą";
                            // A wrong label kind is logged with status Brak, while the missing-ZK
                            // and exception cases above and below use DoWyslania.
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_DanePalety", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                            return false;
                        }
                    }
                    else
                    {
                        // Id path: the pallet is loaded directly by LUBidPalety, without any label
                        // decoding.
                        Paleta pal;
                        if (Paleta.Wczytaj(out pal, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, LUBidPalety, false))
                        {
                            // When the order position points to a document position, its Handlowy
                            // document is returned as the ZK and the order's ZK list is not
                            // examined at all.
                            if (pal.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu != null)
                            {
                                err = "";
                                paleta = pal;
                                zk = pal.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy;
                                return true;
                            }
                            else
                            {
                                // Fallback when the order position has no document position: the
                                // same ZK-list test as on the label path applies.
                                if (
                                pal.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].Where(d => d.DokumentGT != null).Count()
                                == 0)
                                {
                                    paleta = null;
                                    zk = null;
                                    err = "Paleta ta nie ma przypisanego ZK";
                                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_DanePalety", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                                    return false;
                                }

                                err = "";
                                paleta = pal;
                                // Same choice rule as the label path: the qualifying ZK with the
                                // lowest Dokument_Id.
                                zk = pal.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].
                                    Where(d => d.DokumentGT != null).
                                    OrderBy(d => d.Dokument_Id).
                                    First().DokumentGT;

                                return true;
                            }
                        }
                        else
                        {
                            paleta = null;
                            zk = null;
                            err = "Nie znaleziono palety o takim identyfikatorze";
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_DanePalety", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                            return false;
                        }
                    }
                }
                else
                {
                    // Reached when the id is 0 and the cleaned code does not have 13 characters,
                    // for example a 12-digit scan.
                    paleta = null;
                    zk = null;
                    err = "Błędny kod kreskowy";
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_DanePalety", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception, such as a null Przydzial or PozycjaZlecenia on the loaded pallet,
                // clears both outputs and returns its message as err.
                paleta = null;
                zk = null;
                err = e.Message;
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_DanePalety", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        #endregion

        #region zakladka - zarządzanie paletą
        /// <summary>
        /// Metoda zwraca pelne dane palety. 
        /// Metoda rejstruje blokadę na palecie
        /// </summary> 
        /// <param name="err">String do wypełnienia z błędem podczas wykonywania metody</param>
        /// <param name="paleta">Dostarczony obiekt do wypełniania palety</param>
        /// <param name="kodKreskowy">EAN Palety</param>                
        /// <param name="LUBidPalety">Id Palety</param>  
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>               
        public static bool Kolektory2_ZarezerwujPalete(BazaProdukcji bazaPGT, out string err, out Paleta paleta, out IDokumentERP zk, int magazynierId, string kodKreskowy, int LUBidPalety, string guidZaladunku)
        {
            // Overload taking a numeric user id: it only resolves the Uzytkownik and then
            // delegates all pallet logic to the overload that takes the user object.
            try
            {
                adBazaProdukcja.Encje.Uzytkownik magazynier;
                // The user is loaded from the same bases as the pallet will be; a failed load
                // stops the call before any pallet is touched.
                if (adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out magazynier, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, magazynierId, false))
                {
                    return Kolektory2_ZarezerwujPalete(bazaPGT, out err, out paleta, out zk, magazynier, kodKreskowy, LUBidPalety, guidZaladunku);
                }
                else
                {
                    // Unknown user id: outputs are cleared and the failure is logged with status
                    // DoWyslania.
                    paleta = null;
                    zk = null;
                    err = "Nie znaleziono Magazyniera o takim Id";
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    return false;
                }
            }
            catch (Exception e)
            {
                paleta = null;
                zk = null;
                err = e.Message;
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Metoda zwraca pelne dane palety. 
        /// Metoda rejstruje blokadę na palecie
        /// </summary> 
        /// <param name="err">String do wypełnienia z błędem podczas wykonywania metody</param>
        /// <param name="paleta">Dostarczony obiekt do wypełniania palety</param>
        /// <param name="kodKreskowy">EAN Palety</param>                
        /// <param name="LUBidPalety">Id Palety</param>  
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>               
        public static bool Kolektory2_ZarezerwujPalete(BazaProdukcji bazaPGT, out string err, out Paleta paleta, out IDokumentERP zk, adBazaProdukcja.Encje.Uzytkownik magazynier, string kodKreskowy, int LUBidPalety, string guidZaladunku)
        {
            try
            {
                // pal starts as null so that the later null check covers a loader that returns
                // true without filling it.
                Paleta pal = null;
                // Same input rule as Kolektory2_DanePalety: non-zero id, or a code that cleans to
                // 13 characters.
                if (LUBidPalety != 0 || kodKreskowy.Trim().OczyscIntegera().Length == 13)
                {
                    if (LUBidPalety == 0)
                    {
                        EAN13Etykiety e13 = new EAN13Etykiety(kodKreskowy.Trim().OczyscIntegera(), bazaPGT);
                        if (e13.Rodzaj == RodzajEtykiety.Paleta)
                        {
                            // Success needs no action in this branch; pal is now filled and the
                            // shared checks after the if/else run for both the label and id paths.
                            if (Paleta.Wczytaj(out pal, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, e13.Paleta_IdPalety.NaInt(), false))
                            {
                            }
                            else
                            {
                                paleta = null;
                                zk = null;
                                err = "Nie znaleziono palety o takim numerze";
                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                                return false;
                            }
                        }
                        else
                        {
                            paleta = null;
                            zk = null;
                            err = "Zeskanowana ektykieta nie jest paletą";
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                            return false;
                        }
                    }
                    else
                    {
                        if (Paleta.Wczytaj(out pal, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, LUBidPalety, false))
                        {
                        }
                        else
                        {
                            paleta = null;
                            zk = null;
                            err = "Nie znaleziono palety o takim identyfikatorze";
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                            return false;
                        }
                    }

                    // Reached only after a successful load; a null pal here means the loader
                    // reported success without a pallet, which ends in the not-found branch below.
                    if (pal != null)
                    {
                        // The pallet is rejected only when both ZK sources are missing: no
                        // document position on the order position and no ZK with a DokumentGT on
                        // the order.
                        if (pal.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu == null &&
                                pal.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].Where(d => d.DokumentGT != null).Count() == 0)
                        {
                            paleta = null;
                            zk = null;
                            err = "Paleta ta nie ma przypisanego ZK";
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                            return false;
                        }

                        // The remaining quantity is computed with the serial-tracking setting
                        // passed in; zero or less means the pallet has nothing left, so no lock is
                        // attempted.
                        if (pal.IloscPozostalaBezDokNULL(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii) > 0)
                        {
                            Blokada blokadaStara;
                            bool zmiana;
                            // Locks the pallet as an object of type Paleta for this user with the
                            // value 60 and the loading guid. ZalozBlokade reports through zmiana
                            // whether this call took the lock and through blokadaStara any lock
                            // already present.
                            if (Blokada.ZalozBlokade(out zmiana, out blokadaStara, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Paleta, pal.Id, magazynier, 60, guidZaladunku))
                            {
                                // Only zmiana set to true counts as a reservation; a true return
                                // value with zmiana false means the call worked but the pallet
                                // stays held by an existing lock.
                                if (zmiana)
                                {
                                    paleta = pal;

                                    // The ZK is resolved as in DanePalety's id path: the document
                                    // position's Handlowy first, otherwise the lowest Dokument_Id
                                    // among ZK links with a DokumentGT.
                                    if (pal.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu != null)
                                        zk = pal.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy;
                                    else
                                        zk = pal.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].
                                            Where(d => d.DokumentGT != null).
                                            OrderBy(d => d.Dokument_Id).
                                            First().DokumentGT;
                                    err = "";
                                    return true;
                                }
                                else
                                {
                                    // When the existing lock is known, its Użytkownik is appended
                                    // to the message so the operator sees who holds the pallet.
                                    if (blokadaStara != null)
                                    {
                                        paleta = null;
                                        zk = null;
                                        // String concatenation calls ToString on Użytkownik, so
                                        // the text shown depends on that type's ToString.
                                        err = "Paleta jest zablokowana przez: " + blokadaStara.Użytkownik;
                                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                                        return false;
                                    }
                                    else
                                    {
                                        paleta = null;
                                        zk = null;
                                        err = "Paleta jest zablokowana";
                                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                // ZalozBlokade returned false, which is reported separately from
                                // the "already locked" cases above.
                                paleta = null;
                                zk = null;
                                err = "Błąd zakładania blokady na Palecie";
                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                                return false;
                            }
                        }
                        else
                        {
                            // Reached when IloscPozostalaBezDokNULL is not positive; for example a
                            // pallet of 20 units with 20 already consumed gives 0 and lands here.
                            paleta = null;
                            zk = null;
                            err = "Paleta ta została już odprawiona lub rozchodowana";
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                            return false;
                        }
                    }
                    else
                    {
                        // Loader returned true but left pal null; reported with the same text as a
                        // missing id.
                        paleta = null;
                        zk = null;
                        err = "Nie znaleziono palety o takim identyfikatorze";
                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                        return false;
                    }
                }
                else
                {
                    // Input did not pass the id-or-13-character test at the top.
                    paleta = null;
                    zk = null;
                    err = "Błędny kod kreskowy";
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions from loading, lookups or locking are all reported here with their own
                // message and status DoWyslania.
                paleta = null;
                zk = null;
                err = e.Message;
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }

        /// <summary>
        /// Metoda zwraca pelne dane palety. 
        /// Metoda rejstruje blokadę na palecie
        /// </summary> 
        /// <param name="err">String do wypełnienia z błędem podczas wykonywania metody</param>
        /// <param name="paleta">Dostarczony obiekt do wypełniania palety</param>
        /// <param name="kodKreskowy">EAN Palety</param>                
        /// <param name="LUBidPalety">Id Palety</param>  
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>               
        public static bool Kolektory2_ZarezerwujPalete2(BazaProdukcji bazaPGT, out string err, out Paleta paleta, out IDokumentERP zk, out Paleta[] innePalety, int magazynierId, string kodKreskowy, int LUBidPalety, string guidZaladunku, bool czyMaPoswiadczenie)
        {
            try
            {
                adBazaProdukcja.Encje.Uzytkownik magazynier;
                // Overload taking a numeric user id; it resolves the user and delegates to the
                // overload below, passing czyMaPoswiadczenie through unchanged.
                if (adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out magazynier, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, magazynierId, false))
                {
                    return Kolektory2_ZarezerwujPalete2(bazaPGT, out err, out paleta, out zk, out innePalety, magazynier, kodKreskowy, LUBidPalety, guidZaladunku, czyMaPoswiadczenie);
                }
                else
                {
                    // innePalety is always set to an empty array, never null, on every failure
                    // path of both overloads, so callers can enumerate it without a null check.
                    innePalety = new Paleta[0];
                    paleta = null;
                    zk = null;
                    err = "Nie znaleziono Magazyniera o takim Id";
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete2", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    return false;
                }
            }
            catch (Exception e)
            {
                innePalety = new Paleta[0];
                paleta = null;
                zk = null;
                err = e.Message;
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete2", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Metoda zwraca pelne dane palety. 
        /// Metoda rejstruje blokadę na palecie
        /// </summary> 
        /// <param name="err">String do wypełnienia z błędem podczas wykonywania metody</param>
        /// <param name="paleta">Dostarczony obiekt do wypełniania palety</param>
        /// <param name="kodKreskowy">EAN Palety</param>                
        /// <param name="LUBidPalety">Id Palety</param>  
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>               
        public static bool Kolektory2_ZarezerwujPalete2(BazaProdukcji bazaPGT, out string err, out Paleta paleta, out IDokumentERP zk, out Paleta[] innePalety, adBazaProdukcja.Encje.Uzytkownik magazynier, string kodKreskowy, int LUBidPalety, string guidZaladunku, bool czyMaPoswiadczenie)
        {
            try
            {
                // Same lookup and checks as Kolektory2_ZarezerwujPalete, with an extra
                // order-of-execution check before the lock is taken.
                Paleta pal = null;
                if (LUBidPalety != 0 || kodKreskowy.Trim().OczyscIntegera().Length == 13)
                {
                    if (LUBidPalety == 0)
                    {
                        EAN13Etykiety e13 = new EAN13Etykiety(kodKreskowy.Trim().OczyscIntegera(), bazaPGT);
                        if (e13.Rodzaj == RodzajEtykiety.Paleta)
                        {
                            if (Paleta.Wczytaj(out pal, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, e13.Paleta_IdPalety.NaInt(), false))
                            {
                            }
                            else
                            {
                                paleta = null;
                                innePalety = new Paleta[0];
                                zk = null;
                                err = "Nie znaleziono palety o takim numerze";
                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete2", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                                return false;
                            }
                        }
                        else
                        {
                            paleta = null;
                            innePalety = new Paleta[0];
                            zk = null;
                            err = "Zeskanowana ektykieta nie jest paletą";
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete2", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                            return false;
                        }
                    }
                    else
                    {
                        if (Paleta.Wczytaj(out pal, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, LUBidPalety, false))
                        {
                        }
                        else
                        {
                            paleta = null;
                            innePalety = new Paleta[0];
                            zk = null;
                            err = "Nie znaleziono palety o takim identyfikatorze";
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete2", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                            return false;
                        }
                    }

                    // Loader success with a null pallet ends in the not-found branch, as in the
                    // first reservation method.
                    if (pal != null)
                    {
                        // Rejects a pallet only when neither its document position nor its order's
                        // ZK list supplies a ZK.
                        if (pal.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu == null &&
                                pal.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].Where(d => d.DokumentGT != null).Count() == 0)
                        {
                            paleta = null;
                            innePalety = new Paleta[0];
                            zk = null;
                            err = "Paleta ta nie ma przypisanego ZK";
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete2", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                            return false;
                        }

                        // Nothing left on the pallet means no order check and no lock; the
                        // "already dispatched or consumed" message is returned instead.
                        if (pal.IloscPozostalaBezDokNULL(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii) > 0)
                        {
                            // The order check runs only when all four hold: no czyMaPoswiadczenie,
                            // the BlokadaOdprawPaletKolejnosc setting is on, the pallet has a
                            // Kontrahent_Id above 0 and it has a DokumentZK. Otherwise the code
                            // goes straight to the lock.
                            if (!czyMaPoswiadczenie && Ustawienia.Handler.ParametryOgolne.BlokadaOdprawPaletKolejnosc &&
                                pal.Kontrahent_Id > 0 && pal.DokumentZK != null)
                            {
                                // Candidate pallets that might have to be dispatched before this
                                // one, and all pallet locks; both arrays are narrowed step by step
                                // below.
                                Paleta[] paletyCoNajmniejOleTroche;
                                Blokada[] bbb;
                                // One buffer is shared by the pallet load and the two preload
                                // calls below, so the later filters read documents and
                                // consumptions through it.
                                _Buffor buf = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                                // Loads pallets of the same product and contractor created after
                                // the server time of BazaMagazyn minus 70 days, then every lock of
                                // type Paleta. Both loads must succeed with non-null arrays, or
                                // the "error loading pallet data" branch is taken.
                                if (Paleta.Wczytaj_WgDatyUtworzeniaTwKh(out paletyCoNajmniejOleTroche, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buf, Program.BazaMagazyn.CzasSerwera().AddDays(-70), pal.Id_tw, pal.Kontrahent_Id)
                                    && paletyCoNajmniejOleTroche != null
                                    && Blokada.Wczytaj_WgTyp(out bbb, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Paleta)
                                    && bbb != null)
                                {
                                    // Keeps only live locks: those whose age in minutes since Data
                                    // is below Czas. For example, a lock made 30 minutes ago with
                                    // Czas 60 stays; one made 90 minutes ago with Czas 60 is
                                    // dropped, so its pallet counts as free.
                                    bbb = bbb.Where(b => (Program.BazaProdukcji.CzasSerwera() - b.Data).TotalMinutes < b.Czas).ToArray();
                                    // A candidate must belong to a different ZK, a different
                                    // document position and a different allocation (or have none),
                                    // be a different pallet, be Aktywna and not be held by a live
                                    // lock. A pallet locked by another operator therefore never
                                    // blocks this one.
                                    paletyCoNajmniejOleTroche = paletyCoNajmniejOleTroche.Where(p =>
                                            p.DokumentZK_Id > 0 && p.DokumentZK_Id != pal.DokumentZK_Id
                                            && (p.PozycjaDokumentu_Id == 0 || p.PozycjaDokumentu_Id != pal.PozycjaDokumentu_Id)
                                            && (p.Przydzial_Id == 0 || p.Przydzial_Id != pal.Przydzial_Id)
                                            && p.Id != pal.Id
                                            && p.Status == StatusPalety.Aktywna
                                            && !bbb.Select(b => b.IdObiektu).Contains(p.Id)
                                        ).ToArray();
                                    // The ZK documents and consumption records of the remaining
                                    // candidates are loaded into the shared buffer before the next
                                    // filter reads DokumentZK and the remaining quantity.
                                    buf.ZaladujDokumentyGT(paletyCoNajmniejOleTroche.Select(p => p.DokumentZK_Id).ToArray());
                                    buf.ZaladujRozchodyPaletWgPalet(paletyCoNajmniejOleTroche.Select(s => s.Id).ToArray());
                                    // Final rule: a candidate blocks only if its ZK has an earlier
                                    // TerminRealizacji than this pallet's ZK and it still has a
                                    // positive remaining quantity. For example, this pallet's ZK
                                    // is due in 10 days and a free candidate's ZK in 8 days with 3
                                    // units left, so the reservation is refused.
                                    paletyCoNajmniejOleTroche = paletyCoNajmniejOleTroche.Where(p => p.DokumentZK != null && (p.DokumentZK.TerminRealizacji < pal.DokumentZK.TerminRealizacji) && p.IloscPozostalaBezDokNULL(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii) > 0).ToArray();
                                    // An empty result means no earlier order waits, and execution
                                    // falls through to the lock below.
                                    if (paletyCoNajmniejOleTroche.Count() > 0)
                                    {
                                        paleta = null;
                                        // Up to five blocking pallets, lowest Id first, are
                                        // returned so the operator can see which pallets to take
                                        // first; paleta and zk stay null.
                                        innePalety = paletyCoNajmniejOleTroche.OrderBy(p => p.Id).Take(5).ToArray();
                                        zk = null;
                                        err = "Blokada kolejności wykonywania zleceń";
                                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete2", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                                        return false;
                                    }
                                }
                                else
                                {
                                    // Either load failed or returned null; reported with status
                                    // DoWyslania rather than silently skipping the check.
                                    paleta = null;
                                    innePalety = new Paleta[0];
                                    zk = null;
                                    err = "Błąd wczytywania danych o paletach";
                                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete2", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                                    return false;
                                }
                            }

                            // From here the method matches Kolektory2_ZarezerwujPalete: lock with
                            // 60 and the loading guid, then report by zmiana and blokadaStara.
                            Blokada blokadaStara;
                            bool zmiana;
                            // The lock is attempted only after the order check has passed or was
                            // skipped, so a pallet refused for order is never locked.
                            if (Blokada.ZalozBlokade(out zmiana, out blokadaStara, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Paleta, pal.Id, magazynier, 60, guidZaladunku))
                            {
                                if (zmiana)
                                {
                                    paleta = pal;
                                    // On success innePalety is empty; it is filled only on the
                                    // order-blocking path.
                                    innePalety = new Paleta[0];
                                    if (pal.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu != null)
                                        zk = pal.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy;
                                    else
                                        zk = pal.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].
                                            Where(d => d.DokumentGT != null).
                                            OrderBy(d => d.Dokument_Id).
                                            First().DokumentGT;
                                    err = "";
                                    return true;
                                }
                                else
                                {
                                    if (blokadaStara != null)
                                    {
                                        paleta = null;
                                        innePalety = new Paleta[0];
                                        zk = null;
                                        err = "Paleta jest zablokowana przez: " + blokadaStara.Użytkownik;
                                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete2", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                                        return false;
                                    }
                                    else
                                    {
                                        paleta = null;
                                        innePalety = new Paleta[0];
                                        zk = null;
                                        err = "Paleta jest zablokowana";
                                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete2", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                paleta = null;
                                innePalety = new Paleta[0];
                                zk = null;
                                err = "Błąd zakładania blokady na Palecie";
                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete2", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                                return false;
                            }
                        }
                        else
                        {
                            // Nothing remains on the pallet; no order check or lock was attempted.
                            paleta = null;
                            innePalety = new Paleta[0];
                            zk = null;
                            err = "Paleta ta została już odprawiona lub rozchodowana";
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete2", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                            return false;
                        }
                    }
                    else
                    {
                        paleta = null;
                        innePalety = new Paleta[0];
                        zk = null;
                        err = "Nie znaleziono palety o takim identyfikatorze";
                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete2", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                        return false;
                    }
                }
                else
                {
                    paleta = null;
                    innePalety = new Paleta[0];
                    zk = null;
                    err = "Błędny kod kreskowy";
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete2", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions, including those from the order check's loads and filters, end here
                // with all outputs cleared.
                paleta = null;
                innePalety = new Paleta[0];
                zk = null;
                err = e.Message;
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_ZarezerwujPalete2", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Metoda zdejmuje blokade na palecie
        /// </summary> 
        /// <param name="err">String do wypełnienia z błędem podczas wykonywania metody</param>
        /// <param name="kodKreskowy">EAN Palety</param>                
        /// <param name="LUBidPalety">Id Palety</param>  
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>               
        public static bool Kolektory2_OdblokujPalete(BazaProdukcji bazaPGT, out string err, int magazynierId, string kodKreskowy, int LUBidPalety, string guidZaladunku)
        {
            try
            {
                adBazaProdukcja.Encje.Uzytkownik magazynier;
                // Overload taking a numeric user id; it resolves the user and passes it to the
                // overload below, which removes the lock.
                if (adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out magazynier, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, magazynierId, false))
                {
                    return Kolektory2_OdblokujPalete(bazaPGT, out err, magazynier, kodKreskowy, LUBidPalety, guidZaladunku);
                }
                else
                {
                    err = "Nie znaleziono Magazyniera o takim Id";
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_OdblokujPalete", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                    return false;
                }
            }
            catch (Exception e)
            {
                err = e.Message;
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_OdblokujPalete", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Metoda zdejmuje blokade na palecie
        /// </summary> 
        /// <param name="err">String do wypełnienia z błędem podczas wykonywania metody</param>
        /// <param name="kodKreskowy">EAN Palety</param>                
        /// <param name="LUBidPalety">Id Palety</param>  
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>               
        public static bool Kolektory2_OdblokujPalete(BazaProdukcji bazaPGT, out string err, adBazaProdukcja.Encje.Uzytkownik magazynier, string kodKreskowy, int LUBidPalety, string guidZaladunku)
        {
            try
            {
                // Same pallet lookup rules as the reservation methods; only the lock removal
                // differs.
                Paleta pal = null;
                if (LUBidPalety != 0 || kodKreskowy.Trim().OczyscIntegera().Length == 13)
                {
                    if (LUBidPalety == 0)
                    {
                        EAN13Etykiety e13 = new EAN13Etykiety(kodKreskowy.Trim().OczyscIntegera(), bazaPGT);
                        if (e13.Rodzaj == RodzajEtykiety.Paleta)
                        {
                            if (Paleta.Wczytaj(out pal, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, e13.Paleta_IdPalety.NaInt(), false))
                            {
                            }
                            else
                            {
                                // The two label-path failures and the id-path failure return
                                // without writing a log entry, unlike the later failures of this
                                // method.
                                err = "Nie znaleziono palety o takim numerze";
                                return false;
                            }
                        }
                        else
                        {
                            err = "Zeskanowana ektykieta nie jest paletą";
                            return false;
                        }
                    }
                    else
                    {
                        if (Paleta.Wczytaj(out pal, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, LUBidPalety, false))
                        {
                        }
                        else
                        {
                            err = "Nie znaleziono palety o takim identyfikatorze";
                            return false;
                        }
                    }

                    if (pal != null)
                    {
                        // Removes the Paleta lock for this pallet, passing the user and the
                        // loading guid; whether a lock held by someone else is removed is decided
                        // by ZdejmijBlokade.
                        if (Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Paleta, pal.Id, magazynier, guidZaladunku))
                        {
                            err = "";
                            return true;
                        }
                        else
                        {
                            // ZdejmijBlokade returned false; logged with status Brak.
                            err = "Błąd zdejmowania blokady";
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_OdblokujPalete", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                            return false;
                        }
                    }
                    else
                    {
                        err = "Nie znaleziono palety o takim identyfikatorze";
                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_OdblokujPalete", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                        return false;
                    }
                }
                else
                {
                    err = "Błędny kod kreskowy";
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_OdblokujPalete", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                    return false;
                }
            }
            catch (Exception e)
            {
                err = e.Message;
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_OdblokujPalete", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Metoda wykonuje rozchód palety w dokumencie WZ. 
        /// </summary> 
        /// <param name="err">String do wypełnienia z błędem podczas wykonywania metody</param>
        /// <param name="kodKreskowy">EAN Palety</param>                
        /// <param name="LUBidPalety">Id Palety</param>  
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>               
        public static bool Kolektory2_RozchodPalety(BazaProdukcji bazaPGT, out string err, int magazynierId, decimal iloscZabrana, int dokWZid, string kodKreskowy, int LUBidPalety = 0)
        {
            try
            {
                adBazaProdukcja.Encje.Uzytkownik magazynier;
                // Overload taking a numeric user id; it delegates with the default przydzialId and
                // bases, so the allocation stays empty and the bases come from bazaPGT.
                if (adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out magazynier, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, magazynierId, false))
                {
                    return Kolektory2_RozchodPalety(bazaPGT, out err, magazynier, iloscZabrana, dokWZid, kodKreskowy, LUBidPalety);
                }
                else
                {
                    err = "Nie znaleziono Magazyniera o takim Id";
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_RozchodPalety", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                    return false;
                }
            }
            catch (Exception e)
            {
                err = e.Message;
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_RozchodPalety", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Metoda wykonuje rozchód palety w dokumencie WZ. 
        /// </summary> 
        /// <param name="err">String do wypełnienia z błędem podczas wykonywania metody</param>
        /// <param name="kodKreskowy">EAN Palety</param>                
        /// <param name="LUBidPalety">Id Palety</param>  
        /// <param name="przydzialId">Przydział, na który księgowany jest rozchód (0: bez przydziału)</param>
        /// <param name="bazaMagazyn">Baza magazynowa dla wczytywanych encji (null: ta z bazaPGT)</param>
        /// <param name="bazaKadry">Baza kadrowa dla wczytywanych encji (null: ta z bazaPGT)</param>
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>               
        public static bool Kolektory2_RozchodPalety(BazaProdukcji bazaPGT, out string err, adBazaProdukcja.Encje.Uzytkownik magazynier, decimal iloscZabrana, int dokWZid, string kodKreskowy, int LUBidPalety = 0,
            int przydzialId = 0, tordeTo.IBazaERP bazaMagazyn = null, tordeTo.IBazaERP bazaKadry = null)
        {
            // Null bazaMagazyn or bazaKadry fall back to the ones on bazaPGT; these two bases are
            // then used for every load and for the created records, while the log entries still
            // use the Program bases.
            bazaMagazyn = bazaMagazyn ?? bazaPGT.BazaMagazyn;
            bazaKadry = bazaKadry ?? bazaPGT.BazaKadry;
            try
            {
                Paleta pal = null;
                if (LUBidPalety != 0 || kodKreskowy.Trim().OczyscIntegera().Length == 13)
                {
                    if (LUBidPalety == 0)
                    {
                        EAN13Etykiety e13 = new EAN13Etykiety(kodKreskowy.Trim().OczyscIntegera(), bazaPGT);
                        if (e13.Rodzaj == RodzajEtykiety.Paleta)
                        {
                            // The pallet is loaded through the possibly overridden bases, not
                            // necessarily those of bazaPGT.
                            if (Paleta.Wczytaj(out pal, bazaPGT, bazaMagazyn, bazaKadry, e13.Paleta_IdPalety.NaInt(), false))
                            {
                            }
                            else
                            {
                                err = "Nie znaleziono palety o takim numerze";
                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_RozchodPalety", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                                return false;
                            }
                        }
                        else
                        {
                            err = "Zeskanowana ektykieta nie jest paletą";
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_RozchodPalety", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                            return false;
                        }
                    }
                    else
                    {
                        if (Paleta.Wczytaj(out pal, bazaPGT, bazaMagazyn, bazaKadry, LUBidPalety, false))
                        {
                        }
                        else
                        {
                            err = "Nie znaleziono palety o takim identyfikatorze";
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_RozchodPalety", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                            return false;
                        }
                    }

                    if (pal != null)
                    {
                        IDokumentERP wz;
                        // PobierzDokument fills err on failure, but the branch below overwrites it
                        // with its own message.
                        if (bazaMagazyn.Dokumenty.PobierzDokument(out wz, out err, dokWZid))
                        {
                            Przydział przydzial = null;
                            // The allocation is loaded only for a non-zero id; with 0, or if the
                            // load leaves it unset, the record is written with a null Przydzial.
                            if (przydzialId != 0) Przydział.Wczytaj(out przydzial, bazaPGT, bazaMagazyn, bazaKadry, przydzialId);
                            // The consumption record stores iloscZabrana as given, with kind
                            // RozchodDokumentem, the WZ and its number, the pallet and its
                            // product. Uwagi joins the WZ number and the user's ToString, for
                            // example "<WZ number> - <user>".
                            OdrzutProdukcji rejestr = new OdrzutProdukcji(bazaPGT, bazaMagazyn, bazaKadry)
                            {
                                Id = 0,
                                Buffor = null,
                                DataUtworzenia = bazaPGT.CzasSerwera(),
                                DokumentGT = wz,
                                DokumentNrPelny = wz.NrPelny,
                                Ilosc = iloscZabrana,
                                KodDostawy = "",
                                Paleta = pal,
                                Produkcja = null,
                                Przydzial = przydzial,
                                Raportujacy = null,
                                RodzajOdrzutu = RodzajOdrzutu.RozchodDokumentem,
                                TowarGT = pal.TowarGT,
                                Uwagi = wz.NrPelny + " - " + magazynier.ToString()
                            };
                            // The record is added to the pallet's in-memory consumption list
                            // before Zapisz, so it remains in that list even if Zapisz returns
                            // false.
                            pal.ZurzyciaPalety.Add(rejestr);
                            // Only a saved record leads to the order link below and to a true
                            // result.
                            if (rejestr.Zapisz(bazaPGT))
                            {
                                // Links the WZ to the pallet's order only when the pallet has an
                                // allocation and the order's WZ list has no entry with this
                                // Dokument_Id, so a second consumption on the same WZ adds no
                                // duplicate link.
                                if (pal.Przydzial != null && !pal.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.WZ].Any(d => d.Dokument_Id == dokWZid))
                                {
                                    // The link record copies the WZ number and its NrPelnyOryg,
                                    // with DoUsuniecia false and type WZ.
                                    ZlecenieDokument dokRel = new ZlecenieDokument(bazaPGT, bazaMagazyn, bazaKadry)
                                    {
                                        Id = 0,
                                        DokumentGT = wz,
                                        DoUsuniecia = false,
                                        NrPelny = wz.NrPelny,
                                        Typ = TypDokumentuGT.WZ,
                                        Zlecenie = pal.Przydzial.PozycjaZlecenia.Zlecenie,
                                        NrPelnyOryginalu = wz.NrPelnyOryg
                                    };
                                    // The result of Zapisz is not checked, and the link is added
                                    // to the in-memory WZ list afterwards, so later checks on the
                                    // same order object see it as present.
                                    dokRel.Zapisz();
                                    pal.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.WZ].Add(dokRel);
                                }
                                err = "";
                                return true;
                            }
                            else
                            {
                                // The consumption record could not be saved; no WZ link is
                                // attempted.
                                err = "Błąd zapisu danych o rozchodzie Palety";
                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_RozchodPalety", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                                return false;
                            }
                        }
                        else
                        {
                            // PobierzDokument returned false for dokWZid; its own error text is
                            // replaced by this message.
                            err = "Nie znaleziono takiego WZ";
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_RozchodPalety", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                            return false;
                        }
                    }
                    else
                    {
                        err = "Nie znaleziono palety o takim identyfikatorze";
                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_RozchodPalety", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                        return false;
                    }
                }
                else
                {
                    err = "Błędny kod kreskowy";
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_RozchodPalety", Opis = err, Status = StatusLoguSerwisowego.Brak }.Zapisz();
                    return false;
                }
            }
            catch (Exception e)
            {
                err = e.Message;
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_RozchodPalety", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Metoda wykonuje rozchód palety w dokumencie WZ oraz zwystawia WZ
        /// </summary> 
        /// <param name="err">String do wypełnienia z błędem podczas wykonywania metody</param>
        /// <param name="kodKreskowy">EAN Palety</param>                
        /// <param name="LUBidPalety">Id Palety</param>  
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>               
        public static bool Kolektory2_RozchodPaletZwystawieniemWZ(BazaProdukcji bazaPGT, out string err, out Tuple2<IDokumentERP, IDokumentERP>[] zkWZ, int userId, int magazynierId, string uwaga, int[] palety, string kodKreskowy, int LUBidPalety)
        {
            try
            {


                // A start entry is written first, so each call leaves at least one Informacja
                // entry even if it fails straight away.
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_RozchodPaletZwystawieniemWZ", Opis = "Rozpoczynanie", Status = StatusLoguSerwisowego.Brak }.Zapisz();

                adBazaProdukcja.Encje.Uzytkownik uzer;
                // The dispatch user is the OdprawyKonto setting when it is above 0, otherwise
                // userId. For example, with OdprawyKonto 5 and userId 12 the user 5 is loaded;
                // with OdprawyKonto 0 the user 12 is. Both a false return and a null user are
                // treated as failure.
                if (!adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out uzer, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, Ustawienia.Handler.ParametryOgolne.OdprawyKonto > 0 ? Ustawienia.Handler.ParametryOgolne.OdprawyKonto : userId, false) || uzer == null)
                {
                    err = "Nie udało się wczytaj usera";
                    zkWZ = null;
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_RozchodPaletZwystawieniemWZ", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    return false;
                }


                Paleta[] paletyKe;
                // The number of loaded pallets must equal the number of distinct requested ids.
                // For example, ids 4, 4, 7 give 2 distinct ids, so two loaded pallets pass; if
                // only one is found the call fails with "Błąd wczytywania danych o Paletach".
                if (Paleta.Wczytaj_WgIds(out paletyKe, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, palety) && paletyKe.Count() == palety.Distinct().Count())
                {
                    // F_Odprawa.Odpraw performs the dispatch and fills err and the ZK/WZ pairs;
                    // the flag passed is the negation of the BlokadaOdprawPalet2x setting, and the
                    // first argument is null.
                    if (F_Odprawa.Odpraw(out err, out zkWZ, null, uwaga, paletyKe,
                        !Ustawienia.Handler.ParametryOgolne.BlokadaOdprawPalet2x, uzer, bazaPGT))
                    {
                        return true;
                    }
                    else
                    {
                        // On a failed dispatch the pairs are discarded and the error text from
                        // Odpraw is logged with status DoWyslania.
                        zkWZ = null;
                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_RozchodPaletZwystawieniemWZ", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                        return false;
                    }
                }
                else
                {
                    err = "Błąd wczytywania danych o Paletach";
                    zkWZ = null;
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_RozchodPaletZwystawieniemWZ", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    return false;
                }
            }
            catch (Exception e)
            {
                err = e.Message;
                zkWZ = null;
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_RozchodPaletZwystawieniemWZ", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        #endregion
        #endregion

        #region nexo
        /// <summary>
        /// Calls ZamknijSfere on the static SferaNX; only an exception makes this return false,
        /// with its message in err.
        /// </summary>
        public static bool Kolektory2_ZatrzymanieNexo(out string err)
        {
            try
            {
                // This is the counterpart of the UchwytNX call in Kolektory2_PrzygotujNexo, both
                // acting on the static SferaNX.
                ProdukcjaNX.SferaNX.ZamknijSfere();
            }
            catch (Exception e)
            {
                err = e.Message;
                return false;
            }
            err = "";
            return true;
        }
        /// <summary>
        /// Opens the SferaNX handle using the SQL connection details of BazaMagazyn and the
        /// credentials of the dispatch user, which is selected by the same OdprawyKonto rule as
        /// RozchodPaletZwystawieniemWZ.
        /// </summary>
        public static bool Kolektory2_PrzygotujNexo(BazaProdukcji bazaPGT, int userId, out string err)
        {
            try
            {
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_PrzygotujNexo", Opis = "Rozpoczynanie", Status = StatusLoguSerwisowego.Brak }.Zapisz();

                adBazaProdukcja.Encje.Uzytkownik uzer;
                // Same user choice as the dispatch method: OdprawyKonto when above 0, otherwise
                // userId; a failed or null load stops here.
                if (!adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out uzer, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, Ustawienia.Handler.ParametryOgolne.OdprawyKonto > 0 ? Ustawienia.Handler.ParametryOgolne.OdprawyKonto : userId, false) || uzer == null)
                {
                    err = "Nie udało się wczytaj usera";
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_PrzygotujNexo", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    return false;
                }
                // Passes server, database, authentication mode, SQL user and password from
                // BazaMagazyn.BazaSQL, then the user's GUID, HasloJawne, false and the NexoGestor
                // setting. new Guid throws on a malformed GUID text, which the catch reports.
                if (!ProdukcjaNX.SferaNX.UchwytNX(out err,
                    bazaPGT.BazaMagazyn.BazaSQL.serwer,
                    bazaPGT.BazaMagazyn.BazaSQL.baza,
                    bazaPGT.BazaMagazyn.BazaSQL.autentykcja,
                    bazaPGT.BazaMagazyn.BazaSQL.user,
                    bazaPGT.BazaMagazyn.BazaSQL.haslo, new Guid(uzer.UzytkownikGT.GUID), uzer.HasloJawne, false, Ustawienia.Handler.ParametryOgolne.NexoGestor))
                {
                    // The error text from UchwytNX is kept and prefixed so the operator sees both
                    // the context and the cause.
                    err = "Wystąpił problem ze Sferą Nexo: " + err;
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_PrzygotujNexo", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    return false;
                }
                else
                {
                    err = "";
                    return true;
                }
            }
            catch (Exception e)
            {
                err = e.Message;
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_PrzygotujNexo", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Prints the WZ of each ZK/WZ pair produced by RozchodPaletZwystawieniemWZ, continuing
        /// after a failed print and reporting overall success as the result.
        /// </summary>
        public static bool Kolektory2_DrukujWzetki(BazaProdukcji bazaPGT, out string err, Tuple2<IDokumentERP, IDokumentERP>[] zkWZ)
        {
            try
            {
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_DrukujWzetki", Opis = "Rozpoczynanie", Status = StatusLoguSerwisowego.Brak }.Zapisz();


                // wynik starts as true and is only ever cleared, so one failed print among several
                // makes the whole call return false.
                bool wynik = true;
                // A null array or null database is rejected before any printing.
                if (zkWZ != null && bazaPGT != null)
                {
                    foreach (Tuple2<IDokumentERP, IDokumentERP> ww in zkWZ)
                    {
                        // Each call prints one WZ, the pair's Item2, while the whole pair array is
                        // passed along with it; the remaining arguments are fixed at 0, false and
                        // true.
                        if (!RI_Wydruk.DrukujDokWZ((bazaPGT != null ? bazaPGT : Program.BazaProdukcji), new IDokumentERP[] { ww.Item2 }, zkWZ.ToArray(), 0, false, true))
                        {
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_DrukujWzetki", Opis = "Błąd drukowania dokumentów", Status = StatusLoguSerwisowego.Brak }.Zapisz();
                            // A failed print is logged with status Brak and the loop moves on to
                            // the next pair.
                            wynik = false;
                        }
                    }
                }
                else
                {
                    err = "zkWZ  == null || bazaGT == null";
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_DrukujWzetki", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    return false;
                }

                // The OK entry is written even when some prints failed, and err is set to the
                // empty string on this path, so a false result here carries no error text; only
                // the log tells which print failed.
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_DrukujWzetki", Opis = "OK", Status = StatusLoguSerwisowego.Brak }.Zapisz();
                err = "";
                return wynik;
            }
            catch (Exception e)
            {
                err = e.Message;
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Buffor = null, Data = Program.BazaProdukcji.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.WMS, Nazwa = "Kolektory2_DrukujWzetki", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Stores the given XML text as the Opis of an Informacja log entry named "Odprawa palet -
        /// kolektory", returning whether Zapisz succeeded.
        /// </summary>
        public static bool Kolektory2_ZapiszLogOdprawy(BazaProdukcji bazaPGT, out string err, string xml)
        {
            try
            {
                // The entry is built on bazaPGT but its Data is taken from the server time of
                // Program.BazaProdukcji.
                LogSerwisowy log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Buffor = null,
                    Data = Program.BazaProdukcji.CzasSerwera(),
                    Serwisant = null,
                    Rodzaj = RodzajLoguSerwisowego.Informacja,
                    Nazwa = "Odprawa palet - kolektory",
                    Opis = xml,
                    Status = StatusLoguSerwisowego.Brak
                };
                // A false Zapisz gives the fixed text "Błąd zapisu"; only exceptions are logged
                // again under this method's name.
                if (log.Zapisz())
                {
                    err = "";
                    return true;
                }
                else
                {
                    err = "Błąd zapisu";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = ex.Message;
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_ZapiszLogOdprawy", Opis = ex.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }


        #region slownik obiektow wlasnych
        /// <summary>
        /// Loads a dictionary of own objects and flattens its active entries into a DataTable with
        /// one column per active field, returning both the dictionary and the table.
        /// </summary>
        public static bool Kolektory2_SlownikObiektowWlasnych(BazaProdukcji bazaPGT, out string err, int slownikId, out SlownikObiektow slownik, out DataTable tabelaUproszczona)
        {
            try
            {
                SlownikObiektow dict;
                // A failed load returns false without a log entry; slownik and tabelaUproszczona
                // are both null then.
                if (!SlownikObiektow.Wczytaj(out dict, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, slownikId))
                {
                    err = "Błąd wczytywania dnaych o słowniku";
                    slownik = null;
                    tabelaUproszczona = null;
                    return false;
                }
                // Column names follow the pattern " name | format", with a leading space and " | "
                // as separator; the first column, "Obiekt | ", holds the ObiektWlasny itself.
                DataTable temp = new DataTable();

                // Keeping the object in the first column lets a caller go from a table row back to
                // the full entry.
                temp.Columns.Add("Obiekt | ", typeof(ObiektWlasny));
                // Active fields are taken in Kolejnosc order, and that order sets the column
                // order; the row loop below walks the fields in the same order.
                foreach (PoleWlasne pw in dict.DefinicjaPol.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc))
                {
                    // Checkbox fields become bool columns with no format part in the name.
                    if (pw.Rodzaj == RodzajPola.Haczyk) temp.Columns.Add(" " + pw.Nazwa + " | ", typeof(bool));
                    // All four text kinds become string columns, again with no format part.
                    if (pw.Rodzaj == RodzajPola.Tekst || pw.Rodzaj == RodzajPola.WynikSQL_Tekst || pw.Rodzaj == RodzajPola.SlownikSQL_Tekst || pw.Rodzaj == RodzajPola.SlownikPGT_Tekst) temp.Columns.Add(" " + pw.Nazwa + " | ", typeof(string));
                    // Date kinds become DateTime columns whose name ends with the fixed format
                    // "dd.MM.yyyy". For a field named "Termin" the column is " Termin |
                    // dd.MM.yyyy".
                    if (pw.Rodzaj == RodzajPola.Data || pw.Rodzaj == RodzajPola.WynikSQL_Data || pw.Rodzaj == RodzajPola.SlownikSQL_Data || pw.Rodzaj == RodzajPola.SlownikPGT_Data) temp.Columns.Add(" " + pw.Nazwa + " | " + "dd.MM.yyyy", typeof(DateTime));
                    // Number kinds become decimal columns whose name ends with the field's Format.
                    // For a field "Waga" with Format "N2" the column is " Waga | N2". Two active
                    // fields with the same name make DataTable throw on the duplicate column,
                    // which the catch turns into false.
                    if (pw.Rodzaj == RodzajPola.Liczba || pw.Rodzaj == RodzajPola.WynikSQL_Liczba || pw.Rodzaj == RodzajPola.WynikMath_Liczba || pw.Rodzaj == RodzajPola.SlownikSQL_Liczba || pw.Rodzaj == RodzajPola.SlownikPGT_Liczba) temp.Columns.Add(" " + pw.Nazwa + " | " + pw.Format, typeof(decimal));
                }

                // Entries are first ordered by Id, so when the sort below finds equal values, the
                // stable OrderBy keeps them in Id order.
                ObiektWlasny[] owObj = dict.WpisySlownika.OrderBy(x => x.Id).ToArray();
                // Sorting by a field happens only when at least one field is active; otherwise the
                // Id order stands.
                if (dict.DefinicjaPol.Pola.Where(p => p.Aktywne).Count() > 0)
                {
                    //sortowanie wgóry dla określonej kolumny
                    PoleWlasne sort = dict.DefinicjaPol.Pola.Where(p => p.Aktywne).OrderBy(x => x.Kolejnosc).First();
                    // The sort field is the first active field by Kolejnosc; each entry's value is
                    // found by matching Index, and First throws if an entry has no field with that
                    // Index, which ends in the catch. Checkbox and number fields sort by WartoscN,
                    // text by WartoscS, dates by WartoscD, with null values first.
                    if (sort.Rodzaj == RodzajPola.Haczyk) owObj = owObj.OrderBy(o => o.PolaWlasne.Pola.First(p => p.Index == sort.Index).WartoscN).ToArray();
                    if (sort.Rodzaj == RodzajPola.Tekst || sort.Rodzaj == RodzajPola.WynikSQL_Tekst || sort.Rodzaj == RodzajPola.SlownikSQL_Tekst || sort.Rodzaj == RodzajPola.SlownikPGT_Tekst) owObj = owObj.OrderBy(o => o.PolaWlasne.Pola.First(p => p.Index == sort.Index).WartoscS).ToArray();
                    if (sort.Rodzaj == RodzajPola.Liczba || sort.Rodzaj == RodzajPola.WynikSQL_Liczba || sort.Rodzaj == RodzajPola.WynikMath_Liczba || sort.Rodzaj == RodzajPola.SlownikSQL_Liczba || sort.Rodzaj == RodzajPola.SlownikPGT_Liczba) owObj = owObj.OrderBy(o => o.PolaWlasne.Pola.First(p => p.Index == sort.Index).WartoscN).ToArray();
                    if (sort.Rodzaj == RodzajPola.Data || sort.Rodzaj == RodzajPola.WynikSQL_Data || sort.Rodzaj == RodzajPola.SlownikSQL_Data || sort.Rodzaj == RodzajPola.SlownikPGT_Data) owObj = owObj.OrderBy(o => o.PolaWlasne.Pola.First(p => p.Index == sort.Index).WartoscD).ToArray();
                }



                // Only entries marked Aktywny become rows; inactive ones are skipped after
                // sorting, so the row order is the sorted order.
                foreach (ObiektWlasny o in owObj.Where(o => o.Aktywny))
                {
                    // Adding the object as the only value fills the first column and leaves every
                    // field column as DBNull until set below.
                    temp.Rows.Add(o);
                    foreach (PoleWlasne pw in dict.DefinicjaPol.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc))
                    {
                        // A checkbox cell is written only when WartoscN is not null, and is true
                        // only for exactly 1. For example, WartoscN 1 gives true, 0 or 2 give
                        // false, and null leaves the cell DBNull.
                        if (pw.Rodzaj == RodzajPola.Haczyk && o.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscN != null) temp.Rows[temp.Rows.Count - 1][" " + pw.Nazwa + " | "] = o.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscN == 1;
                        if ((pw.Rodzaj == RodzajPola.Tekst || pw.Rodzaj == RodzajPola.WynikSQL_Tekst || pw.Rodzaj == RodzajPola.SlownikSQL_Tekst || pw.Rodzaj == RodzajPola.SlownikPGT_Tekst) && o.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscS != null) temp.Rows[temp.Rows.Count - 1][" " + pw.Nazwa + " | "] = o.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscS;
                        if ((pw.Rodzaj == RodzajPola.Data || pw.Rodzaj == RodzajPola.WynikSQL_Data || pw.Rodzaj == RodzajPola.SlownikSQL_Data || pw.Rodzaj == RodzajPola.SlownikPGT_Data) && o.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscD != null) temp.Rows[temp.Rows.Count - 1][" " + pw.Nazwa + " | " + "dd.MM.yyyy"] = o.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscD;
                        // A number cell receives WartoscN converted by ValueNaProcent with the
                        // field's Format; the column name must be built exactly as in the header
                        // loop, or the indexer throws.
                        if ((pw.Rodzaj == RodzajPola.Liczba || pw.Rodzaj == RodzajPola.WynikSQL_Liczba || pw.Rodzaj == RodzajPola.WynikMath_Liczba || pw.Rodzaj == RodzajPola.SlownikSQL_Liczba || pw.Rodzaj == RodzajPola.SlownikPGT_Liczba) && o.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscN != null)
                            temp.Rows[temp.Rows.Count - 1][" " + pw.Nazwa + " | " + pw.Format] = Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji.DecimalExt.ValueNaProcent(o.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscN, pw.Format);
                    }
                }


                // Both outputs are set only after every row is built, so a failure partway leaves
                // them null via the catch.
                err = "";
                slownik = dict;
                tabelaUproszczona = temp;
                return true;


            }
            catch (Exception e)
            {
                err = e.Message;
                slownik = null;
                tabelaUproszczona = null;
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_SlownikObiektowWlasnych", Opis = e.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        #endregion

        #region przyjecie paletowe
        /// <summary>
        /// Metoda zwraca listę logistyków
        /// </summary> 
        /// <param name="logistycy">Dostarczona do wypełnienia lista logistyków</param>
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>        
        public static bool Kolektory2_ListaLogitykow(BazaProdukcji bazaPGT, out adBazaProdukcja.Encje.Uzytkownik[] logistycy)
        {
            // Same filter as the Magazynier list, but for users of the Logistyk module.
            try
            {
                adBazaProdukcja.Encje.Uzytkownik[] uzytkownicy;
                // Users are taken from the Logistyk module; the later receipt step loads one of
                // them by id as the logistician.
                if (adBazaProdukcja.Encje.Uzytkownik.Wczytaj_WgModulu(out uzytkownicy, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, RodzajModulu.Logistyk))
                {
                    // Active, linked to a UzytkownikGT and with a non-empty trimmed Pin; a null
                    // Pin throws and the catch returns false.
                    logistycy = uzytkownicy.Where(u => u.Aktywny && u.UzytkownikGT != null && u.Pin.Trim().Length > 0).ToArray();
                    return true;
                }
                else
                {
                    logistycy = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                logistycy = null;
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_ListaLogitykow", Opis = e.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Metoda zwraca listę niezrealizowanych zamówien od dostawców
        /// </summary> 
        /// <param name="zzdd">Dostarczona do wypełnienia lista zamówien</param>
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>        
        public static bool Kolektory2_ListaNiezrealizowanychZD(BazaProdukcji bazaPGT, out IDokumentERP[] zzdd)
        {
            // Each caller gets a fresh load from the database; the grouping, supplier and receipt
            // methods below all call this method again rather than sharing a result.
            try
            {
                string err;
                IDokumentERP[] zds;
                IDokumentyMgr dMgr = bazaPGT.BazaMagazyn.Dokumenty;
                TypDokumentuGT typ = TypDokumentuGT.ZD;
                StatusDokumentuGT status = StatusDokumentuGT.Zamówienie_nie_zrealizowane;
                // The lower bound is one year before the server time of Program.BazaProdukcji, and
                // only its date part is passed, so the query starts at that day's midnight.
                DateTime dataOd = Program.BazaProdukcji.CzasSerwera().AddYears(-1);
                // Asks for ZD documents with status Zamówienie_nie_zrealizowane issued from that
                // date, with their positions; a null result counts as failure.
                if (dMgr.PobierzDokumentyTypuMagazynuStatusemOdDatyWystWrazZpozycjami(out zds, out err, typ, status, dataOd.Date) && zds != null)
                {
                    // A second, local filter keeps documents issued after local midnight one year
                    // back, using the machine's DateTime.Today rather than the server time. A
                    // document issued during that day is kept; one issued exactly at its midnight
                    // is not.
                    zzdd = zds.Where(d => d.DataWyst > DateTime.Today.AddYears(-1)).ToArray();
                    return true;
                }
                else
                {
                    zzdd = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                zzdd = null;
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_ListaNiezrealizowanychZD", Opis = e.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Metoda zwraca listę grupowaną grup asortymentu z zamówien od dostawców
        /// </summary> 
        /// <param name="gg">Dostarczona do wypełnienia lista grup</param>
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>        
        public static bool Kolektory2_GrupyTowarowNaZD(BazaProdukcji bazaPGT, out IGrupaTowaruERP[] gg)
        {
            try
            {
                IDokumentERP[] zzdd;
                // Built on the open-ZD list, so only product groups that appear on open supplier
                // orders are returned.
                if (Kolektory2_ListaNiezrealizowanychZD(bazaPGT, out zzdd) && zzdd != null)
                {
                    // Positions without a product or without a product group are skipped; groups
                    // are de-duplicated by Id, keeping the first instance met.
                    gg = zzdd.
                        SelectMany(d => d.PozycjeDokumentu).
                        Where(p => p.Towar != null).
                        Where(p => p.Towar.GrupaTowaru != null).
                        Select(x => x.Towar.GrupaTowaru).
                        DistinctBy(x => x.Id).ToArray();
                    return true;
                }
                else
                {
                    gg = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                gg = null;
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_GrupyTowarowNaZD", Opis = e.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Metoda zwraca listę wszystkich grup asortymentu
        /// </summary> 
        /// <param name="gg">Dostarczona do wypełnienia lista grup</param>
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>        
        public static bool Kolektory2_GrupyTowarowWszystkie(BazaProdukcji bazaPGT, out IGrupaTowaruERP[] gg)
        {
            try
            {
                string err;
                // Returns every product group from the ERP, unfiltered; a null array is treated as
                // failure.
                if (bazaPGT.BazaMagazyn.GrupyTowarow.PobierzGrupyTowarow(out gg, out err) && gg != null)
                {
                    return true;
                }
                else
                {
                    gg = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                gg = null;
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_GrupyTowarowWszystkie", Opis = e.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Metoda zwraca listę dostawców z niezrealizowanyych zamówien na zakup
        /// </summary> 
        /// <param name="kk">Dostarczona do wypełnienia lista dostawców</param>
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>        
        public static bool Kolektory2_DostawcyNaNiezrealizowanychZD(BazaProdukcji bazaPGT, out IKontrahentERP[] kk, int grupaTowaruId = 0)
        {
            try
            {
                IDokumentERP[] zzdd;
                if (Kolektory2_ListaNiezrealizowanychZD(bazaPGT, out zzdd) && zzdd != null)
                {
                    // A group id of 0 disables the filter; otherwise a ZD is kept when any of its
                    // positions has a product in that group.
                    if (grupaTowaruId != 0)
                        zzdd = zzdd.Where(d => d.PozycjeDokumentu.Any(p => p.Towar != null && p.Towar.GrupaTowaru_Id == grupaTowaruId)).ToArray();
                    // The supplier is taken from each document's Odbiorca and de-duplicated by Id;
                    // a document whose Odbiorca is null makes the Id access throw, which the catch
                    // turns into false.
                    kk = zzdd.
                        Select(d => d.Odbiorca).
                        DistinctBy(x => x.Id).ToArray();
                    return true;
                }
                else
                {
                    kk = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                kk = null;
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_DostawcyNaNiezrealizowanychZD", Opis = e.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Metoda zwraca listę dostawców z wyszukiwania
        /// </summary> 
        /// <param name="kk">Dostarczona do wypełnienia lista dostawców</param>
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>        
        public static bool Kolektory2_WyszukajKontrahenta(BazaProdukcji bazaPGT, out IKontrahentERP[] kk, string napis)
        {
            try
            {
                string err;
                // The search text goes unchanged to PobierzKontrahentaWgSymbolNazwyNIP, which
                // decides how it matches symbol, name or NIP.
                if (bazaPGT.BazaMagazyn.Kontrahenci.PobierzKontrahentaWgSymbolNazwyNIP(out kk, out err, napis) && kk != null)
                {
                    return true;
                }
                else
                {
                    kk = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                kk = null;
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_WyszukajKontrahenta", Opis = e.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Metoda zwraca listę asortymentu dostawcy z niezrealizowanyych zamówien na zakup
        /// </summary> 
        /// <param name="tt">Dostarczona do wypełnienia lista towarów</param>
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>        
        public static bool Kolektory2_AsortymentNaZD(BazaProdukcji bazaPGT, out ITowarERP[] tt, int khId, int grupaTowaruId)
        {
            try
            {
                IDokumentERP[] zzdd;
                if (Kolektory2_ListaNiezrealizowanychZD(bazaPGT, out zzdd) && zzdd != null)
                {
                    // Only ZD documents whose Odbiorca_Id equals khId contribute positions.
                    var pozycje = zzdd.Where(d => d.Odbiorca_Id == khId)
                        .SelectMany(d => d.PozycjeDokumentu).ToArray();
                    // Unlike the supplier list, a group id of 0 is not a wildcard here: it keeps
                    // only products whose GrupaTowaru_Id is 0.
                    pozycje = pozycje.Where(p => p.Towar != null && p.Towar.GrupaTowaru_Id == grupaTowaruId).ToArray();
                    // Products are de-duplicated by Id, so a product ordered on several ZD appears
                    // once.
                    tt = pozycje.Select(p => p.Towar).DistinctBy(x => x.Id).ToArray();
                    return true;
                }
                else
                {
                    tt = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                tt = null;
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_AsortymentNaZD", Opis = e.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Metoda zwraca listę asortymentu z grupowaną grp asortymentu i po pdobibeństwie nazwy
        /// </summary> 
        /// <param name="tt">Dostarczona do wypełnienia lista towarów</param>
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>        
        public static bool Kolektory2_AsortymentZgrupyPonazwie(BazaProdukcji bazaPGT, out ITowarERP[] tt, int grupaTowaruId, string like)
        {
            try
            {
                string err;
                ITowarERP[] wszystkie;
                // Loads the products of kind Towar in the given group; the name filter below runs
                // in memory.
                if (bazaPGT.BazaMagazyn.Towary.PobierzTowary(out wszystkie, out err, RodzajTowaruERP.Towar, grupaTowaruId) && wszystkie != null)
                {
                    // Case-insensitive substring match on Symbol or Nazwa using ToUpper. An empty
                    // like matches every product, since every string contains the empty string; a
                    // null like, Symbol or Nazwa throws and ends in the catch.
                    tt = wszystkie.Where(t => t.Symbol.ToUpper().Contains(like.ToUpper()) || t.Nazwa.ToUpper().Contains(like.ToUpper())).ToArray();
                    return true;
                }
                else
                {
                    tt = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                tt = null;
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_AsortymentZgrupyPonazwie", Opis = e.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }

        /// <summary>
        /// Metoda zwraca podstawową wielkość palety
        /// </summary> 

        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>        
        public static bool Kolektory2_DomyslnaWielkoscPaczkiAsortymentuFSC(BazaProdukcji bazaPGT,
            out decimal wielkosc, out bool czyFSC, out string fsc,
            out string jmWpisywania, out decimal przelicznik, int twId)
        {
            try
            {
                string err;
                ITowarERP tw;
                if (bazaPGT.BazaMagazyn.Towary.PobierzTowar(out tw, out err, twId) && tw != null)
                {
                    // czyFSC is true only when the product's group id is one of three fixed ids;
                    // only then is fsc read from Pole1 through NaString.
                    czyFSC = tw.GrupaTowaru_Id == 100001 || tw.GrupaTowaru_Id == 100007 || tw.GrupaTowaru_Id == 100016;
                    if (czyFSC)
                        fsc = tw.Pole1.NaString();
                    else
                        fsc = "";
                    // The default package size comes from the product's own field "D0" converted
                    // with NaDecimal.
                    string wielkoscStr = tw.PolaWlasne("D0");
                    wielkosc = wielkoscStr.NaDecimal();

                    // Supplies the unit the operator should type quantities in and its conversion
                    // factor; the same helper is used when a sticker is created or edited.
                    JmDomyslna(tw, out jmWpisywania, out przelicznik);
                    return true;
                }
                else
                {
                    // A product that cannot be loaded gives size 0, no FSC, empty unit text and
                    // factor 1, with false as the result.
                    wielkosc = 0;
                    czyFSC = false;
                    jmWpisywania = "";
                    fsc = "";
                    przelicznik = 1;
                    return false;
                }
            }
            catch (Exception e)
            {
                wielkosc = 0;
                czyFSC = false;
                jmWpisywania = "";
                fsc = "";
                przelicznik=1;
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_DomyslnaWielkoscPaczkiAsortymentuFSC", Opis = e.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Picks the unit for entering quantities: when the base unit is not "szt" or "szt." but
        /// one of the extra units is (compared trimmed and lower-case), that unit and its
        /// Przelicznik are returned; otherwise the base unit with factor 1.
        /// </summary>
        static void JmDomyslna(ITowarERP tw, out string jm, out decimal przelicznik)
        {
            try
            {
                // The base unit is compared exactly, so a base unit "SZT" does not count as pieces
                // while an extra unit " Szt " does. For example, base "kg" with an extra unit
                // "szt" qualifies.
                if (tw.Jm != "szt" && tw.Jm != "szt." && tw.JednostkiMiary.Count(j => j.NazwaJednMiary.Trim().ToLower() == "szt" || j.NazwaJednMiary.Trim().ToLower() == "szt.") > 0)
                {
                    // Among several matching extra units the one with the lowest Id wins; its
                    // original name is returned, untrimmed and with its original case.
                    jm = tw.JednostkiMiary.Where(j => j.NazwaJednMiary.Trim().ToLower() == "szt" || j.NazwaJednMiary.Trim().ToLower() == "szt.").OrderBy(x => x.Id).First().NazwaJednMiary;
                    przelicznik = tw.JednostkiMiary.Where(j => j.NazwaJednMiary.Trim().ToLower() == "szt" || j.NazwaJednMiary.Trim().ToLower() == "szt.").OrderBy(x => x.Id).First().Przelicznik;
                }
                else
                {
                    // Base unit already pieces, or no pieces unit defined: quantities stay in the
                    // base unit with factor 1.
                    jm = tw.Jm;
                    przelicznik = 1;
                }
            }
            catch (Exception s)
            {
                // On any exception the base unit with factor 1 is returned and the message is
                // written through ZrzucLog with local time.
                jm = tw.Jm;
                przelicznik = 1;
                Ustawienia.Handler.ZrzucLog(DateTime.Now, s.Message);
            }
        }
        /// <summary>
        /// Metoda tworzy nową naklejkę
        /// </summary> 
        /// <param name="err">String do wypełnienia z błędem podczas wykoywania metody</param>
        /// <param name="naklejka">Dostarczony obiekt naklejki do wypełnienia danymi</param>
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>    
        public static bool Kolektory2_ZwrocNowaNaklejke(BazaProdukcji bazaPGT, out string err, out adBazaProdukcja.Encje.Naklejka naklejka, int userId, int twId, decimal ilosc, string kodDostawy, string FSC, int dostawcaId)
        {
            try
            {
                adBazaProdukcja.Encje.Uzytkownik uzer;
                // The user must load and be non-null; its UzytkownikGT is dereferenced below, so a
                // user without one throws and ends in the catch.
                if (!adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out uzer, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, userId, false) || uzer == null)
                {
                    err = "Nie znaleziono użytkownika o takim id";
                    new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_ZwrocNowaNaklejke", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    naklejka = null;
                    return false;
                }
                ITowarERP tw;
                // PobierzTowar's own error text is replaced with a fixed message when the product
                // is missing.
                if (!bazaPGT.BazaMagazyn.Towary.PobierzTowar(out tw, out err, twId) || tw == null)
                {
                    err = "Nie znaleziono towaru o takim id";
                    new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_ZwrocNowaNaklejke", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    naklejka = null;
                    return false;
                }
                string jmWpisywania;
                decimal przelicznik;
                // The typed quantity is converted with the factor from JmDomyslna before being
                // stored.
                JmDomyslna(tw, out jmWpisywania, out przelicznik);
                // Builds a new sticker of kind PZ with status PZ_Niepotwierdzona, Ilosc equal to
                // ilosc times przelicznik, the FSC text in Uwagi and the supplier in
                // Kontrahent_Id. For example, 4 entered with factor 2.5 stores 10. Document,
                // order, pallet and WMS links all start empty and are filled only when the receipt
                // is realised.
                naklejka = new adBazaProdukcja.Encje.Naklejka(bazaPGT, bazaPGT.BazaKadry, bazaPGT.BazaMagazyn, null)
                {
                    Id = 0,
                    Buffor = null,
                    DataUtworzenia = bazaPGT.CzasSerwera(),
                    Id_tw = tw.Id,
                    Ilosc = ilosc * przelicznik,
                    Rodzaj = RodzajNaklejki.PZ,
                    TowarGT = tw,
                    Uwagi = FSC,
                    Uzytkownik = uzer,
                    UzytkownikGT = uzer.UzytkownikGT,
                    UzytkownikGT_Id = uzer.UzytkownikGT.Id,
                    KodDostawy = kodDostawy,
                    Kontrahent = null,
                    Kontrahent_Id = dostawcaId,
                    Zlecenie = null,
                    StacjaRoboczaWydruku = null,
                    Stanowisko = null,
                    Status = StatusNaklejki.PZ_Niepotwierdzona,
                    StacjaRobocza = null,
                    PozycjaDokumentu = null,
                    PozycjaZlecenia = null,
                    Pracownik = null,
                    Produkcja = null,
                    Przydzial = null,
                    Paleta = null,
                    NormaProdukcji = null,
                    DataWydruku = null,
                    DokMagRuch = null,
                    DokumentGT = null,
                    DokumentNrPelny = "",
                    FlagaDrukowania = FlagaDrukowania.NONE,
                    Powiazania = "",
                    WMS_IloscPozostala = null,
                    WMS_Status = StatusWMS.Nieaktywny,
                    WMS_DataStatusu = null,
                    WMS_PodPrzydzial = null,
                    WMS_Magazyn = null,
                    WMS_LokalizacjaWMS = null
                };
                // Only a saved sticker is returned; on a false Zapisz the out value is cleared and
                // no log entry is written.
                if (naklejka.Zapisz(bazaPGT))
                {
                    err = "";
                    return true;
                }
                else
                {
                    err = "Błąd zapisu Naklejki";
                    naklejka = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                err = e.Message;
                naklejka = null;
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_ZwrocNowaNaklejke", Opis = e.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }

        /// <summary>
        /// Metoda omdalowuje naklejkę
        /// </summary> 
        /// <param name="err">String do wypełnienia z błędem podczas wykoywania metody</param>
        /// <param name="naklejka">Dostarczony obiekt naklejki do wypełnienia danymi</param>
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>    
        public static bool Kolektory2_EdytujNaklejke(BazaProdukcji bazaPGT, out string err, out adBazaProdukcja.Encje.Naklejka naklejka, int naklejkaId, int userId, int twId, decimal ilosc, string kodDostawy, string FSC, int dostawcaId)
        {
            try
            {
                adBazaProdukcja.Encje.Uzytkownik uzer;
                if (!adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out uzer, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, userId, false) || uzer == null)
                {
                    err = "Nie znaleziono użytkownika o takim id";
                    new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_EdytujNaklejke", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    naklejka = null;
                    return false;
                }
                ITowarERP tw;
                if (!bazaPGT.BazaMagazyn.Towary.PobierzTowar(out tw, out err, twId) || tw == null)
                {
                    err = "Nie znaleziono towaru o takim id";
                    new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_EdytujNaklejke", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    naklejka = null;
                    return false;
                }
                adBazaProdukcja.Encje.Naklejka nak;
                // The sticker is loaded through the Program bases rather than those of bazaPGT,
                // while it is saved through bazaPGT below.
                if (adBazaProdukcja.Encje.Naklejka.Wczytaj(out nak, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, naklejkaId, false))
                {
                    string jmWpisywania;
                    decimal przelicznik;
                    // The unit factor is taken from the newly chosen product, so changing the
                    // product also changes how ilosc is converted.
                    JmDomyslna(tw, out jmWpisywania, out przelicznik);
                    // Only product, quantity, FSC text, user, delivery code and supplier are
                    // replaced; status, print flags and document links keep their stored values.
                    nak.Id_tw = tw.Id;
                    nak.Ilosc = ilosc * przelicznik;
                    nak.TowarGT = tw;
                    nak.Uwagi = FSC;
                    nak.Uzytkownik = uzer;
                    nak.UzytkownikGT = uzer.UzytkownikGT;
                    nak.UzytkownikGT_Id = uzer.UzytkownikGT.Id;
                    nak.KodDostawy = kodDostawy;
                    nak.Kontrahent_Id = dostawcaId;
                    // A failed save clears the out value and returns false without a log entry.
                    if (nak.Zapisz(bazaPGT))
                    {
                        err = "";
                        naklejka = nak;
                        return true;
                    }
                    else
                    {
                        err = "Bład zapisu Naklejki";
                        naklejka = null;
                        return false;
                    }
                }
                else
                {
                    // A missing sticker is reported without a log entry.
                    err = "Nie znaleziono Naklejki o takim id";
                    naklejka = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                err = e.Message;
                naklejka = null;
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_EdytujNaklejke", Opis = e.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();

                return false;
            }
        }
        /// <summary>
        /// Metoda usówa naklejkę z bazy
        /// </summary> 
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>    
        public static bool Kolektory2_UsunNaklejke(BazaProdukcji bazaPGT, int naklejkaId)
        {
            try
            {
                // Returns the result of Naklejka.Usun directly; only an exception is logged.
                if (adBazaProdukcja.Encje.Naklejka.Usun(bazaPGT, naklejkaId))
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_UsunNaklejke", Opis = e.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Metoda osługuje drukowanie etykiet przyjęcia
        /// </summary> 
        /// <param name="err">String do wypełnienia z błędem podczas wykoywania metody</param>
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>    
        public static bool Kolektory2_DrukujNaklejke(BazaProdukcji bazaPGT, out string err, int naklejkaId, int stacjaRoboczaId = 0, string LUBnazwaDrukarki = "")
        {
            try
            {
                adBazaProdukcja.Encje.Naklejka nak;
                // Both a false return and a null sticker count as "not found".
                if (adBazaProdukcja.Encje.Naklejka.Wczytaj(out nak, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, naklejkaId, false) && nak != null)
                {
                    // A print template must be configured in the settings before either printing
                    // path is tried.
                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.WzorNaklejki != null)
                    {
                        // Station id 0 means print now on a local printer named by
                        // LUBnazwaDrukarki; any other value hands the job to that workstation by
                        // marking the sticker.
                        if (stacjaRoboczaId == 0)
                        {
                            // SprawdzDrukarke checks the printer against the template; its own
                            // error text is replaced with a message naming the printer.
                            if (!Ustawienia.Handler.ParametryBibliotekiPlikow.SprawdzDrukarke(out err, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorNaklejki, LUBnazwaDrukarki))
                            {
                                err = "Nie znaleziono drukarki lokalnej: " + LUBnazwaDrukarki;
                                return false;
                            }
                            // Prints the sticker with its stored Ilosc as the quantity; on failure
                            // the err text from DrukujEtykiete is kept for the caller.
                            if (!Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykiete(out err, nak, nak.Ilosc, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorNaklejki, LUBnazwaDrukarki, null, bazaPGT))
                            {
                                //zmiana flagi
                                nak.FlagaDrukowania = FlagaDrukowania.BladDrukowania;
                                // A failed local print is recorded on the sticker as
                                // BladDrukowania with the server time and no station, saved
                                // through the flag-only save so other fields are not rewritten.
                                nak.DataWydruku = Program.BazaProdukcji.CzasSerwera();
                                nak.StacjaRoboczaWydruku = null;
                                nak.ZapiszTylkoFlagaDrukowaniaIStacja();
                                return false;
                            }
                            // A successful local print leaves the sticker's print flag and date
                            // unchanged.
                            err = "";
                            return true;
                        }
                        else
                        {
                            adBazaProdukcja.Encje.StacjaRobocza sr;
                            // The station must exist; no print happens in this method on this
                            // path, it only marks the sticker for that station.
                            if (adBazaProdukcja.Encje.StacjaRobocza.Wczytaj(out sr, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stacjaRoboczaId, false) && sr != null)
                            {
                                // The sticker is flagged PrzekierowanaDoDruku with the server time
                                // and the target station, and only those fields are saved.
                                nak.FlagaDrukowania = FlagaDrukowania.PrzekierowanaDoDruku;
                                nak.DataWydruku = Program.BazaProdukcji.CzasSerwera();
                                nak.StacjaRoboczaWydruku = sr;
                                // The result of the flag-only save decides success; a false save
                                // gives the redirect error text.
                                if (nak.ZapiszTylkoFlagaDrukowaniaIStacja())
                                {
                                    err = "";
                                    return true;
                                }
                                else
                                {
                                    err = "Wystąpił błąd z przekierowaniem etykiety.";
                                    return false;
                                }
                            }
                            else
                            {
                                err = "Nie znaleziono Stacji roboczej";
                                return false;
                            }
                        }
                    }
                    else
                    {
                        err = "Nie znaleziono wzorca wydruku naklejki";
                        return false;
                    }
                }
                else
                {
                    err = "Nie znaleziono naklejki";
                    return false;
                }
            }
            catch (Exception e)
            {
                err = e.Message;
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_DrukujNaklejke", Opis = e.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Metoda omdalowuje ZD o ukryte elementy produkcyjne o rodzaju uniwersalnego przyjęcia
        /// </summary> 
        /// <param name="err">String do wypełnienia z błędem podczas wykoywania metody</param>
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>    
        public static bool Kolektory2_ZrealizujPrzyjecie(BazaProdukcji bazaPGT, out string err, out int[] ppzz, int logitykId, int dostawcaId, int magId, string nrOryginalu, int[] naklejkiIds, string uwagi)
        {
            try
            {
                adBazaProdukcja.Encje.Uzytkownik logi;
                // The logistician is loaded by id; its ToString is later passed to UpychajZD.
                if (!adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out logi, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, logitykId, false) || logi == null)
                {
                    err = "Nie znaleziono logistyka o takim id";
                    new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_ZrealizujPrzyjecie", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    ppzz = new int[0];
                    return false;
                }
                adBazaProdukcja.Encje.Uzytkownik magazynier;
                // A second user is loaded with the fixed id 9, and its Id is what UpychajZD
                // receives as the warehouse user; a failure gives the message "Nie znaleziono
                // konta wysyłek".
                if (!adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out magazynier, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, 9, false) || magazynier == null)
                {
                    err = "Nie znaleziono konta wysyłek";
                    new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_ZrealizujPrzyjecie", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    ppzz = new int[0];
                    return false;
                }

                // An empty or null sticker list is refused before any database work.
                if (naklejkiIds == null || naklejkiIds.Count() == 0)
                {
                    err = "brak parametru naklejki";
                    new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_ZrealizujPrzyjecie", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    ppzz = new int[0];
                    return false;
                }
                adBazaProdukcja.Encje.Naklejka[] naklejki;
                // Every requested sticker must be found: the loaded count must equal the requested
                // count, otherwise nothing is realised.
                if (!adBazaProdukcja.Encje.Naklejka.Wczytaj_WgIds(out naklejki, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, naklejkiIds) || naklejki == null || naklejki.Count() != naklejkiIds.Count())
                {
                    err = "błąd wczytywania listy pozycji";
                    new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_ZrealizujPrzyjecie", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    ppzz = new int[0];
                    return false;
                }
                // Stickers without a delivery code get one here, numbered by their rank by Id
                // among the loaded stickers. For example, ids 5, 8 and 12 get the suffixes 01, 02
                // and 03; a sticker that already has a code keeps it.
                foreach (adBazaProdukcja.Encje.Naklejka nak in naklejki.OrderBy(x => x.Id))
                {
                    // Without an original number the generated code is the supplier id, the local
                    // time as ddMMyyyyHHmm and the rank, for example supplier 42 gives
                    // "42-<time>-01".
                    if (nrOryginalu.Trim() == "")
                    {
                        if (nak.KodDostawy.Trim() == "")
                            nak.KodDostawy =
                             dostawcaId + "-" + DateTime.Now.ToString("ddMMyyyyHHmm") + "-" + naklejki.Count(x => x.Id <= nak.Id).ToString().PadLeft(2, '0');
                    }
                    else
                    {
                        // With an original number the code is that number plus the two-digit rank,
                        // for example "ABC/1-02" for the second sticker. The new codes exist only
                        // in memory until the stickers are saved after a successful UpychajZD.
                        if (nak.KodDostawy.Trim() == "")
                            nak.KodDostawy =
                             nrOryginalu + "-" + naklejki.Count(x => x.Id <= nak.Id).ToString().PadLeft(2, '0');
                    }
                }
                // Quantities are summed per pair of product id and delivery code. For example,
                // stickers (product 3, code X, 10), (3, X, 5) and (4, X, 2) give (3, X, 15) and
                // (4, X, 2).
                List<Tuple2<int, string, decimal>> asisi = new List<Tuple2<int, string, decimal>>();
                foreach (adBazaProdukcja.Encje.Naklejka nak in naklejki)
                {
                    // The first sticker of a pair creates the entry; later ones add their Ilosc to
                    // its Item3, so the summed amounts are in the base unit already converted when
                    // the stickers were made.
                    if (!asisi.Any(x => x.Item1 == nak.Id_tw && x.Item2 == nak.KodDostawy))
                        asisi.Add(
                            new Tuple2<int, string, decimal>(nak.Id_tw, nak.KodDostawy, nak.Ilosc));
                    else
                        asisi.First(x => x.Item1 == nak.Id_tw && x.Item2 == nak.KodDostawy).Item3 += nak.Ilosc;
                }

                IDokumentERP[] zzdd;

                // The open-ZD list is reloaded here; failure stops the receipt before anything is
                // written.
                if (!Kolektory2_ListaNiezrealizowanychZD(bazaPGT, out zzdd) || zzdd == null)
                {
                    err = "błąd wczytywania listy ZD";
                    new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_ZrealizujPrzyjecie", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    ppzz = new int[0];
                    return false;
                }
                // Only this supplier's ZD documents remain, ordered by TerminRealizacji, earliest
                // first, and their ids are passed in that order.
                zzdd = zzdd.Where(x => x.Odbiorca_Id == dostawcaId)
                          .OrderBy(x => x.TerminRealizacji).ToArray();
                string[] bledy;
                // UpychajZD receives the ZD ids, the summed quantities, the id of the user loaded
                // with id 9, the fixed value 100000, the supplier, the original number, the
                // remarks and the logistician's ToString; it returns the created PZ ids in ppzz
                // and any error texts in bledy.
                if (SferaNX.UpychajZD(bazaPGT.BazaMagazyn, out bledy, out ppzz, zzdd.Select(x => x.Id).ToArray(), asisi, magazynier.Id, 100000, dostawcaId, nrOryginalu, uwagi, logi.ToString()))
                {

                    // The generated PZ documents are read back only when ppzz is not null; their
                    // positions are used to link each sticker.
                    IDokumentERP[] wygenerowanePZ = null;
                    if (ppzz != null)
                        bazaPGT.BazaMagazyn.Dokumenty.PobierzDokumenty(out wygenerowanePZ, ppzz, out err);

                    // Every sticker is marked PZ_Potwierdzona and saved, whether or not a matching
                    // PZ position is found for it.
                    foreach (adBazaProdukcja.Encje.Naklejka nak in naklejki)
                    {
                        if (wygenerowanePZ != null && wygenerowanePZ.Count() > 0)
                        {
                            // A PZ position matches a sticker when it has the same product and one
                            // of its batches has the same trimmed number as the sticker's delivery
                            // code.
                            IPozycjaDokumentuERP[] pppp = wygenerowanePZ.SelectMany(p => p.PozycjeDokumentu).
                            Where(p => p.Towar_Id == nak.Id_tw && p.Partie.Any(a => a.Numer.Trim() == nak.KodDostawy.Trim())).ToArray();
                            if (pppp.Count() > 0)
                            {
                                // When several positions match, the one with the lowest Id is used
                                // for the position, its warehouse document and that document's id.
                                nak.PozycjaDokumentu = pppp.OrderBy(p => p.Id).First();
                                nak.DokumentGT = pppp.OrderBy(p => p.Id).First().Magazynowy;
                                nak.Dokument_Id = pppp.OrderBy(p => p.Id).First().Magazynowy_Id;
                                // The first stock movement of that position, if any, supplies
                                // DokMagRuch and the series id; a position without movements
                                // leaves both unchanged.
                                if (pppp.OrderBy(p => p.Id).First().DokMagRuchy.Count() > 0)
                                {
                                    nak.DokMagRuch = pppp.OrderBy(p => p.Id).First().DokMagRuchy[0];
                                    nak.Seria_Id = pppp.OrderBy(p => p.Id).First().DokMagRuchy[0].SeriaId;
                                }
                            }
                        }
                        nak.Status = StatusNaklejki.PZ_Potwierdzona;
                        nak.Zapisz();
                    }

                    err = "";
                    return true;
                }
                else
                {
                    // On failure the error lines from UpychajZD are joined with newlines; ppzz
                    // keeps whatever UpychajZD returned, and the stickers are not saved, so their
                    // generated codes are not stored.
                    err = string.Join(Environment.NewLine, bledy);
                    return false;

                }
            }
            catch (Exception e)
            {
                err = e.Message;
                ppzz = new int[0];
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_ZrealizujPrzyjecie", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        /// <summary>
        /// Metoda rejstruje wydruk etykiety na drukarce sieciowej
        /// </summary>     
        /// <returns>Jeżeli wystąpił błąd podczas wykonywania metody zwracany jest false. W przypadku powedenia zwracany jest true</returns>    
        public static bool Kolektory2_DrukujEtykietePrzyjecia(BazaProdukcji bazaPGT, out string err, int[] naklejkiIds, int[] ppzz, string nazwaDrukarki)
        {
            try
            {
                // Expects the sticker ids and PZ ids from a successful
                // Kolektory2_ZrealizujPrzyjecie; each check below logs its failure with status
                // DoWyslania.
                if (naklejkiIds == null || naklejkiIds.Count() == 0)
                {
                    err = "brak parametru naklejki";
                    new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_DrukujEtykietePrzyjecia", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    return false;
                }
                adBazaProdukcja.Encje.Naklejka[] naklejki;
                if (!adBazaProdukcja.Encje.Naklejka.Wczytaj_WgIds(out naklejki, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, naklejkiIds) || naklejki == null || naklejki.Count() != naklejkiIds.Count())
                {
                    err = "błąd wczytywania listy pozycji";
                    new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_DrukujEtykietePrzyjecia", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    return false;
                }
                // Without PZ ids there is nothing to print against, so the call stops before
                // loading documents.
                if (ppzz == null || ppzz.Count() == 0)
                {
                    err = "brak parametru ppzz";
                    new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_DrukujEtykietePrzyjecia", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    return false;
                }
                IDokumentERP[] pzz;
                // Besides a failed or null load, a ppzz array that contains a repeated id is
                // rejected as well.
                if (!bazaPGT.BazaMagazyn.Dokumenty.PobierzDokumenty(out pzz, ppzz, out err) || pzz == null || ppzz.Count() != ppzz.Distinct().Count())
                {
                    err = "błąd wczytywania dokumentów PZ";
                    new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_DrukujEtykietePrzyjecia", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    return false;
                }
                adBazaProdukcja.Encje.WzorWydruku ww;
                // The label template is the one with the fixed id 10; a missing template stops the
                // print.
                if (!adBazaProdukcja.Encje.WzorWydruku.Wczytaj(out ww, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, 10, false) || ww == null)
                {
                    err = "błąd wczytywania wzorca wydruku";
                    new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_DrukujEtykietePrzyjecia", Opis = err, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                    return false;
                }
                // Printing goes to the printer named by nazwaDrukarki; on failure err keeps the
                // text from DrukujEtykietePrzyjecia and no log entry is written here.
                if (!RI_Wydruk.DrukujEtykietePrzyjecia(out err, naklejki, pzz, ww,nazwaDrukarki,bazaPGT))
                {
                    return false;
                }

                err = "";
                return true;
            }
            catch (Exception e)
            {
                err = e.Message;
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Buffor = null, Data = bazaPGT.CzasSerwera(), Serwisant = null, Rodzaj = RodzajLoguSerwisowego.Informacja, Nazwa = "Kolektory2_DrukujEtykietePrzyjecia", Opis = e.Message, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }
        #endregion
    }


}
