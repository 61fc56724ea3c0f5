/*
 * Shows a modal dialog that lists KartaPomiarowa records from Wczytaj_WgAktywne in a read-only
 * grid and returns the one the user picks. PopUp fills the grid by calling the load handler
 * itself, then shows the form; the grid's ZaladujListe event reruns the same load. The select
 * button takes the card object from the first selected row, puts it in Value_Karta and closes the
 * dialog with OK.
 */
using adBazaProdukcja.Encje;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    public partial class F_WybierzKarte : Form
    {
        _Buffor buffor = null;
        /// <summary>
        /// Stays null unless the button picked a row, so callers should read it only after PopUp
        /// returns OK.
        /// </summary>
        public KartaPomiarowa Value_Karta { get; private set; } = null;

        public F_WybierzKarte()
        {
            InitializeComponent();
        }

        public DialogResult PopUp()
        {
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

            // The handler ignores its arguments, so passing nulls is enough to fill the grid
            // before the dialog appears.
            adGridScheme1_ZaladujListe(null, null);

            return this.ShowDialog();
        }

        private void f_wybierz_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView drv = null;
                // If no row is selected, the click does nothing and the dialog stays open.
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    // Multi-select is on, so only the first entry of the selected rows is used.
                    drv = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    // Column 0 holds the KartaPomiarowa object itself, so this cast gets back the
                    // entity and not its text.
                    Value_Karta = (KartaPomiarowa)drv.Row.ItemArray[0];
                    DialogResult = DialogResult.OK;
                }
            }
            catch { }
        }

        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            if (adGridScheme1.FiltryWczytane == false)
            {
                adGridScheme1.FiltryWczytane = true;
            }

            // Saves the layout before the columns are cleared and rebuilt, so the call at the end
            // can restore it.
            adGridScheme1.ZalpamietajUklad();

            KartaPomiarowa[] kartySz = null;
            // If loading fails, the grid keeps its previous data and only the layout is restored.
            if (KartaPomiarowa.Wczytaj_WgAktywne(out kartySz, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, true))
            {
                DataTable tabela = new DataTable();

                //Przygotowanie kolumn
                tabela.Columns.Add("Karta", typeof(KartaPomiarowa));
                tabela.Columns.Add("Nazwa", typeof(string));
                tabela.Columns.Add("Opis", typeof(string));
                tabela.Columns.Add("Utworzył", typeof(string));
                tabela.Columns.Add("Data utworzenia", typeof(DateTime));
                tabela.Columns.Add("Modyfikował", typeof(string));
                tabela.Columns.Add("Data modyfikacji", typeof(DateTime));
                tabela.Columns.Add("Aktywna", typeof(bool));

                //Wypełnianie wierszy
                foreach (KartaPomiarowa kp in kartySz.OrderBy(n => n.Nazwa))
                {
                    tabela.Rows.Add(new object[] {
                        kp,
                        kp.Nazwa,
                        kp.Opis,
                        kp.Utworzyl.ToString(),
                        kp.DataUtworzenia,
                        kp.Modyfikowal.ToString(),
                        kp.DataModyfikacji,
                        kp.Aktywna});
                }

                //Wczytywanie do grida
                adGridScheme1.GridControl.BeginUpdate();
                // Clearing the columns lets the grid build them again from the new table's schema.
                adGridScheme1.GridView.Columns.Clear();
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = tabela; //przypisanie danych

                //Jeżeli nie "Tryb serwisowy" - ukrywaj kolumnę "Karta"
                if (!Ustawienia.Handler.TrybSerwisowy) { adGridScheme1.UkryjCalkowicieKolumny(new int[] { 0 }); }

                adGridScheme1.GridControl.EndUpdate();
            }

            adGridScheme1.PrzywrocUklad();
        }
    }
}
