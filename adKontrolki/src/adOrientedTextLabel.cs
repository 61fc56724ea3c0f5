/*
 * Extends Label. With TextOrientation Normal it paints as usual. With Rotated it draws the text
 * itself, turned about the label's centre by RotationAngle degrees and placed along the rotated
 * axis by TextAlign and TextDirection.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace adKontrolki
{
    /// <summary>
    /// Etykieta z tekstem obróconym o RotationAngle stopni (TextOrientation = Rotated), np. pionowe
    /// nazwisko na pasku bocznym.
    /// </summary>
    public class adOrientedTextLabel : Label
    {
        public enum Direction
        {
            LeftRight,
            RightLeft
        }

        public enum Orientation
        {
            Normal,
            Rotated
        }

        private double rotationAngle;
        private Direction textDirection = Direction.LeftRight;
        private Orientation textOrientation = Orientation.Normal;

        /// <summary>
        /// Degrees, passed as-is to Graphics.RotateTransform, which turns clockwise on screen. Each
        /// setter in this class repaints.
        /// </summary>
        public double RotationAngle
        {
            get { return rotationAngle; }
            set { rotationAngle = value; Invalidate(); }
        }

        public Direction TextDirection
        {
            get { return textDirection; }
            set { textDirection = value; Invalidate(); }
        }

        public Orientation TextOrientation
        {
            get { return textOrientation; }
            set { textOrientation = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (textOrientation == Orientation.Normal)
            {
                base.OnPaint(e);
                return;
            }
            Graphics g = e.Graphics;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // The text's size in the current font, used to centre it on both axes.
            SizeF rozmiar = g.MeasureString(Text, Font);
            GraphicsState stan = g.Save();
            // Rotation is about the centre.
            g.TranslateTransform(Width / 2f, Height / 2f);
            g.RotateTransform((float)rotationAngle);
            // After the rotation the label's height runs along the text, so the alignment is
            // applied along that axis: with RightLeft, Bottom* puts the text at the bottom edge.
            float dlugosc = System.Math.Abs(System.Math.Sin(rotationAngle * System.Math.PI / 180)) > 0.7 ? Height : Width;
            float x = -rozmiar.Width / 2;
            bool dol = TextAlign == ContentAlignment.BottomCenter || TextAlign == ContentAlignment.BottomLeft || TextAlign == ContentAlignment.BottomRight;
            bool gora = TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.TopLeft || TextAlign == ContentAlignment.TopRight;
            // For LeftRight the two flags are swapped, so Top* puts the text at the start of the
            // axis and Bottom* at its end.
            if (textDirection == Direction.LeftRight) { bool t = dol; dol = gora; gora = t; }
            // At the start of an axis 200 long with no padding, x is -100. At the end, x is 100
            // minus the text width, e.g. 20 for text 80 wide. Middle alignments keep the centred
            // x.
            if (dol)
                x = -dlugosc / 2 + Padding.Left;
            else if (gora)
                x = dlugosc / 2 - rozmiar.Width - Padding.Right;
            // A y of minus half the text height centres the line across the rotated axis; the
            // brush is disposed after drawing.
            using (Brush pedzel = new SolidBrush(ForeColor))
                g.DrawString(Text, Font, pedzel, x, -rozmiar.Height / 2);
            // Undoes the translation and rotation.
            g.Restore(stan);
        }
    }
}
