/*
 * A DataGridView that can draw headers and cells as two stacked text lines by handling
 * CellPainting itself. A header caption written as "top | bottom" is moved into the column's Tag,
 * the visible HeaderText is blanked, and the two parts are drawn in the upper and lower halves
 * with a gray line between them. Data cells in such columns whose value also contains '|' are
 * drawn the same way. In those cells a tab can split a half into a left and a right piece, and a
 * leading /b can make a piece bold. Other editable cells get a colored border, and row headers
 * show a 1-based row number. Anything not matched falls back to default painting.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using adWspolne;

namespace adKontrolki
{
    public class adDoubleRowGridView : DataGridView
    {
        public adDoubleRowGridView()
        {
            // Cuts flicker, since every header and many cells are drawn by hand on each repaint.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            AllowUserToAddRows = false; //false - żeby zadzialał event przy dodawaniu wiersza.
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            BackgroundColor = SystemColors.ButtonFace;
            BorderStyle = BorderStyle.Fixed3D;
            // A header height of 40 and a row height of 33 leave room for two lines of 8-point
            // Tahoma. The painting code splits each cell at half its height, for example 33 / 2 =
            // 16 pixels per line in a row.
            ColumnHeadersHeight = 40;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            RowHeadersWidth = 18;
            RowTemplate.Height = 33;

            RowsAdded += new DataGridViewRowsAddedEventHandler(AdDoubleGridView_RowsAdded);
            // All custom drawing runs through this handler. Setting e.Handled stops the grid from
            // painting that cell again by default.
            CellPainting += new DataGridViewCellPaintingEventHandler(AdDoubleGridView_CellPainting);

            AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
            ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 8, FontStyle.Regular);
            DefaultCellStyle.Font = new Font("Tahoma", 8, FontStyle.Regular);

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        void AdDoubleGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        /// <summary>
        /// Chooses a case by index: RowIndex -1 is a column header, ColumnIndex -1 is a row header.
        /// The double-row data case returns early, so its cells never reach the border and
        /// row-number code further down.
        /// </summary>
        void AdDoubleGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                DataGridViewColumn dc = this.Columns[e.ColumnIndex];
                // The real caption is kept in Tag, so any Tag set elsewhere is overwritten while
                // HeaderText is not a single space. At run time the caption is copied once and
                // then blanked, so a later HeaderText change is picked up on the next paint. In
                // the designer HeaderText stays, so Tag is refreshed on every paint.
                if(dc.HeaderText != " ")
                {
                    dc.Tag = dc.HeaderText;
                    // Blanking keeps PaintContent from drawing the caption under the custom text.
                    // In the designer it is left visible so it can still be edited there.
                    if (!DesignMode)
                        dc.HeaderText = " ";
                }
                // Only the segments before the first and second '|' are used. Anything after a
                // second '|' is never drawn.
                if (dc.Tag is string && (dc.Tag.ToString().Contains("|")))
                {
                    // The background and the built-in content, whose caption is now blank, are
                    // painted first, and the text goes on top.
                    e.PaintBackground(e.ClipBounds, true);
                    if (!DesignMode)
                        e.PaintContent(e.ClipBounds);

                    // With a header height of 40, the top text box starts at Y+3 and is 18 high;
                    // NoWrap with an ellipsis keeps it to one line. The colors follow the selected
                    // state as tested through HasFlag2.
                    e.Graphics.DrawString(dc.Tag.ToString().Split('|')[0].Trim(), this.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(e.State.HasFlag2(DataGridViewElementStates.Selected) ? this.ColumnHeadersDefaultCellStyle.SelectionForeColor : this.ColumnHeadersDefaultCellStyle.ForeColor),
                        new Rectangle(e.CellBounds.X, e.CellBounds.Y + 3, e.CellBounds.Width, e.CellBounds.Height / 2 - 2),
                        new StringFormat() { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });
                    // The separator stops 20 pixels short of the column's right edge, unlike the
                    // full-width line drawn in data cells.
                    e.Graphics.DrawLine(Pens.LightGray, new PointF(e.CellBounds.X, e.CellBounds.Y + (e.CellBounds.Height / 2)), new PointF(e.CellBounds.X + dc.Width - 20, e.CellBounds.Y + (e.CellBounds.Height / 2)));
                    e.Graphics.DrawString(dc.Tag.ToString().Split('|')[1].Trim(), this.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(e.State.HasFlag2(DataGridViewElementStates.Selected) ? this.ColumnHeadersDefaultCellStyle.SelectionForeColor : this.ColumnHeadersDefaultCellStyle.ForeColor),
                        new Rectangle(e.CellBounds.X, (e.CellBounds.Y + (e.CellBounds.Height / 2)) + 3, e.CellBounds.Width, e.CellBounds.Height / 2 - 2),
                        new StringFormat() { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });

                    e.Handled = true;
                }
                else if (dc.Tag is string && !(dc.Tag.ToString().Contains("|")))
                {
                    // A caption without '|' is drawn as one block centered vertically; a Tag that
                    // is not a string gets default painting instead.
                    e.PaintBackground(e.ClipBounds, true);
                    if (!DesignMode)
                        e.PaintContent(e.ClipBounds);

                    // The text box is moved up by half the measured height. For example, with H =
                    // 40 and a measured height of 13, Y = Y + 20 - 6 = Y + 14. Without NoWrap, a
                    // long caption wraps inside the cell size. This branch always uses the normal
                    // ForeColor, even when the header is selected.
                    e.Graphics.DrawString(dc.Tag.ToString().Trim(), this.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(this.ColumnHeadersDefaultCellStyle.ForeColor),
                        new Rectangle(e.CellBounds.X, (e.CellBounds.Y + (e.CellBounds.Height / 2)) - (int)e.Graphics.MeasureString(dc.Tag.ToString(), this.ColumnHeadersDefaultCellStyle.Font, new SizeF(e.CellBounds.Width, e.CellBounds.Height)).Height / 2, e.CellBounds.Width, 
                            (int)e.Graphics.MeasureString(dc.Tag.ToString(), this.ColumnHeadersDefaultCellStyle.Font, new SizeF(e.CellBounds.Width, e.CellBounds.Height)).Height),
                        new StringFormat() { Trimming = StringTrimming.EllipsisCharacter });

                    e.Handled = true;
                }
            }

            else if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                DataGridViewColumn dc = this.Columns[e.ColumnIndex];
                // A clone is used so that changing ForeColor does not alter the grid's
                // DefaultCellStyle. Only the cell's own ForeColor is taken over, while the font
                // stays the grid default. Any exception while reading the cell style is ignored,
                // and the default color is kept.
                DataGridViewCellStyle cs = this.DefaultCellStyle.Clone();
                try
                {
                    if (this.Rows[e.RowIndex].Cells[e.ColumnIndex].HasStyle)
                        cs.ForeColor = this.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor;
                }
                catch { }

                // Both the column caption and the value must contain '|'. A value such as
                // "/b12,50\t3|x" fills the top half with a bold left piece "12,50" and a right
                // piece "3", and the bottom half with "x". Values without '|' fall through to the
                // border painting below.
                if (dc.Tag is string && (dc.Tag.ToString().Contains("|")) && e.Value != null && (e.Value.ToString().Contains("|")))
                {
                    e.PaintBackground(e.ClipBounds, true);
                    // In right-aligned columns, each half may hold a tab-split pair, and a piece
                    // that starts with /b after trimming is drawn bold with the marker cut off.
                    if (dc.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                    {
                        // Only the text before and after the first tab is drawn; further tabs are
                        // ignored.
                        if (e.Value.ToString().Split('|')[0].Contains("\t"))
                        {
                            Font f1 = cs.Font;
                            if (e.Value.ToString().Split('|')[0].Split('\t')[0].Trim().StartsWith("/b"))
                                f1 = new Font(cs.Font, FontStyle.Bold);
                            // The left piece is near-aligned in the left half of the cell. For
                            // widths 100, 101 and 1, the box is 50, 50 (50.5 truncated) and 1
                            // pixel wide. Bold text is raised one pixel.
                            e.Graphics.DrawString(e.Value.ToString().Split('|')[0].Split('\t')[0].Trim().Substring(f1.Bold ? 2 : 0),
                                f1, new SolidBrush(e.State.HasFlag2(DataGridViewElementStates.Selected) ? cs.SelectionForeColor : cs.ForeColor), new Rectangle(e.CellBounds.X,
                                e.CellBounds.Y + 2 - (f1.Bold ? 1 : 0), (int)Math.Max(1, e.CellBounds.Width * (decimal)0.5),
                                e.CellBounds.Height / 2 - 1), new StringFormat(StringFormat.GenericDefault) { Alignment = StringAlignment.Near });

                            Font f = cs.Font;
                            if (e.Value.ToString().Split('|')[0].Split('\t')[1].Trim().StartsWith("/b"))
                                f = new Font(cs.Font, FontStyle.Bold);
                            // The right piece is far-aligned across the whole width minus one
                            // pixel, so long left and right pieces can overlap.
                            e.Graphics.DrawString(e.Value.ToString().Split('|')[0].Split('\t')[1].Trim().Substring(f.Bold ? 2 : 0), 
                                f, new SolidBrush(e.State.HasFlag2(DataGridViewElementStates.Selected) ? cs.SelectionForeColor : cs.ForeColor), new Rectangle(e.CellBounds.X,
                                e.CellBounds.Y + 2 - (f.Bold ? 1 : 0), Math.Max(0, e.CellBounds.Width - 1), 
                                e.CellBounds.Height / 2 - 1), new StringFormat(StringFormat.GenericDefault) { Alignment = StringAlignment.Far });
                        }
                        else
                        {
                            Font f1 = cs.Font;
                            // Without a tab, the whole top part is right-aligned, with the same /b
                            // handling.
                            if (e.Value.ToString().Split('|')[0].Trim().StartsWith("/b"))
                                f1 = new Font(cs.Font, FontStyle.Bold);
                            e.Graphics.DrawString(e.Value.ToString().Split('|')[0].Trim().Substring(f1.Bold ? 2 : 0),
                                f1, new SolidBrush(e.State.HasFlag2(DataGridViewElementStates.Selected) ? cs.SelectionForeColor : cs.ForeColor), new Rectangle(e.CellBounds.X, 
                                e.CellBounds.Y + 2 - (f1.Bold ? 1 : 0), Math.Max(0, e.CellBounds.Width - 1),
                                e.CellBounds.Height / 2 - 1), new StringFormat(StringFormat.GenericDefault) { Alignment = StringAlignment.Far });
                        }
                    }
                    else
                    {
                        // In columns that are not right-aligned, the top half is not checked for
                        // /b, so the marker would be drawn as text.
                        if (e.Value.ToString().Split('|')[0].Contains("\t"))
                        {
                            e.Graphics.DrawString(e.Value.ToString().Split('|')[0].Split('\t')[0].Trim(),
                                cs.Font, new SolidBrush(e.State.HasFlag2(DataGridViewElementStates.Selected) ? cs.SelectionForeColor : cs.ForeColor), new Rectangle(e.CellBounds.X,
                                e.CellBounds.Y + 2, (int)Math.Max(1, e.CellBounds.Width * (decimal)0.5),
                                e.CellBounds.Height / 2 - 1), new StringFormat(StringFormat.GenericDefault) { Alignment = StringAlignment.Near });
                            e.Graphics.DrawString(e.Value.ToString().Split('|')[0].Split('\t')[1].Trim(), cs.Font,
                                new SolidBrush(e.State.HasFlag2(DataGridViewElementStates.Selected) ? cs.SelectionForeColor : cs.ForeColor), new Rectangle(e.CellBounds.X,
                                e.CellBounds.Y + 2, Math.Max(0, e.CellBounds.Width - 1), e.CellBounds.Height / 2 - 1), new StringFormat(StringFormat.GenericDefault) { Alignment = StringAlignment.Far });
                        }
                        else
                        {
                            // Without a tab, the top part is left-aligned across the full cell
                            // width.
                            e.Graphics.DrawString(e.Value.ToString().Split('|')[0].Trim(), cs.Font, 
                                new SolidBrush(e.State.HasFlag2(DataGridViewElementStates.Selected) ? cs.SelectionForeColor : cs.ForeColor), new Rectangle(e.CellBounds.X,
                                e.CellBounds.Y + 2, e.CellBounds.Width, e.CellBounds.Height / 2 - 1), new StringFormat(StringFormat.GenericDefault) { Alignment = StringAlignment.Near });
                        }
                    }
                    // The separator spans the whole column width at mid-height; for H = 33 it is
                    // at Y+16.
                    e.Graphics.DrawLine(Pens.LightGray, new PointF(e.CellBounds.X, e.CellBounds.Y + (e.CellBounds.Height / 2)), new PointF(e.CellBounds.X + dc.Width, e.CellBounds.Y + (e.CellBounds.Height / 2)));

                    // The bottom half starts at Y + H/2 + 2, for example Y+18 with a height of 15
                    // when H = 33, and follows the same tab and /b rules as the top.
                    if (dc.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                    {
                        if (e.Value.ToString().Split('|')[1].Contains("\t"))
                        {
                            Font f = cs.Font;
                            if (e.Value.ToString().Split('|')[1].Split('\t')[0].Trim().StartsWith("/b"))
                                f = new Font(cs.Font, FontStyle.Bold);
                            string s = e.Value.ToString().Split('|')[1].Split('\t')[0].Trim().Substring(f.Bold ? 2 : 0);
                            e.Graphics.DrawString(s, f, new SolidBrush(
                                e.State.HasFlag2(DataGridViewElementStates.Selected) ? cs.SelectionForeColor : cs.ForeColor),
                                new Rectangle(e.CellBounds.X, (e.CellBounds.Y + (e.CellBounds.Height / 2) + 2 - (f.Bold ? 1 : 0)),
                                (int)Math.Max(1, e.CellBounds.Width * (decimal)0.5), e.CellBounds.Height / 2 - 1),
                                new StringFormat(StringFormat.GenericDefault) { Alignment = StringAlignment.Near });

                            Font f1 = cs.Font;
                            if (e.Value.ToString().Split('|')[1].Split('\t')[1].Trim().StartsWith("/b"))
                                f1 = new Font(cs.Font, FontStyle.Bold);
                            s = e.Value.ToString().Split('|')[1].Split('\t')[1].Trim().Substring(f1.Bold ? 2 : 0);
                            e.Graphics.DrawString(s, f1, new SolidBrush(
                                e.State.HasFlag2(DataGridViewElementStates.Selected) ? cs.SelectionForeColor : cs.ForeColor),
                                new Rectangle(e.CellBounds.X, (e.CellBounds.Y + (e.CellBounds.Height / 2) + 2 - (f1.Bold ? 1 : 0)),
                                Math.Max(0, e.CellBounds.Width - 1), e.CellBounds.Height / 2 - 1),
                                new StringFormat(StringFormat.GenericDefault) { Alignment = StringAlignment.Far });
                        }
                        else
                        {
                            Font f = cs.Font;
                            if (e.Value.ToString().Split('|')[1].Trim().StartsWith("/b"))
                                f = new Font(cs.Font, FontStyle.Bold);
                            string s = e.Value.ToString().Split('|')[1].Trim().Substring(f.Bold ? 2 : 0);
                            e.Graphics.DrawString(s, f, new SolidBrush(
                                e.State.HasFlag2(DataGridViewElementStates.Selected) ? cs.SelectionForeColor : cs.ForeColor),
                                new Rectangle(e.CellBounds.X, (e.CellBounds.Y + (e.CellBounds.Height / 2) + 2 - (f.Bold ? 1 : 0)),
                                Math.Max(0, e.CellBounds.Width - 1), e.CellBounds.Height / 2 - 1),
                                new StringFormat(StringFormat.GenericDefault) { Alignment = StringAlignment.Far });
                        }
                    }
                    else
                    {
                        Font f = cs.Font;
                        // In columns that are not right-aligned, the bottom half is not split at a
                        // tab but does honour /b. Here bold text moves one pixel down (Y + H/2 +
                        // 3), while bold text in right-aligned columns moves one pixel up.
                        if (!e.Value.ToString().Split('|')[1].Trim().StartsWith("/b"))
                        {
                            e.Graphics.DrawString(e.Value.ToString().Split('|')[1].Trim(),
                                f, new SolidBrush(e.State.HasFlag2(DataGridViewElementStates.Selected) ? cs.SelectionForeColor : cs.ForeColor), new Rectangle(e.CellBounds.X,
                                e.CellBounds.Y + e.CellBounds.Height / 2 + 2, e.CellBounds.Width, e.CellBounds.Height / 2 - 1));
                        }
                        else
                        {
                            f = new Font(cs.Font, FontStyle.Bold);
                            e.Graphics.DrawString(e.Value.ToString().Split('|')[1].Trim().Substring(2),
                                f, new SolidBrush(e.State.HasFlag2(DataGridViewElementStates.Selected) ? cs.SelectionForeColor : cs.ForeColor), new Rectangle(e.CellBounds.X,
                                e.CellBounds.Y + e.CellBounds.Height / 2 + 3, e.CellBounds.Width, e.CellBounds.Height / 2 - 1));
                        }
                    }

                    // Returning here skips the border and row-number painting, so double-row cells
                    // never get the edit border.
                    e.Handled = true;
                    return;
                }
            }

            // Data cells not drawn as double rows reach this point.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Only editable cells and link cells get a border. Read-only cells of other types
                // are left unhandled and painted by default.
                if (!this.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly || this.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewLinkCell)
                {
                    e.PaintBackground(e.ClipBounds, true);
                    // The border is red when the cell has ErrorText, otherwise sky blue. Its
                    // rectangle is one pixel narrower and two pixels shorter than the cell, so it
                    // stays inside the cell bounds.
                    if (this.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText.Length > 0)
                        ControlPaint.DrawBorder(e.Graphics, new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 2), Color.Red, ButtonBorderStyle.Solid);
                    else
                        ControlPaint.DrawBorder(e.Graphics, new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 2), Color.DeepSkyBlue, ButtonBorderStyle.Solid);
                    // Content is painted after the border so the value stays on top of it.
                    e.PaintContent(e.ClipBounds);
                    e.Handled = true;
                }
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == -1)
            {
                // Row headers show a 1-based number with a trailing dot instead of the default
                // glyph. The top-left corner cell matches no case and is painted by default.
                e.PaintBackground(e.ClipBounds, true);
                // Row index 0 gives "1.", moved 3 pixels right so one-digit numbers sit further
                // in. Index 9 gives "10." with no shift. Y is a quarter of the height down, so Y+8
                // when the height is 33.
                e.Graphics.DrawString((e.RowIndex + 1).ToString() + ".", this.ColumnHeadersDefaultCellStyle.Font, Brushes.Black,
                    new PointF(e.CellBounds.X + (((e.RowIndex+1) < 10) ? 3 : 0), e.CellBounds.Y + e.CellBounds.Height/4));
                e.Handled = true;
            }
        }
    }
}
