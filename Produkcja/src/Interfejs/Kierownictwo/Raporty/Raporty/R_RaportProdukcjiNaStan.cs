/*
 * A Windows Forms report control that lists radiators produced for stock and shows how far each
 * product and delivery code falls short of its minimum stock. The constructor collects untouched
 * customer-order quantities into naZK once. Each ZaladujListe event then rebuilds the report. It
 * refills the shared buffer with active orders, current norms, products and documents, and works
 * out the quantity still to come from each order position. It then writes one filtered row per
 * product and delivery code into a DataTable and binds that table to the grid. CustomDrawCell
 * draws the joined order text produced during that rebuild.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;
using adWspolne;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Produkcja.IndywidualneRozwiazania.Talnerio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    /// <summary>
    /// User control listing radiators that are produced for stock. There is one row per product and
    /// delivery code, built from the current production norms, the active orders, the stock in the
    /// RI.TalnerioMagMG warehouse and the untouched customer orders.
    /// </summary>
    public class R_RaportProdukcjiNaStan : UserControl
    {
        /// <summary>
        /// Shared cache used by the loaders and lookups in ZaladujListe. It is created once in the
        /// constructor and cleared at the start of every refresh.
        /// </summary>
        _Buffor
            buffor;

        /// <summary>
        /// These members are static, so they can be read without creating the control.
        /// </summary>
        public static Image
            Obrazek = Properties.Resources.grzejniki;
        public static string
            Naglowek = @"Raport aktualnej produkcji na stan",
            Opis = @"Zestawienie aktualnie produkowanych wyrobów gotowych na stan",
            HasloPomocy = "Raport_produkcji_na_stan";

        /// <summary>
        /// Untouched customer-order quantities keyed by product and trimmed position description;
        /// Item2 is matched against the row's delivery code. Item3 is increased in place, so the
        /// tuple type must have a settable Item3.
        /// </summary>
        private
            List<Tuple2<
                ITowarERP,
                string,
                decimal>>
                naZK;
        /// <summary>
        /// naZK is filled only here, so refreshing the list does not reload the "Grzejniki seryjne
        /// zamówione" column. If any of the three loads fails, the later loads are skipped and naZK
        /// stays empty, so that column shows 0.
        /// </summary>
        public R_RaportProdukcjiNaStan()
        {
            // Creates adGridScheme1 and wires its ZaladujListe, RowCellClick and CustomDrawCell
            // handlers.
            InitializeComponent();

            // The buffer is tied to the production, warehouse and HR databases. The constructor's
            // own loads below do not use it.
            buffor
                = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

            naZK
                = new List<Tuple2<
                    ITowarERP,
                    string,
                    decimal>>();

            ZlecenieElement[]
                elementySokoramiPNS = null;
            ZlecenieDokument[]
                zlecaniaSokoramiPNS = null;
            // zLPsPNS is read only after the first call returns true. Because && short-circuits,
            // the two later loads receive its ids only when that call succeeds.
            IPozycjaDokumentuERP[]
                zLPsPNS;
            if
                (BazaSubiektExtTalnerio.PobierzPozycjeNietknietychZKwTalnerio(Program.BazaMagazyn.PozycjeDokumentu, out zLPsPNS)
                &&
                ZlecenieElement.Wczytaj_WgIdsPozycjiDokGT(out elementySokoramiPNS, zLPsPNS.Select(p => p.Id).ToArray(), Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                &&
                ZlecenieDokument.Wczytaj_WgIdsDokGT(out zlecaniaSokoramiPNS, zLPsPNS.Select(p => p.Handlowy_Id).ToArray(), Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                )
            {
                // Each untouched position is checked against the elements and production-order
                // documents just loaded for all of these positions.
                foreach(var poz in zLPsPNS)
                {
                    // A position counts only while no production element points at it and no
                    // production-order document points at its document.
                    if
                        (elementySokoramiPNS.Count(z => z.PozycjaDokGT_Id == poz.Id) == 0
                        &&
                        zlecaniaSokoramiPNS.Count(d => d.Dokument_Id == poz.Handlowy_Id) == 0
                        )
                    {
                        // Two positions with the same product and the same trimmed description
                        // merge into one entry with their quantities summed.
                        if
                            (naZK.Count(x => x.Item1.Id == poz.Towar_Id && x.Item2 == poz.Opis.Trim()) == 0)
                        {
                            naZK.Add(new Tuple2<ITowarERP, string, decimal>(poz.Towar, poz.Opis.Trim(), poz.IloscMagazynowa));

                        }
                        else
                        {
                            // Each key exists at most once, because a key is added only when no
                            // entry matches it, so Single finds exactly one entry.
                            naZK.Single(x => x.Item1.Id == poz.Towar_Id && x.Item2 == poz.Opis.Trim()).Item3 += poz.IloscMagazynowa;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Handles the grid's ZaladujListe event and rebuilds the whole table on each call. If
        /// loading the active orders fails, the grid keeps its previous data source. Filter choices
        /// are read while the rows are built, so changing a filter changes the result only on the
        /// next reload.
        /// </summary>
        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // Empties the shared buffer so that the loads below refill it with current data.
            buffor.WyczyscBufory(false, false);

            // Filter options are added once; later refreshes keep the user's current choices.
            if(!adGridScheme1.FiltryWczytane)
            {
                adGridScheme1.Filtr1.NapisDefault = "(dowolnie)";
                adGridScheme1.Filtr1.WartoscDefault = null;
                // The option values are true and false, and the row checks below cast them back to
                // bool?.
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("tak", true), false, false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("nie", false), false, false);
                // Filtr1 starts on "tak", so by default only products with active production are
                // listed. Filtr2 and Filtr3 take whatever option is selected at this point as
                // their default.
                adGridScheme1.Filtr1.UstawWartoscEquals(true, true);
                // Default state example: with Filtr1 on "tak", every stock-only row is dropped.
                adGridScheme1.Filtr1.OpcjaDomyslna = adGridScheme1.Filtr1.WybranaOpcja;

                adGridScheme1.Filtr2.NapisDefault = "(dowolnym)";
                adGridScheme1.Filtr2.WartoscDefault = null;
                // The values 1 to 4 are the codes checked by the row filters below; they must stay
                // in step with those checks.
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("nie zerowym", 1), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("zerowym", 2), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("powyżej minimalnego", 3), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("poniżej minimalnego", 4), false, false);
                adGridScheme1.Filtr2.OpcjaDomyslna = adGridScheme1.Filtr2.WybranaOpcja;
                
                adGridScheme1.Filtr3.NapisDefault = "(dowolnym)";
                adGridScheme1.Filtr3.WartoscDefault = null;
                adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja("tak", true), false, false);
                adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja("nie", false), false, false);
                adGridScheme1.Filtr3.OpcjaDomyslna = adGridScheme1.Filtr3.WybranaOpcja;
                
                adGridScheme1.FiltryWczytane = true;
            }
            // The layout is saved before the columns are rebuilt and restored at the end, even
            // when loading the active orders fails.
            adGridScheme1.ZalpamietajUklad();

            // The hall's input warehouse, MagazynWejscia_Id, picks out the MM moves into MG that
            // are subtracted below.
            Hala.Wczytaj(out Hala hala, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 1, false);

            if
                (Zlecenie.Wczytaj_WgAktywne(out Zlecenie[] zlecenia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor))
            {
                // Positions and elements are loaded into the buffer by order id before the loops
                // below read each order's Pozycje and Elementy.
                buffor.ZaladujPozycjaZleceniaWgZlecen(zlecenia.Select(z => z.Id).ToArray());
                buffor.ZaladujElementyZleceniaWgZlecen(zlecenia.Select(z => z.Id).ToArray());
                
                NormaProdukcji[] normyProdukcji = null;
                // Each norm's Id_Tw names its product. The list is narrowed to radiators after the
                // products are buffered.
                NormaProdukcji.Wczytaj_WgAktualna(out normyProdukcji, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, true, buffor);
                // Products must be in the buffer before the filter below calls GetTowarGT.
                // Delivery-code data is then loaded only for the norms that survive the filter.
                buffor.ZaladujTowaryGTFlat(normyProdukcji.Select(n => n.Id_Tw).ToArray());
                normyProdukcji
                    = normyProdukcji
                    .Where(n => buffor.GetTowarGT(n.Id_Tw) != null && buffor.GetTowarGT(n.Id_Tw).GrupaTowaru_Id == RI.TalnerioGrupaGrzejniki)
                    .ToArray();
                buffor.ZaladujTowaryGTKodow(normyProdukcji.Select(n => n.Id_Tw).ToArray(), true);
                
                // Documents of every kind from all active orders are loaded together. Entries
                // whose DokumentGT is still null are skipped by each sum below.
                buffor.ZaladujDokumentyGT(zlecenia.SelectMany(z => z.Dokumenty).SelectMany(x => x.Value).Select(x => x.Dokument_Id).ToArray());
                
                // Report items built from active orders, one per product and delivery code, each
                // holding every contributing order with its remaining quantity.
                List<PozycjaRaportuPNS>
                    grzejniki255PNS
                    = new List<PozycjaRaportuPNS>();
                foreach (var zle in zlecenia)
                {
                    foreach (var poz in zle.Pozycje)
                    {
                        // Positions of other product groups add nothing to the report.
                        if (poz.TowarGT.GrupaTowaru_Id == RI.TalnerioGrupaGrzejniki)
                        {
                            // Stock still to come from this order position for one product and
                            // delivery code. It is the ordered quantity minus the MG receipts,
                            // plus the MM moves out of MG or DOD, minus the MM moves from the hall
                            // input warehouse to MG, plus the PNS elements tied to this order's
                            // receipts. Warehouse sums are multiplied by PrzelicznikJm. Example:
                            // 10 ordered − 4 received + 1 moved out − 2 moved in + 0 = 5.
                            decimal
                                ilPNS
                                = poz.Ilosc_Zlecenia
                                - (zle.Dokumenty[TypDokumentuGT.PW]
                                .Where(d => d.DokumentGT != null)
                                .SelectMany(d => d.DokumentGT.PozycjeDokumentu)
                                .Where(p => p.Towar_Id == poz.IdTw_Sub && p.Opis.Trim() == poz.KodDostawy)
                                .Sum(p => p.IloscMagazynowa) * poz.TowarGT.PrzelicznikJm);

                            // Moves out of MG or DOD are matched on the serial number of the
                            // series start, not on the position description used for receipts.
                            ilPNS
                                += (zle.Dokumenty[TypDokumentuGT.MM]
                                .Where(d => d.DokumentGT != null && (d.DokumentGT.Magazyn_Id == RI.TalnerioMagMG || d.DokumentGT.Magazyn_Id == RI.TalnerioMagDOD))
                                .SelectMany(d => d.DokumentGT.PozycjeDokumentu)
                                .Where(p => p.Towar_Id == poz.IdTw_Sub)
                                .SelectMany(p => p.DokMagRuchy)
                                .Where(p => p.PoczatekSerii.PozycjaDokumentu.NumerSeryjny.Trim() == poz.KodDostawy)
                                .Sum(p => p.Ilosc) * poz.TowarGT.PrzelicznikJm);

                            // Moves from the hall input warehouse to MG are matched on the
                            // position's own serial number.
                            ilPNS
                                -= (zle.Dokumenty[TypDokumentuGT.MM]
                                .Where(d => d.DokumentGT != null && d.DokumentGT.Magazyn_Id == hala.MagazynWejscia_Id && d.DokumentGT.Odbiorca_Id == RI.TalnerioMagMG)
                                .SelectMany(d => d.DokumentGT.PozycjeDokumentu)
                                .Where(p => p.Towar_Id == poz.IdTw_Sub && p.NumerSeryjny.Trim() == poz.KodDostawy)
                                .Sum(p => p.IloscMagazynowa) * poz.TowarGT.PrzelicznikJm);

                            // Taken from all active orders; the filter at the end keeps only
                            // elements whose document position belongs to this order's MG
                            // receipts.
                            var
                                elementySokoramiPNS
                                = zlecenia.SelectMany(x => x.Elementy).ToArray();
                            elementySokoramiPNS
                                = elementySokoramiPNS
                                .Where(x => x.Rodzaj == RodzajElementu.PobranieZRuchu_PNS)
                                .ToArray();
                            elementySokoramiPNS
                                = elementySokoramiPNS
                                .Where(x => x.Towar_Id == poz.IdTw_Sub && x.KodDostawy == poz.KodDostawy)
                                .ToArray();
                            elementySokoramiPNS
                                = elementySokoramiPNS
                                .Where(x => zle.Dokumenty[TypDokumentuGT.PW].Where(d => d.DokumentGT != null).Any(q => x.PozycjaDokGT != null && q.Dokument_Id == x.PozycjaDokGT.Handlowy_Id))
                                .ToArray();
                            // Example: 5 from the warehouse sums plus 2 matched elements gives 7
                            // before this order's own elements are subtracted.
                            ilPNS
                                += (elementySokoramiPNS.Sum(x => x.Ilosc));

                            // Positions with nothing left are dropped both before and after
                            // subtracting this order's own PNS elements. Example: 5 − 1 = 4 is
                            // kept, 5 − 5 = 0 is not.
                            if (ilPNS > 0)
                            {
                                // Here every PNS element of this order with the same product and
                                // code is subtracted, whichever document it points at.
                                ilPNS -= zle.Elementy.Where(x => x.Rodzaj == RodzajElementu.PobranieZRuchu_PNS && x.Towar_Id == poz.IdTw_Sub && x.KodDostawy == poz.KodDostawy).Sum(x => x.Ilosc);
                                if (ilPNS > 0)
                                {
                                    // There is one report item per product and delivery code. Each
                                    // order position adds its own (order, quantity) pair, so an
                                    // order with two matching positions appears twice.
                                    if(grzejniki255PNS.Any(p => p.Towar.Id == poz.IdTw_Sub && p.KodDostawy == poz.KodDostawy))
                                    {
                                        // Any has just confirmed a match, and items are keyed
                                        // uniquely, so First returns the one item for this product
                                        // and code.
                                        grzejniki255PNS.First(p => p.Towar.Id == poz.IdTw_Sub && p.KodDostawy == poz.KodDostawy).Zlecenia.Add(new Tuple<Zlecenie, decimal>(zle, ilPNS));
                                    }
                                    else
                                    {
                                        // A new item starts with this order and quantity as its
                                        // first pair.
                                        grzejniki255PNS.Add(new PozycjaRaportuPNS(poz.TowarGT, poz.KodDostawy, zle, ilPNS));
                                    }
                                }
                            }
                        }
                    }
                }

                // Column order matters: column 0 is hidden by index, and the indexes passed to
                // UstawTypDecimal and UstawTypTekstowy refer to these positions.
                DataTable
                    tabela = new DataTable();
                // Column 0 holds the report item itself, or null for stock-only rows.
                tabela.Columns.Add("PozycjaRaportuPNS", typeof(PozycjaRaportuPNS));
                tabela.Columns.Add("Symbol wyrobu", typeof(string));
                tabela.Columns.Add("Nazwa wyrobu", typeof(string));
                tabela.Columns.Add("Stan minimalny", typeof(decimal));
                tabela.Columns.Add("Stan na Magazynie Grzejników", typeof(decimal));
                tabela.Columns.Add("Produkowane na stan", typeof(decimal));
                tabela.Columns.Add("Zlecenia produkcji", typeof(string));
                tabela.Columns.Add("Suma ZP i MG", typeof(decimal));
                tabela.Columns.Add("Suma ZP i MG minus Stan minimalny", typeof(decimal));
                tabela.Columns.Add("Ilość do produkcji", typeof(decimal));
                tabela.Columns.Add("Grzejniki seryjne zamówione", typeof(decimal));

                // Norms whose product did not load are skipped, so they produce no rows.
                foreach (NormaProdukcji np in normyProdukcji.Where(n => n.TowarGT != null))
                {
                    // Report items for this norm's product. There is at most one per delivery
                    // code.
                    PozycjaRaportuPNS[] pRs = grzejniki255PNS.Where(p => p.Towar.Id == np.Id_Tw).ToArray();
                    // The codes come from active production, positive MG stock and untouched
                    // orders, plus the empty code, so every product gets at least one row. Sorting
                    // puts the empty code first.
                    string[] kodyWysylki
                        = pRs.Select(p => p.KodDostawy)
                        .Union(np.TowarGT.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == RI.TalnerioMagMG && s.Stan > 0).Select(s => s.KodDostawy))
                        .Union(new[] { "" })
                        .Union(naZK.Where(x => x.Item1.Id == np.Id_Tw).Select(x => x.Item2))
                        .Distinct().ToArray();

                    // Untouched-order entries for this product. The last column sums their Item3
                    // for each code, giving 0 when the code has none.
                    var ttt
                        = naZK.Where(x => x.Item1.Id == np.Id_Tw).ToArray();

                    foreach (var kod in kodyWysylki.OrderBy(x => x))
                    {
                        // Codes with active production take their quantities from the report item.
                        // The other codes get a stock-only row with 0 in production.
                        if (pRs.Any(p => p.KodDostawy == kod))
                        {
                            // Orders are joined as "name | quantity szt. | date", sorted by order
                            // id and separated by a newline plus ";". CustomDrawCell splits on
                            // exactly these separators.
                            var
                                poz
                                = pRs.First(p => p.KodDostawy == kod);
                            // MG stock is summed over every stock record for this product and
                            // code. With no record the stock is 0.
                            var
                                stan
                                = poz.Towar.StanyMagazynoweKodowDostaw.Where(m => m.Magazyn_Id == RI.TalnerioMagMG && m.KodDostawy == poz.KodDostawy).Sum(s => s.Stan);
                            
                            // Filtr1 "tak" drops rows whose summed order quantity is not positive.
                            // "nie" drops every row with active production.
                            if ((adGridScheme1.Filtr1.WybranaOpcja != null && (bool?)adGridScheme1.Filtr1.WybranaOpcja.Wartosc == true) && poz.Zlecenia.Sum(z => z.Item2) <= 0) continue;
                            if (adGridScheme1.Filtr1.WybranaOpcja != null && (bool?)adGridScheme1.Filtr1.WybranaOpcja.Wartosc == false) continue;
                            // Filtr2 codes: 1 keeps stock above 0, 2 keeps stock of 0 or less, 3
                            // keeps stock above the minimum, 4 keeps stock at or below it.
                            // Example: minimum 20 and stock 20 is dropped by 3 and kept by 4.
                            if ((adGridScheme1.Filtr2.WybranaOpcja != null && (int?)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 1) && stan <= 0) continue;
                            if ((adGridScheme1.Filtr2.WybranaOpcja != null && (int?)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 2) && stan > 0) continue;
                            if ((adGridScheme1.Filtr2.WybranaOpcja != null && (int?)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 3) && stan <= poz.Towar.StanMin) continue;
                            if ((adGridScheme1.Filtr2.WybranaOpcja != null && (int?)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 4) && stan > poz.Towar.StanMin) continue;
                            // Filtr3 "tak" keeps only rows with a delivery code; "nie" keeps only
                            // rows without one.
                            if ((adGridScheme1.Filtr3.WybranaOpcja != null && (bool?)adGridScheme1.Filtr3.WybranaOpcja.Wartosc == true) && poz.KodDostawy == "") continue;
                            if ((adGridScheme1.Filtr3.WybranaOpcja != null && (bool?)adGridScheme1.Filtr3.WybranaOpcja.Wartosc == false) && poz.KodDostawy != "") continue;

                            // Example: minimum 20, stock 5, in production 8 gives sum 13, surplus
                            // 0, still to produce 7. Both derived columns are clamped at 0.
                            tabela.Rows.Add(new object[]
                            {
                                poz,
                                np.TowarGT.Symbol,
                                np.TowarGT.Nazwa + (poz.KodDostawy == "" ? "" : " [" + poz.KodDostawy + "]"),
                                np.TowarGT.StanMin,
                                stan,
                                poz.Zlecenia.Sum(z => z.Item2),
                                string.Join(Environment.NewLine + ";", poz.Zlecenia.OrderBy(z => z.Item1.Id).Select(z => z.Item1.Nazwa + " | " + $"{z.Item2:0}" + " szt. | " + z.Item1.Termin.DataPL())),
                                poz.Zlecenia.Sum(z => z.Item2) + stan,
                                Math.Max(0, poz.Zlecenia.Sum(z => z.Item2) + stan - np.TowarGT.StanMin),
                                Math.Max(0, np.TowarGT.StanMin - (poz.Zlecenia.Sum(z => z.Item2) + stan)),
                                ttt.Where(x => x.Item2 == kod).Sum(x => x.Item3)
                            });
                            
                        }
                        else
                        {
                            // Stock-only rows are summed the same way, using the loop's code
                            // because no report item exists for it.
                            var
                                stan
                                = np.TowarGT.StanyMagazynoweKodowDostaw.Where(m => m.Magazyn_Id == RI.TalnerioMagMG && m.KodDostawy == kod).Sum(s => s.Stan);
                            
                            // Filtr1 "tak" drops every stock-only row. "nie" and "(dowolnie)" keep
                            // them.
                            if (adGridScheme1.Filtr1.WybranaOpcja != null && (bool?)adGridScheme1.Filtr1.WybranaOpcja.Wartosc == true) continue;
                            if ((adGridScheme1.Filtr2.WybranaOpcja != null && (int?)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 1) && stan <= 0) continue;
                            if ((adGridScheme1.Filtr2.WybranaOpcja != null && (int?)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 2) && stan > 0) continue;
                            if ((adGridScheme1.Filtr2.WybranaOpcja != null && (int?)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 3) && stan <= np.TowarGT.StanMin) continue;
                            if ((adGridScheme1.Filtr2.WybranaOpcja != null && (int?)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 4) && stan > np.TowarGT.StanMin) continue;
                            if ((adGridScheme1.Filtr3.WybranaOpcja != null && (bool?)adGridScheme1.Filtr3.WybranaOpcja.Wartosc == true) && kod == "") continue;
                            if ((adGridScheme1.Filtr3.WybranaOpcja != null && (bool?)adGridScheme1.Filtr3.WybranaOpcja.Wartosc == false) && kod != "") continue;

                            // Example: minimum 20 and stock 5 gives sum 5, surplus 0 and 15 to
                            // produce. "-|-|-" splits into three parts, so CustomDrawCell draws a
                            // dash in each third.
                            tabela.Rows.Add(new object[]
                            {
                                null,
                                np.TowarGT.Symbol,
                                np.TowarGT.Nazwa + (kod == "" ? "" : " [" + kod + "]"),
                                np.TowarGT.StanMin,
                                stan,
                                0,
                                "-|-|-",
                                0 + stan,
                                Math.Max(0, (0 + stan) - np.TowarGT.StanMin),
                                Math.Max(0, np.TowarGT.StanMin - (0 + stan)),
                                ttt.Where(x => x.Item2 == kod).Sum(x => x.Item3)
                            });
                        }
                    }
                }
                
                // BeginUpdate and EndUpdate batch the column rebuild into one repaint.
                adGridScheme1.GridControl.BeginUpdate();
                // Clearing the columns and the data source makes the grid build its columns from
                // the new table.
                adGridScheme1.GridView.Columns.Clear();
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = tabela;
                // Service mode leaves the report-item column visible.
                if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(0);
                // These indexes are the decimal columns in the order they were added, and index 6
                // is the joined order text.
                adGridScheme1.UstawTypDecimal(3, 4, 5, 7, 8, 9, 10);
                adGridScheme1.UstawTypTekstowy(6);
                adGridScheme1.GridControl.EndUpdate();
            }

            // Restores the layout saved before the rebuild, whether or not the orders loaded.
            adGridScheme1.PrzywrocUklad();
        }
        private void adGridScheme1_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            
        }
        /// <summary>
        /// Draws each order entry of "Zlecenia produkcji" as one horizontal band split into thirds:
        /// the name is aligned left, the quantity and date right. Setting Handled stops the default
        /// text from being drawn over it. An empty cell keeps the default drawing.
        /// </summary>
        private void adGridScheme1_GridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Other columns keep the grid's default drawing.
            if (e.Column.FieldName == "Zlecenia produkcji")
            {
                if (e.DisplayText.Length > 0)
                {
                    int licznik = 0;
                    // Heights are divided by the count of all entries, including those skipped for
                    // not having exactly three parts. A skipped entry does not advance licznik, so
                    // the next entry is drawn in its band.
                    int ile = e.DisplayText.Split(';').Count();
                    // Trimming removes the newline that stays in front of each ";" separator.
                    foreach (string s in e.DisplayText.Split(';').Select(s => s.Trim()))
                    {
                        // Each part goes into its own third: the name, the quantity with "szt.",
                        // and the date.
                        if (s.Split('|').Count() == 3)
                        {
                            // Example: a cell 60 high with three entries gives bands 20 high
                            // starting at 0, 20 and 40.
                            e.Graphics.DrawString(s.Split('|')[0], e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), new RectangleF(e.Bounds.X, e.Bounds.Y + (float)e.Bounds.Height / ile * licznik, e.Bounds.Width / 3, (float)e.Bounds.Height / ile), new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center });
                            // Width / 3 is integer division. Example: width 100 gives thirds
                            // starting at 0, 33 and 66, each 33 wide.
                            e.Graphics.DrawString(s.Split('|')[1], e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), new RectangleF(e.Bounds.X + e.Bounds.Width / 3, e.Bounds.Y + (float)e.Bounds.Height / ile * licznik, e.Bounds.Width / 3, (float)e.Bounds.Height / ile), new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center });
                            e.Graphics.DrawString(s.Split('|')[2], e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), new RectangleF(e.Bounds.X + e.Bounds.Width / 3 * 2, e.Bounds.Y + (float)e.Bounds.Height / ile * licznik, e.Bounds.Width / 3, (float)e.Bounds.Height / ile), new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center });
                            licznik++;
                        }
                    }
                    // Separators are drawn at the same thirds as the text rectangles.
                    e.Graphics.DrawLine(Pens.LightGray, new Point(e.Bounds.X + e.Bounds.Width / 3, e.Bounds.Y), new Point(e.Bounds.X + e.Bounds.Width / 3, e.Bounds.Y + e.Bounds.Height));
                    // These lines are drawn once per cell and span its full height, whatever the
                    // number of entries.
                    e.Graphics.DrawLine(Pens.LightGray, new Point(e.Bounds.X + e.Bounds.Width / 3 * 2, e.Bounds.Y), new Point(e.Bounds.X + e.Bounds.Width / 3 * 2, e.Bounds.Y + e.Bounds.Height));

                    // Without this, the grid would also draw the raw joined text.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Designer container, released in Dispose. InitializeComponent never assigns it, so it
        /// stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), then lets the base
        /// control release its own resources.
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
        /// Builds the docked, read-only grid scheme. Filtr1 to Filtr3 are visible, while Filtr4,
        /// Filtr5 and the three date filters are hidden. It wires the load, click and custom-draw
        /// handlers. FiltryWczytane starts as false, so the first ZaladujListe adds the filter
        /// options.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(R_RaportProdukcjiNaStan));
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
            this.adGridScheme1.Filtr1.Napis = "aktualnie produkowany:";
            this.adGridScheme1.Filtr1.NapisDefault = "(dowolnie)";
            this.adGridScheme1.Filtr1.NapisWartości = "(dowolnie)";
            this.adGridScheme1.Filtr1.Size = new System.Drawing.Size(197, 14);
            this.adGridScheme1.Filtr1.TabIndex = 0;
            this.adGridScheme1.Filtr1.WartoscDefault = null;
            // 
            // 
            // 
            this.adGridScheme1.Filtr2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr2.Location = new System.Drawing.Point(197, 3);
            this.adGridScheme1.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr2.Name = "adFiltr2";
            this.adGridScheme1.Filtr2.Napis = ", o stanie:";
            this.adGridScheme1.Filtr2.NapisDefault = "(dowolnym)";
            this.adGridScheme1.Filtr2.NapisWartości = "(dowolnym)";
            this.adGridScheme1.Filtr2.Size = new System.Drawing.Size(137, 14);
            this.adGridScheme1.Filtr2.TabIndex = 1;
            this.adGridScheme1.Filtr2.WartoscDefault = null;
            // 
            // 
            // 
            this.adGridScheme1.Filtr3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr3.Location = new System.Drawing.Point(334, 3);
            this.adGridScheme1.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr3.Name = "adFiltr3";
            this.adGridScheme1.Filtr3.Napis = ", z kodem dostaw:";
            this.adGridScheme1.Filtr3.NapisDefault = "(dowolnym)";
            this.adGridScheme1.Filtr3.NapisWartości = "(dowolnym)";
            this.adGridScheme1.Filtr3.Size = new System.Drawing.Size(176, 14);
            this.adGridScheme1.Filtr3.TabIndex = 1;
            this.adGridScheme1.Filtr3.WartoscDefault = null;
            // 
            // 
            // 
            this.adGridScheme1.Filtr4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr4.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr4.Location = new System.Drawing.Point(333, 3);
            this.adGridScheme1.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr4.Name = "adFiltr4";
            this.adGridScheme1.Filtr4.Napis = "filtr4";
            this.adGridScheme1.Filtr4.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr4.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr4.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme1.Filtr4.TabIndex = 1;
            this.adGridScheme1.Filtr4.Visible = false;
            this.adGridScheme1.Filtr4.WartoscDefault = null;
            // 
            // 
            // 
            this.adGridScheme1.Filtr5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr5.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr5.Location = new System.Drawing.Point(382, 3);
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
            this.adGridScheme1.FiltrDaty1.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty1.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty1.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty1.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme1.FiltrDaty1.TabIndex = 0;
            this.adGridScheme1.FiltrDaty1.Visible = false;
            this.adGridScheme1.FiltrDaty1.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // 
            // 
            this.adGridScheme1.FiltrDaty2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty2.Location = new System.Drawing.Point(78, 3);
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
            this.adGridScheme1.FiltrDaty3.Location = new System.Drawing.Point(156, 3);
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
            this.adGridScheme1.HasloWiki = null;
            this.adGridScheme1.Licznik = true;
            this.adGridScheme1.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme1.Name = "adGridScheme1";
            this.adGridScheme1.NapisFiltrów = "Wyroby gotowe";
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
            // R_RaportProdukcjiNaStan
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.adGridScheme1);
            this.Name = "R_RaportProdukcjiNaStan";
            this.Size = new System.Drawing.Size(1000, 600);
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The grid scheme that holds the report table, its filters and its saved layout.
        /// </summary>
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
    }
}
