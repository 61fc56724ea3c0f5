/*
 * Exports the measurement data of one production order to a new Excel workbook that is left open
 * and visible for the user. It loads the order, gathers the order's assignments whose production
 * norm has a measurement card, and groups them by norm. Each norm gets its own sheet: seven fixed
 * columns, then one column per active measured field. Each active measurement of each assignment
 * in that group becomes one row. A DevExpress wait form is shown during the work and closed again
 * on every exit path, including exceptions, which still reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using adWspolne;

namespace Produkcja.Interfejs.Kierownictwo.Raporty
{
    public static class R_ZrzutPomiarow
    {
        /// <summary>
        /// Runs on the caller's UI thread; form only owns the wait form. Nothing is produced when
        /// the order fails to load or has no assignment with a measurement card.
        /// </summary>
        public static void ZrzucPomiaryZlecenia(int zlecenieId, string sciezka, Form form)
        {
            // Holds 1, the value compared against a checkbox field's WartoscN to mean ticked.
            int ws = 1;
            try
            {
                try
                {
                    // Closes any splash form already on screen, because SplashScreenManager shows
                    // one form at a time; errors here are swallowed.
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch
                {
                    // ignored
                }
                var type = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                // Any failure to show or label the wait form is ignored, so the export still runs
                // without it.
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(form, type, false, false);
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Generowanie pliku");
            }
            catch
            {
                // ignored
            }
            adBazaProdukcja.Encje.Zlecenie z = null;
            try
            {
                // Wczytaj fills z and returns false when the order cannot be loaded; in that case
                // the method does nothing more.
                if (adBazaProdukcja.Encje.Zlecenie.Wczytaj(out z, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, zlecenieId, false))
                {
                    // Keeps only assignments whose norm and measurement card are both set, so
                    // later code can dereference NormaProdukcji.KartaPomiarowa without checks.
                    adBazaProdukcja.Encje.Przydział[] przydzialy = z.Pozycje.SelectMany(x => x.Przydziały).Where(x => x.NormaProdukcji != null && x.NormaProdukcji.KartaPomiarowa != null).ToArray();
                    IEnumerable<IGrouping<int, adBazaProdukcja.Encje.Przydział>> grupy = przydzialy.GroupBy(x => x.NormaProdukcji_Id);
                    // With no qualifying group, Excel is never started.
                    if (grupy.Count() > 0)
                    {
                        Microsoft.Office.Interop.Excel.Application Excel2007 = new Microsoft.Office.Interop.Excel.Application();
                        Microsoft.Office.Interop.Excel.Workbook wb = Excel2007.Workbooks.Add(XlSheetType.xlWorksheet);

                        // One worksheet per norm, handled in ascending norm id; the norm data is
                        // taken from the group's first assignment, since all share it.
                        foreach (IGrouping<int, adBazaProdukcja.Encje.Przydział> g in grupy.OrderBy(x => x.Key))
                        {
                            adBazaProdukcja.Encje.NormaProdukcji np = g.First().NormaProdukcji;
                            Microsoft.Office.Interop.Excel.Worksheet ws2 = wb.Sheets.Add();
                            // Excel throws if a symbol is not a valid sheet name, for example a
                            // duplicate or one over 31 characters; the exception leaves through
                            // the finally block.
                            ws2.Name = np.Symbol;
                            ws2.Cells[1, 1] = "Symbol";
                            ws2.Cells[1, 1].Font.Bold = true;
                            ws2.Cells[1, 2] = "Przydział";
                            ws2.Cells[1, 2].Font.Bold = true;
                            ws2.Cells[1, 3] = "Uwaga przydziału";
                            ws2.Cells[1, 3].Font.Bold = true;
                            ws2.Cells[1, 4] = "Data pomiaru";
                            ws2.Cells[1, 4].Font.Bold = true;
                            ws2.Cells[1, 5] = "Stanowisko";
                            ws2.Cells[1, 5].Font.Bold = true;
                            ws2.Cells[1, 6] = "Pracownik";
                            ws2.Cells[1, 6].Font.Bold = true;
                            ws2.Cells[1, 7] = "Uwagi";
                            ws2.Cells[1, 7].Font.Bold = true;
                            // Measured fields start at column 8, after the seven fixed headers;
                            // three fields take columns 8, 9 and 10.
                            int ile = 8;
                            //Nagłówki kolumn
                            foreach (adBazaProdukcja.Encje.PoleWlasne pol in np.KartaPomiarowa.DefinicjaPol.Pola.Where(p => p.Aktywne && np.PolaDoPomiaru.Any(q => q.NumerPola == p.Index)).OrderBy(x => x.Kolejnosc))
                            {
                                // Numeric kinds with a non-blank suffix get it in brackets, so a
                                // field "Length" with suffix "mm" is headed "Length (mm)".
                                ws2.Cells[1, ile] = pol.Nazwa + (((pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.Liczba || pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.SlownikSQL_Liczba || pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.Liczba || pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.WynikMath_Liczba || pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.Liczba) && pol.Sufix().Trim() != "") ? " (" + pol.Sufix().Trim() + ")" : "");
                                ws2.Cells[1, ile].Font.Bold = true;
                                ile++;
                            }
                            int row = 2;
                            //Dane
                            foreach (adBazaProdukcja.Encje.Przydział p in g.OrderBy(x => x.PozycjaZlecenia_Id).ThenBy(x => x.Id))
                            {
                                // Each active measurement is one row, ordered by creation time
                                // within assignments ordered by order item then id; assignments
                                // with 3 and 2 measurements fill rows 2 to 6.
                                foreach (adBazaProdukcja.Encje.Pomiar po in p.Pomiary.Where(x => x.Aktywny).OrderBy(x => x.DataUtworzenia))
                                {
                                    ws2.Cells[row, 1] = p.PozycjaZlecenia.TowarGT.Symbol;
                                    ws2.Cells[row, 2] = p.ToString();
                                    ws2.Cells[row, 3] = p.DodatkoweInfo.ToString();
                                    // Writing through Value keeps the cell a real date rather than
                                    // text.
                                    ws2.Cells[row, 4].Value = po.DataUtworzenia;
                                    ws2.Cells[row, 5] = po.Stanowisko.Nazwa;
                                    ws2.Cells[row, 6] = po.Raportujacy.ToString();
                                    ws2.Cells[row, 7] = po.Uwagi;
                                    // Resets the column so every row's fields line up with the
                                    // headers above.
                                    ile = 8;
                                    // Must use the same filter and ordering as the header loop, or
                                    // values land under the wrong headers.
                                    foreach (adBazaProdukcja.Encje.PoleWlasne pol in np.KartaPomiarowa.DefinicjaPol.Pola.Where(pw => pw.Aktywne && np.PolaDoPomiaru.Any(q => q.NumerPola == pw.Index)).OrderBy(x => x.Kolejnosc))
                                    {
                                        // First throws InvalidOperationException when a
                                        // measurement lacks a value entry for a measured field.
                                        adBazaProdukcja.Encje.PoleWlasneObiektu pow = po.PolaWlasne.Pola.First(x => x.Index == pol.Index);

                                        if (pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.Tekst || pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.Tekst || pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.Tekst || pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.SlownikSQL_Tekst)
                                        {
                                            // Null values leave the cell blank.
                                            if (pow.WartoscS != null) ws2.Cells[row, ile] = pow.WartoscS.NaString();
                                        }
                                        if (pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.Liczba || pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.Liczba || pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.Liczba || pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.SlownikSQL_Liczba || pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.WynikMath_Liczba)
                                        {
                                            // Numeric values are stored as numbers so Excel can
                                            // calculate with them.
                                            if (pow.WartoscN != null) ws2.Cells[row, ile].Value = pow.WartoscN.Value;
                                        }
                                        if (pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.Data || pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.Data || pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.Data || pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.SlownikSQL_Data)
                                        {
                                            if (pow.WartoscD != null) ws2.Cells[row, ile].Value = pow.WartoscD.Value;
                                        }
                                        // A checkbox writes Par_False for 0 and Par_True for 1.
                                        // When both labels are blank, a ticked box shows "X"
                                        // instead. Null or other values leave the cell blank.
                                        if (pol.Rodzaj == adBazaProdukcja.Encje.RodzajPola.Haczyk)
                                        {
                                            if (pow.WartoscN == 0) ws2.Cells[row, ile] = pol.Par_False;
                                            if (pow.WartoscN == ws)
                                            {
                                                if (pol.Par_False.Trim() == "" && pol.Par_True.Trim() == "") ws2.Cells[row, ile] = "X"; else ws2.Cells[row, ile] = pol.Par_True;
                                            }
                                        }
                                        ile++;
                                    }
                                    row++;
                                }
                            }
                        }

                        try
                        {
                            // Closes the wait form before Excel is shown, so it does not stay on
                            // top of the workbook.
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch
                        {
                            // ignored
                        }
                        // The workbook stays open in a visible Excel instance for the user to
                        // inspect or save.
                        Excel2007.Visible = true;
                    }
                }
            }
            finally
            {
                try
                {
                    // Runs on success, on an early return and on an exception, so the wait form
                    // never stays open; a form already closed is skipped by the visibility check.
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch
                {
                    // ignored
                }
            }

        }
    }
}
