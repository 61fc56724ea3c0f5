/*
 * Builds the dependency tree of an order's positions in the f_zaleznosci tree list.
 * PokazZaleznosci shows a wait form and refreshes the order. It then fetches two per-position
 * progress maps from SQL and adds one root node per top-level position that is not a component of
 * another position with the same delivery code. Each root is then passed with both maps to
 * DostawGalezie. Running totals of ordered, assigned, ready and done quantities are kept in four
 * fields that are reset on each call.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_Zlecenie : Form
    {
        #region Moduł zależności
            /// <summary>
            /// Rebuilds the whole view on every call, and the nodes from any earlier view are
            /// cleared.
            /// </summary>
            private void PokazZaleznosci()
            {
                // Totals restart at zero so that repeated calls do not add on top of the previous
                // view.
                sum_zaleznosci_iloscZlecona = 0;
                sum_zaleznosci_przydzielono = 0;
                sum_zaleznosci_gotowe = 0;
                sum_zaleznosci_wykonano = 0;
                try
                {
                    try
                    {
                        // A splash still open from earlier is closed before a new one is shown.
                        // Errors here and while showing the wait form are swallowed, so the tree
                        // is still built.
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                    catch { }
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, typeof(DevExpress.XtraWaitForm.DemoWaitForm), false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Trwa generowanie widoku");
                }
                catch { }

                // Refreshes the positions' mode state before it is read, because StatusTrybu below
                // picks each node's state image.
                zlecenie.OdswiezTryb(false);

                // Both maps are keyed by position Id and hold a tuple of quantity, ready quantity
                // and a third value that is added to the quantity to form the percentage divisor.
                // Either map may be null, which is checked before each lookup.
                var SzczaowanePostepyProcentowePozycjiSQL = zlecenie.SzczaowanePostepyProcentowePozycjiSQL(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji);
                var SzczaowanePostepyProcentoweGotowePozycjiSQL = zlecenie.SzczaowanePostepyProcentoweGotowePozycjiSQL(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji);

                f_zaleznosci.Nodes.Clear();
                // The pallet-state column is hidden when neither of the two pallet production
                // settings is on.
                if (!Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowa && !Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowaAdv) treeListColumn25.Visible = false; // Stany palet w Harmonogramie pozycji zleceń.

                // Roots are positions with no parent position and a product in bufforTowary. A
                // position is left out when its product appears with a positive quantity among the
                // components of another position with the same KodDostawy. Example: if positions A
                // and B share a delivery code and B's components, computed from its norm, include
                // A's product, A is not added as a root here.
                foreach (PozycjaZlecenia pozycja in zlecenie.Pozycje
                    .Where(p => bufforTowary.ContainsKey(p.IdTw_Sub) && p.NadPozycjaZlecenia_Id == 0)
                    .Where(p => zlecenie.Pozycje
                    .Where(x => x.Id != p.Id && x.KodDostawy == p.KodDostawy &&
                        bufforTowary.ContainsKey(x.IdTw_Sub) && bufforTowary[x.IdTw_Sub] != null)
                    .SelectMany(x => adBazaProdukcja.BazaSubiektExt.Skladniki(bufforTowary[x.IdTw_Sub], x.NormaProdukcji, buffor)).Where(s =>
                    s.Ilosc > 0 && s.SkladnikKompletu_Id == p.IdTw_Sub).Count()==0))
                {
                    decimal ilosc = 0;
                    decimal ilosc_gotowe = 0;
                    decimal zaznacz = 0;
                    // A position missing from a map keeps zeros, which makes its percentage 0.
                    if (SzczaowanePostepyProcentowePozycjiSQL != null && SzczaowanePostepyProcentowePozycjiSQL.ContainsKey(pozycja.Id))
                    {
                        ilosc = SzczaowanePostepyProcentowePozycjiSQL[pozycja.Id].Item1;
                        ilosc_gotowe = SzczaowanePostepyProcentowePozycjiSQL[pozycja.Id].Item2;
                        zaznacz = SzczaowanePostepyProcentowePozycjiSQL[pozycja.Id].Item3;
                    }


                    decimal ilosc_ZZewnatrz = 0;
                    decimal ilosc_gotowe_ZZewnatrz = 0;
                    decimal zaznacz_ZZewnatrz = 0;
                    if (SzczaowanePostepyProcentoweGotowePozycjiSQL != null && SzczaowanePostepyProcentoweGotowePozycjiSQL.ContainsKey(pozycja.Id))
                    {
                        ilosc_ZZewnatrz = SzczaowanePostepyProcentoweGotowePozycjiSQL[pozycja.Id].Item1;
                        ilosc_gotowe_ZZewnatrz = SzczaowanePostepyProcentoweGotowePozycjiSQL[pozycja.Id].Item2;
                        zaznacz_ZZewnatrz = SzczaowanePostepyProcentoweGotowePozycjiSQL[pozycja.Id].Item3;
                    }

                    // Ready counts allocations that have a production record by their own
                    // quantity, plus the pallet quantities of allocations without production. Done
                    // sums the production record's quantity instead.
                    sum_zaleznosci_iloscZlecona += pozycja.Ilosc_Zlecenia;
                    sum_zaleznosci_przydzielono += pozycja.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany).Sum(x => x.Ilosc);
                    sum_zaleznosci_gotowe += pozycja.Przydziały.Where(p => p.Produkcja != null && (p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone)).Sum(x=>x.Ilosc)
                        + pozycja.Przydziały.Where(p => p.Produkcja == null).SelectMany(p => p.Palety).Sum(p => p.Ilosc);
                    sum_zaleznosci_wykonano += pozycja.Przydziały.Where(p => p.Produkcja != null && (p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone)).Sum(x => x.Produkcja.Ilosc);

                    // Values map to columns by index: 4 is ordered, 5 is assigned (cancelled
                    // excluded), 6 is ready, 7 is done, then the dispatched pallet quantity, then
                    // three percentages. The first percentage is ready / (quantity + third value)
                    // * 100, truncated: 4 / (6 + 2) * 100 = 50. The second uses the other map the
                    // same way, or, when IloscGotowaHarmonogramu is on, ready over ordered
                    // quantity without truncation. The last is accepted production over ordered
                    // quantity. A non-positive ordered quantity gives 0.
                    TreeListNode nod = f_zaleznosci.Nodes.Add(new object[] {
                    pozycja.Wspolrzedne,
                    pozycja.Symbol,
                    pozycja.Nazwa,
                    pozycja.KodDostawy,
                    pozycja.Ilosc_Zlecenia,
                    pozycja.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany).Sum(x => x.Ilosc),
                    pozycja.Przydziały.Where(p => p.Produkcja != null && (p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone)).Sum(x=>x.Ilosc)
                        + pozycja.Przydziały.Where(p=>p.Produkcja==null).SelectMany(p=>p.Palety).Sum(p=>p.Ilosc),
                    pozycja.Przydziały.Where(p => p.Produkcja != null && (p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone)).Sum(x=>x.Produkcja.Ilosc),
                    pozycja.Przydziały.SelectMany(p => p.Palety).Sum(p => p.IloscOdprawionaBezDokNULL),
                    (ilosc + zaznacz) == 0 ? 0 : (int)(ilosc_gotowe / (ilosc + zaznacz) * 100),
                    !Ustawienia.Handler.ParametryOgolne.IloscGotowaHarmonogramu ? (ilosc_ZZewnatrz + zaznacz_ZZewnatrz) == 0 ? 0 : (int)(ilosc_gotowe_ZZewnatrz / (ilosc_ZZewnatrz + zaznacz_ZZewnatrz) * 100) :
                        pozycja.Ilosc_Zlecenia <= 0 ? 0 :
                            (pozycja.Przydziały.Where(p => p.Produkcja != null && (p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone)).Sum(x=>x.Ilosc)
                            + pozycja.Przydziały.Where(p=>p.Produkcja == null).SelectMany(p=>p.Palety).Sum(p=>p.Ilosc)) / pozycja.Ilosc_Zlecenia * 100
                        ,
                    pozycja.Ilosc_Zlecenia <= 0 ? 0 :
                        (int)(pozycja.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany && p.Produkcja != null && p.Produkcja.StatusProdukcji == StatusProdukcji.Zaakceptowane).Sum(p => p.Ilosc) 
                        / pozycja.Ilosc_Zlecenia * 100)
                    });
                    // The node carries its position entity in Tag.
                    nod.Tag = pozycja;
                    // A position in none of the three cascade states keeps the default state
                    // image.
                    if (pozycja.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy) nod.StateImageIndex = 0;
                    if (pozycja.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.KaskadowyMozliwy) nod.StateImageIndex = 1;
                    if (pozycja.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.KaskadowyGotowy) nod.StateImageIndex = 2;

                    // The flag image is looked up by the position's own flag Id and is used for
                    // both normal and selected display.
                    nod.ImageIndex = (FlagaIdFlagaIndex[pozycja.FlagaWlasna_Id]);
                    nod.SelectImageIndex = (FlagaIdFlagaIndex[pozycja.FlagaWlasna_Id]);

                } // for

                bool new_ = false;
                // At this point only roots exist, and each one is passed with both progress maps
                // to DostawGalezie.
                foreach(TreeListNode nodek in f_zaleznosci.Nodes) {
                    if (DostawGalezie(nodek, SzczaowanePostepyProcentowePozycjiSQL, SzczaowanePostepyProcentoweGotowePozycjiSQL)) new_=true; // Tutaj w rekurencji wykonuje się wszystko
                }

                // Expanding after DostawGalezie has run on every root opens every level of the
                // tree.
                f_zaleznosci.ExpandAll();
                f_zaleznosci.OptionsView.ShowSummaryFooter = true;
                f_zaleznosci.Columns[4].SummaryFooterStrFormat = "{0:# ##0.000}";
                // The footer is shown, but columns 4 to 7 get only a number format and no
                // automatic summary.
                f_zaleznosci.Columns[4].SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.None;
                
                f_zaleznosci.Columns[5].SummaryFooterStrFormat = "{0:# ##0.000}";
                f_zaleznosci.Columns[5].SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.None;
                
                f_zaleznosci.Columns[6].SummaryFooterStrFormat = "{0:# ##0.000}";
                f_zaleznosci.Columns[6].SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.None;

                f_zaleznosci.Columns[7].SummaryFooterStrFormat = "{0:# ##0.000}";
                f_zaleznosci.Columns[7].SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.None;

                // Closes the wait form once the tree is built, and any failure here is ignored.
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }
            }
           
            #endregion


    } // class
} // namespace
