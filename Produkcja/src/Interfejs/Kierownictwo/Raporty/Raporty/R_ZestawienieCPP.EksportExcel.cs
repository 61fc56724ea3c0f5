/*
 * Copies the report's grids into a new Excel workbook through Office interop, started by the
 * export button's click handler. The handler first checks that four grid data sources are set,
 * shows a DevExpress wait form, then starts a hidden Excel instance. It fills six named sheets in
 * a fixed order, each from a grid's DataTable, skipping columns whose names start with an
 * underscore, and adds Excel SUM and difference formulas under the tables. The counters col, row
 * and importWiersz are shared by every section. Excel is made visible only after the last sheet is
 * filled and the wait form is closed.
 */
using adWspolne;
using Microsoft.Office.Interop.Excel;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    // Zestawienie czasów pracy
    public partial class R_ZestawienieCPP : UserControl
    {
        /// <summary>
        /// Runs the whole export synchronously on the UI thread. Any exception thrown after the
        /// wait form opens, including a null or non-DataTable data source in a grid outside the
        /// first check, goes to the outer catch and is reported in a message box.
        /// </summary>
        private void f_excel_Click(object sender, EventArgs e)
        {
            // Only these four grid sources are tested here; f_wyjatki, f_zestawienie2, f_wNauce
            // and f_obszary are cast and read below without a null check.
            if (f_normowane.DataSource != null && f_nienormowane.DataSource != null && f_postoje.DataSource != null && f_zestawienie.DataSource != null)
            {
                try
                {
                    try
                    {
                        try
                        {
#pragma warning disable CS0252 // Możliwe nieumyślne użycie operatora odwołania równości. Rozważ użycie polecenia „is”, aby wyraźnie wykryć odwołania.
                            // Closes any wait form still visible before a new one is opened. A
                            // failure here is ignored.
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
#pragma warning restore CS0252 // Możliwe nieumyślne użycie operatora odwołania równości. Rozważ użycie polecenia „is”, aby wyraźnie wykryć odwołania.
                        }
                        catch { }
                        // Failures while showing or captioning the wait form are swallowed by the
                        // surrounding catch, so the export still runs without it.
                        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, typeof(DevExpress.XtraWaitForm.DemoWaitForm), false, false);
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Generowanie pliku");
                    }
                    catch { }

                    // Excel is started through the interop Application. It stays hidden until
                    // every sheet is filled. An error anywhere
                    // below reaches the outer catch and leaves this instance running without being
                    // shown.
                    Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application();
                    // A workbook added from the xlWorksheet template starts with one worksheet.
                    // The sheets added below are placed in front of it.
                    Microsoft.Office.Interop.Excel.Workbook oWB = oXL.Workbooks.Add(XlSheetType.xlWorksheet);
                    // col is the 1-based output column minus one and counts only the columns
                    // actually written. importWiersz is the row offset for a second table placed
                    // lower on the same sheet.
                    int col, row, importWiersz;
                    Microsoft.Office.Interop.Excel.Worksheet worksheet;

                    //-----------------------------------------------------------------------------------------------------------------
                    // Pierwszy arkusz dane na temat wyjątków
                    col = 0;
                    // Sheets.Add with no position arguments inserts the new sheet before the
                    // active one and activates it, so in the saved tab order the sheets appear in
                    // reverse of the order they are created here.
                    worksheet = oWB.Sheets.Add();
                    worksheet.Name = "Zestawienie wyj. czasów pracy";
                    // The cast throws InvalidCastException if the grid is bound to something other
                    // than a DataTable. It yields null, and the next line throws, if the grid has
                    // no source.
                    DataTable wyjatki = (DataTable)f_wyjatki.DataSource;
                    col = 0;
                    for (int c = 0; c < wyjatki.Columns.Count; c++)
                    {
                        // Underscore-prefixed columns are skipped, and col advances only when a
                        // column is written, so the header cells and the data cells below stay
                        // aligned. For example, with source columns A, _id, B, the headers land in
                        // Excel columns 1 and 2.
                        if (!wyjatki.Columns[c].ColumnName.StartsWith("_"))
                        {
                            worksheet.Cells[1, col + 1].Font.Bold = true;
                            worksheet.Columns[col + 1].ColumnWidth = 25;
                            // The first written column is widened to 40. The others keep the width
                            // of 25 set just above.
                            if (col == 0)
                                worksheet.Columns[col + 1].ColumnWidth = 40;
                            worksheet.Cells[1, col + 1] = wyjatki.Columns[c].ColumnName;
                            col++;
                        }
                    }
                    // Data starts at Excel row 2, under the header in row 1. Source row r goes to
                    // row r + 2.
                    for (int r = 0; r < wyjatki.Rows.Count; r++)
                    {
                        col = 0;
                        for (int c = 0; c < wyjatki.Columns.Count; c++)
                        {
                            if (!wyjatki.Columns[c].ColumnName.StartsWith("_"))
                            {
                                // Every value is written as text. A DBNull cell becomes an empty
                                // string through ToString.
                                worksheet.Cells[r + 2, col + 1] = wyjatki.Rows[r].ItemArray[c].ToString();
                                col++;
                            }
                        }
                    }
                    // The summary labels and their values go below the table at offsets +5, +7,
                    // +9, +10 and +11 from the row count, leaving blank rows between. With 3 data
                    // rows (Excel rows 2 to 4), they fill rows 8, 10, 12, 13 and 14.
                    worksheet.Cells[wyjatki.Rows.Count + 5, 1] = label4.Text; worksheet.Cells[wyjatki.Rows.Count + 5, 2] = f_pod_nor.Text;
                    worksheet.Cells[wyjatki.Rows.Count + 7, 1] = label6.Text; worksheet.Cells[wyjatki.Rows.Count + 7, 2] = f_pod_nnor.Text;
                    worksheet.Cells[wyjatki.Rows.Count + 9, 1] = label8.Text; worksheet.Cells[wyjatki.Rows.Count + 9, 2] = f_pod_pos.Text;
                    worksheet.Cells[wyjatki.Rows.Count + 10, 1] = label10.Text; worksheet.Cells[wyjatki.Rows.Count + 10, 2] = f_pod_sum.Text;
                    worksheet.Cells[wyjatki.Rows.Count + 11, 1] = label1.Text; worksheet.Cells[wyjatki.Rows.Count + 11, 2] = f_pod_sumWymiar.Text;
                    //-----------------------------------------------------------------------------------------------------------------
                    // Drugi arkusz postoje w roboczogodzinach
                    worksheet = oWB.Sheets.Add();
                    worksheet.Name = "Zestawienie czasów postojów";
                    // This sheet holds two tables: f_zestawienie on top and f_zestawienie2 below
                    // it. Both use the same column layout.
                    DataTable zestawienie = (DataTable)f_zestawienie.DataSource;
                    col = 0;
                    for (int c = 0; c < zestawienie.Columns.Count; c++)
                    {
                        if (!zestawienie.Columns[c].ColumnName.StartsWith("_"))
                        {
                            worksheet.Cells[1, col + 1].Font.Bold = true;
                            worksheet.Columns[col + 1].ColumnWidth = 25;
                            if (col == 0)
                                worksheet.Columns[col + 1].ColumnWidth = 40;
                            worksheet.Cells[1, col + 1] = zestawienie.Columns[c].ColumnName;
                            col++;
                        }
                    }
                    for (int r = 0; r < zestawienie.Rows.Count; r++)
                    {
                        col = 0;
                        for (int c = 0; c < zestawienie.Columns.Count; c++)
                        {
                            if (!zestawienie.Columns[c].ColumnName.StartsWith("_"))
                            {
                                // The third and fourth written columns are stored as numbers,
                                // truncated (not rounded) to two decimals. For example, 1.239
                                // becomes 123.9, the int cast gives 123, and 123 / 100 gives 1.23.
                                // A value whose hundredfold is outside the int range throws
                                // OverflowException.
                                if(col == 2 || col == 3)
                                    worksheet.Cells[r + 2, col + 1] = (double)(int)(zestawienie.Rows[r].ItemArray[c].NaDecimal() *100)/100;
                                else
                                    worksheet.Cells[r + 2, col + 1] = zestawienie.Rows[r].ItemArray[c].ToString();
                                col++;
                            }
                        }
                    }
                    // The total goes in column B on the row just after the data. The range starts
                    // at row 1, so the header cell is included; SUM ignores text. With 3 data
                    // rows, B5 gets =SUM(B1:B4).
                    worksheet.Cells[zestawienie.Rows.Count + 2, 2].Formula = "=SUM(B1:B" + (zestawienie.Rows.Count + 1).ToString() + ")";
                    worksheet.Cells[zestawienie.Rows.Count + 2, 2].NumberFormat = "[g]:mm:ss";
                    //-----------------------------------------------------------------------------------------------------------------
                    // Druga postoje w roboczogodzinach
                    importWiersz = zestawienie.Rows.Count + 4;
                    // The variable is reused for the second table. From here on,
                    // zestawienie.Rows.Count refers to f_zestawienie2, not to the first table.
                    zestawienie = (DataTable)f_zestawienie2.DataSource;
                    col = 0;
                    for (int c = 0; c < zestawienie.Columns.Count; c++)
                    {
                        if (!zestawienie.Columns[c].ColumnName.StartsWith("_"))
                        {
                            worksheet.Cells[importWiersz + 1, col + 1].Font.Bold = true;
                            // Same sheet, so these widths overwrite the widths set for the first
                            // table's columns.
                            worksheet.Columns[col + 1].ColumnWidth = 25;
                            if (col == 0)
                                worksheet.Columns[col + 1].ColumnWidth = 40;
                            worksheet.Cells[importWiersz + 1, col + 1] = zestawienie.Columns[c].ColumnName;
                            col++;
                        }
                    }
                    for (int r = 0; r < zestawienie.Rows.Count; r++)
                    {
                        col = 0;
                        for (int c = 0; c < zestawienie.Columns.Count; c++)
                        {
                            if (!zestawienie.Columns[c].ColumnName.StartsWith("_"))
                            {
                                if (col == 2 || col == 3)
                                    worksheet.Cells[importWiersz + r + 2, col + 1] = (double)(int)(zestawienie.Rows[r].ItemArray[c].NaDecimal() * 100) / 100;
                                else
                                    worksheet.Cells[importWiersz + r + 2, col + 1] = zestawienie.Rows[r].ItemArray[c].ToString();
                                col++;
                            }
                        }
                    }
                    // Sums from the second header row to its last data row. With importWiersz 7
                    // and 2 rows, data sits in rows 9 and 10 and B11 gets =SUM(B8:B10).
                    worksheet.Cells[importWiersz + zestawienie.Rows.Count + 2, 2].Formula = "=SUM(B" + (importWiersz + 1).ToString() + ":B" + (importWiersz + zestawienie.Rows.Count + 1).ToString() + ")";
                    worksheet.Cells[importWiersz + zestawienie.Rows.Count + 2, 2].NumberFormat = "[g]:mm:ss";
                    //-----------------------------------------------------------------------------------------------------------------
                    // Trzeci arkusz postoje
                    worksheet = oWB.Sheets.Add();
                    worksheet.Name = "Postoje";
                    // Single-table sheet filled from f_postoje, one of the four sources checked at
                    // the start.
                    DataTable postoje = (DataTable)f_postoje.DataSource;
                    col = 0;
                    for (int c = 0; c < postoje.Columns.Count; c++)
                    {
                        if (!postoje.Columns[c].ColumnName.StartsWith("_"))
                        {
                            worksheet.Cells[1, col + 1].Font.Bold = true;
                            worksheet.Columns[col + 1].ColumnWidth = 25;
                            // On this sheet the third written column, not the first, is the wide
                            // one.
                            if (col == 2)
                                worksheet.Columns[col + 1].ColumnWidth = 40;
                            worksheet.Cells[1, col + 1] = postoje.Columns[c].ColumnName;
                            col++;
                        }
                    }
                    for (int r = 0; r < postoje.Rows.Count; r++)
                    {
                        col = 0;
                        for (int c = 0; c < postoje.Columns.Count; c++)
                        {
                            if (!postoje.Columns[c].ColumnName.StartsWith("_"))
                            {
                                // The first written column keeps only the text before the first
                                // space. For example, "abc def" becomes "abc". A value with no
                                // space is written whole.
                                if(col == 0)
                                    worksheet.Cells[r + 2, col + 1] = postoje.Rows[r].ItemArray[c].ToString().Split(' ')[0];
                                else
                                    worksheet.Cells[r + 2, col + 1] = postoje.Rows[r].ItemArray[c].ToString();
                                col++;
                            }
                        }
                    }
                    // The total goes in column G, the seventh written column, on the row after the
                    // data.
                    worksheet.Cells[postoje.Rows.Count + 2, 7].Formula = "=SUM(G1:G" + (postoje.Rows.Count + 1).ToString() + ")";
                    worksheet.Cells[postoje.Rows.Count + 2, 7].NumberFormat = "[g]:mm:ss";
                    //-----------------------------------------------------------------------------------------------------------------
                    // Czwarty arkusz zadania w nauce
                    worksheet = oWB.Sheets.Add();
                    worksheet.Name = "Zadania w nauce";
                    // The same column layout and formulas are used for the sheets Zadania w nauce,
                    // Zadania nienormowane and Zadania normowane.
                    DataTable znauce = (DataTable)f_wNauce.DataSource;
                    col = 0;
                    for (int c = 0; c < znauce.Columns.Count; c++)
                    {
                        if (!znauce.Columns[c].ColumnName.StartsWith("_"))
                        {
                            worksheet.Cells[1, col + 1].Font.Bold = true;
                            worksheet.Columns[col + 1].ColumnWidth = 25;
                            if (col == 3 || col == 4)
                                worksheet.Columns[col + 1].ColumnWidth = 40;
                            worksheet.Cells[1, col + 1] = znauce.Columns[c].ColumnName;
                            col++;
                        }
                    }
                    for (int r = 0; r < znauce.Rows.Count; r++)
                    {
                        col = 0;
                        for (int c = 0; c < znauce.Columns.Count; c++)
                        {
                            if (!znauce.Columns[c].ColumnName.StartsWith("_"))
                            {
                                // Written columns 6 and 8 (F, H) take the NaDecimal result as is,
                                // column 10 (J) is truncated to two decimals as on the postoje
                                // sheet, and all other columns are text.
                                if (col == 5 || col == 7)
                                    worksheet.Cells[r + 2, col + 1] = znauce.Rows[r].ItemArray[c].NaDecimal();
                                else if (col == 9)
                                    worksheet.Cells[r + 2, col + 1] = (double)(int)(znauce.Rows[r].ItemArray[c].NaDecimal() * 100) / 100;
                                else
                                    worksheet.Cells[r + 2, col + 1] = znauce.Rows[r].ItemArray[c].ToString();
                                // Column 11 (K) is right-aligned in every data row to match the
                                // right-aligned difference text in its total cell.
                                if (col == 10)
                                    worksheet.Cells[r + 2, col + 1].HorizontalAlignment = XlHAlign.xlHAlignRight;
                                col++;
                            }
                        }
                    }
                    worksheet.Cells[znauce.Rows.Count + 2, 7].Formula = "=SUM(G1:G" + (znauce.Rows.Count + 1).ToString() + ")";
                    worksheet.Cells[znauce.Rows.Count + 2, 7].NumberFormat = "[g]:mm:ss";
                    worksheet.Cells[znauce.Rows.Count + 2, 9].Formula = "=SUM(I1:I" + (znauce.Rows.Count + 1).ToString() + ")";
                    worksheet.Cells[znauce.Rows.Count + 2, 9].NumberFormat = "[g]:mm:ss";
                    worksheet.Cells[znauce.Rows.Count + 2, 11].Formula = "= IF(I" + (znauce.Rows.Count + 2).ToString() + "-G" + (znauce.Rows.Count + 2).ToString() + " < 0, \"-\" & TEXT(ABS(I" + (znauce.Rows.Count + 2).ToString() + "-G" + (znauce.Rows.Count + 2).ToString() + "), \"[g]:mm:ss\"), TEXT((I" + (znauce.Rows.Count + 2).ToString() + "-G" + (znauce.Rows.Count + 2).ToString() + "), \"[g]:mm:ss\"))";
                    worksheet.Cells[znauce.Rows.Count + 2, 11].HorizontalAlignment = XlHAlign.xlHAlignRight;
                    //-----------------------------------------------------------------------------------------------------------------
                    // Piąty arkusz zadania nienormowane
                    worksheet = oWB.Sheets.Add();
                    worksheet.Name = "Zadania nienormowane";
                    // Same layout, formatting and totals as the previous sheet, but the data comes
                    // from f_nienormowane.
                    DataTable znnor = (DataTable)f_nienormowane.DataSource;
                    col = 0;
                    for (int c = 0; c < znnor.Columns.Count; c++)
                    {
                        if (!znnor.Columns[c].ColumnName.StartsWith("_"))
                        {
                            worksheet.Cells[1, col + 1].Font.Bold = true;
                            worksheet.Columns[col + 1].ColumnWidth = 25;
                            if (col == 3 || col == 4)
                                worksheet.Columns[col + 1].ColumnWidth = 40;
                            worksheet.Cells[1, col + 1] = znnor.Columns[c].ColumnName;
                            col++;
                        }
                    }
                    for (int r = 0; r < znnor.Rows.Count; r++)
                    {
                        col = 0;
                        for (int c = 0; c < znnor.Columns.Count; c++)
                        {
                            if (!znnor.Columns[c].ColumnName.StartsWith("_"))
                            {
                                if (col == 5 || col == 7)
                                    worksheet.Cells[r + 2, col + 1] = znnor.Rows[r].ItemArray[c].NaDecimal();
                                else if (col == 9)
                                    worksheet.Cells[r + 2, col + 1] = (double)(int)(znnor.Rows[r].ItemArray[c].NaDecimal() * 100) / 100;
                                else
                                    worksheet.Cells[r + 2, col + 1] = znnor.Rows[r].ItemArray[c].ToString();
                                if (col == 10)
                                    worksheet.Cells[r + 2, col + 1].HorizontalAlignment = XlHAlign.xlHAlignRight;
                                col++;
                            }
                        }
                    }
                    worksheet.Cells[znnor.Rows.Count + 2, 7].Formula = "=SUM(G1:G" + (znnor.Rows.Count + 1).ToString() + ")";
                    worksheet.Cells[znnor.Rows.Count + 2, 7].NumberFormat = "[g]:mm:ss";
                    worksheet.Cells[znnor.Rows.Count + 2, 9].Formula = "=SUM(I1:I" + (znnor.Rows.Count + 1).ToString() + ")";
                    worksheet.Cells[znnor.Rows.Count + 2, 9].NumberFormat = "[g]:mm:ss";
                    worksheet.Cells[znnor.Rows.Count + 2, 11].Formula = "= IF(I" + (znnor.Rows.Count + 2).ToString() + "-G" + (znnor.Rows.Count + 2).ToString() + " < 0, \"-\" & TEXT(ABS(I" + (znnor.Rows.Count + 2).ToString() + "-G" + (znnor.Rows.Count + 2).ToString() + "), \"[g]:mm:ss\"), TEXT((I" + (znnor.Rows.Count + 2).ToString() + "-G" + (znnor.Rows.Count + 2).ToString() + "), \"[g]:mm:ss\"))";
                    worksheet.Cells[znnor.Rows.Count + 2, 11].HorizontalAlignment = XlHAlign.xlHAlignRight;
                    //-----------------------------------------------------------------------------------------------------------------
                    // Szósty arkusz zadania normowane
                    worksheet = oWB.Sheets.Add();
                    worksheet.Name = "Zadania normowane";
                    DataTable znor = (DataTable)f_normowane.DataSource;
                    // WybranaOpcja.Wartosc holds either an int or an adBazaProdukcja Pracownik.
                    // Any other non-null, non-int value makes this cast throw, and the outer catch
                    // handles it. With no selection or an int, the value is null.
                    int? pIDnormowane = f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && !(f_pracownik.WybranaOpcja.Wartosc is int) ? ((adBazaProdukcja.Encje.Pracownik)f_pracownik.WybranaOpcja.Wartosc).Id : (int?)null;
                    // Takes the int when Wartosc is an int; otherwise the result is 0.
                    int pNumerKarty = f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && f_pracownik.WybranaOpcja.Wartosc is int ? (int)f_pracownik.WybranaOpcja.Wartosc : 0;
                    // The int returned here becomes importWiersz, so the f_normowane table's
                    // header is written on the row after it and everything below is shifted down
                    // by that amount.
                    importWiersz = Produkcja.IndywidualneRozwiazania.W2.RI.RaportCPExport(worksheet, pIDnormowane, pNumerKarty, f_okres);
                    col = 0;
                    for (int c = 0; c < znor.Columns.Count; c++)
                    {
                        if (!znor.Columns[c].ColumnName.StartsWith("_"))
                        {
                            // Unlike the earlier sheets, the header row here depends on the value
                            // returned above, not on row 1.
                            worksheet.Cells[importWiersz + 1, col + 1].Font.Bold = true;
                            worksheet.Columns[col + 1].ColumnWidth = 25;
                            if (col == 3 || col == 4)
                                worksheet.Columns[col + 1].ColumnWidth = 40;
                            worksheet.Cells[importWiersz + 1, col + 1] = znor.Columns[c].ColumnName;
                            col++;
                        }
                    }
                    for (int r = 0; r < znor.Rows.Count; r++)
                    {
                        col = 0;
                        for (int c = 0; c < znor.Columns.Count; c++)
                        {
                            if (!znor.Columns[c].ColumnName.StartsWith("_"))
                            {
                                // Same column rules as the other task sheets, shifted down by
                                // importWiersz rows.
                                if (col == 5 || col == 7)
                                    worksheet.Cells[importWiersz + r + 2, col + 1] = znor.Rows[r].ItemArray[c].NaDecimal();
                                else if (col == 9)
                                    worksheet.Cells[importWiersz + r + 2, col + 1] = (double)(int)(znor.Rows[r].ItemArray[c].NaDecimal() * 100) / 100;
                                else
                                    worksheet.Cells[importWiersz + r + 2, col + 1] = znor.Rows[r].ItemArray[c].ToString();
                                if (col == 10)
                                    worksheet.Cells[importWiersz + r + 2, col + 1].HorizontalAlignment = XlHAlign.xlHAlignRight;
                                col++;
                            }
                        }
                    }
                    // The SUM ranges start at the header row importWiersz + 1 and end at the last
                    // data row. The total sits on the next row.
                    worksheet.Cells[importWiersz + znor.Rows.Count + 2, 7].Formula = "=SUM(G" + (importWiersz + 1).ToString() + ":G" + (importWiersz + znor.Rows.Count + 1).ToString() + ")";
                    worksheet.Cells[importWiersz + znor.Rows.Count + 2, 7].NumberFormat = "[g]:mm:ss";
                    worksheet.Cells[importWiersz + znor.Rows.Count + 2, 9].Formula = "=SUM(I" + (importWiersz + 1).ToString() + ":I" + (importWiersz + znor.Rows.Count + 1).ToString() + ")";
                    worksheet.Cells[importWiersz + znor.Rows.Count + 2, 9].NumberFormat = "[g]:mm:ss";
                    worksheet.Cells[importWiersz + znor.Rows.Count + 2, 11].Formula = "= IF(I" + (importWiersz + znor.Rows.Count + 2).ToString() + "-G" + (importWiersz + znor.Rows.Count + 2).ToString() + " < 0, \"-\" & TEXT(ABS(I" + (importWiersz + znor.Rows.Count + 2).ToString() + "-G" + (importWiersz + znor.Rows.Count + 2).ToString() + "), \"[g]:mm:ss\"), TEXT((I" + (importWiersz + znor.Rows.Count + 2).ToString() + "-G" + (importWiersz + znor.Rows.Count + 2).ToString() + "), \"[g]:mm:ss\"))";
                    worksheet.Cells[importWiersz + znor.Rows.Count + 2, 11].HorizontalAlignment = XlHAlign.xlHAlignRight;


                    // Leaves four blank rows after the totals row. For example, with importWiersz
                    // 10 and 5 rows, the total is in row 17, importWiersz becomes 21, and the
                    // f_obszary header lands in row 22.
                    importWiersz = importWiersz + znor.Rows.Count + 6;
                    // f_obszary is placed on the same sheet below the normowane table. Its columns
                    // keep the widths already set there.
                    DataTable obszary = (DataTable)f_obszary.DataSource;
                    col = 0;
                    for (int c = 0; c < obszary.Columns.Count; c++)
                    {
                        if (!obszary.Columns[c].ColumnName.StartsWith("_"))
                        {
                            worksheet.Cells[importWiersz + 1, col + 1].Font.Bold = true;
                            worksheet.Cells[importWiersz + 1, col + 1] = obszary.Columns[c].ColumnName;
                            col++;
                        }
                    }
                    for (int r = 0; r < obszary.Rows.Count; r++)
                    {
                        col = 0;
                        for (int c = 0; c < obszary.Columns.Count; c++)
                        {
                            if (!obszary.Columns[c].ColumnName.StartsWith("_"))
                            {

                                // The fourth written column (D) is truncated to two decimals. The
                                // fifth (E) is right-aligned to match the difference cell in its
                                // totals row.
                                if (col == 3)
                                    worksheet.Cells[importWiersz + r + 2, col + 1] = (double)(int)(obszary.Rows[r].ItemArray[c].NaDecimal() * 100) / 100;
                                else
                                    worksheet.Cells[importWiersz + r + 2, col + 1] = obszary.Rows[r].ItemArray[c].ToString();
                                if (col == 4)
                                    worksheet.Cells[importWiersz + r + 2, col + 1].HorizontalAlignment = XlHAlign.xlHAlignRight;
                                col++;
                            }
                        }
                    }
                    // Totals for B and C on the row after the data. Both ranges start at this
                    // table's header row.
                    worksheet.Cells[importWiersz + obszary.Rows.Count + 2, 2].Formula = "=SUM(B" + (importWiersz + 1).ToString() + ":B" + (importWiersz + obszary.Rows.Count + 1).ToString() + ")";
                    worksheet.Cells[importWiersz + obszary.Rows.Count + 2, 2].NumberFormat = "[g]:mm:ss";
                    worksheet.Cells[importWiersz + obszary.Rows.Count + 2, 3].Formula = "=SUM(C" + (importWiersz + 1).ToString() + ":C" + (importWiersz + obszary.Rows.Count + 1).ToString() + ")";
                    worksheet.Cells[importWiersz + obszary.Rows.Count + 2, 3].NumberFormat = "[g]:mm:ss";
                    // E holds C minus B as signed text, built the same way as the K formulas, with
                    // the columns shifted for this table's layout.
                    worksheet.Cells[importWiersz + obszary.Rows.Count + 2, 5].Formula = "= IF(C" + (importWiersz + obszary.Rows.Count + 2).ToString() + "-B" + (importWiersz + obszary.Rows.Count + 2).ToString() + " < 0, \"-\" & TEXT(ABS(C" + (importWiersz + obszary.Rows.Count + 2).ToString() + "-B" + (importWiersz + obszary.Rows.Count + 2).ToString() + "), \"[g]:mm:ss\"), TEXT((C" + (importWiersz + obszary.Rows.Count + 2).ToString() + "-B" + (importWiersz + obszary.Rows.Count + 2).ToString() + "), \"[g]:mm:ss\"))";
                    worksheet.Cells[importWiersz + obszary.Rows.Count + 2, 5].HorizontalAlignment = XlHAlign.xlHAlignRight;
                    //-----------------------------------------------------------------------------------------------------------------
                    // Zamknięcie okna ładowania
                    try
                    {
#pragma warning disable CS0252 // Możliwe nieumyślne użycie operatora odwołania równości. Rozważ użycie polecenia „is”, aby wyraźnie wykryć odwołania.
                        // The wait form is closed before Excel is shown, so it does not stay over
                        // the workbook.
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
#pragma warning restore CS0252 // Możliwe nieumyślne użycie operatora odwołania równości. Rozważ użycie polecenia „is”, aby wyraźnie wykryć odwołania.
                    }
                    catch { }
                    // Excel becomes visible only after every sheet has been written. The workbook
                    // is left open and unsaved for the user.
                    oXL.Visible = true;
                }
                catch (Exception ex)
                {
                    // The message shows the exception text for any failure in the export above,
                    // including interop, cast and overflow errors.
                    MessageBox.Show("Błąd exportu do Excel. " + ex.Message, "Błąd eksportu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Shown when any of the four checked grid sources is null. No Excel instance is
                // started in this case.
                MessageBox.Show("Brak danych do exportu", "Export Excel", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
