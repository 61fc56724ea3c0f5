/*
 * Extends the DevExpress TreeList so that columns whose caption contains a '|' get a two-line
 * header. In those columns, cells whose text contains a '|' are drawn as two lines split by a
 * light gray rule. The constructor hooks both custom-draw events and sets a 40-pixel header panel
 * so two lines fit. The header handler blanks the caption only while drawing and restores it and
 * the header bounds before returning.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList;
using System;
using System.Drawing;

namespace Produkcja.Interfejs.Kontrolki
{
    public class adDoubleTreeList : TreeList
    {
        public adDoubleTreeList()
        {
            CustomDrawColumnHeader += new CustomDrawColumnHeaderEventHandler(AdDoubleTreeList_CustomDrawColumnHeader);
            CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(AdDoubleTreeList_CustomDrawNodeCell);

            ColumnPanelRowHeight = 40;
        }

        /// <summary>
        /// Both the column caption and the cell text must contain '|'. Otherwise Handled stays
        /// false and the tree list draws the cell normally. Only the first two parts are shown.
        /// </summary>
        private void AdDoubleTreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e.Column.Caption.Contains("|"))
            {
                if (e.CellText.Contains("|"))
                {
                    // Each half is inset 2 pixels on both sides, and uses the appearance's font,
                    // brush and string format.
                    e.Graphics.DrawString(
                        e.CellText.Split('|')[0].Trim(),
                        e.Appearance.Font,
                        e.Appearance.GetForeBrush(e.Cache),
                        new Rectangle(
                            e.ObjectArgs.Bounds.X + 2,
                            e.ObjectArgs.Bounds.Y,
                            e.ObjectArgs.Bounds.Width - 4,
                            e.ObjectArgs.Bounds.Height / 2),
                        e.Appearance.GetStringFormat());

                    // The rule starts at the cell bounds from ObjectArgs but takes its length from
                    // e.Bounds.Width.
                    e.Graphics.DrawLine(
                        Pens.LightGray,
                        new Point(
                            e.ObjectArgs.Bounds.X,
                            e.ObjectArgs.Bounds.Y + e.ObjectArgs.Bounds.Height / 2),
                        new Point(
                            e.ObjectArgs.Bounds.X + e.Bounds.Width,
                            e.ObjectArgs.Bounds.Y + e.ObjectArgs.Bounds.Height / 2));

                    e.Graphics.DrawString(
                        e.CellText.Split('|')[1].Trim(),
                        e.Appearance.Font,
                        e.Appearance.GetForeBrush(e.Cache),
                        new Rectangle(
                            e.ObjectArgs.Bounds.X + 2,
                            e.ObjectArgs.Bounds.Y + e.ObjectArgs.Bounds.Height / 2,
                            e.ObjectArgs.Bounds.Width - 4,
                            e.ObjectArgs.Bounds.Height / 2),
                        e.Appearance.GetStringFormat());




                    e.Handled = true;
                }
            }
        }

        private void AdDoubleTreeList_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            // The column button skips the custom drawing and keeps its default look.
            if (e.ColumnType == HitInfoType.ColumnButton)
                return;
            if (e.Caption.Contains("|"))
            {
                string tmp = e.Caption;
                e.Caption = "";
                Rectangle rect = e.ObjectArgs.Bounds;

                // The snapshot is taken after the caption is blanked but before the bounds change.
                // It is a full-size header with no text, used below for its right edge.
                Bitmap painter = e.Painter.DrawElementInfoBitmap(e.ObjectArgs);

                // The header background is drawn twice as two half-height boxes, each 20 pixels
                // narrower. Example: a header at X 100, width 120, height 40 gives boxes (100, 0,
                // 100, 20) and (100, 20, 100, 20).
                e.ObjectArgs.Bounds = new Rectangle(rect.X, rect.Y, rect.Width - 20, rect.Height / 2);
                e.Painter.DrawObject(e.ObjectArgs);

                e.ObjectArgs.Bounds = new Rectangle(rect.X, rect.Y + rect.Height / 2, rect.Width - 20, rect.Height / 2);
                e.Painter.DrawObject(e.ObjectArgs);

                e.Graphics.DrawString(
                    tmp.Split('|')[0].Trim(),
                    e.Appearance.Font,
                    new SolidBrush(e.Appearance.ForeColor),
                    new Rectangle(
                        e.CaptionRect.X,
                        e.CaptionRect.Y,
                        e.CaptionRect.Width - 20,
                        e.CaptionRect.Height / 2)
                        ,
                    e.Appearance.GetStringFormat()
                    );

                e.Graphics.DrawString(
                    tmp.Split('|')[1].Trim(),
                    e.Appearance.Font,
                    new SolidBrush(e.Appearance.ForeColor),
                    new Rectangle(
                        e.CaptionRect.X,
                        e.CaptionRect.Y + e.CaptionRect.Height / 2,
                        e.CaptionRect.Width - 20,
                        e.CaptionRect.Height / 2),
                    e.Appearance.GetStringFormat()
                    );

                // The rightmost 21 pixels of the snapshot are copied over the header's right edge
                // at full height. In the example, snapshot columns 99 to 119 land on screen
                // columns 199 to 219. The source X is relative to the snapshot, the target X to
                // the control.
                e.Graphics.DrawImage(
                    painter,
                    new Rectangle(
                        rect.X + rect.Width - 21,
                        rect.Y,
                        21,
                        rect.Height),
                    new Rectangle(
                        rect.Width - 21,
                        0,
                        21,
                        rect.Height),
                    GraphicsUnit.Pixel
                    );
                painter.Dispose();
                // Restoring the bounds and the caption leaves the event arguments as they were
                // before drawing, so the caption still holds the '|' text.
                e.ObjectArgs.Bounds = rect;

                e.Handled = true;
                e.Caption = tmp;
            }
        }
    }
}
