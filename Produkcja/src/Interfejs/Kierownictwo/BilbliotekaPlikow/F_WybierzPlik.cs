/*
 * A modal picker that lists every stored file header in a read-only grid and returns the one the
 * user chooses. The constructor fills the grid by calling the same handler the grid raises when it
 * reloads its list. That handler builds a DataTable from PlikNaglowek.Wczytaj_Wszystkie, sorted by
 * original name, and binds it between saving and restoring the grid layout. Choosing a row sets
 * WybranyPlik and DialogResult OK. The cell-style handler colours the expiry cell of files whose
 * date has passed.
 */
namespace Produkcja.Interfejs.Kierownictwo.BilbliotekaPlikow
{
    using System;
    using adKontrolki;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Views.Grid;
    using System.Data;
    using Produkcja.Properties;
    using adBazaProdukcja.Encje;
    using System.Linq;

    public partial class F_WybierzPlik : Form
    {
        /// <summary>
        /// Set only by f_wybierz_Click when a row is selected; it stays null if the dialog is
        /// cancelled.
        /// </summary>
        public PlikNaglowek WybranyPlik
        {
            get;
            private set;
        }

        public F_WybierzPlik()
        {
            InitializeComponent();
            
            // Called directly so the grid is filled before the form is shown; the handler never
            // reads its null arguments.
            adGridScheme1_ZaladujListe(null, null);
        }
        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            if (!adGridScheme1.FiltryWczytane)
            {
                adGridScheme1.FiltryWczytane = true;
            }
            // Paired with PrzywrocUklad at the end, which runs even when loading fails and the
            // grid is left unchanged.
            adGridScheme1.ZalpamietajUklad();
            PlikNaglowek[] naglowek;
            if (PlikNaglowek.Wczytaj_Wszystkie(out naglowek, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                DataTable tabela = new DataTable();
                // Column 0 holds the PlikNaglowek object itself, and both handlers below read it
                // back as ItemArray[0]. The index arrays passed later (1 and 7 date-time, 5
                // decimal, 8 expiry) depend on this column order.
                tabela.Columns.Add("Plik", typeof(PlikNaglowek));
                tabela.Columns.Add("Dodano", typeof(DateTime));
                tabela.Columns.Add("Dodano przez", typeof(string));
                tabela.Columns.Add("Oryginalna nazwa", typeof(string));
                tabela.Columns.Add("Rodzaj", typeof(string));
                tabela.Columns.Add("Wielkość KB", typeof(decimal));
                // True when the header's Haslo string is non-empty.
                tabela.Columns.Add("Hasło", typeof(bool));
                tabela.Columns.Add("Ostatnio otwierany", typeof(DateTime));
                tabela.Columns.Add("Termin ważności", typeof(DateTime));
                foreach (PlikNaglowek plik in naglowek.OrderBy(p => p.OryginalnaNazwa))
                {
                    tabela.Rows.Add(new object[]
                    {
                        plik,
                        plik.DataUtworzenia,
                        plik.UtworzonyPrzez,
                        plik.OryginalnaNazwa,
                        plik.OpisRozrzerzenia,
                        plik.WielkoscKB,
                        plik.Haslo.Length > 0,
                        plik.OstatnioOtwierany,
                        plik.TerminWaznosci
                    });
                }
                adGridScheme1.GridControl.BeginUpdate();
                // Clearing the columns and nulling DataSource makes the grid build its columns
                // afresh from the new table.
                adGridScheme1.GridView.Columns.Clear();
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = tabela;
                // The object column is shown only in service mode.
                if (!Ustawienia.Handler.TrybSerwisowy)
                    adGridScheme1.UkryjCalkowicieKolumny(new int[] { 0 });
                adGridScheme1.UstawTypDatyCzasu(new int[] { 1, 7 });
                adGridScheme1.UstawTypDecimal(new int[] { 5 });
                adGridScheme1.WylaczFiltry(new int[] { 1, 2, 5, 6, 7 });
                // The expiry column stays visible only when the library's attachment-expiry
                // setting is on.
                if (!Ustawienia.Handler.ParametryBibliotekiPlikow.TerminWaznosciZalacznikow)
                    adGridScheme1.UkryjCalkowicieKolumny(new int[] { 8 });
                adGridScheme1.GridControl.EndUpdate();
            }
            adGridScheme1.PrzywrocUklad();
        }
        private void f_anuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        private void f_wybierz_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView row = null;
                // MultiSelect is on, but only the first selected row is used. With no selection,
                // or if any step throws, DialogResult is left unset and the dialog stays open.
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    row = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    WybranyPlik = (PlikNaglowek)row.Row.ItemArray[0];
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch
            {

            }
        }
        private void adGridScheme1_GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                var row = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                var plik = (PlikNaglowek)row.Row.ItemArray[0];

                // Tints only expiry cells whose date part is before today, so a file expiring
                // today is not marked.
                if(e.Column.FieldName == "Termin ważności" &&
                    plik.TerminWaznosci.HasValue && 
                    plik.TerminWaznosci.Value.Date < DateTime.Today)
                {
                    // 250,250,250 is the even-row background set in the designer; those rows get
                    // the 245,182,193 shade, and all other rows get Pink.
                    if (e.Appearance.BackColor == System.Drawing.Color.FromArgb(255, 250, 250, 250))
                    {
                        e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 245, 182, 193);
                        e.Appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 245, 182, 193);
                    }
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Pink;
                        e.Appearance.BackColor2 = System.Drawing.Color.Pink;
                    }
                }
            }
            catch
            {

            }
        }
    }
}
