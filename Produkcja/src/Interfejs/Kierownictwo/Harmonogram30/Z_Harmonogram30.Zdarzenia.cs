using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adLicencja;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    // The handlers the designer wires for the schedule's filters, sorting and
    // the order-item trees, and the due-date test the left list applies. They follow
    // the neighbouring handlers: a filter choice is saved where the user settings hold one and the
    // list is loaded again; the sort by deadline mirrors the sort by products.
    public partial class Z_Harmonogram30
    {
        /// <summary>
        /// Whether an item's deadline falls within the chosen horizon, counted in days from the
        /// server's date: Dzisiaj is today, NaJutro tomorrow, Za2Dni..Za6Dni two to six days ahead,
        /// ZaTydzien seven; DoDaty takes the date kept in the filter's Tag. No choice passes all.
        /// </summary>
        private bool CzyNaTermin(DateTime termin, NaTermin? naTermin)
        {
            if (naTermin == null || naTermin == NaTermin.NONE)
                return true;
            if (naTermin == NaTermin.DoDaty)
                return !(f_filtrDoTerminu.Tag is DateTime) || termin.Date <= ((DateTime)f_filtrDoTerminu.Tag).Date;
            return termin.Date <= Program.BazaProdukcji.CzasSerwera().Date.AddDays((int)naTermin - (int)NaTermin.Dzisiaj);
        }

        private void f_filtrDoTerminu_Wybrano(object sender, EventArgs e)
        {
            NaTermin naTermin = f_filtrDoTerminu.WybranaOpcja != null && f_filtrDoTerminu.WybranaOpcja.Wartosc != null
                ? (NaTermin)f_filtrDoTerminu.WybranaOpcja.Wartosc : NaTermin.NONE;
            // "Do daty" asks for the date, starting from the one kept in Tag.
            if (naTermin == NaTermin.DoDaty)
                using (var okno = new adKontrolki.Okna.adInputDateBox())
                    if (okno.ShowDialog("Pozycje do terminu", "Termin realizacji do dnia:", f_filtrDoTerminu.Tag as DateTime?) == DialogResult.OK && okno.ResultValue != null)
                        f_filtrDoTerminu.Tag = okno.ResultValue.Value;
            try
            {
                Ustawienia.Handler.ParametryIndywidualne.HarmonogramPozycjeNaTermin(Ustawienia.Handler.WybranyUżytkownik, naTermin);
            }
            catch { }
            ZaladujLewaListe(false);
        }

        private void f_filtrZK_Wybrano(object sender, EventArgs e)
        {
            ZaladujLewaListe(false);
        }

        private void f_filtrZP_Wybrano(object sender, EventArgs e)
        {
            ZaladujLewaListe(false);
        }

        private void f_filtrKH_Wybrano(object sender, EventArgs e)
        {
            ZaladujLewaListe(false);
        }

        /// <summary>
        /// The brigade or hall filter limits both lists: the brigades of the left one and the
        /// stations of the right one.
        /// </summary>
        private void f_filtrBrygady_Wybrano(object sender, EventArgs e)
        {
            ZaladujLewaListe(false);
            ZaladujPrawaListe();
        }

        private void f_sortHarm_Wybrano(object sender, EventArgs e)
        {
            ZaladujPrawaListe();
        }

        private void f_rozbieznosciTerminow_Click(object sender, EventArgs e)
        {
            F_ZmienioneTerminy.PopUp(true);
        }

        /// <summary>
        /// Item nodes selected in any of the three order trees allow assigning them where the user
        /// may edit the schedule of the item's station, by the same access rules as the assignment
        /// buttons of the right list. The planner's buttons are set once in Harmonogram_Przygotuj.
        /// </summary>
        private void f_zlecenia_SelectionChanged(object sender, EventArgs e)
        {
            TreeList tl = sender as TreeList;
            if (tl == null || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik)
                return;

            bool mozna = false;
            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Slave)
                foreach (TreeListNode wezel in tl.Selection)
                {
                    IEnumerable<PozycjaZlecenia> pozycje = wezel.Tag is PozycjaZlecenia
                        ? new[] { (PozycjaZlecenia)wezel.Tag }
                        : wezel.Nodes.Cast<TreeListNode>().Select(n => n.Tag).OfType<PozycjaZlecenia>();
                    if (pozycje.Any(MoznaPrzydzielac))
                    {
                        mozna = true;
                        break;
                    }
                }
            f_przydziel.Enabled = mozna;
        }

        bool MoznaPrzydzielac(PozycjaZlecenia pozycja)
        {
            var uzytkownik = Ustawienia.Handler.WybranyUżytkownik;
            if (uzytkownik.Rola == Rola.Kierownik)
            {
                var dostep = Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(uzytkownik);
                return Ustawienia.Handler.WybranyUzytkownikStanowiska(pozycja.Stanowisko_Id)
                    || (dostep != UstawieniaProdukcja.DostepDoHarmonogramow.BrakDostepu && dostep != UstawieniaProdukcja.DostepDoHarmonogramow.TylkoPodglad);
            }
            if (uzytkownik.Rola == Rola.Kierownik)
                return (Ustawienia.Handler.WybranyUzytkownikStanowiska(pozycja.Zlecenie.Stanowisko_Id)
                        || (pozycja.Zlecenie.Stanowisko.Ojciec != null && Ustawienia.Handler.WybranyUzytkownikStanowiska(pozycja.Zlecenie.Stanowisko.Ojciec_Id)))
                    && Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(uzytkownik) != UstawieniaProdukcja.DostepDoHarmonogramow.TylkoPodglad;
            if (uzytkownik.Rola == Rola.Brygadzista)
                return Ustawienia.Handler.WybranyUzytkownikStanowiska(pozycja.Stanowisko_Id);
            return false;
        }

        /// <summary>
        /// Renumbers the active assignments of one worker's station by the deadlines of their
        /// orders (the first two stay in place), then reloads that station's nodes.
        /// </summary>
        private void f_posortujWgTerminu_Click(object sender, EventArgs e)
        {
            czas_do_odswiezenia = czas_do_odswiezenia_max;

            var stanowiska = new List<Stanowisko>();
            foreach (TreeListNode wezel in f_przydzialy.Selection)
            {
                if (wezel.Tag is Przydział && ((Przydział)wezel.Tag).StanowiskoPracownika.Rola == Rola.Pracownik)
                    stanowiska.Add(((Przydział)wezel.Tag).StanowiskoPracownika);
                else if (wezel.Tag is Stanowisko && ((Stanowisko)wezel.Tag).Rola == Rola.Pracownik)
                    stanowiska.Add((Stanowisko)wezel.Tag);
            }

            if (stanowiska.Count == 0)
            {
                MessageBox.Show("Należy wybrać stanowisko pracownika lub jego przydziały", "Szereguj według terminu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (stanowiska.GroupBy(s => s.Id).Count() > 1)
            {
                MessageBox.Show("Należy wybrać przydziały tylko jednego pracownika", "Szereguj według terminu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("Uszeregować przydziały Stanowiska pracownika: " + stanowiska[0].ToString() + ", według terminów realizacji?", "Szeregowanie przydziałów", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            timer_1s.Enabled = false;
            try
            {
                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();
                }
                catch { }
                SplashScreenManager.ShowForm(this.FindForm(), typeof(DevExpress.XtraWaitForm.DemoWaitForm), false, false);
                SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                SplashScreenManager.Default.SetWaitFormDescription("Trwa szeregowanie przydziałów");
            }
            catch { }

            int stanowiskoPracownika_Id = stanowiska[0].Id;
            bool b = Program.BazaProdukcji.PosortujPrzydzialyStanowiskaWgTerminu(stanowiskoPracownika_Id);

            try
            {
                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                    SplashScreenManager.CloseForm();
            }
            catch { }

            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
            {
                Id = 0,
                Data = Program.BazaProdukcji.CzasSerwera(false),
                Nazwa = b ? "PosortujPrzydzialyStanowiskaWgTerminu" : "PosortujPrzydzialyStanowiskaWgTerminu ERROR",
                Opis = "Wywołano PosortujPrzydzialyStanowiskaWgTerminu na " + stanowiska[0].ToString() + ", przez: " + Ustawienia.Handler.WybranyUżytkownik.ToString(),
                Rodzaj = RodzajLoguSerwisowego.Informacja,
                Serwisant = null,
                Status = b ? StatusLoguSerwisowego.Brak : StatusLoguSerwisowego.DoWyslania
            }.Zapisz(Program.BazaProdukcji, false);
            if (!b)
                MessageBox.Show("Wystąpił nieokreślony błąd", "Szereguj według terminu", MessageBoxButtons.OK, MessageBoxIcon.Error);

            bool blad;
            generatorBloczkow.Buffor_przydzialyStanowisk(out blad, stanowiskoPracownika_Id, true, null, null, this.FindForm());
            foreach (TreeListNode wezel in f_przydzialy.Nodes)
            {
                PrzeladujWezelPracownika(wezel, stanowiskoPracownika_Id);
                if (!JestWezlemGrupy(wezel))
                    continue;
                foreach (TreeListNode wezel2 in wezel.Nodes)
                {
                    PrzeladujWezelPracownika(wezel2, stanowiskoPracownika_Id);
                    if (!JestWezlemGrupy(wezel2))
                        continue;
                    foreach (TreeListNode wezel3 in wezel2.Nodes)
                        PrzeladujWezelPracownika(wezel3, stanowiskoPracownika_Id);
                }
            }
            timer_1s.Enabled = true;
        }
    }
}
