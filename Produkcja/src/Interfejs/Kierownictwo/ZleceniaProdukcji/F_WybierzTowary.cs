/*
 * A modal picker for kit products: it lists them with warehouse stock, a computed stock that nets
 * in planned production and component demand from open orders, and returns, for each chosen
 * product, a quantity needed to reach its minimum or maximum. PopUp must run first, because it
 * creates the buffer, the empty selection list and the highlight set that every other handler
 * reads. When the form is shown, the main list is loaded and the selection grid is drawn. The
 * arrow buttons and double-clicks move row tuples between the main grid and the wybrane list. The
 * confirm button turns that list into Value_Towary and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;


namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_WybierzTowary : Form
    {
        /// <summary>
        /// Cache of products, orders, positions, allocations, productions, norms, suppliers and
        /// barcodes. It is created anew by each PopUp call, cleared at the start of every list
        /// reload, and then filled in batches before its Get methods are queried.
        /// </summary>
        private _Buffor buffor;

        /// <summary>
        /// Pairs whose Item1 is compared with product Ids. Matching rows of the main grid are
        /// painted light green. PopUp sets it to an empty array when the caller passes nothing.
        /// </summary>
        private Tuple2<int, string>[] pokolorowane;
        /// <summary>
        /// The dialog result: each chosen product with its fill-up quantity. It is assigned only
        /// when the confirm button is clicked, so callers should read it after ShowDialog returns
        /// OK.
        /// </summary>
        public List<Tuple2<ITowarERP, decimal>> Value_Towary;
        /// <summary>
        /// The chosen rows. Item1 is the product, Item2 is the warehouse filter that was active
        /// when the row was listed (null means the sum over all warehouses), Item3 is warehouse
        /// stock in the display unit and Item4 is computed stock. The list holds at most one entry
        /// per product Id.
        /// </summary>
        private List<Tuple2<ITowarERP, IMagazynERP, decimal, decimal>> wybrane;

        /// <summary>
        /// The constructor only builds controls. All data state is set up by PopUp, so showing the
        /// form without PopUp leaves buffor and wybrane null.
        /// </summary>
        public F_WybierzTowary()
        {
            InitializeComponent();
        }

        private void F_WybierzTowary_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets the per-dialog state, fills the fill-up options and blocks in ShowDialog until
        /// the confirm button sets DialogResult or the user closes the form.
        /// </summary>
        public DialogResult PopUp(Tuple2<int, string>[] _pokolorowane = null)
        {
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            wybrane = new List<Tuple2<ITowarERP, IMagazynERP, decimal, decimal>>();
            // A null argument becomes an empty array, so no rows are highlighted.
            if (_pokolorowane != null)
                pokolorowane = _pokolorowane;
            else pokolorowane = new Tuple2<int, string>[0];

            // The option positions must match the SelectedIndex branches 0 to 3 in
            // f_wybierz_Click. The options cover min or max, each counted against either raw stock
            // or computed stock.
            f_opcje.Items.Clear();
            f_opcje.Items.Add("Dopełnij do stanu minimalnego");
            f_opcje.Items.Add("Dopełnij do stanu maksymalnego");
            f_opcje.Items.Add("Dopełnij do stanu min. uwzględniając zapotrzebowanie");
            f_opcje.Items.Add("Dopełnij do stanu maks. uwzględniając zapotrzebowanie");
            // The default is index 3: top up to the maximum, counted against computed stock, which
            // includes demand.
            f_opcje.SelectedIndex = 3;
            return ShowDialog();
        }

        /// <summary>
        /// Rebuilds the main grid. The grid scheme raises this on reload, and the Shown handler
        /// calls it directly. Filtering by stock condition happens here in code, because the
        /// condition depends on the computed values.
        /// </summary>
        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            Zlecenie[] zlecenia = null;
            // Clearing first makes each reload fetch fresh data. The ListaWybranychTw method
            // therefore reloads barcodes for selected products that may no longer be in the
            // current list.
            buffor.WyczyscBufory();
            // Filter options are added only on the first load. FiltryWczytane is set at the end of
            // this block, so a later reload does not add duplicate options.
            if (!adGridScheme1.FiltryWczytane)
            {
                adGridScheme1.Filtr1.NapisDefault = "(komplet)";
                // The kind filter falls back to Komplet. It starts on top-level kits, and that
                // selection becomes the option the filter resets to.
                adGridScheme1.Filtr1.WartoscDefault = RodzajTowaruERP.Komplet;
                adGridScheme1.Filtr1.DodajOpcje(
                    new adKontrolki.GridScheme.FiltrOpcja("komplet najwyższego poziomu", RodzajTowaruERP.KompletNajwyzszegoPoziomu, false));
                adGridScheme1.Filtr1.DodajOpcje(
                    new adKontrolki.GridScheme.FiltrOpcja("komplet najniższego poziomu", RodzajTowaruERP.KompletNajnizszegoPoziomu, false));
                adGridScheme1.Filtr1.UstawWartoscEquals(RodzajTowaruERP.KompletNajwyzszegoPoziomu, true);
                adGridScheme1.Filtr1.OpcjaDomyslna = adGridScheme1.Filtr1.WybranaOpcja;
                adGridScheme1.ZaladujFiltrGrupTowarow(adGridScheme1.Filtr2);
                // The mass-element feature is hidden from the feature filter. Below, that same
                // feature decides whether station stock can cover a product's demand.
                adGridScheme1.ZaladujFiltrCechTowarow(adGridScheme1.Filtr3, excludeId: new[] {Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId});
                adGridScheme1.Filtr4.NapisDefault = "(suma)";
                adGridScheme1.Filtr4.WartoscDefault = null;
                string blad;
                // The error text is not read. Warehouses are offered sorted by symbol, each option
                // carrying the warehouse object, and the default null value means the sum over all
                // warehouses.
                Program.BazaMagazyn.Magazyny.PobierzMagazyny(out var _magazyny, out blad);
                foreach (var m in _magazyny.OrderBy(m => m.Symbol))
                    adGridScheme1.Filtr4.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(m.Symbol + " - " + m.Nazwa, m));
                adGridScheme1.Filtr4.OpcjaDomyslna = adGridScheme1.Filtr4.WybranaOpcja;
                adGridScheme1.Filtr5.NapisDefault = "(dowolnymi)";
                adGridScheme1.Filtr5.WartoscDefault = null;
                // Codes 0 to 4 are compared with the computed stock t, and codes 11 to 14 with raw
                // warehouse stock. The checks after t is calculated skip products that do not meet
                // the chosen code. The default is code 1.
                adGridScheme1.Filtr5.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("stan wyliczony poniżej zera", 0));
                adGridScheme1.Filtr5.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("stan wyliczony poniżej minimum", 1));
                adGridScheme1.Filtr5.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("stan wyliczony poniżej maksimum", 2));
                adGridScheme1.Filtr5.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("stan wyliczony powyżej minimum", 3));
                adGridScheme1.Filtr5.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("stan wyliczony powyżej maksimum", 4));
                adGridScheme1.Filtr5.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("stan magazynowy poniżej minimum", 11));
                adGridScheme1.Filtr5.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("stan magazynowy poniżej maksimum", 12));
                adGridScheme1.Filtr5.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("stan magazynowy powyżej minimum", 13));
                adGridScheme1.Filtr5.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("stan magazynowy powyżej maksimum", 14));
                adGridScheme1.Filtr5.UstawWartoscEquals(1, true);
                adGridScheme1.Filtr5.OpcjaDomyslna = adGridScheme1.Filtr5.WybranaOpcja;
                adGridScheme1.FiltryWczytane = true;
            }

            // Saves the grid layout before the columns are cleared and regenerated. PrzywrocUklad
            // at the end restores it.
            adGridScheme1.ZalpamietajUklad();
            // Column positions matter: later calls refer to columns by index. Column 0 holds the
            // row tuple, which f_add_Click, RowCellClick and RowCellStyle read back from
            // ItemArray[0].
            var dt = new DataTable();
            dt.Columns.Add("Towar",                   typeof(Tuple2<ITowarERP, IMagazynERP, decimal, decimal>));
            dt.Columns.Add("Rodzaj",                  typeof(string));
            dt.Columns.Add("Symbol",                  typeof(string));
            dt.Columns.Add("Nazwa",                   typeof(string));
            dt.Columns.Add("Kody kreskowe",           typeof(string));
            dt.Columns.Add("Opis",                    typeof(string));
            dt.Columns.Add("Grupa",                   typeof(string));
            dt.Columns.Add("Cechy",                   typeof(string));
            dt.Columns.Add("Stan magazynowy",         typeof(decimal));
            dt.Columns.Add("Jm",                      typeof(string));
            dt.Columns.Add("Zlecenia produkcji",      typeof(string));
            dt.Columns.Add("Ilość produkowana",       typeof(decimal));
            dt.Columns.Add("Potrzeba do produkcji",   typeof(decimal));
            dt.Columns.Add("Stan wyliczony",          typeof(decimal));
            dt.Columns.Add("Stan minimalny",          typeof(decimal));
            dt.Columns.Add("Stan maksymalny",         typeof(decimal));

            // With no kind chosen, or a null value, kits are requested. A null group or feature is
            // passed through as null.
            Program.BazaMagazyn.Towary.PobierzTowaryZeStanami(out var towary, out _,
                idsTw:           null,
                rodzaj:          adGridScheme1.Filtr1.WybranaOpcja == null || adGridScheme1.Filtr1.WybranaOpcja.Wartosc == null ? RodzajTowaruERP.Komplet : (RodzajTowaruERP)adGridScheme1.Filtr1.WybranaOpcja.Wartosc,
                grupaTw:         adGridScheme1.Filtr2.WybranaOpcja == null || adGridScheme1.Filtr2.WybranaOpcja.Wartosc == null ? (IGrupaTowaruERP)null : (IGrupaTowaruERP)adGridScheme1.Filtr2.WybranaOpcja.Wartosc,
                cechaTw:         adGridScheme1.Filtr3.WybranaOpcja == null || adGridScheme1.Filtr3.WybranaOpcja.Wartosc == null ? (ICechaTowaruERP)null : (ICechaTowaruERP)adGridScheme1.Filtr3.WybranaOpcja.Wartosc
            );

            // Loads the products into the buffer first, because GetTowarGT is used for every
            // product below.
            buffor.ZaladujTowaryGTplus(towary.Select(q => q.Id).ToArray());
            var mag = adGridScheme1.Filtr4.WybranaOpcja == null || adGridScheme1.Filtr4.WybranaOpcja.Wartosc == null ? (IMagazynERP)null : (IMagazynERP)adGridScheme1.Filtr4.WybranaOpcja.Wartosc;
            // Loads active orders and orders awaiting acceptance through the same buffer.
            Zlecenie.Wczytaj_WgAktywneLubDoAkceptacji(out zlecenia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor);

            // Positions must be loaded before the next line can filter orders by them. An order is
            // kept only if at least one of its positions has a hall whose input or output
            // warehouse is the chosen one. With no warehouse chosen, every order is kept.
            buffor.ZaladujPozycjaZleceniaWgZlecen(zlecenia.Select(z => z.Id).ToArray());
            zlecenia = zlecenia.Where(z => z.Pozycje.Where(p => mag == null || (mag != null && (p.Hala.MagazynWejscia_Id == mag.Id || p.Hala.MagazynWyjscia_Id == mag.Id))).Count() > 0).ToArray();

            // Allocations are loaded before productions, because the production Ids are read from
            // the allocations of the kept orders' positions.
            buffor.ZaladujPrzydzialyWgPozycjaZlecenia(zlecenia.SelectMany(z => z.Pozycje).Select(p => p.Id).ToArray());
            buffor.ZaladujProdukcje(zlecenia.SelectMany(z => z.Pozycje).SelectMany(p => p.Przydziały).Select(p => p.Produkcja_Id).ToArray());
            buffor.ZaladujNormyProdukcjiPlus(zlecenia.SelectMany(z => z.Pozycje).Select(p => p.NormaProdukcji_Id).ToArray());
            buffor.ZaladujKontrahentGT(towary.Select(q => q.PodstDostawca_Id).ToArray());
            buffor.ZaladujKodyKreskoweWgTowarow(towary.Select(s => s.Id).ToArray());

            // Stations are loaded once per reload. Their stock is reduced inside the loop as
            // allocations use it up, so the same station stock is never counted twice within one
            // load.
            Stanowisko.Wczytaj_Wszystkie(out var _stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

            foreach (var tw in towary)
            {
                // ns collects how much of this product is still needed as a component for open
                // production.
                var ns = 0.0M;
                foreach (var poz in zlecenia.SelectMany(z => z.Pozycje))
                {
                    // Positions whose produced product is not in the buffer are skipped. When a
                    // warehouse is chosen, only positions whose hall takes materials from that
                    // warehouse count.
                    if (buffor.GetTowarGT(poz.IdTw_Sub) == null)
                        continue;
                    if (mag != null && mag.Id != poz.Hala.MagazynWejscia_Id)
                        continue;
                    // Walks the produced product's components, using the position's norm, and
                    // keeps those that are the current product.
                    foreach (var skl in buffor.GetTowarGT(poz.IdTw_Sub).Skladniki(poz.NormaProdukcji, buffor).Where(s => s.SkladnikKompletu_Id == tw.Id))
                    {
                        if (!poz.Anulowana)
                        {
                            // Demand for the quantity not yet allocated, converted through both
                            // units. For example, ordered 10 and allocated 4, with parent
                            // conversion 1, 2 per unit and component conversion 1, gives
                            // (10−4)/1·2·1 = 12. Cancelled positions add nothing here.
                            var zap = (poz.Ilosc_Zlecenia - poz.Przypisano) / buffor.GetTowarGT(poz.IdTw_Sub).PrzelicznikJm * skl.Ilosc * buffor.GetTowarGT(skl.SkladnikKompletu_Id).PrzelicznikJm;
                            ns = ns + zap;
                        }

                        // Allocations still open add their own demand: those not ended as
                        // cancelled, whose production is absent or still awaiting acceptance.
                        foreach (var prz in poz.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany))
                            if (prz.Produkcja == null || prz.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)
                            {

                                var zap = prz.Ilosc / buffor.GetTowarGT(poz.IdTw_Sub).PrzelicznikJm * skl.Ilosc * buffor.GetTowarGT(skl.SkladnikKompletu_Id).PrzelicznikJm;
                                var wyd = 0.0M;
                                // Material already issued reduces demand only for the four Wymaga
                                // preparation kinds. The kind is read from the norm, or from the
                                // manual setting when there is no norm. For any other kind, wyd
                                // stays 0 and the whole zap counts.
                                if (poz.NormaProdukcji != null && (poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga
                                                                   || poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM
                                                                   || poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste
                                                                   || poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM)
                                    || poz.NormaProdukcji == null
                                    && (poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga
                                        || poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM
                                        || poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste
                                        || poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM))
                                {
                                    // Issues to production and issue corrections for this product
                                    // add to wyd, and receipt corrections subtract from it.
                                    wyd = wyd + prz.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.KorektaRozchodu).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == tw.Id).Sum(p => p.Ilosc);
                                    wyd = wyd - prz.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.KorektaPrzychodu).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == tw.Id).Sum(p => p.Ilosc);
                                }

                                // For mass-element products at a matching station, the station's
                                // stock covers demand first. Single requires exactly one station
                                // with the allocation's station Id.
                                if (tw.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) > 0 && _stanowiska.Single(s => s.Id == prz.StanowiskoPracownika_Id).CzyPasujeMUElementMasowy(tw.Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                                {
                                    if (_stanowiska.Single(s => s.Id == prz.StanowiskoPracownika_Id).StanyMagazynowe.Count(s => s.Id_tw == tw.Id) > 0)
                                    {
                                        var st = _stanowiska.Single(s => s.Id == prz.StanowiskoPracownika_Id).StanyMagazynowe.First(s => s.Id_tw == tw.Id);
                                        // For example, zap 10 and wyd 3 leave 7. With station
                                        // stock 9, the station drops to 2 and ns grows by nothing.
                                        // With station stock 5, ns grows by max(0, 10−(3+5)) = 2
                                        // and the station drops to 0.
                                        if (zap - wyd > 0)
                                        {
                                            if (zap - wyd <= st.Ilosc)
                                            {
                                                st.Ilosc = st.Ilosc - (zap - wyd);
                                                ns = ns + 0;
                                            }
                                            else
                                            {
                                                ns = ns + Math.Max(0, zap - (wyd + st.Ilosc));
                                                st.Ilosc = 0;
                                            }
                                        }
                                        else ns = ns + Math.Max(0, zap - wyd);
                                    }
                                    else ns = ns + Math.Max(0, zap - wyd);
                                }
                                else ns = ns + Math.Max(0, zap - wyd);
                            }
                    }
                }

                // The computed stock is warehouse stock times conversion, plus expected output of
                // this product, minus ns. Output counts only positions whose hall puts stock into
                // the chosen warehouse. A live position adds its order quantity minus allocations
                // that are paused or finished and have accepted production. A cancelled position
                // adds only its still-open allocations. Each position is clamped at 0. For
                // example, stock 5, order 10 with 6 accepted and ns 12 give 5 + 4 − 12 = −3.
                var t = buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || m.Magazyn_Id == mag.Id).Sum(s => s.Stan) * tw.PrzelicznikJm
                        + zlecenia.SelectMany(z => z.Pozycje).Where(p => p.IdTw_Sub == tw.Id).Where(p => (mag == null || (mag != null && mag.Id == p.Hala.MagazynWyjscia_Id))).Sum(p => Math.Max(0, p.Anulowana == false ? p.Ilosc_Zlecenia - p.Przydziały.Where(r => r.StatusPrzydzialu == StatusPrzydzialu.Spauzowane || r.StatusPrzydzialu == StatusPrzydzialu.Zakończone).Where(r => r.Produkcja != null && r.Produkcja.StatusProdukcji == StatusProdukcji.Zaakceptowane).Sum(r => r.Ilosc) : p.Przydziały.Where(r => r.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany && (r.Produkcja == null || r.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)).Sum(r => r.Ilosc))) - ns;
                // Code 0 keeps only products whose computed stock is negative.
                if (adGridScheme1.Filtr5.WybranaOpcja != null
                    && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 0
                    && t >= 0)
                    continue;
                // StanMin or StanMaks equal to 0 counts as not set, so such products are dropped
                // under codes 1 to 4. For example, under code 1 with StanMin 8 and t −3, the
                // product stays.
                if (adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 1
                    && (tw.StanMin == 0 || t >= tw.StanMin))
                    continue;
                if (adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 2
                    && (tw.StanMaks == 0 || t >= tw.StanMaks))
                    continue;
                if (adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 3
                    && (tw.StanMin == 0 || t <= tw.StanMin))
                    continue;
                if (adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 4
                    && (tw.StanMaks == 0 || t <= tw.StanMaks))
                    continue;
                // Codes 11 to 14 repeat the minimum and maximum tests on raw warehouse stock in
                // the display unit, ignoring orders.
                if (adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 11
                    && (tw.StanMin == 0 ||
                        buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || m.Magazyn_Id == mag.Id).Sum(s => s.Stan) * tw.PrzelicznikJm >= tw.StanMin))
                    continue;
                if (adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 12
                    && (tw.StanMaks == 0 ||
                        buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || m.Magazyn_Id == mag.Id).Sum(s => s.Stan) * tw.PrzelicznikJm >= tw.StanMaks))
                    continue;
                if (adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 13
                    && (tw.StanMin == 0 ||
                        buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || m.Magazyn_Id == mag.Id).Sum(s => s.Stan) * tw.PrzelicznikJm <= tw.StanMin))
                    continue;
                if (adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 14
                    && (tw.StanMaks == 0 ||
                        buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || m.Magazyn_Id == mag.Id).Sum(s => s.Stan) * tw.PrzelicznikJm <= tw.StanMaks))
                    continue;

                // The tuple stores raw stock as Item3 and computed stock as Item4. f_wybierz_Click
                // later subtracts these from the minimum or maximum.
                dt.Rows.Add(
                    new Tuple2<ITowarERP, IMagazynERP, decimal, decimal>(tw, mag,
                        buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || m.Magazyn_Id == mag.Id).Sum(s => s.Stan) * tw.PrzelicznikJm,
                        t),
                    ExRodzajTowaruERP.GetNapis(tw.Rodzaj),
                    tw.Symbol,
                    tw.Nazwa,
                    String.Join("; ", buffor.PodajWszystkieKodyTowaru(tw)),
                    tw.Opis,
                    buffor.GetTowarGT(tw.Id).GrupaTowaru == null ? "-" : buffor.GetTowarGT(tw.Id).GrupaTowaru.Nazwa,
                    String.Join("; ", tw.Cechy.Select(c => c.CechaTowaru.Nazwa).ToArray()),
                    buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || m.Magazyn_Id == mag.Id).Sum(s => s.Stan) * tw.PrzelicznikJm,
                    tw.PrzelicznikJm == 1 ? tw.Jm : tw.JmPrzelicznika,
                    zlecenia.Count() == 0
                        ? ""
                        : String.Join($"{Environment.NewLine};",
                              zlecenia.SelectMany(z => z.Pozycje).Where(p => p.IdTw_Sub == tw.Id).GroupBy(p => p.Zlecenie_Id).Select(p => (p.First().Zlecenie.Nazwa + " | " +
                                                    string.Format("{0:# ##0.000}", p.Sum(a => a.Ilosc_Zlecenia * tw.PrzelicznikJm)) + " | " +
                                                    p.First().Zlecenie.Termin.DataPL()
                                  ))),
                    zlecenia.SelectMany(z => z.Pozycje).Where(p => p.IdTw_Sub == tw.Id)
                                                       .Where(p => (mag == null || (mag != null && mag.Id == p.Hala.MagazynWyjscia_Id)))
                                                       .Sum(p => Math.Max(0, p.Anulowana == false ? p.Ilosc_Zlecenia - p.Przydziały.Where(r => r.StatusPrzydzialu == StatusPrzydzialu.Spauzowane || r.StatusPrzydzialu == StatusPrzydzialu.Zakończone).Where(r => r.Produkcja != null && r.Produkcja.StatusProdukcji == StatusProdukcji.Zaakceptowane).Sum(r => r.Ilosc) : p.Przydziały.Where(r => r.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany && (r.Produkcja == null || r.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)).Sum(r => r.Ilosc))),
                    ns,
                    t,
                    tw.StanMin,
                    tw.StanMaks
                    );
            }

            // Columns are cleared so that they regenerate from the new table. The update block
            // keeps the grid from redrawing mid-rebuild.
            adGridScheme1.GridControl.BeginUpdate();
            adGridScheme1.GridView.Columns.Clear();
            adGridScheme1.GridControl.DataSource = null;
            adGridScheme1.GridControl.DataSource = dt;
            // The tuple column is shown only in service mode.
            if (Ustawienia.Handler.TrybSerwisowy == false)
                adGridScheme1.UkryjCalkowicieKolumny(0);
            // These indexes are positions in dt: Rodzaj, Grupa, Cechy, Stan magazynowy and Stan
            // wyliczony.
            adGridScheme1.WylaczFiltry(new[] {1, 6, 7, 8, 13},
                adGridScheme1.Filtr1,
                adGridScheme1.Filtr2,
                adGridScheme1.Filtr3,
                adGridScheme1.Filtr4,
                adGridScheme1.Filtr5);

            adGridScheme1.PodlinkujKolumny(2, 17);
            // Indexes 8 and 11 to 15 are the numeric stock, production, need, computed, minimum
            // and maximum columns. Index 10 is the orders text drawn by CustomDrawCell.
            adGridScheme1.UstawTypDecimal(8, 11, 12, 13, 14, 15);
            adGridScheme1.UstawTypTekstowy(10);
            adGridScheme1.GridControl.EndUpdate();
            // Restores the layout saved before the rebuild.
            adGridScheme1.PrzywrocUklad();
        }

        /// <summary>
        /// Puts keyboard focus on the main grid each time the form becomes active.
        /// </summary>
        private void F_WybierzTowary_Activated(object sender, EventArgs e)
        {
            adGridScheme1.GridView.Focus();
        }

        /// <summary>
        /// Rebuilds the lower grid from wybrane with its own column order. Stock values come from
        /// the stored tuples, so they show what was computed when each row was added, not the
        /// latest reload.
        /// </summary>
        private void ListaWybranychTw()
        {
            // Barcodes are reloaded for the chosen products, because a reload clears the buffer
            // and may have listed other products.
            buffor.ZaladujKodyKreskoweWgTowarow(wybrane.Select(s => s.Item1.Id).ToArray());
            var dt = new DataTable();
            dt.Columns.Add("Towar", typeof(Tuple2<ITowarERP, IMagazynERP, decimal, decimal>));
            dt.Columns.Add("Rodzaj", typeof(string));
            dt.Columns.Add("Symbol", typeof(string));
            dt.Columns.Add("Nazwa", typeof(string));
            dt.Columns.Add("Kody kreskowe", typeof(string));
            dt.Columns.Add("Grupa", typeof(string));
            dt.Columns.Add("Cechy", typeof(string));
            dt.Columns.Add("Magazyn", typeof(string));
            dt.Columns.Add("Stan magazynowy", typeof(decimal));
            dt.Columns.Add("Stan wyliczony", typeof(decimal));
            dt.Columns.Add("Jm", typeof(string));
            dt.Columns.Add("Stan minimalny", typeof(decimal));
            dt.Columns.Add("Stan maksymalny", typeof(decimal));

            foreach (var d in wybrane)
                dt.Rows.Add(d,
                    ExRodzajTowaruERP.GetNapis(d.Item1.Rodzaj),
                    d.Item1.Symbol,
                    d.Item1.Nazwa,
                    String.Join("; ", buffor.PodajWszystkieKodyTowaru(d.Item1)),
                    buffor.GetTowarGT(d.Item1.Id).GrupaTowaru == null ? "-" :  buffor.GetTowarGT(d.Item1.Id).GrupaTowaru.Nazwa,
                    String.Join(", ", d.Item1.Cechy.Select(c => c.CechaTowaru.Nazwa).ToArray()),
                    d.Item2 != null ? d.Item2.Symbol + " - " + d.Item2.Nazwa : "(suma)",
                    d.Item3,
                    d.Item4,
                    d.Item1.PrzelicznikJm == 1 ? d.Item1.Jm : d.Item1.JmPrzelicznika,
                    d.Item1.StanMin,
                    d.Item1.StanMaks
                );


            // Columns regenerate from the new table, so the index-based settings below depend on
            // the dt column order above.
            f_wybraneTw.BeginUpdate();
            f_wybraneTw_view.Columns.Clear();
            f_wybraneTw.DataSource = null;
            f_wybraneTw.DataSource = dt;
            // Column 0 holds the tuple. It is hidden and kept out of the column chooser.
            f_wybraneTw_view.Columns[0].Visible = false;
            f_wybraneTw_view.Columns[0].OptionsColumn.ShowInCustomizationForm = false;

            f_wybraneTw_view.Columns[1].Width = 50;
            f_wybraneTw_view.Columns[10].Width = 25;

            // Columns 8 and 9 hold warehouse stock and computed stock, shown right-aligned with
            // three decimals.
            f_wybraneTw_view.Columns[8].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            f_wybraneTw_view.Columns[8].DisplayFormat.FormatString = "{0:# ##0.000}";
            f_wybraneTw_view.Columns[8].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            f_wybraneTw_view.Columns[9].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            f_wybraneTw_view.Columns[9].DisplayFormat.FormatString = "{0:# ##0.000}";
            f_wybraneTw_view.Columns[9].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            f_wybraneTw_view.Columns[10].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            f_wybraneTw_view.Columns[10].DisplayFormat.FormatString = "{0:# ##0.000}";
            f_wybraneTw_view.Columns[10].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            f_wybraneTw_view.Columns[11].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            f_wybraneTw_view.Columns[11].DisplayFormat.FormatString = "{0:# ##0.000}";
            f_wybraneTw_view.Columns[11].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            f_wybraneTw.EndUpdate();
        }

        /// <summary>
        /// Adds every selected row of the main grid to wybrane, then redraws the lower grid. Does
        /// nothing when no row is selected.
        /// </summary>
        private void f_add_Click(object sender, EventArgs e)
        {
            if (adGridScheme1.GridView.SelectedRowsCount > 0)
            {
                for (var i = 0; i < adGridScheme1.GridView.SelectedRowsCount; i++)
                {
                    // The selected row handles are read again on every pass, and i indexes into
                    // them.
                    var r = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[i]);
                    var tw = (Tuple2<ITowarERP, IMagazynERP, decimal, decimal>)r.Row.ItemArray[0];
                    // Products are matched by Id, so the first tuple added for a product stays.
                    // Adding it again under another warehouse filter keeps the older stock values.
                    if (wybrane.Count(t => t.Item1.Id == tw.Item1.Id) == 0)
                        wybrane.Add(tw);
                }

                ListaWybranychTw();
            }
        }

        /// <summary>
        /// Removes the product of only the first selected row in the lower grid, even when several
        /// rows are selected, and redraws the grid only if something was removed.
        /// </summary>
        private void f_del_Click(object sender, EventArgs e)
        {
            if (f_wybraneTw_view.SelectedRowsCount > 0)
            {
                var r = (DataRowView)f_wybraneTw_view.GetRow(f_wybraneTw_view.GetSelectedRows()[0]);
                var tw = (Tuple2<ITowarERP, IMagazynERP, decimal, decimal>)r.Row.ItemArray[0];
                if (wybrane.Count(t => t.Item1.Id == tw.Item1.Id) > 0)
                {
                    wybrane.RemoveAll(t => t.Item1.Id == tw.Item1.Id);
                    ListaWybranychTw();
                }
            }
        }

        /// <summary>
        /// Converts each chosen tuple into a quantity for the option picked in f_opcje, then closes
        /// the dialog with OK.
        /// </summary>
        private void f_wybierz_Click(object sender, EventArgs e)
        {
            Value_Towary = new List<Tuple2<ITowarERP, decimal>>();
            foreach (var t in wybrane)
            {
                // Each quantity is clamped at 0, and products needing nothing are still returned.
                // For example, under index 3 with StanMaks 20 and computed stock −3, the quantity
                // is 23. Under index 1 with raw stock 25, it is 0.
                if (f_opcje.SelectedIndex == 0) Value_Towary.Add(new Tuple2<ITowarERP, decimal>(t.Item1, Math.Max(0.0M, t.Item1.StanMin - t.Item3)));
                if (f_opcje.SelectedIndex == 1) Value_Towary.Add(new Tuple2<ITowarERP, decimal>(t.Item1, Math.Max(0.0M, t.Item1.StanMaks - t.Item3)));
                if (f_opcje.SelectedIndex == 2) Value_Towary.Add(new Tuple2<ITowarERP, decimal>(t.Item1, Math.Max(0.0M, t.Item1.StanMin - t.Item4)));
                if (f_opcje.SelectedIndex == 3) Value_Towary.Add(new Tuple2<ITowarERP, decimal>(t.Item1, Math.Max(0.0M, t.Item1.StanMaks - t.Item4)));
            }
            // Setting DialogResult on a modal form closes it and makes ShowDialog in PopUp return
            // OK.
            DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// A double-click with Ctrl on the Symbol column opens the product preview. Any other
        /// double-click adds the current selection, not just the clicked row. Any exception raised
        /// here is caught and ignored.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                if (e.Clicks == 2)
                {
                    var r = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if (e.Column.FieldName == "Symbol")
                        {
                            adKontrolkiADVv2.adPodgladTowaru.PopUp(((Tuple2<ITowarERP, IMagazynERP, decimal, decimal>)r.Row.ItemArray[0]).Item1.Id, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                            return;
                        }
                    }

                    f_add_Click(null, null);
                }
            }
            catch
            {
            }
        }


        private void adGridScheme1_GridView_RowStyle(object sender, RowStyleEventArgs e)
        {
        }

        /// <summary>
        /// Paints a cell light green when the row's tuple holds a product whose Id appears in
        /// pokolorowane. Rows without a tuple in column 0 are left as they are.
        /// </summary>
        private void adGridScheme1_GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (pokolorowane != null)
            {
                var r = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                if (r != null && r.Row.ItemArray.Count() > 0 && r.Row.ItemArray[0] is Tuple2<ITowarERP, IMagazynERP, decimal, decimal> && pokolorowane.Where(p => p.Item1 == ((Tuple2<ITowarERP, IMagazynERP, decimal, decimal>)r.Row.ItemArray[0]).Item1.Id).Count() > 0)
                {
                    e.Appearance.BackColor = Color.LightGreen;
                    e.Appearance.BackColor2 = Color.LightGreen;
                }
            }
        }

        /// <summary>
        /// DoEvents lets the form paint before the slow load. The list is then filled, and the
        /// still-empty lower grid gets its columns. PopUp must have created buffor before this
        /// runs.
        /// </summary>
        private void F_WybierzTowary_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            adGridScheme1_ZaladujListe(null, null);
            ListaWybranychTw();
        }

        /// <summary>
        /// Draws each order entry in its own horizontal band, split into thirds: the name aligned
        /// left, and the quantity and date aligned right. Two light separator lines mark the
        /// thirds. Setting Handled stops the grid from also drawing the plain text.
        /// </summary>
        private void adGridScheme1_GridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if ((e.Column.FieldName == "Zlecenia produkcji" || e.Column.FieldName == "Zlecenia do dostawców") && e.DisplayText.Length > 0)
            {
                var r = 0;
                // The band count includes every ';' piece, even pieces that are not drawn. For
                // example, a 40-pixel cell with two entries gets bands of 20 pixels, and the
                // second entry is drawn starting at Y + 20.
                var cnt = e.DisplayText.Split(';').Count();
                foreach (var z in e.DisplayText.Split(';').Select(s => s.Trim()))
                    if (z.Split('|').Length == 3)
                    {
                        e.Graphics.DrawString(z.Split('|')[0], e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), new RectangleF(e.Bounds.X, e.Bounds.Y + (Single)e.Bounds.Height / cnt * r, e.Bounds.Width / 3, (Single)e.Bounds.Height / cnt), new StringFormat() {Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center});
                        e.Graphics.DrawString(z.Split('|')[1], e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), new RectangleF(e.Bounds.X + e.Bounds.Width / 3, e.Bounds.Y + (Single)e.Bounds.Height / cnt * r, e.Bounds.Width / 3, (Single)e.Bounds.Height / cnt), new StringFormat() {Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center});
                        e.Graphics.DrawString(z.Split('|')[2], e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), new RectangleF(e.Bounds.X + e.Bounds.Width / 3 * 2, e.Bounds.Y + (Single)e.Bounds.Height / cnt * r, e.Bounds.Width / 3, (Single)e.Bounds.Height / cnt), new StringFormat() {Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center});
                        r++;
                    }

                e.Graphics.DrawLine(Pens.LightGray, new Point(e.Bounds.X + e.Bounds.Width / 3, e.Bounds.Y), new Point(e.Bounds.X + e.Bounds.Width / 3, e.Bounds.Y + e.Bounds.Height));
                e.Graphics.DrawLine(Pens.LightGray, new Point(e.Bounds.X + e.Bounds.Width / 3 * 2, e.Bounds.Y), new Point(e.Bounds.X + e.Bounds.Width / 3 * 2, e.Bounds.Y + e.Bounds.Height));

                e.Handled = true;
            }
        }
    }
}
