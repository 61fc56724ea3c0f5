// Stand-in for a PC/SC contactless card reader (the device behind the pcsc-sharp library). One reader is
// attached when the environment variable PCSC_CARD_FILE names a file; a card lies on the reader while that
// file holds its identifier in hex (e.g. "04A13C2B" or "04-A1-3C-2B"); an empty or missing file means no
// card. Writing the file presents a card, emptying or deleting it takes the card away.
using System;
using System.IO;
using System.Linq;

namespace PCSC
{
    internal static class CzytnikZastepczy
    {
        public const string ZmiennaSrodowiska = "PCSC_CARD_FILE";
        public const string NazwaCzytnika = "Stand-in PC/SC reader 0";

        public static string[] Czytniki()
        {
            return String.IsNullOrEmpty(Environment.GetEnvironmentVariable(ZmiennaSrodowiska)) ? new string[0] : new[] { NazwaCzytnika };
        }

        /// <summary>The text of the card file as it stands now, "" when there is no reader or no card.</summary>
        public static string StanKarty()
        {
            string plik = Environment.GetEnvironmentVariable(ZmiennaSrodowiska);
            try
            {
                if (String.IsNullOrEmpty(plik) || !File.Exists(plik))
                    return "";
                // Opened so that whoever presents a card can write the file while it is read.
                using (StreamReader czytnik = new StreamReader(new FileStream(plik, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                    return czytnik.ReadToEnd().Trim();
            }
            catch (IOException)
            {
                // The file is being written at this moment; the next look sees it.
                return "";
            }
        }

        /// <summary>The identifier of the card on the reader, null when there is none.</summary>
        public static byte[] IdKarty()
        {
            string hex = new string(StanKarty().Where(c => !Char.IsWhiteSpace(c) && c != '-' && c != ':').ToArray());
            if (hex.Length == 0)
                return null;
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }
    }
}
