using System;
using System.Drawing;
using System.Windows.Forms;

namespace adKontrolki.Okna
{
    /// <summary>
    /// Wspólny układ okien adInput*Box: opis u góry, pola wartości pod nim, przyciski OK i Anuluj.
    /// Okno pochodne dodaje pola przez DodajPole i sprawdza wartość w Sprawdz przed zamknięciem z OK.
    /// </summary>
    public abstract class adInputBox : Form
    {
        private FlowLayoutPanel f_pola;
        private Button f_ok;
        private Button f_anuluj;
        private FlowLayoutPanel f_przyciski;

        protected adInputBox()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            f_pola = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Top, Padding = new Padding(10), WrapContents = false };
            FlowLayoutPanel przyciski = f_przyciski = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Bottom, Padding = new Padding(10, 0, 10, 10) };
            f_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Size = new Size(100, 32) };
            f_ok = new Button { Text = "OK", Size = new Size(100, 32) };
            f_ok.Click += f_ok_Click;
            przyciski.Controls.Add(f_anuluj);
            przyciski.Controls.Add(f_ok);
            Controls.Add(f_pola);
            Controls.Add(przyciski);
            AcceptButton = f_ok;
            CancelButton = f_anuluj;
        }

        /// <summary>
        /// Czyści pola i nadaje tytuł okna.
        /// </summary>
        protected void Przygotuj(string tytul)
        {
            Text = tytul;
            f_pola.Controls.Clear();
        }

        /// <summary>
        /// Dodaje opis (gdy niepusty) i kontrolkę wartości pod nim.
        /// </summary>
        protected void DodajPole(string opis, Control kontrolka)
        {
            if (!string.IsNullOrEmpty(opis))
                f_pola.Controls.Add(new Label { Text = opis, AutoSize = true, MaximumSize = new Size(420, 0), Margin = new Padding(0, 6, 0, 2) });
            if (kontrolka.Width < 400) kontrolka.Width = 400;
            f_pola.Controls.Add(kontrolka);
        }

        /// <summary>
        /// Dopasowuje rozmiar okna do pól i przycisków.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Size pola = f_pola.GetPreferredSize(Size.Empty), przyciski = f_przyciski.GetPreferredSize(Size.Empty);
            ClientSize = new Size(Math.Max(pola.Width, przyciski.Width), pola.Height + przyciski.Height);
            base.OnLoad(e);
        }

        /// <summary>
        /// Zwraca false (i sam informuje użytkownika), gdy wartości nie można przyjąć.
        /// </summary>
        protected virtual bool Sprawdz()
        {
            return true;
        }

        private void f_ok_Click(object sender, EventArgs e)
        {
            if (!Sprawdz()) return;
            DialogResult = DialogResult.OK;
        }
    }
}
