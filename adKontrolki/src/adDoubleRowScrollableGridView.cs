/*
 * Adds drag-to-scroll to the two-row grid: pressing a mouse button starts a drag, and moving over
 * other rows shifts the first displayed row so the grabbed row follows the pointer. MouseDown
 * records the row under the pointer. MouseMove compares it with the row now under the pointer and
 * scrolls by the difference. Mouse-up, mouse-leave, layout and leaving the control's bounds end
 * the drag. Every change of drag state goes through IsDragging, which also sets the cursor, so the
 * two stay in step.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;

namespace adKontrolki
{
    public class adDoubleRowScrollableGridView : adDoubleRowGridView
    {
        private bool isDragging; public bool IsDragging { get => isDragging; set { isDragging = value; if (value) Cursor = Cursors.SizeNS; else Cursor = Cursors.Arrow; } }      // flag for scroll dragging
        /// <summary>
        /// This field is -1 until the first press. HitTest also gives -1 when the press is not over
        /// a row.
        /// </summary>
        int startDragRowHandle = -1;
        HitTestInfo myHitTest;
        public adDoubleRowScrollableGridView()
        {
            MouseDown += new MouseEventHandler(AdDoubleRowScrollableGridView_MouseDown);
            MouseMove += new MouseEventHandler(AdDoubleRowScrollableGridView_MouseMove);
            MouseUp += new MouseEventHandler(AdDoubleRowScrollableGridView_MouseUp);

            Layout += new LayoutEventHandler(AdDoubleRowScrollableGridView_Layout);
            DataError += new DataGridViewDataErrorEventHandler(AdDoubleRowScrollableGridView_DataError);
            MouseLeave += new EventHandler(AdDoubleRowScrollableGridView_MouseLeave);
        }
        private void AdDoubleRowScrollableGridView_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                IsDragging = false;
            }
            catch { }
        }
        /// <summary>
        /// Attaching a handler, even one with no body, keeps DataGridView from showing its default
        /// error dialog; data errors are dropped.
        /// </summary>
        void AdDoubleRowScrollableGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        int GetRowUnderCursor(Point location)
        {
            myHitTest = this.HitTest(location.X, location.Y);
            return (myHitTest.RowIndex);
        }
        void AdDoubleRowScrollableGridView_Layout(object sender, LayoutEventArgs e)
        {
            try
            {
                IsDragging = false;
            }
            catch { }
        }
        /// <summary>
        /// At the top row, a negative delta becomes 0, so scrolling stops there. An out-of-range
        /// index throws in the setter, and MouseMove's catch absorbs it.
        /// </summary>
        void DoScroll(int delta)
        {
            if (delta == 0)
                return;
            if ((delta < 0) && (this.FirstDisplayedScrollingRowIndex == 0))
                delta = 0;
            this.FirstDisplayedScrollingRowIndex += delta;
        }
        void AdDoubleRowScrollableGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                IsDragging = false;
            }
            catch { }
        }
        void AdDoubleRowScrollableGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (IsDragging)
                {
                    Point p = Control.MousePosition;
                    // Bounds is in the parent's coordinates, so the screen position is converted
                    // through Parent rather than through this control.
                    if (!(Bounds.Contains((Parent.PointToClient(p)))))
                    {
                        IsDragging = false;
                        // Force the control to lose focus. Otherwise, it stays in a mode where  
                        // the mouse up in the control is no longer recognized. 
                        Enabled = false; Application.DoEvents(); Enabled = true;
                    }
                }
                if (IsDragging)
                {
                    int overrow = GetRowUnderCursor(e.Location);
                    if (overrow < 0)
                        return;
                    // For example, a drag starting on row 5 with the pointer now over row 7 gives
                    // delta -2. The content moves down two rows, bringing row 5 back under the
                    // pointer, so staying on that spot gives delta 0.
                    int delta = startDragRowHandle - overrow;
                    DoScroll(delta);
                }
            }
            catch { }
        }
        void AdDoubleRowScrollableGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                IsDragging = true;
                startDragRowHandle = GetRowUnderCursor(e.Location);
            }
            catch { }
        }
    }
}
