/*
 * Loads an Excel workbook of new semi-products and baskets, checks it, then matches each row
 * against ERP data and shows the results in two trees. The load handler opens the fifth and sixth
 * worksheets. It fills the form's shared pp and kk lists through NowyPolprodukt.Wczytaj and
 * NowyKosz.Wczytaj, lists problems in f_bledy and turns f_dalej off for each error found. The next
 * handler reads those same lists and attaches lookup results such as _TowarGT, _Norma and _CechaKh
 * to each item. It then builds f_polprodukty and f_wyroby, slides to the next panel and enables
 * f_importuj only if every required match succeeded, so f_wczytaj_Click must run before
 * f_dalej_Click.
 */
using adKontrolki;
using adWspolne;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;
using Produkcja.Interfejs.Kierownictwo.Stanowiska;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using tordeTo.Encje;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    public partial class F_Importer : Form
    {
        /// <summary>
        /// Asks for an .xlsx file; if the dialog is cancelled, f_dalej simply stays disabled. Each
        /// confirmed load clears f_bledy and resets the caption colour, so messages from an earlier
        /// load never mix with new ones.
        /// </summary>
        private void f_wczytaj_Click(object sender, EventArgs e)
        {
            // blokada guzika dalej
            f_dalej.Enabled = false;
            // Lets the disabled button repaint before the modal dialog opens.
            Application.DoEvents();

            // control file dialog z pliku excel
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Excel (*.xlsx)|*.xlsx";
            fileDialog.FilterIndex = 1;
            fileDialog.RestoreDirectory = true;
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // pokaz wait form
                try
                {
                    // Closes any wait form still visible before showing a new one; splash manager
                    // failures are swallowed so the wait form can never stop the load.
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();
                    var WaitForm = typeof(DemoWaitForm);
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, WaitForm, false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Wczytywanie arkusza");
                    // Pumps messages so the wait form appears before the blocking Excel work
                    // starts.
                    Application.DoEvents();
                }
                catch { }

                // wczytaj
                Microsoft.Office.Interop.Excel.Application excelApp = null;
                Microsoft.Office.Interop.Excel.Workbooks wbs = null;
                Microsoft.Office.Interop.Excel.Workbook wb = null;
                // pps holds the semi-product sheet and kks the basket sheet; all Excel objects
                // start null so the finally block can tell whether the workbook was opened.
                Microsoft.Office.Interop.Excel.Worksheet pps = null;
                Microsoft.Office.Interop.Excel.Worksheet kks = null;
                f_bledy.Items.Clear();
                // Blue caption means no error so far; every error path below switches it to red.
                adGrupa2.CaptionKolor = ZestawKolorow.Niebieski;
                Application.DoEvents();

                // wczytuj
                try
                {
                    // Excel
                    excelApp = new Microsoft.Office.Interop.Excel.Application();
                    wbs = excelApp.Workbooks;
                    wb = wbs.Open(fileDialog.FileName);
                    // Excel's Worksheets collection is 1-based, so these are the fifth and sixth
                    // sheets of the workbook.
                    pps = wb.Worksheets[5];
                    kks = wb.Worksheets[6];
                    // Enabled here, then turned off again by each failed check below.
                    f_dalej.Enabled = true;

                    // arkusz półproduktów
                    string[] bledy;
                    // Wczytaj fills the shared pp field from the sheet; on false its messages in
                    // bledy are shown as they are and the duplicate check is skipped.
                    if (!NowyPolprodukt.Wczytaj(out bledy, out pp, pps))
                    {
                        adGrupa2.CaptionKolor = ZestawKolorow.Czerwony_Kierownik;
                        f_bledy.Items.AddRange(bledy);
                        f_dalej.Enabled = false;
                    }
                    else
                    {
                        bool testpoprawnoscipp = true;
                        foreach (NowyPolprodukt pol in pp)
                        {
                            // Symbols compare trimmed and upper-cased, so " ab1" and "AB1" count
                            // as the same. Each occurrence of a repeated symbol reports its own
                            // message, e.g. a symbol present three times adds three lines.
                            if (pp.Count(p => p.Symbol.Trim().ToUpper() == pol.Symbol.Trim().ToUpper()) > 1)
                            {
                                testpoprawnoscipp = false;
                                f_bledy.Items.Add("Nowe półprodukty - Błąd symbol: " + pol.Symbol.Trim().ToUpper() + " powtarza się na arkuszu");
                                adGrupa2.CaptionKolor = ZestawKolorow.Czerwony_Kierownik;
                                f_dalej.Enabled = false;
                            }
                        }

                        // The ok line is added only when no duplicate was found.
                        if (testpoprawnoscipp) f_bledy.Items.Add("Arkusz półproduktów - ok");
                    }

                    // wyroby gotowe
                    f_bledy.Items.Add("==========================================================");
                    // Same flow as for pp, applied to the basket sheet and the shared kk field;
                    // the bledy variable is reused.
                    if (!NowyKosz.Wczytaj(out bledy, out kk, kks))
                    {
                        adGrupa2.CaptionKolor = ZestawKolorow.Czerwony_Kierownik;
                        f_bledy.Items.AddRange(bledy);
                        f_dalej.Enabled = false;
                    }
                    else
                    {
                        bool testpoprawnosciwg = true;
                        foreach (NowyKosz kosz in kk)
                        {
                            if (kk.Count(k => k.Symbol.Trim().ToUpper() == kosz.Symbol.Trim().ToUpper()) > 1)
                            {
                                testpoprawnosciwg = false;
                                f_bledy.Items.Add("Nowe wyroby gotowe - Błąd symbol: " + kosz.Symbol.Trim().ToUpper() + " powtarza się na arkuszu");
                                adGrupa2.CaptionKolor = ZestawKolorow.Czerwony_Kierownik;
                                f_dalej.Enabled = false;
                            }
                        }
                        if (testpoprawnosciwg) f_bledy.Items.Add("Arkusz koszy - ok");
                    }

                    // rozjebki nakatwierdzone
                    // symbole w pp które znajdują się w wg
                    foreach (NowyPolprodukt pol in pp)
                    {
                        // A symbol must not be both a new semi-product and a new basket; this loop
                        // and the next report each clash from both sides, so one shared symbol
                        // gives two messages.
                        if (kk.Count(k => k.Symbol.Trim().ToUpper() == pol.Symbol.Trim().ToUpper()) > 0)
                        {
                            f_bledy.Items.Add("Nowe półprodukty - Błąd symbol: " + pol.Symbol.Trim().ToUpper() + " powtarza się na arkuszu nowych wyrobów gotowych");
                            adGrupa2.CaptionKolor = ZestawKolorow.Czerwony_Kierownik;
                            f_dalej.Enabled = false;
                        }
                    }

                    // symbole w wg które znajdują się w pp
                    foreach (NowyKosz kosz in kk)
                    {
                        if (pp.Count(p => p.Symbol.Trim().ToUpper() == kosz.Symbol.Trim().ToUpper()) > 0)
                        {
                            f_bledy.Items.Add("Nowe wyroby gotowe - Błąd symbol: " + kosz.Symbol.Trim().ToUpper() + " powtarza się na arkuszu nowych półproduktów");
                            adGrupa2.CaptionKolor = ZestawKolorow.Czerwony_Kierownik;
                            f_dalej.Enabled = false;
                        }
                    }
                }
                catch (Exception exg)
                {
                    // An exception from opening or reading the workbook is shown to the user; the
                    // lists and button state keep whatever was set before it was thrown.
                    MessageBox.Show("Błąd: " + exg.Message);
                }
                finally
                {
                    // hide wait form
                    try { if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); } catch { }

                    // close excel
                    if (wb != null)
                    {
                        // Closes the workbook without saving and quits Excel; errors here are
                        // swallowed so cleanup cannot replace the load result.
                        try
                        {
                            // close excel
                            wb.Close(false);
                            excelApp.Quit();
                        }
                        catch { }
                    }
                }
                
            }
        }
        /// <summary>
        /// Works on the pp and kk lists filled by f_wczytaj_Click, matching every row against ERP
        /// data and rebuilding both trees from scratch.
        /// </summary>
        private void f_dalej_Click(object sender, EventArgs e)
        {
            // pokaz wait form
            try
            {
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();
                var WaitForm = typeof(DemoWaitForm);
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, WaitForm, false, false);
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Weryfikacja danych");
                Application.DoEvents();
            }
            catch { }
        
            // tablice
            var Baza = Program.BazaMagazyn;
            string blad;
            ICechaKontrahentaERP[] ck;
            ISlownikWlasnyERP[] sw;
            ICechaTowaruERP[] ct;
            ITowarERP[] s, kkPP, kkWG;

            // klienci, towary, atrybuty, cechy
            Baza.CechyKontrahenta.PobierzCechyKontrahentow(out ck, out blad);
            Baza.SlownikiWlasne.PobierzSlownikiWlasne(out sw, out blad);
            Baza.CechyTowaru.PobierzCechyTowarow(out ct, out blad);
            Baza.Towary.PobierzTowary(out s,out blad, RodzajTowaruERP.Surowiec, 3);
            Baza.Towary.PobierzTowary(out kkPP, out blad, RodzajTowaruERP.KompletNajwyzszegoPoziomu, 15);
            Baza.Towary.PobierzTowary(out kkWG, out blad, RodzajTowaruERP.KompletNajwyzszegoPoziomu, 6);

            // komponenty
            List<ITowarERP> listaKomponenty = new List<ITowarERP>();
            listaKomponenty.AddRange(kkPP);
            listaKomponenty.AddRange(kkWG);
            // kkPP is replaced by the combination of both complete-item lists, so every later
            // component lookup through kkPP searches both sets.
            kkPP = listaKomponenty.ToArray();

            // poprawny import
            bool poprawnyImport = true;

            #region weryfikacja i prezentuj polprodukty

            f_polprodukty.Nodes.Clear();
            // Each semi-product is enriched in place; any failed required match clears
            // poprawnyImport, which decides at the end whether f_importuj is enabled.
            foreach (NowyPolprodukt pol in pp)
            {
                // towar
                if (Baza.Towary.PobierzTowarWgSymbol(out ITowarERP t, out blad, pol.Symbol.Trim()))
                {
                    // The symbol already exists in ERP. It is accepted only when its group id is
                    // 15, in which case the current norm is attached if there is one; any other
                    // group blocks the import.
                    pol._TowarGT = t;
                    // czy ma norme
                    if (t.GrupaTowaru_Id == 15)
                    {
                        // Takes the first norm returned; with none found the item simply has no
                        // norm and the import is still allowed.
                        if (adBazaProdukcja.Encje.NormaProdukcji.Wczytaj_WgIdTwAktualna(out adBazaProdukcja.Encje.NormaProdukcji[] norma, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, t.Id, true) && norma.Count() > 0) pol._Norma = norma.First();
                        else pol._Norma = null;
                    }
                    else
                    {
                        pol._Norma = null;
                        poprawnyImport = false;
                    }
                }
                else
                {
                    // A symbol not yet in ERP is not an error; only _TowarGT and _Norma stay
                    // empty.
                    pol._TowarGT = null;
                    pol._Norma = null;                    
                }

                // klient
                if (ck.Count(c => c.Nazwa.Trim().ToUpper() == pol.Klient.Trim().ToUpper()) > 0) pol._CechaKh = ck.First(c => c.Nazwa.Trim().ToUpper() == pol.Klient.Trim().ToUpper());
                else
                {
                    // The client name must match a contractor feature name (trimmed,
                    // case-insensitive); without a match the import is blocked.
                    pol._CechaKh = null;
                    poprawnyImport = false;
                }

                // surowiec
                if (s.Count(s1 => s1.Symbol.Trim().ToUpper() == pol.SymbolSurowca.Trim().ToUpper()) > 0) pol._Surowiec = s.First(s1 => s1.Symbol.Trim().ToUpper() == pol.SymbolSurowca.Trim().ToUpper());
                else
                {
                    // Same rule for the raw-material symbol, matched against the list s.
                    pol._Surowiec = null;
                    poprawnyImport = false;
                }

                // dodaj do prezentacji
                var n = f_polprodukty.Nodes.Add(pol.Symbol, pol.Nazwa, pol._CechaKh == null ? pol.Klient : pol._CechaKh.Nazwa, pol.Opis, pol.Jm, pol.WagaZRysunku, pol.Dlugosc > 0 ? pol.Dlugosc.NaDecimalN():null, pol.Masowy == true ? "Tak":"Nie", 
                    pol.SymbolSurowca.Trim().ToUpper(), new TimeSpan(0,pol.Przezbrojenie,0),new TimeSpan(0,pol.Sprzatanie,0),new TimeSpan(0,0,pol.CzasProdukcjiSekundy));
                // The node keeps the enriched object in Tag. An unmatched client shows the sheet
                // text, and a length of 0 or less shows as empty. Minutes and seconds become
                // TimeSpan values: Przezbrojenie 90 shows as 01:30:00 and CzasProdukcjiSekundy 75
                // as 00:01:15.
                n.Tag = pol;

                // One child row per semi-product shows its raw material, falling back to the sheet
                // symbol with an empty name when unmatched, and the real weight to three decimals.
                var sn = n.Nodes.Add(pol._Surowiec == null ? pol.SymbolSurowca : pol._Surowiec.Symbol, pol._Surowiec == null ? "" : pol._Surowiec.Nazwa, pol.WagaRzeczywista.ToString("0.000"));
            }
            f_polprodukty.ExpandAll();
            #endregion

            #region weryfikacja i prezentuj kosze

            // Baskets follow the same pattern, with group id 2 instead of 15 and extra lookups.
            f_wyroby.Nodes.Clear();
            foreach (NowyKosz kosz in kk)
            {
                // towar
                if (Baza.Towary.PobierzTowarWgSymbol(out ITowarERP t, out blad, kosz.Symbol.Trim()))
                {
                    kosz._TowarGT = t;
                    // czy ma norme
                    if (t.GrupaTowaru_Id == 2)
                    {
                        if (adBazaProdukcja.Encje.NormaProdukcji.Wczytaj_WgIdTwAktualna(out adBazaProdukcja.Encje.NormaProdukcji[] norma, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, t.Id, true) && norma.Count() > 0)
                        {
                            // The norm variant depends on MEP: true picks the first variant named
                            // SPAWANIE and false the first named LINIA (trimmed,
                            // case-insensitive). With no such variant, _Norma stays null without
                            // blocking the import.
                            kosz._Norma = null;
                            if(kosz.MEP == true && norma.Count(c => c.WariantNazwa.Trim().ToUpper() == "SPAWANIE") > 0) kosz._Norma = norma.First(c => c.WariantNazwa.Trim().ToUpper() == "SPAWANIE");
                            if (kosz.MEP == false && norma.Count(c => c.WariantNazwa.Trim().ToUpper() == "LINIA") > 0) kosz._Norma = norma.First(c => c.WariantNazwa.Trim().ToUpper() == "LINIA");
                        }
                        else kosz._Norma = null;
                    }
                    else
                    {
                        kosz._Norma = null;
                        poprawnyImport = false;
                    }
                }
                else
                {
                    // As with semi-products, a basket symbol missing from ERP is not an error.
                    kosz._TowarGT = null;
                    kosz._Norma = null;
                }

                // klient
                if (ck.Count(c => c.Nazwa.Trim().ToUpper() == kosz.Klient.Trim().ToUpper()) > 0) kosz._CechaKh = ck.First(c => c.Nazwa.Trim().ToUpper() == kosz.Klient.Trim().ToUpper());
                else
                {
                    // Same client rule as for semi-products: no match blocks the import.
                    kosz._CechaKh = null;
                    poprawnyImport = false;
                }

                // LastFall
                if (sw.Count(l => l.Nazwa.Trim().ToUpper() == kosz.LastFall.Trim().ToUpper()) > 0) kosz._LastFall = sw.First(l => l.Nazwa.Trim().ToUpper() == kosz.LastFall.Trim().ToUpper());
                else
                {
                    // LastFall and the project type are optional: an unmatched value only leaves
                    // the field null and poprawnyImport untouched.
                    kosz._LastFall = null;
                }

                // typ projektu
                if (ct.Count(cecha => cecha.Nazwa.Trim().ToUpper() == ("Typ Projektu: " + kosz.TypProjektu).Trim().ToUpper()) > 0) kosz._TypProjektu = ct.First(cecha => cecha.Nazwa.Trim().ToUpper() == ("Typ Projektu: " + kosz.TypProjektu).Trim().ToUpper());
                else
                {
                    // The project type is matched against the product feature named "Typ Projektu:
                    // " plus the sheet value, e.g. value x looks for "TYP PROJEKTU: X" after
                    // upper-casing.
                    kosz._TypProjektu = null;
                }


                // komponenty
                foreach (Tuple2<string, string, decimal, ITowarERP> skl in kosz.Skladniki)
                {
                    // Components of an MEP basket may only be complete items from the combined
                    // kkPP list; other baskets may also use raw materials from s.
                    if (kosz.MEP == true)
                    {
                        if (kkPP.Count(s1 => s1.Symbol.Trim().ToUpper() == skl.Item2.Trim().ToUpper()) > 0) skl.Item4 = kkPP.First(s1 => s1.Symbol.Trim().ToUpper() == skl.Item2.Trim().ToUpper());
                        else
                        {
                            skl.Item4 = null;
                            // An unmatched component is still allowed when its symbol is one of
                            // the new semi-products on the sheet; this test trims but compares
                            // case-sensitively.
                            if (pp.Count(p => p.Symbol.Trim() == skl.Item2.Trim()) == 0) poprawnyImport = false;
                        }
                    }
                    else
                    {
                        // The union with s is built twice, once for the test and once for picking
                        // the match.
                        if (kkPP.Union(s).Count(s1 => s1.Symbol.Trim().ToUpper() == skl.Item2.Trim().ToUpper()) > 0) skl.Item4 = kkPP.Union(s).First(s1 => s1.Symbol.Trim().ToUpper() == skl.Item2.Trim().ToUpper());
                        else
                        {
                            skl.Item4 = null;
                            if (pp.Count(p => p.Symbol.Trim() == skl.Item2.Trim()) == 0) poprawnyImport = false;
                        }


                    }
                }

                // dodaj do prezentacji
                var n = f_wyroby.Nodes.Add(kosz.Symbol, kosz.Nazwa, kosz._CechaKh == null? kosz.Klient : kosz._CechaKh.Nazwa, kosz._TypProjektu == null ? kosz.TypProjektu : kosz._TypProjektu.Nazwa.Replace("Typ Projektu: ",""),
                    kosz.SymbolUKlienta, kosz.Wysokosc, kosz._LastFall == null ? kosz.LastFall : kosz._LastFall.Nazwa, kosz.MetrowTira, kosz.IloscWPaczce, kosz.IloscPalet, kosz.WysokoscPaczki, 
                    new TimeSpan(0, kosz.Szykowanie, 0), new TimeSpan(0, kosz.Sprzatanie, 0), new TimeSpan(0, 0, (int) kosz.CzasProdukcjiSekundy), kosz.Uwagi, kosz.MEP == true ? "MEP" : "Linia", kosz.Masa);
                // Node columns show matched names where found and the project type without its
                // prefix. MEP shows as "MEP" or "Linia", and the production seconds are cast to
                // int before becoming a TimeSpan.
                n.Tag = kosz;

                // Each component becomes a child row whose Tag holds the tuple. It uses the ERP
                // symbol and name when Item4 was matched and the sheet's Item2 and Item1
                // otherwise; Item3 is shown to three decimals.
                foreach (Tuple2<string, string, decimal, ITowarERP> skl in kosz.Skladniki)
                {
                    var sk = n.Nodes.Add(skl.Item4 == null ? skl.Item2 : skl.Item4.Symbol, skl.Item4 == null ? skl.Item1 : skl.Item4.Nazwa, skl.Item3.ToString("0.000"));
                    sk.Tag = skl;
                }
                
            }
            f_wyroby.ExpandAll();

            #endregion

            // Moves the slider panel to its second page to show the results.
            adSliderPanel1.SlideTo(1);

            // wait form
            try { if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); } catch { }

            // Enabled only if every required match above succeeded.
            f_importuj.Enabled = poprawnyImport;
        }
    }
}
