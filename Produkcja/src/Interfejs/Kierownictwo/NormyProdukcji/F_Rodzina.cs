/*
 * Shows a modal dialog that lists the production norms of one product family. PopUp stores the
 * family, sets the caption, builds a _Buffor over the three databases and fills the grid before
 * showing the form. Loading reads the family's current norms, looks up each norm's product through
 * the buffer, and binds the resulting DataTable to the grid.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adWspolne;
using tordeTo.Encje;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    public partial class F_Rodzina : Form
    {
        /// <summary>
        /// Used to find each norm's product by Id_Tw, so it must be set before the list is loaded.
        /// </summary>
        private _Buffor buffor;
        /// <summary>
        /// Its Id selects which norms are read; PopUp assigns it before the first load.
        /// </summary>
        private ICechaTowaruERP rodzina;
        public F_Rodzina()
        {
            InitializeComponent();
        }
        //-----------------------------------------------------------------------------------------------------------
        public static DialogResult PopUp(ICechaTowaruERP _rodzina)
        {
            // The form is disposed when ShowDialog returns, and the dialog result is passed back
            // to the caller.
            using (F_Rodzina form = new F_Rodzina())
            {
                form.rodzina = _rodzina;
                form.adGrupa1.Text = "Rodzina wyrobów: " + _rodzina.Nazwa;
                form.buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                // Called directly only after rodzina and buffor are assigned, because the loader
                // dereferences both.
                form.adGridScheme1_ZaladujListe(null, null);
                return form.ShowDialog();
            }
        }
        //-----------------------------------------------------------------------------------------------------------
        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            if (!adGridScheme1.FiltryWczytane)
            {
                adGridScheme1.FiltryWczytane = true;
            }

            {
                NormaProdukcji[] normy;
                // If reading fails, the grid keeps its previous contents, but the saved layout is
                // still restored below.
                if (NormaProdukcji.Wczytaj_WgAktualnaRodzina(out normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, true,
                    rodzina.Id))
                {
                    DataTable dataTable = new DataTable();
                    // Column 0 holds the norm object itself; it is hidden outside service mode.
                    dataTable.Columns.Add("Norma", typeof(NormaProdukcji));
                    dataTable.Columns.Add("Symbol", typeof(string));
                    dataTable.Columns.Add("Nazwa", typeof(string));
                    dataTable.Columns.Add("Grupa towaru", typeof(string));
                    dataTable.Columns.Add("Wymaga przygotowania", typeof(string));
                    dataTable.Columns.Add("Data utworzenia", typeof(DateTime));
                    dataTable.Columns.Add("Wariant", typeof(string));
                    dataTable.Columns.Add("Stan maszyny", typeof(string));
                    dataTable.Columns.Add("Aktywna", typeof(bool));
                    dataTable.Columns.Add("Komplet aktywny", typeof(bool));

                    // Rows are added in Symbol order.
                    foreach (NormaProdukcji o in normy.OrderBy(n => n.Symbol))
                    {
                        ITowarERP towarERP = buffor.GetTowarGT(o.Id_Tw);

                        // When no product is found, the group shows "-" and the set counts as
                        // inactive. Otherwise the set is active only if the product is not
                        // blocked.
                        dataTable.Rows.Add(
                            o, o.Symbol, o.Nazwa,
                            (towarERP != null && towarERP.GrupaTowaru != null) ? towarERP.GrupaTowaru.Nazwa : "-",
                            ExRodzajPrzygotowania.GetNapis(o.RodzajPrzygotowania),
                            o.DataUtworzenia, o.ToString(),
                            o.StanMaszyny.NaString(), o.Aktywna,
                            towarERP != null ? !towarERP.Zablokowany : false
                        );
                    }
                    // Batches the column reset and rebinding into a single redraw.
                    adGridScheme1.GridControl.BeginUpdate();
                    adGridScheme1.GridView.Columns.Clear();                                  // czyszczenie ogólnych ustawień widoku
                    adGridScheme1.GridControl.DataSource = null;                             // czyszczenie ogólnych ustawień gridu wymaga puszczenia pustego źródła
                    adGridScheme1.GridControl.DataSource = dataTable;
                    if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(0);
                    // Index 5 is "Data utworzenia" under the column order defined above.
                    adGridScheme1.UstawTypDatyCzasu(5);
                    adGridScheme1.GridControl.EndUpdate();
                }
            }
            // Reapplies the stored grid layout after the columns have been rebuilt.
            adGridScheme1.PrzywrocUklad();
        }
        //-----------------------------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
