using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    /// <summary>
    /// Pytanie o rodzaj demontażu montażu międzymagazynowego: lokalnie (w jednym magazynie) albo
    /// międzymagazynowo. Wybór w ValueRodzaj po zamknięciu przyciskiem OK.
    /// </summary>
    public partial class F_Pytanie : Form
    {
        public RodzajDemontazu ValueRodzaj { get; private set; } = RodzajDemontazu.Lokalny;

        public F_Pytanie()
        {
            InitializeComponent();
        }

        private void f_ok_Click(object sender, EventArgs e)
        {
            ValueRodzaj = f_miedzymagazynowy.Checked ? RodzajDemontazu.Miedzymagazynowy : RodzajDemontazu.Lokalny;
            DialogResult = DialogResult.OK;
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
