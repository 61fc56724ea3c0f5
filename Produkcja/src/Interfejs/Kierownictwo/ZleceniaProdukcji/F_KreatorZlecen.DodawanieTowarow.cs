/*
 * Adds goods to the production order wizard's list of selected positions, wybranePozycje, either
 * with quantities typed by the user or with quantities computed as a stock replenishment. In the
 * computed path the user picks goods, optionally per delivery code, then chooses a fill target
 * whose options depend on the configured ERP and the StanPPzProdukcja setting. The code then loads
 * active or to-accept orders and nets component demand and already planned output against free
 * stock, clamping at zero. Every candidate position is split into mass portions by
 * RozbijNaPorcjeMasowe and kept only if the KreatorZP_PrzyDodawaniuPozycji hook returns true,
 * after which IloscPozycjiZK is called.
 */
using adKontrolkiADVv2;
using tordeTo.Encje;
using adWspolne;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using adKontrolki.Okna;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using zenmeLor;
using System.Linq;
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Produkcja.IndywidualneRozwiazania;
namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_KreatorZlecen : Form
    {
        /// <summary>
        /// Click handler with two paths chosen by the button's Tag: a simple picker with
        /// user-entered quantities, or a replenishment picker whose quantities are calculated from
        /// stock levels and orders.
        /// </summary>
        private void simpleButton11_Click(object sender, EventArgs e)
        {
            // Filled only in the replenishment path, by the order load just before the quantity
            // calculation.
            Zlecenie[] zlecenia;
            // The delivery-code panel is hidden on every click, before either picker opens.
            f_panelKodyDostaw.Visible = false;

            // The Tag must be null or a bool for this cast; true selects the simple picker, null
            // or false the replenishment picker.
            if (simpleButton11.Tag != null && (bool?)simpleButton11.Tag == true)
            {
                using (F_WybierzTowary odp = new F_WybierzTowary())
                {
                    // Value_Towary holds pairs of goods and quantity; nothing is added unless the
                    // dialog returns OK with at least one pair.
                    if (odp.PopUp() == DialogResult.OK && odp.Value_Towary != null && odp.Value_Towary.Count() > 0)
                    {
                        foreach (adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal> t in odp.Value_Towary)
                        {
                            // Creates a blank document position for the picked goods; only the
                            // goods id is passed, every other argument is zero.
                            var pozycja = Program.BazaMagazyn.PozycjeDokumentu.NowaPozycja(0, 0, 0, t.Item1.Id, 0, 0, 0);
                            pozycja.Ilosc = t.Item2;
                            // Stock-unit quantity is the entered quantity divided by the goods'
                            // PrzelicznikJm, e.g. 12 with a factor of 2 gives 6; a zero factor
                            // throws DivideByZeroException.
                            pozycja.IloscMagazynowa = t.Item2 / t.Item1.PrzelicznikJm;
                            pozycja.Opis = "";
                            pozycja.NumerSeryjny = "";

                            // Zero or negative quantities are dropped without being split or
                            // offered to the hook.
                            if (pozycja.Ilosc > 0)
                            {
                                // The position is split into mass portions first and then passed
                                // to the hook; only a true result adds it to wybranePozycje.
                                RozbijNaPorcjeMasowe(pozycja);

                                if(Produkcja.IndywidualneRozwiazania.Rozwiazania.KreatorZP_PrzyDodawaniuPozycji(this, pozycja))
                                    wybranePozycje.Add(pozycja);
                            }
                        }

                        // Called once after the whole batch rather than per item.
                        IloscPozycjiZK();
                    }
                }
            }
            else
            using (var odp = new adWybierzTowary())
            {
                // Opens the picker for any goods type, passing whether delivery codes are enabled,
                // the pairs of goods id and serial number already in wybranePozycje and the mass
                // feature id; the path continues only on OK with at least one plain or coded goods
                // item.
                if (odp.PopUp(tordeTo.Encje.RodzajTowaruERP.Dowolny, 0, true, true, true, Ustawienia.Handler.ParametryMontazysta.KodyDostaw, wybranePozycje.Select(p => new adWspolne.Tuple2<int, string>(p.Towar_Id, p.NumerSeryjny)).ToArray(), null, false, 0, Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) == System.Windows.Forms.DialogResult.OK && (odp.Value_Towary.Count() > 0 || odp.Value_TowaryKody.Count() > 0))
                {                    
                        // Fill target read by the quantity formulas: 1 minimum stock, 2 maximum
                        // stock, 3 minimum plus order demand, 4 maximum plus order demand; other
                        // ERP kinds keep 1 without asking.
                        int rodzajNaList = 1;

                        //tylko navireo !!!!!
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                        {
                            // With StanPPzProdukcja set, Navireo offers all four targets;
                            // cancelling or getting no value returns before the wait form is shown
                            // and before anything is added.
                            if (Ustawienia.Handler.ParametryHandlowiec.StanPPzProdukcja)
                            {
                                using (adKontrolki.Okna.adInputListBox<string> inp = new adKontrolki.Okna.adInputListBox<string>())
                                {
                                    if (inp.ShowDialog("Wartość dopełnienia", "Wybierz wartość dopełnienia:", new string[] { "do stanu minimalnego", "do stanu maksymalnego"
                                    , "do stanu minimalnego uwzględniając zapotrzebowanie", "do stanu maksymalnego uwzględniając zapotrzebowanie" }, "", "do stanu minimalnego") == System.Windows.Forms.DialogResult.OK && inp.ResultValue != null)
                                    {
                                        // Maps the chosen label to the target code; labels must
                                        // match the option strings exactly, anything else falls
                                        // back to 1.
                                        switch (inp.ResultValue)
                                        {
                                            case "do stanu minimalnego":
                                                rodzajNaList = 1;
                                                break;
                                            case "do stanu maksymalnego":
                                                rodzajNaList = 2;
                                                break;
                                            case "do stanu minimalnego uwzględniając zapotrzebowanie":
                                                rodzajNaList = 3;
                                                break;
                                            case "do stanu maksymalnego uwzględniając zapotrzebowanie":
                                                rodzajNaList = 4;
                                                break;
                                            default:
                                                rodzajNaList = 1;
                                                break;
                                        }
                                    }
                                    else
                                        return;
                                }
                            }

                            // The setting does not change between these checks, so exactly one
                            // Navireo prompt runs; this one offers only the minimum and maximum
                            // targets.
                            if (!Ustawienia.Handler.ParametryHandlowiec.StanPPzProdukcja)
                            {
                                using (adKontrolki.Okna.adInputListBox<string> inp = new adKontrolki.Okna.adInputListBox<string>())
                                {
                                    if (inp.ShowDialog("Wartość dopełnienia", "Wybierz wartość dopełnienia:", new string[] { "do stanu minimalnego"
                                          , "do stanu maksymalnego"}, "", "do stanu minimalnego") == System.Windows.Forms.DialogResult.OK && inp.ResultValue != null)
                                    {
                                        switch (inp.ResultValue)
                                        {
                                            case "do stanu minimalnego":
                                                rodzajNaList = 1;
                                                break;
                                            case "do stanu maksymalnego":
                                                rodzajNaList = 2;
                                                break;
                                            default:
                                                rodzajNaList = 1;
                                                break;
                                        }
                                    }
                                    else
                                        return;
                                }
                            }
                        }
                        //End-navireo



                        if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT || Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                        {
                            // SubiektGT and Nexo only get minimum-based targets: 1, or 3 when
                            // StanPPzProdukcja enables the demand option.
                            if (Ustawienia.Handler.ParametryHandlowiec.StanPPzProdukcja)
                            {
                                using (adKontrolki.Okna.adInputListBox<string> inp = new adKontrolki.Okna.adInputListBox<string>())
                                {
                                    if (inp.ShowDialog("Wartość dopełnienia", "Wybierz wartość dopełnienia:", new string[] { "do stanu minimalnego"
                                          , "do stanu minimalnego uwzględniając zapotrzebowanie"}, "", "do stanu minimalnego") == System.Windows.Forms.DialogResult.OK && inp.ResultValue != null)
                                    {
                                        switch (inp.ResultValue)
                                        {
                                            case "do stanu minimalnego":
                                                rodzajNaList = 1;
                                                break;
                                            case "do stanu minimalnego uwzględniając zapotrzebowanie":
                                                rodzajNaList = 3;
                                                break;
                                            default:
                                                rodzajNaList = 1;
                                                break;
                                        }
                                    }
                                    else
                                        return;
                                }
                            }

                            // Without the setting no prompt is shown and the minimum target is
                            // used.
                            if (!Ustawienia.Handler.ParametryHandlowiec.StanPPzProdukcja)
                            {
                                rodzajNaList = 1;
                            }
                        }

                        // Wait form type shown during the calculation; the surrounding try blocks
                        // swallow every exception, so a splash failure does not stop the
                        // calculation.
                        System.Type formType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                        try
                        {
                            try
                            {
                                // Closes any splash already visible before a new one is shown.
                                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible == true)
                                    SplashScreenManager.CloseForm();
                            }
                            catch
                            {

                            }

                            // Default is only used for the caption and description after ShowForm
                            // succeeds; an error here lands in the empty outer catch.
                            SplashScreenManager.ShowForm(this, formType, false, false);
                            SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                            SplashScreenManager.Default.SetWaitFormDescription("Trwa wylicznie pozycji");
                        }
                        catch
                        {
                        }

                    // Loads active or to-accept orders through buffor; they feed both component
                    // demand and planned output below, and are loaded even when target 1 or 2
                    // leaves them unused.
                    Zlecenie.Wczytaj_WgAktywneLubDoAkceptacji(out zlecenia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor);

                        // Exactly one of the two loops runs, chosen by KodyDostaw: plain goods
                        // from Value_Towary here, goods paired with delivery codes from
                        // Value_TowaryKody below.
                        if (!(Ustawienia.Handler.ParametryMontazysta.KodyDostaw))
                        {
                            foreach (var tw in odp.Value_Towary)
                            {
                                var pozycja = Program.BazaMagazyn.PozycjeDokumentu.NowaPozycja(0, 0, 0, tw.Id, 0, 0, 0);
                                // potrzebneIlosci is demand for this goods as a component of
                                // ordered products and ileMamy is output of this goods already
                                // planned by orders; both stay zero for targets 1 and 2, so only
                                // free stock is compared with the minimum or maximum.
                                decimal potrzebneIlosci = 0;
                                decimal ileMamy = 0;
                                if (rodzajNaList == 3 || rodzajNaList == 4)
                                {
                                    //ile przydzialow do tego skladnika
                                    foreach (var poz in zlecenia.SelectMany(z => z.Pozycje))
                                    {
                                        // Walks every component row of each order position's
                                        // product, taken from the position's norm, whose component
                                        // is this goods; several matching rows each add their own
                                        // demand.
                                        foreach (var skl in buffor.GetTowarGT(poz.IdTw_Sub).Skladniki(poz.NormaProdukcji, buffor).Where(s => s.SkladnikKompletu_Id == tw.Id))
                                            {
                                                // Demand for the unassigned part of the order:
                                                // (Ilosc_Zlecenia - Przypisano) in product stock
                                                // units, times component quantity per unit, times
                                                // the component's factor. E.g. 10 ordered, 4
                                                // assigned, product factor 1, 2 per unit, component
                                                // factor 1 gives 12.
                                                decimal ilmSkl = ((poz.Ilosc_Zlecenia - poz.Przypisano) / buffor.GetTowarGT(poz.IdTw_Sub).PrzelicznikJm * skl.Ilosc * buffor.GetTowarGT(skl.SkladnikKompletu_Id).PrzelicznikJm);
                                                potrzebneIlosci += ilmSkl;

                                                // Then adds what pending allocations still need:
                                                // deleted ones are skipped, and only those without
                                                // production or with production awaiting acceptance
                                                // count.
                                                foreach (var przydzial in poz.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.Usuniety))
                                                {
                                                    if (przydzial.Produkcja == null || przydzial.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)
                                                    {
                                                        // Allocation quantity converted to component units
                                                        // the same way as the unassigned demand.
                                                        decimal ilePt = przydzial.Ilosc / buffor.GetTowarGT(poz.IdTw_Sub).PrzelicznikJm * skl.Ilosc * buffor.GetTowarGT(skl.SkladnikKompletu_Id).PrzelicznikJm;
                                                        decimal suma = 0;
                                                        // Material already moved is subtracted only when the
                                                        // norm, or the manual preparation type when there is
                                                        // no norm, is one of the four Wymaga variants:
                                                        // issues and reservations of this goods minus
                                                        // receipts from production.
                                                        if (poz.NormaProdukcji != null && (poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga
                                                            || poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM || poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste
                                                            || poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) || (poz.NormaProdukcji == null && (poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga
                                                            || poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM || poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste
                                                            || poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)))
                                                            suma = (przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.Rezerwacja).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == tw.Id).Sum(p => p.Ilosc)
                                                                  - przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == tw.Id).Sum(p => p.Ilosc));
                                                        // Clamped at zero so an allocation that already got
                                                        // more than it needs adds nothing instead of
                                                        // lowering the total, e.g. need 6 with 8 moved adds
                                                        // 0, not -2.
                                                        potrzebneIlosci += Math.Max(0, ilePt - suma);
                                                    }
                                                }
                                            }
                                    }
                                    // Planned output of this goods: an active order position
                                    // counts its ordered quantity minus allocations finished or
                                    // partly prepared in accepted production, a cancelled one
                                    // counts its non-deleted allocations without production or
                                    // awaiting acceptance; each position is clamped at zero.
                                    ileMamy = zlecenia.SelectMany(z => z.Pozycje).Where(p => p.IdTw_Sub == tw.Id).Sum(p => Math.Max(0, !p.Anulowana ? (p.Ilosc_Zlecenia - p.Przydziały.Where(r => (r.StatusPrzydzialu == StatusPrzydzialu.Zakończone || r.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo) && r.Produkcja != null && r.Produkcja.StatusProdukcji == StatusProdukcji.Zaakceptowane).Sum(r => r.Ilosc)) : p.Przydziały.Where(r => r.StatusPrzydzialu != StatusPrzydzialu.Usuniety && (r.Produkcja == null || r.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)).Sum(r => r.Ilosc)));
                                }


                                decimal mamy;
                                // Free stock per record is Stan minus StanRezerwacji, not below
                                // zero, summed over all warehouses or only the warehouse picked in
                                // the dialog.
                                if (odp.Value_Magazyn == null) mamy = tw.StanyMagazynowe.Sum(s => Math.Max(0, (s.Stan - s.StanRezerwacji))); else mamy = tw.StanyMagazynowe.Where(s => s.Magazyn_Id == odp.Value_Magazyn.Id).Sum(s => Math.Max(0, (s.Stan - s.StanRezerwacji)));

                                // Quantity to order: target stock (StanMin for 1 and 3, StanMaks
                                // for 2 and 4) times the factor, plus demand, minus planned
                                // output, minus free stock times the factor, clamped at zero. E.g.
                                // StanMin 10, factor 2, free stock 4, no demand gives 20 - 8 = 12.
                                pozycja.Ilosc = Math.Max(0, (rodzajNaList == 1 || rodzajNaList == 3 ? tw.StanMin : tw.StanMaks) * pozycja.Towar.PrzelicznikJm + potrzebneIlosci - ileMamy - mamy * pozycja.Towar.PrzelicznikJm);
                                // The same amount in stock units, clamped separately; the example
                                // above gives 10 - 4 = 6, which is Ilosc divided by the factor.
                                pozycja.IloscMagazynowa = Math.Max(0, (rodzajNaList == 1 || rodzajNaList == 3 ? tw.StanMin : tw.StanMaks) + (potrzebneIlosci - ileMamy) / pozycja.Towar.PrzelicznikJm - mamy);
                                pozycja.Opis = "";
                                pozycja.NumerSeryjny = "";
                                // BoolTag is set only on positions from this plain-goods loop.
                                pozycja.BoolTag = true;
                                // Positions that need nothing are dropped here.
                                if (pozycja.Ilosc > 0)
                                {
                                    RozbijNaPorcjeMasowe(pozycja);

                                    if (Produkcja.IndywidualneRozwiazania.Rozwiazania.KreatorZP_PrzyDodawaniuPozycji(this, pozycja))
                                        wybranePozycje.Add(pozycja);
                                }
                            }
                        }

                        if (Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
                        {
                            // Each item pairs goods with a delivery code; the calculation mirrors
                            // the plain loop, but stock is taken per code.
                            foreach (var tw in odp.Value_TowaryKody)
                            {
                                var pozycja = Program.BazaMagazyn.PozycjeDokumentu.NowaPozycja(0, 0, 0, tw.Item1.Id, 0, 0, 0);
                                decimal potrzebneIlosci = 0;
                                decimal ileMamy = 0;
                                if (rodzajNaList == 3 || rodzajNaList == 4)
                                {
                                    //ile przydzialow do tego skladnika
                                    foreach (var poz in zlecenia.SelectMany(z => z.Pozycje))
                                    {
                                        // Same component demand as in the plain loop, matched on
                                        // the paired goods id.
                                        foreach (var skl in buffor.GetTowarGT(poz.IdTw_Sub).Skladniki(poz.NormaProdukcji, buffor).Where(s => s.SkladnikKompletu_Id == tw.Item1.Id))
                                        {
                                            decimal ilmSkl = ((poz.Ilosc_Zlecenia - poz.Przypisano) / buffor.GetTowarGT(poz.IdTw_Sub).PrzelicznikJm * skl.Ilosc * buffor.GetTowarGT(skl.SkladnikKompletu_Id).PrzelicznikJm);
                                            potrzebneIlosci += ilmSkl;

                                            foreach (var przydzial in poz.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.Usuniety))
                                            {
                                                if (przydzial.Produkcja == null || przydzial.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)
                                                {
                                                    decimal ilePt = przydzial.Ilosc / buffor.GetTowarGT(poz.IdTw_Sub).PrzelicznikJm * skl.Ilosc * buffor.GetTowarGT(skl.SkladnikKompletu_Id).PrzelicznikJm;
                                                    decimal suma = 0;
                                                    if (poz.NormaProdukcji != null && (poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga
                                                        || poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM || poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste
                                                            || poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) || (poz.NormaProdukcji == null && (poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga
                                                        || poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM || poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste
                                                        || poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)))
                                                        suma = (przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.Rezerwacja).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == tw.Item1.Id).Sum(p => p.Ilosc)
                                                              - przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == tw.Item1.Id).Sum(p => p.Ilosc));
                                                    potrzebneIlosci += Math.Max(0, ilePt - suma);
                                                }
                                            }
                                        }
                                    }
                                    // Planned output is computed as in the plain loop and is not
                                    // split by delivery code.
                                    ileMamy = zlecenia.SelectMany(z => z.Pozycje).Where(p => p.IdTw_Sub == tw.Item1.Id).Sum(p => Math.Max(0, !p.Anulowana ? (p.Ilosc_Zlecenia - p.Przydziały.Where(r => (r.StatusPrzydzialu == StatusPrzydzialu.Zakończone || r.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo) && r.Produkcja != null && r.Produkcja.StatusProdukcji == StatusProdukcji.Zaakceptowane).Sum(r => r.Ilosc)) : p.Przydziały.Where(r => r.StatusPrzydzialu != StatusPrzydzialu.Usuniety && (r.Produkcja == null || r.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)).Sum(r => r.Ilosc)));
                                }

                                decimal mamy;
                                // Stock comes only from records whose trimmed delivery code equals
                                // the trimmed picked code, with Stan clamped at zero and no
                                // reservation subtracted; again over all warehouses or only the
                                // picked one.
                                if (odp.Value_Magazyn == null) mamy = tw.Item1.StanyMagazynoweKodowDostaw.Where(s => s.KodDostawy.Trim() == tw.Item2.Trim()).Sum(s => Math.Max(0, s.Stan)); else mamy = tw.Item1.StanyMagazynoweKodowDostaw.Where(s => s.KodDostawy.Trim() == tw.Item2.Trim()).Where(s => s.Magazyn_Id == odp.Value_Magazyn.Id).Sum(s => Math.Max(0, s.Stan));

                                // Same formulas as in the plain loop, using the paired goods'
                                // StanMin or StanMaks.
                                pozycja.Ilosc = Math.Max(0, (rodzajNaList == 1 || rodzajNaList == 3 ? tw.Item1.StanMin : tw.Item1.StanMaks) * pozycja.Towar.PrzelicznikJm + potrzebneIlosci - ileMamy - mamy * pozycja.Towar.PrzelicznikJm);
                                pozycja.IloscMagazynowa = Math.Max(0, (rodzajNaList == 1 || rodzajNaList == 3 ? tw.Item1.StanMin : tw.Item1.StanMaks) + (potrzebneIlosci - ileMamy) / pozycja.Towar.PrzelicznikJm - mamy);
                                // The delivery code becomes both description and serial number, so
                                // it reappears in the pairs of goods id and serial number passed
                                // to the picker on the next click.
                                pozycja.Opis = tw.Item2;
                                pozycja.NumerSeryjny = tw.Item2;

                                // Unlike the plain loop there is no Ilosc > 0 check here, so
                                // positions computed as zero still go through splitting and the
                                // hook.
                                RozbijNaPorcjeMasowe(pozycja);

                                if (Produkcja.IndywidualneRozwiazania.Rozwiazania.KreatorZP_PrzyDodawaniuPozycji(this, pozycja))
                                    wybranePozycje.Add(pozycja);
                            }
                        }

                        // Called after either loop, even when nothing was added.
                        IloscPozycjiZK();

                        // Closes the wait form, again ignoring any error.
                        try
                        {
                            try
                            {
                                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible == true)
                                    SplashScreenManager.CloseForm();
                            }
                            catch
                            {

                            }
                        }
                        catch
                        {

                        }
                    }
            }
        }
    }
}
