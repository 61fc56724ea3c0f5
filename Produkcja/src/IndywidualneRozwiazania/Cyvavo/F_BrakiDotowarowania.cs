using System;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    /// <summary>
    /// Shows the blocked logistics-order lines whose ready quantity falls short of the stock quantity
    /// and asks whether to restock them from the finished-goods store (RI_NV); OK means restock.
    /// </summary>
    public partial class F_BrakiDotowarowania : Form
    {
        public F_BrakiDotowarowania()
        {
            InitializeComponent();
        }

        public static DialogResult PopUp(ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pozycjeZL)
        {
            using (var f = new F_BrakiDotowarowania())
            {
                foreach (var p in pozycjeZL ?? new ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[0])
                    f.f_dokumenty.Rows.Add(p.ZTNumerPelny, p.TowarId,
                        Math.Max(0, p.IloscMag - (p.IloscGotowa ?? 0)).ToString("0.####") + " " + p.JmMag);
                return f.ShowDialog();
            }
        }

        private void f_ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
