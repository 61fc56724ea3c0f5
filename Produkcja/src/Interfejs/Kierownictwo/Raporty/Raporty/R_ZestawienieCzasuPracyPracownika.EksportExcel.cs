/*
 * Exports the work-time statement shown on this control to a new Excel workbook through Office
 * interop, with one worksheet per result grid, and then shows Excel to the user with the workbook
 * unsaved. Each sheet is built the same way. DataTable columns whose names start with an
 * underscore are skipped, and the remaining columns are packed left from column A under a row of
 * bold headers. Chosen positions are written as numbers and all other cells as text. Totals are
 * SUM formulas one row below each table, and the difference columns are IF/TEXT formulas over
 * those totals. The two piecework sheets are added only when the general settings allow piecework
 * assignments, and a wait form stays up while the sheets are written.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using adWspolne;


using DevExpress.Data.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;

using InsERT;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;


#endregion

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_ZestawienieCzasuPracyPracownika : UserControl
    {
        /// <summary>
        /// Click handler for the Excel button. It reads the grids' DataSource tables and the
        /// summary labels as they are when clicked, so the export mirrors whatever the report last
        /// loaded.
        /// </summary>
        private void f_excel_Click(object sender, EventArgs e)
        {
            // Only these six grids are checked for data. The exceptions grid (f_wyjatki) and the
            // second stoppage grid (f_zestawienie2) are read further down without being part of
            // this test.
            if (f_normowane.DataSource != null && f_normowaneAkordowe.DataSource != null && f_nienormowane.DataSource != null && f_nienormowaneAkordowe.DataSource != null && f_postoje.DataSource != null && f_zestawienie.DataSource != null)
            {
                try
                {
                    // Wait-form handling is wrapped in its own try so that a failure to show the
                    // splash never stops the export itself.
                    try
                    {
                        // Any splash already on screen is closed first, because
                        // SplashScreenManager shows only one form at a time and ShowForm would
                        // otherwise conflict with it.
                        try
                        {
                            if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
                        }
                        catch { }

                        // Shows the DemoWaitForm over this control and sets its texts. Excel stays
                        // hidden until the end, so this form is the only sign of progress while
                        // the cells are written.
                        Type T = typeof(DemoWaitForm);
                        SplashScreenManager.ShowForm(this, T, false, false);
                        SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                        SplashScreenManager.Default.SetWaitFormCaption("Generowanie pliku");
                    }
                    catch { }


                    // A new Excel instance is started for every click. It is never closed or
                    // released here; it is handed to the user by making it visible at the end.
                    Microsoft.Office.Interop.Excel.Application excel;
                    excel = new Microsoft.Office.Interop.Excel.Application();
                    // Adding a workbook from xlWorksheet gives it one blank sheet. That sheet
                    // stays in the file, behind all the named sheets created below.
                    Microsoft.Office.Interop.Excel.Workbook workbook = excel.Workbooks.Add(Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet);

                    // kolumny is the target column counter. It advances only for columns that are
                    // written, so skipped underscore columns leave no gaps in the sheet, and the
                    // index tests below refer to this packed position rather than to the DataTable
                    // ordinal.
                    Int32 kolumny = 0;
                    Microsoft.Office.Interop.Excel.Worksheet arkusz;



                    // Sheets.Add with every argument missing inserts the new sheet before the
                    // active one and makes it active. The sheets therefore end up in the reverse
                    // of creation order, and the sheet created last appears first in the tabs.
                    arkusz = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    arkusz.Name = "Zestawienie wyj. czasów pracy";
                    // The exceptions sheet takes its rows straight from the exceptions grid's
                    // table.
                    DataTable dt = (DataTable)f_wyjatki.DataSource;

                    kolumny = 0;
                    // Header pass: bold names in row 1, width 25 per column, and width 40 for the
                    // first packed column. Setting ColumnWidth on one cell sizes its whole column.
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        // A leading underscore marks a helper column that is kept out of the
                        // export. The same test is used in every header and row loop, so header
                        // and data columns stay aligned.
                        if (!dt.Columns[k].ColumnName.StartsWith("_"))
                        {
                            arkusz.Cells[1, kolumny + 1].Font.Bold = true;
                            arkusz.Cells[1, kolumny + 1].ColumnWidth = 25;
                            if (kolumny == 0)
                                arkusz.Cells[1, kolumny + 1].ColumnWidth = 40;
                            arkusz.Cells[1, kolumny + 1] = dt.Columns[k].ColumnName;
                            kolumny++;
                        }
                    }

                    // Przegladam wiersze
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The column counter is reset for each row so that every row starts again
                        // at column A.
                        kolumny = 0;
                        // Przegladam kolumny w wierszach
                        for (int k = 0; k < dt.Columns.Count; k++)
                        {
                            if (!dt.Columns[k].ColumnName.StartsWith("_"))
                            {
                                // Row i goes to sheet row i + 2, because row 1 holds the headers.
                                // All values on this sheet are written as text via ToString.
                                arkusz.Cells[i + 2, kolumny + 1] = dt.Rows[i].ItemArray[k].ToString();
                                kolumny++;
                            }
                        }
                    }

                    // The summary block starts three rows below the last data row. For example,
                    // with 3 data rows the data fills rows 2–4, rows 5–7 stay empty and the pairs
                    // occupy rows 8–15. Each row holds a label's caption in column A and the
                    // matching total field's text in column B.
                    arkusz.Cells[dt.Rows.Count + 5, 1] = label4.Text;
                    arkusz.Cells[dt.Rows.Count + 5, 2] = f_pod_nor.Text;
                    arkusz.Cells[dt.Rows.Count + 6, 1] = label5.Text;
                    arkusz.Cells[dt.Rows.Count + 6, 2] = f_pod_norA.Text;
                    arkusz.Cells[dt.Rows.Count + 7, 1] = label6.Text;
                    arkusz.Cells[dt.Rows.Count + 7, 2] = f_pod_nnor.Text;
                    arkusz.Cells[dt.Rows.Count + 8, 1] = label9.Text;
                    arkusz.Cells[dt.Rows.Count + 8, 2] = f_pod_nnorA.Text;
                    arkusz.Cells[dt.Rows.Count + 9, 1] = label8.Text;
                    arkusz.Cells[dt.Rows.Count + 9, 2] = f_pod_pos.Text;
                    arkusz.Cells[dt.Rows.Count + 10, 1] = label10.Text;
                    arkusz.Cells[dt.Rows.Count + 10, 2] = f_pod_sum.Text;
                    arkusz.Cells[dt.Rows.Count + 11, 1] = label1.Text;
                    arkusz.Cells[dt.Rows.Count + 11, 2] = f_pod_sumWymiar.Text;
                    arkusz.Cells[dt.Rows.Count + 12, 1] = label2.Text;
                    arkusz.Cells[dt.Rows.Count + 12, 2] = f_pod_sumCNpWymiar.Text;

                    // This sheet holds two tables one above the other: first the f_zestawienie
                    // table, then the f_zestawienie2 table below it.
                    arkusz = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    arkusz.Name = "Zestawienie czasów postojów";
                    dt = (DataTable)f_zestawienie.DataSource;

                    kolumny = 0;
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        if (!dt.Columns[k].ColumnName.StartsWith("_"))
                        {
                            arkusz.Cells[1, kolumny + 1].Font.Bold = true;
                            arkusz.Cells[1, kolumny + 1].ColumnWidth = 25;
                            if (kolumny == 0)
                                arkusz.Cells[1, kolumny + 1].ColumnWidth = 40;
                            arkusz.Cells[1, kolumny + 1] = dt.Columns[k].ColumnName;
                            kolumny++;
                        }
                    }

                    // Przegladam wiersze
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        kolumny = 0;
                        // Przegladam kolumny w wierszach
                        for (int k = 0; k < dt.Columns.Count; k++)
                        {
                            if (!dt.Columns[k].ColumnName.StartsWith("_"))
                            {
                                // Packed columns 2 and 3 (Excel C and D) are truncated, not
                                // rounded, to two decimals by scaling by 100 and casting to Int32.
                                // For example, 1.239 becomes 123.9, then 123, then 1.23, and
                                // -1.239 becomes -1.23. A value whose hundredfold is outside the
                                // Int32 range throws and ends up in the catch below.
                                if (kolumny == 2 || kolumny == 3)
                                    arkusz.Cells[i + 2, kolumny + 1] = (((Int32)(dt.Rows[i].ItemArray[k].NaDecimal() * 100)).NaDecimal() / 100);
                                else
                                    arkusz.Cells[i + 2, kolumny + 1] = dt.Rows[i].ItemArray[k].ToString();
                                kolumny++;
                            }
                        }
                    }


                    // The total goes one row under the data in column B. The range begins at row
                    // 1, so with 4 data rows B6 holds SUM(B1:B5); the text header in B1 is ignored
                    // by SUM.
                    arkusz.Cells[dt.Rows.Count + 2, 2].Formula = "=SUM(B1:B" + (dt.Rows.Count + 1).ToString() + ")";
                    // Every total in this method uses the pattern "[g]:mm:ss", and the TEXT calls
                    // in the difference formulas use the same pattern.
                    arkusz.Cells[dt.Rows.Count + 2, 2].NumberFormat = "[g]:mm:ss";

                    // The second table starts with a gap below the first total. With 4 rows in the
                    // first table, the total is in row 6, zestWiersze is 8, rows 7–8 stay empty
                    // and the second header lands in row 9.
                    Int32 zestWiersze = dt.Rows.Count + 4;

                    // dt is reused for the next table. From here on every row index is offset by
                    // zestWiersze.
                    dt = (DataTable)f_zestawienie2.DataSource;

                    kolumny = 0;
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        if (!dt.Columns[k].ColumnName.StartsWith("_"))
                        {
                            // The header widths written here apply to the same columns A, B, … as
                            // the first table, so they override what was set there with the same
                            // values.
                            arkusz.Cells[zestWiersze + 1, kolumny + 1].Font.Bold = true;
                            arkusz.Cells[zestWiersze + 1, kolumny + 1].ColumnWidth = 25;
                            if (kolumny == 0)
                                arkusz.Cells[zestWiersze + 1, kolumny + 1].ColumnWidth = 40;
                            arkusz.Cells[zestWiersze + 1, kolumny + 1] = dt.Columns[k].ColumnName;
                            kolumny++;
                        }
                    }

                    // Przegladam wiersze
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        kolumny = 0;
                        // Przegladam kolumny w wierszach
                        for (int k = 0; k < dt.Columns.Count; k++)
                        {
                            if (!dt.Columns[k].ColumnName.StartsWith("_"))
                            {
                                // This uses the same two-decimal truncation of packed columns 2
                                // and 3 as the first table.
                                if (kolumny == 2 || kolumny == 3)
                                    arkusz.Cells[zestWiersze + i + 2, kolumny + 1] = (((Int32)(dt.Rows[i].ItemArray[k].NaDecimal() * 100)).NaDecimal() / 100);
                                else
                                    arkusz.Cells[zestWiersze + i + 2, kolumny + 1] = dt.Rows[i].ItemArray[k].ToString();
                                kolumny++;
                            }
                        }
                    }


                    // The second total covers the header row through the last data row of the
                    // second table. With zestWiersze 8 and 2 rows, the data is in rows 10–11 and
                    // B12 holds SUM(B9:B11).
                    arkusz.Cells[zestWiersze + dt.Rows.Count + 2, 2].Formula = "=SUM(B" + (zestWiersze + 1).ToString() + ":B" + (zestWiersze + dt.Rows.Count + 1).ToString() + ")";
                    arkusz.Cells[zestWiersze + dt.Rows.Count + 2, 2].NumberFormat = "[g]:mm:ss";

                    // Postoje
                    arkusz = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    // The stoppages sheet uses a single table. Here the wider column is packed
                    // column 2 (Excel C) instead of the first one.
                    arkusz.Name = "Postoje";

                    dt = (DataTable)f_postoje.DataSource;
                    kolumny = 0;
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        if (!dt.Columns[k].ColumnName.StartsWith("_"))
                        {
                            arkusz.Cells[1, kolumny + 1].Font.Bold = true;
                            arkusz.Cells[1, kolumny + 1].ColumnWidth = 25;
                            if (kolumny == 2)
                                arkusz.Cells[1, kolumny + 1].ColumnWidth = 40;
                            arkusz.Cells[1, kolumny + 1] = dt.Columns[k].ColumnName;
                            kolumny++;
                        }
                    }

                    // Przegladam wiersze
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        kolumny = 0;
                        // Przegladam kolumny w wierszach
                        for (int k = 0; k < dt.Columns.Count; k++)
                        {
                            if (!dt.Columns[k].ColumnName.StartsWith("_"))
                            {
                                // In the first column only the text before the first space of the
                                // value's string form is kept. Text without a space is kept whole.
                                if (kolumny == 0)
                                    arkusz.Cells[i + 2, kolumny + 1] = dt.Rows[i].ItemArray[k].ToString().Split(' ')[0];
                                else
                                    arkusz.Cells[i + 2, kolumny + 1] = dt.Rows[i].ItemArray[k].ToString();
                                kolumny++;
                            }
                        }
                    }

                    // The stoppage total sits in column G (packed column 6), one row under the
                    // data, summed from G1 downward.
                    arkusz.Cells[dt.Rows.Count + 2, 7].Formula = "=SUM(G1:G" + (dt.Rows.Count + 1).ToString() + ")";
                    arkusz.Cells[dt.Rows.Count + 2, 7].NumberFormat = "[g]:mm:ss";

                    // The piecework sheet is created only when the setting is TylkoAkordowe or
                    // Wszystkie. With any other setting it is skipped, even though the guard above
                    // still required its grid to have a DataSource.
                    if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == Produkcja.UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe || Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == Produkcja.UstawieniaProdukcja.RodzajePrzydzialow.Wszystkie)
                    {

                        arkusz = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        arkusz.Name = "Zadania nienormowane akordowe";

                        dt = (DataTable)f_nienormowaneAkordowe.DataSource;
                        kolumny = 0;
                        for (int k = 0; k < dt.Columns.Count; k++)
                        {
                            if (!dt.Columns[k].ColumnName.StartsWith("_"))
                            {
                                arkusz.Cells[1, kolumny + 1].Font.Bold = true;
                                arkusz.Cells[1, kolumny + 1].ColumnWidth = 25;
                                // On all task sheets, packed columns 3 and 4 (Excel D and E) get
                                // width 40.
                                if (kolumny == 3 || kolumny == 4)
                                    arkusz.Cells[1, kolumny + 1].ColumnWidth = 40;
                                arkusz.Cells[1, kolumny + 1] = dt.Columns[k].ColumnName;
                                kolumny++;
                            }
                        }

                        // Przegladam wiersze
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            kolumny = 0;
                            // Przegladam kolumny w wierszach
                            for (int k = 0; k < dt.Columns.Count; k++)
                            {
                                if (!dt.Columns[k].ColumnName.StartsWith("_"))
                                {
                                    // Packed columns 5 and 7 (Excel F and H) are written as
                                    // decimals via NaDecimal, so Excel stores them as numbers. The
                                    // remaining columns are text, except the truncated one.
                                    if (kolumny == 5 || kolumny == 7)
                                    {
                                        arkusz.Cells[i + 2, kolumny + 1] = dt.Rows[i].ItemArray[k].NaDecimal();
                                    }
                                    else
                                    {
                                        // On this sheet the two-decimal truncation applies to
                                        // packed column 9 (Excel J).
                                        if (kolumny == 9)
                                            arkusz.Cells[i + 2, kolumny + 1] = (((Int32)(dt.Rows[i].ItemArray[k].NaDecimal() * 100)).NaDecimal() / 100);
                                        else
                                            arkusz.Cells[i + 2, kolumny + 1] = dt.Rows[i].ItemArray[k].ToString();
                                    }
                                    kolumny++;
                                }
                            }
                        }

                        arkusz.Cells[dt.Rows.Count + 2, 7].Formula = "=SUM(G1:G" + (dt.Rows.Count + 1).ToString() + ")";
                        arkusz.Cells[dt.Rows.Count + 2, 7].NumberFormat = "[g]:mm:ss";

                        arkusz.Cells[dt.Rows.Count + 2, 9].Formula = "=SUM(I1:I" + (dt.Rows.Count + 1).ToString() + ")";
                        arkusz.Cells[dt.Rows.Count + 2, 9].NumberFormat = "[g]:mm:ss";

                    }

                    arkusz = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    arkusz.Name = "Zadania nienormowane";

                    dt = (DataTable)f_nienormowane.DataSource;
                    kolumny = 0;
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        if (!dt.Columns[k].ColumnName.StartsWith("_"))
                        {
                            arkusz.Cells[1, kolumny + 1].Font.Bold = true;
                            arkusz.Cells[1, kolumny + 1].ColumnWidth = 25;
                            if (kolumny == 3 || kolumny == 4)
                                arkusz.Cells[1, kolumny + 1].ColumnWidth = 40;
                            arkusz.Cells[1, kolumny + 1] = dt.Columns[k].ColumnName;
                            kolumny++;
                        }
                    }

                    // Przegladam wiersze
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        kolumny = 0;
                        // Przegladam kolumny w wierszach
                        for (int k = 0; k < dt.Columns.Count; k++)
                        {
                            if (!dt.Columns[k].ColumnName.StartsWith("_"))
                            {
                                if (kolumny == 5 || kolumny == 7)
                                {
                                    arkusz.Cells[i + 2, kolumny + 1] = dt.Rows[i].ItemArray[k].NaDecimal();
                                }
                                else
                                { 
                                        // On this sheet the truncated column is packed column 11
                                        // (Excel L), and the loop also handles a packed column 12
                                        // (Excel M).
                                        if (kolumny == 11)
                                            arkusz.Cells[i + 2, kolumny + 1] = (((Int32)(dt.Rows[i].ItemArray[k].NaDecimal() * 100)).NaDecimal() / 100);
                                        else
                                            arkusz.Cells[i + 2, kolumny + 1] = dt.Rows[i].ItemArray[k].ToString();
                                }
                                // Column M is right-aligned per row to match the right-aligned
                                // difference text placed under it.
                                if (kolumny == 12)
                                    arkusz.Cells[i + 2, kolumny + 1].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                                kolumny++;
                            }
                        }
                    }

                    arkusz.Cells[dt.Rows.Count + 2, 7].Formula = "=SUM(G1:G" + (dt.Rows.Count + 1).ToString() + ")";
                    arkusz.Cells[dt.Rows.Count + 2, 7].NumberFormat = "[g]:mm:ss";

                    arkusz.Cells[dt.Rows.Count + 2, 9].Formula = "=SUM(I1:I" + (dt.Rows.Count + 1).ToString() + ")";
                    arkusz.Cells[dt.Rows.Count + 2, 9].NumberFormat = "[g]:mm:ss";

                    arkusz.Cells[dt.Rows.Count + 2, 11].Formula = "=SUM(K1:K" + (dt.Rows.Count + 1).ToString() + ")";
                    arkusz.Cells[dt.Rows.Count + 2, 11].NumberFormat = "[g]:mm:ss";

                    // The difference I − G of the two totals is built as text. When it is
                    // negative, a minus sign is prefixed to the formatted absolute value, because
                    // Excel time formats cannot display a negative duration in the default date
                    // system. For example, with 5 data rows the totals are in row 7, and if I7 is
                    // 1:00:00 and G7 is 1:30:00 the cell shows "-0:30:00".
                    arkusz.Cells[dt.Rows.Count + 2, 13].Formula = "= IF(I" + (dt.Rows.Count + 2).ToString() + "-G" + (dt.Rows.Count + 2).ToString() + " < 0, \"-\" & TEXT(ABS(I" + (dt.Rows.Count + 2).ToString() + "-G" + (dt.Rows.Count + 2).ToString() + "), \"[g]:mm:ss\"), TEXT((I" + (dt.Rows.Count + 2).ToString() + "-G" + (dt.Rows.Count + 2).ToString() + "), \"[g]:mm:ss\"))";
                    // The result of TEXT is a string, which Excel would left-align, so it is
                    // right-aligned to line up with the numeric totals.
                    arkusz.Cells[dt.Rows.Count + 2, 13].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;

                    // The same piecework setting test as above decides whether the second
                    // piecework sheet is created.
                    if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == Produkcja.UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe || Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == Produkcja.UstawieniaProdukcja.RodzajePrzydzialow.Wszystkie)
                    {

                        arkusz = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        arkusz.Name = "Zadania normowane akordowe";

                        dt = (DataTable)f_normowaneAkordowe.DataSource;
                        kolumny = 0;
                        for (int k = 0; k < dt.Columns.Count; k++)
                        {
                            if (!dt.Columns[k].ColumnName.StartsWith("_"))
                            {
                                arkusz.Cells[1, kolumny + 1].Font.Bold = true;
                                arkusz.Cells[1, kolumny + 1].ColumnWidth = 25;
                                if (kolumny == 3 || kolumny == 4)
                                    arkusz.Cells[1, kolumny + 1].ColumnWidth = 40;
                                arkusz.Cells[1, kolumny + 1] = dt.Columns[k].ColumnName;
                                kolumny++;
                            }
                        }

                        // Przegladam wiersze
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            kolumny = 0;
                            // Przegladam kolumny w wierszach
                            for (int k = 0; k < dt.Columns.Count; k++)
                            {
                                if (!dt.Columns[k].ColumnName.StartsWith("_"))
                                {
                                    // Here packed column 9 (Excel J) is also numeric, in addition
                                    // to 5 and 7.
                                    if (kolumny == 5 || kolumny == 7 || kolumny == 9)
                                    {
                                        arkusz.Cells[i + 2, kolumny + 1] = dt.Rows[i].ItemArray[k].NaDecimal();
                                    }
                                    else
                                    {
                                        // Packed column 11 (Excel L) is truncated to two decimals,
                                        // and packed column 12 (Excel M) is right-aligned below.
                                        if (kolumny == 11)
                                            arkusz.Cells[i + 2, kolumny + 1] = (((Int32)(dt.Rows[i].ItemArray[k].NaDecimal() * 100)).NaDecimal() / 100);
                                        else
                                            arkusz.Cells[i + 2, kolumny + 1] = dt.Rows[i].ItemArray[k].ToString();
                                    }

                                    if (kolumny == 12)
                                        arkusz.Cells[i + 2, kolumny + 1].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;

                                    kolumny++;
                                }
                            }
                        }

                        // This sheet has totals only for columns G and K, and no difference
                        // formula.
                        arkusz.Cells[dt.Rows.Count + 2, 7].Formula = "=SUM(G1:G" + (dt.Rows.Count + 1).ToString() + ")";
                        arkusz.Cells[dt.Rows.Count + 2, 7].NumberFormat = "[g]:mm:ss";

                        arkusz.Cells[dt.Rows.Count + 2, 11].Formula = "=SUM(K1:K" + (dt.Rows.Count + 1).ToString() + ")";
                        arkusz.Cells[dt.Rows.Count + 2, 11].NumberFormat = "[g]:mm:ss";
                    }

                    arkusz = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    arkusz.Name = "Zadania normowane";

                    // The last sheet created becomes the first tab because of the
                    // insert-before-active rule noted above.
                    dt = (DataTable)f_normowane.DataSource;

                    // The selected option's Wartosc is either an Int32 or, when it is not an
                    // Int32, it is cast to a Pracownik entity. IdPracownik is that entity's Id
                    // only in the second case; otherwise, including when nothing is selected, it
                    // is null.
                    int? IdPracownik = (this.f_pracownik.WybranaOpcja != null && this.f_pracownik.WybranaOpcja.Wartosc != null && !((this.f_pracownik.WybranaOpcja.Wartosc is Int32))) ? ((adBazaProdukcja.Encje.Pracownik)this.f_pracownik.WybranaOpcja.Wartosc).Id : (int?)null;
                    // The complementary case: an Int32 Wartosc is taken as the
                    // absence-classification id, and in every other case the id is 0. The two
                    // values are therefore never set together.
                    Int32 idKlasyfikacjaAbsencji = (this.f_pracownik.WybranaOpcja != null && this.f_pracownik.WybranaOpcja.Wartosc != null && ((this.f_pracownik.WybranaOpcja.Wartosc is Int32))) ? ((Int32)this.f_pracownik.WybranaOpcja.Wartosc) : 0;
                    // RaportCPExport writes into this sheet first using the selection and f_okres.
                    // The Int32 it returns is used as the row offset, so the table header goes in
                    // the row right after it.
                    Int32 zestWiersze2 = IndywidualneRozwiazania.W2.RI.RaportCPExport(arkusz, IdPracownik, idKlasyfikacjaAbsencji, this.f_okres);


                    kolumny = 0;
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        if (!dt.Columns[k].ColumnName.StartsWith("_"))
                        {
                            // Headers and rows are placed below that offset exactly as on the
                            // other task sheets, with every row index shifted by zestWiersze2.
                            arkusz.Cells[zestWiersze2 + 1, kolumny + 1].Font.Bold = true;
                            arkusz.Cells[zestWiersze2 + 1, kolumny + 1].ColumnWidth = 25;
                            if (kolumny == 3 || kolumny == 4)
                                arkusz.Cells[zestWiersze2 + 1, kolumny + 1].ColumnWidth = 40;
                            arkusz.Cells[zestWiersze2 + 1, kolumny + 1] = dt.Columns[k].ColumnName;
                            kolumny++;
                        }
                    }

                    // Przegladam wiersze
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        kolumny = 0;
                        // Przegladam kolumny w wierszach
                        for (int k = 0; k < dt.Columns.Count; k++)
                        {
                            if (!dt.Columns[k].ColumnName.StartsWith("_"))
                            {
                                // Packed columns 5 and 7 are numeric, column 9 is truncated to two
                                // decimals and column 10 (Excel K) is right-aligned per row.
                                if (kolumny == 5 || kolumny == 7)
                                {
                                    arkusz.Cells[zestWiersze2 + i + 2, kolumny + 1] = dt.Rows[i].ItemArray[k].NaDecimal();
                                }
                                else
                                {
                                    if (kolumny == 9)
                                        arkusz.Cells[zestWiersze2 + i + 2, kolumny + 1] = (((Int32)(dt.Rows[i].ItemArray[k].NaDecimal() * 100)).NaDecimal() / 100);
                                    else
                                        arkusz.Cells[zestWiersze2 + i + 2, kolumny + 1] = dt.Rows[i].ItemArray[k].ToString();
                                }
                                if (kolumny == 10)
                                    arkusz.Cells[zestWiersze2 + i + 2, kolumny + 1].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                                kolumny++;
                            }
                        }
                    }

                    // The totals range starts at the table's own header row, so it leaves out
                    // whatever RaportCPExport wrote above it. With an offset of 10 and 3 rows, the
                    // data is in rows 12–14 and G15 holds SUM(G11:G14).
                    arkusz.Cells[zestWiersze2 + dt.Rows.Count + 2, 7].Formula = "=SUM(G" + (zestWiersze2 + 1).ToString() + ":G" + (zestWiersze2 + dt.Rows.Count + 1).ToString() + ")";
                    arkusz.Cells[zestWiersze2 + dt.Rows.Count + 2, 7].NumberFormat = "[g]:mm:ss";

                    arkusz.Cells[zestWiersze2 + dt.Rows.Count + 2, 9].Formula = "=SUM(I" + (zestWiersze2 + 1).ToString() + ":I" + (zestWiersze2 + dt.Rows.Count + 1).ToString() + ")";
                    arkusz.Cells[zestWiersze2 + dt.Rows.Count + 2, 9].NumberFormat = "[g]:mm:ss";

                    // This is the same signed I − G difference text as on the other task sheet,
                    // placed in column K of the totals row, which is why packed column 10 is
                    // right-aligned above it.
                    arkusz.Cells[zestWiersze2 + dt.Rows.Count + 2, 11].Formula = "= IF(I" + (zestWiersze2 + dt.Rows.Count + 2).ToString() + "-G" + (zestWiersze2 + dt.Rows.Count + 2).ToString() + " < 0, \"-\" & TEXT(ABS(I" + (zestWiersze2 + dt.Rows.Count + 2).ToString() + "-G" + (zestWiersze2 + dt.Rows.Count + 2).ToString() + "), \"[g]:mm:ss\"), TEXT((I" + (zestWiersze2 + dt.Rows.Count + 2).ToString() + "-G" + (zestWiersze2 + dt.Rows.Count + 2).ToString() + "), \"[g]:mm:ss\"))";
                    arkusz.Cells[zestWiersze2 + dt.Rows.Count + 2, 11].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;


                    // The wait form is closed before Excel is shown so that it does not stay on
                    // top of the Excel window.
                    try
                    {
                        if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
                    }
                    catch { }

                    // The workbook is shown without being saved. Saving and closing Excel are left
                    // to the user.
                    excel.Visible = true;
                }
                catch (Exception wyjEx)
                {
                    // Any failure after the wait form, including Excel not being creatable or a
                    // conversion throwing, ends the export with this message. Sheets already
                    // filled remain in the hidden Excel instance.
                    MessageBox.Show("Błąd exportu do Excel. " + wyjEx.Message, "Błąd eksportu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // This message is reached when any of the six checked grids has no DataSource, for
                // example before the report has been generated.
                MessageBox.Show("Brak danych do exportu", "Export Excel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }


        }

    }
}
