/*
 * Shows the employee-note entries of the simple dictionary in a grid, with buttons and row
 * double-clicks that open the F_OpcjaSlownika popup to add or edit an entry. Notatki_Przygotuj
 * must be called first: it loads the list and stores the role, and the Analityk and Brygadzista
 * roles get both buttons disabled and double-click editing ignored. Every popup closed with OK
 * leads back to adGridScheme1_ZaladujListe, which builds the filter options once, reads the
 * entries, applies the active filter and rebinds the grid.
 */
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Produkcja.Interfejs.Kierownictwo.SlownikiProste;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.SlownikiProste
{
    public partial class Z_NotatkiPracownika : UserControl
    {
        #region Zmienne

        #region Uprawnienia
        /// <summary>
        /// Set only in Notatki_Przygotuj; the row-click handler reads it, because disabling the
        /// buttons does not stop double-click editing.
        /// </summary>
        private Rola rola;
        #endregion

        #endregion

        public Z_NotatkiPracownika()
        {
            InitializeComponent();
        }

        public void Notatki_Przygotuj(Rola _rola, Dictionary<RodzajModulu, Boolean> moduly)
        {
            
            // Loading runs before the role is stored, which is fine because the loader never reads
            // rola.
            adGridScheme1_ZaladujListe(null, null);

            rola = _rola;
            // Uprawnienia
            if (rola == Rola.Analityk || rola == Rola.Brygadzista)
            {
                f_Wy_dodaj.Enabled = false;
                f_Wy_edytuj.Enabled = false;
            }
        }

        private void f_Wy_edytuj_Click(object sender, EventArgs e)
        {
            try
            {
                // Multi-select is on, so with several rows selected only the first selected index
                // is edited; ItemArray[0] is the Id column built in the loader, and any exception
                // is swallowed, leaving the grid as it was.
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    DataRowView dr = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    if (F_OpcjaSlownika.PopUp(Convert.ToInt32(dr.Row.ItemArray[0])) == DialogResult.OK)
                        adGridScheme1_ZaladujListe(sender, e);
                }
            }
            catch
            { }
        }

        private void f_Wy_dodaj_Click(object sender, EventArgs e)
        {            
            if (F_OpcjaSlownika.PopUp(RodzajSlownikaProstego.NotatkaPracownika) == DialogResult.OK)            
                adGridScheme1_ZaladujListe(sender, e);            
        }      

        private void adGridScheme1_GridView_RowClick(object sender, RowClickEventArgs e)
        {
            try
            {                
                // Clicks == 2 restricts editing to a double-click, and only for roles other than
                // Analityk and Brygadzista.
                if (rola != Rola.Analityk && rola != Rola.Brygadzista)
                    if (e.Clicks == 2)
                    {
                        DataRowView dr = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                        if (F_OpcjaSlownika.PopUp(Convert.ToInt32(dr.Row.ItemArray[0])) == DialogResult.OK)
                            adGridScheme1_ZaladujListe(sender, e);
                    }
            }
            catch
            { }
        }

        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // FiltryWczytane guards the option setup so that reloads do not add the "tak"/"nie"
            // options to Filtr1 a second time.
            if (!adGridScheme1.FiltryWczytane)
            {
                adGridScheme1.Filtr1.NapisDefault = "(dowolnie)";
                adGridScheme1.Filtr1.WartoscDefault = null;
                adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("tak", true), false);
                adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("nie", false), false);
                // Selects "tak" and makes it the default, so at first only active entries are
                // shown.
                adGridScheme1.Filtr1.UstawWartoscEquals(true, true);
                adGridScheme1.Filtr1.OpcjaDomyslna = adGridScheme1.Filtr1.WybranaOpcja;
                adGridScheme1.FiltryWczytane = true;
            }

            adGridScheme1.ZalpamietajUklad();

            SlownikProsty[] slowniki;
            if (SlownikProsty.Wczytaj_WgRodzaju(out slowniki, Program.BazaProdukcji, RodzajSlownikaProstego.NotatkaPracownika))
            {
                DataTable dataTable = new DataTable();

                // Column order matters: index 0 (Id) is read by both edit paths and hidden below,
                // and index 1 (Aktywna) is the one passed to WylaczFiltry.
                dataTable.Columns.Add("Id", typeof(Int32));
                dataTable.Columns.Add("Aktywna", typeof(Boolean));
                dataTable.Columns.Add("Nazwa", typeof(String));
                dataTable.Columns.Add("Opis", typeof(String));
                // A null value, as for "(dowolnie)", keeps all entries; choosing "nie" gives
                // false, so only entries with Aktywny false remain.
                if(adGridScheme1.Filtr1.WybranaOpcja.Wartosc != null)
                   slowniki = slowniki.Where(w => w.Aktywny == (bool)adGridScheme1.Filtr1.WybranaOpcja.Wartosc).ToArray();
                foreach (SlownikProsty s in slowniki.OrderBy(w => w.ToString()))
                    dataTable.Rows.Add(
                        s.Id,
                        s.Aktywny,
                        s.ToString(),
                        s.Wartosc2);

                adGridScheme1.GridControl.BeginUpdate();

                adGridScheme1.GridView.Columns.Clear();
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = dataTable;

                // The Id column stays visible only in service mode.
                if (!Ustawienia.Handler.TrybSerwisowy)
                    adGridScheme1.UkryjCalkowicieKolumny(0);

                adGridScheme1.WylaczFiltry(new int[] { 1 }, new adKontrolki.GridScheme.adFiltr[] { adGridScheme1.Filtr1 });

                adGridScheme1.GridControl.EndUpdate();
            }

            // Pairs with ZalpamietajUklad above, so the columns cleared and recreated in between
            // are wrapped by both calls.
            adGridScheme1.PrzywrocUklad();
        }
    }
}
