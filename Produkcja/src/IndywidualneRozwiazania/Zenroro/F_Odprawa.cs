/*
 * Runs a pallet dispatch window. The upper grid lists pallets from a chosen period, the lower grid
 * holds the pallets picked for dispatch, and the dispatch button passes the picked set to Odpraw.
 * F_Odprawa_Load creates buffor, wybrane and the two per-pallet dictionaries, so every handler
 * depends on Load having run first. Each reload rebuilds the upper table, resets the caches read
 * by the row colouring handler, and marks pallets with a live lock as scanned. Odpraw is static
 * and takes its pallets, window and options as arguments, so it can also run with okno null; it
 * matches each pallet to an order position, issues WZ notes, books every pallet, prints the notes
 * and releases the locks. Shown opens the Sfera connection and FormClosed closes it.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using adKontrolki.Okna;
using adWspolne;
using bravaFen;
using adKontrolki.GridScheme;

namespace Produkcja.IndywidualneRozwiazania.Zenroro
{
    public partial class F_Odprawa : Form
    {
        /// <summary>
        /// Pallets picked for dispatch. The lower grid, the row colouring and the dispatch button
        /// all read this list. f_add_Click compares by Id, so no pallet is added twice. The list is
        /// created in F_Odprawa_Load and stays null until the form has loaded.
        /// </summary>
        public System.Collections.Generic.List<adBazaProdukcja.Encje.Paleta> wybrane;
        /// <summary>
        /// Cache of related records. It is created in Load, cleared at the start of every reload
        /// and then filled in batches before any row is built.
        /// </summary>
        adBazaProdukcja.Encje._Buffor buffor;
        /// <summary>
        /// Remaining quantity per pallet id. The row colouring handler fills it lazily, so each
        /// pallet's value is computed once per load. It is reset on every reload, so a finished
        /// dispatch shows up in the colours.
        /// </summary>
        Dictionary<int, decimal> paleta_Pozostalo;
        /// <summary>
        /// Scanned flag per pallet id for the current load. It is written for every row while the
        /// table is built and read by the row colouring handler.
        /// </summary>
        Dictionary<int, bool> paleta_Zeskanowana;
        /// <summary>
        /// Text looked up per ZK document id for the customer column. Unlike the two dictionaries
        /// above it is never reset, so each document is queried once for the life of the form,
        /// unless its query throws.
        /// </summary>
        private Dictionary<int, string> emaile = new Dictionary<int, string>();

        /// <summary>
        /// Only builds the controls. The state fields are set up in F_Odprawa_Load, which must run
        /// before any handler below.
        /// </summary>
        public F_Odprawa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the upper grid. It reads pallets for the period in FiltrDaty1 and drops deleted
        /// ones, plus those with nothing left when the "na stanie" option is chosen. It then
        /// preloads related records and fills a DataTable whose first column holds the Paleta
        /// object that the other handlers read back. It runs when the grid control asks, from Load,
        /// and after every action that changes pallet state.
        /// </summary>
        private void f_palety_ZaladujListe(object sender, EventArgs e)
        {
            // Cached records are cleared first so the new rows do not mix with data from the
            // previous load.
            buffor.WyczyscBufory(false, false);
            // New dictionaries make the colouring handler recompute remaining quantities and
            // scanned flags after a dispatch or an unlock.
            paleta_Pozostalo = new Dictionary<int, decimal>();
            paleta_Zeskanowana = new Dictionary<int, bool>();
            // Filter options are set up only on the first load. FiltryWczytane then stays true, so
            // later reloads keep what the user picked. By default the list shows pallets in stock
            // from the current month.
            if (!f_palety.FiltryWczytane)
            {
                f_palety.Filtr1.NapisDefault = "(dowolnie)";
                f_palety.Filtr1.WartoscDefault = null;
                f_palety.Filtr1.DodajOpcje(new FiltrOpcja("na stanie", true, false), false, false);
                f_palety.Filtr1.UstawWartoscEquals(true, true);
                f_palety.FiltrDaty1.Visible = true;
                f_palety.FiltrDaty1.UstawWartosc(adFiltrDaty.adRodzajDaty.BiezacyMiesiac, true, null, null);
                // The current-month choice becomes the period filter's default option.
                f_palety.FiltrDaty1.OpcjaDomyslna = f_palety.FiltrDaty1.WybranaOpcja;
                f_palety.FiltryWczytane = true;
            }

            // Read once and passed to every remaining-quantity call below, so the stock filter and
            // the "Ilośc pozostała" column use the same rule.
            bool sledzenieSerii = Ustawienia.Handler.ParametryTechnolog.SledzenieSerii;

            // The layout is saved here and restored at the end, because the columns are cleared
            // and recreated when the data source is replaced. PrzywrocUklad also runs when either
            // read below fails, and the grid then keeps its old data.
            f_palety.ZalpamietajUklad();
            adBazaProdukcja.Encje.Paleta[] palety;
            if (adBazaProdukcja.Encje.Paleta.WczytajWgOkresu(out palety,
                Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, f_palety.FiltrDaty1,
                buffor) == true)
            {
                adBazaProdukcja.Encje.Blokada[] blokady;
                // All pallet locks are read once per load. A pallet counts as scanned while its
                // lock is younger, in minutes, than its Czas.
                if (adBazaProdukcja.Encje.Blokada.Wczytaj_WgTyp(out blokady,
                    Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, adBazaProdukcja.Encje.TypObiektu.Paleta) == true)
                {
                    // Batch preloads into buffor for all pallets. Order matters where a call reads
                    // objects reached through an earlier one: ZaladujPozycjaZlecenia reads
                    // Przydzial, the first ZaladujPozycjeGT reads Przydzial.PozycjaZlecenia, and
                    // the second ZaladujKontrahentGT reads DokumentGT.
                    buffor.ZaladujRozchodyPaletWgPalet(palety.Select(s => s.Id).ToArray());
                    buffor.ZaladujPrzydzialy(palety.Select(s => s.Przydzial_Id).ToArray());
                    buffor.ZaladujProdukcje(palety.Select(s => s.Produkcja_Id).ToArray());
                    // Pallets without an allocation are skipped here because their Przydzial is
                    // null.
                    buffor.ZaladujPozycjaZlecenia(palety.Where(s => s.Przydzial != null).Select(s => s.Przydzial.PozycjaZlecenia_Id).ToArray());
                    buffor.ZaladujTowaryGT(palety.Select(s => s.Id_tw).ToArray());
                    buffor.ZaladujPozycjeGT(palety.Where(s => s.Przydzial != null).Where(s => s.Przydzial.PozycjaZlecenia != null)
                        .Select(s => s.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu_Id).ToArray());
                    buffor.ZaladujDokumentyGT(palety.Select(s => s.DokumentZK_Id).ToArray());
                    buffor.ZaladujDokumentyGT(palety.Select(s => s.Dokument_Id).ToArray());
                    buffor.ZaladujKontrahentGT(palety.Select(s => s.Kontrahent_Id).ToArray());
                    buffor.ZaladujKontrahentGT(palety.Where(s => s.DokumentGT != null)
                        .Select(s => s.DokumentGT.Odbiorca_Id).ToArray());
                    buffor.ZaladujDokMagRuchyGT(palety.Select(s => s.DokMagRuch_Id).ToArray());
                    buffor.ZaladujStanyMagazynoweSerii(palety.Select(s => s.Seria_Id).ToArray());
                    buffor.ZaladujPozycjeGT(palety.Select(s => s.PozycjaDokumentu_Id).ToArray());
                    buffor.ZaladujDokumentyGT(palety.SelectMany(s => s.ZurzyciaPalety).Select(x => x.Dokument_Id).ToArray());
                    buffor.ZaladujSposobyPakowania(palety.Select(s => s.SposobPakowania_Id).ToArray());

                    // Column positions are fixed. UstawTypDatyCzasu(4) targets "Data utworzenia"
                    // and UstawTypDecimal(10, 11) targets the two quantity columns, so inserting a
                    // column before them means changing those indexes. Column 0 carries the Paleta
                    // itself, which WybraneWiersze and WybranyWiersz return.
                    DataTable dane = new DataTable();
                    dane.Columns.Add("Paleta", typeof(adBazaProdukcja.Encje.Paleta));
                    dane.Columns.Add("Numer", typeof(int));
                    dane.Columns.Add("Numer pełny", typeof(string));
                    dane.Columns.Add("Kod kreskowy", typeof(string));
                    dane.Columns.Add("Data utworzenia", typeof(DateTime));
                    dane.Columns.Add("Raportujący", typeof(string));
                    dane.Columns.Add("Stanowisko", typeof(string));
                    dane.Columns.Add("Stacja robocza", typeof(string));
                    dane.Columns.Add("Symbol", typeof(string));
                    dane.Columns.Add("Nazwa", typeof(string));
                    dane.Columns.Add("Ilość początkowa", typeof(decimal));
                    dane.Columns.Add("Ilośc pozostała", typeof(decimal));
                    dane.Columns.Add("Jm", typeof(string));
                    dane.Columns.Add("Kod dostawy", typeof(string));
                    dane.Columns.Add("Dokument przychodowy", typeof(string));
                    dane.Columns.Add("Uwagi", typeof(string));
                    dane.Columns.Add("Sposób pakowania", typeof(string));
                    dane.Columns.Add("Opakowanie", typeof(string));
                    dane.Columns.Add("Zlecenie", typeof(string));
                    dane.Columns.Add("Kontrahent", typeof(string));
                    dane.Columns.Add("Rozchodowany na", typeof(string));

                    // Rows are built newest first.
                    foreach (adBazaProdukcja.Encje.Paleta pa in palety.OrderByDescending( l => l.DataUtworzenia))
                    {
                        if (pa.Status == adBazaProdukcja.Encje.StatusPalety.Usunieta)
                            continue;
                        // A null WybranaOpcja is the "(dowolnie)" choice, which applies no stock
                        // filter.
                        if (f_palety.Filtr1.WybranaOpcja != null)
                        {
                            if ((bool?)f_palety.Filtr1.WybranaOpcja.Wartosc == true)
                            {
                                // A remaining quantity of zero or below counts as not in stock.
                                if (pa.IloscPozostalaBezDokNULL(sledzenieSerii) <= decimal.Zero)
                                    continue;
                            }
                        }

                        // Id is compared first, so server time is read only for locks on this
                        // pallet, once per matching lock. Example: a lock with Data at 10:00 and
                        // Czas 30 is live at 10:20, because 20 < 30, and has lapsed at 10:30,
                        // because 30 is not < 30.
                        bool zeskanowana = blokady.Any( b => b.IdObiektu == pa.Id && 
                            (Program.BazaProdukcji.CzasSerwera() - b.Data).TotalMinutes < b.Czas);

                        // If palety holds the same id twice, the later row's flag replaces the
                        // earlier one.
                        if (!paleta_Zeskanowana.ContainsKey(pa.Id))                        
                            paleta_Zeskanowana.Add(pa.Id, zeskanowana);
                        else
                            paleta_Zeskanowana[pa.Id] = zeskanowana;

                        // The customer text starts from the pallet's contractor and can get two
                        // optional suffixes.
                        string kontrahent = "";

                        if (pa.Kontrahent != null)
                            kontrahent = pa.Kontrahent.ToString();

                        // Features whose names start with "PGTwydrukWZ_" are appended without that
                        // prefix. For example, features "PGTwydrukWZ_A" and "PGTwydrukWZ_B" turn
                        // "Firma" into "Firma - A; B".
                        if (pa.Kontrahent != null && pa.Kontrahent.Cechy.Select(x => x.CechaKontrahenta.Nazwa).Count(x => x.StartsWith("PGTwydrukWZ_")) > 0)
                            kontrahent += " - " + string.Join("; ", pa.Kontrahent.Cechy
                                .Select(x => x.CechaKontrahenta.Nazwa)
                                .Where(x => x.StartsWith("PGTwydrukWZ_"))
                                .Select(x => x.Replace("PGTwydrukWZ_", "")).ToArray());

                        // This applies when a contractor feature contains PGTWYSYLAWZ in any
                        // letter case and the pallet has a ZK document. The text found for that ZK
                        // is then added in brackets.
                        if (pa.Kontrahent != null && pa.Kontrahent.Cechy
                            .Select(x => x.CechaKontrahenta.Nazwa).Any(x => x.ToUpper().Contains("PGTWYSYLAWZ")) && pa.DokumentZK != null)
                        {
                            // The query runs once per ZK id, and later rows reuse the cached text.
                            if (!emaile.ContainsKey(pa.DokumentZK.Id))
                            {
                                try
                                {
                                    // The query finds the person whose first and last name, joined
                                    // by a space, equal the document's Wystawil, and reads Wartosc
                                    // of that person's contact with Rodzaj_Id 3 marked Podstawowy.
                                    // A name of "_ _" is excluded. Any exception is swallowed and
                                    // adds no entry, so the next row with the same ZK tries the
                                    // query again.
                                    emaile.Add(pa.DokumentZK.Id, Program.BazaMagazyn.BazaSQL.Result(@"
                                select k.Wartosc--, d.Id, d.NumerWewnetrzny_PelnaSygnatura, d.Wystawil, o.*
                                from ModelDanychContainer.Dokumenty d
                                left outer join ModelDanychContainer.Osoby o on (o.Imie + ' ' + o.Nazwisko) = d.Wystawil
                                left outer join ModelDanychContainer.Kontakty k on k.Podmiot_Id = o.Podmiot_Id and k.Rodzaj_Id = 3 and k.Podstawowy = 1
                                where d.Id = @id and (o.Imie + ' ' + o.Nazwisko) is not null and (o.Imie + ' ' + o.Nazwisko) <> '_ _'",
                                        new SqlParameter("@id", pa.DokumentZK.Id)).NaString());
                                }
                                catch
                                {
                                }
                            }
                        
                            // Blank or whitespace-only text is shown as "brak adresu email".
                            if (emaile.ContainsKey(pa.DokumentZK.Id))
                                kontrahent += " (" + (emaile[pa.DokumentZK.Id].Trim() == "" ? "brak adresu email" : emaile[pa.DokumentZK.Id].Trim()) + ")";
                        }

                        // Values must follow the column order above. "Jm" shows the base unit when
                        // PrzelicznikJm is 1 and the converter unit otherwise. "Rozchodowany na"
                        // joins two lists. Planned and post-assembly issues show the allocation's
                        // Wspolrzedne without its last two characters, so "ABC12" becomes "ABC".
                        // Document issues show a non-blank document number. Union drops
                        // duplicates, and a scanned pallet gets "(zeskanowany)  " in front.
                        dane.Rows.Add(pa, pa.Id, pa.NumerPelny,
                            adBazaProdukcja.EAN13Etykiety.Etykieta(pa),
                            pa.DataUtworzenia, 
                            pa.Raportujacy,
                            pa.Stanowisko,
                            pa.StacjaRobocza,
                            pa.TowarGT.Symbol, pa.TowarGT.Nazwa,
                            pa.Ilosc, 
                            pa.IloscPozostalaBezDokNULL(sledzenieSerii),
                            pa.TowarGT.PrzelicznikJm == 1 ? pa.TowarGT.Jm : pa.TowarGT.JmPrzelicznika,
                            pa.KodDostawy,
                            pa.DokumentNrPelny,
                            pa.Uwagi,
                            pa.SposobPakowania == null ? "(brak)" : pa.SposobPakowania.Nazwa,
                            pa.SposobPakowania == null || pa.SposobPakowania.TowarGT == null ? "(brak)" : pa.SposobPakowania.TowarGT.Symbol + 
                            " - " + pa.SposobPakowania.TowarGT.Nazwa,
                            pa.DokumentZK == null ? "" : pa.DokumentZK.NrPelny + " - " + pa.DokumentZK.NrPelnyOryg, 
                            kontrahent,
                            (zeskanowana == true ? "(zeskanowany)  " : "") +
                            string.Join(", ", pa.ZurzyciaPalety
                            .Where(z => (z.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyZaplanowany || z.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyPoMontazu) && z.Przydzial != null)
                            .Select(z => z.Przydzial.Wspolrzedne.Substring(0, z.Przydzial.Wspolrzedne.Length - 2))
                            .Union(pa.ZurzyciaPalety
                            .Where(d => d.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodDokumentem && d.DokumentNrPelny.Trim().Length > 0)
                            .Select(d => d.DokumentNrPelny))
                            .ToArray())
                            );
                    }

                    // BeginUpdate and EndUpdate wrap the swap so the grid redraws once. With
                    // Columns cleared and DataSource reset, the grid creates its columns from the
                    // new table.
                    f_palety.GridControl.BeginUpdate();
                    f_palety.GridView.Columns.Clear();
                    f_palety.GridControl.DataSource = null;
                    f_palety.GridControl.DataSource = dane;
                    // The Paleta object column stays visible only in service mode.
                    if (!Ustawienia.Handler.TrybSerwisowy)
                        f_palety.UkryjCalkowicieKolumny(0);
                    f_palety.UstawTypDatyCzasu(4);
                    f_palety.UstawTypDecimal(10, 11);
                    // Both quantity columns get a sum in the footer.
                    f_palety.UstawSumatorWStopce(10, 11);
                    f_palety.GridControl.EndUpdate();
                }
            }
            f_palety.PrzywrocUklad();
        }

        /// <summary>
        /// Adds the rows selected in the upper grid to wybrane and redraws the lower grid. Null
        /// rows and pallets already present by Id are skipped. A null result from WybraneWiersze
        /// changes nothing. A double click on a row also calls this method.
        /// </summary>
        private void f_add_Click(object sender, EventArgs e)
        {
            adBazaProdukcja.Encje.Paleta[] pal = f_palety.WybraneWiersze<adBazaProdukcja.Encje.Paleta>();
            if (pal != null)
            {
                foreach (adBazaProdukcja.Encje.Paleta d in pal)
                {
                    if (d != null && wybrane.Count(p => p.Id == d.Id) == 0)
                    {
                        wybrane.Add(d);                        
                    }
                }
                ListaWybranych();
            }
        }

        /// <summary>
        /// Removes one pallet from wybrane. Only the first selected row of the lower grid is used,
        /// even when several are selected. The Paleta is read from column 0 of the row's
        /// DataRowView, so that column must stay first in ListaWybranych. The check expects exactly
        /// one match, which holds for any pallet added through f_add_Click.
        /// </summary>
        private void f_del_Click(object sender, EventArgs e)
        {
            if (gridView1.SelectedRowsCount > 0)
            {
                DataRowView dr = (DataRowView)gridView1.GetRow(gridView1.GetSelectedRows()[0]);
                if (dr != null)
                {
                    adBazaProdukcja.Encje.Paleta d = (adBazaProdukcja.Encje.Paleta)dr.Row.ItemArray[0];
                    if (wybrane.Count(p => p.Id == d.Id) == 1)
                    {
                        wybrane.RemoveAll(p => p.Id == d.Id);
                        ListaWybranych();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the lower grid from wybrane. Like the upper grid it carries the Paleta in
        /// column 0. The formatting below uses fixed positions: 3 is "Data utworzenia", 7 and 8 are
        /// the quantities, and 1 is "Numer", which gets the count footer.
        /// </summary>
        private void ListaWybranych()
        {
            DataTable dane = new DataTable();
            dane.Columns.Add("Paleta", typeof(adBazaProdukcja.Encje.Paleta));
            // This column is typed string, so the int Id is converted when the row is added.
            dane.Columns.Add("Numer", typeof(string));
            dane.Columns.Add("Numer pełny", typeof(string));
            dane.Columns.Add("Data utworzenia", typeof(DateTime));
            dane.Columns.Add("Raportujący", typeof(string));
            dane.Columns.Add("Symbol", typeof(string));
            dane.Columns.Add("Nazwa", typeof(string));
            dane.Columns.Add("Ilość początkowa", typeof(decimal));
            dane.Columns.Add("Ilośc pozostała", typeof(decimal));
            dane.Columns.Add("Jm", typeof(string));
            dane.Columns.Add("Dokument przychodowy", typeof(string));
            dane.Columns.Add("Uwagi", typeof(string));
            dane.Columns.Add("Sposób pakowania", typeof(string));
            dane.Columns.Add("Opakowanie", typeof(string));
            dane.Columns.Add("Zlecenie", typeof(string));
            dane.Columns.Add("Rozchodowany na", typeof(string));

            bool sledzenieSerii = Ustawienia.Handler.ParametryTechnolog.SledzenieSerii;

            foreach (adBazaProdukcja.Encje.Paleta e in wybrane)
            {
                // The order column uses the first WZ-type link of the allocation's order that has
                // a DokumentGT, shown as its number and payer. It is blank when the pallet has no
                // allocation or no order position.
                tordeTo.Encje.IDokumentERP zk = null;
                if (e.Przydzial != null && e.Przydzial.PozycjaZlecenia != null && e.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.WZ]
                    .Any(d => d.DokumentGT != null))
                    zk = e.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.WZ]
                    .Where(d => d.DokumentGT != null).First().DokumentGT;

                // "Rozchodowany na" here uses ZurzyciaPaletyBezDokNULL, while the upper grid uses
                // ZurzyciaPalety. It also has no "(zeskanowany)" prefix.
                dane.Rows.Add( e, e.Id, e.NumerPelny,
                    e.DataUtworzenia, e.Raportujacy, 
                    e.TowarGT.Symbol, e.TowarGT.Nazwa,
                    e.Ilosc, e.IloscPozostalaBezDokNULL(sledzenieSerii),
                    e.TowarGT.PrzelicznikJm == 1 ? e.TowarGT.Jm : e.TowarGT.JmPrzelicznika, 
                    e.DokumentNrPelny, e.Uwagi,
                    e.SposobPakowania == null ? "(brak)" : e.SposobPakowania.Nazwa,
                    e.SposobPakowania == null || e.SposobPakowania.TowarGT == null ? "(brak)" : e.SposobPakowania.TowarGT.Symbol +
                    " - " + e.SposobPakowania.TowarGT.Nazwa,
                    zk == null ? "" : zk.NrPelny + " - " + zk.Platnik.ToString(),
                            string.Join(", ", e.ZurzyciaPaletyBezDokNULL
                            .Where(z => (z.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyZaplanowany || z.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyPoMontazu) && z.Przydzial != null)
                            .Select(z => z.Przydzial.Wspolrzedne.Substring(0, z.Przydzial.Wspolrzedne.Length - 2))
                            .Union(e.ZurzyciaPaletyBezDokNULL.Where( d => d.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodDokumentem && d.DokumentNrPelny.Trim().Length > 0)
                            .Select(d => d.DokumentNrPelny))
                            .ToArray())
                );
            }
            adGridControl1.BeginUpdate();
            gridView1.Columns.Clear();
            adGridControl1.DataSource = null;
            adGridControl1.DataSource = dane;
            // Hides the Paleta column and keeps it out of the column chooser as well.
            gridView1.Columns[0].Visible = false;
            gridView1.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
            gridView1.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            // Shows day.month.year hours:minutes, right-aligned.
            gridView1.Columns[3].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            gridView1.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridView1.Columns[7].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            // Quantities are grouped in threes and shown with three decimal places, right-aligned.
            gridView1.Columns[7].DisplayFormat.FormatString = "{0:# ### ### ### ##0.000}";
            gridView1.Columns[7].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridView1.Columns[8].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridView1.Columns[8].DisplayFormat.FormatString = "{0:# ### ### ### ##0.000}";
            gridView1.Columns[8].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridView1.Columns[1].Summary.AddRange(
                new DevExpress.XtraGrid.GridSummaryItem[] {
                            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count)});
            // The footer counts rows, so three picked pallets show "Wybrano: 3".
            gridView1.Columns[1].SummaryItem.DisplayFormat = "Wybrano: {0}";
            adGridControl1.EndUpdate();
        }

        /// <summary>
        /// Dispatch button. The form is disabled for the whole run, and the outer finally enables
        /// it again on every exit, including the early return for scanned pallets.
        /// </summary>
        private void f_niepowiazuj_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = false;
                string err;
                adWspolne.Tuple2<tordeTo.Encje.IDokumentERP, tordeTo.Encje.IDokumentERP>[] zkwz;

                adBazaProdukcja.Encje.Blokada[] blokady;
                // Locks are read again at click time instead of using the flags from the last
                // reload, so a pallet scanned since then is still caught.
                adBazaProdukcja.Encje.Blokada.Wczytaj_WgTyp(out blokady, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, adBazaProdukcja.Encje.TypObiektu.Paleta);

                // Keeps only live locks, using the same rule as the list: age in minutes below
                // Czas.
                blokady = blokady.Where(b => (Program.BazaProdukcji.CzasSerwera() - b.Data).TotalMinutes < b.Czas).ToArray();

                // If any picked pallet has a live lock, the dispatch stops before the note dialog
                // is shown.
                if (blokady != null && blokady.Where(x => wybrane.Select(q => q.Id).Contains(x.IdObiektu)).Any())
                {
                    MessageBox.Show("Wybrano palety, które zostały zeskanowane.", "Odprawione palety", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Asks for a note for the WZ and passes inputWZ.ResultValue to Odpraw as uwaga.
                // The dialog is disposed in the inner finally.
                adInputTextBox inputWZ = new adInputTextBox();
                try
                {
                    inputWZ.ShowDialog("Uwaga do dokumentu WZ", "Uwaga do dokumentu WZ:", "", true, false);
                    adBazaProdukcja.Encje.Uzytkownik innyUser = null;

                    // When OdprawyKonto is positive, that account is loaded, and Odpraw signs in
                    // to Sfera and issues the notes as that user. Otherwise the logged-in user is
                    // used.
                    if (Ustawienia.Handler.ParametryOgolne.OdprawyKonto > 0)
                        adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out innyUser, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                            Ustawienia.Handler.ParametryOgolne.OdprawyKonto, false);

                    // okno is this form, so Odpraw shows its own messages. When
                    // BlokadaOdprawPalet2x is set, pallets with nothing left are refused outright.
                    // When it is not set, the user is asked whether to continue.
                    if (Odpraw(out err, out zkwz, this, inputWZ.ResultValue, wybrane.ToArray(), !Ustawienia.Handler.ParametryOgolne.BlokadaOdprawPalet2x, innyUser) == true)
                    {
                        // On success the picked list is emptied and both grids reload, so the
                        // upper grid shows the new remaining quantities.
                        this.Enabled = true;
                        paleta_Pozostalo = new Dictionary<int, decimal>();
                        paleta_Zeskanowana = new Dictionary<int, bool>();
                        wybrane.Clear();
                        f_palety_ZaladujListe(null, null);
                        ListaWybranych();
                        MessageBox.Show("Odprawa wykonana. Dokumenty zostały wysłane do drukarki.", "Odprawianie tirów", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // On failure wybrane is kept, so the user can try again with the same
                        // pallets.
                        this.Enabled = true;
                        paleta_Pozostalo = new Dictionary<int, decimal>();
                        paleta_Zeskanowana = new Dictionary<int, bool>();
                        f_palety_ZaladujListe(null, null);
                        ListaWybranych();
                    }
                }
                finally
                {
                    if (inputWZ != null)
                        inputWZ.Dispose();
                }

            }
            finally
            {
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Issues WZ notes for the given pallets, books each pallet's issue against its WZ and
        /// releases the pallet locks. With okno null no dialogs are shown by the checks; errors
        /// come back only in err and the service log. Returns false with ZKWZ null on any refusal
        /// or failure before every pallet is booked. Returns true with ZKWZ holding (order, WZ)
        /// pairs on success, and also when printing fails, because by then the notes are issued
        /// and the pallets booked. When _bazaPGT is given, Sfera connects to that database and
        /// printing is skipped.
        /// </summary>
        public static bool Odpraw(out string err, out Tuple2<tordeTo.Encje.IDokumentERP, tordeTo.Encje.IDokumentERP>[] ZKWZ, 
            Form okno, string uwaga, adBazaProdukcja.Encje.Paleta[] wybrane, bool potwierdzamPonownaOdprawe, 
            adBazaProdukcja.Encje.Uzytkownik innyUser = null, adBazaProdukcja.BazaProdukcji _bazaPGT = null)
        {
            // Dispatch number taken from the RIodprawa numerator for today. It is sent to WystawWZ
            // as the number, "/" and the current year, so numer 57 becomes "57/" followed by the
            // year.
            int numer;

            // An empty array goes to the final else, which refuses with "Nie wybrano palet!".
            if (wybrane.Count() > 0)
            {
                // paletyPPD pairs each pallet with the order position it ships against. spisZK
                // holds each order once, paired with its WZ. That WZ starts as null, and after
                // WystawWZ any pair still holding null is treated as a failed note.
                List<Tuple2<adBazaProdukcja.Encje.Paleta, tordeTo.Encje.IPozycjaDokumentuERP>> paletyPPD = new List<Tuple2<adBazaProdukcja.Encje.Paleta, tordeTo.Encje.IPozycjaDokumentuERP>>();
                List<Tuple2<tordeTo.Encje.IDokumentERP, tordeTo.Encje.IDokumentERP>> spisZK = new List<Tuple2<tordeTo.Encje.IDokumentERP, tordeTo.Encje.IDokumentERP>>();

                foreach (adBazaProdukcja.Encje.Paleta pal in wybrane)
                {
                    // First way: the allocation's order position that is linked to a document
                    // position. That position's Handlowy document is the order.
                    if (pal.Przydzial != null && pal.Przydzial.PozycjaZlecenia != null && pal.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu != null)
                    {
                        paletyPPD.Add(new Tuple2<adBazaProdukcja.Encje.Paleta, tordeTo.Encje.IPozycjaDokumentuERP>(pal, 
                            pal.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu));

                        // Orders are kept unique by Id, so three pallets for one order add a
                        // single pair.
                        if (spisZK.Count(x => x.Item1.Id == pal.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy_Id) == 0)
                            spisZK.Add(new Tuple2<tordeTo.Encje.IDokumentERP, tordeTo.Encje.IDokumentERP>(              
                                pal.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy, null));
                    }
                    else
                    {
                        // Fallback, used when the allocation gives no linked document position.
                        tordeTo.Encje.IDokumentERP zk = null;
                        try
                        {
                            // Takes the first WZ-type link of the allocation's order that has a
                            // DokumentGT. Exceptions, such as a null PozycjaZlecenia, are
                            // swallowed and leave zk null.
                            if (pal.Przydzial != null && pal.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.WZ]
                                .Any(d => d.DokumentGT != null))
                                zk = pal.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.WZ]
                                .Where(d => d.DokumentGT != null).First().DokumentGT;
                        }
                        catch
                        { }

                        if (zk == null)
                        {
                            zk = null;

                            // Last resort: when Uwagi contains "ZK", the text before the first '-'
                            // is looked up as a document number. For example, "ZK 15 - pilne"
                            // looks up "ZK 15".
                            if (pal.Uwagi.Contains("ZK"))
                            {
                                if (Program.BazaMagazyn.Dokumenty.PobierzDokument(out zk, out err, pal.Uwagi.Split('-')[0].Trim()) == true && zk != null)
                                {
                                }
                                else
                                {
                                    zk = null;
                                }
                            }
                        }
                        if(zk != null)
                        {   
                            // The order must have a position for the pallet's product (Id_tw). The
                            // first matching position is used.
                            if(zk.PozycjeDokumentu.Count(p => p.Towar_Id == pal.Id_tw) > 0)
                            {
                                paletyPPD.Add(new Tuple2<adBazaProdukcja.Encje.Paleta, tordeTo.Encje.IPozycjaDokumentuERP>(pal, 
                                    zk.PozycjeDokumentu.First(p => p.Towar_Id == pal.Id_tw)));

                                if (spisZK.Count(x => x.Item1.Id == zk.Id) == 0)
                                    spisZK.Add(new Tuple2<tordeTo.Encje.IDokumentERP, tordeTo.Encje.IDokumentERP>(zk, null));
                            }
                            else
                            {
                                // Any pallet that cannot be matched stops the whole dispatch
                                // before anything is issued. The message is shown when there is a
                                // window and is always written to the service log.
                                err = "Nie udało się określić pozycji ZK palety: " + pal.NumerPelny;
                                
                                if (okno != null)
                                    MessageBox.Show(err, "Określanie zamówień palet", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);                                
                                new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                {
                                    Data = Program.BazaProdukcji.CzasSerwera(),
                                    Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                                    Nazwa = "Odprawa palet",                                    
                                    Opis = err
                                }.Zapisz(Program.BazaProdukcji);
                                ZKWZ = null;
                                return false;
                            }
                        }
                        else
                        {
                            // The same refusal applies when no order is found for the pallet at
                            // all.
                            err = "Nie udało się określić ZK palety: " + pal.NumerPelny;
                            
                            if (okno != null)
                                MessageBox.Show(err, "Określanie zamówień palet", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Data = Program.BazaProdukcji.CzasSerwera(),
                                Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                                Nazwa = "Odprawa palet",
                                Opis = err
                            }.Zapisz(Program.BazaProdukcji);
                            ZKWZ = null;
                            return false;
                        }
                    }
                }

                // A pallet with nothing left is taken as already dispatched. With a window,
                // potwierdzamPonownaOdprawe chooses between asking and refusing; when asking, only
                // Yes continues, while No and Cancel return false with an empty err. Without a
                // window, the run either continues silently or logs the problem and refuses.
                if (wybrane.Where(p => p.IloscPozostalaBezDokNULL(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii) <= decimal.Zero).Count() > 0)
                {
                    if (okno != null)
                    {
                        if (potwierdzamPonownaOdprawe == true)
                        {
                            if (MessageBox.Show("Wybrano palety, które już zostały odprawione, kontynuować?", "Odprawione palety", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                            {
                                err = "";
                                ZKWZ = null;
                                return false;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Wybrano palety, które już zostały odprawione", "Odprawione palety", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            err = "";
                            ZKWZ = null;
                            return false;
                        }
                    }
                    else
                    {
                        if (!potwierdzamPonownaOdprawe)
                        {
                            err = "Wybrano palety, które już zostały odprawione";
                            
                            new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Data = Program.BazaProdukcji.CzasSerwera(),
                                Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                                Nazwa = "Odprawa palet",
                                Opis = err
                            }.Zapisz(Program.BazaProdukcji);
                            ZKWZ = null;
                            return false;
                        }
                    }
                }

                // From here the wait form changes its caption for each phase. Every splash call
                // sits in an empty catch, so a splash failure never stops the dispatch, and the
                // finally closes the wait form on every exit.
                try
                {
                    if (okno != null)
                    {
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();
                            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, typeof(DevExpress.XtraWaitForm.DemoWaitForm), false, false);
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Sfery Nexo");
                            Application.DoEvents();
                        }
                        catch
                        { }
                    }

                    // The condition works like this. When _bazaPGT is null, it fails if connecting
                    // to Program.BazaMagazyn fails. When _bazaPGT is set, it fails if connecting
                    // to _bazaPGT fails. In both cases the GUID and password come from innyUser
                    // when given, otherwise from the logged-in user.
                    if (!(_bazaPGT != null || ProdukcjaNX.SferaNX.UchwytNX(out err, Program.BazaMagazyn.BazaSQL.serwer, Program.BazaMagazyn.BazaSQL.baza, Program.BazaMagazyn.BazaSQL.autentykcja,
                        Program.BazaMagazyn.BazaSQL.user, Program.BazaMagazyn.BazaSQL.haslo,
                        innyUser == null ? Guid.Parse(Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT.GUID) :
                                            Guid.Parse(innyUser.UzytkownikGT.GUID),
                        innyUser == null ? Ustawienia.Handler.WybranyUżytkownik.HasloJawne : innyUser.HasloJawne,
                        false, Ustawienia.Handler.ParametryOgolne.NexoGestor))
                    || (_bazaPGT != null && !ProdukcjaNX.SferaNX.UchwytNX(out err, _bazaPGT.BazaMagazyn.BazaSQL.serwer, _bazaPGT.BazaMagazyn.BazaSQL.baza, _bazaPGT.BazaMagazyn.BazaSQL.autentykcja,
                        _bazaPGT.BazaMagazyn.BazaSQL.user, _bazaPGT.BazaMagazyn.BazaSQL.haslo,
                        innyUser == null ? Guid.Parse(Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT.GUID) :
                                            Guid.Parse(innyUser.UzytkownikGT.GUID),
                        innyUser == null ? Ustawienia.Handler.WybranyUżytkownik.HasloJawne : innyUser.HasloJawne,
                        false, Ustawienia.Handler.ParametryOgolne.NexoGestor)))
                    {
                        if (okno != null)
                            MessageBox.Show("Wystąpił problem ze Sferą Nexo: " + err, "Błąd Sfery Nexo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        // The prefix is added to err after the message box, so the user and the
                        // log see the same text.
                        err = "Wystąpił problem ze Sferą Nexo: " + err;
                        // This entry, like the later failure entries, carries Status DoWyslania.
                        // The earlier refusals do not.
                        new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Data = Program.BazaProdukcji.CzasSerwera(),
                            Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                            Nazwa = "Odprawa palet",
                            Opis = err,
                            Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                        }.Zapisz(Program.BazaProdukcji);
                        ZKWZ = null;
                        return false;
                    }

                    // Closes the wait form used while connecting.
                    if (okno != null)
                    {
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch
                        { }
                    }

                    // Opens a new wait form for issuing the notes.
                    if (okno != null)
                    {
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();
                            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, typeof(DevExpress.XtraWaitForm.DemoWaitForm), false, false);
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Wystawianie dokumentów");
                            Application.DoEvents();
                        }
                        catch
                        { }
                    }
                    // The number is read here with the last argument true, before issuing. The
                    // same call with false follows only when WystawWZ succeeds.
                    Program.BazaProdukcji.PobierzNumerator(out numer, DateTime.Today, adBazaProdukcja.Encje.TypObiektu.RIodprawa, true);

                    // WystawWZ fills this with messages that are shown when it fails.
                    string[] parametryError = new string[] { };

                    // Issues the notes for all orders in one call, against _bazaPGT's warehouse
                    // database when that is given. The number, the note and WystawiajWZbezZK are
                    // passed through.
                    if (ProdukcjaNX.SferaNX.WystawWZ(_bazaPGT != null ? _bazaPGT.BazaMagazyn : Program.BazaMagazyn, out parametryError, spisZK.ToArray(), paletyPPD.ToArray(),
                        innyUser == null ? Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT.Id : innyUser.UzytkownikGT.Id, uwaga, Ustawienia.Handler.ParametryOgolne.WystawiajWZbezZK, 
                        numer + "/" + Ustawienia.Handler.CzasNow.Year)
                        == true)
                    {
                        // Made only after a successful issue. A failed WystawWZ returns below
                        // without this second call.
                        Program.BazaProdukcji.PobierzNumerator(out numer, DateTime.Today, adBazaProdukcja.Encje.TypObiektu.RIodprawa, false);

                        if (okno != null)
                        {
                            try
                            {
                                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                            }
                            catch
                            { }
                        }
                    }
                    else
                    {
                        if (okno != null)
                        {
                            try
                            {
                                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                            }
                            catch
                            { }
                        }
                        // The messages from WystawWZ follow a blank line, one per line.
                        err = "Nie udało się wystawić dokumentu/ów WZ." + Environment.NewLine + Environment.NewLine +
                            String.Join(Environment.NewLine, parametryError);
                        if (okno != null)
                            MessageBox.Show(err, "Wystawianie dokumentów", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Data = Program.BazaProdukcji.CzasSerwera(),
                            Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                            Nazwa = "Odprawa palet",
                            Opis = err,
                            Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                        }.Zapisz(Program.BazaProdukcji);
                        ZKWZ = null;
                        return false;
                    }
                }
                finally
                {
                    if (okno != null)
                    {
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch
                        { }
                    }
                }

                // A true result from WystawWZ is not enough on its own. Any order still without a
                // WZ fails the dispatch, and the message asks the user to check recently issued
                // notes for duplicates or errors.
                if (spisZK.Count(x => x.Item2 == null) > 0)
                {
                    err = "Nie udało się wystawić dokumentu/ów WZ. Sprawdź listę ostatnio wystawionych WZ czy nie są powtórzone lub błędne.";
                    if (okno != null)
                        MessageBox.Show(err, "Wystawianie dokumentów", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Data = Program.BazaProdukcji.CzasSerwera(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                        Nazwa = "Odprawa palet",
                        Opis = err,
                        Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                    }.Zapisz(Program.BazaProdukcji);
                    ZKWZ = null;
                    return false;
                }

                try
                {
                    if (okno != null)
                    {
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();
                            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, typeof(DevExpress.XtraWaitForm.DemoWaitForm), false, false);
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Drukowanie dokumentów");
                            Application.DoEvents();
                        }
                        catch
                        { }
                    }

                    // Books each pallet's initial quantity Ilosc against the WZ of its order,
                    // which is found in spisZK by the Id of the position's Handlowy document.
                    // Nothing here undoes notes issued or pallets booked before a failure.
                    foreach (Tuple2<adBazaProdukcja.Encje.Paleta, tordeTo.Encje.IPozycjaDokumentuERP> x in paletyPPD)
                    {
                        tordeTo.Encje.IDokumentERP zk = x.Item2.Handlowy;
                        tordeTo.Encje.IDokumentERP wz = spisZK.First(y => y.Item1.Id == zk.Id).Item2;
                        if (wz == null)
                            err = "Nie udało się wystawić dokumentu/ów WZ. Sprawdź listę ostatnio wystawionych WZ czy nie są powtórzone lub błędne.";
                        else if (Produkcja.UrzadzeniaZewnetrzne.Kolektory2.Kolektory2_RozchodPalety(Program.BazaProdukcji, out err, Ustawienia.Handler.WybranyUżytkownik,
                                x.Item1.Ilosc, wz.Id, "", x.Item1.Id, 0, Program.BazaMagazyn, Program.BazaKadry) == false)
                            err = "Nie udało się rozchodować palety: " + x.Item1.NumerPelny + Environment.NewLine + err;
                        else
                            continue;
                        // A missing WZ or a failed booking stops the dispatch.
                        if (okno != null)
                            MessageBox.Show(err, "Wystawianie dokumentów", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Data = Program.BazaProdukcji.CzasSerwera(),
                            Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                            Nazwa = "Odprawa palet",
                            Opis = err,
                            Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                        }.Zapisz(Program.BazaProdukcji);
                        ZKWZ = null;
                        return false;
                    }

                    // Printing happens only against the program's own databases. With _bazaPGT the
                    // notes are issued and booked but not printed.
                    if (_bazaPGT == null)
                    {
                        List<string> bledy = new List<string>();

                        foreach (Tuple2<tordeTo.Encje.IDokumentERP, tordeTo.Encje.IDokumentERP> x in spisZK)
                        {
                            // One call per order, each printing only that order's WZ while also
                            // receiving the whole spisZK. Inside this branch _bazaPGT is null, so
                            // the database passed is always Program.BazaProdukcji.
                            if (RI_Wydruk.DrukujDokWZ(_bazaPGT != null ? _bazaPGT : Program.BazaProdukcji,
                                new tordeTo.Encje.IDokumentERP[] { x.Item2 }, spisZK.ToArray(), 0, true, true) == false)
                            {
                                // A print failure stops printing the remaining notes, releases the
                                // locks and returns true with ZKWZ set, which skips the "OK" log
                                // entry below.
                                MessageBox.Show("Wystąpił problem z wydrukowaniem dokumentów.\r\nSpróbuj później, a jeżeli w dalszym ciągu to zgłoś.", 
                                    "Błąd drukowania", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                err = "Wystąpił problem z wydrukowaniem dokumentów";

                                ZKWZ = spisZK.ToArray();

                                if (wybrane != null)
                                    ZwolnijBlokadyPalet(wybrane.Select(p => p.Id).ToArray());

                                return true;
                            }
                        }
                    }
                }
                finally
                {
                    if (okno != null)
                    {
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch
                        { }
                    }
                }

                // Success entry with Opis "OK". It is written with Rodzaj BladOgolny, like the
                // failure entries.
                new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Data = Program.BazaProdukcji.CzasSerwera(),
                    Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                    Nazwa = "Odprawa palet",
                    Opis = "OK"
                }.Zapisz(Program.BazaProdukcji);

                err = "";
                // Returns the (order, WZ) pairs to the caller.
                ZKWZ = spisZK.ToArray();

                // Releases the lock of every dispatched pallet, after all of them have been
                // booked.
                if (wybrane != null)
                    ZwolnijBlokadyPalet(wybrane.Select(x => x.Id).ToArray());
            }
            else
            {
                err = "Nie wybrano palet!";
                if (okno != null)
                    MessageBox.Show(err, "Odprawianie tirów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ZKWZ = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes the Paleta lock for each id in turn. An exception ends the loop and is
        /// swallowed, so the later ids keep their locks and the caller is not told.
        /// </summary>
        private static void ZwolnijBlokadyPalet(int[] idsPalet)
        {
            try
            {
                foreach (int idPal in idsPalet)
                {
                    adBazaProdukcja.Encje.Blokada.ZdejmijBlokadeObiektu(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 
                        adBazaProdukcja.Encje.TypObiektu.Paleta, idPal);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Colours rows of the upper grid. A live lock gives LightSalmon. Otherwise nothing left
        /// gives LightPink, and a pallet already in wybrane gives LightGreen; any other row keeps
        /// its default colour. Errors are swallowed and leave the row at its default colour.
        /// </summary>
        private void f_palety_GridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                adBazaProdukcja.Encje.Paleta pal = f_palety.WybranyWiersz<adBazaProdukcja.Encje.Paleta>(e.RowHandle);

                if (pal != null)
                {
                    // The remaining quantity is computed once per pallet per load, because this
                    // handler runs for every cell on each repaint.
                    if (!paleta_Pozostalo.ContainsKey(pal.Id))
                        paleta_Pozostalo.Add(pal.Id, pal.IloscPozostalaBezDokNULL(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii));

                    // The indexer throws for an id not written during the load, and the empty
                    // catch below takes that case.
                    if (paleta_Zeskanowana[pal.Id] == false)
                    {
                        if (paleta_Pozostalo[pal.Id] <= decimal.Zero)
                        {
                            e.Appearance.BackColor = Color.LightPink;
                            e.Appearance.BackColor2 = Color.LightPink;
                        }
                        else
                        {
                            if (wybrane.Any(p => p.Id == pal.Id))
                            {
                                e.Appearance.BackColor = Color.LightGreen;
                                e.Appearance.BackColor2 = Color.LightGreen;
                            }
                        }
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.LightSalmon;
                        e.Appearance.BackColor2 = Color.LightSalmon;
                    }
                }
            }
            catch
            {
            }
        }

        private void f_palety_GridView_RowCountChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A double click (Clicks above 1) on a row adds the selected pallets, the same as the down
        /// arrow button.
        /// </summary>
        private void f_palety_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            if (((e as MouseEventArgs).Clicks > 1))
            {
                f_add_Click(null, null);
            }
        }

        /// <summary>
        /// buffor must exist before f_palety_ZaladujListe clears it, and wybrane must exist before
        /// the row colouring reads it. Both are created here, before the first load.
        /// </summary>
        private void F_Odprawa_Load(object sender, EventArgs e)
        {
            buffor = new adBazaProdukcja.Encje._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            wybrane = new List<adBazaProdukcja.Encje.Paleta>();
            paleta_Pozostalo = new Dictionary<int, decimal>();
            paleta_Zeskanowana = new Dictionary<int, bool>();
            f_palety_ZaladujListe(null, null);
        }

        /// <summary>
        /// Runs once the window is visible. It enables the unlock button for the listed roles and
        /// then opens Sfera to check that it works. A failure to connect is shown and logged, but
        /// the window stays open. Any other exception shows that issuing documents will not be
        /// possible.
        /// </summary>
        private void F_Odprawa_Shown(object sender, EventArgs e)
        {
            string error;
            try
            {
                // Only these roles get f_odblokuj enabled; the designer starts it disabled.
                if (Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Pracownik || 
                    Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Pracownik ||
                    Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Technolog_OLD_OLD)
                {
                    f_odblokuj.Enabled = true;
                }
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, typeof(DevExpress.XtraWaitForm.DemoWaitForm), false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Sfery Nexo");
                    Application.DoEvents();
                }
                catch
                { }

                // Connects without a user, using Guid.Empty and a null password. Odpraw connects
                // again with a user before issuing.
                if (!ProdukcjaNX.SferaNX.UchwytNX(out error, Program.BazaMagazyn.BazaSQL.serwer, Program.BazaMagazyn.BazaSQL.baza, Program.BazaMagazyn.BazaSQL.autentykcja,
                    Program.BazaMagazyn.BazaSQL.user, Program.BazaMagazyn.BazaSQL.haslo, Guid.Empty, null,false, Ustawienia.Handler.ParametryOgolne.NexoGestor))
                {
                    MessageBox.Show("Wystąpił problem ze Sferą Nexo: " + error, "Błąd Sfery Nexo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Data = Program.BazaProdukcji.CzasSerwera(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                        Nazwa = "Odprawa palet",
                        Opis = "Wystąpił problem ze Sferą Nexo: " + error,
                        Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                    }.Zapisz(Program.BazaProdukcji);
                }

                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch
                { }
            }
            catch
            {
                MessageBox.Show("Błąd uruchamiania Sfery Nexo. Wystawianie dokumentów nie będzie możliwe.", "Uruchamianie Sfery Nexo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Closes the Sfera connection when the window closes, then disposes the form.
        /// </summary>
        private void F_Odprawa_FormClosed(object sender, FormClosedEventArgs e)
        {
            ProdukcjaNX.SferaNX.ZamknijSfere();
            Dispose();
        }

        /// <summary>
        /// Hidden "zeskanuj" button. It calls Kolektory2_ZarezerwujPalete2 for the selected pallet
        /// with the session GUID and false as the last argument. On failure it shows the error
        /// followed by the ids of the returned pallets. The list reloads either way, so any new
        /// lock shows at once.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            adBazaProdukcja.Encje.Paleta pa = f_palety.WybranyWiersz<adBazaProdukcja.Encje.Paleta>();

            if (pa != null)
            {
                string error;
                adBazaProdukcja.Encje.Paleta pal;
                adBazaProdukcja.Encje.Paleta[] palety;
                tordeTo.Encje.IDokumentERP przyjecie;

                if (Produkcja.UrzadzeniaZewnetrzne.Kolektory2.Kolektory2_ZarezerwujPalete2(Program.BazaProdukcji, out error, out pal, out przyjecie, out palety,
                    9, "", pa.Id, Ustawienia.Handler.GuidSesji, false) == false)
                {
                    MessageBox.Show(error + "[" + String.Join(" ; ", palety.Select(p=>p.Id)) + "]");
                }

                f_palety_ZaladujListe(null, null);
            }
        }

        /// <summary>
        /// Hidden "zeskanuj+K" button. It matches button2_Click except that it passes true as the
        /// last argument.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            adBazaProdukcja.Encje.Paleta pa = f_palety.WybranyWiersz<adBazaProdukcja.Encje.Paleta>();

            if (pa != null)
            {
                string error;
                adBazaProdukcja.Encje.Paleta pal;
                adBazaProdukcja.Encje.Paleta[] palety;
                tordeTo.Encje.IDokumentERP przyjecie;

                if (Produkcja.UrzadzeniaZewnetrzne.Kolektory2.Kolektory2_ZarezerwujPalete2(Program.BazaProdukcji, out error, out pal, out przyjecie, out palety,
                    9, "", pa.Id, Ustawienia.Handler.GuidSesji,true) == false)
                {
                    MessageBox.Show(error + "[" + String.Join(" ; ", palety.Select(p => p.Id)) + "]");
                }

                f_palety_ZaladujListe(null, null);
            }
        }

        /// <summary>
        /// Hidden "zwolnij" button. It calls Kolektory2_OdblokujPalete for the selected pallet with
        /// the session GUID, shows the error on failure and reloads the list.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            adBazaProdukcja.Encje.Paleta pa = f_palety.WybranyWiersz<adBazaProdukcja.Encje.Paleta>();

            if (pa != null)
            {
                string error;

                if (Produkcja.UrzadzeniaZewnetrzne.Kolektory2.Kolektory2_OdblokujPalete(Program.BazaProdukcji, out error, 9, "", pa.Id, Ustawienia.Handler.GuidSesji) == false)
                {
                    MessageBox.Show(error);
                }

                f_palety_ZaladujListe(null, null);
            }
        }

        /// <summary>
        /// Removes the Paleta lock of the selected pallet directly through Blokada, without passing
        /// a session GUID. It then reloads, so the row loses its salmon colour and its
        /// "(zeskanowany)" mark.
        /// </summary>
        private void f_odblokuj_Click(object sender, EventArgs e)
        {
            adBazaProdukcja.Encje.Paleta pa = f_palety.WybranyWiersz<adBazaProdukcja.Encje.Paleta>();

            if (pa != null)
            {
                adBazaProdukcja.Encje.Blokada.ZdejmijBlokadeObiektu(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 
                    adBazaProdukcja.Encje.TypObiektu.Paleta, pa.Id);
                f_palety_ZaladujListe(null, null);
            }
        }
    }
}
