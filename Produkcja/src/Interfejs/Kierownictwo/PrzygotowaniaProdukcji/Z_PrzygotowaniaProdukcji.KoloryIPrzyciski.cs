/*
 * Colours and draws the cells of three assignment grids and handles the buttons that act on their
 * selected rows. The grids sit on the pages of xtraTabControl2. Grids 2 and 3 split each
 * assignment's two-colour appearance across the visible columns, so every cell shows one slice of
 * a row-wide gradient. All three grids draw the assignment's own flag bitmap in the FW column. The
 * click handlers act only on the grid of the tab that is open, then clear the shared buffer and
 * reload the list, and every handler silently swallows exceptions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Data;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;

using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kontrolki;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{	
	public partial class Z_PrzygotowaniaProdukcji : UserControl
	{
        /// <summary>
        /// Styles each data cell of grid 2. Group rows and other negative row handles return at
        /// once. Any exception is swallowed and the cell keeps its default look, for example when
        /// there are zero visible columns (division by zero) or when the first column does not hold
        /// a Przydział.
        /// </summary>
        private void adGridScheme2_GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle < 0)
                    return;

                //Rekord bieżący
                DataRowView rowView = (DataRowView)adGridScheme2.GridView.GetRow(e.RowHandle);
                // The assignment is read from the row's first column value, not from the
                // DataRowView above it.
                Przydział przydzial = (Przydział)adGridScheme2.GridView.GetRowCellValue(e.RowHandle, adGridScheme2.GridView.Columns[0]);

                // Passes the norm resolution setting and a flag that is true only when the
                // production kind setting equals TylkoUwolniona.
                AppearanceObject sMI = przydzial.GetAppearance(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji,
                         Ustawienia.Handler.ParametryKadr.RodzajProdukcji == UstawieniaProdukcja.ParametryKadr.ProdukjcaUwolniona.TylkoUwolniona);



                // Each channel moves by (end minus start) divided by the visible column count,
                // truncated by integer division, times the column's visible index, and is then
                // clamped to 0..255. Example: R from 0 to 200 over 3 columns gives a step of 66,
                // so column 1 starts at 66. A falling channel from 200 to 0 steps by -66.
                int r1 = Math.Max(Math.Min(sMI.BackColor.R + ((sMI.BackColor2.R - sMI.BackColor.R) / adGridScheme2.GridView.VisibleColumns.Count) * e.Column.VisibleIndex, 255), 0);
                int g1 = Math.Max(Math.Min(sMI.BackColor.G + ((sMI.BackColor2.G - sMI.BackColor.G) / adGridScheme2.GridView.VisibleColumns.Count) * e.Column.VisibleIndex, 255), 0);
                int b1 = Math.Max(Math.Min(sMI.BackColor.B + ((sMI.BackColor2.B - sMI.BackColor.B) / adGridScheme2.GridView.VisibleColumns.Count) * e.Column.VisibleIndex, 255), 0);
                
		

                // The end colour uses the next index, so a cell's BackColor2 equals the next
                // cell's BackColor and the row reads as one band. In the 0 to 200 example, column
                // 1 ends at 132 and the last column, index 2, ends at 198.
                int r2 = Math.Max(Math.Min(sMI.BackColor.R + ((sMI.BackColor2.R - sMI.BackColor.R) / adGridScheme2.GridView.VisibleColumns.Count) * (e.Column.VisibleIndex + 1), 255), 0);
                int g2 = Math.Max(Math.Min(sMI.BackColor.G + ((sMI.BackColor2.G - sMI.BackColor.G) / adGridScheme2.GridView.VisibleColumns.Count) * (e.Column.VisibleIndex + 1), 255), 0);
                int b2 = Math.Max(Math.Min(sMI.BackColor.B + ((sMI.BackColor2.B - sMI.BackColor.B) / adGridScheme2.GridView.VisibleColumns.Count) * (e.Column.VisibleIndex + 1), 255), 0);
		

                // BackColor and BackColor2 become the two ends of this cell's background, and the
                // fore colour is copied unchanged from the assignment's appearance.
                e.Appearance.BackColor = Color.FromArgb(r1, g1, b1);
                e.Appearance.BackColor2 = Color.FromArgb(r2, g2, b2);
                e.Appearance.ForeColor = sMI.ForeColor;



            }
            catch
            {
            }

        }

        /// <summary>
        /// Same slicing as the grid 2 handler, applied to grid 3 using grid 3's own visible column
        /// count.
        /// </summary>
        private void adGridScheme3_GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle < 0)
                    return;

                //Rekord bieżący
                DataRowView rowView = (DataRowView)adGridScheme3.GridView.GetRow(e.RowHandle);
                Przydział przydzial = (Przydział)adGridScheme3.GridView.GetRowCellValue(e.RowHandle, adGridScheme3.GridView.Columns[0]);

                AppearanceObject sMI = przydzial.GetAppearance(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji,
                         Ustawienia.Handler.ParametryKadr.RodzajProdukcji == UstawieniaProdukcja.ParametryKadr.ProdukjcaUwolniona.TylkoUwolniona);



                int r1 = Math.Max(Math.Min(sMI.BackColor.R + ((sMI.BackColor2.R - sMI.BackColor.R) / adGridScheme3.GridView.VisibleColumns.Count) * e.Column.VisibleIndex, 255), 0);
                int g1 = Math.Max(Math.Min(sMI.BackColor.G + ((sMI.BackColor2.G - sMI.BackColor.G) / adGridScheme3.GridView.VisibleColumns.Count) * e.Column.VisibleIndex, 255), 0);
                int b1 = Math.Max(Math.Min(sMI.BackColor.B + ((sMI.BackColor2.B - sMI.BackColor.B) / adGridScheme3.GridView.VisibleColumns.Count) * e.Column.VisibleIndex, 255), 0);



                int r2 = Math.Max(Math.Min(sMI.BackColor.R + ((sMI.BackColor2.R - sMI.BackColor.R) / adGridScheme3.GridView.VisibleColumns.Count) * (e.Column.VisibleIndex + 1), 255), 0);
                int g2 = Math.Max(Math.Min(sMI.BackColor.G + ((sMI.BackColor2.G - sMI.BackColor.G) / adGridScheme3.GridView.VisibleColumns.Count) * (e.Column.VisibleIndex + 1), 255), 0);
                int b2 = Math.Max(Math.Min(sMI.BackColor.B + ((sMI.BackColor2.B - sMI.BackColor.B) / adGridScheme3.GridView.VisibleColumns.Count) * (e.Column.VisibleIndex + 1), 255), 0);


                e.Appearance.BackColor = Color.FromArgb(r1, g1, b1);
                e.Appearance.BackColor2 = Color.FromArgb(r2, g2, b2);
                e.Appearance.ForeColor = sMI.ForeColor;



            }
            catch
            {
            }

        }

        /// <summary>
        /// Empty, so rows of grid 1 keep their default style and get no gradient like grids 2 and
        /// 3.
        /// </summary>
        private void adGridScheme1_GridView_RowStyle(object sender, RowStyleEventArgs e)
        {
        }

        /// <summary>
        /// Replaces the default painting of grid 1's FW cells with the assignment's own flag
        /// bitmap.
        /// </summary>
        private void adGridScheme1_GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                // Only the FW column is handled; every other cell falls through and paints
                // normally.
                if (e.Column.FieldName == "FW")
                {
                    GridView view = sender as GridView;
                    DataRowView rowView = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);


                    if (rowView != null)
                    {
                        // Unlike the style handlers, this takes the assignment from the first item
                        // of the underlying DataRow.
                        Przydział przydzial = (Przydział)rowView.Row.ItemArray[0];
                        // With no own flag, Handled stays false and the grid draws the cell's
                        // usual content.
                        if (przydzial != null && przydzial.FlagaWlasna != null)
                        {
                            // Draws a 14 by 14 image inset 2 pixels from the cell's top-left
                            // corner. Setting Handled to true stops the grid's default painting of
                            // the cell.
                            e.Graphics.DrawImage(Kontrolki.Kolorystyka.ZwrocBitmapeFlagi(null, false, przydzial.FlagaWlasna_Id), e.Bounds.X + 2, e.Bounds.Y + 2, 14, 14);
                            e.Handled = true;
                        }

                        
                    }


                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flag drawing, for grid 2.
        /// </summary>
        private void adGridScheme2_GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == "FW")
                {
                    GridView view = sender as GridView;
                    DataRowView rowView = (DataRowView)adGridScheme2.GridView.GetRow(e.RowHandle);


                    if (rowView != null)
                    {
                        Przydział przydzial = (Przydział)rowView.Row.ItemArray[0];
                        if (przydzial != null && przydzial.FlagaWlasna != null)
                        {
                            e.Graphics.DrawImage(Kontrolki.Kolorystyka.ZwrocBitmapeFlagi(null, false, przydzial.FlagaWlasna_Id), e.Bounds.X + 2, e.Bounds.Y + 2, 14, 14);
                            e.Handled = true;
                        }


                    }


                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flag drawing, for grid 3.
        /// </summary>
        private void adGridScheme3_GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == "FW")
                {
                    GridView view = sender as GridView;
                    DataRowView rowView = (DataRowView)adGridScheme3.GridView.GetRow(e.RowHandle);


                    if (rowView != null)
                    {
                        Przydział przydzial = (Przydział)rowView.Row.ItemArray[0];
                        if (przydzial != null && przydzial.FlagaWlasna != null)
                        {
                            e.Graphics.DrawImage(Kontrolki.Kolorystyka.ZwrocBitmapeFlagi(null, false, przydzial.FlagaWlasna_Id), e.Bounds.X + 2, e.Bounds.Y + 2, 14, 14);
                            e.Handled = true;
                        }


                    }


                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the raw material ordering popup for the assignments selected in grid 1.
        /// </summary>
        private void f_zamowSurowce_Click(object sender, EventArgs e)
        {
            // Stays empty unless the first tab is open, so from any other tab the popup opens with
            // no assignments.
            List<adBazaProdukcja.Encje.Przydział> przydzialy = new List<Przydział>();
            //Coś kliknięte
            if (xtraTabControl2.SelectedTabPage != null && xtraTabControl2.SelectedTabPage == xtraTabPage1)
            {
                try
                {
                    if (adGridScheme1.GridView.SelectedRowsCount > 0)
                    {

                        // Each selected handle is mapped to its row and to the Przydział in the
                        // row's first item. If a cast fails, the exception ends the loop, but the
                        // assignments added before it are still passed on.
                        for (int i = 0; i < adGridScheme1.GridView.SelectedRowsCount; i++)
                        {
                            DataRowView rowView = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[i]);
                            przydzialy.Add((adBazaProdukcja.Encje.Przydział)rowView.Row.ItemArray[0]);
                        }
                    }
                }
                catch
                {
                }
            }

            // Called whether or not anything was collected, and receives the shared buffer as
            // well.
            Harmonogram30.F_ZamawianieSurowcow.PopUp(przydzialy.ToArray(), null,buffor);

        }
        /// <summary>
        /// Empty; clicking the tab control does nothing here.
        /// </summary>
        private void xtraTabControl2_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Opens the production preparation popup for the first selected row of grid 1, but only
        /// when that assignment's employee position has the Pracownik role.
        /// </summary>
        private void f_pokaz1_Click(object sender, EventArgs e)
        {
            //Zakładka 1
            if (xtraTabControl2.SelectedTabPage != null && xtraTabControl2.SelectedTabPage == xtraTabPage1)
            {

                try
                {
                    if (adGridScheme1.GridView.SelectedRowsCount > 0)
                    {

                        DataRowView rowView = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);

                        if (((adBazaProdukcja.Encje.Przydział)rowView.Row.ItemArray[0]).StanowiskoPracownika.Rola == adBazaProdukcja.Encje.Rola.Pracownik)
                        {
                            if (F_PrzygotowanieProdukcji.PopUp((adBazaProdukcja.Encje.Przydział)rowView.Row.ItemArray[0], false) == DialogResult.OK)
                            {
                            }
                            // The OK branch above is empty, so buffers are cleared and the list
                            // reloaded whatever the popup returned.
                            buffor.WyczyscBufory(false, false);
                            OdswiezListe();
                        }

                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Handles grid 2 on the second tab. Unlike grid 1, there is no role check, and buffers are
        /// cleared and the list reloaded only when the popup returns OK.
        /// </summary>
        private void f_pokaz2_Click(object sender, EventArgs e)
        {
            //Zakładka 2
            if (xtraTabControl2.SelectedTabPage != null && xtraTabControl2.SelectedTabPage == xtraTabPage2)
            {

                try
                {
                    if (adGridScheme2.GridView.SelectedRowsCount > 0)
                    {

                        DataRowView rowView = (DataRowView)adGridScheme2.GridView.GetRow(adGridScheme2.GridView.GetSelectedRows()[0]);
                        if (F_PrzygotowanieProdukcji.PopUp((adBazaProdukcja.Encje.Przydział)rowView.Row.ItemArray[0], false) == DialogResult.OK)
                        {
                            buffor.WyczyscBufory(false, false);
                            OdswiezListe();
                        }

                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same as the grid 2 handler, for grid 3 on the third tab.
        /// </summary>
        private void f_pokaz3_Click(object sender, EventArgs e)
        {
            //Zakładka 3
            if (xtraTabControl2.SelectedTabPage != null && xtraTabControl2.SelectedTabPage == xtraTabPage3)
            {

                try
                {
                    if (adGridScheme3.GridView.SelectedRowsCount > 0)
                    {

                        DataRowView rowView = (DataRowView)adGridScheme3.GridView.GetRow(adGridScheme3.GridView.GetSelectedRows()[0]);
                        if (F_PrzygotowanieProdukcji.PopUp((adBazaProdukcja.Encje.Przydział)rowView.Row.ItemArray[0], false) == DialogResult.OK)
                        {
                            buffor.WyczyscBufory(false, false);
                            OdswiezListe();
                        }

                    }
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Empty, so loading this list adds no behaviour here.
        /// </summary>
        private void z_ListaPilnychZadan1_Load(object sender, EventArgs e)
        {
        }
	}
}
