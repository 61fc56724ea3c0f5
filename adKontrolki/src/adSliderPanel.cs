using System;
using System.Drawing;
using System.Windows.Forms;

namespace adKontrolki
{
    /// <summary>
    /// Panel stron (kroków) bez nagłówków zakładek; SlideTo przechodzi do strony o podanym
    /// numerze. Strony to TabPage dodane do Controls.
    /// </summary>
    public class adSliderPanel : TabControl
    {
        /// <summary>
        /// Wyłącza przewijanie stron klawiaturą; strony zmienia wtedy tylko SlideTo.
        /// </summary>
        public bool WylaczPrzewijanie { get; set; }

        /// <summary>
        /// Numer bieżącej strony.
        /// </summary>
        public int aktualna_zakladka
        {
            get { return SelectedIndex; }
        }

        public adSliderPanel()
        {
            Appearance = TabAppearance.FlatButtons;
            ItemSize = new Size(0, 1);
            SizeMode = TabSizeMode.Fixed;
        }

        /// <summary>
        /// Przechodzi do strony o numerze strona (liczonym od 0).
        /// </summary>
        public void SlideTo(int strona)
        {
            if (strona >= 0 && strona < TabCount)
                SelectedIndex = strona;
        }

        protected override void OnKeyDown(KeyEventArgs ke)
        {
            // Ctrl+Tab and the arrow keys would switch pages past the program's own steps.
            if (WylaczPrzewijanie && (ke.Control || ke.KeyCode == Keys.Left || ke.KeyCode == Keys.Right))
            {
                ke.Handled = true;
                return;
            }
            base.OnKeyDown(ke);
        }

        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, 0, Width, Height); }
        }
    }
}
