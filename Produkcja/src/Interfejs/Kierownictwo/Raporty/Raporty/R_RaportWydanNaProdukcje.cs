/*
 * Shows a report of production issues, excess issues and receipts from production in a DevExpress
 * grid inside an adGridSchemeAdv control. Each ZaladujListe event runs adGridScheme1_ZaladujListe.
 * It empties the shared entity buffer, fills the filter options on the first pass only, and loads
 * movements or their item lines matching Filtr1–Filtr3 and the date filter. It then preloads the
 * linked records into the buffer, builds a DataTable and binds it between ZalpamietajUklad and
 * PrzywrocUklad. Column 0 of each table carries the source entity. The RowCellClick handler reads
 * it to open goods or document previews on a Ctrl+double-click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using adBazaPro = adBazaProdukcja;
using Produkcja.Properties;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    /// <summary>
    /// Report of warehouse movements to and from production. The grid is rebuilt on every
    /// ZaladujListe, and its shape depends on Filtr4.
    /// </summary>
    public class R_RaportWydanNaProdukcje : UserControl
    {
        /// <summary>
        /// Obrazek, Naglowek, Opis and HasloPomocy are public and static, and nothing in this class
        /// reads them. They describe the report to whatever lists or opens it, without needing an
        /// instance.
        /// </summary>
        public static Image Obrazek = Resources.registry_editor;
        public static string Naglowek = "Raport wydań i przyjęć z produkcji";
        public static string Opis = "Zestawienie danych na temat ilości materiałów wydanych oraz przyjmowanych z produkcji przez Magazynierów.";
        public static string HasloPomocy = "Raport_wydan_i_przyjec_z_produkcji";

        /// <summary>
        /// This is shared by every reload. The load methods receive it, the Zaladuj calls fill it
        /// by id arrays, and the row loops then read Przydzial, PozycjaZlecenia, Pracownik,
        /// Akceptowal and GetTowarGT results from what it holds.
        /// </summary>
        private adBazaPro.Encje._Buffor buffor;
        /// <summary>
        /// This holds the filters, the grid control and its view. InitializeComponent creates it,
        /// and both event handlers and the reload work through it.
        /// </summary>
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public R_RaportWydanNaProdukcje()
        {
            // This must run first, because it creates adGridScheme1 and attaches the ZaladujListe
            // and GridView handlers that everything else relies on.
            InitializeComponent();
            // The buffer is built once from the production, warehouse and staff databases and is
            // reused by every reload.
            buffor = new adBazaPro.Encje._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
        }

        /// <summary>
        /// This uses three checks in order: a double-click, the type of the entity in column 0, and
        /// Ctrl held. The FieldName of the clicked column then picks a goods preview or an ERP
        /// document preview. Every preview branch returns at once. Clicks on other columns, or
        /// without Ctrl, fall through and do nothing.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Any exception raised while opening a preview is swallowed, so a click never shows an
            // error.
            try
            {
                // RowCellClickEventArgs derives from MouseEventArgs, so Clicks == 2 picks out a
                // double-click. A preview opens only when Ctrl is also held.
                if (((MouseEventArgs)e).Clicks == 2)
                {
                    // The bound source is a DataTable, so GetRow yields a DataRowView. If it
                    // returns null for the handle, reading wiersz.Row throws, and the empty catch
                    // ends the click.
                    DataRowView wiersz = (DataRowView)this.adGridScheme1.GridView.GetRow(e.RowHandle);
                    // Column 0 of every table holds the entity itself. It is a RuchMagazynowy when
                    // Filtr4 is 0 and a PozycjaRuchuMagazynowego when it is 1 or 2. In summed mode
                    // there is no "Dokument MM" column, so only the symbol branches can match.
                    if (wiersz.Row.ItemArray[0] is adBazaPro.Encje.RuchMagazynowy)
                    {
                        // In movement mode the row's entity is the movement itself. Its Przydzial
                        // and PozycjaZlecenia were loaded into the buffer by the last reload.
                        adBazaPro.Encje.RuchMagazynowy r = (adBazaPro.Encje.RuchMagazynowy)wiersz.Row.ItemArray[0];
                        // The mask test passes whenever Ctrl is among the held modifiers, so
                        // Ctrl+Shift or Ctrl+Alt also opens a preview.
                        if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                        {
                            // For the product column, the preview shows the goods record whose id
                            // is IdTw_Sub of the order line behind the movement's assignment.
                            if (e.Column.FieldName == "Symbol wyrobu")
                            {
                                adKontrolkiADVv2.adPodgladTowaru.PopUp(r.Przydzial.PozycjaZlecenia.IdTw_Sub, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                                return;
                            }
                            else if (e.Column.FieldName == "Dokument MM")
                            {
                                tordeTo.Encje.IDokumentERP dok_erp;
                                string numer_nieznany;
                                // The lookup is by the movement's Id_Dok_MM alone. The NrPelny of
                                // the found document becomes the preview window's title.
                                Program.BazaMagazyn.Dokumenty.PobierzDokument(out dok_erp, out numer_nieznany, r.Id_Dok_MM);
                                // If no document is found for Id_Dok_MM, the click does nothing.
                                if (dok_erp != null)
                                {
                                    // The warehouse database object goes in as the fourth argument
                                    // only when the configured ERP kind is Nexo, and null goes in
                                    // otherwise. The translation setting and the data source come
                                    // from the file library parameters in the settings.
                                    adKontrolkiADVv2.adPodgladDokumentu.PopUp(
                                        r.Id_Dok_MM, 
                                        "Dokument: " + dok_erp.NrPelny, 
                                        Program.BazaMagazyn.BazaSQL,
                                        Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null,
                                        null,
                                        Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu,
                                        Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                    return;
                                }
                            }
                        }
                    }
                    else if (wiersz.Row.ItemArray[0] is adBazaPro.Encje.PozycjaRuchuMagazynowego)
                    {
                        // In summed mode this is only the first line, in date order, of its group.
                        // A preview therefore shows that line's movement and product, not the
                        // whole group.
                        adBazaPro.Encje.PozycjaRuchuMagazynowego p = (adBazaPro.Encje.PozycjaRuchuMagazynowego)wiersz.Row.ItemArray[0];
                        if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                        {
                            if (e.Column.FieldName.Equals("Symbol wyrobu"))
                            {
                                // Here the product is reached through the line's movement, then
                                // its assignment and order line, so it is the same record the
                                // "Symbol wyrobu" cell shows.
                                adKontrolkiADVv2.adPodgladTowaru.PopUp(p.RuchMagazynowy.Przydzial.PozycjaZlecenia.IdTw_Sub, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                                return;
                            }
                            else if (e.Column.FieldName.Equals("Symbol elementu"))
                            {
                                // The element column opens the component's own goods record
                                // (Id_tw). A visible linked cell exists only in the item-line and
                                // summed modes, because movement mode hides column 5.
                                adKontrolkiADVv2.adPodgladTowaru.PopUp(p.Id_tw, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                                return;
                            }
                            else if (e.Column.FieldName == "Dokument MM")
                            {
                                tordeTo.Encje.IDokumentERP dok_erp;
                                string numer_nieznany;
                                // Only the item-line table has a "Dokument MM" column. In summed
                                // mode this branch cannot match, and the click ends without
                                // effect.
                                Program.BazaMagazyn.Dokumenty.PobierzDokument(out dok_erp, out numer_nieznany, p.RuchMagazynowy.Id_Dok_MM);
                                if (dok_erp != null)
                                {
                                    // This is the same preview call as in the movement branch,
                                    // keyed on the document id of the line's parent movement.
                                    adKontrolkiADVv2.adPodgladDokumentu.PopUp(
                                        p.RuchMagazynowy.Id_Dok_MM, 
                                        "Dokument: " + dok_erp.NrPelny, 
                                        Program.BazaMagazyn.BazaSQL,
                                        Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null,
                                        null,
                                        Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu,
                                        Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Order of work: clear the buffer, set up the filters once, save the layout, then load
        /// data in the mode Filtr4 selects, bind it and restore the layout. If a Wczytaj call
        /// returns false, nothing is rebound and the grid keeps its previous data source. The empty
        /// buffer and the layout save and restore still happen.
        /// </summary>
        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // The buffer is cleared on every reload, before the filters are read and before any
            // entity is loaded into it.
            this.buffor.WyczyscBufory(false, false);

            // Filter options are added only on the first load. FiltryWczytane is then set to true,
            // so later reloads keep the user's choices and do not add the options again.
            if (!this.adGridScheme1.FiltryWczytane)
            {
                // The "(dowolnego)" entry maps to a null value, which the load below turns into a
                // null kind, so no filter is applied on kind.
                this.adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
                this.adGridScheme1.Filtr1.WartoscDefault = null;
                // Option values are RodzajRuchuMagazynowego enum values, and the load casts
                // Wartosc straight back to that nullable enum. Any option added here must keep
                // that type.
                this.adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("wydanie na produkcję", adBazaPro.Encje.RodzajRuchuMagazynowego.WydanieNaProdukcję, false), false);
                this.adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("przyjęcie z produkcji", adBazaPro.Encje.RodzajRuchuMagazynowego.PrzyjęcieZProdukcji, false), false);
                this.adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("wydanie nadmiarowe na produkcję", adBazaPro.Encje.RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję, false), false);
                // This selects the issue-to-production option as the current choice, so the first
                // load shows only that kind.
                this.adGridScheme1.Filtr1.UstawWartoscEquals(adBazaPro.Encje.RodzajRuchuMagazynowego.WydanieNaProdukcję, true);
                // OpcjaDomyslna copies whatever option is currently selected, so it has to come
                // after UstawWartoscEquals. The default kind becomes issue to production.
                this.adGridScheme1.Filtr1.OpcjaDomyslna = this.adGridScheme1.Filtr1.WybranaOpcja;

                // A shared helper fills Filtr2, passing -1 and the buffer. The load reads the
                // resulting option values as either a Pracownik or an int, so any change to the
                // helper's value types affects both argument expressions.
                Kontrolki.Inne.ZaladujFiltrPracownikow(this.adGridScheme1.Filtr2, -1, this.buffor);

                // Filled by Wczytaj_WgModulu only when it returns true. The call asks for users of
                // the Magazynier module.
                adBazaPro.Encje.Uzytkownik[] uzytkownicy;

                // If reading the users fails, Filtr3 gets no options besides its default, and the
                // load passes null for it.
                if (adBazaPro.Encje.Uzytkownik.Wczytaj_WgModulu(out uzytkownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, adBazaPro.Encje.RodzajModulu.Magazynier))
                {
                    this.adGridScheme1.Filtr3.NapisDefault = "(dowolnego)";
                    // A null default value means the load passes a null user, which applies no
                    // filter on who accepted the movement.
                    this.adGridScheme1.Filtr3.WartoscDefault = null;
                    // Only active users are listed, ordered by first name.
                    foreach (adBazaPro.Encje.Uzytkownik u in uzytkownicy.Where(p => p.Aktywny == true).OrderBy(p => p.Imie))
                    {
                        // The option text is the user's ToString(), and the value is the
                        // Uzytkownik object itself, which the load casts back without any
                        // conversion.
                        this.adGridScheme1.Filtr3.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(u.ToString(), u, false), false);
                    }
                    // No selection call comes before this, so the default becomes whatever choice
                    // Filtr3 currently holds.
                    this.adGridScheme1.Filtr3.OpcjaDomyslna = this.adGridScheme1.Filtr3.WybranaOpcja;
                }
                // Filtr4 values: 0 gives one row per movement, 1 gives one row per item line, and
                // 2 sums the lines per kind, product and component.
                this.adGridScheme1.Filtr4.NapisDefault = "nie";
                // The designer leaves this default null. Setting 0 here gives the "nie" choice the
                // value that the Equals(0) test in the reload expects.
                this.adGridScheme1.Filtr4.WartoscDefault = 0;
                // Values 1 and 2 are boxed ints. The item-line branch unboxes them with (int), so
                // they must stay ints.
                this.adGridScheme1.Filtr4.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("tak", 1, false), false);
                this.adGridScheme1.Filtr4.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("tak i zsumuj", 2, false), false);
                // The first load starts in movement mode (0), one row per movement.
                this.adGridScheme1.Filtr4.UstawWartoscEquals(0, true);
                this.adGridScheme1.Filtr4.OpcjaDomyslna = this.adGridScheme1.Filtr4.WybranaOpcja;

                // The date filter is shown and defaults to all dates.
                this.adGridScheme1.FiltrDaty1.Visible = true;
                // Dowolny puts no limit on dates. The whole FiltrDaty1 control is later passed to
                // both load methods, which read the period from it.
                this.adGridScheme1.FiltrDaty1.UstawWartosc(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny, true);
                this.adGridScheme1.FiltrDaty1.OpcjaDomyslna = this.adGridScheme1.FiltrDaty1.WybranaOpcja;
                // This is set only after every filter is configured. Any exception above leaves it
                // false, and the next reload tries the setup again.
                this.adGridScheme1.FiltryWczytane = true;
            }

            // The grid layout is saved here and restored at the end of the method. Every branch
            // between the two rebuilds the columns, so the two calls must keep bracketing the
            // rebuild.
            this.adGridScheme1.ZalpamietajUklad();
            // The option value is a boxed int, so Equals(0) is used here instead of ==. Values 1
            // and 2 both go to the item-line load below.
            if (this.adGridScheme1.Filtr4.WybranaOpcja.Wartosc.Equals(0))
            {
                // The load fills this through ref. It is used only when the call returns true.
                adBazaPro.Encje.RuchMagazynowy[] rs = null;
                // Filtr2 may hold a Pracownik or an int. A Pracownik goes in as its Id, with 0 as
                // the next argument. An int goes in as the next argument, with null for the Id.
                // With no selection the two arguments are null and 0. Filtr1 or Filtr3 with no
                // selection passes null.
                if (adBazaPro.Encje.RuchMagazynowy.Wczytaj_WgRudzajuIdPracownikaMagazynieraZOkresu(
                    ref rs,
                    Program.BazaProdukcji,
                    Program.BazaMagazyn,
                    Program.BazaKadry,
                    this.adGridScheme1.Filtr1.WybranaOpcja == null ? (adBazaPro.Encje.RodzajRuchuMagazynowego?)null : (adBazaPro.Encje.RodzajRuchuMagazynowego?)this.adGridScheme1.Filtr1.WybranaOpcja.Wartosc,
                    this.adGridScheme1.Filtr2.WybranaOpcja != null && this.adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && !(this.adGridScheme1.Filtr2.WybranaOpcja.Wartosc is int) ? (int?)((adBazaPro.Encje.Pracownik)this.adGridScheme1.Filtr2.WybranaOpcja.Wartosc).Id : null,
                    this.adGridScheme1.Filtr2.WybranaOpcja != null &&
                    this.adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null &&
                    this.adGridScheme1.Filtr2.WybranaOpcja.Wartosc is int ? (int)this.adGridScheme1.Filtr2.WybranaOpcja.Wartosc : 0,
                    this.adGridScheme1.Filtr3.WybranaOpcja == null ? null : (adBazaPro.Encje.Uzytkownik)this.adGridScheme1.Filtr3.WybranaOpcja.Wartosc,
                    this.adGridScheme1.FiltrDaty1,
                    this.buffor))
                {
                    // The column order is relied on by position. The index arrays below and the
                    // click handler's ItemArray[0] depend on it. In this mode columns 5 to 7
                    // (element symbol, name and quantity) are filled with "", "" and 0 and then
                    // hidden.
                    DataTable dt = new DataTable();
                    // Holds the RuchMagazynowy object. The click handler reads it back as
                    // ItemArray[0], and it is hidden unless service mode is on.
                    dt.Columns.Add("RuchMagazynowy", typeof(adBazaPro.Encje.RuchMagazynowy));
                    dt.Columns.Add("Rodzaj", typeof(String));
                    dt.Columns.Add("Przydział", typeof(String));
                    dt.Columns.Add("Symbol wyrobu", typeof(String));
                    dt.Columns.Add("Wyrób gotowy", typeof(String));
                    dt.Columns.Add("Symbol elementu", typeof(String));
                    dt.Columns.Add("Nazwa elementu", typeof(String));
                    dt.Columns.Add("Ilość", typeof(decimal));
                    dt.Columns.Add("Pracownik", typeof(string));
                    dt.Columns.Add("Magazynier", typeof(string));
                    dt.Columns.Add("Data", typeof(DateTime));
                    dt.Columns.Add("Dokument MM", typeof(String));
                    dt.Columns.Add("Uwagi", typeof(String));

                    tordeTo.Encje.IDokumentERP[] dokumenty_erp;
                    string numery_nieznane;
                    // All documents for the listed Id_Dok_MM values are fetched in one call, and
                    // each row then matches its own document by Id from this array.
                    Program.BazaMagazyn.Dokumenty.PobierzDokumenty(out dokumenty_erp, rs.Select(r => r.Id_Dok_MM).ToArray(), out numery_nieznane);
                    // ZaladujPrzydzialy must come before ZaladujPozycjaZlecenia, because the
                    // selector on the next line reads r.Przydzial. All the loads run before the
                    // row loop, so the loop reads entities already in the buffer.
                    buffor.ZaladujPrzydzialy(rs.Select(r => r.Przydzial_Id).ToArray());
                    buffor.ZaladujPozycjaZlecenia(rs.Select(r => r.Przydzial.PozycjaZlecenia_Id).ToArray());
                    // Workers and the accepting users are preloaded so the loop can read
                    // r.Pracownik and r.Akceptowal. Where either is null, the cell shows "-".
                    buffor.ZaladujPracownik(rs.Select(r => r.Pracownik_Id).ToArray());
                    buffor.ZaladujUzytkownik(rs.Select(r => r.Akceptowal_Id).ToArray());
                    // Rows appear in order of acceptance date.
                    foreach(adBazaPro.Encje.RuchMagazynowy r in rs.OrderBy(r => r.DataAkceptacji))
                    {
                        // The Dokument MM cell shows the full number only when exactly one fetched
                        // document has the movement's Id_Dok_MM. With zero or several matches it
                        // is empty if Uwagi contains "przesunięcie", and "(usunięto)" otherwise.
                        dt.Rows.Add(new Object[] {
                            r,
                            adBazaPro.Encje.ExRodzajRuchuMagazynowego.GetNapis(r.Rodzaj),
                            r.Przydzial.ToString(),
                            r.Przydzial.PozycjaZlecenia.Symbol,
                            r.Przydzial.PozycjaZlecenia.Nazwa + (r.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + r.Przydzial.PozycjaZlecenia.KodDostawy + "]"),
                            "",
                            "",
                            0,
                            r.Pracownik == null ? "-" : r.Pracownik.ToString(),
                            r.Akceptowal == null ? "-" : r.Akceptowal.ToString(),
                            r.DataAkceptacji,
                            dokumenty_erp.Count(d => d.Id == r.Id_Dok_MM) == 1 ? dokumenty_erp.Single(d => d.Id == r.Id_Dok_MM).NrPelny : r.Uwagi.Contains("przesunięcie") ? "" : "(usunięto)",
                            r.Uwagi
                        });
                    }
                    // Clearing the columns and the data source before binding makes the grid
                    // regenerate its columns from the new table. The three modes build tables with
                    // different schemas.
                    this.adGridScheme1.GridControl.BeginUpdate();
                    this.adGridScheme1.GridView.Columns.Clear();
                    this.adGridScheme1.GridControl.DataSource = null;
                    this.adGridScheme1.GridControl.DataSource = dt;
                    // The entity column stays visible only in service mode.
                    if (!Ustawienia.Handler.TrybSerwisowy) this.adGridScheme1.UkryjCalkowicieKolumny(new Int32[] { 0 });
                    // Columns 5, 6 and 7 carry only the placeholder "", "" and 0 in this mode, so
                    // they are hidden completely rather than left for the user to show.
                    this.adGridScheme1.UkryjCalkowicieKolumny(new Int32[] { 5, 6, 7 });
                    // Column 10 is Data, and it is shown with date and time.
                    this.adGridScheme1.UstawTypDatyCzasu(new Int32[] { 10 });
                    // Column 7 is Ilość. It is typed as decimal even while hidden, so the settings
                    // match the item-line mode at the same index.
                    this.adGridScheme1.UstawTypDecimal(new Int32[] { 7 });
                    // Columns 4 and 6 are Wyrób gotowy and Nazwa elementu, and both are set as
                    // text columns.
                    this.adGridScheme1.UstawTypTekstowy(new Int32[] { 4, 6 });
                    // The column array and the filter array line up by position: Rodzaj with
                    // Filtr1, Pracownik with Filtr2, Magazynier with Filtr3, and Data with
                    // FiltrDaty1.
                    this.adGridScheme1.WylaczFiltry(
                        new Int32[] { 1, 8, 9, 10 },
                        new adKontrolki.GridScheme.adFiltr[] { adGridScheme1.Filtr1, adGridScheme1.Filtr2, adGridScheme1.Filtr3, adGridScheme1.FiltrDaty1 });
                    // Columns 3, 5 and 11 are Symbol wyrobu, Symbol elementu and Dokument MM.
                    // These are the field names the Ctrl+double-click handler looks for.
                    this.adGridScheme1.PodlinkujKolumny(new Int32[] { 3, 5, 11 });
                    // This ends the update begun before the rebind, so the grid redraws once with
                    // the new columns and settings.
                    this.adGridScheme1.GridControl.EndUpdate();
                }
            }
            else
            {
                // The load fills this through ref with item lines. Both the item-line mode and the
                // summed mode use it.
                adBazaPro.Encje.PozycjaRuchuMagazynowego[] ps = null;
                // The arguments are built exactly as for the movement-level load. Both modes must
                // keep reading the filters the same way.
                if (adBazaPro.Encje.PozycjaRuchuMagazynowego.Wczytaj_WgRudzajuIdPracownikaMagazynieraZOkresu(
                    ref ps,
                    Program.BazaProdukcji,
                    Program.BazaMagazyn,
                    Program.BazaKadry,
                    this.adGridScheme1.Filtr1.WybranaOpcja == null ? (adBazaPro.Encje.RodzajRuchuMagazynowego?)null : (adBazaPro.Encje.RodzajRuchuMagazynowego?)this.adGridScheme1.Filtr1.WybranaOpcja.Wartosc,
                    this.adGridScheme1.Filtr2.WybranaOpcja != null && this.adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && !(this.adGridScheme1.Filtr2.WybranaOpcja.Wartosc is int) ? (int?)((adBazaPro.Encje.Pracownik)this.adGridScheme1.Filtr2.WybranaOpcja.Wartosc).Id : null,
                    this.adGridScheme1.Filtr2.WybranaOpcja != null &&
                    this.adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null &&
                    this.adGridScheme1.Filtr2.WybranaOpcja.Wartosc is int ? (int)this.adGridScheme1.Filtr2.WybranaOpcja.Wartosc : 0,
                    this.adGridScheme1.Filtr3.WybranaOpcja == null ? null : (adBazaPro.Encje.Uzytkownik)this.adGridScheme1.Filtr3.WybranaOpcja.Wartosc,
                    this.adGridScheme1.FiltrDaty1,
                    this.buffor))
                {
                    // Value 1 gives one row per item line, and any other non-zero value gives the
                    // summed view.
                    if ((int)this.adGridScheme1.Filtr4.WybranaOpcja.Wartosc == 1)
                    {
                        // This has the same 13 columns in the same order as movement mode, but
                        // column 0 holds the item line. All formatting indices therefore match,
                        // and only the hiding of columns 5 to 7 is left out.
                        DataTable dt = new DataTable();
                        dt.Columns.Add("PozycjaRuchuMagazynowego", typeof(adBazaPro.Encje.PozycjaRuchuMagazynowego));
                        dt.Columns.Add("Rodzaj", typeof(String));
                        dt.Columns.Add("Przydział", typeof(String));
                        dt.Columns.Add("Symbol wyrobu", typeof(String));
                        dt.Columns.Add("Wyrób gotowy", typeof(String));
                        dt.Columns.Add("Symbol elementu", typeof(String));
                        dt.Columns.Add("Nazwa elementu", typeof(String));
                        dt.Columns.Add("Ilość", typeof(decimal));
                        dt.Columns.Add("Pracownik", typeof(string));
                        dt.Columns.Add("Magazynier", typeof(string));
                        dt.Columns.Add("Data", typeof(DateTime));
                        dt.Columns.Add("Dokument MM", typeof(String));
                        dt.Columns.Add("Uwagi", typeof(String));

                        // ZaladujRuchMagazynowy has to run first, because every selector after it
                        // reads p.RuchMagazynowy. Likewise ZaladujPrzydzialy comes before
                        // ZaladujPozycjaZlecenia, whose selector reads Przydzial.
                        buffor.ZaladujRuchMagazynowy(ps.Select(r => r.RuchMagazynowy_Id).ToArray());
                        tordeTo.Encje.IDokumentERP[] dokumenty_erp;
                        string numery_nieznane;
                        Program.BazaMagazyn.Dokumenty.PobierzDokumenty(out dokumenty_erp, ps.Select(r => r.RuchMagazynowy.Id_Dok_MM).ToArray(), out numery_nieznane);
                        // Component goods are preloaded by Id_tw. GetTowarGT in the loop returns
                        // null for any id that did not load, which gives the "---" cells.
                        buffor.ZaladujTowaryGT(ps.Select(r => r.Id_tw).ToArray());
                        buffor.ZaladujPrzydzialy(ps.Select(r => r.RuchMagazynowy.Przydzial_Id).ToArray());
                        buffor.ZaladujPozycjaZlecenia(ps.Select(r => r.RuchMagazynowy.Przydzial.PozycjaZlecenia_Id).ToArray());
                        buffor.ZaladujPracownik(ps.Select(r => r.RuchMagazynowy.Pracownik_Id).ToArray());
                        // Preloaded so that Pracownik and Akceptowal on each parent movement can
                        // be read in the loop without further queries.
                        buffor.ZaladujUzytkownik(ps.Select(r => r.RuchMagazynowy.Akceptowal_Id).ToArray());
                        // Lines with zero quantity are skipped. Summed mode applies the same test
                        // both when choosing rows and when summing.
                        foreach(adBazaPro.Encje.PozycjaRuchuMagazynowego p in ps.Where(r => r.Ilosc != 0).OrderBy(r => r.RuchMagazynowy.DataAkceptacji))
                        {
                            // A "[code]" suffix is added to the element name only when the
                            // component is a finished product and the delivery code is not empty.
                            // A component missing from the buffer shows "---".
                            dt.Rows.Add(new Object[] {
                                p,
                                adBazaPro.Encje.ExRodzajRuchuMagazynowego.GetNapis(p.RuchMagazynowy.Rodzaj),
                                p.RuchMagazynowy.Przydzial.ToString(),
                                p.RuchMagazynowy.Przydzial.PozycjaZlecenia.Symbol,
                                p.RuchMagazynowy.Przydzial.PozycjaZlecenia.Nazwa + (p.RuchMagazynowy.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.RuchMagazynowy.Przydzial.PozycjaZlecenia.KodDostawy + "]"),
                                this.buffor.GetTowarGT(p.Id_tw) == null ? "---" : this.buffor.GetTowarGT(p.Id_tw).Symbol,
                                this.buffor.GetTowarGT(p.Id_tw) == null ? "---" : this.buffor.GetTowarGT(p.Id_tw).Nazwa + (this.buffor.GetTowarGT(p.Id_tw).Rodzaj == tordeTo.Encje.RodzajTowaruERP.KompletNajwyzszegoPoziomu && p.RuchMagazynowy.Przydzial.PozycjaZlecenia.KodDostawy != "" ? " [" + p.RuchMagazynowy.Przydzial.PozycjaZlecenia.KodDostawy + "]" : ""),
                                p.Ilosc,
                                p.RuchMagazynowy.Pracownik == null ? "-" : p.RuchMagazynowy.Pracownik.ToString(),
                                p.RuchMagazynowy.Akceptowal == null ? "-" : p.RuchMagazynowy.Akceptowal.ToString(),
                                p.RuchMagazynowy.DataAkceptacji,
                                dokumenty_erp.Count(d => d.Id == p.RuchMagazynowy.Id_Dok_MM) == 1 ? dokumenty_erp.Single(d => d.Id == p.RuchMagazynowy.Id_Dok_MM).NrPelny : p.RuchMagazynowy.Uwagi.Contains("przesunięcie") ? "" : "(usunięto)",
                                p.RuchMagazynowy.Uwagi
                            });
                        }
                        this.adGridScheme1.GridControl.BeginUpdate();
                        this.adGridScheme1.GridView.Columns.Clear();
                        this.adGridScheme1.GridControl.DataSource = null;
                        this.adGridScheme1.GridControl.DataSource = dt;
                        // Unlike movement mode, columns 5 to 7 stay visible here, because each row
                        // carries real element data and a quantity.
                        if (!Ustawienia.Handler.TrybSerwisowy) this.adGridScheme1.UkryjCalkowicieKolumny(new Int32[] { 0 });
                        this.adGridScheme1.UstawTypDatyCzasu(new Int32[] { 10 });
                        this.adGridScheme1.UstawTypDecimal(new Int32[] { 7 });
                        this.adGridScheme1.UstawTypTekstowy(new Int32[] { 4, 6 });
                        // This uses the same column-to-filter pairing as movement mode (1, 8, 9
                        // and 10), which works because the columns sit at the same indices.
                        this.adGridScheme1.WylaczFiltry(
                            new Int32[] { 1, 8, 9, 10 },
                            new adKontrolki.GridScheme.adFiltr[] { adGridScheme1.Filtr1, adGridScheme1.Filtr2, adGridScheme1.Filtr3, adGridScheme1.FiltrDaty1 });
                        // The link columns are Symbol wyrobu, Symbol elementu and Dokument MM. All
                        // three are handled by the item-line branch of the click handler.
                        this.adGridScheme1.PodlinkujKolumny(new Int32[] { 3, 5, 11 });
                        this.adGridScheme1.GridControl.EndUpdate();
                    }
                    else
                    {
                        // Summed mode keys each row on (movement kind, IdTw_Sub of the order
                        // line's product, component Id_tw) and keeps the keys already emitted
                        // here. Only the first line for a key, in date order, adds a row, so the
                        // product symbol and name come from that first line. Orders for the same
                        // product merge into one row.
                        List<Tuple<adBazaPro.Encje.RodzajRuchuMagazynowego, int, int>> zaladowane = new List<Tuple<adBazaPro.Encje.RodzajRuchuMagazynowego, int, int>>();
                        // The summed table has 8 columns, and column 0 keeps the first line of
                        // each group so the click handler still finds an item line.
                        DataTable dt = new DataTable();
                        dt.Columns.Add("PozycjaRuchuMagazynowego", typeof(adBazaPro.Encje.PozycjaRuchuMagazynowego));
                        dt.Columns.Add("Rodzaj", typeof(String));
                        dt.Columns.Add("Symbol wyrobu", typeof(String));
                        dt.Columns.Add("Wyrób gotowy", typeof(String));
                        dt.Columns.Add("Symbol elementu", typeof(String));
                        dt.Columns.Add("Nazwa elementu", typeof(String));
                        dt.Columns.Add("Ilość", typeof(decimal));
                        // This table drops Przydział, Pracownik, Magazynier, Data and Dokument MM,
                        // so the indices below shift. Ilość is 6, Wystąpień is 7, and the links
                        // are 2 and 4. For the same reason, worker and user data are not loaded in
                        // this mode.
                        dt.Columns.Add("Wystąpień", typeof(Int32));

                        // Parent movements must be in the buffer before the selectors below read
                        // p.RuchMagazynowy and its Przydzial.
                        buffor.ZaladujRuchMagazynowy(ps.Select(r => r.RuchMagazynowy_Id).ToArray());
                        tordeTo.Encje.IDokumentERP[] dokumenty_erp;
                        string numery_nieznane;
                        Program.BazaMagazyn.Dokumenty.PobierzDokumenty(out dokumenty_erp, ps.Select(r => r.RuchMagazynowy.Id_Dok_MM).ToArray(), out numery_nieznane);
                        buffor.ZaladujTowaryGT(ps.Select(r => r.Id_tw).ToArray());
                        buffor.ZaladujPrzydzialy(ps.Select(r => r.RuchMagazynowy.Przydzial_Id).ToArray());
                        buffor.ZaladujPozycjaZlecenia(ps.Select(r => r.RuchMagazynowy.Przydzial.PozycjaZlecenia_Id).ToArray());
                        // This uses the same non-zero filter and date order as the item-line mode,
                        // so the first line seen for a key is the earliest accepted one.
                        foreach(adBazaPro.Encje.PozycjaRuchuMagazynowego p in ps.Where(r => r.Ilosc != 0).OrderBy(r => r.RuchMagazynowy.DataAkceptacji))
                        {
                            // A linear search of the emitted keys. For example, take lines A
                            // (issue, product 10, element 5, quantity 2), B (issue, 10, 5, 3), C
                            // (receipt, 10, 5, 4) and D (issue, 10, 5, 0). D is dropped by the
                            // filter. A adds the key (issue, 10, 5) with 5 and 2, B is skipped,
                            // and C adds (receipt, 10, 5) with 4 and 1.
                            if (zaladowane.Count(o =>
                                o.Item1 == p.RuchMagazynowy.Rodzaj &&
                                o.Item2 == p.RuchMagazynowy.Przydzial.PozycjaZlecenia.IdTw_Sub &&
                                o.Item3 == p.Id_tw
                            ) == 0)
                            {
                                // Ilość sums every non-zero line with the same key, and Wystąpień
                                // counts them. For example, lines of 2, 3 and -1 for one key give
                                // a single row with 5 and 3.
                                dt.Rows.Add(new Object[] {
                                    p,
                                    adBazaPro.Encje.ExRodzajRuchuMagazynowego.GetNapis(p.RuchMagazynowy.Rodzaj),
                                    p.RuchMagazynowy.Przydzial.PozycjaZlecenia.Symbol,
                                    p.RuchMagazynowy.Przydzial.PozycjaZlecenia.Nazwa,
                                    this.buffor.GetTowarGT(p.Id_tw) == null ? "---" : this.buffor.GetTowarGT(p.Id_tw).Symbol,
                                    this.buffor.GetTowarGT(p.Id_tw) == null ? "---" : this.buffor.GetTowarGT(p.Id_tw).Nazwa,
                                    ps.Where(r => r.Ilosc != 0).Where(r => r.RuchMagazynowy.Rodzaj == p.RuchMagazynowy.Rodzaj && r.RuchMagazynowy.Przydzial.PozycjaZlecenia.IdTw_Sub == p.RuchMagazynowy.Przydzial.PozycjaZlecenia.IdTw_Sub && r.Id_tw == p.Id_tw).Sum(r => r.Ilosc),
                                    ps.Where(r => r.Ilosc != 0).Where(r => r.RuchMagazynowy.Rodzaj == p.RuchMagazynowy.Rodzaj && r.RuchMagazynowy.Przydzial.PozycjaZlecenia.IdTw_Sub == p.RuchMagazynowy.Przydzial.PozycjaZlecenia.IdTw_Sub && r.Id_tw == p.Id_tw).Count()
                                });
                                // The key is recorded right after its row is added, so later lines
                                // with the same kind, product and element are skipped.
                                zaladowane.Add(new Tuple<adBazaPro.Encje.RodzajRuchuMagazynowego, int, int>(
                                    p.RuchMagazynowy.Rodzaj,
                                    p.RuchMagazynowy.Przydzial.PozycjaZlecenia.IdTw_Sub,
                                    p.Id_tw
                                ));
                            }
                        }
                        this.adGridScheme1.GridControl.BeginUpdate();
                        this.adGridScheme1.GridView.Columns.Clear();
                        this.adGridScheme1.GridControl.DataSource = null;
                        this.adGridScheme1.GridControl.DataSource = dt;
                        if (!Ustawienia.Handler.TrybSerwisowy) this.adGridScheme1.UkryjCalkowicieKolumny(new Int32[] { 0 });
                        // Column 6 is Ilość here, not 7, because this table leaves out Przydział
                        // and the four columns after Ilość.
                        this.adGridScheme1.UstawTypDecimal(new Int32[] { 6 });
                        // Column 7 is Wystąpień, the count of non-zero lines in the group. It is
                        // shown as an integer.
                        this.adGridScheme1.UstawTypInteger(new Int32[] { 7 });
                        // Columns 3 and 5 are Wyrób gotowy and Nazwa elementu in this layout.
                        // Neither name gets the delivery-code suffix in summed mode.
                        this.adGridScheme1.UstawTypTekstowy(new Int32[] { 3, 5 });
                        // Only Rodzaj (column 1) is paired with its filter, because this table has
                        // no worker, user or date columns for Filtr2, Filtr3 or FiltrDaty1.
                        this.adGridScheme1.WylaczFiltry(
                            new Int32[] { 1 },
                            new adKontrolki.GridScheme.adFiltr[] { adGridScheme1.Filtr1 });
                        // Columns 2 and 4 are Symbol wyrobu and Symbol elementu, which the
                        // item-line branch of the click handler opens as goods previews.
                        this.adGridScheme1.PodlinkujKolumny(new Int32[] { 2, 4 });
                        this.adGridScheme1.GridControl.EndUpdate();
                    }
                }
            }
            // This runs after any of the three branches, and also when a load returned false, so
            // it always pairs with the ZalpamietajUklad call above.
            this.adGridScheme1.PrzywrocUklad();
        }

        /// <summary>
        /// InitializeComponent attaches this to RowCellStyle. Its body is empty, so cells keep the
        /// appearance set in the designer.
        /// </summary>
        private void adGridScheme1_GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
        }

        /// <summary>
        /// InitializeComponent attaches this to CustomDrawCell. The body is empty and sets nothing,
        /// so cells are drawn by the view's own drawing.
        /// </summary>
        private void adGridScheme1_GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
        }

        /// <summary>
        /// Only a non-null components container is disposed here. The grid control belongs to the
        /// Controls collection, and base.Dispose handles it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid scheme and sets the captions and positions of its filters, hiding
        /// Filtr5, FiltrDaty2 and FiltrDaty3. It makes the view read-only without row adding or
        /// deleting, with multi-select, an always-on find panel and a footer. It attaches the three
        /// view handlers and ZaladujListe. FiltryWczytane starts false, so the first reload adds
        /// the filter options.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(R_RaportWydanNaProdukcje));
            this.adGridScheme1 = new adKontrolkiADVv2.adGridSchemeAdv();
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).BeginInit();
            this.SuspendLayout();
            // 
            // adGridScheme1
            // 
            this.adGridScheme1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.adGridScheme1.Filtr1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr1.Name = "adFiltr1";
            this.adGridScheme1.Filtr1.Napis = "rodzaju:";
            this.adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
            this.adGridScheme1.Filtr1.NapisWartości = "(dowolnego)";
            this.adGridScheme1.Filtr1.Size = new System.Drawing.Size(131, 14);
            this.adGridScheme1.Filtr1.TabIndex = 0;
            this.adGridScheme1.Filtr1.WartoscDefault = null;
            // 
            // 
            // 
            this.adGridScheme1.Filtr2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr2.Location = new System.Drawing.Point(131, 3);
            this.adGridScheme1.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr2.Name = "adFiltr2";
            this.adGridScheme1.Filtr2.Napis = ", pracownika:";
            this.adGridScheme1.Filtr2.NapisDefault = "(dowolnego)";
            this.adGridScheme1.Filtr2.NapisWartości = "(dowolnego)";
            this.adGridScheme1.Filtr2.Size = new System.Drawing.Size(156, 14);
            this.adGridScheme1.Filtr2.TabIndex = 1;
            this.adGridScheme1.Filtr2.WartoscDefault = null;
            // 
            // 
            // 
            this.adGridScheme1.Filtr3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr3.Location = new System.Drawing.Point(287, 3);
            this.adGridScheme1.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr3.Name = "adFiltr3";
            this.adGridScheme1.Filtr3.Napis = ", przez magazyniera:";
            this.adGridScheme1.Filtr3.NapisDefault = "(dowolnego)";
            this.adGridScheme1.Filtr3.NapisWartości = "(dowolnego)";
            this.adGridScheme1.Filtr3.Size = new System.Drawing.Size(192, 14);
            this.adGridScheme1.Filtr3.TabIndex = 1;
            this.adGridScheme1.Filtr3.WartoscDefault = null;
            // 
            // 
            // 
            this.adGridScheme1.Filtr4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr4.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr4.Location = new System.Drawing.Point(479, 3);
            this.adGridScheme1.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr4.Name = "adFiltr4";
            this.adGridScheme1.Filtr4.Napis = ", rozbij na pozycje:";
            this.adGridScheme1.Filtr4.NapisDefault = "nie";
            this.adGridScheme1.Filtr4.NapisWartości = "nie";
            this.adGridScheme1.Filtr4.Size = new System.Drawing.Size(136, 14);
            this.adGridScheme1.Filtr4.TabIndex = 1;
            this.adGridScheme1.Filtr4.WartoscDefault = null;
            // 
            // 
            // 
            this.adGridScheme1.Filtr5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr5.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr5.Location = new System.Drawing.Point(406, 3);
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
            // 
            // 
            this.adGridScheme1.FiltrDaty1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty1.Name = "adFiltrDaty1";
            this.adGridScheme1.FiltrDaty1.Napis = "z okresu:";
            this.adGridScheme1.FiltrDaty1.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty1.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty1.Size = new System.Drawing.Size(123, 14);
            this.adGridScheme1.FiltrDaty1.TabIndex = 0;
            this.adGridScheme1.FiltrDaty1.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // 
            // 
            this.adGridScheme1.FiltrDaty2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty2.Location = new System.Drawing.Point(71, 3);
            this.adGridScheme1.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty2.Name = "adFiltrDaty2";
            this.adGridScheme1.FiltrDaty2.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty2.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty2.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty2.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme1.FiltrDaty2.TabIndex = 0;
            this.adGridScheme1.FiltrDaty2.Visible = false;
            this.adGridScheme1.FiltrDaty2.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // 
            // 
            this.adGridScheme1.FiltrDaty3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty3.Location = new System.Drawing.Point(149, 3);
            this.adGridScheme1.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty3.Name = "adFiltrDaty3";
            this.adGridScheme1.FiltrDaty3.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty3.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme1.FiltrDaty3.TabIndex = 0;
            this.adGridScheme1.FiltrDaty3.Visible = false;
            this.adGridScheme1.FiltrDaty3.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            this.adGridScheme1.FiltryWczytane = false;
            // 
            // 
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
            // 
            // 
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
            this.adGridScheme1.GridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.adGridScheme1_GridView_CustomDrawCell);
            this.adGridScheme1.GridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.adGridScheme1_GridView_RowCellStyle);
            this.adGridScheme1.HasloWiki = null;
            this.adGridScheme1.Licznik = true;
            this.adGridScheme1.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme1.Name = "adGridScheme1";
            this.adGridScheme1.NapisFiltrów = "Ruch magazynowy";
            // 
            // 
            // 
            this.adGridScheme1.Save.Grid = null;
            this.adGridScheme1.Save.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme1.Save.Margin = new System.Windows.Forms.Padding(0);
            this.adGridScheme1.Save.Name = "adSave1";
            this.adGridScheme1.Save.Size = new System.Drawing.Size(24, 25);
            this.adGridScheme1.Save.TabIndex = 4;
            this.adGridScheme1.Size = new System.Drawing.Size(1000, 600);
            this.adGridScheme1.SufixUkladu = "";
            this.adGridScheme1.TabIndex = 4;
            this.adGridScheme1.ZamienFiltry = false;
            this.adGridScheme1.ZapisFiltrow = true;
            this.adGridScheme1.ZaladujListe += new System.EventHandler(this.adGridScheme1_ZaladujListe);
            // 
            // R_RaportWydanNaProdukcje
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.adGridScheme1);
            this.Name = "R_RaportWydanNaProdukcje";
            this.Size = new System.Drawing.Size(1000, 600);
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
