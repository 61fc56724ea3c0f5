/*
 * Declares a Windows Forms window assembled from standard and DevExpress controls (grids, tile
 * buttons, spin editors, labels, tab pages and two custom controls), along with several
 * entity-typed fields. It makes the window accept touch input by registering it with user32 each
 * time its native handle is created, and it removes that registration when closing begins. Both
 * steps run only when the platform reports Win32NT. The constructor's only step is
 * InitializeComponent.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;
using adKontrolki.Layout;
using adKontrolki.Okna;
using DevExpress.Data.Mask.Internal;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using Produkcja.Interfejs.Pracownicza.PolaWlasneDotykowe;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_KonczenieProdukcji : Form
    {
        /// <summary>
        /// These entity references start as null, and the constructor does not assign them, so any
        /// code that reads stanowisko, przydzial or pracownik must allow for null until something
        /// sets them.
        /// </summary>
        adBazaProdukcja.Encje.Stanowisko stanowisko;
        adBazaProdukcja.Encje.Przydział przydzial;
        adBazaProdukcja.Encje.Pracownik pracownik;

        /// <summary>
        /// None of these control fields has an initializer, so each holds null until assigned, and
        /// dereferencing one before InitializeComponent has assigned it throws
        /// NullReferenceException.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl f_grupaOdrzuty;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.Button f_kompletow_plus;
        private System.Windows.Forms.Button f_kompletow_minus;
        private DevExpress.XtraEditors.TileControl tileControl13;
        private DevExpress.XtraEditors.TileGroup tileGroup15;
        private DevExpress.XtraEditors.TileItem f_anuluj;
        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        private DevExpress.XtraEditors.TileItem f_ok;
        private adKontrolki.adTextBox f_uwagi;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label f_czas_pracy;
        private System.Windows.Forms.Label f_czas_normy;
        private System.Windows.Forms.Label f_procent_normy;
        private System.Windows.Forms.Label f_premia_czasowa;
        private System.Windows.Forms.Button f_zatwierdz;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.TileControl tileControl4;
        private DevExpress.XtraEditors.TileGroup tileGroup6;
        private DevExpress.XtraEditors.TileItem f_suerowce_VV;
        private DevExpress.XtraEditors.TileItem f_surowce_V;
        private DevExpress.XtraEditors.TileItem f_surowce_X;
        private DevExpress.XtraEditors.TileItem f_surowce_XX;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button f_edytujDZ;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label f_DataRozpoczecia;
        private System.Windows.Forms.Label f_dataZakonczenia;
        private System.Windows.Forms.Button f_edytujDS;
        /// <summary>
        /// Unlike most controls here, f_aa and f_aa_info are public, so code outside the form can
        /// read or change them directly; renaming them or making them private can break any such
        /// outside code.
        /// </summary>
        public DevExpress.XtraEditors.CheckButton f_aa;
        public adKontrolki.GridScheme.adLabel f_aa_info;
        private DevExpress.XtraEditors.TileItem f_okRata;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private adKontrolki.Layout.adPoleNumeric f_zaleznosci;
        private System.Windows.Forms.Button f_kompletow2_minus;
        private System.Windows.Forms.Button f_kompletow2_plus;
        public adKontrolki.GridScheme.adLabel f_testNapis2;
        public adKontrolki.GridScheme.adLabel f_testNapis;
        private DevExpress.XtraEditors.LabelControl f_komplet;
        private System.Windows.Forms.Label f_akordCzas;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label f_akordWynik;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label f_akordNorma;
        private adKontrolki.adGrupa f_grupaElementy;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DevExpress.XtraEditors.TileControl tileControl2;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileItem tileItem1;
        private DevExpress.XtraEditors.TileItem tileItem2;
        private DevExpress.XtraEditors.TileItem tileItem3;
        private DevExpress.XtraEditors.TileItem tileItem4;
        /// <summary>
        /// f_surowce, like f_odrzuty, f_dodatkowe, f_koszty and f_dodatkoweWydroby, is a plain
        /// System.Windows.Forms DataGridView rather than a DevExpress grid, so its rows, cells and
        /// events follow the WinForms grid API.
        /// </summary>
        private System.Windows.Forms.DataGridView f_surowce;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label f_lacznie;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        public adKontrolki.GridScheme.adLabel f_wydrukujEtykieteInfo;
        public DevExpress.XtraEditors.CheckButton f_drukEtykiety;
        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private DevExpress.XtraEditors.TileControl tileControl3;
        private DevExpress.XtraEditors.TileGroup tileGroup3;
        private DevExpress.XtraEditors.TileItem tileItem5;
        private DevExpress.XtraEditors.TileItem tileItem6;
        private DevExpress.XtraEditors.TileItem tileItem7;
        private DevExpress.XtraEditors.TileItem tileItem8;
        public DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        public System.Windows.Forms.DataGridView f_dodatkowe;
        public DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        public DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        public DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        /// <summary>
        /// The column fields are either text-box or button columns; a DataGridViewButtonColumn cell
        /// does not take typed text, and a press on it is reported through the grid's
        /// CellContentClick event.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewButtonColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewButtonColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn4;
        private System.Windows.Forms.DataGridViewButtonColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewButtonColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        public System.Windows.Forms.DataGridView f_odrzuty;
        public adKontrolki.Layout.adPoleNumeric f_elementow;
        /// <summary>
        /// f_kompletow and f_kompletow2 are public DevExpress SpinEdit editors, whose Value
        /// property is a decimal, so code reading a count from them must convert it before using it
        /// as an integer.
        /// </summary>
        public DevExpress.XtraEditors.SpinEdit f_kompletow;
        public DevExpress.XtraEditors.SpinEdit f_kompletow2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        /// <summary>
        /// c_SRpalety1 and c_PolaWlasne1 are typed as controls from this program's own namespaces
        /// rather than library controls, so their behaviour depends on those classes.
        /// </summary>
        private Produkcja.Interfejs.Pracownicza.EkranZadania.C_SRpalety c_SRpalety1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private adKontrolki.adGrupa adGrupa2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private DevExpress.XtraEditors.TileControl tileControl5;
        private DevExpress.XtraEditors.TileGroup tileGroup4;
        private DevExpress.XtraEditors.TileItem tileItem9;
        private DevExpress.XtraEditors.TileItem tileItem10;
        private DevExpress.XtraEditors.TileItem tileItem11;
        private DevExpress.XtraEditors.TileItem tileItem12;
        private System.Windows.Forms.DataGridView f_koszty;
        private System.Windows.Forms.Button f_zatwierdzKoszty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private DevExpress.XtraEditors.TileControl tileControl6;
        private DevExpress.XtraEditors.TileGroup tileGroup5;
        private DevExpress.XtraEditors.TileItem tileItem13;
        private DevExpress.XtraEditors.TileItem tileItem14;
        private DevExpress.XtraEditors.TileItem tileItem15;
        private DevExpress.XtraEditors.TileItem tileItem16;
        public System.Windows.Forms.DataGridView f_dodatkoweWydroby;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
        private Produkcja.Interfejs.Pracownicza.PolaWlasneDotykowe.C_PolaWlasne c_PolaWlasne1;
        private adKontrolki.adGrupa adGrupa3;
        private System.Windows.Forms.Panel panel1;

        //=============================================================================================
        //=============================================================================================
        //=============================================================================================

        [DllImport(@"User32.dll")]
        public static extern bool RegisterTouchWindow(IntPtr hWnd, Int32 flags);
        /// <summary>
        /// Both user32 imports return false on failure, and the calls in this class discard that
        /// result, so a failed registration goes unnoticed and the window simply receives no
        /// WM_TOUCH messages.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern bool UnregisterTouchWindow(IntPtr hWnd);

        /// <summary>
        /// Touch registration belongs to the native window, not the Form object, so it has to
        /// happen here, where the handle exists. Doing it in the constructor would mean reading
        /// Handle there, which forces the handle to be created early.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Registration needs a live native window, so it runs only after base.OnHandleCreated
            // has created the handle. Windows Forms can recreate a handle when some window styles
            // change, and this override runs again each time, so the new handle is registered too.
            // Flags 0 asks for plain WM_TOUCH messages with no extra touch options. Touch windows are
            // user32's: elsewhere (Mono) the form takes the mouse events alone.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                RegisterTouchWindow(this.Handle, 0);
        }

        /// <summary>
        /// Closing is the point where this class can still rely on the native handle existing, so
        /// the touch registration is removed here, before the window is destroyed.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // This uses the same platform test as OnHandleCreated, so unregistration is attempted
            // only where registration could have been made and the user32 entry point can be
            // called.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                UnregisterTouchWindow(this.Handle);
            // The base call raises the FormClosing event only after unregistration has run, so any
            // FormClosing handlers already see this window with WM_TOUCH turned off.
            base.OnFormClosing(e);
        }
        //=============================================================================================
        //=============================================================================================
        #region Konstruktory

        private tordeTo.Encje.ITowarERP komplet = null;
        /// <summary>
        /// Like komplet above it, polaWlasne starts as null, and this constructor does not fill it,
        /// so readers must check it before use.
        /// </summary>
        private adBazaProdukcja.Encje.PolaWlasneObiektu polaWlasne = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Inicjalizuje nową instancję klasy <see cref="F_KonczenieProdukcji"/>.
        /// </summary>
        public F_KonczenieProdukcji()
        {
            // InitializeComponent is the constructor's only step. Any setup added here must come
            // after it, because before it returns the control fields are still null.
            InitializeComponent();
        }

        //=============================================================================================
        //=============================================================================================
        //=============================================================================================

        #endregion
    }
}
