/*
 * Builds a stock report grid and lets warehouse users turn its shortages into a stock order. On
 * each reload adGridScheme1_ZaladujListe clears the shared entity cache, builds the filter options
 * on the first pass only, and calls WywolajZaladujDane. The grid scheme's ZaladujDane event, wired
 * in the designer to adGridScheme1_ZaladujDane, fills adGridScheme1.Tabela; ZaladujListe then
 * binds that table and sets up its columns. For each product, ZaladujDane works out stock, open
 * order demand, pending production output and open supplier orders. CustomDrawCell draws the
 * multi-entry text columns as three sub-columns, and f_dalej_Click turns the bound rows into order
 * quantities.
 */
using Produkcja.IndywidualneRozwiazania;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using tordeTo.Encje;
using tordeTo.Managery;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolkiADVv2;
using adWspolne;
using adKontrolki;
using adKontrolki.GridScheme;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_RaportZapasow : UserControl
    {
        /// <summary>
        /// Public static, so a report list can read the image, heading, description and help key
        /// without creating the control.
        /// </summary>
        public static System.Drawing.Image Obrazek = Properties.Resources.combo1;
        public static string Naglowek = "Raport aktualnych zapasów";
        public static string Opis = "Zestawienie aktualych zapasów w obrębie systemu";
        public static string HasloPomocy = "Raport_zapasow";

        /// <summary>
        /// Entity cache over the three databases. ZaladujListe clears it before every load, and
        /// ZaladujDane fills it step by step so that later GetTowarGT and GetKontrahentGT lookups
        /// and navigation properties can be served from it.
        /// </summary>
        _Buffor buffor;
        List<Tuple2<ITowarERP, string, decimal>> naZK;

        /// <summary>
        /// The cache is built after InitializeComponent and reused for the lifetime of the control.
        /// </summary>
        public R_RaportZapasow()
        {
            this.InitializeComponent();
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
        }

        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // Cleared first so each reload reads current data instead of entities cached by the
            // previous load.
            buffor.WyczyscBufory();

            // Filter options are added only once. FiltryWczytane is set true at the end of this
            // block, so later reloads skip it and keep the user's selections.
            if (!this.adGridScheme1.FiltryWczytane)
            {
                //dostepy
                if (!Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Magazynier))
                {
                    // Users without the Magazynier module cannot order stock. The button is hidden
                    // and its 55-pixel absolute row is collapsed so the grid takes the whole
                    // height.
                    this.f_dalej.Visible = false;
                    this.tableLayoutPanel1.RowStyles[1].Height = 0f;
                }

                //czynnosci
                this.adGridScheme1.Filtr1.NapisDefault = "(dowolny)";
                // Dowolny is the value used when nothing is selected; ZaladujDane falls back to
                // the same value when the option or its value is null.
                this.adGridScheme1.Filtr1.WartoscDefault = RodzajTowaruERP.Dowolny;
                // The negative casts are kinds outside the named enum members, described only by
                // their captions. ZaladujDane passes the selected value unchanged to
                // PobierzTowaryZeStanami.
                this.adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("towar lub komplet", ((RodzajTowaruERP)(-3)), false), false, false);
                this.adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("towar", RodzajTowaruERP.Towar, false), false, false);
                this.adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("usługa", RodzajTowaruERP.Usluga, false), false, false);
                this.adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("opakowanie", RodzajTowaruERP.Opakowanie, false), false, false);
                this.adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("komplet", RodzajTowaruERP.Komplet, false), false, false);
                this.adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("surowiec", ((RodzajTowaruERP)(-2)), false), false, false);
                this.adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("komplet najwyższego poziomu", ((RodzajTowaruERP)(-1)), false), false, false);
                this.adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("komplet najniższego poziomu", ((RodzajTowaruERP)(-4)), false), false, false);
                // Preselects the option whose caption is "komplet najwyższego poziomu" and records
                // it as the default option.
                this.adGridScheme1.Filtr1.UstawWartoscEquals((RodzajTowaruERP)(-1), true);
                this.adGridScheme1.Filtr1.OpcjaDomyslna = this.adGridScheme1.Filtr1.WybranaOpcja;

                //grupy
                this.adGridScheme1.ZaladujFiltrGrupTowarow(this.adGridScheme1.Filtr2);
                //cechy
                this.adGridScheme1.ZaladujFiltrCechTowarow(this.adGridScheme1.Filtr3, null, new[] { Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId });

                //magazyny
                this.adGridScheme1.Filtr4.NapisDefault = "(suma)";
                // A null value stands for the sum over all warehouses. ZaladujDane turns it into
                // mag == null, which every later warehouse test treats as no restriction.
                this.adGridScheme1.Filtr4.WartoscDefault = null;
                IMagazynERP[] mags;
                string info;
                // The info message returned alongside the warehouses is not used.
                Program.BazaMagazyn.Magazyny.PobierzMagazyny(out mags, out info);
                // Outside the installation matched by this NIP test, the warehouse filter becomes
                // multi-select and its existing options are cleared. ZaladujDane then reads
                // WybraneOpcje instead of WybranaOpcja.
                if (Rozwiazania.OBECNY_NIP != Rozwiazania.NIP_Cyvavo)
                {
                    this.adGridScheme1.Filtr4.MultiWybor = true;
                    this.adGridScheme1.Filtr4.MultiWyborOdwroc = true;
                    this.adGridScheme1.Filtr4.WyczyscOpcje();
                }

                // One option per warehouse, sorted by symbol. Each option carries the IMagazynERP
                // itself as its value.
                foreach (var mag in mags.OrderBy(m => m.Symbol))
                    this.adGridScheme1.Filtr4.DodajOpcje(new FiltrOpcja(mag.Symbol + " - " + mag.Nazwa, mag, false), false, false);

                // For the matched installation, combined options are added whose value is an
                // IMagazynERP[]. ZaladujDane accepts such arrays on its single-select path.
                if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
                {
                    this.adGridScheme1.Filtr4.DodajOpcje(new FiltrOpcja("MZ4 + MZ5", mags.Where(m => m.Id == IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynZapasowH4 || m.Id == IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynZapasowH5).ToArray(), false), false, false);
                    this.adGridScheme1.Filtr4.DodajOpcje(new FiltrOpcja("MP4 + MP5", mags.Where(m => m.Id == IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynProdukcjaH4 || m.Id == IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynProdukcjaH5).ToArray(), false), false, false);
                    this.adGridScheme1.Filtr4.DodajOpcje(new FiltrOpcja("MWG + MP4 + MP5", mags.Where(m => m.Id == IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynWyrobowH45 || m.Id == IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynProdukcjaH4 || m.Id == IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynProdukcjaH5).ToArray(), false), false, false);
                }

                // Whatever option is selected at this point becomes the default option.
                this.adGridScheme1.Filtr4.OpcjaDomyslna = this.adGridScheme1.Filtr4.WybranaOpcja;

                //stany
                this.adGridScheme1.Filtr5.NapisDefault = "(dowolnymi)";
                // A null value means no stock-level filtering in ZaladujDane.
                this.adGridScheme1.Filtr5.WartoscDefault = null;
                // Codes 0–4 compare the calculated state (Stan wyliczony) and are checked after
                // the demand loop. Codes 11–14 compare raw warehouse stock and are checked before
                // the loop, so skipped products cost no demand calculation.
                this.adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan wyliczony poniżej zera", 0, false), false, false);
                this.adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan wyliczony poniżej minimum", 1, false), false, false);
                this.adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan wyliczony poniżej maksimum", 2, false), false, false);
                this.adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan wyliczony powyżej minimum", 3, false), false, false);
                this.adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan wyliczony powyżej maksimum", 4, false), false, false);
                this.adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan magazynowy poniżej minimum", 11, false), false, false);
                this.adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan magazynowy poniżej maksimum", 12, false), false, false);
                this.adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan magazynowy powyżej minimum", 13, false), false, false);
                this.adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan magazynowy powyżej maksimum", 14, false), false, false);
                // Starts on code 1, products whose calculated state is below their minimum.
                this.adGridScheme1.Filtr5.UstawWartoscEquals(1, true);
                this.adGridScheme1.Filtr5.OpcjaDomyslna = this.adGridScheme1.Filtr5.WybranaOpcja;

                //kartoteki
                this.adGridScheme1.Filtr6.NapisDefault = "(dowolne)";
                // Codes as used in ZaladujDane: 0 drops blocked products, 1 restricts to
                // production-related product ids, and 2 does both.
                this.adGridScheme1.Filtr6.WartoscDefault = null;
                this.adGridScheme1.Filtr6.DodajOpcje(new FiltrOpcja("tylko aktywne", 0, false), false, false);
                this.adGridScheme1.Filtr6.DodajOpcje(new FiltrOpcja("okołoprodukcyjne", 1, false), false, false);
                this.adGridScheme1.Filtr6.DodajOpcje(new FiltrOpcja("okołoprodukcyjne aktywne", 2, false), false, false);
                // Starts on code 1, production-related products only.
                this.adGridScheme1.Filtr6.UstawWartoscEquals(1, true);
                this.adGridScheme1.Filtr6.OpcjaDomyslna = this.adGridScheme1.Filtr6.WybranaOpcja;

                //zakonczenie inicjalizacji
                adGridScheme1.FiltryWczytane = true;
            } //koniec filtrow poczatkowych

            // Called before the columns are cleared; PrzywrocUklad at the end of this method is
            // its counterpart once the new table is bound.
            adGridScheme1.ZalpamietajUklad();

            // Must run before binding, because the code below reads Tabela and WorkerReady, which
            // the data load sets.
            adGridScheme1.WywolajZaladujDane();

            // BeginUpdate and EndUpdate bracket the column clearing and rebinding so the grid
            // redraws only once.
            this.adGridScheme1.GridControl.BeginUpdate();

            //usuniecie kolumn
            try { this.adGridScheme1.GridView?.Columns?.Clear(); }
            catch { }
            // Unbinding first means the grid stays empty when the load failed and Tabela is null.
            this.adGridScheme1.GridControl.DataSource = null;

            if (adGridScheme1.WorkerReady == true && adGridScheme1.Tabela != null)
            {
                // Tabela is the DataTable built by ZaladujDane. Column indices below refer to its
                // column order.
                this.adGridScheme1.GridControl.DataSource = adGridScheme1.Tabela;

                // Column 0 holds the ITowarERP object. It stays visible only in service mode.
                if (!Ustawienia.Handler.TrybSerwisowy)
                    adGridScheme1.UkryjCalkowicieKolumny(0);

                //dodatkowe blokady filtrow
                this.adGridScheme1.WylaczFiltry(
                    new int[] { 1, 5, 6, 7, 13 },
                    new[] { this.adGridScheme1.Filtr1, this.adGridScheme1.Filtr2, this.adGridScheme1.Filtr3, this.adGridScheme1.Filtr4, this.adGridScheme1.Filtr5 });

                // Columns 2 (Symbol zapasu) and 17 (Dostawca) are the two columns that
                // RowCellClick opens previews for on Ctrl+double-click.
                this.adGridScheme1.PodlinkujKolumny(2, 17);
                // These indices are exactly the decimal-typed columns of the table.
                this.adGridScheme1.UstawTypDecimal(7, 10, 11, 13, 14, 15, 18);
                // Columns 9 (Zlecony na), 12 (Potrzebny na) and 16 (Zlecenia do dostawców) hold
                // multi-line text; 9 and 16 are also the columns CustomDrawCell draws.
                this.adGridScheme1.UstawTypTekstowy(9, 12, 16);
            }

            this.adGridScheme1.GridControl.EndUpdate();

            adGridScheme1.PrzywrocUklad();
        }

        /// <summary>
        /// Builds the report table from the current filter values. On success it leaves the table
        /// in adGridScheme1.Tabela; on any exception it sets Tabela to null.
        /// </summary>
        private void adGridScheme1_ZaladujDane(object sender, System.EventArgs e)
        {
            Zlecenie[] wszyZ = null;

            // Any failure anywhere in the load ends in the catch below, so a partial table is
            // never published.
            try
            {
                string info;

                //definicja tabeli
                var tabela = new DataTable();
                // Column 0 stores the product object itself. RowCellClick and f_dalej_Click read
                // it back by index 0, and ZaladujListe addresses the other columns by position, so
                // the order of these Add calls must not change.
                tabela.Columns.Add("TowarGT", typeof(ITowarERP));
                tabela.Columns.Add("Rodzaj zapasu", typeof(string));
                tabela.Columns.Add("Symbol zapasu", typeof(string));
                tabela.Columns.Add("Nazwa zapasu", typeof(string));
                tabela.Columns.Add("Opis zapasu", typeof(string));
                tabela.Columns.Add("Grupa zapasu", typeof(string));
                tabela.Columns.Add("Cechy zapasu", typeof(string));
                tabela.Columns.Add("Stan magazynowy", typeof(decimal));
                tabela.Columns.Add("Jm", typeof(string));
                tabela.Columns.Add("Zlecony na", typeof(string));
                tabela.Columns.Add("Ilość produkowana", typeof(decimal));
                tabela.Columns.Add("Potrzeba do produkcji", typeof(decimal));
                tabela.Columns.Add("Potrzebny na", typeof(string));
                tabela.Columns.Add("Stan wyliczony", typeof(decimal));
                tabela.Columns.Add("Stan minimalny", typeof(decimal));
                tabela.Columns.Add("Stan maksymalny", typeof(decimal));
                tabela.Columns.Add("Zlecenia do dostawców", typeof(string));
                tabela.Columns.Add("Dostawca", typeof(string));
                tabela.Columns.Add("Suma zamówień", typeof(decimal));

                //tworze liste towarow
                int[] idOkolo = null;
                // For codes 1 and 2 the production-related product ids are fetched and passed as a
                // restriction. In every other case idOkolo stays null.
                if (adGridScheme1.Filtr6.WybranaOpcja != null && ((int?)adGridScheme1.Filtr6.WybranaOpcja.Wartosc == 1 || (int?)adGridScheme1.Filtr6.WybranaOpcja.Wartosc == 2))
                {
                    Program.BazaProdukcji.WszystkieIdTowarowOkoloProdukcyjnych(out idOkolo, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo);
                }
                ITowarERP[] towary;
                // Each filter falls back to a neutral value (Dowolny or null) when it has no
                // selected option or no value.
                Program.BazaMagazyn.Towary.PobierzTowaryZeStanami(out towary, out info, idOkolo, adGridScheme1.Filtr1.WybranaOpcja != null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc != null ? (RodzajTowaruERP)adGridScheme1.Filtr1.WybranaOpcja.Wartosc : RodzajTowaruERP.Dowolny, adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null ? (IGrupaTowaruERP)adGridScheme1.Filtr2.WybranaOpcja.Wartosc : null, adGridScheme1.Filtr3.WybranaOpcja != null && adGridScheme1.Filtr3.WybranaOpcja.Wartosc != null ? (ICechaTowaruERP)adGridScheme1.Filtr3.WybranaOpcja.Wartosc : null);
                // Codes 0 and 2 keep only products that are not blocked.
                if (adGridScheme1.Filtr6.WybranaOpcja != null && ((int?)adGridScheme1.Filtr6.WybranaOpcja.Wartosc == 0 || (int?)adGridScheme1.Filtr6.WybranaOpcja.Wartosc == 2))
                {
                    towary = towary.Where(x => !x.Zablokowany).ToArray();
                }

                // Preloads these products into the cache so that the GetTowarGT calls in the main
                // loop find them.
                buffor.ZaladujTowaryGTplus(towary.Select(q => q.Id).ToArray());

                //magazyny
                IMagazynERP[] mag = null;
                // mag == null means "all warehouses". Every later test is written as mag == null
                // || match, so null never filters anything out.
                if (adGridScheme1.Filtr4.WybranaOpcja == null || adGridScheme1.Filtr4.WybranaOpcja.Wartosc == null)
                {
                    mag = null;
                }
                else
                {
                    // In single-select mode the value is either one warehouse or a combined array.
                    // Any other value type leaves mag null.
                    if (!adGridScheme1.Filtr4.MultiWybor)
                    {
                        if (adGridScheme1.Filtr4.WybranaOpcja.Wartosc is IMagazynERP)
                            mag = new[] { (IMagazynERP)adGridScheme1.Filtr4.WybranaOpcja.Wartosc };

                        if (adGridScheme1.Filtr4.WybranaOpcja.Wartosc is IMagazynERP[])
                            mag = (IMagazynERP[])adGridScheme1.Filtr4.WybranaOpcja.Wartosc;
                    }
                    else
                    {
                        // In multi-select mode every selected option's value is cast to a single
                        // warehouse.
                        mag = adGridScheme1.Filtr4.WybraneOpcje.Select(x => (IMagazynERP)x.Wartosc).ToArray();
                    }
                }

                //zlecenia
                Zlecenie.Wczytaj_WgAktywneLubDoAkceptacji(out wszyZ, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor);
                // Order positions are loaded for all active or to-be-accepted orders. The next
                // line keeps only orders with at least one position whose hall input or output
                // warehouse is in mag.
                buffor.ZaladujPozycjaZleceniaWgZlecen(wszyZ.Select(z => z.Id).ToArray());
                wszyZ = wszyZ.Where(z => z.Pozycje.Where(p => mag == null || (mag != null && (mag.Count(m => m.Id == p.Hala.MagazynWejscia_Id) > 0 || mag.Count(m => m.Id == p.Hala.MagazynWyjscia_Id) > 0))).Count() > 0).ToArray();

                // The preloads run in dependency order: assignments of the positions, then their
                // productions and stock movements, then sub-products and production norms. The
                // main loop reads all of them through Przydziały, Produkcja, RuchyMagazynowe and
                // NormaProdukcji.
                buffor.ZaladujPrzydzialyWgPozycjaZlecenia(wszyZ.SelectMany(z => z.Pozycje).Select(p => p.Id).ToArray());
                buffor.ZaladujProdukcje(wszyZ.SelectMany(z => z.Pozycje).SelectMany(p => p.Przydziały).Select(p => p.Produkcja_Id).ToArray());
                buffor.ZaladujRuchyMagazynoweWgPrzydzialow(wszyZ.SelectMany(z => z.Pozycje).SelectMany(p => p.Przydziały).Select(p => p.Id).ToArray());
                buffor.ZaladujTowaryGTplus(wszyZ.SelectMany(z => z.Pozycje).Select(p => p.IdTw_Sub).ToArray());
                buffor.ZaladujNormyProdukcjiPlus(wszyZ.SelectMany(z => z.Pozycje).Select(p => p.NormaProdukcji_Id).ToArray());

                //dokumenty
                IDokumentERP[] dkm;
                // Fetches unrealised ZD orders with their positions, issued within one year of
                // server time, restricted to the mag warehouse ids when mag is set.
                Program.BazaMagazyn.Dokumenty.PobierzDokumentyTypuMagazynuStatusemOdDatyWystWrazZpozycjami(out dkm, out info, TypDokumentuGT.ZD, StatusDokumentuGT.Zamówienie_nie_zrealizowane, Program.BazaProdukcji.CzasSerwera().AddYears(-1).Date, mag == null ? null : mag.Select(m => m.Id).ToArray());
                // A second cut applies the one-year limit against the local date as well.
                dkm = dkm.Where(d => d.DataWyst > DateTime.Today.AddYears(-1)).ToArray();

                // Preloads each product's main supplier so that GetKontrahentGT can fill the
                // Dostawca column.
                buffor.ZaladujKontrahentGT(towary.Select(q => q.PodstDostawca_Id).ToArray());

                //postjnosc
                Stanowisko[] sta;
                // Stations are needed only for the bulk-element check inside the loop.
                Stanowisko.Wczytaj_Wszystkie(out sta, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);

                //petla glowna

                //przygotowanie do paska postepu
                var licz = 0;
                // Total used for the "Towar: n/total" progress caption.
                var wszyc = towary.Count();

                // Positions with a product whose hall input warehouse is in mag. These are the
                // positions that can consume a product as a component.
                var pozz = wszyZ.SelectMany(z => z.Pozycje).Where(p => p.TowarGT != null).Where(p => mag == null || mag.Any(m => m.Id == p.Hala.MagazynWejscia_Id)).ToArray();
                // Components are computed once per position here instead of once per product
                // inside the loop. mapaSkl is keyed by position id.
                var mapaSkl = new Dictionary<int, ISkladnikERP[]>();
                foreach (var poz in pozz)
                {
                    mapaSkl[poz.Id] = poz.TowarGT.SkladnikiZbufforem(poz.NormaProdukcji, buffor);
                }

                foreach (var tw in towary)
                {
                    //postep
                    licz++;
                    // The caption update is wrapped in try/catch, so a missing wait form does not
                    // stop the load.
                    try { DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption($"Towar: {licz}/{wszyc}"); }
                    catch { }

                    //filtrowanie
                    if (adGridScheme1.Filtr5.WybranaOpcja != null && ((int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 1 || (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 3) && tw.StanMin == 0) { continue; }
                    // Pre-filters: codes 1 and 3 need a minimum and codes 2 and 4 need a maximum,
                    // otherwise the product is skipped. Codes 11–14 compare warehouse stock times
                    // PrzelicznikJm against StanMin or StanMaks. For example, with code 11,
                    // StanMin 10, stock 4 and converter 1, 4 < 10 so the product is kept.
                    if (adGridScheme1.Filtr5.WybranaOpcja != null && ((int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 2 || (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 4) && tw.StanMaks == 0) { continue; }
                    if (adGridScheme1.Filtr5.WybranaOpcja != null && ((int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 11 && (tw.StanMin == 0 || buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || mag.Count(o => o.Id == m.Magazyn_Id) > 0).Sum(s => s.Stan) * tw.PrzelicznikJm >= tw.StanMin))) { continue; }
                    if (adGridScheme1.Filtr5.WybranaOpcja != null && ((int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 12 && (tw.StanMaks == 0 || buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || mag.Count(o => o.Id == m.Magazyn_Id) > 0).Sum(s => s.Stan) * tw.PrzelicznikJm >= tw.StanMaks))) { continue; }
                    if (adGridScheme1.Filtr5.WybranaOpcja != null && ((int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 13 && (tw.StanMin == 0 || buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || mag.Count(o => o.Id == m.Magazyn_Id) > 0).Sum(s => s.Stan) * tw.PrzelicznikJm <= tw.StanMin))) { continue; }
                    if (adGridScheme1.Filtr5.WybranaOpcja != null && ((int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 14 && (tw.StanMaks == 0 || buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || mag.Count(o => o.Id == m.Magazyn_Id) > 0).Sum(s => s.Stan) * tw.PrzelicznikJm <= tw.StanMaks))) { continue; }

                    //musze najpierw obliczyc polprodukty

                    //do produkcji
                    var naZleceniYY = 0m;
                    // naZleceniYY (declared above) sums the demand for tw across all positions.
                    // naZlecenia collects the positions that create that demand and later feeds
                    // the "Potrzebny na" column.
                    var naZlecenia = new List<PozycjaZlecenia>();
                    foreach (var poz in pozz)
                    {
                        if (poz.TowarGT is null) continue;

                        // Every position in pozz has an entry, because mapaSkl was filled from the
                        // same array.
                        var sklPoz = mapaSkl[poz.Id];

                        // Only components of the position's product that are tw itself add demand
                        // for it.
                        foreach (var skl in sklPoz.Where(s => s.SkladnikKompletu_Id == tw.Id))
                        {
                            //naleznosc za niewydrukowane
                            if (!poz.Anulowana)
                            {
                                // Unassigned ordered quantity in the base unit of tw. Example:
                                // Ilosc_Zlecenia 100, Przypisano 40, product converter 1,
                                // skl.Ilosc 2 and tw converter 1 give 60 / 1 × 2 × 1 = 120.
                                var zapotrzebowanie = ((poz.Ilosc_Zlecenia - poz.Przypisano) / poz.TowarGT.PrzelicznikJm * skl.Ilosc * tw.PrzelicznikJm);
                                naZleceniYY += zapotrzebowanie;
                                if (zapotrzebowanie > 0) naZlecenia.Add(poz);
                            }

                            //wyprodukowane i niezarejestrowane
                            foreach (var prz in poz.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.Zakończone))
                            {
                                // Assignments that are not finished and have no production, or a
                                // production awaiting acceptance, still count as demand for their
                                // assigned quantity.
                                if (prz.Produkcja == null || prz.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)
                                {
                                    //naleznosc
                                    var zapotrzebowanie = ((prz.Ilosc / poz.TowarGT.PrzelicznikJm * skl.Ilosc * tw.PrzelicznikJm));
                                    // A position is listed once, even when both the unassigned
                                    // part and its assignments add demand.
                                    if (zapotrzebowanie > 0 && !naZlecenia.Any(q => q.Id == poz.Id)) naZlecenia.Add(poz);

                                    //rozchody + niewnioski przyznane
                                    var przychody = 0m;
                                    // The receipts and issues already booked on the assignment
                                    // reduce its demand only when the norm requires preparation.
                                    // When there is no norm, the hand-set preparation kind is
                                    // checked instead. Otherwise przychody stays 0.
                                    if ((poz.NormaProdukcji != null && (poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga || poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM || poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste || poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM)) ||
                                        (poz.NormaProdukcji == null && (poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga || poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM || poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste || poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)))
                                    {
                                        // Net booked quantity for tw is receipts from production
                                        // and from recall minus issues to production.
                                        przychody = prz.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji || r.Rodzaj == RodzajRuchuMagazynowego.PrzyjecieZOdwolania)
                                            .SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == tw.Id).Sum(p => p.Ilosc);
                                        przychody -= prz.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję)
                                            .SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == tw.Id).Sum(p => p.Ilosc);
                                    }

                                    //naleznosc ze wstepnego przypisania elementu masowego
                                    if (tw.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) &&
                                        sta.Single(s => s.Id == prz.StanowiskoPracownika_Id).CzyPasujeMUElementMasowy(tw.Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                                    {
                                        // For a bulk-element product that matches the assignment's
                                        // station, stock held at that station covers the
                                        // outstanding demand before anything is added to
                                        // naZleceniYY.
                                        if (sta.Single(s => s.Id == prz.StanowiskoPracownika_Id).StanyMagazynowe.Any(s => s.Id_tw == tw.Id))
                                        {
                                            // Uses the station's first stock row for tw. Its Ilosc
                                            // is reduced by the amount it covers.
                                            var stmPoz = sta.Single(s => s.Id == prz.StanowiskoPracownika_Id).StanyMagazynowe.Where(s => s.Id_tw == tw.Id).First();
                                            if (zapotrzebowanie - przychody > 0)
                                            {
                                                // Example: zapotrzebowanie 10, przychody 2 and
                                                // station stock 9 give 8 ≤ 9. The station stock
                                                // drops to 1 and no demand is added.
                                                if (zapotrzebowanie - przychody <= stmPoz.Ilosc)
                                                {
                                                    stmPoz.Ilosc -= (zapotrzebowanie - przychody);
                                                    naZleceniYY += 0; //bo meze byc ujemna polprodukt
                                                }
                                                else
                                                {
                                                    // Example: zapotrzebowanie 10, przychody 2 and
                                                    // station stock 5 give max(0, 10 − 7) = 3 added, and
                                                    // the station stock is set to 0.
                                                    naZleceniYY += Math.Max(0, zapotrzebowanie - (przychody + stmPoz.Ilosc));
                                                    stmPoz.Ilosc = 0;
                                                }
                                            }
                                            else
                                                naZleceniYY += Math.Max(0, zapotrzebowanie - przychody);
                                        }
                                        else
                                            naZleceniYY += Math.Max(0, zapotrzebowanie - przychody);
                                    }
                                    else
                                        naZleceniYY += Math.Max(0, zapotrzebowanie - przychody);
                                }
                            }
                        }
                    }

                    //stan
                    var stanYY = buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || mag.Count(o => o.Id == m.Magazyn_Id) > 0).Sum(s => s.Stan) * tw.PrzelicznikJm + wszyZ.SelectMany(z => z.Pozycje).Where(p => p.IdTw_Sub == tw.Id).Where(p => mag == null || (mag != null && mag.Count(o => o.Id == p.Hala.MagazynWyjscia_Id) > 0)).Sum(p => Math.Max(0, !p.Anulowana ? p.Ilosc_Zlecenia - p.Przydziały.Where(r => (r.StatusPrzydzialu == StatusPrzydzialu.W_tolku || r.StatusPrzydzialu == StatusPrzydzialu.Spauzowane) && r.Produkcja != null && r.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji).Sum(r => r.Ilosc) : p.Przydziały.Where(r => r.StatusPrzydzialu != StatusPrzydzialu.Zakończone && (r.Produkcja == null || r.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)).Sum(r => r.Ilosc))) - naZleceniYY;

                    //do dostawcow
                    var pozDoDostYY = dkm.SelectMany(z => z.PozycjeDokumentu).Where(p => p.Towar_Id == tw.Id);

                    //dodaj do tabeli
                    if (adGridScheme1.Filtr5.WybranaOpcja != null && ((int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 0 && stanYY >= 0)) { continue; }
                    // stanYY (computed above) is warehouse stock times the converter, plus
                    // production still to come out for tw from positions whose hall output
                    // warehouse is in mag, minus naZleceniYY. Example: stock 50, pending output 20
                    // and demand 80 give −10. With code 1 and StanMin 15, −10 < 15, so the row is
                    // kept.
                    if (adGridScheme1.Filtr5.WybranaOpcja != null && ((int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 1 && (tw.StanMin == 0 || stanYY >= tw.StanMin))) { continue; }
                    if (adGridScheme1.Filtr5.WybranaOpcja != null && ((int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 2 && (tw.StanMaks == 0 || stanYY >= tw.StanMaks))) { continue; }
                    if (adGridScheme1.Filtr5.WybranaOpcja != null && ((int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 3 && (tw.StanMin == 0 || stanYY <= tw.StanMin))) { continue; }
                    if (adGridScheme1.Filtr5.WybranaOpcja != null && ((int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 4 && (tw.StanMaks == 0 || stanYY <= tw.StanMaks))) { continue; }

                    // Values follow the column order defined above. "Zlecony na" and "Zlecenia do
                    // dostawców" join entries as "name | quantity | date" with a newline plus ';'
                    // between them, which is the layout CustomDrawCell splits on. "Potrzebny na"
                    // lists only orders that are Aktywne or TylkoZapisane.
                    tabela.Rows.Add(
                        tw,
                        ExRodzajTowaruERP.GetNapis(tw.Rodzaj),
                        tw.Symbol,
                        tw.Nazwa,
                        tw.Opis,
                        buffor.GetTowarGT(tw.Id).GrupaTowaru == null ? "-" : tw.GrupaTowaru.Nazwa,
                        String.Join(", ", tw.Cechy.Select(c => c.CechaTowaru.Nazwa).ToArray()),
                        buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || mag.Count(o => o.Id == m.Magazyn_Id) > 0).Sum(s => s.Stan) * tw.PrzelicznikJm,
                        tw.PrzelicznikJm == 1 ? tw.Jm : tw.JmPrzelicznika,
                        wszyZ.Count() == 0 ? "" : String.Join(Environment.NewLine + ";", wszyZ.SelectMany(z => z.Pozycje).Where(p => p.IdTw_Sub == tw.Id && !p.Anulowana).GroupBy(p => p.Zlecenie_Id).Select(p => p.First().Zlecenie.Nazwa + " | " + string.Format("{0:# ##0.000}", p.Sum(a => a.Ilosc_Zlecenia * tw.PrzelicznikJm)) + " | " + p.First().Zlecenie.Termin.DataPL()).ToArray()),
                        wszyZ.SelectMany(z => z.Pozycje).Where(p => p.IdTw_Sub == tw.Id).Where(p => mag == null || (mag != null && mag.Count(o => o.Id == p.Hala.MagazynWyjscia_Id) > 0)).Sum(p => Math.Max(0, !p.Anulowana ? p.Ilosc_Zlecenia - p.Przydziały.Where(r => (r.StatusPrzydzialu == StatusPrzydzialu.W_tolku || r.StatusPrzydzialu == StatusPrzydzialu.Spauzowane) && r.Produkcja != null && r.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji).Sum(r => r.Ilosc) : p.Przydziały.Where(r => r.StatusPrzydzialu != StatusPrzydzialu.Zakończone && (r.Produkcja == null || r.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)).Sum(r => r.Ilosc))),
                        naZleceniYY,
                        naZlecenia.Count() == 0 ? "" : String.Join(Environment.NewLine, naZlecenia.Select(p => p.Zlecenie).Where(p => p.StatusZlecenia == StatusZlecenia.Aktywne || p.StatusZlecenia == StatusZlecenia.TylkoZapisane).Select(p => p.Nazwa).Distinct().OrderBy(x => x)),
                        stanYY,
                        tw.StanMin,
                        tw.StanMaks,
                        pozDoDostYY.Count() == 0 ? "" : String.Join(Environment.NewLine + ";", pozDoDostYY.GroupBy(p => p.Handlowy_Id).Select(p => p.First().Handlowy.NrPelny + " | " + string.Format("{0:# ##0.000}", p.Sum(a => a.IloscMagazynowa * tw.PrzelicznikJm)) + " | " + (p.First().Handlowy.TerminRealizacji.HasValue ? p.First().Handlowy.TerminRealizacji.Value.DataPL() : "")).ToArray()),
                        buffor.GetKontrahentGT(tw.PodstDostawca_Id) == null ? "(brak)" : buffor.GetKontrahentGT(tw.PodstDostawca_Id).AdresSiedziby.Nazwa,
                        pozDoDostYY.Count() == 0 ? 0 : pozDoDostYY.Sum(a => a.IloscMagazynowa * tw.PrzelicznikJm)
                        );
                }

                // Published only after every product has been processed.
                adGridScheme1.Tabela = tabela;
            }
            catch (Exception)
            {
                // ZaladujListe checks for null and leaves the grid unbound.
                adGridScheme1.Tabela = null;
            }
        }

        /// <summary>
        /// Handles Ctrl+double-click. On Symbol zapasu it opens the product preview, and on
        /// Dostawca the main supplier preview. Both read the product object from column 0 of the
        /// row. Any exception is swallowed.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                // Only the second click of a double-click is handled.
                if (e.Clicks == 2)
                {
                    DataRowView drv = (DataRowView)this.adGridScheme1.GridView.GetRow(e.RowHandle);

                    // Without Ctrl held, a double-click does nothing here.
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if (e.Column.FieldName == "Symbol zapasu")
                        {
                            adKontrolkiADVv2.adPodgladTowaru.PopUp(((ITowarERP)drv.Row.ItemArray[0]).Id, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                            return;
                        }

                        if (e.Column.FieldName == "Dostawca")
                        {
                            var tw = (ITowarERP)drv.Row.ItemArray[0];
                            // Products without a main supplier open nothing, but the handler still
                            // returns.
                            if (tw.PodstDostawca != null)
                            {
                                adKontrolkiADVv2.adPodgladKontrahenta.PopUp(tw.PodstDostawca_Id, "Podstawowy dostawca dla: " + tw.Symbol, Program.BazaMagazyn.BazaSQL);
                            }
                            return;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws the "Zlecony na" and "Zlecenia do dostawców" cells as stacked entries, each split
        /// into name, quantity and date sub-columns.
        /// </summary>
        private void adGridScheme1_GridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // The Decimal constructor with scale 2 gives 0.40. Together with the 0.30 values
            // below, the cell width is split 40% / 30% / 30%.
            Decimal szerCel = new Decimal(40, 0, 0, false, (byte)2);
            Decimal mnr = new Decimal(30, 0, 0, false, (byte)2);
            Decimal wzgl = new Decimal(30, 0, 0, false, (byte)2);

            // Empty cells fall through to default drawing.
            if ((e.Column.FieldName == "Zlecony na" || e.Column.FieldName == "Zlecenia do dostawców") && e.DisplayText.Length > 0)
            {
                var row = 0;
                // Each ';' segment gets an equal horizontal band. Example: a 90-pixel-high,
                // 200-pixel-wide cell with 3 entries gives 30-pixel bands. The name is drawn in 80
                // pixels, the quantity right-aligned in the next 60, and the date right-aligned in
                // the last 60.
                int cnt = e.DisplayText.Split(';').Count();

                foreach (string poz in e.DisplayText.Split(';').Select(s => s.Trim()))
                {
                    // Only segments with exactly three '|' parts are drawn, and the band index
                    // advances only for them.
                    if (poz.Split('|').Count() == 3)
                    {
                        //nazwa
                        e.Graphics.DrawString(poz.Split('|')[0], e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), new RectangleF(e.Bounds.X, e.Bounds.Y + ((float)e.Bounds.Height / (float)cnt) * row, (int)((decimal)e.Bounds.Width * szerCel), (float)e.Bounds.Height / (float)cnt), new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center });

                        //ilosc
                        e.Graphics.DrawString(poz.Split('|')[1], e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), new RectangleF(e.Bounds.X + (int)((decimal)e.Bounds.Width * szerCel), e.Bounds.Y + ((float)e.Bounds.Height / (float)cnt) * row, (int)((decimal)e.Bounds.Width * mnr), (float)e.Bounds.Height / (float)cnt), new StringFormat() { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center });

                        //data
                        e.Graphics.DrawString(poz.Split('|')[2], e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), new RectangleF(e.Bounds.X + (int)((decimal)e.Bounds.Width * (szerCel + mnr)), e.Bounds.Y + ((float)e.Bounds.Height / (float)cnt) * row, (int)((decimal)e.Bounds.Width * wzgl), (float)e.Bounds.Height / (float)cnt), new StringFormat() { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center });

                        row++;
                    }
                }

                // Two light gray vertical separators at 40% and 70% of the width mark the
                // sub-columns.
                e.Graphics.DrawLine(Pens.LightGray, new Point(e.Bounds.X + (int)((decimal)e.Bounds.Width * szerCel), e.Bounds.Y), new Point(e.Bounds.X + (int)((decimal)e.Bounds.Width * szerCel), e.Bounds.Y + e.Bounds.Height));
                e.Graphics.DrawLine(Pens.LightGray, new Point(e.Bounds.X + (int)((decimal)e.Bounds.Width * (szerCel + mnr)), e.Bounds.Y), new Point(e.Bounds.X + (int)((decimal)e.Bounds.Width * (szerCel + mnr)), e.Bounds.Y + e.Bounds.Height));

                // Marking the event handled stops the grid from also drawing the raw text over the
                // custom layout.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Builds one order line per qualifying row of the bound table and opens F_ZamowZapasy with
        /// them.
        /// </summary>
        private void f_dalej_Click(object sender, EventArgs e)
        {
            // The data source is the Tabela set by ZaladujDane. It is null after a failed load,
            // and then nothing is ordered.
            var dt = (DataTable)this.adGridScheme1.GridControl.DataSource;
            if (dt == null) return;

            var zk = new List<Tuple2<ITowarERP, decimal>>();
            foreach (DataRow dr in dt.Rows)
            {
                ITowarERP tw = null;
                string info;
                // The product is read again from the database by the id stored in column 0 before
                // its kind, block and min/max are checked.
                Program.BazaMagazyn.Towary.PobierzTowar(out tw, out info, ((ITowarERP)dr[0]).Id);
                var stanYY = (decimal)dr["Stan wyliczony"];
                var naZZK = (decimal)dr["Suma zamówień"];
                // Open supplier orders count as incoming stock, so they reduce the amount to
                // order.
                stanYY += naZZK;

                // Only products of kind Towar or Opakowanie that are not blocked are ordered.
                if ((tw.Rodzaj == RodzajTowaruERP.Towar || tw.Rodzaj == RodzajTowaruERP.Opakowanie) && !tw.Zablokowany)
                {
                    // A negative state orders the shortfall plus a top-up. Example: stanYY −5,
                    // StanMaks 20 and StanMin 10 give 5 + 20 = 25. With no maximum and StanMin 10
                    // it is 15, and with neither it is 5.
                    if (stanYY < 0)
                    {
                        if (tw.StanMaks > 0)
                        {
                            zk.Add(new Tuple2<ITowarERP, decimal>(tw, -stanYY + Math.Max(tw.StanMaks, tw.StanMin)));
                        }
                        else
                        {
                            if (tw.StanMin > 0)
                            {
                                zk.Add(new Tuple2<ITowarERP, decimal>(tw, -stanYY + tw.StanMin));
                            }
                            else
                            {
                                zk.Add(new Tuple2<ITowarERP, decimal>(tw, -stanYY));
                            }
                        }
                    }
                    else
                    {
                        // A non-negative state orders only when it is below a positive minimum.
                        // Example: stanYY 3, StanMin 10 and StanMaks 20 give 17, or 7 when there
                        // is no maximum. At or above the minimum nothing is added.
                        if (tw.StanMin > 0 && tw.StanMin > stanYY)
                        {
                            if (tw.StanMaks > 0)
                            {
                                zk.Add(new Tuple2<ITowarERP, decimal>(tw, Math.Max(tw.StanMaks, tw.StanMin) - stanYY));
                            }
                            else
                            {
                                zk.Add(new Tuple2<ITowarERP, decimal>(tw, tw.StanMin - stanYY));
                            }
                        }
                    }
                }
            }

            // The form receives all collected product and quantity pairs; the list can be empty.
            Asortyment.F_ZamowZapasy.PopUp(zk.ToArray());
        }
    }
}
