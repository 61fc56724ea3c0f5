/*
 * Shows production stations as a tree of managers, their brigades and the worker stations under
 * each brigade, with one column per shift and colouring for the shift in progress.
 * Stanowiska_Przygotuj must run first: it creates the two buffers, sets the caller's role and
 * adjusts buttons, columns and tabs, then loads the selected page. Stanowiska_OdswiezListe clears
 * the buffers, reloads every station and rebuilds the tree according to the role. The add, edit,
 * shift and rotation actions change data through dialogs or the database and then rebuild the tree
 * the same way, while the two style handlers colour cells from the station held in each node's
 * Tag.
 */
using tordeTo;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Encje = adBazaProdukcja.Encje;
using adKontrolki.Okna;
using Produkcja.Interfejs.Kontrolki;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;

namespace Produkcja.Interfejs.Kierownictwo.Stanowiska
{
    public partial class Z_Stanowiska : UserControl
    {
        /// <summary>
        /// Entity cache passed to Wczytaj_Wszystkie. It is created once in Stanowiska_Przygotuj and
        /// cleared at the start of every refresh.
        /// </summary>
        Encje._Buffor buffor;
        /// <summary>
        /// Second buffer from the Kadry database, filled with worker contracts and calendars during
        /// each refresh.
        /// </summary>
        private IBufforERP bufforGT;
        /// <summary>
        /// Role passed to Stanowiska_Przygotuj; it decides which buttons work and which branch of
        /// the tree is built.
        /// </summary>
        Encje.Rola St_rola;
        /// <summary>
        /// Backing field of WidokPodstawowy; when true, brigade rows leave the hall and warehouse
        /// column empty.
        /// </summary>
        bool widokPodsawowy;

        public Z_Stanowiska()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before any refresh, because Stanowiska_OdswiezListe uses buffor and
        /// bufforGT without null checks and the designer already wires the tab-change handler that
        /// calls it.
        /// </summary>
        public void Stanowiska_Przygotuj(Encje.Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            // Buffers are created only on the first call, so calling this again keeps the same
            // caches.
            if (buffor == null) buffor = new Encje._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            if (bufforGT == null) bufforGT = Program.BazaKadry.NowyBuffor(Program.BazaKadry);
            St_rola = _rola;
            // The shift buttons appear only when Zmianowki is on and the role is Szef,
            // Kierownik or Brygadzista.
            if (St_rola == Encje.Rola.Szef) { if (Ustawienia.Handler.ParametryOgolne.Zmianowki) { f_ustalZmiane.Visible = true; f_zamienZmiany.Visible = true; } }
            // A production manager cannot add manager stations; shift buttons follow the same
            // Zmianowki rule as for Szef.
            if (St_rola == Encje.Rola.Kierownik) { f_St_dodaj_kierownika.Enabled = false; if (Ustawienia.Handler.ParametryOgolne.Zmianowki) { f_ustalZmiane.Visible = true; f_zamienZmiany.Visible = true; } }
            // A foreman can add neither manager nor foreman stations, only worker stations.
            if (St_rola == Encje.Rola.Brygadzista) { f_St_dodaj_kierownika.Enabled = false; f_St_dodaj_brygadziste.Enabled = false; if (Ustawienia.Handler.ParametryOgolne.Zmianowki) { f_ustalZmiane.Visible = true; f_zamienZmiany.Visible = true; } }
            // Serwisant gets a read-only view: edit and all three add buttons are disabled, and
            // the shift buttons stay hidden from the designer default.
            if (St_rola == Encje.Rola.Serwisant)
            {
                f_St_edytuj.Enabled = false;
                f_St_dodaj_kierownika.Enabled = false;
                f_St_dodaj_brygadziste.Enabled = false;
                f_St_dodaj_pracownika.Enabled = false;
            }
            // Shift columns beyond IloscZmian are hidden. For example, IloscZmian = 2 hides the
            // third and fourth shift columns and leaves columns for shifts 1 and 2.
            if (Ustawienia.Handler.ParametryOgolne.IloscZmian < 2) treeListColumn6.Visible = false;
            if (Ustawienia.Handler.ParametryOgolne.IloscZmian < 3) treeListColumn8.Visible = false;
            if (Ustawienia.Handler.ParametryOgolne.IloscZmian < 4) treeListColumn9.Visible = false;
            // With a single shift the second column keeps its designer caption "Osoba"; otherwise
            // it becomes the first shift's caption with its name and hours.
            if (Ustawienia.Handler.ParametryOgolne.IloscZmian > 1) treeListColumn4.Caption = "Zmiana 1.: " + Ustawienia.Handler.ParametryOgolne.Zmiany[0].Nazwa + " (" + Ustawienia.Handler.ParametryOgolne.Zmiany[0].GodzOd.HHmm() + "-" + Ustawienia.Handler.ParametryOgolne.Zmiany[0].GodzDo.HHmm() + ")";

            // These captions read Zmiany[1] to Zmiany[3] whatever IloscZmian is, so they expect
            // the shift list to hold at least four entries.
            treeListColumn6.Caption = "Zmiana 2.: " + Ustawienia.Handler.ParametryOgolne.Zmiany[1].Nazwa + " (" + Ustawienia.Handler.ParametryOgolne.Zmiany[1].GodzOd.HHmm() + "-" + Ustawienia.Handler.ParametryOgolne.Zmiany[1].GodzDo.HHmm() + ")";
            treeListColumn8.Caption = "Zmiana 3.: " + Ustawienia.Handler.ParametryOgolne.Zmiany[2].Nazwa + " (" + Ustawienia.Handler.ParametryOgolne.Zmiany[2].GodzOd.HHmm() + "-" + Ustawienia.Handler.ParametryOgolne.Zmiany[2].GodzDo.HHmm() + ")";
            treeListColumn9.Caption = "Zmiana 4.: " + Ustawienia.Handler.ParametryOgolne.Zmiany[3].Nazwa + " (" + Ustawienia.Handler.ParametryOgolne.Zmiany[3].GodzOd.HHmm() + "-" + Ustawienia.Handler.ParametryOgolne.Zmiany[3].GodzDo.HHmm() + ")";

            // Without the licence for registering workers on stations, or under the BHP licence,
            // the pairs tab is disabled and the tab strip hidden, so only the stations page shows;
            // otherwise the pairs control is prepared with the same role and modules.
            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.BHP
                || !Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.RejestracjaPracujacyNaPoszczegolnychStanowiskachProdukcyjnych])
            {
                xtraTabPage2.PageEnabled = false;
                xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            }
            else
                z_ParyStanowisk1.Pracownicy_Przygotuj(_rola, moduly);
            // The designer selects the first page before it subscribes this handler, so no
            // page-change event fires at start; calling it directly loads whichever page is
            // selected, and the null arguments are not read.
            xtraTabControl1_SelectedPageChanged(null, null);
        }
        /// <summary>
        /// Rebuilds the whole tree from the database, so any row state such as selection or
        /// expansion is lost and expansion is set again from each station's Aktywne flag.
        /// </summary>
        public void Stanowiska_OdswiezListe()
        {
            // Cached entities are dropped so that the reload reflects changes saved by the
            // dialogs.
            buffor.WyczyscBufory(false, false);
            bufforGT.WyczyscBufory();

            Encje.Stanowisko[] _stanowiska;
            try
            {
                // Any wait form still open is closed first so that ShowForm below does not meet
                // one already shown; errors are ignored here and in the next two blocks so the
                // splash never stops the refresh.
                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                    SplashScreenManager.CloseForm();
            }
            catch
            {
            }

            try
            {
                // Shows a wait form over this control while stations load.
                var waitFormType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                SplashScreenManager.ShowForm(this, waitFormType, false, false);
                SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                SplashScreenManager.Default.SetWaitFormDescription("Odświeżanie listy stanowisk");
            }
            catch
            {
            }

            // Old nodes are removed before loading, so if loading fails the tree stays empty.
            f_St_tree.Nodes.Clear();

            // Everything below runs only when all stations load; the buffer loads that follow fill
            // related data for the stations just read.
            if (Encje.Stanowisko.Wczytaj_Wszystkie(out _stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor))
            {
                // These loads follow the station read because they fill buffor with data related
                // to the stations it now holds.
                buffor.ZaladujHarmonogramyPracy();
                buffor.ZaladujPracownikowGT();
                buffor.ZaladujUzytkownik();
                buffor.ZaladujUzytkownikGT();
                buffor.ZaladujPracownik();

                // Contracts are loaded only for employees of worker stations whose time recording
                // is Kadry and who have a Kadry record; the two following calls take no arguments
                // and work from what this buffer then holds.
                bufforGT.ZaladujUmowyPracownikaWgPracownikow(_stanowiska.Where(st => st.Rola == Encje.Rola.Pracownik && st.Pracownik != null).Select(s => s.Pracownik).Where(p => p.RodzajEwidencjiCzasu == Encje.RodzajEwidencjiCzasu.Kadry && p.PracownikKadr != null).Select(p => p.PracownikKadr.Id).ToArray());
                bufforGT.ZaladujUmowyKalendarzyWgUmow();
                bufforGT.ZaladujKalendarze();



                // Szef, Serwisant and Analityk see every manager with their brigades
                // and workers. A production manager sees one branch, a foreman sees only his
                // brigades, and any other role gets an empty tree.
                if (St_rola == Encje.Rola.Szef || St_rola == Encje.Rola.Serwisant || St_rola == Encje.Rola.Analityk)
                    foreach (Encje.Stanowisko st in _stanowiska.Where(st => st.Rola == Encje.Rola.Kierownik).OrderBy(s => s.Nazwa))
                    {
                        // The nine values match the nine columns in order: name with role,
                        // assigned users (or "(nie przydzielono)"), three empty shift cells, empty
                        // hall cell, empty hours, Aktywne and Uwaga. Tag keeps the entity for the
                        // edit, style and shift handlers.
                        f_St_tree.Nodes.Add(new object[] { st.Nazwa + " - " + st.Rola.ToString(), (st.Uzytkownicy.Length > 0 ? string.Join(", ", st.Uzytkownicy.Select(u => u.ToString().Trim())) : "(nie przydzielono)"), "","","", "", "", st.Aktywne, st.Uwaga }).Tag = st;
                        // State images index imageList1: 0 manager, 1 foreman, 2 worker.
                        f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].StateImageIndex = 0;

                        // Brigades are the foreman stations whose Ojciec_Id is this manager's Id,
                        // sorted by name.
                        foreach (Encje.Stanowisko br in _stanowiska.Where(st2 => st2.Rola == Encje.Rola.Brygadzista && st2.Ojciec_Id == st.Id).OrderBy(s => s.Nazwa))
                        {
                            // With ProdukcjaHalami the name gets " [ location \ hall]". The hall
                            // column, e.g. hall "H1" with input warehouse "M1", no helper,
                            // in-production "M2" and output "M3", reads "H1: (M1 ->M2->M3)"; a
                            // missing in-production or output warehouse leaves its part empty.
                            f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes.Add(new object[] { br.Nazwa + " - " + br.Rola.ToString() + (Ustawienia.Handler.ParametryOgolne.ProdukcjaHalami ? " [ " + br.Hala.Lokalizacja.Symbol + " \\ " + br.Hala.Symbol + "]" : ""), (br.Uzytkownicy.Length > 0 ? string.Join(", ", br.Uzytkownicy.Select(u => u.ToString().Trim())) : "(nie przydzielono)"), "", "", "", WidokPodstawowy ? "" : br.Hala.Nazwa + ": (" + br.Hala.MagazynWejscia.Symbol + " " + (br.Hala.MagazynPomocniczy == null ? "" : "(" + br.Hala.MagazynPomocniczy.Symbol + ")") + "->" + br.Hala.MagazynWProdukcji?.Symbol + "->" + br.Hala.MagazynWyjscia?.Symbol + ")", "", br.Aktywne, br.Uwaga }).Tag = br;
                            f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes[f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes.Count - 1].StateImageIndex = 1;

                            // Worker stations whose parent is this brigade, sorted by name, form
                            // the third level.
                            foreach (Encje.Stanowisko st3 in _stanowiska.Where(st2 => st2.Rola == Encje.Rola.Pracownik && st2.Ojciec_Id == br.Id).OrderBy(s => s.Nazwa))
                            {
                                bool jestPracownik = false;
                                // Start and end only reach the hours column when jestPracownik
                                // comes back true, so these defaults are never shown.
                                DateTime s_od = DateTime.Now, s_do = DateTime.Now;
                                if (st3.Pracownik != null)
                                {
                                    // pobierz godziny pracy stanowiska
                                    st3.Pracownik.PobierzGodzinyPracy(out jestPracownik, out s_od, out s_do, Ustawienia.Handler.CzasNow);
                                }

                                // For a station in Wspoldzielone mode, the last worker logged in at server
                                // time is appended in brackets to the first-shift name.
                                f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes[f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes.Count - 1].Nodes.Add(new object[] { st3.Nazwa + " - " + (st3.Tryb == Encje.TrybStanowiska.NONE ? st3.Rola.ToString() : "Zespół"), (st3.Pracownik10 != null ? st3.Pracownik10.ToString() + (st3.Tryb == Encje.TrybStanowiska.Wspoldzielone && st3.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera(false)) != null ? " (" + st3.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera(false)).ToString() + ")" : "") : "(nie przydzielono)"), (st3.Pracownik20 != null ? st3.Pracownik20.ToString() : "(nie przydzielono)"), (st3.Pracownik30 != null ? st3.Pracownik30.ToString() : "(nie przydzielono)"), (st3.Pracownik40 != null ? st3.Pracownik40.ToString() : "(nie przydzielono)"), ((st3.Pracownik != null && st3.Pracownik.DomyslnaStacja != null) ? st3.Pracownik.DomyslnaStacja.Nazwa : "-"), (jestPracownik ? s_od.ToString("HH:mm") + " - " + s_do.ToString("HH:mm") : "-"), st3.Aktywne, st3.Uwaga }).Tag = st3;
                                // Nodes[Count - 1] at each level is the node added just before,
                                // because children are appended in order; this chain reaches the
                                // worker row added on the previous line.
                                f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes[f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes.Count - 1].Nodes[f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes[f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes.Count - 1].Nodes.Count - 1].StateImageIndex = 2;

                            }
                            // Only active brigades and managers are expanded, so inactive branches
                            // stay collapsed after every refresh.
                            if (br.Aktywne) f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes[f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes.Count - 1].Expanded = true;
                        }

                        if (st.Aktywne) f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Expanded = true;
                    }

                // rola kierownik produkcji
                if (St_rola == Encje.Rola.Kierownik)
                {
                    // A production manager sees only the first station in
                    // WybranyUzytkownikStanowisko, built with the same row layout as in the branch
                    // above.
                    Encje.Stanowisko st = Ustawienia.Handler.WybranyUzytkownikStanowisko[0];
                    f_St_tree.Nodes.Add(new object[] { st.Nazwa + " - " + st.Rola.ToString(), (st.Uzytkownicy.Length > 0 ? string.Join(", ", st.Uzytkownicy.Select(u => u.ToString().Trim())) : "(nie przydzielono)"), "", "", "", "", "", st.Aktywne, st.Uwaga }).Tag = st;
                    f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].StateImageIndex = 0;

                    // Same brigade and worker levels as for Szef, limited to this one manager's
                    // children.
                    foreach (Encje.Stanowisko br in _stanowiska.Where(st2 => st2.Rola == Encje.Rola.Brygadzista && st2.Ojciec_Id == st.Id).OrderBy(s => s.Nazwa))
                    {
                        f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes.Add(new object[] { br.Nazwa + " - " + br.Rola.ToString() + (Ustawienia.Handler.ParametryOgolne.ProdukcjaHalami ? " [ " + br.Hala.Lokalizacja.Symbol + " \\ " + br.Hala.Symbol + "]" : ""), (br.Uzytkownicy.Length > 0 ? string.Join(", ", br.Uzytkownicy.Select(u => u.ToString().Trim())) : "(nie przydzielono)"), "", "", "", WidokPodstawowy ? "" : br.Hala.Nazwa + ": (" + br.Hala.MagazynWejscia.Symbol + " " + (br.Hala.MagazynPomocniczy == null ? "" : "(" + br.Hala.MagazynPomocniczy.Symbol + ")") + "->" + br.Hala.MagazynWProdukcji?.Symbol + "->" + br.Hala.MagazynWyjscia?.Symbol + ")", "", br.Aktywne, br.Uwaga }).Tag = br;
                        f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes[f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes.Count - 1].StateImageIndex = 1;

                        foreach (Encje.Stanowisko st3 in _stanowiska.Where(st2 => st2.Rola == Encje.Rola.Pracownik && st2.Ojciec_Id == br.Id).OrderBy(s => s.Nazwa))
                        {
                            bool jestPracownik = false;
                            DateTime s_od = DateTime.Now, s_do = DateTime.Now;
                            if (st3.Pracownik != null)
                            {
                                // pobierz godziny pracy stanowiska
                                st3.Pracownik.PobierzGodzinyPracy(out jestPracownik, out s_od, out s_do, Ustawienia.Handler.CzasNow);
                            }

                            // A worker row shows the station name with "Zespół" when Tryb is not
                            // NONE, one employee per shift, the employee's default station or "-",
                            // and today's hours, e.g. "06:00 - 14:00", or "-" when
                            // PobierzGodzinyPracy reports no work.
                            f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes[f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes.Count - 1].Nodes.Add(new object[] { st3.Nazwa + " - " + (st3.Tryb == Encje.TrybStanowiska.NONE ? st3.Rola.ToString() : "Zespół"), (st3.Pracownik10 != null ? st3.Pracownik10.ToString() + (st3.Tryb == Encje.TrybStanowiska.Wspoldzielone && st3.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera(false)) != null ? " (" + st3.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera(false)).ToString() + ")" : "") : "(nie przydzielono)"), (st3.Pracownik20 != null ? st3.Pracownik20.ToString() : "(nie przydzielono)"), (st3.Pracownik30 != null ? st3.Pracownik30.ToString() : "(nie przydzielono)"), (st3.Pracownik40 != null ? st3.Pracownik40.ToString() : "(nie przydzielono)"), ((st3.Pracownik != null && st3.Pracownik.DomyslnaStacja != null) ? st3.Pracownik.DomyslnaStacja.Nazwa : "-"), (jestPracownik ? s_od.ToString("HH:mm") + " - " + s_do.ToString("HH:mm") : "-"), st3.Aktywne, st3.Uwaga }).Tag = st3;
                            f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes[f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes.Count - 1].Nodes[f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes[f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes.Count - 1].Nodes.Count - 1].StateImageIndex = 2;

                        }
                        if (br.Aktywne) f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes[f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes.Count - 1].Expanded = true;
                    }
                    if (st.Aktywne) f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Expanded = true;
                }

                // rola brygadzista
                if (St_rola == Encje.Rola.Brygadzista)
                {
                    // A foreman sees each foreman station for which WybranyUzytkownikStanowiska
                    // returns true, as top-level nodes with no manager above.
                    foreach (Encje.Stanowisko br in _stanowiska.Where(st => st.Rola == Encje.Rola.Brygadzista && Ustawienia.Handler.WybranyUzytkownikStanowiska(st.Id)).OrderBy(s => s.Nazwa))
                    {
                        // Same brigade row as above, except that the warehouse chain here is
                        // joined with " -> " including spaces.
                        f_St_tree.Nodes.Add(new object[] { br.Nazwa + " - " + br.Rola.ToString() + (Ustawienia.Handler.ParametryOgolne.ProdukcjaHalami ? " [ " + br.Hala.Lokalizacja.Symbol + " \\ " + br.Hala.Symbol + "]" : ""), (br.Uzytkownicy.Length > 0 ? string.Join(", ", br.Uzytkownicy.Select(u => u.ToString().Trim())) : "(nie przydzielono)"), "", "", "", WidokPodstawowy ? "" : br.Hala.Nazwa + ": (" + br.Hala.MagazynWejscia.Symbol + " " + (br.Hala.MagazynPomocniczy == null ? "" : "(" + br.Hala.MagazynPomocniczy.Symbol + ")") + " -> " + br.Hala.MagazynWProdukcji?.Symbol + " -> " + br.Hala.MagazynWyjscia?.Symbol + ")", "", br.Aktywne, br.Uwaga }).Tag = br;
                        f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].StateImageIndex = 1;

                        foreach (Encje.Stanowisko st3 in _stanowiska.Where(st => st.Rola == Encje.Rola.Pracownik && st.Ojciec_Id == br.Id).OrderBy(s => s.Nazwa))
                        {
                            bool jestPracownik = false;
                            DateTime s_od = DateTime.Now, s_do = DateTime.Now;
                            if (st3.Pracownik != null)
                            {
                                // pobierz godziny pracy stanowiska
                                st3.Pracownik.PobierzGodzinyPracy(out jestPracownik, out s_od, out s_do, Ustawienia.Handler.CzasNow);
                            }

                            // Worker rows go straight under the brigade node, so they are
                            // second-level here and get state image 2 on the next line.
                            f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes.Add(new object[] { st3.Nazwa + " - " + (st3.Tryb == Encje.TrybStanowiska.NONE ? st3.Rola.ToString() : "Zespół"), (st3.Pracownik10 != null ? st3.Pracownik10.ToString() + (st3.Tryb == Encje.TrybStanowiska.Wspoldzielone && st3.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera(false)) != null ? " (" + st3.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera(false)).ToString() + ")" : "") : "(nie przydzielono)"), (st3.Pracownik20 != null ? st3.Pracownik20.ToString() : "(nie przydzielono)"), (st3.Pracownik30 != null ? st3.Pracownik30.ToString() : "(nie przydzielono)"), (st3.Pracownik40 != null ? st3.Pracownik40.ToString() : "(nie przydzielono)"), ((st3.Pracownik != null && st3.Pracownik.DomyslnaStacja != null) ? st3.Pracownik.DomyslnaStacja.Nazwa : "-"), (jestPracownik ? s_od.ToString("HH:mm") + " - " + s_do.ToString("HH:mm") : "-"), st3.Aktywne, st3.Uwaga }).Tag = st3;
                            f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes[f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Nodes.Count - 1].StateImageIndex = 2;

                        }
                        // The brigade is expanded only when active, as in the other branches.
                        if (br.Aktywne) f_St_tree.Nodes[f_St_tree.Nodes.Count - 1].Expanded = true;
                    }
                }
            }
            try
            {
                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                    SplashScreenManager.CloseForm();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each add button opens the station dialog for a new station of its role and rebuilds the
        /// tree only when the dialog returns OK.
        /// </summary>
        private void f_St_dodaj_kierownika_Click(object sender, EventArgs e)
        {
            if (F_Stanowisko2.PopUp(Encje.Rola.Kierownik) == DialogResult.OK) { Stanowiska_OdswiezListe(); };
        }

        private void f_St_dodaj_pracownika_Click(object sender, EventArgs e)
        {
            if (F_Stanowisko2.PopUp(Encje.Rola.Pracownik) == DialogResult.OK) { Stanowiska_OdswiezListe(); };
        }

        private void f_St_dodaj_brygadziste_Click(object sender, EventArgs e)
        {
            if (F_Stanowisko2.PopUp(Encje.Rola.Brygadzista) == DialogResult.OK) { Stanowiska_OdswiezListe(); };
        }

        /// <summary>
        /// Edits the first selected node's station; an empty selection does nothing and any
        /// exception, for instance from a node whose Tag is not a station, is ignored.
        /// </summary>
        private void f_St_edytuj_Click(object sender, EventArgs e)
        {
            try
            {
                if (f_St_tree.Selection.Count > 0)
                    if (F_Stanowisko2.PopUp(((Encje.Stanowisko)f_St_tree.Selection[0].Tag).Id) == DialogResult.OK) { Stanowiska_OdswiezListe(); };
            }
            catch
            {
            }

        }

        private void f_St_tree_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 in the tree reloads the list.
            if (e.KeyCode == Keys.F5) Stanowiska_OdswiezListe();
        }

        /// <summary>
        /// Does nothing; the designer subscribes it to the tree's Click event.
        /// </summary>
        private void f_St_tree_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same as the edit button, but Serwisant is blocked here because the disabled button does
        /// not cover double-clicks.
        /// </summary>
        private void f_St_tree_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (St_rola != Encje.Rola.Serwisant)
                    if (f_St_tree.Selection.Count > 0)
                        if (F_Stanowisko2.PopUp(((Encje.Stanowisko)f_St_tree.Selection[0].Tag).Id) == DialogResult.OK) { Stanowiska_OdswiezListe(); };
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets per-cell background from the station's role and active flag; the selection tint at
        /// the end is applied on top of whatever colour was chosen.
        /// </summary>
        private void f_St_tree_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.Tag is Encje.Stanowisko)
            {
                Encje.Stanowisko _stanowisko = (Encje.Stanowisko)e.Node.Tag;
                if (_stanowisko.Rola == Encje.Rola.Kierownik)
                {
                    // Managers and foremen get their role's light colour lightened by 128 and
                    // darkened by 32 when inactive, at alpha 64.
                    e.Appearance.BackColor = Color.FromArgb(64, Kolorystyka.PrzyciemnijKolor(Kolorystyka.RozjasnijKolor(Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(_stanowisko.Rola)), 128), _stanowisko.Aktywne ? 0 : 32));
                    e.Appearance.BackColor2 = e.Appearance.BackColor;
                }
                if (_stanowisko.Rola == Encje.Rola.Brygadzista)
                {
                    e.Appearance.BackColor = Color.FromArgb(64, Kolorystyka.PrzyciemnijKolor(Kolorystyka.RozjasnijKolor(Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(_stanowisko.Rola)), 128), _stanowisko.Aktywne ? 0 : 32));
                    e.Appearance.BackColor2 = e.Appearance.BackColor;
                }
                // Worker rows colour the shift cell of the current shift green; every other cell
                // of the row gets a tint based on the Serwisant palette.
                if (_stanowisko.Rola == Encje.Rola.Pracownik)
                {
                    // Maps the four shift columns to shift indices 0 to 3; other columns stay at 0
                    // but are excluded by the column test below.
                    int aktualny_czas = 0;
                    if (e.Column == treeListColumn4) aktualny_czas = 0;
                    if (e.Column == treeListColumn6) aktualny_czas = 1;
                    if (e.Column == treeListColumn8) aktualny_czas = 2;
                    if (e.Column == treeListColumn9) aktualny_czas = 3;

                    // Example: with Zmianowki on and AktualnaZmiana = 2, only the "Zmiana 3." cell
                    // is light green; with Zmianowki off no cell turns green.
                    if (Ustawienia.Handler.ParametryOgolne.Zmianowki && aktualny_czas == _stanowisko.AktualnaZmiana && ((e.Column == treeListColumn4 || e.Column == treeListColumn6 || e.Column == treeListColumn8) || e.Column == treeListColumn9))
                    {
                        e.Appearance.BackColor = Color.LightGreen;
                        e.Appearance.BackColor2 = Color.LightGreen;
                    }
                    else
                    {
                        // Lightened by 64 instead of 128, and darkened by 32 when inactive, at
                        // alpha 64.
                        e.Appearance.BackColor = Color.FromArgb(64, Kolorystyka.PrzyciemnijKolor(Kolorystyka.RozjasnijKolor(Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(Encje.Rola.Serwisant)), 64), _stanowisko.Aktywne ? 0 : 32));
                        e.Appearance.BackColor2 = e.Appearance.BackColor;
                    }

                }

            }
            // Selected rows are darkened by 16 and 16 blue is added, over the colour set above.
            if (e.Node.Selected)
            {
                e.Appearance.BackColor = Kolorystyka.DodajKolory(Kolorystyka.PrzyciemnijKolor(e.Appearance.BackColor, 16), Color.FromArgb(0, 0, 16));
                e.Appearance.BackColor2 = e.Appearance.BackColor;
            }
        }

        /// <summary>
        /// Draws over shift cells of worker rows only while the shift's hours contain the current
        /// server time; other cells keep the style from f_St_tree_NodeCellStyle.
        /// </summary>
        private void f_St_tree_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.Zmianowki && (e.Column == treeListColumn4 || e.Column == treeListColumn6 || e.Column == treeListColumn8 || e.Column == treeListColumn9) && e.Node.Tag != null && e.Node.Tag is Encje.Stanowisko)
            {
                int aktualny_czas = 0;
                if (e.Column == treeListColumn4) aktualny_czas = 0;
                if (e.Column == treeListColumn6) aktualny_czas = 1;
                if (e.Column == treeListColumn8) aktualny_czas = 2;
                if (e.Column == treeListColumn9) aktualny_czas = 3;

                Encje.Stanowisko _stanowisko = (Encje.Stanowisko)e.Node.Tag;
                // The server time must lie between GodzOd and GodzDo, both inclusive; e.g. for a
                // 06:00-14:00 shift a server time of 10:30 frames every worker's cell in that
                // column.
                if (_stanowisko.Rola == Encje.Rola.Pracownik && Program.BazaProdukcji.CzasSerwera(false).TimeOfDay >= Ustawienia.Handler.ParametryOgolne.Zmiany[aktualny_czas].GodzOd && Program.BazaProdukcji.CzasSerwera(false).TimeOfDay <= Ustawienia.Handler.ParametryOgolne.Zmiany[aktualny_czas].GodzDo)
                {
                    // Green frame one pixel inside the bounds, so width and height are reduced by
                    // 1.
                    e.Graphics.DrawRectangle(Pens.Green, new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1));
                    // The station's current shift is filled light green; other cells in the
                    // running shift's column get a tint.
                    if (aktualny_czas == _stanowisko.AktualnaZmiana)
                    {
                        e.Graphics.FillRectangle(Brushes.LightGreen, new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2));
                        e.Appearance.BackColor = Color.Transparent;
                        e.Appearance.BackColor2 = Color.Transparent;
                        e.Appearance.Options.UseBackColor = false;
                    }
                    else
                    {
                        // Same colour as in the style handler, except that an inactive station is
                        // darkened by 64 rather than 32; the background options are then cleared
                        // so the cell's own background does not cover this fill.
                        Brush b = new SolidBrush(Color.FromArgb(64, Kolorystyka.PrzyciemnijKolor(Kolorystyka.RozjasnijKolor(Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(Encje.Rola.Serwisant)), 64), _stanowisko.Aktywne ? 0 : 64)));
                        e.Graphics.FillRectangle(b, new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2));
                        e.Appearance.BackColor = Color.Transparent;
                        e.Appearance.BackColor2 = Color.Transparent;
                        e.Appearance.Options.UseBackColor = false;
                    }


                }
            }
        }

        /// <summary>
        /// Assigns a shift to every selected active worker station through OddajStanowisko;
        /// Serwisant cannot use it and exceptions are ignored.
        /// </summary>
        private void f_ustalZmiane_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog lists only shifts with Id below IloscZmian and preselects the one
                // whose GodzOd to GodzDo range holds the server time, with the end excluded here;
                // none is preselected when no shift matches.
                if (St_rola != Encje.Rola.Serwisant)
                    using (adInputListBox<Encje.Zmiana> odp_zm = new adInputListBox<Encje.Zmiana>())
                        if (odp_zm.ShowDialog("Wybór zmiany pracy", "Wybierz zmianę pracy: ", Ustawienia.Handler.ParametryOgolne.Zmiany.Where(z => z.Id < Ustawienia.Handler.ParametryOgolne.IloscZmian).ToArray(), "", Ustawienia.Handler.ParametryOgolne.Zmiany.Where(z => z.Id < Ustawienia.Handler.ParametryOgolne.IloscZmian).Where(z => z.GodzOd <= Program.BazaProdukcji.CzasSerwera(false).TimeOfDay && z.GodzDo > Program.BazaProdukcji.CzasSerwera(false).TimeOfDay).FirstOrDefault()) == DialogResult.OK)
                        {

                            // Nothing happens without a selection, not even a refresh.
                            if (f_St_tree.Selection.Count > 0)
                            {
                                for (int i = 0; i < f_St_tree.Selection.Count; i++)
                                {
                                    if (f_St_tree.Selection[i].Tag != null && (f_St_tree.Selection[i].Tag is Encje.Stanowisko))
                                    {
                                        Encje.Stanowisko st = (Encje.Stanowisko)f_St_tree.Selection[i].Tag;
                                        // Manager, foreman and inactive stations among the
                                        // selection are skipped.
                                        if (st.Rola == Encje.Rola.Pracownik && st.Aktywne)
                                        {
                                            string powod;
                                            // The chosen shift's Id is passed with the shift count
                                            // and list; a failed call shows the returned reason
                                            // and the loop goes on with the next station.
                                            if (!Program.BazaProdukcji.OddajStanowisko(out powod, st.Id, Ustawienia.Handler.ParametryOgolne.IloscZmian, Ustawienia.Handler.ParametryOgolne.Zmiany, odp_zm.ResultValue.Id, false))
                                            {
                                                MessageBox.Show("Stanowisko " + st.ToString() + " " + powod, "Oddawanie Stanowiska", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                    }
                                }
                                // The tree is rebuilt once after all selected stations are
                                // handled.
                                Stanowiska_OdswiezListe();
                            }
                        }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads only the page that is now selected, so switching tabs always refetches its data.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1) { Stanowiska_OdswiezListe(); }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2) { z_ParyStanowisk1.adGridScheme1_ZaladujListe(null, null); }
        }

        /// <summary>
        /// Swaps the employees of two chosen shifts on every active worker station of one chosen
        /// brigade, saving each station and then rebuilding the tree.
        /// </summary>
        private void f_zamienZmiany_Click(object sender, EventArgs e)
        {
            // Stations are loaded twice without a buffer: the first array is narrowed to brigades
            // for the dialog, the second keeps every station to find the brigade's workers.
            if (Encje.Stanowisko.Wczytaj_Wszystkie(out Encje.Stanowisko[] _stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) && _stanowiska != null)
                if (Encje.Stanowisko.Wczytaj_Wszystkie(out Encje.Stanowisko[] _stanowiska2, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) && _stanowiska2 != null)
                {
                    // Only active brigades are offered.
                    _stanowiska = _stanowiska.Where(s => s.Rola == Encje.Rola.Brygadzista && s.Aktywne).ToArray();
                    // The narrowing follows the logged-in user's role, not St_rola: a manager sees
                    // only brigades under his first station, a foreman only his own brigades.
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == Encje.Rola.Kierownik) _stanowiska = _stanowiska.Where(s => s.Ojciec_Id == Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Id).ToArray();
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == Encje.Rola.Brygadzista) _stanowiska = _stanowiska.Where(s => Ustawienia.Handler.WybranyUzytkownikStanowiska(s.Id)).ToArray();

                    using (adInputListBox<Encje.Stanowisko> odp = new adInputListBox<Encje.Stanowisko>())
                        if (odp.ShowDialog("Wybór brygady", "Wybierz brygadę gdzie nastąpić ma rotacja:", _stanowiska, "(wybierz brygadę)", null) == DialogResult.OK)
                            if (odp.ResultValue != null)
                            {
                                // Both lists offer every entry of Zmiany, with the first and
                                // second shifts preselected.
                                using (adInputDoubleListBox<Encje.Zmiana, Encje.Zmiana> odp2 = new adInputDoubleListBox<Encje.Zmiana, Encje.Zmiana>())
                                    if (odp2.ShowDialog("Wybór zmian", "Wybierz zmiany między, którymi nastąpi zamiana:", Ustawienia.Handler.ParametryOgolne.Zmiany, "druga zmiana:", Ustawienia.Handler.ParametryOgolne.Zmiany, "(wybierz)", Ustawienia.Handler.ParametryOgolne.Zmiany[0], "(wybierz)", Ustawienia.Handler.ParametryOgolne.Zmiany[1], true) == DialogResult.OK)
                                        if (odp2.ResultValue != null && odp2.Result2Value != null)
                                        {
                                            // Only active worker stations whose parent is the
                                            // chosen brigade are changed.
                                            foreach (Encje.Stanowisko st in _stanowiska2.Where(s => s.Rola == Encje.Rola.Pracownik && s.Aktywne && s.Ojciec_Id == odp.ResultValue.Id))
                                            {
                                                // Both employees are read before any assignment, so
                                                // the swap does not lose one of them.
                                                Encje.Pracownik p1 = st.PracownikZmiany(odp2.ResultValue.Id);
                                                Encje.Pracownik p2 = st.PracownikZmiany(odp2.Result2Value.Id);

                                                // Example: shifts 0 and 1 with Pracownik10 = A and
                                                // Pracownik20 = B give Pracownik10 = B and
                                                // Pracownik20 = A; choosing the same shift twice
                                                // leaves the station unchanged.
                                                if (odp2.ResultValue.Id == 0) st.Pracownik10 = p2;
                                                if (odp2.ResultValue.Id == 1) st.Pracownik20 = p2;
                                                if (odp2.ResultValue.Id == 2) st.Pracownik30 = p2;
                                                if (odp2.ResultValue.Id == 3) st.Pracownik40 = p2;

                                                if (odp2.Result2Value.Id == 0) st.Pracownik10 = p1;
                                                if (odp2.Result2Value.Id == 1) st.Pracownik20 = p1;
                                                if (odp2.Result2Value.Id == 2) st.Pracownik30 = p1;
                                                if (odp2.Result2Value.Id == 3) st.Pracownik40 = p1;

                                                // The current shift moves with the swap, e.g.
                                                // AktualnaZmiana 0 becomes 1, so the green cell
                                                // stays on the same employee.
                                                if (st.AktualnaZmiana == odp2.ResultValue.Id) st.AktualnaZmiana = odp2.Result2Value.Id;
                                                else
                                                   if (st.AktualnaZmiana == odp2.Result2Value.Id) st.AktualnaZmiana = odp2.ResultValue.Id;

                                                // Each station is saved on its own.
                                                st.Zapisz(null, false);
                                            }
                                            // The tree is rebuilt only once the rotation loop has
                                            // finished.
                                            Stanowiska_OdswiezListe();
                                        }
                            }
                }
        }
    }
}
