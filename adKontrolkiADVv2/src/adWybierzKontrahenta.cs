/*
 * Lets the user pick one active contractor from the ERP database in a grid and returns it through
 * Value_Kontrahent. OdswiezListe builds the list both when the form loads and whenever the grid
 * scheme raises ZaladujListe, and it wraps the data load between storing and restoring the grid
 * layout. Each row carries the contractor object in a hidden first column, so the Wybierz button
 * or a double-click can read it back from the selected row and close the dialog with OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using tordeTo.Encje;

namespace adKontrolkiADVv2
{
    /// <summary>
    /// Okno wyboru kontrahenta z bazy ERP (KontrolkiADVv2.BazaSubiekt); wybrany jest w
    /// Value_Kontrahent.
    /// </summary>
    public class adWybierzKontrahenta : Form
    {
        private adGridSchemeAdv adGridScheme1;
        private DevExpress.XtraEditors.SimpleButton f_wybierz;

        /// <summary>
        /// Ustawiany razem z DialogResult.OK.
        /// </summary>
        public IKontrahentERP Value_Kontrahent { get; private set; }

        public adWybierzKontrahenta()
        {
            adGridScheme1 = new adGridSchemeAdv();
            f_wybierz = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();
            adGridScheme1.Dock = DockStyle.Fill;
            adGridScheme1.Name = "adGridScheme1";
            adGridScheme1.NapisFiltrów = "Kontrahenci";
            adGridScheme1.DodatkoweFiltry = false;
            adGridScheme1.ZaladujListe += (s, e) => OdswiezListe();
            adGridScheme1.GridView.DoubleClick += f_wybierz_Click;
            f_wybierz.Dock = DockStyle.Bottom;
            f_wybierz.Height = 40;
            f_wybierz.Name = "f_wybierz";
            f_wybierz.Text = "Wybierz";
            f_wybierz.Click += f_wybierz_Click;
            Controls.Add(adGridScheme1);
            Controls.Add(f_wybierz);
            ClientSize = new System.Drawing.Size(900, 600);
            Name = "adWybierzKontrahenta";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Wybierz kontrahenta";
            Load += (s, e) => OdswiezListe();
            ResumeLayout(false);
        }

        /// <summary>
        /// Włącza zapis filtrów, gdy program tak ustawił, i pokazuje okno.
        /// </summary>
        public DialogResult PopUp()
        {
            // PopUp only switches filter saving on, so when the global flag is false the grid
            // keeps the ZapisFiltrow value it already had.
            if (KontrolkiADVv2.ZapisyFiltrow)
                adGridScheme1.ZapisFiltrow = true;
            return ShowDialog();
        }

        private void OdswiezListe()
        {
            adGridScheme1.FiltryWczytane = true;
            // The layout is stored before the columns are rebuilt. PrzywrocUklad at the end runs
            // whether or not the load succeeds.
            adGridScheme1.ZalpamietajUklad();
            IKontrahentERP[] kontrahenci;
            string sBledy;
            // On a false return the grid keeps its previous data, and the error text is not used.
            if (KontrolkiADVv2.BazaSubiekt.Kontrahenci.PobierzKontrahentow(out kontrahenci, out sBledy))
            {
                DataTable opsy = new DataTable();
                // Column 0 holds the object itself; f_wybierz_Click reads it back by index 0.
                opsy.Columns.Add("Kontrahent", typeof(IKontrahentERP));
                opsy.Columns.Add("Symbol", typeof(string));
                opsy.Columns.Add("Nazwa", typeof(string));
                opsy.Columns.Add("NIP", typeof(string));
                opsy.Columns.Add("E-mail", typeof(string));
                // Inactive contractors are dropped and the rest are sorted by Symbol. A missing
                // seat address gives empty Nazwa and NIP cells instead of an exception.
                foreach (IKontrahentERP k in kontrahenci.Where(k => k.Aktywny).OrderBy(k => k.Symbol))
                    opsy.Rows.Add(k, k.Symbol, k.AdresSiedziby == null ? "" : k.AdresSiedziby.Nazwa, k.AdresSiedziby == null ? "" : k.AdresSiedziby.NIP, k.Email);
                adGridScheme1.GridControl.BeginUpdate();
                // Clearing the columns and resetting the source to null first lets the grid build
                // its columns from the new table, not from a previous load.
                adGridScheme1.GridView.Columns.Clear();
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = opsy;
                // Hides the object column by index 0, so it must stay first in the table for both
                // this call and the lookup in f_wybierz_Click.
                adGridScheme1.UkryjCalkowicieKolumny(new int[] { 0 });
                adGridScheme1.GridControl.EndUpdate();
            }
            adGridScheme1.PrzywrocUklad();
        }

        private void f_wybierz_Click(object sender, EventArgs e)
        {
            // With nothing selected, the dialog stays open.
            if (adGridScheme1.GridView.SelectedRowsCount > 0)
            {
                // Only the first selected row is taken. GetRow returns the DataRowView behind it
                // because the grid is bound to a DataTable.
                DataRowView wiersz = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                Value_Kontrahent = (IKontrahentERP)wiersz.Row.ItemArray[0];
                // Setting DialogResult closes the modal form, so ShowDialog in PopUp returns OK
                // with Value_Kontrahent already set.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
