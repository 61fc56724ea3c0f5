/*
 * Shows a wait form with a "Przerwij" button docked at the bottom. The button calls a cancel
 * handler that arrives through ProcessCommand. Any command whose argument is an EventHandler
 * replaces the stored handler. A click disables the button, then calls the handler if one has
 * arrived and does nothing more otherwise.
 */
using System;
using System.Windows.Forms;

namespace adKontrolki.GridScheme
{
    /// <summary>
    /// Okno oczekiwania z przyciskiem przerwania: polecenie wysłane przez SendCommand niesie
    /// procedurę przerwania wczytywania, którą wywołuje przycisk "Przerwij".
    /// </summary>
    public class DemoWaitForm2 : DevExpress.XtraWaitForm.DemoWaitForm
    {
        private EventHandler przerwij;
        private Button f_przerwij;

        public DemoWaitForm2()
        {
            f_przerwij = new Button { Text = "Przerwij", Dock = DockStyle.Bottom, Height = 28 };
            f_przerwij.Click += f_przerwij_Click;
            Controls.Add(f_przerwij);
        }

        public override void ProcessCommand(Enum cmd, object arg)
        {
            base.ProcessCommand(cmd, arg);
            if (arg is EventHandler)
                przerwij = (EventHandler)arg;
        }

        private void f_przerwij_Click(object sender, EventArgs e)
        {
            // Disabling comes first, so later clicks cannot call the handler again.
            f_przerwij.Enabled = false;
            if (przerwij != null)
                przerwij(this, EventArgs.Empty);
        }
    }
}
