/*
 * Orders strings such as "Z 12/3/2024" by the integer after the last slash, then by the number
 * following the first space before the first slash. Blank strings sort first, and any parsing
 * failure treats the pair as equal.
 */
using adWspolne;
using Produkcja.Interfejs.Kontrolki;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class Z_Harmonogram30 : UserControl, IZakladkaNV
    {
    }

    public class MyComparer : IComparer<string>
    {
        public int Compare(string stringA, string stringB)
        {
            try
            {
                string tekstA = stringA.NaString().Trim();
                string tekstB = stringB.NaString().Trim();
                // After trimming, two blank strings are equal.
                if (tekstA == "" && tekstB == "") return 0;
                if (tekstA == "" && tekstB != "") return -1;
                if (tekstA != "" && tekstB == "") return 1;
                if (tekstA.Trim().Length > 0 && tekstB.Trim().Length > 0)
                {
                    try
                    {
                        // Example: "Z 12/3/2024" vs "Z 5/3/2025" gives 2024 < 2025, so -1
                        // regardless of 12 and 5.
                        int ostatniA = tekstA.Split('/').Last().OczyscIntegera().NaInt();
                        int ostatniB = tekstB.Split('/').Last().OczyscIntegera().NaInt();
                        // A text with no space before its first slash throws here.
                        int numerA = tekstA.Split('/')[0].Split(' ')[1].Trim().NaInt();
                        int numerB = tekstB.Split('/')[0].Split(' ')[1].Trim().NaInt();
                        if (ostatniA < ostatniB) return -1;
                        if (ostatniA > ostatniB) return 1;
                        if (ostatniA == ostatniB) return numerA.CompareTo(numerB);
                        return 0;
                    }
                    catch
                    {
                        // Unparsable pairs compare equal.
                        return 0;
                    }
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }
    }
}
