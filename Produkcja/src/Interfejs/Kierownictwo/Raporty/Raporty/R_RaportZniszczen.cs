/*
 * Builds a report grid of parts destroyed in production. Each ZaladujListe event sets up the
 * filter options on the first load, reads the matching productions with their rejects, the RW
 * document of each production and, if asked, leftover lists. It then writes them into one freshly
 * built DataTable and rebinds the grid. The buffor entity cache and the cenaTw price map are
 * shared across loads and emptied at the start of each one. RowCellStyle and RowCellClick later
 * read that table back by column position and column name, so all three methods depend on one
 * column layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using adBazaProdukcja.Encje;
using tordeTo.Encje;
using Produkcja.Interfejs.Kontrolki;
using DevExpress.XtraGrid.Views.Grid;


namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    
    /// <summary>
    /// Report of parts destroyed during assembly. It lists technical rejects per production, the
    /// lines of their RW documents and, optionally, leftover lists. Each ZaladujListe rebuilds one
    /// DataTable from these.
    /// </summary>
    public class R_RaportZniszczen : UserControl
    {
        #region Statyczne

        /// <summary>
        /// Static, so the image, header, description and help key can be read without creating the
        /// control.
        /// </summary>
        public static Image Obrazek = Properties.Resources.registry_editor;
        public static String Naglowek = "Raport detali zniszczonych";
        public static String Opis = "Zestawienie danych na temat ilości oraz poniesionych kosztów na detalach, które zostały zniszczone podczas montowania przez pracowników.";
        public static String HasloPomocy = "Raport_detali_zniszczonych";

        #endregion
        #region Konstruktor

        public R_RaportZniszczen()
        {
            // Creates adGridScheme1 and attaches ZaladujListe, RowCellClick and RowCellStyle, so
            // it has to run before anything touches the grid.
            InitializeComponent();

            // buffor caches entities from the three databases. It is also handed to the worker
            // filter loader and to the production query.
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            // Starts empty and is filled item by item during a load.
            cenaTw = new Dictionary<Int32, Decimal>();
        }

        #endregion
        #region Wlasciwosci

        /// <summary>
        /// Lives as long as the control and is reset, not replaced, on each load; GetDokumentGT and
        /// GetTowarGT read RW documents and items through it.
        /// </summary>
        private _Buffor buffor;
        /// <summary>
        /// Maps an item Id to its net price for the current load; a stored 0 means the price could
        /// not be fetched.
        /// </summary>
        private Dictionary<Int32, Decimal> cenaTw;

        #endregion
        #region Metody

        /// <summary>
        /// Acts only on Ctrl+double-click, and what opens depends on column 0. A leftover-list line
        /// opens its item or document. A reject can also open the product or the production result.
        /// Rows with null in column 0 open nothing. Any exception is swallowed, so a failed preview
        /// shows nothing.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                // The event args are cast to MouseEventArgs to read the click count, and 2 marks a
                // double click; single clicks fall through and do nothing.
                if (((System.Windows.Forms.MouseEventArgs)(e)).Clicks == 2)
                {

                    // If no data row comes back for the handle, the access to dRow.Row throws and
                    // the catch ends the handler.
                    System.Data.DataRowView dRow = (System.Data.DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);

                    // Leftover-list rows store their document line in column 0, so this branch
                    // serves them.
                    if (dRow.Row.ItemArray[0] is IPozycjaDokumentuERP)
                    {

                        IPozycjaDokumentuERP pozDok = (IPozycjaDokumentuERP)dRow.Row.ItemArray[0];

                        // ModifierKeys is read when the event fires, so Ctrl must still be held on
                        // the second click.
                        if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control)
                        {
                            if (e.Column.FieldName == "Symbol elementu")
                            {
                                // Opens the item preview for the line's Towar_Id from the
                                // warehouse database.
                                adKontrolkiADVv2.adPodgladTowaru.PopUp(pozDok.Towar_Id, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                                return;
                            }
                            if (e.Column.FieldName == "Dokument RW")
                            {
                                // Magazynowy supplies the number for the title; without it nothing
                                // opens.
                                if (pozDok.Magazynowy != null)
                                    adKontrolkiADVv2.adPodgladDokumentu.PopUp(pozDok.Magazynowy_Id, "Dokument: " + pozDok.Magazynowy.NrPelny, Program.BazaMagazyn.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                // Returns whether or not a preview opened, so the reject branch is
                                // not tried for this click.
                                return;
                            }

                        }

                    }

                    // Reject rows store the OdrzutProdukcji itself in column 0.
                    if (dRow.Row.ItemArray[0] is OdrzutProdukcji)
                    {

                        OdrzutProdukcji odrzut = (OdrzutProdukcji)dRow.Row.ItemArray[0];

                        if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control)
                        {
                            if (e.Column.FieldName == "Symbol wyrobu")
                            {
                                // The product Id is reached through Produkcja, Przydzial and
                                // PozycjaZlecenia; a null anywhere on that chain throws and is
                                // swallowed.
                                adKontrolkiADVv2.adPodgladTowaru.PopUp(odrzut.Produkcja.Przydzial.PozycjaZlecenia.IdTw_Sub, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                                return;
                            }
                            if (e.Column.FieldName == "Symbol elementu")
                            {
                                adKontrolkiADVv2.adPodgladTowaru.PopUp(odrzut.Id_tw, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                                return;
                            }
                            if (e.Column.FieldName == "Wynik produkcji")
                            {
                                // Opens the production preview by the reject's Produkcja_Id, the
                                // same production the row's "Wynik produkcji" text names.
                                Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji.F_PodgladProdukcji.PopUp(odrzut.Produkcja_Id);
                                return;
                            }
                            if (e.Column.FieldName == "Dokument RW")
                            {
                                IDokumentERP tmpDok;
                                String nrDok;
                                // The document is read only to get its number for the title; if it
                                // is not found, nothing opens.
                                Program.BazaMagazyn.Dokumenty.PobierzDokument(out tmpDok, out nrDok, odrzut.Produkcja.Id_Dok_RW_odrzuty);
                                if (tmpDok != null)
                                {
                                    adKontrolkiADVv2.adPodgladDokumentu.PopUp(odrzut.Produkcja.Id_Dok_RW_odrzuty, "Dokument: " + tmpDok.NrPelny, Program.BazaMagazyn.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                    return;
                                }

                            }
                        }

                    }


                }
            }
            catch { }
        }

        #endregion
        #region Funkcjonalność

        /// <summary>
        /// Rebuilds the whole report in this order: reset caches, set up filters once, read
        /// leftover lists, read productions, fill the rows, rebind the grid. It runs from the
        /// grid's ZaladujListe event and, being public, can also be called directly.
        /// </summary>
        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // Caches are emptied on every load so that prices and documents are read fresh.
            buffor.WyczyscBufory(false, false);
            cenaTw.Clear();

            // Options are added only on the first load, and FiltryWczytane keeps reloads from
            // adding them twice. The defaults are: last month, positions without removed ones, and
            // leftover lists included.
            if (!adGridScheme1.FiltryWczytane)
            {
                adGridScheme1.FiltrDaty1.Visible = true;
                adGridScheme1.FiltrDaty1.UstawWartosc(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Ostatnie30Dni, true);
                adGridScheme1.FiltrDaty1.OpcjaDomyslna = adGridScheme1.FiltrDaty1.WybranaOpcja;

                // Filtr1 is filled by the shared worker loader. Its values are either Pracownik
                // objects or Int32 codes, and the code below tells these apart by type.
                Produkcja.Interfejs.Kontrolki.Inne.ZaladujFiltrPracownikow(adGridScheme1.Filtr1, -1, buffor);

                // Filtr2 values are RodzajPozycjiZnisczonej and are unboxed back to that type in
                // the row filters, so any option added here must carry that type.
                adGridScheme1.Filtr2.NapisDefault = "(wszystkie)";
                adGridScheme1.Filtr2.WartoscDefault = RodzajPozycjiZnisczonej.Wszystkie;
                adGridScheme1.Filtr2.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("bez usuniętych", RodzajPozycjiZnisczonej.BezUsunietych), false, false, -1);
                adGridScheme1.Filtr2.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("tylko z produkji", RodzajPozycjiZnisczonej.TylkoZProdukcji), false, false, -1);
                adGridScheme1.Filtr2.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("tylko usunięte i dopisane", RodzajPozycjiZnisczonej.TylkoUsunieteIDodane), false, false, -1);
                // The starting selection is BezUsunietych, not the Wszystkie default value.
                adGridScheme1.Filtr2.UstawWartoscEquals(RodzajPozycjiZnisczonej.BezUsunietych, true);
                adGridScheme1.Filtr2.OpcjaDomyslna = adGridScheme1.Filtr2.WybranaOpcja;

                // Filtr3 values are unboxed to Boolean further down, so every option here must
                // hold a bool.
                adGridScheme1.Filtr3.NapisDefault = "(tak)";
                adGridScheme1.Filtr3.WartoscDefault = true;
                adGridScheme1.Filtr3.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("nie", false), false, false, -1);
                adGridScheme1.Filtr3.UstawWartoscEquals(true, true);
                adGridScheme1.Filtr3.OpcjaDomyslna = adGridScheme1.Filtr3.WybranaOpcja;

                adGridScheme1.FiltryWczytane = true;
            }

            // Stays null unless leftover lists are requested and one of the reads below fills it.
            adBazaProdukcja.Encje.WykazElementow[] wykazy = null;
            // Leftover lists are read only when Filtr3 is true. Otherwise wykazy stays null and
            // the list section is skipped.
            if (adGridScheme1.Filtr3.WybranaOpcja != null && (Boolean)adGridScheme1.Filtr3.WybranaOpcja.Wartosc == true)
            {
                DateTime odDnia;
                DateTime doDnia;
                // When the date filter gives no range, lists are read only for the Wszystkie
                // option. Any other option leaves wykazy null.
                if (adGridScheme1.FiltrDaty1.ZakresDat(out odDnia, out doDnia))
                {
                    // Reads the lists straight from the three databases for the range; buffor is
                    // not used here.
                    adBazaProdukcja.Encje.WykazElementow.WczytajWykazyZzakresu(out wykazy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, odDnia, doDnia, null);
                }
                else
                {
                    // Dowolny, meaning no date limit, is the option tested; it reads every list
                    // with no date bound.
                    if ((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)adGridScheme1.FiltrDaty1.WybranaOpcja.Wartosc == adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)
                    {
                        adBazaProdukcja.Encje.WykazElementow.WczytajWszystkie(out wykazy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
                    }
                }

                if (wykazy != null)
                {
                    // Filtr1 holds either a Pracownik, which filters by Id, or an Int32, where 1
                    // keeps active workers and 2 inactive ones. Null or any other number keeps
                    // all. The same value is split and passed to the production query below.
                    if (adGridScheme1.Filtr1.WybranaOpcja != null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc != null && !(adGridScheme1.Filtr1.WybranaOpcja.Wartosc is Int32))
                        wykazy = wykazy.Where(w => w.Pracownik_Id == ((adBazaProdukcja.Encje.Pracownik)adGridScheme1.Filtr1.WybranaOpcja.Wartosc).Id).ToArray();
                    else
                    {
                        Int32 tmp = (adGridScheme1.Filtr1.WybranaOpcja != null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc != null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc is Int32 ? (Int32)adGridScheme1.Filtr1.WybranaOpcja.Wartosc : 0);
                        // The activity filters read w.Pracownik. The Id filter above uses only
                        // Pracownik_Id.
                        if (tmp == 1)
                            wykazy = wykazy.Where(w => w.Pracownik.Aktywny).ToArray();
                        if (tmp == 2)
                            wykazy = wykazy.Where(w => w.Pracownik.Aktywny == false).ToArray();
                    }
                }
            }


            Dictionary<Int32, IDokumentERP> gtDokumenty = new Dictionary<Int32, IDokumentERP>();
            // Filled through ref by the call below with productions and their rejects, chosen by
            // worker and by the date filter.
            adBazaProdukcja.Encje.Produkcja[] prod = null;


            // Saves the layout before the columns are rebuilt. PrzywrocUklad runs even when
            // loading returns false, and the previous data then stays in the grid.
            adGridScheme1.ZalpamietajUklad();
            // The worker filter is passed as two arguments: a Pracownik or null, and the Int32
            // code or 0. The date filter control is passed whole. A false result skips the whole
            // table build.
            if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdPracownikaDataFinalizacjiZOdrzutami(ref prod, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, adGridScheme1.Filtr1.WybranaOpcja != null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc != null && !(adGridScheme1.Filtr1.WybranaOpcja.Wartosc is Int32) ? (adBazaProdukcja.Encje.Pracownik)adGridScheme1.Filtr1.WybranaOpcja.Wartosc : null, adGridScheme1.Filtr1.WybranaOpcja != null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc != null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc is Int32 ? (Int32)adGridScheme1.Filtr1.WybranaOpcja.Wartosc : 0, adGridScheme1.FiltrDaty1, buffor))
            {

                // The index-based grid setup below, column 10 in RowCellStyle and the FieldName
                // checks in RowCellClick all depend on these positions and names. Column 0 holds
                // the source object (a reject, an RW line or null) and is hidden outside service
                // mode.
                DataTable dt = new DataTable();
                // Typed Object so it can hold a reject, a document line or null; both handlers
                // test the runtime type of this value.
                dt.Columns.Add("Odrzut", typeof(System.Object));
                dt.Columns.Add("Pracownik", typeof(System.String));
                dt.Columns.Add("Wynik produkcji", typeof(System.String));
                dt.Columns.Add("Data", typeof(System.DateTime));
                dt.Columns.Add("Symbol wyrobu", typeof(System.String));
                dt.Columns.Add("Nazwa wyboru", typeof(System.String));
                dt.Columns.Add("Symbol elementu", typeof(System.String));
                dt.Columns.Add("Nazwa elementu", typeof(System.String));
                // Columns 8 to 11 describe the reject in the item's unit, and columns 12 to 15
                // describe the matching RW lines.
                dt.Columns.Add("Ilość szt.", typeof(System.Decimal));
                dt.Columns.Add("Jm", typeof(System.String));
                dt.Columns.Add("Cena Netto", typeof(System.Decimal));
                dt.Columns.Add("Suma", typeof(System.Decimal));
                dt.Columns.Add("Ilość szt. dok.", typeof(System.Decimal));
                dt.Columns.Add("Jm  dok.", typeof(System.String));
                dt.Columns.Add("Cena Netto  dok.", typeof(System.Decimal));
                dt.Columns.Add("Suma  dok.", typeof(System.Decimal));
                // Text, because besides a document number it can carry the placeholders "(brak)"
                // and "(usunięty)".
                dt.Columns.Add("Dokument RW", typeof(System.String));
                dt.Columns.Add("Uwagi", typeof(System.String));

                // Assignments must be loaded before order positions, because the second call reads
                // p.Przydzial of every production.
                buffor.ZaladujPrzydzialy(prod.Select(p => p.Przydzial_Id).ToArray());
                buffor.ZaladujPozycjaZlecenia(prod.Select(p => p.Przydzial.PozycjaZlecenia_Id).ToArray());
                foreach (adBazaProdukcja.Encje.Produkcja p in prod)
                {
                    // Only technical rejects are listed, and RW lines are read inside this loop. A
                    // production without technical rejects adds no rows, not even its RW lines.
                    foreach (adBazaProdukcja.Encje.OdrzutProdukcji o in p.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony))
                    {

                        // Looked up by the production's Id_Dok_RW_odrzuty for each reject; null
                        // when the production has no such document or it cannot be read.
                        IDokumentERP dok = buffor.GetDokumentGT(p.Id_Dok_RW_odrzuty);

                        // RW-only lines are added only on the production's first technical reject,
                        // so they appear once per production and not once per reject.
                        if (dok != null && o == p.OdrzutyProdukcji.First(x => x.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony))
                        {
                            foreach (IPozycjaDokumentuERP pozRW in dok.PozycjeDokumentu)
                            {
                                // An RW line whose item has no reject of any kind in this
                                // production was added on the document itself. Its row has null in
                                // column 0 and zero reject quantity, price and value.
                                if (p.OdrzutyProdukcji.Count(odr => odr.Id_tw == pozRW.Towar_Id) == 0)
                                {
                                    // RW-only lines are listed for Wszystkie, BezUsunietych and
                                    // TylkoUsunieteIDodane. They are hidden for TylkoZProdukcji or
                                    // when no option is selected.
                                    if (adGridScheme1.Filtr2.WybranaOpcja != null && (!((RodzajPozycjiZnisczonej)adGridScheme1.Filtr2.WybranaOpcja.Wartosc != RodzajPozycjiZnisczonej.BezUsunietych
                                    && (RodzajPozycjiZnisczonej)adGridScheme1.Filtr2.WybranaOpcja.Wartosc != RodzajPozycjiZnisczonej.TylkoUsunieteIDodane) || (RodzajPozycjiZnisczonej)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == RodzajPozycjiZnisczonej.Wszystkie))
                                    {
                                        // The document quantity is cut, not rounded, to three
                                        // decimals: 2.34567 gives 2345, then 2.345. The Int32 step
                                        // throws OverflowException above about 2147483.
                                        dt.Rows.Add(null, p.Pracownik.ToString(), p.Przydzial.ToString(), p.DataFinalizacji
                                                 , p.Przydzial.PozycjaZlecenia.Symbol, p.Przydzial.PozycjaZlecenia.Nazwa + (p.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.Przydzial.PozycjaZlecenia.KodDostawy + "]")
                                                 , pozRW.Towar.Symbol, pozRW.Towar.Nazwa + (pozRW.NumerSeryjny == "" ? "" : " [" + pozRW.NumerSeryjny + "]")
                                                 , 0, "-", 0, 0, ((Decimal)(Int32)(pozRW.IloscMagazynowa * 1000m) / 1000m), pozRW.Jm
                                                 , pozRW.CenaNetto, pozRW.WartoscNetto
                                                 , dok.NrPelny, pozRW.Opis);
                                    }
                                }
                            }

                        }

                    {
                        // A reject whose item cannot be found adds no row.
                        ITowarERP n = buffor.GetTowarGT(o.Id_tw);

                        // If RW has several lines for the item, quantity and value are summed,
                        // while Jm, price and remark come from the first line. With no matching
                        // line the document columns show 0 or "-" and the remark comes from the
                        // reject. With no document the RW column reads "(brak)" for a Wykonana
                        // production and "(usunięty)" otherwise.
                        if (n != null)
                        {
                            // The reject quantity is divided by PrzelicznikJm to express it in
                            // n.Jm, and the value is cena times that. For example, 12 at
                            // PrzelicznikJm 4 and cena 2.50 gives 3 and 7.50.
                            Decimal cena;
                            
                            // Prices are fetched once per item per load and kept in cenaTw. A
                            // failed fetch is stored as 0, so it is not retried until the next
                            // load, and the row turns pink.
                            if (!cenaTw.ContainsKey(n.Id))
                            {
                                // The price is fetched by o.Id_tw but stored under n.Id, the Id of
                                // the item returned for that reject.
                                if (!Program.BazaMagazyn.PobierzCeneTowaru(o.Id_tw, out cena)) cena = 0;
                                cenaTw.Add(n.Id, cena);
                            }
                            else cena = cenaTw[n.Id];

                            // Shows a reject row according to Filtr2, where "on RW" means dok
                            // exists and has a line for this item. Wszystkie and TylkoZProdukcji
                            // list every reject, BezUsunietych only those on RW, and
                            // TylkoUsunieteIDodane only those not on RW. Any other value, or no
                            // selected option, lists nothing.
                            if (adGridScheme1.Filtr2.WybranaOpcja != null && (!(((RodzajPozycjiZnisczonej)adGridScheme1.Filtr2.WybranaOpcja.Wartosc != RodzajPozycjiZnisczonej.BezUsunietych || dok == null || dok.PozycjeDokumentu.Any(poz => poz.Towar_Id == n.Id) == false)
                                && ((RodzajPozycjiZnisczonej)adGridScheme1.Filtr2.WybranaOpcja.Wartosc != RodzajPozycjiZnisczonej.TylkoUsunieteIDodane || (dok != null && (dok == null || dok.PozycjeDokumentu.Any(poz => poz.Towar_Id == n.Id))))
                                && (RodzajPozycjiZnisczonej)adGridScheme1.Filtr2.WybranaOpcja.Wartosc != RodzajPozycjiZnisczonej.TylkoZProdukcji) || (RodzajPozycjiZnisczonej)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == RodzajPozycjiZnisczonej.Wszystkie))
                                dt.Rows.Add(o, p.Pracownik.ToString(), p.Przydzial.ToString(), p.DataFinalizacji
                                , p.Przydzial.PozycjaZlecenia.Symbol, p.Przydzial.PozycjaZlecenia.Nazwa + (p.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.Przydzial.PozycjaZlecenia.KodDostawy + "]")
                                , n.Symbol, n.Nazwa + (n.Rodzaj == RodzajTowaruERP.Komplet && p.Przydzial.PozycjaZlecenia.KodDostawy != "" ? " [" + p.Przydzial.PozycjaZlecenia.KodDostawy + "]" : "")
                                , o.Ilosc / n.PrzelicznikJm, n.Jm, cena, cena * o.Ilosc / n.PrzelicznikJm
                                , dok == null || dok.PozycjeDokumentu.Any(poz => poz.Towar_Id == n.Id) == false ? 0 : dok.PozycjeDokumentu.Where(poz => poz.Towar_Id == n.Id).Sum(x => x.Ilosc)
                                , dok == null || dok.PozycjeDokumentu.Any(poz => poz.Towar_Id == n.Id) == false ? "-" : dok.PozycjeDokumentu.Where(poz => poz.Towar_Id == n.Id).First().Jm
                                , dok == null || dok.PozycjeDokumentu.Any(poz => poz.Towar_Id == n.Id) == false ? 0 : dok.PozycjeDokumentu.Where(poz => poz.Towar_Id == n.Id).First().CenaNetto
                                , dok == null || dok.PozycjeDokumentu.Any(poz => poz.Towar_Id == n.Id) == false ? 0 : dok.PozycjeDokumentu.Where(poz => poz.Towar_Id == n.Id).Sum(x => x.WartoscNetto)
                                , dok == null ? p.StatusProdukcji == StatusProdukcji.Do_Akceptacji ? "(brak)" : "(usunięty)" : dok.NrPelny
                                , dok == null || dok.PozycjeDokumentu.Any(poz => poz.Towar_Id == n.Id) == false ? o.Uwagi : dok.PozycjeDokumentu.Where(poz => poz.Towar_Id == n.Id).First().Opis);
                        }
                    }
                    }
                }

                if (wykazy != null)
                {

                    // Leftover lists are listed regardless of Filtr2. Only finished products,
                    // semi-products and kits with a known item appear.
                    foreach (adBazaProdukcja.Encje.WykazElementow w in wykazy.Where(w => w.DokumentGT != null))
                    {
                        // The quantity is given in the conversion unit: 2 at PrzelicznikJm 6 gives
                        // 12 in JmPrzelicznika, while a converter of 1 keeps Jm.
                        foreach (IPozycjaDokumentuERP pozRW in w.DokumentGT.PozycjeDokumentu.Where(p => (p.RodzajTowaru == RodzajTowaruERP.Komplet || p.RodzajTowaru == RodzajTowaruERP.Komplet || p.RodzajTowaru == RodzajTowaruERP.Komplet) && p.Towar != null))
                        {
                            // Columns 8, 10 and 11 are 0 and column 9 is "-", so these rows add
                            // nothing to the reject totals. The 0 in column 10 also turns them
                            // pink in RowCellStyle. Column 0 holds pozRW, so Ctrl+double-click can
                            // open its item or document.
                            dt.Rows.Add(pozRW, w.Pracownik.ToString(), "(wykaz elementów)", w.DokumentGT.DataWyst
                                     , "-", "-"
                                     , pozRW.Towar.Symbol, pozRW.Towar.Nazwa
                                     , 0, "-", 0, 0, pozRW.IloscMagazynowa * pozRW.Towar.PrzelicznikJm
                                     , pozRW.Towar.PrzelicznikJm == 1.0m ? pozRW.Towar.Jm : pozRW.Towar.JmPrzelicznika
                                     , pozRW.CenaNetto, pozRW.WartoscNetto
                                     , w.DokumentGT.NrPelny, "-");
                        }
                    }

                }

                // The column rebuild sits between BeginUpdate and EndUpdate so the grid repaints
                // once.
                adGridScheme1.GridControl.BeginUpdate();

                //czyszczę wszystkie kolumny w kontrolce, bo wcześniej mogły być dodane kolumny powtarzające się z obecnie ustawionymi
                adGridScheme1.GridView.Columns.Clear();

                // With the columns cleared above, binding dt lets the view build its columns from
                // the table again.
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = dt;

                //dodanie kolumn do widoku
                if (!Ustawienia.Handler.TrybSerwisowy)
                    adGridScheme1.UkryjCalkowicieKolumny(0);
                // Indexes refer to the DataTable columns: 3 is the date, 8 and 12 are quantities,
                // and 10, 11, 14 and 15 are prices and values.
                adGridScheme1.UstawTypDatyCzasu(3);
                // The indexes follow the DataTable order: 1 worker, 2 production, 4 to 7 product
                // and element texts, 17 remarks.
                adGridScheme1.UstawTypTekstowy(1, 2, 4, 5, 6, 7, 17);
                adGridScheme1.UstawTypDecimal(8, 12);
                adGridScheme1.UstawTypWalutowy(10, 11, 14, 15);

                // Columns 1 and 3 are passed together with Filtr1 and FiltrDaty1, the worker and
                // date controls that already narrowed the data.
                adGridScheme1.WylaczFiltry(new int[] { 1, 3 }, new adKontrolki.GridScheme.adFiltr[] { adGridScheme1.Filtr1, adGridScheme1.FiltrDaty1 });
                // These are Wynik produkcji, Symbol wyrobu, Symbol elementu and Dokument RW, the
                // same columns RowCellClick answers to.
                adGridScheme1.PodlinkujKolumny(2, 4, 6, 16);

                // Only the reject quantity gets a footer sum; the document quantity in column 12
                // has none.
                adGridScheme1.UstawSumatorWStopce(8);
                adGridScheme1.UstawSumatorWalutowyWStopce(10, 11, 14, 15);

                adGridScheme1.GridControl.EndUpdate();
            }

            adGridScheme1.PrzywrocUklad();
        }

        /// <summary>
        /// Rows that are not rejects are shaded yellow, and rows with zero Cena Netto pink. Even
        /// rows, recognised by the 250,250,250 EvenRow background set in the designer, get a darker
        /// shade. Exceptions are swallowed, leaving the default colours.
        /// </summary>
        private void adGridScheme1_GridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles belong to group and other non-data rows.
                if (e.RowHandle >= 0)
                {
                    System.Data.DataRowView dRow = (System.Data.DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);

                    // Column 0 is read by view column index. That matches the DataTable order
                    // because the view's columns were rebuilt from dt.
                    Object wartWiersz1 = adGridScheme1.GridView.GetRowCellValue(e.RowHandle, adGridScheme1.GridView.Columns[0]);
                    if (!(wartWiersz1 is OdrzutProdukcji))
                    {
                        // Even rows get a darker yellow than the LemonChiffon of the other rows.
                        if (e.Appearance.BackColor == Color.FromArgb(255, 250, 250, 250))
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 245, 240, 195);
                            e.Appearance.BackColor2 = Color.FromArgb(255, 245, 240, 195);
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.LemonChiffon;
                            e.Appearance.BackColor2 = Color.LemonChiffon;
                        }
                    }

                    // This runs after the yellow shading and overrides it. The even-row test here
                    // sees the colour set above, not the stripe.
                    Object wartWiersz11 = adGridScheme1.GridView.GetRowCellValue(e.RowHandle, adGridScheme1.GridView.Columns[10]);
                    Decimal wartD;
                    // The value is parsed from text, so DBNull or a non-number leaves the row
                    // unchanged.
                    if (Decimal.TryParse(wartWiersz11.ToString(), out wartD))
                    {
                        // Zero here covers rejects whose price could not be fetched, and every
                        // RW-only and leftover-list row, since those rows all write 0 to Cena
                        // Netto.
                        if (wartD == 0)
                        {
                            if (e.Appearance.BackColor == Color.FromArgb(255, 250, 250, 250))
                            {
                                e.Appearance.BackColor = Color.FromArgb(255, 245, 182, 193);
                                e.Appearance.BackColor2 = Color.FromArgb(255, 245, 182, 193);
                            }
                            else
                            {
                                e.Appearance.BackColor = Color.Pink;
                                e.Appearance.BackColor2 = Color.Pink;
                            }
                        }
                    }
                }
            }
            catch { }
        }


        #endregion
        #region Designer

        /// <summary>
        /// The composite grid: it holds the filter controls and the view, and raises ZaladujListe
        /// when the report has to be reloaded.
        /// </summary>
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer components; the grid, as a child control, is disposed by the base
        /// call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: it builds the grid, places the filters, styles the view and attaches the
        /// three handlers. Filtr4, Filtr5, FiltrDaty2 and FiltrDaty3 are hidden. FiltryWczytane
        /// starts false, so the first load adds the filter options.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(R_RaportZniszczen));
            this.adGridScheme1 = new adKontrolkiADVv2.adGridSchemeAdv();
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).BeginInit();
            this.SuspendLayout();

            this.adGridScheme1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Dock = System.Windows.Forms.DockStyle.Fill;

            this.adGridScheme1.Filtr1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr1.Name = "adFiltr1";
            this.adGridScheme1.Filtr1.Napis = "przez pracownika:";
            this.adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
            this.adGridScheme1.Filtr1.NapisWartości = "(dowolnego)";
            this.adGridScheme1.Filtr1.Size = new System.Drawing.Size(178, 14);
            this.adGridScheme1.Filtr1.TabIndex = 0;
            this.adGridScheme1.Filtr1.WartoscDefault = null;

            this.adGridScheme1.Filtr2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr2.Location = new System.Drawing.Point(178, 3);
            this.adGridScheme1.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr2.Name = "adFiltr2";
            this.adGridScheme1.Filtr2.Napis = ", pozycje:";
            this.adGridScheme1.Filtr2.NapisDefault = "(wszystkie)";
            this.adGridScheme1.Filtr2.NapisWartości = "(wszystkie)";
            this.adGridScheme1.Filtr2.Size = new System.Drawing.Size(132, 14);
            this.adGridScheme1.Filtr2.TabIndex = 1;
            this.adGridScheme1.Filtr2.WartoscDefault = null;

            this.adGridScheme1.Filtr3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr3.Location = new System.Drawing.Point(310, 3);
            this.adGridScheme1.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr3.Name = "adFiltr3";
            this.adGridScheme1.Filtr3.Napis = ", uwzględniaj wykazy resztkowe:";
            this.adGridScheme1.Filtr3.NapisDefault = "(tak)";
            this.adGridScheme1.Filtr3.NapisWartości = "(tak)";
            this.adGridScheme1.Filtr3.Size = new System.Drawing.Size(211, 14);
            this.adGridScheme1.Filtr3.TabIndex = 1;
            this.adGridScheme1.Filtr3.WartoscDefault = null;

            this.adGridScheme1.Filtr4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr4.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr4.Location = new System.Drawing.Point(374, 3);
            this.adGridScheme1.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr4.Name = "adFiltr4";
            this.adGridScheme1.Filtr4.Napis = "filtr4";
            this.adGridScheme1.Filtr4.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr4.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr4.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme1.Filtr4.TabIndex = 1;
            this.adGridScheme1.Filtr4.Visible = false;
            this.adGridScheme1.Filtr4.WartoscDefault = null;

            this.adGridScheme1.Filtr5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr5.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr5.Location = new System.Drawing.Point(423, 3);
            this.adGridScheme1.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr5.Name = "adFiltr5";
            this.adGridScheme1.Filtr5.Napis = "filtr5";
            this.adGridScheme1.Filtr5.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr5.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr5.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme1.Filtr5.TabIndex = 1;
            this.adGridScheme1.Filtr5.Visible = false;
            this.adGridScheme1.Filtr5.WartoscDefault = null;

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
            this.adGridScheme1.FiltrDaty1.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;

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
            this.adGridScheme1.FiltrDaty2.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;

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
            this.adGridScheme1.FiltrDaty3.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;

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

            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Empty.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.adGridScheme1.GridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(199, 224, 250);
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(199, 224, 250);
            this.adGridScheme1.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(167, 195, 210);
            this.adGridScheme1.GridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(167, 195, 210);
            this.adGridScheme1.GridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.adGridScheme1.GridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(199, 224, 250);
            this.adGridScheme1.GridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(217, 245, 255);
            this.adGridScheme1.GridView.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(85, 128, 151);
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(177, 205, 220);
            this.adGridScheme1.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(204, 229, 255);
            this.adGridScheme1.GridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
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
            this.adGridScheme1.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme1.Name = "adGridScheme1";
            this.adGridScheme1.NapisFiltrów = "Elementy zniszczone";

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

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.adGridScheme1);
            this.Name = "R_RaportZniszczen";
            this.Size = new System.Drawing.Size(1000, 600);
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
