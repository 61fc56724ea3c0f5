/*
 * Modal dialog for picking a month and year. After an OK result the caller reads
 * f_miesiac.SelectedIndex (0 for January) and f_rok.Value. A null argument starts both fields on
 * today's month and year. OK and Anuluj close the form only through their DialogResult, and Enter
 * and Escape are bound to them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace adKontrolki.GridScheme
{
    /// <summary>
    /// Okno wyboru miesiąca i roku dla filtru dat (opcja 'wybrany miesiąc').
    /// </summary>
    public class adFiltrDaty_DowolnyMiesiac : Form
    {
        public NumericUpDown f_rok;
        public ComboBox f_miesiac;
        private Button f_ok;
        private Button f_anuluj;

        public adFiltrDaty_DowolnyMiesiac(DateTime? miesiac)
        {
            // Only the Month and Year of m are used; its day and time play no part.
            DateTime m = miesiac ?? DateTime.Today;
            Text = "Wybrany miesiąc";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(260, 110);
            Controls.Add(new Label { Text = "Miesiąc:", Location = new Point(10, 14), AutoSize = true });
            Controls.Add(new Label { Text = "Rok:", Location = new Point(10, 44), AutoSize = true });
            f_miesiac = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(70, 10), Width = 170 };
            f_miesiac.Items.AddRange(new object[] { "Styczeń", "Luty", "Marzec", "Kwiecień", "Maj", "Czerwiec", "Lipiec", "Sierpień", "Wrzesień", "Październik", "Listopad", "Grudzień" });
            // Month is 1-based but the item list is 0-based, so month 3 selects index 2, "Marzec".
            f_miesiac.SelectedIndex = m.Month - 1;
            // Initializer assignments run in order, so Minimum and Maximum are set before Value.
            // The year of m must therefore lie within 1900..9999.
            f_rok = new NumericUpDown { Minimum = 1900, Maximum = 9999, Location = new Point(70, 40), Width = 170, Value = m.Year };
            Controls.Add(f_miesiac);
            Controls.Add(f_rok);
            f_ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(80, 75) };
            f_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(165, 75) };
            Controls.Add(f_ok);
            Controls.Add(f_anuluj);
            AcceptButton = f_ok;
            CancelButton = f_anuluj;
        }
    }
}
