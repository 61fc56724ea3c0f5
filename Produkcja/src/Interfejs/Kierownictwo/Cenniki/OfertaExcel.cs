/*
 * Builds price-offer Excel workbooks from an array of price-list positions. WystawA and WystawB
 * each filter the positions by category, copy a template workbook from the executable's folder to
 * a path the user picks, and open that copy in a new Excel instance through COM interop.
 * UzupelnijStrone and UzupelnijStroneB then fill a worksheet, starting at row 14, with a header
 * row per non-empty group followed by one formatted row per product. The row helpers share only
 * the running row number that is passed to them. The workbook is then saved and Excel is left
 * visible for the user.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Font = Microsoft.Office.Interop.Excel.Font;
using Point = System.Drawing.Point;
using TextAlign = Microsoft.Office.Interop.Excel.XlHAlign;

namespace Produkcja.Interfejs.Kierownictwo.Cenniki
{
    /// <summary>
    /// Stateless static class: every method works only on its arguments and the COM objects it
    /// creates.
    /// </summary>
    public static class OfertaExcel
    {
        /// <summary>
        /// If pozycje is null, Where throws ArgumentNullException; the catch below catches it and
        /// shows it in a message box.
        /// </summary>
        public static void WystawA(adBazaProdukcja.Encje.PozycjaCennika[] pozycje)
        {
            try
            {
                // Passes when at least one position is in any of the three categories. If, for
                // example, only ST positions exist, the workbook is still produced, and worksheets
                // 2 and 3 get no rows.
                if (pozycje.Where(t => t.CechaKategoria == adBazaProdukcja.Encje.CechaKategoria.SAP || t.CechaKategoria == adBazaProdukcja.Encje.CechaKategoria.SSWiN || t.CechaKategoria == adBazaProdukcja.Encje.CechaKategoria.ST).Count() > 0)
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    sfd.Filter = "Arkusz programu Excel (*.xlsx)|*.xlsx";
                    sfd.FilterIndex = 1;
                    // Cancelling returns before any file is copied or any Excel process is
                    // started.
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // The third argument set to true overwrites an existing file at the chosen
                        // path. If W22A.xlsx is missing beside the executable, File.Copy throws,
                        // and the catch shows the message.
                        File.Copy(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\W22A.xlsx", sfd.FileName, true);
                    }
                    else return;

                    string filePath = sfd.FileName;

                    //otwieranie excela
                    Microsoft.Office.Interop.Excel.Application xla = new Microsoft.Office.Interop.Excel.Application();
                    // Only the copy is opened, so the template next to the executable is never
                    // modified.
                    Microsoft.Office.Interop.Excel.Workbooks ws = xla.Workbooks;
                    Microsoft.Office.Interop.Excel.Workbook wb = ws.Open(filePath);

                    // Excel worksheet indexes start at 1, so the first sheet is left exactly as
                    // the template has it.
                    Worksheet ws1 = wb.Worksheets[2];

                    Worksheet ws_arrow = wb.Worksheets[3];

                    Worksheet ws_automatyka = wb.Worksheets[4];

                    // Each category goes to its own sheet, and each call starts again at row 14 on
                    // that sheet.
                    UzupelnijStrone(ws1, pozycje.Where(t => t.CechaKategoria == adBazaProdukcja.Encje.CechaKategoria.SAP).ToArray());

                    UzupelnijStrone(ws_arrow, pozycje.Where(t => t.CechaKategoria == adBazaProdukcja.Encje.CechaKategoria.SSWiN).ToArray());

                    UzupelnijStrone(ws_automatyka, pozycje.Where(t => t.CechaKategoria == adBazaProdukcja.Encje.CechaKategoria.ST).ToArray());

                    // Saving writes the filled copy to the chosen path before Excel is shown. The
                    // Excel instance stays open for the user.
                    wb.Save();
                    xla.Visible = true;
                }
                else return;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Same flow as WystawA, but it uses template W22B.xlsx, takes only AUT positions and fills
        /// a single sheet through the D–G layout of the B helpers.
        /// </summary>
        public static void WystawB(adBazaProdukcja.Encje.PozycjaCennika[] pozycje)
        {
            try
            {
                if (pozycje.Where(t => t.CechaKategoria == adBazaProdukcja.Encje.CechaKategoria.AUT).Count() > 0)
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    sfd.Filter = "Arkusz programu Excel (*.xlsx)|*.xlsx";
                    sfd.FilterIndex = 1;
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        File.Copy(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\W22B.xlsx", sfd.FileName, true);
                    }
                    else return;

                    string filePath = sfd.FileName;

                    //otwieranie excela
                    Microsoft.Office.Interop.Excel.Application xla = new Microsoft.Office.Interop.Excel.Application();
                    Microsoft.Office.Interop.Excel.Workbooks ws = xla.Workbooks;
                    Microsoft.Office.Interop.Excel.Workbook wb = ws.Open(filePath);

                    Worksheet ws1 = wb.Worksheets[2];

                    UzupelnijStroneB(ws1, pozycje.Where(t => t.CechaKategoria == adBazaProdukcja.Encje.CechaKategoria.AUT).ToArray());

                    wb.Save();
                    xla.Visible = true;
                }
                else return;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Writes the Instalacja group and then the Sygnalizator group. Positions of any other
        /// CechaRodzaj are ignored. With 2 Instalacja and 1 Sygnalizator positions: header on 14,
        /// products on 15 and 16, header on 17, product on 18.
        /// </summary>
        private static void UzupelnijStrone(Worksheet ws, adBazaProdukcja.Encje.PozycjaCennika[] pozycje_kategorii)
        {
            // Rows above 14 are left as the template has them.
            int row = 14; // obecny wiersz

            if (pozycje_kategorii.Where(t => t.CechaRodzaj == adBazaProdukcja.Encje.CechaRodzaj.Instalacja).Count() > 0)
            {
                WstawWierszNagłówka(ws, row, "Osprzęt instalacyjny");
                row++;
            }

            // Products keep the order they have in the input array.
            foreach (var item in pozycje_kategorii.Where(t => t.CechaRodzaj == adBazaProdukcja.Encje.CechaRodzaj.Instalacja))
            {
                WstawWierszProduktu(ws, row, item);
                row++;
            }

            // row carries on from where the first group stopped, so the groups follow each other
            // with no gap.
            if (pozycje_kategorii.Where(t => t.CechaRodzaj == adBazaProdukcja.Encje.CechaRodzaj.Sygnalizator).Count() > 0)
            {
                WstawWierszNagłówka(ws, row, "Sygnalizatory");
                row++;
            }

            foreach (var item in pozycje_kategorii.Where(t => t.CechaRodzaj == adBazaProdukcja.Encje.CechaRodzaj.Sygnalizator))
            {
                WstawWierszProduktu(ws, row, item);
                row++;
            }
        }

        /// <summary>
        /// Uses the same pattern as UzupelnijStrone, with three groups in fixed order: Kolumny,
        /// SygnalizatoryAut, WieżeSygnalizacyjne. A header is written only for a group that has
        /// items.
        /// </summary>
        private static void UzupelnijStroneB(Worksheet ws, adBazaProdukcja.Encje.PozycjaCennika[] pozycje_kategorii)
        {
            int row = 14; // obecny wiersz

            if (pozycje_kategorii.Where(t => t.CechaRodzaj == adBazaProdukcja.Encje.CechaRodzaj.Kolumny).Count() > 0)
            {
                WstawWierszNagłówkaB(ws, row, "Kolumny sygnalizacyjne");
                row++;
            }

            foreach (var item in pozycje_kategorii.Where(t => t.CechaRodzaj == adBazaProdukcja.Encje.CechaRodzaj.Kolumny))
            {
                WstawWierszProduktuB(ws, row, item);
                row++;
            }

            if (pozycje_kategorii.Where(t => t.CechaRodzaj == adBazaProdukcja.Encje.CechaRodzaj.SygnalizatoryAut).Count() > 0)
            {
                WstawWierszNagłówkaB(ws, row, "Sygnalizatory do Automatyki");
                row++;
            }

            foreach (var item in pozycje_kategorii.Where(t => t.CechaRodzaj == adBazaProdukcja.Encje.CechaRodzaj.SygnalizatoryAut))
            {
                WstawWierszProduktuB(ws, row, item);
                row++;
            }

            if (pozycje_kategorii.Where(t => t.CechaRodzaj == adBazaProdukcja.Encje.CechaRodzaj.WieżeSygnalizacyjne).Count() > 0)
            {
                WstawWierszNagłówkaB(ws, row, "Wieże sygnalizacyjne");
                row++;
            }

            foreach (var item in pozycje_kategorii.Where(t => t.CechaRodzaj == adBazaProdukcja.Encje.CechaRodzaj.WieżeSygnalizacyjne))
            {
                WstawWierszProduktuB(ws, row, item);
                row++;
            }
        }

        /// <summary>
        /// Merges D:H into one bordered cell with bold white 18-point text, centered both ways. The
        /// text and fill are then applied through D, the top-left cell of the merged area.
        /// </summary>
        private static void WstawWierszNagłówka(Worksheet ws, int wiersz, string napis)
        {
            Microsoft.Office.Interop.Excel.Range rng2 = ws.Range["D" + wiersz.ToString(), "H" + wiersz.ToString()];
            rng2.Merge(Type.Missing);
            rng2.Borders.Weight = 2d;
            rng2.Borders.LineStyle = 1;
            rng2.Font.Size = 18;
            rng2.Font.Bold = true;
            rng2.Font.Color = Color.White;
            rng2.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
            rng2.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

            Microsoft.Office.Interop.Excel.Range rng1 = ws.Range["D" + wiersz.ToString(), "D" + wiersz.ToString()];
            rng1.Value = napis;
            rng1.Interior.Color = Color.FromArgb(23, 111, 183);
        }

        /// <summary>
        /// Unlike WstawWierszNagłówka, this merges only D:G, and it sets the text and fill on the
        /// whole merged range rather than on D alone.
        /// </summary>
        private static void WstawWierszNagłówkaB(Worksheet ws, int wiersz, string napis)
        {
            Microsoft.Office.Interop.Excel.Range rng2 = ws.Range["D" + wiersz.ToString(), "G" + wiersz.ToString()];
            rng2.Merge(Type.Missing);
            rng2.Borders.Weight = 2d;
            rng2.Borders.LineStyle = 1;
            rng2.Font.Size = 18;
            rng2.Font.Bold = true;
            rng2.Font.Color = Color.White;
            rng2.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
            rng2.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

            Microsoft.Office.Interop.Excel.Range rng1 = ws.Range["D" + wiersz.ToString(), "G" + wiersz.ToString()];
            rng1.Value = napis;
            rng1.Interior.Color = Color.FromArgb(23, 111, 183);
        }

        /// <summary>
        /// Product row layout: symbol in D (left), column E centered, description in merged F:G and
        /// price in H. The row height is fixed at 52.5 points.
        /// </summary>
        private static void WstawWierszProduktu(Worksheet ws, int wiersz, adBazaProdukcja.Encje.PozycjaCennika pozycja)
        {
            Microsoft.Office.Interop.Excel.Range rng0 = ws.Range["D" + wiersz.ToString(), "H" + wiersz.ToString()];
            rng0.Borders.Weight = 2d;
            rng0.EntireRow.RowHeight = 52.5;
            rng0.Borders.LineStyle = 1;
            rng0.Font.Size = 10;
            rng0.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

            // The stripe follows the absolute row number, not the item's index. Row 15 is gray and
            // row 16 is not, so header rows shift the pattern between groups.
            if (wiersz % 2 == 1) rng0.Interior.Color = Color.FromArgb(217, 217, 217);

            Microsoft.Office.Interop.Excel.Range rng1 = ws.Range["D" + wiersz.ToString(), "D" + wiersz.ToString()];
            Microsoft.Office.Interop.Excel.Range rng2 = ws.Range["E" + wiersz.ToString(), "E" + wiersz.ToString()];
            Microsoft.Office.Interop.Excel.Range rng3 = ws.Range["F" + wiersz.ToString(), "G" + wiersz.ToString()];
            rng3.Merge(Type.Missing);
            Microsoft.Office.Interop.Excel.Range rng4 = ws.Range["H" + wiersz.ToString(), "H" + wiersz.ToString()];

            rng1.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            rng2.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            rng3.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            rng4.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

            rng1.Value = pozycja.Symbol;
            // Looks up the stock item by Id_tw. When the lookup fails, komunikat is ignored and
            // the row is still filled. When the item has a picture, it is written to temp.png
            // beside the executable; each call overwrites that same file, so it holds the picture
            // of the last row that had one.
            if (Program.BazaMagazyn.Towary.PobierzTowar(out tordeTo.Encje.ITowarERP towar, out string komunikat, pozycja.Id_tw))
            {
                if (towar.Obrazek != null)
                {
                    towar.Obrazek.Save(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\temp.png");
                }
            }
            rng3.Value = pozycja.Opis;
            // The price comes from the calculator chosen by WybranyKalkulator and is written as a
            // string with two decimals in the current culture, e.g. 12.5 becomes "12.50" or
            // "12,50". A bad index throws, and that exception reaches the catch in the caller
            // before Save, so the copied file keeps only the template content.
            rng4.Value = string.Format("{0:0.00}", pozycja.Kalkulatory[pozycja.WybranyKalkulator].Cena);
        }

        /// <summary>
        /// Narrower product row: symbol in D, description in merged E:F and price in G. The row is
        /// 26 points high, and no stock-item lookup is made.
        /// </summary>
        private static void WstawWierszProduktuB(Worksheet ws, int wiersz, adBazaProdukcja.Encje.PozycjaCennika pozycja)
        {
            Microsoft.Office.Interop.Excel.Range rng0 = ws.Range["D" + wiersz.ToString(), "G" + wiersz.ToString()];
            rng0.Borders.Weight = 2d;
            rng0.EntireRow.RowHeight = 26d;
            rng0.Borders.LineStyle = 1;
            rng0.Font.Size = 10;
            rng0.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

            if (wiersz % 2 == 1) rng0.Interior.Color = Color.FromArgb(217, 217, 217);

            Microsoft.Office.Interop.Excel.Range rng1 = ws.Range["D" + wiersz.ToString(), "D" + wiersz.ToString()];
            Microsoft.Office.Interop.Excel.Range rng2 = ws.Range["E" + wiersz.ToString(), "F" + wiersz.ToString()];
            rng2.Merge(Type.Missing);
            Microsoft.Office.Interop.Excel.Range rng3 = ws.Range["G" + wiersz.ToString(), "G" + wiersz.ToString()];

            rng1.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            rng2.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            rng3.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

            rng1.Value = pozycja.Symbol;
            rng2.Value = pozycja.Opis;
            rng3.Value = string.Format("{0:0.00}", pozycja.Kalkulatory[pozycja.WybranyKalkulator].Cena);
        }

        /// <summary>
        /// Maps column letters to Excel's 1-based column numbers, A=1 to AZ=52. For two-letter
        /// names the number is 26 plus the second letter's position, e.g. AC = 26 + 3 = 29. The
        /// fields are mutable statics, not constants.
        /// </summary>
        private static class Col
        {
            public static int A = 1;
            public static int B = 2;
            public static int C = 3;
            public static int D = 4;
            public static int E = 5;
            public static int F = 6;
            public static int G = 7;
            public static int H = 8;
            public static int I = 9;
            public static int J = 10;
            public static int K = 11;
            public static int L = 12;
            public static int M = 13;
            public static int N = 14;
            public static int O = 15;
            public static int P = 16;
            public static int Q = 17;
            public static int R = 18;
            public static int S = 19;
            public static int T = 20;
            public static int U = 21;
            public static int V = 22;
            public static int W = 23;
            public static int X = 24;
            public static int Y = 25;
            public static int Z = 26;
            public static int AA = 27;
            public static int AB = 28;
            public static int AC = 29;
            public static int AD = 30;
            public static int AE = 31;
            public static int AF = 32;
            public static int AG = 33;
            public static int AH = 34;
            public static int AI = 35;
            public static int AJ = 36;
            public static int AK = 37;
            public static int AL = 38;
            public static int AM = 39;
            public static int AN = 40;
            public static int AO = 41;
            public static int AP = 42;
            public static int AQ = 43;
            public static int AR = 44;
            public static int AS = 45;
            public static int AT = 46;
            public static int AU = 47;
            public static int AV = 48;
            public static int AW = 49;
            public static int AX = 50;
            public static int AY = 51;
            public static int AZ = 52;
        }


        /// <summary>
        /// Builds a dd.MM.yyyy string from the integer parts, so the result does not depend on
        /// culture. Day 5 and month 3 give "05.03." followed by the year, which is not padded.
        /// </summary>
        private static string DataKrotkaKropkami(DateTime data)
        {
            return (data.Day < 10 ? "0" + data.Day.ToString() : data.Day.ToString()) +
                "." +
                (data.Month < 10 ? "0" + data.Month.ToString() : data.Month.ToString()) +
                "." +
                data.Year.ToString();
        }

        /// <summary>
        /// Returns true as soon as navigation is started, not after printing. Printing happens
        /// later in PrintDocument when the page finishes loading. It returns false only if the
        /// setup throws, for example when new Uri rejects a relative path.
        /// </summary>
        private static bool DrukujDokument(string sciezka)
        {
            try
            {
                WebBrowser pi = new WebBrowser();
                pi.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(PrintDocument);
                pi.Url = new Uri(sciezka);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs on DocumentCompleted. It prints the loaded page with the browser's current print
        /// settings and then disposes the control, which needs sender to be the WebBrowser created
        /// in DrukujDokument.
        /// </summary>
        private static void PrintDocument(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Print the document now that it is fully loaded.
            ((WebBrowser)sender).Print();

            // Dispose the WebBrowser now that the task is complete. 
            ((WebBrowser)sender).Dispose();
        }

    }

}
