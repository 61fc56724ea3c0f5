/*
 * User control that holds grids, with two handlers on the first grid. The style handler reads a
 * numeric value from each data row and paints every cell of that row in one of three background
 * bands. The click handler opens an item preview when a Symbol cell is double-clicked with Ctrl
 * held. It reads the item id from a Tuple of NormaProdukcji and a Produkcja array stored in the
 * row's first column. Both handlers discard every exception, so bad row data leaves the default
 * colour or ignores the click.
 */
using adBazaProdukcja.Encje;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_ZestawienieNorm : UserControl
    {
        _Buffor buffor = null;

        /// <summary>
        /// Grid read by both event handlers below; it is public, so code outside the control can
        /// reach it.
        /// </summary>
        public adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private adKontrolki.adGrupa adGrupa1;
        private adKontrolki.GridScheme.adGridScheme adGridScheme2;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private adKontrolki.adGrupa adGrupa2;
        public adKontrolki.GridScheme.adGridScheme adGridScheme3;

        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public R_ZestawienieNorm()
        {
            // Builds the designer-created grids and split containers; the handlers below rely on
            // adGridScheme1 existing once it has run.
            InitializeComponent();
        }

        private void adGridScheme1_GridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are non-data rows in the grid, such as group rows, which have
                // no values to colour.
                if (e.RowHandle >= 0)
                {
                    DataRowView dane = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);

                    // The column is chosen by its index in the Columns collection, not by field
                    // name. A null value fails at ToString and a non-numeric one fails at
                    // Convert.ToDecimal; either way the empty catch leaves the default colour.
                    decimal odchylenie = Convert.ToDecimal(adGridScheme1.GridView.GetRowCellValue(e.RowHandle, adGridScheme1.GridView.Columns[10]).ToString());

                    // Bands: 0 < odchylenie < 10 green, 10 ≤ odchylenie < 30 yellow, odchylenie ≥ 30 pink; zero and
                    // negative values keep the default colour. For example, 9.99 is green and 10
                    // is yellow.
                    if (odchylenie > 0 && odchylenie < 10)
                    {
                        // When the cell's current background is exactly ARGB 250,250,250, an
                        // explicit RGB tone is used instead of the named colour. Both branches set
                        // the same band.
                        if (e.Appearance.BackColor == System.Drawing.Color.FromArgb(255, 250, 250, 250))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 134, 228, 134);
                            // Setting BackColor2 to the same value as BackColor gives a solid fill
                            // even if a gradient is applied.
                            e.Appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 134, 228, 134);
                        }
                        else
                        {
                            e.Appearance.BackColor = System.Drawing.Color.LightGreen;
                            e.Appearance.BackColor2 = System.Drawing.Color.LightGreen;
                        }
                    }
                    if (odchylenie >= 10 && odchylenie < 30)
                    {
                        if (e.Appearance.BackColor == System.Drawing.Color.FromArgb(255, 250, 250, 250))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 245, 240, 195);
                            e.Appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 245, 240, 195);
                        }
                        else
                        {
                            e.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
                            e.Appearance.BackColor2 = System.Drawing.Color.LemonChiffon;
                        }
                    }

                    if (odchylenie >= 30)
                    {
                        if (e.Appearance.BackColor == System.Drawing.Color.FromArgb(255, 250, 250, 250))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 245, 182, 193);
                            e.Appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 245, 182, 193);
                        }
                        else
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Pink;
                            e.Appearance.BackColor2 = System.Drawing.Color.Pink;
                        }
                    }
                }
            }
            catch
            {

            }
        }

        private void adGridScheme1_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                // Only double-clicks act; a single click falls through and does nothing.
                if (e.Clicks == 2)
                {
                    DataRowView dane = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);

                    // ModifierKeys is read at the moment the event is handled, so Ctrl must still
                    // be held when the second click lands.
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if (e.Column.FieldName == "Symbol")
                        {
                            // The first item of the row is expected to be the Tuple. Any other
                            // type makes the cast throw, and the catch below turns the click into
                            // a no-op.
                            var selected = (Tuple<NormaProdukcji, adBazaProdukcja.Encje.Produkcja[]>)dane.Row.ItemArray[0];

                            //wyświetlanie podglądu towaru
                            adKontrolkiADVv2.adPodgladTowaru.PopUp(selected.Item1.Id_Tw, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                        }
                    }
                }
            }
            catch
            {

            }
        }
    }
}
