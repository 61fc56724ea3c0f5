// The user's idle time in milliseconds, which F_Glowne's auto-logout timer reads, through the Windows
// call whose layout LASTINPUTINFO (RodzajPozycjiWMenu.cs) holds. Where user32 is
// not there (Mono on Linux), the last keyboard or mouse message the program itself receives is the last input.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo
{
    internal static class IdleTimeFinder
    {
        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        private static uint ostatnieWejscie = (uint)Environment.TickCount;
        private static bool filtr;

        /// <summary>
        /// Milliseconds since the last keyboard or mouse input.
        /// </summary>
        internal static uint GetIdleTime()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                LASTINPUTINFO lastInput = new LASTINPUTINFO();
                lastInput.cbSize = (uint)Marshal.SizeOf(lastInput);
                if (GetLastInputInfo(ref lastInput))
                    return (uint)Environment.TickCount - lastInput.dwTime;
            }
            if (!filtr)
            {
                Application.AddMessageFilter(new FiltrWejscia());
                filtr = true;
            }
            return (uint)Environment.TickCount - ostatnieWejscie;
        }

        private class FiltrWejscia : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                // WM_KEYFIRST..WM_KEYLAST and WM_MOUSEFIRST..WM_MOUSELAST.
                if ((m.Msg >= 0x0100 && m.Msg <= 0x0109) || (m.Msg >= 0x0200 && m.Msg <= 0x020E))
                    ostatnieWejscie = (uint)Environment.TickCount;
                return false;
            }
        }
    }
}
