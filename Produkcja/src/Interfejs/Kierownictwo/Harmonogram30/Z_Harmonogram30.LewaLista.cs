/*
 * Rebuilds the left-hand order tree for the selected tab, behind a wait form that is closed again
 * at the end. A brigadier with own-schedule access and at most one workstation gets a flat list
 * straight from generatorBloczkow. Everyone else gets one root node per brigadier workstation,
 * chosen by role, hall settings and the brigade filter, with that workstation's orders loaded
 * beneath it. Tab one groups by product and drops entries failing the deadline filter, tab two
 * groups by term, and tab three groups by order after refilling the ZP, ZK and contractor filters.
 * After each rebuild the first column is sorted ascending and the selection handler is called so
 * dependent views follow the new content.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataRow = System.Data.DataRow;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    /// <summary>
    /// GŁÓWNY WIDOK HARMONOGRAMU ZLECEŃ PRODUKCYJNYCH
    /// </summary>
    public partial class Z_Harmonogram30 : UserControl, IZakladkaNV
    {
        #region METODY - ZLECENIA
        /// <summary>
        /// odNowa is passed on as the reload flag only in the single-brigadier branch and in tab
        /// three's tree pass; zaznaczenie is handed to the loaders unchanged.
        /// </summary>
        private void ZaladujLewaListe(bool odNowa = false, adBazaProdukcja.Encje.PozycjaZlecenia zaznaczenie = null)
        {
            // Failures while showing the wait form are swallowed so the list is still rebuilt
            // without it.
            try
            {
                try
                {
                    // Any wait form that is already visible is closed first, so that only one is
                    // open when the new one is shown.
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
                }
                catch { }

                var x = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                SplashScreenManager.ShowForm(this, x, false, false);
                SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                SplashScreenManager.Default.SetWaitFormDescription("Odświeżanie listy zleceń");
            }
            catch { }

            // This branch needs all three conditions: brigadier role, own-schedule access and no
            // more than one assigned workstation. Otherwise the per-workstation tree below is
            // built.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista && Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == UstawieniaProdukcja.DostepDoHarmonogramow.Własny && Ustawienia.Handler.WybranyUzytkownikStanowisko.Count() <= 1)
            #region BRYGADZISTA
            {
                if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
                {
                    var lista = generatorBloczkow.AktywneZleceniaWgTowaru(odNowa);
                    // The top visible index is read before ClearNodes empties the tree and is
                    // passed to the loader along with the selection.
                    var topVisibleNodeIndex = f_zlecenia.TopVisibleNodeIndex;
                    f_zlecenia.BeginUpdate();
                    f_zlecenia.ClearNodes();

                    // Each group's list is pruned in place of entries whose Item2 fails
                    // CzyNaTermin for the chosen deadline option; with no option selected, null is
                    // passed as the deadline.
                    foreach (var x in lista)
                        x.Value.RemoveAll(p => CzyNaTermin(p.Item2, (NaTermin?)f_filtrDoTerminu.WybranaOpcja?.Wartosc) == false);

                    ZaladujZlecenia(f_zlecenia.Nodes, lista, zaznaczenie, topVisibleNodeIndex);
                    f_zlecenia.Columns[0].SortOrder = SortOrder.Ascending;
                    f_zlecenia.EndUpdate();
                    // Called by hand with null event args so everything tied to the selection is
                    // refreshed after the nodes were replaced.
                    f_zlecenia_SelectionChanged(f_zlecenia, null);
                }

                if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
                {
                    var lista = generatorBloczkow.AktywneZleceniaWgTerminu(odNowa);

                    var topVisibleNodeIndex = f_zlecenia.TopVisibleNodeIndex;
                    f_zlecenia2.BeginUpdate();
                    f_zlecenia2.ClearNodes();
                    ZaladujZlecenia2(f_zlecenia2.Nodes, lista, zaznaczenie, topVisibleNodeIndex);
                    f_zlecenia2.Columns[0].SortOrder = SortOrder.Ascending;
                    f_zlecenia2.EndUpdate();
                    f_zlecenia_SelectionChanged(f_zlecenia2, null);
                }

                if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
                {
                    var lista = generatorBloczkow.AktywneZleceniaWgZlecenia(odNowa);

                    // The ZP number is the trimmed text before the first '-' in Item2, and the ZK
                    // number is the text after it, taken only when a '-' exists. For example "123
                    // - 45" yields "123" and "45", and "1-2-3" yields "1" and "2". Contractor
                    // names are taken only where both the contractor and its address are set.
                    ZaladujFiltryZPZKKH(
                        lista.SelectMany(p => p.Value).Select(p => p.Item2.Split('-')[0].Trim()).ToArray(),
                        lista.SelectMany(p => p.Value).Where(p => p.Item2.Contains('-')).Select(p => p.Item2.Split('-')[1].Trim()).ToArray(),
                        lista.SelectMany(p => p.Value).Select(x => x.Item1).Where(x => x.Zlecenie.Kontrahent != null && x.Zlecenie.Kontrahent.AdresSiedziby != null).Select(x => x.Zlecenie.Kontrahent.AdresSiedziby.PelnaNazwa).ToArray()
                    );

                    var topVisibleNodeIndex = f_zlecenia.TopVisibleNodeIndex;
                    f_zlecenia3.BeginUpdate();
                    f_zlecenia3.ClearNodes();
                    ZaladujZlecenia3(f_zlecenia3.Nodes, lista, zaznaczenie, topVisibleNodeIndex);
                    f_zlecenia3.Columns[0].SortOrder = SortOrder.Ascending;
                    f_zlecenia3.EndUpdate();
                    f_zlecenia_SelectionChanged(f_zlecenia3, null);
                }
            }
            #endregion
            else
            {
                // All workstations are loaded from the three databases, then only brigadier
                // workstations with an assigned user are kept.
                Stanowisko.Wczytaj_Wszystkie(out Stanowisko[] s, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                s = s.Where(p => p.Rola == Rola.Brygadzista && p.Użytkownik != null).ToArray();

                if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista)
                {
                    // Without own-schedule access the workstation must also have a parent. In both
                    // cases it must be one that WybranyUzytkownikStanowiska reports as the user's.
                    if (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) != UstawieniaProdukcja.DostepDoHarmonogramow.Własny)
                        s = s.Where(p => p.Rola == Rola.Brygadzista
                        && p.Użytkownik != null
                        && p.Ojciec != null
                        && Ustawienia.Handler.WybranyUzytkownikStanowiska(p.Id)).ToArray();
                    else
                        s = s.Where(p => p.Rola == Rola.Brygadzista
                        && p.Użytkownik != null
                        && Ustawienia.Handler.WybranyUzytkownikStanowiska(p.Id)).ToArray();

                }

                // For any brigadier the set is narrowed again to workstations whose parent is the
                // user's first assigned workstation, so that list needs at least one entry.
                if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista)
                {
                    // ograniczenia co do drzewka POW - sam stanowisko hala
                    s = s.Where(p => p.Rola == Rola.Brygadzista && p.Użytkownik != null && p.Ojciec != null && p.Ojciec_Id == Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Id).ToArray();
                }

                if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik)
                {
                    // Unless the hall restriction is lifted in settings, a worker sees only
                    // brigadier workstations in the worker's own hall.
                    if (Ustawienia.Handler.ParametryZaopatrzenie.ZniesOgraniczeniaHal == false)
                    {
                        s = s.Where(p => p.Rola == Rola.Brygadzista
                        && p.Użytkownik != null
                        && p.Hala_Id == Ustawienia.Handler.WybranyUżytkownik.Hala_Id).ToArray();
                    }
                    else
                    {
                        s = s.Where(p => p.Rola == Rola.Brygadzista
                       && p.Użytkownik != null).ToArray();
                    }
                }

                if ((Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik)||
                    (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Szef) ||
                    (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik )
                    )
                {
                    //zniesienie ograniczeń dla brygady dla konfkecjonera i administratora 
                    s = s.Where(p => p.Rola == Rola.Brygadzista
                        && p.Użytkownik != null).ToArray();
                }

                // z filatra
                if (f_filtrBrygady.WybranaOpcja != null && f_filtrBrygady.WybranaOpcja.Wartosc != null)
                {
                    // The brigade filter may hold a single workstation, matched by Id, or a hall,
                    // matching every workstation in it; values of any other type leave the set
                    // unchanged.
                    if (f_filtrBrygady.WybranaOpcja.Wartosc is Stanowisko)
                        s = s.Where(p => p.Id == ((Stanowisko)f_filtrBrygady.WybranaOpcja.Wartosc).Id).ToArray();

                    if (f_filtrBrygady.WybranaOpcja.Wartosc is adBazaProdukcja.Encje.Hala)
                        s = s.Where(p => p.Hala_Id == ((adBazaProdukcja.Encje.Hala)f_filtrBrygady.WybranaOpcja.Wartosc).Id).ToArray();
                }

                if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
                {
                    var topVisibleNodeIndex = f_zlecenia.TopVisibleNodeIndex;
                    f_zlecenia.BeginUpdate();
                    f_zlecenia.ClearNodes();

                    foreach (var x in s)
                    {
                        // Each workstation's list is requested with reload set to true, whatever
                        // odNowa was.
                        var lista = generatorBloczkow.AktywneZleceniaWgTowaru(true, x);

                        // The root node shows the workstation name and its users joined with ", ",
                        // with a blank second column. Its Tag holds the workstation.
                        var n = f_zlecenia.Nodes.Add(new object[] { $"Brygadzista [{x.Nazwa}]: {String.Join(", ", x.Uzytkownicy.Select(b => b))}", " "});
                        n.Tag = x;
                        foreach (var x1 in lista)
                            x1.Value.RemoveAll(p => CzyNaTermin(p.Item2, (NaTermin?)f_filtrDoTerminu.WybranaOpcja?.Wartosc) == false);

                        ZaladujZlecenia(n.Nodes, lista, zaznaczenie, topVisibleNodeIndex);
                        // Root nodes are expanded so each workstation's orders are visible
                        // immediately.
                        n.Expanded = true;
                    }

                    f_zlecenia.Columns[0].SortOrder = SortOrder.Ascending;
                    f_zlecenia.EndUpdate();
                    f_zlecenia_SelectionChanged(f_zlecenia, null);
                }

                if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
                {
                    var topVisibleNodeIndex = f_zlecenia.TopVisibleNodeIndex;
                    f_zlecenia2.BeginUpdate();
                    f_zlecenia2.ClearNodes();

                    foreach (var x in s)
                    {
                        // The term view applies no deadline pruning; orders go into
                        // ZaladujZlecenia2 as returned.
                        var lista = generatorBloczkow.AktywneZleceniaWgTerminu(true, x);
                        var n = f_zlecenia2.Nodes.Add(new object[] { $"Brygadzista [{x.Nazwa}]: {String.Join(", ", x.Uzytkownicy.Select(b => b))}", " " });
                        n.Tag = x;
                        ZaladujZlecenia2(n.Nodes, lista, zaznaczenie, topVisibleNodeIndex);
                        n.Expanded = true;
                    }

                    f_zlecenia2.Columns[0].SortOrder = SortOrder.Ascending;
                    f_zlecenia2.EndUpdate();
                    f_zlecenia_SelectionChanged(f_zlecenia2, null);
                }

                if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
                {
                    var topVisibleNodeIndex = f_zlecenia.TopVisibleNodeIndex;
                    f_zlecenia3.BeginUpdate();
                    f_zlecenia3.ClearNodes();

                    // The filter values of all workstations are gathered in a first pass so
                    // ZaladujFiltryZPZKKH is called once with the combined lists.
                    var numeryZP = new List<string>();
                    var numeryZK = new List<string>();
                    var kontrahenci = new List<string>();

                    foreach (var st in s)
                    {
                        var lista = generatorBloczkow.AktywneZleceniaWgZlecenia(true, st);
                        numeryZP.AddRange(lista.SelectMany(p => p.Value).Select(p => p.Item2.Split('-')[0].Trim()).ToArray());
                        numeryZK.AddRange(lista.SelectMany(p => p.Value).Where(p => p.Item2.Contains('-')).Select(p => p.Item2.Split('-')[1].Trim()).ToArray());
                        // Unlike the flat branch, the contractor is looked up through
                        // generatorBloczkow.buffor by order and contractor Id rather than through
                        // navigation properties. Rows whose contractor or address is missing are
                        // skipped.
                        kontrahenci.AddRange(lista.SelectMany(p => p.Value).Select(x => x.Item1).Where(x => generatorBloczkow.buffor.GetKontrahentGT(generatorBloczkow.buffor.GetZlecenie(x.Zlecenie_Id).Kontrahent_Id) != null && generatorBloczkow.buffor.GetKontrahentGT(generatorBloczkow.buffor.GetZlecenie(x.Zlecenie_Id).Kontrahent_Id).AdresSiedziby != null).Select(x => generatorBloczkow.buffor.GetKontrahentGT(generatorBloczkow.buffor.GetZlecenie(x.Zlecenie_Id).Kontrahent_Id).AdresSiedziby.PelnaNazwa).ToArray());
                    }

                    ZaladujFiltryZPZKKH(numeryZP.ToArray(), numeryZK.ToArray(), kontrahenci.ToArray());


                    foreach (var x in s)
                    {
                        // The second pass, which builds the tree, requests each list with reload
                        // set to false, after the first pass requested it with true.
                        var lista = generatorBloczkow.AktywneZleceniaWgZlecenia(false, x);
                        var n = f_zlecenia3.Nodes.Add(new object[] { $"Brygadzista [{x.Nazwa}]: {String.Join(", ", x.Uzytkownicy.Select(b => b))}", " " });
                        n.Tag = x;
                        ZaladujZlecenia3(n.Nodes, lista, zaznaczenie, topVisibleNodeIndex);
                        n.Expanded = true;
                    }

                    f_zlecenia3.Columns[0].SortOrder = SortOrder.Ascending;
                    f_zlecenia3.EndUpdate();
                    f_zlecenia_SelectionChanged(f_zlecenia3, null);
                }
            }
            // The wait form is closed at the end, with any error during closing ignored.
            try
            {
                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
            }
            catch { }

        }
        #endregion
    }
}
