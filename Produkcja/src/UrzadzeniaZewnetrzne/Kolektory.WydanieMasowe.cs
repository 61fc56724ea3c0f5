/*
 * Moves a quantity of one item from the station hall's MagazynWejscia_Id warehouse to its
 * MagazynWProdukcji_Id warehouse, for one station or split between two. Each transfer is recorded
 * twice: as an ERP MM document issued through Sfera, and as an accepted station move saved in the
 * production database. The method checks the user, the item, the stations and the stock, locks
 * each station, issues the documents, saves the moves and can then resync reservations to the ERP.
 * When a second station is given, the entered quantity is split between the two stations. The
 * split uses the need and issue amounts passed in and each station's current stock of the item. A
 * station already locked by another holder is returned through juzIstniejaca. Other failures set
 * err, write a WMS service log tagged with a numeric code and return false.
 */
using adKontrolki;
using adWspolne;
using ExcelDataReader;
using InsERT;
using DevExpress.XtraEditors;
using NexoSfera;
using Produkcja.SferaSubiekt;
using Produkcja.UrzadzeniaZewnetrzne;
using ProdukcjaNX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using adBazaProdukcja.Encje;
using tordeTo.Encje;
using DevExpress.Utils.Drawing;

namespace Produkcja.UrzadzeniaZewnetrzne
{
    public static partial class Kolektory
    {
        /// <summary>
        /// Returns true only when every document and move that was needed has been written; err is
        /// then empty and juzIstniejaca null. PilZad_Potrzeba and PilZad_IloscDoWydania are treated
        /// as totals for both stations, because the second-station values are subtracted from them
        /// before the split. A stanowisko2Id of 0 selects the single-station path, where the three
        /// second-station quantities are ignored. uwagaRuchu goes into every move's notes, and
        /// dodatkowaUwagaMM is appended to every MM description.
        /// </summary>
        public static bool Kolektory_ZrobWydanieMasowe(adBazaProdukcja.BazaProdukcji bazaPGT, InsERT.Navireo navireo, out string err, out adBazaProdukcja.Encje.Blokada juzIstniejaca, int magazynierId, int elementId, decimal iloscWpisanaSzt, int cechaMasowaId, bool masoweNeutralne, int stanowiskoId, decimal PilZad_Potrzeba, decimal PilZad_IloscDoWydania, int stanowisko2Id = 0, decimal PilZad_Potrzeba2 = 0, decimal PilZad_IloscDoWydania2 = 0, string uwagaRuchu = "", string dodatkowaUwagaMM = "")
        {
            // Assigned only in the catch. Every path through the try returns on its own, so the
            // final return is reached only after an exception.
            bool fOK;
            try
            {
                adBazaProdukcja.Encje.Uzytkownik _zalogowanyUzytkownik;
                // Each failure below sets err, clears juzIstniejaca and saves a WMS service log
                // with status DoWyslania. The log's Opis is "error NNN", then the warehouse user
                // id, then the first station id. The code NNN identifies the failing step.
                if (!adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out _zalogowanyUzytkownik, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, magazynierId) || _zalogowanyUzytkownik == null) { err = "Błąd wczytywania danych o użytkowniku."; juzIstniejaca = null; new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ZrobWydanieMasowe", Opis = "error 007 " + magazynierId.ToString() + " " + stanowiskoId.NaString(), Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS, Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT); return false; }
                // Loads the item from the ERP. When the load fails or yields null, the err that
                // PobierzTowar returned is replaced by a fixed message.
                if (!bazaPGT.BazaMagazyn.Towary.PobierzTowar(out ITowarERP towarWybrany, out err, elementId) || towarWybrany == null) { err = "Błąd wczytywania danych o towarze."; juzIstniejaca = null; new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ZrobWydanieMasowe", Opis = "error 006 " + magazynierId.ToString() + " " + stanowiskoId.NaString(), Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS, Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT); return false; }
                adBazaProdukcja.Encje.Stanowisko stanowisko;
                // A first station that fails to load is logged with code 004.
                if (!adBazaProdukcja.Encje.Stanowisko.Wczytaj(out stanowisko, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stanowiskoId) || stanowisko == null) { err = "Błąd wczytywania danych o stanowisku."; juzIstniejaca = null; new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ZrobWydanieMasowe", Opis = "error 004 " + magazynierId.ToString() + " " + stanowiskoId.NaString(), Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS, Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT); return false; }
                adBazaProdukcja.Encje.Stanowisko stanowisko2 = null;
                // The second station is loaded only when a nonzero id is given. Its load failure
                // logs the same code 004 and the first station's id, exactly as a first-station
                // failure does.
                if (stanowisko2Id != 0)
                    if (!adBazaProdukcja.Encje.Stanowisko.Wczytaj(out stanowisko2, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stanowisko2Id) || stanowisko2 == null) { err = "Błąd wczytywania danych o stanowisku."; juzIstniejaca = null; new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ZrobWydanieMasowe", Opis = "error 004 " + magazynierId.ToString() + " " + stanowiskoId.NaString(), Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS, Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT); return false; }

                // Rejects the item unless it carries the feature cechaMasowaId and the first
                // station's CzyPasujeMUElementMasowy check accepts it, with masoweNeutralne passed
                // through. The second station is not checked here.
                if (towarWybrany.Cechy.Count(c => c.CechaTowaru_Id == cechaMasowaId) < 1 || ! stanowisko.CzyPasujeMUElementMasowy(elementId, masoweNeutralne))
                {
                    err = "Wybrany element jest elementem masowym danego stanowiska i nie może być wydany przy pomocy tej funkcji."; juzIstniejaca = null;
                    new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ZrobWydanieMasowe", Opis = "error 005 " + magazynierId.ToString() + " " + stanowiskoId.NaString(), Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS, Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                    return false;
                }

                // Available stock is the sum of Stan over the item's ERP stock rows in the first
                // station's hall MagazynWejscia_Id warehouse. For example, rows of 4 and 3 allow
                // up to 7 to be issued. The whole entered quantity is checked against this one
                // warehouse, even when part of it goes to a second station.
                if (towarWybrany.StanyMagazynowe.Where(s => s.Magazyn_Id == stanowisko.Ojciec.Hala.MagazynWejscia_Id).Sum(s=>s.Stan) < iloscWpisanaSzt)
                {
                    err = "Brak towaru na magazynie."; juzIstniejaca = null;
                    new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ZrobWydanieMasowe", Opis = "error 040 " + magazynierId.ToString() + " " + stanowiskoId.NaString(), Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS, Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                    return false;
                }

                // Every step that takes a lock sits inside this try, so the finally runs
                // ZdejmijBlokade on every exit. That includes the early returns after a failed or
                // refused lock. The second id is released only when it is nonzero.
                try
                {
                    if (stanowisko2Id == 0)
                    {
                        // Locks the station as an object of type Pracownika_Konsola, with argument
                        // 10. A false return means the lock call itself failed. A true return with
                        // zablokowano false means another holder already has the lock.
                        if (!adBazaProdukcja.Encje.Blokada.ZalozBlokade(out bool zablokowano, out adBazaProdukcja.Encje.Blokada blokada, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, adBazaProdukcja.Encje.TypObiektu.Pracownika_Konsola, stanowiskoId, _zalogowanyUzytkownik, 10)) { err = "Błąd zakładania blokady na przydziale."; juzIstniejaca = null; new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ZrobWydanieMasowe", Opis = "error 001 " + magazynierId.ToString() + " " + stanowiskoId.NaString(), Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS, Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT); return false; }
                        // This refusal writes no service log. The existing lock is handed to the
                        // caller in juzIstniejaca.
                        if (!zablokowano) { err = "Stanowisko to jest zablokowane."; juzIstniejaca = blokada; return false; }

                        // The move is built already in status Zaakceptowane, of kind
                        // RuchZeStanowiska. The warehouse user is both creator and acceptor, and
                        // both dates come from the server clock.
                        adBazaProdukcja.Encje.RuchNaStanowisko rn = new adBazaProdukcja.Encje.RuchNaStanowisko(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                        { Id = 0, Buffor = null, Rodzaj = adBazaProdukcja.Encje.RodzajRuchNaStanowisko.RuchZeStanowiska, Akceptowal = _zalogowanyUzytkownik, DataAkceptacji = bazaPGT.CzasSerwera(), Utowrzyl = _zalogowanyUzytkownik, DataUtworzenia = bazaPGT.CzasSerwera(), DokumentGT = null, Montaz = null, NrPelny = "", PozycjeRuchuNaStanowisko = new List<adBazaProdukcja.Encje.PozycjaRuchuNaStanowisko>(), PracownikStanowiska = stanowisko.Pracownik, Produkcja = null, Status = adBazaProdukcja.Encje.StatusRuchuNaStanowisko.Zaakceptowane, Stanowisko = stanowisko, Uwagi = uwagaRuchu };
                        // A single position carries the whole entered quantity, with StanPrzed set
                        // to 0.
                        rn.PozycjeRuchuNaStanowisko.Add(new adBazaProdukcja.Encje.PozycjaRuchuNaStanowisko(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                        { Id = 0, Id_tw = elementId, Ilosc = iloscWpisanaSzt, KodDostawy = "", RuchNaStanowisko = rn, StanPrzed = 0, TowarGT = towarWybrany });

                        // The MM is issued before the move because the move is saved with the
                        // document's id and QR code. The MM moves the position quantities from the
                        // hall's MagazynWejscia_Id to its MagazynWProdukcji_Id. If issuing fails,
                        // error 003 is logged.
                        if (Sfera.WystawMM(out err, out int IdDokGT_MM, out string QRCodeGT_MM, null, _zalogowanyUzytkownik.UzytkownikGT, rn.PozycjeRuchuNaStanowisko.Select(p => new Tuple<ITowarERP, decimal>(p.TowarGT, p.Ilosc)).ToArray(), stanowisko.Ojciec.Hala.MagazynWejscia_Id, stanowisko.Ojciec.Hala.MagazynWProdukcji_Id, "Wydanie elementów na Stanowisko: " + stanowisko.ToString() + " " + dodatkowaUwagaMM, false, true, navireo))
                        {
                            // Saves the move linked to the MM, passing the settings' selected user
                            // rather than the warehouse user loaded above. If saving fails, the MM
                            // just issued is deleted before error 002 is logged, so the ERP keeps
                            // no transfer without a move.
                            if (rn.WstawRuchNaStanowisko(Produkcja.Ustawienia.Handler.WybranyUżytkownik, IdDokGT_MM, QRCodeGT_MM))
                            {
                                err = ""; juzIstniejaca = null;
                                // Reservation sync runs only when a reservation mode other than
                                // Brak is set. Kits are synced for TylkoKomplety or
                                // KompletySurowce, and raw materials for TylkoSurowce or
                                // KompletySurowce. The bulk feature id is passed only when
                                // ElementyMasowe is on, otherwise 0. The sync goes through
                                // Program.BazaProdukcji, and its result does not change the return
                                // value.
                                if (Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
                                { bool synchronizujrezerwacje = Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(0, null, (from x in rn.PozycjeRuchuNaStanowisko select x.Id_tw).ToArray(), Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, false, Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, false, Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych); }
                                return true;
                            }
                            else { Sfera.UsunDokument(navireo, IdDokGT_MM, true); err = "Błąd zapisu ruchu na stanowisko"; juzIstniejaca = null; new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ZrobWydanieMasowe", Opis = "error 002 " + magazynierId.ToString() + " " + stanowiskoId.NaString(), Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS, Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT); return false; }
                        }
                        else { err = "Błąd wystawiania dokumentu MM"; juzIstniejaca = null; new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ZrobWydanieMasowe", Opis = "error 003 " + magazynierId.ToString() + " " + stanowiskoId.NaString(), Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS, Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT); return false; }
                    }
                    else
                    {
                        // On the two-station path, the first station is locked the same way as on
                        // the single path, but a failure is logged with code 201.
                        if (!adBazaProdukcja.Encje.Blokada.ZalozBlokade(out bool zablokowano, out adBazaProdukcja.Encje.Blokada blokada, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, adBazaProdukcja.Encje.TypObiektu.Pracownika_Konsola, stanowiskoId, _zalogowanyUzytkownik, 10)) { err = "Błąd zakładania blokady na stanowisku."; juzIstniejaca = null; new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ZrobWydanieMasowe", Opis = "error 201 " + magazynierId.ToString() + " " + stanowiskoId.NaString(), Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS, Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT); return false; }
                        if (!zablokowano) { err = "Stanowisko to jest zablokowane."; juzIstniejaca = blokada; return false; }

                        // The second lock is attempted only after the first one succeeds. If the
                        // second lock fails, the first station's lock is released before
                        // returning, and the finally then releases both ids again.
                        if (!adBazaProdukcja.Encje.Blokada.ZalozBlokade(out bool zablokowano2, out adBazaProdukcja.Encje.Blokada blokada2, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, adBazaProdukcja.Encje.TypObiektu.Pracownika_Konsola, stanowisko2Id, _zalogowanyUzytkownik, 10)) { adBazaProdukcja.Encje.Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, adBazaProdukcja.Encje.TypObiektu.Pracownika_Konsola, stanowiskoId, _zalogowanyUzytkownik); err = "Błąd zakładania blokady na stanowisku."; juzIstniejaca = null; new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ZrobWydanieMasowe", Opis = "error 211 " + magazynierId.ToString() + " " + stanowiskoId.NaString(), Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS, Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT); return false; }
                        // A refusal on the second station returns that station's existing lock in
                        // juzIstniejaca, again without a service log.
                        if (!zablokowano2) { adBazaProdukcja.Encje.Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, adBazaProdukcja.Encje.TypObiektu.Pracownika_Konsola, stanowiskoId, _zalogowanyUzytkownik); err = "Stanowisko to jest zablokowane."; juzIstniejaca = blokada2; return false; }

                        // nastPotrzeba is the first station's share and nastDozapas the second's.
                        // Both start at 0 and are filled first from the needs, then from the issue
                        // amounts.
                        decimal nastPotrzeba = 0;
                        decimal nastDozapas = 0;
                        // Turns the totals into the first station's own need and issue amounts.
                        // Example: totals 5 and 12 with second-station values 2 and 5 leave 3 and
                        // 7 for the first station.
                        PilZad_Potrzeba -= PilZad_Potrzeba2;
                        PilZad_IloscDoWydania -= PilZad_IloscDoWydania2;

                        // When only one station has a positive need, that station gets the entered
                        // quantity capped at its need, and the other station gets nothing at this
                        // step. Example: quantity 7, need1 0 and need2 4 give a second share of 4,
                        // with 3 left over.
                        if (PilZad_Potrzeba == decimal.Zero && PilZad_Potrzeba2 > decimal.Zero)
                        {
                            nastPotrzeba = 0;
                            nastDozapas = Math.Min(iloscWpisanaSzt, PilZad_Potrzeba2);
                        }
                        else if (PilZad_Potrzeba > decimal.Zero && PilZad_Potrzeba2 == decimal.Zero)
                        {
                            nastPotrzeba = Math.Min(iloscWpisanaSzt, PilZad_Potrzeba);
                            nastDozapas = 0;
                        }
                        else if (stanowisko.StanyMagazynowe.Where(s => s.Id_tw == elementId).Sum(s => s.Ilosc) <= stanowisko2.StanyMagazynowe.Where(s => s.Id_tw == elementId).Sum(s => s.Ilosc))
                        {
                            // This case covers every other mix of needs, including both positive
                            // and both zero. Each station's stock is the summed Ilosc of its own
                            // stock rows for the item. The station holding less, or the first
                            // station on a tie, gets half the quantity rounded up, capped at its
                            // need. The other station gets the rest, capped at its own need.
                            // Example: quantity 7, needs 5 and 4, stocks 2 and 3: the first gets
                            // min(4,5)=4 and the second gets min(3,4)=3.
                            nastPotrzeba = Math.Min(Math.Ceiling(iloscWpisanaSzt / 2), PilZad_Potrzeba);
                            nastDozapas = Math.Min(iloscWpisanaSzt - nastPotrzeba, PilZad_Potrzeba2);
                        }
                        else
                        {
                            // Mirror of the case above when the second station holds less: the
                            // second station takes the rounded-up half first.
                            nastDozapas = Math.Min(Math.Ceiling(iloscWpisanaSzt / 2), PilZad_Potrzeba2);
                            nastPotrzeba = Math.Min(iloscWpisanaSzt - nastDozapas, PilZad_Potrzeba);
                        }
                        // Whatever the needs did not cover is handed out next by the issue
                        // amounts. When both needs are 0, the whole quantity remains here.
                        decimal ilePozostalo = iloscWpisanaSzt - (nastPotrzeba + nastDozapas);
                        if (ilePozostalo > 0)
                        {
                            // The comparison now adds the shares just assigned to each station's
                            // stock. The station that would still hold less, or the first station
                            // on a tie, takes the larger part of the remainder.
                            if (stanowisko.StanyMagazynowe.Where(s => s.Id_tw == elementId).Sum(s => s.Ilosc) + nastPotrzeba <= stanowisko2.StanyMagazynowe.Where(s => s.Id_tw == elementId).Sum(s => s.Ilosc) + nastDozapas)
                            {
                                // The lower station gets half the remainder rounded up, capped at
                                // its issue amount. The other share is then recomputed from
                                // scratch as the rest, capped at its own issue amount. The first
                                // share absorbs whatever is still left, so the two shares add up
                                // to the entered quantity. Example: quantity 10, needs 3 and 2,
                                // stocks 1 and 4, issue amounts 7 and 5. The needs give shares of
                                // 3 and 2, leaving 5. Since 1+3 <= 4+2, the first share becomes
                                // 3+3=6, the second min(4,5)=4, and the first 10-4=6.
                                nastPotrzeba += Math.Min(Math.Ceiling(ilePozostalo / 2), PilZad_IloscDoWydania);
                                nastDozapas = Math.Min(iloscWpisanaSzt - nastPotrzeba, PilZad_IloscDoWydania2);
                                nastPotrzeba = iloscWpisanaSzt - nastDozapas;
                            }
                            else
                            {
                                // Mirror of the branch above when the first station would hold
                                // more. The second station takes the rounded-up half of the
                                // remainder and absorbs whatever the first station's capped share
                                // leaves.
                                nastDozapas += Math.Min(Math.Ceiling(ilePozostalo / 2), PilZad_IloscDoWydania2);
                                nastPotrzeba = Math.Min(iloscWpisanaSzt - nastDozapas, PilZad_IloscDoWydania);
                                nastDozapas = iloscWpisanaSzt - nastPotrzeba;
                            }
                        }
                        // A move is built only for a positive share, so a station whose share is 0
                        // gets neither a move nor an MM document.
                        adBazaProdukcja.Encje.RuchNaStanowisko rn = null;
                        if (nastPotrzeba > 0)
                        {
                            rn = new adBazaProdukcja.Encje.RuchNaStanowisko(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                            { Id = 0, Buffor = null, Rodzaj = adBazaProdukcja.Encje.RodzajRuchNaStanowisko.RuchZeStanowiska, Akceptowal = _zalogowanyUzytkownik, DataAkceptacji = bazaPGT.CzasSerwera(), Utowrzyl = _zalogowanyUzytkownik, DataUtworzenia = bazaPGT.CzasSerwera(), DokumentGT = null, Montaz = null, NrPelny = "", PozycjeRuchuNaStanowisko = new List<adBazaProdukcja.Encje.PozycjaRuchuNaStanowisko>(), PracownikStanowiska = stanowisko.Pracownik, Produkcja = null, Status = adBazaProdukcja.Encje.StatusRuchuNaStanowisko.Zaakceptowane, Stanowisko = stanowisko, Uwagi = uwagaRuchu };
                            // The position quantity is the first station's share, not the entered
                            // total.
                            rn.PozycjeRuchuNaStanowisko.Add(new adBazaProdukcja.Encje.PozycjaRuchuNaStanowisko(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                            { Id = 0, Id_tw = elementId, Ilosc = nastPotrzeba, KodDostawy = "", RuchNaStanowisko = rn, StanPrzed = 0, TowarGT = towarWybrany });
                        }
                        adBazaProdukcja.Encje.RuchNaStanowisko rn2 = null;
                        if (nastDozapas > 0)
                        {
                            // The second move belongs to the second station and its worker and
                            // carries nastDozapas.
                            rn2 = new adBazaProdukcja.Encje.RuchNaStanowisko(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                            { Id = 0, Buffor = null, Rodzaj = adBazaProdukcja.Encje.RodzajRuchNaStanowisko.RuchZeStanowiska, Akceptowal = _zalogowanyUzytkownik, DataAkceptacji = bazaPGT.CzasSerwera(), Utowrzyl = _zalogowanyUzytkownik, DataUtworzenia = bazaPGT.CzasSerwera(), DokumentGT = null, Montaz = null, NrPelny = "", PozycjeRuchuNaStanowisko = new List<adBazaProdukcja.Encje.PozycjaRuchuNaStanowisko>(), PracownikStanowiska = stanowisko2.Pracownik, Produkcja = null, Status = adBazaProdukcja.Encje.StatusRuchuNaStanowisko.Zaakceptowane, Stanowisko = stanowisko2, Uwagi = uwagaRuchu };
                            rn2.PozycjeRuchuNaStanowisko.Add(new adBazaProdukcja.Encje.PozycjaRuchuNaStanowisko(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                            { Id = 0, Id_tw = elementId, Ilosc = nastDozapas, KodDostawy = "", RuchNaStanowisko = rn2, StanPrzed = 0, TowarGT = towarWybrany });
                        }
                        // The ids stay 0 unless the matching MM call sets them. The cleanup
                        // branches below test them to decide which documents to delete.
                        int IdDokGT_MM = 0, IdDokGT_MM2 = 0;
                        string QRCodeGT_MM = "", QRCodeGT_MM2 = "";
                        // MMs are issued in order, first station then second, each between its own
                        // station's hall warehouses. Because && short-circuits, a failed first MM
                        // means the second is never attempted, and err holds the message of the
                        // last call made. If neither share is positive, both moves are null and
                        // the condition holds. Nothing is then written at all, and the method
                        // returns true.
                        if ((rn == null || (rn != null && Sfera.WystawMM(out err, out IdDokGT_MM, out QRCodeGT_MM, null, _zalogowanyUzytkownik.UzytkownikGT, rn.PozycjeRuchuNaStanowisko.Select(p => new Tuple<ITowarERP, decimal>(p.TowarGT, p.Ilosc)).ToArray(), stanowisko.Ojciec.Hala.MagazynWejscia_Id, stanowisko.Ojciec.Hala.MagazynWProdukcji_Id, "Wydanie elementów na Stanowisko: " + stanowisko.ToString() + " " + dodatkowaUwagaMM, false, true, navireo))) && (rn2 == null || (rn2 != null && Sfera.WystawMM(out err, out IdDokGT_MM2, out QRCodeGT_MM2, null, _zalogowanyUzytkownik.UzytkownikGT, rn2.PozycjeRuchuNaStanowisko.Select(p => new Tuple<ITowarERP, decimal>(p.TowarGT, p.Ilosc)).ToArray(), stanowisko2.Ojciec.Hala.MagazynWejscia_Id, stanowisko2.Ojciec.Hala.MagazynWProdukcji_Id, "Wydanie elementów na Stanowisko: " + stanowisko2.ToString() + " " + dodatkowaUwagaMM, false, true, navireo))))
                        {
                            // Moves are written only after both documents exist. If either write
                            // fails, the branch below deletes every document whose move was not
                            // written, so the ERP is not left holding a transfer with no matching
                            // move.
                            bool ruch1Zapisany = false;
                            // ruch1Zapisany is set inside the condition so the failure branch
                            // knows whether the first move was saved. If the first save fails, the
                            // second save is never attempted.
                            if ((rn == null || (rn != null && (ruch1Zapisany = rn.WstawRuchNaStanowisko(Produkcja.Ustawienia.Handler.WybranyUżytkownik, IdDokGT_MM, QRCodeGT_MM)))) && (rn2 == null || (rn2 != null && rn2.WstawRuchNaStanowisko(Produkcja.Ustawienia.Handler.WybranyUżytkownik, IdDokGT_MM2, QRCodeGT_MM2))))
                            {

                                err = ""; juzIstniejaca = null;
                                // Reservations are resynced separately for each move that was
                                // built, with the same mode flags as on the single-station path.
                                if (rn != null && Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
                                {
                                    bool dalej = Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(0, null, (from x in rn.PozycjeRuchuNaStanowisko select x.Id_tw).ToArray(), Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, false, Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, false, Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
                                }
                                if (rn2 != null && Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
                                {
                                    bool dalej = Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(0, null, (from x in rn2.PozycjeRuchuNaStanowisko select x.Id_tw).ToArray(), Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, false, Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, false, Produkcja.Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
                                }
                                return true;
                            }
                            else
                            {
                                if (IdDokGT_MM != 0 && !ruch1Zapisany) Sfera.UsunDokument(navireo, IdDokGT_MM, true);
                                // Reaching this branch with a second MM means its move was not
                                // saved, so that MM is deleted unconditionally.
                                if (IdDokGT_MM2 != 0) Sfera.UsunDokument(navireo, IdDokGT_MM2, true);
                                err = "Błąd zapisu ruchów na stanowiska"; juzIstniejaca = null; new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ZrobWydanieMasowe", Opis = "error 202 " + magazynierId.ToString() + " " + stanowiskoId.NaString(), Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS, Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT); return false;
                            }
                        }
                        else
                        {
                            // Deletes whichever MM received a nonzero id, for example the first
                            // station's document when the second MM fails.
                            if (IdDokGT_MM != 0) Sfera.UsunDokument(navireo, IdDokGT_MM, true);
                            if (IdDokGT_MM2 != 0) Sfera.UsunDokument(navireo, IdDokGT_MM2, true);
                            // This log also appends the second station id to the Opis.
                            err = "Błąd wystawiania dokumentów MM"; juzIstniejaca = null; new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ZrobWydanieMasowe", Opis = "error 203 " + magazynierId.ToString() + " " + stanowiskoId.NaString() + " " + stanowisko2Id.NaString(), Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS, Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                            return false;
                        }
                    }
                }
                finally { adBazaProdukcja.Encje.Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, adBazaProdukcja.Encje.TypObiektu.Pracownika_Konsola, stanowiskoId, _zalogowanyUzytkownik); if (stanowisko2Id != 0) adBazaProdukcja.Encje.Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, adBazaProdukcja.Encje.TypObiektu.Pracownika_Konsola, stanowisko2Id, _zalogowanyUzytkownik); }
            }
            catch (Exception ex)
            {
                // Any exception ends here with a generic message, including one thrown inside the
                // locked section after the finally has released the locks. The log appends
                // ex.Message.
                err = "Nieokreślony błąd"; juzIstniejaca = null;
                new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ZrobWydanieMasowe", Opis = "error 000 " + magazynierId.ToString() + " " + adWspolne.Extensions.NaInt(stanowiskoId).NaString() + " " + ex.Message, Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS, Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                fOK = false;
            }
            return fOK;
        }
    }
}
