/*
 * Reads new finished-product definitions from an Excel worksheet into NowyKosz objects, one
 * product per row, starting at row 2 and stopping at the first row whose column A is empty. For
 * each row, columns A to S are parsed cell by cell, and each cell has its own try/catch so that
 * one bad cell does not stop the row. Component triples are then read from column T onward. After
 * parsing, the row is validated. Every problem adds a message to a shared list: hard errors also
 * clear the result flag, while "Uwaga" warnings leave it set. All parsed rows, valid or not, are
 * returned together with the messages, and a DevExpress wait form shows progress.
 */
using tordeTo.Encje;
using adWspolne;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    partial class NowyKosz
    {
        /// <summary>
        /// Returns true only if no hard error was recorded. Both out arrays are assigned after the
        /// outer try/catch, so the caller always gets them, even when reading stops early.
        /// </summary>
        public static bool Wczytaj(out string[] err, out NowyKosz[] nowekosze, Worksheet ws)
        {
            // The zakres[row, col] indexer counts from the used range's top-left cell, so column
            // letters match sheet columns only when that range starts at A1.
            Range zakres = ws.UsedRange;

            List<string> lk = new List<string>();
            bool poprawne = true;
            // Row 1 is skipped, and reading begins at row 2.
            int wiersz1 = 2;
            List<NowyKosz> lsz = new List<NowyKosz>();
            int nr = 0;
            try
            {
                // Reading stops at the first row whose column A is empty or whitespace, so a blank
                // row in the middle ends the import there.
                while (zakres[wiersz1, Col.A] != null && zakres[wiersz1, Col.A].Value2 != null && zakres[wiersz1, Col.A].Value2.ToString().Trim().Length > 0)
                {
                    var sz = new NowyKosz();

                    try { sz.Symbol = zakres[wiersz1, Col.A] == null ? "" : zakres[wiersz1, Col.A].Value2.ToString().Trim(); }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie A wiersz: {0}", wiersz1)); poprawne = false; }

                    // Column B is optional: a failure adds a warning, leaves the flag untouched
                    // and falls back to an empty string.
                    try { sz.SymbolUKlienta = zakres[wiersz1, Col.B] == null ? "" : zakres[wiersz1, Col.B].Value2.ToString().Trim(); }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Uwaga - brak danych w kolumnie B wiersz: {0}", wiersz1)); sz.SymbolUKlienta = ""; }

                    try { sz.Klient = zakres[wiersz1, Col.C] == null ? "" : zakres[wiersz1, Col.C].Value2.ToString().Trim(); }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie C wiersz: {0}", wiersz1)); poprawne = false; }

                    try { sz.Nazwa = zakres[wiersz1, Col.D] == null ? "" : zakres[wiersz1, Col.D].Value2.ToString().Trim(); }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie D wiersz: {0}", wiersz1)); poprawne = false; }

                    try { sz.TypProjektu = zakres[wiersz1, Col.E] == null ? "" : zakres[wiersz1, Col.E].Value2.ToString().Trim(); }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Uwaga - brak danych w kolumnie E wiersz: {0}", wiersz1)); sz.TypProjektu = ""; }

                    // The cell value is converted to decimal and rounded to two places with the
                    // default to-even rounding, so 12.345 becomes 12.34. A text cell fails the
                    // conversion and lands in the catch.
                    try { sz.Wysokosc = zakres[wiersz1, Col.F] == null ? 0 : Math.Round((decimal)zakres[wiersz1, Col.F].Value2, 2); }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie F wiersz: {0}", wiersz1)); poprawne = false; }

                    try { sz.Dlugosc = zakres[wiersz1, Col.G] == null ? 0 : Math.Round((decimal)zakres[wiersz1, Col.G].Value2, 2); }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Uwaga - brak danych w kolumnie G wiersz: {0}", wiersz1)); sz.Dlugosc = 0; }

                    try { sz.LastFall = zakres[wiersz1, Col.H] == null ? "" : zakres[wiersz1, Col.H].Value2().ToString().Trim(); }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie H wiersz: {0}", wiersz1)); poprawne = false; }

                    try { sz.MetrowTira = zakres[wiersz1, Col.I] == null ? 0 : Math.Round((decimal)zakres[wiersz1, Col.I].Value2, 2); }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie I wiersz: {0}", wiersz1)); poprawne = false; }


                    // The integer cast truncates toward zero, so 3.9 in the sheet becomes 3 packs.
                    try { sz.IloscWPaczce = zakres[wiersz1, Col.J] == null ? 0 : (int)zakres[wiersz1, Col.J].Value2; }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie J wiersz: {0}", wiersz1)); poprawne = false; }


                    try { sz.IloscPalet = zakres[wiersz1, Col.K] == null ? 0 : (int)zakres[wiersz1, Col.K].Value2; }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie K wiersz: {0}", wiersz1)); poprawne = false; }

                    // A failure in column L only adds a warning. WysokoscPaczki is neither reset
                    // nor counted as an error.
                    try { sz.WysokoscPaczki = zakres[wiersz1, Col.L] == null ? 0 : Math.Round((decimal)zakres[wiersz1, Col.L].Value2, 2); }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Uwaga - brak danych w kolumnie L wiersz: {0}", wiersz1)); }


                    try { sz.Szykowanie = zakres[wiersz1, Col.M] == null ? 0 : (int)zakres[wiersz1, Col.M].Value2; }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie M wiersz: {0}", wiersz1)); poprawne = false; }

                    try { sz.Sprzatanie = zakres[wiersz1, Col.N] == null ? 0 : (int)zakres[wiersz1, Col.N].Value2; }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie N wiersz: {0}", wiersz1)); poprawne = false; }

                    // Without a digits argument, the seconds are rounded to a whole number, and
                    // 12.5 becomes 12 under to-even rounding.
                    try { sz.CzasProdukcjiSekundy = zakres[wiersz1, Col.O] == null ? 0 : Math.Round((decimal)zakres[wiersz1, Col.O].Value2); }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie O wiersz: {0}", wiersz1)); poprawne = false; }

                    try { sz.Uwagi = zakres[wiersz1, Col.P] == null ? "" : zakres[wiersz1, Col.P].Value2.ToString().Trim(); }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Uwaga - brak danych w kolumnie P wiersz: {0}", wiersz1)); sz.Uwagi = ""; }



                    try
                    {
                        // MEP is tri-state: "MEP" gives true and "LINIA" gives false, compared
                        // case-insensitively after trimming. Any other value leaves null, which is
                        // reported here and reported again by the later MEP check, so it yields
                        // two messages.
                        sz.MEP = null;
                        if (zakres[wiersz1, Col.Q] != null && zakres[wiersz1, Col.Q].Value2.ToString().Trim().ToUpper() == "MEP")
                            sz.MEP = true;
                        if (zakres[wiersz1, Col.Q] != null && zakres[wiersz1, Col.Q].Value2.ToString().Trim().ToUpper() == "LINIA")
                            sz.MEP = false;
                        if (sz.MEP == null)
                        {
                            lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie Q wiersz: {0}", wiersz1)); poprawne = false;
                        }
                    }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie Q wiersz: {0}", wiersz1)); poprawne = false; }

                    // Mass and raw material length keep three decimal places, unlike the two used
                    // for dimensions.
                    try { sz.Masa = zakres[wiersz1, Col.R] == null ? 0 : Math.Round((decimal)zakres[wiersz1, Col.R].Value2, 3); }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie R wiersz: {0}", wiersz1)); poprawne = false; }

                    try { sz.DlugoscSurowca = zakres[wiersz1, Col.S] == null ? 0 : Math.Round((decimal)zakres[wiersz1, Col.S].Value2, 3); }
                    catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie S wiersz: {0}", wiersz1)); poprawne = false; }

                    // Each component is stored as name, symbol and quantity, with the fourth item
                    // holding an ITowarERP.
                    sz.Skladniki = new List<Tuple2<string, string, decimal, ITowarERP>>();
                    int brakzsk = 0;
                    // Each of up to 35 components uses three adjacent columns from Col.T + palsk *
                    // 3: name, symbol, quantity. Component 3 (palsk 2) starts six columns after T.
                    // The empty-name counter is never reset, so it counts empties in total, not in
                    // a row. With empties at positions 2, 5 and 9, reading stops at 9 even if
                    // position 10 is filled.
                    for (int palsk = 0; palsk < 35; palsk++)
                    {
                        try
                        {
                            string s = null;
                            // A component exists only when its name cell is non-empty. The symbol
                            // and quantity cells are read only for such components.
                            if (zakres[wiersz1, Col.T + palsk * 3] != null && zakres[wiersz1, Col.T + palsk * 3].Value2 != null && zakres[wiersz1, Col.T + palsk * 3].Value2.ToString().Trim().Length > 0)
                                s = zakres[wiersz1, Col.T + palsk * 3].Value2.ToString().Trim();
                            if (s != null && s.Length > 0)
                            {
                                var tuple = new Tuple2<string, string, decimal, ITowarERP>("", "", 0, null);
                                try
                                {
                                    tuple.Item1 = zakres[wiersz1, Col.T + palsk * 3] == null ? "" : zakres[wiersz1, Col.T + palsk * 3].Value2.ToString().Trim();
                                }
                                catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie nazwy składnika {0} wiersz: {1}", palsk + 1, wiersz1)); poprawne = false; }

                                try
                                {
                                    tuple.Item2 = zakres[wiersz1, Col.U + palsk * 3] == null ? "" : zakres[wiersz1, Col.U + palsk * 3].Value2.ToString().Trim();
                                }
                                catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie symbolu składnika {0} wiersz: {1}", palsk + 1, wiersz1)); poprawne = false; }


                                try
                                {
                                    tuple.Item3 = zakres[wiersz1, Col.V + palsk * 3] == null ? 0 : Math.Round((decimal)zakres[wiersz1, Col.V + palsk * 3].Value2, 3);
                                }
                                catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w kolumnie ilości składnika {0} wiersz: {1}", palsk + 1, wiersz1)); poprawne = false; }

                                // This method does not look up the ERP item, so Item4 always
                                // leaves here as null.
                                tuple.Item4 = null;

                                sz.Skladniki.Add(tuple);
                            }
                            else
                            {
                                brakzsk++;
                                if (brakzsk >= 3)
                                    break;
                            }
                        }
                        catch { lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych składnika {0} w wierszu: {1}", palsk + 1, wiersz1)); poprawne = false; }
                    }

                    // The row is added before validation, so rows with errors are still returned
                    // to the caller alongside their messages.
                    lsz.Add(sz);

                    if (sz.Symbol.Trim().Length == 0)
                    {
                        lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych - brak symbolu - wiersz: {0}", wiersz1));
                        poprawne = false;
                    }
                    if (sz.Nazwa.Trim().Length == 0)
                    {
                        lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych - brak nazwy - wiersz: {0}", wiersz1));
                        poprawne = false;
                    }
                    if (sz.Wysokosc <= 0)
                    {
                        lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych - brak wysokosci - wiersz: {0}", wiersz1));
                        poprawne = false;
                    }
                    if (sz.MetrowTira <= 0)
                    {
                        lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych - brak metrów tira - wiersz: {0}", wiersz1));
                        poprawne = false;
                    }

                    if (sz.IloscWPaczce <= 0)
                    {
                        lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych - brak ilości w 1 paczce - wiersz: {0}", wiersz1));
                        poprawne = false;
                    }
                    if (sz.IloscPalet <= 0)
                    {
                        lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych - brak ilości zajmowanych palet - wiersz: {0}", wiersz1));
                        poprawne = false;
                    }

                    if (sz.Szykowanie <= 0)
                    {
                        lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych - brak czasu szykowania - wiersz: {0}", wiersz1));
                        poprawne = false;
                    }
                    if (sz.Sprzatanie <= 0)
                    {
                        lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych - brak czasu sprzątania - wiersz: {0}", wiersz1));
                        poprawne = false;
                    }
                    if (sz.CzasProdukcjiSekundy <= 0)
                    {
                        lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych - brak czasu produkcji - wiersz: {0}", wiersz1));
                        poprawne = false;
                    }
                    // This runs after the error check above: a zero or negative production time is
                    // reported and then forced up to 1 second, so later arithmetic never sees a
                    // value below 1.
                    if (sz.CzasProdukcjiSekundy <= 1)
                        sz.CzasProdukcjiSekundy = 1;

                    if (sz.MEP == null)
                    {
                        lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych - brak rodzaju produkcji - MEP/Linia - wiersz: {0}", wiersz1));
                        poprawne = false;
                    }

                    // A row whose component name cells are all empty, or that hit three empties
                    // first, ends up with no components and is rejected here.
                    if (sz.Skladniki.Count() == 0)
                    {
                        lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych - brak składników - wiersz: {0}", wiersz1));
                        poprawne = false;
                    }

                    // nrSkladnika is the position in the parsed list, not in the sheet. If sheet
                    // component 1 is empty and component 2 is filled, messages refer to the filled
                    // one as component 1.
                    int nrSkladnika = 1;
                    foreach (var skl in sz.Skladniki)
                    {
                        if (skl.Item1.Trim().Length == 0)
                        {
                            lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych - brak nazwy składnika {0}. - wiersz: {1}", nrSkladnika, wiersz1));
                            poprawne = false;
                        }
                        if (skl.Item2.Trim().Length == 0)
                        {
                            lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych - brak symbolu składnika {0}. - wiersz: {1}", nrSkladnika, wiersz1));
                            poprawne = false;
                        }
                        if (skl.Item3 <= 0)
                        {
                            lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych - brak ilości składnika {0}. - wiersz: {1}", nrSkladnika, wiersz1));
                            poprawne = false;
                        }
                        // Symbols are compared after trimming. Each member of a duplicate group
                        // reports itself, so two components sharing a symbol produce two messages.
                        if (skl.Item2.Trim().Length > 0 && sz.Skladniki.Count(s => s.Item2.Trim() == skl.Item2.Trim()) > 1)
                        {
                            lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych - powtórzony składnik {0}. - wiersz: {1}", nrSkladnika, wiersz1));
                            poprawne = false;
                        }

                        nrSkladnika++;
                    }

                    // The row index advances before the progress update, so that failure at the
                    // wait form cannot affect which row is read next.
                    wiersz1++;

                    nr++;
                    // The wait-form calls are wrapped in an empty catch, so reading goes on when
                    // no wait form is shown or the update fails.
                    try
                    {
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Wczytywanie: " + sz.Symbol + " (" + nr.ToString() + ")");
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Wczytywanie arkusza");
                    }
                    catch
                    { }
                }
            }
            catch
            {
                // Any exception escaping a row ends the whole import: the current row is reported,
                // and rows parsed earlier are still returned.
                lk.Add(string.Format("Nowe wyroby gotowe - Błąd danych w wierszu: {0}", wiersz1));
                poprawne = false;
            }

            // Messages keep the order in which they were added, which is row by row and column by
            // column within each row.
            err = lk.ToArray();
            nowekosze = lsz.ToArray();
            return poprawne;
        }
    }
}
