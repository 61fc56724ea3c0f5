/*
 * Both value-change handlers recompute the predicted times through UstalPrzewidywaneCzasy, passing
 * true when the worker changes and false when the quantity changes.
 */
using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class F_NowyPrzydzial : Form
    {
        private void cbPracownik_EditValueChanged(object sender, EventArgs e)
        {
            UstalPrzewidywaneCzasy(true);
        }

        private void seIlość_EditValueChanged(object sender, EventArgs e)
        {
            UstalPrzewidywaneCzasy(false);
        }
    }
}
