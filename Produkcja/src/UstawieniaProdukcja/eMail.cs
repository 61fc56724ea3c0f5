/*
 * Sends service notifications by e-mail over SMTP: pending service logs, a single notice after
 * installation or migration, and a dump of an error log file. The public starters hand work to a
 * new thread running a private worker, so the caller returns at once and never learns the outcome.
 * Every worker ends in WyslijEmail, which returns true after sending and false on any exception.
 * State between runs lives outside the class: log statuses in the database, flags in
 * ParametryOgolne, and log files under the common application data folder.
 */
using adBazaProdukcja.Encje;
using System;
using System.Net;
using System.Net.Mail;
using System.Threading;

namespace Produkcja.UstawieniaProdukcja
{
    public class eMail
    {
        public static void WyslijEmailLogow()
        {
            Thread watek = new Thread(EmailLogow);
            watek.Start();
        }
        private static void EmailLogow()
        {
            LogSerwisowy[] logi;
            // Loads the logs whose status is DoWyslania through the three database handles from
            // Program; if loading fails, nothing is sent.
            if (LogSerwisowy.WczytajWgStatusu(out logi, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, StatusLoguSerwisowego.DoWyslania))
            {
                // One message per log. The first failed send or exception stops the loop, so the
                // remaining logs keep DoWyslania and are loaded again on a later call.
                foreach (var log in logi)
                {
                    try
                    {
                        // Body fields are separated by " \n\r". A null Serwisant is shown as "-",
                        // and the machine name identifies the sender.
                        if (WyslijEmail("zgloszenia@serwis.example", "Log serwisowy " + Ustawienia.Handler.Wersja + ", Firma: " + Ustawienia.Handler.Licencja_Firma.Nazwa + ", " + Ustawienia.Handler.Licencja_Firma.NIP,
                            "Id: " + log.Id.ToString() + " \n\rData: " + log.Data.ToString() +
                            " \n\rNazwa: " + log.Nazwa.ToString() + " \n\rRodzaj: " + log.Rodzaj.ToString() + " \n\rOpis: " + log.Opis.ToString() +
                            " \n\rSerwisant: " + (log.Serwisant == null ? "-" : log.Serwisant.ToString()) + " \n\rWS: " + Environment.MachineName + " \n\r", false, new string[0]))
                        {
                            // Marking the log Wyslany before saving keeps it out of the next
                            // status query, so it is not sent twice.
                            log.Status = StatusLoguSerwisowego.Wyslany;
                            log.Zapisz(null, false);
                        }
                        else break;
                    }
                    catch { break; }
                }
            }
        }
        public static void WyslijEmailPoInstalacji()
        {
            Thread watek = new Thread(EmailPoInstalacji);
            watek.Start();
        }
        private static void EmailPoInstalacji()
        {
            try
            {
                // The flag becomes true only after a successful send, so a failed send is tried
                // again on the next call.
                if (!Ustawienia.Handler.ParametryOgolne.FlagaPoInstalacji)
                {
                    if (WyslijEmail("zgloszenia@serwis.example", "Instalacja nowego podmiotu Produkcji GT " + Ustawienia.Handler.Wersja,
                        "Firma: " + Ustawienia.Handler.Licencja_Firma.Nazwa + ", " + Ustawienia.Handler.Licencja_Firma.NIP + ", " + Ustawienia.Handler.Licencja_Firma.AdresCaly + ", " +
                        Ustawienia.Handler.Licencja_Firma.Kod + ", " + Ustawienia.Handler.Licencja_Firma.Miejscowosc, false, new string[0]))
                    {
                        Ustawienia.Handler.ParametryOgolne.FlagaPoInstalacji = true;
                    }
                }
            }
            catch { }
        }
        public static void WyslijEmailPoMigracji()
        {
            Thread watek = new Thread(EmailPoMigracji);
            watek.Start();
        }
        private static void EmailPoMigracji()
        {
            try
            {
                // This follows the installation notice, with its own FlagaPoMigracji, so the two
                // notices are tracked separately.
                if (!Ustawienia.Handler.ParametryOgolne.FlagaPoMigracji)
                {
                    if (WyslijEmail("zgloszenia@serwis.example", "Migracja podmiotu Produkcji GT do wersji: " + Ustawienia.Handler.Wersja,
                        "Firma: " + Ustawienia.Handler.Licencja_Firma.Nazwa + ", " + Ustawienia.Handler.Licencja_Firma.NIP + ", " + Ustawienia.Handler.Licencja_Firma.AdresCaly + ", " +
                        Ustawienia.Handler.Licencja_Firma.Kod + ", " + Ustawienia.Handler.Licencja_Firma.Miejscowosc, false, new string[0]))
                    {
                        Ustawienia.Handler.ParametryOgolne.FlagaPoMigracji = true;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// An event-handler signature that ignores sender and e, so the method can be attached
        /// directly to an event.
        /// </summary>
        public static void WyslijEmailZBledami(object sender, EventArgs e)
        {
            WyslijEmailZBledami();
        }
        public static void WyslijEmailZBledami()
        {
            try
            {
                // Log files are this path with a suffix appended, for example
                // ".../startup.xml_log.txt" and ".../startup.xml_log2.txt".
                var path = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Producent Sp. z o.o."), Ustawienia.Handler.NazwaAplikacji), "startup.xml");
                // A leftover _log2 file, from an earlier send that failed, is sent as it is, and
                // _log.txt stays untouched.
                if (System.IO.File.Exists(path + "_log2.txt"))
                {
                    Thread watek = new Thread(WyslijLogi);
                    watek.Start();
                }
                else
                {
                    if (System.IO.File.Exists(path + "_log.txt"))
                    {
                        // Rotation happens in steps. The copy runs only when _log2 is absent, so
                        // File.Copy without overwrite does not throw. _log.txt is deleted only
                        // after the copy exists, and the send starts only once the delete
                        // succeeded.
                        System.IO.File.Copy(path + "_log.txt", path + "_log2.txt");
                        if (System.IO.File.Exists(path + "_log2.txt"))
                        {
                            System.IO.File.Delete(path + "_log.txt");
                            if (!System.IO.File.Exists(path + "_log.txt"))
                            {
                                Thread watek = new Thread(WyslijLogi);
                                watek.Start();
                            }
                        }
                    }
                }
            }
            catch { }
        }
        private static void WyslijLogi()
        {
            try
            {
                var path = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Producent Sp. z o.o."), Ustawienia.Handler.NazwaAplikacji), "startup.xml");
                // The _log2 file is deleted only after WyslijEmail returns true. After a failure
                // the file remains and is picked up by the next WyslijEmailZBledami call.
                if (WyslijEmail("zgloszenia@serwis.example", "Zrzut logów błędów " + Ustawienia.Handler.Wersja,
                    "Firma: " + Ustawienia.Handler.Licencja_Firma.Nazwa + ", " + Ustawienia.Handler.Licencja_Firma.NIP + ", " + Ustawienia.Handler.Licencja_Firma.AdresCaly + ", " +
                    Ustawienia.Handler.Licencja_Firma.Kod + ", " + Ustawienia.Handler.Licencja_Firma.Miejscowosc, false, new string[] { path + "_log2.txt" }))
                {
                    System.IO.File.Delete(path + "_log2.txt");
                }
            }
            catch { }
        }
        /// <summary>
        /// A recipient whose trimmed length is 2 or less, such as "" or " ab ", returns false
        /// without connecting. A null recipient or null pliki throws inside the try and also
        /// returns false.
        /// </summary>
        public static bool WyslijEmail(string odbiorca, string temat, string tresc, bool html, string[] pliki)
        {
            try
            {
                if (odbiorca.Trim().Length > 2)
                {
                    using (var smtp = new SmtpClient())
                    {
                        smtp.Host = "smtp.serwis.example";
                        smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                        smtp.Port = 587;
                        smtp.EnableSsl = false;
                        smtp.UseDefaultCredentials = false;
                        smtp.Credentials = new NetworkCredential("<SMTP_USER>", "<SMTP_PASSWORD>");
                        // The From address takes temat as its display name, so the subject also
                        // appears as the sender's name.
                        using (var wiadomosc = new MailMessage(new MailAddress("zgloszenia@serwis.example", temat), new MailAddress(odbiorca)))
                        {
                            wiadomosc.Subject = temat;
                            wiadomosc.Body = tresc;
                            wiadomosc.IsBodyHtml = html;
                            foreach (var plik in pliki)
                            {
                                // Each path becomes an attachment. A missing file throws before
                                // Send, so nothing is sent and the method returns false.
                                wiadomosc.Attachments.Add(new Attachment(plik));
                            }
                            smtp.Send(wiadomosc);
                        }
                    }
                    return true;
                }
                else return false;
            }
            catch { return false; }
        }
    }
}
