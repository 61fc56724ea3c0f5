// Common frame of the installer's and migrator's pages that derive from it, as Z_Instalator
// and Z_Migrator drive them: a title, a content area and the Wstecz / Anuluj / Dalej buttons whose events
// the two wizards handle. Dalej is raised only when the page's Sprawdz accepts what was entered.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_StronaKreatora : UserControl
    {
        public event EventHandler Dalej;
        public event EventHandler Anuluj;
        public event EventHandler Wstecz;

        protected Label f_tytul;
        protected Panel f_tresc;
        protected Button f_dalej;
        protected Button f_anuluj;
        protected Button f_wstecz;
        private int nastepnyWiersz = 8;

        public Z_StronaKreatora() : this("", false) { }

        public Z_StronaKreatora(string tytul, bool zWstecz)
        {
            f_tytul = new Label { Text = tytul, Dock = DockStyle.Top, Height = 36, Font = new Font("Tahoma", 14F, FontStyle.Bold) };
            f_tresc = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            Panel dol = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            f_dalej = new Button { Text = "Dalej >", Size = new Size(100, 28), Anchor = AnchorStyles.Right | AnchorStyles.Top };
            f_anuluj = new Button { Text = "Anuluj", Size = new Size(100, 28), Anchor = AnchorStyles.Right | AnchorStyles.Top };
            f_wstecz = new Button { Text = "< Wstecz", Size = new Size(100, 28), Anchor = AnchorStyles.Right | AnchorStyles.Top, Visible = zWstecz };
            dol.Controls.AddRange(new Control[] { f_wstecz, f_anuluj, f_dalej });
            dol.Resize += (s, e) =>
            {
                f_dalej.Location = new Point(dol.Width - 110, 6);
                f_anuluj.Location = new Point(dol.Width - 216, 6);
                f_wstecz.Location = new Point(dol.Width - 322, 6);
            };
            f_dalej.Click += new EventHandler(f_dalej_Click);
            f_anuluj.Click += (s, e) => Anuluj?.Invoke(this, e);
            f_wstecz.Click += (s, e) => Wstecz?.Invoke(this, e);
            Controls.Add(f_tresc);
            Controls.Add(dol);
            Controls.Add(f_tytul);
            Size = new Size(942, 444);
        }

        /// <summary>
        /// Called by the wizard each time the page comes on screen.
        /// </summary>
        public virtual void Reset() { }

        /// <summary>
        /// Whether what was entered lets the wizard go on; a page tells the user why not.
        /// </summary>
        protected virtual bool Sprawdz() { return true; }

        private void f_dalej_Click(object sender, EventArgs e)
        {
            if (Sprawdz()) Dalej?.Invoke(this, e);
        }

        protected Label DodajOpis(string tekst, int wysokosc = 40)
        {
            Label l = new Label { Text = tekst, Location = new Point(12, nastepnyWiersz), Size = new Size(880, wysokosc) };
            f_tresc.Controls.Add(l);
            nastepnyWiersz += wysokosc + 6;
            return l;
        }

        protected T DodajPole<T>(string etykieta, T pole, int szerokosc = 400) where T : Control
        {
            f_tresc.Controls.Add(new Label { Text = etykieta, Location = new Point(12, nastepnyWiersz + 3), Size = new Size(200, 20) });
            pole.Location = new Point(220, nastepnyWiersz);
            pole.Width = szerokosc;
            f_tresc.Controls.Add(pole);
            nastepnyWiersz += pole.Height + 8;
            return pole;
        }

        protected void DodajKontrolke(Control c)
        {
            c.Dock = DockStyle.Fill;
            f_tresc.Controls.Add(c);
        }
    }
}
