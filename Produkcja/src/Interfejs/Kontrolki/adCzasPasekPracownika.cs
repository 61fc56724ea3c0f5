// The worker's task time bar of C_SRpostep: the preparation, work and clean-up
// parts of the norm time side by side, with the elapsed time drawn over them; past the norm it can be
// shown in red.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kontrolki
{
    public class adCzasPasekPracownika : Control
    {
        private int szykowanie, praca, sprzatanie, uplynelo;
        private bool naCzerwono;

        public adCzasPasekPracownika()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Size = new Size(300, 20);
        }

        /// <summary>
        /// The elapsed part is shown in red instead of green.
        /// </summary>
        public bool NaCzerwono
        {
            get { return naCzerwono; }
            set { naCzerwono = value; Invalidate(); }
        }

        /// <summary>
        /// Sets the three parts of the norm time and the time elapsed, all in the same unit.
        /// </summary>
        public void UstawCzasy(int _szykowanie, int _praca, int _sprzatanie, int _uplynelo)
        {
            szykowanie = Math.Max(0, _szykowanie);
            praca = Math.Max(0, _praca);
            sprzatanie = Math.Max(0, _sprzatanie);
            uplynelo = Math.Max(0, _uplynelo);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            e.Graphics.FillRectangle(Brushes.WhiteSmoke, r);
            int razem = Math.Max(1, Math.Max(szykowanie + praca + sprzatanie, uplynelo));
            int x = r.Left;
            foreach (Tuple<int, Brush> czesc in new[] { Tuple.Create(szykowanie, Brushes.LightSkyBlue), Tuple.Create(praca, Brushes.Gainsboro), Tuple.Create(sprzatanie, Brushes.LightSteelBlue) })
            {
                int w = (int)((long)r.Width * czesc.Item1 / razem);
                e.Graphics.FillRectangle(czesc.Item2, x, r.Top, w, r.Height / 2);
                x += w;
            }
            int wUplynelo = (int)((long)r.Width * uplynelo / razem);
            using (Brush b = new SolidBrush(naCzerwono ? Color.IndianRed : Color.MediumSeaGreen))
                e.Graphics.FillRectangle(b, r.Left, r.Top + r.Height / 2, wUplynelo, r.Height - r.Height / 2);
            e.Graphics.DrawRectangle(Pens.Gray, r.Left, r.Top, r.Width - 1, r.Height - 1);
        }
    }
}
