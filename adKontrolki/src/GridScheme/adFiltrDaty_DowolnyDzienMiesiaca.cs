/*
 * Modal dialog for picking a day of the month from 1 to 31. After ShowDialog returns OK, the
 * caller reads the public f_dzien. Enter and Escape are bound to OK and Anuluj, which close the
 * form through their DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace adKontrolki.GridScheme
{
    /// <summary>
    /// Okno wyboru dnia miesiąca dla filtru dat (opcja 'dzień miesiąca').
    /// </summary>
    public class adFiltrDaty_DowolnyDzienMiesiaca : Form
    {
        public NumericUpDown f_dzien;
        private Button f_ok;
        private Button f_anuluj;

        public adFiltrDaty_DowolnyDzienMiesiaca(int dzien)
        {
            Text = "Dzień miesiąca";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(240, 80);
            Controls.Add(new Label { Text = "Dzień miesiąca:", Location = new Point(10, 14), AutoSize = true });
            f_dzien = new NumericUpDown { Minimum = 1, Maximum = 31, Location = new Point(120, 10), Width = 100 };
            // The value is clamped because NumericUpDown rejects anything outside
            // Minimum..Maximum. For example, 0 becomes 1 and 40 becomes 31.
            f_dzien.Value = Math.Max(1, Math.Min(31, dzien));
            Controls.Add(f_dzien);
            f_ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(60, 45) };
            f_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(145, 45) };
            Controls.Add(f_ok);
            Controls.Add(f_anuluj);
            AcceptButton = f_ok;
            CancelButton = f_anuluj;
        }
    }
}
