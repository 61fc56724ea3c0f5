/*
 * Opens a modal editor for one workstation record (Stanowisko) and returns how the user closed it.
 * Each static PopUp overload works in the same order: it creates the form and sets the private
 * stanowisko field and the poczatkowoAktywne baseline. It then sets the controls that depend on
 * role, licence and global settings, and calls UzupelnijPola(false). Next it hides tab pages
 * according to the record, and only then calls ShowDialog. The form lives inside a using block, so
 * it is disposed once the dialog closes or the load fails.
 */
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Stanowiska
{
    public partial class F_Stanowisko2 : Form
    {
        #region Dane prywatne
        /// <summary>
        /// The record being edited, set by PopUp before any control is filled or the dialog is
        /// shown; a new record has Id 0.
        /// </summary>
        private Stanowisko stanowisko;
        /// <summary>
        /// The record's Aktywne value at the moment the dialog opened: false for a new record,
        /// copied from the database for a loaded one.
        /// </summary>
        private bool poczatkowoAktywne = false;
        #endregion

        #region Kontrolki
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox1;
        private TableLayoutPanel tableLayoutPanel3;
        private SimpleButton f_zapisz;
        private TableLayoutPanel tableLayoutPanel1;
        private adGrupa f_naglowek;
        private PictureBox f_ikona;
        private TableLayoutPanel tableLayoutPanel2;
        private adPoleList f_osoba;
        private adPoleList f_nadzorca;
        private Panel panel1;
        private adPoleText2 f_symbol;
        private adPoleText2 f_uwagi;
        private adPoleCheckBox f_aktywne;
        private adPoleList f_osoba2;
        private adPoleList f_osoba3;
        private adPoleList f_osoba4;
        private adPoleList f_osoba5;
        private Panel panel2;
        private adPoleText2 f_hala;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
        private TableLayoutPanel tableLayoutPanel4;
        private adPoleList f_pracownik10;
        private XtraTabPage xtraTabPage2;
        private TableLayoutPanel tableLayoutPanel5;
        private adPoleList f_pracownik20;
        private XtraTabPage xtraTabPage3;
        private TableLayoutPanel tableLayoutPanel6;
        private adPoleList f_pracownik30;
        private XtraTabPage xtraTabPage4;
        private TableLayoutPanel tableLayoutPanel7;
        private adPoleList f_pracownik40;
        private adPoleCheckBox f_koszykowa;
        private XtraTabControl xtraTabControl2;
        private XtraTabPage xtraTabPage5;
        private XtraTabPage xtraTabPage6;
        private TableLayoutPanel tableLayoutPanel8;
        private adGrupa adGrupa1;
        private DataGridView f_neutralne;
        private adGrupa adGrupa2;
        private DataGridView f_niezalecane;
        private adGrupa adGrupa3;
        private DataGridView f_zalecane;
        private SimpleButton f_addNZ;
        private SimpleButton f_delNZ;
        private SimpleButton f_addZ;
        private SimpleButton f_delZ;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn Column5;
        private adPoleCheckBox f_zespol;
        private adPoleList f_ZPcStanowiska;
        private Kontrolki.adButton f_usun;
        private adPoleList f_trybZadan;
        private XtraTabPage xtraTabPage7;
        private TableLayoutPanel tableLayoutPanel9;
        private adPoleText2 f_lokalizacjaIN;
        private adPoleText2 f_lokalizacjaOUT;
        #endregion

        #region Inicjalizacja
        /// <summary>
        /// The double-buffering style is set before InitializeComponent, so the form paints through
        /// an off-screen buffer from the first repaint.
        /// </summary>
        public F_Stanowisko2()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
        }

        /// <summary>
        /// Builds a new, unsaved record for the given role and shows it. The record has Id 0 and is
        /// active and not archived, with an empty name and note. It has no users, workers, parent,
        /// hall or WMS locations, an empty mass-element list and default mode values. The dialog
        /// result is returned unchanged.
        /// </summary>
        public static System.Windows.Forms.DialogResult PopUp(Rola rodzajStanowiska)
        {
            using (F_Stanowisko2 f = new F_Stanowisko2())
            {
                f.stanowisko = new Stanowisko(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                   {
                                       Id = 0,
                                       Aktywne = true,
                                       Archiwalne = false,
                                       Nazwa = "",
                                       Ojciec = null,
                                       Pracownik10 = null,
                                       Pracownik20 = null,
                                       Pracownik30 = null,
                                       Pracownik40 = null,
                                       Rola = rodzajStanowiska,
                                       Użytkownik = null,
                                       Użytkownik2 = null,
                                       Użytkownik3 = null,
                                       Użytkownik4 = null,
                                       Użytkownik5 = null,
                                       Użytkownik6 = null,
                                       Użytkownik7 = null,
                                       Użytkownik8 = null,
                                       Użytkownik9 = null,
                                       Użytkownik10 = null,
                                       Uwaga = "",
                                       Hala = null,
                                       ElementyMasowe = new List<StanowiskoElementMasowy>(),
                                       Tryb = TrybStanowiska.NONE,
                                       OstatniPracownik = null,
                                       OstatnieLogowaniePracownika = null,
                                       RejestracjaFaktow = RejestracjaFaktowStanowiska.Domyslnie,
                                       TrybZadan = TrybZadan.DOWOLNE,
                                       TrybPracyStanowiska = TrybPracyStanowiska.DOWOLNE,
                                       LokalizacjaWMSwejscia = null,
                                       LokalizacjaWMSwyjscia = null,
                                       Buffor = null
                                   };
                // The baseline is false here even though the new record starts with Aktywne =
                // true, so the two values differ from the outset.
                f.poczatkowoAktywne = false;

                // A foreman workstation is given the hall with id 1 as its default. The boolean
                // result of Wczytaj is not checked, so the hall is whatever the out parameter
                // holds.
                if (rodzajStanowiska == Rola.Brygadzista)
                {
                    adBazaProdukcja.Encje.Hala h;

                    Hala.Wczytaj(out h, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 1, false);

                    f.stanowisko.Hala = h;
                }

                #region Inicjalizacja kontrolek

                // The basket checkbox is offered only for a foreman workstation under a licence
                // other than Testowa. Its row, index 5 of tableLayoutPanel2, is collapsed to
                // height 0 otherwise. f_uwagi.OddRow is flipped with it, so the notes field's row
                // style follows whether that row is present.
                if (rodzajStanowiska == Rola.Brygadzista && Ustawienia.Handler.LicencjaProgramu.Rodzaj!=adLicencja.RodzajPosiadanejLicencji.Testowa)
                {
                    f.f_koszykowa.Visible = true;
                    f.tableLayoutPanel2.RowStyles[5].Height = 25;
                    f.f_uwagi.OddRow = false;
                }
                else
                {
                    f.f_koszykowa.Visible = false;
                    f.tableLayoutPanel2.RowStyles[5].Height = 0;
                    f.f_uwagi.OddRow = true;
                }
                // Called only after the record, the baseline and the basket row are set, and
                // before the tab-page checks below.
                f.UzupelnijPola(false);

                #endregion

                // The mass-elements page stays as designed only for a saved record (Id not 0) of
                // role Pracownik while ElementyMasowe is enabled. In every other case it is hidden
                // and disabled. This branch only ever hides the page and never shows it.
                if (f.stanowisko.Id == 0 || rodzajStanowiska != Rola.Pracownik)
                {
                    f.xtraTabPage6.PageVisible = false;
                    f.xtraTabPage6.PageEnabled = false;
                }
                else if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe == false)
                {
                    f.xtraTabPage6.PageVisible = false;
                    f.xtraTabPage6.PageEnabled = false;
                }

                // Because && binds tighter than ||, this reads as Id == 0 || (role neither
                // Pracownik nor Brygadzista). That is the same test the loading overload writes
                // with brackets. The WMS page survives only for a saved worker or foreman record
                // while ModulWMS is on.
                if (f.stanowisko.Id == 0 || rodzajStanowiska != Rola.Pracownik && rodzajStanowiska != Rola.Brygadzista)
                {
                    f.xtraTabPage7.PageVisible = false;
                    f.xtraTabPage7.PageEnabled = false;
                }
                else if (Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS == false)
                {
                    f.xtraTabPage7.PageVisible = false;
                    f.xtraTabPage7.PageEnabled = false;
                }

                // With Id 0, both checks above hide their pages on this path, so the header of
                // xtraTabControl2 is switched off.
                if (f.xtraTabPage6.PageVisible == false && f.xtraTabPage7.PageVisible == false)
                {
                    f.xtraTabControl2.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
                }
                else
                {
                    // Each location field shows the location's Symbol and Nazwa joined by one
                    // space, e.g. "A1" and "Wejście" give "A1 Wejście". A missing location shows
                    // the "(wybierz)" placeholder instead.
                    if (f.stanowisko.LokalizacjaWMSwejscia == null)
                        f.f_lokalizacjaIN.Value = "(wybierz)";
                    else
                        f.f_lokalizacjaIN.Value = f.stanowisko.LokalizacjaWMSwejscia.Symbol + " " + f.stanowisko.LokalizacjaWMSwejscia.Nazwa;

                    if (f.stanowisko.LokalizacjaWMSwyjscia == null)
                        f.f_lokalizacjaOUT.Value = "(wybierz)";
                    else
                        f.f_lokalizacjaOUT.Value = f.stanowisko.LokalizacjaWMSwyjscia.Symbol + " " + f.stanowisko.LokalizacjaWMSwyjscia.Nazwa;
                }

                // The team checkbox is made visible only for worker workstations when shared
                // workstations are enabled in the HR settings. Otherwise it keeps its designer
                // visibility.
                if (rodzajStanowiska == Rola.Pracownik)
                {
                    if (Ustawienia.Handler.ParametryKadr.StanowiskaWspoldzielone)
                    {
                        f.f_zespol.Visible = true;
                    }
                }

                // ShowDialog blocks until the user closes the form; its result is returned and the
                // using block then disposes the form.
                return f.ShowDialog();
            }
        }

        /// <summary>
        /// Loads an existing record by id and shows it. If loading fails, an error box is shown and
        /// Abort is returned without the form ever being displayed.
        /// </summary>
        public static System.Windows.Forms.DialogResult PopUp(int idStanowiska)
        {
            using (F_Stanowisko2 f = new F_Stanowisko2())
            {
                // The field itself is passed as the out argument, so on success the loaded record
                // lands directly in f.stanowisko.
                if (Stanowisko.Wczytaj(out f.stanowisko, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, idStanowiska, false) == false)
                {
                    MessageBox.Show("Błąd wczytywania danych o Stanowisku", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return DialogResult.Abort;
                }
                // The baseline is the active flag as stored, taken before any control can change
                // the record.
                f.poczatkowoAktywne = f.stanowisko.Aktywne;

                #region Inicjalizacja kontrolek

                // Same layout rule as for a new record, but the role comes from the loaded record
                // rather than from a parameter.
                if (f.stanowisko.Rola == Rola.Brygadzista && Ustawienia.Handler.LicencjaProgramu.Rodzaj != adLicencja.RodzajPosiadanejLicencji.Testowa)
                {
                    f.f_koszykowa.Visible = true;
                    f.tableLayoutPanel2.RowStyles[5].Height = 25;
                    f.f_uwagi.OddRow = false;
                }
                else
                {
                    f.f_koszykowa.Visible = false;
                    f.tableLayoutPanel2.RowStyles[5].Height = 0;
                    f.f_uwagi.OddRow = true;
                }
                // As in the other overload, this runs after the record and basket row are ready
                // and before the tab pages are decided.
                f.UzupelnijPola(false);

                #endregion

                // For a loaded record the Id is normally non-zero. The mass-elements page
                // therefore depends on the stored role being Pracownik and on the ElementyMasowe
                // setting.
                if (f.stanowisko.Id == 0 || f.stanowisko.Rola != Rola.Pracownik)
                {
                    f.xtraTabPage6.PageVisible = false;
                    f.xtraTabPage6.PageEnabled = false;
                }
                else if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe == false)
                {
                    f.xtraTabPage6.PageVisible = false;
                    f.xtraTabPage6.PageEnabled = false;
                }

                // The WMS page is kept for a loaded worker or foreman record only while ModulWMS
                // is enabled.
                if (f.stanowisko.Id == 0 || (f.stanowisko.Rola != Rola.Pracownik && f.stanowisko.Rola != Rola.Brygadzista))
                {
                    f.xtraTabPage7.PageVisible = false;
                    f.xtraTabPage7.PageEnabled = false;
                }
                else if (Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS == false)
                {
                    f.xtraTabPage7.PageVisible = false;
                    f.xtraTabPage7.PageEnabled = false;
                }

                // The header is hidden only when both pages were hidden above. Otherwise the
                // location fields are filled from the loaded record.
                if (f.xtraTabPage6.PageVisible == false && f.xtraTabPage7.PageVisible == false)
                {
                    f.xtraTabControl2.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
                }
                else
                {
                    if (f.stanowisko.LokalizacjaWMSwejscia == null)
                        f.f_lokalizacjaIN.Value = "(wybierz)";
                    else
                        f.f_lokalizacjaIN.Value = f.stanowisko.LokalizacjaWMSwejscia.Symbol + " " + f.stanowisko.LokalizacjaWMSwejscia.Nazwa;

                    if (f.stanowisko.LokalizacjaWMSwyjscia == null)
                        f.f_lokalizacjaOUT.Value = "(wybierz)";
                    else
                        f.f_lokalizacjaOUT.Value = f.stanowisko.LokalizacjaWMSwyjscia.Symbol + " " + f.stanowisko.LokalizacjaWMSwyjscia.Nazwa;
                }

                // The team checkbox rule repeats the one for new records, using the stored role.
                if (f.stanowisko.Rola == Rola.Pracownik)
                {
                    if (Ustawienia.Handler.ParametryKadr.StanowiskaWspoldzielone)
                    {
                        f.f_zespol.Visible = true;
                    }
                }

                // The delete button is shown and enabled only when the logged-in user has the
                // Serwisant role. It is never offered for a new record, because the other overload
                // has no such step.
                if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Serwisant)
                {
                    f.f_usun.Visible = true;
                    f.f_usun.Enabled = true;
                }


                // The dialog result is returned to the caller, and the form is disposed when the
                // using block ends.
                return f.ShowDialog();
            }
        }
        #endregion
    }
}
