using System;
using System.Diagnostics;
using System.IO;

namespace adKontrolki
{
    /// <summary>
    /// Klawiatura ekranowa systemu: Pokaz uruchamia program klawiatury (klawiatura tabletu albo
    /// osk), Ukryj zamyka klawiaturę uruchomioną przez Pokaz. Bez programu klawiatury w systemie
    /// nic się nie dzieje.
    /// </summary>
    public static class adKlawiaturaEkranowa
    {
        private static Process klawiatura;

        public static void Pokaz(bool trybTabletu)
        {
            if (klawiatura != null && !klawiatura.HasExited) return;
            string program = trybTabletu
                ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), @"microsoft shared\ink\TabTip.exe")
                : Path.Combine(Environment.SystemDirectory, "osk.exe");
            if (!File.Exists(program)) return;
            klawiatura = Process.Start(new ProcessStartInfo(program) { UseShellExecute = true });
        }

        public static void Ukryj()
        {
            if (klawiatura == null) return;
            if (!klawiatura.HasExited)
                klawiatura.Kill();
            klawiatura.Dispose();
            klawiatura = null;
        }
    }
}
