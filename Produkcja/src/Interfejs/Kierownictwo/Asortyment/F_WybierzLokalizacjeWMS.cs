/*
 * Shows a modal picker of WMS locations, filtered by warehouse, hall and one or two location
 * kinds, and returns the chosen LokalizacjaWMS. A caller invokes one of the PopUp overloads. It
 * stores the filter arguments in fields and fills the grid through adGridScheme1_ZaladujListe
 * before ShowDialog. The same loader also runs on the grid's ZaladujListe event and reads the same
 * fields. The Wybierz button takes the location object from the first selected row, stores it in
 * Value_Lokalizacja and closes the dialog with OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using adKontrolki;
using adKontrolki.GridScheme;

using adBazaProdukcja.Encje;
using DevExpress.XtraPrinting.Native;
using System.Linq.Expressions;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Report;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    /// <summary>
    /// Wybór lokalizacji WMS
    /// </summary>
    public partial class F_WybierzLokalizacjeWMS : Form
    {
        /// <summary>
        /// Wybrana lokalizacja
        /// </summary>
        public LokalizacjaWMS Value_Lokalizacja { get; private set; }
        /// <summary>
        /// Bufor danych
        /// </summary>
        _Buffor buffor;
        /// <summary>
        /// ID magazynu
        /// </summary>
        int magId;
        /// <summary>
        /// ID hali
        /// </summary>
        int halaId;
        /// <summary>
        /// Rodzaj lokalizacji WMS
        /// </summary>
        RodzajLokalizacjiWMS rodzaj;
        /// <summary>
        /// Rodzaj lokalizacji WMS
        /// </summary>
        RodzajLokalizacjiWMS rodzaj2;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public F_WybierzLokalizacjeWMS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ustawia argumenty filtrów i otwiera okno dialogowe
        /// </summary>
        /// <param name="_magId">ID magazynu</param>
        /// <param name="_halaId">ID hali</param>
        /// <param name="_rodzaj">Rodzaj lokalizacji WMS</param>
        /// <returns></returns>
        public DialogResult PopUp(int _magId, int _halaId, RodzajLokalizacjiWMS _rodzaj)
        {
            magId = _magId;
            halaId = _halaId;
            rodzaj = _rodzaj;
            // The three-argument overload fills the second kind with -1 cast to the enum, so the
            // loaders always receive two kinds.
            rodzaj2 = (RodzajLokalizacjiWMS)(-1);
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

            // The grid must be filled before ShowDialog, which blocks until the window closes.
            this.adGridScheme1_ZaladujListe(null, null);

            return this.ShowDialog();
        }

        /// <summary>
        /// Ustawia argumenty filtrów i otwiera okno dialogowe
        /// </summary>
        /// <param name="_magId">ID magazynu</param>
        /// <param name="_halaId">ID hali</param>
        /// <param name="_rodzaj">Rodzaj lokalizacji WMS</param>
        /// <param name="_rodzaj2">Rodzaj lokalizacji WMS</param>
        /// <returns></returns>
        public DialogResult PopUp(int _magId, int _halaId, RodzajLokalizacjiWMS _rodzaj, RodzajLokalizacjiWMS _rodzaj2)
        {
            magId = _magId;
            halaId = _halaId;
            rodzaj = _rodzaj;
            rodzaj2 = _rodzaj2;
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

            this.adGridScheme1_ZaladujListe(null, null);

            return this.ShowDialog();
        }

        /// <summary>
        /// Zatwierdzenie wyboru
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void f_wybierz_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView wiersz = null;

                // With no row selected nothing is set and the dialog stays open.
                if (this.adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    // Multi-select is on in the grid view, so only the first entry of
                    // GetSelectedRows is taken; its DataRowView maps back to the DataTable built
                    // by the loader.
                    wiersz = (DataRowView)this.adGridScheme1.GridView.GetRow(this.adGridScheme1.GridView.GetSelectedRows()[0]);

                    // Column 0 holds the LokalizacjaWMS object itself, not a key.
                    this.Value_Lokalizacja = (LokalizacjaWMS)wiersz.Row.ItemArray[0];

                    // Assigning DialogResult on a modal form closes it and makes ShowDialog in
                    // PopUp return OK.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds the grid from the fields set by PopUp, so a PopUp overload must run first. The
        /// grid layout is saved before the columns are cleared, and it is restored at the end even
        /// when no list was loaded.
        /// </summary>
        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            if (!adGridScheme1.FiltryWczytane)
            {
                adGridScheme1.FiltryWczytane = true;
            }
            adGridScheme1.ZalpamietajUklad();

            LokalizacjaWMS[] lokalizacje = null;

            // The || chain short-circuits: the first clause whose ID test passes calls its loader,
            // and if that loader returns false evaluation falls through to Wczytaj_WgRodzaje.
            // Example: halaId 3 with magId 0 fails the first test and calls Wczytaj_WgHalaRodzaje;
            // only if that returns false is the kind-only load reached. Negative IDs go straight
            // to that load.
            if (halaId > 0 && magId > 0 && LokalizacjaWMS.Wczytaj_WgHalaMagazynRodzaje(out lokalizacje, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, halaId, magId, rodzaj, rodzaj2)
                || halaId > 0 && magId == 0 && LokalizacjaWMS.Wczytaj_WgHalaRodzaje(out lokalizacje, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, halaId, rodzaj, rodzaj2)
                || halaId == 0 && magId > 0 && LokalizacjaWMS.Wczytaj_WgMagazynRodzaje(out lokalizacje, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, magId,rodzaj, rodzaj2)
                || LokalizacjaWMS.Wczytaj_WgRodzaje(out lokalizacje, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, rodzaj, rodzaj2,null))
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Lokalizacja", typeof(LokalizacjaWMS));
                dt.Columns.Add("Symbol", typeof(string));
                dt.Columns.Add("Nazwa", typeof(string));
                dt.Columns.Add("Priorytet", typeof(string));

                // Rows are ordered by Symbol, and the Priorytet column shows the text from
                // GetNapis, not the raw value.
                foreach (LokalizacjaWMS lokalizacja in lokalizacje.OrderBy(n => n.Symbol))
                {
                    dt.Rows.Add(new object[] { lokalizacja, lokalizacja.Symbol, lokalizacja.Nazwa, ExRodzajLokalizacjiWMS.GetNapis(lokalizacja.Priorytet) });
                }

                this.adGridScheme1.GridControl.BeginUpdate();
                // Clearing the columns and the data source lets the grid create its columns from
                // the table's four columns, so column 0 is the object column.
                this.adGridScheme1.GridView.Columns.Clear();
                this.adGridScheme1.GridControl.DataSource = null;
                this.adGridScheme1.GridControl.DataSource = dt;

                // Outside service mode the object column is hidden, but the Wybierz handler still
                // reads it.
                if (!Ustawienia.Handler.TrybSerwisowy) this.adGridScheme1.UkryjCalkowicieKolumny(new int[] { 0 });

                this.adGridScheme1.GridControl.EndUpdate();
            }

            adGridScheme1.PrzywrocUklad();
        }
    }
}
