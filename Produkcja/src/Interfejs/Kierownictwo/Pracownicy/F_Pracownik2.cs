/*
 * Shows a modal dialog for adding or editing either a single worker or a shared team, which is
 * kept as a worker record of a team kind. Each static PopUp overload first builds a fresh record
 * or loads one by id, then sets the team flag, and only then calls UzupelnijPola, because that
 * method reads both. UzupelnijPola copies the record into the controls. It also hides, relabels or
 * locks fields depending on the team flag, the program licences and the personnel settings. After
 * that a custom-fields tab is either built or hidden, and the form is shown. BudujIdentyfikator
 * derives a short identifier from the name fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using adKontrolki;
using adKontrolki.Layout;
using tordeTo;
using dordaVio;
using bravaFen;
using adLicencja;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTab;
using adBazaProdukcja;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Pracownicy
{
    public partial class F_Pracownik2 : Form
    {
        public F_Pracownik2()
        {
            // Double buffering is turned on before the controls are created, to cut down flicker
            // while the form repaints.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
        }

        #region Dane

        /// <summary>
        /// True when the dialog edits a shared team rather than a person. UzupelnijPola reads it
        /// for visibility, captions and locks, so it must be set before that call.
        /// </summary>
        private bool zespol;
        /// <summary>
        /// The record shown in the dialog. It stays null until a PopUp overload assigns it, and
        /// UzupelnijPola dereferences it without a check.
        /// </summary>
        private Pracownik pracownik;

        #endregion

        #region Kontrolki

        private adKontrolki.adGrupa f_naglowek;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.Layout.adPoleList f_domyslnaStacja;
        private adKontrolki.Layout.adPoleList f_rodzajEwidencji;
        private adKontrolki.Layout.adPoleList f_harmonogram;
        private System.Windows.Forms.LinkLabel f_sprawdzBaze;
        private adKontrolki.Layout.adPoleText2 f_obecneStanowisko;
        private adKontrolki.Layout.adPoleText2 f_imie;
        private adKontrolki.Layout.adPoleText2 f_identyfikator;
        private adKontrolki.Layout.adPoleText2 f_nazwisko;
        private adKontrolki.Layout.adPoleText2 f_pin;
        private adKontrolki.Layout.adPoleText2 f_pin2;
        private adKontrolki.Layout.adPoleText2 f_pesel;
        private adKontrolki.Layout.adPoleText2 f_uwagi;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private adKontrolki.adGrupa adGrupa1;
        private adKontrolki.adGrupa adGrupa2;
        private adKontrolki.adGrupa adGrupa3;
        private System.Windows.Forms.DataGridView f_neutralne;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridView f_niezalecane;
        private System.Windows.Forms.DataGridView f_zalecane;
        private DevExpress.XtraEditors.SimpleButton f_addNZ;
        private DevExpress.XtraEditors.SimpleButton f_delNZ;
        private DevExpress.XtraEditors.SimpleButton f_addZ;
        private DevExpress.XtraEditors.SimpleButton f_delZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewButtonColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button f_sczytajRFID;
        private adKontrolki.Layout.adPoleText2 f_rfid;
        private DevExpress.XtraEditors.GroupControl f_przetwarzanie;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private adKontrolki.adGrupa adGrupa4;
        private System.Windows.Forms.DataGridView f_wolni;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private adKontrolki.adGrupa adGrupa6;
        private System.Windows.Forms.DataGridView f_przypisani;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DevExpress.XtraEditors.SimpleButton f_addP;
        private DevExpress.XtraEditors.SimpleButton f_delP;
        private System.Windows.Forms.CheckBox checkBox1;
        private adKontrolki.Layout.adPoleCheckBoxCombo adPoleCheckBoxCombo1;
        private System.Windows.Forms.CheckBox checkBox2;
        private adKontrolki.Layout.adPoleList f_status;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Metody statyczne

        /// <summary>
        /// Opens the dialog for a new record. For a team, the surname is preset to "-" and the PIN
        /// to "1234". Those fields are hidden for teams in UzupelnijPola, so the user cannot fill
        /// them in. The caller gets the ShowDialog result.
        /// </summary>
        public static DialogResult PopUp
        (bool _zespol)
        {
            using (F_Pracownik2 f = new F_Pracownik2())
            {
                f.zespol = _zespol;

                // Id 0 marks the record as new. UzupelnijPola uses it to choose the "Dodaj"
                // captions and the add icon.
                f.pracownik = new Pracownik(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                              {
                                  Id = 0,
                                  Aktywny = true,
                                  Identyfikator = "",
                                  Id_Sub = 1,
                                  Haslo_Sub = "",
                                  Imie = "",
                                  Nazwisko = _zespol ? "-" : "",
                                  PESEL = "",
                                  PIN = _zespol ? "1234" : "",
                                  RodzajEwidencjiCzasu = 0,
                                  HarmonogramPracy = null,
                                  DomyslnaStacja = null,
                                  RFID = "",
                                  Rodzaj = _zespol ? RodzajPracownika.ZespolWspoldzielony : RodzajPracownika.Normalny,
                                  Jezyk_Id = 0,
                                  Archiwalny = false,
                              };

                // Must run after zespol and pracownik are assigned above, since it reads both.
                f.UzupelnijPola();

                // The custom-fields tab is filled only when at least one active custom field is
                // defined for the worker type. With none, the tab is both disabled and hidden.
                if (Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.Pracownik).Pola.Count(p => p.Aktywne) > 0)
                {
                    Kontrolki.adPolaWlasne pw = new Kontrolki.adPolaWlasne();
                    f.xtraTabPage3.Controls.Add(pw);
                    pw.Dock = DockStyle.Fill;
                    // Passes the field definitions together with the record and its own PolaWlasne
                    // collection, so the control works on that record's values.
                    pw.ZaladujPolaWalsne(Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.Pracownik), f.pracownik, f.pracownik.PolaWlasne, null);
                }
                else
                {
                    f.xtraTabPage3.PageEnabled = false;
                    f.xtraTabPage3.PageVisible = false;
                }
                // ShowDialog blocks until the form closes. The using block then disposes the form
                // after its result has been taken.
                return f.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the dialog for an existing worker or team. If loading fails, an error box is shown
        /// and Abort is returned without ever showing the form.
        /// </summary>
        public static DialogResult PopUp
        (int idPracownika)
        {
            using (F_Pracownik2 f = new F_Pracownik2())
            {
                if (!Pracownik.Wczytaj(out f.pracownik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, idPracownika, false))
                {
                    MessageBox.Show("Błąd wczytywania danych o Pracowniku", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return DialogResult.Abort;
                }
                // The team flag comes from the stored kind, not from the caller, so an existing
                // team always opens in team mode.
                f.zespol = f.pracownik.Rodzaj == RodzajPracownika.ZespolWspoldzielony;
                f.UzupelnijPola();

                if (Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.Pracownik).Pola.Count(p => p.Aktywne) > 0)
                {
                    Kontrolki.adPolaWlasne pw = new Kontrolki.adPolaWlasne();
                    f.xtraTabPage3.Controls.Add(pw);
                    pw.Dock = DockStyle.Fill;
                    pw.ZaladujPolaWalsne(Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.Pracownik), f.pracownik, f.pracownik.PolaWlasne, null);
                }
                else
                {
                    f.xtraTabPage3.PageEnabled = false;
                    f.xtraTabPage3.PageVisible = false;
                }
                
                return f.ShowDialog();
            }
        }

        #endregion

        #region UzupelnijPola

        /// <summary>
        /// Fills every control from pracownik and adapts the layout to the mode. It also loads the
        /// lists of stations and schedules from the databases. A failed list load only shows an
        /// error box and leaves that list with just its placeholder.
        /// </summary>
        private void UzupelnijPola
        ()
        {
            // Jeśli brak kontroli PESEL

            if (!Ustawienia.Handler.ParametryKadr.KontrolaPESEL)
            {
                // Without PESEL checking, the field accepts any characters and has no hint text. A
                // MaxLength of 0 means the DevExpress editor has no length limit.
                f_pesel.TylkoCyfry = false;
                f_pesel.TextBack = "";
                f_pesel.ValueControl.Properties.MaxLength = 0;
            }

            // Jeśli zespół

            if (zespol)
                f_pesel.Visible = false;

            // Under the mobile-work licence the schedule cannot be changed and the second tab is
            // removed. Tab headers are hidden altogether, and reading RFID is disabled.
            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.PracaMobilna)
            {
                f_harmonogram.ReadOnly = true;
                xtraTabPage2.PageEnabled = false;
                xtraTabPage2.PageVisible = false;
                xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
                f_sczytajRFID.Enabled = false;
            }

            // Jeżeli brak licencji na ewiencje czasu

            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.EwidencjaCzasu] && !zespol)
            {
                // Without the time-registration licence, the registration kind is locked for
                // workers and the database-check link is disabled. Teams are handled separately
                // near the end of this method.
                f_rodzajEwidencji.ReadOnly = true;
                f_sprawdzBaze.Enabled = false;
            }

            // Status

            f_status.ValueControl.Items.AddRange(
            new object[]
            {
                "Aktywny",
                "Nieaktywny",
                "Archiwalny"
            });

            // Status items are indexed 0 Aktywny, 1 Nieaktywny, 2 Archiwalny. An active record
            // shows 0 even if its Archiwalny flag is set. An inactive one shows 2 when archival
            // and 1 otherwise.
            if (pracownik.Aktywny)
                f_status.ValueControl.SelectedIndex = 0;
            else
            {
                if (pracownik.Archiwalny)
                    f_status.ValueControl.SelectedIndex = 2;
                else
                    f_status.ValueControl.SelectedIndex = 1; 
            }

            // Obecneo stanowisko (tylko do informacji)

            Stanowisko[] st = null;

            // A station is shown only when the load succeeds and returns exactly one station. Zero
            // stations, several stations or a failed load all give "(brak stanowiska)". The &&
            // stops Count() from running on the out array when the load fails.
            if (Stanowisko.Wczytaj_WgIdPracownika(out st, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, pracownik.Id) && st.Count() == 1)
                f_obecneStanowisko.Value = st[0].ToString();
            else
                f_obecneStanowisko.Value = "(brak stanowiska)";

            // Dane osobowe

            f_imie.Value = pracownik.Imie;
            // In team mode the first-name field holds the team name, and the surname, PIN and RFID
            // fields are hidden.
            if (zespol) f_imie.Caption = "Nazwa zespołu:";
            f_nazwisko.Value = pracownik.Nazwisko;
            if (zespol) f_nazwisko.Visible = false;
            f_identyfikator.Value = pracownik.Identyfikator;
            f_pin.Value = pracownik.PIN;
            if (zespol) f_pin.Visible = false;
            // Both PIN fields start with the same stored PIN.
            f_pin2.Value = pracownik.PIN;
            if (zespol) f_pin2.Visible = false;
            f_rfid.Value = pracownik.RFID;
            if (zespol)
            {
                f_rfid.Visible = false;
                f_sczytajRFID.Visible = false;
            }

            // The placeholder sits at index 0, so the station at array position i ends up at list
            // index i + 1.
            f_domyslnaStacja.ValueControl.Items.Clear();
            f_domyslnaStacja.ValueControl.Items.Add("(Wybierz)");
            f_domyslnaStacja.ValueControl.SelectedIndex = 0;

            // Uzupełnianie pola - dostępne stacje robocze

            StacjaRobocza[] strobocze;

            if (StacjaRobocza.Wczytaj_Wszystkie(out strobocze, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null))
            {
                foreach (StacjaRobocza sr in strobocze)
                {
                    f_domyslnaStacja.ValueControl.Items.Add(sr);
                    // Selects the station whose Id equals the record's DomyslnaStacja_Id. With no
                    // match, the placeholder stays selected.
                    if (sr.Id == pracownik.DomyslnaStacja_Id)
                        f_domyslnaStacja.ValueControl.SelectedIndex = f_domyslnaStacja.ValueControl.Items.Count - 1;
                }
                // When exactly one station exists, it is selected even if the record points
                // elsewhere or nowhere. The list is then ["(Wybierz)", station], so the station
                // sits at index 1.
                if (strobocze.Count()==1)
                    f_domyslnaStacja.ValueControl.SelectedIndex = 1;
            }
            else
                MessageBox.Show("Błąd wczytywania danych z bazy Produkcji GT", "Błąd bazy Produkcji GT", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Harmonogram takes index 0 and Kadry index 1. Index 0 is selected right after the
            // first add, so any stored value other than these two still shows Harmonogram.
            f_rodzajEwidencji.ValueControl.Items.Clear();
            f_rodzajEwidencji.ValueControl.Items.Add(RodzajEwidencjiCzasu.Harmonogram);
            f_rodzajEwidencji.ValueControl.SelectedIndex = 0;
            f_rodzajEwidencji.ValueControl.Items.Add(RodzajEwidencjiCzasu.Kadry);
            
            if (pracownik.RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Harmonogram)
                f_rodzajEwidencji.ValueControl.SelectedIndex = 0;
            if (pracownik.RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Kadry)
                f_rodzajEwidencji.ValueControl.SelectedIndex = 1;

            // Uzupełnianie pola - dostępne harmonogramy pracy

            f_harmonogram.ValueControl.Items.Clear();
            f_harmonogram.ValueControl.Items.Add("(Wybierz)");
            f_harmonogram.ValueControl.SelectedIndex = 0;

            HarmonogramPracy[] harmoPracy;

            // Schedules follow the same placeholder, matching-id and single-item rules as the
            // stations above, here matched against HarmonogramPracy_Id.
            if (HarmonogramPracy.Wczytaj_WgAktywne(out harmoPracy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, true))
            {
                foreach (HarmonogramPracy hp in harmoPracy)
                {
                    f_harmonogram.ValueControl.Items.Add(hp);
                    if (hp.Id == pracownik.HarmonogramPracy_Id)
                        f_harmonogram.ValueControl.SelectedIndex = f_harmonogram.ValueControl.Items.Count - 1;
                }
                if (harmoPracy.Count()==1)
                    f_harmonogram.ValueControl.SelectedIndex = 1;
            }
            else
                MessageBox.Show("Błąd wczytywania danych z bazy Produkcji GT", "Błąd bazy Produkcji GT", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Dane rozszerzone (kadry)

            f_pesel.Value = pracownik.PESEL;
            if (zespol) f_pesel.Visible = false;
            f_uwagi.Value = pracownik.Uwaga;

            // Nazwa okna

            if (!zespol)
            {
                // Id 0 separates a new record from an edit. Together with the team flag, this
                // picks one of four sets of button text, icon, window title and header.
                if (pracownik.Id == 0)
                {
                    f_zapisz.Text = "&Dodaj pracownika";
                    f_zapisz.Image = Produkcja.Properties.Resources.Add24;
                    Text = "Pracownik - Nowy";
                    f_naglowek.Text = "Dane nowego pracownika";
                }
                else
                {
                    f_zapisz.Text = "&Zapisz pracownika";
                    f_zapisz.Image = Produkcja.Properties.Resources.save_icon;
                    Text = "Pracownik - Edycja";
                    f_naglowek.Text = "Dane pracownika";
                }
            }
            else
            {
                if (pracownik.Id == 0)
                {
                    f_zapisz.Text = "&Dodaj zespół";
                    f_zapisz.Image = Produkcja.Properties.Resources.Add24;
                    Text = "Zespół - Nowy";
                    f_naglowek.Text = "Dane nowego zespołu";
                }
                else
                {
                    f_zapisz.Text = "&Zapisz zespół";
                    f_zapisz.Image = Produkcja.Properties.Resources.save_icon;
                    Text = "Zespół - Edycja";
                    f_naglowek.Text = "Dane zespołu";
                }
            }

            // Teams never use the database-check link or a choice of registration kind, whatever
            // the licence. They get a team picture, and the fourth tab, with its free and assigned
            // grids, is shown and enabled.
            if (zespol) f_sprawdzBaze.Visible = false;
            if (zespol) pictureBox1.Image = Produkcja.Properties.Resources._1398398009_workers;
            if (zespol) f_rodzajEwidencji.ReadOnly = true;
            if (zespol)
            {
                xtraTabPage4.PageVisible = true;
                xtraTabPage4.PageEnabled = true;
            }
        }

        #endregion

        #region KomPESELURodzaj

        private void f_rodzajEwidencji_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region BudujIdentyfikator

        /// <summary>
        /// Builds an identifier only when none is set yet and both names are non-blank, or whenever
        /// wymus is true. Because &amp;&amp; binds tighter than ||, wymus alone is enough. The
        /// identifier is the upper-cased first letters of the first name and the surname. When the
        /// trimmed surname is longer than 2 characters, its second and third letters are added in
        /// lower case, and teams get a "z" prefix. For example, "Jan" "Kowalski" gives "JK" + "ow"
        /// = "JKow". A team named "Brygada" with surname "-" gives "zB-".
        /// </summary>
        private void BudujIdentyfikator
        (bool wymus = false)
        {
            try
            {
                if (string.IsNullOrEmpty(f_identyfikator.Value) && !string.IsNullOrEmpty(f_imie.Value.Trim()) && !string.IsNullOrEmpty(f_nazwisko.Value.Trim()) || wymus)
                {
                    // First() takes the first character of the untrimmed value. An empty value
                    // throws here, which can happen when wymus forces a build with a blank name.
                    // The catch below then clears the identifier.
                    string ide = f_imie.Value.First().ToString().ToUpper() + f_nazwisko.Value.First().ToString().ToUpper();
                    if (f_nazwisko.Value.Trim().Length > 2)
                        ide += f_nazwisko.Value.Substring(1, 2).ToLower();
                    f_identyfikator.Value = (zespol ? "z" : "") + ide;
                }
            }
            catch
            {
                // Any failure while building leaves the identifier empty instead of half built.
                f_identyfikator.Value = "";
            }
        }

        #endregion
    }
}
