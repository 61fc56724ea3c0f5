/*
 * Builds the component tree of the production-order wizard. For one kit component it adds a
 * TreeList row showing symbol, name, per-unit and total quantity, unit, kind, warehouses, stock,
 * minimum stock and shortfall, then calls itself for that component's own components. Service
 * components get a norm and a brigade chosen with reference to the parent's. Goods, packaging and
 * kits are checked against raw-material warehouses and added to the zapotrzebowanie totals. Each
 * level passes its shortfall down, not its full quantity. StanMagazynowy is read before this
 * component's amount is passed to it, so rows added later read stock after earlier rows' calls.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using bravaFen;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraLayout.Customization.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ColumnFilter;
using DevExpress.XtraTreeList.DrawFilter;
using DevExpress.XtraTreeList.Nodes;
using ProdukcjaNX;
using Produkcja.IndywidualneRozwiazania.Talnerio;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_KreatorZlecen : Form
    {
        /// <summary>
        /// Adds one component under node tn and then its sub-components. ilosc is the parent
        /// quantity to scale by. ostatniaHala is the hall of the nearest service ancestor. tn must
        /// carry an ITowarERP in Tag, because the code casts it. A component whose SkladnikKompletu
        /// is null, or whose kind is none of those tested, adds nothing. The two Rodzaj tests
        /// exclude each other, so at most one branch runs.
        /// </summary>
        private void WstawKomplet(TreeListNode tn, ISkladnikERP skladnik, decimal ilosc, string kodDostawy, string opisPozycji, Hala ostatniaHala)
        {
            // Service branch: picks a norm and a brigade, derives a hall from the brigade, and
            // passes that hall to the children as their ostatniaHala.
            if (skladnik.SkladnikKompletu != null && skladnik.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Usluga)
            {
                #region Podepnij normę i brygadę
                // Cleared first, so the only norm left afterwards is one chosen below.
                skladnik.SkladnikKompletu.Tag = null;
                // A norm is chosen only when the parent has one and KreatorNormy is on. With one
                // active norm, that norm is used. With several, the one whose WariantNumer matches
                // the parent's is used, provided exactly one matches. For example, active variants
                // 1, 2, 2 with parent variant 2 give two matches, so Tag stays null.
                if (skladnik.Komplet.Tag != null && Ustawienia.Handler.ParametryHandlowiec.KreatorNormy)
                {
                    NormaProdukcji[] normy;
                    NormaProdukcji.Wczytaj_WgIdTwAktualna(out normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, skladnik.SkladnikKompletu_Id, true);
                    normy = normy.Where(n => n.Aktywna).ToArray();
                    if (normy.Count() == 0)
                        skladnik.SkladnikKompletu.Tag = null;
                    else if (normy.Count() == 1)
                        skladnik.SkladnikKompletu.Tag = normy[0];
                    else if (normy.Count(c => c.WariantNumer == ((NormaProdukcji)skladnik.Komplet.Tag).WariantNumer) == 1)
                        skladnik.SkladnikKompletu.Tag = normy.First(c => c.WariantNumer == ((NormaProdukcji)skladnik.Komplet.Tag).WariantNumer);
                    else
                        skladnik.SkladnikKompletu.Tag = null;
                }

                skladnik.SkladnikKompletu.Tag2 = null;
                // A brigade is chosen only when the parent has one in Komplet.Tag2 and
                // KreatorBrygady is on.
                if (skladnik.Komplet.Tag2 != null && Ustawienia.Handler.ParametryHandlowiec.KreatorBrygady)
                {
                    Stanowisko[] brygadzisiciTemp = brygadzisci;

                    // Three passes over narrowing scopes. Each pass that finds a match overwrites
                    // Tag2, and a pass that finds nothing leaves the previous value. A same-hall
                    // match therefore beats a same-location match, which beats a match among all
                    // brigadiers.
                    for (int i = 1; (i <= 3); i++)
                    {
                        // Pass 1 uses every brigadier, pass 2 those whose hall shares the parent
                        // brigade's Lokalizacja_Id, and pass 3 those in the parent brigade's own
                        // hall.
                        if (i == 1) brygadzisiciTemp = brygadzisci;
                        if (i == 2) brygadzisiciTemp = brygadzisci.Where(b => b.Hala.Lokalizacja_Id == ((Stanowisko)skladnik.Komplet.Tag2).Hala.Lokalizacja_Id).ToArray();
                        if (i == 3) brygadzisiciTemp = brygadzisci.Where(b => b.Hala_Id == ((Stanowisko)skladnik.Komplet.Tag2).Hala_Id).ToArray();

                        // With no norm, or a norm listing no brigades, any candidate in scope is
                        // allowed. The order of preference is: a sole candidate, then the norm's
                        // default brigade, then the buffered suggestion for this component, then
                        // RI.PodpowiedzBrygadziste when it returns true with a non-null result.
                        if (skladnik.SkladnikKompletu.Tag == null || ((NormaProdukcji)skladnik.SkladnikKompletu.Tag).Brygady.Count() == 0)
                        {
                            if (brygadzisiciTemp.Count() == 1)
                                skladnik.SkladnikKompletu.Tag2 = brygadzisiciTemp[0];
                            else if (skladnik.SkladnikKompletu.Tag != null && ((NormaProdukcji)skladnik.SkladnikKompletu.Tag).DomyslnaBrygada != null && brygadzisiciTemp.Count(b => b.Id == ((NormaProdukcji)skladnik.SkladnikKompletu.Tag).DomyslnaBrygada_Id) == 1)
                                skladnik.SkladnikKompletu.Tag2 = brygadzisiciTemp.Single(b => b.Id == ((NormaProdukcji)skladnik.SkladnikKompletu.Tag).DomyslnaBrygada_Id);
                            else if (buffor.GetPodpowiadanyBrygadzistaTw(skladnik.SkladnikKompletu_Id) != 0 && brygadzisiciTemp.Count(b => b.Id == buffor.GetPodpowiadanyBrygadzistaTw(skladnik.SkladnikKompletu_Id)) == 1)
                                skladnik.SkladnikKompletu.Tag2 = brygadzisiciTemp.Single(b => b.Id == buffor.GetPodpowiadanyBrygadzistaTw(skladnik.SkladnikKompletu_Id));
                            else if (RI.PodpowiedzBrygadziste(out Stanowisko brRI, brygadzisiciTemp, skladnik.SkladnikKompletu) && brRI != null)
                                skladnik.SkladnikKompletu.Tag2 = brRI;
                        }
                        else
                        {
                            // Here the norm lists brigades, so the same order of preference
                            // applies, but every step also requires the brigadier to appear in the
                            // norm's Brygady.
                            if (brygadzisiciTemp.Where(s => ((NormaProdukcji)skladnik.SkladnikKompletu.Tag).Brygady.Count(b => b.Stanowisko_Id == s.Id) > 0).Count() == 1)
                                skladnik.SkladnikKompletu.Tag2 = brygadzisiciTemp.First(s => ((NormaProdukcji)skladnik.SkladnikKompletu.Tag).Brygady.Count(b => b.Stanowisko_Id == s.Id) > 0);
                            else if (skladnik.SkladnikKompletu.Tag != null && ((NormaProdukcji)skladnik.SkladnikKompletu.Tag).DomyslnaBrygada != null && brygadzisiciTemp.Count(s => s.Id == ((NormaProdukcji)skladnik.SkladnikKompletu.Tag).DomyslnaBrygada_Id && ((NormaProdukcji)skladnik.SkladnikKompletu.Tag).Brygady.Count(b => b.Stanowisko_Id == s.Id) > 0) == 1)
                                skladnik.SkladnikKompletu.Tag2 = brygadzisiciTemp.Single(b => b.Id == ((NormaProdukcji)skladnik.SkladnikKompletu.Tag).DomyslnaBrygada_Id);
                            else if (buffor.GetPodpowiadanyBrygadzistaTw(skladnik.SkladnikKompletu_Id) != 0 && brygadzisiciTemp.Count(b => b.Id == buffor.GetPodpowiadanyBrygadzistaTw(skladnik.SkladnikKompletu_Id)) == 1 && ((NormaProdukcji)skladnik.SkladnikKompletu.Tag).Brygady.Count(b => b.Stanowisko_Id == buffor.GetPodpowiadanyBrygadzistaTw(skladnik.SkladnikKompletu_Id)) == 1)
                                skladnik.SkladnikKompletu.Tag2 = brygadzisiciTemp.Single(b => b.Id == buffor.GetPodpowiadanyBrygadzistaTw(skladnik.SkladnikKompletu_Id));
                            else if (RI.PodpowiedzBrygadziste(out Stanowisko brRI, brygadzisiciTemp, skladnik.SkladnikKompletu) && brRI != null && ((NormaProdukcji)skladnik.SkladnikKompletu.Tag).Brygady.Count(b => b.Stanowisko_Id == brRI.Id) == 1)
                                skladnik.SkladnikKompletu.Tag2 = brRI;
                        }
                    }
                }
                #endregion

                ISkladnikERP[] skladniki;

                Hala hala = null;
                // Output warehouses default to every kit warehouse. They are narrowed to the
                // hall's MagazynWyjscia_Id only when both a norm and a brigade were chosen.
                IMagazynERP[] magazyny = magKompletow.ToArray();
                if (skladnik.SkladnikKompletu.Tag2 != null && skladnik.SkladnikKompletu.Tag != null)
                {
                    hala = ((Stanowisko)skladnik.SkladnikKompletu.Tag2).Hala;
                    if (hala != null) magazyny = magazyny.Where(m => m.Id == hala.MagazynWyjscia_Id).ToArray();
                }
                // With a brigade but no norm, no hall is used. Stock lookups here and ostatniaHala
                // in the children then get null.
                if (skladnik.SkladnikKompletu.Tag2 != null && skladnik.SkladnikKompletu.Tag == null)
                {
                    hala = null;
                }

                // Mass elements are set apart only when the ElementyMasowe setting is on, a mass
                // feature id is configured and f_ignorujPozycjeMasowe is checked.
                if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0 && f_ignorujPozycjeMasowe.Checked)
                {                    
                    // A component carrying the mass feature gets a row with " (element masowy)"
                    // appended and a shortfall of 0. It makes no stock-consuming call and does not
                    // recurse.
                    if (skladnik.SkladnikKompletu.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) > 0)
                    {
                        TreeListNode tn1 = tn.Nodes.Add(
                                new object[] {
                                                skladnik.SkladnikKompletu.Symbol,
                                                skladnik.SkladnikKompletu.Nazwa + " (element masowy)",
                                                opisPozycji,
                                                kodDostawy,
                                                (skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm) * skladnik.SkladnikKompletu.PrzelicznikJm,
                                                (skladnik.Ilosc/skladnik.Komplet.PrzelicznikJm) * skladnik.SkladnikKompletu.PrzelicznikJm * ilosc ,
                                                (skladnik.SkladnikKompletu.PrzelicznikJm==1 ? skladnik.SkladnikKompletu.Jm : skladnik.SkladnikKompletu.JmPrzelicznika) ,
                                                skladnik.SkladnikKompletu.Rodzaj.ToString(),
                                                String.Join(", ", magazyny.Select(m=>m.Symbol).ToArray()),
                                                f_rozbijPozycje.Checked ? (StanMagazynowy(skladnik.SkladnikKompletu_Id, kodDostawy, hala, 2) + (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != kodDostawy ? StanMagazynowy(skladnik.SkladnikKompletu_Id, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, hala, 2) : 0)) : StanMagazynowy(skladnik.SkladnikKompletu_Id, null, hala, 2),
                                                skladnik.SkladnikKompletu.StanMin,
                                                0 });
                        // The node keeps the component object, whose norm and brigade are then
                        // cleared, so a mass element carries neither.
                        tn1.Tag = skladnik.SkladnikKompletu;
                        skladnik.SkladnikKompletu.Tag = null;
                        skladnik.SkladnikKompletu.Tag2 = null;
                        return;
                    }
                }

                // Per-unit quantity is Ilosc / Komplet.PrzelicznikJm ×
                // SkladnikKompletu.PrzelicznikJm, and the total multiplies that by ilosc. For
                // example, Ilosc 6, parent factor 2 and own factor 1 give 3 per unit, and ilosc 4
                // gives 12. The unit is Jm when the factor is 1, otherwise JmPrzelicznika. With
                // f_rozbijPozycje checked, stock is the stock under kodDostawy plus the stock
                // under KodUniwersalny when that code is set and differs; otherwise stock is read
                // without a code.
                TreeListNode tn2 = tn.Nodes.Add(
                            new object[] {
                                            skladnik.SkladnikKompletu.Symbol,
                                            skladnik.SkladnikKompletu.Nazwa,
                                            opisPozycji,
                                            kodDostawy,
                                            (skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm) * skladnik.SkladnikKompletu.PrzelicznikJm,
                                            (skladnik.Ilosc/skladnik.Komplet.PrzelicznikJm) * skladnik.SkladnikKompletu.PrzelicznikJm * ilosc ,
                                            (skladnik.SkladnikKompletu.PrzelicznikJm==1 ? skladnik.SkladnikKompletu.Jm : skladnik.SkladnikKompletu.JmPrzelicznika) ,
                                            skladnik.SkladnikKompletu.Rodzaj.ToString(),
                                            String.Join(", ", magazyny.Select(m=>m.Symbol).ToArray()),
                                            f_rozbijPozycje.Checked ? (StanMagazynowy(skladnik.SkladnikKompletu_Id, kodDostawy, hala, 2) + (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != kodDostawy ? StanMagazynowy(skladnik.SkladnikKompletu_Id, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, hala, 2) : 0)) : StanMagazynowy(skladnik.SkladnikKompletu_Id, null, hala, 2),
                                            skladnik.SkladnikKompletu.StanMin,
                                            f_rozbijPozycje.Checked ? Math.Max(0,((skladnik.Ilosc/skladnik.Komplet.PrzelicznikJm) * skladnik.SkladnikKompletu.PrzelicznikJm * ilosc) -  (StanMagazynowy(skladnik.SkladnikKompletu_Id, kodDostawy, hala, 2) + (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != kodDostawy ? StanMagazynowy(skladnik.SkladnikKompletu_Id, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, hala, 2) : 0))) : Math.Max(0, ((skladnik.Ilosc/skladnik.Komplet.PrzelicznikJm) * skladnik.SkladnikKompletu.PrzelicznikJm) * ilosc - StanMagazynowy(skladnik.SkladnikKompletu_Id, null, hala, 2)) });
                // Node Tag holds the component, so its chosen norm is reachable as
                // ((ITowarERP)tn2.Tag).Tag in the checks below.
                tn2.Tag = skladnik.SkladnikKompletu;
                // Shortfall is max(0, total − stock). A total of 12 against stock 5 gives 7, and
                // against stock 20 gives 0. This value, not the total, becomes the children's
                // ilosc, so fully stocked items give children zero quantities.
                decimal zf = f_rozbijPozycje.Checked ? Math.Max(0, ((skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm) * skladnik.SkladnikKompletu.PrzelicznikJm) * ilosc - (StanMagazynowy(skladnik.SkladnikKompletu_Id, kodDostawy, hala, 2) + (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != kodDostawy ? StanMagazynowy(skladnik.SkladnikKompletu_Id, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, hala, 2) : 0))) : Math.Max(0, ((skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm) * skladnik.SkladnikKompletu.PrzelicznikJm) * ilosc - StanMagazynowy(skladnik.SkladnikKompletu_Id, null, hala, 2));
                if (f_rozbijPozycje.Checked)
                {
                    // Stock under kodDostawy is captured before the call below. The universal-code
                    // call then gets only the remainder: a requirement of 10 with 4 on kodDostawy
                    // passes 6.
                    decimal pobr = StanMagazynowy(skladnik.SkladnikKompletu_Id, kodDostawy, hala, 2);
                    StanMagazynowy(skladnik.SkladnikKompletu_Id, kodDostawy, hala, 2, (skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm) * skladnik.SkladnikKompletu.PrzelicznikJm * ilosc);
                    if (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != kodDostawy) StanMagazynowy(skladnik.SkladnikKompletu_Id, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, hala, 2, Math.Max(0, ((skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm) * skladnik.SkladnikKompletu.PrzelicznikJm) * ilosc - pobr));
                }
                else
                {
                    StanMagazynowy(skladnik.SkladnikKompletu_Id, null, hala, 2, (skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm) * skladnik.SkladnikKompletu.PrzelicznikJm * ilosc);
                }

                // Sub-components come from BazaSubiektExt.Skladniki, using the norm chosen above.
                skladniki = BazaSubiektExt.Skladniki(skladnik.SkladnikKompletu, (NormaProdukcji)skladnik.SkladnikKompletu.Tag, buffor);
                // No children are added when this component's breakdown lists itself, or when it
                // shares its parent's norm variant and its breakdown lists the parent.
                if (skladniki.Any(x => x.SkladnikKompletu_Id == ((ITowarERP)tn2.Tag).Id)
                    || (((ITowarERP)tn2.Tag).Tag != null && ((ITowarERP)tn.Tag).Tag != null && ((NormaProdukcji)((ITowarERP)tn2.Tag).Tag).WariantNumer == ((NormaProdukcji)((ITowarERP)tn.Tag).Tag).WariantNumer && BazaSubiektExt.Skladniki(skladnik.SkladnikKompletu, (NormaProdukcji)skladnik.SkladnikKompletu.Tag, buffor).Any(x => x.SkladnikKompletu_Id == ((ITowarERP)tn.Tag).Id)))
                {
                }
                else
                {
                    // When this component, its parent and its grandparent all have norms of the
                    // same variant, children equal to any of these three are skipped.
                    if (tn.ParentNode != null && ((ITowarERP)tn2.Tag).Tag != null && ((ITowarERP)tn.Tag).Tag != null && ((ITowarERP)tn.ParentNode.Tag).Tag != null && ((NormaProdukcji)((ITowarERP)tn2.Tag).Tag).WariantNumer == ((NormaProdukcji)((ITowarERP)tn.Tag).Tag).WariantNumer && ((NormaProdukcji)((ITowarERP)tn.Tag).Tag).WariantNumer == ((NormaProdukcji)((ITowarERP)tn.ParentNode.Tag).Tag).WariantNumer)
                    {
                        foreach (ISkladnikERP item in skladniki.Where(s => ((s.SkladnikKompletu_Id != s.Komplet_Id) && (s.SkladnikKompletu_Id != ((ITowarERP)tn.ParentNode.Tag).Id) && (s.SkladnikKompletu_Id != ((ITowarERP)tn.Tag).Id))))
                        {
                            // Children get the shortfall as quantity and this component's hall as
                            // their ostatniaHala.
                            WstawKomplet(tn2, item, zf, kodDostawy, opisPozycji, hala);
                        }
                    }
                    else
                    {
                        // Same variant as the parent only: children equal to the component itself
                        // or to the parent are skipped.
                        if (((ITowarERP)tn2.Tag).Tag != null && ((ITowarERP)tn.Tag).Tag != null && ((NormaProdukcji)((ITowarERP)tn2.Tag).Tag).WariantNumer == ((NormaProdukcji)((ITowarERP)tn.Tag).Tag).WariantNumer)
                        {
                            foreach (ISkladnikERP item in skladniki.Where(s => ((s.SkladnikKompletu_Id != s.Komplet_Id) && (s.SkladnikKompletu_Id != ((ITowarERP)tn.Tag).Id))))
                            {
                                WstawKomplet(tn2, item, zf, kodDostawy, opisPozycji, hala);
                            }
                        }
                        else
                        {                            
                            // Otherwise only entries where a kit lists itself are skipped.
                            foreach (ISkladnikERP item in skladniki.Where(s => ((s.SkladnikKompletu_Id != s.Komplet_Id))))
                            {
                                WstawKomplet(tn2, item, zf, kodDostawy, opisPozycji, hala);
                            }
                        }
                    }
                }

                // The node opens only when something is missing, so covered branches stay
                // collapsed.
                if (zf>0)
                    tn2.Expanded = true;
            }
            // Goods, packaging and kits are checked against raw-material stock, read as type 3
            // with no delivery code or hall.
            if (skladnik.SkladnikKompletu != null && (skladnik.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar || skladnik.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Opakowanie || skladnik.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet))
            {
                IMagazynERP[] magazyny = magSurowcow.ToArray();
                // Warehouses are narrowed to the input warehouse of the nearest service ancestor's
                // hall when there is one.
                if (ostatniaHala != null) magazyny = magazyny.Where(m => m.Id == ostatniaHala.MagazynWejscia_Id).ToArray();

                // Description and delivery-code columns show "-" for these rows.
                TreeListNode tn1 = tn.Nodes.Add(
                            new object[] {
                                            skladnik.SkladnikKompletu.Symbol,
                                            skladnik.SkladnikKompletu.Nazwa,
                                            "-",
                                            "-",
                                            (skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm) * skladnik.SkladnikKompletu.PrzelicznikJm,
                                            (skladnik.Ilosc/skladnik.Komplet.PrzelicznikJm) * skladnik.SkladnikKompletu.PrzelicznikJm * ilosc ,
                                            (skladnik.SkladnikKompletu.PrzelicznikJm==1 ? skladnik.SkladnikKompletu.Jm : skladnik.SkladnikKompletu.JmPrzelicznika) ,
                                            skladnik.SkladnikKompletu.Rodzaj.ToString(),
                                            String.Join(", ", magazyny.Select(m=>m.Symbol).ToArray()),
                                            StanMagazynowy(skladnik.SkladnikKompletu_Id, null, null, 3),
                                            skladnik.SkladnikKompletu.StanMin,
                                            Math.Max(0, ((skladnik.Ilosc/skladnik.Komplet.PrzelicznikJm) * skladnik.SkladnikKompletu.PrzelicznikJm) * ilosc - StanMagazynowy(skladnik.SkladnikKompletu_Id, null, null, 3))
                                            });
                tn1.Tag = skladnik.SkladnikKompletu;
                

                // Shortfall against raw-material stock, read before this component's amount is
                // passed to StanMagazynowy below.
                decimal zf = Math.Max(0, ((skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm) * skladnik.SkladnikKompletu.PrzelicznikJm) * ilosc - StanMagazynowy(skladnik.SkladnikKompletu_Id, null, null, 3));

                StanMagazynowy(skladnik.SkladnikKompletu_Id, null, null, 3, (skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm) * skladnik.SkladnikKompletu.PrzelicznikJm * ilosc);

                // zapotrzebowanie adds up the full required quantity, not the shortfall, per
                // component id across all calls. An entry is created the first time an id is seen.
                if (!zapotrzebowanie.ContainsKey(skladnik.SkladnikKompletu_Id)) zapotrzebowanie.Add(skladnik.SkladnikKompletu_Id, 0);
                zapotrzebowanie[skladnik.SkladnikKompletu_Id] += (skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm) * skladnik.SkladnikKompletu.PrzelicznikJm * ilosc;

                // Children keep ostatniaHala unchanged and get the shortfall as quantity. The norm
                // passed is whatever this component's Tag holds.
                foreach (ISkladnikERP item in BazaSubiektExt.Skladniki(skladnik.SkladnikKompletu, (NormaProdukcji)skladnik.SkladnikKompletu.Tag, buffor))
                {
                    WstawKomplet(tn1, item, zf, kodDostawy, opisPozycji, ostatniaHala);
                }
                // The node opens only when something is missing.
                if (zf > 0)
                    tn1.Expanded = true;
            }
        }
    }
}
