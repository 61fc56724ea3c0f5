/*
 * Reads every production norm into a DataTable and binds it to the grid scheme, one row per norm
 * variant. The constructor runs the load directly, and the grid's ZaladujListe event runs it
 * again. The grid layout is remembered before the rebind and restored after it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    /// <summary>
    /// Raport norm produkcji: lista wszystkich norm z ich wariantami, stanem i czasami
    /// szykowania i sprzątania.
    /// </summary>
    public partial class R_NormyProdukcji : UserControl
    {
        /// <summary>
        /// Static members let the report's icon, title, description and help key be read without
        /// creating the control.
        /// </summary>
        public static Image Obrazek = Produkcja.Properties.Resources.hub2;
        public static string Naglowek = "Raport norm produkcji";
        public static string Opis = "Zestawienie wszystkich norm produkcji wraz z wariantami, stanem i czasami szykowania.";
        public static string HasloPomocy = "Raport_norm_produkcji";

        public R_NormyProdukcji()
        {
            // Must run before the load, because it creates adGridScheme1.
            InitializeComponent();

            // F_Raport shows this report without asking for a load, so the list is read here.
            adGridScheme1_ZaladujListe(null, null);
        }

        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // Only the first load sets FiltryWczytane; later loads leave it true.
            if (!adGridScheme1.FiltryWczytane)
            {
                adGridScheme1.FiltryWczytane = true;
            }
            // The layout is remembered before the columns are cleared. PrzywrocUklad at the end
            // restores it even when the read fails.
            adGridScheme1.ZalpamietajUklad();
            NormaProdukcji[] normy;
            if (NormaProdukcji.Wczytaj_Wszystkie(out normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                DataTable tabela = new DataTable();
                // Column 0 holds the norm object itself and is hidden below. The indices 0, 7 and
                // 10 used after the loop follow this Add order, so adding or moving a column means
                // changing them.
                tabela.Columns.Add("Norma", typeof(NormaProdukcji));
                tabela.Columns.Add("Symbol", typeof(string));
                tabela.Columns.Add("Nazwa", typeof(string));
                tabela.Columns.Add("Wariant", typeof(int));
                tabela.Columns.Add("Nazwa wariantu", typeof(string));
                tabela.Columns.Add("Aktywna", typeof(bool));
                tabela.Columns.Add("Aktualna", typeof(bool));
                tabela.Columns.Add("Utworzono", typeof(DateTime));
                tabela.Columns.Add("Czas szykowania", typeof(int));
                tabela.Columns.Add("Czas sprzątania", typeof(int));
                tabela.Columns.Add("Waga kosztu", typeof(decimal));
                // Rows are sorted by symbol, then by variant number, so the variants of one norm
                // sit together.
                foreach (NormaProdukcji n in normy.OrderBy(n => n.Symbol).ThenBy(n => n.WariantNumer))
                {
                    tabela.Rows.Add(new object[]
                    {
                        n, n.Symbol, n.Nazwa, n.WariantNumer, n.WariantNazwa, n.Aktywna, n.Aktualna,
                        n.DataUtworzenia, n.CzasSzykowania, n.CzasSprzatania, n.WagaKosztu
                    });
                }
                adGridScheme1.GridControl.BeginUpdate();
                // Clearing the columns and nulling the source makes the grid build fresh columns
                // from the new table.
                adGridScheme1.GridView.Columns.Clear();
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = tabela;
                adGridScheme1.UkryjCalkowicieKolumny(new int[] { 0 });
                // Index 7 is Utworzono and index 10 is Waga kosztu.
                adGridScheme1.UstawTypDatyCzasu(new int[] { 7 });
                adGridScheme1.UstawTypDecimal(new int[] { 10 });
                adGridScheme1.GridControl.EndUpdate();
            }
            adGridScheme1.PrzywrocUklad();
        }
    }
}
