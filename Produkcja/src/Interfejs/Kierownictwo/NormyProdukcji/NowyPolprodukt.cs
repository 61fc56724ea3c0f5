/*
 * Reads new semi-finished product rows from an Excel worksheet into NowyPolprodukt objects and
 * validates them. Wczytaj walks the used range from its second row down until the column D cell is
 * blank, fills one object per row column by column, and then applies required-field and
 * positive-value checks. Each cell read is guarded on its own, so a bad cell only adds a message
 * naming the column and row. All problems go into one message list and clear a single validity
 * flag. The rows, the messages and the flag are handed back together through out parameters and
 * the return value.
 */
using DevExpress.XtraSplashScreen;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    /// <summary>
    /// One worksheet row. The four underscore-prefixed entity properties are never set by Wczytaj,
    /// so they keep their default null after reading.
    /// </summary>
    class NowyPolprodukt
    {
        public string Klient { get; set; }
        public string Opis { get; set; }
        public string Nazwa { get; set; }
        public string Symbol { get; set; }
        public string Jm { get; set; }
        public string SymbolSurowca { get; set; }
        /// <summary>
        /// Rounded to 3 decimal places on read, and a row is invalid unless the value is greater
        /// than zero.
        /// </summary>
        public decimal WagaSurowca { get; set; }

        public decimal WagaZRysunku { get; set; }
        public decimal WagaRzeczywista { get; set; }
        /// <summary>
        /// Rounded to 2 decimal places. It is the only numeric field with no positive-value check,
        /// so 0 is accepted.
        /// </summary>
        public decimal Dlugosc { get; set; }
        /// <summary>
        /// Null means the K cell held neither TAK nor NIE, and that makes the row invalid.
        /// </summary>
        public bool? Masowy { get; set; }
        /// <summary>
        /// Przezbrojenie, Sprzatanie and CzasProdukcjiSekundy are read with an int cast, so
        /// fractional cell values are truncated, and each must end up greater than zero.
        /// </summary>
        public int Przezbrojenie { get; set; }
        public int Sprzatanie { get; set; }
        public int CzasProdukcjiSekundy { get; set; }
        public tordeTo.Encje.ITowarERP _TowarGT { get; set; }
        public adBazaProdukcja.Encje.NormaProdukcji _Norma { get; set; }
        public tordeTo.Encje.ICechaKontrahentaERP _CechaKh { get; set; }
        public tordeTo.Encje.ITowarERP _Surowiec { get; set; }
        /// <summary>
        /// Returns true only when no error was recorded. Both out arrays are assigned on every
        /// path, including after a failure. polprodukty also holds rows that failed validation, so
        /// callers must check the return value or err rather than the row count.
        /// </summary>
        public static bool Wczytaj(out string[] err, out NowyPolprodukt[] polprodukty, Worksheet ws)
        {
            Range UsRw = ws.UsedRange;
            List<string> Err = new List<string>();
            List<NowyPolprodukt> ret = new List<NowyPolprodukt>();
            bool poprawne = true;
            // Row and column indexes on UsRw are relative to the used range's top-left cell, so
            // starting at 2 skips the first row of that range as a header.
            int wiersz = 2;
            int licznik = 0;
            try
            {
                // Reading stops at the first row whose column D cell is null or only whitespace,
                // so a blank symbol in the middle of the data ends the import there.
                while (UsRw[wiersz, Col.D] != null && UsRw[wiersz, Col.D].Value2 != null && UsRw[wiersz, Col.D].Value2.ToString().Trim().Length > 0)
                {
                    NowyPolprodukt polprodukt = new NowyPolprodukt();


                    // Each column has its own try block. A failed read or conversion records that
                    // column and row and clears poprawne, then reading goes on with the next
                    // column of the same row.
                    try
                    {

                        polprodukt.Klient = UsRw[wiersz, Col.A] == null ? "" : UsRw[wiersz, Col.A].Value2.ToString().Trim();
                    }
                    catch
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych w kolumnie A wiersz: {0}", wiersz));
                        poprawne = false;
                    }
                    try
                    {
                        polprodukt.Opis = UsRw[wiersz, Col.B] == null ? "" : UsRw[wiersz, Col.B].Value2.ToString().Trim();
                    }
                    catch
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych w kolumnie B wiersz: {0}", wiersz));
                        poprawne = false;
                    }
                    try
                    {
                        polprodukt.Nazwa = UsRw[wiersz, Col.C] == null ? "" : UsRw[wiersz, Col.C].Value2.ToString().Trim();
                    }
                    catch
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych w kolumnie C wiersz: {0}", wiersz));
                        poprawne = false;
                    }
                    try
                    {
                        polprodukt.Symbol = UsRw[wiersz, Col.D] == null ? "" : UsRw[wiersz, Col.D].Value2.ToString().Trim();
                    }
                    catch
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych w kolumnie D wiersz: {0}", wiersz));
                        poprawne = false;
                    }
                    try
                    {
                        polprodukt.Jm = UsRw[wiersz, Col.E] == null ? "" : UsRw[wiersz, Col.E].Value2().ToString().Trim();

                    }
                    catch
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych w kolumnie E wiersz: {0}", wiersz));
                        poprawne = false;
                    }
                    try
                    {
                        polprodukt.SymbolSurowca = UsRw[wiersz, Col.F] == null ? "" : UsRw[wiersz, Col.F].Value2.ToString().Trim();
                    }
                    catch
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych w kolumnie F wiersz: {0}", wiersz));
                        poprawne = false;

                    }
                    try
                    {
                        // The cell value is cast to decimal and rounded, e.g. 1.23456 becomes
                        // 1.235. A text value makes the cast throw, which the catch reports as a
                        // column G error.
                        polprodukt.WagaSurowca = (UsRw[wiersz, Col.G] == null ? 0M : Math.Round((decimal)UsRw[wiersz, Col.G].Value2, 3));
                    }
                    catch
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych w kolumnie G wiersz: {0}", wiersz));
                        poprawne = false;
                    }
                    try
                    {
                        polprodukt.WagaZRysunku = (UsRw[wiersz, Col.H] == null ? 0M : Math.Round((decimal)UsRw[wiersz, Col.H].Value2, 3));

                    }
                    catch
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych w kolumnie H wiersz: {0}", wiersz));
                        poprawne = false;

                    }
                    try
                    {
                        polprodukt.WagaRzeczywista = (UsRw[wiersz, Col.I] == null ? 0M : Math.Round((decimal)UsRw[wiersz, Col.I].Value2, 3));

                    }
                    catch
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych w kolumnie I wiersz: {0}", wiersz));
                        poprawne = false;

                    }
                    try
                    {
                        polprodukt.Dlugosc = (UsRw[wiersz, Col.J] == null ? 0M : Math.Round((decimal)UsRw[wiersz, Col.J].Value2, 2));

                    }
                    catch
                    {
                        // A bad length only adds a warning and leaves poprawne unchanged, so the row
                        // still counts as valid with length 0.
                        Err.Add(String.Format("Nowe półprodukty - Uwaga - Brak danych w kolumnie J wiersz: {0}", wiersz));

                    }
                    try
                    {

                        // Masowy is reset first so that any value other than the two accepted
                        // words leaves it null.
                        polprodukt.Masowy = null;

                        // The text is trimmed and upper-cased before the comparison, so " tak "
                        // and "Tak" both count as TAK.
                        if (UsRw[wiersz, Col.K] != null && UsRw[wiersz, Col.K].Value2.ToString().Trim().ToUpper() == "TAK")
                            polprodukt.Masowy = true;
                        if (UsRw[wiersz, Col.K] != null && UsRw[wiersz, Col.K].Value2.ToString().Trim().ToUpper() == "NIE")
                            polprodukt.Masowy = false;

                        if (polprodukt.Masowy == null)
                        {
                            Err.Add(String.Format("Nowe półprodukty - Błąd danych w kolumnie K wiersz: {0}", wiersz));
                            poprawne = false;
                        }
                    }
                    catch
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych w kolumnie K wiersz: {0}", wiersz));
                        poprawne = false;
                    }
                    try
                    {
                        // The cast truncates toward zero, e.g. 12.7 becomes 12 and 0.9 becomes 0.
                        // A 0 then fails the positive check further down.
                        polprodukt.Przezbrojenie = (UsRw[wiersz, Col.L] == null ? 0 : (int)UsRw[wiersz, Col.L].Value2);
                    }
                    catch
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych w kolumnie L wiersz: {0}", wiersz));
                        poprawne = false;

                    }
                    try
                    {
                        polprodukt.Sprzatanie = (UsRw[wiersz, Col.M] == null ? 0 : (int)UsRw[wiersz, Col.M].Value2);
                    }
                    catch
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych w kolumnie M wiersz: {0}", wiersz));
                        poprawne = false;

                    }
                    try
                    {
                        polprodukt.CzasProdukcjiSekundy = (UsRw[wiersz, Col.N] == null ? 0 : (int)UsRw[wiersz, Col.N].Value2);

                    }
                    catch
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych w kolumnie N wiersz: {0}", wiersz));
                        poprawne = false;

                    }



                    // The row is stored before the checks below run, so rows with errors still end
                    // up in polprodukty.
                    ret.Add(polprodukt);

                    // Required-field checks. Every failed check adds its own message, so a single
                    // row can produce several messages.
                    if (polprodukt.Nazwa.Trim().Length == 0)
                    {

                        Err.Add(String.Format("Nowe półprodukty - Błąd danych - brak nazwy - wiersz: {0}", wiersz));
                        poprawne = false;
                    }
                    if (polprodukt.Symbol.Trim().Length == 0)
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych - brak symbolu - wiersz: {0}", wiersz));
                        poprawne = false;
                    }
                    if (polprodukt.Jm.Trim().Length == 0)
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych - brak jm - wiersz: {0}", wiersz));
                        poprawne = false;
                    }
                    if (polprodukt.SymbolSurowca.Trim().Length == 0)
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych - brak symbolu surowca - wiersz: {0}", wiersz));
                        poprawne = false;
                    }
                    // Both zero and negative weights are rejected. Because a missing cell read as
                    // 0M, it fails here too.
                    if (polprodukt.WagaSurowca <= 0M)
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych - brak wagi surowca - wiersz: {0}", wiersz));
                        poprawne = false;
                    }
                    if (polprodukt.WagaZRysunku <= 0M)
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych - brak wagi z rysunku - wiersz: {0}", wiersz));
                        poprawne = false;
                    }
                    if (polprodukt.WagaRzeczywista <= 0M)
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych - brak wagi rzeczywistej - wiersz: {0}", wiersz));
                        poprawne = false;
                    }
                    // A bad K cell was already reported while it was read, so this check adds a
                    // second message for the same row.
                    if (polprodukt.Masowy == null)
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych - błąd typu (masowy-tak/nie) - wiersz: {0}", wiersz));
                        poprawne = false;
                    }
                    if (polprodukt.Przezbrojenie <= 0)
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych - brak przezbrojenia - wiersz: {0}", wiersz));
                        poprawne = false;
                    }
                    if (polprodukt.Sprzatanie <= 0)
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych - brak czasu sprzątania - wiersz: {0}", wiersz));
                        poprawne = false;
                    }
                    if (polprodukt.CzasProdukcjiSekundy <= 0)
                    {
                        Err.Add(String.Format("Nowe półprodukty - Błąd danych - brak czasu produkcji - wiersz: {0}", wiersz));
                        poprawne = false;
                    }

                    // The counters advance before the progress text is set, so licznik shows how
                    // many rows have been read so far, including this one.
                    wiersz++;
                    licznik++;
                    try
                    {
                        // Progress updates run in their own try with an empty catch, so a missing
                        // or failed wait form never interrupts reading.
                        SplashScreenManager.Default.SetWaitFormDescription("Wczytywanie: " + polprodukt.Symbol + " (" + licznik.ToString() + ")");
                        SplashScreenManager.Default.SetWaitFormCaption("Wczytywanie arkusza");
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {
                // An exception that escapes the per-column handlers ends the whole loop. It is
                // reported against the row in progress, and the rows collected up to that point
                // are still returned.
                Err.Add(String.Format("Nowe półprodukty - Błąd danych w wierszu: {0}", wiersz));
                poprawne = false;

            }


            // The lists are copied to arrays only here, after the loop has ended normally or
            // through the outer catch.
            err = Err.ToArray();
            polprodukty = ret.ToArray();

            return poprawne;

        }
    }
}
