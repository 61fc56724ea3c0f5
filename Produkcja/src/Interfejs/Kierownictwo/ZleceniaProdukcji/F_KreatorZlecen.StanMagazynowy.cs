/*
 * Reports how much of one item is in stock for a production level, and can reserve a quantity
 * against that stock. Item records are fetched from the warehouse database once per item and
 * delivery code and kept in stanyMagazynowe. Later calls reuse the same objects, so quantities
 * taken off by one call reduce the stock seen by every later call on this form. Level 2 can also
 * count the entries kept in stanMagazynowyPP, which StanMagazynowyPP fills on demand.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolki;
using adWspolne;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_KreatorZlecen : Form
    {
        /// <summary>
        /// Returns the stock in the unit scaled by PrzelicznikJm, never below 0. When zdejmij is
        /// positive, that amount is also taken off the cached stock. The returned figure is the
        /// stock before the deduction, so the caller sees what was available before this
        /// reservation.
        /// </summary>
        private Decimal StanMagazynowy(int twId, String kod, Hala hala, Int32 poziom, Decimal zdejmij = 0)
        {
            String errorMessage;
            ITowarERP t = null;

            // A null kod stands for the item as a whole. Any other value is kept as a separate
            // cache entry for that delivery code, even though the same item record is fetched for
            // it.
            if (kod == null)
            {
                if (stanyMagazynowe.Count(s => s.Item1 == twId && s.Item2 == null) == 0)
                {
                    ITowarERP t1;
                    Program.BazaMagazyn.Towary.PobierzTowar(out t1, out errorMessage, twId);
                    stanyMagazynowe.Add(new Tuple2<int, String, ITowarERP>(twId, null, t1));
                    t = t1;
                }
                else
                {
                    // Only adds an entry when the count is zero, so there is at most one entry per
                    // (twId, kod), and SingleOrDefault finds the stored record.
                    t = stanyMagazynowe.SingleOrDefault(s => s.Item1 == twId && s.Item2 == null).Item3;
                }
            }
            else
            {
                if (stanyMagazynowe.Count(s => s.Item1 == twId && s.Item2 == kod) == 0)
                {
                    ITowarERP t1;
                    Program.BazaMagazyn.Towary.PobierzTowar(out t1, out errorMessage, twId);
                    stanyMagazynowe.Add(new Tuple2<int, String, ITowarERP>(twId, kod, t1));
                    t = t1;
                }
                else
                {
                    t = stanyMagazynowe.SingleOrDefault(s => s.Item1 == twId && s.Item2 == kod).Item3;
                }
            }

            // Levels 1, 2 and 3 pick the finished-goods, kit or raw-material warehouses. Any other
            // level leaves the array empty, and the method then returns 0.
            var mag = new int[] { };
            if (poziom == 1) mag = magWyrobow.Select(m => m.Id).ToArray();
            if (poziom == 2) mag = magKompletow.Select(m => m.Id).ToArray();
            if (poziom == 3) mag = magSurowcow.Select(m => m.Id).ToArray();

            // With a hall given, levels 2 and 3 keep only that hall's MagazynWyjscia_Id. Level 1
            // still uses every finished-goods warehouse.
            if (hala != null)
            {
                if (poziom == 2) mag = mag.Where(m => m == hala.MagazynWyjscia_Id).ToArray();
                if (poziom == 3) mag = mag.Where(m => m == hala.MagazynWyjscia_Id).ToArray();
            }

            // This also covers the case where the hall's warehouse is not in the list for the
            // level.
            if (mag.Count() == 0)
            {
                return 0;
            }

            Decimal suma = 0;

            // Whole-item stock counts each warehouse row as at least 0, so a negative row does not
            // lower the total. Delivery-code rows are summed as they are. Either sum is then
            // multiplied by PrzelicznikJm.
            if (kod == null)
                suma = t.StanyMagazynowe.Where(s => mag.Contains(s.Magazyn_Id)).Sum(s => Math.Max(0, s.Stan)) * t.PrzelicznikJm;
            else
                suma = t.StanyMagazynoweKodowDostaw.Where(s => mag.Contains(s.Magazyn_Id) && s.KodDostawy == kod).Sum(s => s.Stan) * t.PrzelicznikJm;

            // Level 2 with the f_stanyPPzProdukcji box ticked adds Item4 minus Item5 from
            // stanMagazynowyPP for each warehouse. These values are added without conversion, so
            // they are already in the scaled unit.
            if ((poziom == 2) && f_stanyPPzProdukcji.Checked)
            {
                foreach (var mg in mag)
                {
                    // Loads the entries only for the first warehouse that lacks one.
                    // StanMagazynowyPP gets the whole warehouse list, and an entry is counted only
                    // if exactly one matches.
                    if (stanMagazynowyPP.Count(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == mg) == 0)
                        StanMagazynowyPP(twId, kod, mag);

                    if (stanMagazynowyPP.Count(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == mg) == 1)
                        suma = suma + stanMagazynowyPP.Single(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == mg).Item4 - stanMagazynowyPP.Single(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == mg).Item5;
                }
            }
            if (zdejmij > 0)
            {
                // Converts the request back to the stock unit. For example, with PrzelicznikJm 2,
                // zdejmij 10 becomes wymag 5.
                Decimal wymag = zdejmij / t.PrzelicznikJm;

                foreach (var magId in mag)
                {
                    // This branch differs from the else branch only in loading stanMagazynowyPP
                    // first, so that the second pass below can use it. The stock deduction is the
                    // same in both.
                    if (wymag > 0 && (poziom == 2) && f_stanyPPzProdukcji.Checked)
                    {
                        if (stanMagazynowyPP.Count(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == magId) == 0)
                            StanMagazynowyPP(twId, kod, mag);

                        if (kod == null)
                        {
                            // Warehouses are drained in list order. With wymag 5 and rows A=3 and
                            // B=4, A drops to 0 and wymag to 2, then B drops to 2 and wymag to 0.
                            // A warehouse whose stock is not positive is skipped.
                            if (t.StanyMagazynowe.Where(s => s.Magazyn_Id == magId).Sum(x => x.Stan) > 0)
                            {
                                if (t.StanyMagazynowe.Single(s => s.Magazyn_Id == magId).Stan >= wymag)
                                {
                                    t.StanyMagazynowe.Single(s => s.Magazyn_Id == magId).Stan -= wymag;
                                    wymag = 0;
                                }
                                else
                                {
                                    wymag -= t.StanyMagazynowe.Single(s => s.Magazyn_Id == magId).Stan;
                                    t.StanyMagazynowe.Single(s => s.Magazyn_Id == magId).Stan = 0;
                                }
                            }
                        }
                        else
                        {
                            // A delivery code is only drawn from when its warehouse has exactly
                            // one row for that code with positive stock.
                            if (t.StanyMagazynoweKodowDostaw.Count(s => s.Magazyn_Id == magId && s.KodDostawy == kod) == 1)
                            {
                                if (t.StanyMagazynoweKodowDostaw.Single(s => s.Magazyn_Id == magId && s.KodDostawy == kod).Stan > 0)
                                {
                                    if (t.StanyMagazynoweKodowDostaw.Single(s => s.Magazyn_Id == magId && s.KodDostawy == kod).Stan >= wymag)
                                    {
                                        t.StanyMagazynoweKodowDostaw.Single(s => s.Magazyn_Id == magId && s.KodDostawy == kod).Stan -= wymag;
                                        wymag = 0;
                                    }
                                    else
                                    {
                                        wymag -= t.StanyMagazynoweKodowDostaw.Single(s => s.Magazyn_Id == magId && s.KodDostawy == kod).Stan;
                                        t.StanyMagazynoweKodowDostaw.Single(s => s.Magazyn_Id == magId && s.KodDostawy == kod).Stan = 0;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same draining as above, for calls that do not use the stanMagazynowyPP
                        // entries.
                        if (kod == null)
                        {
                            if (t.StanyMagazynowe.Where(s => s.Magazyn_Id == magId).Sum(x => x.Stan) > 0)
                            {
                                if (t.StanyMagazynowe.Single(s => s.Magazyn_Id == magId).Stan >= wymag)
                                {
                                    t.StanyMagazynowe.Single(s => s.Magazyn_Id == magId).Stan -= wymag;
                                    wymag = 0;
                                }
                                else
                                {
                                    wymag -= t.StanyMagazynowe.Single(s => s.Magazyn_Id == magId).Stan;
                                    t.StanyMagazynowe.Single(s => s.Magazyn_Id == magId).Stan = 0;
                                }
                            }
                        }
                        else
                        {
                            if (t.StanyMagazynoweKodowDostaw.Count(s => s.Magazyn_Id == magId && s.KodDostawy == kod) == 1)
                            {
                                if (t.StanyMagazynoweKodowDostaw.Single(s => s.Magazyn_Id == magId && s.KodDostawy == kod).Stan > 0)
                                {
                                    if (t.StanyMagazynoweKodowDostaw.Single(s => s.Magazyn_Id == magId && s.KodDostawy == kod).Stan >= wymag)
                                    {
                                        t.StanyMagazynoweKodowDostaw.Single(s => s.Magazyn_Id == magId && s.KodDostawy == kod).Stan -= wymag;
                                        wymag = 0;
                                    }
                                    else
                                    {
                                        wymag -= t.StanyMagazynoweKodowDostaw.Single(s => s.Magazyn_Id == magId && s.KodDostawy == kod).Stan;
                                        t.StanyMagazynoweKodowDostaw.Single(s => s.Magazyn_Id == magId && s.KodDostawy == kod).Stan = 0;
                                    }
                                }
                            }
                        }
                    }
                    // Stops as soon as the request is covered, so later warehouses keep their
                    // stock.
                    if (wymag == 0)
                        break;
                }
                // Whatever the warehouse stock could not cover is taken from the stanMagazynowyPP
                // entries. The deduction comes off Item4, in the scaled unit.
                if (wymag > 0 && (poziom == 2) && f_stanyPPzProdukcji.Checked)
                {
                    foreach (var magId in mag)
                    {
                        if (stanMagazynowyPP.Count(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == magId) == 0)
                            StanMagazynowyPP(twId, kod, mag);

                        if (stanMagazynowyPP.Count(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == magId) == 1)
                        {
                            // Entries whose Item4 is below Item5 are left alone, because there is
                            // nothing to take from them.
                            if (stanMagazynowyPP.Single(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == magId).Item4 - stanMagazynowyPP.Single(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == magId).Item5 >= 0)
                            {
                                // For example, with PrzelicznikJm 2 and wymag 3 the need is 6.
                                // Item4=10 and Item5=6 leave only 4, so the else branch runs.
                                if (stanMagazynowyPP.Single(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == magId).Item4 - stanMagazynowyPP.Single(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == magId).Item5 > wymag * t.PrzelicznikJm)
                                {
                                    stanMagazynowyPP.Single(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == magId).Item4 -= wymag * t.PrzelicznikJm;
                                    wymag = 0;
                                }
                                else
                                {
                                    // Continuing the example, wymag drops by 4/2 to 1. Item4 then
                                    // loses (3-1)*2=4 and becomes 6, which uses up the 4 that was
                                    // available.
                                    var z = wymag;
                                    wymag -= (stanMagazynowyPP.Single(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == magId).Item4 - stanMagazynowyPP.Single(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == magId).Item5) / t.PrzelicznikJm;
                                    stanMagazynowyPP.Single(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == magId).Item4 -= (z - wymag) * t.PrzelicznikJm;
                                }
                            }
                        }
                    }
                }
            }
            // Both warehouse sums can only be non-negative or positive, but the delivery-code rows
            // and the Item4 minus Item5 terms can be negative. This clamp keeps the result at 0 or
            // above.
            return Math.Max(0, suma);
        }
    }
}
