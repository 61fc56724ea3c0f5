/*
 * Lists production-norm templates in a grid and lets the user add, edit, preview or duplicate
 * them. Szablony_Przygotuj must run first: it creates the shared buffer and sets the buttons from
 * the module map. adGridScheme1_ZaladujListe clears that buffer and calls the grid scheme's load.
 * It then binds whatever table adGridScheme1_ZaladujDane left in Tabela. Every dialog that closes
 * with OK, and every confirmed duplication, calls ZaladujListe again, and the click handlers
 * swallow any exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;
using adWspolne;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using Ustawienia = Produkcja.Ustawienia;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    public partial class Z_Szablony : UserControl
    {
        /// <summary>
        /// Holds goods and barcode data for one load; it stays null until Szablony_Przygotuj runs,
        /// so both load handlers depend on that call coming first.
        /// </summary>
        private _Buffor buffor;

        public void Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            Szablony_Przygotuj(rola, moduly);
        }

        public Z_Szablony()
        {
            InitializeComponent();
        }

        public void Szablony_Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            // The dictionary indexer throws KeyNotFoundException if the map has no Technolog
            // entry; without the module, adding is disabled and the edit button is relabelled as a
            // preview.
            if (!moduly[RodzajModulu.Technolog])
            {
                f_Sz_dodaj.Enabled = false;
                f_Sz_edytuj.Text = "&Podgląd";
            }
            else
            {
                f_Sz_dodaj.Enabled = true;
                f_Sz_edytuj.Text = "&Edytuj szablon";
            }
        }

        private void f_Sz_dodaj_Click(object sender, EventArgs e)
        {
            try
            {
                // Reloading after OK makes the newly created template appear in the grid.
                if (F_NormaProdukcji.PopUp(true) == DialogResult.OK) adGridScheme1_ZaladujListe(sender, e);
            }
            catch { }
        }

        private void f_Sz_edytuj_Click(object sender, EventArgs e)
        {
            try
            {
                // MultiSelect is on, but only the first selected row is used; column 0 of each row
                // holds the NormaProdukcji object itself, hence the cast of ItemArray[0].
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    DataRowView row = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    if (F_NormaProdukcji.PopUp(((NormaProdukcji)row.Row.ItemArray[0]).Id, 0, true, false) == DialogResult.OK)
                        adGridScheme1_ZaladujListe(sender, e);
                }
            }
            catch { }
        }

        private void adGridScheme1_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                // Single clicks are ignored; only a double-click opens anything.
                if (e.Clicks == 2)
                {
                    DataRowView row = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);

                    // Ctrl+double-click on the Opis column (which holds the symbol) opens the goods
                    // preview and skips the template dialog.
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if (e.Column.FieldName == "Opis")
                        {
                            adKontrolkiADVv2.adPodgladTowaru.PopUp(((NormaProdukcji)row.Row.ItemArray[0]).Id_Tw, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                            return;
                        }
                    }

                    // A plain double-click, or a Ctrl+double-click outside Opis, opens the
                    // template dialog for that row and reloads on OK.
                    if (F_NormaProdukcji.PopUp(((NormaProdukcji)row.Row.ItemArray[0]).Id, 0, true, false) == DialogResult.OK)
                        adGridScheme1_ZaladujListe(sender, e);
                }
            }
            catch { }
        }

        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // Buffered data from the previous load is discarded so the reload fetches fresh goods
            // and barcodes.
            buffor.WyczyscBufory(false, false);
            if (!adGridScheme1.FiltryWczytane)
                adGridScheme1.FiltryWczytane = true;
            // The layout is saved here and restored after rebinding, so the user's column
            // arrangement survives the columns being cleared.
            adGridScheme1.ZalpamietajUklad();
            adGridScheme1.WywolajZaladujDane();
            
            adGridScheme1.GridControl.BeginUpdate();
            try
            {
                // Clearing the columns and nulling DataSource makes the grid rebuild its columns
                // from the new table.
                adGridScheme1.GridView?.Columns?.Clear();
            }
            catch { }
            adGridScheme1.GridControl.DataSource = null;

            // If loading failed, Tabela is null and the grid stays empty.
            if (adGridScheme1.WorkerReady == true && adGridScheme1.Tabela != null)
            {
                adGridScheme1.GridControl.DataSource = adGridScheme1.Tabela;
                // Indices match the table built in ZaladujDane: 0 is the Szablon object column,
                // which is hidden unless service mode is on; 4 is Data utworzenia and 1 is Nazwa.
                if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(0);
                adGridScheme1.UstawTypDatyCzasu(4);
                adGridScheme1.PodlinkujKolumny(1);
            }
            adGridScheme1.GridControl.EndUpdate();
            adGridScheme1.PrzywrocUklad();
        }

        private void adGridScheme1_ZaladujDane(object sender, EventArgs e)
        {
            try
            {
                // A false result or any exception leaves Tabela null, which ZaladujListe shows as
                // an empty grid.
                if (NormaProdukcji.Wczytaj_WgUtworzoneAktualneSablony(out NormaProdukcji[] normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null, buffor))
                {
                    DataTable tabela = new DataTable();

                    // The column order must match the Rows.Add arguments below and the indices
                    // used in ZaladujListe and the click handlers.
                    tabela.Columns.Add("Szablon", typeof(NormaProdukcji));

                    tabela.Columns.Add("Nazwa", typeof(string));
                    tabela.Columns.Add("Opis", typeof(string));
                    tabela.Columns.Add("Wymaga przygotowania", typeof(string));

                    tabela.Columns.Add("Data utworzenia", typeof(DateTime));

                    tabela.Columns.Add("Wariant", typeof(string));
                    tabela.Columns.Add("Stan maszyny", typeof(string));

                    tabela.Columns.Add("Rodzina", typeof(string));
                    tabela.Columns.Add("Aktywny", typeof(bool));
                    
                    // Goods and barcodes for every norm are loaded in two batch calls before the
                    // loop, so the per-row lookup reads from the buffer.
                    buffor.ZaladujTowaryGT_kartoteki(normy.Select(n => n.Id_Tw).ToArray());
                    buffor.ZaladujKodyKreskoweWgTowarow(normy.Select(n => n.Id_Tw).ToArray());
                    
                    // Rows are sorted by Symbol, which goes into the Opis column; a norm with no
                    // RodzinaWyrobu shows "(brak)".
                    foreach (var norma in normy.OrderBy(n => n.Symbol))
                    {
                        ITowarERP towar = buffor.GetTowarGT(norma.Id_Tw);
                        tabela.Rows.Add(
                            norma,
                            norma.Nazwa,
                            norma.Symbol,
                            ExRodzajPrzygotowania.GetNapis(norma.RodzajPrzygotowania),
                            norma.DataUtworzenia,
                            norma.WariantNazwa,
                            norma.StanMaszyny.NaString(),
                            norma.RodzinaWyrobu == null ? "(brak)" : norma.RodzinaWyrobu.Nazwa,
                            norma.Aktywna
                            );
                    }

                    adGridScheme1.Tabela = tabela;
                }
                else adGridScheme1.Tabela = null;
            }
            catch (Exception)
            {
                adGridScheme1.Tabela = null;
            }
        }

        private void f_powiel_Click(object sender, EventArgs e)
        {
            try
            {
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    DataRowView row = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    // The prompt names the template, and only Yes duplicates it and reloads the
                    // list.
                    if (MessageBox.Show("Powielić szablon: " + ((NormaProdukcji)row.Row.ItemArray[0]).Nazwa + "?", "Powielanie szablonu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Program.BazaProdukcji.PowielSzablon((NormaProdukcji)row.Row.ItemArray[0]);
                        adGridScheme1_ZaladujListe(sender, e);
                    }
                }
            }
            catch { }
        }
    }
}
