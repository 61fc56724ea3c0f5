/*
 * Prints a label for a record loaded by Id, then keeps a modal window open so the operator can
 * confirm, reprint, open a help video or hand the job to another workstation. A PopUp overload
 * opens the production and ERP databases, reloads the record and calls ShowDialog. The Shown
 * handler picks the print template, runs the first print through Drukuj (or through RI_Zawieszki
 * for tags) and looks up the help file. Drukuj, the action handlers and timer2 share odliczanie,
 * and timer2 counts it down to call OK automatically. The caller gets OK on confirmation, Yes
 * after a saved redirect, and Cancel when loading fails.
 */
using MontazystaZalneTec;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza {
    /// <summary>
    /// Modal label-printing dialog. Each PopUp overload fills exactly one of wp, etykiety, pa or
    /// na. The Shown handler, Drukuj and the redirect handler test these fields in turn and act on
    /// whichever one is set.
    /// </summary>
    public class F_Drukowanie : Form {
        /// <summary>
        /// ERP database object, created in UstawBazy from either the Nexo or the GT class. It is
        /// passed twice, in both ERP parameter slots, to the production database and to every
        /// entity load in this form.
        /// </summary>
        private tordeTo.IBazaERP bGT;
        /// <summary>
        /// Production database used for every entity load, print call and save in this dialog,
        /// except the server time, which comes from Program.BazaProdukcji.
        /// </summary>
        private adBazaProdukcja.BazaProdukcji bPGT;
        /// <summary>
        /// Set only by PopUp(int). When it is not null, Shown, Drukuj and ItemClik each run their
        /// Produkcja branch.
        /// </summary>
        private adBazaProdukcja.Encje.Produkcja wp;
        /// <summary>
        /// Set only by PopUp(int[]). Tags are printed through RI_Zawieszki instead of a template,
        /// so wzu plays no part for them.
        /// </summary>
        private adBazaProdukcja.Encje.EtykietaPozycjiZlecenia[] etykiety;
        /// <summary>
        /// Set only by the pallet overload of PopUp, from a fresh load by Id.
        /// </summary>
        private adBazaProdukcja.Encje.Paleta pa;
        /// <summary>
        /// Set only by the Naklejka overload of PopUp, from a fresh load by Id.
        /// </summary>
        private adBazaProdukcja.Encje.Naklejka na;
        /// <summary>
        /// Help video header picked in Shown. It is assigned only when a file with the expected
        /// name exists, and f_pomoc is made visible only in that case, so Pomoc is reachable only
        /// after it was found.
        /// </summary>
        private adBazaProdukcja.Encje.PlikNaglowek plik;
        /// <summary>
        /// Print template chosen once in Shown. Every later Drukuj call, including reprints from
        /// Ponownie, uses this same template.
        /// </summary>
        private adBazaProdukcja.Encje.WzorWydruku wzu;
        /// <summary>
        /// Quantity handed in by the caller with the pallet. It is printed instead of a quantity
        /// read from the pallet, whereas wp and na print their own Ilosc. It stays 0 for other
        /// record kinds and is read only in the pallet branch.
        /// </summary>
        private decimal PaletaIloscPozostala;
        /// <summary>
        /// Countdown state for auto-closing. -1 means no countdown. A successful print sets it to
        /// AutoZamykanieOkienkaDrukowania. Pomoc, Ponownie and Przekieruj reset it to -1, so any
        /// operator action cancels a running countdown.
        /// </summary>
        private int odliczanie = -1;

        /// <summary>
        /// Two-page panel. Page 0 holds the status log and the action tiles, and page 1 holds the
        /// station list for redirection. Przekieruj and Wstecz switch between them with SlideTo.
        /// </summary>
        private adKontrolki.adSliderPanel adSliderPanel1;
        private TabPage tabPage1;
        private adKontrolki.adGrupa adGrupa1;
        private TabPage tabPage2;
        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        private DevExpress.XtraEditors.TileItem f_przekieruj;
        private DevExpress.XtraEditors.TileItem f_ponownie;
        private DevExpress.XtraEditors.TileItem f_ok;
        private TableLayoutPanel tableLayoutPanel2;
        private PictureBox pictureBox1;
        private Label label1;
        private DevExpress.XtraEditors.TileItem f_pomoc;
        /// <summary>
        /// Every status, progress and error message of the dialog is appended here through
        /// NowaPozycja.
        /// </summary>
        private adKontrolki.adSlider f_slider;
        /// <summary>
        /// Interval 1500 ms. Nothing in this form disables it after Shown starts it, so it keeps
        /// re-enabling help, redirect and reprint every 1.5 s.
        /// </summary>
        private Timer timer1;
        private adKontrolki.adGrupa adGrupa2;
        private TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.TileControl tileControl13;
        private DevExpress.XtraEditors.TileGroup tileGroup15;
        private DevExpress.XtraEditors.TileItem f_wstecz;
        private DevExpress.XtraEditors.TileControl tileControl2;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileItem tileItem1;
        private DevExpress.XtraEditors.TileItem tileItem2;
        private DevExpress.XtraEditors.TileItem tileItem3;
        private DevExpress.XtraEditors.TileItem tileItem4;
        private DevExpress.XtraEditors.TileItem tileItem5;
        private DevExpress.XtraEditors.TileItem tileItem6;
        private DevExpress.XtraEditors.TileItem tileItem7;
        private DevExpress.XtraEditors.TileItem tileItem8;
        private DevExpress.XtraEditors.TileItem tileItem9;
        /// <summary>
        /// Interval 1000 ms. Shown starts it only when AutoZamykanieOkienkaDrukowania is positive.
        /// Each tick updates the OK caption and counts down odliczanie.
        /// </summary>
        private Timer timer2;
        /// <summary>
        /// Container that owns timer1 and timer2. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. The databases are opened and the record is loaded later, by
        /// the PopUp overloads, before ShowDialog.
        /// </summary>
        public F_Drukowanie() => InitializeComponent();

        /// <summary>
        /// Chooses the ERP backend (Nexo or GT) from settings. The production database is connected
        /// first because the PGS connection record loaded from it supplies the ERP connection
        /// string.
        /// </summary>
        private void UstawBazy() {
            if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                bGT = new dordaVio.BazaSubiektaNX();

            else
                bGT = new soldeRio.BazaSubiektaGT();

            // Each dialog builds its own database objects. A new Guid string is passed on every
            // call.
            bPGT = new adBazaProdukcja.BazaProdukcji(Guid.NewGuid().ToString(), bGT, bGT);
            string blad;

            if (!bPGT.PolaczZBazaProdukcji(Ustawienia.Handler.UstawieniaBazy.ConnectionString, out blad)) {

            }

            adBazaProdukcja.Encje.Polaczenie pol;

            if (!adBazaProdukcja.Encje.Polaczenie.Wczytaj(out pol, bPGT, adBazaProdukcja.Encje.RodzajPolaczenia.Magazyn, false)) {

            }

            if (!bGT.PolaczZBazaSubiekta(pol.ConnectionString, out blad, false, false)) {

            }
        }

        /// <summary>
        /// Loads the Produkcja record with the given Id. If loading fails, an error box is shown
        /// and Cancel is returned without showing the form. Otherwise the ShowDialog result is
        /// returned: OK after confirmation, Yes after a redirect, or Cancel when the window is
        /// closed.
        /// </summary>
        public DialogResult PopUp(int wp_Id) {
            UstawBazy();

            if (!adBazaProdukcja.Encje.Produkcja.Wczytaj(out adBazaProdukcja.Encje.Produkcja p, bPGT, bGT, bGT, wp_Id, false)) {
                adKontrolki.adMsgBox.PopUpError("Błąd bazy Produkcji", "Błąd wczytywania danych z bazy", "", "OK");
                return DialogResult.Cancel;
            }

            wp = p;
            return ShowDialog();
        }

        /// <summary>
        /// Loads all tags whose Ids are in the array in one call, passing null as the fourth
        /// argument. A failure is handled as in the other overloads, with an error box and Cancel.
        /// </summary>
        public DialogResult PopUp(int[] etys) {
            UstawBazy();

            if (!adBazaProdukcja.Encje.EtykietaPozycjiZlecenia.Wczytaj_WgIds(out adBazaProdukcja.Encje.EtykietaPozycjiZlecenia[] e, bPGT, bGT, bGT, null, etys)) {
                adKontrolki.adMsgBox.PopUpError("Błąd bazy Produkcji", "Błąd wczytywania danych z bazy", "", "OK");
                return DialogResult.Cancel;
            }

            etykiety = e;
            return ShowDialog();
        }

        //Paleta
        public DialogResult PopUp(adBazaProdukcja.Encje.Paleta _paleta, decimal pozostalaIlosc) {
            UstawBazy();

            // Only the Id of the passed pallet is used. The pallet is reloaded, so printing works
            // from the stored state rather than the caller's copy.
            if (!adBazaProdukcja.Encje.Paleta.Wczytaj(out adBazaProdukcja.Encje.Paleta p, bPGT, bGT, bGT, _paleta.Id, false)) {
                adKontrolki.adMsgBox.PopUpError("Błąd bazy Produkcji", "Błąd wczytywania danych z bazy", "", "OK");
                return DialogResult.Cancel;
            }

            pa = p;
            // The caller's remaining quantity is stored rather than taken from the reloaded
            // pallet. Drukuj prints it on the pallet label.
            PaletaIloscPozostala = pozostalaIlosc;
            return ShowDialog();
        }

        /// <summary>
        /// Reloads the sticker by the Id of the passed object, as the pallet overload does. It
        /// returns Cancel without showing the form when that load fails.
        /// </summary>
        public DialogResult PopUp(adBazaProdukcja.Encje.Naklejka _naklejka) {
            UstawBazy();

            if (!adBazaProdukcja.Encje.Naklejka.Wczytaj(out adBazaProdukcja.Encje.Naklejka p, bPGT, bGT, bGT, _naklejka.Id, false)) {
                adKontrolki.adMsgBox.PopUpError("Błąd bazy Produkcji", "Błąd wczytywania danych z bazy", "", "OK");
                return DialogResult.Cancel;
            }

            na = p;
            return ShowDialog();
        }

        /// <summary>
        /// Enables help, redirect and reprint. OK is not touched here; it is enabled only at the
        /// end of the Shown handler.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            f_pomoc.Enabled = true;
            f_przekieruj.Enabled = true;
            f_ponownie.Enabled = true;
        }

        private void f_pomoc_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            // Each tile has both ItemClick and ItemPress wired up. TrybTabletuSR decides which one
            // triggers the action, so a single tap never runs it twice. The Press handlers also
            // check Enabled themselves before acting.
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Pomoc();
        }

        /// <summary>
        /// Press path, used when TrybTabletuSR is off. The Enabled check skips presses on a tile
        /// that is disabled or whose handler is still running.
        /// </summary>
        private void f_pomoc_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            if (!f_pomoc.Enabled)
                return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Pomoc();
        }

        /// <summary>
        /// Opens the help video file. It is reachable only through f_pomoc, which Shown makes
        /// visible only when plik was found.
        /// </summary>
        private void Pomoc() {
            // Opening help cancels the countdown so the dialog does not close while the video is
            // being watched.
            odliczanie = -1;
            // The tile is disabled while the file opens, and DoEvents repaints it so the operator
            // sees it is busy.
            f_pomoc.Enabled = false;
            Application.DoEvents();

            plik.Otworz("");

            f_pomoc.Enabled = true;
        }

        private void F_Drukowanie_Shown(object sender, EventArgs e) {
            // Clears any countdown before the first print, so timer2 starts by showing the plain
            // caption "OK".
            odliczanie = -1;

            // timer2 runs only for a positive setting. With 0, a successful print still sets
            // odliczanie to 0, but nothing ticks, so the dialog never closes by itself.
            if (Ustawienia.Handler.ParametryBibliotekiPlikow.AutoZamykanieOkienkaDrukowania > 0)
                timer2.Enabled = true;

            // Lets the form paint before the blocking print work below.
            Application.DoEvents();

            // timer1 (1500 ms) enables help, redirect and reprint only after the first print
            // attempt has had time to run. OK is enabled separately, at the end of this handler.
            timer1.Enabled = true;
            // The form is created TopMost so it appears above the workstation screen. After it has
            // been shown, it stops being TopMost, so message boxes and the help video can come to
            // the front.
            TopMost = false;
            Application.DoEvents();

            // The help tile stays hidden until a branch below finds its help file.
            f_pomoc.Visible = false;

            // PopUp sets only one record field, so in a dialog opened through PopUp only one of
            // the following blocks runs.
            if (wp != null) {
                wzu = Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP;

                // The production norm's template overrides the station default. If neither exists,
                // nothing is printed and only the error line is shown.
                if (wp.Przydzial.NormaProdukcji != null)
                    if (wp.Przydzial.NormaProdukcji.WzorWydruku != null)
                        wzu = wp.Przydzial.NormaProdukcji.WzorWydruku;

                if (wzu == null) {
                    // Without a template Drukuj is not called, so odliczanie stays -1 and the
                    // dialog waits for the operator.
                    f_slider.NowaPozycja("Wystąpił błąd z wczytywaniem wzorca wydruku...", true, true);
                } else {
                    Drukuj();
                }

                // Help files are looked up by exact name. The Produkcja, pallet and sticker
                // branches use the same name, and tags use a different one.
                adBazaProdukcja.Encje.PlikNaglowek.Wczytaj_WgNazwa(out var nsh, bPGT, bGT, bGT, "PGT-DYMO-HELP.mp4");
                if (nsh.Count() > 0) {
                    // When several files share the help name, the one with the highest Id is used.
                    plik = nsh.OrderByDescending(p => p.Id).First();
                    f_pomoc.Visible = true;
                } else
                    f_pomoc.Visible = false;
            }

            // Tags are printed here directly, not through Drukuj. No tag path sets odliczanie, so
            // a tag dialog never counts down and closes only through OK, a redirect or the
            // window's close button.
            if (etykiety != null) {
                // The first print of tags passes false as the last argument. The reprint in Drukuj
                // passes true.
                if (!IndywidualneRozwiazania.Cyvavo.RI_Zawieszki.DrukujEtykiete(out bool czyPrzekierowane, etykiety, Ustawienia.Handler.WybranaStacja, bPGT, true, false)) {
                    // On success, czyPrzekierowane chooses between the local-printer message and
                    // the message saying the tag went to another printer.
                    f_slider.NowaPozycja("Wystąpił błąd podczas drukowania zawieszki", true, true);
                } else {
                    if (!czyPrzekierowane)
                        f_slider.NowaPozycja("Zawieszka przesłana do drukarki...", true, true);

                    else
                        f_slider.NowaPozycja("Zawieszka przekierowana do drukarki Spawalni.", true, true);
                }

                // Tags use a different help video from the other label types.
                adBazaProdukcja.Encje.PlikNaglowek.Wczytaj_WgNazwa(out var nsh, bPGT, bGT, bGT, "PGT-ZX400-HELP.mp4");
                if (nsh.Count() > 0) {
                    plik = nsh.OrderByDescending(p => p.Id).First();
                    f_pomoc.Visible = true;
                } else
                    f_pomoc.Visible = false;
            }

            // Pallets follow the same sequence as wp: choose the template, print through Drukuj,
            // then look up the help video.
            if (pa != null) {
                wzu = Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyPAL;

                // Precedence for pallets, from highest to lowest: packing method template, then
                // the pallet norm's template, then the default WzorEtykietyPAL. The later
                // assignment wins.
                if (pa.NormaProdukcjiPalety != null)
                    if (pa.NormaProdukcjiPalety.WzorWydrukuPalet != null)
                        wzu = pa.NormaProdukcjiPalety.WzorWydrukuPalet;


                if (pa.SposobPakowania != null)
                    if (pa.SposobPakowania.WzorWydruku != null)
                        wzu = pa.SposobPakowania.WzorWydruku;

                if (wzu == null) {
                    f_slider.NowaPozycja("Wystąpił błąd z wczytywaniem wzorca wydruku...", true, true);
                } else {
                    Drukuj();
                }

                adBazaProdukcja.Encje.PlikNaglowek.Wczytaj_WgNazwa(out var nsh, bPGT, bGT, bGT, "PGT-DYMO-HELP.mp4");
                if (nsh.Count() > 0) {
                    plik = nsh.OrderByDescending(p => p.Id).First();
                    f_pomoc.Visible = true;
                } else
                    f_pomoc.Visible = false;
            }

            if (na != null) {
                // Stickers use only the global template, with no per-entity override.
                wzu = Ustawienia.Handler.ParametryBibliotekiPlikow.WzorNaklejki;

                if (wzu == null) {
                    f_slider.NowaPozycja("Wystąpił błąd z wczytywaniem wzorca wydruku...", true, true);
                } else {
                    Drukuj();
                }

                adBazaProdukcja.Encje.PlikNaglowek.Wczytaj_WgNazwa(out var nsh, bPGT, bGT, bGT, "PGT-DYMO-HELP.mp4");
                if (nsh.Count() > 0) {
                    plik = nsh.OrderByDescending(p => p.Id).First();
                    f_pomoc.Visible = true;
                } else
                    f_pomoc.Visible = false;
            }

            // This blocks the UI thread for about 1 s (100 × 10 ms) before OK becomes usable.
            // Confirmation therefore cannot happen instantly, and the countdown cannot start
            // before it ends.
            for (int x = 0; x < 100; x++) {
                System.Threading.Thread.Sleep(10);
            }

            // OK is enabled whatever the print outcome was, so the operator can always close the
            // dialog. From here on timer2 may decrement odliczanie, because it holds the countdown
            // only while OK is disabled.
            f_ok.Enabled = true;
        }

        /// <summary>
        /// Prints the record held by whichever field is set and reports each step in f_slider. For
        /// wp, pa and na it checks the printer with the chosen template, then prints. A failed
        /// printer check only logs the error, while a failed print also stores BladDrukowania on
        /// the record. Tags go through RI_Zawieszki without a template. Shown calls this for wp, pa
        /// and na, and Ponownie calls it for all four kinds.
        /// </summary>
        private void Drukuj() {
            if (wp != null) {
                //Test Wydruku
                if (!Ustawienia.Handler.ParametryBibliotekiPlikow.SprawdzDrukarke(out string blad, wzu, Ustawienia.Handler.WybranaStacja.DrukarkaEtykiet)) {
                    f_slider.NowaPozycja("Błąd łączenia z drukarką", true, true);
                    f_slider.NowaPozycja("Error: " + blad, true, true);
                    Application.DoEvents();
                    // Nothing is saved on this path: the record keeps its stored print flag and
                    // only the log shows the connection error.
                    odliczanie = -1;
                } else if (!Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykiete(out blad, wp, wp.Ilosc, wzu, Ustawienia.Handler.WybranaStacja.DrukarkaEtykiet, Ustawienia.Handler.WybranaStacja, bPGT)) {
                    f_slider.NowaPozycja("Wystąpił błąd podczas drukowania", true, true);
                    f_slider.NowaPozycja("Error: " + blad, true, true);
                    Application.DoEvents();

                    // Records the failed attempt with the server time and this station, so the
                    // entity is saved as not printed.
                    wp.FlagaDrukowania = adBazaProdukcja.Encje.FlagaDrukowania.BladDrukowania;
                    // Server time comes from the application-wide Program.BazaProdukcji, not from
                    // the dialog's own bPGT.
                    wp.DataWydruku = Program.BazaProdukcji.CzasSerwera(false);
                    wp.StacjaRoboczaWydruku = Ustawienia.Handler.WybranaStacja;
                    // wp saves through the variant that also stores quantity. Pallets and stickers
                    // use ZapiszTylkoFlagaDrukowaniaIStacja.
                    wp.ZapiszTylkoFlagaDrukowaniaIStacjaIlosc();
                    odliczanie = -1;
                } else {
                    f_slider.NowaPozycja("Łączenie z drukarką...", false, true);
                    f_slider.NowaPozycja("Drukowanie etykiety...", false, true);
                    Application.DoEvents();

                    // The pauses with DoEvents let each progress line render, giving about 1 s of
                    // feedback before the prompt to check the printout.
                    System.Threading.Thread.Sleep(500);
                    Application.DoEvents();

                    f_slider.NowaPozycja("Etykieta wysłana do drukarki", false, true);
                    Application.DoEvents();

                    System.Threading.Thread.Sleep(500);
                    Application.DoEvents();

                    f_slider.NowaPozycja("Sprawdź wydruk i potwierdź OK", false, true);
                    // Only this success path arms the countdown. Both failure paths leave it at
                    // -1, so the operator must confirm manually.
                    odliczanie = Ustawienia.Handler.ParametryBibliotekiPlikow.AutoZamykanieOkienkaDrukowania;
                }
            }

            // Same three outcomes as the wp branch. The differences are the quantity,
            // PaletaIloscPozostala, and the save call, which does not store quantity.
            if (pa != null) {
                if (!Ustawienia.Handler.ParametryBibliotekiPlikow.SprawdzDrukarke(out string blad, wzu, Ustawienia.Handler.WybranaStacja.DrukarkaEtykiet)) {
                    f_slider.NowaPozycja("Błąd łączenia z drukarką", true, true);
                    f_slider.NowaPozycja("Error: " + blad, true, true);
                    Application.DoEvents();
                    odliczanie = -1;
                } else if (!Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykiete(out blad, pa, PaletaIloscPozostala, wzu, Ustawienia.Handler.WybranaStacja.DrukarkaEtykiet, Ustawienia.Handler.WybranaStacja, bPGT)) {
                    f_slider.NowaPozycja("Wystąpił błąd podczas drukowania", true, true);
                    f_slider.NowaPozycja("Error: " + blad, true, true);
                    Application.DoEvents();

                    pa.FlagaDrukowania = adBazaProdukcja.Encje.FlagaDrukowania.BladDrukowania;
                    pa.DataWydruku = Program.BazaProdukcji.CzasSerwera(false);
                    pa.StacjaRoboczaWydruku = Ustawienia.Handler.WybranaStacja;
                    pa.ZapiszTylkoFlagaDrukowaniaIStacja();
                    odliczanie = -1;
                } else {
                    f_slider.NowaPozycja("Łączenie z drukarką...", false, true);
                    f_slider.NowaPozycja("Drukowanie etykiety...", false, true);
                    Application.DoEvents();

                    System.Threading.Thread.Sleep(500);
                    Application.DoEvents();

                    f_slider.NowaPozycja("Etykieta wysłana do drukarki", false, true);
                    Application.DoEvents();

                    System.Threading.Thread.Sleep(500);
                    Application.DoEvents();

                    f_slider.NowaPozycja("Sprawdź wydruk i potwierdź OK", false, true);
                    odliczanie = Ustawienia.Handler.ParametryBibliotekiPlikow.AutoZamykanieOkienkaDrukowania;
                }
            }

            // Tag reprint. No template or printer check is done, and odliczanie is left at -1, as
            // Ponownie set it.
            if (etykiety != null) {
                if (!IndywidualneRozwiazania.Cyvavo.RI_Zawieszki.DrukujEtykiete(out bool czyPrzekierowane, etykiety, Ustawienia.Handler.WybranaStacja, bPGT, true, true)) {
                    f_slider.NowaPozycja("Wystąpił błąd podczas drukowania zawieszki", true, true);
                } else {
                    if (!czyPrzekierowane)
                        f_slider.NowaPozycja("Zawieszka przesłana do drukarki...", true, true);

                    else
                        f_slider.NowaPozycja("Zawieszka przekierowana do drukarki Spawalni.", true, true);
                }
            }

            // Same three outcomes as the wp branch, printing na.Ilosc and saving through
            // ZapiszTylkoFlagaDrukowaniaIStacja.
            if (na != null) {
                //Test Wydruku
                if (!Ustawienia.Handler.ParametryBibliotekiPlikow.SprawdzDrukarke(out string blad, wzu, Ustawienia.Handler.WybranaStacja.DrukarkaEtykiet)) {
                    f_slider.NowaPozycja("Błąd łączenia z drukarką", true, true);
                    f_slider.NowaPozycja("Error: " + blad, true, true);
                    Application.DoEvents();
                    odliczanie = -1;
                } else if (!Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykiete(out blad, na, na.Ilosc, wzu, Ustawienia.Handler.WybranaStacja.DrukarkaEtykiet, Ustawienia.Handler.WybranaStacja, bPGT)) {
                    f_slider.NowaPozycja("Wystąpił błąd podczas drukowania", true, true);
                    f_slider.NowaPozycja("Error: " + blad, true, true);
                    Application.DoEvents();

                    na.FlagaDrukowania = adBazaProdukcja.Encje.FlagaDrukowania.BladDrukowania;
                    na.DataWydruku = Program.BazaProdukcji.CzasSerwera(false);
                    na.StacjaRoboczaWydruku = Ustawienia.Handler.WybranaStacja;
                    na.ZapiszTylkoFlagaDrukowaniaIStacja();
                    odliczanie = -1;
                } else {
                    f_slider.NowaPozycja("Łączenie z drukarką...", false, true);
                    f_slider.NowaPozycja("Drukowanie etykiety...", false, true);
                    Application.DoEvents();

                    System.Threading.Thread.Sleep(500);
                    Application.DoEvents();

                    f_slider.NowaPozycja("Etykieta wysłana do drukarki", false, true);
                    Application.DoEvents();

                    System.Threading.Thread.Sleep(500);
                    Application.DoEvents();

                    f_slider.NowaPozycja("Sprawdź wydruk i potwierdź OK", false, true);
                    odliczanie = Ustawienia.Handler.ParametryBibliotekiPlikow.AutoZamykanieOkienkaDrukowania;
                }
            }
        }

        /// <summary>
        /// Click path of OK, acting only in tablet mode. The Press handler covers the other mode.
        /// </summary>
        private void f_ok_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                OK();
        }

        /// <summary>
        /// timer2 calls OK() directly rather than through these handlers, so auto-close works in
        /// both modes.
        /// </summary>
        private void f_ok_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            if (!f_ok.Enabled)
                return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                OK();
        }

        /// <summary>
        /// Setting DialogResult on a modal form ends ShowDialog with OK. Disabling the tile first
        /// stops a second press from re-entering during DoEvents.
        /// </summary>
        private void OK() {
            f_ok.Enabled = false;
            Application.DoEvents();

            DialogResult = DialogResult.OK;

            // Re-enabling does not keep the dialog open. The modal loop closes it once this
            // handler returns, and ShowDialog in PopUp returns OK.
            f_ok.Enabled = true;
        }

        private void f_ponownie_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Ponownie();
        }

        private void f_ponownie_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            if (!f_ponownie.Enabled)
                return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Ponownie();
        }

        /// <summary>
        /// A reprint cancels the countdown. Drukuj re-arms it only if the new attempt succeeds.
        /// </summary>
        private void Ponownie() {
            odliczanie = -1;
            f_ponownie.Enabled = false;
            Application.DoEvents();

            // The separator line divides reprint messages from earlier ones in the slider log.
            f_slider.NowaPozycja("=====================================================", false, true);
            f_slider.NowaPozycja("Ponowne drukowanie...", false, true);

            // Drukuj reuses the template chosen in Shown. Nothing is reloaded from the database
            // before reprinting.
            Drukuj();

            f_ponownie.Enabled = true;
        }

        private void f_przekieruj_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Przekieruj();
        }

        private void f_przekieruj_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            if (!f_przekieruj.Enabled) return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Przekieruj();
        }

        /// <summary>
        /// Opens the station list. The countdown is cancelled first, so after returning with Wstecz
        /// the dialog waits for a manual OK.
        /// </summary>
        private void Przekieruj() {
            odliczanie = -1;
            f_przekieruj.Enabled = false;
            Application.DoEvents();

            // All stations are loaded on each call, so the list reflects the database at the
            // moment the tile is pressed.
            adBazaProdukcja.Encje.StacjaRobocza.Wczytaj_Wszystkie(out var list, bPGT, bGT, bGT, null);

            tileGroup2.Items.Clear();

            // Candidates are sorted by name. Only stations with a non-blank label printer are
            // listed, and the current station is excluded. Clearing tileGroup2 first also removes
            // the designer placeholder tiles tileItem1 to tileItem9.
            foreach (adBazaProdukcja.Encje.StacjaRobocza sr in list.OrderBy(s => s.Nazwa)) {
                if (sr.DrukarkaEtykiet.Trim().Length > 0)
                    if (sr.Id != Ustawienia.Handler.WybranaStacja.Id)
                        WstawStacje(sr);
            }

            // Page 1 is the station list. Wstecz slides back to page 0 without restoring the
            // countdown.
            adSliderPanel1.SlideTo(1);

            f_przekieruj.Enabled = true;
        }

        private void f_wstecz_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Wstecz();
        }

        private void f_wstecz_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            if (!f_wstecz.Enabled) return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Wstecz();
        }

        /// <summary>
        /// Returns to page 0. The countdown stays cancelled because Przekieruj set it to -1, and
        /// nothing here re-arms it.
        /// </summary>
        private void Wstecz() {
            f_wstecz.Enabled = false;
            Application.DoEvents();

            adSliderPanel1.SlideTo(0);

            f_wstecz.Enabled = true;
        }

        /// <summary>
        /// Builds one large tile for a station, styled like the designer's tileItem1, and adds it
        /// to tileGroup2.
        /// </summary>
        private void WstawStacje(adBazaProdukcja.Encje.StacjaRobocza sr) {
            DevExpress.XtraEditors.TileItem kafel = new DevExpress.XtraEditors.TileItem();
            kafel.AppearanceItem.Normal.BackColor = System.Drawing.Color.Olive;
            kafel.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(192, 192, 0);
            kafel.AppearanceItem.Normal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            kafel.AppearanceItem.Normal.Options.UseBackColor = true;
            kafel.AppearanceItem.Normal.Options.UseFont = true;
            DevExpress.XtraEditors.TileItemElement tie1 = new DevExpress.XtraEditors.TileItemElement();
            tie1.Image = global::Produkcja.Properties.Resources.stacja1;
            tie1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
            // Name and description are placed between DevExpress formatting tags without escaping.
            tie1.Text = "<size=12>" + sr.Nazwa + "</size>" + "<br>" + "<size=11>" + sr.Opis + "</size>";
            tie1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            kafel.Elements.Add(tie1);
            kafel.IsLarge = true;
            // The station is kept in Tag. ItemClik acts only on tiles whose Tag is a
            // StacjaRobocza.
            kafel.Tag = sr;
            // Both events are wired, as on the fixed tiles. TrybTabletuSR in the two handlers
            // picks which one acts.
            kafel.ItemClick += Item_ItemClick;
            kafel.ItemPress += Item_ItemPress;
            tileGroup2.Items.Add(kafel);
        }

        private void Item_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) ItemClik(sender, e);
        }

        private void Item_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            // Tiles are disabled while their handler runs. This check ignores presses that arrive
            // during the DoEvents calls.
            if (!((DevExpress.XtraEditors.TileItem)sender).Enabled) return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) ItemClik(sender, e);
        }

        /// <summary>
        /// Handles a tap on a station tile. After the operator confirms, the record in the set
        /// field is flagged PrzekierowanaDoDruku, with the chosen station as its print station and
        /// the server time, and then saved. A successful save ends the dialog with Yes. If the
        /// answer is anything but Yes, nothing is saved and the tile is re-enabled.
        /// </summary>
        private void ItemClik(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            ((DevExpress.XtraEditors.TileItem)sender).Enabled = false;
            Application.DoEvents();

            if (((DevExpress.XtraEditors.TileItem)sender).Tag != null)
                if (((DevExpress.XtraEditors.TileItem)sender).Tag is adBazaProdukcja.Encje.StacjaRobocza) {
                    adBazaProdukcja.Encje.StacjaRobocza sr = (adBazaProdukcja.Encje.StacjaRobocza)((DevExpress.XtraEditors.TileItem)sender).Tag;

                    if (adKontrolki.adMsgBox.PopUpPytTC("Przekierowanie wydruku", "Przekierować wydruk etykiety?", "W przypadku problemów z lokalną drukarką, wydruk etykiety można przekierować na inną Stację roboczą. Należy potwierdzić decyzję.", "Przekieruj", "Anuluj") == DialogResult.Yes) {
                        // If the save fails, the dialog stays open on the station list so another
                        // station can be tried.
                        if (wp != null) {
                            wp.FlagaDrukowania = adBazaProdukcja.Encje.FlagaDrukowania.PrzekierowanaDoDruku;
                            wp.DataWydruku = Program.BazaProdukcji.CzasSerwera(false);
                            wp.StacjaRoboczaWydruku = sr;

                            if (wp.ZapiszTylkoFlagaDrukowaniaIStacjaIlosc()) {
                                adKontrolki.adMsgBox.PopUpOkej("Wydruk przekierowany", "Przekierowano wydruk etykiety", "Za chwilę Stacja robocza automatycznie wydrukuje etykietę.", "OK");
                                // Yes, not OK, tells the caller that the job was handed to another
                                // station rather than printed here.
                                DialogResult = DialogResult.Yes;
                            } else
                                adKontrolki.adMsgBox.PopUpError("Błąd przekierowania", "Błąd przekierowania etykiety", "Wystąpił błąd z przekierowaniem etykiety. Spróbuj ponownie.", "OK");
                        }

                        if (etykiety != null) {
                            // Flags are saved one label at a time. If a save fails, the loop
                            // stops, but the earlier labels keep the redirect flag. The tile is
                            // re-enabled before returning because the final re-enable below is
                            // skipped.
                            foreach (adBazaProdukcja.Encje.EtykietaPozycjiZlecenia epz in etykiety) {
                                // Tags use FlagaDrukowaniaEtykiety, a different enum from the one
                                // used for wp, pa and na.
                                epz.FlagaDrukowania = adBazaProdukcja.Encje.FlagaDrukowaniaEtykiety.PrzekierowanaDoDruku;
                                epz.DataWydruku = Program.BazaProdukcji.CzasSerwera(false);
                                epz.StacjaRoboczaWydruku = sr;

                                if (!epz.ZapiszTylkoFlagaDrukowaniaIStacjaIlosc()) {
                                    adKontrolki.adMsgBox.PopUpError("Błąd przekierowania", "Błąd przekierowania etykiety", "Wystąpił błąd z przekierowaniem etykiety. Spróbuj ponownie.", "OK");
                                    ((DevExpress.XtraEditors.TileItem)sender).Enabled = true;
                                    return;
                                }
                            }

                            adKontrolki.adMsgBox.PopUpOkej("Wydruk przekierowany", "Przekierowano wydruk etykiety", "Za chwilę Stacja robocza automatycznie wydrukuje etykietę.", "OK");
                            DialogResult = DialogResult.Yes;
                        }

                        // Pallet and sticker redirects save through
                        // ZapiszTylkoFlagaDrukowaniaIStacja, as their error path in Drukuj does.
                        if (pa != null) {
                            pa.FlagaDrukowania = adBazaProdukcja.Encje.FlagaDrukowania.PrzekierowanaDoDruku;
                            pa.DataWydruku = Program.BazaProdukcji.CzasSerwera(false);
                            pa.StacjaRoboczaWydruku = sr;

                            if (pa.ZapiszTylkoFlagaDrukowaniaIStacja()) {
                                adKontrolki.adMsgBox.PopUpOkej("Wydruk przekierowany", "Przekierowano wydruk etykiety", "Za chwilę Stacja robocza automatycznie wydrukuje etykietę.", "OK");
                                DialogResult = DialogResult.Yes;
                            } else
                                adKontrolki.adMsgBox.PopUpError("Błąd przekierowania", "Błąd przekierowania etykiety", "Wystąpił błąd z przekierowaniem etykiety. Spróbuj ponownie.", "OK");
                        }

                        if (na != null) {
                            na.FlagaDrukowania = adBazaProdukcja.Encje.FlagaDrukowania.PrzekierowanaDoDruku;
                            na.DataWydruku = Program.BazaProdukcji.CzasSerwera(false);
                            na.StacjaRoboczaWydruku = sr;

                            if (na.ZapiszTylkoFlagaDrukowaniaIStacja()) {
                                adKontrolki.adMsgBox.PopUpOkej("Wydruk przekierowany", "Przekierowano wydruk etykiety", "Za chwilę Stacja robocza automatycznie wydrukuje etykietę.", "OK");
                                DialogResult = DialogResult.Yes;
                            } else
                                adKontrolki.adMsgBox.PopUpError("Błąd przekierowania", "Błąd przekierowania etykiety", "Wystąpił błąd z przekierowaniem etykiety. Spróbuj ponownie.", "OK");
                        }
                    }
                }

            ((DevExpress.XtraEditors.TileItem)sender).Enabled = true;
        }

        /// <summary>
        /// Runs every 1000 ms once Shown has started it. It drives both the OK caption and the
        /// auto-close.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e) {
            if (odliczanie < 0) {
                // With no countdown, the caption is reset to plain "OK", clearing any number left
                // from an earlier countdown.
                f_ok.Text = "OK";
                Application.DoEvents();
            } else {
                // While f_ok is disabled the countdown is held, not decremented. Before the end of
                // the Shown handler, and during OK(), no time is consumed.
                if (!f_ok.Enabled) {
                    f_ok.Text = "OK";
                    Application.DoEvents();
                } else {
                    // Decrements before displaying. With a setting of 5, the ticks show "OK (4)"
                    // through "OK (0)", and OK() runs on the fifth 1000 ms tick, about 5 s after
                    // printing.
                    odliczanie--;

                    f_ok.Text = "OK (" + odliczanie + ")";
                    Application.DoEvents();

                    if (odliczanie == 0)
                        if(f_ok.Enabled)
                            OK();
                }
            }
        }

        /// <summary>
        /// Releases the component container, which owns timer1 and timer2, and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The help, redirect, reprint and OK tiles start disabled, so none can be
        /// pressed until timer1 and the end of Shown enable them, while f_wstecz starts enabled.
        /// The form starts TopMost and fixed at 770×410, and its Shown event is wired to
        /// F_Drukowanie_Shown.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement6 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement7 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement8 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement9 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement10 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement11 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement12 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement13 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement14 = new DevExpress.XtraEditors.TileItemElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Drukowanie));
            adSliderPanel1 = new adKontrolki.adSliderPanel();
            tabPage1 = new TabPage();
            adGrupa1 = new adKontrolki.adGrupa();
            tableLayoutPanel1 = new TableLayoutPanel();
            tileControl1 = new DevExpress.XtraEditors.TileControl();
            tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            f_pomoc = new DevExpress.XtraEditors.TileItem();
            f_przekieruj = new DevExpress.XtraEditors.TileItem();
            f_ponownie = new DevExpress.XtraEditors.TileItem();
            f_ok = new DevExpress.XtraEditors.TileItem();
            tableLayoutPanel2 = new TableLayoutPanel();
            pictureBox1 = new PictureBox();
            label1 = new Label();
            f_slider = new adKontrolki.adSlider();
            tabPage2 = new TabPage();
            adGrupa2 = new adKontrolki.adGrupa();
            tableLayoutPanel3 = new TableLayoutPanel();
            tileControl2 = new DevExpress.XtraEditors.TileControl();
            tileGroup2 = new DevExpress.XtraEditors.TileGroup();
            tileItem1 = new DevExpress.XtraEditors.TileItem();
            tileItem2 = new DevExpress.XtraEditors.TileItem();
            tileItem3 = new DevExpress.XtraEditors.TileItem();
            tileItem4 = new DevExpress.XtraEditors.TileItem();
            tileItem5 = new DevExpress.XtraEditors.TileItem();
            tileItem6 = new DevExpress.XtraEditors.TileItem();
            tileItem7 = new DevExpress.XtraEditors.TileItem();
            tileItem8 = new DevExpress.XtraEditors.TileItem();
            tileItem9 = new DevExpress.XtraEditors.TileItem();
            tileControl13 = new DevExpress.XtraEditors.TileControl();
            tileGroup15 = new DevExpress.XtraEditors.TileGroup();
            f_wstecz = new DevExpress.XtraEditors.TileItem();
            timer1 = new Timer(components);
            timer2 = new Timer(components);
            adSliderPanel1.SuspendLayout();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)adGrupa1).BeginInit();
            adGrupa1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)adGrupa2).BeginInit();
            adGrupa2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            SuspendLayout();
            // adSliderPanel1
            adSliderPanel1.Controls.Add(tabPage1);
            adSliderPanel1.Controls.Add(tabPage2);
            adSliderPanel1.Dock = DockStyle.Fill;
            adSliderPanel1.Location = new System.Drawing.Point(0, 0);
            adSliderPanel1.Name = "adSliderPanel1";
            adSliderPanel1.SelectedIndex = 0;
            adSliderPanel1.Size = new System.Drawing.Size(754, 371);
            adSliderPanel1.TabIndex = 0;
            adSliderPanel1.WylaczPrzewijanie = false;
            // tabPage1
            tabPage1.Controls.Add(adGrupa1);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new System.Drawing.Size(746, 345);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "tabPage1";
            tabPage1.UseVisualStyleBackColor = true;
            // adGrupa1
            adGrupa1.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            adGrupa1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            adGrupa1.Appearance.Options.UseBackColor = true;
            adGrupa1.Appearance.Options.UseFont = true;
            adGrupa1.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            adGrupa1.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            adGrupa1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            adGrupa1.AppearanceCaption.Options.UseFont = true;
            adGrupa1.CaptionImagePadding = new Padding(-3, -1, 0, 0);
            adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            adGrupa1.Controls.Add(tableLayoutPanel1);
            adGrupa1.Cursor = Cursors.Arrow;
            adGrupa1.Dock = DockStyle.Fill;
            adGrupa1.HasloWiki = "";
            adGrupa1.Location = new System.Drawing.Point(3, 3);
            adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            adGrupa1.Name = "adGrupa1";
            adGrupa1.Size = new System.Drawing.Size(740, 339);
            adGrupa1.TabIndex = 1;
            adGrupa1.Text = "Drukowanie etykiety";
            adGrupa1.Zwiniety = false;
            adGrupa1.ZwinOdwrotneIkony = false;
            adGrupa1.ZwinRozwin = false;
            // tableLayoutPanel1
            tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(tileControl1, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 120F));
            tableLayoutPanel1.Size = new System.Drawing.Size(736, 313);
            tableLayoutPanel1.TabIndex = 1;
            // tileControl1
            tileControl1.AllowDrag = false;
            tileControl1.BackColor = System.Drawing.Color.White;
            tableLayoutPanel1.SetColumnSpan(tileControl1, 2);
            tileControl1.Dock = DockStyle.Fill;
            tileControl1.Groups.Add(tileGroup1);
            tileControl1.IndentBetweenItems = 70;
            tileControl1.ItemPadding = new Padding(10);
            tileControl1.ItemSize = 100;
            tileControl1.Location = new System.Drawing.Point(0, 193);
            tileControl1.LookAndFeel.SkinName = "Office 2010 Blue";
            tileControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            tileControl1.Margin = new Padding(0, 0, 3, 0);
            tileControl1.MaxId = 47;
            tileControl1.Name = "tileControl1";
            tileControl1.Padding = new Padding(0, 0, 2, 0);
            tileControl1.Size = new System.Drawing.Size(733, 120);
            tileControl1.TabIndex = 45;
            tileControl1.Text = "tileControl1";
            // tileGroup1
            tileGroup1.Items.Add(f_pomoc);
            tileGroup1.Items.Add(f_przekieruj);
            tileGroup1.Items.Add(f_ponownie);
            tileGroup1.Items.Add(f_ok);
            tileGroup1.Name = "tileGroup1";
            tileGroup1.Text = null;
            // f_pomoc
            f_pomoc.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            f_pomoc.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            f_pomoc.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            f_pomoc.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement1.Image = global::Produkcja.Properties.Resources.help48;
            tileItemElement1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement1.Text = "Wymiana<br>  papieru";
            tileItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            f_pomoc.Elements.Add(tileItemElement1);
            f_pomoc.Enabled = false;
            f_pomoc.Id = 46;
            f_pomoc.Name = "f_pomoc";
            f_pomoc.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(f_pomoc_ItemClick);
            f_pomoc.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(f_pomoc_ItemPress);
            // f_przekieruj
            f_przekieruj.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            f_przekieruj.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(192, 64, 0);
            f_przekieruj.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement2.Image = global::Produkcja.Properties.Resources.vpn48;
            tileItemElement2.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement2.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileItemElement2.Text = "   Przekieruj<br>na inną stację";
            tileItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            f_przekieruj.Elements.Add(tileItemElement2);
            f_przekieruj.Enabled = false;
            f_przekieruj.Id = 3;
            f_przekieruj.Name = "f_przekieruj";
            f_przekieruj.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(f_przekieruj_ItemClick);
            f_przekieruj.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(f_przekieruj_ItemPress);
            // f_ponownie
            f_ponownie.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            f_ponownie.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(192, 64, 0);
            f_ponownie.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement3.Image = global::Produkcja.Properties.Resources.restart48;
            tileItemElement3.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement3.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileItemElement3.Text = "  Drukuj<br>ponownie";
            tileItemElement3.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            f_ponownie.Elements.Add(tileItemElement3);
            f_ponownie.Enabled = false;
            f_ponownie.Id = 2;
            f_ponownie.Name = "f_ponownie";
            f_ponownie.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(f_ponownie_ItemClick);
            f_ponownie.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(f_ponownie_ItemPress);
            // f_ok
            f_ok.AppearanceItem.Normal.BackColor = System.Drawing.Color.Green;
            f_ok.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(0, 192, 0);
            f_ok.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement4.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon1;
            tileItemElement4.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement4.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileItemElement4.Text = "OK";
            tileItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            f_ok.Elements.Add(tileItemElement4);
            f_ok.Enabled = false;
            f_ok.Id = 1;
            f_ok.Name = "f_ok";
            f_ok.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(f_ok_ItemClick);
            f_ok.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(f_ok_ItemPress);
            // tableLayoutPanel2
            tableLayoutPanel2.BackColor = System.Drawing.Color.Gainsboro;
            tableLayoutPanel2.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel1.SetColumnSpan(tableLayoutPanel2, 2);
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(pictureBox1, 0, 0);
            tableLayoutPanel2.Controls.Add(label1, 1, 0);
            tableLayoutPanel2.Controls.Add(f_slider, 1, 1);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Margin = new Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(736, 193);
            tableLayoutPanel2.TabIndex = 47;
            // pictureBox1
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.Image = global::Produkcja.Properties.Resources.printer;
            pictureBox1.Location = new System.Drawing.Point(1, 1);
            pictureBox1.Margin = new Padding(0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Padding = new Padding(1);
            tableLayoutPanel2.SetRowSpan(pictureBox1, 2);
            pictureBox1.Size = new System.Drawing.Size(120, 191);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // label1
            label1.AutoSize = true;
            label1.Dock = DockStyle.Fill;
            label1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            label1.Location = new System.Drawing.Point(125, 1);
            label1.Margin = new Padding(3, 0, 3, 1);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(607, 39);
            label1.TabIndex = 1;
            label1.Text = "Drukowanie etykiety...";
            label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // f_slider
            f_slider.Dock = DockStyle.Fill;
            f_slider.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            f_slider.Location = new System.Drawing.Point(125, 46);
            f_slider.Margin = new Padding(3, 4, 3, 4);
            f_slider.MaximumSize = new System.Drawing.Size(1024, 106);
            f_slider.Name = "f_slider";
            f_slider.Size = new System.Drawing.Size(607, 106);
            f_slider.TabIndex = 2;
            // tabPage2
            tabPage2.Controls.Add(adGrupa2);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new System.Drawing.Size(746, 345);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "tabPage2";
            tabPage2.UseVisualStyleBackColor = true;
            // adGrupa2
            adGrupa2.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            adGrupa2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            adGrupa2.Appearance.Options.UseBackColor = true;
            adGrupa2.Appearance.Options.UseFont = true;
            adGrupa2.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
            adGrupa2.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(255, 192, 128);
            adGrupa2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            adGrupa2.AppearanceCaption.Options.UseBackColor = true;
            adGrupa2.AppearanceCaption.Options.UseFont = true;
            adGrupa2.CaptionImagePadding = new Padding(-3, -1, 0, 0);
            adGrupa2.CaptionKolor = adKontrolki.ZestawKolorow.Pomaranczowy;
            adGrupa2.Controls.Add(tableLayoutPanel3);
            adGrupa2.Cursor = Cursors.Arrow;
            adGrupa2.Dock = DockStyle.Fill;
            adGrupa2.HasloWiki = "";
            adGrupa2.Location = new System.Drawing.Point(3, 3);
            adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
            adGrupa2.Name = "adGrupa2";
            adGrupa2.Size = new System.Drawing.Size(740, 339);
            adGrupa2.TabIndex = 1;
            adGrupa2.Text = "Przekierowanie wydruku na inną Stację roboczą";
            adGrupa2.Zwiniety = false;
            adGrupa2.ZwinOdwrotneIkony = false;
            adGrupa2.ZwinRozwin = false;
            // tableLayoutPanel3
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(tileControl2, 1, 0);
            tableLayoutPanel3.Controls.Add(tileControl13, 0, 1);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(2, 24);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 120F));
            tableLayoutPanel3.Size = new System.Drawing.Size(736, 313);
            tableLayoutPanel3.TabIndex = 0;
            // tileControl2
            tileControl2.AllowDrag = false;
            tileControl2.BackColor = System.Drawing.Color.White;
            tileControl2.Dock = DockStyle.Fill;
            tileControl2.Groups.Add(tileGroup2);
            tileControl2.IndentBetweenItems = 6;
            tileControl2.ItemPadding = new Padding(10);
            tileControl2.ItemSize = 95;
            tileControl2.Location = new System.Drawing.Point(120, 0);
            tileControl2.LookAndFeel.SkinName = "Office 2010 Blue";
            tileControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            tileControl2.Margin = new Padding(0, 0, 3, 0);
            tileControl2.MaxId = 52;
            tileControl2.Name = "tileControl2";
            tileControl2.Padding = new Padding(0, 0, 2, 0);
            tableLayoutPanel3.SetRowSpan(tileControl2, 2);
            tileControl2.Size = new System.Drawing.Size(613, 313);
            tileControl2.TabIndex = 50;
            tileControl2.Text = "tileControl2";
            // tileGroup2
            tileGroup2.Items.Add(tileItem1);
            tileGroup2.Items.Add(tileItem2);
            tileGroup2.Items.Add(tileItem3);
            tileGroup2.Items.Add(tileItem4);
            tileGroup2.Items.Add(tileItem5);
            tileGroup2.Items.Add(tileItem6);
            tileGroup2.Items.Add(tileItem7);
            tileGroup2.Items.Add(tileItem8);
            tileGroup2.Items.Add(tileItem9);
            tileGroup2.Name = "tileGroup2";
            tileGroup2.Text = null;
            // tileItem1
            tileItem1.AppearanceItem.Normal.BackColor = System.Drawing.Color.Olive;
            tileItem1.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(192, 192, 0);
            tileItem1.AppearanceItem.Normal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            tileItem1.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItem1.AppearanceItem.Normal.Options.UseFont = true;
            tileItemElement5.Image = global::Produkcja.Properties.Resources.stacja1;
            tileItemElement5.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
            tileItemElement5.Text = "Stacja1<br>A to jest jej opis";
            tileItemElement5.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileItem1.Elements.Add(tileItemElement5);
            tileItem1.Id = 43;
            tileItem1.IsLarge = true;
            tileItem1.Name = "tileItem1";
            // tileItem2
            tileItemElement6.Text = "tileItem2";
            tileItem2.Elements.Add(tileItemElement6);
            tileItem2.Id = 44;
            tileItem2.IsLarge = true;
            tileItem2.Name = "tileItem2";
            // tileItem3
            tileItemElement7.Text = "tileItem3";
            tileItem3.Elements.Add(tileItemElement7);
            tileItem3.Id = 45;
            tileItem3.IsLarge = true;
            tileItem3.Name = "tileItem3";
            // tileItem4
            tileItemElement8.Text = "tileItem4";
            tileItem4.Elements.Add(tileItemElement8);
            tileItem4.Id = 46;
            tileItem4.IsLarge = true;
            tileItem4.Name = "tileItem4";
            // tileItem5
            tileItemElement9.Text = "tileItem5";
            tileItem5.Elements.Add(tileItemElement9);
            tileItem5.Id = 47;
            tileItem5.IsLarge = true;
            tileItem5.Name = "tileItem5";
            // tileItem6
            tileItemElement10.Text = "tileItem6";
            tileItem6.Elements.Add(tileItemElement10);
            tileItem6.Id = 48;
            tileItem6.IsLarge = true;
            tileItem6.Name = "tileItem6";
            // tileItem7
            tileItemElement11.Text = "tileItem7";
            tileItem7.Elements.Add(tileItemElement11);
            tileItem7.Id = 49;
            tileItem7.IsLarge = true;
            tileItem7.Name = "tileItem7";
            // tileItem8
            tileItemElement12.Text = "tileItem8";
            tileItem8.Elements.Add(tileItemElement12);
            tileItem8.Id = 50;
            tileItem8.IsLarge = true;
            tileItem8.Name = "tileItem8";
            // tileItem9
            tileItemElement13.Text = "tileItem9";
            tileItem9.Elements.Add(tileItemElement13);
            tileItem9.Id = 51;
            tileItem9.IsLarge = true;
            tileItem9.Name = "tileItem9";
            // tileControl13
            tileControl13.AllowDrag = false;
            tileControl13.BackColor = System.Drawing.Color.White;
            tileControl13.Dock = DockStyle.Fill;
            tileControl13.Groups.Add(tileGroup15);
            tileControl13.IndentBetweenItems = 6;
            tileControl13.ItemPadding = new Padding(10);
            tileControl13.ItemSize = 100;
            tileControl13.Location = new System.Drawing.Point(3, 193);
            tileControl13.LookAndFeel.SkinName = "Office 2010 Blue";
            tileControl13.LookAndFeel.UseDefaultLookAndFeel = false;
            tileControl13.Margin = new Padding(3, 0, 0, 0);
            tileControl13.MaxId = 41;
            tileControl13.Name = "tileControl13";
            tileControl13.Padding = new Padding(0);
            tileControl13.Size = new System.Drawing.Size(117, 120);
            tileControl13.TabIndex = 49;
            tileControl13.Text = "tileControl13";
            // tileGroup15
            tileGroup15.Items.Add(f_wstecz);
            tileGroup15.Name = "tileGroup15";
            tileGroup15.Text = null;
            // f_wstecz
            f_wstecz.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            f_wstecz.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            f_wstecz.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement14.Image = global::Produkcja.Properties.Resources.Arrows_Left_round_icon;
            tileItemElement14.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement14.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileItemElement14.Text = "Wstecz";
            tileItemElement14.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            f_wstecz.Elements.Add(tileItemElement14);
            f_wstecz.Id = 40;
            f_wstecz.Name = "f_wstecz";
            f_wstecz.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(f_wstecz_ItemClick);
            f_wstecz.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(f_wstecz_ItemPress);
            // timer1
            timer1.Interval = 1500;
            timer1.Tick += new EventHandler(timer1_Tick);
            // timer2
            timer2.Interval = 1000;
            timer2.Tick += new EventHandler(timer2_Tick);
            // F_Drukowanie
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(754, 371);
            Controls.Add(adSliderPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(770, 410);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(770, 410);
            Name = "F_Drukowanie";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Drukowanie";
            TopMost = true;
            Shown += new EventHandler(F_Drukowanie_Shown);
            adSliderPanel1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)adGrupa1).EndInit();
            adGrupa1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)adGrupa2).EndInit();
            adGrupa2.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
