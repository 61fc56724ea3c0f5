/*
 * Event handlers for the main management window, which turns the user's role and enabled modules
 * into a tabbed workspace and manages the session around it. The constructor stores the role and
 * module map, which every tab's preparation call later receives, restores the pinned side-menu
 * state and arms the idle timer. Switching tabs dispatches on the page caption to prepare the
 * newly shown control. The lock screen, re-login and auto-logout paths all steer through the
 * `zamykanie` and `przelogowywanie` flags, which decide whether closing asks for confirmation and
 * whether the whole program exits. Two timers cooperate: `timer1` measures system idle time and
 * forces a re-login, while `f_stoper1s` refreshes the status line and shows the last 30 seconds of
 * the countdown.
 */
using adWspolne;
using Microsoft.Web.WebView2.WinForms;
using Produkcja.Interfejs.Kierownictwo.Harmonogram30;
using ProdukcjaNX;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using tordeTo;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using zenmeLor;
using DevExpress.XtraEditors.Controls;

namespace Produkcja.Interfejs.Kierownictwo
{
    public partial class F_Glowne : Form
    {
        public F_Glowne(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            InitializeComponent();
            this.aktualnaRola = rola;
            this.dostepneModuly = moduly;
            this.UstawWygladPodRole(rola, moduly);
            // When a minor version update is available, the underlined font set here is the flag
            // that `f_menu_wersja_Click` later checks before offering the update.
            if (Program.DostepnaMalaZmianaWersji)
            {
                this.f_menu_wersja.Font = new System.Drawing.Font(this.f_menu_wersja.Font, System.Drawing.FontStyle.Underline);
                this.f_menu_wersja.Cursor = System.Windows.Forms.Cursors.Hand;
            }

            this.ostatniaAktywnosc = DateTime.Now;
            // A user time of 0 keeps the idle timer off whatever the general setting says. A
            // negative user time still enables it when the general time is positive. The timeout
            // used elsewhere is the user's minutes when positive, otherwise the general minutes.
            if (Ustawienia.Handler.ParametryIndywidualne.CzasDoWylogowania(Ustawienia.Handler.WybranyUżytkownik) != 0)
            {
                if (Ustawienia.Handler.ParametryOgolne.CzasAutoWylogowaniaUzytkownika > 0)
                    this.timer1.Enabled = true;
                if (Ustawienia.Handler.ParametryIndywidualne.CzasDoWylogowania(Ustawienia.Handler.WybranyUżytkownik) > 0)
                    this.timer1.Enabled = true;
            }

            this.menuBoczne1.Zdokowane = Ustawienia.Handler.ParametryIndywidualne.Pinezka(Ustawienia.Handler.WybranyUżytkownik);
            // A null sender makes `f_pin_Click` apply the saved pin state without toggling it, so
            // the layout matches the stored preference.
            this.f_pin_Click(null, null);
        }

        private void F_Glowne_Load(object sender, EventArgs e)
        {
            // With headers hidden, pages can only be changed in code from the menu, which is why
            // the tab captions below act as dispatch keys.
            this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.f_glowne_tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuBoczne1.Height = this.f_glowne_tab.Height;
        }

        /// <summary>
        /// On the first showing, a role for which UstawWygladPodRole opened no section (no menu button is
        /// marked) starts on the company overview page.
        /// </summary>
        private void F_Glowne_Shown(object sender, EventArgs e)
        {
            if (this.pokazOkienkaPowitalne && !this.menuPrzyciskow1.przyciski.Any(p => p.Wybrany))
            {
                this.f_Pod.PageEnabled = true;
                this.xtraTabControl1.SelectedTabPage = this.f_Pod;
            }
            this.pokazOkienkaPowitalne = false;
        }

        private void F_Glowne_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!this.wymusZamkniecie)
            {
                if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Serwisant)
                {
                    LogSerwisowy.Create_LogOut(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Ustawienia.Handler.WybranyUżytkownik.Serwisant).Zapisz(Program.BazaProdukcji, true);
                }
                // Service mode lasts for the technician's session only.
                Ustawienia.Handler.TrybSerwisowy = false;
                // This runs for every user, not only technicians, so locks taken during the
                // session are released whenever the window closes normally.
                Blokada.ZdejmijWszystkieBlokadyUzytkownikaSesji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Ustawienia.Handler.WybranyUżytkownik);

                // A re-login keeps the process alive so the welcome window shown by
                // `f_przeloguj_Click` can start a new session.
                if (!this.przelogowywanie)
                {
                    Program.Zamknij();
                }
            }
        }

        /// <summary>
        /// Pages are matched by their visible `Text`, so renaming a tab caption silently stops its
        /// preparation call. Each selection prepares the page again with the current role and
        /// modules.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.PrevPage != null)
            {
                // The page being left is handled first, so the schedule view is released before
                // any new page is prepared.
                switch (e.PrevPage.Text)
                {
                    case "Harmonogram 3.0":
                        this.z_Harmonogram301.Harmonogram_Opusc();
                        break;
                }
            }

            if (e.Page != null)
            {
                switch (e.Page.Text)
                {
                    case "Raporty":
                        this.z_Raporty1.Raporty_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;

                    case "Użytkownicy":
                        this.z_Uzytkownicy1.Uzytkownicy_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;

                    case "Pracownicy":
                        this.z_Pracownicy1.Pracownicy_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;

                    case "Stanowiska":
                        this.z_Stanowiska1.Stanowiska_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;

                    case "Stacje robocze":
                        this.z_StacjeRobocze1.StacjeRobocze_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;

                    
                    case "Normy produkcji":
                        this.z_NormyProdukcji1.ProsbyONormy_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;
                    
                     case "Zlecenia produkcji":
                        this.z_ZleceniaProdukcji1.ZleceniaProdukcji_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;

                    case "Wyniki produkcji":
                        this.z_AkceptacjaProdukcji1.WynikiProdukcji_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;

                    case "Asortyment":
                        this.z_Asortyment1.Asortyment_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;

                    // This caption prepares the same control as "Asortyment", so either caption
                    // leads to one assortment view.
                    case "Asortyment i magazyn":
                        this.z_Asortyment1.Asortyment_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;

                    case "Cenniki":
                        this.z_Cenniki1.Cenniki_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;

                    case "Administracja":
                        this.z_Administracja1.Administracja_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;

                    case "Podgląd firmy":
                        this.z_PodgladFirmy1.PodgladFirmy_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;
                    
                    case "O programie":
                        this.z_OProgramie1.OProgramie_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;

                    case "Ewidencja czasu pracy":
                        this.z_EwidencjaCzasu1.EwidenczjaCzasu_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;

                    case "Przygotowania produkcji":
                        this.z_PrzygotowaniaProdukcji1.PrzygotowaniaProdukcji_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;

                    case "Biblioteka dokumentów":
                        this.z_BibliotekaPlikow1.BibliotekaPlikow_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;

                    case "Harmonogram 3.0":
                        this.z_Harmonogram301.Harmonogram_Przygotuj(this.aktualnaRola, this.dostepneModuly);
                        break;
                }
            }
        }

        private void F_Glowne_Resize(object sender, EventArgs e)
        {
            this.menuBoczne1.Height = this.f_glowne_tab.Height;
        }

        private void menuBoczne1_Resize(object sender, EventArgs e)
        {
            // Below 100 px the collapsed menu shows the stacked name labels and hides the lock and
            // re-login buttons, which need the wide layout.
            if (this.menuBoczne1.Width < 100)
            {
                this.f_imie_pion.Visible = true;
                this.f_nazwisko_pion.Visible = true;
                this.f_imie_poziom.Visible = false;
                this.f_nazwisko_poziom.Visible = false;
                this.f_zablokuj.Visible = false;
                this.f_przeloguj.Visible = false;
            }
            else
            {
                this.f_imie_pion.Visible = false;
                this.f_nazwisko_pion.Visible = false;
                this.f_imie_poziom.Visible = true;
                this.f_nazwisko_poziom.Visible = true;
                this.f_zablokuj.Visible = true;
                this.f_przeloguj.Visible = true;
            }
        }

        private void f_zablokuj_MouseDown(object sender, MouseEventArgs e)
        {
            this.f_zablokuj.Wybrany = true;
        }

        private void f_zablokuj_MouseUp(object sender, MouseEventArgs e)
        {
            this.f_zablokuj.Wybrany = false;
        }

        private void f_przeloguj_MouseDown(object sender, MouseEventArgs e)
        {
            this.f_przeloguj.Wybrany = true;
        }

        private void f_przeloguj_MouseUp(object sender, MouseEventArgs e)
        {
            this.f_przeloguj.Wybrany = false;
        }

        private void f_zablokuj_Click(object sender, EventArgs e)
        {
            this.ZablokujEkran();
        }

        private void f_przeloguj_Click(object sender, EventArgs e)
        {
            // Setting `zamykanie` skips the confirmation prompt in `F_Glowne_FormClosing`, and
            // `przelogowywanie` stops `F_Glowne_FormClosed` from exiting the program.
            this.zamykanie = true;
            this.przelogowywanie = true;
            this.menuBoczne1.timer.Enabled = true;
            this.menuPrzyciskow1.timer.Enabled = true;
            Program.Powitalny.Show();
            // Both timers are stopped before closing so a pending idle tick cannot call this
            // method a second time.
            this.timer1.Enabled = false;
            this.f_stoper1s.Enabled = false;
            this.Close();
            this.Dispose();
            // The Nexo connection is closed only after the form is gone, so the next login opens a
            // fresh one.
            if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                SferaNX.ZamknijSfere();
        }

        private void ZablokujEkran()
        {
            this.blokada1.PrzygotujEkran();
            this.menuBoczne1.Visible = false;
            this.f_glowne_tab.Visible = false;
            // The tab layout is undocked while hidden so the lock panel alone can fill the window.
            // `blokada1_Zalogowano` reverses these steps in the opposite order.
            this.f_glowne_tab.Dock = System.Windows.Forms.DockStyle.None;
            this.f_panel_blokady.Visible = true;
            this.f_panel_blokady.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        private void blokada1_Zalogowano(object sender, EventArgs e)
        {
            this.f_panel_blokady.Visible = false;
            this.f_panel_blokady.Dock = System.Windows.Forms.DockStyle.None;
            this.menuBoczne1.Visible = true;
            this.f_glowne_tab.Visible = true;
            this.f_glowne_tab.Dock = System.Windows.Forms.DockStyle.Fill;
            // The menu height is synced again because the layout was resized while it was
            // undocked.
            this.menuBoczne1.Height = this.f_glowne_tab.Height;
        }

        private void F_Glowne_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The question is asked only when no code path has set `zamykanie`, and answering No
            // cancels the close.
            if (!this.zamykanie && MessageBox.Show("Zamknąć program Produkcja GT?", "Zamykanie programu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void labelControl3_Click(object sender, EventArgs e)
        {
        }

        private void f_stoper1s_Tick(object sender, EventArgs e)
        {
            // Shows the server and database of the production, stock and HR connections, plus the
            // production server's clock.
            this.f_dane_polaczenia.Text = "Baza ProdukcjaGT: " + Program.BazaProdukcji.Baza.MsSQL_con.DataSource + " [" + Program.BazaProdukcji.Baza.MsSQL_con.Database + "]; Baza SubiektGT: " + Program.BazaMagazyn.BazaSQL.MsSQL_con.DataSource + " [" + Program.BazaMagazyn.BazaSQL.MsSQL_con.Database + "]; Baza GratyfikantGT: " + Program.BazaKadry.BazaSQL.MsSQL_con.DataSource + " [" + Program.BazaKadry.BazaSQL.MsSQL_con.Database + "] - (" + Program.BazaProdukcji.CzasSerwera(false).DataTimePL() + ")";
            if (this.timer1.Enabled)
            {
                // The remaining seconds are the timeout converted to seconds minus the idle
                // seconds last measured by `timer1_Tick`, floored at 0. For example, with a
                // 5-minute timeout and 290 s idle this gives 10.
                int CzasDoPrzelogowania = Math.Max(0, (Ustawienia.Handler.ParametryIndywidualne.CzasDoWylogowania(Ustawienia.Handler.WybranyUżytkownik) > 0 ? Ustawienia.Handler.ParametryIndywidualne.CzasDoWylogowania(Ustawienia.Handler.WybranyUżytkownik) : Ustawienia.Handler.ParametryOgolne.CzasAutoWylogowaniaUzytkownika) * 60 - (int)this.idleTime);
                // The extra second is capped at the full timeout. For example, 10 becomes 11,
                // while an idle time of 0 gives 300 rather than 301.
                CzasDoPrzelogowania = Math.Min((Ustawienia.Handler.ParametryIndywidualne.CzasDoWylogowania(Ustawienia.Handler.WybranyUżytkownik) > 0 ? Ustawienia.Handler.ParametryIndywidualne.CzasDoWylogowania(Ustawienia.Handler.WybranyUżytkownik) : Ustawienia.Handler.ParametryOgolne.CzasAutoWylogowaniaUzytkownika) * 60, CzasDoPrzelogowania + 1);  // ustal dokładny czas do przelogowania (w sekundach)
                // Only the final 30 seconds are appended, so the warning appears shortly before
                // the forced re-login.
                if (CzasDoPrzelogowania <= 30)
                    this.f_dane_polaczenia.Text += string.Format(" (czas do wylogowania: {0} s)", CzasDoPrzelogowania);
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.producent.example");
        }

        private void m_skrot_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Utworzyć skrót do Produkcji z automatycznym logowaniem do: " + Ustawienia.Handler.WybranyUżytkownik.ToString() + "?", "Tworzenie skrótu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Choosing Yes stores an encoded password in the shortcut. If `TryEncode` fails,
                // no shortcut is made and no message is shown.
                if (MessageBox.Show("Zapamiętać w także hasło logowania?", "Zapis hasła", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (Ustawienia.Handler.WybranyUżytkownik.HasloJawne.TryEncode(out var HasloJawneZaszyfrowane))
                    {
                        if (Ustawienia.Handler.ZapiszSkrot(Ustawienia.Handler.WybranyUżytkownik.ToString(), Ustawienia.Handler.WybranyUżytkownik.Id, HasloJawneZaszyfrowane))
                        {
                            MessageBox.Show("Utworzono skrót", "Skrót utworzny", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    // Without a saved password, a single space is passed in the password position.
                    if (Ustawienia.Handler.ZapiszSkrot(Ustawienia.Handler.WybranyUżytkownik.ToString(), Ustawienia.Handler.WybranyUżytkownik.Id, " "))
                    {
                        MessageBox.Show("Utworzono skrót", "Skrót utworzny", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        private void m_skrot_MouseEnter(object sender, EventArgs e)
        {
            m_skrot.Image = Produkcja.Properties.Resources.M_LinkH;
        }

        private void m_skrot_MouseLeave(object sender, EventArgs e)
        {
            m_skrot.Image = Produkcja.Properties.Resources.M_Link;
        }

        private void m_pin_MouseEnter(object sender, EventArgs e)
        {
            m_pin.Image = Produkcja.Properties.Resources.M_PinH;
        }

        private void m_pin_MouseLeave(object sender, EventArgs e)
        {
            m_pin.Image = Produkcja.Properties.Resources.M_Pin;
        }

        private void xtraTabControl1_Click(object sender, EventArgs e)
        {
        }

        private void xtraTabControl1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void m_pin_Click(object sender, EventArgs e)
        {
            // The dialog result is used only on OK, so cancelling leaves the stored PIN unchanged.
            using (adKontrolki.Okna.adInputTextBox form = new adKontrolki.Okna.adInputTextBox())
            {
                if (form.ShowDialog("Pin logowania na Stacji roboczej", "Ustal pin logowania (pozostaw puste dla brak):", "", true, true) == DialogResult.OK)
                {
                    Ustawienia.Handler.WybranyUżytkownik.Pin = form.ResultValue;
                    // Only the PIN is written back, which leaves the user's other stored fields
                    // untouched.
                    Ustawienia.Handler.WybranyUżytkownik.ZapiszTylkoPin(Program.BazaProdukcji);
                }
            }
        }

        /// <summary>
        /// This is public and also called from the constructor with null. Only a real click flips
        /// the docked state, and both paths save the resulting state.
        /// </summary>
        public void f_pin_Click(object sender, EventArgs e)
        {
            if (sender != null)
                this.menuBoczne1.Zdokowane = !this.menuBoczne1.Zdokowane;
            if (this.menuBoczne1.Zdokowane)
            {
                // The menu column width and the status-line left padding use the same value (210
                // docked, 60 collapsed), so the connection text starts just right of the menu.
                this.f_glowne_tab.ColumnStyles[0].Width = 210f;
                this.f_pin.Image = Produkcja.Properties.Resources.pinT;
                this.f_dane_polaczenia.Padding = new Padding(210, 4, 0, 0);
            }
            else
            {
                this.f_glowne_tab.ColumnStyles[0].Width = 60f;
                this.f_pin.Image = Produkcja.Properties.Resources.pin1;
                this.f_dane_polaczenia.Padding = new Padding(60, 4, 0, 0);
            }
            Ustawienia.Handler.ParametryIndywidualne.Pinezka(Ustawienia.Handler.WybranyUżytkownik, this.menuBoczne1.Zdokowane);
        }

        private void f_tlo_TabIndexChanged(object sender, EventArgs e)
        {
        }

        private void f_Ha30_Leave(object sender, EventArgs e)
        {
        }

        private void f_menu_wersja_Click(object sender, EventArgs e)
        {
            // The underline is set in the constructor only when a minor update is available, so
            // clicks otherwise do nothing.
            if (this.f_menu_wersja.Font.Underline)
            {
                var AktualnaWersja = Ustawienia.Handler.ParametryOgolne.WersjaInstalatora;
                var UżywanaWersja = Ustawienia.Handler.Wersja;
                var AktualnaWersjaTablica = AktualnaWersja.Split('.').Select(x => x.NaInt()).ToArray();
                var UżywanaWersjaTablica = UżywanaWersja.Split('.').Select(x => x.NaInt()).ToArray();

                // An update is offered only when an installer file named for the newest version
                // exists in the database file store.
                if (PlikNaglowek.Wczytaj_WgNazwa(out var listaInstalatorow, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "PGT_setup_" + AktualnaWersja + ".exe") && listaInstalatorow.Count() > 0)
                {
                    // Only a higher third component with equal first two qualifies. For example,
                    // 2.4.7 over 2.4.5 is offered, but 2.5.0 over 2.4.9 is not.
                    if (AktualnaWersjaTablica[0] == UżywanaWersjaTablica[0] && AktualnaWersjaTablica[1] == UżywanaWersjaTablica[1] && AktualnaWersjaTablica[2] > UżywanaWersjaTablica[2])
                    {
                        if (MessageBox.Show(new Form() { TopMost = true, StartPosition = FormStartPosition.CenterScreen }, "Wersja programu: " + Ustawienia.Handler.Wersja + " jest niższa niż najnowsza dostępna wersja: " + AktualnaWersja + ". Zaktualizować program do nowszej wersji?", "Stara wersja programu", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // Setting `zamykanie` means a close that follows the installer launch
                            // skips the exit confirmation.
                            zamykanie = true;
                            // When several installer files share the name, the one with the
                            // highest `Id` is launched.
                            Program.UruchomInstalator(listaInstalatorow.OrderBy(x => x.Id).Last());
                        }
                    }
                }
            }
        }

        private void RuchMaFormatce()
        {
            // This refreshes the same timestamp the constructor initialises, while the idle check
            // in `timer1_Tick` reads the system idle time instead.
            this.ostatniaAktywnosc = DateTime.Now;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Idle time is counted only while the window is visible and can take focus. Otherwise
            // the counter resets, so a hidden or blocked window is never logged out.
            if (this.Visible && this.CanFocus)
            {
                // The idle value is divided by 1000 to compare it with the timeout converted to
                // seconds. It is also read by `f_stoper1s_Tick` for the countdown.
                this.idleTime = (IdleTimeFinder.GetIdleTime()) / 1000;
                // `licznik` counts consecutive ticks over the limit, and any tick under the limit
                // resets it to 0.
                if ((long)idleTime > (Ustawienia.Handler.ParametryIndywidualne.CzasDoWylogowania(Ustawienia.Handler.WybranyUżytkownik) > 0 ? Ustawienia.Handler.ParametryIndywidualne.CzasDoWylogowania(Ustawienia.Handler.WybranyUżytkownik) : Ustawienia.Handler.ParametryOgolne.CzasAutoWylogowaniaUzytkownika) * 60)
                    licznik++;
                else
                    licznik = 0;

                // Three ticks in a row over the limit trigger the same path as the re-login
                // button, which also disables this timer.
                if (licznik >= 3)
                {
                    f_przeloguj_Click(null, null);
                }
            }
            else
            {
                licznik = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, before the
            // base form cleans up its own handles.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
