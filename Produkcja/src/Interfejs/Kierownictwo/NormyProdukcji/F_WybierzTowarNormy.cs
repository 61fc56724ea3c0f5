/*
 * Shows a modal list of goods and returns the one the user picks. PopUp stores the starting kind,
 * group and flags, builds a buffer of current production norms, fills the grid once, and then
 * shows the dialog. The list loader fills the filter options on its first run only. On every run
 * it fetches goods by the chosen kind and group, fetches their current norms keyed by goods id,
 * applies the trait and norm filters, and binds a DataTable whose first column holds the goods
 * object itself. The select button reads that object from the first selected row into Value_Towar
 * and returns OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using tordeTo.Encje;
using adWspolne;
using adKontrolki;
using adKontrolki.GridScheme;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    public partial class F_WybierzTowarNormy : Form
    {
        /// <summary>
        /// Assigned only when the select button is pressed with a row selected, so it stays null on
        /// a fresh form closed any other way.
        /// </summary>
        public ITowarERP Value_Towar { get; private set; }


        public F_WybierzTowarNormy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// PopUp fills these fields before the first list load. The loader reads buffor without a
        /// null check, so PopUp must run before any reload.
        /// </summary>
        int grupa_id_default;
        RodzajTowaruERP rodzaj_default;
        bool tylko_normy;
        bool tylko_komplety;
        _Buffor buffor;


        private void F_WybierzTowar_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The result comes from ShowDialog. It is OK only after the select button succeeds;
        /// closing the window gives the framework's usual result.
        /// </summary>
        public DialogResult PopUp(RodzajTowaruERP _rodzaj, int _grupa_Id = 0, bool _tylko_komplety = false, bool _tylko_normy = false)
        {
            rodzaj_default = _rodzaj;
            grupa_id_default = _grupa_Id;
            tylko_komplety = _tylko_komplety;
            tylko_normy = _tylko_normy;

            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            // These preloaded current norms feed the tylko_normy check in the loader. That check
            // is separate from the per-load norms dictionary.
            buffor.ZaladujAktualneNormyProdukcjiTw(null);

            if (_tylko_komplety)
            {
                adGridScheme1.NapisFiltrów = "Komplety";
            }

            // Called directly with null arguments. FiltryWczytane starts false, so this first call
            // also builds the filter options.
            adGridScheme1_ZaladujListe(null, null);

            return ShowDialog();
        }

        private void f_wybierz_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView wybrany = null;

                // With multi-select on, only the first selected row counts. With nothing selected,
                // nothing is set and the dialog stays open.
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    wybrany = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    // Column 0 is the hidden "Towar" column, which holds the ITowarERP object. Any
                    // exception here is swallowed by the empty catch and leaves the dialog open.
                    Value_Towar = (ITowarERP)wybrany.Row.ItemArray[0];
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch { }
        }

        private void F_WybierzTowar_Activated(object sender, EventArgs e)
        {
         
        }

        bool avu(ITowarERP x) { return x.Cechy.Any(q => q.CechaTowaru_Id == ((ICechaTowaruERP)adGridScheme1.Filtr3.WybranaOpcja.Wartosc).Id); }

        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            Dictionary<int, List<NormaProdukcji>> normy = null;

            // This guard keeps the filter options from being added again, as duplicates, on later
            // reloads.
            if (!adGridScheme1.FiltryWczytane)
            {
                adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";

                // Outside set-only mode the two set-level kinds are offered and the default is any
                // kind. In set-only mode the default is Komplet. Komplet and Dowolny are added in
                // both cases.
                if (!tylko_komplety)
                {
                    adGridScheme1.Filtr1.WartoscDefault = RodzajTowaruERP.Dowolny;
                    adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(RodzajTowaruERP.KompletNajnizszegoPoziomu.ToString(), RodzajTowaruERP.KompletNajnizszegoPoziomu), false, false);
                    adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(RodzajTowaruERP.KompletNajwyzszegoPoziomu.ToString(), RodzajTowaruERP.KompletNajwyzszegoPoziomu), false, false);
                }
                else
                {
                    adGridScheme1.Filtr1.WartoscDefault = RodzajTowaruERP.Komplet;
                }

                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(ExRodzajTowaruERP.GetNapis(RodzajTowaruERP.Komplet), RodzajTowaruERP.Komplet), false, false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(ExRodzajTowaruERP.GetNapis(RodzajTowaruERP.Dowolny), RodzajTowaruERP.Dowolny), false, false);

                // Selects the option equal to the requested kind. The next line then makes that
                // selection the default, so resetting the filter returns to the kind passed into
                // PopUp.
                adGridScheme1.Filtr1.UstawWartoscEquals(rodzaj_default, true);

                adGridScheme1.Filtr1.OpcjaDomyslna = adGridScheme1.Filtr1.WybranaOpcja;

                adGridScheme1.ZaladujFiltrGrupTowarow(adGridScheme1.Filtr2, grupa_id_default);
                adGridScheme1.ZaladujFiltrCechTowarow(adGridScheme1.Filtr3, null, new int[] { Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId });

                adGridScheme1.Filtr4.NapisDefault = "(dowolnie)";
                adGridScheme1.Filtr4.WartoscDefault = null;

                // A null default stands for any value. The true and false options later keep or
                // drop goods by whether they have norms.
                adGridScheme1.Filtr4.DodajOpcje(new FiltrOpcja("tak", true), false, false);
                adGridScheme1.Filtr4.DodajOpcje(new FiltrOpcja("nie", false), false, false);

                adGridScheme1.Filtr4.OpcjaDomyslna = adGridScheme1.Filtr4.WybranaOpcja;

                adGridScheme1.FiltryWczytane = true;
            }

            string s;
            ITowarERP[] towary;

            // The layout is saved here and restored at the end even when loading fails, because
            // the grid's columns are rebuilt from scratch.
            adGridScheme1.ZalpamietajUklad();

            // No kind selected means any kind, and no group selected means a null group. If either
            // fetch fails or yields null, the grid keeps its old contents.
            if (Program.BazaMagazyn.Towary.PobierzTowary(out towary, out s, null, adGridScheme1.Filtr1.WybranaOpcja == null ? RodzajTowaruERP.Dowolny : (RodzajTowaruERP)adGridScheme1.Filtr1.WybranaOpcja.Wartosc,
                  adGridScheme1.Filtr2.WybranaOpcja == null ? null : (IGrupaTowaruERP)adGridScheme1.Filtr2.WybranaOpcja.Wartosc, null, null)
                && towary != null
                && NormaProdukcji.Wczytaj_WgIdsTwAktualnaPokubelkowane(ref normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                    towary.Select(x => x.Id).ToArray(), true) && normy != null)
            {
                // filtry z cecha
                if ((adGridScheme1.Filtr3.WybranaOpcja == null ? null : (ICechaTowaruERP)adGridScheme1.Filtr3.WybranaOpcja.Wartosc) != null)
                {
                    // Keeps only goods that have a trait with the selected trait's Id.
                    towary = towary.Where(x => x.Cechy.Any(q => q.CechaTowaru_Id == ((ICechaTowaruERP)adGridScheme1.Filtr3.WybranaOpcja.Wartosc).Id)).ToArray();
                }

                // Barcodes are loaded only for the goods left after trait filtering, before
                // PodajWszystkieKodyTowaru reads them for each row.
                buffor.ZaladujKodyKreskoweWgTowarow(towary.Select(x => x.Id).ToArray());
   
                // Column order matters. Index 0 is read by the select button and hidden, and
                // indexes 1, 6 and 7 are passed to WylaczFiltry further down.
                DataTable dt = new DataTable();
                dt.Columns.Add("Towar", typeof(ITowarERP));
                dt.Columns.Add("Rodzaj", typeof(string));
                dt.Columns.Add("Symbol", typeof(string));
                dt.Columns.Add("Nazwa", typeof(string));
                dt.Columns.Add("Kody kreskowe", typeof(string));
                dt.Columns.Add("Opis", typeof(string));
                dt.Columns.Add("Grupa", typeof(string));
                dt.Columns.Add("Cechy", typeof(string));
                dt.Columns.Add("Normy produkcji", typeof(string));

                foreach (var towar in towary)
                {
                    // Goods without an entry leave _normy null, which counts as having no norms.
                    normy.TryGetValue(towar.Id, out List<NormaProdukcji> _normy);

                    // Any "tak" or "nie" choice first drops every good that is not a Komplet. For
                    // example, a non-set good with no norms is still removed under "nie".
                    if ((adGridScheme1.Filtr4.WybranaOpcja != null && ((bool?)adGridScheme1.Filtr4.WybranaOpcja.Wartosc).HasValue) && towar.Rodzaj != RodzajTowaruERP.Komplet)
                    {
                        continue;
                    }

                    if ((adGridScheme1.Filtr4.WybranaOpcja != null && (bool?)adGridScheme1.Filtr4.WybranaOpcja.Wartosc == true) && _normy == null)
                    {
                        continue;
                    }

                    if ((adGridScheme1.Filtr4.WybranaOpcja != null && (bool?)adGridScheme1.Filtr4.WybranaOpcja.Wartosc == false) && _normy != null)
                    {
                        continue;
                    }

                    // Filters on the norms preloaded in PopUp, and skips goods that have none.
                    if (tylko_normy)
                    {
                        if (buffor.GetAktualneNormyProdukcjiTw(towar.Id).Count() > 0)
                        {
                            dt.Rows.Add(towar,
                           towar.Rodzaj,
                           towar.Symbol,
                           towar.Nazwa,
                           String.Join("; ", buffor.PodajWszystkieKodyTowaru(towar)),
                           towar.Opis,
                           towar.GrupaTowaru == null ? "(brak)" : towar.GrupaTowaru.Nazwa,
                           towar.Cechy != null ? String.Join("; ", towar.Cechy.Where(c => c.CechaTowaru != null).Select(c => c.CechaTowaru.Nazwa.NaString()).ToArray()) : "",
                           _normy == null ? "" : String.Join("; ", _normy.OrderBy(x => x.WariantNumer).Select(x => x.ToString()))
                            );
                        }
                    }
                    else
                    {
                        var _cechy = towar.Cechy;
                        dt.Rows.Add(towar,
                           towar.Rodzaj,
                           towar.Symbol,
                           towar.Nazwa,
                           String.Join("; ", buffor.PodajWszystkieKodyTowaru(towar)),
                           towar.Opis,
                           towar.GrupaTowaru == null ? "(brak)" : towar.GrupaTowaru.Nazwa,
                           _cechy != null ? String.Join("; ", _cechy.Where(c => c.CechaTowaru != null).Select(c => c.CechaTowaru.Nazwa.NaString()).ToArray()) : "",
                           _normy == null ? "" : String.Join("; ", _normy.OrderBy(x => x.WariantNumer).Select(x => x.ToString()))
                            );
                    }
                }

                adGridScheme1.GridControl.BeginUpdate();
                adGridScheme1.GridView.Columns.Clear();
                // Clearing the columns and resetting DataSource to null makes the grid build its
                // columns from the new table.
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = dt;

                // The goods-object column is hidden except in service mode.
                if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(new int[] { 0 });

                adGridScheme1.WylaczFiltry(new int[] { 1, 6, 7 }, adGridScheme1.Filtr1, adGridScheme1.Filtr2, adGridScheme1.Filtr3);

                adGridScheme1.GridControl.EndUpdate();
            }

            adGridScheme1.PrzywrocUklad();
        }
    }
}
