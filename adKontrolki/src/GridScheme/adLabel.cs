/*
 * Provides label controls with fixed Tahoma fonts and gray or blue link colours. adLinkLabel turns
 * blue while the mouse is over it. adLinkLabelDown draws an arrow image to the right of its text
 * and resizes itself to the measured text width in its paint handlers. The Wybrany flag and the
 * pressed state pick the blue colour and the second arrow image.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraTreeList;
using adWspolne;

namespace adKontrolki.GridScheme
{
    public class adLabel:Label
    {
        public adLabel()
            : base()
        {
            // Replaces the inherited font with Tahoma 9.75 pt. Every other property keeps its
            // Label default.
            Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));      
        }
    }

    public class adLinkLabel : LinkLabel
    {
        public adLinkLabel()
            : base()
        {
            ActiveLinkColor = Color.FromArgb(51, 153, 255);
            LinkColor = Color.FromArgb(64, 64, 64);
            Font = new Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));          
        }

        /// <summary>
        /// Hovering shows the active blue as the link colour, and OnMouseLeave restores the gray
        /// set in the constructor.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            LinkColor = Color.FromArgb(51, 153, 255);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            LinkColor = Color.FromArgb(64, 64, 64);
            base.OnMouseLeave(e);
        }
    }

    public class adLinkLabelDown : LinkLabel
    {
        /// <summary>
        /// Measured text width in pixels, refreshed in each paint handler and read again by
        /// OnTextChanged.
        /// </summary>
        private int textWidth = 0;
        private Image image = null;
        private bool wybrany = false;


        /// <summary>
        /// Oznacza kolorem że aktywny jest ten element albo nie
        /// </summary>
        public bool Wybrany
        {
            get { return wybrany; }
            set
            {
                wybrany = value;
                if (value)
                    LinkColor = ActiveLinkColor;
                else
                    LinkColor = Color.FromArgb(64, 64, 64);
            }
        }

        /// <summary>
        /// Pixels taken off the measured text width for both the arrow position and the control
        /// width, so a value of 10 moves the arrow and the right edge 10 pixels left.
        /// </summary>
        public int textWidthRoznica = 0;

        public adLinkLabelDown()
            : base()
        {
            ForeColor = Color.FromArgb(64, 64, 64);
            LinkColor = Color.FromArgb(64, 64, 64);
            ActiveLinkColor = Color.FromArgb(51, 153, 255);
            Font = new Font("Tahoma", 8f, FontStyle.Regular);
            Size = new Size(150, 23);
            AutoSize = false;
            Cursor = Cursors.Hand;
            image = Properties.Resources.arr;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {         
            base.OnPaintBackground(e);

            textWidth = (int)e.Graphics.MeasureString(this.Text, Font).Width;
            int textHeight = (int)e.Graphics.MeasureString(this.Text, Font).Height;

            if (Enabled)
            {
                // The arrow sits just inside the end of the text. With text 80 pixels wide and no
                // offset it is drawn at x 76, ending 5 pixels above the bottom edge. A selected
                // label always draws arr2, whatever the image field holds.
                if (!Wybrany)
                    e.Graphics.DrawImage(image, new Rectangle(Math.Max(textWidth - 4 - textWidthRoznica, 1), Height - 26, 13, 21));
                else
                    e.Graphics.DrawImage(Properties.Resources.arr2, new Rectangle(Math.Max(textWidth - 4 - textWidthRoznica, 1), Height - 26, 13, 21));
            }
            // Text width plus 20 leaves room for the 13-pixel arrow; never below 1. Set only when it
            // changes, as setting the width repaints the label.
            int szerokosc = Math.Max(textWidth + 20 - textWidthRoznica, 1);
            if (Width != szerokosc) Width = szerokosc;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            textWidth = (int)e.Graphics.MeasureString(this.Text, Font).Width;
            // Applies the same width rule as OnPaintBackground, measured again after the base
            // paint has drawn the text.
            int szerokosc = Math.Max(textWidth + 20 - textWidthRoznica, 1);
            if (Width != szerokosc) Width = szerokosc;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // AutoSize is cleared before the base handler runs, so automatic sizing does not
            // replace the width set below.
            AutoSize = false;

            base.OnTextChanged(e);

            // textWidth still holds the width measured at the last paint, and the paint handlers
            // resize again once the new text is measured.
            Width = Math.Max(textWidth + 20 - textWidthRoznica, 1);
            
        }      

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            
            // The pressed look uses arr2 and blue, and Refresh repaints at once rather than
            // waiting for a later paint.
            image = Properties.Resources.arr2;            
            LinkColor = Color.FromArgb(51, 153, 255);
            Refresh();
        }

      

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            image = Properties.Resources.arr;
            // A selected label keeps the blue after release, matching the Wybrany setter.
            if (!Wybrany)
                LinkColor = Color.FromArgb(64, 64, 64);
            Refresh();
        }     
    }    
}
