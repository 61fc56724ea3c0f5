/*
 * Hosts one production report in a window: Show(RodzajRaportu) picks the report control that
 * matches the requested kind, docks it into the lower row of the form's layout, copies that report
 * class's static header text, image, description and help key into the header group above it,
 * starts the report's first data load and then shows the form. The header group, description
 * label, picture and export button all come from the designer, and the report controls are added
 * at run time. The order-wizard kind opens a separate pop-up and returns, so this form is not
 * shown for it. The form opens topmost and drops that flag once it has been shown, and it disposes
 * itself when closed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Produkcja.Interfejs.Kierownictwo.Raporty
{
    public partial class F_Raport : Form
    {
        public F_Raport()
        {
            // Builds a two-row layout: row 0 is fixed at 125 pixels and holds the header group
            // with picture, description and a hidden Excel button; row 1 takes the rest of the
            // height and stays empty until Show adds a report control into cell (0, 1).
            InitializeComponent();
        }

        #region Metody

        /// <summary>
        /// Wyświetla panel z wybranym rodzajem raportu.
        /// </summary>
        /// <param name="rodzaj_raportu">Rodzaj wyświetlanego raportu</param>
        public void Show(RodzajRaportu rodzaj_raportu)
        {
            #region Raport zniszczeń
            // Wyświetla raport zniszczeń.
            if (rodzaj_raportu == RodzajRaportu.DetaliZniszczonych)
            {
                // Each block below follows the same steps: create the report control, put it into
                // cell (0, 1) under the header, dock it to fill that cell, copy the report class's
                // static metadata into the header, then start loading. The blocks are separate ifs
                // rather than else-ifs, but only the one whose enum value equals rodzaj_raportu
                // runs. A value that matches no block leaves row 1 empty and the designer defaults
                // visible: window title "Raport" and the "label1" description.
                Raporty.R_RaportZniszczen f = new Raporty.R_RaportZniszczen();
                // Column 0, row 1 is the space below the 125-pixel header row; docking to Fill
                // after adding makes the control follow that cell as the window resizes.
                tableLayoutPanel1.Controls.Add(f, 0, 1);
                f.Dock = DockStyle.Fill;

                // The window title and the header caption get the same static Naglowek string, so
                // the title bar and the header group always read the same.
                this.Text = Raporty.R_RaportZniszczen.Naglowek;

                f_obrazek.Image = Raporty.R_RaportZniszczen.Obrazek;
                this.f_opis.Text = Raporty.R_RaportZniszczen.Opis;
                this.f_naglowek.Text = Raporty.R_RaportZniszczen.Naglowek;
                // HasloWiki replaces the designer default "Okno_raport", so the header's help key
                // points to this report's own topic.
                f_naglowek.HasloWiki = Raporty.R_RaportZniszczen.HasloPomocy;

                // The grid's load handler is called directly with null sender and arguments to
                // fill the report once. This happens after the control is placed and the header is
                // set, so the report appears with its data as soon as the form is shown.
                f.adGridScheme1_ZaladujListe(null, null);
            }
            #endregion

            #region Raport planowanej prdoukcji
            // Wyświetla raport planowanej produkcji.
            if (rodzaj_raportu == RodzajRaportu.ZaplanowanejProdukcji)
            {
                Raporty.R_RaportZaplanowanejProdukcji f = new Raporty.R_RaportZaplanowanejProdukcji();
                tableLayoutPanel1.Controls.Add(f, 0, 1);
                f.Dock = DockStyle.Fill;

                this.Text = Raporty.R_RaportZaplanowanejProdukcji.Naglowek;

                f_obrazek.Image = Raporty.R_RaportZaplanowanejProdukcji.Obrazek;
                this.f_opis.Text = Raporty.R_RaportZaplanowanejProdukcji.Opis;
                this.f_naglowek.Text = Raporty.R_RaportZaplanowanejProdukcji.Naglowek;
                f_naglowek.HasloWiki = Raporty.R_RaportZaplanowanejProdukcji.HasloPomocy;

                f.adGridScheme1_ZaladujListe(null, null);
            }
            #endregion

            #region Raport Zestawienie czasu pracy pracownika
            // Wyświetla raport Zestawienie czasu pracy pracownika.
            if (rodzaj_raportu == RodzajRaportu.ZestawienieCzasuPracyPracownika)
            {
                // Selects a different control for the work time summary when the current NIP
                // equals either of two configured values. Both branches take the header text,
                // image, description and help key from R_ZestawienieCzasuPracyPracownika, so the
                // header looks the same and only the report body differs.
                if (IndywidualneRozwiazania.Rozwiazania.OBECNY_NIP == IndywidualneRozwiazania.Rozwiazania.NIP_W2 ||
                    IndywidualneRozwiazania.Rozwiazania.OBECNY_NIP == IndywidualneRozwiazania.Rozwiazania.NIP_W2B)
                {
                    Raporty.R_ZestawienieCPP f = new Raporty.R_ZestawienieCPP();
                    tableLayoutPanel1.Controls.Add(f, 0, 1);
                    f.Dock = DockStyle.Fill;

                    // R_ZestawienieCPP has no metadata of its own used here; the header is filled
                    // from the static members of R_ZestawienieCzasuPracyPracownika.
                    this.Text = Raporty.R_ZestawienieCzasuPracyPracownika.Naglowek;

                    this.f_obrazek.Image = Raporty.R_ZestawienieCzasuPracyPracownika.Obrazek;
                    f_opis.Text = Raporty.R_ZestawienieCzasuPracyPracownika.Opis;
                    this.f_naglowek.Text = Raporty.R_ZestawienieCzasuPracyPracownika.Naglowek;
                    // The form's own Resize event is forwarded to the report control's handler.
                    // The control is told when the outer window changes size, not only when its
                    // own docked bounds change.
                    this.Resize += new EventHandler(f.R_ZestawienieCzasuPracyPracownika_Resize);
                    f_naglowek.HasloWiki = Raporty.R_ZestawienieCzasuPracyPracownika.HasloPomocy;

                    // ZaladujTabele starts the load for this report, not the grid load handler the
                    // other reports use.
                    f.ZaladujTabele();
                }
                else
                {
                    Raporty.R_ZestawienieCzasuPracyPracownika f = new Raporty.R_ZestawienieCzasuPracyPracownika();
                    tableLayoutPanel1.Controls.Add(f, 0, 1);
                    f.Dock = DockStyle.Fill;

                    this.Text = Raporty.R_ZestawienieCzasuPracyPracownika.Naglowek;

                    this.f_obrazek.Image = Raporty.R_ZestawienieCzasuPracyPracownika.Obrazek;
                    f_opis.Text = Raporty.R_ZestawienieCzasuPracyPracownika.Opis;
                    this.f_naglowek.Text = Raporty.R_ZestawienieCzasuPracyPracownika.Naglowek;
                    this.Resize += new EventHandler(f.R_ZestawienieCzasuPracyPracownika_Resize);
                    f_naglowek.HasloWiki = Raporty.R_ZestawienieCzasuPracyPracownika.HasloPomocy;

                    f.ZaladujTabele();
                }
              
            }
            #endregion

            #region Raport przydziałów brygadzistów
            // Wyświetla raport przydziałów brygadzistów.
            if (rodzaj_raportu == RodzajRaportu.PrzydziałówBrygadzistów)
            {
                Raporty.R_RaportPrzydziałówBrygadzistów f = new Raporty.R_RaportPrzydziałówBrygadzistów();
                tableLayoutPanel1.Controls.Add(f, 0, 1);
                f.Dock = DockStyle.Fill;

                this.Text = Raporty.R_RaportPrzydziałówBrygadzistów.Naglowek;

                f_obrazek.Image = Raporty.R_RaportPrzydziałówBrygadzistów.Obrazek;
                this.f_opis.Text = Raporty.R_RaportPrzydziałówBrygadzistów.Opis;
                this.f_naglowek.Text = Raporty.R_RaportPrzydziałówBrygadzistów.Naglowek;
                f_naglowek.HasloWiki = Raporty.R_RaportPrzydziałówBrygadzistów.HasloPomocy;

                f.adGridScheme1_ZaladujListe(null, null);
            }
            #endregion

            #region Raport zestawienia norm
            // Wyświetla raport zestawienia norm.
            if (rodzaj_raportu == RodzajRaportu.ZestawienieNorm)
            {
                Raporty.R_ZestawienieNorm f = new Raporty.R_ZestawienieNorm();
                tableLayoutPanel1.Controls.Add(f, 0, 1);
                f.Dock = DockStyle.Fill;

                this.Text = Raporty.R_ZestawienieNorm.Naglowek;

                f_obrazek.Image = Raporty.R_ZestawienieNorm.Obrazek;
                this.f_opis.Text = Raporty.R_ZestawienieNorm.Opis;
                this.f_naglowek.Text = Raporty.R_ZestawienieNorm.Naglowek;
                f_naglowek.HasloWiki = Raporty.R_ZestawienieNorm.HasloPomocy;

                f.adGridScheme1_ZaladujListe(null, null);
            }
            #endregion

            #region Raport norm produkcji
            // Wyświetla raport norm produkcji
            if (rodzaj_raportu == RodzajRaportu.NormayProdukcji)
            {
                // The header is filled like the other reports, but this block does not call a load
                // method, so whatever the control shows at first comes from its own construction.
                Raporty.R_NormyProdukcji f = new Raporty.R_NormyProdukcji();
                tableLayoutPanel1.Controls.Add(f, 0, 1);
                f.Dock = DockStyle.Fill;

                this.Text = Raporty.R_NormyProdukcji.Naglowek;

                f_obrazek.Image = Raporty.R_NormyProdukcji.Obrazek;
                this.f_opis.Text = Raporty.R_NormyProdukcji.Opis;
                this.f_naglowek.Text = Raporty.R_NormyProdukcji.Naglowek;
                f_naglowek.HasloWiki = Raporty.R_NormyProdukcji.HasloPomocy;
               
                
            }
            #endregion

            #region Raport kreatora zleceń
            // Otwiera kreator zleceń.
            if (rodzaj_raportu == RodzajRaportu.KreatorZlecen)
            {
                // The order wizard opens through its static PopUp instead of being docked here.
                // The first argument comes from the user-specific setting
                // DostepDoSymulacjiKreatoraZlecen, evaluated for the currently selected user with
                // null as the second parameter. The second argument is passed as true.
                Kierownictwo.ZleceniaProdukcji.F_KreatorZlecen.PopUp(Ustawienia.Handler.ParametryIndywidualne.DostepDoSymulacjiKreatoraZlecen
                (Ustawienia.Handler.WybranyUżytkownik, null), true);
                // Returning here skips base.Show(), so F_Raport itself never appears for this
                // kind. Its header stays at the designer defaults.
                return;
            }
            #endregion

            #region Raport wydań na produkcję
            // Wyświetla raport wydań na produkcję.
            if (rodzaj_raportu == RodzajRaportu.WydaniaNaProdukcje)
            {
                Raporty.R_RaportWydanNaProdukcje f = new Raporty.R_RaportWydanNaProdukcje();
                tableLayoutPanel1.Controls.Add(f, 0, 1);
                f.Dock = DockStyle.Fill;

                this.Text = Raporty.R_RaportWydanNaProdukcje.Naglowek;

                f_obrazek.Image = Raporty.R_RaportWydanNaProdukcje.Obrazek;
                this.f_opis.Text = Raporty.R_RaportWydanNaProdukcje.Opis;
                this.f_naglowek.Text = Raporty.R_RaportWydanNaProdukcje.Naglowek;
                f_naglowek.HasloWiki = Raporty.R_RaportWydanNaProdukcje.HasloPomocy;

                f.adGridScheme1_ZaladujListe(null, null);
            }
            #endregion

            #region Raport wyników produkcji (wyników meldunków produkcji)
            // Wyświetla raport wyników produkcji.
            if (rodzaj_raportu == RodzajRaportu.WynikiProdukcji)
            {
                Raporty.R_RaportWynikowProdukcji f = new Raporty.R_RaportWynikowProdukcji();
                tableLayoutPanel1.Controls.Add(f, 0, 1);
                f.Dock = DockStyle.Fill;

                this.Text = Raporty.R_RaportWynikowProdukcji.Naglowek;

                f_obrazek.Image = Raporty.R_RaportWynikowProdukcji.Obrazek;
                this.f_opis.Text = Raporty.R_RaportWynikowProdukcji.Opis;
                this.f_naglowek.Text = Raporty.R_RaportWynikowProdukcji.Naglowek;
                f_naglowek.HasloWiki = Raporty.R_RaportWynikowProdukcji.HasloPomocy;

                f.adGridScheme1_ZaladujListe(null, null);

            }
            #endregion

            #region Raport wyników produkcji zgrupowanych (wyników meldunków produkcji zgrupowanych)
            // Wyświetla raport wyników produkcji zgrupowanych.
            if (rodzaj_raportu == RodzajRaportu.WynikiProdukcjiZgrupowane)
            {
                Raporty.R_RaportWynikowProdukcjiZgrupowane f = new Raporty.R_RaportWynikowProdukcjiZgrupowane();
                tableLayoutPanel1.Controls.Add(f, 0, 1);
                f.Dock = DockStyle.Fill;

                this.Text = Raporty.R_RaportWynikowProdukcjiZgrupowane.Naglowek;

                f_obrazek.Image = Raporty.R_RaportWynikowProdukcjiZgrupowane.Obrazek;
                this.f_opis.Text = Raporty.R_RaportWynikowProdukcjiZgrupowane.Opis;
                this.f_naglowek.Text = Raporty.R_RaportWynikowProdukcjiZgrupowane.Naglowek;
                f_naglowek.HasloWiki = Raporty.R_RaportWynikowProdukcjiZgrupowane.HasloPomocy;

                f.adGridScheme1_ZaladujListe(null, null);
            }
            #endregion

            #region Raport wyników testów
            // Same steps as the other grid reports: dock into row 1, fill the header, then call
            // the grid load handler with null arguments.
            if (rodzaj_raportu == RodzajRaportu.WynikiTestow)
            {
                Raporty.R_RaportWynikowTestow f = new Raporty.R_RaportWynikowTestow();
                tableLayoutPanel1.Controls.Add(f, 0, 1);
                f.Dock = DockStyle.Fill;

                this.Text = Raporty.R_RaportWynikowTestow.Naglowek;

                f_obrazek.Image = Raporty.R_RaportWynikowTestow.Obrazek;
                this.f_opis.Text = Raporty.R_RaportWynikowTestow.Opis;
                this.f_naglowek.Text = Raporty.R_RaportWynikowTestow.Naglowek;
                f_naglowek.HasloWiki = Raporty.R_RaportWynikowTestow.HasloPomocy;
                f.adGridScheme1_ZaladujListe(null, null);

            }
            #endregion

            #region Raport zapasów
            // Wyświetla raport zapasów
            if (rodzaj_raportu == RodzajRaportu.Zapasow)
            {
                Raporty.R_RaportZapasow f = new Raporty.R_RaportZapasow();
                tableLayoutPanel1.Controls.Add(f, 0, 1);
                f.Dock = DockStyle.Fill;

                this.Text = Raporty.R_RaportZapasow.Naglowek;

                f_obrazek.Image = Raporty.R_RaportZapasow.Obrazek;
                this.f_opis.Text = Raporty.R_RaportZapasow.Opis;
                this.f_naglowek.Text = Raporty.R_RaportZapasow.Naglowek;
                f_naglowek.HasloWiki = Raporty.R_RaportZapasow.HasloPomocy;

                f.adGridScheme1_ZaladujListe(null, null);
            }
            #endregion

            #region Raport ruchów na stanowiska
            // Wyświetla raport ruchów na stanowiska.
            if (rodzaj_raportu == RodzajRaportu.RuchowNaStanowiska)
            {
                Raporty.R_RaportHistoriaMagazynuStanowiska f = new Raporty.R_RaportHistoriaMagazynuStanowiska();
                tableLayoutPanel1.Controls.Add(f, 0, 1);
                f.Dock = DockStyle.Fill;

                this.Text = Raporty.R_RaportHistoriaMagazynuStanowiska.Naglowek;

                f_obrazek.Image = Raporty.R_RaportHistoriaMagazynuStanowiska.Obrazek;
                this.f_opis.Text = Raporty.R_RaportHistoriaMagazynuStanowiska.Opis;
                this.f_naglowek.Text = Raporty.R_RaportHistoriaMagazynuStanowiska.Naglowek;
                f_naglowek.HasloWiki = Raporty.R_RaportHistoriaMagazynuStanowiska.HasloPomocy;
                f.adGridScheme1_ZaladujListe(null, null);
            }
            #endregion

            #region Raport produkcji na stan
            // Wyświetla raport produkcji na stan.
            if (rodzaj_raportu == RodzajRaportu.TalnerioProdukcjaNaStan)
            {
                Raporty.R_RaportProdukcjiNaStan f = new Raporty.R_RaportProdukcjiNaStan();
                tableLayoutPanel1.Controls.Add(f, 0, 1);
                f.Dock = DockStyle.Fill;

                this.Text = Raporty.R_RaportProdukcjiNaStan.Naglowek;

                f_obrazek.Image = Raporty.R_RaportProdukcjiNaStan.Obrazek;
                this.f_opis.Text = Raporty.R_RaportProdukcjiNaStan.Opis;
                this.f_naglowek.Text = Raporty.R_RaportProdukcjiNaStan.Naglowek;
                f_naglowek.HasloWiki = Raporty.R_RaportProdukcjiNaStan.HasloPomocy;

                f.adGridScheme1_ZaladujListe(null, null);
            }
            #endregion

            #region Raport wydajności pracowników W2
            // Wyświetla raport wydajności pracowników W2 (pracownicy montażu)
            if (rodzaj_raportu == RodzajRaportu.W2WydajnoscPracownikow)
            {
                // The two efficiency reports load through adGridSchemeAdv1_ZaladujListe rather
                // than adGridScheme1_ZaladujListe, so the loading call has to match the report
                // type when a new block is added.
                Raporty.R_RaportWydajnosci f = new Raporty.R_RaportWydajnosci();
                tableLayoutPanel1.Controls.Add(f, 0, 1);
                f.Dock = DockStyle.Fill;

                this.Text = Raporty.R_RaportWydajnosci.Naglowek;

                f_obrazek.Image = Raporty.R_RaportWydajnosci.Obrazek;
                this.f_opis.Text = Raporty.R_RaportWydajnosci.Opis;
                this.f_naglowek.Text = Raporty.R_RaportWydajnosci.Naglowek;
                f_naglowek.HasloWiki = Raporty.R_RaportWydajnosci.HasloPomocy;

                f.adGridSchemeAdv1_ZaladujListe(null, null);
            }
            #endregion

            #region Raport wydajności pracowników W2 2023
            // Wyświetla raport wydajności pracowników W2 (pracownicy montażu)
            if (rodzaj_raportu == RodzajRaportu.W2WydajnoscPracownikow2023)
            {
                Raporty.R_RaportWydajnosci2023 f = new Raporty.R_RaportWydajnosci2023();
                tableLayoutPanel1.Controls.Add(f, 0, 1);
                f.Dock = DockStyle.Fill;

                this.Text = Raporty.R_RaportWydajnosci2023.Naglowek;

                f_obrazek.Image = Raporty.R_RaportWydajnosci2023.Obrazek;
                this.f_opis.Text = Raporty.R_RaportWydajnosci2023.Opis;
                this.f_naglowek.Text = Raporty.R_RaportWydajnosci2023.Naglowek;
                f_naglowek.HasloWiki = Raporty.R_RaportWydajnosci2023.HasloPomocy;

                f.adGridSchemeAdv1_ZaladujListe(null, null);
            }
            #endregion

            #region Raport lutów oraz powierzchni
            // Wyświetla raport lutów oraz powierzchni
            if (rodzaj_raportu == RodzajRaportu.TalnerioLutowIPowierzchni)
            {
                Raporty.R_RaportLutowOrazPowierzchni f = new Raporty.R_RaportLutowOrazPowierzchni();
                tableLayoutPanel1.Controls.Add(f, 0, 1);
                f.Dock = DockStyle.Fill;

                this.Text = Raporty.R_RaportLutowOrazPowierzchni.Naglowek;

                f_obrazek.Image = Raporty.R_RaportLutowOrazPowierzchni.Obrazek;
                this.f_opis.Text = Raporty.R_RaportLutowOrazPowierzchni.Opis;
                this.f_naglowek.Text = Raporty.R_RaportLutowOrazPowierzchni.Naglowek;
                f_naglowek.HasloWiki = Raporty.R_RaportLutowOrazPowierzchni.HasloPomocy;

                // The Excel button is hidden in the designer and is made visible only for this
                // report. Its Click is routed to the report control's own export handler, so the
                // header button exports the data of the docked report.
                f_excel.Visible = true;
                // The subscription is added on each call that reaches this block. The form handles
                // one report per Show call, so the button ends up with one handler.
                f_excel.Click += f.F_excel_Click;
                f.adGridScheme1_ZaladujListe(null, null);
            }
            #endregion

            #region Raport kalendarza wyników produkcji
            // Wyświetla raport wydajności z kalendarza.
            if (rodzaj_raportu == RodzajRaportu.KalendarzWynikowProdukcji)
            {
                // The calendar report loads through its own Zaladuj method at the end of the
                // block, not through a grid handler.
                Raporty.R_KalendarzWynikowProdukcji f = new Raporty.R_KalendarzWynikowProdukcji();
                tableLayoutPanel1.Controls.Add(f, 0, 1);
                f.Dock = DockStyle.Fill;

                this.Text = Raporty.R_KalendarzWynikowProdukcji.Naglowek;

                f_obrazek.Image = Raporty.R_KalendarzWynikowProdukcji.Obrazek;
                this.f_opis.Text = Raporty.R_KalendarzWynikowProdukcji.Opis;
                this.f_naglowek.Text = Raporty.R_KalendarzWynikowProdukcji.Naglowek;
                f_naglowek.HasloWiki = Raporty.R_KalendarzWynikowProdukcji.HasloPomocy;
                f.Zaladuj();
            }
            #endregion
            // Shows the form modelessly only after the chosen report is docked, the header is
            // filled and the first load has started. The order-wizard case returns before reaching
            // this line.
            base.Show();
        }



        #endregion




        private void F_Raport_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The designer sets TopMost to true, so the window opens above other windows. Once the
        /// first Shown event fires, the flag is cleared and the report behaves like a normal window
        /// that other windows can cover.
        /// </summary>
        private void F_Raport_Shown(object sender, EventArgs e)
        {
            this.TopMost = false;
        }

        /// <summary>
        /// Disposing on close also disposes the report control that Show added to the layout,
        /// because it is one of the form's child controls.
        /// </summary>
        private void F_Raport_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }
    }
}
