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
        private bool wejscie = false;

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

        /// <summary>
        /// Under Mono the field's own focus handling raises Enter before the containers above it
        /// take it as active, so a Select() made in an Enter handler raises Enter again; the field
        /// keeps the focus and raises no second Enter while the first one runs.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (wejscie) return;
            wejscie = true;
            try { base.OnEnter(e); }
            finally { wejscie = false; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (error)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Red, ButtonBorderStyle.Solid);
        }
    }
}
