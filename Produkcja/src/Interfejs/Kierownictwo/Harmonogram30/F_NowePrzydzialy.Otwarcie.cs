/*
 * Prepares and opens the dialog that creates new allocations for a set of order positions. The
 * positions are deduplicated and each one is locked for editing; if a lock can't be taken, or
 * another user holds it, the method returns before anything is shown. While a wait form is up, it
 * loads custom flags, the brigade's workstations and its active workstation pairs. It then builds
 * one draft allocation for each position that still has unallocated quantity, adds a grid row for
 * it and keeps the position/allocation pair in przydzialy. Finally it fills the "set everywhere"
 * and placement choices, closes the wait form and runs the modal loop, returning its result.
 */
using adBazaProdukcja.Encje;
using adLicencja;
using adWspolne;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class F_NowePrzydzialy : Form
    {
        /// <summary>
        /// Returns Abort without showing the form when any lock fails, and otherwise the result of
        /// the modal loop. The workstation and pair lists are built only for the brigade of the
        /// first position's Stanowisko_Id, so at least one position is required.
        /// </summary>
        public DialogResult ShowDialog(PozycjaZlecenia[] __pozycje, GeneratorBloczkow _generatorBloczkow)
        {
            // Keeps the first occurrence of each Id, so positions with Ids 5, 7, 5 become 5, 7 and
            // no position is locked or allocated twice.
            List<PozycjaZlecenia> _pozycje = new List<PozycjaZlecenia>();
            foreach (var poz in __pozycje)
            {
                if (_pozycje.Count(p => p.Id == poz.Id) == 0)
                    _pozycje.Add(poz);
            }

            // Locks are taken one at a time. The first failure returns Abort at once, and the
            // remaining positions are not tried.
            foreach (PozycjaZlecenia pos in _pozycje)
            {
                bool b;
                Blokada bb;
                // False means the lock call itself failed. After a successful call, b says whether
                // the lock was granted and bb describes the lock someone else already holds.
                if (!Blokada.ZalozBlokade(out b, out bb, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Harmonogram_NowyPrzydzial, pos.Id, Ustawienia.Handler.WybranyUżytkownik, 60))
                {
                    MessageBox.Show("Błąd zakładania blokady na Pozycji zlecenia", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return DialogResult.Abort;
                }
                if (!b)
                {
                    MessageBox.Show("Nie można edytować tej Pozycji zlecenia ponieważ inny Użytkownik właśnie je modyfikuje: " + bb.Użytkownik + " od: " + bb.Data.DataTimePL(), "Blokada edycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return DialogResult.Abort;
                }
            }
            // Wait form type shown while data loads; it stays up until just before the modal loop.
            var type = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
            #region Progress Dialog
            try
            {
                // Any splash already visible is closed first. Errors around the wait form are
                // swallowed, so a display problem doesn't stop the data from loading.
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, type, false, false);
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Trwa generowanie zamówienia");
            }
            catch { }
            #endregion

            // Reset on every call. Each entry pairs a position with its draft allocation, in the
            // same order the grid rows are added.
            przydzialy = new List<adWspolne.Tuple2<PozycjaZlecenia, Przydział>>();
            generatorBloczkow = _generatorBloczkow;

            // If the flags can't be loaded, neither branch runs and the flag controls keep their
            // designer state.
            if (FlagaWlasna.Wczytaj_WgTyp(out flagi, Program.BazaProdukcji, Program.BazaMagazyn, TypObiektuEncji.PrzydzialProdukcji))
            {
                if (flagi.Count(f => f.Aktywna) > 0)
                {
                    f_flaga.Visible = true;
                    // "(brak)" at index 0 is the preselected no-flag entry; the active flags
                    // follow, sorted by Opis.
                    f_flaga.ValueControl.Items.Add("(brak)");
                    f_flaga.ValueControl.SelectedIndex = 0;
                    foreach (var flaga in flagi.Where(f => f.Aktywna).OrderBy(f => f.Opis))
                    {
                        f_flaga.ValueControl.Items.Add(flaga);
                    }
                    f_flaga.Enabled = true;
                }
                else
                {
                    f_flaga.Visible = false;
                    f_uwagaFlagi.Visible = false;
                    // Without the flag and its note, the extra-notes field spans all six columns.
                    tableLayoutPanel4.SetColumnSpan(f_dodatkoweUwagi, 6);
                }
            }

            Stanowisko.Wczytaj_Wszystkie(out stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, generatorBloczkow.buffor);
            // Keeps staffed workstations whose parent is the first position's workstation, plus
            // that workstation itself when it is a basket brigade-leader station.
            stanowiska = stanowiska.Where(s => (s.Pracownik != null && s.Ojciec != null && s.Ojciec_Id == _pozycje[0].Stanowisko_Id) || (s.Rola == Rola.Brygadzista && s.Koszykowa && s.Id == _pozycje[0].Stanowisko_Id)).ToArray();
            ParaStanowisk.Wczytaj_WgIdBrygady(out pary, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, _pozycje[0].Stanowisko_Id, generatorBloczkow.buffor);
            // Only pairs whose stations are active are offered as choices.
            pary = pary.Where(p => p.AktywneStanowiska).ToArray();

            // When the setting fixes the allocation kind, Column7 is hidden or made read-only;
            // Column6 is hidden without the Produkcja license.
            if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoKolejkowe)
                Column7.Visible = false;
            if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe)
                Column7.ReadOnly = true;
            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Produkcja])
                Column6.Visible = false;

            f_pozycja.Rows.Clear();
            foreach (PozycjaZlecenia poz in _pozycje)
            {
                poz.Przydziały = null;   // To tutaj się ładuje całe drzewo, trzeba ciągnąć wszystko od nowa z bazy
                // Remaining quantity is the ordered amount minus all allocations that aren't
                // cancelled. For example, 100 ordered with 30 active and 20 cancelled leaves 70.
                // Positions with nothing left get no row and no przydzialy entry.
                if (poz.Ilosc_Zlecenia - poz.Przydziały.Where(pr => pr.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany).Sum(pr => pr.Ilosc) <= 0)
                    continue;
                // Draft allocation with Id 0, not saved here. Akordowy is forced true by
                // TylkoAkordowe and false by TylkoKolejkowe, and otherwise follows DomyslnieAkord.
                // The flag is the position's own flag matched by Id, or else the default flag.
                // Release from the queue needs both the Produkcja license and DomyslnieUwolniony.
                // The status depends on the preparation kind, taken from the norm or from the
                // manual kind when there is no norm. Any of the four Wymaga kinds gives
                // DoPrzygotowania, and anything else gives W_kolejce, each in its Akord_ variant
                // for piecework.
                Przydział p = new Przydział(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, poz.Buffor)
                {
                    Id = 0,
                    Akordowy = Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe || (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != RodzajePrzydzialow.TylkoKolejkowe && poz.DomyslnieAkord),
                    Anulowane = false,
                    AutoPauza = false,
                    Bloczki = new List<Bloczek>(),
                    Brygadzista = Ustawienia.Handler.WybranyUżytkownik,
                    Czas_z_reki = poz.Czas_z_reki,
                    DataStartu = DateTime.Now,
                    DodatkoweInfo = Ustawienia.Handler.ParametryOgolne.PrzenosUwagiNaPrzydzialy ? poz.Info : "",
                    FlagaUwonienia = Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Produkcja] ? (poz.DomyslnieUwolniony ? FlagaUwonieniaPrzydzialu.UwolnionyZKolejki : FlagaUwonieniaPrzydzialu.NormalnyTryb) : FlagaUwonieniaPrzydzialu.NormalnyTryb,
                    FlagaWlasna = poz.FlagaWlasna != null ? flagi.Where(f => f.Id == poz.FlagaWlasna_Id).FirstOrDefault() : flagi.Where(f => f.Domyslna).FirstOrDefault(),
                    FlagaWlasnaUwaga = poz.FlagaWlasna != null ? poz.FlagaWlasnaUwaga : "",
                    Ilosc = poz.Ilosc_Zlecenia - poz.Przydziały.Where(pr => pr.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany).Sum(pr => pr.Ilosc),
                    NormaProdukcji = poz.NormaProdukcji,
                    NumerPorzadkowy = 0,
                    NumerWkolejce = 0,
                    PozycjaZlecenia = poz,
                    Produkcja = null,
                    RodzajPrzygotowania_z_reki = poz.NormaProdukcji == null ? poz.RodzajPrzygotowania_z_reki : poz.NormaProdukcji.RodzajPrzygotowania,
                    RuchyMagazynowe = new List<RuchMagazynowy>(),
                    StanowiskoPracownika = null,
                    StatusPrzydzialu = Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe || (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != RodzajePrzydzialow.TylkoKolejkowe && poz.DomyslnieAkord) ? (((poz.NormaProdukcji != null && poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) || (poz.NormaProdukcji == null && poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) || (poz.NormaProdukcji != null && poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) || (poz.NormaProdukcji == null && poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) || (poz.NormaProdukcji != null && poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) || (poz.NormaProdukcji == null && poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) || (poz.NormaProdukcji != null && poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) || (poz.NormaProdukcji == null && poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)) ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.Akord_W_kolejce) : (poz.NormaProdukcji != null && poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga || (poz.NormaProdukcji == null && poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) || (poz.NormaProdukcji != null && poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) || (poz.NormaProdukcji == null && poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) || (poz.NormaProdukcji != null && poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) || (poz.NormaProdukcji == null && poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) || (poz.NormaProdukcji != null && poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) || (poz.NormaProdukcji == null && poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)) ? StatusPrzydzialu.DoPrzygotowania : StatusPrzydzialu.W_kolejce,
                    WydanoJuzWszystkieElementy = false,
                    Hala = poz.Hala,
                    Sparowany = null,
                    TerminZP = poz.TerminRealizacji(),
                    SzacowanaDataOd = null,
                    SzacowanaDataDo = null,
                    ModyfikatorSkladnikowPrzydzialu = poz.ModyfikatorSkladnikow,
                    Pomiary = new List<Pomiar>(),
                    DataPrzydzielenia = DateTime.Now
                };

                przydzialy.Add(new adWspolne.Tuple2<PozycjaZlecenia, Przydział>(poz, p));

                // The cell order must match the grid columns, and the allocation itself sits in
                // the first cell. Text fields have "|" stripped so that " | " stays an unambiguous
                // separator inside a cell.
                f_pozycja.Rows.Add(new object[]{
                    p,
                    p.PozycjaZlecenia.Symbol.Replace("|","") + " | " + p.PozycjaZlecenia.Nazwa.Replace("|","") + (p.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.PozycjaZlecenia.KodDostawy + "]"),
                    p.PozycjaZlecenia.Zlecenie.Nazwa.Replace("|","") + " | " + (p.PozycjaZlecenia.Zlecenie.Kontrahent?.AdresSiedziby?.Nazwa.Replace("|","")),
                    p.PozycjaZlecenia.TerminRealizacji().DataPL() + " | " + p.PozycjaZlecenia.Zlecenie.Info.Replace("|",""),
                    (p.NormaProdukcji != null ? p.NormaProdukcji.ToString().Replace("|","") : "(z ręki)") + " | " + poz.Info.Replace("|",""),
                    p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.UwolnionyZKolejki,
                    p.Akordowy,
                    null,                                    // stanowisko na którym będzie zrobiony, jeśli nie podane to gdziekolwiek
                    "-",
                    p.Ilosc,
                    "+",
                    p.Akordowy ? "Czas: -" : "- | -",  // Czas na zadanie
                    p.DodatkoweInfo
                });
                // The just-added row is the last one (Count - 1); its Column8 cell is passed along
                // with the user's schedule sort preference.
                WstawPracownikow(f_pozycja.Rows.Count - 1, Column8.Index, poz, p, Ustawienia.Handler.ParametryIndywidualne.SortowanieHarmonogramu(Ustawienia.Handler.WybranyUżytkownik));
            }

            // Both run after the loop, once every row and przydzialy entry exists.
            UstalPrzewidywaneCzasy();
            OdswiezPrzydzialy(null);

            // A null value shown as "(wybierz)" is the no-choice default. Brigade-leader stations
            // come first, then the rest are ordered by joined shift-worker names or by station
            // name, depending on the sort preference.
            f_ustawWszedzie.NapisDefault = "(wybierz)";
            f_ustawWszedzie.WartoscDefault = null;
            foreach (var br in stanowiska.OrderByDescending(s => s.Rola == Rola.Brygadzista).ThenBy(s => Ustawienia.Handler.ParametryIndywidualne.SortowanieHarmonogramu(Ustawienia.Handler.WybranyUżytkownik) == SortowanieHarmonogramu.NazwiskoImie ? string.Join(" >> ", s.PracownicyZmian().Select(p => p.ToString())) : s.Nazwa))
            {
                // Worker stations list their shift workers, and a shared station also names the
                // worker last logged in at server time. The brigade station is offered as an
                // assignment to the whole brigade.
                if (br.Rola == Rola.Pracownik)
                    f_ustawWszedzie.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(br.Nazwa + " - " + string.Join(" >> ", br.PracownicyZmian().Select(p => p.ToString())) + (br.Tryb == TrybStanowiska.Wspoldzielone && br.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera()) != null ? " (" + br.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera()).ToString() + ")" : ""), br), false);
                else
                    f_ustawWszedzie.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("(na brygadę - " + br.Nazwa + ")", br), false);
            }

            // Pairs come after the stations, sorted by name, and list the workers of both stations
            // joined by " + ".
            foreach (var p in pary.OrderBy(ps => ps.Nazwa))
            {
                f_ustawWszedzie.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("(para " + p.Nazwa + " - " + string.Join(" >> ", p.Stanowisko1.PracownicyZmian().Select(p1 => p1.ToString())) + " + " + string.Join(" >> ", p.Stanowisko2.PracownicyZmian().Select(p1 => p1.ToString())) + ")", p), false);
            }

            f_gdzie.Visible = true;
            f_gdzie.Items.Clear();
            // SelectedIndex is set right after the first item, so "end of queue" is the default
            // placement.
            f_gdzie.Items.Add("Wstaw na koniec kolejki");
            f_gdzie.SelectedIndex = 0;
            f_gdzie.Items.Add("Wstaw na 3. miejsce kolejki");
            f_gdzie.Items.Add("Wstaw według terminu");
            f_gdzie.Items.Add("Wstaw według stanu maszyny i wyrobu");

            if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == Produkcja.UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe)
            {
                // With piecework only, every row's time cell starts as "Czas: -", so the header
                // names both task time and total time.
                Column12.HeaderText = "Czas na zadanie | Czas łączny";
            }

            // Called last, once the grid, columns and options are set, so it works on the finished
            // form.
            Produkcja.IndywidualneRozwiazania.Rozwiazania.OknoPrzydzialowProdukcji(this);

            try
            {
                // The wait form is closed before the modal loop so it doesn't stay over the
                // dialog.
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }
            catch { }
            // The parameterless ShowDialog is Form's own modal loop, not this overload.
            DialogResult dr = ShowDialog();
            return dr;
        }
    }
}
