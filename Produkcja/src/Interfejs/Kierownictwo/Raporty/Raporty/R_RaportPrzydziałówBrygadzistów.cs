/*
 * Builds a read-only report of production order items assigned to foreman stations, with ordered,
 * assigned, remaining, produced and accepted quantities per item. The grid scheme raises
 * ZaladujListe. On the first call it fills the filter options. On every call it queries items by
 * foreman and two date ranges, filters them further in memory, builds a DataTable and rebinds the
 * grid. The shared _Buffor is cleared on each reload, filled in bulk with orders and customers,
 * and then read per row for customer names. The click and draw handlers both read the entity
 * stored in column 0 of each row, so the three members depend on one table layout.
 */
namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using Produkcja.Interfejs.Kontrolki;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Report control listing production order items per foreman. The static members supply its
    /// image, header, description and help key.
    /// </summary>
    public class R_RaportPrzydziałówBrygadzistów : UserControl
    {
        /// <summary>
        /// Cache handed to the station and item loaders and read for customer names while rows are
        /// built. ZaladujListe clears it first thing on each reload.
        /// </summary>
        private adBazaProdukcja.Encje._Buffor buffor;
        /// <summary>
        /// Composite control holding the filters, the grid view and layout saving. It is created
        /// and wired in InitializeComponent.
        /// </summary>
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        private IContainer components = null;
        /// <summary>
        /// Designer setup runs first, so the grid control and its event handlers exist before the
        /// buffer is created from the program's three database handles.
        /// </summary>
        public R_RaportPrzydziałówBrygadzistów()
        {
            this.InitializeComponent();
            // One buffer lives for the control's lifetime and is reused by every reload.
            this.buffor = new adBazaProdukcja.Encje._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
        }

        /// <summary>
        /// Opens a detail popup for the clicked row. The column test compares e.Column.FieldName
        /// with the DataTable column names, because the grid generates its columns from the bound
        /// table. The empty catch means a failed cast or a popup error leaves the click with no
        /// effect.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                // Only a double click with Ctrl held opens a popup; anything else returns.
                if (e.Clicks != 2)
                {
                    return;
                }
                else
                {
                    // Column 0 of every row holds the PozycjaZlecenia, which both popups read.
                    DataRowView row = (DataRowView)this.adGridScheme1.GridView.GetRow(e.RowHandle);
                    // Control.ModifierKeys reads the keyboard state when the event is handled, so
                    // Ctrl must still be down at the second click.
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if (e.Column.FieldName == "Symbol kompletu")
                        {
                            // The goods preview is keyed by the item's IdTw_Sub and uses the
                            // warehouse database.
                            adKontrolkiADVv2.adPodgladTowaru.PopUp(((adBazaProdukcja.Encje.PozycjaZlecenia)row.Row.ItemArray[0]).IdTw_Sub, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                        }
                        else if (e.Column.FieldName == "Zlecenie")
                        {
                            // The order form is opened by the item's Zlecenie_Id, not by the text
                            // shown in the cell, which is p.Wspolrzedne.
                            ZleceniaProdukcji.F_Zlecenie.PopUp(((adBazaProdukcja.Encje.PozycjaZlecenia)row.Row.ItemArray[0]).Zlecenie_Id);
                        }
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Report icon taken from the project resources when the type is initialized.
        /// </summary>
        public static System.Drawing.Image Obrazek = Produkcja.Properties.Resources.raport_brygadzistow;

        /// <summary>
        /// Title text for the report; Opis below is its longer description.
        /// </summary>
        public static string Naglowek = "Raport pozycji zleceń brygadzistów";

        public static string Opis = "Zestawienie pozycji zleceń dla brygadzistów z postępem prac";

        public static string HasloPomocy = "Raport_pozycji_zleceń_brygadzistów";

        /// <summary>
        /// Reload handler attached to ZaladujListe. Its steps run in order: clear the buffer, build
        /// the filters once, save the layout, query, build and bind the table, and restore the
        /// layout. A failed query skips binding, so the grid keeps its previous table.
        /// </summary>
        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // The buffer is cleared at the start of each reload, before the lookups below fill and
            // read it.
            this.buffor.WyczyscBufory(false, false);
            // Passed by ref to the loader, which fills it. It is read only when the loader reports
            // success.
            adBazaProdukcja.Encje.PozycjaZlecenia[] zlecenia = null;
            // Filter options are built only on the first load. FiltryWczytane is set at the end of
            // this block, so later reloads keep the user's choices.
            if (!this.adGridScheme1.FiltryWczytane)
            {
                adBazaProdukcja.Encje.Stanowisko[] stanowiska;
                // The station list is loaded through the shared buffer. The boolean result is not
                // checked here.
                adBazaProdukcja.Encje.Stanowisko.Wczytaj_Wszystkie(out stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, this.buffor);
                this.adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
                this.adGridScheme1.Filtr1.WartoscDefault = null;
                // Only foreman-role stations are listed, sorted by ToString but labelled with
                // ToStringAll.
                foreach (adBazaProdukcja.Encje.Stanowisko stanowisko in from s in stanowiska
                                                                        where s.Rola == adBazaProdukcja.Encje.Rola.Brygadzista
                                                                        orderby s.ToString()
                                                                        select s)
                {
                    // The option value is the Stanowisko object itself. The query call later casts
                    // WybranaOpcja.Wartosc back to Stanowisko, so an unselected filter passes
                    // null.
                    this.adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(stanowisko.ToStringAll(), stanowisko), false, false, -1);
                }
                this.adGridScheme1.Filtr2.NapisDefault = "(dowolny)";
                this.adGridScheme1.Filtr2.WartoscDefault = null;
                // Filtr2 values map to the in-memory status test. True keeps orders with status
                // Aktywne, false keeps orders with any other status, and null keeps all.
                this.adGridScheme1.Filtr2.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("aktywne", true), false, false, -1);
                this.adGridScheme1.Filtr2.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("zakończone i wycofywane", false), false, false, -1);
                // The status filter defaults to "aktywne". Storing it as OpcjaDomyslna makes a
                // reset return to it rather than to "(dowolny)".
                this.adGridScheme1.Filtr2.UstawWartoscEquals(true, true);
                this.adGridScheme1.Filtr2.OpcjaDomyslna = this.adGridScheme1.Filtr2.WybranaOpcja;
                this.adGridScheme1.Filtr3.NapisDefault = "(dowolnego)";
                this.adGridScheme1.Filtr3.WartoscDefault = null;
                int[] IDs = null;
                tordeTo.Encje.IKontrahentERP[] kontrahenci;
                string blad;
                // Customer options come only from the IDs this call returns. Customers without
                // AdresSiedziby are skipped because the label uses its Nazwa.
                if (Program.BazaProdukcji.ListaKontrahentowZP(out IDs) && (IDs.Count<int>() > 0))
                {
                    // Customers are fetched in one call for the returned IDs. The error text in
                    // blad is not used; if pobrano is false, the customer filter keeps only its
                    // default option.
                    bool pobrano = Program.BazaMagazyn.Kontrahenci.PobierzKontrahentow(out kontrahenci, out blad, IDs);
                    if (pobrano)
                    {
                        foreach (tordeTo.Encje.IKontrahentERP item in from k in kontrahenci

                                                                        where k.AdresSiedziby != null
                                                                        select k)
                        {
                            // The option value is the IKontrahentERP. Its Id is compared with
                            // p.Zlecenie.Kontrahent_Id in the row filter.
                            this.adGridScheme1.Filtr3.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(item.AdresSiedziby.Nazwa, item), false, false, -1);
                        }
                    }
                }
                this.adGridScheme1.Filtr4.NapisDefault = "(dowolną)";
                this.adGridScheme1.Filtr4.WartoscDefault = null;
                adBazaProdukcja.Encje.FlagaWlasna[] flagi;
                // Flags are added only when loading succeeded and returned an array, and only
                // active flags marked WidocznaWZleceniu.
                bool wczytanoFlagi = adBazaProdukcja.Encje.FlagaWlasna.Wczytaj_WgTyp(out flagi, Program.BazaProdukcji, Program.BazaMagazyn, adBazaProdukcja.Encje.TypObiektuEncji.ZlecenieProdukcji) & (flagi != null);
                if (wczytanoFlagi)
                {
                    // The flag options keep only flags with Aktywna set and Opcja1 equal to
                    // FW_Prz_NaZP. Each option is labelled with the flag's Opis and holds the
                    // FlagaWlasna, whose Id is matched against p.FlagaWlasna_Id.
                    foreach (adBazaProdukcja.Encje.FlagaWlasna flagaWlasna in from f in flagi

                                                                               where f.Aktywna && (f.Opcja1 == adBazaProdukcja.Encje.OpcjeFlagi.FW_Prz_NaZP)
                                                                               select f)
                    {
                        this.adGridScheme1.Filtr4.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(flagaWlasna.Opis, flagaWlasna), false, false, -1);
                    }
                }
                // Null matches WartoscDefault, so the flag filter starts with no flag chosen, and
                // that selection becomes the reset target.
                this.adGridScheme1.Filtr4.UstawWartosc(null, true);
                this.adGridScheme1.Filtr4.OpcjaDomyslna = this.adGridScheme1.Filtr4.WybranaOpcja;
                // When flags are turned off for orders, the flag filter is hidden here and column
                // 1 at 216.
                if (!(Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(adBazaProdukcja.Encje.TypObiektuEncji.ZlecenieProdukcji)) && this.adGridScheme1.Filtr4.Visible)
                {
                    // The filter is hidden after its null default was set, so the in-memory flag
                    // test compares nothing while it stays at that value.
                    this.adGridScheme1.Filtr4.Visible = false;
                }
                // Both date filters start at Dowolny and store it as their reset default. The
                // designer lets only FiltrDaty2 offer future dates, since due dates can lie ahead.
                this.adGridScheme1.FiltrDaty1.UstawWartosc(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny, true, null, null, null);
                this.adGridScheme1.FiltrDaty1.OpcjaDomyslna = this.adGridScheme1.FiltrDaty1.WybranaOpcja;
                this.adGridScheme1.FiltrDaty1.Visible = true;
                this.adGridScheme1.FiltrDaty2.UstawWartosc(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny, true, null, null, null);
                this.adGridScheme1.FiltrDaty2.OpcjaDomyslna = this.adGridScheme1.FiltrDaty2.WybranaOpcja;
                this.adGridScheme1.FiltrDaty2.Visible = true;
                this.adGridScheme1.FiltryWczytane = true;
            }
            // The layout is stored before the columns are cleared and rebuilt, and restored at the
            // end even when loading fails.
            this.adGridScheme1.ZalpamietajUklad();

            // Only the foreman and the two date filters go into the query. An unset foreman option
            // passes null. Status, customer and flag filters are applied in memory in the loop
            // below.
            bool wczytano = adBazaProdukcja.Encje.PozycjaZlecenia.Wczytaj_WgBrygadzistyUtworzoneTerminem(ref zlecenia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                                                                                                      (adBazaProdukcja.Encje.Stanowisko)this.adGridScheme1.Filtr1.WybranaOpcja.Wartosc, this.adGridScheme1.FiltrDaty1,
                                                                                                      this.adGridScheme1.FiltrDaty2, this.buffor);
            // All table building and grid binding depend on a successful load. PrzywrocUklad still
            // runs after this block either way.
            if (wczytano)
            {
                // Column order is relied on elsewhere. ItemArray[0] must stay the entity, and the
                // numeric indexes below depend on it. The names "Symbol kompletu", "Zlecenie" and
                // "FW" are matched by the click and draw handlers.
                DataTable t = new DataTable();
                // Index 0 is the entity itself. The click and draw handlers cast ItemArray[0] to
                // PozycjaZlecenia.
                t.Columns.Add("PozycjaZlecenia", typeof(adBazaProdukcja.Encje.PozycjaZlecenia));
                // Index 1 holds the flag text "Opis: FlagaWlasnaUwaga", or empty when there is no
                // flag. The draw handler paints an icon over it when a flag exists.
                t.Columns.Add("FW", typeof(string));
                t.Columns.Add("Zlecenie", typeof(string));
                // The column name is used as it stands. The code refers to it only by index 3 when
                // filters are disabled.
                t.Columns.Add("Konrahent", typeof(string));
                t.Columns.Add("Uwagi zlecenia", typeof(string));
                t.Columns.Add("Data utworzenia", typeof(DateTime));
                t.Columns.Add("Termin", typeof(DateTime));
                // Index 7 holds the foreman station label from ToStringAll. WylaczFiltry pairs it
                // with Filtr1.
                t.Columns.Add("Brygadzista", typeof(string));
                t.Columns.Add("Symbol kompletu", typeof(string));
                t.Columns.Add("Nazwa kompletu", typeof(string));
                // Indexes 10 to 14 are decimal quantity columns that also get footer sums.
                t.Columns.Add("Zlecona ilość", typeof(decimal));
                t.Columns.Add("Przydzielono", typeof(decimal));
                t.Columns.Add("Do przydzielenia", typeof(decimal));
                t.Columns.Add("Wyprodukowano", typeof(decimal));
                t.Columns.Add("Zaakceptowano", typeof(decimal));
                // The Akordowy column exists only for TylkoAkordowe or Wszystkie. The row branch
                // at 182 must match: it adds p.DomyslnieAkord as a 16th value only outside
                // TylkoKolejkowe.
                if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe || Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.Wszystkie)
                {
                    // This optional column is index 15 and holds p.DomyslnieAkord.
                    t.Columns.Add("Akordowy", typeof(bool));
                }

                // Orders and customers are loaded into the buffer in bulk before the loop reads
                // p.Zlecenie and GetKontrahentGT for each row.
                this.buffor.ZaladujZlecenie((from z in zlecenia
                                             select z.Zlecenie_Id).ToArray());
                // This call reads p.Zlecenie for every item, including cancelled ones, so it
                // relies on the orders loaded on the line before. Items whose order has
                // Kontrahent_Id 0 are included here too; their rows show "(brak)".
                this.buffor.ZaladujKontrahentGT((from p in zlecenia
                                                 select p.Zlecenie.Kontrahent_Id).ToArray());
                // The in-memory filter drops cancelled items first. A status filter of false keeps
                // an item whose order is not Aktywne. Customer and flag tests pass when either
                // WybranaOpcja or its Wartosc is null.
                foreach (adBazaProdukcja.Encje.PozycjaZlecenia p in from p in zlecenia
                                                                    where !p.Anulowana

                                                                    where (this.adGridScheme1.Filtr2.WybranaOpcja.Wartosc == null)
                                                                      || (((bool)this.adGridScheme1.Filtr2.WybranaOpcja.Wartosc && p.Zlecenie.StatusZlecenia == adBazaProdukcja.Encje.StatusZlecenia.Aktywne)
                                                                      || ((!(bool)this.adGridScheme1.Filtr2.WybranaOpcja.Wartosc) && p.Zlecenie.StatusZlecenia != adBazaProdukcja.Encje.StatusZlecenia.Aktywne))
                                                                    where this.adGridScheme1.Filtr3.WybranaOpcja == null || this.adGridScheme1.Filtr3.WybranaOpcja.Wartosc == null || p.Zlecenie.Kontrahent_Id == ((tordeTo.Encje.IKontrahentERP)this.adGridScheme1.Filtr3.WybranaOpcja.Wartosc).Id
                                                                    where this.adGridScheme1.Filtr4.WybranaOpcja == null || this.adGridScheme1.Filtr4.WybranaOpcja.Wartosc == null || p.FlagaWlasna_Id == ((adBazaProdukcja.Encje.FlagaWlasna)this.adGridScheme1.Filtr4.WybranaOpcja.Wartosc).Id

                                                                    select p)
                {
                    // The setting is read again for every row, and the branch must match the
                    // column set built above. TylkoKolejkowe gives 15 values with no Akordowy, and
                    // any other value gives 16. Customer text is "(brak)" for id 0 or a customer
                    // missing from the buffer, and "-" when the customer has no AdresSiedziby. For
                    // example, name "Stół" with KodDostawy "K1" gives "Stół [K1]". Zaakceptowano
                    // sums Produkcja.Ilosc over non-cancelled assignments in status W_kolejce or
                    // DoPrzygotowania.
                    if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe)
                    {
                        // Quantity rules: Przydzielono sums Ilosc over assignments not in status
                        // Anulowany, and Do przydzielenia is Ilosc_Zlecenia minus that sum. For
                        // example, ordered 100 with assignments of 30, 50 and a cancelled 20 gives
                        // 80 assigned and 20 to assign. The result goes negative when assignments
                        // exceed the order. Wyprodukowano sums Produkcja.Ilosc of non-cancelled
                        // assignments that have a Produkcja. The last value counts only those in
                        // status Niezatwierdzony or Planowany.
                        t.Rows.Add(new object[] { p, p.FlagaWlasna == null ? "" : $"{p.FlagaWlasna.Opis}: {p.FlagaWlasnaUwaga}",
                                                  p.Wspolrzedne, p.Zlecenie.Kontrahent_Id == 0 || this.buffor.GetKontrahentGT(p.Zlecenie.Kontrahent_Id) == null ? "(brak)" : this.buffor.GetKontrahentGT(p.Zlecenie.Kontrahent_Id).AdresSiedziby == null ? "-" : this.buffor.GetKontrahentGT(p.Zlecenie.Kontrahent_Id).AdresSiedziby.Nazwa,
                                                  p.Zlecenie.Info, p.Zlecenie.DataUtworzenia, p.TerminRealizacji(),
                                                  p.Stanowisko.ToStringAll(), p.Symbol, p.Nazwa + (p.KodDostawy == "" ? "" : " [" + p.KodDostawy + "]"),
                                                  p.Ilosc_Zlecenia, p.Przydziały.Where(pr => pr.StatusPrzydzialu != adBazaProdukcja.Encje.StatusPrzydzialu.ZakonczonyAnulowany).Sum(pr => pr.Ilosc),
                                                  p.Ilosc_Zlecenia - p.Przydziały.Where(pr => pr.StatusPrzydzialu != adBazaProdukcja.Encje.StatusPrzydzialu.ZakonczonyAnulowany).Sum(pr => pr.Ilosc),
                                                  p.Przydziały.Where(pr => pr.StatusPrzydzialu != adBazaProdukcja.Encje.StatusPrzydzialu.ZakonczonyAnulowany).Where(pr => pr.Produkcja != null).Sum(pr => pr.Produkcja.Ilosc),
                                                  p.Przydziały.Where(pr => pr.StatusPrzydzialu != adBazaProdukcja.Encje.StatusPrzydzialu.ZakonczonyAnulowany).Where(pr => (pr.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.W_kolejce || pr.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.DoPrzygotowania) && (pr.Produkcja != null)).Sum(pr => pr.Produkcja.Ilosc)

                        });
                    }
                    else
                    {
                        // Same values as the branch above, plus p.DomyslnieAkord for the Akordowy
                        // column.
                        t.Rows.Add(new object[] { p, p.FlagaWlasna == null ? "" : $"{p.FlagaWlasna.Opis}: {p.FlagaWlasnaUwaga}",
                                                  p.Wspolrzedne, p.Zlecenie.Kontrahent_Id == 0 || this.buffor.GetKontrahentGT(p.Zlecenie.Kontrahent_Id) == null ? "(brak)" : this.buffor.GetKontrahentGT(p.Zlecenie.Kontrahent_Id).AdresSiedziby == null ? "-" : this.buffor.GetKontrahentGT(p.Zlecenie.Kontrahent_Id).AdresSiedziby.Nazwa,
                                                  p.Zlecenie.Info, p.Zlecenie.DataUtworzenia, p.TerminRealizacji(),
                                                  p.Stanowisko.ToStringAll(), p.Symbol, p.Nazwa + (p.KodDostawy == "" ? "" : " [" + p.KodDostawy + "]"),
                                                  p.Ilosc_Zlecenia, p.Przydziały.Where(pr => pr.StatusPrzydzialu != adBazaProdukcja.Encje.StatusPrzydzialu.ZakonczonyAnulowany).Sum(pr => pr.Ilosc),
                                                  p.Ilosc_Zlecenia - p.Przydziały.Where(pr => pr.StatusPrzydzialu != adBazaProdukcja.Encje.StatusPrzydzialu.ZakonczonyAnulowany).Sum(pr => pr.Ilosc),
                                                  p.Przydziały.Where(pr => pr.StatusPrzydzialu != adBazaProdukcja.Encje.StatusPrzydzialu.ZakonczonyAnulowany).Where(pr => pr.Produkcja != null).Sum(pr => pr.Produkcja.Ilosc),
                                                  p.Przydziały.Where(pr => pr.StatusPrzydzialu != adBazaProdukcja.Encje.StatusPrzydzialu.ZakonczonyAnulowany).Where(pr => (pr.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.W_kolejce || pr.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.DoPrzygotowania) && (pr.Produkcja != null)).Sum(pr => pr.Produkcja.Ilosc), p.DomyslnieAkord
                        });
                    }
                }
                this.adGridScheme1.GridControl.BeginUpdate();
                // Clearing the old columns lets the grid generate fresh ones from the new table.
                // Width and order saved by ZalpamietajUklad are reapplied at the end.
                this.adGridScheme1.GridView.Columns.Clear();
                // DataSource is reset to null before assigning the new table, so the grid rebuilds
                // its columns from it. The whole rebuild is wrapped in BeginUpdate/EndUpdate.
                this.adGridScheme1.GridControl.DataSource = null;
                this.adGridScheme1.GridControl.DataSource = t;
                // In service mode, column 0 stays visible and shows the entity object.
                if (!Ustawienia.Handler.TrybSerwisowy)
                {
                    // Column 0 holds the entity object and is shown only in service mode.
                    this.adGridScheme1.UkryjCalkowicieKolumny(new int[] { 0 });
                }
                if (!(Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(adBazaProdukcja.Encje.TypObiektuEncji.ZlecenieProdukcji)))
                {
                    this.adGridScheme1.UkryjCalkowicieKolumny(new int[] { 1 });
                }
                // The flag column is fixed at 25 px to fit the 14 px icon drawn in CustomDrawCell.
                this.adGridScheme1.GridView.Columns[1].MaxWidth = 25;
                // Equal minimum and maximum widths fix the flag column at 25 px, so resizing
                // cannot crop the icon.
                this.adGridScheme1.GridView.Columns[1].MinWidth = 25;

                // Index 5 keeps the creation time, while 6 shows the due date only. Columns 10–14
                // are the quantities that also get footer sums. A column 15 gets no formatting
                // here.
                this.adGridScheme1.UstawTypDatyCzasu(new int[] { 5 });
                this.adGridScheme1.UstawTypDaty(new int[] { 6 });
                // Indexes 8 and 9 are the item symbol and the item name with its delivery code.
                this.adGridScheme1.UstawTypTekstowy(new int[] { 8,9 });
                this.adGridScheme1.UstawTypDecimal(new int[] { 10,11,12,13,14 });
                // Column indexes and filters are listed in matching order: customer, creation
                // date, due date, foreman.
                this.adGridScheme1.WylaczFiltry(new int[] { 3,5,6,7 }, new adKontrolki.GridScheme.adFiltr[] {
                                this.adGridScheme1.Filtr3,
                                this.adGridScheme1.FiltrDaty1,
                                this.adGridScheme1.FiltrDaty2,
                                this.adGridScheme1.Filtr1
                                });
                // Columns 2 and 8 are the ones the Ctrl+double-click handler opens.
                this.adGridScheme1.PodlinkujKolumny(new int[] { 2,8 });
                // Footer sums cover the same five quantity indexes that got decimal formatting.
                this.adGridScheme1.UstawSumatorWStopce(new int[] { 10,11,12,13,14 });
                // Closes the BeginUpdate opened before the columns were cleared, so the grid
                // repaints once with the finished layout.
                this.adGridScheme1.GridControl.EndUpdate();
            }
            // Runs even when wczytano is false, pairing with ZalpamietajUklad above.
            this.adGridScheme1.PrzywrocUklad();
        }

        /// <summary>
        /// Paints the flag icon in the "FW" column for rows whose item has a flag. Other columns,
        /// rows with no DataRowView and items without a flag keep the grid's default drawing. Any
        /// exception is swallowed, which also leaves default drawing.
        /// </summary>
        private void adGridScheme1_GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == "FW")
                {
                    GridView view = sender as GridView;
                    DataRowView row = (DataRowView)this.adGridScheme1.GridView.GetRow(e.RowHandle);
                    if (row != null)
                    {
                        // The cast relies on column 0 holding the entity, as built in
                        // ZaladujListe.
                        adBazaProdukcja.Encje.PozycjaZlecenia p = (adBazaProdukcja.Encje.PozycjaZlecenia)row.Row.ItemArray[0];
                        if ((p != null) && (p.FlagaWlasna != null))
                        {
                            // The 14×14 flag bitmap is drawn 2 px inside the cell. Handled stops
                            // the default text from drawing. Rows without a flag keep normal
                            // drawing.
                            e.Graphics.DrawImage(Kolorystyka.ZwrocBitmapeFlagi(null, false, p.FlagaWlasna_Id), e.Bounds.X + 2, e.Bounds.Y + 2, 14, 14);
                            // Without this, the grid would also draw the "Opis: uwaga" text over
                            // the icon.
                            e.Handled = true;
                        }
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Disposes the designer container when disposing is true. The base UserControl then
        /// disposes its child controls, including adGridScheme1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. It docks the grid scheme to fill the control and makes the grid
        /// read-only with multi-select, an always-on find panel and a footer. It hides Filtr5 and
        /// FiltrDaty3 and leaves FiltryWczytane false, so the first ZaladujListe builds the filter
        /// options. It wires RowCellClick, CustomDrawCell and ZaladujListe to the handlers above.
        /// Column setup is not done here, because columns are generated at bind time.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(R_RaportPrzydziałówBrygadzistów));
            this.adGridScheme1 = new adKontrolkiADVv2.adGridSchemeAdv();
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).BeginInit();
            this.SuspendLayout();
            // 
            // adGridScheme1
            // 
            this.adGridScheme1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGridScheme1.DodatkoweFiltry = false;
            this.adGridScheme1.Filtr1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr1.MultiWybor = false;
            this.adGridScheme1.Filtr1.Name = "adFiltr1";
            this.adGridScheme1.Filtr1.Napis = "brygadzisty:";
            this.adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
            this.adGridScheme1.Filtr1.NapisWartości = "(dowolnego)";
            this.adGridScheme1.Filtr1.Size = new System.Drawing.Size(151, 14);
            this.adGridScheme1.Filtr1.TabIndex = 0;
            this.adGridScheme1.Filtr1.WartoscDefault = null;
            this.adGridScheme1.Filtr10.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr10.Location = new System.Drawing.Point(199, 3);
            this.adGridScheme1.Filtr10.MultiWybor = false;
            this.adGridScheme1.Filtr10.Name = "adFiltr10";
            this.adGridScheme1.Filtr10.Napis = "filtr10";
            this.adGridScheme1.Filtr10.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr10.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr10.Size = new System.Drawing.Size(55, 1);
            this.adGridScheme1.Filtr10.TabIndex = 10;
            this.adGridScheme1.Filtr10.WartoscDefault = null;
            this.adGridScheme1.Filtr2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr2.Location = new System.Drawing.Point(151, 3);
            this.adGridScheme1.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr2.MultiWybor = false;
            this.adGridScheme1.Filtr2.Name = "adFiltr2";
            this.adGridScheme1.Filtr2.Napis = ", status zlecenia:";
            this.adGridScheme1.Filtr2.NapisDefault = "(dowolny)";
            this.adGridScheme1.Filtr2.NapisWartości = "(dowolny)";
            this.adGridScheme1.Filtr2.Size = new System.Drawing.Size(161, 14);
            this.adGridScheme1.Filtr2.TabIndex = 1;
            this.adGridScheme1.Filtr2.WartoscDefault = null;
            this.adGridScheme1.Filtr3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr3.Location = new System.Drawing.Point(312, 3);
            this.adGridScheme1.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr3.MultiWybor = false;
            this.adGridScheme1.Filtr3.Name = "adFiltr3";
            this.adGridScheme1.Filtr3.Napis = ", kontrahenta:";
            this.adGridScheme1.Filtr3.NapisDefault = "(dowolnego)";
            this.adGridScheme1.Filtr3.NapisWartości = "(dowolnego)";
            this.adGridScheme1.Filtr3.Size = new System.Drawing.Size(161, 14);
            this.adGridScheme1.Filtr3.TabIndex = 1;
            this.adGridScheme1.Filtr3.WartoscDefault = null;
            this.adGridScheme1.Filtr4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr4.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr4.Location = new System.Drawing.Point(473, 3);
            this.adGridScheme1.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr4.MultiWybor = false;
            this.adGridScheme1.Filtr4.Name = "adFiltr4";
            this.adGridScheme1.Filtr4.Napis = ", z flagą:";
            this.adGridScheme1.Filtr4.NapisDefault = "(dowolną)";
            this.adGridScheme1.Filtr4.NapisWartości = "(dowolną)";
            this.adGridScheme1.Filtr4.Size = new System.Drawing.Size(122, 14);
            this.adGridScheme1.Filtr4.TabIndex = 1;
            this.adGridScheme1.Filtr4.WartoscDefault = null;
            this.adGridScheme1.Filtr5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr5.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr5.Location = new System.Drawing.Point(363, 3);
            this.adGridScheme1.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr5.MultiWybor = false;
            this.adGridScheme1.Filtr5.Name = "adFiltr5";
            this.adGridScheme1.Filtr5.Napis = "filtr5";
            this.adGridScheme1.Filtr5.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr5.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr5.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme1.Filtr5.TabIndex = 1;
            this.adGridScheme1.Filtr5.Visible = false;
            this.adGridScheme1.Filtr5.WartoscDefault = null;
            this.adGridScheme1.Filtr6.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr6.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme1.Filtr6.MultiWybor = false;
            this.adGridScheme1.Filtr6.Name = "adFiltr6";
            this.adGridScheme1.Filtr6.Napis = "filtr6";
            this.adGridScheme1.Filtr6.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr6.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr6.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr6.TabIndex = 6;
            this.adGridScheme1.Filtr6.WartoscDefault = null;
            this.adGridScheme1.Filtr7.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr7.Location = new System.Drawing.Point(52, 3);
            this.adGridScheme1.Filtr7.MultiWybor = false;
            this.adGridScheme1.Filtr7.Name = "adFiltr7";
            this.adGridScheme1.Filtr7.Napis = "filtr7";
            this.adGridScheme1.Filtr7.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr7.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr7.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr7.TabIndex = 7;
            this.adGridScheme1.Filtr7.WartoscDefault = null;
            this.adGridScheme1.Filtr8.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr8.Location = new System.Drawing.Point(101, 3);
            this.adGridScheme1.Filtr8.MultiWybor = false;
            this.adGridScheme1.Filtr8.Name = "adFiltr8";
            this.adGridScheme1.Filtr8.Napis = "filtr8";
            this.adGridScheme1.Filtr8.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr8.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr8.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr8.TabIndex = 8;
            this.adGridScheme1.Filtr8.WartoscDefault = null;
            this.adGridScheme1.Filtr9.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr9.Location = new System.Drawing.Point(150, 3);
            this.adGridScheme1.Filtr9.MultiWybor = false;
            this.adGridScheme1.Filtr9.Name = "adFiltr9";
            this.adGridScheme1.Filtr9.Napis = "filtr9";
            this.adGridScheme1.Filtr9.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr9.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr9.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr9.TabIndex = 9;
            this.adGridScheme1.Filtr9.WartoscDefault = null;
            this.adGridScheme1.FiltrDaty1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty1.BezDowolna = false;
            this.adGridScheme1.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty1.MultiWybor = false;
            this.adGridScheme1.FiltrDaty1.Name = "adFiltrDaty1";
            this.adGridScheme1.FiltrDaty1.Napis = "z datą utworzenia zlecenia:";
            this.adGridScheme1.FiltrDaty1.NapisDefault = "(dowolną)";
            this.adGridScheme1.FiltrDaty1.NapisWartości = "(dowolną)";
            this.adGridScheme1.FiltrDaty1.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty1.Size = new System.Drawing.Size(210, 14);
            this.adGridScheme1.FiltrDaty1.TabIndex = 0;
            this.adGridScheme1.FiltrDaty1.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme1.FiltrDaty2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty2.BezDowolna = false;
            this.adGridScheme1.FiltrDaty2.Location = new System.Drawing.Point(210, 3);
            this.adGridScheme1.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty2.MultiWybor = false;
            this.adGridScheme1.FiltrDaty2.Name = "adFiltrDaty2";
            this.adGridScheme1.FiltrDaty2.Napis = "oraz terminem zlecenia:";
            this.adGridScheme1.FiltrDaty2.NapisDefault = "(dowolnym)";
            this.adGridScheme1.FiltrDaty2.NapisWartości = "(dowolnym)";
            this.adGridScheme1.FiltrDaty2.PrzyszleDaty = true;
            this.adGridScheme1.FiltrDaty2.Size = new System.Drawing.Size(201, 14);
            this.adGridScheme1.FiltrDaty2.TabIndex = 0;
            this.adGridScheme1.FiltrDaty2.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme1.FiltrDaty3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty3.BezDowolna = false;
            this.adGridScheme1.FiltrDaty3.Location = new System.Drawing.Point(298, 3);
            this.adGridScheme1.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty3.MultiWybor = false;
            this.adGridScheme1.FiltrDaty3.Name = "adFiltrDaty3";
            this.adGridScheme1.FiltrDaty3.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty3.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme1.FiltrDaty3.TabIndex = 0;
            this.adGridScheme1.FiltrDaty3.Visible = false;
            this.adGridScheme1.FiltrDaty3.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme1.FiltrDaty4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty4.BezDowolna = false;
            this.adGridScheme1.FiltrDaty4.Location = new System.Drawing.Point(492, 3);
            this.adGridScheme1.FiltrDaty4.MultiWybor = false;
            this.adGridScheme1.FiltrDaty4.Name = "adFiltrDaty4";
            this.adGridScheme1.FiltrDaty4.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty4.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty4.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty4.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty4.Size = new System.Drawing.Size(130, 14);
            this.adGridScheme1.FiltrDaty4.TabIndex = 14;
            this.adGridScheme1.FiltrDaty4.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme1.FiltrDaty5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty5.BezDowolna = false;
            this.adGridScheme1.FiltrDaty5.Location = new System.Drawing.Point(622, 3);
            this.adGridScheme1.FiltrDaty5.MultiWybor = false;
            this.adGridScheme1.FiltrDaty5.Name = "adFiltrDaty5";
            this.adGridScheme1.FiltrDaty5.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty5.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty5.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty5.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty5.Size = new System.Drawing.Size(130, 14);
            this.adGridScheme1.FiltrDaty5.TabIndex = 15;
            this.adGridScheme1.FiltrDaty5.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme1.FiltryWczytane = false;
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
            this.adGridScheme1.GridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.adGridScheme1_GridView_CustomDrawCell);
            this.adGridScheme1.HasloWiki = null;
            this.adGridScheme1.Licznik = true;
            this.adGridScheme1.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme1.Name = "adGridScheme1";
            this.adGridScheme1.NapisFiltrów = "Pozycje zlecenia";
            this.adGridScheme1.Save.Grid = null;
            this.adGridScheme1.Save.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme1.Save.Margin = new System.Windows.Forms.Padding(0);
            this.adGridScheme1.Save.Name = "adSave1";
            this.adGridScheme1.Save.Size = new System.Drawing.Size(24, 25);
            this.adGridScheme1.Save.TabIndex = 4;
            this.adGridScheme1.Size = new System.Drawing.Size(942, 597);
            this.adGridScheme1.SufixUkladu = "";
            this.adGridScheme1.TabIndex = 5;
            this.adGridScheme1.UkryjBelke = false;
            this.adGridScheme1.ZamienFiltry = false;
            this.adGridScheme1.ZapisFiltrow = true;
            this.adGridScheme1.ZaladujListe += new System.EventHandler(this.adGridScheme1_ZaladujListe);
            // 
            // R_RaportPrzydziałówBrygadzistów
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.adGridScheme1);
            this.Name = "R_RaportPrzydziałówBrygadzistów";
            this.Size = new System.Drawing.Size(942, 597);
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
