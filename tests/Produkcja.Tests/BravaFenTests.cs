/*
 * Checks that the RFID monitor, pointed at a temporary file through the PCSC_CARD_FILE environment
 * variable, reports the card id written to that file. The id is returned once, as byte pairs
 * joined by hyphens, and an empty string afterwards.
 */
using System;
using System.IO;
using System.Threading;
using bravaFen;
using Xunit;

namespace Produkcja.Tests
{
    public class BravaFenTests
    {
        [Fact]
        public void RFIDmonitor_podaje_id_karty_przylozonej_do_czytnika()
        {
            // The stand-in reader (stubs/PCSC) is attached through PCSC_CARD_FILE; writing the file
            // puts a card on it.
            string plik = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("PCSC_CARD_FILE", plik);
            try
            {
                Assert.True(RFIDmonitor.Handler.Uruchom());
                File.WriteAllText(plik, "04A13C2B");

                string id = "";
                // Polls at most 50 × 100 ms = 5 s, because the monitor picks up the card on its
                // own schedule after the file is written.
                for (int i = 0; i < 50 && id == ""; i++)
                {
                    Thread.Sleep(100);
                    id = RFIDmonitor.Handler.GetAPDU();
                }

                Assert.Equal("04-A1-3C-2B", id);
                Assert.Equal("", RFIDmonitor.Handler.GetAPDU());
            }
            finally
            {
                // The monitor is closed and the variable cleared even on failure, so later tests
                // do not see the card file.
                RFIDmonitor.Handler.Zamknij();
                Environment.SetEnvironmentVariable("PCSC_CARD_FILE", null);
                File.Delete(plik);
            }
        }
    }
}
