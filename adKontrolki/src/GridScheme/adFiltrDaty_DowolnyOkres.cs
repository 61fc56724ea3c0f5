/*
 * Modal dialog for picking a from-to date range. After an OK result the caller reads f_data_od and
 * f_data_do, and a missing date starts as today. The OK button carries no DialogResult of its own.
 * Its click handler checks that the dates are in order and sets DialogResult only for a valid
 * range, so the form stays open after the warning.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace adKontrolki.GridScheme
{
    /// <summary>
    /// Okno wyboru okresu od-do dla filtru dat (opcja 'wybrany okres'); bez podanych dat proponuje
    /// dzień bieżący.
    /// </summary>
    public class adFiltrDaty_DowolnyOkres : Form
    {
        public DateTimePicker f_data_od;
        public DateTimePicker f_data_do;
        private Button f_ok;
        private Button f_anuluj;

        public adFiltrDaty_DowolnyOkres(DateTime? dataOd, DateTime? dataDo)
        {
            Text = "Wybrany okres";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(260, 110);
            Controls.Add(new Label { Text = "Od:", Location = new Point(10, 14), AutoSize = true });
            Controls.Add(new Label { Text = "Do:", Location = new Point(10, 44), AutoSize = true });
            // .Date drops the time part, so both the picker and the later comparison work on whole
            // days.
            f_data_od = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(60, 10), Width = 180, Value = (dataOd ?? DateTime.Today).Date };
            f_data_do = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(60, 40), Width = 180, Value = (dataDo ?? DateTime.Today).Date };
            Controls.Add(f_data_od);
            Controls.Add(f_data_do);
            // Without a DialogResult, pressing OK or Enter does not close the form by itself;
            // f_ok_Click decides.
            f_ok = new Button { Text = "OK", Location = new Point(80, 75) };
            f_ok.Click += f_ok_Click;
            f_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(165, 75) };
            Controls.Add(f_ok);
            Controls.Add(f_anuluj);
            AcceptButton = f_ok;
            CancelButton = f_anuluj;
        }

        private void f_ok_Click(object sender, EventArgs e)
        {
            // Equal dates pass and give a one-day range. A range from the 5th to the 3rd shows the
            // warning and returns with the dialog still open.
            if (f_data_do.Value.Date < f_data_od.Value.Date)
            {
                MessageBox.Show("Data końcowa jest wcześniejsza niż początkowa.", "Wybrany okres", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Setting DialogResult on a modal form closes it, and ShowDialog then returns OK.
            DialogResult = DialogResult.OK;
        }
    }
}
