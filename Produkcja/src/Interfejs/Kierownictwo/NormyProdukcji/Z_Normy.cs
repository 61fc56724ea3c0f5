/*
 * Shows production norms in a filterable grid and starts the norm dialogs from it: add, edit or
 * preview, edit without subcomponents, time correction, refresh, where-used and import.
 * NormyProdukcji_Przygotuj must run first, because it creates the buffer and the edit menu that
 * loading needs. adGridScheme1_ZaladujListe fills the filter options once, picks the layout suffix
 * and asks the grid for data. adGridScheme1_ZaladujDane builds a DataTable into
 * adGridScheme1.Tabela, and the list method then binds that table and sets up its columns. Every
 * handler that changes data reloads the list when its dialog returns OK.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.GridScheme;
using adKontrolki.Okna;
using adKontrolkiADVv2;
using adWspolne;
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Produkcja.IndywidualneRozwiazania;
using Produkcja.Interfejs.Kontrolki;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    public partial class Z_Normy : UserControl, IZakladkaNV
    {
        #region TryNavireo
        /// <summary>
        /// Setting true hides the button row and collapses its table row to zero height. Setting
        /// false only stores the flag and leaves the panel as it is.
        /// </summary>
        public bool _TrybNavireo
        {
            get
            {
                return _trybNavireo;
            }
            set
            {
                if (value)
                {
                    tableLayoutPanel14.Visible = false;
                    tableLayoutPanel13.RowStyles[1].Height = 0;
                }
                _trybNavireo = value;
            }
        }
        private bool _trybNavireo = false;
        #endregion

        /// <summary>
        /// Fixed tab title that the IZakladkaNV host shows for this control.
        /// </summary>
        public string Caption
        {
            get
            {
                return "Normy produkcji";
            }
        }
        /// <summary>
        /// IZakladkaNV entry point; it only forwards to NormyProdukcji_Przygotuj.
        /// </summary>
        public void Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            NormyProdukcji_Przygotuj(rola, moduly);
        }
        /// <summary>
        /// Shared cache of products, barcodes and costs. It is created in NormyProdukcji_Przygotuj,
        /// cleared at the start of each list load and filled in adGridScheme1_ZaladujDane. It stays
        /// null until preparation runs, so loading before that fails.
        /// </summary>
        private adBazaProdukcja.Encje._Buffor buffor;
        public Z_Normy()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds a new buffer over the production, warehouse and staff databases, so each call
        /// starts with an empty cache. The dictionary indexer needs a Technolog key in moduly; a
        /// missing key throws.
        /// </summary>
        public void NormyProdukcji_Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            buffor = new adBazaProdukcja.Encje._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

            // Without the Technolog module the button keeps its click handler but is relabelled as
            // preview and loses its drop-down. Only the edit dialog opened by f_Np_edytuj_Click
            // stays reachable.
            if (!moduly[RodzajModulu.Technolog])
            {
                f_edytuj.Text = "&Podgląd";
                f_edytuj.HideDropDown();
            }
            else
            {
                // The menu is built only while none is attached, so later calls to this method do
                // not add duplicate items.
                if (f_edytuj.DropDownControl == null)
                {
                    DXPopupMenu popUp = new DXPopupMenu();
                    popUp.Items.Add(new DXMenuItem("&Edytuj bez podkompletów", new EventHandler(this.f_Np_edytuj2_Click), Properties.Resources.edit1));
                    // The time-correction item appears only when the technologist setting enables
                    // it, so the menu has two or three items.
                    if (Ustawienia.Handler.ParametryTechnolog.OpcjaKorygowaniaNormyProdukcji)
                        popUp.Items.Add(new DXMenuItem("&Koryguj czasy Normy", new EventHandler(this.f_Np_edytuj3_Click), Properties.Resources.edit1));
                    popUp.Items.Add(new DXMenuItem("&Odśwież normy", new EventHandler(this.simpleButton1_Click), Properties.Resources.refresh));
                    f_edytuj.DropDownControl = popUp;
                }
            }
            // Runs after the default setup, so it receives the control with the buttons and menu
            // already configured.
            Rozwiazania.NormyProdukcji_Przygotuj(this, rola, moduly);
        }

        [ProdukcjaNV(Name = "Odśwież normy produkcji", ShortName = "Odśwież normy", IconName = "rozbij_bloczek")]
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // OdsiwezNormy reports success as a bool. Both outcomes show a message and then reload
            // the list, so the grid reflects whatever state the refresh left.
            if (Program.BazaProdukcji.OdsiwezNormy() == true)
            {
                System.Windows.Forms.MessageBox.Show("Normy produkcji odświeżone", "Odświeżanie norm", MessageBoxButtons.OK, MessageBoxIcon.Information);
                adGridScheme1_ZaladujListe(sender, e);

            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Błąd odświeżania normy produkcji", "Odświeżanie norm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                adGridScheme1_ZaladujListe(sender, e);
            }
        }
        [ProdukcjaNV(Name = "Dodaj normę produkcji", ShortName = "Dodaj normę", IconName = "rozbij_bloczek")]
        private void f_Np_dodaj_Click(object sender, EventArgs e)
        {
            // The list is reloaded only when the dialog returns OK. Any exception from the dialog
            // is swallowed and the grid stays as it was.
            try
            {
                if (F_NormaProdukcji.PopUp(false) == DialogResult.OK)
                {
                    adGridScheme1_ZaladujListe(sender, e);
                }
            }
            catch 
            {
            }
        }

        [ProdukcjaNV(Name = "Edytuj normę produkcji", ShortName = "Edytuj normę", IconName = "rozbij_bloczek")]
        private void f_Np_edytuj_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid allows multi-select, but only the first selected row is edited. Nothing
                // happens if no row is selected.
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    // Column 0 of the bound table holds the NormaProdukcji object itself, which is
                    // how every handler gets from a grid row back to the norm.
                    System.Data.DataRowView Wiersz = (System.Data.DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    // A false value in Filtr1 means one row per product instead of one per
                    // variant. The row's norm is then just the first variant seen, so the current
                    // variants of that product are loaded again here.
                    if (adGridScheme1.Filtr1.WybranaOpcja != null && !(bool)adGridScheme1.Filtr1.WybranaOpcja.Wartosc)
                    {
                        //wybrano pokazywanie wszystkich wariantów - należy wybrać domyślny lub wszystkie jakie istnieją
                        NormaProdukcji[] wszystkieWarianty;
                        NormaProdukcji.Wczytaj_WgIdTw(out wszystkieWarianty, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, ((NormaProdukcji)Wiersz.Row.ItemArray[0]).Id_Tw);
                        wszystkieWarianty = wszystkieWarianty.Where(n => n.Aktualna == true).ToArray();
                        // Example: with three current variants, the user picks from a list ordered
                        // by WariantNumer. With exactly one, that variant opens directly.
                        // Cancelling the picker opens nothing.
                        if (wszystkieWarianty.Count() > 1)
                        {
                            using (adInputListBox<NormaProdukcji> f = new adInputListBox<NormaProdukcji>())
                            {
                                if (f.ShowDialog("Wybór wariantu", "Wybierz wariant normy:", wszystkieWarianty.OrderBy(n => n.WariantNumer).ToArray()) == DialogResult.OK)
                                {
                                    if (F_NormaProdukcji.PopUp(f.ResultValue.Id, 0, false, false) == DialogResult.OK)
                                    {
                                        adGridScheme1_ZaladujListe(sender, e);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (F_NormaProdukcji.PopUp(wszystkieWarianty[0].Id, 0, false, false) == DialogResult.OK)
                            {
                                adGridScheme1_ZaladujListe(sender, e);
                            }
                        }
                    }
                    else
                    {
                        // In per-variant mode each row is already a specific variant, so its Id is
                        // opened directly.
                        if (F_NormaProdukcji.PopUp(((NormaProdukcji)Wiersz.Row.ItemArray[0]).Id, 0, false, false) == DialogResult.OK)
                        {
                            adGridScheme1_ZaladujListe(sender, e);
                        }
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Same flow as f_Np_edytuj_Click; the only difference is true as the last PopUp argument.
        /// It is reached through the drop-down item labelled as editing without subcomponents.
        /// </summary>
        private void f_Np_edytuj2_Click(object sender, EventArgs e)
        {
            try
            {
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    System.Data.DataRowView Wiersz = (System.Data.DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    if (adGridScheme1.Filtr1.WybranaOpcja != null && !(bool)adGridScheme1.Filtr1.WybranaOpcja.Wartosc)
                    {
                        //wybrano pokazywanie wszystkich wariantów - należy wybrać domyślny lub wszystkie jakie istnieją
                        NormaProdukcji[] wszystkieWarianty;
                        NormaProdukcji.Wczytaj_WgIdTw(out wszystkieWarianty, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, ((NormaProdukcji)Wiersz.Row.ItemArray[0]).Id_Tw);
                        wszystkieWarianty = wszystkieWarianty.Where(n => n.Aktualna == true).ToArray();
                        if (wszystkieWarianty.Count() > 1)
                        {
                            using (adInputListBox<NormaProdukcji> f = new adInputListBox<NormaProdukcji>())
                            {
                                if (f.ShowDialog("Wybór wariantu", "Wybierz wariant normy:", wszystkieWarianty.OrderBy(n => n.WariantNumer).ToArray()) == DialogResult.OK)
                                {
                                    if (F_NormaProdukcji.PopUp(f.ResultValue.Id, 0, false, true) == DialogResult.OK)
                                    {
                                        adGridScheme1_ZaladujListe(sender, e);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (F_NormaProdukcji.PopUp(wszystkieWarianty[0].Id, 0, false, true) == DialogResult.OK)
                            {
                                adGridScheme1_ZaladujListe(sender, e);
                            }
                        }
                    }
                    else
                    {
                        if (F_NormaProdukcji.PopUp(((NormaProdukcji)Wiersz.Row.ItemArray[0]).Id, 0, false, true) == DialogResult.OK)
                        {
                            adGridScheme1_ZaladujListe(sender, e);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same variant selection as the other edit handlers, but the chosen NormaProdukcji object
        /// is passed to the time-correction dialog instead of an Id. The row comes from
        /// WybranyWiersz rather than the first selected DataRowView.
        /// </summary>
        private void f_Np_edytuj3_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when WybranyWiersz returns null.
                if (adGridScheme1.WybranyWiersz<NormaProdukcji>() != null)
                {
                    if (adGridScheme1.Filtr1.WybranaOpcja != null && !(bool)adGridScheme1.Filtr1.WybranaOpcja.Wartosc)
                    {
                        //wybrano pokazywanie wszystkich wariantów - należy wybrać domyślny lub wszystkie jakie istnieją
                        NormaProdukcji[] wszystkieWarianty;
                        NormaProdukcji.Wczytaj_WgIdTw(out wszystkieWarianty, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, adGridScheme1.WybranyWiersz<NormaProdukcji>().Id_Tw);
                        wszystkieWarianty = wszystkieWarianty.Where(n => n.Aktualna == true).ToArray();
                        if (wszystkieWarianty.Count() > 1)
                        {
                            using (adInputListBox<NormaProdukcji> f = new adInputListBox<NormaProdukcji>())
                            {
                                if (f.ShowDialog("Wybór wariantu", "Wybierz wariant normy:", wszystkieWarianty.OrderBy(n => n.WariantNumer).ToArray()) == DialogResult.OK)
                                {
                                    if (F_KorygowanieCzasow.PopUp(f.ResultValue) == DialogResult.OK)
                                        adGridScheme1_ZaladujListe(sender, e);
                                }
                            }
                        }
                        else
                        {
                            if (F_KorygowanieCzasow.PopUp(wszystkieWarianty[0]) == DialogResult.OK)
                                adGridScheme1_ZaladujListe(sender, e);
                        }
                    }
                    else
                    {
                        // In per-variant mode the selected row's own norm is corrected.
                        if (F_KorygowanieCzasow.PopUp(adGridScheme1.WybranyWiersz<NormaProdukcji>()) == DialogResult.OK)
                            adGridScheme1_ZaladujListe(sender, e);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles only double-clicks (Clicks == 2). Single clicks fall through and do nothing.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                if (e.Clicks == 2)
                {
                    System.Data.DataRowView Wiersz = (System.Data.DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                    // Ctrl+double-click on the Symbol column opens the product preview and returns
                    // without opening the norm. Ctrl on any other column continues to the normal
                    // edit path below.
                    if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control)
                    {
                        if (e.Column.FieldName == "Symbol")
                        {
                            //Do komórki produktu
                            adPodgladTowaru.PopUp(((NormaProdukcji)Wiersz.Row.ItemArray[0]).Id_Tw, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                            return;
                        }
                    }
                    // From here the flow matches f_Np_edytuj_Click, using the clicked row handle
                    // instead of the first selected row.
                    if (adGridScheme1.Filtr1.WybranaOpcja != null && !(bool)adGridScheme1.Filtr1.WybranaOpcja.Wartosc)
                    {
                        //wybrano pokazywanie wszystkich wariantów - należy wybrać domyślny lub wszystkie jakie istnieją
                        NormaProdukcji[] wszystkieWarianty;
                        NormaProdukcji.Wczytaj_WgIdTw(out wszystkieWarianty, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, ((NormaProdukcji)Wiersz.Row.ItemArray[0]).Id_Tw);
                        wszystkieWarianty = wszystkieWarianty.Where(n => n.Aktualna == true).ToArray();
                        if (wszystkieWarianty.Count() > 1)
                        {
                            using (adInputListBox<NormaProdukcji> f = new adInputListBox<NormaProdukcji>())
                            {
                                if (f.ShowDialog("Wybór wariantu", "Wybierz wariant normy:", wszystkieWarianty.OrderBy(n => n.WariantNumer).ToArray()) == DialogResult.OK)
                                {
                                    if (F_NormaProdukcji.PopUp(f.ResultValue.Id, 0, false, false) == DialogResult.OK)
                                    {
                                        adGridScheme1_ZaladujListe(sender, e);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (F_NormaProdukcji.PopUp(wszystkieWarianty[0].Id, 0, false, false) == DialogResult.OK)
                            {
                                adGridScheme1_ZaladujListe(sender, e);
                            }
                        }
                    }
                    else
                    {
                        if (F_NormaProdukcji.PopUp(((NormaProdukcji)Wiersz.Row.ItemArray[0]).Id, 0, false, false) == DialogResult.OK)
                        {
                            adGridScheme1_ZaladujListe(sender, e);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Public, so other handlers and code can force a full reload with the current filter
        /// choices.
        /// </summary>
        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // Cached entries are cleared before every load, so the data built next reflects the
            // databases rather than earlier lookups.
            buffor.WyczyscBufory(false, false);
            // Filter options are added only on the first load. FiltryWczytane is then set, so
            // later reloads keep the user's choices and do not append duplicate options.
            if (!adGridScheme1.FiltryWczytane)
            {
                // Filtr1 offers yes/true (default) and "nie"/false. Selecting false switches the
                // list to one row per product.
                adGridScheme1.Filtr1.NapisDefault = "tak";
                adGridScheme1.Filtr1.WartoscDefault = true;
                adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("nie", false));
                adGridScheme1.Filtr1.UstawWartoscEquals(true, true);
                adGridScheme1.Filtr1.OpcjaDomyslna = adGridScheme1.Filtr1.WybranaOpcja;

                adGridScheme1.Filtr2.NapisDefault = "(dowolne)";
                adGridScheme1.Filtr2.WartoscDefault = null;
                // Filtr2 values are RodzajPrzygotowania members. The null default means any, and
                // ZaladujDane compares them with each norm's RodzajPrzygotowania.
                adGridScheme1.Filtr2.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.NieWymaga), RodzajPrzygotowania.NieWymaga));
                adGridScheme1.Filtr2.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.Wymaga), RodzajPrzygotowania.Wymaga));
                adGridScheme1.Filtr2.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.WymagaProste), RodzajPrzygotowania.WymagaProste));
                adGridScheme1.Filtr2.OpcjaDomyslna = adGridScheme1.Filtr2.WybranaOpcja;

                adGridScheme1.Filtr3.NapisDefault = "(dowolny)";
                adGridScheme1.Filtr3.WartoscDefault = null;
                // Filtr3 starts on "aktywne", so by default only norms whose product exists and is
                // not blocked are listed.
                adGridScheme1.Filtr3.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("aktywne", true));
                adGridScheme1.Filtr3.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("nieaktywne", false));
                adGridScheme1.Filtr3.UstawWartoscEquals(true, true);
                adGridScheme1.Filtr3.OpcjaDomyslna = adGridScheme1.Filtr3.WybranaOpcja;

                adGridScheme1.Filtr4.NapisDefault = "(dowolne)";
                adGridScheme1.Filtr4.WartoscDefault = null;
                // Filtr4 values are RodzajTowaruERP kinds. A chosen kind makes ZaladujDane fetch
                // the matching products and keep only norms for them.
                adGridScheme1.Filtr4.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(ExRodzajTowaruERP.GetNapis(RodzajTowaruERP.Komplet), RodzajTowaruERP.Komplet));
                adGridScheme1.Filtr4.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(ExRodzajTowaruERP.GetNapis(RodzajTowaruERP.KompletNajnizszegoPoziomu), RodzajTowaruERP.KompletNajnizszegoPoziomu));
                adGridScheme1.Filtr4.OpcjaDomyslna = adGridScheme1.Filtr4.WybranaOpcja;

                adGridScheme1.Filtr5.NapisDefault = "(dowolnie)";
                // Filtr5 wraps its value in Tuple<bool?>. Item1 null means any, and true or false
                // are compared with the norm's Aktywna flag; the initial choice is the null
                // wrapper.
                adGridScheme1.Filtr5.WartoscDefault = new Tuple<bool?>(null);
                adGridScheme1.Filtr5.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("tak", new Tuple<bool?>(true)));
                adGridScheme1.Filtr5.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("nie", new Tuple<bool?>(false)));
                adGridScheme1.Filtr5.UstawWartoscEquals(new Tuple<bool?>(null), true);
                adGridScheme1.Filtr5.OpcjaDomyslna = adGridScheme1.Filtr5.WybranaOpcja;

                adGridScheme1.ZaladujFiltrGrupTowarow(adGridScheme1.Filtr6);
                // The feature filter is loaded with the configured bulk feature id passed as its
                // extra argument.
                adGridScheme1.ZaladujFiltrCechTowarow(adGridScheme1.Filtr7, null, new int[] { Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId});
                adGridScheme1.FiltrDaty1.Visible = true;
                adGridScheme1.FiltryWczytane = true;
            }

            // The current layout is remembered under the old suffix before the suffix changes. The
            // collapsed and per-variant views keep separate saved layouts, and PrusywrocUklad at
            // the end restores the one for the active view.
            if (adGridScheme1.Filtr1.WybranaOpcja != null && !(bool)adGridScheme1.Filtr1.WybranaOpcja.Wartosc)
            {
                adGridScheme1.ZalpamietajUklad();
                adGridScheme1.SufixUkladu = "_bezWariantow";
            }
            else
            {
                adGridScheme1.ZalpamietajUklad();
                adGridScheme1.SufixUkladu = "";
            }
            // After this call the method reads adGridScheme1.Tabela, which
            // adGridScheme1_ZaladujDane sets to the built table or to null.
            adGridScheme1.WywolajZaladujDane();
            // Columns are cleared and the data source reset inside BeginUpdate/EndUpdate, so the
            // new table gets freshly generated columns. An exception while clearing is ignored.
            adGridScheme1.GridControl.BeginUpdate();
            try
            {
                adGridScheme1.GridView?.Columns?.Clear();
            }
            catch { }
            adGridScheme1.GridControl.DataSource = null;
            // If the worker is not ready or no table was built, the grid stays unbound and empty,
            // but the layout is still restored below.
            if (adGridScheme1.WorkerReady == true && adGridScheme1.Tabela != null)
            {
                adGridScheme1.GridControl.DataSource = adGridScheme1.Tabela;

                // Column 0 holds the NormaProdukcji object; it is visible only in service mode.
                if (!Ustawienia.Handler.TrybSerwisowy)
                    adGridScheme1.UkryjCalkowicieKolumny(new int[] { 0 });

                // Column 8 is "Data utworzenia".
                adGridScheme1.UstawTypDatyCzasu(new int[] { 8 });
                // Columns 5–8 (group, features, preparation, creation date) are paired in order
                // with the filters that already restrict them: Filtr6, Filtr7, Filtr2 and
                // FiltrDaty1.
                adGridScheme1.WylaczFiltry(new int[] { 5, 6, 7, 8 }, new adFiltr[] { adGridScheme1.Filtr6, adGridScheme1.Filtr7, adGridScheme1.Filtr2, adGridScheme1.FiltrDaty1 });

                // Column 1 is Symbol, the same column whose Ctrl+double-click opens the product
                // preview.
                adGridScheme1.PodlinkujKolumny(new int[] { 1 });

                if (adGridScheme1.Filtr1.WybranaOpcja != null && !(bool)adGridScheme1.Filtr1.WybranaOpcja.Wartosc)
                {
                    //wybrano pokazywanie wszystkich wariantów
                    adGridScheme1.UkryjCalkowicieKolumny(new int[] { 7, 9, 10, 11, 12, 14 });
                    /*7 - wymaga przygotowania
                     9 - wariant
                    10 - stan maszyny
                    11 - rodzina
                    12 - aktywna
                    14 - koszty dodatkowe
                     */
                }
                else
                    adGridScheme1.UkryjKolumny(new int[] { 14 });
            }
            adGridScheme1.GridControl.EndUpdate();
            adGridScheme1.PrzywrocUklad();
        }

        /// <summary>
        /// Builds the table that ZaladujListe binds. Column order here must match the values in
        /// each Rows.Add call and the column indices used in ZaladujListe. Any exception, or a
        /// failed norm read, leaves Tabela null and the grid empty.
        /// </summary>
        private void adGridScheme1_ZaladujDane(object sender, EventArgs e)
        {
            try
            {
                NormaProdukcji[] listaNorm;
                // The norm query takes the creation-date filter and the shared buffer, so date
                // filtering happens at read time. The other filters are applied row by row below.
                if (NormaProdukcji.Wczytaj_WgUtworzoneAktualne(out listaNorm,
                    Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, adGridScheme1.FiltrDaty1, buffor))
                {
                    System.Data.DataTable Tablica = new System.Data.DataTable();
                    Tablica.Columns.Add("Norma", typeof(NormaProdukcji));
                    Tablica.Columns.Add("Symbol", typeof(string));
                    Tablica.Columns.Add("Nazwa", typeof(string));
                    Tablica.Columns.Add("Kody kreskowe", typeof(string));
                    Tablica.Columns.Add("Opis", typeof(string));
                    Tablica.Columns.Add("Grupa wyrobu", typeof(string));
                    Tablica.Columns.Add("Cechy wyrobu", typeof(string));
                    Tablica.Columns.Add("Wymaga przygotowania", typeof(string));
                    Tablica.Columns.Add("Data utworzenia", typeof(DateTime));
                    Tablica.Columns.Add("Wariant", typeof(string));
                    Tablica.Columns.Add("Stan maszyny", typeof(string));
                    Tablica.Columns.Add("Rodzina", typeof(string));
                    Tablica.Columns.Add("Aktywna", typeof(bool));
                    Tablica.Columns.Add("Komplet aktywny", typeof(bool));
                    Tablica.Columns.Add("Koszty dodatkowe", typeof(bool));

                    List<int> PokazanychTowarow = new List<int>();

                    // Products and barcodes for all listed norms are loaded into the buffer in
                    // bulk. GetTowarGT and PodajWszystkieKodyTowaru in the loop then read them
                    // from there.
                    buffor.ZaladujTowaryGT_kartoteki(listaNorm.Select(n => n.Id_Tw).ToArray());
                    buffor.ZaladujKodyKreskoweWgTowarow(listaNorm.Select(n => n.Id_Tw).ToArray());

                    // Costs are loaded only when the production-cost setting is on. Otherwise the
                    // "Koszty dodatkowe" column is false for every row.
                    bool koszty = false;
                    if(Ustawienia.Handler.ParametryMontazysta.KosztyProdukcji)
                    {
                        buffor.ZaladujKosztyWgNormy(listaNorm.Select(x => x.Id).ToArray());
                        koszty = true;
                    }

                    ITowarERP[] listaTowarow = null;
                    // listaTowarow stays null when Filtr4 is on "any", which turns off the
                    // product-kind check at 1028. The error text from PobierzTowary is not used.
                    if (adGridScheme1.Filtr4.WybranaOpcja != null && adGridScheme1.Filtr4.WybranaOpcja.Wartosc != null)
                    {
                        string error;
                        Program.BazaMagazyn.Towary.PobierzTowary(out listaTowarow, out error, (RodzajTowaruERP)adGridScheme1.Filtr4.WybranaOpcja.Wartosc, 0);
                    }

                    // Norms are walked in Symbol order. In the collapsed view the first variant
                    // met for a product becomes that product's row.
                    foreach (NormaProdukcji np in listaNorm.OrderBy(n => n.Symbol))
                    {
                        // tow may be null when the product is not in the buffer. Each filter below
                        // states its own null handling.
                        ITowarERP tow = buffor.GetTowarGT(np.Id_Tw);

                        if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (RodzajPrzygotowania?)adGridScheme1.Filtr2.WybranaOpcja.Wartosc != np.RodzajPrzygotowania)
                            continue;

                        // "aktywne" drops norms whose product is missing or blocked. "nieaktywne"
                        // drops only found products that are not blocked, so a norm with a missing
                        // product still passes. Example: tow null with Filtr3 false keeps the row.
                        if (adGridScheme1.Filtr3.WybranaOpcja != null && (bool?)adGridScheme1.Filtr3.WybranaOpcja.Wartosc == true && (tow == null || (tow != null && tow.Zablokowany == true)))
                            continue;
                        if (adGridScheme1.Filtr3.WybranaOpcja != null && tow != null && (bool?)adGridScheme1.Filtr3.WybranaOpcja.Wartosc == false && tow.Zablokowany == false)
                            continue;


                        // Keeps a norm only if its Id_Tw appears among the products of the chosen
                        // kind.
                        if (listaTowarow != null && listaTowarow.Count(k => k.Id == np.Id_Tw) == 0)
                            continue;


                        if (adGridScheme1.Filtr5.WybranaOpcja != null && adGridScheme1.Filtr5.WybranaOpcja.Wartosc is Tuple<bool?> && ((Tuple<bool?>)adGridScheme1.Filtr5.WybranaOpcja.Wartosc).Item1 != null && ((Tuple<bool?>)adGridScheme1.Filtr5.WybranaOpcja.Wartosc).Item1 != np.Aktywna)
                            continue;

                        // Group and feature filters are skipped for norms without a product, so
                        // such norms pass them.
                        if (adGridScheme1.Filtr6.WybranaOpcja != null && tow != null && adGridScheme1.Filtr6.WybranaOpcja.Wartosc != null && tow.GrupaTowaru_Id != ((IGrupaTowaruERP)adGridScheme1.Filtr6.WybranaOpcja.Wartosc).Id)
                            continue;

                        if (adGridScheme1.Filtr7.WybranaOpcja != null && tow != null && adGridScheme1.Filtr7.WybranaOpcja.Wartosc != null && !tow.Cechy.Any(x => x.CechaTowaru_Id == ((ICechaTowaruERP)adGridScheme1.Filtr7.WybranaOpcja.Wartosc).Id))
                            continue;

                        bool kosztyWDanejNormie = false;
                        if (koszty)
                            kosztyWDanejNormie = np.KosztyNormy.Any();

                        // Collapsed view: PokazanychTowarow lets only one row per Id_Tw through.
                        // Example: variants 1 and 2 of one product give one row. That row has
                        // empty machine-state and family cells and false costs, since those
                        // describe a single variant.
                        if (adGridScheme1.Filtr1.WybranaOpcja != null && !(bool)adGridScheme1.Filtr1.WybranaOpcja.Wartosc)
                        {
                            //wybrano pokazywanie wszystkich wariantów
                            if (!PokazanychTowarow.Contains(np.Id_Tw))
                            {
                                Tablica.Rows.Add(new object[] { np, np.Symbol, np.Nazwa, tow == null ? "" : string.Join("; ", buffor.PodajWszystkieKodyTowaru(tow)), tow == null ? "-" : tow.Opis, tow == null || tow.GrupaTowaru == null ? "-" : tow.GrupaTowaru.Nazwa, tow == null ? "" : string.Join("; ", tow.Cechy.OrderBy(c => c.CechaTowaru.Nazwa).Select(c => c.CechaTowaru.Nazwa)), ExRodzajPrzygotowania.GetNapis(np.RodzajPrzygotowania), np.DataUtworzenia, np.ToString(), "", "", np.Aktywna, tow == null ? false : !tow.Zablokowany, false });
                                PokazanychTowarow.Add(np.Id_Tw);
                            }
                        }
                        else
                        {
                            // Per-variant view: every norm that passed the filters gets its own
                            // row, with machine state, family ("(brak)" when none), and whether
                            // this norm has costs.
                            Tablica.Rows.Add(new object[] { np, np.Symbol, np.Nazwa, tow == null ? "" : string.Join("; ", buffor.PodajWszystkieKodyTowaru(tow)), tow == null ? "-" : tow.Opis, tow == null || tow.GrupaTowaru == null ? "-" : tow.GrupaTowaru.Nazwa, tow == null ? "" : string.Join("; ", tow.Cechy.OrderBy(c => c.CechaTowaru.Nazwa).Select(c => c.CechaTowaru.Nazwa)), ExRodzajPrzygotowania.GetNapis(np.RodzajPrzygotowania), np.DataUtworzenia, np.ToString(), adWspolne.Extensions.NaString(np.StanMaszyny), np.RodzinaWyrobu == null ? "(brak)" : np.RodzinaWyrobu.Nazwa, np.Aktywna, tow == null ? false : !tow.Zablokowany, kosztyWDanejNormie });
                        }
                    }
                    adGridScheme1.Tabela = Tablica;
                }
                else
                    adGridScheme1.Tabela = null;
            }
            catch (Exception)
            {
                adGridScheme1.Tabela = null;

            }
        }

        /// <summary>
        /// Opens the where-used dialog for the product of the first selected norm. It does not
        /// reload the list, and any exception is swallowed.
        /// </summary>
        private void f_skladnikiem_Click(object sender, EventArgs e)
        {
            try
            {
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    System.Data.DataRowView Wiersz = (System.Data.DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    NormaProdukcji np = (NormaProdukcji)Wiersz.Row.ItemArray[0];
                    F_JestSkladnikiem.PopUp(np.Id_Tw);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The designer hides this button, but the field is public. The list is reloaded after the
        /// importer closes whatever its result, because no DialogResult is checked.
        /// </summary>
        private void f_importuj_Click(object sender, EventArgs e)
        {
            F_Importer.PopUp();
            adGridScheme1_ZaladujListe(sender, e);
        }

        private void tableLayoutPanel14_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
