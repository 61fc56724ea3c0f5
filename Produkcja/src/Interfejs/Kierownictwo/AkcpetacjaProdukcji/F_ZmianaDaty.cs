using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    // The date-and-time picker dialog that F_KonczenieProdukcji opens to
    // change an assignment's start or end.
    public partial class F_ZmianaDaty : Form
    {
        public F_ZmianaDaty()
        {
            InitializeComponent();
        }

        /// <summary>The date chosen (valid after OK).</summary>
        public DateTime ValueData { get; private set; }

        /// <summary>Shows the dialog with the given date, window title and prompt.</summary>
        public DialogResult PopUp(DateTime data, string tytul, string opis)
        {
            Text = tytul;
            f_opis.Text = opis;
            f_data.Value = data;
            ValueData = data;
            return ShowDialog();
        }

        private void f_ok_Click(object sender, EventArgs e)
        {
            ValueData = f_data.Value;
            DialogResult = DialogResult.OK;
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
