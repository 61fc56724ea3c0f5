/*
 * Standalone entry point that runs Form1 in a Windows Forms message loop on an STA thread.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MontazystaZalneTec.UI;

namespace MontazystaZalneTec
{
    /// <summary>
    /// Główna klasa programu.
    /// </summary>
    [ComVisible(false)]
    static class Program
    {
        /// <summary>
        /// Głowna metoda wykonywalna.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both settings must come before the first window is created, so they come before
            // Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
