/*
 * Draws a combo-like box with text and an arrow, and moves a child control into a separate
 * borderless form that opens below the box. DropState runs through Closed → Dropping → Dropped →
 * Closing → Closed. OpenDropDown acts only from Closed and CloseDropDown only from Dropped, so
 * repeated calls do nothing. The drop form closes when it loses activation, on Escape or on a user
 * close. A flag shared with OnMouseClick stops the click that closed it from reopening it. A
 * subclass calls InitializeDropDown once before anything can open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace adKontrolki
{
    /// <summary>
    /// Stan rozwijanej części adDropDownControl.
    /// </summary>
    public enum eDropState
    {
        Closed,
        Closing,
        Dropping,
        Dropped
    }

    /// <summary>
    /// Kontrolka rozwijana: w zwiniętym stanie pokazuje pole o rozmiarze AnchorSize z tekstem i
    /// strzałką; kliknięcie otwiera pod nim okno z kontrolką przekazaną do InitializeDropDown.
    /// </summary>
    public class adDropDownControl : UserControl
    {
        /// <summary>
        /// The control shown in the drop-down. A non-null value also marks that InitializeDropDown
        /// has run.
        /// </summary>
        private Control dropDownItem;
        /// <summary>
        /// Separate top-level form that holds dropDownItem. It is hidden and shown again, never
        /// recreated, and is disposed with this control.
        /// </summary>
        private Form dropContainer;
        private Size anchorSize = new Size(121, 21);
        /// <summary>
        /// Set by the container's Deactivate handler and consumed by the next OnMouseClick.
        /// </summary>
        private bool closedWhileInControl;

        /// <summary>
        /// Zdarzenie przy otwarciu części rozwijanej.
        /// </summary>
        public event EventHandler Otwarto;

        [Browsable(false)]
        public eDropState DropState { get; private set; } = eDropState.Closed;

        /// <summary>
        /// Rozmiar pola widocznego w stanie zwiniętym.
        /// </summary>
        public Size AnchorSize
        {
            get { return anchorSize; }
            set
            {
                anchorSize = value;
                // The control is resized only while Closed. The box drawn in OnPaint follows
                // anchorSize at once through Invalidate.
                if (DropState == eDropState.Closed) Size = anchorSize;
                Invalidate();
            }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        public adDropDownControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// Przenosi kontrolkę do okna rozwijanego; wywoływać po InitializeComponent.
        /// </summary>
        protected void InitializeDropDown(Control dropDownItem)
        {
            if (this.dropDownItem != null)
                throw new Exception("Część rozwijana została już ustawiona.");
            this.dropDownItem = dropDownItem;
            // Taken out of this control so it lives only in the drop form, placed at that form's
            // top-left corner.
            Controls.Remove(dropDownItem);
            dropDownItem.Location = Point.Empty;
            // Borderless, kept out of the taskbar and positioned by hand, with a client area
            // exactly the child's size.
            dropContainer = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                KeyPreview = true,
                ClientSize = dropDownItem.Size
            };
            dropContainer.Controls.Add(dropDownItem);
            dropContainer.Deactivate += (s, e) =>
            {
                // A click on the anchor while open closes the drop-down; remember it so the same
                // click does not reopen it at once.
                closedWhileInControl = RectangleToScreen(ClientRectangle).Contains(Cursor.Position);
                if (DropState == eDropState.Dropped) CloseDropDown();
            };
            // KeyPreview makes this handler see Escape whichever child has focus.
            dropContainer.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) CloseDropDown(); };
            dropContainer.FormClosing += (s, e) =>
            {
                // The container is reused: a user close only hides it.
                if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; CloseDropDown(); }
            };
            // Shrinks to the collapsed box, since the child no longer takes space here.
            Size = anchorSize;
        }

        /// <summary>
        /// Otwiera część rozwijaną pod polem.
        /// </summary>
        public void OpenDropDown()
        {
            // Does nothing before InitializeDropDown has run, or unless the state is exactly
            // Closed.
            if (dropContainer == null || DropState != eDropState.Closed) return;
            // Dropping is in force while Otwarto handlers run, so a nested OpenDropDown from a
            // handler returns at the guard.
            DropState = eDropState.Dropping;
            if (Otwarto != null) Otwarto(this, EventArgs.Empty);
            // Bottom-left corner of the collapsed box in screen coordinates: a box at screen
            // (300,200) with height 21 opens the form at (300,221).
            Point p = PointToScreen(new Point(0, anchorSize.Height));
            dropContainer.Location = p;
            // Shown as owned by the parent form, which keeps it above that form.
            dropContainer.Show(FindForm());
            DropState = eDropState.Dropped;
            Invalidate();
        }

        /// <summary>
        /// Zamyka część rozwijaną.
        /// </summary>
        public void CloseDropDown()
        {
            // Only an open drop-down is closed, so the Deactivate and FormClosing handlers can
            // call this without checking.
            if (dropContainer == null || DropState != eDropState.Dropped) return;
            DropState = eDropState.Closing;
            dropContainer.Hide();
            // Hide raises no FormClosed, so the closing handler is called directly to finish the
            // state change.
            dropContainer_Closed(dropContainer, new FormClosedEventArgs(CloseReason.None));
        }

        /// <summary>
        /// Wywoływane po zamknięciu części rozwijanej.
        /// </summary>
        public virtual void dropContainer_Closed(object sender, FormClosedEventArgs e)
        {
            // An override that skips this base call leaves DropState at Closing, which blocks
            // every later OpenDropDown.
            DropState = eDropState.Closed;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // The click that deactivated the open drop form arrives here and only clears the flag,
            // so it does not reopen what it just closed.
            if (closedWhileInControl) { closedWhileInControl = false; return; }
            if (DropState == eDropState.Closed) OpenDropDown();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The box is the smaller of anchorSize and the actual size, less one pixel so the
            // right and bottom border lines fit.
            Rectangle r = new Rectangle(0, 0, Math.Min(anchorSize.Width, Width) - 1, Math.Min(anchorSize.Height, Height) - 1);
            e.Graphics.FillRectangle(Enabled ? SystemBrushes.Window : SystemBrushes.Control, r);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
            // A square arrow area at the right end, as wide as the box is tall. For 121×21, r is
            // 120×20, the arrow area starts at x 100, and the text gets x 2 with width 98.
            Rectangle strzalka = new Rectangle(r.Right - r.Height, r.Top, r.Height, r.Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(r.Left + 2, r.Top, r.Width - strzalka.Width - 2, r.Height), Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            int cx = strzalka.Left + strzalka.Width / 2, cy = strzalka.Top + strzalka.Height / 2;
            // A triangle 8 pixels wide and 4 tall, centred in the arrow area: points (106,8),
            // (114,8), (110,12) for the 121×21 box.
            e.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
        }

        protected override void Dispose(bool disposing)
        {
            // The drop form is not in this control's Controls, so it is disposed here explicitly.
            if (disposing && dropContainer != null)
            {
                dropContainer.Dispose();
                dropContainer = null;
            }
            base.Dispose(disposing);
        }
    }
}
