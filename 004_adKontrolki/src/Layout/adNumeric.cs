using System;
using System.Drawing;
using System.Windows.Forms;

namespace adKontrolki.Layout
{
    /// <summary>
    /// Pole liczbowe (NumericUpDown) ze stanem błędu: przy Error obramowanie jest czerwone.
    /// </summary>
    public class adNumeric : NumericUpDown
    {
        private bool error = false;

        public bool Error
        {
            get { return error; }
            set
            {
                error = value;
                Invalidate();
            }
        }

        public adNumeric()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (error)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Red, ButtonBorderStyle.Solid);
        }
    }
}
