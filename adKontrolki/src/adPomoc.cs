/*
 * A clickable help icon. It shows a bundled image zoomed into 23×25 with a hand cursor. When
 * clicked with a non-empty HasloWiki, it starts a process for Kontrolki.AdresStronyWiki followed
 * by that term.
 */
using System;
using System.Windows.Forms;

namespace adKontrolki
{
    /// <summary>
    /// Ikona pomocy: kliknięcie otwiera stronę pomocy dla hasła HasloWiki.
    /// </summary>
    public class adPomoc : PictureBox
    {
        public string HasloWiki { get; set; }

        public adPomoc()
        {
            this.Image = adKontrolki.Properties.Resources.PomocB;
            this.SizeMode = PictureBoxSizeMode.Zoom;
            this.Size = new System.Drawing.Size(23, 25);
            this.Cursor = Cursors.Hand;
        }

        protected override void OnClick(EventArgs e)
        {
            // Click subscribers run first; with no term set, nothing more happens.
            base.OnClick(e);
            if (!string.IsNullOrEmpty(HasloWiki))
                System.Diagnostics.Process.Start(Kontrolki.AdresStronyWiki + HasloWiki);
        }
    }
}
