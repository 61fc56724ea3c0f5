/*
 * Writes the parsed semi-finished products (pp) and finished products (kk) into the ERP item cards
 * through one Navireo session, then creates or updates a production norm for each item. All
 * semi-finished items are handled first, each with its card step and then its norm step, and the
 * finished items follow with their components. The handler changes the list entries themselves: it
 * stores the cards it adds in _TowarGT and the resolved component cards in Item4. So whatever a
 * failed run has already done is seen by the next run from the same screen. Every step writes a
 * LogSerwisowy entry, and any failure ends the handler at once.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using DevExpress.XtraScheduler.Exchange;
using InsERT;
using NexoSfera;
using Produkcja.SferaSubiekt;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    public partial class F_Importer : Form
    {
        /// <summary>
        /// Successful steps are logged with kind ImportNorm and status DoWyslania. Failed item
        /// steps are logged with BladOgolny and Brak.
        /// </summary>
        private void f_importuj_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes, Cancel included, leaves everything unchanged.
            if (MessageBox.Show("Czy dane są poprawne i zaimportować kartoteki i Normy produkcji?", "Import kartotek i Norm produkcji", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // The import runs on the UI thread and calls Application.DoEvents. Disabling both
            // buttons keeps the user from starting a second import or leaving the screen while it
            // runs.
            f_importuj.Enabled = false;
            f_wstecz.Enabled = false;
            // The bar moves one step per semi-finished and per finished product, so its maximum is
            // the sum of both lists.
            f_pasek.Properties.Maximum = pp.Count() + kk.Count();
            // The bar and the label start hidden and are shown only while an import runs.
            f_pasek.Visible = true;
            f_info.Visible = true;
            // This lets the newly shown bar and label paint before the long work begins.
            Application.DoEvents();
            Stanowisko[] wszystkieStanowiska;
            // All stations are loaded once and reused for every norm created in both loops.
            Stanowisko.Wczytaj_Wszystkie(out wszystkieStanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
            // SingleOrDefault gives null when no station has the Id and throws when two share it.
            // The stations with Id 2 and 5 go to every new semi-finished norm, Id 3 and 6 to
            // finished MEP norms, and Id 4 and 7 to the others.
            var rp_ch = wszystkieStanowiska.SingleOrDefault(s => s.Id == 2);
            var rp_kh = wszystkieStanowiska.SingleOrDefault(s => s.Id == 5);
            var w2_ch = wszystkieStanowiska.SingleOrDefault(s => s.Id == 3);
            var w2_kh = wszystkieStanowiska.SingleOrDefault(s => s.Id == 6);
            var l1_ch = wszystkieStanowiska.SingleOrDefault(s => s.Id == 4);
            var l1_kh = wszystkieStanowiska.SingleOrDefault(s => s.Id == 7);
            // Blad is the shared out error text for every call. Each failure message appends
            // whatever value it holds at that moment.
            string Blad;
            // Nav stays null until a session is started, so the finally block closes only a
            // session that exists.
            Navireo Nav = null;
            // This becomes true only after both loops finish. On success the finally block leaves
            // both buttons disabled, so the same data cannot be imported a second time from this
            // screen.
            bool ukonczono = false;
            try
            {
                // All card changes go through this Navireo session, so nothing is imported if it
                // cannot be started.
                if (!Sfera.UruchomNavireo(out Blad, out Nav))
                {
                    Sfera.ZamknijNavireo(Nav);
                    // The text returned by UruchomNavireo is replaced here, so the log entry and
                    // the message carry this fixed text.
                    Blad = "Błąd uruchamiania Navireo.";
                    // This failure is logged with kind ImportNorm and status DoWyslania, the same
                    // as the success entries, not with the BladOgolny and Brak used for item
                    // failures below.
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        Data = DateTime.Now,
                        Nazwa = "Import Norm",
                        Opis = "Uruchamianie Navireo " + Blad,
                        Rodzaj = RodzajLoguSerwisowego.ImportNorm,
                        Status = StatusLoguSerwisowego.DoWyslania,
                    }.Zapisz();
                    MessageBox.Show("Błąd uruchamiania Navireo. " + Blad, "Błąd uruchamiania Navireo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // ukonczono is still false here, so the finally block also re-enables both
                    // buttons after this return.
                    f_importuj.Enabled = true;
                    return;
                }
                // Each failure below shows a message, logs it and ends the whole import. Nothing
                // here undoes items processed before the failure, so a rerun meets them as
                // existing cards and norms.
                foreach (var p in pp)
                {
                    // A null _TowarGT means a new ERP card is added. Otherwise the card it already
                    // holds is overwritten with the imported values.
                    if (p._TowarGT == null)
                    {
                        // Masowy.Value throws when Masowy is empty. _CechaKh and _Surowiec must be
                        // set for every semi-finished product.
                        if (!Sfera.DodajPolprodukt(out Blad, Nav, this, p.Symbol.Trim(), p.Nazwa.Trim(), p.Jm.Trim(), p.WagaZRysunku, p._CechaKh.Id,
                            p.Opis.Trim(), p.Masowy.Value, p._Surowiec.Id, p.WagaRzeczywista, p.Dlugosc))
                        {
                            // Every failure branch follows this order: message, log entry, return.
                            // The return skips the closing "Import wykonany" message, and the
                            // finally block closes Navireo and re-enables the buttons.
                            MessageBox.Show("Błąd dodawania nowego półproduktu " + p.Symbol + ". " + Blad, "Błąd dodawania półproduktu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Data = DateTime.Now,
                                Nazwa = "Import Norm",
                                Opis = "Błąd dodawania nowego półproduktu " + p.Symbol + ". " + Blad,
                                Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                Status = StatusLoguSerwisowego.Brak,
                            }.Zapisz();
                            return;
                        }
                        ITowarERP Towar;
                        // The new card is read back by its trimmed symbol to get its ERP identity.
                        // The norm created below needs p._TowarGT.Id.
                        if (!Program.BazaMagazyn.Towary.PobierzTowarWgSymbol(out Towar, out Blad, p.Symbol.Trim()) || Towar == null)
                        {
                            // This runs only after the card was added, so a failure here leaves
                            // the new card in the ERP while p._TowarGT is still null.
                            MessageBox.Show("Błąd pobierania danych o nowym półprodukcie " + p.Symbol + ". " + Blad, "Błąd pobierania danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Data = DateTime.Now,
                                Nazwa = "Import Norm",
                                Opis = "Błąd pobierania danych o nowym półprodukcie " + p.Symbol + ". " + Blad,
                                Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                Status = StatusLoguSerwisowego.Brak,
                            }.Zapisz();
                            return;
                        }
                        // Storing the card in the list entry means a later rerun from this screen
                        // sends this item down the update branch and does not add the card a
                        // second time.
                        p._TowarGT = Towar;
                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Data = DateTime.Now,
                            Nazwa = "Import Norm",
                            Opis = "Dodanie półproduktu " + p._TowarGT.Symbol,
                            Rodzaj = RodzajLoguSerwisowego.ImportNorm,
                            Status = StatusLoguSerwisowego.DoWyslania,
                        }.Zapisz();
                    }
                    else
                    {
                        // Text fields are trimmed before they reach the card, so spaces around
                        // them in the file are not stored. The update gets the same values as an
                        // add, plus the current card.
                        if (!Sfera.AktualizujPolprodukt(out Blad, Nav, this, p._TowarGT, p.Symbol.Trim(), p.Nazwa.Trim(), p.Jm.Trim(), p.WagaZRysunku, p._CechaKh.Id,
                            p.Opis.Trim(), p.Masowy.Value, p._Surowiec.Id, p.WagaRzeczywista, p.Dlugosc))
                        {
                            MessageBox.Show("Błąd aktualizacji półproduktu " + p.Symbol + ". " + Blad, "Błąd aktualizacji półproduktu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Data = DateTime.Now,
                                Nazwa = "Import Norm",
                                Opis = "Błąd aktualizacji półproduktu " + p.Symbol + ". " + Blad,
                                Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                Status = StatusLoguSerwisowego.Brak,
                            }.Zapisz();
                            return;
                        }
                        // The log names the card's own symbol, not the symbol from the file.
                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Data = DateTime.Now,
                            Nazwa = "Import Norm",
                            Opis = "Aktualizacja półproduktu " + p._TowarGT.Symbol,
                            Rodzaj = RodzajLoguSerwisowego.ImportNorm,
                            Status = StatusLoguSerwisowego.DoWyslania,
                        }.Zapisz();
                    }
                    // An existing norm counts as unchanged only when both times, the trimmed
                    // description and StanMaszyny match. For the production time, the stored
                    // minutes × 60 rounded to whole seconds must equal the imported seconds
                    // exactly. Only the part of StanMaszyny before the first '-' is compared, so a
                    // stored "X-1" matches raw material symbol "X". The existing norm must have at
                    // least one position and a non-null description and StanMaszyny, or the
                    // comparison throws.
                    if (p._Norma == null)
                    {
                        // A new semi-finished norm always uses variant "MEP" 1, the stations with
                        // Id 2 and 5 and one "Gięcie" position. StanMaszyny holds the raw material
                        // symbol upper-cased and trimmed.
                        NormaProdukcji nowa = new NormaProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Buffor = null,
                            Aktualna = true,
                            Aktywna = true,
                            DataDeaktywacji = DateTime.Now,
                            DataUtworzenia = DateTime.Now,
                            DomyslnaBrygada = null,
                            DomyslnieAkord = true,
                            DomyslnieUwolniony = false,
                            Id_Tw = p._TowarGT.Id,
                            TowarGT = p._TowarGT,
                            KorygowanieSkladnikow = RodzajKorygowania.Brak,
                            Nazwa = p._TowarGT.Nazwa,
                            Symbol = p._TowarGT.Symbol,
                            Testowy = false,
                            Zmiany = true,
                            Użytkownik = Ustawienia.Handler.WybranyUżytkownik,
                            CzasSzykowania = p.Przezbrojenie,
                            CzasSprzatania = p.Sprzatanie,
                            WariantNazwa = "MEP",
                            WariantNumer = 1,
                            RodzajPrzygotowania = RodzajPrzygotowania.Wymaga,
                            StanMaszyny = p._Surowiec.Symbol.ToUpper().Trim(),
                            SkladnikiWlasne = false,
                            PowiazaneKomplety = new List<PowiazanyKompletNormy>(),
                            DodatkowyOpis = p.Opis.Trim(),
                            Brygady = new List<BrygadaNormy>(),
                            PozycjeNormy = new List<PozycjaNormy>(),
                            SkladnikiNormy = new List<SkladnikNormy>(),
                            KosztyNormy = new List<KosztNormy>(),
                            PakowaniaWyrobu = new List<PakowanieWyrobu>(),
                            PolaDoPomiaru = new List<PolePomiaru>(),
                            BezRW = false,
                            BezPW = false,
                            BezRWodpadow = false,
                            AutoPrzydzielanie = RodzajAutoPrzydzielania.NiePrzydzialaj,
                            TrybPrzydzielania = TrybAutoPrzydzielania.Objetosc,
                            WzorWydruku = null,
                            WzorWydrukuPalet = null,
                            KategoriaDokPW = 0,
                            KategoriaDokRW = 0,
                            KategoriaDokRWo = 0,
                            DokumentDefiniowalnyPW = 0,
                            DokumentDefiniowalnyRW = 0,
                            DokumentDefiniowalnyRWo = 0,
                            RejestracjaFaktow = RejestracjaFaktow.Brak,
                            WagaKosztu = 100,
                            RodzinaWyrobu = null,
                            Usluga = null,
                            MnoznikUslugi = 1,
                            IloscEtykiet = 1,
                            TrybFaktow = TrybFaktow.DoZlecenCyklicznych,
                            TrybPomiarow = TrybPomiarow.BRAK,
                            KartaPomiarowa = null,
                            ParametrPomiaru = "",
                            MagazynPW_Id = 0,
                            KorygowanieSkladnikowEx = RodzajKorygowaniaEx.NONE,
                        };
                        // Stanowisko is whatever SingleOrDefault returned for Id 2, and null when
                        // no station has that Id. The same holds for Id 5 on the next line.
                        nowa.Brygady.Add(new BrygadaNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Buffor = null,
                            Dozwolona = true,
                            Norma = nowa,
                            Stanowisko = rp_ch,
                        });
                        nowa.Brygady.Add(new BrygadaNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Buffor = null,
                            Dozwolona = true,
                            Norma = nowa,
                            Stanowisko = rp_kh,
                        });
                        // The single position holds the production time in minutes without
                        // rounding. For example, 90 s gives 1.5 and 100 s gives 1.6666…;
                        // multiplying by 60 and rounding gives the whole seconds back for the
                        // comparison on updates.
                        nowa.PozycjeNormy.Add(new PozycjaNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Buffor = null,
                            Id_Tw = p._TowarGT.Id,
                            Symbol = p._TowarGT.Symbol,
                            Norma = nowa,
                            Numer = 1,
                            Opis = "Gięcie",
                            Czas = Convert.ToDecimal(p.CzasProdukcjiSekundy) / 60.0M
                        });
                        // The norm, its stations and its position are saved together in one call.
                        if (!nowa.Zapisz(Program.BazaProdukcji, true))
                        {
                            // nowa.Zapisz reports only a bool, so Blad still holds the text from
                            // the last call that set it.
                            MessageBox.Show("Błąd tworzenia normy produkcji półproduktu " + p.Symbol + ". " + Blad, "Błąd tworzenia normy półproduktu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Data = DateTime.Now,
                                Nazwa = "Import Norm",
                                Opis = "Błąd tworzenia normy produkcji półproduktu " + p.Symbol + ". " + Blad,
                                Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                Status = StatusLoguSerwisowego.Brak,
                            }.Zapisz();
                            return;
                        }
                        // Creating a norm and adding or updating its card are logged as separate
                        // entries, so a card change without a norm can be told apart in the log.
                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Data = DateTime.Now,
                            Nazwa = "Import Norm",
                            Opis = "Utworzenie normy produkcji półproduktu " + p.Symbol,
                            Rodzaj = RodzajLoguSerwisowego.ImportNorm,
                            Status = StatusLoguSerwisowego.DoWyslania,
                        }.Zapisz();
                    }
                    else if (!(p._Norma.CzasSzykowania == p.Przezbrojenie &&
                        p._Norma.CzasSprzatania == p.Sprzatanie &&
                        Math.Round(p._Norma.PozycjeNormy[0].Czas * 60) == (decimal)p.CzasProdukcjiSekundy &&
                        p._Norma.DodatkowyOpis.Trim() == p.Opis.Trim() &&
                        p._Norma.StanMaszyny.Split('-')[0].Trim() == p._Surowiec.Symbol.Trim()))
                    {
                        // This is reached only when one of the compared fields differs. The
                        // variant, the stations and the position description of the existing norm
                        // are left as they are.
                        p._Norma.CzasSzykowania = p.Przezbrojenie;
                        p._Norma.CzasSprzatania = p.Sprzatanie;
                        // Only the first position gets the new minutes, unrounded, the same as a
                        // new norm stores them. Any further positions are left as they are.
                        p._Norma.PozycjeNormy[0].Czas = Convert.ToDecimal(p.CzasProdukcjiSekundy) / 60.0M;
                        p._Norma.DodatkowyOpis = p.Opis.Trim();
                        // This value is trimmed but not upper-cased, unlike the value a new norm
                        // gets. Any "-suffix" is dropped, so a stored "X-1" becomes "X" when
                        // another field triggers this update.
                        p._Norma.StanMaszyny = p._Surowiec.Symbol.Trim();
                        // An existing norm is saved through ZapiszNorme with the selected user.
                        // New norms use their own Zapisz instead.
                        if (!Program.BazaProdukcji.ZapiszNorme(p._Norma, Ustawienia.Handler.WybranyUżytkownik))
                        {
                            MessageBox.Show("Błąd aktualizacji normy produkcji półproduktu " + p.Symbol + ". " + Blad, "Błąd aktualizacji normy półproduktu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Data = DateTime.Now,
                                Nazwa = "Import Norm",
                                Opis = "Błąd aktualizacji normy produkcji półproduktu " + p.Symbol + ". " + Blad,
                                Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                Status = StatusLoguSerwisowego.Brak,
                            }.Zapisz();
                            return;
                        }
                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Data = DateTime.Now,
                            Nazwa = "Import Norm",
                            Opis = "Aktualizacja normy produkcji półproduktu " + p.Symbol,
                            Rodzaj = RodzajLoguSerwisowego.ImportNorm,
                            Status = StatusLoguSerwisowego.DoWyslania,
                        }.Zapisz();
                    }
                    // A failure while updating the progress display is ignored so it cannot stop
                    // an import already under way.
                    try
                    {
                        // Position goes up once per item, whether the item was added, updated or
                        // left as it was. For example, with 3 semi-finished and 2 finished
                        // products the Maximum is 5. After this loop the bar stands at 3.
                        f_pasek.Position++;
                        f_info.Text = "Półprodukt: " + p.Symbol;
                        // DoEvents lets the bar and the label repaint before the next item starts.
                        Application.DoEvents();
                    }
                    catch { }
                }
                // Each k carries its card (_TowarGT), its existing norm (_Norma) and its component
                // list Skladniki. It follows the same card-then-norm pattern as the semi-finished
                // loop.
                foreach (var k in kk)
                {
                    // _LastFall and _TypProjektu are optional and are passed as 0 when absent.
                    // _CechaKh must be set.
                    if (k._TowarGT == null)
                    {
                        // Unlike the semi-finished calls, Symbol, Nazwa, SymbolUKlienta and Uwagi
                        // go to DodajKosz untrimmed. IloscWPaczce is cast to decimal for the call.
                        if (!Sfera.DodajKosz(out Blad, Nav, this, k.Symbol, k.Nazwa, k.Masa, k.SymbolUKlienta, k.Wysokosc, k._CechaKh.Id,
                            k.Uwagi, (decimal)k.IloscWPaczce, k.MetrowTira, k.IloscPalet, k._LastFall == null ? 0 : k._LastFall.Id, k.WysokoscPaczki,
                            k._TypProjektu == null ? 0 : k._TypProjektu.Id))
                        {
                            MessageBox.Show("Błąd dodawania nowego wyrobu gotowego " + k.Symbol + ". " + Blad, "Błąd dodawania wyrobu gotowego", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Data = DateTime.Now,
                                Nazwa = "Import Norm",
                                Opis = "Błąd dodawania nowego wyrobu gotowego " + k.Symbol + ". " + Blad,
                                Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                Status = StatusLoguSerwisowego.Brak,
                            }.Zapisz();
                            return;
                        }
                        ITowarERP Towar;
                        // The new card is read back by its trimmed symbol, and k._TowarGT then
                        // holds the card the norm is built on.
                        if (!Program.BazaMagazyn.Towary.PobierzTowarWgSymbol(out Towar, out Blad, k.Symbol.Trim()) || Towar == null)
                        {
                            // A failure here leaves the newly added finished card in the ERP with
                            // no norm, and k._TowarGT still null.
                            MessageBox.Show("Błąd pobierania danych o nowym wyrobie gotowym " + k.Symbol + ". " + Blad, "Błąd pobierania danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Data = DateTime.Now,
                                Nazwa = "Import Norm",
                                Opis = "Błąd pobierania danych o nowym wyrobie gotowym " + k.Symbol + ". " + Blad,
                                Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                Status = StatusLoguSerwisowego.Brak,
                            }.Zapisz();
                            return;
                        }
                        // As with semi-finished products, the entry keeps the new card, so a rerun
                        // updates the card and does not add it again.
                        k._TowarGT = Towar;
                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Data = DateTime.Now,
                            Nazwa = "Import Norm",
                            Opis = "Dodanie wyrobu gotowego " + k._TowarGT.Symbol,
                            Rodzaj = RodzajLoguSerwisowego.ImportNorm,
                            Status = StatusLoguSerwisowego.DoWyslania,
                        }.Zapisz();
                    }
                    else
                    {
                        // The update gets the current card and the same field list as DodajKosz,
                        // including 0 for a missing LastFall or project type.
                        if (!Sfera.AktualizujKosz(out Blad, Nav, this, k._TowarGT, k.Symbol, k.Nazwa, k.Masa, k.SymbolUKlienta, k.Wysokosc, k._CechaKh.Id,
                            k.Uwagi, (decimal)k.IloscWPaczce, k.MetrowTira, k.IloscPalet, k._LastFall == null ? 0 : k._LastFall.Id, k.WysokoscPaczki,
                            k._TypProjektu == null ? 0 : k._TypProjektu.Id))
                        {
                            MessageBox.Show("Błąd aktualizacji wyrobu gotowego " + k.Symbol + ". " + Blad, "Błąd aktualizacji wyrobu gotowego", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Data = DateTime.Now,
                                Nazwa = "Import Norm",
                                Opis = "Błąd aktualizacji wyrobu gotowego " + k.Symbol + ". " + Blad,
                                Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                Status = StatusLoguSerwisowego.Brak,
                            }.Zapisz();
                            return;
                        }
                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Data = DateTime.Now,
                            Nazwa = "Import Norm",
                            Opis = "Aktualizacja wyrobu gotowego " + k._TowarGT.Symbol,
                            Rodzaj = RodzajLoguSerwisowego.ImportNorm,
                            Status = StatusLoguSerwisowego.DoWyslania,
                        }.Zapisz();
                    }
                    // A null _Norma creates a fresh norm with stations, one position and all
                    // components. Otherwise the existing norm is compared with the file and saved
                    // only if something differs.
                    if (k._Norma == null)
                    {
                        // MEP is nullable; only true selects the "Spawanie" variant 1 with
                        // preparation by question. Both false and empty give "Linia" variant 2
                        // with automatic preparation, and the stations follow the same choice
                        // below.
                        NormaProdukcji nowa = new NormaProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Buffor = null,
                            Aktualna = true,
                            Aktywna = true,
                            DataDeaktywacji = DateTime.Now,
                            DataUtworzenia = DateTime.Now,
                            DomyslnaBrygada = null,
                            DomyslnieAkord = true,
                            DomyslnieUwolniony = false,
                            Id_Tw = k._TowarGT.Id,
                            TowarGT = k._TowarGT,
                            KorygowanieSkladnikow = RodzajKorygowania.Brak,
                            Nazwa = k._TowarGT.Nazwa,
                            Symbol = k._TowarGT.Symbol,
                            Testowy = false,
                            Zmiany = true,
                            Użytkownik = Ustawienia.Handler.WybranyUżytkownik,
                            CzasSzykowania = k.Szykowanie,
                            CzasSprzatania = k.Sprzatanie,
                            WariantNazwa = k.MEP == true ? "Spawanie" : "Linia",
                            WariantNumer = k.MEP == true ? 1 : 2,
                            RodzajPrzygotowania = k.MEP == true ? RodzajPrzygotowania.Zapytaj : RodzajPrzygotowania.Wymaga,
                            StanMaszyny = "",
                            SkladnikiWlasne = true,
                            PowiazaneKomplety = new List<PowiazanyKompletNormy>(),
                            DodatkowyOpis = k.Uwagi.Trim(),
                            Brygady = new List<BrygadaNormy>(),
                            PozycjeNormy = new List<PozycjaNormy>(),
                            SkladnikiNormy = new List<SkladnikNormy>(),
                            KosztyNormy = new List<KosztNormy>(),
                            PakowaniaWyrobu = new List<PakowanieWyrobu>(),
                            PolaDoPomiaru = new List<PolePomiaru>(),
                            BezRW = false,
                            BezPW = false,
                            BezRWodpadow = false,
                            AutoPrzydzielanie = RodzajAutoPrzydzielania.NiePrzydzialaj,
                            TrybPrzydzielania = TrybAutoPrzydzielania.Objetosc,
                            WzorWydruku = null,
                            WzorWydrukuPalet = null,
                            KategoriaDokPW = 0,
                            KategoriaDokRW = 0,
                            KategoriaDokRWo = 0,
                            DokumentDefiniowalnyPW = 0,
                            DokumentDefiniowalnyRW = 0,
                            DokumentDefiniowalnyRWo = 0,
                            RejestracjaFaktow = RejestracjaFaktow.Brak,
                            WagaKosztu = 100,
                            RodzinaWyrobu = null,
                            Usluga = null,
                            MnoznikUslugi = 1,
                            IloscEtykiet = 1,
                            TrybFaktow = TrybFaktow.DoZlecenCyklicznych,
                            TrybPomiarow = TrybPomiarow.BRAK,
                            KartaPomiarowa = null,
                            ParametrPomiaru = "",
                            MagazynPW_Id = 0,
                            KorygowanieSkladnikowEx = RodzajKorygowaniaEx.NONE,
                        };
                        if (k.MEP == true)
                        {
                            nowa.Brygady.Add(new BrygadaNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Buffor = null,
                                Dozwolona = true,
                                Norma = nowa,
                                Stanowisko = w2_ch,
                            });
                            nowa.Brygady.Add(new BrygadaNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Buffor = null,
                                Dozwolona = true,
                                Norma = nowa,
                                Stanowisko = w2_kh,
                            });
                        }
                        else
                        {
                            nowa.Brygady.Add(new BrygadaNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Buffor = null,
                                Dozwolona = true,
                                Norma = nowa,
                                Stanowisko = l1_ch,
                            });
                            nowa.Brygady.Add(new BrygadaNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Buffor = null,
                                Dozwolona = true,
                                Norma = nowa,
                                Stanowisko = l1_kh,
                            });
                        }
                        // Time is stored in minutes, rounded to 4 decimals. For example, 100 s
                        // gives 1.6667.
                        nowa.PozycjeNormy.Add(new PozycjaNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Buffor = null,
                            Id_Tw = k._TowarGT.Id,
                            Symbol = k._TowarGT.Symbol,
                            Norma = nowa,
                            Numer = 1,
                            Opis = "Spawanie",
                            Czas = Math.Round(k.CzasProdukcjiSekundy / 60, 4),
                        });
                        // Components are resolved in the ERP only after both loops' item cards
                        // exist. The semi-finished loop runs first, so a semi-finished card it has
                        // just added can already be found here as a component of a finished
                        // product.
                        foreach (var s in k.Skladniki)
                        {
                            // Item2 is the component symbol, Item3 its quantity and Item4 its ERP
                            // card. The card is looked up only when Item4 is still empty and is
                            // then written back into the tuple, so repeated uses of the same entry
                            // skip the lookup.
                            if (s.Item4 == null)
                            {
                                ITowarERP Towar;
                                // Item2 is passed as it stands, without the Trim used for the card
                                // lookups above.
                                if (!Program.BazaMagazyn.Towary.PobierzTowarWgSymbol(out Towar, out Blad, s.Item2) || Towar == null)
                                {
                                    // This failure comes after the finished card was added or
                                    // updated but before its norm exists. The remaining items are
                                    // not processed.
                                    MessageBox.Show("Błąd pobierania danych o składniku wyrobiu gotowego " + s.Item2 + ". " + Blad, "Błąd pobierania danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                    {
                                        Id = 0,
                                        Data = DateTime.Now,
                                        Nazwa = "Import Norm",
                                        Opis = "Błąd pobierania danych o składniku wyrobiu gotowego " + s.Item2 + ". " + Blad,
                                        Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                        Status = StatusLoguSerwisowego.Brak,
                                    }.Zapisz();
                                    return;
                                }
                                // The assignment writes into the list entry itself, so the
                                // resolved card is kept for the later comparison and for a rerun.
                                s.Item4 = Towar;
                            }
                            // Every list entry gives one component, in file order. If the file
                            // names the same card twice, the new norm gets it twice.
                            nowa.SkladnikiNormy.Add(new SkladnikNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Buffor = null,
                                DoUsuniecia = false,
                                Ilosc = s.Item3,
                                Norma = nowa,
                                TowarGT = s.Item4,
                                Wariant = 0,
                                RodzajSkladnika = RodzajSkladnika.Zwykly,
                                Modyfikator = "",
                            });
                        }
                        // Stations, the position and all components are saved together with the
                        // new norm.
                        if (!nowa.Zapisz(Program.BazaProdukcji, true))
                        {
                            // As with semi-finished norms, Blad is not set by Zapisz and shows the
                            // text from the last call that set it.
                            MessageBox.Show("Błąd tworzenia normy produkcji wyrobu gotowego " + k.Symbol + ". " + Blad, "Błąd tworzenia normy wyrobu gotowego", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Data = DateTime.Now,
                                Nazwa = "Import Norm",
                                Opis = "Błąd tworzenia normy produkcji wyrobu gotowego " + k.Symbol + ". " + Blad,
                                Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                Status = StatusLoguSerwisowego.Brak,
                            }.Zapisz();
                            return;
                        }
                        // Only a successful save reaches this log entry, so every new finished
                        // norm that was saved has one.
                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Data = DateTime.Now,
                            Nazwa = "Import Norm",
                            Opis = "Utworzenie normy produkcji półproduktu " + k.Symbol,
                            Rodzaj = RodzajLoguSerwisowego.ImportNorm,
                            Status = StatusLoguSerwisowego.DoWyslania,
                        }.Zapisz();
                    }
                    else
                    {
                        // For an existing norm every component is resolved before the comparison
                        // below. The comparison reads Item4.Id, so an unresolved entry would throw
                        // there.
                        foreach (var s in k.Skladniki)
                        {
                            // A card resolved earlier for the same entry, in this run or in a
                            // failed earlier run, is reused here and not looked up again.
                            if (s.Item4 == null)
                            {
                                ITowarERP Towar;
                                if (!Program.BazaMagazyn.Towary.PobierzTowarWgSymbol(out Towar, out Blad, s.Item2) || Towar == null)
                                {
                                    MessageBox.Show("Błąd pobierania danych o składniku wyrobiu gotowego " + s.Item2 + ". " + Blad, "Błąd pobierania danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                    {
                                        Id = 0,
                                        Data = DateTime.Now,
                                        Nazwa = "Import Norm",
                                        Opis = "Błąd pobierania danych o składniku wyrobiu gotowego " + s.Item2 + ". " + Blad,
                                        Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                        Status = StatusLoguSerwisowego.Brak,
                                    }.Zapisz();
                                    return;
                                }
                                s.Item4 = Towar;
                            }

                        }
                        // Zmiany is set when the number of components differs, or when an existing
                        // component's card is missing from the import list or has a different
                        // quantity. If the list holds the same card twice, only the first entry's
                        // quantity is compared.
                        bool Zmiany = false;
                        // For example, norm A×2, B×1 and file A×2, B×3: the counts are equal, but
                        // B's quantity differs, so Zmiany is true. File A×2, C×1 also gives true,
                        // because B is not in the file.
                        if (k._Norma.SkladnikiNormy.Count != k.Skladniki.Count) Zmiany = true;
                        else
                        {
                            foreach (var skl in k._Norma.SkladnikiNormy)
                            {
                                // When this count is not zero, the First on the next line is sure
                                // to find an entry and cannot throw.
                                if (k.Skladniki.Count(s => s.Item4.Id == skl.Towar_Id) == 0) { Zmiany = true; break; }
                                if (k.Skladniki.First(s => s.Item4.Id == skl.Towar_Id).Item3 != skl.Ilosc) { Zmiany = true; break; }
                            }
                        }
                        // The norm is saved only when a time, the description or the components
                        // differ. Unchanged norms are not rewritten. Both sides are rounded to
                        // whole seconds, so 100 s stored as 1.6667 min gives 100.002, which rounds
                        // to 100 and counts as unchanged.
                        if (!(k._Norma.CzasSzykowania == k.Szykowanie
                        && k._Norma.CzasSprzatania == k.Sprzatanie
                        && Math.Round(k._Norma.PozycjeNormy[0].Czas * 60) == Math.Round(k.CzasProdukcjiSekundy)
                        && k._Norma.DodatkowyOpis.Trim() == k.Uwagi.Trim()) || Zmiany)
                        {
                            // Only the times, the first position's time, the description and the
                            // components are updated. The variant, the stations and StanMaszyny of
                            // an existing norm stay as they were.
                            k._Norma.CzasSzykowania = k.Szykowanie;
                            k._Norma.CzasSprzatania = k.Sprzatanie;
                            // Finished norms store minutes rounded to 4 decimals, while
                            // semi-finished norms store them unrounded. Both kinds still pass
                            // their whole-second comparisons.
                            k._Norma.PozycjeNormy[0].Czas = Math.Round(k.CzasProdukcjiSekundy / 60, 4);
                            k._Norma.DodatkowyOpis = k.Uwagi.Trim();
                            // Components are changed in place. Ones no longer imported are only
                            // marked DoUsuniecia and stay in the list, changed quantities are
                            // overwritten, and new cards are appended. SkladnikiWlasne is set to
                            // true whenever the component list changes.
                            if (Zmiany)
                            {
                                // SkladnikiWlasne is set only when the components changed. A
                                // change that touches only a time or the description leaves it as
                                // it was.
                                k._Norma.SkladnikiWlasne = true;
                                foreach (var skl in k._Norma.SkladnikiNormy)
                                {
                                    // For example, norm A×2, B×1 and file A×3, C×1: A's Ilosc
                                    // becomes 3, B is marked DoUsuniecia, and the next loop
                                    // appends C with quantity 1.
                                    if (k.Skladniki.Count(s => s.Item4.Id == skl.Towar_Id) == 0) skl.DoUsuniecia = true;
                                    else if (k.Skladniki.First(s => s.Item4.Id == skl.Towar_Id).Item3 != skl.Ilosc)
                                        skl.Ilosc = k.Skladniki.First(s => s.Item4.Id == skl.Towar_Id).Item3;
                                }
                                // A card is added only if no existing norm component has the same
                                // Towar_Id. Components just marked for deletion still count, so an
                                // item that is already there is never added twice.
                                foreach (var skl in k.Skladniki)
                                {
                                    if (k._Norma.SkladnikiNormy.Count(s => s.Towar_Id == skl.Item4.Id) == 0)
                                    {
                                        k._Norma.SkladnikiNormy.Add(new SkladnikNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                        {
                                            Id = 0,
                                            Buffor = null,
                                            DoUsuniecia = false,
                                            Ilosc = skl.Item3,
                                            Norma = k._Norma,
                                            TowarGT = skl.Item4,
                                            Wariant = 0,
                                            RodzajSkladnika = RodzajSkladnika.Zwykly,
                                            Modyfikator = "",
                                        });
                                    }
                                }
                            }
                            // One ZapiszNorme call saves the times, the description and the whole
                            // component list, marked entries included. It runs only after the
                            // check above found a difference.
                            if (!Program.BazaProdukcji.ZapiszNorme(k._Norma, Ustawienia.Handler.WybranyUżytkownik))
                            {
                                MessageBox.Show("Błąd aktualizacji normy produkcji wyrobu gotowego " + k.Symbol + ". " + Blad, "Błąd aktualizacji normy wyrobu gotowego", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                {
                                    Id = 0,
                                    Data = DateTime.Now,
                                    Nazwa = "Import Norm",
                                    Opis = "Błąd aktualizacji normy produkcji wyrobu gotowego " + k.Symbol + ". " + Blad,
                                    Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                    Status = StatusLoguSerwisowego.Brak,
                                }.Zapisz();
                                return;
                            }
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Data = DateTime.Now,
                                Nazwa = "Import Norm",
                                Opis = "Aktualizacja normy produkcji wyrobu gotowego " + k.Symbol,
                                Rodzaj = RodzajLoguSerwisowego.ImportNorm,
                                Status = StatusLoguSerwisowego.DoWyslania,
                            }.Zapisz();
                        }
                    }
                    try
                    {
                        // After this loop, Position equals pp.Count() + kk.Count(), which is the
                        // bar's Maximum.
                        f_pasek.Position++;
                        f_info.Text = "Wyrób gotowy: " + k.Symbol;
                        Application.DoEvents();
                    }
                    catch { }
                }
                // This line is reached only when no step returned early, so it marks a full run of
                // both loops.
                ukonczono = true;
            }
            finally
            {
                // This closes the Navireo session on every exit from the try block, including each
                // early return on error.
                if (Nav != null)
                {
                    // This is the only close on paths where the session started, including every
                    // error return inside the loops.
                    Sfera.ZamknijNavireo(Nav);
                }
                if (!ukonczono)
                {
                    // The buttons are re-enabled after a failure, so the import can be started
                    // again. The items already processed then go down the update branches.
                    f_importuj.Enabled = true;
                    f_wstecz.Enabled = true;
                }
            }
            // Only a full run reaches this line. Every error path returns from inside the try
            // block, and an exception leaves the method before it.
            MessageBox.Show("Import wykonany", "Import wykonany", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
