/*
 * Main window of the worker workstation. It shows one tile per active worker-role station on a
 * fixed tab and opens a tab per station, each hosting a Z_Pracownik, keeping the station→tab and
 * tab→control dictionaries in step. PrzygotujEkranWyboruPracowników rebuilds the tiles: it first
 * counts the ones the current filter will show, so tile and font sizes can be chosen, then creates
 * all of them and hides the filtered ones. Timers drive the clock, notification pop-ups, a
 * queue-driven label printer and an RFID poll. Card readings wait in rfid and rfidPracownik until
 * a station tab takes them through its constructor or PokazPinPad. Load must run first, because it
 * creates the notification dictionary and enables the timers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Produkcja.Interfejs.Pracownicza.Zestawienia;
using bravaFen;
using adWspolne;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_Glowne : Form
    {
        /// <summary>
        /// Maps a notification Id to the CzasNow time it was shown. An Id stays here for 8 hours,
        /// so the same notification is not popped up again on every 30-second tick. The dictionary
        /// is created in F_Glowne_Load, so f_timer_30s must not run before Load.
        /// </summary>
        Dictionary<int, DateTime> pokazane_powiadomienia;
        /// <summary>
        /// Filter currently applied to the worker tiles. Load sets it from the settings, and
        /// Ramka_ItemClick toggles it between Brak and that setting.
        /// </summary>
        Produkcja.UstawieniaProdukcja.FiltrPracownikow filtruj = Produkcja.UstawieniaProdukcja.FiltrPracownikow.Brak;
        /// <summary>
        /// Stations last loaded by PrzygotujEkranWyboruPracowników, already narrowed to active
        /// worker-role ones. f_zak_glowna_Click compares a fresh load with it to decide whether the
        /// tiles must be rebuilt.
        /// </summary>
        adBazaProdukcja.Encje.Stanowisko[] stanowiska;
        /// <summary>
        /// Maps a station to its open tab. Lookups go through Stanowisko.Id rather than key
        /// equality, and OtworzZakladke opens a tab only when no key has the same Id.
        /// </summary>
        Dictionary<adBazaProdukcja.Encje.Stanowisko, DevExpress.XtraTab.XtraTabPage> zakladki;
        /// <summary>
        /// Maps a tab to the Z_Pracownik it hosts. The tab-change handler uses it to tell station
        /// tabs from the fixed ones.
        /// </summary>
        Dictionary<DevExpress.XtraTab.XtraTabPage, Z_Pracownik> z_pracownicy;
        /// <summary>
        /// Card reading from the RFID poll, waiting for the next station tab that is shown. Each
        /// consumer resets it to "", so one reading is handed out once.
        /// </summary>
        public string rfid = "";
        /// <summary>
        /// Worker resolved from the card for a shared station. It is passed along with rfid and
        /// cleared together with it.
        /// </summary>
        private adBazaProdukcja.Encje.Pracownik rfidPracownik = null;
        /// <summary>
        /// Number of f_timer_3s ticks to skip before the print queues are polled again; 0 means the
        /// next tick polls.
        /// </summary>
        int pauzaDrukowania = 0;
        public F_Glowne()
        {
            // Both dictionaries are created before InitializeComponent, so they already exist if a
            // designer-wired handler, such as the tab-change one, reads them during setup.
            zakladki = new Dictionary<adBazaProdukcja.Encje.Stanowisko, DevExpress.XtraTab.XtraTabPage>();
            z_pracownicy = new Dictionary<DevExpress.XtraTab.XtraTabPage, Z_Pracownik>();
            InitializeComponent();
        }

        /// <summary>
        /// Loads the filter, builds the tiles and the titles, then starts the timers. Label
        /// printing is offered only when four things hold: the licence kind is not NX, the Etykieta
        /// licence is held, at least one of the WP or NAK printing modes is not BrakObslugi, and
        /// the station has a non-empty label printer name.
        /// </summary>
        private void F_Glowne_Load(object sender, EventArgs e)
        {
            filtruj = Ustawienia.Handler.ParametryOgolne.FiltrPracownikowNaSR;
            PrzygotujEkranWyboruPracowników();

            // The window title becomes the designer text plus the station name and the version.
            Text += Ustawienia.Handler.WybranaStacja.Nazwa;
            Text += ", wersja " + Ustawienia.Handler.Wersja;

            f_zak_glowna.Text = " Stacja robocza - " + Ustawienia.Handler.WybranaStacja.Nazwa;

            // The clock is set once here, so the header does not keep the designer placeholder
            // text until f_timer_s first ticks a second later.
            UstawCzas();
            f_timer_s.Enabled = true;

            // The dictionary must exist before f_timer_30s is enabled, because its tick handler
            // enumerates it.
            pokazane_powiadomienia = new Dictionary<int, DateTime>();
            f_timer_30s.Enabled = true;

            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != adLicencja.RodzajPosiadanejLicencji.NX &&
            Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Etykieta] &&
            (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietWP != Produkcja.UstawieniaProdukcja.DrukowanieEtykiet.BrakObslugi ||
                Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietNAK != Produkcja.UstawieniaProdukcja.DrukowanieEtykiet.BrakObslugi) &&
            Ustawienia.Handler.WybranaStacja.DrukarkaEtykiet.Length > 0)
            {
                f_zak_drukowanie.Visible = true;
                f_timer_3s.Enabled = true;
            }

            // The labels tab stays hidden until f_zak_drukowanie_Click shows it.
            xtraTabPage2.PageVisible = false;

            // The designer sets no Interval for f_timer_rfid, so it ticks at the Windows Forms
            // default of 100 ms.
            if (Ustawienia.Handler.ParametryOgolne.ObslugaRFID) f_timer_rfid.Enabled = true;
        }
        /// <summary>
        /// In tablet mode the exit happens on ItemClick. The ItemPress handler below covers the
        /// other mode, so for either setting only one of the two handlers calls Program.Zamknij.
        /// </summary>
        private void f_wyjscie_stacja_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Program.Zamknij();
        }
        private void f_wyjscie_stacja_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // A press on a disabled exit tile returns without closing the program.
            if (f_wyjscie_stacja.Enabled == false) return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Program.Zamknij();
        }
        /// <summary>
        /// On close, every session-type lock is released through the three Program database handles
        /// before the program is shut down.
        /// </summary>
        private void F_Glowne_FormClosed(object sender, FormClosedEventArgs e)
        {
            adBazaProdukcja.Encje.Blokada.ZdejmijWszystkieBlokadyTypuSesji(Program.BazaProdukcji, Program.BazaMagazyn,
                Program.BazaKadry, adBazaProdukcja.Encje.TypObiektu.SESJA);
            Program.Zamknij();
        }

        /// <summary>
        /// The header shows the weekday abbreviation and the local clock time, then
        /// Ustawienia.Handler.CzasNow in parentheses, so local time and program time appear side by
        /// side.
        /// </summary>
        private void UstawCzas()
        {
            f_naglowek_data.Text =
                DayNaDzien((int)DateTime.Now.DayOfWeek) +
                " - " + DateTime.Now.TimePL() + " (" + Ustawienia.Handler.CzasNow.DataTimePL() + ")";
        }
        /// <summary>
        /// Maps the number of DayOfWeek (0 for Sunday up to 6 for Saturday) to an abbreviation; for
        /// example, Wednesday is 3 and gives "Śr". DayOfWeek never yields 7, and any value outside
        /// 0 to 7 gives "-".
        /// </summary>
        private string DayNaDzien(int dzien)
        {
            if (dzien == 0) return "N";
            else if (dzien == 1) return "Pn";
            else if (dzien == 2) return "Wt";
            else if (dzien == 3) return "Śr";
            else if (dzien == 4) return "Cz";
            else if (dzien == 5) return "Pt";
            else if (dzien == 6) return "So";
            else if (dzien == 7) return "N";
            else return "-";
        }

        /// <summary>
        /// Runs every 1000 ms, as set by the designer interval.
        /// </summary>
        private void f_timer_s_Tick(object sender, EventArgs e)
        {
            UstawCzas();
        }

        /// <summary>
        /// Called by the tab control, and also directly by PokazPracownika with null arguments when
        /// the wanted tab is already selected, so reselecting a station still shows its PIN pad.
        /// </summary>
        private void f_zakladki_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Only station tabs are keys of z_pracownicy, so the fixed tabs skip this step. The
            // pending card reading goes to that tab's PIN pad and is then cleared, so a later tab
            // change does not reuse it.
            if (f_zakladki.SelectedTabPage != null && z_pracownicy.ContainsKey(f_zakladki.SelectedTabPage))
            {
                z_pracownicy[f_zakladki.SelectedTabPage].PokazPinPad(rfid, rfidPracownik);
                rfid = "";
                rfidPracownik = null;
            }


            // Skipped when called with null arguments, since there is no previous page then.
            if (e != null)
            {
                // Each fixed tab is hidden once it is left, so it is visible only while selected.
                // The header buttons make it visible again before selecting it.
                if (e.PrevPage == xtraTabPage1 &&
                   (f_zakladki.SelectedTabPage == null || !(f_zakladki.SelectedTabPage == xtraTabPage1))) xtraTabPage1.PageVisible = false;

                if (e.PrevPage == xtraTabPage4 &&
                   (f_zakladki.SelectedTabPage == null || !(f_zakladki.SelectedTabPage == xtraTabPage4))) xtraTabPage4.PageVisible = false;

                if (e.PrevPage == xtraTabPage2 &&
                   (f_zakladki.SelectedTabPage == null || !(f_zakladki.SelectedTabPage == xtraTabPage2))) xtraTabPage2.PageVisible = false;
            }


        }

        private void f_timer_30s_Tick(object sender, EventArgs e) //Powiadomienie o anulowaniu zadania
        {
            // Drops at most one entry older than 8 hours per tick. The break is needed because
            // removing from a Dictionary inside foreach makes the next MoveNext throw. For
            // example, three expired entries take three ticks to clear.
            foreach (var wp in pokazane_powiadomienia)
                if (wp.Value.AddHours(8) < Ustawienia.Handler.CzasNow)
                {
                    pokazane_powiadomienia.Remove(wp.Key);
                    break;
                }

            adBazaProdukcja.Encje.Powiadomienie[] powiadomienia;
            // The first query runs for the settings Wszystkie and TylkoDanejStacji; the second,
            // with the extra false argument, runs only for Wszystkie. Because of the break, each
            // query pops up at most one not-yet-shown notification per tick, so five new ones take
            // five ticks to appear.
            if (Ustawienia.Handler.ParametryOgolne.PowiadomieniaAnulowanychZP == UstawieniaProdukcja.PowiadomieniaAnulowanychZadan.Wszystkie ||
                Ustawienia.Handler.ParametryOgolne.PowiadomieniaAnulowanychZP == UstawieniaProdukcja.PowiadomieniaAnulowanychZadan.TylkoDanejStacji)
                if (Program.BazaProdukcji.PobierzPowiadomienia(out powiadomienia, Ustawienia.Handler.WybranaStacja))
                    foreach (adBazaProdukcja.Encje.Powiadomienie p in powiadomienia)
                        if (!pokazane_powiadomienia.ContainsKey(p.Id))
                        {

                            // The timer is stopped around the pop-up, so no further tick starts
                            // while the pop-up call is in progress. It is restarted afterwards.
                            f_timer_30s.Enabled = false;
                            // The Id is recorded before the pop-up, so it counts as shown even if
                            // PopUp fails. The empty catch swallows a duplicate-key error from
                            // Add.
                            try
                            {
                                pokazane_powiadomienia.Add(p.Id, Ustawienia.Handler.CzasNow);
                            }
                            catch { }
                            F_Alert.PopUp(p);
                            f_timer_30s.Enabled = true;
                            break;
                        }
            if (Ustawienia.Handler.ParametryOgolne.PowiadomieniaAnulowanychZP == UstawieniaProdukcja.PowiadomieniaAnulowanychZadan.Wszystkie)
                if (Program.BazaProdukcji.PobierzPowiadomienia(out powiadomienia, Ustawienia.Handler.WybranaStacja, false))
                    foreach (adBazaProdukcja.Encje.Powiadomienie p in powiadomienia)
                        if (!pokazane_powiadomienia.ContainsKey(p.Id))
                        {
                            f_timer_30s.Enabled = false;
                            try
                            {
                                pokazane_powiadomienia.Add(p.Id, Ustawienia.Handler.CzasNow);
                            }
                            catch { }
                            F_Alert.PopUp(p);
                            f_timer_30s.Enabled = true;
                            break;
                        }

        }

        /// <summary>
        /// Before the tiles tab is shown, the stations are reloaded. The tiles are rebuilt when the
        /// set has changed; otherwise only the tile texts are redrawn.
        /// </summary>
        private void f_zak_glowna_Click(object sender, EventArgs e)
        {
            bool czyOdswiezone = false;
            // With no cached list, for example when no load has succeeded, nothing is compared and
            // only the refresh at the end runs.
            if (stanowiska != null)
            {
                adBazaProdukcja.Encje.Stanowisko[] aktualneStanowiska;
                if (adBazaProdukcja.Encje.Stanowisko.Wczytaj_Wszystkie(out aktualneStanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) && aktualneStanowiska != null)
                {
                    // The same narrowing as in PrzygotujEkranWyboruPracowników is applied, so the
                    // two lists can be compared.
                    aktualneStanowiska = aktualneStanowiska.Where(s => s.Rola == adBazaProdukcja.Encje.Rola.Pracownik)
                                            .Where(r => r.Aktywne).ToArray();
                    // A rebuild happens when the number of stations differs, when a cached Id is
                    // missing from the fresh list, or when a station's Pracownik_Id has changed.
                    if (aktualneStanowiska.Count() != stanowiska.Count())
                    {
                        czyOdswiezone = true;
                        PrzygotujEkranWyboruPracowników();
                    }
                    else
                        foreach (adBazaProdukcja.Encje.Stanowisko st in stanowiska)
                        {
                            if (aktualneStanowiska.Count(s => s.Id == st.Id) == 0)
                            {
                                czyOdswiezone = true;
                                PrzygotujEkranWyboruPracowników();
                                break;
                            }
                            // First cannot fail here, because the Count check just above has
                            // confirmed that the Id is present.
                            if (st.Pracownik_Id != aktualneStanowiska.First(s => s.Id == st.Id).Pracownik_Id)
                            {
                                czyOdswiezone = true;
                                PrzygotujEkranWyboruPracowników();
                                break;
                            }
                        }
                }
            }
            // Without a rebuild, the existing tiles are redrawn in place, which picks up new names
            // and task counts.
            if (!czyOdswiezone) OdswiezKafelkiPracownikow();
            // The main tab is made visible again because the tab-change handler hid it when it was
            // left.
            xtraTabPage4.PageVisible = true;
            f_zakladki.SelectedTabPage = xtraTabPage4;
        }
        private void f_zak_zest_Click(object sender, EventArgs e)
        {
            // The Zestawienia tab is made visible before it is selected, since the tab-change
            // handler hides it whenever it is left.
            xtraTabPage1.PageVisible = true;
            f_zakladki.SelectedTabPage = xtraTabPage1;
        }

        /// <summary>
        /// Opens a tab for a station that has a worker, or rebuilds the tiles if it has none.
        /// Nothing happens when a tab with the same station Id is already open.
        /// </summary>
        public void OtworzZakladke(adBazaProdukcja.Encje.Stanowisko stanowisko, adBazaProdukcja.Encje.Pracownik pr = null)
        {
            if (stanowisko.Pracownik == null)
            {
                PrzygotujEkranWyboruPracowników();
                return;
            }

            if (zakladki.Keys.Count(z => z.Id == stanowisko.Id) == 0 && stanowisko.Pracownik != null)
            {
                DevExpress.XtraTab.XtraTabPage nowa = new DevExpress.XtraTab.XtraTabPage();
                // The name "_STANOWISKO_" is what the RFID poll checks to recognise a station tab.
                nowa.Name = "_STANOWISKO_";
                nowa.Text = stanowisko.Nazwa + " - " + stanowisko.Pracownik.Identyfikator;

                // Station tabs are placed in text order. Scanning from index 2, the new page goes
                // before the first page whose text compares greater; otherwise it goes at the end.
                // Example: after "Stanowisko 1 - A" and "Stanowisko 3 - C", a new "Stanowisko 2 -
                // B" is inserted before "Stanowisko 3 - C".
                if (f_zakladki.TabPages.Count > 2)
                {
                    for (int i = 2; i < f_zakladki.TabPages.Count; i++)
                    {
                        if (String.Compare(f_zakladki.TabPages[i].Text.NaString(), nowa.Text.NaString()) > 0)
                        {
                            f_zakladki.TabPages.Insert(i, nowa);
                            break;
                        }
                        else if (i == f_zakladki.TabPages.Count - 1)
                        {
                            f_zakladki.TabPages.Add(nowa);
                            break;
                        }
                    }
                }
                else
                    f_zakladki.TabPages.Add(nowa);

                // The pending card reading goes to the new control and is cleared right after, so
                // it is handed out once.
                Z_Pracownik kontrolka = new Z_Pracownik(stanowisko, nowa, rfid, rfidPracownik);
                rfid = "";
                rfidPracownik = null;
                nowa.Controls.Add(kontrolka);
                nowa.Appearance.Header.BackColor = System.Drawing.Color.Olive;
                nowa.Appearance.Header.BackColor2 = System.Drawing.Color.FromArgb(192, 192, 0);
                nowa.Appearance.Header.Options.UseBackColor = true;
                nowa.Image = Properties.Resources.worker1;
                nowa.Size = new System.Drawing.Size(1260, 629);

                kontrolka.Dock = System.Windows.Forms.DockStyle.Fill;
                kontrolka.Location = new System.Drawing.Point(0, 0);
                kontrolka.Size = new System.Drawing.Size(1260, 629);

                // Selecting the page raises the tab-change handler before the page is added to
                // z_pracownicy, so that handler does not call PokazPinPad for it.
                f_zakladki.SelectedTabPage = nowa;
                // Both dictionaries are filled together. ZamknijZakladke relies on every tab in
                // zakladki having its entry in z_pracownicy.
                z_pracownicy.Add(nowa, kontrolka);
                zakladki.Add(stanowisko, nowa);
            }
        }
        /// <summary>
        /// Closes a station's tab in this order: the main tab is selected, the control's three
        /// timers are stopped before Dispose so none of them ticks on a disposed control, and the
        /// page is removed from both dictionaries and from the tab control. Finally the tiles are
        /// rebuilt.
        /// </summary>
        public void ZamknijZakladke(adBazaProdukcja.Encje.Stanowisko stanowisko)
        {
            // Only the case of exactly one open tab with this Id does a real close. Otherwise the
            // method only rebuilds the tiles and shows the main tab.
            if (zakladki.Keys.Count(z => z.Id == stanowisko.Id) == 1)
            {
                if (z_pracownicy.ContainsKey(zakladki.First(z => z.Key.Id == stanowisko.Id).Value))
                {

                    Z_Pracownik kontrolka = null;
                    DevExpress.XtraTab.XtraTabPage karta = null;
                    // The lookups are wrapped, so a failure leaves karta or kontrolka null and the
                    // close is skipped.
                    try
                    {
                        karta = zakladki.First(z => z.Key.Id == stanowisko.Id).Value;
                        if (karta != null) kontrolka = z_pracownicy[karta];
                    }
                    catch { }

                    if (karta != null && kontrolka != null)
                    {
                        // The main tab is selected before the removal, so the page being removed
                        // is no longer the selected one.
                        xtraTabPage4.PageVisible = true;
                        f_zakladki.SelectedTabPage = xtraTabPage4;

                        kontrolka.f_pracownik.c_SRraporty1.f_timer_50.Enabled = false;
                        kontrolka.f_pracownik.f_timer_s.Enabled = false;
                        kontrolka.f_pracownik.f_timer_s2.Enabled = false;
                        kontrolka.Dispose();
                        z_pracownicy.Remove(karta);

                        f_zakladki.TabPages.Remove(karta);
                        zakladki.Remove(zakladki.First(s => s.Key.Id == stanowisko.Id).Key);

                        // The Application.DoEvents calls let pending window messages run between
                        // the rebuild, the reselection and the visibility change.
                        PrzygotujEkranWyboruPracowników();
                        Application.DoEvents();
                        f_zakladki.SelectedTabPage = xtraTabPage4;
                        Application.DoEvents();
                        xtraTabPage4.PageVisible = true;
                    }
                }
            }
            else
            {
                // With no tab for the station, the tiles are rebuilt and the main tab is shown, so
                // the screen ends as it would after a real close.
                PrzygotujEkranWyboruPracowników();
                Application.DoEvents();
                f_zakladki.SelectedTabPage = xtraTabPage4;
                Application.DoEvents();
                xtraTabPage4.PageVisible = true;
            }
        }
        /// <summary>
        /// Closing first is what lets OtworzZakladke create a fresh tab and control; it does
        /// nothing while a tab with the same Id is still open.
        /// </summary>
        public void ZresetujStanowisko(adBazaProdukcja.Encje.Stanowisko stanowisko)
        {
            ZamknijZakladke(stanowisko);
            OtworzZakladke(stanowisko);
        }
        /// <summary>
        /// Rebuilds the tile group from the database in two passes over active worker-role
        /// stations. The first pass counts how many tiles the filter will show (ile). The second
        /// creates a tile for every station and hides those that fail the same tests. If the
        /// stations fail to load, the group stays empty.
        /// </summary>
        private void PrzygotujEkranWyboruPracowników()
        {
            tileGroup7.Items.Clear();

            if (adBazaProdukcja.Encje.Stanowisko.Wczytaj_Wszystkie(out stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                // Only active stations with role Pracownik are kept, and this narrowed list is
                // what stanowiska caches.
                stanowiska = stanowiska.Where(s => s.Rola == adBazaProdukcja.Encje.Rola.Pracownik)
                                        .Where(r => r.Aktywne).ToArray();

                // The toggle tile is added whenever a filter is configured, even while filtruj is
                // Brak, so the user can switch the filter back on. It is not counted in ile.
                if (Ustawienia.Handler.ParametryOgolne.FiltrPracownikowNaSR != Produkcja.UstawieniaProdukcja.FiltrPracownikow.Brak)
                    WstawFiltr();


                // Active assignments are loaded once and reused for every WgStacjiOrazPrzydzialow
                // test below.
                adBazaProdukcja.Encje.Przydział[] przydzialyAktywne;
                adBazaProdukcja.Encje.Przydział.Wczytaj_WgStatusAktywneKazdegoRodzaju(out przydzialyAktywne, Program.BazaProdukcji,
                    Program.BazaMagazyn, Program.BazaKadry);

                int ile = 0;
                foreach (adBazaProdukcja.Encje.Stanowisko s in stanowiska.OrderBy(s => s.Nazwa))
                {
                    // A custom hook is asked first; when it returns true it has decided, and
                    // widocznyTO says whether the tile shows. Otherwise the built-in rules apply.
                    // Any filter needs an active station with an active worker. WgStacji needs
                    // that worker's default station to be this one, and WgStacjiOrazPrzydzialow
                    // also needs at least one active assignment. WgHali needs the parent station's
                    // hall to match. With filter Brak, every station counts.
                    bool widocznyTO = false;
                    if (filtruj != Produkcja.UstawieniaProdukcja.FiltrPracownikow.Brak &&
                        Produkcja.IndywidualneRozwiazania.Rozwiazania.StacjaRobocza_FiltrPraconikow(out widocznyTO, Ustawienia.Handler.WybranaStacja, s))
                    {
                        if (widocznyTO) ile++;
                    }
                    else
                    {
                        if (filtruj != Produkcja.UstawieniaProdukcja.FiltrPracownikow.Brak)
                        {
                            if (s.Pracownik != null && s.Aktywne && s.Pracownik.Aktywny)
                            {
                                if (filtruj == Produkcja.UstawieniaProdukcja.FiltrPracownikow.WgStacji ||
                                    filtruj == Produkcja.UstawieniaProdukcja.FiltrPracownikow.WgStacjiOrazPrzydzialow)
                                {
                                    if (Ustawienia.Handler.WybranaStacja.Id == s.Pracownik.DomyslnaStacja_Id)
                                    {
                                        if (filtruj == Produkcja.UstawieniaProdukcja.FiltrPracownikow.WgStacjiOrazPrzydzialow)
                                        {
                                            if (przydzialyAktywne.Count(p => p.StanowiskoPracownika_Id == s.Id) > 0)
                                                ile++;
                                        }
                                        else ile++;
                                    }
                                }
                                if (filtruj == Produkcja.UstawieniaProdukcja.FiltrPracownikow.WgHali)
                                {
                                    if (s.Ojciec.Hala_Id == Ustawienia.Handler.WybranaStacja.Hala_Id)
                                        ile++;
                                }
                            }
                        }
                        else
                            ile++;
                    }

                }
                // The count is stored on the group, so later redraws through
                // OdswiezKafelkiPracownikow (ile -1) use the same size bands.
                tileGroup7.Tag = ile;

                // Tiles are ordered by station name or by worker name, depending on the setting.
                // The order of the counting pass does not matter.
                foreach (adBazaProdukcja.Encje.Stanowisko s in stanowiska
                    .OrderBy(s =>
                        Ustawienia.Handler.ParametryOgolne.SortowanieKafelkowPracownikow == UstawieniaProdukcja.SortowanieKafelkowPracownikow.Stanowisko ?
                        s.Nazwa :
                        NazwaPracownika(s.Pracownik)))
                {
                    // Each tile is added and filled before the filter decides, so hidden tiles
                    // stay in the group with Visible false.
                    var kafelek = WstawPracownika(s, ile);

                    bool widocznyTO = false;
                    if (filtruj != Produkcja.UstawieniaProdukcja.FiltrPracownikow.Brak &&
                        Produkcja.IndywidualneRozwiazania.Rozwiazania.StacjaRobocza_FiltrPraconikow(out widocznyTO, Ustawienia.Handler.WybranaStacja, s))
                    {
                        if (!widocznyTO) kafelek.Visible = false;
                    }
                    else
                    {
                        if (filtruj != Produkcja.UstawieniaProdukcja.FiltrPracownikow.Brak)
                        {
                            // The same tests as in the counting pass are applied in negated form.
                            // Once a tile is hidden, continue skips the remaining checks.
                            if (s.Pracownik == null ||
                                !s.Aktywne ||
                                !s.Pracownik.Aktywny)
                            {
                                kafelek.Visible = false;
                                continue;
                            }

                            if (filtruj == Produkcja.UstawieniaProdukcja.FiltrPracownikow.WgStacji ||
                                     filtruj == Produkcja.UstawieniaProdukcja.FiltrPracownikow.WgStacjiOrazPrzydzialow)
                            {

                                if (Ustawienia.Handler.WybranaStacja.Id != s.Pracownik.DomyslnaStacja_Id)
                                {
                                    kafelek.Visible = false;
                                    continue;
                                }
                                else if (filtruj == Produkcja.UstawieniaProdukcja.FiltrPracownikow.WgStacjiOrazPrzydzialow)
                                {
                                    if (przydzialyAktywne.Count(p => p.StanowiskoPracownika_Id == s.Id) == 0)
                                    {
                                        kafelek.Visible = false;
                                        continue;
                                    }
                                }
                            }

                            if (filtruj == Produkcja.UstawieniaProdukcja.FiltrPracownikow.WgHali)
                            {
                                if (s.Ojciec.Hala_Id != Ustawienia.Handler.WybranaStacja.Hala_Id)
                                {
                                    kafelek.Visible = false;
                                    continue;
                                }
                            }
                        }
                    }
                }

                // Tile size follows the count: 9 or fewer gives 140, 10 to 16 gives 120, and more
                // than 16 gives 110; for example, 12 visible tiles give 120. The font sizes in
                // UstawDaneNaKafelku use the same bands.
                if (ile <= 9) f_pracownicy.ItemSize = 140;
                if (ile > 9 && ile <= 16) f_pracownicy.ItemSize = 120;
                if (ile > 16) f_pracownicy.ItemSize = 110;
            }
        }
        /// <summary>
        /// Redraws the existing station tiles in place from the Stanowisko kept in each Tag. The
        /// filter tile has a null Tag and is skipped, and a failure on one tile is swallowed so the
        /// others still update.
        /// </summary>
        private void OdswiezKafelkiPracownikow()
        {
            foreach (DevExpress.XtraEditors.TileItem kafalek in tileGroup7.Items)
            {
                if (kafalek.Tag is adBazaProdukcja.Encje.Stanowisko)
                {
                    try
                    {
                        UstawDaneNaKafelku((adBazaProdukcja.Encje.Stanowisko)kafalek.Tag, -1, kafalek, kafalek.Elements[0]);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Creates one station tile. The station goes into Tag, so Pracownik_ItemClick and the
        /// redraw can read it back.
        /// </summary>
        private DevExpress.XtraEditors.TileItem WstawPracownika(adBazaProdukcja.Encje.Stanowisko stanowisko, int ile)
        {
            DevExpress.XtraEditors.TileItem nowy = new DevExpress.XtraEditors.TileItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Glowne));

            tileGroup7.Items.Add(nowy);

            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();

            UstawDaneNaKafelku(stanowisko, ile, nowy, tileItemElement3);

            nowy.Elements.Add(tileItemElement3);
            nowy.IsLarge = true;
            nowy.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.Pracownik_ItemClick);
            nowy.Tag = stanowisko;

            return nowy;
        }
        /// <summary>
        /// Fills a station tile; ile -1 means the count stored in tileGroup7.Tag is used. The
        /// colours are reset to the base gradient on every call, so redrawing never greys an
        /// already greyed tile further.
        /// </summary>
        private void UstawDaneNaKafelku(adBazaProdukcja.Encje.Stanowisko stanowisko, int ile, DevExpress.XtraEditors.TileItem ramka, DevExpress.XtraEditors.TileItemElement element)
        {
            if (ile == -1) ile = ((int?)tileGroup7.Tag).NaInt();


            ramka.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
            ramka.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(255, 128, 0);
            ramka.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            ramka.AppearanceItem.Normal.Options.UseBackColor = true;
            element.Image = Properties.Resources.workerR;
            element.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
            element.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;

            // Font sizes follow the ile bands: 9 or fewer gives 24/16 (and 14 for shift lines), 10
            // to 16 gives 21/15/13, and above 16 gives 18/14/12.
            if (!Ustawienia.Handler.ParametryOgolne.Zmianowki)
            {
                if (ile <= 9) element.Text = "<size=24>" + stanowisko.Nazwa + "<br></size><size=16>" + NazwaPracownika(stanowisko.Pracownik) + "</size>";
                if (ile > 9 && ile <= 16) element.Text = "<size=21>" + stanowisko.Nazwa + "<br></size><size=15>" + NazwaPracownika(stanowisko.Pracownik) + "</size>";
                if (ile > 16) element.Text = "<size=18>" + stanowisko.Nazwa + "<br></size><size=14>" + NazwaPracownika(stanowisko.Pracownik) + "</size>";
            }
            else
            {
                string fontSz1 = "", fontSz2 = "", fontSz3 = "";
                if (ile <= 9)
                {
                    fontSz1 = "<size=24>";
                    fontSz2 = "<size=16>";
                    fontSz3 = "<size=14>";
                }
                if (ile > 9 && ile <= 16)
                {
                    fontSz1 = "<size=21>";
                    fontSz2 = "<size=15>";
                    fontSz3 = "<size=13>";
                }
                if (ile > 16)
                {
                    fontSz1 = "<size=18>";
                    fontSz2 = "<size=14>";
                    fontSz3 = "<size=12>";
                }

                // In shift mode the text ends with a line break, so the other shifts' workers go
                // on the following lines.
                element.Text = fontSz1 + stanowisko.Nazwa + "<br></size>" + fontSz2 + NazwaPracownika(stanowisko.Pracownik) + "</size><br>";


                // The other shifts' workers are listed in rotation order after the current shift,
                // each one only if set. Example: with IloscZmian 3 and AktualnaZmiana 1, k=0 gives
                // i=2, and k=1 gives i=3, which wraps to 0, so shifts 2 and then 0 are listed.
                int i = stanowisko.AktualnaZmiana;
                for (int k = 0; k < Ustawienia.Handler.ParametryOgolne.IloscZmian - 1; k++)
                {
                    i++;
                    if (i >= Ustawienia.Handler.ParametryOgolne.IloscZmian) i = 0;

                    if (stanowisko.PracownikZmiany(i) != null)
                        element.Text += fontSz3 + ">> " + NazwaPracownika(stanowisko.PracownikZmiany(i)) + "</size><br>";
                }

            }

            // Adds a task-count line. The station's own assignments with status Akord_W_toku,
            // W_tolku or Spauzowane count as in progress and all others as queued; the parent
            // station's assignments are added as a "+ n" suffix, left out when zero. Example: 2 in
            // progress, 1 other and 3 on the parent give "Zadań w toku: 2, w kolejce: 1 + 3". Both
            // loads must succeed, or no line is added.
            if (Ustawienia.Handler.ParametryOgolne.PokazIloscZadanNaKafelkach)
            {
                adBazaProdukcja.Encje.Przydział[] przydzialy1;
                adBazaProdukcja.Encje.Przydział[] przydzialy2;
                if (adBazaProdukcja.Encje.Przydział.Wczytaj_WgStanowiskoPracownika(out przydzialy1, Program.BazaProdukcji, stanowisko.Id))
                    if (adBazaProdukcja.Encje.Przydział.Wczytaj_WgStanowiskoPracownika(out przydzialy2, Program.BazaProdukcji, stanowisko.Ojciec_Id))
                    {
                        element.Text += String.Format("<br><size=11>Zadań w toku: {0}, w kolejce: {1} {2}</size=18>",
                            przydzialy1.Where(p => p.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.Akord_W_toku ||
                                                   p.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.W_tolku ||
                                                   p.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.Spauzowane).Count(),
                            przydzialy1.Where(p => p.StatusPrzydzialu != adBazaProdukcja.Encje.StatusPrzydzialu.Akord_W_toku &&
                                                   p.StatusPrzydzialu != adBazaProdukcja.Encje.StatusPrzydzialu.W_tolku &&
                                                   p.StatusPrzydzialu != adBazaProdukcja.Encje.StatusPrzydzialu.Spauzowane).Count(),
                            przydzialy2.Count() == 0 ? "" : "+ " + przydzialy2.Count()
                            );
                        // A tile with no assignments at all, neither its own nor the parent's, has
                        // both gradient colours greyed.
                        if (przydzialy1.Where(p => p.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.Akord_W_toku ||
                                                   p.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.W_tolku ||
                                                   p.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.Spauzowane).Count() +
                            przydzialy1.Where(p => p.StatusPrzydzialu != adBazaProdukcja.Encje.StatusPrzydzialu.Akord_W_toku &&
                                                   p.StatusPrzydzialu != adBazaProdukcja.Encje.StatusPrzydzialu.W_tolku &&
                                                   p.StatusPrzydzialu != adBazaProdukcja.Encje.StatusPrzydzialu.Spauzowane).Count() + przydzialy2.Count() == 0)
                        {
                            ramka.AppearanceItem.Normal.BackColor = Produkcja.Interfejs.Kontrolki.Kolorystyka.WyszarzTrocheKolor(ramka.AppearanceItem.Normal.BackColor);
                            ramka.AppearanceItem.Normal.BackColor2 = Produkcja.Interfejs.Kontrolki.Kolorystyka.WyszarzTrocheKolor(ramka.AppearanceItem.Normal.BackColor2);
                        }
                    }
            }
            element.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;

        }
        /// <summary>
        /// Adds the tile that switches the filter. Its null Tag keeps OdswiezKafelkiPracownikow
        /// from treating it as a station tile.
        /// </summary>
        private void WstawFiltr()
        {
            DevExpress.XtraEditors.TileItem nowy = new DevExpress.XtraEditors.TileItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Glowne));

            tileGroup7.Items.Add(nowy);

            nowy.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            nowy.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            nowy.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            nowy.AppearanceItem.Normal.Options.UseBackColor = true;

            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            tileItemElement4.Text = "<size=22>pokaż/ukryj<br>stanowiska</size>";
            tileItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;

            nowy.Elements.Add(tileItemElement4);
            nowy.IsLarge = true;
            nowy.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.Ramka_ItemClick);
            nowy.Tag = null;
        }
        /// <summary>
        /// Toggles between no filter and the configured one, then rebuilds everything, including
        /// the counts and sizes.
        /// </summary>
        private void Ramka_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (filtruj != Produkcja.UstawieniaProdukcja.FiltrPracownikow.Brak)
            {
                filtruj = Produkcja.UstawieniaProdukcja.FiltrPracownikow.Brak;
            }
            else
            {
                filtruj = Ustawienia.Handler.ParametryOgolne.FiltrPracownikowNaSR;
            }
            PrzygotujEkranWyboruPracowników();
        }
        /// <summary>
        /// While a tile is being handled, the whole tile control is disabled. The RFID poll checks
        /// f_pracownicy.Enabled, so it cannot open a station at the same time. DoEvents lets the
        /// disabled state be processed before the open starts.
        /// </summary>
        private void Pracownik_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (f_pracownicy.Enabled)
            {
                f_pracownicy.Enabled = false;
                ((DevExpress.XtraEditors.TileItem)sender).Enabled = false;
                Application.DoEvents();
                PokazPracownika((adBazaProdukcja.Encje.Stanowisko)((DevExpress.XtraEditors.TileItem)sender).Tag);
                ((DevExpress.XtraEditors.TileItem)sender).Enabled = true;
                f_pracownicy.Enabled = true;
            }
        }
        /// <summary>
        /// Selects the station's tab when it is open; otherwise opens it, passing pr on to
        /// OtworzZakladke.
        /// </summary>
        private void PokazPracownika(adBazaProdukcja.Encje.Stanowisko st, adBazaProdukcja.Encje.Pracownik pr = null)
        {
            if (zakladki.Keys.Count(z => z.Id == st.Id) > 0)
            {
                DevExpress.XtraTab.XtraTabPage strona = zakladki.Where(z => z.Key.Id == st.Id).SingleOrDefault().Value;
                // Setting SelectedTabPage to the page that is already selected raises no change
                // event, so the handler is called directly to show the PIN pad.
                if (f_zakladki.SelectedTabPage == strona)
                    f_zakladki_SelectedPageChanged(null, null);
                try
                {
                    f_zakladki.SelectedTabPage = strona;
                }
                catch { }
            }
            else
                OtworzZakladke(st, pr);
        }
        /// <summary>
        /// Shows the labels tab with its filter cleared and its list reloaded.
        /// </summary>
        private void f_zak_drukowanie_Click(object sender, EventArgs e)
        {
            xtraTabPage2.PageVisible = true;
            f_zakladki.SelectedTabPage = xtraTabPage2;

            z_WyborEtykiety1.f_filtr.Text = "";
            z_WyborEtykiety1.Etykiety_OdswiezListe2();
        }

        /// <summary>
        /// Handler of f_timer_3s, whose interval is 3000 ms, so pauzaDrukowania counts 3-second
        /// ticks: 5 is about 15 s, 15 about 45 s, 20 about 60 s and 60 about 3 minutes. Only the
        /// first queue that holds an entry is served in a tick; a tick that finds none
        /// ends with the 60-tick wait.
        /// </summary>
        private void f_timer_2s_Tick(object sender, EventArgs e)
        {
            #region Drukowanie etykiet
            // A tick while the countdown is positive only decrements it, so a wait of n skips n
            // ticks and polls on the next one. For example, 5 skips five ticks and polls on the
            // sixth, about 18 s later.
            if (pauzaDrukowania > 0)
            {
                pauzaDrukowania--;
                return;
            }
            // The long wait is the default; each branch that handles an entry overrides it before
            // returning.
            pauzaDrukowania = 60;
            adBazaProdukcja.Encje.EtykietaPozycjiZlecenia[] ep;
            adBazaProdukcja.Encje.Produkcja[] pz;
            adBazaProdukcja.Encje.Paleta[] pa;
            adBazaProdukcja.Encje.Naklejka[] na;
            // Queues are checked in order: EtykietaPozycjiZlecenia, Produkcja, Paleta, then
            // Naklejka. Each is loaded with PrzekierowanaDoDruku and this station's Id, and only
            // the lowest-Id entry of the first non-empty queue is handled in a tick.
            if (adBazaProdukcja.Encje.EtykietaPozycjiZlecenia.Wczytaj_WgDrukowania(out ep, Program.BazaProdukcji, 
                adBazaProdukcja.Encje.FlagaDrukowania.PrzekierowanaDoDruku, Ustawienia.Handler.WybranaStacja.Id))
            {
                if (ep.Count() > 0)
                {
                    adBazaProdukcja.Encje.EtykietaPozycjiZlecenia epz = ep.OrderBy(x => x.Id).First();

                    // The entry is flagged Drukuje and saved before the print call, so the stored
                    // record shows it as being printed while the call runs.
                    epz.FlagaDrukowania = adBazaProdukcja.Encje.FlagaDrukowaniaEtykiety.Drukuje;
                    epz.ZapiszTylkoFlagaDrukowaniaIStacjaIlosc();

                    bool czyWydrukowane;
                    // A false result sets the 15-tick wait; otherwise the 5-tick wait follows.
                    if (Produkcja.IndywidualneRozwiazania.Cyvavo.RI_Zawieszki.DrukujEtykiete(out czyWydrukowane, new adBazaProdukcja.Encje.EtykietaPozycjiZlecenia[] { epz }, Ustawienia.Handler.WybranaStacja))
                    {
                        
                    }
                    else
                    {
                        pauzaDrukowania = 15;
                        return;
                    }
                    pauzaDrukowania = 5;
                    return;
                }
            }
            if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgDrukowania(out pz, Program.BazaProdukcji, 
                        adBazaProdukcja.Encje.FlagaDrukowania.PrzekierowanaDoDruku, Ustawienia.Handler.WybranaStacja.Id))
            {
                if (pz.Count() > 0)
                {
                    adBazaProdukcja.Encje.Produkcja entry = pz.OrderBy(x => x.Id).First();

                    adBazaProdukcja.Encje.WzorWydruku wzor;
                    // The template is chosen by precedence: the WzorEtykietyWP setting, or BRAK
                    // when that is Nieznany. The production norm's template wins over both when
                    // the norm is set and its template is not Nieznany.
                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP != adBazaProdukcja.Encje.WzorWydruku.Nieznany)
                        wzor = Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP;
                    else
                        wzor = adBazaProdukcja.Encje.WzorWydruku.BRAK;
                    if (entry.Przydzial.NormaProdukcji != null && entry.Przydzial.NormaProdukcji.WzorWydruku != adBazaProdukcja.Encje.WzorWydruku.Nieznany)
                        wzor = entry.Przydzial.NormaProdukcji.WzorWydruku;
                                        
                    string wynik;
                    // The quantity printed is IloscNaWydruku when it is nonzero, else Ilosc; for
                    // example, IloscNaWydruku 0 and Ilosc 50 print 50. A nonzero IloscNaWydruku2
                    // leads to a second print call after a successful first one.
                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykiete(out wynik, entry, entry.IloscNaWydruku.NaDecimal() == 0M ? entry.Ilosc : entry.IloscNaWydruku, wzor, Ustawienia.Handler.WybranaStacja.DrukarkaEtykiet, Ustawienia.Handler.WybranaStacja, Program.BazaProdukcji))
                    {
                        if (entry.IloscNaWydruku2.NaDecimal() != 0M)
                        {
                            if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykiete(out wynik, entry, entry.IloscNaWydruku.NaDecimal() == 0M ? entry.Ilosc : entry.IloscNaWydruku2, wzor, Ustawienia.Handler.WybranaStacja.DrukarkaEtykiet, Ustawienia.Handler.WybranaStacja, Program.BazaProdukcji))
                            {
                                
                            }
                            else
                            {
                                entry.FlagaDrukowania = adBazaProdukcja.Encje.FlagaDrukowania.Wydrukowano;
                                entry.DataWydruku = Program.BazaProdukcji.CzasSerwera();
                                entry.StacjaRoboczaWydruku = Ustawienia.Handler.WybranaStacja;
                                entry.ZapiszTylkoFlagaDrukowaniaIStacja();
                                pauzaDrukowania = 15;
                                return;
                            }
                        }
                        else
                        {
                            
                        }
                    }
                    else
                    {
                        // After a failed print, the entry gets flag Wydrukowano together with the
                        // server time and the station and is saved. It then no longer carries the
                        // PrzekierowanaDoDruku flag passed to the query, and the 15-tick wait is
                        // set.
                        entry.FlagaDrukowania = adBazaProdukcja.Encje.FlagaDrukowania.Wydrukowano;
                        entry.DataWydruku = Program.BazaProdukcji.CzasSerwera();
                        entry.StacjaRoboczaWydruku = Ustawienia.Handler.WybranaStacja;
                        entry.ZapiszTylkoFlagaDrukowaniaIStacja();

                        pauzaDrukowania = 15;
                        return;
                    }
                    pauzaDrukowania = 5;
                    return;
                }
            }
            if (adBazaProdukcja.Encje.Paleta.Wczytaj_WgDrukowania(out pa, Program.BazaProdukcji, 
                adBazaProdukcja.Encje.FlagaDrukowania.PrzekierowanaDoDruku, Ustawienia.Handler.WybranaStacja.Id))
            {
                if (pa.Count() > 0)
                {
                    adBazaProdukcja.Encje.Paleta entry = pa.OrderBy(x => x.Id).First();

                    adBazaProdukcja.Encje.WzorWydruku wzor;
                    // Pallet template precedence: the WzorEtykietyPAL setting (or BRAK), then the
                    // pallet norm's template, then the packing method's template. A later one wins
                    // whenever it is set and not Nieznany.
                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyPAL != adBazaProdukcja.Encje.WzorWydruku.Nieznany)
                        wzor = Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyPAL;
                    else
                        wzor = adBazaProdukcja.Encje.WzorWydruku.BRAK;
                    if (entry.NormaProdukcjiPalety != null && entry.NormaProdukcjiPalety.WzorWydrukuPalet != adBazaProdukcja.Encje.WzorWydruku.Nieznany)
                        wzor = entry.NormaProdukcjiPalety.WzorWydrukuPalet;
                    if (entry.SposobPakowania != null && entry.SposobPakowania.WzorWydruku != adBazaProdukcja.Encje.WzorWydruku.Nieznany)
                        wzor = entry.SposobPakowania.WzorWydruku;

                    string wynik;
                    // The quantity passed is IloscPozostalaBezDokNULL, computed with the
                    // SledzenieSerii setting.
                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykiete(out wynik, entry, entry.IloscPozostalaBezDokNULL(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii), wzor, Ustawienia.Handler.WybranaStacja.DrukarkaEtykiet, Ustawienia.Handler.WybranaStacja, Program.BazaProdukcji))
                    {
                    }
                    else
                    {
                        entry.FlagaDrukowania = adBazaProdukcja.Encje.FlagaDrukowania.Wydrukowano;
                        entry.DataWydruku = Program.BazaProdukcji.CzasSerwera();
                        entry.StacjaRoboczaWydruku = Ustawienia.Handler.WybranaStacja;
                        entry.ZapiszTylkoFlagaDrukowaniaIStacja();

                        pauzaDrukowania = 15;
                        return;
                    }
                    pauzaDrukowania = 5;
                    return;
                }
            }
            if (adBazaProdukcja.Encje.Naklejka.Wczytaj_WgDrukowania(out na, Program.BazaProdukcji, 
                adBazaProdukcja.Encje.FlagaDrukowania.PrzekierowanaDoDruku, Ustawienia.Handler.WybranaStacja.Id))
            {
                if (na.Count() > 0)
                {
                    adBazaProdukcja.Encje.Naklejka entry = na.OrderBy(x => x.Id).First();
                    // NAKeleton stickers go through DrukujEtykieteNaklejki with the WzorEtykietyWP
                    // template. On success only the flag is set and saved; on failure the date and
                    // station are stored as well.
                    if (entry.Rodzaj == adBazaProdukcja.Encje.RodzajNaklejki.NAKeleton)
                    {
                        string wynik;
                        if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykieteNaklejki(out wynik, entry, entry.Ilosc, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP, Ustawienia.Handler.WybranaStacja.DrukarkaEtykiet, Program.BazaProdukcji))
                        {
                            entry.FlagaDrukowania = adBazaProdukcja.Encje.FlagaDrukowania.Wydrukowano;
                            entry.ZapiszTylkoFlagaDrukowaniaIStacja();
                        }
                        else
                        {
                            entry.FlagaDrukowania = adBazaProdukcja.Encje.FlagaDrukowania.Wydrukowano;
                            entry.DataWydruku = Program.BazaProdukcji.CzasSerwera();
                            entry.StacjaRoboczaWydruku = Ustawienia.Handler.WybranaStacja;
                            entry.ZapiszTylkoFlagaDrukowaniaIStacja();
                            pauzaDrukowania = 15;
                        }
                    }
                    else
                    {
                        // Other stickers use the WzorNaklejki setting, or BRAK when that is
                        // Nieznany.
                        adBazaProdukcja.Encje.WzorWydruku wzor;
                        if (Ustawienia.Handler.ParametryBibliotekiPlikow.WzorNaklejki != adBazaProdukcja.Encje.WzorWydruku.Nieznany)
                            wzor = Ustawienia.Handler.ParametryBibliotekiPlikow.WzorNaklejki;
                        else
                            wzor = adBazaProdukcja.Encje.WzorWydruku.BRAK;

                        string wynik;
                        if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykiete(out wynik, entry, entry.Ilosc, wzor, Ustawienia.Handler.WybranaStacja.DrukarkaEtykiet, Ustawienia.Handler.WybranaStacja, Program.BazaProdukcji))
                        {
                            pauzaDrukowania = 10;
                        }
                        else
                        {
                            entry.FlagaDrukowania = adBazaProdukcja.Encje.FlagaDrukowania.Wydrukowano;
                            entry.DataWydruku = Program.BazaProdukcji.CzasSerwera(); 
                            entry.StacjaRoboczaWydruku = Ustawienia.Handler.WybranaStacja;
                            entry.ZapiszTylkoFlagaDrukowaniaIStacja();
                            pauzaDrukowania = 15;
                        }
                    }
                    pauzaDrukowania = 5;
                    return;
                }
            }
            else if (pauzaDrukowania > 20) pauzaDrukowania = 20;
            #endregion
        }
        
        /// <summary>
        /// Returns the name shown on tiles, chosen by RodzajeKafelkowPracownikow. A null worker
        /// gives "", and an unmatched setting falls back to Identyfikator. Example: ImieNazwisko
        /// gives Imie, a space, then Nazwisko, and NazwiskoImie gives the reverse.
        /// </summary>
        private string NazwaPracownika(adBazaProdukcja.Encje.Pracownik pracownik)
        {
            if (pracownik == null) return "";

            if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow ==
                Produkcja.UstawieniaProdukcja.RodzajeKafelkowPracownikow.Identyfikator) return pracownik.Identyfikator;
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow ==
                Produkcja.UstawieniaProdukcja.RodzajeKafelkowPracownikow.ImieNazwisko) return pracownik.Imie + " " + pracownik.Nazwisko;
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow ==
                Produkcja.UstawieniaProdukcja.RodzajeKafelkowPracownikow.INazwisko) return pracownik.Imie.Inicjal() + pracownik.Nazwisko;
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow ==
                Produkcja.UstawieniaProdukcja.RodzajeKafelkowPracownikow.ImieN) return pracownik.Imie + " " + pracownik.Nazwisko.Inicjal();
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow ==
                Produkcja.UstawieniaProdukcja.RodzajeKafelkowPracownikow.NazwiskoImie) return pracownik.Nazwisko + " " + pracownik.Imie;
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow ==
                Produkcja.UstawieniaProdukcja.RodzajeKafelkowPracownikow.NImie) return pracownik.Nazwisko.Inicjal() + pracownik.Imie;
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow ==
                Produkcja.UstawieniaProdukcja.RodzajeKafelkowPracownikow.NazwiskoI) return pracownik.Nazwisko + " " + pracownik.Imie.Inicjal();
            else
                return pracownik.Identyfikator;
        }

        /// <summary>
        /// Polls the reader once per tick. Every tick's reading, even an empty one, overwrites rfid
        /// and resets rfidPracownik, so an unconsumed reading stays pending only until the next
        /// tick.
        /// </summary>
        private void f_timer_rfid_Tick(object sender, EventArgs e)
        {
            bool wylaczone = false;
            try
            {
                string apdu = RFIDmonitor.Handler.GetAPDU();
                rfid = apdu;
                rfidPracownik = null;

                if (f_zakladki.SelectedTabPage == xtraTabPage4) //Czekanie na RFID z poziomu karty logowania
                {
                    if (apdu.Length > 0)
                    {
                        if (f_pracownicy.Enabled)
                        {
                            // The tiles are disabled for the lookup, which also blocks
                            // Pracownik_ItemClick. wylaczone lets the catch re-enable them if
                            // anything throws.
                            f_pracownicy.Enabled = false;
                            wylaczone = true;

                            adBazaProdukcja.Encje.Stanowisko[] wszystkieStanowiska;
                            if (adBazaProdukcja.Encje.Stanowisko.Wczytaj_Wszystkie(out wszystkieStanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                                if (wszystkieStanowiska != null)
                                {
                                    // The first match wins: an active station in mode NONE with
                                    // role Pracownik whose worker is of kind Normalny and has this
                                    // non-empty card number.
                                    var stanowiskaKarty = wszystkieStanowiska.Where(s => s.Aktywne == true &&
                                                s.Tryb == adBazaProdukcja.Encje.TrybStanowiska.NONE &&
                                                s.Rola == adBazaProdukcja.Encje.Rola.Pracownik &&
                                                s.Pracownik != null &&
                                                s.Pracownik.Rodzaj == adBazaProdukcja.Encje.RodzajPracownika.Normalny &&
                                                s.Pracownik.RFID == apdu &&
                                                s.Pracownik.RFID != "").ToArray();
                                    if (stanowiskaKarty.Count() > 0)
                                        PokazPracownika(stanowiskaKarty[0]);
                                    else
                                    {
                                        adBazaProdukcja.Encje.Pracownik[] pp;
                                        // Otherwise the card must belong to exactly one active
                                        // normal worker who has a PIN or RFID login stamp in the
                                        // 72 hours before server time. When the newest such login
                                        // stamp's station is active and Wspoldzielone, the worker
                                        // is stored in rfidPracownik. The tab is then opened for
                                        // the station of the newest stamp of any kind in that
                                        // period.
                                        if (adBazaProdukcja.Encje.Pracownik.Wczytaj_WgRFIDaktywny(out pp, Program.BazaProdukcji, apdu, adBazaProdukcja.Encje.RodzajPracownika.Normalny))
                                            if (pp != null)
                                            {
                                                if (pp.Count() == 1)
                                                {
                                                    //Sprawdzić czy odbicie nie było za długo temu
                                                    adBazaProdukcja.Encje.Stempel[] st;
                                                    if (adBazaProdukcja.Encje.Stempel.WczytajWgPracownikaZOkresu(out st, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, pp[0], Program.BazaProdukcji.CzasSerwera().AddHours(-72), null))
                                                        if (st != null)
                                                        {
                                                            if (st.Count(t => t.Rodzaj == adBazaProdukcja.Encje.RodzajStempa.LogowaniePinem ||
                                                                t.Rodzaj == adBazaProdukcja.Encje.RodzajStempa.LogowanieRFID) > 0)
                                                            {
                                                                adBazaProdukcja.Encje.Stempel[] stemple = st.Where(t => t.Rodzaj == adBazaProdukcja.Encje.RodzajStempa.LogowaniePinem ||
                                                                                            t.Rodzaj == adBazaProdukcja.Encje.RodzajStempa.LogowanieRFID).ToArray();
                                                                if (stemple.Count() > 0 && stemple.OrderByDescending(t => t.Data).First().Stanowisko.Aktywne &&
                                                                    stemple.OrderByDescending(t => t.Data).First().Stanowisko.Tryb == adBazaProdukcja.Encje.TrybStanowiska.Wspoldzielone)
                                                                {
                                                                    rfidPracownik = pp[0];
                                                                    PokazPracownika(st.OrderByDescending(t => t.Data).First().Stanowisko, pp[0]);
                                                                }
                                                            }
                                                        }

                                                }
                                            }
                                    }
                                }
                            // Tiles are re-enabled on the normal path; the catch covers the
                            // exception path.
                            f_pracownicy.Enabled = true;
                        }
                    }
                }
                else //Logowanie z karty pracowania
                {
                    // Runs only on a station tab: its name must be "_STANOWISKO_", it must hold
                    // exactly one Z_Pracownik, and the first row of that control's f_tab must have
                    // nonzero height. Otherwise the reading is ignored here.
                    if (f_zakladki != null && f_zakladki.SelectedTabPage != null && f_zakladki.SelectedTabPage.Controls != null &&
                        f_zakladki.SelectedTabPage.Name == "_STANOWISKO_" && f_zakladki.SelectedTabPage.Controls.Count == 1 &&
                        f_zakladki.SelectedTabPage.Controls[0] is Z_Pracownik &&
                        ((Z_Pracownik)f_zakladki.SelectedTabPage.Controls[0]).f_tab != null && ((Z_Pracownik)f_zakladki.SelectedTabPage.Controls[0]).f_tab.RowStyles != null &&
                        ((Z_Pracownik)f_zakladki.SelectedTabPage.Controls[0]).f_tab.RowStyles[0].Height != 0)
                    {

                        if (f_pracownicy.Enabled)
                        {
                            f_pracownicy.Enabled = false;
                            wylaczone = true;

                            if (apdu.Length > 0)
                            {
                                adBazaProdukcja.Encje.Stanowisko[] wszystkieStanowiska;
                                if (adBazaProdukcja.Encje.Stanowisko.Wczytaj_Wszystkie(out wszystkieStanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                                    if (wszystkieStanowiska != null)
                                    {
                                        // The same direct match as on the tiles tab, so a card
                                        // whose worker has an own station switches to that
                                        // station's tab.
                                        var stanowiskaKarty = wszystkieStanowiska.Where(s => s.Aktywne == true &&
                                                s.Tryb == adBazaProdukcja.Encje.TrybStanowiska.NONE &&
                                                s.Rola == adBazaProdukcja.Encje.Rola.Pracownik &&
                                                s.Pracownik != null &&
                                                s.Pracownik.Rodzaj == adBazaProdukcja.Encje.RodzajPracownika.Normalny &&
                                                s.Pracownik.RFID == apdu &&
                                                s.Pracownik.RFID != "").ToArray();
                                        if (stanowiskaKarty.Count() > 0)
                                            PokazPracownika(stanowiskaKarty[0]);
                                        else
                                        {

                                            // Failing that, the card can log onto the current
                                            // tab's station when it is active and Wspoldzielone.
                                            // Exactly one active normal worker must have the card,
                                            // and that worker must not be among the shift workers
                                            // of any active station.
                                            Z_Pracownik zp = (Z_Pracownik)f_zakladki.SelectedTabPage.Controls[0];
                                            var stanowiskoZakladki = zp.Stanowisko;
                                            if (stanowiskoZakladki.Aktywne && stanowiskoZakladki.Tryb == adBazaProdukcja.Encje.TrybStanowiska.Wspoldzielone)
                                            {
                                                adBazaProdukcja.Encje.Pracownik[] pp;
                                                if (adBazaProdukcja.Encje.Pracownik.Wczytaj_WgRFIDaktywny(out pp, Program.BazaProdukcji, apdu,
                                                    adBazaProdukcja.Encje.RodzajPracownika.Normalny))
                                                    if (pp != null)
                                                    {
                                                        if (pp.Count() == 1 &&
                                                            wszystkieStanowiska.Count(s => s.Aktywne &&
                                                                s.PracownicyZmian().Count(x => x.Id == pp[0].Id) > 0) == 0)
                                                        {
                                                            rfidPracownik = pp[0];
                                                            PokazPracownika(stanowiskoZakladki, pp[0]);

                                                        }
                                                    }
                                            }
                                        }

                                    }
                            }
                            f_pracownicy.Enabled = true;
                        }
                    }
                }
                // A reading still pending at this point, meaning it was passed to no tab, holds
                // this tick for about one second (100 × 10 ms) while DoEvents keeps the window
                // responding.
                if (rfid != "")
                {
                    for (int i = 0; i < 100; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }
            catch { if (wylaczone) f_pracownicy.Enabled = true; }
        }
    }
}
