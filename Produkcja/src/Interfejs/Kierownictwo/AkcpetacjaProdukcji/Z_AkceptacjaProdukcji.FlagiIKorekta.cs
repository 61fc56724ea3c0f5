/*
 * Draws a small flag image in the "FW" column of two grid views, and handles two buttons that open
 * a correction dialog or a preview dialog for a row of the second grid. Each grid row is a
 * DataRowView whose first DataRow item holds the adBazaProdukcja.Encje.Produkcja entity, and every
 * handler reads the entity from there. The button handlers act only while the tab titled
 * "Zaakceptowane" is selected. They use the first selected row and call OdswiezListe when the
 * dialog returns OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using adKontrolki;
using Produkcja.Interfejs;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using adKontrolki.GridScheme;
using NexoSfera;
using tordeTo.Encje;
using Produkcja.Interfejs.Kontrolki;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    public partial class Z_AkceptacjaProdukcji : UserControl, IZakladkaNV
    {
        /// <summary>
        /// Paints the "FW" cell of the first grid when the row's Przydzial has a FlagaWlasna set,
        /// drawing a 14x14 bitmap inset 2 pixels from the cell's top-left corner.
        /// </summary>
        private void adGridScheme1_GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {

                if (e.Column.FieldName == "FW")
                {
                    DataRowView l = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                    if (l != null)
                    {
                        // The data table keeps the entity object itself in column 0, so the cast
                        // reads it directly instead of a field value.
                        adBazaProdukcja.Encje.Produkcja p = (adBazaProdukcja.Encje.Produkcja)l.Row.ItemArray[0];

                        if (p != null && p.Przydzial.FlagaWlasna != null)
                        {
                            e.Graphics.DrawImage(Produkcja.Interfejs.Kontrolki.Kolorystyka.ZwrocBitmapeFlagi(null, false, p.Przydzial.FlagaWlasna_Id), e.Bounds.X + 2, e.Bounds.Y + 2, 14, 14);
                            // Setting Handled stops the grid's default painting for this cell,
                            // while rows without the flag keep default drawing.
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
        /// Same drawing as the first grid's handler, applied to the second grid's rows.
        /// </summary>
        private void adGridScheme2_GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {

                if (e.Column.FieldName == "FW")
                {
                    DataRowView l = (DataRowView)adGridScheme2.GridView.GetRow(e.RowHandle);
                    if (l != null)
                    {
                        adBazaProdukcja.Encje.Produkcja p = (adBazaProdukcja.Encje.Produkcja)l.Row.ItemArray[0];

                        if (p != null && p.Przydzial.FlagaWlasna != null)
                        {
                            e.Graphics.DrawImage(Produkcja.Interfejs.Kontrolki.Kolorystyka.ZwrocBitmapeFlagi(null, false, p.Przydzial.FlagaWlasna_Id), e.Bounds.X + 2, e.Bounds.Y + 2, 14, 14);
                            e.Handled = true;
                        }
                    }
                }

            }
            catch
            {
            }

        }



        private void f_koryguj_Click(object sender, EventArgs e)
        {
            // The tab check compares the page caption text, so renaming that tab would disable
            // this button.
            if (xtraTabControl2.SelectedTabPage != null && xtraTabControl2.SelectedTabPage.Text == "Zaakceptowane")
            {
                try
                {
                    if (adGridScheme2.GridView.SelectedRowsCount > 0)
                    {
                        // GetSelectedRows()[0] is the first selected row handle, so with several
                        // rows selected only that one is opened.
                        DataRowView l = (DataRowView)adGridScheme2.GridView.GetRow(adGridScheme2.GridView.GetSelectedRows()[0]);

                        // The dialog receives the PozycjaZlecenia of the entity's Przydzial, not
                        // the entity itself.
                        if (F_KorygowanieProdukcji.PopUp(((adBazaProdukcja.Encje.Produkcja)l.Row.ItemArray[0]).Przydzial.PozycjaZlecenia) == DialogResult.OK)
                        {
                            OdswiezListe();
                        }
                    }
                }
                catch
                {
                }
            }
        }

        private void f_pokaz2_Click(object sender, EventArgs e)
        {
            if (xtraTabControl2.SelectedTabPage != null && xtraTabControl2.SelectedTabPage.Text == "Zaakceptowane")
            {
                try
                {
                    if (adGridScheme2.GridView.SelectedRowsCount > 0)
                    {
                        DataRowView l = (DataRowView)adGridScheme2.GridView.GetRow(adGridScheme2.GridView.GetSelectedRows()[0]);

                        // The preview takes the entity's Id; on OK the list is reloaded like after
                        // a correction.
                        if (F_PodgladProdukcji.PopUp(((adBazaProdukcja.Encje.Produkcja)l.Row.ItemArray[0]).Id) == DialogResult.OK)
                        {
                            OdswiezListe();
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}
