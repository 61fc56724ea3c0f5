/*
 * Shows a modal window for recording a new measurement against a production assignment, or for
 * browsing and deactivating the assignment's existing active measurements. PopUp fills the form's
 * fields and, unless in view-only mode, creates the new Pomiar. It then adds one tab per active
 * measurement, newest first, and fills most tabs only when they are first selected, using each
 * editor's Tag as a "filled" flag. Each tile has a click and a press handler: the click one acts
 * only in tablet mode, the press one only outside it. Saving runs OK's validation passes, and the
 * bezAnuluj flag makes any close wait for a credential check until it is cleared.
 */
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using soldeRio;
using adWspolne;
using DevExpress.XtraTab;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Produkcja.Interfejs.Pracownicza.EkranZadania;
using Produkcja.IndywidualneRozwiazania;



namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_Pomiary : Form
    {
        Przydział przydzial;
        Stanowisko stanowisko;
        Pracownik pracownik;
        StacjaRobocza stacja;
        /// <summary>
        /// The measurement being created on the first tab; it stays null in view-only mode, which
        /// OK treats as a plain cancel.
        /// </summary>
        adBazaProdukcja.Encje.Pomiar pomiar;
        /// <summary>
        /// While true, FormClosing demands a credential confirmation before the window may close.
        /// It is cleared by a successful save or by the confirmed Anuluj path. USUN leaves it
        /// unchanged.
        /// </summary>
        bool bezAnuluj;    

        
        public F_Pomiary()
        {
            InitializeComponent();
        }

       

        /// <summary>
        /// Builds, fills and shows the window, and returns its dialog result. tylkoPodglad selects
        /// view-only mode: no new measurement is created, and existing ones may be deleted.
        /// _bezAnuluj arms the credential check on closing.
        /// </summary>
        public static System.Windows.Forms.DialogResult PopUp(Przydział _przydzial, Stanowisko _stanowisko, Pracownik _pracownik, StacjaRobocza _stacja, bool tylkoPodglad, bool _bezAnuluj)
        {
            using (F_Pomiary f = new F_Pomiary())
            {
                try
                {
                    try
                    {
                        // Any splash or wait form still visible is closed first. Errors there and
                        // in showing the new wait form are swallowed, so loading goes on without
                        // one.
                        try { if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); }
                        catch { }
                        System.Type type = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(f, type, false, false);
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Wczytywanie danych");
                    }
                    catch { }
                    // These must be set before any tab is built, because WstawZakladkePomiaru and
                    // the filling code read przydzial.NormaProdukcji.
                    f.przydzial = _przydzial;
                    f.stanowisko = _stanowisko;
                    f.pracownik = _pracownik;
                    f.stacja = _stacja;
                    f.bezAnuluj = _bezAnuluj;

                    if (!tylkoPodglad)
                    {
                        // A fresh unsaved record (Id 0): its creation time comes from the database
                        // server clock, and its measurement card comes from the assignment's
                        // production norm.
                        f.pomiar = new adBazaProdukcja.Encje.Pomiar(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                        {
                            Id = 0,
                            Buffor = null,
                            Aktywny = true,
                            DataUtworzenia = Program.BazaProdukcji.CzasSerwera(false),
                            KartaPomiarowa = _przydzial.NormaProdukcji.KartaPomiarowa,
                            Przydzial = _przydzial,
                            Raportujacy = _pracownik,
                            RodzajPomiaru = RodzajPomiaru.Zprodukcji,
                            StacjaRobocza = _stacja,
                            Stanowisko = _stanowisko,
                            StatusPomiaru = StatusPomiaru.Nowy,
                            Uwagi = ""
                        };

                        // Only the new-measurement editor gets true as the third argument; every
                        // existing measurement is filled with false.
                        f.z_Pomiar1.UzupelnijDane(f.pomiar, _przydzial.NormaProdukcji, true);

                        // The selected page here is the unsaved new measurement, which cannot be
                        // deleted, so the delete tile is hidden.
                        f.f_usun.Visible = false;

                        // Older measurements are appended after the "Nowy pomiar" page, newest
                        // first, and left unfilled (false); each is filled when first selected.
                        foreach (var p in f.przydzial.Pomiary.Where(x => x.Aktywny).OrderByDescending(x => x.DataUtworzenia))
                        {
                            f.WstawZakladkePomiaru(p, false);
                        }
                    }
                    else
                    {
                        f.pomiar = null;
                        // The new-measurement page is both disabled and hidden, so only existing
                        // measurements can be browsed.
                        f.xtraTabPage1.PageEnabled = false;
                        f.xtraTabPage1.PageVisible = false;
                        f.f_ok.Visible = false;
                        f.f_usun.Visible = false;
                        // Only the newest measurement's tab is filled at once. The delete tile
                        // becomes visible only if at least one active measurement exists.
                        bool pierwszy = true;
                        foreach (var p in f.przydzial.Pomiary.Where(x => x.Aktywny).OrderByDescending(x => x.DataUtworzenia))
                        {
                            f.WstawZakladkePomiaru(p, pierwszy);
                            pierwszy = false;
                            f.f_usun.Visible = true;
                        }

                    }
                    // Navigation stays disabled when there are no active measurements, since there
                    // are then no extra tabs to move to.
                    if (f.przydzial.Pomiary.Any(x => x.Aktywny))
                    {
                        f.f_nastepny.Enabled = true;
                        f.f_poprzedni.Enabled = true;
                    }
                }
                finally
                {
                    // The wait form is closed even if loading throws, before the modal dialog
                    // opens.
                    try { if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); }
                    catch { }
                }
                return f.ShowDialog();
            }
        }

        /// <summary>
        /// Adds a tab holding a Z_Pomiar editor for one saved measurement. With odswiez false, the
        /// editor is left empty and Tag stays false so SelectedPageChanging fills it later; with
        /// true, it is filled now and marked. The name "z_PomiarX" is what SelectedPageChanging and
        /// USUN search for, so it must not change.
        /// </summary>
        private void WstawZakladkePomiaru(adBazaProdukcja.Encje.Pomiar pom, bool odswiez)
        {
            Z_Pomiar z_p = new Z_Pomiar();
            z_p.Dock = System.Windows.Forms.DockStyle.Fill;
            z_p.Location = new System.Drawing.Point(0, 0);
            z_p.Margin = new System.Windows.Forms.Padding(0);
            z_p.Name = "z_PomiarX";
            z_p.Size = new System.Drawing.Size(1078, 501);
            z_p.TabIndex = 0;
            z_p.Tag = false;
            z_p.pomiar = pom;
            if (odswiez) 
            {
                z_p.UzupelnijDane(pom, przydzial.NormaProdukcji, false);
                z_p.Tag = true;
            }

            XtraTabPage wt = new DevExpress.XtraTab.XtraTabPage();
            wt.SuspendLayout();
            adXtraTabControl1.TabPages.Add(wt);
            wt.Controls.Add(z_p);
            wt.Image = global::Produkcja.Properties.Resources.M_PolaWlasneMD;
            wt.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            wt.Name = "xtraTabPageX";
            wt.Size = new System.Drawing.Size(1078, 621);
            // The number is computed after Add, so newest-first insertion gives descending
            // numbers. Example with 3 active measurements and the built-in page already present:
            // the first tab gives 3-2+2=3, then 3-3+2=2, then 1. A hidden built-in page still
            // counts in TabPages, so view mode numbers the same way. A line break then puts the
            // date and the reporter below.
            wt.Text = string.Format("{0}. {1}\n{2}", przydzial.Pomiary.Count(x => x.Aktywny) - adXtraTabControl1.TabPages.Count + 2, pom.DataUtworzenia.DataTimePL(), pom.Raportujacy);
            wt.ResumeLayout(false);
        }
        /// <summary>
        /// Tablet mode only. It cancels directly unless bezAnuluj is set; otherwise it requires
        /// credentials and clears the flag first, so FormClosing does not ask a second time.
        /// </summary>
        private void f_zamknij_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                if (!bezAnuluj)
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                else
                {
                    using (F_Poswiadczenie okno = new F_Poswiadczenie())
                    {
                        if (okno.ShowDialog(stanowisko) == System.Windows.Forms.DialogResult.OK)
                        {
                            bezAnuluj = false;
                            DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// The same close logic for non-tablet mode; it ignores presses on a disabled tile.
        /// </summary>
        private void f_zamknij_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (!f_zamknij.Enabled) return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                if (!bezAnuluj)
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                else
                {
                    using (F_Poswiadczenie okno = new F_Poswiadczenie())
                    {
                        if (okno.ShowDialog(stanowisko) == System.Windows.Forms.DialogResult.OK)
                        {
                            bezAnuluj = false;
                            DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        }
                    }
                }
            }

        }

        private void f_ok_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) OK();
        }

        /// <summary>
        /// Press path for non-tablet mode; a disabled tile does nothing.
        /// </summary>
        private void f_ok_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (!f_ok.Enabled) return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) OK();
        }

        /// <summary>
        /// Validates and saves the new measurement in three stages: required fields, value
        /// warnings, then the extra validation. Any refusal returns and leaves the window open. In
        /// view-only mode there is nothing to save, so the window just cancels.
        /// </summary>
        private void OK()
        {
            if (pomiar != null)
            {
                pomiar.Uwagi = z_Pomiar1.Uwagi;

                bool ok = true;
                // The first pass covers the card's active fields of the listed kinds and
                // visibilities that the norm also lists for measuring (matched by field index), in
                // display order. The first empty one stops the save with a message.
                foreach (var pw in pomiar.KartaPomiarowa.DefinicjaPol.Pola.Where(p => p.Aktywne && (p.Rodzaj == RodzajPola.SlownikPGT_Liczba || p.Rodzaj == RodzajPola.Haczyk || p.Rodzaj == RodzajPola.Tekst || p.Rodzaj == RodzajPola.Liczba || p.Rodzaj == RodzajPola.SlownikPGT_Data || p.Rodzaj == RodzajPola.SlownikPGT_Tekst || p.Rodzaj == RodzajPola.SlownikSQL_Data || p.Rodzaj == RodzajPola.SlownikSQL_Tekst || p.Rodzaj == RodzajPola.SlownikSQL_Liczba || p.Rodzaj == RodzajPola.Data) && (p.Widocznosc == WidocznoscPola.Wszedzie || p.Widocznosc == WidocznoscPola.PomiarWidocznyTylkoDoPodgladu || p.Widocznosc == WidocznoscPola.PomiarUkrytyPomocniczy || p.Widocznosc == WidocznoscPola.PomiarSumaKontrolna) && przydzial.NormaProdukcji.PolaDoPomiaru.Any(q => q.NumerPola == p.Index)).OrderBy(p => p.Kolejnosc))
                {
                    // First throws if the measurement has no own field with this index.
                    PoleWlasneObiektu pwo = pomiar.PolaWlasne.Pola.First(x => x.Index == pw.Index);
                    // "Empty" depends on the kind: dates and numbers need a value, text must be
                    // non-blank after trimming, a checkbox needs a numeric value, and dictionary
                    // fields need a selected entry (Wpis or WpisSQL).
                    if (pw.Rodzaj == RodzajPola.Data && !pwo.WartoscD.HasValue || pw.Rodzaj == RodzajPola.Liczba && !pwo.WartoscN.HasValue || pw.Rodzaj == RodzajPola.Tekst && pwo.WartoscS == null || pw.Rodzaj == RodzajPola.Tekst && pwo.WartoscS.NaString().Trim() == "" || pw.Rodzaj == RodzajPola.Haczyk && !pwo.WartoscN.HasValue || pw.Rodzaj == RodzajPola.SlownikSQL_Tekst && pwo.WpisSQL == null || pw.Rodzaj == RodzajPola.SlownikSQL_Data && pwo.WpisSQL == null || pw.Rodzaj == RodzajPola.SlownikSQL_Liczba && pwo.WpisSQL == null || pw.Rodzaj == RodzajPola.SlownikPGT_Tekst && pwo.Wpis == null || pw.Rodzaj == RodzajPola.SlownikPGT_Data && pwo.Wpis == null || pw.Rodzaj == RodzajPola.SlownikPGT_Liczba && pwo.Wpis == null)
                    {
                        adKontrolki.adMsgBox.PopUpZakaz("Nieuzupełnione pole", "Nieuzupełnione pole: " + pw.Nazwa, "Pole: " + pw.Nazwa + "-" + pw.Opis + " - nie zostało uzupełnione, a jest wymagane do zapisu", "OK");
                        return;
                    }


                }

                ok = true;
                // The second pass only warns. Each warning the user accepts sets ok to false, and
                // declining any warning aborts the save.
                foreach (var pw in pomiar.KartaPomiarowa.DefinicjaPol.Pola.Where(p => p.Aktywne && (p.Rodzaj == RodzajPola.Haczyk || p.Rodzaj == RodzajPola.Liczba || p.Rodzaj == RodzajPola.Data || p.Rodzaj == RodzajPola.Tekst) && (p.Widocznosc == WidocznoscPola.Wszedzie || p.Widocznosc == WidocznoscPola.PomiarWidocznyTylkoDoPodgladu || p.Widocznosc == WidocznoscPola.PomiarUkrytyPomocniczy || p.Widocznosc == WidocznoscPola.PomiarSumaKontrolna) && przydzial.NormaProdukcji.PolaDoPomiaru.Any(q => q.NumerPola == p.Index)).OrderBy(p => p.Kolejnosc))
                {
                    PoleWlasneObiektu pwo = pomiar.PolaWlasne.Pola.First(x => x.Index == pw.Index);
                    if (pw.Rodzaj == RodzajPola.Liczba && pwo.WartoscN.HasValue)
                    {
                        // Example: with Par_Min 5 and a value of 3, the user must confirm. Min and
                        // max are checked independently.
                        if (pw.Par_Min.HasValue && pwo.WartoscN.Value < pw.Par_Min.Value)
                        {
                            ok = false;
                            if (adKontrolki.adMsgBox.PopUpPytTCostre("Wartość spoza zakresu", "Wartość spoza zakresu dla pola: " + pw.Nazwa, "Podana wartość dla pola: " + pw.Nazwa + "-" + pw.Opis + " - jest spoza wymaganego zakresu, potwierdzasz zapis?", "Potwierdzam", "Anuluj") != System.Windows.Forms.DialogResult.Yes) return;
                        }
                        if (pw.Par_Max.HasValue && pwo.WartoscN.Value > pw.Par_Max.Value)
                        {
                            ok = false;
                            if (adKontrolki.adMsgBox.PopUpPytTCostre("Wartość spoza zakresu", "Wartość spoza zakresu dla pola: " + pw.Nazwa, "Podana wartość dla pola: " + pw.Nazwa + "-" + pw.Opis + " - jest spoza wymaganego zakresu, potwierdzasz zapis?", "Potwierdzam", "Anuluj") != System.Windows.Forms.DialogResult.Yes) return;
                        }
                    }
                    if (pw.Rodzaj == RodzajPola.Haczyk && pwo.WartoscN.HasValue)
                    {
                        // A checkbox is stored as a number, 1 for checked and 0 for unchecked.
                        // Each flag marks one of these states as undesirable.
                        if (pw.Par_TrueWarring && pwo.WartoscN.Value == 1)
                        {
                            ok = false;
                            if (adKontrolki.adMsgBox.PopUpPytTCostre("Wartość niepożądana", "Wartość niepożądana dla pola: " + pw.Nazwa, "Podana wartość dla pola: " + pw.Nazwa + "-" + pw.Opis + " - jest niepożądana, potwierdzasz zapis?", "Potwierdzam", "Anuluj") != System.Windows.Forms.DialogResult.Yes) return;
                        }
                        if (pw.Par_FalseWarring && pwo.WartoscN.Value == 0)
                        {
                            ok = false;
                            if (adKontrolki.adMsgBox.PopUpPytTCostre("Wartość niepożądana", "Wartość niepożądana dla pola: " + pw.Nazwa, "Podana wartość dla pola: " + pw.Nazwa + "-" + pw.Opis + " - jest niepożądana, potwierdzasz zapis?", "Potwierdzam", "Anuluj") != System.Windows.Forms.DialogResult.Yes) return;
                        }
                    }
                }



                // After any accepted warning, a credential confirmation is required. zdjetoPosw
                // tells the extra validation that it was given.
                bool zdjetoPosw = false;
                if (!ok)
                {
                    using (F_Poswiadczenie okno = new F_Poswiadczenie())
                    {
                        if (!(okno.ShowDialog(stanowisko) == System.Windows.Forms.DialogResult.OK)) { return; }
                        else zdjetoPosw = true;
                    }
                }

                // Extra checks live outside this form; bladFunkcji true stops the save without
                // closing.
                Rozwiazania.DodatkowaWalidacjaPomiaru(this, przydzial, stanowisko, pracownik, stacja, pomiar, zdjetoPosw, out bool bladFunkcji);
                if (bladFunkcji) return;

                // Only a successful save adds the record to the in-memory list and closes with OK.
                // Clearing bezAnuluj first keeps FormClosing from prompting. If the save fails,
                // the window stays open.
                if (pomiar.Zapisz(Program.BazaProdukcji, true))
                {
                    przydzial.Pomiary.Add(pomiar);


                    bezAnuluj = false;
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }

            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }

        }

        private void adXtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {

        }

        /// <summary>
        /// Fills a measurement tab the first time it is about to be shown. The built-in page's
        /// editor has a different name, so it is never refilled here.
        /// </summary>
        private void adXtraTabControl1_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            var co = e.Page.Controls.Find("z_PomiarX", true);
            if (co.Length != 0 && co[0] is Z_Pomiar)
            {
                Z_Pomiar zpomiar1 = (Z_Pomiar)(co[0]);
                // Tag false means the editor has not been filled yet. Setting it to true ensures
                // each tab is filled once.
                if (!Convert.ToBoolean(zpomiar1.Tag))
                {
                    zpomiar1.SuspendLayout();
                    zpomiar1.UzupelnijDane(zpomiar1.pomiar, przydzial.NormaProdukcji, false);
                    zpomiar1.Tag = true;
                    zpomiar1.ResumeLayout();
                }
            }
        }

        private void f_nastepny_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) Nastepny();
        }

        private void f_nastepny_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (!f_nastepny.Enabled) return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) Nastepny();
        }

        private void f_poprzedni_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) Poprzedni();
        }

        private void f_poprzedni_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (!f_poprzedni.Enabled) return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) Poprzedni();
        }

        /// <summary>
        /// Moves to the previous tab without wrapping. With tabs ordered newest first, this goes to
        /// a newer measurement.
        /// </summary>
        private void Poprzedni()
        {
            if (adXtraTabControl1.SelectedTabPageIndex > 0) adXtraTabControl1.SelectedTabPageIndex--;
        }

        /// <summary>
        /// Moves to the next tab without wrapping, which means the next older measurement.
        /// </summary>
        private void Nastepny()
        {
            if (adXtraTabControl1.SelectedTabPageIndex < adXtraTabControl1.TabPages.Count - 1) adXtraTabControl1.SelectedTabPageIndex++;
        }

        private void f_usun_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) USUN();
        }

        private void f_usun_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (!f_usun.Enabled) return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) USUN();
        }

        /// <summary>
        /// Deactivates the measurement on the selected tab after a confirmation question and a
        /// credential check. Only tabs built by WstawZakladkePomiaru match the search, so the
        /// new-measurement page is ignored.
        /// </summary>
        private void USUN()
        {
            if (adXtraTabControl1.SelectedTabPage != null)
            {
                var co = adXtraTabControl1.SelectedTabPage.Controls.Find("z_PomiarX", true);
                if (co.Length != 0 && co[0] is Z_Pomiar)
                {
                    Z_Pomiar zpomiar1 = (Z_Pomiar)(co[0]);
                    if (adKontrolki.adMsgBox.PopUpPytTCostre("Usuń pomiar", "Usuń pomiar", "Usunąć pomiar: " + adXtraTabControl1.SelectedTabPage.Text.Replace("\n", " ") + "?", "Tak usuń", "Anuluj") == System.Windows.Forms.DialogResult.Yes)
                    {
                        using (F_Poswiadczenie okno = new F_Poswiadczenie())
                        {
                            if (okno.ShowDialog(stanowisko) == System.Windows.Forms.DialogResult.OK)
                            {
                                // The record is marked inactive and saved rather than removed from
                                // przydzial.Pomiary; the Aktywny filters used in this form then
                                // exclude it. The window closes with OK.
                                zpomiar1.pomiar.Aktywny = false;
                                zpomiar1.pomiar.Zapisz(null, false);
                                DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every close path passes here, including setting DialogResult. While bezAnuluj is set, a
        /// refused or cancelled credential check keeps the window open.
        /// </summary>
        private void F_Pomiary_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bezAnuluj)
                using (F_Poswiadczenie okno = new F_Poswiadczenie())
                {
                    if (!(okno.ShowDialog(stanowisko) == System.Windows.Forms.DialogResult.OK))
                        e.Cancel = true;
                }
        }
    }
}
