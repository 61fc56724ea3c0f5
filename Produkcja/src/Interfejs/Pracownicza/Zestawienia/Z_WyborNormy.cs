/*
 * Shows production norms in a read-only grid with a text filter, scroll tiles and a select tile
 * that raises Wybierz, after which the listener reads WybranaNorma. NormyProdukcji_OdswiezListe2
 * loads the norms through the shared buffor, looks up their goods and rebuilds the grid's
 * DataTable. The grid layout is saved before rebinding and restored afterwards. The constructor
 * must run first, because it creates buffor.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace Produkcja.Interfejs.Pracownicza.Zestawienia
{
    public partial class Z_WyborNormy : UserControl
    {
        public event EventHandler Wybierz;

        /// <summary>
        /// Returns the hidden object in column 0 of the first selected row, or null when nothing is
        /// selected or the lookup or cast throws.
        /// </summary>
        public adBazaProdukcja.Encje.NormaProdukcji WybranaNorma
        {
            get
            {
                try
                {
                    if (adGridScheme1.GridView.SelectedRowsCount > 0)
                    {
                        DataRowView row = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                        // ItemArray[0] is the "Norma" column that the refresh puts first in every
                        // row.
                        return (adBazaProdukcja.Encje.NormaProdukcji)row.Row.ItemArray[0];
                    }
                    else
                        return null;
                }
                catch
                {
                    return null;
                }
            }
        }
        public Z_WyborNormy()
        {
            InitializeComponent();
            // The shared buffor is cleared at the start of every refresh.
            buffor = new adBazaProdukcja.Encje._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
        }

        public void NormyProdukcji_OdswiezListe2()
        {
            f_filtr.EkranowaTrybTabletu = Ustawienia.Handler.ParametryOgolne.TrybTabletuSR;
            buffor.WyczyscBufory(false, false);

            if (adGridScheme1.FiltryWczytane == false)
                adGridScheme1.FiltryWczytane = true;

            // zapamietaj uklad
            adGridScheme1.ZalpamietajUklad();

            adBazaProdukcja.Encje.NormaProdukcji[] normy;
            if (adBazaProdukcja.Encje.NormaProdukcji.Wczytaj_WgUtworzoneAktualne(out normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, adGridScheme1.FiltrDaty1, buffor))
            {
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("Norma", typeof(adBazaProdukcja.Encje.NormaProdukcji));
                dataTable.Columns.Add("Symbol", typeof(string));
                dataTable.Columns.Add("Nazwa", typeof(string));
                dataTable.Columns.Add("Data utworzenia", typeof(DateTime));
                dataTable.Columns.Add("Wariant", typeof(string));

                string b_failure;
                tordeTo.Encje.ITowarERP[] towary;
                Program.BazaMagazyn.Towary.PobierzTowary(out towary, out b_failure, normy.Select(n => n.Id_Tw).ToArray());
                // Case-insensitive substring match on Nazwa or Symbol, where empty text keeps
                // every norm; for example "ab" matches symbol "XAB1". Results are ordered by
                // Symbol.
                foreach (var np in normy.Where(n => (f_filtr.Text.Length > 0 && (n.Nazwa.ToLower().Contains(f_filtr.Text.ToLower()) || n.Symbol.ToLower().Contains(f_filtr.Text.ToLower()))) || f_filtr.Text.Length == 0).OrderBy(n => n.Symbol))
                {
                    // A norm is listed only when exactly one good matches its Id_Tw and that good
                    // is not blocked, so missing or duplicate goods drop the norm.
                    if (towary.Count(x => x.Id == np.Id_Tw) == 1)
                    {
                        if (towary.SingleOrDefault(x => x.Id == np.Id_Tw) != null && towary.SingleOrDefault(x => x.Id == np.Id_Tw).Zablokowany)
                        {
                            continue;
                        }
                        dataTable.Rows.Add(new object[] { np, np.Symbol, np.Nazwa, np.DataUtworzenia, np.WariantNumer + " - " + np.WariantNazwa });
                    }
                }
                adGridScheme1.GridControl.BeginUpdate();
                // Clearing the columns and nulling DataSource makes the grid build columns from
                // the new table. Column 0 is hidden outside service mode, and column 3 (creation
                // date) is set as date-time.
                adGridScheme1.GridView.Columns.Clear();
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = dataTable;
                if (!Ustawienia.Handler.TrybSerwisowy)
                adGridScheme1.UkryjCalkowicieKolumny(0);
                adGridScheme1.UstawTypDatyCzasu(3);
                adGridScheme1.GridControl.EndUpdate();
            }
            
            // przywroc kolumny
            adGridScheme1.PrzywrocUklad();

            // This only switches the on-screen keyboard off; nothing here switches it back on.
            if (Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa)
            {
                f_filtr.Ekranowa = false;
            }
        }


        private void adGridScheme1_GridButton_Odswież(object sender, EventArgs e)
        {
            NormyProdukcji_OdswiezListe2();
        }

 
        private void f_norma_VV_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            adGridScheme1.GridView.TopRowIndex = adGridScheme1.GridView.RowCount;
        }

        private void f_norma_V_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // Scrolls down two rows, capped at the last row: top 5 with 7 rows gives 7, which
            // becomes 6.
            int x = adGridScheme1.GridView.TopRowIndex + 2;
            if (x > (adGridScheme1.GridView.RowCount - 1))
                x = adGridScheme1.GridView.RowCount - 1;
            adGridScheme1.GridView.TopRowIndex = x;
        }

        private void f_norma_X_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // Scrolls up two rows, but never above row 0.
            int x = adGridScheme1.GridView.TopRowIndex - 2;
            if (x < 0)
                x = 0;
            adGridScheme1.GridView.TopRowIndex = x;
        }

        private void f_norma_XX_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            adGridScheme1.GridView.TopRowIndex = 0;
        }

        private void f_wybierz_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // Forwards the tile's sender and args; listeners then read WybranaNorma.
            if (Wybierz != null)
                Wybierz(sender, e);
        }

        private void f_szukaj_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            NormyProdukcji_OdswiezListe2();
        }

        private void f_filtr_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter reruns the query, so typing alone does not filter the list.
            if (e.KeyCode == Keys.Enter)
            {
                NormyProdukcji_OdswiezListe2();
            }
        }

    }
}
