/*
 * Keeps one small always-on-top tool window with no control box. Callers reach it through
 * Instance, write to it with Display and hide it with Close. Hiding instead of closing keeps the
 * same form ready for the next Display.
 */
using System.Drawing;
using System.Windows.Forms;

namespace adKontrolki.Utils
{
    /// <summary>
    /// A small status window shown while a long operation runs: Display shows it (or changes its text),
    /// Close hides it.
    /// </summary>
    public class DlgStatusProgress : Form
    {
        private static DlgStatusProgress instance;
        public static DlgStatusProgress Instance
        {
            get
            {
                // A disposed form cannot be shown again, so a new one is made when the old one is
                // gone.
                if (instance == null || instance.IsDisposed) instance = new DlgStatusProgress();
                return instance;
            }
        }

        private readonly Label etykieta;

        private DlgStatusProgress()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(360, 70);
            etykieta = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Controls.Add(etykieta);
        }

        public void Display(string tekst)
        {
            etykieta.Text = tekst;
            if (!Visible) Show();
            Refresh();
            // Lets the window paint while the caller's long work keeps the UI thread busy.
            Application.DoEvents();
        }

        /// <summary>
        /// Hides the shared form instead of closing it. A call through a Form reference still
        /// reaches Form.Close.
        /// </summary>
        public new void Close()
        {
            if (Visible) Hide();
        }
    }
}
