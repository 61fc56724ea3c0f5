/*
 * Extends the WinForms DataGridView so that column headers and cell values containing a '|' are
 * drawn as two stacked lines split by a light gray rule. The constructor fixes the look and hooks
 * CellPainting, which does all the drawing. On a header's first paint the handler moves the
 * caption into the column's Tag and blanks the visible HeaderText to a single space. From then on,
 * both header and cell painting read the text from Tag. Editable and link cells also get a colored
 * frame, and row headers show 1-based row numbers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kontrolki
{
    public class adDoubleGridView : DataGridView
    {
        public adDoubleGridView()
        {
            // Double buffering renders each repaint off-screen first, so the several drawing steps
            // per cell below appear at once rather than one by one.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;              //Nie pozwalaj użytkownikowi usuwać wierszy
            AllowUserToResizeRows = false;
            BackgroundColor = SystemColors.ButtonFace;
            BorderStyle = BorderStyle.Fixed3D;
            // 40 pixels with resizing disabled gives each half of a two-line header about 20
            // pixels. Halving the height is what the header layout below depends on.
            ColumnHeadersHeight = 40;                   //40
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            RowHeadersWidth = 18;
            // 33-pixel rows give each half of a two-line cell 15 pixels (33 / 2 - 1 with integer
            // division).
            RowTemplate.Height = 33;

            RowsAdded += new DataGridViewRowsAddedEventHandler(AdDoubleGridView_RowsAdded);
            CellPainting += new DataGridViewCellPaintingEventHandler(AdDoubleGridView_CellPainting);

            AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
            ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 8, FontStyle.Regular);
            DefaultCellStyle.Font = new Font("Tahoma", 8, FontStyle.Regular);

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        private void AdDoubleGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        /// <summary>
        /// Sections run in a fixed order: column headers, two-line cells, framed editable or link
        /// cells, then row headers. The two-line cell section returns early, so those cells never
        /// get the frame. Any case that leaves e.Handled false falls back to the grid's default
        /// painting.
        /// </summary>
        private void AdDoubleGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Malowanie dwuwarstwowych nagłówków ---------------------------------------------------------------------
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                // If the real caption is exactly " ", Tag is never filled from it, and the column
                // is drawn as a plain header. Text assigned to HeaderText later (anything but " ")
                // is copied into Tag on the next header paint.
                DataGridViewColumn sk = Columns[e.ColumnIndex];
                if (sk.HeaderText != " ")
                {
                    // Example: HeaderText "Ilość|szt" becomes Tag "Ilość|szt" and HeaderText " ".
                    // On the next paint HeaderText equals " ", so Tag is left alone. Any other
                    // value already held in Tag is overwritten here.
                    sk.Tag = sk.HeaderText;
                    // In design mode the caption is not blanked, so the designer keeps showing and
                    // saving the real text, and Tag is refreshed from it on every paint.
                    if (!DesignMode)
                        sk.HeaderText = " ";
                }
                if (sk.Tag is string && sk.Tag.ToString().Contains("|"))
                {
                    e.PaintBackground(e.ClipBounds, true);
                    // HeaderText is a single space, so the default content adds no visible
                    // caption. In design mode it is skipped because it would print the full
                    // caption over the custom text.
                    if (!DesignMode)
                        e.PaintContent(e.ClipBounds);

                    // The top part goes in the upper half: for a 40-pixel header the rectangle
                    // starts 3 pixels down with height 18. NoWrap with ellipsis trimming cuts long
                    // text to one line ending in an ellipsis.
                    e.Graphics.DrawString(
                        sk.Tag.ToString().Split('|')[0].Trim(),
                        ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush((e.State.HasFlag(DataGridViewElementStates.Selected) ? ColumnHeadersDefaultCellStyle.SelectionForeColor : ColumnHeadersDefaultCellStyle.ForeColor)),
                        new Rectangle(
                            e.CellBounds.X,
                            e.CellBounds.Y + 3,
                            e.CellBounds.Width,
                            (e.CellBounds.Height) / 2 - 2),
                        new StringFormat() { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });

                    // The divider uses the column's Width and stops 20 pixels short of the right
                    // edge.
                    e.Graphics.DrawLine(
                        Pens.LightGray,
                        new PointF(
                            e.CellBounds.X,
                            e.CellBounds.Y + e.CellBounds.Height / 2),
                        new PointF(
                            e.CellBounds.X + sk.Width - 20,
                            e.CellBounds.Y + e.CellBounds.Height / 2));

                    // Only the first two '|' parts are shown. For "A|B|C" the header shows A over
                    // B and C is dropped. For a 40-pixel header this rectangle starts at Y + 23
                    // with height 18.
                    e.Graphics.DrawString(
                        sk.Tag.ToString().Split('|')[1].Trim(),
                        ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush((e.State.HasFlag(DataGridViewElementStates.Selected) ? ColumnHeadersDefaultCellStyle.SelectionForeColor : ColumnHeadersDefaultCellStyle.ForeColor)),
                        new Rectangle(
                            e.CellBounds.X,
                            e.CellBounds.Y + e.CellBounds.Height / 2 + 3,
                            e.CellBounds.Width,
                            (e.CellBounds.Height) / 2 - 2),
                        new StringFormat() { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });

                    e.Handled = true;
                }
                else if (sk.Tag is string && !sk.Tag.ToString().Contains("|"))
                {
                    e.PaintBackground(e.ClipBounds, true);
                    if (!DesignMode)
                        e.PaintContent(e.ClipBounds);

                    // A single-line caption is centered vertically by measuring its height.
                    // Example: cell height 40 and measured height 13.x gives Y + 20 - 6 = Y + 14
                    // and a 13-pixel rectangle. The cast to int happens before the division. The
                    // color here does not switch for selected headers.
                    e.Graphics.DrawString(
                        sk.Tag.ToString().Trim(),
                        ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(ColumnHeadersDefaultCellStyle.ForeColor),
                        new Rectangle(
                            e.CellBounds.X,
                            e.CellBounds.Y + (e.CellBounds.Height) / 2 - (int)e.Graphics.MeasureString(sk.Tag.ToString(), ColumnHeadersDefaultCellStyle.Font, new SizeF(e.CellBounds.Width, e.CellBounds.Height)).Height / 2,
                            e.CellBounds.Width,
                            (int)e.Graphics.MeasureString(sk.Tag.ToString(), ColumnHeadersDefaultCellStyle.Font, new SizeF(e.CellBounds.Width, e.CellBounds.Height)).Height),
                        new StringFormat() { Trimming = StringTrimming.EllipsisCharacter });

                    e.Handled = true;
                }
            }

            // Malowanie dwuwarstwowych wierszy -------------------------------------------------------------
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // This applies only when both the column Tag (filled from the header above) and
                // the cell value contain '|'. Other cells fall through to the frame and default
                // painting below.
                DataGridViewColumn c = Columns[e.ColumnIndex];
                if (Columns[e.ColumnIndex].Tag is string && Columns[e.ColumnIndex].Tag.ToString().Contains("|") && e.Value != null && e.Value.ToString().Contains("|"))
                {
                    e.PaintBackground(e.ClipBounds, true);

                    // The choice follows the alignment of the column's DefaultCellStyle, not the
                    // cell's own style. MiddleRight right-aligns the single-piece top part and the
                    // bottom part.
                    if (c.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                    {
                        // A tab in the top part splits it into a left-aligned and a right-aligned
                        // piece on the same line. Example: "Śruba\t12|opis" shows "Śruba" at the
                        // left and "12" at the right. Only the first two tab pieces are drawn.
                        if (e.Value.ToString().Split('|')[0].Contains("\t"))
                        {
                            e.Graphics.DrawString(
                                e.Value.ToString().Split('|')[0].Split('\t')[0].Trim(),
                                DefaultCellStyle.Font,
                                new SolidBrush((e.State.HasFlag(DataGridViewElementStates.Selected) ? DefaultCellStyle.SelectionForeColor : DefaultCellStyle.ForeColor)),
                                new Rectangle(
                                    e.CellBounds.X,
                                    e.CellBounds.Y + 2,
                                    e.CellBounds.Width,
                                    e.CellBounds.Height / 2 - 1),
                                new StringFormat(StringFormat.GenericDefault) { Alignment = StringAlignment.Near });

                            e.Graphics.DrawString(
                                e.Value.ToString().Split('|')[0].Split('\t')[1].Trim(),
                                DefaultCellStyle.Font,
                                new SolidBrush((e.State.HasFlag(DataGridViewElementStates.Selected) ? DefaultCellStyle.SelectionForeColor : DefaultCellStyle.ForeColor)),
                                new Rectangle(
                                    e.CellBounds.X,
                                    e.CellBounds.Y + 2,
                                    e.CellBounds.Width,
                                    e.CellBounds.Height / 2 - 1),
                                new StringFormat(StringFormat.GenericDefault) { Alignment = StringAlignment.Far });
                        }
                        else
                        {
                            // Without a tab, the whole top part is right-aligned in the upper half
                            // (Y + 2, height H / 2 - 1).
                            e.Graphics.DrawString(
                                e.Value.ToString().Split('|')[0].Trim(),
                                DefaultCellStyle.Font,
                                new SolidBrush((e.State.HasFlag(DataGridViewElementStates.Selected) ? DefaultCellStyle.SelectionForeColor : DefaultCellStyle.ForeColor)),
                                new Rectangle(
                                    e.CellBounds.X,
                                    e.CellBounds.Y + 2,
                                    e.CellBounds.Width,
                                    e.CellBounds.Height / 2 - 1),
                                new StringFormat(StringFormat.GenericDefault) { Alignment = StringAlignment.Far });
                        }
                    }
                    else
                    {
                        // The tab split works the same as in the MiddleRight case. Only a top part
                        // without a tab changes, to left alignment.
                        if (e.Value.ToString().Split('|')[0].Contains("\t"))
                        {
                            e.Graphics.DrawString(
                                e.Value.ToString().Split('|')[0].Split('\t')[0].Trim(),
                                DefaultCellStyle.Font,
                                new SolidBrush((e.State.HasFlag(DataGridViewElementStates.Selected) ? DefaultCellStyle.SelectionForeColor : DefaultCellStyle.ForeColor)),
                                new Rectangle(
                                    e.CellBounds.X,
                                    e.CellBounds.Y + 2,
                                    e.CellBounds.Width,
                                    e.CellBounds.Height / 2 - 1),
                                new StringFormat(StringFormat.GenericDefault) { Alignment = StringAlignment.Near });

                            e.Graphics.DrawString(
                                e.Value.ToString().Split('|')[0].Split('\t')[1].Trim(),
                                DefaultCellStyle.Font,
                                new SolidBrush((e.State.HasFlag(DataGridViewElementStates.Selected) ? DefaultCellStyle.SelectionForeColor : DefaultCellStyle.ForeColor)),
                                new Rectangle(
                                    e.CellBounds.X,
                                    e.CellBounds.Y + 2,
                                    e.CellBounds.Width,
                                    e.CellBounds.Height / 2 - 1),
                                new StringFormat(StringFormat.GenericDefault) { Alignment = StringAlignment.Far });
                        }
                        else
                        {
                            e.Graphics.DrawString(
                                e.Value.ToString().Split('|')[0].Trim(),
                                DefaultCellStyle.Font,
                                new SolidBrush((e.State.HasFlag(DataGridViewElementStates.Selected) ? DefaultCellStyle.SelectionForeColor : DefaultCellStyle.ForeColor)),
                                new Rectangle(
                                    e.CellBounds.X,
                                    e.CellBounds.Y + 2,
                                    e.CellBounds.Width,
                                    e.CellBounds.Height / 2 - 1),
                                new StringFormat(StringFormat.GenericDefault) { Alignment = StringAlignment.Near });
                        }
                    }

                    // Unlike the header divider, this rule spans the full column width.
                    e.Graphics.DrawLine(
                        Pens.LightGray,
                        new PointF(
                            e.CellBounds.X,
                            e.CellBounds.Y + e.CellBounds.Height / 2),
                        new PointF(
                            e.CellBounds.X + c.Width,
                            e.CellBounds.Y + e.CellBounds.Height / 2));

                    // In a MiddleRight column the bottom part is always drawn right-aligned in
                    // regular style, so a "/b" prefix is shown literally.
                    if (c.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                    {
                        e.Graphics.DrawString(
                            e.Value.ToString().Split('|')[1].Trim(),
                            DefaultCellStyle.Font,
                            new SolidBrush((e.State.HasFlag(DataGridViewElementStates.Selected) ? DefaultCellStyle.SelectionForeColor : DefaultCellStyle.ForeColor)),
                            new Rectangle(
                                e.CellBounds.X,
                                e.CellBounds.Y + e.CellBounds.Height / 2 + 2,
                                e.CellBounds.Width,
                                e.CellBounds.Height / 2 - 1),
                            new StringFormat(StringFormat.GenericDefault) { Alignment = StringAlignment.Far });
                    }
                    else
                    {
                        Font fn = DefaultCellStyle.Font;
                        // The bottom part is trimmed before the "/b" test, so surrounding spaces
                        // do not stop the match.
                        if (!e.Value.ToString().Split('|')[1].Trim().StartsWith("/b"))
                        {
                            e.Graphics.DrawString(
                                e.Value.ToString().Split('|')[1].Trim(),
                                fn,
                                new SolidBrush((e.State.HasFlag(DataGridViewElementStates.Selected) ? DefaultCellStyle.SelectionForeColor : DefaultCellStyle.ForeColor)),
                                new Rectangle(
                                    e.CellBounds.X,
                                    e.CellBounds.Y + e.CellBounds.Height / 2 + 2,
                                    e.CellBounds.Width,
                                    e.CellBounds.Height / 2 - 1));
                        }
                        else
                        {
                            // Substring(2) removes only the marker, and the trim has already run.
                            // "x|/b Razem" therefore draws " Razem" in bold, keeping the leading
                            // space. The bold line sits 1 pixel lower than the regular one.
                            fn = new Font(DefaultCellStyle.Font, FontStyle.Bold);
                            e.Graphics.DrawString(
                                e.Value.ToString().Split('|')[1].Trim().Substring(2),
                                fn,
                                new SolidBrush((e.State.HasFlag(DataGridViewElementStates.Selected) ? DefaultCellStyle.SelectionForeColor : DefaultCellStyle.ForeColor)),
                                new Rectangle(
                                    e.CellBounds.X,
                                    e.CellBounds.Y + e.CellBounds.Height / 2 + 3,
                                    e.CellBounds.Width,
                                    e.CellBounds.Height / 2 - 1));
                        }
                    }

                    e.Handled = true;
                    // Returning here stops the frame and row-number sections from painting over
                    // the two-line cell.
                    return;
                }
            }

            // Malowanie wierszy będących guzikiem
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // A cell counts as a button when it can be edited, or when it is a link cell even
                // if read-only. The frame is drawn after the background and before the content, so
                // the text stays on top.
                if (!Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly || Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewLinkCell)
                {
                    e.PaintBackground(e.ClipBounds, true);

                    // A cell with error text gets a red frame, any other gets deep sky blue. The
                    // frame is 1 pixel narrower and 2 pixels shorter than the cell.
                    if (Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText.Length > 0)
                        ControlPaint.DrawBorder(e.Graphics, new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 2), Color.Red, ButtonBorderStyle.Solid);
                    else
                        ControlPaint.DrawBorder(e.Graphics, new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 2), Color.DeepSkyBlue, ButtonBorderStyle.Solid);

                    e.PaintContent(e.ClipBounds);

                    e.Handled = true;
                }
            }

            // Malowanie ID wierszy w Row Header
            if (e.RowIndex >= 0 && e.ColumnIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, true);
                e.PaintContent(e.ClipBounds);

                // The number is RowIndex + 1, so it follows the current row order rather than any
                // data key. Example: row 0 shows "1." shifted 3 pixels right, while row 9 onward
                // shows "10." with no shift, roughly lining up the dots.
                e.Graphics.DrawString((e.RowIndex + 1).ToString() + ".", ColumnHeadersDefaultCellStyle.Font, Brushes.Black, new PointF(e.CellBounds.X + ((e.RowIndex + 1) < 10 ? 3 : 0), e.CellBounds.Y + 8));
                e.Handled = true;
            }
        }
    }
}
