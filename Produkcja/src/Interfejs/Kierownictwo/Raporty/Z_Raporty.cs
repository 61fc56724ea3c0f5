/*
 * Fills the report tab with one entry per report kind the current user may open. Raporty_Przygotuj
 * runs its checks once per instance: a per-user ban from ParametryIndywidualne, the licence kind,
 * licence flags and a few settings. For each report that passes, it calls
 * Raporty_DodajPozycjeListy, which adds an image button, a heading and a description across two
 * rows of f_Ra_tab. The button's Tag carries the RodzajRaportu, and Przycisk_Click reads it to
 * open a new F_Raport for that kind. The two bool fields let the designer's two empty rows be
 * reused and stop entries from being added twice.
 */
using Produkcja.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adLicencja;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using adKontrolki;
using DevExpress.XtraPrinting;
using Produkcja.IndywidualneRozwiazania;

namespace Produkcja.Interfejs.Kierownictwo.Raporty
{
    public partial class Z_Raporty : UserControl
    {
        /// <summary>
        /// True until the first entry is placed. The designer gives f_Ra_tab two rows (RowCount =
        /// 2), so the first entry fills those, and only later entries append a new pair of rows.
        /// </summary>
        bool Raporty_pierwszy=true;

        public Z_Raporty()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set at the end of Raporty_Przygotuj so that any later call does nothing and adds no
        /// duplicate entries.
        /// </summary>
        bool Zaladowany = false;

        /// <summary>
        /// The order of the checks below is the top-to-bottom order of entries on screen.
        /// ZakazDostepuDoRaportu returning true hides a report for the selected user. Most reports
        /// also require a licence kind other than Gratka, and some require a flag in
        /// Ustawienia.Handler.Licencje as well.
        /// </summary>
        public void Raporty_Przygotuj(adBazaProdukcja.Encje.Rola rola, Dictionary<adBazaProdukcja.Encje.RodzajModulu, bool> moduly)
        {
            if (!Zaladowany)
            {
                // Reset so that the first entry added in this pass goes into the designer's
                // initial two rows.
                Raporty_pierwszy = true;
                if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.ZaplanowanejProdukcji, Ustawienia.Handler.WybranyUżytkownik))
                    Raporty_DodajPozycjeListy(Raporty.R_RaportZaplanowanejProdukcji.Obrazek, Raporty.R_RaportZaplanowanejProdukcji.Naglowek, Raporty.R_RaportZaplanowanejProdukcji.Opis, RodzajRaportu.ZaplanowanejProdukcji);
                if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.PrzydziałówBrygadzistów, Ustawienia.Handler.WybranyUżytkownik))
                    Raporty_DodajPozycjeListy(Raporty.R_RaportPrzydziałówBrygadzistów.Obrazek, Raporty.R_RaportPrzydziałówBrygadzistów.Naglowek, Raporty.R_RaportPrzydziałówBrygadzistów.Opis, RodzajRaportu.PrzydziałówBrygadzistów);
                // Destroyed-items and worker time reports need only a non-Gratka licence. They
                // need no extra licence flag.
                if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.DetaliZniszczonych, Ustawienia.Handler.WybranyUżytkownik))
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj!=RodzajPosiadanejLicencji.Gratka)
                        Raporty_DodajPozycjeListy(Raporty.R_RaportZniszczen.Obrazek, Raporty.R_RaportZniszczen.Naglowek, Raporty.R_RaportZniszczen.Opis, RodzajRaportu.DetaliZniszczonych);
                if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.ZestawienieCzasuPracyPracownika, Ustawienia.Handler.WybranyUżytkownik))
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Gratka)
                        Raporty_DodajPozycjeListy(Raporty.R_ZestawienieCzasuPracyPracownika.Obrazek, Raporty.R_ZestawienieCzasuPracyPracownika.Naglowek, Raporty.R_ZestawienieCzasuPracyPracownika.Opis, RodzajRaportu.ZestawienieCzasuPracyPracownika);
                // The norms, production norms and test results reports also need the Raporty flag.
                // KreatorZlecen needs SkupKaszaOplaty, while production issues and stock need
                // Produkcja.
                if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.ZestawienieNorm, Ustawienia.Handler.WybranyUżytkownik))
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Gratka)
                        if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Raporty])
                            Raporty_DodajPozycjeListy(Raporty.R_ZestawienieNorm.Obrazek, Raporty.R_ZestawienieNorm.Naglowek, Raporty.R_ZestawienieNorm.Opis, RodzajRaportu.ZestawienieNorm);
                if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.NormayProdukcji, Ustawienia.Handler.WybranyUżytkownik))
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Gratka)
                        if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Raporty])
                            Raporty_DodajPozycjeListy(Raporty.R_NormyProdukcji.Obrazek, Raporty.R_NormyProdukcji.Naglowek, Raporty.R_NormyProdukcji.Opis, RodzajRaportu.NormayProdukcji);
                if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.KreatorZlecen, Ustawienia.Handler.WybranyUżytkownik))
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Gratka)
                        if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.SkupKaszaOplaty])
                            Raporty_DodajPozycjeListy(Raporty.R_KreatorZlecen.Obrazek, Raporty.R_KreatorZlecen.Naglowek, Raporty.R_KreatorZlecen.Opis, RodzajRaportu.KreatorZlecen);
                if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.WydaniaNaProdukcje, Ustawienia.Handler.WybranyUżytkownik))
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Gratka)
                        if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Produkcja])
                            Raporty_DodajPozycjeListy(Raporty.R_RaportWydanNaProdukcje.Obrazek, Raporty.R_RaportWydanNaProdukcje.Naglowek, Raporty.R_RaportWydanNaProdukcje.Opis, RodzajRaportu.WydaniaNaProdukcje);
                // A single ban check on WynikiProdukcji also governs the grouped variant. There is
                // no licence check here, so both entries appear even under a Gratka licence.
                if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.WynikiProdukcji, Ustawienia.Handler.WybranyUżytkownik))
                {
                    Raporty_DodajPozycjeListy(Raporty.R_RaportWynikowProdukcji.Obrazek, Raporty.R_RaportWynikowProdukcji.Naglowek, Raporty.R_RaportWynikowProdukcji.Opis, RodzajRaportu.WynikiProdukcji);
                    Raporty_DodajPozycjeListy(Raporty.R_RaportWynikowProdukcjiZgrupowane.Obrazek, Raporty.R_RaportWynikowProdukcjiZgrupowane.Naglowek, Raporty.R_RaportWynikowProdukcjiZgrupowane.Opis, RodzajRaportu.WynikiProdukcjiZgrupowane);
                }
                if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.WynikiTestow, Ustawienia.Handler.WybranyUżytkownik))
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Gratka)
                        if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Raporty])
                            Raporty_DodajPozycjeListy(Raporty.R_RaportWynikowTestow.Obrazek, Raporty.R_RaportWynikowTestow.Naglowek, Raporty.R_RaportWynikowTestow.Opis, RodzajRaportu.WynikiTestow);
                if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.Zapasow, Ustawienia.Handler.WybranyUżytkownik))
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Gratka)
                        if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Produkcja])
                            Raporty_DodajPozycjeListy(Raporty.R_RaportZapasow.Obrazek, Raporty.R_RaportZapasow.Naglowek, Raporty.R_RaportZapasow.Opis, RodzajRaportu.Zapasow);
                // The station stock history is offered only when mass elements are enabled and a
                // mass feature id is set (nonzero). It then passes the same ban, licence kind and
                // Produkcja flag checks as the stock report.
                if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0)
                {
                    if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.RuchowNaStanowiska, Ustawienia.Handler.WybranyUżytkownik))
                        if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Gratka)
                            if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Produkcja])
                                Raporty_DodajPozycjeListy(Raporty.R_RaportHistoriaMagazynuStanowiska.Obrazek, Raporty.R_RaportHistoriaMagazynuStanowiska.Naglowek, Raporty.R_RaportHistoriaMagazynuStanowiska.Opis, RodzajRaportu.RuchowNaStanowiska);
                }


                // These two reports are listed only when the current NIP equals one specific value
                // held in Rozwiazania. They are gated by the user ban alone, with no licence
                // check.
                if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
                {
                    
                    if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.TalnerioProdukcjaNaStan, Ustawienia.Handler.WybranyUżytkownik))
                        Raporty_DodajPozycjeListy(Raporty.R_RaportProdukcjiNaStan.Obrazek, Raporty.R_RaportProdukcjiNaStan.Naglowek, Raporty.R_RaportProdukcjiNaStan.Opis, RodzajRaportu.TalnerioProdukcjaNaStan);

                    if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.TalnerioLutowIPowierzchni, Ustawienia.Handler.WybranyUżytkownik))
                        Raporty_DodajPozycjeListy(Raporty.R_RaportLutowOrazPowierzchni.Obrazek, Raporty.R_RaportLutowOrazPowierzchni.Naglowek, Raporty.R_RaportLutowOrazPowierzchni.Opis,  RodzajRaportu.TalnerioLutowIPowierzchni);

                }


                // The outer test passes if either efficiency report is allowed. The inner checks
                // then add each one separately, so if one is banned only the other appears.
                if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.W2WydajnoscPracownikow, Ustawienia.Handler.WybranyUżytkownik)
                    || !Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.W2WydajnoscPracownikow2023, Ustawienia.Handler.WybranyUżytkownik))
                {
                    // Both efficiency reports are also restricted to two specific NIP values from
                    // Rozwiazania.
                    if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2 || Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2B)
                        {
                            if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.W2WydajnoscPracownikow, Ustawienia.Handler.WybranyUżytkownik))
                                Raporty_DodajPozycjeListy(Raporty.R_RaportWydajnosci.Obrazek, Raporty.R_RaportWydajnosci.Naglowek, Raporty.R_RaportWydajnosci.Opis, RodzajRaportu.W2WydajnoscPracownikow);
                            if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(RodzajRaportu.W2WydajnoscPracownikow2023, Ustawienia.Handler.WybranyUżytkownik))
                                Raporty_DodajPozycjeListy(Raporty.R_RaportWydajnosci2023.Obrazek, Raporty.R_RaportWydajnosci2023.Naglowek, Raporty.R_RaportWydajnosci2023.Opis, RodzajRaportu.W2WydajnoscPracownikow2023);
                        }
                 }
                // Set only after every entry has been added.
                Zaladowany = true;
            }
        }

        /// <summary>
        /// Places one report entry in f_Ra_tab. Column 0 holds a 94×94 image button spanning two
        /// rows, and column 1 holds a bold heading in the upper row and a description in the lower
        /// row.
        /// </summary>
        void Raporty_DodajPozycjeListy(Image obrazek, string naglowek, string opis, RodzajRaportu rodzaj)
        {

            Button element_obrazek = new Button();
            element_obrazek.Dock = DockStyle.Top;
            element_obrazek.Image = obrazek;
            element_obrazek.Location = new System.Drawing.Point(3, 3);
            element_obrazek.Name = "button1";
            element_obrazek.Size = new System.Drawing.Size(94, 94);
            element_obrazek.TabIndex = 0;
            element_obrazek.TextAlign = ContentAlignment.BottomCenter;
            element_obrazek.UseVisualStyleBackColor = true;
            // The report kind stored here is what Przycisk_Click casts back to choose which report
            // to show.
            element_obrazek.Tag = rodzaj;
            element_obrazek.Click += Przycisk_Click;

            Label element_naglowek = new Label();
            element_naglowek.AutoSize = true;
            // Character set 238 (Central European) matches the fonts set in the designer.
            element_naglowek.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            element_naglowek.Location = new System.Drawing.Point(103, 0);
            element_naglowek.Name = "label1";
            element_naglowek.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            element_naglowek.Size = new System.Drawing.Size(122, 23);
            element_naglowek.TabIndex = 1;
            element_naglowek.Text = naglowek;

            Label element_opis = new Label();
            element_opis.Dock = DockStyle.Fill;
            element_opis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            element_opis.Location = new System.Drawing.Point(103, 25);
            element_opis.Name = "label2";
            element_opis.Padding = new System.Windows.Forms.Padding(10, 5, 0, 0);
            element_opis.Size = new System.Drawing.Size(1109, 75);
            element_opis.TabIndex = 1;
            element_opis.Text = opis;

            // Example for the third entry: RowCount goes from 4 to 6, two styles are appended, and
            // the controls land in rows 4 and 5. For the first entry nothing is appended and rows
            // 0 and 1 are used.
            if (!Raporty_pierwszy)
            {
                f_Ra_tab.RowCount = f_Ra_tab.RowCount + 2;
                // The new pair is a 25 px heading row followed by a percent-sized description row.
                f_Ra_tab.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));     //[0]
                f_Ra_tab.RowStyles.Add(new RowStyle(SizeType.Percent, 75));      //[1]
            }
            else Raporty_pierwszy = false;
            // RowCount - 2 and RowCount - 1 are always the pair just added, or the designer's rows
            // 0 and 1 for the first entry.
            f_Ra_tab.Controls.Add(element_obrazek, 0, f_Ra_tab.RowCount - 2);
            f_Ra_tab.Controls.Add(element_naglowek, 1, f_Ra_tab.RowCount - 2);
            f_Ra_tab.Controls.Add(element_opis, 1, f_Ra_tab.RowCount - 1);

            // Without the span, the image button would occupy only the heading row and be squeezed
            // to 25 px height.
            f_Ra_tab.SetRowSpan(element_obrazek, 2);

            // The height grows by 100 px per entry, for example RowCount 6 gives 6 / 2 × 100 =
            // 300. Because f_Ra_tab is docked Top inside the AutoScroll panel1, this height is
            // what lets the panel scroll once the entries exceed the visible area.
            f_Ra_tab.Size = new System.Drawing.Size(1215, ((f_Ra_tab.RowCount) / 2) * 100);
        }


        /// <summary>
        /// Handles clicks from every button created in Raporty_DodajPozycjeListy. The sender must
        /// be a Button whose Tag is a RodzajRaportu, or the casts throw.
        /// </summary>
        public void Przycisk_Click(object sender, EventArgs e)
        {
           // Each click creates a separate F_Raport window, so repeated clicks open several
           // windows.
           var pokaz_okno = new F_Raport();
           pokaz_okno.Show((RodzajRaportu)(((Button)sender).Tag));
        }
    }
}
