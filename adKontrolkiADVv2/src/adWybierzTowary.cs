/*
 * Modal goods picker built on adGridScheme1, the filterable upper grid, and f_wybraneTw, the lower
 * grid of picked goods. PopUp stores the caller's options in fields and opens the dialog. The
 * Shown handler, and any reload raised by the grid scheme through ZaladujListe, fills the filters
 * on the first pass, fetches goods through KontrolkiADVv2.BazaSubiekt, filters them and binds them
 * to the upper grid. Rows move down with f_add or a double-click and back with f_del, and each
 * change rebuilds the lower grid. f_wybierz publishes the Value_* results and closes the dialog
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using tordeTo.Encje;
using tordeTo.Managery;
using adKontrolki.GridScheme;
using adWspolne;

namespace adKontrolkiADVv2
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class adWybierzTowary : Form
    {
        /// <summary>
        /// Set only by f_wybierz. In code-split mode additions go only to wybraneTwKod, so this
        /// array then holds just the goods passed in as juzWybrane.
        /// </summary>
        public ITowarERP[] Value_Towary { get; private set; }
        /// <summary>
        /// Pairs of goods and delivery code picked in code-split mode. It is empty otherwise,
        /// because only that mode adds to wybraneTwKod.
        /// </summary>
        public Tuple2<ITowarERP, string>[] Value_TowaryKody { get; private set; }
        /// <summary>
        /// Warehouse chosen in Filtr4 at confirmation. It is null when Filtr4 is hidden or left at
        /// its "(suma)" default.
        /// </summary>
        public IMagazynERP Value_Magazyn { get; private set; }

        /// <summary>
        /// Feature id, and below it the bulk feature id, each handed as a one-element array to
        /// ZaladujFiltrCechTowarow when the filters are first filled.
        /// </summary>
        private int cecha_Id;
        private int grupa_id_default;

        private int cechaMasowa_Id;

        /// <summary>
        /// Kind preselected in Filtr1 on the first load. The first pass then stores that selection
        /// as the filter's default option.
        /// </summary>
        private RodzajTowaruERP rodzaj_default;
        /// <summary>
        /// Picked goods in plain mode and picked (goods, code) pairs in code-split mode. PopUp
        /// recreates both lists, so each call starts from juzWybrane only.
        /// </summary>
        private List<ITowarERP> wybraneTw;
        private List<Tuple2<ITowarERP, string>> wybraneTwKod;
        /// <summary>
        /// When true, every grid row stands for one goods and delivery code pair instead of one
        /// goods. Column 0 of each row then holds a Tuple2 rather than an ITowarERP, and every
        /// handler that reads that cell branches on this flag.
        /// </summary>
        bool rozbijKody;
        /// <summary>
        /// Goods id and delivery code pairs whose rows RowCellStyle paints light green. The code
        /// part is compared only in code-split mode.
        /// </summary>
        Tuple2<int, string>[] pokolorowane;
        bool tylko_komplety;
        bool tezUslugi;

        public adWybierzTowary()
        {
            InitializeComponent();
        }

        private void adWybierzTowary_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only the fields are set here; the data is loaded later by the Shown handler. Because the
        /// "Stany towarów" caption is set after the "Komplety" one, it wins when both
        /// _tylko_komplety and _stany are true. The hidden or visible state of Filtr4 and Filtr5
        /// set here decides later which fetch runs, which grid columns show and whether
        /// Value_Magazyn is read.
        /// </summary>
        public DialogResult PopUp(RodzajTowaruERP _rodzaj, int _grupa_Id, bool _tylko_komplety = false, bool _stany = false, bool _aktualneStany = false, bool _rozbijKody = false, Tuple2<int, string>[] _pokolorowane = null, ITowarERP[] juzWybrane = null, bool _tezUslugi = false, int _cecha_Id = 0, int _cechaMasowa_Id = 0)
        {
            rodzaj_default = _rodzaj;
            grupa_id_default = _grupa_Id;
            cecha_Id = _cecha_Id;
            tylko_komplety = _tylko_komplety;
            rozbijKody = _rozbijKody;
            wybraneTw = new List<ITowarERP>();
            // Preselected goods go only into the plain list, so in code-split mode they do not
            // show in the lower grid.
            if (juzWybrane != null) wybraneTw.AddRange(juzWybrane);
            wybraneTwKod = new List<Tuple2<ITowarERP, string>>();
            pokolorowane = _pokolorowane;
            tezUslugi = _tezUslugi;
            cechaMasowa_Id = _cechaMasowa_Id;

            if (_tylko_komplety)
            {
                adGridScheme1.NapisFiltrów = "Komplety";
            }

            if (!_stany)
            {
                adGridScheme1.Filtr4.Visible = false;
            }
            else
            {
                adGridScheme1.NapisFiltrów = "Stany towarów";
            }

            if (!_aktualneStany)
            {
                adGridScheme1.Filtr5.Visible = false;
            }

            if (KontrolkiADVv2.ZapisyFiltrow) adGridScheme1.ZapisFiltrow = true;

            // Blocks until f_wybierz sets DialogResult or the user closes the window.
            return ShowDialog();
        }

        /// <summary>
        /// Builds the upper grid in these steps: fill the filters once, save the layout, fetch,
        /// filter, build a DataTable, bind it, then restore the layout. If the fetch returns false,
        /// the grid keeps its old data, but the layout is still restored.
        /// </summary>
        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            string error;

            // FiltryWczytane guards the one-time setup so that later reloads keep the user's
            // filter choices and do not add the options a second time.
            if (!adGridScheme1.FiltryWczytane)
            {
                adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
                // Plain mode offers goods, packaging and, if tezUslugi is set, services. Sets-only
                // mode starts at Komplet. The Komplet and (-1) options below are added in both
                // cases.
                if (!tylko_komplety)
                {
                    adGridScheme1.Filtr1.WartoscDefault = RodzajTowaruERP.Dowolny;
                    adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(ExRodzajTowaruERP.GetNapis(RodzajTowaruERP.Towar), RodzajTowaruERP.Towar));
                    adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(ExRodzajTowaruERP.GetNapis(RodzajTowaruERP.Opakowanie), RodzajTowaruERP.Opakowanie));
                    if (tezUslugi) adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(ExRodzajTowaruERP.GetNapis(RodzajTowaruERP.Usluga), RodzajTowaruERP.Usluga));
                }
                else
                {
                    adGridScheme1.Filtr1.WartoscDefault = RodzajTowaruERP.Komplet;
                }
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(ExRodzajTowaruERP.GetNapis(RodzajTowaruERP.Komplet), RodzajTowaruERP.Komplet));
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(ExRodzajTowaruERP.GetNapis((RodzajTowaruERP)(-1)), (RodzajTowaruERP)(-1)));
                adGridScheme1.Filtr1.UstawWartoscEquals(rodzaj_default, true);
                // Stores the option chosen by UstawWartoscEquals as the filter's default.
                adGridScheme1.Filtr1.OpcjaDomyslna = adGridScheme1.Filtr1.WybranaOpcja;

                adGridScheme1.ZaladujFiltrGrupTowarow(adGridScheme1.Filtr2, grupa_id_default);
                adGridScheme1.ZaladujFiltrCechTowarow(adGridScheme1.Filtr3, new [] { cecha_Id }, new[] { cechaMasowa_Id });

                if (adGridScheme1.Filtr4.Visible)
                {
                    adGridScheme1.Filtr4.NapisDefault = "(suma)";
                    adGridScheme1.Filtr4.WartoscDefault = null;

                    IMagazynERP[] mags;
                    KontrolkiADVv2.BazaSubiekt.Magazyny.PobierzMagazyny(out mags, out error);
                    foreach (var m in mags.OrderBy(m => m.Symbol)) adGridScheme1.Filtr4.DodajOpcje(new FiltrOpcja(m.Symbol + " - " + m.Nazwa, m));

                    adGridScheme1.Filtr4.OpcjaDomyslna = adGridScheme1.Filtr4.WybranaOpcja;
                }
                if (adGridScheme1.Filtr5.Visible)
                {
                    adGridScheme1.Filtr5.NapisDefault = "(dowolny)";
                    adGridScheme1.Filtr5.WartoscDefault = null;

                    // The option values 1, 2 and 3 are the codes tested against StanMin in the row
                    // loops below.
                    adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("poniżej minimalnego", 1));
                    adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("równy minimalnemu", 2));
                    adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("powyżej minimalnego", 3));

                    adGridScheme1.Filtr5.OpcjaDomyslna = adGridScheme1.Filtr5.WybranaOpcja;
                }

                adGridScheme1.FiltryWczytane = true;
            }
            // The layout is saved before the columns are cleared and rebuilt, and PrzywrocUklad
            // reapplies it at the end.
            adGridScheme1.ZalpamietajUklad();

            ITowarERP[] towary = new ITowarERP[0];

            // A null warehouse stands for the "(suma)" choice, so stock is then summed over all
            // warehouses.
            var mag = ((adGridScheme1.Filtr4.WybranaOpcja == null || adGridScheme1.Filtr4.WybranaOpcja.Wartosc == null) ? null : (IMagazynERP)adGridScheme1.Filtr4.WybranaOpcja.Wartosc);

            // With both stock filters hidden, a plain fetch without stock is used. Otherwise plain
            // mode fetches stock, narrowed to mag when one is chosen, and code-split mode fetches
            // stock per delivery code without passing the warehouse; the warehouse filter is
            // applied later in the row loop.
            var ret = (!adGridScheme1.Filtr4.Visible && !adGridScheme1.Filtr5.Visible) ?
                KontrolkiADVv2.BazaSubiekt.Towary.PobierzTowary(out towary, out error, null, adGridScheme1.Filtr1.WybranaOpcja == null ? RodzajTowaruERP.Dowolny : (RodzajTowaruERP)adGridScheme1.Filtr1.WybranaOpcja.Wartosc, adGridScheme1.Filtr2.WybranaOpcja == null ? null : (IGrupaTowaruERP)adGridScheme1.Filtr2.WybranaOpcja.Wartosc, null, null) :
                !this.rozbijKody ?
                        KontrolkiADVv2.BazaSubiekt.Towary.PobierzTowaryZeStanami(out towary, out error, null, adGridScheme1.Filtr1.WybranaOpcja == null ? RodzajTowaruERP.Dowolny : (RodzajTowaruERP)adGridScheme1.Filtr1.WybranaOpcja.Wartosc, adGridScheme1.Filtr2.WybranaOpcja == null ? null : (IGrupaTowaruERP)adGridScheme1.Filtr2.WybranaOpcja.Wartosc, null, null, mag != null ? mag.Id : (int?)null) :
                        KontrolkiADVv2.BazaSubiekt.Towary.PobierzTowaryZeStanamiKodow(out towary, out error, adGridScheme1.Filtr1.WybranaOpcja == null ? RodzajTowaruERP.Dowolny : (RodzajTowaruERP)adGridScheme1.Filtr1.WybranaOpcja.Wartosc, adGridScheme1.Filtr2.WybranaOpcja == null ? null : (IGrupaTowaruERP)adGridScheme1.Filtr2.WybranaOpcja.Wartosc, null);

            if (ret)
            {
                // The feature filter runs in memory after the fetch: only goods with a Cechy entry
                // whose CechaTowaru_Id equals the chosen feature's Id are kept.
                if (adGridScheme1.Filtr3.WybranaOpcja != null && ((ICechaTowaruERP)adGridScheme1.Filtr3.WybranaOpcja.Wartosc) != null)
                {
                    towary = towary.Where(x => x.Cechy.Any(q => q.CechaTowaru_Id == ((ICechaTowaruERP)adGridScheme1.Filtr3.WybranaOpcja.Wartosc).Id)).ToArray();
                }

                // The column order is fixed, because the index calls after binding (0, 8 to 12, 1
                // and 6) rely on it. Column 0 holds the goods object or the Tuple2, which the
                // click and style handlers read back.
                DataTable dt = new DataTable();

                dt.Columns.Add("Towar", typeof(object));
                dt.Columns.Add("Rodzaj", typeof(string));
                dt.Columns.Add("Symbol", typeof(string));
                dt.Columns.Add("Nazwa", typeof(string));
                dt.Columns.Add("Kody kreskowe", typeof(string));
                dt.Columns.Add("Opis", typeof(string));
                dt.Columns.Add("Grupa", typeof(string));
                dt.Columns.Add("Cechy", typeof(string));
                dt.Columns.Add("Stan magazynowy", typeof(decimal));
                dt.Columns.Add("Jm", typeof(string));
                dt.Columns.Add("Kod dostawy", typeof(string));
                dt.Columns.Add("Stan minimalny", typeof(decimal));
                dt.Columns.Add("Stan maksymalny", typeof(decimal));

                Dictionary<int, List<IKodKreskowyERP>> kody;
                string error2;
                // Returns a dictionary keyed by goods id holding the extra barcodes. Goods without
                // extra barcodes have no key, which TryGetValue handles below.
                KontrolkiADVv2.BazaSubiekt.KodyKreskowe.PobierzKodyWgTowarow(out kody, out error2, towary.Select(x => x.Id).ToArray());

                foreach (var gr in towary.OrderBy(to => to.Symbol))
                {
                    if (!rozbijKody)
                    {
                        // Once a Filtr5 option is chosen, goods with StanMin 0 are skipped before
                        // their stock is computed, so they never appear under any of the three
                        // options.
                        if (adGridScheme1.Filtr5.Visible && adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc != null)
                            if (gr.StanMin == 0)
                                continue;

                        decimal stan = 0;
                        if (adGridScheme1.Filtr4.Visible || adGridScheme1.Filtr5.Visible)
                        {
                            // Available stock is Stan minus StanRezerwacji. For example,
                            // warehouses with 10 and 2 reserved and with 5 and 0 reserved give 13
                            // with "(suma)", or 8 when the first warehouse is chosen. When both
                            // stock filters are hidden, stan stays 0.
                            if (mag == null) stan = gr.StanyMagazynowe.Sum(s => s.Stan - s.StanRezerwacji);
                            else stan = gr.StanyMagazynowe.Where(s => s.Magazyn_Id == mag.Id).Sum(s => s.Stan - s.StanRezerwacji);
                        }

                        if (adGridScheme1.Filtr5.Visible && adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc != null)
                        {
                            // Example with StanMin 5 and stan 3: option 1 keeps the row because 3
                            // < 5, option 2 skips it because 3 ≠ 5, and option 3 skips it because
                            // 3 ≤ 5.
                            if ((int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 1 && stan >= gr.StanMin)
                                continue;

                            if ((int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 2 && stan != gr.StanMin)
                                continue;

                            if ((int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 3 && stan <= gr.StanMin)
                                continue;
                        }

                        // The barcode list starts with the main barcode and adds the extra codes
                        // through Union, which drops duplicates. Blank entries are then left out
                        // of the "; " joined text, so a blank main code and extra codes "590" and
                        // "590" show as "590".
                        var kod = new[] { gr.PodstKodKresk }; List<IKodKreskowyERP> il;
                        if (kody.TryGetValue(gr.Id, out il)) kod = kod
                            .Union(kody[gr.Id].Select(x => x.Kod))
                            .ToArray();

                        // The values are passed in column order. Goods without a group show
                        // "(brak)", feature names are sorted by name, and "Kod dostawy" is left
                        // empty in this mode.
                        dt.Rows.Add(gr, gr.Rodzaj, gr.Symbol, gr.Nazwa,
                            string.Join("; ", kod.Where(x => x.Trim() != "").ToArray()), gr.Opis, gr.GrupaTowaru != null ? gr.GrupaTowaru.Nazwa : "(brak)",
                            string.Join("; ", gr.Cechy.OrderBy(c => c.CechaTowaru.Nazwa).Select(c => c.CechaTowaru.Nazwa)), stan, gr.Jm, "", gr.StanMin, gr.StanMaks);
                    }
                    if (rozbijKody)
                    {
                        var kod = new[] { gr.PodstKodKresk }; List<IKodKreskowyERP> il;
                        if (kody.TryGetValue(gr.Id, out il)) kod = kod
                            .Union(kody[gr.Id].Select(x => x.Kod))
                            .ToArray();

                        // One row per distinct delivery code found in the goods' per-code stock.
                        // Goods with no such entries produce no row in this mode.
                        foreach (var kod2 in gr.StanyMagazynoweKodowDostaw.Select(k => k.KodDostawy).Distinct())
                        {
                            if (adGridScheme1.Filtr5.Visible && adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc != null)
                                if (gr.StanMin == 0)
                                    continue;

                            decimal stan = 0;
                            if (adGridScheme1.Filtr4.Visible || adGridScheme1.Filtr5.Visible)
                            {
                                // Per-code stock sums Stan only, with no reservation deducted.
                                // Only entries with this delivery code count, further narrowed to
                                // the chosen warehouse when there is one.
                                if (mag == null) stan = gr.StanyMagazynoweKodowDostaw.Where(s => s.KodDostawy == kod2).Sum(s => s.Stan);
                                else stan = gr.StanyMagazynoweKodowDostaw.Where(s => s.KodDostawy == kod2 && s.Magazyn_Id == mag.Id).Sum(s => s.Stan);
                            }

                            if (adGridScheme1.Filtr5.Visible && adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc != null)
                            {
                                if ((int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 1 && stan >= gr.StanMin)
                                    continue;

                                if ((int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 2 && stan != gr.StanMin)
                                    continue;

                                if ((int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 3 && stan <= gr.StanMin)
                                    continue;
                            }

                            // The row key is a new (goods, code) Tuple2. f_add copies it into
                            // wybraneTwKod, and RowCellStyle matches it against pokolorowane.
                            dt.Rows.Add(new Tuple2<ITowarERP, string>(gr, kod2), gr.Rodzaj, gr.Symbol, gr.Nazwa,
                                string.Join("; ", kod.Where(x => x.Trim() != "").ToArray()), gr.Opis, gr.GrupaTowaru != null ? gr.GrupaTowaru.Nazwa : "(brak)",
                                string.Join("; ", gr.Cechy.OrderBy(c => c.CechaTowaru.Nazwa).Select(c => c.CechaTowaru.Nazwa)),
                                    stan, gr.Jm, kod2, gr.StanMin, gr.StanMaks);
                        }
                    }
                }

                // The columns are cleared and DataSource is reset to null before rebinding, so the
                // grid builds its columns again from the new table. BeginUpdate and EndUpdate wrap
                // the changes so the grid redraws once.
                adGridScheme1.GridControl.BeginUpdate();

                adGridScheme1.GridView.Columns.Clear();

                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = dt;

                // Column 0 holds the row object and is always hidden. Stock and Jm (8 and 9) are
                // hidden when Filtr4 is hidden, Kod dostawy (10) outside code-split mode, and
                // StanMin and StanMaks (11 and 12) when Filtr5 is hidden.
                adGridScheme1.UkryjCalkowicieKolumny(0);
                if (!adGridScheme1.Filtr4.Visible) adGridScheme1.UkryjCalkowicieKolumny(8, 9);
                if (!rozbijKody) adGridScheme1.UkryjCalkowicieKolumny(10);
                if (!adGridScheme1.Filtr5.Visible) adGridScheme1.UkryjCalkowicieKolumny(11, 12);

                // Passes the Rodzaj and Grupa column indices together with Filtr1 and Filtr2, the
                // filters that already cover those columns.
                adGridScheme1.WylaczFiltry(new[] { 1, 6 }, adGridScheme1.Filtr1, adGridScheme1.Filtr2);

                // Sets columns 8, 11 and 12, the decimal stock columns, to the decimal type.
                adGridScheme1.UstawTypDecimal(8, 11, 12);

                adGridScheme1.GridControl.EndUpdate();
            }
            adGridScheme1.PrzywrocUklad();
        }
        /// <summary>
        /// Moves focus back to the upper grid each time the dialog is activated.
        /// </summary>
        private void adWybierzTowary_Activated(object sender, EventArgs e)
        {
            adGridScheme1.GridView.Focus();
        }

        /// <summary>
        /// Rebuilds the lower grid from wybraneTw, or from wybraneTwKod in code-split mode. It uses
        /// its own ten-column table with StanMin and StanMaks at indexes 7 and 8 and Jm at index 9,
        /// so the index calls below differ from those of the upper grid.
        /// </summary>
        private void ListaWybranychTw()
        {
            DataTable dt1 = new DataTable();

            dt1.Columns.Add("Towar", typeof(object));
            dt1.Columns.Add("Rodzaj", typeof(string));
            dt1.Columns.Add("Symbol", typeof(string));
            dt1.Columns.Add("Nazwa", typeof(string));
            dt1.Columns.Add("Kody kreskowe", typeof(string));
            dt1.Columns.Add("Opis", typeof(string));
            dt1.Columns.Add("Grupa", typeof(string));
            dt1.Columns.Add("Stan minimalny", typeof(decimal));
            dt1.Columns.Add("Stan maksymalny", typeof(decimal));
            dt1.Columns.Add("Jm", typeof(string));

            IKodKreskowyERP[] kody;
            string error1;
            // This call uses the overload that returns a flat array, so each goods' extra codes
            // are found below by matching Towar_Id.
            KontrolkiADVv2.BazaSubiekt.KodyKreskowe.PobierzKodyWgTowarow(out kody, out error1, wybraneTw.Select(x => x.Id).ToArray());

            if (!rozbijKody)
            {
                foreach (var tw in wybraneTw.OrderBy(to => to.Symbol))
                {
                    var kod = new[] { tw.PodstKodKresk }
                        .Union(kody.Where(x => x.Towar_Id == tw.Id).Select(x => x.Kod))
                        .ToArray();

                    dt1.Rows.Add(
                        tw, tw.Rodzaj, tw.Symbol, tw.Nazwa, string.Join("; ", kod.Where(x => x.Trim() != "").ToArray()),
                        tw.Opis, tw.GrupaTowaru != null ? tw.GrupaTowaru.Nazwa : "(brak)", tw.StanMin, tw.StanMaks, tw.Jm);
                }
            }
            if (rozbijKody)
            {
                foreach (var tw in wybraneTwKod.OrderBy(to => to.Item1.Symbol))
                {
                    var kod = new[] { tw.Item1.PodstKodKresk }
                        .Union(kody.Where(x => x.Towar_Id == tw.Item1.Id).Select(x => x.Kod))
                        .ToArray();

                    // Column 0 stores the same Tuple2 that was picked, which f_del casts back. A
                    // non-empty delivery code is appended to the name, for example "Name [K1]".
                    dt1.Rows.Add(
                        tw, tw.Item1.Rodzaj, tw.Item1.Symbol, tw.Item1.Nazwa + (tw.Item2 == "" ? "" : " [" + tw.Item2 + "]"), string.Join("; ", kod.Where(x => x.Trim() != "").ToArray()),
                        tw.Item1.Opis, tw.Item1.GrupaTowaru != null ? tw.Item1.GrupaTowaru.Nazwa : "(brak)", tw.Item1.StanMin, tw.Item1.StanMaks, tw.Item1.Jm);
                }
            }

            f_wybraneTw.BeginUpdate();

            f_wybraneTw_view.Columns.Clear();

            f_wybraneTw.DataSource = null;
            f_wybraneTw.DataSource = dt1;

            // Hides column 0 and removes it from the customization form, so the row object is
            // never shown.
            f_wybraneTw_view.Columns[0].Visible = false;
            f_wybraneTw_view.Columns[0].OptionsColumn.ShowInCustomizationForm = false;

            // With Filtr4 hidden, StanMin, StanMaks and Jm are all hidden. Otherwise the two stock
            // columns are formatted with three decimals and right-aligned.
            if (!adGridScheme1.Filtr4.Visible)
            {
                f_wybraneTw_view.Columns[7].Visible = false;
                f_wybraneTw_view.Columns[7].OptionsColumn.ShowInCustomizationForm = false;
                f_wybraneTw_view.Columns[8].Visible = false;
                f_wybraneTw_view.Columns[8].OptionsColumn.ShowInCustomizationForm = false;
                f_wybraneTw_view.Columns[9].Visible = false;
                f_wybraneTw_view.Columns[9].OptionsColumn.ShowInCustomizationForm = false;
            }
            else
            {
                f_wybraneTw_view.Columns[7].DisplayFormat.FormatType = FormatType.Custom;
                f_wybraneTw_view.Columns[7].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_wybraneTw_view.Columns[7].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                f_wybraneTw_view.Columns[8].DisplayFormat.FormatType = FormatType.Custom;
                f_wybraneTw_view.Columns[8].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_wybraneTw_view.Columns[8].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }

            // Column 9 is given a width even when it is hidden.
            f_wybraneTw_view.Columns[1].Width = 50;
            f_wybraneTw_view.Columns[2].Width = 100;
            f_wybraneTw_view.Columns[9].Width = 40;

            f_wybraneTw.EndUpdate();
        }

        /// <summary>
        /// Adds every row selected in the upper grid to the current mode's list, then rebuilds the
        /// lower grid once. Goods already present by Id, or pairs already present by Id and code,
        /// are skipped, so adding the same row twice changes nothing.
        /// </summary>
        private void f_add_Click(object sender, EventArgs e)
        {
            if (adGridScheme1.GridView.SelectedRowsCount > 0)
            {
                for (int i = 0; i < adGridScheme1.GridView.SelectedRowsCount; i++)
                {
                    // Selected positions map to grid row handles, and GetRow returns the bound
                    // DataRowView whose column 0 holds the goods object or the pair.
                    var dr = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[i]);

                    if (!rozbijKody)
                    {
                        var tw = (ITowarERP)dr.Row.ItemArray[0];
                        if (wybraneTw.Where(d => d.Id == tw.Id).Count() == 0) wybraneTw.Add(tw);
                    }
                    if (rozbijKody)
                    {
                        var twKod = (Tuple2<ITowarERP, string>)dr.Row.ItemArray[0];
                        if (wybraneTwKod.Where(d => d.Item1.Id == twKod.Item1.Id && d.Item2 == twKod.Item2).Count() == 0) wybraneTwKod.Add(twKod);
                    }
                }
                ListaWybranychTw();
            }
        }

        /// <summary>
        /// Removes only the first selected row of the lower grid, even when several rows are
        /// selected. The list is rebuilt only if exactly one matching entry existed.
        /// </summary>
        private void f_del_Click(object sender, EventArgs e)
        {
            if (f_wybraneTw_view.SelectedRowsCount > 0)
            {
                var dr = (DataRowView)f_wybraneTw_view.GetRow(f_wybraneTw_view.GetSelectedRows()[0]);
                if (!rozbijKody)
                {
                    var tw = (ITowarERP)dr.Row.ItemArray[0];
                    if (wybraneTw.Where(d => d.Id == tw.Id).Count() == 1)
                    {
                        wybraneTw.RemoveAll(d => d.Id == tw.Id);
                        ListaWybranychTw();
                    }
                }

                if (rozbijKody)
                {
                    var twKod = (Tuple2<ITowarERP, string>)dr.Row.ItemArray[0];
                    if (wybraneTwKod.Where(d => d.Item1.Id == twKod.Item1.Id && d.Item2 == twKod.Item2).Count() == 1)
                    {
                        wybraneTwKod.RemoveAll(d => d.Item1.Id == twKod.Item1.Id && d.Item2 == twKod.Item2);
                        ListaWybranychTw();
                    }
                }
            }
        }

        /// <summary>
        /// Copies both lists into the result arrays, reads the warehouse from Filtr4 if it is
        /// visible, and sets DialogResult to OK, which closes the modal dialog and returns that
        /// value from PopUp.
        /// </summary>
        private void f_wybierz_Click(object sender, EventArgs e)
        {
            Value_Towary = wybraneTw.ToArray();
            Value_TowaryKody = wybraneTwKod.ToArray();

            if (!adGridScheme1.Filtr4.Visible) Value_Magazyn = null;
            else
            {
                if (adGridScheme1.Filtr4.WybranaOpcja == null || adGridScheme1.Filtr4.WybranaOpcja.Wartosc == null) Value_Magazyn = null;
                else Value_Magazyn = (IMagazynERP)adGridScheme1.Filtr4.WybranaOpcja.Wartosc;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A double-click adds the selected rows through f_add_Click. Ctrl with a double-click on
        /// the Symbol cell opens the goods preview for that row's goods id and adds nothing. Any
        /// exception thrown here is caught and ignored.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                if (e.Clicks == 2) //double-click
                {
                    var dr = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);

                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if(e.Column.FieldName == "Symbol")
                        {
                            if (!rozbijKody) adPodgladTowaru.PopUp(((ITowarERP)dr.Row.ItemArray[0]).Id, KontrolkiADVv2.BazaSubiekt.BazaSQL, KontrolkiADVv2.BazaSubiekt);
                            if (rozbijKody) adPodgladTowaru.PopUp(((Tuple2<ITowarERP, string>)dr.Row.ItemArray[0]).Item1.Id, KontrolkiADVv2.BazaSubiekt.BazaSQL, KontrolkiADVv2.BazaSubiekt);
                            return;
                        }
                    }

                    f_add_Click(null, null);
                }
            }
            catch { ;}
        }

        private void adGridScheme1_GridView_RowStyle(object sender, RowStyleEventArgs e)
        {
        }

        /// <summary>
        /// When pokolorowane is set, paints the whole row light green for listed goods ids. In
        /// code-split mode the delivery code must also match after trimming, so (12, "A") colours
        /// only the row for goods 12 with code "A".
        /// </summary>
        private void adGridScheme1_GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (pokolorowane != null)
            {
                var dr = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                if (!rozbijKody)
                {
                    if (dr != null && dr.Row.ItemArray.Length > 0 && dr.Row.ItemArray[0] is ITowarERP && pokolorowane.Any(p => p.Item1 == ((ITowarERP)dr.Row.ItemArray[0]).Id))
                    {
                        e.Appearance.BackColor = System.Drawing.Color.LightGreen;
                        e.Appearance.BackColor2 = System.Drawing.Color.LightGreen;
                    }
                }
                if (rozbijKody)
                {
                    if (dr != null && dr.Row.ItemArray.Length > 0 && dr.Row.ItemArray[0] is Tuple2<ITowarERP, string> && pokolorowane.Any(p => p.Item1 == ((Tuple2<ITowarERP, string>)dr.Row.ItemArray[0]).Item1.Id && p.Item2.Trim() == ((Tuple2<ITowarERP, string>)dr.Row.ItemArray[0]).Item2.Trim()))
                    {
                        e.Appearance.BackColor = System.Drawing.Color.LightGreen;
                        e.Appearance.BackColor2 = System.Drawing.Color.LightGreen;
                    }
                }
            }
        }

        /// <summary>
        /// DoEvents lets the now-visible dialog process its pending messages before the loads below
        /// run. The upper grid is loaded first because ListaWybranychTw reads Filtr4's visibility
        /// to lay out the lower grid.
        /// </summary>
        private void adWybierzTowary_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();

            adGridScheme1_ZaladujListe(null, null);
            ListaWybranychTw();
        }
    }
}
