/*
 * Shows the general production parameters on several tabs and fills each tab's editors from the
 * shared settings object Ustawienia.Handler when that tab becomes selected. The constructor only
 * builds the controls, so Przygotuj must be called before any values appear. Przygotuj loads the
 * tab that is currently selected, then locks editors according to the program licence and the
 * chosen user's role, disables two tabs for one licence kind and hides one option for one ERP
 * kind. ZaladujOgolne copies stored values into the general tab, rebuilding each combo box's items
 * and selecting the index that matches the stored value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using adWspolne;
namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry {
    public partial class P_Ogolne : UserControl {
        /// <summary>
        /// Controls below are created in InitializeComponent; the f_ fields (and checkBox1) are the
        /// editors this class fills or locks, and the adLabel fields are their captions.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.adGrupa adGrupa2;
        private TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.GridScheme.adLabel adLabel1;
        private NumericUpDown f_iloscPrzeskokow;
        private adKontrolki.GridScheme.adLabel adLabel2;
        private NumericUpDown f_dlugoscPrzerw;
        private adKontrolki.GridScheme.adLabel adLabel3;
        private adKontrolki.GridScheme.adLabel adLabel4;
        private adKontrolki.GridScheme.adLabel adLabel5;
        private ComboBox f_rodzielczoscNormy;
        private adKontrolki.GridScheme.adLabel adLabel6;
        private adKontrolki.GridScheme.adLabel adLabel7;
        private NumericUpDown f_iloscPrzeskokowAkordowych;
        private adKontrolki.GridScheme.adLabel adLabel8;
        private adKontrolki.GridScheme.adLabel adLabel9;
        private adKontrolki.GridScheme.adLabel adLabel10;
        private CheckBox f_zarzadzanieOdpadami;
        private adKontrolki.GridScheme.adLabel adLabel11;
        private CheckBox f_przenosUwagi;
        private adKontrolki.GridScheme.adLabel adLabel12;
        private adKontrolki.GridScheme.adLabel adLabel13;
        private adKontrolki.GridScheme.adLabel adLabel14;
        private ComboBox f_uklInterfejsu;
        private adKontrolki.GridScheme.adLabel adLabel15;
        private ComboBox f_kontrolaIlosci;
        private ComboBox f_produkcjaNaRaty;
        private adKontrolki.GridScheme.adLabel adLabel16;
        private CheckBox f_ukryjPrzydzialy;
        private adKontrolki.GridScheme.adLabel adLabel17;
        private CheckBox f_pomijajPrzydzialy;
        private adKontrolki.GridScheme.adLabel adLabel18;
        private CheckBox f_ograniczenieIlosci;
        private adKontrolki.GridScheme.adLabel adLabel19;
        private CheckBox f_pomijajPrzydzialyUwolnione;
        private TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private adKontrolki.GridScheme.adLabel adLabel20;
        private adKontrolki.GridScheme.adLabel adLabel21;
        private CheckBox f_opcjaAnulowaniaPrzydzialu;
        private adKontrolki.GridScheme.adLabel adLabel22;
        private ComboBox f_opcjaZmianyCzasow;
        private ComboBox f_rodzajePrzydzialow;
        private adKontrolki.GridScheme.adLabel adLabel23;
        private CheckBox f_zakaz0;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private TableLayoutPanel tableLayoutPanel4;
        private adKontrolki.GridScheme.adLabel adLabel24;
        private DevExpress.XtraTreeList.TreeList f_hale;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private TableLayoutPanel tableLayoutPanel10;
        private DevExpress.XtraEditors.SimpleButton f_halaDodaj;
        private DevExpress.XtraEditors.SimpleButton f_lokalizacjaDodaj;
        private Button f_blokada;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private TableLayoutPanel tableLayoutPanel5;
        private adKontrolki.GridScheme.adLabel adLabel25;
        private adKontrolki.GridScheme.adLabel adLabel26;
        private adKontrolki.GridScheme.adLabel adLabel27;
        private TextBox f_zmiana1;
        private TextBox f_zmiana1Od;
        private TextBox f_zmiana1Do;
        private adKontrolki.GridScheme.adLabel adLabel28;
        private adKontrolki.GridScheme.adLabel adLabel29;
        private adKontrolki.GridScheme.adLabel adLabel30;
        private TextBox f_zmiana2;
        private TextBox f_zmiana3;
        private TextBox f_zmiana4;
        private TextBox f_zmiana2Do;
        private TextBox f_zmiana3Do;
        private TextBox f_zmiana4Do;
        private CheckBox f_zmianowki;
        private NumericUpDown f_iloscZmian;
        private Panel panel1;
        private adKontrolki.GridScheme.adLabel adLabel31;
        private NumericUpDown f_iloscKoszykowa;
        private adKontrolki.GridScheme.adLabel adLabel32;
        private ComboBox f_odfiltrujPracownikow;
        private adKontrolki.GridScheme.adLabel adLabel33;
        private CheckBox f_ignorujUprawnienia;
        private adKontrolki.GridScheme.adLabel adLabel34;
        private CheckBox f_blokadaPar;
        private adKontrolki.GridScheme.adLabel adLabel35;
        private CheckBox f_tabletowy;
        private adKontrolki.GridScheme.adLabel adLabel36;
        private ComboBox f_rodzajKafelkow;
        private adKontrolki.GridScheme.adLabel adLabel37;
        private NumericUpDown f_czasWylogowania;
        private adKontrolki.GridScheme.adLabel adLabel38;
        private adKontrolki.GridScheme.adLabel adLabel39;
        private CheckBox f_stopBezStartu;
        private adKontrolki.GridScheme.adLabel adLabel40;
        private ComboBox f_sortowanieKafelkow;
        private adKontrolki.GridScheme.adLabel adLabel41;
        private CheckBox f_przyczynyZniszczen;
        private adKontrolki.GridScheme.adLabel adLabel42;
        private CheckBox f_kontrolaSparowania;
        private adKontrolki.GridScheme.adLabel adLabel43;
        private CheckBox f_symbolHamonogram;
        private adKontrolki.GridScheme.adLabel adLabel44;
        private CheckBox f_masaHarmonogram;
        private adKontrolki.GridScheme.adLabel adLabel45;
        private CheckBox f_autoryzacjaCzesciowa;
        private adKontrolki.GridScheme.adLabel adLabel46;
        private CheckBox f_zmianaBrygady;
        private ComboBox f_trybyZP;
        private adKontrolki.GridScheme.adLabel adLabel47;
        private NumericUpDown f_skokWP;
        private adKontrolki.GridScheme.adLabel adLabel48;
        private adKontrolki.GridScheme.adLabel adLabel49;
        private adKontrolki.GridScheme.adLabel adLabel50;
        private ComboBox f_korygowanieWP;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private TableLayoutPanel tableLayoutPanel6;
        private adKontrolki.GridScheme.adLabel adLabel51;
        private adKontrolki.GridScheme.adLabel adLabel52;
        private adKontrolki.GridScheme.adLabel adLabel53;
        private adKontrolki.GridScheme.adLabel adLabel54;
        private adKontrolki.GridScheme.adLabel adLabel55;
        private adKontrolki.GridScheme.adLabel adLabel56;
        private adKontrolki.GridScheme.adLabel adLabel57;
        private adKontrolki.GridScheme.adLabel adLabel58;
        private PictureBox f_flagaTZikona;
        private ComboBox f_flagaTZ;
        private ComboBox f_flagaWT;
        private ComboBox f_flagaWY;
        private ComboBox f_flagaZA;
        private ComboBox f_flagaAN;
        private PictureBox f_flagaWTikona;
        private PictureBox f_flagaWYikona;
        private PictureBox f_flagaZAikona;
        private PictureBox f_flagaANikona;
        private CheckBox f_flagiRoznicowe;
        private CheckBox f_flagiNienadpisuj;
        private ComboBox f_flagiKonto;
        private adKontrolki.GridScheme.adLabel adLabel59;
        private adKontrolki.GridScheme.adLabel adLabel60;
        private CheckBox f_koszykiUwolnione;
        private ComboBox f_koszykiGdzie;
        private adKontrolki.GridScheme.adLabel adLabel61;
        private CheckBox f_bezBrakow;
        private adKontrolki.GridScheme.adLabel adLabel62;
        private adKontrolki.GridScheme.adLabel adLabel63;
        private adKontrolki.GridScheme.adLabel adLabel64;
        private CheckBox f_zmianaIlosci;
        private CheckBox f_iloscGotowaHarmonogramu;
        private adKontrolki.GridScheme.adLabel adLabel65;
        private CheckBox f_resztkowe;
        private Panel panel2;
        private adKontrolki.GridScheme.adLabel adLabel66;
        private ComboBox f_kontrolaZadanKh;
        private adKontrolki.GridScheme.adLabel adLabel67;
        private CheckBox f_IloscZadanNaKafelkach;
        private adKontrolki.GridScheme.adLabel adLabel68;
        private CheckBox f_klawiaturaEkranowa;
        private adKontrolki.GridScheme.adLabel adLabel69;
        private CheckBox f_pokazujMontaz;
        private adKontrolki.GridScheme.adLabel adLabel70;
        private CheckBox f_zadaniaNaBrygadzie;
        private adKontrolki.GridScheme.adLabel adLabel71;
        private CheckBox f_przeladujHarmonogram;
        private adKontrolki.GridScheme.adLabel adLabel72;
        private ComboBox f_powiadomienia;
        private adKontrolki.GridScheme.adLabel adLabel73;
        private CheckBox f_bezSfery;
        private adKontrolki.GridScheme.adLabel adLabel74;
        private CheckBox f_uwagiTowarow;
        private adKontrolki.GridScheme.adLabel adLabel75;
        private CheckBox f_rfid;
        private adKontrolki.GridScheme.adLabel adLabel76;
        private NumericUpDown f_autoWyloguj;
        private adKontrolki.GridScheme.adLabel adLabel77;
        private adKontrolki.GridScheme.adLabel adLabel78;
        private CheckBox checkBox1;
        private adKontrolki.GridScheme.adLabel adLabel79;
        private NumericUpDown f_skalowanieHarmonogramu;
        private adKontrolki.GridScheme.adLabel adLabel80;
        private ComboBox f_zarzadzanieTerminami;
        private adKontrolki.GridScheme.adLabel adLabel81;
        private CheckBox f_terminPozycji;
        private adKontrolki.GridScheme.adLabel adLabel82;
        private CheckBox f_przewijaki;
        private adKontrolki.GridScheme.adLabel adLabel83;
        private adKontrolki.GridScheme.adLabel adLabel84;
        private CheckBox f_kolejkowyRozszczelniony;
        private CheckBox f_kolejkowyBezautostartow;
        private adKontrolki.GridScheme.adLabel adLabel85;
        private CheckBox f_zoltaKlodka;
        private adKontrolki.GridScheme.adLabel adLabel86;
        private ComboBox f_flagaDO;
        private PictureBox f_flagaDOikona;
        private adKontrolki.GridScheme.adLabel adLabel87;
        private CheckBox f_edycjaDokumentowZP;
        private adKontrolki.GridScheme.adLabel adLabel88;
        private CheckBox f_symboleNaKafelkach;
        private ComboBox f_daneZKnaKafelkach;
        private adKontrolki.GridScheme.adLabel adLabel89;
        private ComboBox f_podswietlajKafelki;
        private adKontrolki.GridScheme.adLabel adLabel90;
        private ComboBox f_produkcjaNaRatyTestowa;
        private adKontrolki.GridScheme.adLabel adLabel91;
        private CheckBox f_opcjaAnulowaniaPrzydzialukolejkowego;
        private IContainer components = null;
    //================================================================STANDARDOWE
        public P_Ogolne() {
            // Builds and lays out the controls only; no settings are read here, which is why
            // Przygotuj has to be called afterwards.
            InitializeComponent();
        }
        //================================================================PRZYGOTUJ
        public void Przygotuj() {
            // The tab-change handler reads only xtraTabControl1.SelectedTabPage and ignores both
            // arguments, so passing null works and loads whatever tab is already selected, e.g.
            // ZaladujOgolne when xtraTabPage1 is showing.
            xtraTabControl1_SelectedPageChanged(null, null);
            // Locks editors when the licence is Sfera, or when the user's role is neither
            // Kierownik nor Technolog_OLD_OLD. Example: a Kierownik on a non-Sfera licence keeps
            // everything editable, a Kierownik on Sfera is locked, and any other role is locked
            // whatever the licence. The block runs after the load above because ZaladujOgolne sets
            // several of these combo boxes back to Enabled = true. Values are still loaded, so
            // locked editors show them read-only; editors not listed, such as the norm resolution
            // box, stay editable.
            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.LicencjaSfera || (Ustawienia.Handler.WybranyUżytkownik.Rola != adBazaProdukcja.Encje.Rola.Kierownik && Ustawienia.Handler.WybranyUżytkownik.Rola != adBazaProdukcja.Encje.Rola.Technolog_OLD_OLD)) {
                f_iloscPrzeskokow.Enabled = false;
                f_iloscPrzeskokowAkordowych.Enabled = false;
                f_dlugoscPrzerw.Enabled = false;
                f_zarzadzanieOdpadami.Enabled = false;
                f_przenosUwagi.Enabled = false;
                f_trybyZP.Enabled = false;
                f_ukryjPrzydzialy.Enabled = false;
                f_pomijajPrzydzialy.Enabled = false;
                f_pomijajPrzydzialyUwolnione.Enabled = false;
                f_produkcjaNaRaty.Enabled = false;
                f_kontrolaIlosci.Enabled = false;
                f_powiadomienia.Enabled = false;
                f_ograniczenieIlosci.Enabled = false;
                f_iloscKoszykowa.Enabled = false;
                f_blokadaPar.Enabled = false;
                f_autoryzacjaCzesciowa.Enabled = false;
                f_zmianaBrygady.Enabled = false;
                f_zarzadzanieTerminami.Enabled = false;
                f_korygowanieWP.Enabled = false;
                f_rfid.Enabled = false;
                f_uwagiTowarow.Enabled = false;
                checkBox1.Enabled = false;
                f_koszykiGdzie.Enabled = false;
                f_koszykiUwolnione.Enabled = false;
                f_zmianaIlosci.Enabled = false;
                f_skalowanieHarmonogramu.Enabled = false;
                f_daneZKnaKafelkach.Enabled = false;
                f_podswietlajKafelki.Enabled = false;
                f_kontrolaZadanKh.Enabled = false;
                f_zadaniaNaBrygadzie.Enabled = false;
                f_powiadomienia.Enabled = false;
                f_flagiKonto.Enabled = false;
                f_flagaTZ.Enabled = false;
                f_flagaAN.Enabled = false;
                f_flagaWT.Enabled = false;
                f_flagaWY.Enabled = false;
                f_flagaZA.Enabled = false;
                f_flagaDO.Enabled = false;
                f_flagiRoznicowe.Enabled = false;
                f_flagiNienadpisuj.Enabled = false;
                f_bezSfery.Enabled = false;
                f_terminPozycji.Enabled = false;
            }
            // With a Sfera licence the pages handled by ZaladujLokalizacje and ZaladujZmianowki
            // are disabled, so the user cannot switch to them and their loaders are not reached
            // through a tab change.
            if(Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.LicencjaSfera) {
                xtraTabPage3.PageEnabled = false;
                xtraTabPage4.PageEnabled = false;
            }
            // For the SubiektGT ERP the option and its caption adLabel33 are hidden together, so
            // no caption is left without its editor.
            if(Ustawienia.Handler.RodzajERP == Produkcja.RodzajERP.SubiektGT) {
                f_ignorujUprawnienia.Visible = false;
                adLabel33.Visible = false;
            }
        }
        /// <summary>
        /// Runs ZaladujOgolne, ZaladujWPiSR, ZaladujZP, ZaladujLokalizacje or ZaladujZmianowki for
        /// the page now selected. The tests are separate ifs, but only one can match because one
        /// page is selected at a time; with no page selected nothing loads. The controls are
        /// refilled from the settings on every visit to a page, not only on the first.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
            if(xtraTabControl1.SelectedTabPage == xtraTabPage1)
                ZaladujOgolne();
            if(xtraTabControl1.SelectedTabPage == xtraTabPage2)
                ZaladujWPiSR();
            if(xtraTabControl1.SelectedTabPage == xtraTabPage5)
                ZaladujZP();
            if(xtraTabControl1.SelectedTabPage == xtraTabPage3)
                ZaladujLokalizacje();
            if(xtraTabControl1.SelectedTabPage == xtraTabPage4)
                ZaladujZmianowki();
        }
        //===============================================================OGÓLNE
        private void ZaladujOgolne() {
            // Each combo box is disabled while its items are rebuilt and the stored choice is
            // selected, then enabled again. Clearing first keeps repeated tab visits from adding
            // the same items twice.
            f_rodzielczoscNormy.Enabled = false;
            f_rodzielczoscNormy.Items.Clear();
            // The six resolutions are powers of ten from 1 to 100000, stored as boxed ints.
            f_rodzielczoscNormy.Items.AddRange(new object[] { 1, 10, 100, 1000, 10000, 100000 });
            // Finds the first item equal to RozdzielczoscNormyProdukcji, using NaInt from
            // adWspolne to turn each item into an int. Example: a stored value of 100 selects
            // index 2. If the stored value is not one of the six, nothing is selected, because
            // clearing the items already reset SelectedIndex to -1.
            for(int a = 0; a < f_rodzielczoscNormy.Items.Count; a++) {
                if(f_rodzielczoscNormy.Items[a].NaInt() == Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) {
                    f_rodzielczoscNormy.SelectedIndex = a;
                    break;
                }
            }
            f_rodzielczoscNormy.Enabled = true;
            f_rodzajePrzydzialow.Enabled = false;
            f_rodzajePrzydzialow.Items.Clear();
            // The order of these texts has to match the numeric values of PrzydzialyAkordowe,
            // because the next line uses the enum value directly as the index: 0 is queue-only, 1
            // is all, 2 is piecework-only.
            f_rodzajePrzydzialow.Items.AddRange(new object[] { "Tylko kolejkowe", "Wszystkie", "Tylko akordowe" });
            // A value outside 0 to Items.Count - 1 makes the SelectedIndex setter throw
            // ArgumentOutOfRangeException, and the same holds for the other enum-indexed boxes
            // below.
            f_rodzajePrzydzialow.SelectedIndex = (int)Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe;
            f_rodzajePrzydzialow.Enabled = true;
            // Checkboxes simply mirror boolean settings, here damaged-element handling, forced
            // damage notes, carrying notes to assignments and leftover elements.
            f_zarzadzanieOdpadami.Checked = Ustawienia.Handler.ParametryOgolne.ZarzadzanieElementamiUszkodzonymi;
            f_przyczynyZniszczen.Checked = Ustawienia.Handler.ParametryOgolne.WymusUwageZniszczen;
            f_przenosUwagi.Checked = Ustawienia.Handler.ParametryOgolne.PrzenosUwagiNaPrzydzialy;
            f_resztkowe.Checked = Ustawienia.Handler.ParametryOgolne.ElementyResztkowe;
            f_trybyZP.Enabled = false;
            f_trybyZP.Items.Clear();
            // Item order has to match the TrybyZP enum values: simple only, simple and cascading,
            // cascading only.
            f_trybyZP.Items.AddRange(new object[] { "Tylko proste", "Proste i kaskadowe", "Tylko kaskadowe" });
            f_trybyZP.SelectedIndex = (int)Ustawienia.Handler.ParametryOgolne.TrybyZP;
            f_trybyZP.Enabled = true;
            // Schedule options: forced reload and showing the symbol and mass on the schedule,
            // followed by crew change and item deadline handling.
            f_przeladujHarmonogram.Checked = Ustawienia.Handler.ParametryOgolne.WymusPrzeladowanieHarmonogramu;
            f_symbolHamonogram.Checked = Ustawienia.Handler.ParametryOgolne.PokazSymbolNaHarmonogramie;
            f_masaHarmonogram.Checked = Ustawienia.Handler.ParametryOgolne.PokazMaseNaHarmonogramie;
            f_zmianaBrygady.Checked = Ustawienia.Handler.ParametryOgolne.ZmianaBrygady;
            f_terminPozycji.Checked = Ustawienia.Handler.ParametryOgolne.ObslugaTerminowPozycji;
            f_zarzadzanieTerminami.Enabled = false;
            f_zarzadzanieTerminami.Items.Clear();
            // Item order has to match ZarzadzanieTerminami: none, full, informational only.
            f_zarzadzanieTerminami.Items.AddRange(new object[] { "Brak", "Pełne", "Tylko informacyjne" });
            f_zarzadzanieTerminami.SelectedIndex = (int)Ustawienia.Handler.ParametryOgolne.ZarzadzanieTerminami;
            f_zarzadzanieTerminami.Enabled = true;
            f_korygowanieWP.Enabled = false;
            f_korygowanieWP.Items.Clear();
            // Item order has to match KorygowanieWP: none, correcting, correcting with splitting.
            f_korygowanieWP.Items.AddRange(new object[] { "Brak", "Korygowanie", "Korygowanie z rozbijaniem" });
            f_korygowanieWP.SelectedIndex = (int)Ustawienia.Handler.ParametryOgolne.KorygowanieWP;
            f_korygowanieWP.Enabled = true;
            f_koszykiGdzie.Enabled = false;
            f_koszykiGdzie.Items.Clear();
            // Item order has to match MiejscePrzydzialuKoszykowego: index 0 is the beginning,
            // index 1 the end.
            f_koszykiGdzie.Items.AddRange(new object[] { "Na początek", "Na koniec" });
            f_koszykiGdzie.SelectedIndex = (int)Ustawienia.Handler.ParametryOgolne.MiejscePrzydzialuKoszykowego;
            f_koszykiGdzie.Enabled = true;
            // The value is loaded before the licence check, so a hidden checkbox still holds the
            // stored setting.
            f_koszykiUwolnione.Checked = Ustawienia.Handler.ParametryOgolne.UwolnioneZadaniaKoszykowe;
            // Without the Opcja17 licence the checkbox is hidden; nothing in this method makes it
            // visible again, so once hidden it stays hidden for the life of the control.
            if (!Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Opcja17])
                f_koszykiUwolnione.Visible = false;
            // Further boolean settings: changing the quantity of ZP items, ready quantity on the
            // schedule, showing assemblies and RFID support.
            f_zmianaIlosci.Checked = Ustawienia.Handler.ParametryOgolne.ZmianaIlosciPozZP;
            f_iloscGotowaHarmonogramu.Checked = Ustawienia.Handler.ParametryOgolne.IloscGotowaHarmonogramu;
            f_pokazujMontaz.Checked = Ustawienia.Handler.ParametryOgolne.PokazujMontaze;
            f_rfid.Checked = Ustawienia.Handler.ParametryOgolne.ObslugaRFID;
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored number lies
            // outside the control's Minimum and Maximum, so the designer limits must cover every
            // value the settings can hold. The same applies to the schedule scale on the next
            // line.
            f_autoWyloguj.Value = Ustawienia.Handler.ParametryOgolne.CzasAutoWylogowaniaUzytkownika;
            f_skalowanieHarmonogramu.Value = Ustawienia.Handler.ParametryOgolne.SkalaPrzydzialow;
            // Two queue-mode options, loosened mode and no automatic pause, are copied straight
            // from the settings like the other checkboxes.
            f_kolejkowyRozszczelniony.Checked = Ustawienia.Handler.ParametryOgolne.TrybKolejkowyRozszczelniony;
            f_kolejkowyBezautostartow.Checked = Ustawienia.Handler.ParametryOgolne.TrybKolejkowyBezAutoPauzy;
        }
    }
}
