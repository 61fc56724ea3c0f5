/*
 * Fills the goods grid on the assortment screen from ERP stock data, driven by the grid's filter
 * controls. The handler reads the filters, fetches the matching goods (in a per-delivery-code
 * variant when Filtr8 asks for it), then loads production norms, ERP reservations and barcodes for
 * those goods. It then builds a DataTable with one row per good, or one row per delivery code in
 * the delivery-code variant. Goods removed by the norm and stock-level filters get no row. The
 * finished table is assigned to adGridScheme1.Tabela; a failed fetch or any exception sets it to
 * null instead.
 */
using tordeTo.Encje;
using dordaVio;
using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;
using adWspolne;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using Produkcja.Interfejs.Kierownictwo;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    public partial class Z_Towary : UserControl
    {
        /// <summary>
        /// Runs when the grid asks for data. The ids used to restrict the fetch are not declared
        /// here, so they belong to the class and keep their value between loads.
        /// </summary>
        private void adGridScheme1_ZaladujDane(object sender, EventArgs e)
        {
            Dictionary<Int32, List<NormaProdukcji>> normy = null;
            try
            {
                // True only when Filtr8's option carries a Tuple<Boolean?> whose Item1 is true. A
                // null option, another value type or a null or false Item1 all give false.
                Boolean wyszukiwanieWgKodowKresk = adGridScheme1.Filtr8.WybranaOpcja != null && (adGridScheme1.Filtr8.WybranaOpcja.Wartosc as Tuple<Boolean?>)?.Item1 == true;
                ITowarERP[] lista;
                // Filtr5 picks which Ids restrict the fetch. Tak and TakTak both ask for goods
                // already produced, differing only in the boolean passed. The Okolo options ask
                // for peri-production goods. When the produced-goods call returns false, ids is
                // set to null.
                if ((ZleceniaProdukcji.DowolnieTak)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == ZleceniaProdukcji.DowolnieTak.Tak)
                {
                    if (!Program.BazaProdukcji.IdTowarowJuzProdukowanych(out ids, false)) ids = null;
                }
                if ((ZleceniaProdukcji.DowolnieTak)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == ZleceniaProdukcji.DowolnieTak.TakTak)
                {
                    if (!Program.BazaProdukcji.IdTowarowJuzProdukowanych(out ids, true)) ids = null;
                }

                // For both peri-production options the boolean argument is whether the ERP is
                // Nexo. The return value of this call is not checked.
                if ((ZleceniaProdukcji.DowolnieTak)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == ZleceniaProdukcji.DowolnieTak.OkoloProdukcyjne || (ZleceniaProdukcji.DowolnieTak)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == ZleceniaProdukcji.DowolnieTak.OkoloProdukcyjneAktywne)
                {
                    Program.BazaProdukcji.WszystkieIdTowarowOkoloProdukcyjnych(out ids, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo);
                }

                // The stock-by-delivery-code fetch runs only when the flag is set. The plain stock
                // fetch runs when the flag is off or when that fetch returns false. Either way,
                // the ids go in only when Filtr5 has a choice other than Dowolnie, and Filtr1 to
                // Filtr4 supply kind, group, feature and contractor. After a fallback the flag
                // stays true, so the row building below still takes the delivery-code branch.
                Boolean zaladowano;
                if (!wyszukiwanieWgKodowKresk || !Program.BazaMagazyn.Towary.PobierzTowaryZeStanamiKodow(out lista, out String komunikat, adGridScheme1.Filtr5.WybranaOpcja != null && (ZleceniaProdukcji.DowolnieTak)adGridScheme1.Filtr5.WybranaOpcja.Wartosc != ZleceniaProdukcji.DowolnieTak.Dowolnie ? ids : null, (RodzajTowaruERP)adGridScheme1.Filtr1.WybranaOpcja.Wartosc, (IGrupaTowaruERP)adGridScheme1.Filtr2.WybranaOpcja?.Wartosc, (ICechaTowaruERP)adGridScheme1.Filtr3.WybranaOpcja?.Wartosc, adGridScheme1.Filtr4.WybranaOpcja != null ? ((IKontrahentERP)adGridScheme1.Filtr4.WybranaOpcja.Wartosc) : null))
                    zaladowano = Program.BazaMagazyn.Towary.PobierzTowaryZeStanami(out lista, out komunikat, adGridScheme1.Filtr5.WybranaOpcja != null && (ZleceniaProdukcji.DowolnieTak)adGridScheme1.Filtr5.WybranaOpcja.Wartosc != ZleceniaProdukcji.DowolnieTak.Dowolnie ? ids : null, (RodzajTowaruERP)adGridScheme1.Filtr1.WybranaOpcja.Wartosc, (IGrupaTowaruERP)adGridScheme1.Filtr2.WybranaOpcja?.Wartosc, (ICechaTowaruERP)adGridScheme1.Filtr3.WybranaOpcja?.Wartosc, adGridScheme1.Filtr4.WybranaOpcja != null ? ((IKontrahentERP)adGridScheme1.Filtr4.WybranaOpcja.Wartosc) : null);
                else
                    zaladowano = true;

                // A failed fetch empties the grid rather than keeping the previous table.
                if (!zaladowano)
                {
                    adGridScheme1.Tabela = null;
                }
                else
                {
                    // Zero means no warehouse is selected, and every stock filter below uses
                    // "Magazyn_Id == magId || magId == 0", so all warehouses are then summed.
                    Int32 magId = 0;
                    if (adGridScheme1.Filtr6.WybranaOpcja != null && adGridScheme1.Filtr6.WybranaOpcja.Wartosc != null)
                    {
                        magId = (Int32)adGridScheme1.Filtr6.WybranaOpcja.Wartosc;
                    }

                    // Loads the current norms of every fetched good, grouped per good Id, so the
                    // norm filter and the norm column can look them up by t.Id.
                    NormaProdukcji.Wczytaj_WgIdsTwAktualnaPokubelkowane(ref normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, lista.Select(x => x.Id).ToArray(), true);

                    // Maps good Id to (warehouse Id, quantity) pairs; the call below replaces this
                    // empty dictionary through its out parameter.
                    Dictionary<Int32, List<Tuple2<Int32, Decimal>>> rezerwacje = new Dictionary<Int32, List<Tuple2<Int32, Decimal>>>();
                    // The ERP's own reservations (its reserving documents) are fetched whether or
                    // not supply reservation is enabled; the rest of the stock reservation is the
                    // program's.
                    Program.BazaProdukcji.StanRezerwacjiERPtowaru(out rezerwacje, lista.Select(x => x.Id).ToArray(), null);


                    // Loads the barcodes of all fetched goods into buffor in one step, before the
                    // rows read them through PodajWszystkieKodyTowaru.
                    buffor.ZaladujKodyKreskoweWgTowarow(lista.Select(s => s.Id).ToArray());

                    // The first 21 columns have a fixed order, and every dt.Rows.Add below passes
                    // its values positionally in that same order. Adding, removing or moving a
                    // column means changing all three Rows.Add calls.
                    DataTable dt = new DataTable();
                    dt.Columns.Add("TowarGT", typeof(ITowarERP));
                    dt.Columns.Add("Rodzaj", typeof(string));
                    dt.Columns.Add("Symbol", typeof(String));
                    dt.Columns.Add("Nazwa", typeof(String));
                    dt.Columns.Add("Kody kreskowe", typeof(String));
                    dt.Columns.Add("Opis", typeof(String));
                    dt.Columns.Add("Grupa", typeof(String));
                    dt.Columns.Add("Cechy", typeof(String));
                    // The stock, ERP-reservation and available headers carry the ERP name on a
                    // second line: Subiekt GT, Navireo, or Nexo for any other ERP kind.
                    dt.Columns.Add("Stan\n" + (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT ? "Subiekt GT" : (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo ? "Navireo" : "Nexo")), typeof(Decimal));
                    dt.Columns.Add("Rezerwacja PGT", typeof(Decimal));
                    dt.Columns.Add("Rezerwacja\n" + (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT ? "Subiekt GT" : (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo ? "Navireo" : "Nexo")), typeof(Decimal));
                    dt.Columns.Add("Dostępne\n" + (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT ? "Subiekt GT" : (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo ? "Navireo" : "Nexo")), typeof(Decimal));
                    dt.Columns.Add("Kod dostawy", typeof(String));
                    dt.Columns.Add("Magazyn", typeof(String));
                    dt.Columns.Add("Jm", typeof(String));
                    dt.Columns.Add("Dostawca", typeof(String));
                    dt.Columns.Add("Dni dostawy", typeof(Int32));
                    dt.Columns.Add("Uwagi", typeof(String));
                    dt.Columns.Add("Normy produkcji", typeof(String));
                    dt.Columns.Add("Stan minimalny", typeof(decimal));
                    dt.Columns.Add("Stan maksymalny", typeof(decimal));
                    // A custom field gets a column only when tp exists and that field's name is
                    // non-empty. The header embeds the name, and the value assignments after each
                    // row use the same test and the same header text.
                    if (tp != null && tp.NazwaPole1.Length > 0) dt.Columns.Add("Pole własne 1: " + tp.NazwaPole1, typeof(string));
                    if (tp != null && tp.NazwaPole2.Length > 0) dt.Columns.Add("Pole własne 2: " + tp.NazwaPole2, typeof(string));
                    if (tp != null && tp.NazwaPole3.Length > 0) dt.Columns.Add("Pole własne 3: " + tp.NazwaPole3, typeof(string));
                    if (tp != null && tp.NazwaPole4.Length > 0) dt.Columns.Add("Pole własne 4: " + tp.NazwaPole4, typeof(string));
                    if (tp != null && tp.NazwaPole5.Length > 0) dt.Columns.Add("Pole własne 5: " + tp.NazwaPole5, typeof(string));
                    if (tp != null && tp.NazwaPole6.Length > 0) dt.Columns.Add("Pole własne 6: " + tp.NazwaPole6, typeof(string));
                    if (tp != null && tp.NazwaPole7.Length > 0) dt.Columns.Add("Pole własne 7: " + tp.NazwaPole7, typeof(string));
                    if (tp != null && tp.NazwaPole8.Length > 0) dt.Columns.Add("Pole własne 8: " + tp.NazwaPole8, typeof(string));

                    // Rows are produced in order of good name.
                    foreach (ITowarERP t in lista.OrderBy(o => o.Nazwa))
                    {
                        // Filtr7 holds a Tuple<Boolean?>. Any non-null Item1 limits the list to
                        // goods of kind Towar. True then keeps only goods that have norms, and
                        // false keeps only goods without norms.
                        if (adGridScheme1.Filtr7.WybranaOpcja != null && (adGridScheme1.Filtr7.WybranaOpcja.Wartosc as Tuple<Boolean?>)?.Item1.HasValue == true && t.Rodzaj != RodzajTowaruERP.Towar)
                            continue;
                        if (adGridScheme1.Filtr7.WybranaOpcja != null && (adGridScheme1.Filtr7.WybranaOpcja.Wartosc as Tuple<Boolean?>)?.Item1 == true && !normy.ContainsKey(t.Id))
                            continue;
                        if (adGridScheme1.Filtr7.WybranaOpcja != null && (adGridScheme1.Filtr7.WybranaOpcja.Wartosc as Tuple<Boolean?>)?.Item1 == false && normy.ContainsKey(t.Id))
                            continue;
                        // Plain variant: one row per good, with stock summed over the selected
                        // warehouse or over all warehouses when magId is 0.
                        if (!wyszukiwanieWgKodowKresk)
                        {
                            // Filtr9 options 0 to 4 test available stock (Stan minus
                            // StanRezerwacji). 0 keeps only negative availability. 1 and 2 keep
                            // goods below StanMin or StanMaks; 3 and 4 keep goods above them. A
                            // limit of zero counts as unset, so that good is skipped.
                            if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 0 && t.StanyMagazynowe.Where(s => s.Magazyn_Id == magId || magId == 0).Sum(s => s.Stan - s.StanRezerwacji) >= Decimal.Zero) continue;
                            if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 1 && (t.StanMin == Decimal.Zero || t.StanyMagazynowe.Where(s => s.Magazyn_Id == magId || magId == 0).Sum(s => s.Stan - s.StanRezerwacji) >= t.StanMin)) continue;
                            if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 2 && (t.StanMaks == Decimal.Zero || t.StanyMagazynowe.Where(s => s.Magazyn_Id == magId || magId == 0).Sum(s => s.Stan - s.StanRezerwacji) >= t.StanMaks)) continue;
                            if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 3 && (t.StanMin == Decimal.Zero || t.StanyMagazynowe.Where(s => s.Magazyn_Id == magId || magId == 0).Sum(s => s.Stan - s.StanRezerwacji) <= t.StanMin)) continue;
                            if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 4 && (t.StanMaks == Decimal.Zero || t.StanyMagazynowe.Where(s => s.Magazyn_Id == magId || magId == 0).Sum(s => s.Stan - s.StanRezerwacji) <= t.StanMaks)) continue;
                            // Options 11 to 14 run the same comparisons on raw Stan without
                            // subtracting reservations. With StanMin 10, Stan 12 and 5 reserved,
                            // availability 7 passes option 1, but raw 12 >= 10 is skipped under
                            // option 11.
                            if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 11 && (t.StanMin == Decimal.Zero || t.StanyMagazynowe.Where(s => s.Magazyn_Id == magId || magId == 0).Sum(s => s.Stan) >= t.StanMin)) continue;
                            if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 12 && (t.StanMaks == Decimal.Zero || t.StanyMagazynowe.Where(s => s.Magazyn_Id == magId || magId == 0).Sum(s => s.Stan) >= t.StanMaks)) continue;
                            if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 13 && (t.StanMin == Decimal.Zero || t.StanyMagazynowe.Where(s => s.Magazyn_Id == magId || magId == 0).Sum(s => s.Stan) <= t.StanMin)) continue;
                            if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 14 && (t.StanMaks == Decimal.Zero || t.StanyMagazynowe.Where(s => s.Magazyn_Id == magId || magId == 0).Sum(s => s.Stan) <= t.StanMaks)) continue;

                            // This is the ERP documents' reservation sum, restricted to the same
                            // warehouse selection as the stock columns.
                            Decimal suma = default(Decimal);

                            // A good with no ERP reservation entries keeps suma at zero.
                            if (rezerwacje.ContainsKey(t.Id))
                                suma = rezerwacje[t.Id].Where(x => x.Item1 == magId || magId == 0).Sum(x => x.Item2);

                            // The PGT reservation is the stock's total reservation minus the ERP
                            // documents' share, floored at zero: 8 reserved with 5 from ERP gives
                            // PGT 3 and ERP 5. The warehouse column lists sorted symbols of
                            // warehouses holding positive stock, and delivery code stays empty.
                            // With no norms, Towar goods show "(dodaj nową)" when the user has the
                            // Technolog module, and other goods show an empty string.
                            dt.Rows.Add(t, t.Rodzaj.ToString(), t.Symbol, t.Nazwa, String.Join("; ", buffor.PodajWszystkieKodyTowaru(t)), t.Opis, t.GrupaTowaru != null ? t.GrupaTowaru.ToString() : "---", String.Join("; ", t.Cechy.OrderBy(c => c.CechaTowaru.Nazwa).Select(c => c.CechaTowaru.Nazwa)), t.StanyMagazynowe.Where(s => s.Magazyn_Id == magId || magId == 0).Sum(s => s.Stan), Math.Max(Decimal.Zero, t.StanyMagazynowe.Where(s => s.Magazyn_Id == magId || magId == 0).Sum(s => s.StanRezerwacji) - suma), suma, t.StanyMagazynowe.Where(s => s.Magazyn_Id == magId || magId == 0).Sum(s => s.Stan - s.StanRezerwacji), "", String.Join("; ", t.StanyMagazynowe.Where(s => s.Magazyn_Id == magId || magId == 0).Where(x => x.Stan > 0).Select(x => buffor.GetMagazynGT(x.Magazyn_Id).Symbol).OrderBy(x => x)), t.Jm, (t.PodstDostawca != null && t.PodstDostawca.AdresSiedziby != null) ? t.PodstDostawca.AdresSiedziby.Nazwa : "---", t.CzasDostawy, t.Uwagi, normy.ContainsKey(t.Id) ? String.Join("; ", normy[t.Id].OrderBy(x => x.WariantNumer).Select(x => x.ToString()).ToArray()) : ((t.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog)) ? "(dodaj nową)" : ""), t.StanMin, t.StanMaks);

                            // Custom values are written into the row just added, which is always
                            // the last one.
                            if (tp != null && tp.NazwaPole1.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 1: " + tp.NazwaPole1] = t.Pole1;
                            if (tp != null && tp.NazwaPole2.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 2: " + tp.NazwaPole2] = t.Pole2;
                            if (tp != null && tp.NazwaPole3.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 3: " + tp.NazwaPole3] = t.Pole3;
                            if (tp != null && tp.NazwaPole4.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 4: " + tp.NazwaPole4] = t.Pole4;
                            if (tp != null && tp.NazwaPole5.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 5: " + tp.NazwaPole5] = t.Pole5;
                            if (tp != null && tp.NazwaPole6.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 6: " + tp.NazwaPole6] = t.Pole6;
                            if (tp != null && tp.NazwaPole7.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 7: " + tp.NazwaPole7] = t.Pole7;
                            if (tp != null && tp.NazwaPole8.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 8: " + tp.NazwaPole8] = t.Pole8;
                        }
                        else
                        {
                            // Delivery-code variant: only codes with positive stock in the
                            // selected warehouse, or in all warehouses when magId is 0, are kept.
                            List<IStanMagazynowyKoduDostawyERP> kody = t.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == magId || magId == 0).Where(s => s.Stan > Decimal.Zero).ToList();

                            // A good with no such codes still gets one row with zero stock, unless
                            // a stock filter excludes it.
                            if (kody.Count == 0)
                            {
                                // With no codes, each Filtr9 option is checked against a stock of
                                // zero. Option 0 therefore always skips the good, and options 1
                                // and 11 keep it only when StanMin is above zero.
                                if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 0) continue;
                                if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 1 && (t.StanMin == Decimal.Zero || (Decimal)0 >= t.StanMin)) continue;
                                if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 2 && (t.StanMaks == Decimal.Zero || (Decimal)0 >= t.StanMaks)) continue;
                                if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 3 && (t.StanMin == Decimal.Zero || (Decimal)0 <= t.StanMin)) continue;
                                if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 4 && (t.StanMaks == Decimal.Zero || (Decimal)0 <= t.StanMaks)) continue;
                                if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 11 && (t.StanMin == Decimal.Zero || (Decimal)0 >= t.StanMin)) continue;
                                if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 12 && (t.StanMaks == Decimal.Zero || (Decimal)0 >= t.StanMaks)) continue;
                                if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 13 && (t.StanMin == Decimal.Zero || (Decimal)0 <= t.StanMin)) continue;
                                if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 14 && (t.StanMaks == Decimal.Zero || (Decimal)0 <= t.StanMaks)) continue;

                                // Zero stock and reservations; both delivery code and warehouse
                                // are empty.
                                dt.Rows.Add(t, t.Rodzaj.ToString(), t.Symbol, t.Nazwa, String.Join("; ", buffor.PodajWszystkieKodyTowaru(t)), t.Opis, t.GrupaTowaru != null ? t.GrupaTowaru.ToString() : "---", String.Join("; ", t.Cechy.OrderBy(c => c.CechaTowaru.Nazwa).Select(c => c.CechaTowaru.Nazwa)), 0M, 0M, 0M, 0M, "", "", t.Jm, (t.PodstDostawca != null && t.PodstDostawca.AdresSiedziby != null) ? t.PodstDostawca.AdresSiedziby.Nazwa : "---", t.CzasDostawy, t.Uwagi, normy.ContainsKey(t.Id) ? String.Join("; ", normy[t.Id].OrderBy(x => x.WariantNumer).Select(x => x.ToString()).ToArray()) : ((t.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog)) ? "(dodaj nową)" : ""), t.StanMin, t.StanMaks);

                                if (tp != null && tp.NazwaPole1.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 1: " + tp.NazwaPole1] = t.Pole1;
                                if (tp != null && tp.NazwaPole2.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 2: " + tp.NazwaPole2] = t.Pole2;
                                if (tp != null && tp.NazwaPole3.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 3: " + tp.NazwaPole3] = t.Pole3;
                                if (tp != null && tp.NazwaPole4.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 4: " + tp.NazwaPole4] = t.Pole4;
                                if (tp != null && tp.NazwaPole5.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 5: " + tp.NazwaPole5] = t.Pole5;
                                if (tp != null && tp.NazwaPole6.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 6: " + tp.NazwaPole6] = t.Pole6;
                                if (tp != null && tp.NazwaPole7.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 7: " + tp.NazwaPole7] = t.Pole7;
                                if (tp != null && tp.NazwaPole8.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 8: " + tp.NazwaPole8] = t.Pole8;
                            }
                            else
                            {
                                // One row per delivery code. Filtr9 is checked against that code's
                                // own stock, not the good's total, and for these codes the same
                                // test serves both the available and raw option families.
                                foreach (IStanMagazynowyKoduDostawyERP kd in kody)
                                {
                                    // Every code here has positive stock, so option 0 skips each
                                    // of them.
                                    if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 0 && kd.Stan >= Decimal.Zero) continue;
                                    if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 1 && (t.StanMin == Decimal.Zero || kd.Stan >= t.StanMin)) continue;
                                    if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 2 && (t.StanMaks == Decimal.Zero || kd.Stan >= t.StanMaks)) continue;
                                    if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 3 && (t.StanMin == Decimal.Zero || kd.Stan <= t.StanMin)) continue;
                                    if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 4 && (t.StanMaks == Decimal.Zero || kd.Stan <= t.StanMaks)) continue;
                                    if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 11 && (t.StanMin == Decimal.Zero || kd.Stan >= t.StanMin)) continue;
                                    if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 12 && (t.StanMaks == Decimal.Zero || kd.Stan >= t.StanMaks)) continue;
                                    if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 13 && (t.StanMin == Decimal.Zero || kd.Stan <= t.StanMin)) continue;
                                    if (adGridScheme1.Filtr9.WybranaOpcja != null && (Int32?)adGridScheme1.Filtr9.WybranaOpcja.Wartosc == 14 && (t.StanMaks == Decimal.Zero || kd.Stan <= t.StanMaks)) continue;


                                    // The stock column shows this code's quantity. The three
                                    // reservation and availability columns are zero, and the
                                    // warehouse column holds only this code's warehouse symbol.
                                    dt.Rows.Add(t, t.Rodzaj.ToString(), t.Symbol, t.Nazwa, String.Join("; ", buffor.PodajWszystkieKodyTowaru(t)), t.Opis, t.GrupaTowaru != null ? t.GrupaTowaru.ToString() : "---", String.Join("; ", t.Cechy.OrderBy(c => c.CechaTowaru.Nazwa).Select(c => c.CechaTowaru.Nazwa)), kd.Stan, 0M, 0M, 0M, kd.KodDostawy, kd.Stan <= 0 ? "" : buffor.GetMagazynGT(kd.Magazyn_Id).Symbol, t.Jm, (t.PodstDostawca != null && t.PodstDostawca.AdresSiedziby != null) ? t.PodstDostawca.AdresSiedziby.Nazwa : "---", t.CzasDostawy, t.Uwagi, normy.ContainsKey(t.Id) ? String.Join("; ", normy[t.Id].OrderBy(x => x.WariantNumer).Select(x => x.ToString()).ToArray()) : ((t.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog)) ? "(dodaj nową)" : ""), t.StanMin, t.StanMaks);

                                    if (tp != null && tp.NazwaPole1.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 1: " + tp.NazwaPole1] = t.Pole1;
                                    if (tp != null && tp.NazwaPole2.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 2: " + tp.NazwaPole2] = t.Pole2;
                                    if (tp != null && tp.NazwaPole3.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 3: " + tp.NazwaPole3] = t.Pole3;
                                    if (tp != null && tp.NazwaPole4.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 4: " + tp.NazwaPole4] = t.Pole4;
                                    if (tp != null && tp.NazwaPole5.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 5: " + tp.NazwaPole5] = t.Pole5;
                                    if (tp != null && tp.NazwaPole6.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 6: " + tp.NazwaPole6] = t.Pole6;
                                    if (tp != null && tp.NazwaPole7.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 7: " + tp.NazwaPole7] = t.Pole7;
                                    if (tp != null && tp.NazwaPole8.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 8: " + tp.NazwaPole8] = t.Pole8;
                                }
                            }
                        }
                    }
                    // The table is assigned once, after all rows are built.
                    adGridScheme1.Tabela = dt;
                }
            }
            catch (Exception)
            {
                // Any exception during fetching or building leaves the grid with no table, the
                // same as a failed fetch.
                adGridScheme1.Tabela = null;
            }
        }
    }
}
