/*
 * Lets a user pick products from a stock grid and turn them into new lines of a production order
 * (Zlecenie). PopUp stores the order, fills the upper grid, fills the station list and shows the
 * form modally. Every filter change and the refresh button rebuild the upper grid from a fresh
 * database fetch. Adding a product puts it into wybrane and gives it an entry in ilosci, and both
 * are keyed by product id. The lower grid is rebuilt from these two after every change, and its
 * cell edits are written back into ilosci. The confirm button turns each chosen product into an
 * order line with a norm and, on request, component sub-lines, appends them to the order and
 * closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;
using adKontrolki.Okna;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System.Drawing.Drawing2D;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using Produkcja.Properties;
using DevExpress.XtraGrid;
using adKontrolkiADVv2;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    /// <summary>
    /// Dialog that picks products from a stock grid, collects quantities and split options in a
    /// lower grid, and appends the resulting lines to zlecenie.
    /// </summary>
    public class F_DodajPozycje : Form
    {
        /// <summary>
        /// Set by PopUp before the form is shown. f_wybierz_Click appends the new lines to its
        /// Pozycje, and RowCellStyle reads Pozycje to colour products that are already ordered.
        /// </summary>
        private Zlecenie zlecenie;
        /// <summary>
        /// Ids filled by IdTowarowJuzProdukowanych, or null after a failed call. The stock fetch
        /// receives this array only while Filtr3 is not set to "(dowolnie)".
        /// </summary>
        int[] tw_ids;
        /// <summary>
        /// Chosen products in the order they were added, which is also the row order of the lower
        /// grid. f_add_Click and f_del_Click add and remove entries in wybrane and ilosci together.
        /// </summary>
        private List<ITowarERP> wybrane;
        /// <summary>
        /// Holds the quantity, split flag and recalculation flag for each product id. Every product
        /// in wybrane has an entry, and f_wybierz_Click indexes it directly.
        /// </summary>
        private Dictionary<int,Ilosci> ilosci;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton f_wybierz;
        private System.Windows.Forms.TableLayoutPanel f_komplety_tab;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraGrid.GridControl f_wybrane;
        private DevExpress.XtraGrid.Views.Grid.GridView f_wybrane_view;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.SimpleButton f_add;
        private DevExpress.XtraEditors.SimpleButton f_del;
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        private adKontrolki.adGrupa adGrupa1;
        private adKontrolki.Layout.adPoleList f_brygady;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both collections start empty, so the Load handler builds an empty lower grid on first
        /// show.
        /// </summary>
        public F_DodajPozycje()
        {
            InitializeComponent();
            wybrane = new List<ITowarERP>();
            ilosci = new Dictionary<int, Ilosci>();
        }

        /// <summary>
        /// Reloads the upper product grid from the current filters and the selected station's hall.
        /// </summary>
        void ZaladujTabeleTowarow()
        {
            // Filter options are added only once, because reloads triggered by the filters
            // themselves would otherwise append duplicate options.
            if (!adGridScheme1.FiltryWczytane)
            {
                // The group filter starts on the group saved by adGridScheme1_Filtr1_Wybrano.
                adGridScheme1.ZaladujFiltrGrupTowarow(adGridScheme1.Filtr1, Ustawienia.Handler.ParametryIndywidualne.DomyslnaGrupaWDodawaniuPozycjiZlecenia);

                //Makstery
                adGridScheme1.ZaladujFiltrCechTowarow(adGridScheme1.Filtr2, null, new int[] { Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId });

                //TWS
                adGridScheme1.Filtr3.NapisDefault = "(dowolnie)";
                adGridScheme1.Filtr3.WartoscDefault = DowolnieTak.Dowolnie;
                // Each option carries a DowolnieTak value, and ZaladujTabeleTowarow casts
                // WybranaOpcja.Wartosc back to DowolnieTak. Any option added here must carry a
                // value of that type, or the cast throws on reload.
                adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja("tak (conajmniej raz)", DowolnieTak.Tak) { }, false, false);
                adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja("tak (więcej niż raz)", DowolnieTak.TakTak) { }, false, false);

                //Norma
                adGridScheme1.Filtr4.NapisDefault = "(dowolnie)";
                adGridScheme1.Filtr4.WartoscDefault = DowolnieTak.Dowolnie;
                // Choosing "tak" widens the fetch to RodzajTowaruERP.Dowolny. The default
                // restricts it to RodzajTowaruERP.Komplet.
                adGridScheme1.Filtr4.DodajOpcje(new FiltrOpcja("tak", DowolnieTak.Tak) { }, false, false);

                // Set last, so a reload that one of the DodajOpcje calls might trigger still sees
                // the flag as false.
                adGridScheme1.FiltryWczytane = true;
            }
            // Runs before Columns.Clear, and PrzywrocUklad runs only once the new columns exist.
            adGridScheme1.ZalpamietajUklad();
            //ustalanie listy produktów do załadowania
            ITowarERP[] produkty = null;
            if ((DowolnieTak)adGridScheme1.Filtr3.WybranaOpcja.Wartosc == DowolnieTak.Tak)
            {
                // false and true match the "at least once" and "more than once" options. On
                // failure tw_ids is set to null, which is also what the fetch receives under
                // "(dowolnie)". The array is kept in the field between reloads.
                if (!Program.BazaProdukcji.IdTowarowJuzProdukowanych(out tw_ids, false))
                    tw_ids = null; 
            }
            // Under "(dowolnie)" neither branch runs, so tw_ids keeps whatever an earlier reload
            // left in it. The fetch below passes null in that case, so the leftover array has no
            // effect.
            if ((DowolnieTak)adGridScheme1.Filtr3.WybranaOpcja.Wartosc == DowolnieTak.TakTak)
            {
                if (!Program.BazaProdukcji.IdTowarowJuzProdukowanych(out tw_ids, true))
                    tw_ids = null; 
            }
            Hala hala;
            // The hall loaded here supplies the warehouse ids and names for the stock columns,
            // unless a selected station replaces it with its own hall below.
            Hala.Wczytaj(out hala, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 1, false);
            // Index 0 is the "(wybierz)" placeholder, so the default hall stays unless a real
            // station is selected.
            if (f_brygady.ValueControl.SelectedIndex > 0)
                hala = ((Stanowisko)f_brygady.ValueControl.SelectedItem).Hala;

            string pWynik;
            // Stock is read for the hall's input warehouse and, when it has one, its in-production
            // warehouse (0 otherwise). If the fetch fails nothing below runs, and the grid keeps
            // its previous rows.
            if (!Program.BazaMagazyn.Towary.PobierzTowaryZeStanamiMagazynow(out produkty, out pWynik, (DowolnieTak) adGridScheme1.Filtr3.WybranaOpcja.Wartosc != DowolnieTak.Dowolnie ? tw_ids : null, (DowolnieTak) adGridScheme1.Filtr4.WybranaOpcja.Wartosc == DowolnieTak.Tak ? RodzajTowaruERP.Dowolny : RodzajTowaruERP.Komplet, adGridScheme1.Filtr1.WybranaOpcja == null ? null : (IGrupaTowaruERP)adGridScheme1.Filtr1.WybranaOpcja.Wartosc, null, null, new int[] { hala.MagazynWejscia.Id, hala.MagazynWProdukcji == null ? 0 : hala.MagazynWProdukcji.Id}))
            {
            }
            else
            {
                //filtrowanie przez ceche
                if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null)
                {
                    // The feature filter is applied in memory after the fetch.
                    produkty = produkty.Where(x => x.Cechy.Any(q => q.CechaTowaru_Id == ((ICechaTowaruERP)adGridScheme1.Filtr2.WybranaOpcja.Wartosc).Id)).ToArray();
                }
                //kody kreskowe
                Dictionary<int, List<IKodKreskowyERP>> kody;
                // This overload returns the extra barcodes in a dictionary keyed by product id,
                // covering only the products left after the feature filter.
                Program.BazaMagazyn.KodyKreskowe.PobierzKodyWgTowarow(out kody, out pWynik, produkty.Select(x => x.Id).ToArray());
                DataTable tabela = new DataTable();
                // Id must stay the first column, because f_add_Click, the double-click handler and
                // RowCellStyle read it as item 0.
                tabela.Columns.Add("Id", typeof(int));
                tabela.Columns.Add("Symbol", typeof(string));
                tabela.Columns.Add("Nazwa", typeof(string));
                tabela.Columns.Add("Kody kreskowe", typeof(string));
                tabela.Columns.Add("Opis", typeof(string));
                tabela.Columns.Add("Grupa", typeof(string));
                tabela.Columns.Add("Cechy", typeof(string));
                // Stock columns sit at index 7 and, only when there is an in-production warehouse,
                // at 8. UstawTypDecimal below uses the same indices, and Jm moves to 8 or 9 to
                // match.
                tabela.Columns.Add("Mag " + hala.MagazynWejscia.Nazwa, typeof(decimal));
                if (hala.MagazynWProdukcji != null)
                    tabela.Columns.Add("Mag " + hala.MagazynWProdukcji.Nazwa, typeof(decimal));
                tabela.Columns.Add("Jm", typeof(string));
                // Rows are added in Nazwa order.
                foreach (ITowarERP k in produkty.OrderBy(k => k.Nazwa))
                {
                    string[] kk = new string[] { k.PodstKodKresk };
                    List<IKodKreskowyERP> tmp_list;
                    // Products without extra barcodes are absent from the dictionary. Union drops
                    // duplicates of the base code, and blank codes are filtered out when joining.
                    if (kody.TryGetValue(k.Id, out tmp_list))
                        kk = kk.Union(kody[k.Id].Select(x => x.Kod)).ToArray();
                    if (hala.MagazynWProdukcji != null)
                    {
                        // Each stock value is the sum of every StanyMagazynowe entry for that
                        // warehouse id, so a product with no entry shows 0. Example: entries of 4
                        // and 6 for the input warehouse show 10. Jm shows JmPrzelicznika whenever
                        // PrzelicznikJm differs from 1.
                        tabela.Rows.Add(k.Id, k.Symbol, k.Nazwa,
                            string.Join("; ", kk.Where(x => x.Trim() != "").ToArray()),
                            k.Opis,
                            k.GrupaTowaru == null ? "(brak)" : k.GrupaTowaru.Nazwa,
                            string.Join("; ", k.Cechy.Select(c => c.CechaTowaru.Nazwa).ToArray()),
                            k.StanyMagazynowe.Where(m => m.Magazyn_Id == hala.MagazynWejscia_Id).Sum(s => s.Stan),
                            k.StanyMagazynowe.Where(m => m.Magazyn_Id == hala.MagazynWProdukcji_Id).Sum(s => s.Stan),
                            k.PrzelicznikJm == 1 ? k.Jm : k.JmPrzelicznika);
                    }
                    else
                    {
                        // This row holds one stock value, which matches the narrower table built
                        // without an in-production warehouse. A product with no group shows "-"
                        // here but "(brak)" in the other branch.
                        tabela.Rows.Add(k.Id, k.Symbol, k.Nazwa,
                            string.Join("; ", kk.Where(x => x.Trim() != "").ToArray()),
                            k.Opis,
                            k.GrupaTowaru == null ? "-" : k.GrupaTowaru.Nazwa,
                            string.Join("; ", k.Cechy.Select(c => c.CechaTowaru.Nazwa).ToArray()),
                            k.StanyMagazynowe.Where(m => m.Magazyn_Id == hala.MagazynWejscia_Id).Sum(s => s.Stan),
                            k.PrzelicznikJm == 1 ? k.Jm : k.JmPrzelicznika);
                    }
                }

                // BeginUpdate and EndUpdate wrap the whole rebuild, so the grid is redrawn once
                // the new columns and types are set.
                adGridScheme1.GridControl.BeginUpdate();
                // The old columns are removed because the stock column captions, and their number,
                // change with the hall.
                adGridScheme1.GridView.Columns.Clear();
                // Clearing DataSource before binding lets the grid build its columns from the new
                // table's schema.
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = tabela;

                // Id stays in the table even when hidden, because f_add_Click and the double-click
                // handler read it as item 0.
                if (!Ustawienia.Handler.TrybSerwisowy)
                    adGridScheme1.UkryjCalkowicieKolumny(0);

                // These are DataTable column positions: Symbol, Nazwa, Opis, Grupa and Cechy. Kody
                // kreskowe at 3 is not given a type here.
                adGridScheme1.UstawTypTekstowy(1, 2, 4, 5, 6);
                adGridScheme1.UstawTypDecimal(7);
                if (hala.MagazynWProdukcji != null)
                    adGridScheme1.UstawTypDecimal(8);

                // Indices 5 and 6 are the Grupa and Cechy columns.
                adGridScheme1.WylaczFiltry(new int[] { 5, 6}, adGridScheme1.Filtr1, adGridScheme1.Filtr2);
                adGridScheme1.PodlinkujKolumny(1);

                adGridScheme1.GridControl.EndUpdate();


                adGridScheme1.PrzywrocUklad();

            }
        }

        /// <summary>
        /// Rebuilds the lower grid from wybrane and ilosci each time. Cell edits survive only
        /// because CellValueChanged copies them into ilosci.
        /// </summary>
        void ZaladujTabeleWybranych()
        {
            //kody kreskowe
            IKodKreskowyERP[] kody;
            string pWynik;
            // This overload returns a flat array, and each row below filters it by Towar_Id.
            Program.BazaMagazyn.KodyKreskowe.PobierzKodyWgTowarow(out kody, out pWynik, wybrane.Select(x => x.Id).ToArray());
            DataTable tabela = new DataTable();
            tabela.Columns.Add("Id", typeof(int));
            tabela.Columns.Add("Symbol", typeof(string));
            tabela.Columns.Add("Nazwa", typeof(string));
            tabela.Columns.Add("Kody kreskowe", typeof(string));
            tabela.Columns.Add("Opis", typeof(string));
            tabela.Columns.Add("Grupa", typeof(string));
            tabela.Columns.Add("Ilość", typeof(decimal));
            tabela.Columns.Add("Rozbij towar", typeof(bool));
            tabela.Columns.Add("Przelicz surowce", typeof(bool));
            // The Ilość and flag cells are seeded from ilosci, so values entered before a rebuild
            // come back in the new table.
            foreach (ITowarERP k in wybrane)
            {
                // Union keeps the base code first and drops any extra code equal to it. Example:
                // base "A", extra "A" and "B" give "A; B".
                string[] kk = new string[]{k.PodstKodKresk}.Union(kody.Where(x => x.Towar_Id == k.Id).Select(x => x.Kod)).ToArray();
                tabela.Rows.Add(k.Id, k.Symbol, k.Nazwa,
                    string.Join("; ", kk.Where(x => x.Trim() != "").ToArray()),
                    k.Opis,
                    k.GrupaTowaru == null ? "-" : k.GrupaTowaru.Nazwa,
                    ilosci[k.Id].ilosc,
                    ilosci[k.Id].rozbic,
                    ilosci[k.Id].przeliczyc);
            }
            f_wybrane.BeginUpdate();
            // The designer columns are discarded and the grid builds new ones from the table.
            // Captions therefore come from the DataTable names, such as "Rozbij towar", which
            // CellValueChanged uses by name.
            f_wybrane_view.Columns.Clear();
            f_wybrane.DataSource = null;
            f_wybrane.DataSource = tabela;

            //skonfigurowac cosie
            f_wybrane_view.Columns[0].Visible = false;
            // Each call adds four new memo editors to RepositoryItems.
            RepositoryItemMemoEdit ri = new RepositoryItemMemoEdit();
            RepositoryItemMemoEdit ri2 = new RepositoryItemMemoEdit();
            RepositoryItemMemoEdit ri3 = new RepositoryItemMemoEdit();
            RepositoryItemMemoEdit ri4 = new RepositoryItemMemoEdit();
            f_wybrane.RepositoryItems.Add(ri);
            f_wybrane.RepositoryItems.Add(ri2);
            f_wybrane.RepositoryItems.Add(ri3);
            f_wybrane.RepositoryItems.Add(ri4);
            // These are collection indices in table order, so 1-4 are Symbol, Nazwa, Kody kreskowe
            // and Opis. Read-only memo editors together with RowAutoHeight let long text wrap.
            f_wybrane_view.Columns[1].ColumnEdit = ri;
            f_wybrane_view.Columns[2].ColumnEdit = ri2;
            f_wybrane_view.Columns[3].ColumnEdit = ri3;
            f_wybrane_view.Columns[4].ColumnEdit = ri4;

            // Only columns 1 to 4 are locked here. Columns 5 to 8 keep their default editability,
            // so Ilość and both flags can be edited.
            f_wybrane_view.Columns[1].OptionsColumn.AllowEdit = false;
            f_wybrane_view.Columns[1].OptionsColumn.ReadOnly = true;
            f_wybrane_view.Columns[2].OptionsColumn.AllowEdit = false;
            f_wybrane_view.Columns[2].OptionsColumn.ReadOnly = true;
            f_wybrane_view.Columns[3].OptionsColumn.AllowEdit = false;
            f_wybrane_view.Columns[3].OptionsColumn.ReadOnly = true;
            f_wybrane_view.Columns[4].OptionsColumn.AllowEdit = false;
            f_wybrane_view.Columns[4].OptionsColumn.ReadOnly = true;

            f_wybrane_view.OptionsView.RowAutoHeight = true;
            ri.ReadOnly = true;
            ri2.ReadOnly = true;
            ri3.ReadOnly = true;
            ri4.ReadOnly = true;

            f_wybrane_view.Columns[1].Width = 125;
            f_wybrane_view.Columns[2].Width = 250;
            f_wybrane_view.Columns[1].AppearanceCell.TextOptions.WordWrap = WordWrap.Wrap;
            f_wybrane_view.Columns[2].AppearanceCell.TextOptions.WordWrap = WordWrap.Wrap;
            f_wybrane_view.Columns[3].AppearanceCell.TextOptions.WordWrap = WordWrap.Wrap;
            f_wybrane_view.Columns[4].AppearanceCell.TextOptions.WordWrap = WordWrap.Wrap;

            f_wybrane_view.OptionsView.RowAutoHeight = true;
            //ustawianie formatowania kolumn
            f_wybrane_view.Columns[5].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            f_wybrane_view.Columns[5].DisplayFormat.FormatString = "{0:# ##0.000}";
            f_wybrane.EndUpdate();
        }

        /// <summary>
        /// Load builds only the lower grid, because PopUp filled the upper grid before calling
        /// ShowDialog.
        /// </summary>
        private void F_DodajPozycje_Load(object sender, EventArgs e)
        {
            ZaladujTabeleWybranych();
        }

        /// <summary>
        /// Returns OK only when f_wybierz_Click sets DialogResult. Otherwise the caller gets
        /// whatever ShowDialog returns, or Abort after an exception.
        /// </summary>
        public static DialogResult PopUp(Zlecenie _zlecenie, Stanowisko[] brygady)
        {
            // The using block disposes the form after ShowDialog returns, including on the Abort
            // path.
            using (F_DodajPozycje f = new F_DodajPozycje())
            {
                try
                {
                    f.zlecenie = _zlecenie;
                    // Runs before the station list is filled, so the first load always uses the
                    // default hall. Any exception in setup or in the dialog returns Abort.
                    f.ZaladujTabeleTowarow();
                    f.f_brygady.ValueControl.Items.Clear();
                    // The placeholder at index 0 is what the SelectedIndex > 0 and != 0 checks
                    // elsewhere treat as "no station".
                    f.f_brygady.ValueControl.Items.Add("(wybierz)");
                    f.f_brygady.ValueControl.SelectedIndex = 0;
                    foreach (Stanowisko s in brygady)
                    {
                        // The Stanowisko objects themselves are the list items. The handlers cast
                        // SelectedItem back to Stanowisko to read its Hala and Id.
                        f.f_brygady.ValueControl.Items.Add(s);
                    }
                    return f.ShowDialog();
                }
                catch
                {
                    return System.Windows.Forms.DialogResult.Abort;
                }
            }
        }

        private void f_add_Click(object sender, EventArgs e)
        {
            // The double-click handler also calls this method, with null arguments, which it does
            // not use.
            if (adGridScheme1.GridView.SelectedRowsCount > 0)
            {
                // Only the first selected row is taken, even with multi-select on.
                DataRowView dr = (DataRowView)(adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]));
                int idTowaru = Convert.ToInt32(dr.Row.ItemArray[0].ToString());
                ITowarERP t;
                string pWynik;
                // The product is fetched again by id, so wybrane holds full ITowarERP objects and
                // not grid rows. If the fetch fails, nothing changes and the lower grid is not
                // rebuilt.
                if (Program.BazaMagazyn.Towary.PobierzTowar(out t, out pWynik, idTowaru))
                {
                    ITowarERP k = t;
                    // A product already on the list is not added again and keeps its quantity and
                    // flags.
                    if (!ilosci.ContainsKey(k.Id))
                    {
                        wybrane.Add(k);
                        // If left unedited, a quantity of 0 here gives an order line of quantity
                        // 0.
                        ilosci.Add(k.Id, new Ilosci() { ilosc = 0, przeliczyc = false, rozbic = false});
                    }
                    ZaladujTabeleWybranych();
                }
            }
        }

        private void f_del_Click(object sender, EventArgs e)
        {
            if (f_wybrane_view.SelectedRowsCount > 0)
            {
                // Only the first selected row is removed, even though the lower grid allows
                // multi-select.
                DataRowView dr = (DataRowView)(f_wybrane_view.GetRow(f_wybrane_view.GetSelectedRows()[0]));
                int idTowaru = Convert.ToInt32(dr.Row.ItemArray[0].ToString());
                // Ids are unique in wybrane because f_add_Click skips duplicates.
                wybrane.Remove(wybrane.SingleOrDefault(n => n.Id == idTowaru));
                // Removing the ilosci entry together with the wybrane item keeps both keyed by the
                // same set of ids for the next rebuild.
                ilosci.Remove(idTowaru);
                ZaladujTabeleWybranych();
            }
        }

        private void f_wybrane_view_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
                // VisibleIndex is one less than the DataTable column index because Id (column 0)
                // is hidden. Visible 5 is Ilość (item 6), 6 is Rozbij towar (item 7) and 7 is
                // Przelicz surowce (item 8). Showing Id or reordering columns breaks this mapping.
                if (e.Column.VisibleIndex == 5) //ilosc
                {
                    // The new value is read back from the bound row's ItemArray rather than from
                    // e.Value, so it is the value as stored in the DataTable.
                    DataRowView dr = (DataRowView)(f_wybrane_view.GetRow(e.RowHandle));
                    int idTowaru = Convert.ToInt32(dr.Row.ItemArray[0].ToString());
                    decimal wart;
                    // A negative or unparsable quantity is written back to the cell as 0 and
                    // stored as 0.
                    if (decimal.TryParse(dr.Row.ItemArray[6].ToString(), out wart))
                    {
                        // Example: -3 is replaced by 0 in the cell and stored as 0, while 12.5 is
                        // stored unchanged.
                        if (wart < 0)
	                    {
                            f_wybrane_view.SetRowCellValue(e.RowHandle, e.Column, 0);
                            ilosci[idTowaru].ilosc = 0;
	                    }
                        else
                        {
                            ilosci[idTowaru].ilosc = Convert.ToDecimal(dr.Row.ItemArray[6].ToString());
                        }
                    }
                    else
                    {
                        f_wybrane_view.SetRowCellValue(e.RowHandle, e.Column, 0);
                        ilosci[idTowaru].ilosc = 0;
                    }
                }
                // Unticking Rozbij towar leaves Przelicz surowce as it is. The recalculation flag
                // is only read when splitting is on, so it then has no effect.
                if (e.Column.VisibleIndex == 6) //rozbic
                {
                    DataRowView dr = (DataRowView)(f_wybrane_view.GetRow(e.RowHandle));
                    int idTowaru = Convert.ToInt32(dr.Row.ItemArray[0].ToString());
                    //zapisanie
                    ilosci[idTowaru].przeliczyc = (bool)dr.Row.ItemArray[8];
                    ilosci[idTowaru].rozbic = (bool)dr.Row.ItemArray[7];
                }
          
                // Ticking Przelicz surowce also ticks Rozbij towar, and unticking it clears both
                // flags.
                if (e.Column.VisibleIndex == 7) //przelicz
                {
                    DataRowView dr = (DataRowView)(f_wybrane_view.GetRow(e.RowHandle));
                    int idTowaru = Convert.ToInt32(dr.Row.ItemArray[0].ToString());
                    if ((bool)dr.Row.ItemArray[8] == false)
                    {
                        f_wybrane_view.SetRowCellValue(e.RowHandle, "Rozbij towar", false);
                        ilosci[idTowaru].przeliczyc = false;
                        ilosci[idTowaru].rozbic = false;
                    }
                    if ((bool)dr.Row.ItemArray[8] == true)
                    {
                        f_wybrane_view.SetRowCellValue(e.RowHandle, "Rozbij towar", true);
                        ilosci[idTowaru].przeliczyc = true;
                        ilosci[idTowaru].rozbic = true;
                    }
                    //zapisanie
                    ilosci[idTowaru].przeliczyc = (bool)dr.Row.ItemArray[8];
                    ilosci[idTowaru].rozbic = (bool)dr.Row.ItemArray[7];
                }

        }

        private void f_wybrane_view_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            
        }

        private void f_wybierz_Click(object sender, EventArgs e)
        {
            // Loaded with the same arguments as in ZaladujTabeleTowarow and used when no station is
            // chosen.
            Hala hala = null;
            Hala.Wczytaj(out hala, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 1, false);

            // The new lines for every product, with their sub-lines, are gathered here before
            // anything touches the order.
            List<PozycjaZlecenia> nowe = new List<PozycjaZlecenia>();
            foreach (ITowarERP k in wybrane)
            {
                PozycjaZlecenia p;
                // Index 0 is the "(wybierz)" placeholder. With a real station the line uses that
                // station's hall and is bound to it, otherwise it uses the hall loaded above.
                if (f_brygady.ValueControl.SelectedIndex > 0)
                {
                    p = PozycjaZlecenia.KompletNaPozycje(k, ((Stanowisko)f_brygady.ValueControl.SelectedItem).Hala, null, true, -1, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    // Binding the line to the station happens only on this branch. Lines built
                    // from the default hall keep whatever Stanowisko KompletNaPozycje set.
                    p.Stanowisko = (Stanowisko)f_brygady.ValueControl.SelectedItem;
                }
                else
                {
                    p = PozycjaZlecenia.KompletNaPozycje(k, hala, null, true, -1, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                }
                // The line is added before its quantity and norm are set. The list holds the same
                // object, so it sees the later changes.
                nowe.Add(p);
                if (ilosci.ContainsKey(k.Id))
                    p.Ilosc_Zlecenia = Math.Round(ilosci[k.Id].ilosc, 3);
                else
                    p.Ilosc_Zlecenia = 0;


                NormaProdukcji[] normy;
                // Norms are loaded separately for each product in wybrane.
                NormaProdukcji.Wczytaj_WgIdTwAktualna(out normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, k.Id, true);
                // Only active norms are kept. With a station selected, a norm stays if it lists no
                // brigades or lists that station.
                normy = normy.Where(n => n.Aktywna == true).ToArray();
                if (f_brygady.ValueControl.SelectedIndex != 0)
                {
                    // Example: a norm whose Brygady list stations 3 and 7 stays when station 7 is
                    // selected and is dropped for station 5. A norm with no brigades stays for any
                    // station.
                    normy = normy.Where(n => n.Brygady.Count() == 0 || n.Brygady.Count(b => b.Stanowisko_Id == ((Stanowisko)f_brygady.ValueControl.SelectedItem).Id) > 0 ).ToArray();
                }
                // No match leaves the line without a norm and one match is taken as is. Several
                // matches ask the user, sorted by WariantNumer. Cancelling that prompt leaves
                // whatever norm KompletNaPozycje assigned.
                if (normy.Count() == 0)
                {
                    p.NormaProdukcji = null;
                }
                if (normy.Count() == 1)
                {
                    p.NormaProdukcji = normy[0];
                }
                if (normy.Count() > 1)
                {
                    //wymagany wybor
                    using (adInputListBox<NormaProdukcji> wybor = new adInputListBox<NormaProdukcji>())
                    {
                        if (wybor.ShowDialog("Wybór normy dla kompletu", "Wybierz Normę produkcji dla: " + k.Nazwa, normy.OrderBy(n => n.WariantNumer).ToArray(), "(wybierz)", null) == DialogResult.OK)
                        {
                            p.NormaProdukcji = wybor.ResultValue;
                        }
                    }
                }

                //SPRAWDZANIE CZY ROZBIJAC NA KOMPONENTY
                if (ilosci[k.Id].rozbic)
                {
                    // Components come from the chosen norm, which is null when none matched, and
                    // from the line's buffer. Only components of kind Produkt become sub-lines.
                    // They are linked to the set line through NadPozycjaZlecenia and added right
                    // after it. Other components are dropped.
                    ISkladnikERP[] rozbite_surowce = BazaSubiektExt.Skladniki(k, p.NormaProdukcji, p.Buffor);

                    // Each component is checked on its own, and those that do not qualify are
                    // skipped without a line.
                    foreach (ISkladnikERP s in rozbite_surowce)
                    {
                        // A component becomes a sub-line only when SkladnikKompletu.Rodzaj equals
                        // RodzajTowaruERP.Komplet.
                        if (s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet)
                        {
                            PozycjaZlecenia p2;
                            // Sub-lines take the same station and hall as their parent line.
                            if (f_brygady.ValueControl.SelectedIndex != 0)
                            {
                                p2 = PozycjaZlecenia.KompletNaPozycje(s.SkladnikKompletu, ((Stanowisko)f_brygady.ValueControl.SelectedItem).Hala, null, true, -1, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                                p2.Stanowisko = (Stanowisko)f_brygady.ValueControl.SelectedItem;
                            }
                            else
                            {
                                p2 = PozycjaZlecenia.KompletNaPozycje(s.SkladnikKompletu, hala, null, true, -1, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                            }

                            if (s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet)
                            {
                                if (ilosci[k.Id].przeliczyc)
                                {
                                    // Component quantity is the entered set quantity divided by
                                    // the set's unit factor, times the component count per set,
                                    // times the component's unit factor, rounded to 3 decimals.
                                    // Example: 10 entered, set factor 2, 3 per set, component
                                    // factor 0.5 gives 10 / 2 * 3 * 0.5 = 7.5. A non-positive
                                    // count per set gives 0.
                                    p2.Ilosc_Zlecenia = s.Ilosc <= 0 ? 0 : Math.Round((ilosci[k.Id].ilosc / k.PrzelicznikJm) * s.Ilosc * s.SkladnikKompletu.PrzelicznikJm, 3);
                                }
                                else
                                {
                                    // Without recalculation the component line is added with
                                    // quantity 0.
                                    p2.Ilosc_Zlecenia = 0;
                                }
                                // Sub-lines do not go through the norm filter or the norm prompt
                                // of this method. Only the parent line does.
                                p2.NadPozycjaZlecenia = p;
                                nowe.Add(p2);
                            }
                           
                        }
                    }

                }
          
            }
            // Lines are collected first and appended only after every product is processed, so the
            // order's Pozycje list is untouched if any product throws. Setting DialogResult closes
            // the modal dialog.
            zlecenie.Pozycje.AddRange(nowe.ToArray());
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The grid is reloaded first, and then the chosen group is stored.
        /// </summary>
        private void adGridScheme1_Filtr1_Wybrano(object sender, EventArgs e)
        {
            ZaladujTabeleTowarow();
            if (adGridScheme1.Filtr1.WybranaOpcja != null)
            {
                // Saved as the default group for the next opening, or 0 when "(dowolnej)" is
                // chosen.
                if (adGridScheme1.Filtr1.WybranaOpcja.Wartosc != null)
                    Ustawienia.Handler.ParametryIndywidualne.DomyslnaGrupaWDodawaniuPozycjiZlecenia = ((IGrupaTowaruERP)adGridScheme1.Filtr1.WybranaOpcja.Wartosc).Id;
                else
                    Ustawienia.Handler.ParametryIndywidualne.DomyslnaGrupaWDodawaniuPozycjiZlecenia = 0;
            }


        }

        /// <summary>
        /// The feature, produced-before and top-level filters, and the grid's refresh button, all
        /// run the same full reload, which fetches stock from the database again.
        /// </summary>
        private void adGridScheme1_Filtr2_Wybrano(object sender, EventArgs e)
        {
            ZaladujTabeleTowarow();
        }

        private void adGridScheme1_Filtr3_Wybrano(object sender, EventArgs e)
        {
            ZaladujTabeleTowarow();
        }

        private void adGridScheme1_Filtr4_Wybrano(object sender, EventArgs e)
        {
            ZaladujTabeleTowarow();
        }

        private void adGridScheme1_GridButton_Odswież(object sender, EventArgs e)
        {
            ZaladujTabeleTowarow();
        }


        private void adGridScheme1_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                // Double-click adds the product. Ctrl+double-click on Symbol opens the product
                // preview instead. Errors are ignored.
                if (e.Clicks == 2)
                {
                    DataRowView dr = (DataRowView)(adGridScheme1.GridView.GetRow(e.RowHandle));
                    // Control.ModifierKeys reads the keyboard state at the moment the event is
                    // handled, not when the click happened.
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if (e.Column.FieldName == "Symbol") //iereachie
                        {
                            adPodgladTowaru.PopUp(Convert.ToInt32(dr.Row.ItemArray[0]), Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                            return;
                        }
                    }
                    // With Ctrl held on any column other than Symbol, the product is added just as
                    // on a plain double-click.
                    f_add_Click(null, null);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Focus is set in Shown rather than Load, because the form has to be visible before a
        /// control can take focus.
        /// </summary>
        private void F_DodajPozycje_Shown(object sender, EventArgs e)
        {
            adGridScheme1.GridView.Focus();
        }

        /// <summary>
        /// Runs for every painted cell, and each call scans zlecenie.Pozycje. Products only chosen
        /// in this dialog are not in Pozycje yet, so they do not turn green.
        /// </summary>
        private void adGridScheme1_GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                DataRowView dr = (DataRowView)(adGridScheme1.GridView.GetRow(e.RowHandle));
                if (dr != null)
                {
                    if (dr.Row.ItemArray.Count() > 0)
                    {
                        // The type check skips rows whose first item is not an int, such as
                        // DBNull, so the cast below cannot fail on them.
                        if (dr.Row.ItemArray[0] is int)
                        {
                            // Products already on the order are shown green, matched by IdTw_Sub.
                            if (zlecenie.Pozycje.Any(p => p.IdTw_Sub == (int)dr.Row.ItemArray[0]))
                            {
                                e.Appearance.BackColor = Color.LightGreen;
                                e.Appearance.BackColor2 = Color.LightGreen;
                            }
                        }
                    }
                }

            }
            catch
            { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the reload handlers to the four visible filters and the refresh button, the add,
        /// remove and confirm handlers to the three buttons, the editing handlers to the lower
        /// view, and the click and style handlers to the upper view.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_DodajPozycje));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_wybrane = new DevExpress.XtraGrid.GridControl();
            this.f_wybrane_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.f_wybierz = new DevExpress.XtraEditors.SimpleButton();
            this.f_komplety_tab = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_add = new DevExpress.XtraEditors.SimpleButton();
            this.f_del = new DevExpress.XtraEditors.SimpleButton();
            this.adGridScheme1 = new adKontrolkiADVv2.adGridSchemeAdv();
            this.f_brygady = new adKontrolki.Layout.adPoleList();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_wybrane)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_wybrane_view)).BeginInit();
            this.f_komplety_tab.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.f_wybrane, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_wybierz, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_komplety_tab, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_brygady, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1004, 535);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // f_wybrane
            // 
            this.f_wybrane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wybrane.Location = new System.Drawing.Point(3, 350);
            this.f_wybrane.LookAndFeel.SkinName = "Office 2010 Silver";
            this.f_wybrane.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_wybrane.MainView = this.f_wybrane_view;
            this.f_wybrane.Name = "f_wybrane";
            this.f_wybrane.Size = new System.Drawing.Size(998, 132);
            this.f_wybrane.TabIndex = 5;
            this.f_wybrane.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.f_wybrane_view});
            // 
            // f_wybrane_view
            // 
            this.f_wybrane_view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10});
            this.f_wybrane_view.GridControl = this.f_wybrane;
            this.f_wybrane_view.Name = "f_wybrane_view";
            this.f_wybrane_view.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_wybrane_view.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_wybrane_view.OptionsCustomization.AllowColumnMoving = false;
            this.f_wybrane_view.OptionsCustomization.AllowFilter = false;
            this.f_wybrane_view.OptionsCustomization.AllowGroup = false;
            this.f_wybrane_view.OptionsCustomization.AllowQuickHideColumns = false;
            this.f_wybrane_view.OptionsFind.AllowFindPanel = false;
            this.f_wybrane_view.OptionsSelection.MultiSelect = true;
            this.f_wybrane_view.OptionsView.ShowGroupPanel = false;
            this.f_wybrane_view.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.f_wybrane_view_CellValueChanged);
            this.f_wybrane_view.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.f_wybrane_view_CellValueChanging);
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Id";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Symbol";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Nazwa";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Opis";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Grupa";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 3;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Ilość";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 4;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Rozbić towar?";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 5;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Przeliczyć surowce?";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 6;
            // 
            // f_wybierz
            // 
            this.f_wybierz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_wybierz.Appearance.Options.UseFont = true;
            this.f_wybierz.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_wybierz.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon__1_;
            this.f_wybierz.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_wybierz.Location = new System.Drawing.Point(775, 488);
            this.f_wybierz.Name = "f_wybierz";
            this.f_wybierz.Size = new System.Drawing.Size(226, 44);
            this.f_wybierz.TabIndex = 1;
            this.f_wybierz.Text = "&Dodaj do zlecenia";
            this.f_wybierz.Click += new System.EventHandler(this.f_wybierz_Click);
            // 
            // f_komplety_tab
            // 
            this.f_komplety_tab.ColumnCount = 1;
            this.f_komplety_tab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.f_komplety_tab.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.f_komplety_tab.Controls.Add(this.adGridScheme1, 0, 0);
            this.f_komplety_tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_komplety_tab.Location = new System.Drawing.Point(0, 25);
            this.f_komplety_tab.Margin = new System.Windows.Forms.Padding(0);
            this.f_komplety_tab.Name = "f_komplety_tab";
            this.f_komplety_tab.RowCount = 2;
            this.f_komplety_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.f_komplety_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.f_komplety_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.f_komplety_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.f_komplety_tab.Size = new System.Drawing.Size(1004, 322);
            this.f_komplety_tab.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel2.Controls.Add(this.f_add, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_del, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 275);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(998, 44);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // f_add
            // 
            this.f_add.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_add.Appearance.Options.UseFont = true;
            this.f_add.Image = global::Produkcja.Properties.Resources.arrow_down;
            this.f_add.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.f_add.Location = new System.Drawing.Point(454, 6);
            this.f_add.Margin = new System.Windows.Forms.Padding(15, 6, 3, 3);
            this.f_add.Name = "f_add";
            this.f_add.Padding = new System.Windows.Forms.Padding(20, 5, 0, 0);
            this.f_add.Size = new System.Drawing.Size(30, 30);
            this.f_add.TabIndex = 1;
            this.f_add.Text = " ";
            this.f_add.Click += new System.EventHandler(this.f_add_Click);
            // 
            // f_del
            // 
            this.f_del.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_del.Appearance.Options.UseFont = true;
            this.f_del.Image = global::Produkcja.Properties.Resources.arrow_up;
            this.f_del.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.f_del.Location = new System.Drawing.Point(514, 6);
            this.f_del.Margin = new System.Windows.Forms.Padding(15, 6, 3, 3);
            this.f_del.Name = "f_del";
            this.f_del.Padding = new System.Windows.Forms.Padding(20, 5, 0, 0);
            this.f_del.Size = new System.Drawing.Size(30, 30);
            this.f_del.TabIndex = 1;
            this.f_del.Text = " ";
            this.f_del.Click += new System.EventHandler(this.f_del_Click);
            // 
            // adGridScheme1
            // 
            this.adGridScheme1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGridScheme1.DodatkoweFiltry = false;
            // 
            // adGridScheme1.adFiltr1
            // 
            this.adGridScheme1.Filtr1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr1.Name = "adFiltr1";
            this.adGridScheme1.Filtr1.Napis = "z grupy:";
            this.adGridScheme1.Filtr1.NapisDefault = "(dowolnej)";
            this.adGridScheme1.Filtr1.NapisWartości = "(dowolnej)";
            this.adGridScheme1.Filtr1.Size = new System.Drawing.Size(122, 14);
            this.adGridScheme1.Filtr1.TabIndex = 0;
            this.adGridScheme1.Filtr1.WartoscDefault = null;
            this.adGridScheme1.Filtr1.Wybrano += new System.EventHandler(this.adGridScheme1_Filtr1_Wybrano);
            // 
            // adGridScheme1.adFiltr10
            // 
            this.adGridScheme1.Filtr10.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr10.Location = new System.Drawing.Point(199, 3);
            this.adGridScheme1.Filtr10.Name = "adFiltr10";
            this.adGridScheme1.Filtr10.Napis = "filtr10";
            this.adGridScheme1.Filtr10.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr10.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr10.Size = new System.Drawing.Size(55, 1);
            this.adGridScheme1.Filtr10.TabIndex = 10;
            this.adGridScheme1.Filtr10.WartoscDefault = null;
            // 
            // adGridScheme1.adFiltr2
            // 
            this.adGridScheme1.Filtr2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr2.Location = new System.Drawing.Point(122, 3);
            this.adGridScheme1.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr2.Name = "adFiltr2";
            this.adGridScheme1.Filtr2.Napis = ", z cechą:";
            this.adGridScheme1.Filtr2.NapisDefault = "(dowolną)";
            this.adGridScheme1.Filtr2.NapisWartości = "(dowolną)";
            this.adGridScheme1.Filtr2.Size = new System.Drawing.Size(126, 14);
            this.adGridScheme1.Filtr2.TabIndex = 1;
            this.adGridScheme1.Filtr2.WartoscDefault = null;
            this.adGridScheme1.Filtr2.Wybrano += new System.EventHandler(this.adGridScheme1_Filtr2_Wybrano);
            // 
            // adGridScheme1.adFiltr3
            // 
            this.adGridScheme1.Filtr3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr3.Location = new System.Drawing.Point(248, 3);
            this.adGridScheme1.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr3.Name = "adFiltr3";
            this.adGridScheme1.Filtr3.Napis = ", już kiedyś produkowane:";
            this.adGridScheme1.Filtr3.NapisDefault = "(dowolnie)";
            this.adGridScheme1.Filtr3.NapisWartości = "(dowolnie)";
            this.adGridScheme1.Filtr3.Size = new System.Drawing.Size(208, 14);
            this.adGridScheme1.Filtr3.TabIndex = 1;
            this.adGridScheme1.Filtr3.WartoscDefault = null;
            this.adGridScheme1.Filtr3.Wybrano += new System.EventHandler(this.adGridScheme1_Filtr3_Wybrano);
            // 
            // adGridScheme1.adFiltr4
            // 
            this.adGridScheme1.Filtr4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr4.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr4.Location = new System.Drawing.Point(456, 3);
            this.adGridScheme1.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr4.Name = "adFiltr4";
            this.adGridScheme1.Filtr4.Napis = ", najwyższego poziomu:";
            this.adGridScheme1.Filtr4.NapisDefault = "(dowolnie)";
            this.adGridScheme1.Filtr4.NapisWartości = "(dowolnie)";
            this.adGridScheme1.Filtr4.Size = new System.Drawing.Size(197, 14);
            this.adGridScheme1.Filtr4.TabIndex = 1;
            this.adGridScheme1.Filtr4.WartoscDefault = null;
            this.adGridScheme1.Filtr4.Wybrano += new System.EventHandler(this.adGridScheme1_Filtr4_Wybrano);
            // 
            // adGridScheme1.adFiltr5
            // 
            this.adGridScheme1.Filtr5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr5.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr5.Location = new System.Drawing.Point(436, 3);
            this.adGridScheme1.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr5.Name = "adFiltr5";
            this.adGridScheme1.Filtr5.Napis = "filtr5";
            this.adGridScheme1.Filtr5.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr5.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr5.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme1.Filtr5.TabIndex = 1;
            this.adGridScheme1.Filtr5.Visible = false;
            this.adGridScheme1.Filtr5.WartoscDefault = null;
            // 
            // adGridScheme1.adFiltr6
            // 
            this.adGridScheme1.Filtr6.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr6.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme1.Filtr6.Name = "adFiltr6";
            this.adGridScheme1.Filtr6.Napis = "filtr6";
            this.adGridScheme1.Filtr6.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr6.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr6.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr6.TabIndex = 6;
            this.adGridScheme1.Filtr6.WartoscDefault = null;
            // 
            // adGridScheme1.adFiltr7
            // 
            this.adGridScheme1.Filtr7.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr7.Location = new System.Drawing.Point(52, 3);
            this.adGridScheme1.Filtr7.Name = "adFiltr7";
            this.adGridScheme1.Filtr7.Napis = "filtr7";
            this.adGridScheme1.Filtr7.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr7.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr7.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr7.TabIndex = 7;
            this.adGridScheme1.Filtr7.WartoscDefault = null;
            // 
            // adGridScheme1.adFiltr8
            // 
            this.adGridScheme1.Filtr8.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr8.Location = new System.Drawing.Point(101, 3);
            this.adGridScheme1.Filtr8.Name = "adFiltr8";
            this.adGridScheme1.Filtr8.Napis = "filtr8";
            this.adGridScheme1.Filtr8.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr8.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr8.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr8.TabIndex = 8;
            this.adGridScheme1.Filtr8.WartoscDefault = null;
            // 
            // adGridScheme1.adFiltr9
            // 
            this.adGridScheme1.Filtr9.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr9.Location = new System.Drawing.Point(150, 3);
            this.adGridScheme1.Filtr9.Name = "adFiltr9";
            this.adGridScheme1.Filtr9.Napis = "filtr9";
            this.adGridScheme1.Filtr9.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr9.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr9.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr9.TabIndex = 9;
            this.adGridScheme1.Filtr9.WartoscDefault = null;
            // 
            // adGridScheme1.adFiltrDaty1
            // 
            this.adGridScheme1.FiltrDaty1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty1.Name = "adFiltrDaty1";
            this.adGridScheme1.FiltrDaty1.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty1.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty1.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty1.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme1.FiltrDaty1.TabIndex = 0;
            this.adGridScheme1.FiltrDaty1.Visible = false;
            this.adGridScheme1.FiltrDaty1.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // adGridScheme1.adFiltrDaty2
            // 
            this.adGridScheme1.FiltrDaty2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty2.Location = new System.Drawing.Point(78, 3);
            this.adGridScheme1.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty2.Name = "adFiltrDaty2";
            this.adGridScheme1.FiltrDaty2.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty2.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty2.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty2.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme1.FiltrDaty2.TabIndex = 0;
            this.adGridScheme1.FiltrDaty2.Visible = false;
            this.adGridScheme1.FiltrDaty2.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // adGridScheme1.adFiltrDaty3
            // 
            this.adGridScheme1.FiltrDaty3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty3.Location = new System.Drawing.Point(156, 3);
            this.adGridScheme1.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty3.Name = "adFiltrDaty3";
            this.adGridScheme1.FiltrDaty3.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty3.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme1.FiltrDaty3.TabIndex = 0;
            this.adGridScheme1.FiltrDaty3.Visible = false;
            this.adGridScheme1.FiltrDaty3.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // adGridScheme1.adFiltrDaty4
            // 
            this.adGridScheme1.FiltrDaty4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty4.Location = new System.Drawing.Point(237, 3);
            this.adGridScheme1.FiltrDaty4.Name = "adFiltrDaty4";
            this.adGridScheme1.FiltrDaty4.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty4.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty4.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty4.Size = new System.Drawing.Size(130, 14);
            this.adGridScheme1.FiltrDaty4.TabIndex = 14;
            this.adGridScheme1.FiltrDaty4.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // adGridScheme1.adFiltrDaty5
            // 
            this.adGridScheme1.FiltrDaty5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty5.Location = new System.Drawing.Point(367, 3);
            this.adGridScheme1.FiltrDaty5.Name = "adFiltrDaty5";
            this.adGridScheme1.FiltrDaty5.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty5.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty5.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty5.Size = new System.Drawing.Size(130, 14);
            this.adGridScheme1.FiltrDaty5.TabIndex = 15;
            this.adGridScheme1.FiltrDaty5.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme1.FiltryWczytane = false;
            // 
            // adGridScheme1.adGridButton1
            // 
            this.adGridScheme1.GridButton.FlatAppearance.BorderSize = 0;
            this.adGridScheme1.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adGridScheme1.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGridScheme1.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.adGridScheme1.GridButton.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridButton.Image = ((System.Drawing.Image)(resources.GetObject("adGridScheme1.GridButton.Image")));
            this.adGridScheme1.GridButton.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme1.GridButton.Name = "adGridButton1";
            this.adGridScheme1.GridButton.Size = new System.Drawing.Size(42, 33);
            this.adGridScheme1.GridButton.TabIndex = 0;
            this.adGridScheme1.GridButton.Text = " ";
            this.adGridScheme1.GridButton.UseVisualStyleBackColor = true;
            this.adGridScheme1.GridButton.Odswież += new System.EventHandler(this.adGridScheme1_GridButton_Odswież);
            // 
            // adGridScheme1.gridView2
            // 
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Empty.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.adGridScheme1.GridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.adGridScheme1.GridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.adGridScheme1.GridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(128)))), ((int)(((byte)(151)))));
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(205)))), ((int)(((byte)(220)))));
            this.adGridScheme1.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.VertLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridView.Name = "gridView2";
            this.adGridScheme1.GridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme1.GridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme1.GridView.OptionsBehavior.Editable = false;
            this.adGridScheme1.GridView.OptionsBehavior.ReadOnly = true;
            this.adGridScheme1.GridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.adGridScheme1.GridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.adGridScheme1.GridView.OptionsSelection.MultiSelect = true;
            this.adGridScheme1.GridView.OptionsView.EnableAppearanceEvenRow = true;
            this.adGridScheme1.GridView.OptionsView.EnableAppearanceOddRow = true;
            this.adGridScheme1.GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.adGridScheme1.GridView.OptionsView.ShowFooter = true;
            this.adGridScheme1.GridView.OptionsView.ShowGroupPanel = false;
            this.adGridScheme1.GridView.PaintStyleName = "Skin";
            this.adGridScheme1.GridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.adGridScheme1_GridView_RowCellClick);
            this.adGridScheme1.GridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.adGridScheme1_GridView_RowCellStyle);
            this.adGridScheme1.HasloWiki = null;
            this.adGridScheme1.Licznik = true;
            this.adGridScheme1.Location = new System.Drawing.Point(1, 1);
            this.adGridScheme1.Margin = new System.Windows.Forms.Padding(1);
            this.adGridScheme1.Name = "adGridScheme1";
            this.adGridScheme1.NapisFiltrów = "Wyroby";
            // 
            // adGridScheme1.adSave1
            // 
            this.adGridScheme1.Save.Grid = null;
            this.adGridScheme1.Save.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme1.Save.Margin = new System.Windows.Forms.Padding(0);
            this.adGridScheme1.Save.Name = "adSave1";
            this.adGridScheme1.Save.Size = new System.Drawing.Size(24, 25);
            this.adGridScheme1.Save.TabIndex = 4;
            this.adGridScheme1.Size = new System.Drawing.Size(1002, 270);
            this.adGridScheme1.SufixUkladu = "";
            this.adGridScheme1.TabIndex = 6;
            this.adGridScheme1.UkryjBelke = false;
            this.adGridScheme1.ZamienFiltry = false;
            this.adGridScheme1.ZapisFiltrow = true;
            // 
            // f_brygady
            // 
            this.f_brygady.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_brygady.Caption = "Produkcja na Hali:";
            // 
            // f_brygady.adCaption1
            // 
            this.f_brygady.CaptionControl.AutoSize = true;
            this.f_brygady.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_brygady.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_brygady.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_brygady.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_brygady.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_brygady.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_brygady.CaptionControl.Name = "adCaption1";
            this.f_brygady.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_brygady.CaptionControl.TabIndex = 1;
            this.f_brygady.CaptionControl.Text = "Produkcja na Hali:";
            this.f_brygady.CaptionWidth = 150F;
            this.f_brygady.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_brygady.Error = false;
            this.f_brygady.Location = new System.Drawing.Point(0, 0);
            this.f_brygady.Margin = new System.Windows.Forms.Padding(0);
            this.f_brygady.Name = "f_brygady";
            this.f_brygady.OddRow = false;
            this.f_brygady.ReadOnly = false;
            this.f_brygady.Size = new System.Drawing.Size(1004, 25);
            this.f_brygady.TabIndex = 6;
            this.f_brygady.Value = null;
            // 
            // f_brygady.adList1
            // 
            this.f_brygady.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_brygady.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_brygady.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_brygady.ValueControl.Error = false;
            this.f_brygady.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_brygady.ValueControl.FormattingEnabled = true;
            this.f_brygady.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_brygady.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_brygady.ValueControl.Name = "adList1";
            this.f_brygady.ValueControl.Size = new System.Drawing.Size(850, 21);
            this.f_brygady.ValueControl.TabIndex = 2;
            // 
            // adGrupa1
            // 
            this.adGrupa1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.Appearance.Options.UseBackColor = true;
            this.adGrupa1.Appearance.Options.UseFont = true;
            this.adGrupa1.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.adGrupa1.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.adGrupa1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa1.AppearanceCaption.Options.UseFont = true;
            this.adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa1.Controls.Add(this.tableLayoutPanel1);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(1008, 561);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Dodaj pozycje do zlecenia";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // F_DodajPozycje
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1008, 561);
            this.Controls.Add(this.adGrupa1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_DodajPozycje";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dodaj pozycje do zlecenia";
            this.Load += new System.EventHandler(this.F_DodajPozycje_Load);
            this.Shown += new System.EventHandler(this.F_DodajPozycje_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_wybrane)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_wybrane_view)).EndInit();
            this.f_komplety_tab.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
