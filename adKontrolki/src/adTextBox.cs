using System;
using System.Windows.Forms;

namespace adKontrolki
{
    /// <summary>
    /// Pole tekstowe, które przy Ekranowa = true pokazuje klawiaturę ekranową po wejściu w pole
    /// i chowa ją po wyjściu (chyba że EkranowaNieUkrywaj).
    /// </summary>
    public class adTextBox : TextBox
    {
        public bool Ekranowa { get; set; }
        public bool EkranowaNieUkrywaj { get; set; }
        public bool EkranowaTrybTabletu { get; set; }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (Ekranowa)
                adKlawiaturaEkranowa.Pokaz(EkranowaTrybTabletu);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (Ekranowa && !EkranowaNieUkrywaj)
                adKlawiaturaEkranowa.Ukryj();
        }
    }
}
