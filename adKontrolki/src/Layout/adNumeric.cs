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

        /// <summary>
        /// Pod Mono pole zgłasza Enter w trakcie przyjmowania fokusu: zanim kontenery nad nim uznają
        /// je za aktywne (Select() w obsłudze Enter zgłosiłby wtedy Enter ponownie) i zanim pole
        /// tekstowe obsłuży kliknięcie, które dało mu fokus (kursor ustawiany kliknięciem zdjąłby
        /// zaznaczenie zrobione w obsłudze Enter). Dlatego pod Mono Enter jest zgłaszany dopiero po
        /// przyjęciu fokusu, jak w .NET.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT && IsHandleCreated)
                BeginInvoke(new Action(() => base.OnEnter(e)));
            else
                base.OnEnter(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (error)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Red, ButtonBorderStyle.Solid);
        }
    }
}
