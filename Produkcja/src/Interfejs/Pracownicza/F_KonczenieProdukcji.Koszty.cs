/*
 * Event handlers for two quantity grids on a WinForms form: the costs grid f_koszty and the
 * f_dodatkoweWydroby grid. In each grid, minus and plus button columns change a row's quantity
 * cell by one and never let it go below zero. A CellValueChanged handler rewrites any typed or
 * stepped value as text with three decimals, and replaces unparsable text with zero. Entering an
 * editable column opens the on-screen keyboard unless settings turn it off, four tile clicks
 * scroll the second grid, and Dispose releases the form's components.
 */
using adKontrolki;
using adWspolne;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_KonczenieProdukcji : Form
    {
        #region Koszty
        private void f_zatwierdzKoszty_Click(object sender, EventArgs e)
        {
            // Only appearance changes here: the button turns green and adGrupa2's caption takes a
            // colour from ZestawKolorow, and no grid data is read or saved.
            f_zatwierdzKoszty.BackColor = Color.FromArgb(0, 192, 0);
            adGrupa2.CaptionKolor = ZestawKolorow.Zielony_Brygadzista;
        }

        private void f_koszty_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click, which has no quantity cell to change.
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == dataGridViewButtonColumn5.Index)
                {
                    // Convert.ToDecimal parses the stored text with the current culture, and a
                    // null cell reads as 0. Values of 1 or less drop to 0 instead of going
                    // negative: 2.5 becomes 1.5, while 0.4 becomes 0.000.
                    if (Convert.ToDecimal(f_koszty.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn10.Index].Value) > 1)
                    {
                        f_koszty.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn10.Index].Value = string.Format("{0:# ##0.000}", Convert.ToDecimal(f_koszty.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn10.Index].Value) - 1);
                    }
                    else
                    {
                        f_koszty.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn10.Index].Value = string.Format("{0:# ##0.000}", 0);
                    }
                }
                if (e.ColumnIndex == dataGridViewButtonColumn6.Index)
                {
                    // There is no upper clamp, so 0.000 becomes 1.000 and an empty cell also
                    // becomes 1.000.
                    f_koszty.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn10.Index].Value = string.Format("{0:# ##0.000}", Convert.ToDecimal(f_koszty.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn10.Index].Value) + 1);
                }
            }
        }

        private void f_koszty_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex != -1) && (e.ColumnIndex != -1))
            {
                // Only the two text columns that take typed input open the keyboard; the button
                // columns do not.
                if (e.ColumnIndex == dataGridViewTextBoxColumn12.Index || e.ColumnIndex == dataGridViewTextBoxColumn10.Index)
                {
                    if (!Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa) adKlawiaturaEkranowa.Pokaz(Ustawienia.Handler.ParametryOgolne.TrybTabletuSR);
                }
            }
        }

        private void f_koszty_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == dataGridViewTextBoxColumn10.Index)
                {
                    decimal TestIlosc;
                    // NaString turns the cell value into text before TryParse, so a null cell
                    // takes the failure branch and becomes zero.
                    if (decimal.TryParse(f_koszty.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn10.Index].Value.NaString(), out TestIlosc))
                    {
                        // Writing Value inside its own CellValueChanged handler raises the event
                        // again. The inequality check ends that loop, because on the second pass
                        // the text already equals its formatted form and nothing more is written.
                        if (f_koszty.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn10.Index].Value.NaString() != string.Format("{0:# ##0.000}", TestIlosc))
                            f_koszty.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn10.Index].Value = string.Format("{0:# ##0.000}", TestIlosc);
                    }
                    else
                    {
                        if (f_koszty.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn10.Index].Value.NaString() != string.Format("{0:# ##0.000}", 0))
                            f_koszty.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn10.Index].Value = string.Format("{0:# ##0.000}", 0);
                    }
                }
            }
        }
        #endregion



        #region Dodatkowe Wydroby Obsluga

        private void tileItem13_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // Scrolls so that the last row is the first one shown; an empty grid is left alone.
            if (f_dodatkoweWydroby.RowCount > 0) f_dodatkoweWydroby.FirstDisplayedScrollingRowIndex = f_dodatkoweWydroby.RowCount - 1;
        }

        private void tileItem14_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            int index = f_dodatkoweWydroby.FirstDisplayedScrollingRowIndex + 2;
            // Steps down two rows but stops at the last row. With no rows the index is -1, and the
            // guard below skips the assignment.
            if (index > (f_dodatkoweWydroby.RowCount - 1)) index = f_dodatkoweWydroby.RowCount - 1;
            if (index >= 0) f_dodatkoweWydroby.FirstDisplayedScrollingRowIndex = index;
        }

        private void tileItem15_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            int index = f_dodatkoweWydroby.FirstDisplayedScrollingRowIndex - 2;
            // Steps up two rows and stops at row 0: from row 1 the index would be -1, so it is
            // clamped to 0.
            if (index < 0) index = 0;
            f_dodatkoweWydroby.FirstDisplayedScrollingRowIndex = index;
        }

        private void tileItem16_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            f_dodatkoweWydroby.FirstDisplayedScrollingRowIndex = 0;
        }

        private void f_dodatkoweWydroby_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == dataGridViewButtonColumn7.Index)
                {
                    // This grid reaches the quantity through the fixed cell index 3 instead of a
                    // named column, so moving that column changes which cell the buttons edit.
                    if (Convert.ToDecimal(f_dodatkoweWydroby.Rows[e.RowIndex].Cells[3].Value) > 1)
                    {
                        f_dodatkoweWydroby.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", Convert.ToDecimal(f_dodatkoweWydroby.Rows[e.RowIndex].Cells[3].Value) - 1);
                    }
                    else
                    {
                        f_dodatkoweWydroby.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", 0);
                    }
                }
                if (e.ColumnIndex == dataGridViewButtonColumn8.Index)
                {
                    f_dodatkoweWydroby.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", Convert.ToDecimal(f_dodatkoweWydroby.Rows[e.RowIndex].Cells[3].Value) + 1);
                }
            }
        }

        private void f_dodatkoweWydroby_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex != -1) && (e.ColumnIndex != -1))
            {
                // Keyboard columns for this grid are dataGridViewTextBoxColumn15 and
                // dataGridViewTextBoxColumn17; the handler does not compare either one with index
                // 3.
                if (e.ColumnIndex == dataGridViewTextBoxColumn15.Index || e.ColumnIndex == dataGridViewTextBoxColumn17.Index)
                {
                    if (!Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa) adKlawiaturaEkranowa.Pokaz(Ustawienia.Handler.ParametryOgolne.TrybTabletuSR);
                }
            }
        }

        private void f_dodatkoweWydroby_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // The same loop-ending format check as the costs grid, here keyed to the fixed
                // column index 3.
                if (e.ColumnIndex == 3)
                {
                    decimal TestIlosc;
                    if (decimal.TryParse(f_dodatkoweWydroby.Rows[e.RowIndex].Cells[3].Value.NaString(), out TestIlosc))
                    {
                        if (f_dodatkoweWydroby.Rows[e.RowIndex].Cells[3].Value.NaString() != string.Format("{0:# ##0.000}", TestIlosc)) f_dodatkoweWydroby.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", TestIlosc);
                    }
                    else
                    {
                        if (f_dodatkoweWydroby.Rows[e.RowIndex].Cells[3].Value.NaString() != string.Format("{0:# ##0.000}", 0)) f_dodatkoweWydroby.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", 0);
                    }
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Follows the designer pattern: managed components are released only when disposing is
            // true, and the base Form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
