/*
 * Event handlers for R_ZestawienieCzasuPracyPracownika. Choosing an employee or a period reloads
 * the table through ZaladujTabele. Collapsing or expanding a group resizes rows in f_tab and
 * tableLayoutPanel1. The FW grid column gets a custom-drawn flag icon.
 */
using DevExpress.XtraScheduler.Localization;
using Produkcja.Interfejs;
using Produkcja.Interfejs.Kontrolki;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_ZestawienieCzasuPracyPracownika : UserControl 
    {
        private void groupControl8_Paint(object sender, PaintEventArgs e)
        {
        }

        private void groupControl8_ZwinietyChanged(object sender, EventArgs e)
        {
            int row = f_tab.GetRow((Control)sender);
            // Collapsed branch. The row becomes absolute so it no longer takes a share of the
            // percent-sized space.
            if (((adKontrolki.adGrupa)sender).Zwiniety)
            {
                // With PrzydzialyAkordowe at 0, adGrupa1 and adGrupa2 are hidden outright rather
                // than shrunk. Their row drops to 0, row 9 becomes 160, and rows 1 and 3 of
                // tableLayoutPanel1 close.
                if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == 0 && (sender == adGrupa1 || sender == adGrupa2))
                {
                    ((Control)sender).Visible = false;
                    f_tab.RowStyles[row].Height = 0F;
                    f_tab.RowStyles[row].SizeType = SizeType.Absolute;
                    f_tab.RowStyles[9].Height = 160F;
                    tableLayoutPanel1.RowStyles[1].Height = 0F;
                    tableLayoutPanel1.RowStyles[3].Height = 0F;
                }
                else
                {
                    // Other groups stay visible as a fixed 31-pixel strip.
                    f_tab.RowStyles[row].Height = 31F;
                    f_tab.RowStyles[row].SizeType = SizeType.Absolute;
                }
            }
            else
            {
                // Expanding does not check PrzydzialyAkordowe. It restores a percent row of 16.67,
                // about one sixth of the space.
                f_tab.RowStyles[row].Height = 16.67F;
                f_tab.RowStyles[row].SizeType = SizeType.Percent;
                if (sender == adGrupa1 || sender == adGrupa2)
                {
                    ((Control)sender).Visible = true;
                    // Reverses the hide branch: row 9 goes back to 200 and the two
                    // tableLayoutPanel1 rows to 20.
                    f_tab.RowStyles[9].Height = 200F;
                    tableLayoutPanel1.RowStyles[1].Height = 20F;
                    tableLayoutPanel1.RowStyles[3].Height = 20F;
                }
            }
        }

        private void f_pracownik_Wybrano(object sender, EventArgs e)
        {
            ZaladujTabele();         
        }

        private void f_okres_Wybrano(object sender, EventArgs e)
        {
            ZaladujTabele();    
        }

        private void f_pracownik_Resize(object sender, EventArgs e)
        {
            // Keeps column 1 of tableLayoutPanel4 exactly as wide as the employee picker.
            tableLayoutPanel4.ColumnStyles[1].Width = f_pracownik.Width;
        }

        private void f_normowane_view_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try {
                if (e.Column.FieldName == "FW") {
                    DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                    System.Data.DataRowView row = (System.Data.DataRowView)view.GetRow(e.RowHandle);
                    // The first item of the bound row is expected to hold the Produkcja entity.
                    adBazaProdukcja.Encje.Produkcja p = (adBazaProdukcja.Encje.Produkcja)row.Row.ItemArray[0];

                    if (p != null && p.Przydzial.FlagaWlasna != null) {
                        // Draws a 14×14 flag inset 2 pixels. Setting Handled stops the grid's
                        // default drawing of that cell.
                        e.Graphics.DrawImage(Kontrolki.Kolorystyka.ZwrocBitmapeFlagi(null, false, p.Przydzial.FlagaWlasna_Id), e.Bounds.X + 2, e.Bounds.Y + 2, 14, 14);
                        e.Handled = true;
                    }
                }
            } catch { }
        }

        protected override void Dispose(bool disposing) 
        {
            // Releases designer components only on explicit disposal, not from a finalizer.
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
