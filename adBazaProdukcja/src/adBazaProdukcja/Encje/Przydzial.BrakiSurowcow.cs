/*
 * Adds, for one product of a production allocation, a shortage entry to a list the caller
 * supplies, together with how much of that product is already on hand. DodajBrakSurowcowy first
 * decides whether the product counts as bulk at this workstation. It then keys the entry either by
 * product plus delivery or pallet code, or by product alone. Only a new key produces an entry. Its
 * on-hand figures come from workstation stock, from accepted production issues net of returns, or
 * from warehouse stock, depending on the bulk flag and on the allocation's preparation mode.
 * Sparowany, when present and requested, supplies the second figures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.Data;
using tordeTo.Encje;
using DevExpress.Utils;

namespace adBazaProdukcja.Encje
{
    public partial class Przydział : TreeList.IVirtualTreeListData, IEquatable<Przydział>
    {
        /// <summary>
        /// Changes braki in place and returns nothing. An item already in the list under the same
        /// key is left untouched, so the first call for a key fixes its wKomplecieSzt and
        /// quantities. idMagazynu and idMagazynu2 matter only on the warehouse-stock paths, and a
        /// non-positive idMagazynu2 skips the second warehouse. kodPalety is read only when paleta
        /// is true.
        /// </summary>
        private void DodajBrakSurowcowy(List<BrakiSurowcow> braki, int cechaMasowaId, int idMagazynu, Boolean kodyDostaw, ITowarERP tw, decimal wKomplecieSzt, string kodUniwerslany, bool masoweNeutralne, Boolean tylkoPrzygotowanie, Boolean zeSparowanym, bool paleta = false, string kodPalety = null, int idMagazynu2 = 0, Boolean ignorujStanyMasowe = false)
        {
            // Bulk status needs all three conditions: a non-zero cechaMasowaId, a feature of tw
            // with that id, and a passing CzyPasujeMUElementMasowy check at the workstation.
            // Passing 0 skips the checks and treats the product as non-bulk.
            Boolean czyMasowy = false;
            if (cechaMasowaId != 0)
            {
                if (tw.Cechy.Count(c => c.CechaTowaru_Id == cechaMasowaId) > 0)
                {
                    if (StanowiskoPracownika.CzyPasujeMUElementMasowy(tw.Id, masoweNeutralne))
                    {
                        czyMasowy = true;
                    }
                }
            }

            // Pallets always take the path keyed by code. Other products take it only when they
            // are raw materials and kodyDostaw is set. Everything else falls to the product-only
            // branch further down.
            if (paleta || (tw.Rodzaj == RodzajTowaruERP.Surowiec && kodyDostaw))
            {
                String kodDostawy = "";
                // The code comes from the order line for raw materials and from kodPalety for
                // pallets. A null kodPalety therefore gives a null key, which matches only entries
                // also stored with null.
                if (!paleta)
                {
                    kodDostawy = this.PozycjaZlecenia.KodDostawy;
                }
                else
                {
                    kodDostawy = kodPalety;
                }
                // The same product with a different delivery code gets its own entry. A repeat of
                // both product and code adds nothing and recomputes nothing.
                if (braki.Count(b => b.Towar.Id == tw.Id && b.KodDostawy == kodDostawy) == 0)
                {
                    braki.Add(new BrakiSurowcow(tw, kodDostawy, czyMasowy, wKomplecieSzt, 0, 0, 0));
                    // Preparation counts as required when the production norm's mode, or the
                    // manually set mode when there is no norm, is Wymaga, WymagaBezMM,
                    // WymagaProste or WymagaProsteBezMM. tylkoPrzygotowanie sends the product to
                    // the warehouse-stock branch even when preparation is required.
                    if (!tylkoPrzygotowanie && (
                         (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga)
                         || (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM)
                         || (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga)
                         || (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM)
                         || (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste)
                         || (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM)
                         || (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste)
                         || (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)
                         ))
                    {
                        // Bulk products are counted from stock held at the workstation rather than
                        // from issue documents.
                        if (czyMasowy)
                        {
                            // Sums the workstation stock rows for the product whose delivery code
                            // matches, or matches kodUniwerslany when that is non-empty. The sum
                            // is clamped at zero before the PrzelicznikJm conversion. Example:
                            // rows of 4 and -6 give max(0,-2)=0, and rows of 3 and 2 with
                            // PrzelicznikJm 10 give 50.
                            braki.First(b => b.Towar.Id == tw.Id && b.KodDostawy == kodDostawy).NaStanieSzt = Math.Max(0, StanowiskoPracownika.StanyMagazynowe.Where(s => s.Id_tw == tw.Id && (s.KodDostawy == kodDostawy || (kodUniwerslany != "" && s.KodDostawy == kodUniwerslany))).Sum(s => s.Ilosc)) * tw.PrzelicznikJm;
                            // NaStanieSzt2 is filled only when the caller asks for it and
                            // Sparowany exists; otherwise it keeps the value the constructor gave
                            // it.
                            if (zeSparowanym && Sparowany != null)
                            {
                                // Applies the same filter, sum, clamp and conversion to the
                                // workstation stock of Sparowany.
                                braki.First(b => b.Towar.Id == tw.Id && b.KodDostawy == kodDostawy).NaStanieSzt2 = Math.Max(0, Sparowany.StanowiskoPracownika.StanyMagazynowe.Where(s => s.Id_tw == tw.Id && (s.KodDostawy == kodDostawy || (kodUniwerslany != "" && s.KodDostawy == kodUniwerslany))).Sum(s => s.Ilosc)) * tw.PrzelicznikJm;
                            }
                        }
                        else
                        {
                            // Non-bulk products count what has reached this allocation: accepted
                            // issues to production, normal and excess, minus accepted receipts
                            // back from production. The result is clamped at zero and not
                            // converted by PrzelicznikJm. Example: issues of 10 and 2 with a
                            // return of 3 give 9, while a return of 15 gives 0. Movements in any
                            // other status are ignored.
                            braki.First(b => b.Towar.Id == tw.Id && b.KodDostawy == kodDostawy).NaStanieSzt = Math.Max(0,
                                RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
                                                            && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                                            .SelectMany(r => r.PozycjeRuchuMagazynowego)
                                                            .Where(p => p.Id_tw == tw.Id)
                                                            .Sum(p => p.Ilosc)
                                                            -
                                                            RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji
                                                            && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                                            .SelectMany(r => r.PozycjeRuchuMagazynowego)
                                                            .Where(p => p.Id_tw == tw.Id)
                                                            .Sum(p => p.Ilosc));
                            // Repeats the net issue calculation over the warehouse movements of
                            // Sparowany, storing it in NaStanieSzt2.
                            if (zeSparowanym && Sparowany != null)
                            {
                                braki.First(b => b.Towar.Id == tw.Id && b.KodDostawy == kodDostawy).NaStanieSzt2 = Math.Max(0,
                                Sparowany.RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
                                                            && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                                            .SelectMany(r => r.PozycjeRuchuMagazynowego)
                                                            .Where(p => p.Id_tw == tw.Id)
                                                            .Sum(p => p.Ilosc)
                                                            -
                                                            Sparowany.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji
                                                            && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                                            .SelectMany(r => r.PozycjeRuchuMagazynowego)
                                                            .Where(p => p.Id_tw == tw.Id)
                                                            .Sum(p => p.Ilosc));
                            }
                        }
                    }
                    else
                    {
                        tw.StanyMagazynoweKodowDostaw = null;
                        // Without required preparation, the figure is the product's stock in
                        // warehouse idMagazynu for the delivery code or a non-empty
                        // kodUniwerslany. Here the sum is converted by PrzelicznikJm before it is
                        // clamped at zero.
                        braki.First(b => b.Towar.Id == tw.Id && b.KodDostawy == kodDostawy).NaStanieSzt = Math.Max(0, tw.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == idMagazynu && (s.KodDostawy == kodDostawy || (kodUniwerslany != "" && s.KodDostawy == kodUniwerslany))).Sum(s => s.Stan) * tw.PrzelicznikJm);
                        // A second warehouse fills NaStanieSzt_2, which is separate from
                        // NaStanieSzt2, the Sparowany figure.
                        if (idMagazynu2 > 0)
                        {
                            braki.First(b => b.Towar.Id == tw.Id && b.KodDostawy == kodDostawy).NaStanieSzt_2 = Math.Max(0, tw.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == idMagazynu2 && (s.KodDostawy == kodDostawy || (kodUniwerslany != "" && s.KodDostawy == kodUniwerslany))).Sum(s => s.Stan) * tw.PrzelicznikJm);
                        }
                    }
                }
            }
            else
            {
                // Entries here are keyed by product alone and stored with an empty delivery code.
                // Any later call for the same product, whatever code applies, adds nothing.
                if (braki.Count(b => b.Towar.Id == tw.Id) == 0)
                {
                    braki.Add(new BrakiSurowcow(tw, "", czyMasowy, wKomplecieSzt, 0, 0, 0));
                    // Uses the same preparation test as the coded branch, plus ignorujStanyMasowe.
                    // That flag sends the product to warehouse stock whatever its bulk status or
                    // preparation mode.
                    if (!ignorujStanyMasowe && !tylkoPrzygotowanie && (
                         (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga)
                         || (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM)
                         || (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga)
                         || (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM)
                         || (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste)
                         || (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM)
                         || (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste)
                         || (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)
                        ))
                    {
                        if (czyMasowy)
                        {
                            // Although the entry carries no code, workstation stock is still
                            // filtered by the order line's delivery code or a non-empty
                            // kodUniwerslany, then clamped and converted.
                            braki.First(b => b.Towar.Id == tw.Id).NaStanieSzt = Math.Max(0, StanowiskoPracownika.StanyMagazynowe.Where(s => s.Id_tw == tw.Id && (s.KodDostawy == this.PozycjaZlecenia.KodDostawy || (kodUniwerslany != "" && s.KodDostawy == kodUniwerslany))).Sum(s => s.Ilosc)) * tw.PrzelicznikJm;
                            if (zeSparowanym && Sparowany != null)
                            {
                                // Applies the same code-filtered sum to the workstation stock of
                                // Sparowany.
                                braki.First(b => b.Towar.Id == tw.Id).NaStanieSzt2 = Math.Max(0, Sparowany.StanowiskoPracownika.StanyMagazynowe.Where(s => s.Id_tw == tw.Id && (s.KodDostawy == this.PozycjaZlecenia.KodDostawy || (kodUniwerslany != "" && s.KodDostawy == kodUniwerslany))).Sum(s => s.Ilosc)) * tw.PrzelicznikJm;
                            }
                        }
                        else
                        {
                            // Takes accepted issues, normal and excess, minus accepted returns, as
                            // in the coded branch. The result is clamped at zero without unit
                            // conversion.
                            braki.First(b => b.Towar.Id == tw.Id).NaStanieSzt = Math.Max(0,
                                RuchyMagazynowe.Where(r => ((r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję) || (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję))
                                                            && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                                            .SelectMany(r => r.PozycjeRuchuMagazynowego)
                                                            .Where(p => p.Id_tw == tw.Id)
                                                            .Sum(p => p.Ilosc)
                                                            -
                                                            RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji)
                                                            && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                                            .SelectMany(r => r.PozycjeRuchuMagazynowego)
                                                            .Where(p => p.Id_tw == tw.Id)
                                                            .Sum(p => p.Ilosc));
                            if (zeSparowanym && Sparowany != null)
                            {
                                // Applies the same net issue calculation to the movements of
                                // Sparowany.
                                braki.First(b => b.Towar.Id == tw.Id).NaStanieSzt2 = Math.Max(0,
                                   Sparowany.RuchyMagazynowe.Where(r => ((r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję) || (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję))
                                                               && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                                               .SelectMany(r => r.PozycjeRuchuMagazynowego)
                                                               .Where(p => p.Id_tw == tw.Id)
                                                               .Sum(p => p.Ilosc)
                                                               -
                                                               Sparowany.RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji)
                                                               && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                                               .SelectMany(r => r.PozycjeRuchuMagazynowego)
                                                               .Where(p => p.Id_tw == tw.Id)
                                                               .Sum(p => p.Ilosc));
                            }
                        }
                    }
                    else
                    {
                        tw.StanyMagazynowe = null;
                        // Warehouse stock on this path is not filtered by delivery code: every row
                        // of the product in idMagazynu counts. The sum is converted, then clamped
                        // at zero.
                        braki.First(b => b.Towar.Id == tw.Id).NaStanieSzt = Math.Max(0, tw.StanyMagazynowe.Where(s => s.Magazyn_Id == idMagazynu).Sum(s => s.Stan) * tw.PrzelicznikJm);
                        if (idMagazynu2 > 0)
                        {
                            // Applies the same unfiltered sum to the second warehouse and stores
                            // it in NaStanieSzt_2.
                            braki.First(b => b.Towar.Id == tw.Id).NaStanieSzt_2 = Math.Max(0, tw.StanyMagazynowe.Where(s => s.Magazyn_Id == idMagazynu2).Sum(s => s.Stan) * tw.PrzelicznikJm);
                        }
                    }
                }
            }
        }
    }
}
