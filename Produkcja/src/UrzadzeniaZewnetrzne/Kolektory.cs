/*
 * Handles the warehouse (WMS) operations a scanning device needs. It resolves a scanned barcode
 * into a filled EAN13Etykiety, adds and removes bulk elements on WMS locations, and searches
 * products by symbol or name, split into bulk and non-bulk ones. Label removal, activation and
 * moves are passed on to BazaProdukcji. Every public method reports success as a bool and returns
 * data and messages through out parameters; thrown exceptions are caught and written as a
 * LogSerwisowy entry through bazaPGT. Bulk status is the same test everywhere: a product is bulk
 * when any of its Cechy has CechaTowaru_Id equal to
 * Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId.
 */
using tordeTo.Encje;
using soldeRio.Managery;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.UrzadzeniaZewnetrzne
{
    public static partial class Kolektory
    {
        /// <summary>
        /// Reads the WMS module flag from the settings. The return value says whether the settings
        /// could be read, and czyWMS carries the flag, so a caller can tell "WMS switched off"
        /// (true, false) apart from "settings unreadable" (false, false).
        /// </summary>
        public static bool Kolektory_CzyUruchomionyWMS(adBazaProdukcja.BazaProdukcji bazaPGT, out bool czyWMS)
        {
            try
            {
                czyWMS = Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS;
                return true;
            }
            catch
            {
                // A failed read still assigns the out parameter, as C# requires, and reports the
                // module as off.
                czyWMS = false;
                return false;
            }
        }

        #region WMS
        /// <summary>
        /// Parses the barcode into an EAN13Etykiety, then picks one branch by its Rodzaj and loads
        /// the record behind it: a product, a production result, a hanging tag, a simple sticker or
        /// a WMS location. Each successful branch sets Towar, WynikProdukcji,
        /// EtykietaPozycjiZlecenia, LokalizacjaWMS and CzyMasowy, and clears the references that do
        /// not apply. That way a caller never sees data left over from another label kind. Each
        /// failed lookup writes a log entry whose Opis is the numbered error code followed by the
        /// barcode.
        /// </summary>
        public static bool Kolektory_DaneEtykiety(BazaProdukcji bazaPGT, out string err, out EAN13Etykiety etykieta, string kodKreskowy)
        {
            //błędy
            //1   error 001 nie odnaleziono karty procesu (naklejki LUB wyniku produkcji)
            //2   error 002 nie odnaleziono zawieszki
            //3   error 003 nie odnaleziono Towaru
            //101 2021.03.08 dodanie lokalizacji
            //4000 - ok
            //errID error 000 - W zasadzie niemożliwy z zewnątrz

            //0. wstępna walidacja
            EAN13Etykiety _etykieta;
            ITowarERP towar;

            try
            {
                // The label is built straight from the raw barcode and the database. The id
                // properties read in the branches below (Towar_IdTowaru,
                // Naklejka_IdWynikuProdukcji and the others) come from this parsing.
                _etykieta = new EAN13Etykiety(kodKreskowy, bazaPGT);

                // A barcode that cannot be parsed is rejected before any database lookup and
                // without a log entry.
                if (_etykieta.Rodzaj == RodzajEtykiety.NONE)
                { err = "Błędny kod kreskowy"; etykieta = null; return false; }

                // Product label: the product id is read from the barcode. The lookup must report
                // success and also return a non-null product before the label counts as valid.
                if (_etykieta.Rodzaj == RodzajEtykiety.Towar)
                {
                    // '1.pobieramy towar
                    if (bazaPGT.BazaMagazyn.Towary.PobierzTowar(out towar, out err, _etykieta.Towar_IdTowaru.NaInt()) && towar != null)
                    {
                        // '2.wpisujemy dane
                        _etykieta.Towar = towar;
                        _etykieta.WynikProdukcji = null;
                        _etykieta.EtykietaPozycjiZlecenia = null;
                        _etykieta.LokalizacjaWMS = null;
                        // Example: if CechaMasowaId is 7 and the product has features with ids 3
                        // and 7, CzyMasowy is true. If no feature has id 7, it is false.
                        _etykieta.CzyMasowy = towar.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId);
                        err = "";
                        etykieta = _etykieta;
                        // '3.OK
                        return true; //OK
                    }
                    else
                    {
                        // '2. Dane niezgodne
                        err = "Nie odnaleziono Towaru";
                        // Not-found logs use status Brak. The catch block at the end uses
                        // DoWyslania, so only unexpected exceptions are given the other status.
                        etykieta = null;
                        // '2.1 log
                        new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(false), Nazwa = "Kolektory_DaneEtykiety", Opis = "error 003 " + kodKreskowy.ToString(), Rodzaj = RodzajLoguSerwisowego.WMS, Serwisant = null, Status = StatusLoguSerwisowego.Brak }.Zapisz(bazaPGT, false);
                        // ''4. Zwracamy false
                        return false;
                    }
                }
                //dane dla naklejki (z karty procesu)
                if (_etykieta.Rodzaj == RodzajEtykiety.NaklejkaWP)
                {
                    // Production-result sticker: the product and the WMS location are both taken
                    // from the loaded production result, not looked up on their own.
                    adBazaProdukcja.Encje.Produkcja wynik;
                    // '1.pobieramy wynik produkcji
                    if (adBazaProdukcja.Encje.Produkcja.Wczytaj(out wynik, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, _etykieta.Naklejka_IdWynikuProdukcji.NaInt(), false) && wynik != null)
                    {
                        // '2.wpisujemy dane
                        _etykieta.WynikProdukcji = wynik;
                        _etykieta.Towar = wynik.TowarGT;
                        _etykieta.EtykietaPozycjiZlecenia = null;
                        _etykieta.LokalizacjaWMS = wynik.WMS_LokalizacjaWMS;
                        // The bulk test runs on the product just copied from the production
                        // result, so it reflects that record's product.
                        _etykieta.CzyMasowy = _etykieta.Towar.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId);
                        err = "";
                        etykieta = _etykieta;
                        // '3.OK
                        return true; // OK                        
                    }
                    else
                    {
                        // '2. Dane niezgodne
                        err = "Nie odnaleziono Wyniku produkcji";
                        etykieta = null;
                        // '2.1 log
                        new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(false), Nazwa = "Kolektory_DaneEtykiety", Opis = "error 001 " + kodKreskowy.ToString(), Rodzaj = RodzajLoguSerwisowego.WMS, Serwisant = null, Status = StatusLoguSerwisowego.Brak }.Zapisz(bazaPGT, false);
                        // '3.Zwracamy false
                        return false;
                    }
                }
                //dane dla zawieszek (z zawieszek dodatkowych)
                if (_etykieta.Rodzaj == RodzajEtykiety.Zawieszka)
                {
                    // '1.pobieramy zawieszkę
                    EtykietaPozycjiZlecenia zawieszka;

                    // Hanging tag: the product and the location come from the loaded tag, which is
                    // also stored on the label as EtykietaPozycjiZlecenia.
                    if (EtykietaPozycjiZlecenia.Wczytaj(out zawieszka, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, _etykieta.Zawieszka_IdEtykiety.NaInt(), false) && zawieszka != null)
                    {
                        //'2.wpisujemy dane
                        _etykieta.WynikProdukcji = null;
                        _etykieta.Towar = zawieszka.TowarGT;
                        _etykieta.EtykietaPozycjiZlecenia = zawieszka;
                        _etykieta.LokalizacjaWMS = zawieszka.WMS_LokalizacjaWMS;
                        _etykieta.CzyMasowy = _etykieta.Towar.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId);
                        err = "";
                        etykieta = _etykieta;
                        //'3.OK
                        return true; //OK
                    }
                    else
                    {
                        //'2. Dane niezgodne
                        err = "Nie odnaleziono Zawieszki";
                        etykieta = null;
                        //'2.1 log
                        new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(false), Nazwa = "Kolektory_DaneEtykiety", Opis = "error 002 " + kodKreskowy.ToString(), Rodzaj = RodzajLoguSerwisowego.WMS, Serwisant = null, Status = StatusLoguSerwisowego.Brak }.Zapisz(bazaPGT, false);
                        //'3.Zwracamy false
                        return false;
                    }
                }
                //Naklejka prosta
                if (_etykieta.Rodzaj == RodzajEtykiety.NaklejkaProsta)
                {
                    //'1.pobieramy naklejkę
                    Naklejka naklejka;

                    // Simple sticker: it is accepted only when the loaded Naklejka has Rodzaj
                    // TowarPlaski, and only this branch sets _etykieta.Naklejka.
                    if (Naklejka.Wczytaj(out naklejka, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, _etykieta.NaklejkaProsta_IdNaklejki.NaInt(), false) && naklejka != null)
                    {
                        // A sticker that loads but has another Rodzaj skips this block. It then
                        // falls through the remaining checks to the generic "Błędny kod kreskowy"
                        // result, with no log entry.
                        if (naklejka.Rodzaj == RodzajNaklejki.TowarPlaski)
                        {
                            //'2.wpisujemy dane
                            _etykieta.Naklejka = naklejka;
                            _etykieta.Towar = naklejka.TowarGT;
                            _etykieta.WynikProdukcji = null;
                            _etykieta.EtykietaPozycjiZlecenia = null;
                            _etykieta.LokalizacjaWMS = naklejka.WMS_LokalizacjaWMS;
                            _etykieta.CzyMasowy = _etykieta.Towar.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId);
                            int sprIlosc = _etykieta.IloscNaEtykiecie;
                            err = "";
                            etykieta = _etykieta;
                            //'3.OK
                            return true; //OK
                        }
                    }
                    else
                    {
                        //'2. Dane niezgodne
                        err = "Nie odnaleziono Naklejki";
                        // A missing simple sticker is logged with the same code, error 001, as a
                        // missing production result, so the Opis text cannot tell these two cases
                        // apart.
                        etykieta = null;
                        //'2.1 log
                        new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(false), Nazwa = "Kolektory_DaneEtykiety", Opis = "error 001 " + kodKreskowy.ToString(), Rodzaj = RodzajLoguSerwisowego.WMS, Serwisant = null, Status = StatusLoguSerwisowego.Brak }.Zapisz(bazaPGT, false);
                        //'3.Zwracamy false
                        return false;
                    }
                }
                // Location label: it carries no product, so Towar and the other references are
                // cleared and CzyMasowy is forced to false.
                if (_etykieta.Rodzaj == RodzajEtykiety.LokalizacjaWMS)
                {
                    LokalizacjaWMS lokalizacja;

                    if (LokalizacjaWMS.Wczytaj(out lokalizacja, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, _etykieta.LokalizacjaWMS_IdLokalizacji.NaInt(), false) && lokalizacja != null)
                    {
                        _etykieta.Towar = null;
                        _etykieta.WynikProdukcji = null;
                        _etykieta.EtykietaPozycjiZlecenia = null;
                        _etykieta.LokalizacjaWMS = lokalizacja;
                        _etykieta.CzyMasowy = false;
                        err = "";
                        etykieta = _etykieta;
                        //'3.OK
                        return true; //OK
                    }
                    else
                    {
                        err = "Nie odnaleziono Lokalizacji";
                        etykieta = null;
                        // A missing location is logged as error 101.
                        new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(false), Nazwa = "Kolektory_DaneEtykiety", Opis = "error 101 " + kodKreskowy.ToString(), Rodzaj = RodzajLoguSerwisowego.WMS, Serwisant = null, Status = StatusLoguSerwisowego.Brak }.Zapisz(bazaPGT, false);
                        return false;
                    }
                }

                // Reached by any Rodzaj not handled above and by simple stickers that are not
                // TowarPlaski. Both cases return the same message as an unparseable code.
                err = "Błędny kod kreskowy";
                etykieta = null;
                return false;
            }
            catch (Exception ex)
            {
                err = "Nieokreślony błąd";
                etykieta = null;
                // Unexpected exceptions are logged as error 000, with the exception message added
                // after the barcode and status DoWyslania.
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(false), Nazwa = "Kolektory_DaneEtykiety", Opis = "error 000 " + kodKreskowy.ToString() + " " + ex.Message, Rodzaj = RodzajLoguSerwisowego.WMS, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT, false);
                return false;
            }
        }

        /// <summary>
        /// Attaches a product as a bulk element of a location. The checks run in a fixed order: the
        /// location exists, the product exists, the location is of type Masowa, the product has the
        /// bulk feature, the location is neither Nieaktywna nor Inwentura, and the product is not
        /// yet attached. The first failing check decides the message, and these rejections are not
        /// logged. Only a successful save (OK), a failed save (error 001) and an exception (error
        /// 000) write log entries, each carrying both ids.
        /// </summary>
        public static bool Kolektory_LokalizacjaWMS_DodajElementMasowy(BazaProdukcji bazaPGT, out string err, int lokalizacjaId, int towarId)
        {
            //błędy
            //'1     error 001
            //'100   error 000 - incydentalne wyjątki
            //'4000  ok

            LokalizacjaWMS lokalizacja;
            ITowarERP towar;
            string errTemp;

            try
            {
                // The location is loaded through Program's static database objects, while the
                // product lookup and the logs use bazaPGT.
                if (LokalizacjaWMS.Wczytaj(out lokalizacja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, lokalizacjaId, false))
                {
                    // The manager's own error text in errTemp is dropped, and the caller gets a
                    // fixed message instead.
                    if (bazaPGT.BazaMagazyn.Towary.PobierzTowar(out towar, out errTemp, towarId))
                    {
                        if (lokalizacja.Rodzaj == RodzajLokalizacjiWMS.Masowa)
                        {
                            if (towar.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) == true)
                            {
                                // The status checks come after the type checks. A non-bulk
                                // location or product is therefore reported as a type mismatch
                                // even when the location is also inactive.
                                if (lokalizacja.Status == StatusLokalizacjiWMS.Nieaktywna)
                                { err = "Wskazana lokalizacja jest nieaktywna"; return false; }
                                if (lokalizacja.Status == StatusLokalizacjiWMS.Inwentura)
                                { err = "Wskazana lokalizacja jest obecnie w czasie inwentaryzacji i nie może być modyfikowana"; return false; }

                                // Prevents duplicates: the new element is created only if the
                                // location does not already hold an element with this Towar_Id.
                                if (lokalizacja.ElementyMasowe.Any(x => x.Towar_Id == towarId) == false)
                                {
                                    // The new element is built with Id 0, Rodzaj Masowy and a link
                                    // to the location just loaded. It stores only the product id,
                                    // not the product object.
                                    LokalizacjaWMSElement elementMasowy = new LokalizacjaWMSElement(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, LokalizacjaWMS = lokalizacja, Rodzaj = RodzajElementuLokalizacjiWMS.Masowy, Towar_Id = towarId };
                                    if (elementMasowy.Zapisz(null, false) == true)
                                    {
                                        err = "";
                                        // '3.log
                                        new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(false), Nazwa = "Kolektory_LokalizacjaWMS_DodajElementMasowy", Opis = "OK " + lokalizacjaId.ToString() + " " + towarId.ToString(), Rodzaj = RodzajLoguSerwisowego.WMS, Serwisant = null, Status = StatusLoguSerwisowego.Brak }.Zapisz(bazaPGT, false);
                                        // 'OK
                                        return true;
                                    }
                                    else
                                    {
                                        // A save that returns false is logged as error 001 with
                                        // status DoWyslania, the same status used for exceptions.
                                        err = "Błąd zapisu danych o elemencie masowym lokalizacji.";
                                        new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(false), Nazwa = "Kolektory_LokalizacjaWMS_DodajElementMasowy", Opis = "error 001 " + lokalizacjaId.ToString() + " " + towarId.ToString(), Rodzaj = RodzajLoguSerwisowego.WMS, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT, false);
                                        return false;
                                    }
                                }
                                else
                                { err = "Wskazana lokalizacja ma już obecnie przypisany dany Element masowy"; return false; }
                            }
                            else
                            { err = "Wybrany element nie jest Elementem masowym"; return false; }
                        }
                        else
                        { err = "Elementy masowe można przypisać tylko do lokalizacji Masowych"; return false; }
                    }
                    else
                    { err = "Nie znaleziono takiego towaru"; return false; }
                }
                else
                { err = "Nie znaleziono takiej lokalizacji"; return false; }
            }
            catch (Exception ex)
            {
                err = "Nieokreślony błąd";
                // Both ids and the exception message go into the log description, so a failed call
                // can be matched to its input.
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(false), Nazwa = "Kolektory_LokalizacjaWMS_DodajElementMasowy", Opis = "error 000 " + lokalizacjaId.ToString() + " " + towarId.ToString() + " " + ex.Message, Rodzaj = RodzajLoguSerwisowego.WMS, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT, false);
                return false;
            }
        }

        /// <summary>
        /// Removes a product's bulk element from a location. It repeats the location checks of the
        /// add method: found, type Masowa, not Nieaktywna, not Inwentura. It does not load the
        /// product or test the bulk feature, so it works on the stored Towar_Id alone. The element
        /// is deleted by its own Id, not by the product id.
        /// </summary>
        public static bool Kolektory_LokalizacjaWMS_UsunElementMasowy(BazaProdukcji bazaPGT, out string err, int lokalizacjaId, int towarId)
        {
            //'1     error 001
            //'100   error 000 - incydentalne wyjątki
            //'4000  ok

            LokalizacjaWMS lokalizacja;

            try
            {
                if (LokalizacjaWMS.Wczytaj(out lokalizacja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, lokalizacjaId, false))
                {
                    // The message for a non-bulk location is the same text the add method uses.
                    if (lokalizacja.Rodzaj == RodzajLokalizacjiWMS.Masowa)
                    {
                        if (lokalizacja.Status == StatusLokalizacjiWMS.Nieaktywna)
                        { err = "Wskazana lokalizacja jest nieaktywna"; return false; }
                        if (lokalizacja.Status == StatusLokalizacjiWMS.Inwentura)
                        { err = "Wskazana lokalizacja jest obecnie w czasie inwentaryzacji i nie może być modyfikowana"; return false; }

                        if (lokalizacja.ElementyMasowe.Any(x => x.Towar_Id == towarId) == true)
                        {
                            // The Any check just above confirms a match exists, so First does not
                            // throw here. If several elements share the Towar_Id, only the first
                            // is deleted.
                            LokalizacjaWMSElement elementMasowy = lokalizacja.ElementyMasowe.First(x => x.Towar_Id == towarId);
                            if (LokalizacjaWMSElement.Usun(Program.BazaProdukcji, elementMasowy.Id) == true)
                            {
                                err = "";
                                // '3.log
                                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(false), Nazwa = "Kolektory_LokalizacjaWMS_UsunElementMasowy", Opis = "OK " + lokalizacjaId.ToString() + " " + towarId.ToString(), Rodzaj = RodzajLoguSerwisowego.WMS, Serwisant = null, Status = StatusLoguSerwisowego.Brak }.Zapisz(bazaPGT, false);
                                // 'OK
                                return true;
                            }
                            else
                            {
                                // A delete that returns false is logged as error 001 and reported
                                // with the same message text as a failed save in the add method.
                                err = "Błąd zapisu danych o elemencie masowym lokalizacji.";
                                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(false), Nazwa = "Kolektory_LokalizacjaWMS_UsunElementMasowy", Opis = "error 001 " + lokalizacjaId.ToString() + " " + towarId.ToString(), Rodzaj = RodzajLoguSerwisowego.WMS, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT, false);
                                return false;
                            }
                        }
                        else
                        { err = "Wskazana lokalizacja nie ma obecnie przypisanego danego Elementu masowego"; return false; }

                    }
                    else
                    { err = "Elementy masowe można przypisać tylko do lokalizacji Masowych"; return false; }
                }
                else
                { err = "Nie znaleziono takiej lokalizacji"; return false; }
            }
            catch (Exception ex)
            {
                err = "Nieokreślony błąd";
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(false), Nazwa = "Kolektory_LokalizacjaWMS_UsunElementMasowy", Opis = "error 000 " + lokalizacjaId.ToString() + " " + towarId.ToString() + " " + ex.Message, Rodzaj = RodzajLoguSerwisowego.WMS, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT, false);
                return false;
            }
        }

        /// <summary>
        /// Finds bulk products whose symbol or name matches the text. The bulk feature id is passed
        /// to the product manager, so the filtering by feature happens there. Input that is empty
        /// or only whitespace returns true with an empty array and no query. A query that fails or
        /// returns null gives false and null. An exception, including a null search text failing in
        /// Trim or a Towary object that is not a TowaryGTMgr failing the cast, is logged and also
        /// gives false and null.
        /// </summary>
        public static bool Kolektory_ElementyMasowe_ZsymbolemLubNazwa(BazaProdukcji bazaPGT, out ITowarERP[] towary, string symbolLubNazwa)
        {
            //'100   error 000 - incydentalne wyjątki
            //'4000  ok
            ITowarERP[] listaT;
            string err;

            try
            {
                if (symbolLubNazwa.Trim().Length > 0)
                {
                    // The cast ties this search to the TowaryGTMgr implementation, because only
                    // that class's method is used here. The manager's error text in err is not
                    // passed on.
                    if (((TowaryGTMgr)bazaPGT.BazaMagazyn.Towary).PobierzTowarZawierajacySymbolNazwaCecha(out listaT, out err, symbolLubNazwa, Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) && listaT != null)
                    {
                        // Blocked products are removed after the query. Example: if three products
                        // match and one has Zablokowany set, two are returned.
                        towary = listaT.Where(x => x.Zablokowany == false).ToArray();
                        return true;
                    }
                    else
                    {
                        towary = null;
                        return false;
                    }
                }
                else
                {
                    towary = new ITowarERP[0];
                    return true;
                }
            }
            catch (Exception ex)
            {
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(false), Nazwa = "Kolektory_ElementyMasowe_ZsymbolemLubNazwa", Opis = "error 000 " + symbolLubNazwa + " " + ex.Message, Rodzaj = RodzajLoguSerwisowego.WMS, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT, false);
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// All the work and the numbered errors listed above happen in
        /// BazaProdukcji.WMSUsunEtykiete. Its result and message are returned unchanged, and only a
        /// thrown exception is handled and logged here.
        /// </summary>
        public static bool Kolektory_UsunEtykiete(BazaProdukcji bazaPGT, out string err, string kodKreskowy, int userId)
        {
            //'1     errID error 001 - PP: nie odnaleziono Etykiety
            //'1     errID error 002 - PP: omyłkowe wysłanie zlecenia do usunięcia (etykieta już w magazynie)
            //'1     errID error 003 - PP: omyłkowe wysłanie zlecenia do usunięcia (aktywowana etykieta To blokuje zmiany)
            //'1     errID error 004 - PP: nieokreślony rodzaj etykiety
            //'100   errID error 000 - incydentalne wyjątki
            //'4000  errID ok
            //'pomocne wyjątki
            //'10001 err-dowolny: łączny opis blędu musi się zawierać w tym komunikacie

            try
            {
                return bazaPGT.WMSUsunEtykiete(out err, kodKreskowy, userId);
            }
            catch (Exception ex)
            {
                err = "Nieokreślony błąd";
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(false), Nazwa = "Kolektory_UsunEtykiete", Opis = "error 000 " + kodKreskowy.ToString() + " " + ex.Message, Rodzaj = RodzajLoguSerwisowego.WMS, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT, false);
                return false;
            }
        }

        /// <summary>
        /// Non-bulk counterpart of the bulk search. It passes null instead of a feature id, so the
        /// manager does not filter by feature. Products with the bulk feature are then removed
        /// here, together with blocked ones. Example: if CechaMasowaId is 7, a product with feature
        /// 7 is dropped, while an unblocked product with only feature 3 is kept.
        /// </summary>
        public static bool Kolektory_ElementyNiemasowe_ZsymbolemLubNazwa(BazaProdukcji bazaPGT, out ITowarERP[] towary, string symbolLubNazwa)
        {
            //'100   error 000 - incydentalne wyjątki
            //'4000  ok
            ITowarERP[] listaT;
            string err;

            try
            {
                if (symbolLubNazwa.Trim().Length > 0)
                {
                    if (((TowaryGTMgr)bazaPGT.BazaMagazyn.Towary).PobierzTowarZawierajacySymbolNazwaCecha(out listaT, out err, symbolLubNazwa, null) && listaT != null)
                    {
                        // 'np.produkt chem. może być niemasowy
                        towary = listaT.Where(x => x.Zablokowany == false && x.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) == false).ToArray();
                        return true;
                    }
                    else
                    {
                        // As in the bulk search, a failed query gives null, while blank input
                        // gives an empty array.
                        towary = null;
                        return false;
                    }
                }
                else
                {
                    towary = new ITowarERP[0];
                    return true;
                }
            }
            catch (Exception ex)
            {
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(false), Nazwa = "Kolektory_ElementyNiemasowe_ZsymbolemLubNazwa", Opis = "error 000 " + symbolLubNazwa + " " + ex.Message, Rodzaj = RodzajLoguSerwisowego.WMS, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT, false);
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// Passes the barcode, the optional quantity, the target location, the user and the current
        /// bulk feature id on to BazaProdukcji.WMSAktywujEtykiete. Its outcome and message are
        /// returned as they come. The quantity is passed unchanged, including null.
        /// </summary>
        public static bool Kolektory_AktywujEtykiete(BazaProdukcji bazaPGT, out string err, string kodKreskowy, decimal? iloscLUBnull, int lokalizacjaId, int userId)
        {
            //dla masowych można dodać bardzo dokładną kontrolę, czy lokalizacja jest przypisana on Towaru LUB do masowych ale przy obecnych możliwościach identyfikacji Towaru masowego, lepiej by było systemy otwarte

            //'1     errID error 001 - nie odnaleziono kodu kreskowego LUB zła lokalizacja
            //'1     errID error 002 - niewystarczająca ilość Magazynu masowego
            //'1     errID error 003 - missing definite
            //'100   errID error 000 - incydentalne wyjątki
            //'4000  errID ok
            //'pomocne wyjątki
            //'10001 err-dowolny: łączny opis blędu musi się zawierać w tym komunikacie

            try
            {
                return bazaPGT.WMSAktywujEtykiete(out err, kodKreskowy, iloscLUBnull, lokalizacjaId, userId, Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId);
            }
            catch (Exception ex)
            {
                err = "Nieokreślony błąd";
                // The location id is written into the log along with the barcode, because
                // activation depends on both.
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(false), Nazwa = "Kolektory_AktywujEtykiete", Opis = "error 000 " + kodKreskowy.ToString() + " " + lokalizacjaId.ToString() + " " + ex.Message, Rodzaj = RodzajLoguSerwisowego.WMS, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT, false);
                return false;
            }
        }

        /// <summary>
        /// Moves the element identified by the barcode to another location by calling
        /// BazaProdukcji.WMSPrzeniesElement with a fixed false as its last argument. Only
        /// exceptions are handled here: they are logged as error 000 and reported with the generic
        /// message.
        /// </summary>
        public static bool Kolektory_PrzeniesElement(BazaProdukcji bazaPGT, out string err, string kodKreskowy, int nowaLokalizacjaId, int userId)
        {
            //'1     errID error 001 - PP: nie odnaleziono tagu RFID
            //'100   errID error 000 - incydentalne wyjątki
            //'4000  errID ok
            //'pomocne wyjątki
            //'10001 err-dowolny: łączny opis blędu musi się zawierać w tym komunikacie

            try
            {
                return bazaPGT.WMSPrzeniesElement(out err, kodKreskowy, nowaLokalizacjaId, userId, false);
            }
            catch (Exception ex)
            {
                err = "Nieokreślony błąd";
                // Unlike the activation log, this entry records only the barcode and the exception
                // message, not the target location id.
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(false), Nazwa = "Kolektory_PrzeniesElement", Opis = "error 000 " + kodKreskowy.ToString() + " " + ex.Message, Rodzaj = RodzajLoguSerwisowego.WMS, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT, false);
                return false;
            }
        }
        #endregion
    }

}
