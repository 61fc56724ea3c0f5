using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace adKontrolki
{
    /// <summary>
    /// Lista komunikatów postępu przewijana w górę: każda NowaPozycja wsuwa się od dołu, błędy są
    /// czerwone. Przewiniety mówi, czy ostatnia pozycja już się wsunęła.
    /// </summary>
    public class adSlider : Panel
    {
        private const int krokow = 8;
        private readonly List<Tuple<string, bool>> pozycje = new List<Tuple<string, bool>>();
        private readonly System.Windows.Forms.Timer zegar;
        private int przesuniecie;

        public bool Przewiniety { get; private set; }

        public adSlider()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Przewiniety = true;
            zegar = new System.Windows.Forms.Timer { Interval = 20 };
            zegar.Tick += (s, e) => Krok();
        }

        private int WysokoscWiersza
        {
            get { return Font.Height + 4; }
        }

        /// <summary>
        /// Dodaje pozycję. blad rysuje ją na czerwono; odswiez przewija od razu (z odrysowaniem),
        /// dla wywołań z wątku okna, który zaraz zajmie się dłuższą pracą; inaczej przewija zegar.
        /// </summary>
        public void NowaPozycja(string tekst, bool blad, bool odswiez)
        {
            pozycje.Add(Tuple.Create(tekst ?? "", blad));
            przesuniecie = WysokoscWiersza;
            Przewiniety = false;
            if (odswiez)
            {
                zegar.Stop();
                while (!Przewiniety)
                {
                    Krok();
                    Refresh();
                    Thread.Sleep(10);
                }
            }
            else
                zegar.Start();
        }

        private void Krok()
        {
            przesuniecie = Math.Max(0, przesuniecie - Math.Max(1, WysokoscWiersza / krokow));
            if (przesuniecie == 0)
            {
                zegar.Stop();
                Przewiniety = true;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int wiersz = WysokoscWiersza;
            int y = Height - wiersz + przesuniecie;
            for (int i = pozycje.Count - 1; i >= 0 && y > -wiersz; i--, y -= wiersz)
                TextRenderer.DrawText(e.Graphics, pozycje[i].Item1, Font, new Rectangle(4, y, Width - 8, wiersz), pozycje[i].Item2 ? Color.Red : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) zegar.Dispose();
            base.Dispose(disposing);
        }
    }
}
